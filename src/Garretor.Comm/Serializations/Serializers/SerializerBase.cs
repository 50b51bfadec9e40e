/*
 * Shares encoding, padding, date-time formatting and word-aligned reading among the serializers.
 */
using System.Globalization;

namespace Garretor.Comms.Serializations.Serializers;

public abstract class SerializerBase(Encoding encoding, char paddingChar, string dateTimeFormat, ILogger logger)
{
    protected Encoding Encoding { get; } = encoding;

    protected string DateTimeFormat { get; } = dateTimeFormat;

    /// <summary>
    /// Odd byte counts get the padding character's encoding appended, so data fills whole words.
    /// </summary>
    protected byte[] Pad(byte[] bytes) => bytes.Length % 2 == 0 ? bytes : [.. bytes, .. Encoding.GetBytes(paddingChar.ToString())];

    protected string Format(object value) => ((DateTime)value).ToString(DateTimeFormat, CultureInfo.InvariantCulture);

    protected DateTime Parse(string text) => DateTime.ParseExact(text, DateTimeFormat, CultureInfo.InvariantCulture);

    /// <summary>
    /// Rounds count up to even, so reading 3 bytes consumes 4 and keeps later reads word-aligned.
    /// </summary>
    protected static byte[] Read(Stream stream, int count) => new BinaryReader(stream).ReadBytes((count + 1) / 2 * 2);
}
