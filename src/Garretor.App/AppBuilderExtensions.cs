using Garretor.Comms.Communicators;
using Garretor.Timer;
using Garretor.Timer.TimerQueueTimer;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Timers;

namespace Garretor.App;

public static partial class AppBuilderExtensions
{
    public static IAppBuilder AddComm<TAddress, TWAreaEle, TConfig, TMemoryStream, TBitMemoryStream>(this IAppBuilder appBuilder, System.Action<ICommBuilder> options, ITimer timer = null)
        where TMemoryStream : MemoryStream<TWAreaEle, TBitMemoryStream>,
        new()
         where TBitMemoryStream : IBitMemoryStream<TWAreaEle>, new()
    => appBuilder.AddComm<TAddress, TWAreaEle, TConfig, TMemoryStream, TBitMemoryStream, DefaultCommunicator<TAddress, TWAreaEle, TConfig>>(options,
    (config, accessor, sTimer, serializationFactory, indexProcessor, logger, configStore, heart) =>
        new DefaultCommunicator<TAddress, TWAreaEle, TConfig>(config,
                accessor, sTimer, serializationFactory,
                 indexProcessor, logger, configStore, heart),
     timer);
}
