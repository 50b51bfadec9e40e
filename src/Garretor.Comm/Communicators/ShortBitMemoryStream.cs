/*
 * Turns each short into two bytes in machine byte order and back; a trailing odd byte makes
 * ToElements throw.
 */
namespace Garretor.Comms.Communicators;

public class ShortBitMemoryStream : IBitMemoryStream<short>
{
    public byte[] ToBytes(short[] elements) => [.. elements.SelectMany(element => BitConverter.GetBytes(element))];

    public short[] ToElements(byte[] bytes) => [.. bytes.Chunk(2).Select(pair => BitConverter.ToInt16(pair))];
}
