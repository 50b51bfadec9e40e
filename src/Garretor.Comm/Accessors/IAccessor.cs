/*
 * Declares device access: open with a config, read and write word-area elements at an address, and
 * set one bit-area flag.
 */
namespace Garretor.Comms.Accessors;

public interface IAccessor<TAddress, TWAreaEle, TConfig>
{
    void Open(TConfig config);

    TWAreaEle[] ReadWArea(TAddress address, int length);

    void WriteWArea(TAddress address, TWAreaEle[] data);

    void WriteBArea(TAddress address, bool value);
}
