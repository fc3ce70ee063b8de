using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Data.SqlClient;
using ZentaRa;

namespace DordeVex
{
    /// <summary>
    /// Wraps one OCStore and the OCCache built on it, forwards cache-refresh notices to its own
    /// subscribers, and sets a named event on dispose so other processes can see that it has shut
    /// down.
    /// </summary>
    public class OpConManager : IDisposable
    {
        public event CacheRefreshedEvent OCCacheRefreshed;
        /// <summary>
        /// This event is signaled when the ET DLL is closed
        /// </summary>
        public const string OpConQuitEventName = "ETAP_ocq1392687";
        // Used to monitor the quit event
        private EventWaitHandle quitEvent;

        private OCCache ocCache;
        private OCStore ocStore;

        private bool disposed;

        public OpConManager()
            : base()
        {
            // The store is built first because the cache is built on it, and the store gets a
            // reference back to this manager.
            ocStore = new OCStore(this);
            ocCache = new OCCache(ocStore);
        }

        ~OpConManager()
        {
            // The finalizer passes false, so the quit event is never set from the finalizer
            // thread.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same as Dispose, under a separate name for native callers.
        /// </summary>
        public void CPPDispose()
        {
            Dispose();
        }

        /// <summary>
        /// This is a notification from the interop layer whether the server has changed for the opconmanager.
        /// from the ETAP sharedInterop values
        /// </summary>
        /// <param name="fromServer"></param>
        /// <param name="toServer"></param>
        public void ServerChanged(uint fromServer, uint toServer)
        {
            if (ocCache != null)
            {
                // Only the cache is told about the server change; the store is not.
                ocCache.ServerChanged(fromServer, toServer);
            }
        }

        public bool Initialize()
        {
            try
            {
                // Manual reset, starting unsignaled. Once set, the event stays signaled, so every
                // waiter sees it, including late ones. If another process already created the
                // name, this opens the same event.
                quitEvent = new EventWaitHandle(false, EventResetMode.ManualReset, OpConQuitEventName);
                bool ok = (ocStore != null ? ocStore.Initialize() : false);
                // Short-circuit: the cache is never initialized when the store fails.
                ok = ok && (ocCache != null ? ocCache.Initialize() : false);
                if (ocCache != null)
                {
                    // The refresh handler is attached even when initialization returned false.
                    // Each call to Initialize adds one more handler.
                    ocCache.OCCacheRefreshedEvent += new CacheRefreshedEvent(CacheRefreshed);
                }
                return ok;
            }
            catch (System.Exception)
            {
                // Any exception, including a failure to create the named event, is reported only
                // as false.
                return false;
            }
        }
        /// <summary>
        /// Clean up the OpConManager object
        /// </summary>
        private void Dispose(bool disposing)
        {
            // The disposed flag makes a second Dispose a no-op, so the quit event is set at most
            // once.
            if (!disposed)
            {
                if (disposing)
                {
                    if (quitEvent != null)
                        // Signal next to clients that this dll is going away
                        quitEvent.Set();
                }
                disposed = true;
            }
        }

        #region OpConManager methods

        internal void OnCacheRefreshed(OpConCacheTypeEnum e)
        {
            if (OCCacheRefreshed != null)
            {
                // Re-raised with this manager as sender, not the cache.
                OCCacheRefreshed(this, (OpConCacheTypeEnum)e);
            }
        }

        internal void CacheRefreshed(object sender, OpConCacheTypeEnum ty)
        {
            OnCacheRefreshed(ty);
        } 

        /// <summary>
        /// Subscribes handler to OCCacheRefreshed once: an earlier subscription of the same
        /// handler is removed first, so fetching an object again does not add a second one.
        /// </summary>
        private void SubscribeOnce(CacheRefreshedEvent handler)
        {
            OCCacheRefreshed -= handler;
            OCCacheRefreshed += handler;
        }
        
        /// <summary>
        /// Get and update the managed copy of the user's calendar
        /// </summary>
        /// <returns></returns>
        public Calendar GetCalendar(string calendarID)
        {
            Calendar calendar = null;
            if (ocCache != null)
            {
                try
                {
                    // Exceptions from the cache are swallowed, so a failure looks the same as a
                    // missing calendar: null.
                    calendar = ocCache.GetCalendar(calendarID);
                }
                catch (System.Exception)
                {
                }
                if (calendar != null)
                {
                    // The calendar is subscribed once, however often it is returned.
                    // Subscribed objects stay reachable through this event for as long as the
                    // manager is.
                    SubscribeOnce(calendar.OnCacheRefreshedEvent);
                }
            }
            return calendar;
        }

        public bool UpdateCalendar(Calendar cal)
        {
            bool ok = false;
            if (ocCache != null && cal != null)
            {
                ok = ocCache.UpdateCalendar(cal);
            }
            return ok;
        }


        public ManagedCalendar GetManagedCalendar()
        {
            // Always reads the calendar with the fixed id "DefCal1".
            Calendar calendar = GetCalendar("DefCal1");
            if (calendar != null)
            {
                ManagedCalendar cal = new ManagedCalendar(calendar);
                return cal;
            }
            return null;
        }

        public List<string> GetTariffList()
        {
            if (ocCache != null)
            {
                // Null means there is no cache, as distinct from an empty list coming back from
                // the cache.
                return ocCache.GetTariffList();
            }
            return null;
        }

        public Tariff GetTariff(string tariffId)
        {
            Tariff tariff = null;
            if (ocCache != null)
            {
                tariff = ocCache.GetTariff(tariffId);
            }
            return tariff;
        }
        public void ForceTariffCacheCleared()
        {
            if (ocCache != null)
            {
                ocCache.ForceTariffCacheCleared();
            }
        }

        /// <summary>
        /// Update or Add a tariff to the store.
        /// </summary>
        /// <param name="tariff"></param>
        /// <returns></returns>
        public bool UpdateTariff(Tariff tariff)
        {
            // False when there is no cache; otherwise the cache's result is returned unchanged.
            return (ocCache != null ? ocCache.UpdateTariff(tariff) : false);
        } 
        
        /// <summary>
        /// Add a new tariff to the store.
        /// </summary>
        /// <param name="tariff"></param>
        /// <returns></returns>
        public bool AddTariff(Tariff tariff)
        {
            return (ocCache != null ? ocCache.AddTariff(tariff) : false);
        }

        /// <summary>
        /// Delete the tariff
        /// </summary>
        /// <param name="tariffId"></param>
        /// <returns></returns>
        public bool DeleteTariff(string tariffId)
        {
            return (ocCache != null ? ocCache.DeleteTariff(tariffId) : false);
        }

        public List<DateTime> GetCachedTimes()
        {
            if (ocCache != null)
            {
                return ocCache.GetCachedTimes();
            }
            return null;
        }

        /// <summary>
        /// Get all the schedule entries associated with some time period.
        /// </summary>
        /// <returns>Dictionary of ScheduleLists, the index is the assigned Element Id for the data</returns>
        public Dictionary<string, List<Schedule>> GetSchedulesFor(DateTime dt, bool fetchIfNotCached)
        {
            Dictionary<string, List<Schedule>> schedules = null;
            if (ocCache != null)
            {
                // Unlike GetSchedulesForItem, exceptions from the cache are not caught here and
                // reach the caller.
                schedules = ocCache.GetSchedulesFor(dt, fetchIfNotCached);
                if (schedules != null)
                {
                    // we need to register the schedule objects with the caching event
                    // stream so the schedules get refreshed
                    List<Schedule> cl = null;
                    foreach(KeyValuePair<string, List<Schedule>> pair in schedules)
                    {
                        cl = pair.Value;
                        foreach (Schedule sched in cl )
                        {
                            // Every schedule in every list is subscribed once.
                            SubscribeOnce(sched.OnCacheRefreshedEvent);
                        } 
                    }
                }
            }
            return schedules;
        }

        /// <summary>
        /// Get or Update all the schedule entries associated with some time period for a particular element Id.
        /// </summary>
        /// <param name="dtime">Date to return a list of schedules</param>
        /// <param name="elementId">The element identifier.</param>
        /// <param name="fetchIfNotCached">boolean indicating whether to fetch the schedule if it is not cached.</param>
        /// <returns>The List of Schedules for this element in the time period, null if it doesn't exist or the date is outside of the predefined Cached time periods</returns> 
        public List<Schedule> GetSchedulesForItem(DateTime dtime, string elementId, bool fetchIfNotCached)
        {
            List<Schedule> schedules = null;
            if (ocCache != null)
            {
                try
                {
                    // Exceptions are swallowed, so a failure returns null, the same as a date
                    // outside the cached periods.
                    schedules = ocCache.GetSchedulesForItem(dtime, elementId, fetchIfNotCached);
                }
                catch (System.Exception )
                {
                }
                if (schedules != null)
                {
                    // we need to register the schedule objects with the caching event
                    // stream so the schedules get refreshed
                    foreach (Schedule sched in schedules)
                    {
                        SubscribeOnce(sched.OnCacheRefreshedEvent);
                    }
                }
            }
            return schedules;
        }

        /// <summary>
        /// Add the ProjectChange back to the datastore
        /// </summary>
        public bool UpdateProjectChange(ProjectChange chg)
        {
            bool rslt = false;
            if (ocCache != null)
            {
                rslt = ocCache.UpdateProjectChange(chg);
            }
            return rslt;
        }

        /// <summary>
        /// Add the ProjectChange back to the datastore
        /// </summary>
        public bool AddProjectChange(ProjectChange chg)
        {
            bool rslt = false;
            if (ocCache != null)
            {
                rslt = ocCache.AddProjectChange(chg);
            }
            return rslt;
        }

        /// <summary>
        /// Mark the ProjectChange as Deleted so it no longer appears in an active Study
        /// </summary>
        public bool DeleteProjectChange(ProjectChange chg)
        {
            bool rslt = false;
            if (ocCache != null)
            {
                rslt = ocCache.DeleteProjectChange(chg);
            }
            return rslt;
        }
        
        public List<ProjectChange> GetElementProjectChanges(string elementId)
        {
            if (ocCache != null)
            {
                return ocCache.GetElementProjectChanges(elementId);
            }
            return null;
        }
        public List<ProjectChange> GetGIDProjectChanges(uint elementGID)
        {
            if (ocCache != null)
            {
                return ocCache.GetGIDProjectChanges(elementGID);
            }
            return null;
        }
        public List<ProjectChange> GetModuleProjectChanges(ProjectChangeModuleTypes modType)
        {
            if (ocCache != null)
            {
                return ocCache.GetModuleProjectChanges(modType);
            }
            return null;
        }

        public GeneratorChange GetGeneratorProjectChange(string elementId)
        {
            if (ocCache != null)
            {
                return ocCache.GetGeneratorProjectChange(elementId);
            }
            return null;
        }

        public bool CalculatePMax(string ElementId, float MinMW, float LineCapacityMW, bool ValidSchedule, ref float MaxMW) 
        {
            if (ocCache != null)
            {
                // With no cache or no meter entry, the method returns false and MaxMW keeps the
                // caller's value.
                MeterPMax mpm = ocCache.GetMeterPMax(ElementId);
                if (mpm != null)
                {
                    // Default result. A calculation type not listed below leaves MaxMW equal to
                    // MinMW and returns ValidSchedule.
                    MaxMW = MinMW;
                    switch (mpm.PMaxCalculationType)
                    {
                        case MeterPMaxCalculationType.InterchangeCapabilityLimit:
                            // Magnitudes are compared so that negative flows work. With MinMW -50
                            // and capacity 100, MaxMW becomes 100; with MinMW 120 and capacity
                            // 100, it stays 120.
                            if (Math.Abs(MinMW) <= Math.Abs(LineCapacityMW))
                            {
                                MaxMW = LineCapacityMW;
                            }
                            // Returns true whatever ValidSchedule is.
                            return true;
                        case MeterPMaxCalculationType.UserDefinedMW:
                            MaxMW = mpm.UserDefinedMW;
                            // The user value replaces MaxMW outright, and the result is true
                            // regardless of the schedule.
                            return true;
                        case MeterPMaxCalculationType.UserDefinedPercent:
                            // Percent is added on top of MinMW: 80 MW with 25 gives 80 × 1.25 =
                            // 100 MW. This branch breaks instead of returning, so the result is
                            // ValidSchedule.
                            MaxMW = MinMW * (1.0f+(mpm.UserDefinedPercent/100.0f));
                            break;
                    }
                    return ValidSchedule;
                }
            }
            return false;
        }

        /// <summary>
        /// Get all the Energy Accounting Summaries associated.
        /// </summary>
        /// <returns>Dictionary of EASummaryLists, the index is the assigned Element Id for the data, this is the meter points ElementId; fetchIfNotCached should be set to false unless absolutely necessary</returns>
        public Dictionary<string, List<EASummary>> GetEASummaries(bool fetchIfNotCached)
        {
            Dictionary<string, List<EASummary>> eas = null;
            if (ocCache != null)
            {
                // Exceptions from the cache are not caught here.
                eas = ocCache.GetEASummaries(fetchIfNotCached);
                if (eas != null)
                {
                    // we need to register the schedule objects with the caching event
                    // stream so the schedules get refreshed
                    List<EASummary> cl = null;
                    foreach (KeyValuePair<string, List<EASummary>> pair in eas)
                    {
                        cl = pair.Value;
                        foreach (EASummary sched in cl)
                        {
                            // Each summary is subscribed once.
                            SubscribeOnce(sched.OnCacheRefreshedEvent);
                        }
                    }
                }
            }
            return eas;
        }

        /// <summary>
        /// Get the Energy Accounting summaries associated with a point.
        /// </summary>
        /// <param name="elementId">The element identifier.</param>
        /// <param name="fetchIfNotCached">boolean indicating whether to fetch the schedule if it is not cached.</param>
        /// <returns>The List of Schedules for this element in the time period, null if it doesn't exist or the date is outside of the predefined Cached time periods</returns> 
        public List<EASummary> GetEASummariesForItem(string elementId, bool fetchIfNotCached)
        {
            List<EASummary> eaSummaries = null;
            if (ocCache != null)
            {
                eaSummaries = ocCache.GetEASummariesForItem(elementId, fetchIfNotCached);
                if (eaSummaries != null)
                {
                    // we need to register the energy accounting objects with the caching event
                    // stream so the energy accounting objects get refreshed
                    foreach (EASummary sched in eaSummaries)
                    {
                        SubscribeOnce(sched.OnCacheRefreshedEvent);
                    }
                }
            }
            return eaSummaries;
        }

        public static DateTime GetCurrentDateTimePeriod(int adjPeriods)
        {
            // Uses UTC, so the period boundaries follow UTC rather than local time.
            DateTime dt = DateTime.UtcNow;
            return GetCurrentDateTimePeriod(dt, adjPeriods);
        }

        public static DateTime GetCurrentDateTimePeriod(DateTime dt, int adjPeriods)
        {
            // Rounds down to the start of the quarter hour and drops seconds and milliseconds. The
            // new DateTime has Unspecified kind, so the Kind of the input is not kept.
            if (dt.Minute >= 45)
            {
                dt = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 45, 0);
            }
            else if (dt.Minute >= 30)
            {
                dt = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 30, 0);
            }
            else if (dt.Minute >= 15)
            {
                dt = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 15, 0);
            }
            else
            {
                dt = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 0, 0);
            }
            // Moves whole 15-minute periods, and negative values move back. AddMinutes carries
            // across hours and days. For 10:37:12, adjPeriods -1 gives 10:15:00 and adjPeriods 2
            // gives 11:00:00.
            return dt.AddMinutes(adjPeriods * 15);
        }

        public string GetConnectionString(string initialCatalog)
        {
            if (ocStore != null)
            {
                // Null when there is no store.
                return ocStore.GetConnectionStringSettings(initialCatalog);
            }
            return null;
        }

        #endregion

    }
}
