using System;
using System.Collections.Generic;
using System.Linq;

namespace IxteRia.Mobile.Repository.Cache
{
    /// <summary>
    /// The app's cache of back-end replies, kept in memory for the life of the process. Every
    /// instance shares one store, since Locator builds a new repository per resolve.
    /// </summary>
    public class PrirodexCacheRepository : IPrirodexCacheRepository
    {
        static readonly List<PrirodexCacheObject> Items = new List<PrirodexCacheObject>();

        public IEnumerable<PrirodexCacheObject> FindByCondition(Func<PrirodexCacheObject, bool> condition)
        {
            lock (Items)
            {
                return Items.Where(condition).ToList();
            }
        }

        public bool Create(PrirodexCacheObject item)
        {
            lock (Items)
            {
                Items.Add(item);
            }
            return true;
        }

        public bool Delete(Func<PrirodexCacheObject, bool> condition)
        {
            lock (Items)
            {
                return Items.RemoveAll(i => condition(i)) > 0;
            }
        }
    }
}
