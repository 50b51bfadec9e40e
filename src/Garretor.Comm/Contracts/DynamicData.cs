/*
 * Wraps one string, which its serializer pair frames as length-prefixed text.
 */
namespace Garretor.Comms.Contracts;

public class DynamicData
{
    public string Value { get; set; }
}
