using System.Net.Http;

namespace Quariro.Net.GH.Inside
{
    /// <summary>
    /// A component that calls the service; a host can give it another adapter and HTTP handler.
    /// </summary>
    public interface IQuariroApiComponent
    {
        bool CanExpire { get; }

        void OverrideApiAdapter(global::Quariro.Net.Adapters.IApiAdapter adapter, HttpMessageHandler customHttpMessageHandler);
    }
}
