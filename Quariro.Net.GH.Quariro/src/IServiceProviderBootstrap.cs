/*
 * Declares a hook that builds a service provider, and a delegate that creates a parameter's
 * attributes from a background colour.
 */
using DependencyInjection.Abstractions;
using IServiceProvider = DependencyInjection.Abstractions.IServiceProvider;
using Grasshopper.Kernel;
using Quariro.Net.GH.Quariro.Services;

namespace Quariro.Net.GH.Quariro
{
	public interface IServiceProviderBootstrap
	{
		IServiceProvider SetupServiceProvider();
	}

	public delegate IGH_Attributes CreateParamAttributes(IGH_Param param, System.Drawing.Color backgroundColor);
}
