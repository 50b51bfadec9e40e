/*
 * Each beat writes a new TDateTime set to the current local time at the heartbeat address,
 * serialized like any other contract of that type.
 */
using Garretor.Comms.Communicators;
using Garretor.Comms.Contracts;

namespace Garretor.Comms.Heartbeats;

public class SystemTimeHeart<TAddress, TEle, TDateTime>(INoInteractionCommunicator<TAddress, TEle> communicator,
    HeartbeatConfig<TAddress> heartbeatConfig, ILogger logger) : IHeart<TAddress>
    where TDateTime : DateTimeContractBase, new()
{
    public void Beat() => communicator.Write(heartbeatConfig.Address, new TDateTime { DateTime = DateTime.Now });
}
