/*
 * Decodes the next four bytes, two words, as an int in machine byte order.
 */
namespace Garretor.Comms.Serializations.Serializers;

public class Int32Deserializer(Encoding encoding, char paddingChar, string dateTimeFormat, ILogger logger)
    : SerializerBase(encoding, paddingChar, dateTimeFormat, logger), IDeserializer
{
    public object Deserialize(Stream stream) => BitConverter.ToInt32(Read(stream, 4));
}
