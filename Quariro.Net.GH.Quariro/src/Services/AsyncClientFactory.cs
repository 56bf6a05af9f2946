/*
 * Delegate type that creates an async client from an API adapter.
 */
using Quariro.Net.Adapters;
using Quariro.Net.Api;

namespace Quariro.Net.GH.Quariro.Services;

public delegate IAsyncClient AsyncClientFactory(IAsyncApiAdapter adapter);
