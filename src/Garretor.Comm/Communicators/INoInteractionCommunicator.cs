/*
 * Declares writing a value without an index word, and writing one bit.
 */
namespace Garretor.Comms.Communicators;

public interface INoInteractionCommunicator<TAddress, TEle>
{
    void Write<T>(TAddress address, T value);

    void WriteBArea(TAddress address, bool value);
}
