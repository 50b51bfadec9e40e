/*
 * Gives builder code read and write access to a typed accessor.
 */
using Garretor.Comms.Accessors;

namespace Garretor.App
{
    public interface IAccessorBuilderInternal<TAddress, TWAreEle>
    {
        public IAccessor<TAddress, TWAreEle> Accessor { set; get; }
    }

}
