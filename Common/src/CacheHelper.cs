using System;
using System.Web;
using System.Web.Caching;
namespace Common
{
    /// <summary>
    /// 缓存帮助类 (HttpRuntime.Cache, 网站内外均可用)
    /// </summary>
    public class CacheHelper
    {
        /// <summary>
        /// 读取缓存
        /// </summary>
        public static object Get(string key)
        {
            return HttpRuntime.Cache.Get(key);
        }

        /// <summary>
        /// 写入缓存, cacheTime 分钟后过期
        /// </summary>
        public static void Insert(string key, object obj, int cacheTime)
        {
            HttpRuntime.Cache.Insert(key, obj, null, DateTime.Now.AddMinutes(cacheTime), Cache.NoSlidingExpiration);
        }

        /// <summary>
        /// 读取缓存
        /// </summary>
        public T Get<T>(string key)
        {
            return (T)HttpRuntime.Cache.Get(key);
        }

        /// <summary>
        /// 写入缓存, 依赖文件改动后失效
        /// </summary>
        public void Insert(string key, object obj, string filePath)
        {
            HttpRuntime.Cache.Insert(key, obj, new CacheDependency(filePath));
        }
    }
}
