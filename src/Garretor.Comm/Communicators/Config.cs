/*
 * Gathers communicator settings: heartbeat address and interval, whether the index may wrap to
 * zero, and the text encoding, padding character, date-time format and date-time form, which
 * defaults to BCD.
 */
using Garretor.Comms.Heartbeats;
using Garretor.Comms.Serializations;

namespace Garretor.Comms.Communicators;

public class Config<TAddress>
{
    public HeartbeatConfig<TAddress> HeartbeatConfig { get; set; } = new HeartbeatConfig<TAddress>();

    public bool IndexIncludeZero { get; set; }

    public Encoding Encoding { get; set; } = Encoding.ASCII;

    public char PaddingChar { get; set; } = ' ';

    public string DateTimeFormat { get; set; } = "yyyyMMddHHmmss";

    public DateTimeSerializeType DateTimeSerializeType { get; set; }
}
