/*
 * Adapts Microsoft's service collection to the library's IServiceCollection by forwarding each
 * registration to the wrapped collection and returning a new wrapper around the result.
 * Microsoft's Add methods return the collection they were called on. So every wrapper in a chain
 * shares one underlying collection, and registrations made through any of them show up in the
 * rest.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace DependencyInjection.Abstractions
{
    public class ServiceCollection : IServiceCollection
    {
        private readonly Microsoft.Extensions.DependencyInjection.IServiceCollection _serviceCollection;

        public ServiceCollection()
            : this(new Microsoft.Extensions.DependencyInjection.ServiceCollection())
        {
        }

        public ServiceCollection(Microsoft.Extensions.DependencyInjection.IServiceCollection serviceCollection)
        {
            _serviceCollection = serviceCollection;
        }

        /// <summary>
        /// Explicit interface implementations are reachable only through an IServiceCollection
        /// reference, not through a ServiceCollection variable.
        /// </summary>
        IServiceCollection IServiceCollection.AddSingleton<TService, TImplementation>()
        {
            return new ServiceCollection(_serviceCollection.AddSingleton<TService, TImplementation>());
        }

        IServiceCollection IServiceCollection.AddSingleton(Type serviceType, Type implementationType)
        {
            return new ServiceCollection(_serviceCollection.AddSingleton(serviceType, implementationType));
        }

        IServiceCollection IServiceCollection.AddSingleton(Type serviceType, object implementationInstance)
        {
            return new ServiceCollection(_serviceCollection.AddSingleton(serviceType, implementationInstance));
        }

        IServiceCollection IServiceCollection.AddSingleton(Type serviceType, Func<IServiceProvider, object> implementationFactory)
        {
            // The Microsoft container passes its own provider into the factory, and each call
            // wraps it in this library's ServiceProvider so the factory only sees the library
            // interface.
            return new ServiceCollection(_serviceCollection.AddSingleton(serviceType, p => implementationFactory(new ServiceProvider(p))));
        }

        IServiceCollection IServiceCollection.AddTransient<TService, TImplementation>()
        {
            return new ServiceCollection(_serviceCollection.AddTransient<TService, TImplementation>());
        }

        IServiceCollection IServiceCollection.AddTransient<TService>()
        {
            return new ServiceCollection(_serviceCollection.AddTransient<TService>());
        }

        IServiceCollection IServiceCollection.AddExtension(Func<Microsoft.Extensions.DependencyInjection.IServiceCollection, Microsoft.Extensions.DependencyInjection.IServiceCollection> extension)
        {
            // The new wrapper holds whatever collection the extension returns. An extension that
            // returns a different collection therefore redirects later registrations there.
            return new ServiceCollection(extension(_serviceCollection));
        }

        IServiceProvider IServiceCollection.BuildServiceProvider()
        {
            // Registrations added after this call are not seen by the returned provider, so build
            // once all services are added.
            return new ServiceProvider(_serviceCollection.BuildServiceProvider());
        }
    }
}
