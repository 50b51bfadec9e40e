/*
 * Declares computing the index word that follows a given index.
 */
namespace Garretor.Comms.Communicators.IIndexProcessors;

public interface IIndexProcessor<TWAreaEle>
{
    TWAreaEle Next(TWAreaEle index);
}
