/*
 * A key/value cache that stores objects as JSON strings in a repository. The repository and the
 * JSON service are resolved from Locator on every call, and all calls use the shared
 * Converter.Settings. Readers look up a key and deserialize the first match. GetOrFetchObject
 * falls back to a fetch supplied by the caller and stores its result. Invalidate deletes entries
 * by key, and ClearCacheAsync invalidates a fixed list of keys in turn. Read, write and fetch
 * failures surface as FriendlyPrirodexException, while Invalidate reports failures as false.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxteRia.Mobile.Exceptions;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Repository.Cache;
using IxteRia.Mobile.Services.Json;
using Converter = IxteRia.Mobile.Models.JsonSerializer.Converter;

namespace IxteRia.Mobile.Helpers
{
    public static class PrirodexCache
    {
        /// <summary>
        /// Runs the deletions one after another. Each Invalidate result is ignored, so a key that
        /// fails to delete does not stop the rest.
        /// </summary>
        public static async Task ClearCacheAsync()
        {
            await Invalidate(Constants.ASSOCIATED_SERVICES);
            await Invalidate(Constants.ASSOCIATED_ACCOUNTS);
            await Invalidate(Constants.ALL_BUNDLES);
            await Invalidate(Constants.INBOX_MESSAGES);
            await Invalidate(Constants.BILLING_ITEM);
            await Invalidate(Constants.BILLING_ADDRESS);
            await Invalidate(Constants.MOVE_LINE);
        }

        /// <summary>
        /// Cache-aside read: when a stored entry exists, it wins and fetchFunc is never called.
        /// Otherwise the fetched value is serialized and stored. It is returned only if the
        /// repository reports that the create succeeded, and default(T) is returned otherwise.
        /// </summary>
        public static async Task<T> GetOrFetchObject<T>(string key, Func<Task<T>> fetchFunc) 
        {
            try
            {
                var repo = Locator.Instance.Resolve<IPrirodexCacheRepository>();
                var json = Locator.Instance.Resolve<IJsonService>();

                // Matching is by exact key. If several rows share one key, the first row the
                // repository returns is used.
                var cache = repo.FindByCondition(r => r.Key == key).ToList();
                if (cache.Any())
                {
                    var first = cache.FirstOrDefault();
                    if (first != null)
                        return json.Deserialize<T>(first.Value, Converter.Settings);
                }

                // Exceptions from fetchFunc are also turned into FriendlyPrirodexException below.
                var content = await fetchFunc.Invoke();

                string reqStr = json.Serialize<T>(content, Converter.Settings);

                var cacheItem = new PrirodexCacheObject()
                {
                    Key = key,
                    Value = reqStr
                };

                if (repo.Create(cacheItem))
                {
                    return content;
                }
            }
            catch (Exception e)
            {
                throw new FriendlyPrirodexException();
            }

            return default(T);

        }

        /// <summary>
        /// Returns default(T) when the key is absent. Read and deserialize failures throw
        /// FriendlyPrirodexException.
        /// </summary>
        public static async Task<T> GetObject<T>(string key)
        {
            try
            {
                var repo = Locator.Instance.Resolve<IPrirodexCacheRepository>();
                var json = Locator.Instance.Resolve<IJsonService>();

                var cache =repo.FindByCondition(r => r.Key == key).ToList();
                if (cache.Any())
                {
                    var first = cache.FirstOrDefault();
                    if (first != null)
                        return json.Deserialize<T>(first.Value, Converter.Settings);
                }

                return default(T);
            }
            catch (Exception e)
            {
                throw new FriendlyPrirodexException();
            }
        }

        /// <summary>
        /// Serializes the content and creates a new entry without invalidating the key first.
        /// Returns false when the repository reports that the create failed.
        /// </summary>
        public static async Task<bool> InsertObject<T>(string key, T content)
        {
            try
            {
                var repo = Locator.Instance.Resolve<IPrirodexCacheRepository>();
                var json = Locator.Instance.Resolve<IJsonService>();

                string reqStr = json.Serialize<T>(content, Converter.Settings);

                var cacheItem = new PrirodexCacheObject()
                {
                    Key = key,
                    Value = reqStr
                };

                if (repo.Create(cacheItem))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw new FriendlyPrirodexException();
            }

            return false;
        }

        public static async Task<bool> Invalidate(string key)
        {
            try
            {
                var repo = Locator.Instance.Resolve<IPrirodexCacheRepository>();

                // Returns the repository's own result. Any exception, including a failed resolve,
                // becomes false instead of propagating.
                return repo.Delete(r => r.Key == key);
            }
            catch (Exception e)
            {
                return false;
            }
        }
    }

}
