/*
 * Writes serialized values straight into the word area with no index word, and sets single
 * bit-area flags; the heart classes write through this interface.
 */
using Garretor.Comms.Accessors;
using Garretor.Comms.Serializations;

namespace Garretor.Comms.Communicators;

public class DefaultNoInteractionCommunicator<TAddress, TEle, TConfig>(IAccessor<TAddress, TEle, TConfig> accessor,
    ISerializationFactory<TEle> serializationFactory, ILogger logger) : INoInteractionCommunicator<TAddress, TEle>
{
    public void Write<T>(TAddress address, T value) => accessor.WriteWArea(address, serializationFactory.Serialize(value));

    public void WriteBArea(TAddress address, bool value) => accessor.WriteBArea(address, value);
}
