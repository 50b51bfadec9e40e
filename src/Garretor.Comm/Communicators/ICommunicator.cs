/*
 * Declares writing a typed value at an address and reading one back by element length.
 */
namespace Garretor.Comms.Communicators;

public interface ICommunicator<TAddress>
{
    void Write<T>(TAddress address, T value);

    T Read<T>(TAddress address, int length);
}
