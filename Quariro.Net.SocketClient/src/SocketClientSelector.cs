namespace Quariro.Net.SocketClient;

using Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Picks a socket client by name from dependency injection, using keyed service registration.
/// </summary>
public class SocketClientSelector : ISocketClientSelector {
	private readonly IServiceProvider provider;
	public SocketClientSelector(IServiceProvider provider) {
		this.provider = provider;
	}
	public ISocketClient Get(string key) {
		// GetRequiredKeyedService throws InvalidOperationException when no client is registered
		// under the key.
		return provider.GetRequiredKeyedService<ISocketClient>(key);
	}
}
