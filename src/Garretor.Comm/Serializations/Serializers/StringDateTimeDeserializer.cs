/*
 * Parses a date-time written as encoded text of the format's length.
 */
namespace Garretor.Comms.Serializations.Serializers;

public class StringDateTimeDeserializer(Encoding encoding, char paddingChar, string dateTimeFormat, ILogger logger)
    : SerializerBase(encoding, paddingChar, dateTimeFormat, logger), IDeserializer
{
    public object Deserialize(Stream stream)
    {
        // The default format's 14 ASCII bytes match the 14 bytes the serializer wrote.
        int count = Encoding.GetByteCount(DateTimeFormat);
        return Parse(Encoding.GetString(Read(stream, count), 0, count));
    }
}
