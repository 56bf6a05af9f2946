/*
 * Declares a generic cache keyed by string or object, whose lookups return whether a value was
 * found.
 */
namespace Quariro.Net.GH.Quariro.Services
{
    public interface IComponentCache<T>
    {
        bool GetCache(string key, out T result);
        void SetCache(string key, T result);
        bool GetCache(object obj, out T result);
        void SetCache(object obj, T result);
    }
}
