/*
 * Writes an int's four bytes in machine byte order; on little-endian hardware 70000 gives words
 * 0x1170 and 1.
 */
namespace Garretor.Comms.Serializations.Serializers;

public class Int32Serializer(Encoding encoding, char paddingChar, string dateTimeFormat, ILogger logger)
    : SerializerBase(encoding, paddingChar, dateTimeFormat, logger), ISerializer
{
    public void Serialize(object value, Stream stream) => stream.Write(BitConverter.GetBytes((int)value));
}
