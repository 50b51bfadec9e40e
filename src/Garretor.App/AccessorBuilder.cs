using Garretor.Comms.Accessors;

namespace Garretor.App;

public class AccessorBuilder<TAddress, TWAreEle, TConfig> : BuilderBase<TAddress>,
    IAccessorBuilder,
    IBuilderInternal<TAddress>
    , IAccessorBuilderInternal<TAddress, TWAreEle, TConfig>
{
    public IAccessor<TAddress, TWAreEle, TConfig> Accessor { get; set; }

    public AccessorBuilder()
    {

    }
}
