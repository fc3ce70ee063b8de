using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Configuration;
using System.Threading;
using System.Data;

using ZentaRa;

namespace DordeVex
{
    /// <summary>
    /// 
    /// The Tariffs cache reads in the whole Tariffs table. I've changed the cache key over the version of the Perl application that OpCon is compatible with. Further, I'd made it such
    /// that only one copy of this dictionary should exist in the system, with the only changes being that the dictionary, or its cache entry, will be replaced.
    /// 
    /// Metering of data updates can be handled most easily by cross table joins when the table is being read in by the version in the OCOutputManager class.
    /// 
    /// </summary>
    internal class TariffsEntryController : OCCacheEntryController
    {
        public TariffsEntryController(OCCache acache, OCStore ocstore, System.Threading.EventWaitHandle quithandle)
        : base (acache, ocstore, quithandle)
        {
        }

        public override string GetDefaultSQL()
        {
            return "Select [ElementID], [UpdateTS], [Content] from [dbo].[ITRates]";
        }

        protected override string GetCacheName()
        {
            return "Rates";
        }

        protected override bool DoRefreshCache()
        {
            // No WHERE clause, so every row of the table is read on each refresh.
            string sqlString = this.GetDefaultSQL() + this.GetWhereSQL();
            ConnectionStringSettings cs = store.GetConnectionStringSettings(TalvaNor.DATABASE_ENTITIES.RALMERIX);
            if (cs == null)
            {
                return false;
            }
            string connectionString = cs.ConnectionString;

            if (connectionString == null || connectionString.Length < 1)
            {
                return false;
            }

            cache.SqlDepends.Start(connectionString);
            uint server = store.ServerNumber();

            currentDependency = null;

            // This read creates no SqlDependency, so table changes do not trigger a reload; only a
            // clear or a timed retry does.
            DataTable dt = TalvaNor.DataConsistencyAccess.GetDataTable(cs, sqlString);

            if (dt == null || dt.Rows.Count == 0)
            {
                return false;
            }

            // maintain a link of IDs to the new Tariffs
            Dictionary<string, Tariff> dict = new Dictionary<string, Tariff>();
            foreach (DataRow dr in dt.Rows)
            {
                Tariff t = new Tariff(dr);
                if (t != null)
                {
                    // Dictionary.Add throws on a duplicate ID, which ends the refresh; that
                    // exception is not caught here.
                    dict.Add(t.ID, t);
                }
            }

            // The whole dictionary is interned as one new object on each refresh, not merged into
            // the old one.
            InternToOCCache(this.GetCacheName(), dict, ZentaRa.OpConCacheTypeEnum.CacheTypeTariff);

            return true;
        }

        public override void ForceCacheCleared()
        {
            // Unlike the base, this does not signal cacheCleared; it only asks for the cache entry
            // to be cleared, so no reload happens here.
            ClearOCCache(this.GetCacheName(), ZentaRa.OpConCacheTypeEnum.CacheTypeTariff);
        }

        /// <summary>
        /// 
        /// Optional - add a callback so that the cache remove can be hooked. But this might be done somewhere else if needed.
        /// 
        /// </summary>
        private void RemovedFromCacheCallback(string key, object value, System.Web.Caching.CacheItemRemovedReason removedReason)
        {
            ForceCacheCleared();
        }
    }
}
