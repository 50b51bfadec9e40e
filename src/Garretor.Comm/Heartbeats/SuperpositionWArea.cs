/*
 * Each beat adds one to a counter and writes it as an int at the heartbeat address; the count
 * advances even when that write fails.
 */
using Garretor.Comms.Communicators;

namespace Garretor.Comms.Heartbeats;

public class SuperpositionWArea<TAddress, TEle>(INoInteractionCommunicator<TAddress, TEle> communicator,
    HeartbeatConfig<TAddress> heartbeatConfig, ILogger logger) : IHeart<TAddress>
{
    private int count;

    public void Beat() => communicator.Write(heartbeatConfig.Address, ++count);
}
