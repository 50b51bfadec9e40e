using Garretor.Comms.Contracts;

namespace Garretor.Comms.Serializations.Serializers;

/// <summary>
/// Writes a string as its byte count in one word, then its bytes padded to even length.
/// </summary>
public class DynamicDataSerializer(Encoding encoding, char paddingChar, string dateTimeFormat, ILogger logger)
    : SerializerBase(encoding, paddingChar, dateTimeFormat, logger), ISerializer
{
    public void Serialize(object value, Stream stream)
    {
        byte[] bytes = Encoding.GetBytes(((DynamicData)value).Value);
        // The count excludes the pad, so "ABC" in ASCII writes 3 then four bytes.
        stream.Write([.. BitConverter.GetBytes((short)bytes.Length), .. Pad(bytes)]);
    }
}
