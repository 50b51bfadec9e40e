/*
 * Declares one heartbeat action, which the communicator's timer invokes repeatedly.
 */
namespace Garretor.Comms.Heartbeats;

public interface IHeart<TAddress>
{
    void Beat();
}
