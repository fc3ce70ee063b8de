/*
 * Runs one cache controller as a BackgroundWorker loop. PerformWork refreshes once, then waits on
 * a quit event, a cache-cleared event and a SQL-notification event, calling the overridable
 * DoRefreshCache for each wake-up. A failed refresh sets refreshDelay, and the next wait timeout
 * turns that flag into a cache-cleared signal so the refresh is retried. Cache changes are not
 * applied here: the Intern, Add, Remove and Clear helpers wrap them in a
 * ControllerProgressUserState and pass it through ReportProgress to whatever handles
 * ProgressChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.ComponentModel;
using System.Threading;
using System.Data.SqlClient;
using System.Diagnostics;

namespace DordeVex
{
    /// <summary>
    /// 
    /// The base class for all cache controllers. Each individual controller descends from this base and provides virtual methods to read, write and verify data according to
    /// the variables of the types it's holding.
    /// 
    /// This is a BackgroundWorker so it occupies its own thread.
    /// 
    /// </summary>
    [DebuggerDisplay("Base OC Controller")]
    class OCCacheEntryController : BackgroundWorker
    {
        /// <summary>
        /// Wait timeout in milliseconds, so a failed refresh is retried no sooner than about 15
        /// seconds later.
        /// </summary>
        protected const int CacheWaitCycle = 15000;
        protected EventWaitHandle quitHandle;
        protected EventWaitHandle sqlDependencyHandle;
        protected OCStore store;
        protected OCCache cache;
        protected AutoResetEvent cacheCleared;
        protected bool refreshDelay;

        /// <summary>
        /// Subclasses replace this on each refresh and subscribe OnSqlDependencyChange to the new
        /// instance.
        /// </summary>
        protected SqlDependency currentDependency;
        protected SqlNotificationInfo sqlInfo = SqlNotificationInfo.Unknown;
        protected SqlNotificationSource sqlSource = SqlNotificationSource.Unknown;
        protected SqlNotificationType sqlType = SqlNotificationType.Unknown;

        public OCCacheEntryController(OCCache acache, OCStore ocstore, EventWaitHandle quithandle)
        {
            quitHandle = quithandle;
            store = ocstore;
            cache = acache;
            sqlDependencyHandle = new AutoResetEvent(false);
            // The event starts signalled, so the first WaitAny in PerformWork returns index 1 at
            // once and the cache is refreshed a second time right after the initial refresh.
            cacheCleared = new AutoResetEvent(true);
            cacheCleared.Set();
            refreshDelay = false;
            // ReportProgress throws InvalidOperationException unless this is true, and every cache
            // helper below depends on ReportProgress.
            this.WorkerReportsProgress = true;
        }

        /// <summary>
        /// perform controller loop. This is a DoWork method 
        /// </summary>
        public virtual uint PerformWork(DoWorkEventArgs args)
        {
            // WaitAny reports the lowest signalled index, so this order lets the quit event win
            // over a pending refresh.
            WaitHandle[] handles = new WaitHandle[3];
            handles[0] = quitHandle;
            handles[1] = cacheCleared;
            handles[2] = sqlDependencyHandle;

            int waitOnReturn = 0;

            // Marking the failure here lets the first timeout retry the initial load.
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

                        // A failed refresh sets the flag again, so retries repeat once per timeout
                        // until one succeeds.
                        if (this.DoRefreshCache() == false)
                        {
                            refreshDelay = true;
                            continue;
                        }
                        break;
                    case 2:
                        //
                        // SQL Cache dependency 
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
                    // Nothing was signalled within CacheWaitCycle.
                    case WaitHandle.WaitTimeout:
                        //
                        // Timeout
                        //
                        if (refreshDelay == true)
                        {
                            refreshDelay = false;
                            // Setting the event makes the next WaitAny take case 1 at once. For
                            // example, a refresh that fails at 0 s is signalled here at about 15 s
                            // and retried straight away.
                            cacheCleared.Set();
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Would have been the same thing to make the type a parameter in the base class.
        /// </summary>
        protected virtual bool InternToOCCache(string cacheName, object cacheObject, ZentaRa.OpConCacheTypeEnum ty)
        {
            // The percentage is always 1; the ProgressChanged handler reads the action, the name,
            // the object and the type from the user state.
            ControllerProgressUserState controllerProgress = new ControllerProgressUserState(ControllerEventAction.Intern, cacheName, cacheObject, ty);

            ReportProgress(1, controllerProgress);

            return true;
        }

        protected virtual bool AddToOCCache(string cacheName, object cacheObject, ZentaRa.OpConCacheTypeEnum ty)
        {
            ControllerProgressUserState controllerprogress = new ControllerProgressUserState(ControllerEventAction.Add, cacheName, cacheObject, ty);

            ReportProgress(1, controllerprogress);

            return true;
        }

        protected virtual bool RemoveFromOCCache(string cacheName, object cacheObject, ZentaRa.OpConCacheTypeEnum ty)
        {
            ControllerProgressUserState controllerprogress = new ControllerProgressUserState(ControllerEventAction.Remove, cacheName, cacheObject, ty);

            ReportProgress(1, controllerprogress);
            return true;
        }

        protected virtual bool ClearOCCache(string cacheName, ZentaRa.OpConCacheTypeEnum ty)
        {
            // Clear carries no object, only the name and the type.
            ControllerProgressUserState controllerprogress = new ControllerProgressUserState(ControllerEventAction.Clear, cacheName, null, ty);

            ReportProgress(1, controllerprogress);

            return true;
        }

        /// <summary>
        /// some external action happened
        /// </summary>
        public virtual void ForceCacheCleared()
        {
            // This may be called from another thread; setting the event wakes case 1 of the loop.
            if (cacheCleared != null)
            {
                cacheCleared.Set();
            }
        }

        /// <summary>
        /// Refresh the cache.
        /// </summary>
        protected virtual bool DoRefreshCache()
        {
            // A controller that does not override this fails every refresh, so the loop re-signals
            // cacheCleared at every timeout.
            return false;
        }

        /// <summary>
        /// Get DefaultSQL
        /// </summary>
        public virtual string GetDefaultSQL()
        {
            return string.Empty;
        }

        /// <summary>
        /// Some SQL that says if it should be in the cache.
        /// </summary>
        public virtual string GetWhereSQL()
        {
            return string.Empty;
        }

        public virtual string GetWhereSQL(DateTime dt)
        {
            return string.Empty;
        }

        public virtual string GetWhereSQL(string datetime)
        {
            return string.Empty;
        }

        /// <summary>
        /// Return the cache name to be used in the Cache
        /// </summary>
        protected virtual string GetCacheName()
        {
            return null;
        }

        /// <summary>
        /// This runs on the thread that delivers the SQL notification. It only records the details
        /// and sets the event; the refresh itself runs on the worker loop.
        /// </summary>
        protected virtual void OnSqlDependencyChange(object sender, SqlNotificationEventArgs e)
        {
            sqlInfo = e.Info;
            sqlSource = e.Source;
            sqlType = e.Type;
            sqlDependencyHandle.Set();
        }
    }
}
