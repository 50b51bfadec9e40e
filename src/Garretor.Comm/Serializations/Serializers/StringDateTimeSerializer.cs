/*
 * Writes the formatted date-time as encoded text padded to even bytes: 20261210175501 in ASCII
 * fills seven words.
 */
namespace Garretor.Comms.Serializations.Serializers;

public class StringDateTimeSerializer(Encoding encoding, char paddingChar, string dateTimeFormat, ILogger logger)
    : SerializerBase(encoding, paddingChar, dateTimeFormat, logger), ISerializer
{
    public void Serialize(object value, Stream stream) => stream.Write(Pad(Encoding.GetBytes(Format(value))));
}
