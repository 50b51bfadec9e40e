using Garretor.Comms.Accessors;

namespace Garretor.App;

public interface IAccessorBuilderInternal<TAddress,TWAreEle,TConfig>
{
    IAccessor<TAddress, TWAreEle, TConfig> Accessor { get; set; }
}
