/*
 * Static wrappers around the process-wide HttpRuntime.Cache, so entries are shared by all requests
 * in the application domain. Values are stored with Insert, which replaces any entry under the
 * same key. They are read back as object, leaving the caller to cast.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Caching;
using System.Collections.Generic;
using Data.Common;

namespace Interface.Utility
{
    /// <summary>
    /// 缓存帮助
    /// </summary>
    public class CacheHelper
    {
        // -------------------------------------------- Get Cache -------------------------------------------

        /// <summary>
        /// 根据Key获得缓存值Object
        /// </summary>
        /// <param name="CacheKey">Key</param>
        /// <returns>Object</returns>
        public static object GetCache(string CacheKey)
        {
            Cache objCache = HttpRuntime.Cache;
            // Returns null when the key is absent or its entry has expired.
            return objCache[CacheKey];
        }

        // -------------------------------------------- Set Cache -------------------------------------------

        /// <summary>
        /// 设置缓存
        /// </summary>
        /// <param name="CacheKey"></param>
        /// <param name="objObject"></param>
        public static void SetCache(string CacheKey, object objObject)
        {
            Cache objCache = HttpRuntime.Cache;
            // No expiration: the entry stays until removed or evicted under memory pressure.
            objCache.Insert(CacheKey, objObject);
        }

        /// <summary>
        /// 设置缓存
        /// </summary>
        /// <param name="CacheKey"></param>
        /// <param name="objObject"></param>
        /// <param name="Timeout"></param>
        public static void SetCache(string CacheKey, object objObject, TimeSpan Timeout)
        {
            Cache objCache = HttpRuntime.Cache;
            // DateTime.MaxValue equals Cache.NoAbsoluteExpiration, so only the sliding Timeout
            // applies; e.g. 20 minutes restarts on each read. NotRemovable keeps the entry from
            // memory eviction.
            objCache.Insert(CacheKey, objObject, null, DateTime.MaxValue, Timeout, System.Web.Caching.CacheItemPriority.NotRemovable, null);
        }

        /// <summary>
        /// 设置缓存
        /// </summary>
        /// <param name="CacheKey">键</param>
        /// <param name="objObject">值</param>
        /// <param name="absoluteExpiration">绝对过期时间</param>
        /// <param name="slidingExpiration">滑动时间</param>
        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            Cache objCache = HttpRuntime.Cache;
            // Insert throws ArgumentException if both expirations are set, so pass
            // Cache.NoAbsoluteExpiration or Cache.NoSlidingExpiration for one of them.
            objCache.Insert(CacheKey, objObject, null, absoluteExpiration, slidingExpiration);
        }

        /// <summary>
        /// 移除指定的缓存
        /// </summary>
        /// <param name="CacheKey"></param>
        public static void RemoveAllCache(string CacheKey)
        {
            Cache _cache = HttpRuntime.Cache;
            // Removes only the one entry under CacheKey; a missing key is ignored.
            _cache.Remove(CacheKey);
        }

        public static void RemoveAllCache()
        {
            Cache _cache = HttpRuntime.Cache;
            IDictionaryEnumerator CacheEnum = _cache.GetEnumerator();
            while (CacheEnum.MoveNext())
            {
                // Cache keys are strings, so ToString just recovers each key for Remove.
                _cache.Remove(CacheEnum.Key.ToString());
            }
        }
    }
}
