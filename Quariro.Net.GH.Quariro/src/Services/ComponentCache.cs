/*
 * A string-keyed dictionary cache. Its object overloads use the object's JSON serialisation as the
 * key, so objects that serialise identically share one entry.
 */
using System.Collections.Generic;
using System.Reflection;
using log4net;
using Newtonsoft.Json;

namespace Quariro.Net.GH.Quariro.Services
{
    public class ComponentCache<T> : IComponentCache<T>
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly Dictionary<string, T> _cache;

        public ComponentCache(Dictionary<string, T> cache)
        {
            _cache = cache;
        }
        public ComponentCache() : this(new Dictionary<string, T>())
        {
            
        }

        /// <summary>
        /// With Newtonsoft defaults, property order shapes the key, so the same values in a
        /// different property order make a different entry.
        /// </summary>
        public bool GetCache(object obj, out T result)
        {
            return GetCache(JsonConvert.SerializeObject(obj), out result);
        }

        public bool GetCache(string key, out T result)
        {
            result = default;
            if (!_cache.ContainsKey(key))
            {
                return false;
            }
            logger.Debug($"Using cached result for key {key}");
            result = _cache[key];
            return true;
        }

        public void SetCache(string key, T result)
        {
            // Null results are skipped, so a hit never returns a stored null. For value types T
            // this test is never true.
            if (result == null)
            {
                logger.Debug("Not setting empty cache result for key: " + key);
                return;
            }
            logger.Debug($"Setting cache result for key: {key}");
            _cache[key] = result;
        }

        public void SetCache(object obj, T result)
        {
            SetCache(JsonConvert.SerializeObject(obj), result);
        }
    }
}
