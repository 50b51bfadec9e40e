/*
 * Frames each value with an index word in the accessor's word area and runs the heartbeat. The
 * constructor opens the accessor with the config saved under TConfig and, given a heart, has the
 * timer call it each interval, logging and swallowing failures so later beats still run.
 */
using Garretor.Comms.Accessors;
using Garretor.Comms.Communicators.IIndexProcessors;
using Garretor.Comms.Heartbeats;
using Garretor.Comms.Serializations;
using Garretor.Timer;

namespace Garretor.Comms.Communicators;

public class DefaultCommunicator<TAddress, TWAreaEle, TConfig> : ICommunicator<TAddress>
{
    private readonly IAccessor<TAddress, TWAreaEle, TConfig> accessor;

    private readonly ISerializationFactory<TWAreaEle> serializationFactory;

    private readonly IIndexProcessor<TWAreaEle> indexProcessor;

    public DefaultCommunicator(Config<TAddress> config, IAccessor<TAddress, TWAreaEle, TConfig> accessor, ITimer sTimer,
        ISerializationFactory<TWAreaEle> serializationFactory, IIndexProcessor<TWAreaEle> indexProcessor, ILogger logger,
        ConfigStore configStore, IHeart<TAddress> heart)
    {
        this.accessor = accessor;
        this.serializationFactory = serializationFactory;
        this.indexProcessor = indexProcessor;
        accessor.Open(configStore.Load<TConfig>());
        if (heart != null)
        {
            sTimer.Start(config.HeartbeatConfig.Interval, () =>
            {
                try
                {
                    heart.Beat();
                }
                catch (Exception exception)
                {
                    logger.LogError(exception, "心跳失败");
                }
            });
        }
    }

    /// <summary>
    /// Advances the index already stored at address and writes it with the value as one block:
    /// index 0 and value 70000 give words 1, 0x1170, 1.
    /// </summary>
    public void Write<T>(TAddress address, T value) =>
        accessor.WriteWArea(address, [indexProcessor.Next(accessor.ReadWArea(address, 1)[0]), .. serializationFactory.Serialize(value)]);

    /// <summary>
    /// Reads one extra word and drops the index: Read&lt;int&gt;(0, 2) fetches three words and
    /// decodes the last two.
    /// </summary>
    public T Read<T>(TAddress address, int length) => serializationFactory.Deserialize<T>(accessor.ReadWArea(address, length + 1)[1..]);
}
