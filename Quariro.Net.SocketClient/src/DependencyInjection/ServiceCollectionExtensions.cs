/*
 * Registers a socket client for one gateway endpoint: a payload handler with its HttpClient, a
 * socket factory, a client selector, and a keyed adapter and SocketClient pair sharing the
 * config's key.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Quariro.Net.SocketClient.Adapters;

namespace Quariro.Net.SocketClient.DependencyInjection;

public static class ServiceCollectionExtensions
{
    private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

    public static IServiceCollection AddSocketClient(
        this IServiceCollection services,
        string gatewayEndpoint,
        SocketClientConfig options = null!)
    {
        logger.Debug($"Registering SocketClient for endpoint {gatewayEndpoint}");

        // Empty strings are rejected as well as null, both with ArgumentNullException.
        if (string.IsNullOrEmpty(gatewayEndpoint))
        {
            throw new ArgumentNullException(nameof(gatewayEndpoint));
        }

        services.AddHttpClient<IPayloadHandler, PayloadHandler>();
        services
            .AddSingleton<ISocketIOFactory, SocketIOFactory>()
            .AddSingleton<ISocketClientSelector, SocketClientSelector>()
            .AddKeyedSingleton<ISocketIOWithLifecycleEvents>(options?.Key, (provider, _) =>
            {
                var factory = provider.GetRequiredService<ISocketIOFactory>();
                return factory.Create(gatewayEndpoint, options ?? new());
            })
            .AddKeyedSingleton<ISocketClient, SocketClient>(options?.Key, (provider, key) => new SocketClient(
                provider.GetRequiredKeyedService<ISocketIOWithLifecycleEvents>(key),
                provider.GetRequiredService<IPayloadHandler>()
            ));

        return services;
    }
}
