/*
 * Builder passed to the AddComm options, with all its state coming from BuilderBase.
 */
namespace Garretor.App;

public class CommBuilder<TAddress> : BuilderBase<TAddress>, ICommBuilder
{
}
