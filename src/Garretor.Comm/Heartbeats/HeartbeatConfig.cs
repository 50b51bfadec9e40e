/*
 * Holds where the heartbeat writes and its beat interval, 1000 unless set.
 */
namespace Garretor.Comms.Heartbeats;

public class HeartbeatConfig<TAddress>
{
    public TAddress Address { get; set; }

    public int Interval { get; set; } = 1000;
}
