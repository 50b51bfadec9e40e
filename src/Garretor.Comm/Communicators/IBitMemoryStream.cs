/*
 * Declares converting word-area elements to raw bytes and back again.
 */
namespace Garretor.Comms.Communicators;

public interface IBitMemoryStream<TWAreaEle>
{
    byte[] ToBytes(TWAreaEle[] elements);

    TWAreaEle[] ToElements(byte[] bytes);
}
