using Grasshopper.Kernel;
using log4net;
using Quariro.Net.Abstractions;
using Quariro.Net.Abstractions.RhinoWrappers;
using Quariro.Net.GH.Quariro.Controls;
using Quariro.Net.GH.Quariro.Services;

namespace Quariro.Net.GH.Quariro
{
    public class PluginPriority : GH_AssemblyPriority
    {
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceProviderBootstrap _serviceProviderBootstrap;
        private readonly IRhinoApp _rhinoApp;

        public PluginPriority() : this(new DI(), new RhinoApp())
        {
        }
        public PluginPriority(IServiceProviderBootstrap serviceProviderBootstrap, IRhinoApp rhinoApp)
        {
            _serviceProviderBootstrap = serviceProviderBootstrap;
            _rhinoApp = rhinoApp;
        }

        /// <summary>
        /// Only Rhino 7 and 8 load the plugin; any other major version aborts loading.
        /// </summary>
        public override GH_LoadingInstruction PriorityLoad()
        {
            switch (_rhinoApp.Version.Major)
            {
                case 7: return BootstrapPlugin();
                case 8: return BootstrapPlugin();
                default: return GH_LoadingInstruction.Abort;
            }
        }

        /// <summary>
        /// The service provider must be built before anything that resolves services, including the
        /// logger setup.
        /// </summary>
        private GH_LoadingInstruction BootstrapPlugin()
        {
            var serviceProvider = _serviceProviderBootstrap.SetupServiceProvider();
            var grasshopper = serviceProvider.GetService<IGrasshopper>();
            // logger sets up it's own serviceprovider at some point
            // causing constructor injection to not work if logger is setup before other services are initialized
            // This issue might be related.
            // https://github.com/Microsoft/vstest/issues/1138
            if (!_rhinoApp.IsRunningHeadless)
            {
                serviceProvider.GetService<ILoggingService>().Setup();
            }
            // register a menu when canvas is created instead of during Setup
            // creating menu triggers evaluating any tags hidden in menu which causes exception if ServiceProvider isn't initialized
            grasshopper.Instances.CanvasCreated += canvas =>
            {
                grasshopper.Instances.DocumentEditor.MainMenuStrip.Items.Add(serviceProvider.GetService<ICaltalorMenu>());
            };
            logger.Info("Plugin bootstrapped");
            return GH_LoadingInstruction.Proceed;
        }
    }
}
