using Garretor.Comms.Contracts;

namespace Garretor.Comms.Serializations.Serializers;

/// <summary>
/// Reads length-prefixed text back into DynamicData.
/// </summary>
public class DynamicDataDeserializer(Encoding encoding, char paddingChar, string dateTimeFormat, ILogger logger)
    : SerializerBase(encoding, paddingChar, dateTimeFormat, logger), IDeserializer
{
    public object Deserialize(Stream stream)
    {
        int count = BitConverter.ToInt16(Read(stream, 2));
        // Read consumes the count rounded up to even, so a padding byte is skipped but not
        // decoded: "ABC" reads 4 bytes, decodes 3.
        return new DynamicData { Value = Encoding.GetString(Read(stream, count), 0, count) };
    }
}
