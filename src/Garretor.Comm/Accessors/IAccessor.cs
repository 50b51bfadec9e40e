namespace Garretor.Comms.Accessors;

public interface IAccessor<TAddress, TWAreEle, TConfig>
{
    void Open(TConfig config);

    TWAreEle[] ReadWArea(TAddress address, int length);

    void WriteWArea(TAddress address, TWAreEle[] data);

    void WriteBArea(TAddress address, bool value);
}
