/*
 * Declares the registration surface the program uses in place of Microsoft's collection. Services
 * are added as singletons or transients, by generic types, Type objects, an instance or a factory,
 * and BuildServiceProvider then turns them into this library's own provider.
 */
using System;

namespace DependencyInjection.Abstractions
{
    public interface IServiceCollection
    {
        /// <summary>
        /// The constraints make the compiler require that the implementation is a class assignable
        /// to the service type.
        /// </summary>
        IServiceCollection AddSingleton<TService, TImplementation>()
            where TService : class
            where TImplementation : class, TService;

        IServiceCollection AddTransient<TService, TImplementation>()
            where TService : class
            where TImplementation : class, TService;

        /// <summary>
        /// Registers the type as both the service and its implementation.
        /// </summary>
        IServiceCollection AddTransient<TService>()
            where TService : class;

        IServiceProvider BuildServiceProvider();

        IServiceCollection AddSingleton(Type serviceType, Type implementationType);
        IServiceCollection AddSingleton(Type serviceType, object implementationInstance);
        IServiceCollection AddSingleton(Type serviceType, Func<IServiceProvider, object> implementationFactory);

        /// <summary>
        /// Hands the wrapped Microsoft collection to registrations written against it.
        /// </summary>
        IServiceCollection AddExtension(Func<Microsoft.Extensions.DependencyInjection.IServiceCollection, Microsoft.Extensions.DependencyInjection.IServiceCollection> extension);
    }
}
