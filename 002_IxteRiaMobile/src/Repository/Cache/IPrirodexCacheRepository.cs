/*
 * Cache store contract: lookup and removal match entries by a predicate the caller supplies.
 * Create and Delete report success as a bool.
 */
using System;
using System.Collections.Generic;

namespace IxteRia.Mobile.Repository.Cache
{
    public interface IPrirodexCacheRepository
    {
        IEnumerable<PrirodexCacheObject> FindByCondition(Func<PrirodexCacheObject, bool> condition);

        bool Create(PrirodexCacheObject item);

        bool Delete(Func<PrirodexCacheObject, bool> condition);
    }
}
