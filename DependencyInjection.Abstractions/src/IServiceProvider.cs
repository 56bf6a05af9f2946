/*
 * Resolves registered services either by generic type argument or by a runtime Type.
 */
using System;

namespace DependencyInjection.Abstractions
{
    public interface IServiceProvider
    {
        T GetService<T>();

        object GetService(Type type);
    }
}
