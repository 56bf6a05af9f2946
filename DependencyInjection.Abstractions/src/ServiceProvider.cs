/*
 * Wraps a System.IServiceProvider and forwards each lookup unchanged, so callers resolve through
 * the library interface.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace DependencyInjection.Abstractions
{
    public class ServiceProvider : IServiceProvider
    {
        private readonly System.IServiceProvider _serviceProvider;

        public ServiceProvider(System.IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public T GetService<T>()
        {
            // Microsoft's generic GetService extension looks up typeof(T) and casts the result.
            return _serviceProvider.GetService<T>();
        }

        public object GetService(Type type)
        {
            // Returns null when the type has no registration.
            return _serviceProvider.GetService(type);
        }
    }
}
