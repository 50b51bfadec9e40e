/*
 * Loads elements as bytes and rewinds so reading starts at the first byte; ToElements converts the
 * whole buffer, whatever the position.
 */
namespace Garretor.Comms.Communicators;

public class MemoryStream<TWAreaEle, TBitMemoryStream> : MemoryStream
    where TBitMemoryStream : IBitMemoryStream<TWAreaEle>, new()
{
    public void Load(TWAreaEle[] elements)
    {
        Write(new TBitMemoryStream().ToBytes(elements));
        Position = 0;
    }

    public TWAreaEle[] ToElements() => new TBitMemoryStream().ToElements(ToArray());
}
