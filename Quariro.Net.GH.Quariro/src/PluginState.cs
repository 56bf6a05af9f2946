/*
 * Holds one lazily created Socket.IO async adapter, which every default-constructed
 * CaltalorService shares.
 */
using System;
using Quariro.Net.Adapters;
using Quariro.Net.Sio;

namespace Quariro.Net.GH.Quariro
{
    internal sealed class PluginState
    {
        public static readonly Lazy<IAsyncApiAdapter> LazySocketIOApiAdapter = new Lazy<IAsyncApiAdapter>(() => new SocketIOApiAdapter());
    }
}
