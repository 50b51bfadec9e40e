/*
 * Registers the communication module on an app builder. It loads the saved config and installs a
 * serialization factory. It then runs the caller's options so that extension methods can fill the
 * shared CommunicatorManager slots. Finally it builds the communicator from those slots and stores
 * it as the process-wide instance. The short overload always uses DefaultCommunicator, while the
 * long one accepts any factory.
 */
using Garretor.Comms;
using Garretor.Comms.Accessors;
using Garretor.Comms.Communicators;
using Garretor.Comms.Communicators.IIndexProcessors;
using Garretor.Comms.Heartbeats;
using Garretor.Comms.Serializations;
using Garretor.Timer;
using Garretor.Timer.TimerQueueTimer;
using Microsoft.Extensions.Logging;
using System;

namespace Garretor.App;

public static partial class AppBuilderExtensions
{
    /// <summary>
    /// Uses DefaultCommunicator by passing its constructor as the factory, with the arguments
    /// mapped one to one in the same order.
    /// </summary>
    public static IAppBuilder AddComm<TAddress, TWAreaEle, TConfig, TMemoryStream, TBitMemoryStream>(this IAppBuilder appBuilder, Action<ICommBuilder> options, ITimer timer = null)
        where TMemoryStream : MemoryStream<TWAreaEle, TBitMemoryStream>,
        new()
         where TBitMemoryStream : IBitMemoryStream<TWAreaEle>, new()
    => appBuilder.AddComm<TAddress, TWAreaEle, TConfig, TMemoryStream, TBitMemoryStream, DefaultCommunicator<TAddress, TWAreaEle, TConfig>>(options,
    (config, accessor, sTimer, serializationFactory, indexProcessor, logger, configStore, heart) =>
        new DefaultCommunicator<TAddress, TWAreaEle, TConfig>(config,
                accessor, sTimer, serializationFactory,
                 indexProcessor, logger, configStore, heart),
     timer);

    public static IAppBuilder AddComm<TAddress, TWAreaEle, TConfig, TMemoryStream, TBitMemoryStream, TCommunicator>(this IAppBuilder appBuilder, Action<ICommBuilder> options,
        Func<Config<TAddress>, IAccessor<TAddress, TWAreaEle, TConfig>, ITimer, ISerializationFactory<TWAreaEle>, IIndexProcessor<TWAreaEle>, ILogger, ConfigStore, IHeart<TAddress>, TCommunicator> factory,
        ITimer timer = null)
        where TMemoryStream : MemoryStream<TWAreaEle, TBitMemoryStream>, new()
        where TBitMemoryStream : IBitMemoryStream<TWAreaEle>, new()
        where TCommunicator : ICommunicator<TAddress>
    {
        ((INoticeStepMessage)appBuilder).BeginStep("通讯模块配置");
        CommBuilder<TAddress> commBuilder = new CommBuilder<TAddress> { AppBuilder = appBuilder, Config = appBuilder.ConfigStore.Load<Config<TAddress>>() };
        // This has to be set before the options run, because the serializer extensions cast this
        // factory and add to it.
        CommunicatorManager<TAddress, TWAreaEle, TConfig>.SerializationFactory = new SerializationFactory<TWAreaEle, TMemoryStream, TBitMemoryStream>();
        // The options write the accessor, heart and index processor into CommunicatorManager, and
        // any slot left unset reaches the factory as null.
        options.Invoke(commBuilder);
        // The slots are read only after the options have run, and a new TimerQueueTimer is used
        // when no timer was passed in.
        CommunicatorManager<TAddress, TWAreaEle, TConfig>.SetCommunicator(factory(commBuilder.Config, CommunicatorManager<TAddress, TWAreaEle, TConfig>.Accessor,
            timer ?? new TimerQueueTimer(), CommunicatorManager<TAddress, TWAreaEle, TConfig>.SerializationFactory, CommunicatorManager<TAddress, TWAreaEle, TConfig>.IndexProcessor,
            Garretor.Logging.LoggerFactory.Instance.CreateLogger<TCommunicator>(), appBuilder.ConfigStore, CommunicatorManager<TAddress, TWAreaEle, TConfig>.Heart));
        ((INoticeStepMessage)appBuilder).EndStep("通讯模块配置");
        return appBuilder;
    }
}
