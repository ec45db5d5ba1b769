using System;
using System.Runtime.Caching;

namespace BUSLayer
{
    /// <summary>
    /// Process-wide cache of look-up data over MemoryCache.Default; entries expire after the given minutes.
    /// </summary>
    public static class MyAppCaching
    {
        private static readonly ObjectCache cache = MemoryCache.Default;

        public static object Get(string key)
        {
            return cache.Get(key);
        }

        public static bool Contains(string key)
        {
            return cache.Contains(key);
        }

        public static void Set(string key, object value, int minutes)
        {
            cache.Set(key, value, DateTimeOffset.Now.AddMinutes(minutes));
        }

        public static void Remove(string key)
        {
            cache.Remove(key);
        }
    }
}
