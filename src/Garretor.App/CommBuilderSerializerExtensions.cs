/*
 * Registers the basic serializers and deserializers for short elements on the factory that AddComm
 * installed, covering int, DynamicData and DateTime. Each one receives the config's encoding,
 * padding character and date-time format, along with its own logger. DateTimeSerializeType decides
 * which DateTime pair is used, either BCD or string.
 */
using Garretor.Comms;
using Garretor.Comms.Contracts;
using Garretor.Comms.Serializations;
using Garretor.Comms.Serializations.Serializers;
using Garretor.Logging;
using System;

namespace Garretor.App;

public static class CommBuilderSerializerExtensions
{
    public static ICommBuilder UseShortBasicSerialization<TAddress, TConfig>(this ICommBuilder builder)
    {
        IBuilderInternal<TAddress> thiz = builder as IBuilderInternal<TAddress>;

        ((INoticeStepMessage)thiz.AppBuilder).BeginStep("通讯模块配置--UseShortBasicSerialization");
        // The cast reaches the Add methods. It needs AddComm to have installed the factory first
        // with short as the element type; otherwise the cast or the Add calls fail.
        ISerializationFactoryInternal<short> serializationFactory =
            (ISerializationFactoryInternal<short>)CommunicatorManager<TAddress, short, TConfig>.SerializationFactory;
        // The int and DynamicData pairs are registered whatever the date-time setting is.
        serializationFactory.AddSerializer<int>(new Int32Serializer(thiz.Config.Encoding,
            thiz.Config.PaddingChar, thiz.Config.DateTimeFormat, LoggerFactory.Instance.CreateLogger<Int32Serializer>()));
        serializationFactory.AddDeserializer<int>(new Int32Deserializer(thiz.Config.Encoding,
            thiz.Config.PaddingChar, thiz.Config.DateTimeFormat, LoggerFactory.Instance.CreateLogger<Int32Deserializer>()));
        serializationFactory.AddSerializer<DynamicData>(new DynamicDataSerializer(thiz.Config.Encoding,
            thiz.Config.PaddingChar, thiz.Config.DateTimeFormat, LoggerFactory.Instance.CreateLogger<DynamicDataSerializer>()));
        serializationFactory.AddDeserializer<DynamicData>(new DynamicDataDeserializer(thiz.Config.Encoding,
            thiz.Config.PaddingChar, thiz.Config.DateTimeFormat, LoggerFactory.Instance.CreateLogger<DynamicDataDeserializer>()));
        // A DateTimeSerializeType value other than these two matches no case, so no DateTime
        // serializer or deserializer gets registered.
        switch (thiz.Config.DateTimeSerializeType)
        {
            case DateTimeSerializeType.BCD:
                serializationFactory.AddSerializer<DateTime>(new BCDDateTimeSerializer(thiz.Config.Encoding,
                    thiz.Config.PaddingChar, thiz.Config.DateTimeFormat, LoggerFactory.Instance.CreateLogger<BCDDateTimeSerializer>()));
                serializationFactory.AddDeserializer<DateTime>(new BCDDateTimeDeserializer(thiz.Config.Encoding,
                    thiz.Config.PaddingChar, thiz.Config.DateTimeFormat, LoggerFactory.Instance.CreateLogger<BCDDateTimeDeserializer>()));
                break;

            case DateTimeSerializeType.String:
                serializationFactory.AddSerializer<DateTime>(new StringDateTimeSerializer(thiz.Config.Encoding,
                    thiz.Config.PaddingChar, thiz.Config.DateTimeFormat, LoggerFactory.Instance.CreateLogger<StringDateTimeSerializer>()));
                serializationFactory.AddDeserializer<DateTime>(new StringDateTimeDeserializer(thiz.Config.Encoding,
                    thiz.Config.PaddingChar, thiz.Config.DateTimeFormat, LoggerFactory.Instance.CreateLogger<StringDateTimeDeserializer>()));
                break;
        }
        (thiz.AppBuilder as INoticeStepMessage).EndStep("通讯模块配置--UseShortBasicSerialization");
        return builder;
    }
}
