/*
 * Turns values into word-area elements and back through a byte stream. A type with a registered
 * handler uses it; any other type is walked property by property, recursing the same way, so a
 * contract becomes its properties' encodings end to end and is rebuilt with its parameterless
 * constructor.
 */
using Garretor.Comms.Communicators;

namespace Garretor.Comms.Serializations;

public class SerializationFactory<TWAreaEle, TMemoryStream, TBitMemoryStream> : ISerializationFactory<TWAreaEle>, ISerializationFactoryInternal<TWAreaEle>
    where TMemoryStream : MemoryStream<TWAreaEle, TBitMemoryStream>, new()
    where TBitMemoryStream : IBitMemoryStream<TWAreaEle>, new()
{
    private readonly Dictionary<Type, ISerializer> serializers = [];

    private readonly Dictionary<Type, IDeserializer> deserializers = [];

    /// <summary>
    /// Registering a type again replaces its handler; lookups match the exact type only, not base
    /// types.
    /// </summary>
    public void AddSerializer<T>(ISerializer serializer) => serializers[typeof(T)] = serializer;

    public void AddDeserializer<T>(IDeserializer deserializer) => deserializers[typeof(T)] = deserializer;

    public TWAreaEle[] Serialize<T>(T value)
    {
        using TMemoryStream stream = new TMemoryStream();
        Serialize(typeof(T), value, stream);
        return stream.ToElements();
    }

    public T Deserialize<T>(TWAreaEle[] data)
    {
        using TMemoryStream stream = new TMemoryStream();
        stream.Load(data);
        return (T)Deserialize(typeof(T), stream);
    }

    private void Serialize(Type type, object value, Stream stream)
    {
        if (serializers.TryGetValue(type, out ISerializer serializer))
        {
            serializer.Serialize(value, stream);
            return;
        }
        // A type with no handler and no public properties contributes no bytes.
        Array.ForEach(type.GetProperties(), property => Serialize(property.PropertyType, property.GetValue(value), stream));
    }

    private object Deserialize(Type type, Stream stream)
    {
        if (deserializers.TryGetValue(type, out IDeserializer deserializer))
        {
            return deserializer.Deserialize(stream);
        }
        object value = Activator.CreateInstance(type);
        // Each handler consumes only its own bytes, so the next property reads where the previous
        // one stopped.
        Array.ForEach(type.GetProperties(), property => property.SetValue(value, Deserialize(property.PropertyType, stream)));
        return value;
    }
}
