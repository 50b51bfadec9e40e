/*
 * Wraps one DateTime, which serialization reaches through reflection over properties.
 */
namespace Garretor.Comms.Contracts;

public class DateTimeContractBase
{
    public DateTime DateTime { get; set; }
}
