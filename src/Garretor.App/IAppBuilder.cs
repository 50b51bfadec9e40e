/*
 * Declares what setup code needs from an app builder: its shared ConfigStore.
 */
using Garretor.Comms.Communicators;

namespace Garretor.App;

public interface IAppBuilder
{
    ConfigStore ConfigStore { get; }
}
