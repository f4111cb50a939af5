/*
 * Reads and writes the process-wide MemoryCache.Default, so the static and instance methods all
 * share one store. The static Insert expires an entry a fixed number of minutes after writing. The
 * instance Insert drops it when the named file changes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Caching;
namespace Common
{
    /// <summary>
    /// 缓存帮助类 (MemoryCache, 网站内外均可用)
    /// </summary>
    public class CacheHelper
    {
        /// <summary>
        /// 读取缓存
        /// </summary>
        public static object Get(string key)
        {
            return MemoryCache.Default.Get(key);
        }

        /// <summary>
        /// 写入缓存, cacheTime 分钟后过期
        /// </summary>
        public static void Insert(string key, object obj, int cacheTime)
        {
            MemoryCache.Default.Set(key, obj, DateTimeOffset.Now.AddMinutes(cacheTime));
        }

        /// <summary>
        /// 读取缓存
        /// </summary>
        public T Get<T>(string key)
        {
            // A missing key gives null, which throws NullReferenceException when T is a value
            // type; a stored value of another type throws InvalidCastException.
            return (T)MemoryCache.Default.Get(key);
        }

        /// <summary>
        /// 写入缓存, 依赖文件改动后失效
        /// </summary>
        public void Insert(string key, object obj, string filePath)
        {
            CacheItemPolicy policy = new CacheItemPolicy();
            policy.ChangeMonitors.Add(new HostFileChangeMonitor(new List<string> { filePath }));
            MemoryCache.Default.Set(key, obj, policy);
        }
    }
}
