/*
 * Configures log4net in code. The root logger is set to Debug level and gets two appenders: a
 * size-rolling file appender writing to ApplicationData/PluginName/Logs, and an in-memory
 * appender. PluginPriority calls Setup at startup unless Rhino runs headless. Each call adds two
 * more appenders to the root, so it should run only once.
 */
using System.IO.Abstractions;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using Quariro.Net.Abstractions;

namespace Quariro.Net.GH.Quariro.Services
{
    public class LoggingService : ILoggingService
    {
        private readonly IFileSystem _fileSystem;
        private readonly ISystem _system;
        public LoggingService(IFileSystem fileSystem, ISystem system)
        {
            _fileSystem = fileSystem;
            _system = system;
        }

        public void Setup()
        {
            var logPath = _fileSystem.Path.Combine(
                _system.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                PluginInfo.PluginName,
                "Logs",
                $"Quariro.Net.GH.Quariro.log");
            var hierarchy = (Hierarchy)LogManager.GetRepository();

            var patternLayout = new PatternLayout
            {
                ConversionPattern = "%date [%thread] %-5level %logger - %message%newline"
            };
            patternLayout.ActivateOptions();

            // AppendToFile set to false overwrites the log at each setup. Up to five backups of at
            // most 100MB are kept, and the live file keeps its fixed name.
            var fileAppender = new RollingFileAppender()
            {
                AppendToFile = false,
                File = logPath,
                Layout = patternLayout,
                MaxSizeRollBackups = 5,
                MaximumFileSize = "100MB",
                RollingStyle = RollingFileAppender.RollingMode.Size,
                StaticLogFileName = true
            };
            fileAppender.ActivateOptions();

            hierarchy.Root.AddAppender(fileAppender);
            var memoryAppender = new MemoryAppender();
            memoryAppender.ActivateOptions();
            hierarchy.Root.AddAppender(memoryAppender);

            hierarchy.Root.Level = log4net.Core.Level.Debug;
            // Marking the repository as configured makes log4net use the appenders added above.
            hierarchy.Configured = true;
        }
    }
}
