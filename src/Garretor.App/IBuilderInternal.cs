/*
 * Gives extensions access to the config and app builder when they cast an ICommBuilder to it.
 */
using Garretor.Comms.Communicators;

namespace Garretor.App;

public interface IBuilderInternal<TAddress>
{
    Config<TAddress> Config { get; set; }

    IAppBuilder AppBuilder { get; set; }
}
