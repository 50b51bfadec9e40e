/*
 * Installs a ShortIndexProcessor into the short-element CommunicatorManager slot, set up from the
 * loaded config's IndexIncludeZero flag.
 */
using Garretor.Comms;
using Garretor.Comms.Communicators.IIndexProcessors;

namespace Garretor.App;

public static class CommBuilderIncrementHandleExtensions
{
    public static ICommBuilder UseShortIndexProcessor<TAddress, TConfig>(this ICommBuilder builder)
    {
        IBuilderInternal<TAddress> thiz = builder as IBuilderInternal<TAddress>;

        (thiz.AppBuilder as INoticeStepMessage).BeginStep("通讯模块配置--UseShortIndexProcessor");
        // The element type is fixed to short, so AddComm only picks this up when its TWAreaEle is
        // short, and otherwise it reads a different slot.
        CommunicatorManager<TAddress, short, TConfig>.IndexProcessor =
            new ShortIndexProcessor(thiz.Config.IndexIncludeZero);
        (thiz.AppBuilder as INoticeStepMessage).EndStep("通讯模块配置--UseShortIndexProcessor");
        return builder;
    }
}
