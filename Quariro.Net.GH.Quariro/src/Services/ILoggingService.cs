/*
 * Declares a service whose single method sets up logging.
 */
using log4net;

using Microsoft.Extensions.DependencyInjection;

namespace Quariro.Net.GH.Quariro.Services
{
    public interface ILoggingService
    {
        void Setup();
    }
}
