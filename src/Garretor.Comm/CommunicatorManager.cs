/*
 * Holds static slots that the AddComm builders fill, and each closed generic combination has its
 * own copies. Only Instance can be read publicly. SetCommunicator overwrites it without any check,
 * so calling AddComm again replaces the communicator.
 */
using Garretor.Comms.Accessors;
using Garretor.Comms.Communicators;
using Garretor.Comms.Communicators.IIndexProcessors;
using Garretor.Comms.Heartbeats;
using Garretor.Comms.Serializations;

namespace Garretor.Comms;

public static class CommunicatorManager<TAddress, TWAreaEle, TConfig>
{
    internal static IAccessor<TAddress, TWAreaEle, TConfig> Accessor { get; set; }

    internal static ISerializationFactory<TWAreaEle> SerializationFactory { get; set; }

    internal static IHeart<TAddress> Heart { get; set; }

    internal static IIndexProcessor<TWAreaEle> IndexProcessor { get; set; }

    public static ICommunicator<TAddress> Instance { get; internal set; }

    public static void SetCommunicator(ICommunicator<TAddress> communicator)
    {
        Instance = communicator;
    }
}
