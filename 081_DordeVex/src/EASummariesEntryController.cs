using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Configuration;
using ZentaRa;
using System.Web.Caching;
using System.Diagnostics;
using System.Data.SqlClient;

namespace DordeVex
{
    /// <summary>
    /// Entry Controller class for the EASummaries cache. Inherits from the base OCCacheEntryController; the type of the cache entry in this controller
    /// is custom and specified.
    /// </summary>
    [DebuggerDisplay("EASummaries Controller")]
    class EASummariesEntryController : OCCacheEntryController
    {
        public EASummariesEntryController(OCCache acache, OCStore ocstore, EventWaitHandle quithandle)
        : base (acache, ocstore, quithandle)
        {
        }

        /// <summary>
        /// the Cache's name is not formatted with the Cache because I want the flexibility to create arbitrary cache names. I don't
        /// think that this is how I'm going to want to do that, but it's an option that the cache will use the name of the type, if used
        /// by itself, rather than inside another type.
        /// </summary>
        internal static string CacheName { get { return "EASummaries"; } }

        /// <summary>
        /// 
        /// Returns the name of the cache.
        /// 
        /// </summary>
        protected override string GetCacheName()
        {
            return EASummariesEntryController.CacheName;
        }

        /// <summary>
        /// Initial loading of the cache. The cache entry is a dictionary of EASummary lists, keyed to the trimmed ElementID.
        /// </summary>
        internal bool LoadCache()
        {
            ConnectionStringSettings cs = store.GetConnectionStringSettings(TalvaNor.DATABASE_ENTITIES.ETSNAPSHOT);
            if (cs == null)
            {
                return false;
            }

            // Reads from the Runtime database, not Configuration like the other controllers.
            List<EASummary> eas = ZentaRa.EASummary.GetEASummaries(DateTime.UtcNow, cs, ref currentDependency);

            if (eas == null)
            {
                // If the read for now returns null, it retries once for 15 minutes earlier; the
                // dependency from the first attempt is overwritten by the ref.
                eas = ZentaRa.EASummary.GetEASummaries(DateTime.UtcNow.AddMinutes(-15), cs, ref currentDependency);
                if (eas == null)
                {
                    return false;
                }
            }

            Dictionary<string, List<EASummary>> dict = new Dictionary<string,List<EASummary>>();

            List<EASummary> v;
            string id;
            foreach (EASummary ea in eas)
            {
                if (ea != null)
                {
                    v = null;
                    // Keys are trimmed, so IDs that differ only in padding share one list.
                    id = ea.ElementID.Trim();
                    if (dict.TryGetValue(id, out v) == false)
                    {
                        v = new List<EASummary>();
                        dict.Add(id, v);
                    }

                    v.Add(ea);
                }
            }
            InternToOCCache(GetCacheName(), dict, ZentaRa.OpConCacheTypeEnum.CacheTypeEASummary);

            // If no dependency came back, table changes do not trigger a reload; only a clear or a
            // timed retry does.
            if (currentDependency != null)
            {
                currentDependency.OnChange += new OnChangeEventHandler(OnSqlDependencyChange);
            }

            return true;
        }

        /// <summary>
        /// Refresh all the entries in the cache. The same as LoadCache(), the point of having both here is that this is a DoWork method, while LoadCache is meant
        /// to be used at a point when the method is run on the calling thread.
        /// </summary>
        protected override bool DoRefreshCache()
        {
            return this.LoadCache();
        }

        /// <summary>
        /// Optional - add a callback so that the cache remove can be hooked. But this might be done somewhere else if needed.
        /// This method doesn't do anything right now.
        /// </summary>
        private void RemovedFromCacheCallback(string key, object value, CacheItemRemovedReason removedReason)
        {
        }
    }
}
