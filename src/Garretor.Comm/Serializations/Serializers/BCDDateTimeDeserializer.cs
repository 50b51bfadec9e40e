/*
 * Parses a date-time stored as BCD words.
 */
namespace Garretor.Comms.Serializations.Serializers;

public class BCDDateTimeDeserializer(Encoding encoding, char paddingChar, string dateTimeFormat, ILogger logger)
    : SerializerBase(encoding, paddingChar, dateTimeFormat, logger), IDeserializer
{
    public object Deserialize(Stream stream)
    {
        // Reads two bytes per four digits, word high byte first: 14 format characters read 8
        // bytes, 16 digits, 14 parsed.
        string digits = string.Concat(Read(stream, (DateTimeFormat.Length + 3) / 4 * 2).Chunk(2).Select(pair => $"{pair[1]:X2}{pair[0]:X2}"));
        return Parse(digits[..DateTimeFormat.Length]);
    }
}
