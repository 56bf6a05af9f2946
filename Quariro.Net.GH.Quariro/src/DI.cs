/*
 * Builds the plugin's service container and keeps it in a static field, so code without
 * constructor injection can still reach services through DI.Inject or DI.ServiceProvider.
 * SetupServiceProvider registers wrappers for Rhino, Grasshopper, Forms, Eto and the file system,
 * along with the config and client services and the menu and profile UI pieces. It then adds two
 * socket clients, one keyed for each auth environment, and builds the provider. Inject and
 * ServiceProvider read whatever the last SetupServiceProvider call stored, so until that call the
 * static field is null.
 */
using DependencyInjection.Abstractions;
using IServiceProvider = DependencyInjection.Abstractions.IServiceProvider;
using log4net;
using Quariro.Net.Abstractions;
using Quariro.Net.Abstractions.EtoWrappers;
using Quariro.Net.Abstractions.FormsWrappers;
using Quariro.Net.Abstractions.RhinoWrappers;
using Quariro.Net.GH.Convert;
using Quariro.Net.GH.Inside;
using Quariro.Net.GH.Quariro.Components.Services;
using Quariro.Net.GH.Quariro.Controls;
using Quariro.Net.GH.Quariro.Services;
using Quariro.Net.Model;
using Quariro.Net.SocketClient.DependencyInjection;
using System.IO.Abstractions;

namespace Quariro.Net.GH.Quariro
{
    public class DI : IServiceProviderBootstrap
    {
        /// <summary>
        /// Either the collection passed in or a fresh empty ServiceCollection from the
        /// parameterless constructor; it is filled only when SetupServiceProvider runs.
        /// </summary>
        private readonly IServiceCollection _serviceCollection;
        /// <summary>
        /// Static, so it is shared by all DI instances; each SetupServiceProvider call overwrites
        /// it with the newly built provider.
        /// </summary>
        private static IServiceProvider s_serviceProvider;

        public DI() : this(new ServiceCollection())
        {
        }

        public DI(IServiceCollection serviceCollection)
        {
            _serviceCollection = serviceCollection;
        }

        public static T Inject<T>() => ServiceProvider.GetService<T>();
        public static IServiceProvider ServiceProvider => s_serviceProvider;

        public IServiceProvider SetupServiceProvider()
        {
            // Singletons are built once per provider and shared. Transients, such as the profile
            // dialog and view model, the menu and the profile, special folders and about buttons,
            // are built new on each resolve.
            return s_serviceProvider = _serviceCollection
                .AddSingleton<IRhinoApp, RhinoApp>()
                .AddSingleton<IGrasshopper, GrasshopperWrapper>()
                .AddSingleton<Abstractions.ISystem, SystemWrapper>()
                .AddSingleton<IForms, FormsWrapper>()
                .AddSingleton<ILoggingService, LoggingService>()
                .AddSingleton<IEto, EtoWrapper>()
                .AddSingleton<IFileSystem, System.IO.Abstractions.FileSystem>()
                .AddSingleton<ICaltalorFileSystem, FileSystemService>()
                .AddSingleton<ICaltalorConfigService, CaltalorConfigService>()
                .AddSingleton<ICaltalorClientService, CaltalorClientService>()
                .AddSingleton<IDigitalServicesHandler, DigitalServicesHandler>()
                .AddSingleton<IGrasshopperStructureConverter, GrasshopperStructureConverter>()
                .AddSingleton<ICaltalorAsyncClientService, CaltalorAsyncClientService>()
                .AddTransient<IProfileViewModel, ProfileViewModel>()
                .AddTransient<IProfileDialog, ProfileDialog>()
                .AddSingleton<IApiKeyControl, ApiKeyControl>()
                .AddSingleton<ICurrentUserControl, CurrentUserControl>()
                .AddSingleton<IOrganizationControl, OrganizationControl>()
                .AddSingleton<ILinkRowControl, LinkRowControl>()
                .AddTransient<ICaltalorMenu, CaltalorMenu>()
                .AddTransient<IProfileButton, ProfileButton>()
                .AddSingleton<IButtonFactory, ButtonFactory>()
                .AddTransient<ISpecialFoldersButton, SpecialFoldersButton>()
                .AddTransient<IAboutButton, AboutButton>()
                // Add Websocket client config
                .AddExtension(services =>
                {
                    return services
                        .AddSocketClient(PluginEnvironment.TestSocketUri ?? "https://ws.service.example", new()
                        {
                            Path = "/socketio-v2",
                            Transport = SocketIOClient.Common.TransportProtocol.WebSocket,
                            Key = AuthEnvironment.Production.ToString()
                        })
                        .AddSocketClient(PluginEnvironment.TestSocketUri ?? "https://ws.test-service.example", new()
                        {
                            Path = "/socketio-v2",
                            Transport = SocketIOClient.Common.TransportProtocol.WebSocket,
                            Key = AuthEnvironment.Staging.ToString()
                        });
                })
                .BuildServiceProvider();
        }

    }
}
