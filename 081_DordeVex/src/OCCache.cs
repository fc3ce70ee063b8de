/*
 * Keeps one shared in-memory dictionary of calendar, tariff, schedule and EA summary data, and
 * fills it in two ways. Background entry controllers report changes through ProgressChanged
 * events, which ProcessProgress applies. The Get methods read from the database on a miss and
 * sometimes store what they read. Initialize must run before the schedule fetch, the EA summary
 * fetch and the tariff-clearing calls, because it creates and starts the five controllers those
 * calls use. Every read or write of the dictionary locks the dictionary itself, so controller
 * updates and caller lookups are serialized. The Update, Add and Delete methods write through
 * connection settings taken from the OCStore and report success as at least one affected row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Configuration;

using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using System.Web.Caching;

using ZentaRa;
using TalvaNor;

namespace DordeVex
{
    internal class OCCache
    {
        // Must have cache have reference to SqlDependencyMgr, in order for it to
        // get notifications from calendars, rates and schedules.
        private SqlDependencyMgr sqlDepends;

        // Add this for opcon emulation of the data
        private Cache controllerCache;

        // This is catch-all cache bin for calendar, tariffs and schedules
        private Dictionary<string, object> ocCache;
        /// <summary>
        /// Supplies the RALMERIX connection string settings for every database call here and is
        /// handed to each controller.
        /// </summary>
        private OCStore ocStore;

        /// <summary>
        /// ceSchedules is declared as the base type, but GetSchedulesFor casts it to
        /// SchedulesEntryController, so it must hold that subtype, as InitializeSchedules ensures.
        /// </summary>
        private OCCacheEntryController ceCalendar, ceTariffs, ceSchedules, ceProjectChanges;
        private EASummariesEntryController ceEASummaries;

        /// <summary>
        /// Raised after each Intern, Add or Remove progress message, even when the dictionary
        /// change itself threw.
        /// </summary>
        public event CacheRefreshedEvent OCCacheRefreshedEvent = null;

        // provide readonly access
        public OCStore Store
        {
            get { return ocStore; }
        }

        public SqlDependencyMgr SqlDepends
        {
            get { return this.sqlDepends; }
        }

        /// <summary>
        /// A System.Web.Caching.Cache created directly in the constructor; this class only exposes
        /// it and stores nothing in it.
        /// </summary>
        public System.Web.Caching.Cache ControllerCache
        {
            get
            {
                return this.controllerCache;
            }
        }

        /// <summary>
        /// Only creates the empty stores; no controller exists and no background work runs until
        /// Initialize is called.
        /// </summary>
        internal OCCache(OCStore ocstore)
        {
            ocCache = new Dictionary<string, object>();
            this.sqlDepends = new SqlDependencyMgr();
            ocStore = ocstore;
            this.controllerCache = new Cache();

        }

        internal bool Initialize()
        {
            // The named quit event must already exist, because OpenExisting throws otherwise;
            // every controller receives this same handle.
            EventWaitHandle qh = EventWaitHandle.OpenExisting(OpConManager.OpConQuitEventName);

            InitializeCalendar(qh);
            InitializeTariffs(qh);
            InitializeSchedules(qh);
            InitializeProjectChanges(qh);
            InitializeEASummaries(qh);

           // Workers start only after every Initialize call has set its field, and the null checks
           // skip any controller that was not created. The method returns true in every path
           // shown.
           if ( this.ceCalendar != null)
                this.ceCalendar.RunWorkerAsync(null);
            if (this.ceTariffs != null)
                this.ceTariffs.RunWorkerAsync(null);
            if (this.ceSchedules != null)
                this.ceSchedules.RunWorkerAsync(null);
            if (this.ceProjectChanges != null)
                this.ceProjectChanges.RunWorkerAsync(null);
            if (this.ceEASummaries != null)
                this.ceEASummaries.RunWorkerAsync(null);
            return true;
        }

        /// <summary>
        /// Only the calendar, tariff and schedule controllers are told to clear; project changes
        /// and EA summaries are left alone, and the two server numbers are not used.
        /// </summary>
        internal void ServerChanged(uint fromServer, uint toServer)
        {
            // Send a message to the background workers
            // indicating that they need to clear their caches
            // and refresh, not take it from servertracker
 
            // No need to do anything with the Store.  Its already been updated
            // elsewhere with the kicker to this routine.

            if (this.ceCalendar != null)
                this.ceCalendar.ForceCacheCleared();

            if (this.ceTariffs != null)
                this.ceTariffs.ForceCacheCleared();

            if (this.ceSchedules != null)
                this.ceSchedules.ForceCacheCleared();
        }

        /// <summary>
        /// Passes this cache as sender; nothing happens when there are no subscribers.
        /// </summary>
        private void OnCacheRefreshed(OpConCacheTypeEnum ty)
        {
            if(this.OCCacheRefreshedEvent != null)
                this.OCCacheRefreshedEvent(this,ty);
        }


        /// <summary>
        /// Applies one controller message to the dictionary while holding its lock, and ignores any
        /// action other than Intern, Add, Remove and Clear.
        /// </summary>
        private void ProcessProgress(ControllerProgressUserState userstate)
        {
            switch (userstate.Action)
            {
                // Indexer assignment inserts the bin or replaces an existing one whole.
                case ControllerEventAction.Intern:
                    lock (this.ocCache)
                    {
                        try
                        {
                            this.ocCache[userstate.CacheName] = userstate.CacheItem;
                        }
                        catch (Exception ex)
                        {
                        }
                        finally
                        {
                            OnCacheRefreshed(userstate.Type);
                        }
                    }
                    break;
                // Dictionary.Add throws ArgumentException when the name is already present; the
                // catch swallows it and leaves the old item in place, and finally still raises the
                // refresh event.
                case ControllerEventAction.Add:
                    lock (this.ocCache)
                    {
                        try
                        {
                            this.ocCache.Add(userstate.CacheName, userstate.CacheItem);
                        }
                        catch (Exception ex)
                        {
                        }
                        finally
                        {
                            OnCacheRefreshed(userstate.Type);
                        }
                    }
                    break;
                // Dictionary.Remove does nothing when the name is absent, and the refresh event is
                // raised either way.
                case ControllerEventAction.Remove:
                    lock (this.ocCache)
                    {
                        try
                        {
                            this.ocCache.Remove(userstate.CacheName);
                        }
                        catch (Exception ex)
                        {
                        }
                        finally
                        {
                            OnCacheRefreshed(userstate.Type);
                        }
                    }
                    break;
                // Drops the named bin exactly as Remove does, but raises no refresh event.
                case ControllerEventAction.Clear:
                     lock (this.ocCache)
                     {
                         try
                         {
                             this.ocCache.Remove(userstate.CacheName);
                         }
                         catch (Exception ex)
                         {
                         }
                     }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// On a hit, the single "Calendar" entry is returned whatever calendarId is. On a miss, the
        /// calendar for that id is read from the database and returned without being cached.
        /// Returns null if the cached object is not a Calendar.
        /// </summary>
        public Calendar GetCalendar(string calendarId)
        {
            Calendar cal = null;

            if (this.ocCache != null)
            {
                lock (this.ocCache)
                {
                    object obj = null;
                    if (this.ocCache.TryGetValue("Calendar", out obj))
                        cal = obj as Calendar;
                    else
                    {
                        ConnectionStringSettings css = this.ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
                        Calendar tmpCal = Calendar.GetCalendar(css, calendarId);
                        cal = tmpCal;
                    }
                }
            }

            return cal;
        }

        /// <summary>
        /// Writes to the database only and returns true when at least one row changed; the
        /// dictionary is not touched.
        /// </summary>
        public bool UpdateCalendar(Calendar cal)
        {
            bool processed = false;

            ConnectionStringSettings css = this.ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
            int updates = cal.Update(css);
            processed = updates > 0;

            return processed;
        }

        /// <summary>
        /// Returns the keys of the "Rates" bin, or null when that bin is missing or is not a
        /// Dictionary&lt;string, Tariff&gt;; an empty bin gives an empty list.
        /// </summary>
        public List<string> GetTariffList()
        {
            if (this.ocCache != null)
            {
                lock (this.ocCache)
                {
                    object obj = null;

                    if (this.ocCache.TryGetValue("Rates", out obj))
                    {
                        Dictionary<string, Tariff> cachedTariffs = obj as Dictionary<string, Tariff>;
                        if (cachedTariffs != null)
                        {
                            List<string> list = new List<string>();
                            foreach (KeyValuePair<string, Tariff> kvpair in cachedTariffs)
                            {
                                list.Add(kvpair.Key);
                            }
                            return list;
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Cache-only lookup: returns a tariff only when it is present and its Valid flag is set.
        /// It never reads the database or changes the bin.
        /// </summary>
        public Tariff GetCachedTariff(string tariffId)
        {
            if (this.ocCache != null)
            {
                lock (this.ocCache)
                {
                    object obj = null;

                    if (this.ocCache.TryGetValue("Rates", out obj))
                    {
                        Dictionary<string, Tariff> cachedTariffs = obj as Dictionary<string, Tariff>;
                        if (cachedTariffs != null)
                        {
                            Tariff trf = null;
                            if (cachedTariffs.TryGetValue(tariffId, out trf) && trf.Valid)
                            {
                                return trf;
                            }
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Lookup with database fallback. Example: if "Rates" holds T1 with Valid false,
        /// GetTariff("T1") removes it, reads T1 from the database, adds the fresh copy and returns
        /// it. If the database returns null, the result is null and T1 stays absent.
        /// </summary>
        public Tariff GetTariff(string tariffId)
        {
            if (this.ocCache != null)
            {
                lock (this.ocCache)
                {
                    object obj = null;
                    Dictionary<string, Tariff> cachedTariffs = null;

                    if (this.ocCache.TryGetValue("Rates", out obj))
                    {
                        cachedTariffs = obj as Dictionary<string, Tariff>;
                        if (cachedTariffs != null)
                        {
                            Tariff trf = null;
                            if (cachedTariffs.TryGetValue(tariffId, out trf) && trf.Valid)
                            {
                                return trf;
                            }
                            else if (trf != null)
                                cachedTariffs.Remove(tariffId);
                        }
                    }

                    // A missing "Rates" bin is created here so that the database result has a
                    // place to be stored.
                    if (cachedTariffs == null)
                    {
                        cachedTariffs = new Dictionary<string,Tariff>();
                        this.ocCache.Add("Rates", cachedTariffs);
                    }

                    if (cachedTariffs != null)
                    {
                        ConnectionStringSettings css = this.ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
                        Tariff trf = Tariff.GetTariff(css, tariffId);

                        if (trf != null)
                        {
                            cachedTariffs.Add(tariffId, trf);
                            return trf;
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Like AddTariff, this returns true when at least one row is affected and leaves the
        /// cached tariffs unchanged.
        /// </summary>
        public bool UpdateTariff(Tariff tariff)
        {
            bool updated = false;
            ConnectionStringSettings css = this.ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
            int updates = tariff.Update(css);
            updated = updates > 0;
            return updated;
        }

        public bool AddTariff(Tariff tariff)
        {
            bool added = false;
            ConnectionStringSettings css = this.ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
            int adds = tariff.Insert(css);
            added = adds > 0;
            return added;
        }
        /// <summary>
        /// The cached copy is dropped only when the database delete reported at least one row, so a
        /// delete with no effect leaves the cache as it was.
        /// </summary>
        public bool DeleteTariff(string tariffId)
        {
            bool processed = false;
            ConnectionStringSettings css = this.ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
            int deletes = Tariff.Delete(css, tariffId);
            processed = deletes > 0;
            if (processed)
            {
                 object obj = null;

                 if (this.ocCache != null)
                 {
                     lock (this.ocCache)
                     {
                         Dictionary<string, Tariff> cachedTariffs = null;

                         if (this.ocCache.TryGetValue("Rates", out obj))
                         {
                             cachedTariffs = obj as Dictionary<string, Tariff>;
                             if (cachedTariffs != null && cachedTariffs.ContainsKey(tariffId))
                             {
                                 cachedTariffs.Remove(tariffId);
                             }
                         }
                     }
                 }
            }
            return processed;
        }


        /// <summary>
        /// Returns, in dictionary order, every key except "Calendar", "Rates" and "EASummaries".
        /// This includes schedule bins that GetSchedulesFor stores under their "f" time strings.
        /// </summary>
        public List<string> GetCachedTimeStrings()
        {
            if (this.ocCache != null)
            {
                lock (this.ocCache)
                {
                    List<string> times = new List<string>();
                    foreach (KeyValuePair<string, object> item in ocCache)
                    {
                        if (item.Key != "Calendar" && item.Key != "Rates" && item.Key!="EASummaries")
                            try
                            {
                                times.Add(item.Key);
                            }
                            catch (System.FormatException fex)
                            {
                                
                            }
                    }
                    return times;
                }
            }
            return null;
        }

        /// <summary>
        /// Parses each key other than "Calendar" and "Rates" with DateTime.Parse under the current
        /// culture. Any key that does not parse throws FormatException and is skipped, so only
        /// date-like keys are returned.
        /// </summary>
        public List<DateTime> GetCachedTimes()
        {
            if (this.ocCache != null)
            {
                lock (this.ocCache)
                {
                    List<DateTime> times = new List<DateTime>();
                    foreach (KeyValuePair<string, object> item in ocCache)
                    {
                        if (item.Key != "Calendar" && item.Key != "Rates")
                            try
                            {
                                DateTime dt = DateTime.Parse(item.Key);
                                times.Add(dt);
                            }
                            catch (System.FormatException fex)
                            {

                            }
                    }
                    return times;
                }
            }
            return null;
        }


        /// <summary>
        /// Schedule bins are keyed by dt.ToString("f"), the culture's long date and short time
        /// pattern, which has no seconds: 10:30:00 and 10:30:45 on the same day share one bin. On a
        /// miss with fetchIfNotCached set, the SQL is built from the schedules controller, read
        /// directly, converted and stored under that key. A cached object of another type, or a
        /// miss without fetching, returns null.
        /// </summary>
        public Dictionary<string, List<Schedule>> GetSchedulesFor(DateTime dt, bool fetchIfNotCached)
        {
            if (this.ocCache != null)
            {
                lock (this.ocCache)
                {
                    object obj;
                    if (this.ocCache.TryGetValue(dt.ToString("f"), out obj))
                    {
                        // See, found it, no work to do
                        Dictionary<string, List<Schedule>> cachedSchedules = obj as Dictionary<string, List<Schedule>>;
                        return cachedSchedules;
                    }
                    else if (fetchIfNotCached)
                    {
                        // Go fetch it, even tho not in cache
                        ConnectionStringSettings css = ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
                        StringBuilder bld = new StringBuilder();
                        // ceSchedules is null until Initialize runs, so this fetch path needs
                        // Initialize first.
                        bld.Append(ceSchedules.GetDefaultSQL());
                        bld.Append(ceSchedules.GetWhereSQL(dt));

                        DataTable dtable = SchedulesEntryController.ReadDataDirect(css, bld.ToString());
                        if (dtable != null)
                        {
                            Dictionary<string, List<Schedule>> cachedSchedules = Schedule.ConvertToCacheForm(dt.ToString("f"), dtable);
                            if (cachedSchedules != null)
                            {
                                ocCache[dt.ToString("f")] = cachedSchedules;
                                // Add it to the standing list of bins to watch
                                ((SchedulesEntryController)ceSchedules).AddToRefreshList(dt.ToString("f"));
                                return cachedSchedules;
                            }
                        }
                    }

                }
            }

            return null;
        }


        /// <summary>
        /// Takes the same lock that GetSchedulesFor takes; Monitor locks are re-entrant on one
        /// thread, so the nested lock does not block. Returns null when no bin exists or the
        /// element id has no entry.
        /// </summary>
        public List<Schedule> GetSchedulesForItem(DateTime dtime, string elementId, bool fetchIfNotCached)
        {
            if (this.ocCache != null)
            {
                lock (this.ocCache)
                {
                    Dictionary<string, List<Schedule>> schds = GetSchedulesFor(dtime, fetchIfNotCached);
                    if (schds != null)
                    {
                        List<Schedule> items = null;
                        if (schds.TryGetValue(elementId, out items))
                        {
                            return items;
                        }
                    }
                }
            }
            return null;
        }

        // For ProjectChanges
        public bool UpdateProjectChange(ProjectChange chg)
        {
            // The project change, generator change and MeterPMax calls below go straight to the
            // database; none of them reads from or writes to the dictionary.
            bool updated = false;
            ConnectionStringSettings css = ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
            int updates = chg.Update(css);
            updated = updates > 0;
            return updated;
        }

        public bool AddProjectChange(ProjectChange chg)
        {
            bool added = false;
            ConnectionStringSettings css = ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
            int adds = chg.Insert(css);
            added = adds > 0;
            return added;
        }


        public bool DeleteProjectChange(ProjectChange chg)
        {
            bool removed = false;
            ConnectionStringSettings css = ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
            int deletes = chg.Delete(css);
            removed = deletes > 0;
            return removed;
        }


        public List<ProjectChange> GetElementProjectChanges(string elementId)
        {
            ConnectionStringSettings css = ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
            return ProjectChange.GetElementProjectChanges(css, elementId);
        }

        public List<ProjectChange> GetGIDProjectChanges(uint elementGID)
        {
            ConnectionStringSettings css = ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
            return ProjectChange.GetGIDProjectChanges(css, elementGID);
        }


        // For ExpansionReplacement

        public List<ProjectChange> GetModuleProjectChanges(ProjectChangeModuleTypes modType)
        {
            ConnectionStringSettings css = ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
            return ProjectChange.GetModuleProjectChanges(css, modType);
        }


        // Refurbishments

        public GeneratorChange GetGeneratorProjectChange(string elementId)
        {
            ConnectionStringSettings css = ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
            return GeneratorChange.GetElementGeneratorChange(css, elementId);
        }

        #region Maximum Power

        /// <summary>
        /// Gets the maximum power from the MeterPMax table
        /// </summary>
        public MeterPMax GetMeterPMax(string elementId)
        {
            ConnectionStringSettings css = ocStore.GetConnectionStringSettings(DATABASE_ENTITIES.RALMERIX);
            return MeterPMax.GetMeterPMax(css, elementId);
        }

        #endregion

        /// <summary>
        /// Creates the calendar controller and attaches its three handlers but does not start it;
        /// Initialize starts it afterwards.
        /// </summary>
        private bool InitializeCalendar(EventWaitHandle quithandle)
        {
            ceCalendar = new CalendarEntryController(this, ocStore, quithandle);

            ceCalendar.DoWork   += new DoWorkEventHandler(Calendar_DoWork);
            ceCalendar.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Calendar_RunWorkerCompleted);
            ceCalendar.ProgressChanged += new ProgressChangedEventHandler(Calendar_ProgressChanged);


            return true;
        }

        /// <summary>
        /// Runs on the worker; whatever PerformWork returns becomes the worker's result, which the
        /// empty completed handler ignores.
        /// </summary>
        private void Calendar_DoWork(object sender, DoWorkEventArgs e)
        {
            CalendarEntryController areaWorker = sender as CalendarEntryController;
            e.Result = areaWorker.PerformWork(e);
        }

        /// <summary>
        /// Messages whose user state is not a ControllerProgressUserState are ignored, and the rest
        /// go to ProcessProgress, which takes the dictionary lock.
        /// </summary>
        private void Calendar_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ControllerProgressUserState userstate = e.UserState as ControllerProgressUserState;
            if (userstate != null)
                ProcessProgress(userstate);
        }

        private void Calendar_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Same wiring as the calendar controller; the schedules, project changes and EA summaries
        /// controllers follow this pattern with their own handlers.
        /// </summary>
        private bool InitializeTariffs(EventWaitHandle quithandle)
        {
            ceTariffs = new TariffsEntryController(this, ocStore, quithandle);

            ceTariffs.DoWork += new DoWorkEventHandler(Tariffs_DoWork);
            ceTariffs.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Tariffs_RunWorkerCompleted);
            ceTariffs.ProgressChanged += new ProgressChangedEventHandler(Tariffs_ProgressChanged);
            return true;
        }

        private void Tariffs_DoWork(object sender, DoWorkEventArgs e)
        {
            TariffsEntryController areaWorker = sender as TariffsEntryController;
            e.Result = areaWorker.PerformWork(e);
        }

        private void Tariffs_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ControllerProgressUserState userstate = e.UserState as ControllerProgressUserState;
            if (userstate != null)
                ProcessProgress(userstate);
        }

        private void Tariffs_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Needs Initialize first, since ceTariffs is null until then; ServerChanged reaches the
        /// same call through a null check.
        /// </summary>
        public void ForceTariffCacheCleared()
        {
            this.ceTariffs.ForceCacheCleared();
        }


        private bool InitializeSchedules(EventWaitHandle quithandle)
        {
            ceSchedules = new SchedulesEntryController(this, ocStore, quithandle);

            ceSchedules.DoWork += new DoWorkEventHandler(Schedules_DoWork);
            ceSchedules.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Schedules_RunWorkerCompleted);
            ceSchedules.ProgressChanged += new ProgressChangedEventHandler(Schedules_ProgressChanged);
            return true;
        }

        private void Schedules_DoWork(object sender, DoWorkEventArgs e)
        {
            SchedulesEntryController areaWorker = sender as SchedulesEntryController;
            e.Result = areaWorker.PerformWork(e);
        }

        private void Schedules_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ControllerProgressUserState userstate = e.UserState as ControllerProgressUserState;
            if (userstate != null)
                ProcessProgress(userstate);
        }

        private void Schedules_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private bool InitializeProjectChanges(EventWaitHandle quithandle)
        {
            ceProjectChanges = new ProjectChangesEntryController(this, ocStore, quithandle);
            ceProjectChanges.DoWork += new DoWorkEventHandler(ProjectChanges_DoWork);
            ceProjectChanges.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ProjectChanges_RunWorkerCompleted);
            ceProjectChanges.ProgressChanged += new ProgressChangedEventHandler(ProjectChanges_ProgressChanged);
            return true;
        }

        private void ProjectChanges_DoWork(object sender, DoWorkEventArgs e)
        {
            ProjectChangesEntryController areaWorker = sender as ProjectChangesEntryController;
            e.Result = areaWorker.PerformWork(e);
        }

        private void ProjectChanges_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ControllerProgressUserState userstate = e.UserState as ControllerProgressUserState;
            if (userstate != null)
                ProcessProgress(userstate);
        }

        private void ProjectChanges_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        #region EASummaries

        private bool InitializeEASummaries(EventWaitHandle quithandle)
        {
            ceEASummaries = new EASummariesEntryController(this, ocStore, quithandle);
            ceEASummaries.DoWork += new DoWorkEventHandler(EASummaries_DoWork);
            ceEASummaries.RunWorkerCompleted += new RunWorkerCompletedEventHandler(EASummaries_RunWorkerCompleted);
            ceEASummaries.ProgressChanged += new ProgressChangedEventHandler(EASummaries_ProgressChanged);
            return true;
        }

        private void EASummaries_DoWork(object sender, DoWorkEventArgs e)
        {
            EASummariesEntryController areaWorker = sender as EASummariesEntryController;
            e.Result = areaWorker.PerformWork(e);
        }

        private void EASummaries_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ControllerProgressUserState userstate = e.UserState as ControllerProgressUserState;
            if (userstate != null)
                ProcessProgress(userstate);
        }

        private void EASummaries_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// The lock is released before LoadCache runs. The method then calls itself with
        /// fetchIfNotCached false, so it recurses at most once and returns null if the bin is still
        /// missing after loading.
        /// </summary>
        internal Dictionary<string, List<EASummary>> GetEASummaries(bool fetchIfNotCached)
        {
            if (this.ocCache != null)
            {
                lock (this.ocCache)
                {
                    object obj;
                    if (this.ocCache.TryGetValue(EASummariesEntryController.CacheName, out obj))
                    {
                        // See, found it, no work to do
                        Dictionary<string, List<EASummary>> eas = obj as Dictionary<string, List<EASummary>>;
                        return eas;
                    }
                }

                if (fetchIfNotCached)
                {
                    this.ceEASummaries.LoadCache();
                    return this.GetEASummaries(false);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when no summaries are available or the element id has no entry.
        /// </summary>
        internal List<EASummary> GetEASummariesForItem(string elementId, bool fetchIfNotCached)
        {
            Dictionary<string, List<EASummary>> eas = this.GetEASummaries(fetchIfNotCached);

            List<EASummary> items = null;
            if (eas != null)
                eas.TryGetValue(elementId, out items);

            return items;
        }

        #endregion
    }
}
