/*
 * Declares writing one value's bytes at the stream's current position.
 */
namespace Garretor.Comms.Serializations;

public interface ISerializer
{
    void Serialize(object value, Stream stream);
}
