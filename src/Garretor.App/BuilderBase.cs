/*
 * Shared builder state: the loaded config and the app builder that owns it.
 */
using Garretor.Comms.Communicators;

namespace Garretor.App;

public abstract class BuilderBase<TAddress> : IBuilder, IBuilderInternal<TAddress>
{
    public Config<TAddress> Config { get; set; }

    public IAppBuilder AppBuilder { get; set; }
}
