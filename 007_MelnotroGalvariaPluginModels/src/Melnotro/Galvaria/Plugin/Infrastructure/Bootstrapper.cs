/*
 * Builds the plugin's Autofac container, mapping each service, repository, serializer and
 * view-model interface to its concrete class. Build creates a fresh ContainerBuilder on every
 * call, so each registration marked SingleInstance is shared only within the container it returns.
 * Calling Build twice therefore yields two independent sets of singletons, including separate
 * repositories, messengers' consumers and view models, so callers should keep and reuse the
 * returned container.
 */
using Autofac;
using Melnotro.Data.Dimensional.Internal;
using Infrastructure.Messaging.Implementation;
using Infrastructure.Messaging.Interfaces;
using RestSharp.Deserializers;
using RestSharp.Serializers;
using Melnotro.Galvaria.Contracts.Repositories;
using Melnotro.Galvaria.Contracts.Serialization;
using Melnotro.Galvaria.Contracts.Services;
using Melnotro.Galvaria.Plugin.Repositories;
using Melnotro.Galvaria.Plugin.Serialization;
using Melnotro.Galvaria.Plugin.Services;
using IContainer = Autofac.IContainer;
using Melnotro.Galvaria.UI.Infrastructure.ViewModels;
using Melnotro.Galvaria.UI.ViewModels;

namespace Melnotro.Galvaria.Plugin.Infrastructure;

internal class Bootstrapper
{
    public static IContainer Build()
    {
        var builder = new ContainerBuilder();

        builder.RegisterType<DesignDataProviderService>()
               .As<IDesignDataProviderService>()
               .SingleInstance();

        builder.RegisterType<ProjectInfoProviderService>()
               .As<IProjectInfoProviderService>()
               .SingleInstance();

        builder.RegisterType<RapidQuoteRequestService>()
               .As<IRapidQuoteRequestService>()
               .SingleInstance();

        builder.RegisterType<DorteniaDesignValidator>()
               .As<IDesignValidatorService>()
               .SingleInstance();

        // No lifetime is given, so Autofac's default applies and each resolve of ISerializer,
        // ILogSerializer or IDeserializer creates a new instance.
        builder.RegisterType<NewtonsoftJsonSerializer>()
               .As<ISerializer>()
               .As<ILogSerializer>()
               .As<IDeserializer>();

        builder.RegisterType<AnalyticsMonitorService>()
               .As<IAnalyticsMonitorService>()
               .SingleInstance();

        // Created up front and registered as an instance, so every IMessenger consumer of this
        // container shares this one object.
        var messenger = new Messenger();
        builder.RegisterInstance(messenger)
            .As<IMessenger>()
            .SingleInstance();

        builder.RegisterType<Repository>()
               .As<IRepository>()
               .SingleInstance();

        builder.RegisterType<ProjectViewModel>()
            .As<IProjectViewModel>()
            .SingleInstance();

        return builder.Build();
    }
}
