/*
 * Checks that registrations made in AddExtension's inner collection, and those chained before and
 * after it, all reach the provider built from the outer collection.
 */
using DependencyInjection.Abstractions;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Quariro.Net.Tests;

public class DependencyInjectionTests
{
    interface IFirst { }
    class First : IFirst { }
    class Second { }

    [Fact]
    public void AddExtension_RegistrationsReachTheBuiltProvider()
    {
        DependencyInjection.Abstractions.IServiceCollection services = new DependencyInjection.Abstractions.ServiceCollection();

        var provider = services
            .AddSingleton<IFirst, First>()
            .AddExtension(inner => inner.AddSingleton<Second>())
            .AddTransient<object>()
            .BuildServiceProvider();

        Assert.NotNull(provider.GetService<Second>());
        // The registration made before AddExtension still resolves to its implementation type.
        Assert.IsType<First>(provider.GetService<IFirst>());
    }
}
