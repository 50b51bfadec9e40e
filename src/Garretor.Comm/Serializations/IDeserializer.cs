/*
 * Declares reading one value from the stream's current position.
 */
namespace Garretor.Comms.Serializations;

public interface IDeserializer
{
    object Deserialize(Stream stream);
}
