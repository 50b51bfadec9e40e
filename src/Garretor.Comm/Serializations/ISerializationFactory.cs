/*
 * Declares turning a typed value into word-area elements and back.
 */
namespace Garretor.Comms.Serializations;

public interface ISerializationFactory<TWAreaEle>
{
    TWAreaEle[] Serialize<T>(T value);

    T Deserialize<T>(TWAreaEle[] data);
}
