/*
 * Base for Grasshopper components that call the remote API through a shared client service.
 * Solving comes from the task-capable base, and OverrideApiAdapter swaps the adapter and HTTP
 * handler that service uses.
 */
using Grasshopper.Kernel;
using log4net;
using Quariro.Net.Adapters;
using Quariro.Net.Api;
using Quariro.Net.GH.Inside;
using Quariro.Net.GH.Quariro.Services;
using System.Net.Http;

namespace Quariro.Net.GH.Quariro.Components;

public abstract class CaltalorApiComponent<Input, Result> : CaltalorTaskCapableComponent<Input, Result>, IQuariroApiComponent
{
    protected readonly ICaltalorClientService _caltalorClientService;

    public CaltalorApiComponent(string name, string description, PluginInfo.PluginTabs tab, ICaltalorClientService caltalorClientService) : base(name, description, tab)
    {
        _caltalorClientService = caltalorClientService;
    }

    public bool CanExpire => true;

    /// <summary>
    /// This changes the injected service, so every component sharing that service instance sees the
    /// new adapter.
    /// </summary>
    public void OverrideApiAdapter(IApiAdapter adapter, HttpMessageHandler customHttpMessageHandler)
    {
        _caltalorClientService.SetApiAdapter(adapter, customHttpMessageHandler);
    }
}
