/*
 * Exposes the settable accessor that AddAccessor copies into CommunicatorManager after its
 * callback has run.
 */
using Garretor.Comms.Accessors;

namespace Garretor.App;

public interface IAccessorBuilderInternal<TAddress,TWAreaEle,TConfig>
{
    IAccessor<TAddress, TWAreaEle, TConfig> Accessor { get; set; }
}
