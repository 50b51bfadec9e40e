/*
 * Declares registering a serializer or deserializer under an exact type.
 */
namespace Garretor.Comms.Serializations;

public interface ISerializationFactoryInternal<TWAreaEle>
{
    void AddSerializer<T>(ISerializer serializer);

    void AddDeserializer<T>(IDeserializer deserializer);
}
