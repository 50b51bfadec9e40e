/*
 * Lists the two date-time forms; BCD, first, is the default value.
 */
namespace Garretor.Comms.Serializations;

public enum DateTimeSerializeType
{
    BCD,
    String
}
