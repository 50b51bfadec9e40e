/*
 * Builder carrying an accessor, reachable both as a public property and through the internal
 * builder interface.
 */
using Garretor.Comms;
using Garretor.Comms.Accessors;

namespace Garretor.App
{
    public class AccessorBuilder<TAddress, TWAreEle> : BuilderBase<TAddress>, IAccessorBuilder, IBuilderInternal<TAddress>, IAccessorBuilderInternal<TAddress, TWAreEle>
    {
        public IAccessor<TAddress, TWAreEle> Accessor { get; set; }
    }
}
