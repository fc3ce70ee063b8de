using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Configuration;
using System.Threading;
using System.Web.Caching;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;

using ZentaRa;


namespace DordeVex
{
    /// <summary>
    /// This class is a Cache Entry Controller for OpCon's primary cache, that of Schedules. Because of logic which has been developed for the Perl 
    /// portion of this application, some special knowledge of writing SQL to support the app is needed.
    /// 
    /// </summary>
    [DebuggerDisplay("Schedules Controller")]
    class SchedulesEntryController : OCCacheEntryController
    {
        // mechanisms for adding time strings to a cache refresh list.
        private EventWaitHandle refreshListHandle;
        /// <summary>
        /// Written from other threads through AddToRefreshList and read by the worker; every access
        /// holds a lock on this list.
        /// </summary>
        private List<string> refreshList;

        public SchedulesEntryController(OCCache acache, OCStore ocstore, EventWaitHandle quithandle)
        : base (acache, ocstore, quithandle)
        {
            // Signalled by the removal callback and the timeout check; AddToRefreshList alone does
            // not wake the worker.
            refreshListHandle = new AutoResetEvent(false);
            refreshList = new List<string>();
        }

        /// <summary>
        /// This is what's used to call the database.
        /// </summary>
        public override string GetDefaultSQL()
        {
            string sql = "Select [ElementID1], [ScheduleName], [ElementID2], [StartUTC], [EndUTC], [Inactive], [UpdateTS], [Content] from [dbo].[ITSchedules]";
            return sql;
        }

        /// <summary>
        /// Called when the time string is known to any util classes. This is a fluent, simpler version of GetWhereSQL.
        /// </summary>
        public override string GetWhereSQL(DateTime dt)
        {
            // SqlDateTime formats the value and throws for dates outside the SQL Server datetime
            // range.
            System.Data.SqlTypes.SqlDateTime sqldt = new System.Data.SqlTypes.SqlDateTime(dt);
            string sqlitime = sqldt.ToString();
            // Selects active schedules whose window contains the instant, both ends inclusive.
            StringBuilder whereSQL = new StringBuilder("WHERE [StartUTC] <='");
            whereSQL.Append(sqlitime);
            whereSQL.Append("' AND [EndUTC] >= '");
            whereSQL.Append(sqlitime);
            whereSQL.Append("' AND [Inactive]=0");

            return whereSQL.ToString();
        }

        public override string GetWhereSQL(string datetime)
        {
            // Uses the current culture, so the key must parse the same way it was formatted (the
            // "f" format in InternCurrentPeriods).
            DateTime current = DateTime.Parse(datetime);
            return GetWhereSQL(current);
        }

        /// <summary>
        /// Add a key to a refresh list. This will trigger a cache refresh, which will kick off the delivery events. Values here are added to the cache for the time duration
        /// to which the SQL string supplies.
        /// </summary>
        internal void AddToRefreshList(string key)
        {
            // Null and empty keys are ignored, and duplicates are skipped, so each time string is
            // queued at most once.
            if (refreshList != null && key != null && key.Length > 0)
            {
                lock (refreshList)
                {
                    if (refreshList.IndexOf(key) == -1)
                    {
                        refreshList.Add(key);
                    }
                }
            }
        }

