/*
 * Writes a formatted date-time as BCD words.
 */
namespace Garretor.Comms.Serializations.Serializers;

public class BCDDateTimeSerializer(Encoding encoding, char paddingChar, string dateTimeFormat, ILogger logger)
    : SerializerBase(encoding, paddingChar, dateTimeFormat, logger), ISerializer
{
    public void Serialize(object value, Stream stream)
    {
        string digits = Format(value);
        // Zero-pads the digits to a multiple of four and parses each group as a hex word:
        // 20261210175501 becomes 2026 1210 1755 0100.
        stream.Write([.. digits.PadRight((digits.Length + 3) / 4 * 4, '0').Chunk(4).SelectMany(word => BitConverter.GetBytes(Convert.ToUInt16(new string(word), 16)))]);
    }
}
