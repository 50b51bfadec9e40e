/*
 * Installs one of three heartbeat strategies into CommunicatorManager.Heart. Each method builds a
 * DefaultNoInteractionCommunicator from the accessor and serialization factory already stored
 * there, so AddAccessor must run earlier in the same options callback. That communicator is then
 * wrapped, together with the config's HeartbeatConfig, in the chosen heart type. Calling more than
 * one of these methods replaces the heart, so the last call wins, and AddComm reads the result
 * when it builds the communicator.
 */
using Garretor.Comms;
using Garretor.Comms.Communicators;
using Garretor.Comms.Contracts;
using Garretor.Comms.Heartbeats;
using Garretor.Logging;

namespace Garretor.App;

public static class CommBuilderHeartbeatExtensions
{
    /// <summary>
    /// Installs AlternationBAreaHeart. The type arguments must match those given to AddComm,
    /// because each combination closes a separate CommunicatorManager with its own static slots,
    /// and AddComm would not see a value stored under a different one.
    /// </summary>
    public static ICommBuilder UseAlternationBAreaHeart<TAddress, TEle, TConfig>(this ICommBuilder builder)
    {
        ((INoticeStepMessage)(builder as IBuilderInternal<TAddress>).AppBuilder).BeginStep("通讯模块配置--UseAlternationBAreaHeart");
        INoInteractionCommunicator<TAddress, TEle> noInteractionCommunicator =
            new DefaultNoInteractionCommunicator<TAddress, TEle, TConfig>(
                CommunicatorManager<TAddress, TEle, TConfig>.Accessor,
                CommunicatorManager<TAddress, TEle, TConfig>.SerializationFactory, LoggerFactory.Instance.CreateLogger<DefaultNoInteractionCommunicator<TAddress, TEle, TConfig>>());
        // HeartbeatConfig comes from the comm builder's Config, which AddComm loaded from the
        // ConfigStore before running the options.
        CommunicatorManager<TAddress, TEle, TConfig>.Heart = new AlternationBAreaHeart<TAddress, TEle>(noInteractionCommunicator,
            (builder as IBuilderInternal<TAddress>).Config.HeartbeatConfig, LoggerFactory.Instance.CreateLogger<AlternationBAreaHeart<TAddress, TEle>>());
        ((INoticeStepMessage)(builder as IBuilderInternal<TAddress>).AppBuilder).EndStep("通讯模块配置--UseAlternationBAreaHeart");
        return builder;
    }


    /// <summary>
    /// Follows the same steps with SystemTimeHeart, whose TDateTime argument must derive from
    /// DateTimeContractBase and have a parameterless constructor.
    /// </summary>
    public static ICommBuilder UseSystemTimeHeart<TAddress, TEle, TDateTime, TConfig>(this ICommBuilder builder)
where TDateTime : DateTimeContractBase, new()
    {
        ((INoticeStepMessage)(builder as IBuilderInternal<TAddress>).AppBuilder).BeginStep("通讯模块配置--UseSystemTimeHeart");
        INoInteractionCommunicator<TAddress, TEle> noInteractionCommunicator =
          new DefaultNoInteractionCommunicator<TAddress, TEle, TConfig>(
              CommunicatorManager<TAddress, TEle, TConfig>.Accessor,
              CommunicatorManager<TAddress, TEle, TConfig>.SerializationFactory, LoggerFactory.Instance.CreateLogger<DefaultNoInteractionCommunicator<TAddress, TEle, TConfig>>());
        CommunicatorManager<TAddress, TEle, TConfig>.Heart = new SystemTimeHeart<TAddress, TEle, TDateTime>(noInteractionCommunicator,
           (builder as IBuilderInternal<TAddress>).Config.HeartbeatConfig,
            LoggerFactory.Instance.CreateLogger<SystemTimeHeart<TAddress, TEle, TDateTime>>());
        ((INoticeStepMessage)(builder as IBuilderInternal<TAddress>).AppBuilder).EndStep("通讯模块配置--UseSystemTimeHeart");
        return builder;
    }

    /// <summary>
    /// Follows the same steps, but stores a SuperpositionWArea as the heart.
    /// </summary>
    public static ICommBuilder UseSuperpositionWAreaHeart<TAddress, TEle, TConfig>(this ICommBuilder builder)
    {
        ((INoticeStepMessage)(builder as IBuilderInternal<TAddress>).AppBuilder).BeginStep("通讯模块配置--UseSuperpositionWAreaHeart");
        INoInteractionCommunicator<TAddress, TEle> noInteractionCommunicator =
            new DefaultNoInteractionCommunicator<TAddress, TEle, TConfig>(
                CommunicatorManager<TAddress, TEle, TConfig>.Accessor,
                CommunicatorManager<TAddress, TEle, TConfig>.SerializationFactory,
                LoggerFactory.Instance.CreateLogger<DefaultNoInteractionCommunicator<TAddress, TEle, TConfig>>());
        CommunicatorManager<TAddress, TEle, TConfig>.Heart = new SuperpositionWArea<TAddress, TEle>(noInteractionCommunicator,
            (builder as IBuilderInternal<TAddress>).Config.HeartbeatConfig, LoggerFactory.Instance.CreateLogger<SuperpositionWArea<TAddress, TEle>>());
        ((INoticeStepMessage)(builder as IBuilderInternal<TAddress>).AppBuilder).EndStep("通讯模块配置--UseSuperpositionWAreaHeart");

        return builder;
    }
}
