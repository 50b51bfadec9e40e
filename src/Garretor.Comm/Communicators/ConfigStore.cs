/*
 * Keeps one config per type argument; resaving replaces it, loading an unsaved type throws.
 */
namespace Garretor.Comms.Communicators;

public class ConfigStore
{
    private readonly Dictionary<Type, object> configs = [];

    public void Save<T>(T config) => configs[typeof(T)] = config;

    public T Load<T>() => (T)configs[typeof(T)];
}