        /// <summary>
        /// perform controller loop. This is the DoWork method for the BackgroundWorker.
        /// 
        /// The timeout case here is important because changes are not being made to the database, so it is possible that cache items actually expire
        /// without anyone knowing. This check uses an internal API call to GetCurrentDateTimePeriod to determine the current and the next cache
        /// period and makes sure both are in the cache.
        /// 
        /// </summary>
        public override uint PerformWork(DoWorkEventArgs args)
        {
            // Order matters for WaitAny: quit first, then clear, dependency and the refresh list.
            WaitHandle[] handles = new WaitHandle[4];
            handles[0] = quitHandle;
            handles[1] = cacheCleared;
            handles[2] = sqlDependencyHandle;
            handles[3] = refreshListHandle;

            int waitOnReturn = 0;

            if (DoRefreshCache() == false)
            {
                refreshDelay = true;
            }

            while (true)
            {
                waitOnReturn = WaitHandle.WaitAny(handles, CacheWaitCycle);
                switch (waitOnReturn)
                {
                    case 0:
                        return 0; // quit signal
                    case 1:
                        //
                        // Cache has been cleared
                        //
                        refreshDelay = false;

                        if (this.DoRefreshCache() == false)
                        {
                            // if DoRefresh fails to retrieve a time period, we'll retry at the next interval.
                            refreshDelay = true;
                            continue;
                        }
                        break;
                    case 2:
                        //
                        // SQL Cache dependency. This might have been triggered when a bunch of new schedules come in. Make sure we've got the cache lines
                        // covered that they might be in.
                        //
                        if (this.DoRefreshCache() == false)
                        {
                            refreshDelay = true;
                            continue;
                        }
                        else
                        {
                            refreshDelay = false;
                        }
                        break;
                    case 3:
                        //
                        // Something sent a time specific refresh request to this cache entry controller.
                        //
                        if (this.DoRefreshCacheFromRefreshList() == false)
                        {
                            refreshDelay = true;
                            continue;
                        }
                        else
                        {
                            refreshDelay = false;
                        }
                        break;
                    case WaitHandle.WaitTimeout:
                        //
                        // Timeout - in this case we're checking the validity of lines by the clock.
                        //
                        if (this.InternCurrentPeriods())
                        {
                            refreshListHandle.Set();
                        }
                        if (refreshDelay == true)
                        {
                            refreshDelay = false;
                            cacheCleared.Set();
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private bool InternCurrentPeriods()
        {
            bool success = false;

            List<string> cacheTimeStrings = cache.GetCachedTimeStrings();
            // Offset 0 is the current period and 1 is the next one.
            DateTime current = OpConManager.GetCurrentDateTimePeriod(0);
            DateTime currentPlusOne = OpConManager.GetCurrentDateTimePeriod(1);

            // check that we have these loaded into the cache
            string sqldt = current.ToString("f");
            if (cacheTimeStrings.IndexOf(sqldt) == -1)
            {
                this.AddToRefreshList(sqldt);
                // success means that something was queued, not that anything was loaded.
                success = true;
            }

            string sqldtPlusOne = currentPlusOne.ToString("f");
            if (cacheTimeStrings.IndexOf(sqldtPlusOne) == -1)
            {
                success = true;
                this.AddToRefreshList(sqldtPlusOne);
            }

            return success;
        }

        /// <summary>
        /// This method will either empty a refresh list, or return a copy of the current list of strings.
        /// </summary>
        private List<string> ClearRefreshList(bool wantList)
        {
            List<string> returnList = null;
            lock (refreshList)
            {
                if (wantList)
                {
                    // The copy and the Clear happen under one lock, so keys added at the same time
                    // are neither lost nor handled twice.
                    returnList = new List<string>(refreshList);
                }
                refreshList.Clear();
            }
            return returnList;
        }

        private bool MeetsRefreshPolicy(string datetime)
        {
            bool shouldRefresh = false;

            DateTime candidate = DateTime.Parse(datetime);
            DateTime earlyDate;
            DateTime laterDate;
            
            // The window is UTC now plus or minus one hour, but the parsed candidate has no time
            // zone set, so the keys are treated as UTC. Example: at 12:00 UTC, 11:00 through 13:00
            // qualifies.
            earlyDate = DateTime.UtcNow.Subtract(new TimeSpan(1, 0, 0));
            laterDate = DateTime.UtcNow.Add(new TimeSpan(1, 0, 0));

            if (candidate >= earlyDate && candidate <= laterDate)
            {
                shouldRefresh = true;
            }

            return shouldRefresh;
        }

/// <summary>
/// 
/// A common part of the process. This method refreshes a single time period's worth of data, mostly as a function of the time period string and 
/// the WhereSQL method being sent that string.
/// 
/// </summary>
        private bool DoRefreshItem(string datetime, bool setSqlDependency)
        {
            string sqlString = this.GetDefaultSQL() + this.GetWhereSQL(datetime);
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

            // Only the first item in a pass takes a dependency, so one notification covers the
            // pass and handlers do not pile up.
            if (setSqlDependency == true)
            {
                cache.SqlDepends.Start(connectionString);
                currentDependency = null;
            }

            DataTable dt = null;

            if (setSqlDependency == true)
            {
                dt = TalvaNor.DataConsistencyAccess.GetDataTable(cs, sqlString, ref currentDependency);

                // For the dependency item, an empty result is a failure even when no rows is a
                // valid answer for that period.
                if (dt == null || dt.Rows.Count == 0 || currentDependency == null)
                {
                    currentDependency = null;
                    return false;
                }
            }
            else
            {
                dt = TalvaNor.DataConsistencyAccess.GetDataTable(cs, sqlString);

                if (dt == null || dt.Rows.Count == 0)
                {
                    return false;
                }
            }

            Dictionary<string, List<Schedule>> dict = Schedule.ConvertToCacheForm(datetime, dt);
            // if the item list is null, we'll just drop this one here.
            if (dict != null)
            {

                InternToOCCache(datetime, dict, ZentaRa.OpConCacheTypeEnum.CacheTypeSchedule);
                // String them mostly, so the application can remove them from the cache.
                string key = datetime;
                // This marker expires one hour after the load; its removal callback decides
                // whether to reload or drop the period. NotRemovable keeps memory pressure from
                // evicting it.
                cache.ControllerCache.Insert(key, "Schedule", null, DateTime.UtcNow.AddHours(1), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.NotRemovable, new CacheItemRemovedCallback(RemovedFromCacheCallback));
            }

            if (setSqlDependency == true)
            {
                currentDependency.OnChange += new OnChangeEventHandler(OnSqlDependencyChange);
            }

            return true;
        }

/// <summary>
/// 
/// The cache refresh method. This does all the work. The steps are to first make a list of valid cache keys, taken from the controller's refresh
/// list plus every cached time string that still meets the refresh policy, empty the refresh list, remove all those keys from the copy of the cached keys,
/// and then reload the contents of each of those cache lines. After all of the lines have been refreshed, with 
/// the first one having an SqlDependency object to hook if possible, remove all the stale lines.
/// 
/// </summary>
        protected override bool DoRefreshCache()
        {
            // Never null, because ClearRefreshList(true) always returns a list.
            List<string> refreshableKeys = ClearRefreshList(true);

            // add everything in the cache that meets the refresh policy to this refreshable list too.
            List<string> cacheTimeStrings = cache.GetCachedTimeStrings();
            foreach (string s in cacheTimeStrings)
            {
                if (refreshableKeys.IndexOf(s) == -1 && MeetsRefreshPolicy(s) == true)
                {
                    refreshableKeys.Add(s);
                }
            }

            // now remove those refreshable keys from the cache, to allow us to sweep any out of date entries at the end of this pass.
            foreach (string s in refreshableKeys)
            {
                // After this step, cacheTimeStrings holds only stale keys that will not be
                // reloaded.
                cacheTimeStrings.Remove(s);
            }

            int i = 0;
            
            foreach (string s in refreshableKeys)
            {
                // The result is ignored, so a failed item does not fail the pass, and the stale
                // sweep still runs.
                this.DoRefreshItem(s, i == 0);
                ++i;
            }

            // Stale keys are removed only after all reloads, so a period is never missing while it
            // is being refreshed.
            foreach (string s in cacheTimeStrings)
            {
                // Remove all unrefreshed cache lines. This method is mostly correct. The earliest time period that the database could possibly pull items in on
                // might be set to the oldest time string actually sent out and make every cached item always be updated and never go out of date.
                this.RemoveFromOCCache(s, null, ZentaRa.OpConCacheTypeEnum.CacheTypeSchedule);
            }
            
            // Always true, so the refresh-failure retry path is never taken for schedules.
            return true;
        }

/// <summary>
/// This method will cause a refresh of those elements that were added to a refresh list by other means. This is likely from an app thread,
/// even a http thread.
/// </summary>
        private bool DoRefreshCacheFromRefreshList()
        {
            List<string> refreshableKeys = ClearRefreshList(true);
            int i = 0;
            foreach (string s in refreshableKeys)
            {
                // i never increments here, so every item takes a new dependency and attaches a new
                // handler.
                this.DoRefreshItem(s, i == 0);
            }
            return true;
        }

        protected override void OnSqlDependencyChange(object sender, SqlNotificationEventArgs e)
        {
            sqlInfo = e.Info;
            sqlSource = e.Source;
            sqlType = e.Type;
            sqlDependencyHandle.Set();
        }

        /// <summary>
        /// 
        /// Optional - add a callback so that the cache remove can be hooked. But this might be done somewhere else if needed.
        /// 
        /// </summary>
        private void RemovedFromCacheCallback(string key, object value, System.Web.Caching.CacheItemRemovedReason removedReason)
        {
            // Periods within an hour of now are queued and reloaded; older or later ones are
            // removed from the cache.
            if (MeetsRefreshPolicy(key))
            {
                AddToRefreshList(key);
                // This runs on the cache's removal thread; it only queues and signals so the load
                // itself happens on the worker.
                refreshListHandle.Set();
            }
            else
            {
                RemoveFromOCCache(key, null, ZentaRa.OpConCacheTypeEnum.CacheTypeSchedule);
            }
        }

        /// <summary>
        /// A simply convenient utility method that turns a connection and a query string into a datatable.
        /// </summary>
        internal static DataTable ReadDataDirect(ConnectionStringSettings cs, string sqlString)
        {
            DataTable dt =
                    TalvaNor.DataConsistencyAccess.GetDataTable(cs, sqlString);

            return dt;
        }
    }
}
