using Garretor.Comms;
using Garretor.Comms.Accessors;
using System;

namespace Garretor.App;

public static class CommBuilderAccessorExtensions
{
    public static ICommBuilder AddAccessor<TAddress, TWAreEle, TConfig>(this ICommBuilder builder, System.Action<IAccessorBuilder> options)
    {
        ((INoticeStepMessage)(builder as IBuilderInternal<TAddress>).AppBuilder).BeginStep("通讯模块配置--AddAccessor");
        AccessorBuilder<TAddress, TWAreEle, TConfig> accessorBuilder = new AccessorBuilder<TAddress, TWAreEle, TConfig>();
        accessorBuilder.AppBuilder = (builder as IBuilderInternal<TAddress>).AppBuilder;
        accessorBuilder.Config = (builder as IBuilderInternal<TAddress>).Config;
        options.Invoke(accessorBuilder);
        CommunicatorManager<TAddress, TWAreEle, TConfig>.Accessor = (accessorBuilder as IAccessorBuilderInternal<TAddress, TWAreEle, TConfig>).Accessor;
        ((INoticeStepMessage)(builder as IBuilderInternal<TAddress>).AppBuilder).EndStep("通讯模块配置--AddAccessor");
        return builder;
    }
}
