/*
 * Lets the AddComm options register an accessor. A new AccessorBuilder takes the comm builder's
 * config and app builder, and the callback sets its Accessor. The result is stored in
 * CommunicatorManager so the heart and the communicator can use it later.
 */
using Garretor.Comms;
using System;

namespace Garretor.App;

public static class CommBuilderAccessorExtensions
{
    public static ICommBuilder AddAccessor<TAddress, TWAreaEle, TConfig>(this ICommBuilder builder, Action<IAccessorBuilder> options)
    {
        ((INoticeStepMessage)(builder as IBuilderInternal<TAddress>).AppBuilder).BeginStep("通讯模块配置--AddAccessor");
        AccessorBuilder<TAddress, TWAreaEle, TConfig> accessorBuilder = new AccessorBuilder<TAddress, TWAreaEle, TConfig>();
        accessorBuilder.AppBuilder = (builder as IBuilderInternal<TAddress>).AppBuilder;
        accessorBuilder.Config = (builder as IBuilderInternal<TAddress>).Config;
        options.Invoke(accessorBuilder);
        // This has to run before any Use...Heart call in the same options, because those methods
        // read this Accessor when they are called.
        CommunicatorManager<TAddress, TWAreaEle, TConfig>.Accessor = accessorBuilder.Accessor;
        ((INoticeStepMessage)(builder as IBuilderInternal<TAddress>).AppBuilder).EndStep("通讯模块配置--AddAccessor");
        return builder;
    }
}
