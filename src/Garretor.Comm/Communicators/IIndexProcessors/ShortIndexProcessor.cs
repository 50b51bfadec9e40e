/*
 * Adds one to the index; after short.MaxValue it wraps to 0 if includeZero is set, else to 1.
 */
namespace Garretor.Comms.Communicators.IIndexProcessors;

public class ShortIndexProcessor(bool includeZero) : IIndexProcessor<short>
{
    public short Next(short index) => index == short.MaxValue ? (short)(includeZero ? 0 : 1) : (short)(index + 1);
}
