using System.Linq;
using System.Data.SqlClient;
using System.Web.Caching;
using System.Configuration;
using System.Threading;
using System.Data;

namespace DordeVex
{
    /// <summary>
    /// 
    /// Not used, but a good example of the way it would be done.
    /// 
    /// This class is a concrete class, which reads from and refreshes the Calendar cache.
    /// 
    /// Each OCCacheEntryController has a specific Signature, Reader, Writer, DoRefreshCache
    /// 
    /// </summary>
    internal class CalendarEntryController : OCCacheEntryController
    {
        public CalendarEntryController(OCCache acache, OCStore ocstore, EventWaitHandle quithandle)
        : base (acache, ocstore, quithandle)
        {
        }

        /// <summary>
        /// This is what's used to call the database.
        /// </summary>
        public override string GetDefaultSQL()
        {
            return "Select [ElementID], [UpdateTS], [Content] from [dbo].[ITCalendar]";
        }

        protected override string GetCacheName()
        {
            return "Calendar";
        }

        /// <summary>
        /// This is a kind of wasted method, since there would be just one row in this table for any given node.
        /// But this is a specific example of a method of refreshing the cache.
        /// 
        /// Do note that the Event with the Dependency is kept local. It's too hard to pass Events to the methods that kick off some of the
        /// response logic, so part of the interface here is generic and in the actual data handling function, which handle the table being
        /// changed.
        /// </summary>
        protected override bool DoRefreshCache()
        {
            // The base GetWhereSQL returns an empty string, so this reads the whole table.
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

            // SqlDependency needs its listener started for this connection string before a
            // dependency can be created.
            cache.SqlDepends.Start(connectionString);
            uint server = store.ServerNumber();

            // Cleared so that a failed read cannot leave an older dependency in place;
            // GetDataTable fills it through the ref.
            currentDependency = null;

            DataTable dt = TalvaNor.DataConsistencyAccess.GetDataTable(cs, sqlString, ref currentDependency);
            // With no dependency there would be no change notification, so this counts as a
            // failure and goes to the timed retry.
            if (dt == null || dt.Rows.Count == 0 || currentDependency == null)
            {
                currentDependency = null;
                return false;
            }
            // Only the first row is used; any others are ignored.
            ZentaRa.Calendar c = new ZentaRa.Calendar(dt.Rows[0]);

            InternToOCCache(this.GetCacheName(), c, ZentaRa.OpConCacheTypeEnum.CacheTypeCalender);

            // Value changes should be handled by the OnSqlDependencyChange handler, which merely sets an event.
            currentDependency.OnChange += new OnChangeEventHandler(OnSqlDependencyChange);
            return true;
        }

        /// <summary>
        /// 
        /// Optional - add a callback so that the cache remove can be hooked. But this might be done somewhere else if needed.
        /// 
        /// </summary>
        private void RemovedFromCacheCallback(string key, object value, CacheItemRemovedReason removedReason)
        {
            ForceCacheCleared();
        }
    }
}
