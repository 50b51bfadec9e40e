/*
 * Holds the accessor set inside an AddAccessor callback, plus the config and app builder it
 * inherits.
 */
using Garretor.Comms.Accessors;

namespace Garretor.App;

public class AccessorBuilder<TAddress, TWAreaEle, TConfig> : BuilderBase<TAddress>,
    IAccessorBuilder,
    IBuilderInternal<TAddress>
    , IAccessorBuilderInternal<TAddress, TWAreaEle, TConfig>
{
    public IAccessor<TAddress, TWAreaEle, TConfig> Accessor { get; set; }
}
