/*
 * Each beat flips a stored flag and writes it to the heartbeat's bit address, so beats write true,
 * false, true and on.
 */
using Garretor.Comms.Communicators;

namespace Garretor.Comms.Heartbeats;

public class AlternationBAreaHeart<TAddress, TEle>(INoInteractionCommunicator<TAddress, TEle> communicator,
    HeartbeatConfig<TAddress> heartbeatConfig, ILogger logger) : IHeart<TAddress>
{
    private bool value;

    public void Beat() => communicator.WriteBArea(heartbeatConfig.Address, value = !value);
}
