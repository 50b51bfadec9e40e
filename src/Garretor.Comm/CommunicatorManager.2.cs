/*
 * Holds static state shared across the process: accessor, serialization factory, heartbeat, index
 * processor and communicator. Each distinct pair of type arguments keeps its own separate copy.
 */
using Garretor.Comms.Accessors;
using Garretor.Comms.Communicators;
using Garretor.Comms.Communicators.IIndexProcessors;
using Garretor.Comms.Communicators.NoInteraction;
using Garretor.Comms.Heartbeats;
using Garretor.Comms.Serializations;

namespace Garretor.Comms
{
    public static class CommunicatorManager<TAddress, TWAreaEle>
    {
        internal static IAccessor<TAddress, TWAreaEle> Accessor { get; set; }
        internal static ISerializationFactory<TWAreaEle> SerializationFactory { get; set; }
        internal static IHeart Heart { get; set; }
        internal static IIndexProcessor<TWAreaEle> IndexProcessor { get; set; }
        /// <summary>
        /// Anyone can read it, but only this assembly can assign it; it stays null until then.
        /// </summary>
        public static ICommunicator<TAddress> Instance { get; internal set; }
    }
}
