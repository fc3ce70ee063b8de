/*
 * Turns each cycle's batch of meter tags into energy and cost accounting records, then rolls them
 * up into hourly, monthly, daily, weekly and yearly summary tables. A public entry point sets the
 * cycle time to ten minutes before its input time and calls RunEATariff. RunEATariff maps tags
 * onto per-component MM_STRUCT records, then runs LookupCalender, UpdateSnapshot,
 * UpdateSnapshotScheduleSum, PrepareArchieveData and the roll-up methods in that order, each later
 * step reading rows an earlier one wrote. Initialization has to succeed first, because calendar,
 * schedule, tariff and generator lookups all go through m_manger. The first RunEATariff call only
 * records baseline register values; later calls turn the difference from the stored values into
 * per-cycle import and export energy, carrying times, m_counter, baselines and accumulators over
 * in fields.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Configuration;

using TalvaNor;
using DordeVex;
using ZentaRa;

namespace ALDANEX
{
    /// <summary>
    /// Instance state falls into two groups. Fields kept across cycles are the times, m_counter,
    /// baselines, accumulators, cached tables and filters. The maps m_tagsVal and m_genFuelCost are
    /// rebuilt inside each cycle.
    /// </summary>
    public class OtiEnergyAcct
    {
        /// <summary>
        /// Starts true and is cleared by InitMonthlyTotal once it has tried to write the
        /// "__MONTHLY-INIT" rows, even if that write failed. InitMonthlyTotal returns before
        /// clearing it when its list is null or empty. That happens on cycles where MonthlyTotal
        /// only updated existing month rows, so the init step stays pending until a cycle that
        /// creates the month-total rows.
        /// </summary>
        private bool m_init = true;
        /// <summary>
        /// Log sink wrapped around the MessageLog given to the constructor. Methods here report
        /// progress by assigning to its Msg and Warn properties and report failures by assigning to
        /// Err.
        /// </summary>
        private EALogEntry m_eaLog;
        /// <summary>
        /// Created lazily by Initialization and disposed by Shutdown. Calendar, schedule, tariff
        /// and generator lookups all go through it. Until Initialization has created it the field
        /// is null, and the callers' try blocks turn the resulting exception into a logged failure.
        /// </summary>
        private OpConManager m_manger;
        /// <summary>
        /// Set only after OpConManager.Initialize returns true, so repeated Initialization calls
        /// return at the first check once set-up has succeeded.
        /// </summary>
        private bool m_bInit;
        /// <summary>
        /// Counts successful UpdateSnapshot runs and is incremented only after the snapshot table
        /// has been saved. Zero marks the start of an accumulation window: UpdateSnapshot clears
        /// the tariff and wheeling collections, RunEATariff refreshes the m_mwhImport and
        /// m_mwhExport baselines, and the entry points move m_startTime. LookupCalender sets it
        /// back to zero when the start of the month range falls between the previous and the
        /// current cycle time.
        /// </summary>
        private int m_counter;
        /// <summary>
        /// Tags table loaded on the first GetTagsRow call and kept for the life of the instance. If
        /// the load throws, the field stays null and the next call tries again.
        /// </summary>
        private TagsDataTable m_Tags;
        /// <summary>
        /// MAZ descriptions are cached the same way by GetMAZDescription: loaded once, and retried
        /// only while the field is still null after a failed load.
        /// </summary>
        private MAZDescriptionsDataTable m_MAZs;
        /// <summary>
        /// Connection settings fetched in the constructor and handed to every table adapter created
        /// here.
        /// </summary>
        private ConnectionStringSettings m_cs;


        /// <summary>
        /// Season name from the calendar. UpdateSnapshot stores it on every snapshot row, and an
        /// empty value makes FillTariffs refuse to build tariffs.
        /// </summary>
        private string m_seasonName = "";
        /// <summary>
        /// DateTime.MaxValue stands for "not set" in this and the time fields below. The entry
        /// points move m_startTime to the new cycle time on the second call and whenever m_counter
        /// is zero.
        /// </summary>
        private DateTime m_startTime = DateTime.MaxValue;
        /// <summary>
        /// Cycle time in UTC, which is the entry point's input time minus ten minutes. Adapters,
        /// schedule lookups, tariff evaluation and period stamps in a cycle are all derived from
        /// it.
        /// </summary>
        private DateTime m_datetime = DateTime.MaxValue;
        /// <summary>
        /// The previous cycle's m_datetime, copied by the entry points before they overwrite
        /// m_datetime. It stays MaxValue on the very first call, which makes LookupCalender skip
        /// its month-crossing test.
        /// </summary>
        private DateTime m_datetimeBk = DateTime.MaxValue;
        /// <summary>
        /// Together with m_endLastMonth, filled from GetDayOfMonthRange for the cycle's local time:
        /// m_endLastMonth holds the range start and m_endThisMonth the range end. Their years and
        /// months name the month archive databases, and the range start is the boundary used to
        /// reset m_counter.
        /// </summary>
        private DateTime m_endThisMonth = DateTime.MaxValue;
        private DateTime m_endLastMonth = DateTime.MaxValue;
        /// <summary>
        /// Start of the fiscal year from the calendar. YearlyHourlyCollection and YearlyTotal
        /// derive the year's last second from it.
        /// </summary>
        private DateTime m_fiscalYear = DateTime.MaxValue;
        /// <summary>
        /// Start of the current week from the calendar. WeeklyTotal stamps its rows with this time
        /// converted to UTC.
        /// </summary>
        private DateTime m_beginWeek = DateTime.MaxValue;

        /// <summary>
        /// This cycle's tags keyed by tag id, rebuilt at the start of every RunEATariff.
        /// FillSchedules reads dynamic meter schedule values from it.
        /// </summary>
        Dictionary<Int16, MngEATAG> m_tagsVal;
        /// <summary>
        /// Last value seen per tag. It stays null until the first RunEATariff, whose null test
        /// decides that a run is the baseline-only first start-up. Import and export differences
        /// are computed against the stored value, which is then replaced by the new reading.
        /// </summary>
        Dictionary<Int16, double> m_tagsValMax;
        /// <summary>
        /// Import register value per component, refreshed whenever m_counter is zero and copied
        /// into mwh_import_bkup on later cycles. Each meter therefore carries the reading from the
        /// start of the current window.
        /// </summary>
        Dictionary<string, double> m_mwhImport;
        /// <summary>
        /// The same per-component baseline, kept for export registers.
        /// </summary>
        Dictionary<string, double> m_mwhExport;
        /// <summary>
        /// Fuel cost per component, built from this cycle's fuel cost tags and cleared every cycle.
        /// Dynamic fuel schedules look up their FuelCost text in it.
        /// </summary>
        Dictionary<string, FuelCostVal> m_genFuelCost;

        /// <summary>
        /// This and the next four collections are passed into EACalulation.DoCalc for every meter
        /// and carried across cycles. UpdateSnapshot clears all five when m_counter is zero, so
        /// their contents span one accumulation window.
        /// </summary>
        Dictionary<string, double> m_tariffMWh;
        Dictionary<string, int> m_tariffDirect;
        Dictionary<string, double> m_WheelingMWh;
        Dictionary<string, int> m_WheelingDirect;
        List<string> m_Tariffs;

        /// <summary>
        /// Season id from the calendar; both LookupCalender and FillTariffs treat zero as failure.
        /// FillTariffs picks the season tariff with it.
        /// </summary>
        int m_seasonID;
        /// <summary>
        /// Holiday flag for the cycle's local time, passed with m_datetime into
        /// SeasonTariff.CurrentTOU.
        /// </summary>
        bool m_isHoliday;

        /// <summary>
        /// Set only by SpeedEATariff and never cleared. After one SpeedEATariff call, every later
        /// cycle on the instance gives tags with section zero or below the meter-good bit too.
        /// </summary>
        bool m_debug;
        /// <summary>
        /// Component names admitted to accounting. It starts empty, grows through
        /// UpdateComponentFilter and never shrinks, and FilterMeters keeps only meters found in it.
        /// </summary>
        Hashtable m_ComponentFilter;

        /// <summary>
        /// Fixed sets of variable names and meter types that qualify a component for
        /// m_ComponentFilter. Only membership is tested, so keys and values are the same strings.
        /// </summary>
        Hashtable m_VarNameFilter;
        Hashtable m_MTypeFilter;

        /// <summary>
        /// Sets up the collections and connection settings only. OpConManager is not touched here,
        /// so Initialization has to be called before any cycle.
        /// </summary>
        public OtiEnergyAcct(MessageLog l)
        {
            m_cs = DataConsistencyAccess.GetConnectionStringSettings(1u,
                DATABASE_ENTITIES.ETSNAPSHOT, null);
            // m_tagsValMax is not created here, because RunEATariff treats its absence as the
            // first cycle.
            m_tagsVal = new Dictionary<Int16, MngEATAG>();
            m_genFuelCost = new Dictionary<string, FuelCostVal>();
            m_mwhImport = new Dictionary<string, double>();
            m_mwhExport = new Dictionary<string, double>();
            m_tariffMWh = new Dictionary<string, double>();
            m_tariffDirect = new Dictionary<string, int>();
            m_WheelingMWh = new Dictionary<string, double>();
            m_WheelingDirect = new Dictionary<string, int>();
            m_Tariffs = new List<string>();
            m_eaLog = new EALogEntry(l);
            InitializeFilters();
        }
        /// <summary>
        /// Builds the filter tables once. The null test on m_ComponentFilter makes a repeat call do
        /// nothing, which matters because Hashtable.Add throws on a key that is already present.
        /// </summary>
        private void InitializeFilters()
        {
            if (m_ComponentFilter == null)
            {
                m_VarNameFilter = new Hashtable();
                m_VarNameFilter.Add("oMWh_Import", "oMWh_Import");
                m_VarNameFilter.Add("oMWh_Export", "oMWh_Export");
                m_VarNameFilter.Add("oMvarh_Import", "oMvarh_Import");
                m_VarNameFilter.Add("oMvarh_Export", "oMvarh_Export");
                m_VarNameFilter.Add("oMVAh_Import", "oMVAh_Import");
                m_VarNameFilter.Add("oMVAh_Export", "oMVAh_Export");
                // add tariff stuff
                m_VarNameFilter.Add("oMWD", "oMWD");
                m_VarNameFilter.Add("oMvarD", "oMvarD");

                // Meter types that qualify a component even when its variable name is not listed.
                // The default Hashtable comparer matches these strings case-sensitively.
                m_MTypeFilter = new Hashtable();
                m_MTypeFilter.Add("I", "I");
                m_MTypeFilter.Add("MWHI", "MWHI");
                m_MTypeFilter.Add("MWHE", "MWHE");
                m_MTypeFilter.Add("MWD", "MWD");
                m_MTypeFilter.Add("VARD", "VARD");

                // Starts empty; UpdateComponentFilter adds entries during each cycle.
                m_ComponentFilter = new Hashtable();
            }
        }
        /// <summary>
        /// Disposes the manager if one was created. m_manger and m_bInit are left as they are.
        /// </summary>
        public void Shutdown()
        {
            if (m_manger != null)
            {
                m_manger.Dispose();
            }
        }
        /// <summary>
        /// Returns true once OpConManager.Initialize has succeeded, and later calls return at once.
        /// A manager created on a failed attempt is kept and initialized again on the next call. An
        /// exception from Initialize is logged and reported as false, the same as Initialize
        /// returning false.
        /// </summary>
        public bool Initialization()
        {
            if (m_bInit)
            {
                return m_bInit;
            }
            if (m_manger == null)
            {
                m_manger = new OpConManager();
            }
            try
            {
                if (m_manger.Initialize())
                {
                    m_bInit = true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ OpConManager initialize failed!", ex.Message);
                return false;
            }

            return m_bInit;
        }

        /// <summary>
        /// Builds the list of meters to account for this cycle. A meter passes only if it has a
        /// non-empty elementID and its componentName is in m_ComponentFilter. Example: a meter
        /// whose only tags were oPFScanned and oMWScanned, with a meter type outside the filter set
        /// other than G, never enters the filter and is dropped even though RunEATariff built a
        /// record for it.
        /// </summary>
        private List<MM_STRUCT> FilterMeters(Dictionary<string, MM_STRUCT>.ValueCollection valueCollection)
        {
            List<MM_STRUCT> m = new List<MM_STRUCT>();

            foreach (MM_STRUCT mm in valueCollection)
            {
                if (0 < mm.elementID.Length && m_ComponentFilter.Contains(mm.componentName))
                {
                    m.Add(mm);
                }
            }
            return m;
        }

        /// <summary>
        /// Refreshes calendar state for the cycle's local time in a fixed order: holiday flag,
        /// fiscal year start, week start, season id and name, then month range. It returns false
        /// when no calendar is available, the season id is zero, the month range can't be found, or
        /// any calendar call throws. Fields set before the failing step keep their new values. On
        /// success it also resets m_counter when the cycle has just crossed the start of the month
        /// range.
        /// </summary>
        private bool LookupCalender()
        {
            ManagedCalendar cal = null;

            try
            {
                // An exception here is logged and leaves cal null, which the next check turns into
                // a false result.
                cal = m_manger.GetManagedCalendar();
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ OpConManager GetManagedCalendar failed!", ex.Message);
            }

            if (cal == null)
            {
                m_eaLog.Msg = "No OpConManager!";
                return false;
            }
            // The calendar is queried with local time, while m_datetime itself stays in UTC.
            DateTime curTime = m_datetime.ToLocalTime();
            try
            {
                m_isHoliday = cal.IsHolidayNow(curTime);
                if (m_isHoliday)
                {
                    m_eaLog.Msg = String.Format("Current {0} is in holiday", curTime);
                }
                else
                {
                    m_eaLog.Msg = String.Format("Current {0} is not in holiday", curTime);
                }
                // The fiscal year and week starts feed YearlyTotal and WeeklyTotal later in the
                // same cycle.
                m_fiscalYear = cal.GetDayOfYearStart(curTime);
                m_eaLog.Msg = String.Format("Current Fiscal year start {0}", m_fiscalYear);
                m_beginWeek = cal.GetDayOfWeekStart(curTime);
                m_eaLog.Msg = String.Format("Current Start of a week is {0}", m_beginWeek);

                // A zero season id stops the lookup here, before the season name and month range
                // are read.
                m_seasonID = cal.TheSeasonNow(curTime);
                if (m_seasonID == 0)
                {
                    m_eaLog.Msg = "Error to find season's name";
                    return false;
                }
                m_seasonName = cal.TheSeasonNowByName(curTime);
                m_eaLog.Msg = String.Format("Current season is {0}", m_seasonName);

                DateTime monthquaterb = curTime;
                DateTime monthquatere = curTime;
                // A false result fails the whole lookup. On success the range start goes to
                // m_endLastMonth and the range end to m_endThisMonth.
                if (cal.GetDayOfMonthRange(curTime, out monthquaterb, out monthquatere))
                {
                    m_eaLog.Msg = String.Format("Current month range is from {0} to {1}", monthquaterb, monthquatere);
                    m_endLastMonth = monthquaterb;
                    m_endThisMonth = monthquatere;
                }
                else
                {
                    m_eaLog.Msg = "Error to find monthly range";
                    return false;
                }

            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ ManagedCalendar for Holiday and Season failed!", ex.Message);
                return false;
            }

            // Month-crossing test, skipped on the first cycle while m_datetimeBk is still
            // MaxValue. The counter resets when the range start lies after the previous local
            // cycle time and at or before the current one. Example: previous cycle at 23:50 local,
            // range start 00:00 the next day, current cycle 00:05. Since 00:00 > 23:50 and 00:05
            // >= 00:00, m_counter becomes 0 and the next UpdateSnapshot starts a new window.
            if (m_datetimeBk != DateTime.MaxValue)
            {
                DateTime dt = m_datetimeBk.ToLocalTime();

                if (curTime >= m_endLastMonth && m_endLastMonth > dt)
                {
                    m_eaLog.Msg = String.Format("Cross end of month by NOW[{0}] < END[{1}] < LAST[{2}] and reset counter", dt,
                        m_endLastMonth, curTime);
                    m_counter = 0;
                }
            }

            return true;
        }

        /// <summary>
        /// Rebuilds mm.schedules from the manager for meters of type G or I, compared
        /// case-insensitively, and returns true for every other type without touching them. Each
        /// schedule becomes a SCHEDULE_STRUCT carrying its MW or fuel cost, and FillTariffs then
        /// makes sure the meter holds that schedule's tariff. There is no false result: lookup,
        /// parse and tariff failures are logged and leave defaults in place.
        /// </summary>
        private bool FillSchedules(MM_STRUCT mm)
        {
            if (String.Compare(mm.mtype, "G", true) != 0 && String.Compare(mm.mtype, "I", true) != 0)
            {
                return true;
            }
            List<Schedule> l = null;
            try
            {
                // An exception from the manager is logged and handled the same way as an empty
                // list.
                l = m_manger.GetSchedulesForItem(m_datetime, mm.componentName, true);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ m_manger.GetSchedulesForItem failed", ex.Message);
            }
            // With no schedules the meter keeps its existing list, and the entry at index 0 is
            // renamed "__NoScheduleID-" plus the component name. PrepareArchieveData later turns
            // that prefix into "__HOURLY-SUM".
            if (l == null || l.Count < 1)
            {
                m_eaLog.Msg = String.Format("{0} has no schedule list", mm.componentName);
                mm.schedules[0].name = String.Format("__NoScheduleID-{0}", mm.componentName);
                return true;
            }

            m_eaLog.Msg = String.Format("{0} has {1} schedule in list", mm.componentName, l.Count);
            // Schedules from an earlier fill are dropped, so the list matches what the manager
            // returns for m_datetime.
            mm.schedules.Clear();
            SCHEDULE_STRUCT ss;
            foreach (Schedule s in l)
            {
                ss = new SCHEDULE_STRUCT();
                ss.type = s.Type;
                ss.marketQuote = s.MarketQuote;
                ss.HourlyAdder = s.ModifyAdder;
                // Ids and tariff ids are trimmed because the name becomes the ScheduleName row key
                // in UpdateSnapshot and the tariff id becomes the FillTariffs lookup name.
                ss.name = s.ScheduleID.Trim();
                ss.model = s.Model;
                ss.tariffName = s.TariffID.Trim();
                ss.content = s.ContentType;

                // Meter schedules get an MW figure. Dynamic ones take the current value of a tag
                // in m_tagsVal; the others parse the schedule's MW text.
                if (s.ContentType == ScheduleContentType.Meter)
                {
                    m_eaLog.Msg = "ScheduleContentType for Meter";
                    if (ScheduleType.Dynamic == s.Type)
                    {
                        // DynamicTagID is converted to Int16 to match the m_tagsVal keys. MW stays
                        // 0 if the tag is absent from this cycle's batch or its quality flag is
                        // false.
                        Int16 tagID = Convert.ToInt16(s.DynamicTagID);
                        ss.MW = 0.0f;
                        MngEATAG tag = new MngEATAG();
                        if (m_tagsVal.TryGetValue(tagID, out tag))
                        {
                            if (tag.quality)
                            {
                                ss.MW = Convert.ToSingle(tag.eaValue);
                            }
                            m_eaLog.Msg = String.Format("dynamic tag of tagid {0}, value {1}", tagID, ss.MW);
                        }
                        else
                        {
                            m_eaLog.Msg = String.Format("Map of tag value count is {0}", m_tagsVal.Count);
                            m_eaLog.Msg = String.Format("Failed to TryGetValue {0}", tagID);
                        }
                    }
                    else if (s.MW != null && s.MW != "")
                    {
                        // Only non-empty MW text is parsed. A parse error is logged and MW keeps
                        // its default.
                        try
                        {
                            m_eaLog.Msg = String.Format("Schedule {0}'s MW is {1}", s.ScheduleID.Trim(), s.MW.Trim());
                            ss.MW = Convert.ToSingle(s.MW.Trim());
                        }
                        catch (Exception ex)
                        {
                            m_eaLog.Err = String.Format("{0} @ Fail to get MW value from Schedule {1}", ex.Message, s.ScheduleID.Trim());
                        }
                    }
                }
                else if (s.ContentType == ScheduleContentType.Fuel)
                {
                    // Fuel schedules get a fuel cost. Dynamic ones look up the FuelCost text as a
                    // component key in m_genFuelCost and also take that entry's quality bits; the
                    // others parse the text as a number. Empty text, an unknown key or a parse
                    // error each give 0.
                    m_eaLog.Msg = "ScheduleContentType for Fuel cost";
                    if (ScheduleType.Dynamic == s.Type)
                    {
                        if (s.FuelCost == "")
                        {
                            ss.fuelCost = 0.0f;
                        }
                        else if (m_genFuelCost.ContainsKey(s.FuelCost))
                        {
                            ss.fuelCost = Convert.ToSingle(m_genFuelCost[s.FuelCost].eaValue);
                            ss.quality = m_genFuelCost[s.FuelCost].quality;

                        }
                        else
                        {
                            ss.fuelCost = 0.0f;
                            m_eaLog.Msg = String.Format("{0} doesn't know how to translate FuelCost {1} in Dynamic type!", ss.name, s.FuelCost);
                        }
                    }
                    else
                    {
                        if (s.FuelCost == "")
                        {
                            ss.fuelCost = 0.0f;
                        }
                        else
                        {
                            try
                            {
                                ss.fuelCost = Convert.ToSingle(s.FuelCost);
                            }
                            catch (Exception ex)
                            {
                                m_eaLog.Err = String.Format("{0} @ {1}'s FuelCost error. Don't know how to translate {2}!", ex.Message, ss.name, s.FuelCost);
                                ss.fuelCost = 0.0f;
                            }
                        }
                    }
                }

                // The tariff step runs before the schedule is added, and its result is ignored, so
                // a schedule is kept even when its tariff could not be loaded.
                m_eaLog.Msg = String.Format("schedule {0} has tariff '{1}'", ss.name, ss.tariffName);
                FillTariffs(mm, ss.tariffName);
                mm.schedules.Add(ss);
            }
            return true;
        }


        /// <summary>
        /// Ensures mm holds a TARIFF_CLASS for trfName, built for the current season and evaluated
        /// at m_datetime. A tariff already on the meter is reused, and RunEATariff builds new meter
        /// records every cycle, so each tariff is loaded at most once per meter per cycle. It
        /// returns false and leaves the meter without that tariff when the manager has none,
        /// building the managed or season tariff throws, or the season state is missing.
        /// </summary>
        private bool FillTariffs(MM_STRUCT mm, String trfName)
        {
            TARIFF_CLASS tc = mm.GetTariff(trfName);
            if (tc != null)
            {
                return true;
            }
            Tariff t = null;
            try
            {
                t = m_manger.GetTariff(trfName);
                if (t == null)
                {
                    m_eaLog.Msg = String.Format("EA does not get tariff from '{0}'", trfName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Failed to get tariff from '{1}'", ex.Message, trfName);
                return false;
            }

            ManagedTariff mtariff = null;

            try
            {
                mtariff = new ManagedTariff(t);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Failed to load tariff from '{1}' to managed tariff",
                    ex.Message, trfName);
                return false;
            }

            SeasonTariff strf = null;
            try
            {
                // Relies on LookupCalender having filled the season fields; an empty name or zero
                // id stops the tariff from being built.
                if (m_seasonName == "" || m_seasonID == 0)
                {
                    m_eaLog.Msg = "Problem in Calendar and no see season name.";
                    return false;
                }
                strf = mtariff.GetSeasonTariff(m_seasonID);

            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Failed to season tariff based on season {1}", ex.Message, m_seasonName);
                return false;
            }
            // The tariff object is built only after every lookup has succeeded, so a partly filled
            // tariff is never stored on the meter.
            tc = new TARIFF_CLASS();
            tc.name = trfName;
            // The TOU bucket is computed once, when the tariff is added to this meter record,
            // using the cycle time and holiday flag.
            tc.tou = strf.CurrentTOU(m_datetime, m_isHoliday);

            tc.baseCharge = strf.DailyBaseCharge;
            tc.basePF = strf.BasePF;

            tc.tariffCharge = strf.TariffCharge;
            tc.pfCharge = strf.PFCharge;
            tc.maxPeak = strf.MaxPeakUsage;
            tc.onPeak = strf.OnPeakUsage;
            tc.midPeak = strf.MidPeakUsage;
            tc.offPeak = strf.OffPeakUsage;
            tc.maxDemand = strf.MaxPeakDemand;
            tc.onDemand = strf.OnPeakDemand;
            tc.offDemand = strf.OffPeakDemand;
            tc.wheeling = strf.WheelingCharges;
            tc.varDemand = strf.MaxVarDemand;
            tc.user1 = strf.UserDefined1;
            tc.user2 = strf.UserDefined2;
            tc.user3 = strf.UserDefined3;

            mm.tariffs.Add(trfName, tc);
            return true;
        }

        /// <summary>
        /// Fills the zone, area and region description columns of a tag row from the MAZ
        /// descriptions table. For each code that is present, a matching description wins; no
        /// matching row gives the trimmed code itself; a matching row with a null description
        /// leaves the column as it was. If the table could not be loaded, m_MAZs is null,
        /// FindByDescr throws, and the catch also falls back to the trimmed code.
        /// </summary>
        private void GetMAZDescription(TagsRow tag)
        {
            // LOOK UP MAZ description
            if (m_MAZs == null)
            {
                try
                {
                    MAZDescriptionsTableAdapter s = new MAZDescriptionsTableAdapter(m_cs);
                    m_MAZs = s.GetData();
                }
                catch (Exception ex)
                {
                    m_eaLog.Err = String.Format("{0} @ Failed to get MAZDescription Table", ex.Message);
                }
            }

            MAZDescriptionsRow f = null;

            if (!tag.IsMZoneNull())
            {
                try
                {
                    // Lookups use the trimmed code, so padding in the tag row does not cause a
                    // miss. The area and region blocks below follow the same steps.
                    f = m_MAZs.FindByDescr(tag.MZone.Trim());
                    if (f == null)
                    {
                        tag.MZoneDescription = tag.MZone.Trim();
                    }
                    else if (!f.IsDescriptionNull())
                    {
                        tag.MZoneDescription = f.Description.Trim();
                    }
                }
                catch (Exception)
                {
                    tag.MZoneDescription = tag.MZone.Trim();
                }
            }

            if (!tag.IsMAreaNull())
            {
                try
                {
                    f = m_MAZs.FindByDescr(tag.MArea.Trim());
                    if (f == null)
                    {
                        tag.MAreaDescription = tag.MArea.Trim();
                    }
                    else if (!f.IsDescriptionNull())
                    {
                        tag.MAreaDescription = f.Description.Trim();
                    }
                }
                catch (Exception)
                {
                    tag.MAreaDescription = tag.MArea.Trim();
                }
            }

            if (!tag.IsMRegionNull())
            {
                try
                {
                    f = m_MAZs.FindByDescr(tag.MRegion.Trim());
                    if (f == null)
                    {
                        tag.MRegionDescription = tag.MRegion.Trim();
                    }
                    else if (!f.IsDescriptionNull())
                    {
                        tag.MRegionDescription = f.Description.Trim();
                    }
                }
                catch (Exception)
                {
                    tag.MRegionDescription = tag.MRegion.Trim();
                }
            }
        }

        /// <summary>
        /// Returns the cached Tags row for tagID, or null when no row matches or the lookup throws.
        /// A null result makes RunEATariff skip the tag entirely. Because the table is cached for
        /// the instance's lifetime, changes to tag configuration are seen only by a new instance.
        /// </summary>
        private TagsRow GetTagsRow(short tagID)
        {
            if (m_Tags == null)
            {
                try
                {
                    TagsTableAdapter s = new TagsTableAdapter(m_cs);
                    m_Tags = s.GetData();
                }
                catch (Exception ex)
                {
                    // After a failed load m_Tags stays null, so FindByTAGID below throws and this
                    // tag is reported as not found. The load is retried on the next call.
                    m_eaLog.Err = String.Format("{0} @ Failed to get Tags table!", ex.Message);
                }
            }

            TagsRow r = null;

            try
            {
                r = m_Tags.FindByTAGID(tagID);
                return r;
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Failed to find tag id = {1}", ex.Message, tagID);
                return null;
            }
        }

        /// <summary>
        /// Builds the archive list for this hour from the snapshot tables. Table 0 drives the loop,
        /// and rows with the same element and schedule in tables 1 to 3 are folded in when present
        /// and at most three hours older than m_datetime. The largest positive demand cost across
        /// the four tables decides which demand column and MWD value an entry keeps. Per-element
        /// totals are appended at the end; null comes back when table 0 can't be read or no entry
        /// survives.
        /// </summary>
        private List<EASumup> PrepareArchieveData()
        {
            EASummaryTableAdapter s = null;

            try
            {
                // The adapter is positioned on m_datetime; the adapter decides which rows each
                // GetData index selects.
                s = new EASummaryTableAdapter(m_datetime, m_cs);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ PrepareArchieveData failed to get EASummaryTableAdapter adapter", ex.Message);
                return null;
            }
            EASummaryDataTable table0;
            try
            {
                table0 = s.GetData(0);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ PrepareArchieveData failed to get EASummaryTableAdapter adapter.GetData(0)", ex.Message);
                return null;
            }
            if (table0 == null)
            {
                m_eaLog.Msg = "Failed to get snapshot table0";
                return null;
            }

            // Tables 1 to 3 are optional and chained: table 2 is read only if table 1 came back,
            // and table 3 only if table 2 did.
            EASummaryDataTable table1 = s.GetData(1);
            EASummaryDataTable table2 = null;
            EASummaryDataTable table3 = null;
            if (table1 != null)
            {
                m_eaLog.Msg = "Snapshot table1";
                table2 = s.GetData(2);
                if (table2 != null)
                {
                    m_eaLog.Msg = "Snapshot table2";
                    table3 = s.GetData(3);
                    if (table3 != null)
                    {
                        m_eaLog.Msg = "Snapshot table3";

                    }
                }
            }

            m_eaLog.Msg = "Begin snapshot table0 loop";
            List<EASumup> ems = new List<EASumup>();
            // Element ids of table 0 rows that passed the age check, used afterwards to build one
            // total per element.
            Dictionary<string, string> elelist = new Dictionary<string, string>();
            foreach (EASummaryRow r0 in table0)
            {
                // Rows more than three hours older than m_datetime are skipped outright, even if
                // tables 1 to 3 hold newer rows for the same key. Example: m_datetime 14:05 with
                // AtTime 10:50 gives 3.25 hours, so the row is dropped; AtTime 11:05 gives exactly
                // 3.0 and is kept.
                TimeSpan diff = m_datetime - r0.AtTime;
                if (diff.TotalHours > 3)
                {
                    m_eaLog.Msg = String.Format("{0}.{1} expired of time {2}", r0.ElementID.Trim(), r0.ScheduleName.Trim(), r0.AtTime);
                    continue;
                }
                // One row per snapshot table, 0 to 3. demand holds MaxDemandCost, OnDemandCost and
                // OffDemandCost; totalmwd holds MaxMWD, OnMWD, OffMWD and MWDNoTOU. A cell stays 0
                // where a table has no usable row or the column is null.
                float[,] demand = new float[4, 3];
                float[,] totalmwd = new float[4, 4];
                int i = 0;
                int j = 0;
                for (i = 0; i < 4; i++)
                {
                    for (j = 0; j < 3; j++)
                    {
                        demand[i, j] = 0.0f;
                    }
                    for (j = 0; j < 4; j++)
                    {
                        totalmwd[i, j] = 0.0f;
                    }
                }
                // InitEASumup seeds the entry from the table 0 row, and AccumSummaryRow then adds
                // usable rows from tables 1 to 3.
                EASumup es = EASumup.InitEASumup(r0);
                if (!elelist.ContainsKey(es.ElementID))
                {
                    m_eaLog.Msg = String.Format("look up table0 {0} {1}", es.ElementID, es.ScheduleName);
                    elelist.Add(es.ElementID, es.ElementID);
                }
                if (!r0.IsMaxDemandCostNull())
                {
                    demand[0, 0] = (float)r0.MaxDemandCost;
                }
                if (!r0.IsOnDemandCostNull())
                {
                    demand[0, 1] = (float)r0.OnDemandCost;
                }
                if (!r0.IsOffDemandCostNull())
                {
                    demand[0, 2] = (float)r0.OffDemandCost;
                }

                if (!r0.IsMaxMWDNull())
                {
                    totalmwd[0, 0] = (float)r0.MaxMWD;
                }
                if (!r0.IsOnMWDNull())
                {
                    totalmwd[0, 1] = (float)r0.OnMWD;
                }
                if (!r0.IsOffMWDNull())
                {
                    totalmwd[0, 2] = (float)r0.OffMWD;
                }
                if (!r0.IsMWDNoTOUNull())
                {
                    totalmwd[0, 3] = (float)r0.MWDNoTOU;
                }

                if (table1 != null)
                {
                    EASummaryRow r1 = null;
                    try
                    {
                        // Rows are looked up by element id and schedule name. An exception from
                        // the find is swallowed, leaving that table's cells at 0.
                        r1 = table1.FindByElementIDScheduleName(es.ElementID, es.ScheduleName);
                        if (r1 != null)
                        {
                            // The same three-hour window applies to each of tables 1 to 3; an
                            // expired row is only logged.
                            diff = m_datetime - r1.AtTime;
                            if (diff.TotalHours > 3)
                            {
                                m_eaLog.Msg = String.Format("{0}.{1} expired of time {2}", r1.ElementID.Trim(), r1.ScheduleName.Trim(), r1.AtTime);
                                // Do nothing
                            }
                            else
                            {
                                m_eaLog.Msg = String.Format("table1 sumup {0}.{1}", es.ElementID, es.ScheduleName);
                                es.AccumSummaryRow(r1);
                                if (!r1.IsMaxDemandCostNull())
                                {
                                    demand[1, 0] = (float)r1.MaxDemandCost;
                                }
                                if (!r1.IsOnDemandCostNull())
                                {
                                    demand[1, 1] = (float)r1.OnDemandCost;
                                }
                                if (!r1.IsOffDemandCostNull())
                                {
                                    demand[1, 2] = (float)r1.OffDemandCost;
                                }

                                if (!r1.IsMaxMWDNull())
                                {
                                    totalmwd[1, 0] = (float)r1.MaxMWD;
                                }
                                if (!r1.IsOnMWDNull())
                                {
                                    totalmwd[1, 1] = (float)r1.OnMWD;
                                }
                                if (!r1.IsOffMWDNull())
                                {
                                    totalmwd[1, 2] = (float)r1.OffMWD;
                                }
                                if (!r1.IsMWDNoTOUNull())
                                {
                                    totalmwd[1, 3] = (float)r1.MWDNoTOU;
                                }
                            }
                        }

                    }
                    catch (Exception)
                    {

                    }

                    // Tables 2 and 3 are consulted only inside the table 1 block, matching the
                    // chained reads above.
                    if (table2 != null)
                    {
                        EASummaryRow r2 = null;
                        try
                        {
                            r2 = table2.FindByElementIDScheduleName(es.ElementID, es.ScheduleName);
                            if (r2 != null)
                            {
                                diff = m_datetime - r2.AtTime;
                                if (diff.TotalHours > 3)
                                {
                                    m_eaLog.Msg = String.Format("{0}.{1} expired of time {2}", r2.ElementID.Trim(), r2.ScheduleName.Trim(), r2.AtTime);
                                    // Do nothing
                                }
                                else
                                {
                                    m_eaLog.Msg = String.Format("table2 sumup {0}.{1}", es.ElementID, es.ScheduleName);
                                    es.AccumSummaryRow(r2);
                                    if (!r2.IsMaxDemandCostNull())
                                    {
                                        demand[2, 0] = (float)r2.MaxDemandCost;
                                    }
                                    if (!r2.IsOnDemandCostNull())
                                    {
                                        demand[2, 1] = (float)r2.OnDemandCost;
                                    }
                                    if (!r2.IsOffDemandCostNull())
                                    {
                                        demand[2, 2] = (float)r2.OffDemandCost;
                                    }

                                    if (!r2.IsMaxMWDNull())
                                    {
                                        totalmwd[2, 0] = (float)r2.MaxMWD;
                                    }
                                    if (!r2.IsOnMWDNull())
                                    {
                                        totalmwd[2, 1] = (float)r2.OnMWD;
                                    }
                                    if (!r2.IsOffMWDNull())
                                    {
                                        totalmwd[2, 2] = (float)r2.OffMWD;
                                    }
                                    if (!r2.IsMWDNoTOUNull())
                                    {
                                        totalmwd[2, 3] = (float)r2.MWDNoTOU;
                                    }
                                }
                            }

                        }
                        catch (Exception)
                        {

                        }

                        if (table3 != null)
                        {
                            EASummaryRow r3 = null;
                            try
                            {
                                r3 = table3.FindByElementIDScheduleName(es.ElementID, es.ScheduleName);
                                if (r3 != null)
                                {
                                    diff = m_datetime - r3.AtTime;
                                    if (diff.TotalHours > 3)
                                    {
                                        m_eaLog.Msg = String.Format("{0}.{1} expired of time {2}", r3.ElementID.Trim(), r3.ScheduleName.Trim(), r3.AtTime);
                                        // Do nothing
                                    }
                                    else
                                    {
                                        m_eaLog.Msg = String.Format("table3 sumup {0}.{1}", es.ElementID, es.ScheduleName);
                                        es.AccumSummaryRow(r3);
                                        if (!r3.IsMaxDemandCostNull())
                                        {
                                            demand[3, 0] = (float)r3.MaxDemandCost;
                                        }
                                        if (!r3.IsOnDemandCostNull())
                                        {
                                            demand[3, 1] = (float)r3.OnDemandCost;
                                        }
                                        if (!r3.IsOffDemandCostNull())
                                        {
                                            demand[3, 2] = (float)r3.OffDemandCost;
                                        }

                                        if (!r3.IsMaxMWDNull())
                                        {
                                            totalmwd[3, 0] = (float)r3.MaxMWD;
                                        }
                                        if (!r3.IsOnMWDNull())
                                        {
                                            totalmwd[3, 1] = (float)r3.OnMWD;
                                        }
                                        if (!r3.IsOffMWDNull())
                                        {
                                            totalmwd[3, 2] = (float)r3.OffMWD;
                                        }
                                        if (!r3.IsMWDNoTOUNull())
                                        {
                                            totalmwd[3, 3] = (float)r3.MWDNoTOU;
                                        }
                                    }
                                }

                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
                // Picks the single largest demand cost across all tables and columns. Columns are
                // scanned in order and a value must be strictly larger to win, so on a tie the
                // earlier column wins, then the lower table index. Example: table 0 costs [5, 0,
                // 0] and table 2 costs [0, 7, 0] give max 7 at table 2, column 1, so OnDemandCost
                // 7 and OnMWD from table 2 are written. Only the chosen column is overwritten; the
                // others keep what InitEASumup and AccumSummaryRow left.
                int mi = -1;
                int tou = -1;
                float max = 0.0f;
                for (j = 0; j < 3; j++)
                {
                    for (i = 0; i < 4; i++)
                    {
                        if (demand[i, j] > max)
                        {
                            max = demand[i, j];
                            mi = i;
                            tou = j;
                        }
                    }
                }

                if (mi >= 0 && tou >= 0)
                {
                    switch (tou)
                    {
                        case 0:
                            es.cost.MaxDemandCost = demand[mi, tou];
                            es.MaxMWD = totalmwd[mi, tou];
                            break;
                        case 1:
                            es.cost.OnDemandCost = demand[mi, tou];
                            es.OnMWD = totalmwd[mi, tou];
                            break;
                        case 2:
                            es.cost.OffDemandCost = demand[mi, tou];
                            es.OffMWD = totalmwd[mi, tou];
                            break;
                    }
                }
                else
                {
                    // With no positive demand cost anywhere, the largest positive MWD value across
                    // all four columns picks the single MWD field to set. If every value is zero
                    // or negative, nothing is overwritten.
                    max = 0.0f;
                    for (j = 0; j < 4; j++)
                    {
                        for (i = 0; i < 4; i++)
                        {
                            if (totalmwd[i, j] > max)
                            {
                                max = totalmwd[i, j];
                                mi = i;
                                tou = j;
                            }
                        }
                    }
                    if (mi >= 0 && tou >= 0)
                    {
                        switch (tou)
                        {
                            case 0:
                                es.MaxMWD = totalmwd[mi, tou];
                                break;
                            case 1:
                                es.OnMWD = totalmwd[mi, tou];
                                break;
                            case 2:
                                es.OffMWD = totalmwd[mi, tou];
                                break;
                            case 3:
                                es.MWDNoTOU = totalmwd[mi, tou];
                                break;
                        }
                    }
                }
                ems.Add(es);
            }

            // Adds one combined entry per element id seen above, built by InitToTotal from every
            // per-schedule entry of that element.
            List<EASumup> totalems = new List<EASumup>();
            #region initial total linst with list of device ID
            Dictionary<string, string>.KeyCollection kc = elelist.Keys;
            foreach (string k in kc)
            {
                // FindByElement reads the static EASumup.keyEle, so keyEle has to be set to the
                // wanted element right before each FindAll.
                EASumup.keyEle = k;
                List<EASumup> accumList = ems.FindAll(EASumup.FindByElement);
                if (accumList.Count > 0)
                {
                    EASumup accumSum = EASumup.InitToTotal(accumList);
                    totalems.Add(accumSum);
                }
            }
            // The rename runs after the totals are built and before they are appended, so only
            // per-schedule entries are renamed. Example: "__NoScheduleID-M1" becomes
            // "__HOURLY-SUM-M1", keeping the component suffix.
            foreach (EASumup sp in ems)
            {
                sp.ScheduleName = sp.ScheduleName.Replace("__NoScheduleID", "__HOURLY-SUM");
            }

            if (totalems.Count > 0)
            {
                ems.AddRange(totalems);
            }
            #endregion
            // Returns null rather than an empty list, and RunEATariff treats null as failure.
            if (ems.Count > 0)
            {
                m_eaLog.Msg = String.Format("PrepareArchieveData has {0} counts", ems.Count);
                return ems;
            }
            return null;
        }

        /// <summary>
        /// Copies an EASumup onto a summary row through IEAHourlySummaryRow, so MonthlyTotal can
        /// pass hourly rows while DailyTotal, WeeklyTotal and YearlyTotal pass yearly rows. Energy,
        /// MVarD and most cost columns are written only when the source has a value, leaving the
        /// row's old value otherwise. The four MWD columns and three demand cost columns are
        /// instead set to null when the source is null, so a demand value from an earlier run can't
        /// outlive a recomputation that chose a different column.
        /// </summary>
        private void FillHourlySummaryRow(IEAHourlySummaryRow row, EASumup sum)
        {
            if (!sum.IsImpMWhTotalNull())
            {
                row.ImpMWhTotal = sum.ImpMWhTotal;
            }
            if (!sum.IsExpMWhTotalNull())
            {
                row.ExpMWhTotal = sum.ExpMWhTotal;
            }
            if (!sum.IsImpMaxMWhNull())
            {
                row.ImpMaxMWh = sum.ImpMaxMWh;
            }
            if (!sum.IsExpMaxMWhNull())
            {
                row.ExpMaxMWh = sum.ExpMaxMWh;
            }
            if (!sum.IsImpOnMWhNull())
            {
                row.ImpOnMWh = sum.ImpOnMWh;
            }
            if (!sum.IsExpOnMWhNull())
            {
                row.ExpOnMWh = sum.ExpOnMWh;
            }
            if (!sum.IsImpMidMWhNull())
            {
                row.ImpMidMWh = sum.ImpMidMWh;
            }
            if (!sum.IsExpMidMWhNull())
            {
                row.ExpMidMWh = sum.ExpMidMWh;
            }
            if (!sum.IsImpOffMWhNull())
            {
                row.ImpOffMWh = sum.ImpOffMWh;
            }
            if (!sum.IsExpOffMWhNull())
            {
                row.ExpOffMWh = sum.ExpOffMWh;
            }
            if (!sum.IsImpNoTOUNull())
            {
                row.ImpNoTOU = sum.ImpNoTOU;
            }
            if (!sum.IsExpNoTOUNull())
            {
                row.ExpNoTOU = sum.ExpNoTOU;
            }
            // The MWD columns from here on use set-or-null, unlike the energy columns above.
            if (!sum.IsMaxMWDNull())
            {
                row.MaxMWD = sum.MaxMWD;
            }
            else
            {
                row.SetMaxMWDNull();
            }
            if (!sum.IsOnMWDNull())
            {
                row.OnMWD = sum.OnMWD;
            }
            else
            {
                row.SetOnMWDNull();
            }
            if (!sum.IsOffMWDNull())
            {
                row.OffMWD = sum.OffMWD;
            }
            else
            {
                row.SetOffMWDNull();
            }
            if (!sum.IsMWDNoTOUNull())
            {
                row.MWDNoTOU = sum.MWDNoTOU;
            }
            else
            {
                row.SetMWDNoTOUNull();
            }
            if (!sum.IsMVarDNull())
            {
                row.MVarD = sum.MVarD;
            }
            if (!sum.cost.IsIncrementalCostNull())
            {
                row.IncrementalCost = sum.cost.IncrementalCost;
            }
            // Demand costs follow the same set-or-null rule as the MWD columns; the remaining
            // costs keep the old value when the source is null.
            if (!sum.cost.IsMaxDemandCostNull())
            {
                row.MaxDemandCost = sum.cost.MaxDemandCost;
            }
            else
            {
                row.SetMaxDemandCostNull();
            }
            if (!sum.cost.IsOnDemandCostNull())
            {
                row.OnDemandCost = sum.cost.OnDemandCost;
            }
            else
            {
                row.SetOnDemandCostNull();
            }
            if (!sum.cost.IsOffDemandCostNull())
            {
                row.OffDemandCost = sum.cost.OffDemandCost;
            }
            else
            {
                row.SetOffDemandCostNull();
            }
            if (!sum.cost.IsDailyBaseCostNull())
            {
                row.DailyBaseCost = sum.cost.DailyBaseCost;
            }
            if (!sum.cost.IsImpWheelingCostNull())
            {
                row.ImpWheelingCost = sum.cost.ImpWheelingCost;
            }
            if (!sum.cost.IsExpWheelingCostNull())
            {
                row.ExpWheelingCost = sum.cost.ExpWheelingCost;
            }
            if (!sum.cost.IsMvarDCostNull())
            {
                row.MvarDCost = sum.cost.MvarDCost;
            }
            if (!sum.cost.IsImpPFCostNull())
            {
                row.ImpPFCost = sum.cost.ImpPFCost;
            }
            if (!sum.cost.IsExpPFCostNull())
            {
                row.ExpPFCost = sum.cost.ExpPFCost;
            }
            if (!sum.cost.IsFuelCostNull())
            {
                row.FuelCost = sum.cost.FuelCost;
            }
            if (!sum.cost.IsTariffCostNull())
            {
                row.TariffCost = sum.cost.TariffCost;
            }
            if (!sum.cost.IsImpMWhCostNull())
            {
                row.ImpMWhCost = sum.cost.ImpMWhCost;
            }
            if (!sum.cost.IsExpMWhCostNull())
            {
                row.ExpMWhCost = sum.cost.ExpMWhCost;
            }
            if (!sum.cost.IsImpUD1CostNull())
            {
                row.ImpUD1Cost = sum.cost.ImpUD1Cost;
            }
            if (!sum.cost.IsExpUD1CostNull())
            {
                row.ExpUD1Cost = sum.cost.ExpUD1Cost;
            }
            if (!sum.cost.IsUD2CostNull())
            {
                row.UD2Cost = sum.cost.UD2Cost;
            }
            if (!sum.cost.IsUD3CostNull())
            {
                row.UD3Cost = sum.cost.UD3Cost;
            }
            if (!sum.cost.IsHourlyAdderCostNull())
            {
                row.HourlyAdderCost = sum.cost.HourlyAdderCost;
            }
        }
        /// <summary>
        /// Hourly-archive variant used by UpdateMonthlyArch, taking the concrete
        /// EAHourlySummaryRow. It nulls the four MWD and three demand cost columns first, then
        /// writes whichever ones the source has. That leaves the row in the same state
        /// FillHourlySummaryRow would, and every other column is written only when the source has a
        /// value.
        /// </summary>
        private void FillHourlySummaryRowMax(EAHourlySummaryRow row, EASumup sum)
        {
            if (!sum.IsImpMWhTotalNull())
            {
                row.ImpMWhTotal = sum.ImpMWhTotal;
            }
            if (!sum.IsExpMWhTotalNull())
            {
                row.ExpMWhTotal = sum.ExpMWhTotal;
            }
            if (!sum.IsImpMaxMWhNull())
            {
                row.ImpMaxMWh = sum.ImpMaxMWh;
            }
            if (!sum.IsExpMaxMWhNull())
            {
                row.ExpMaxMWh = sum.ExpMaxMWh;
            }
            if (!sum.IsImpOnMWhNull())
            {
                row.ImpOnMWh = sum.ImpOnMWh;
            }
            if (!sum.IsExpOnMWhNull())
            {
                row.ExpOnMWh = sum.ExpOnMWh;
            }
            if (!sum.IsImpMidMWhNull())
            {
                row.ImpMidMWh = sum.ImpMidMWh;
            }
            if (!sum.IsExpMidMWhNull())
            {
                row.ExpMidMWh = sum.ExpMidMWh;
            }
            if (!sum.IsImpOffMWhNull())
            {
                row.ImpOffMWh = sum.ImpOffMWh;
            }
            if (!sum.IsExpOffMWhNull())
            {
                row.ExpOffMWh = sum.ExpOffMWh;
            }
            if (!sum.IsImpNoTOUNull())
            {
                row.ImpNoTOU = sum.ImpNoTOU;
            }
            if (!sum.IsExpNoTOUNull())
            {
                row.ExpNoTOU = sum.ExpNoTOU;
            }
            // Clearing first means that when an update picks a different demand column for this
            // hour, the column chosen before is dropped.
            row.SetMaxMWDNull();
            row.SetOnMWDNull();
            row.SetOffMWDNull();
            row.SetMWDNoTOUNull();
            if (!sum.IsMaxMWDNull())
            {
                row.MaxMWD = sum.MaxMWD;
            }
            if (!sum.IsOnMWDNull())
            {
                row.OnMWD = sum.OnMWD;
            }
            if (!sum.IsOffMWDNull())
            {
                row.OffMWD = sum.OffMWD;
            }
            if (!sum.IsMWDNoTOUNull())
            {
                row.MWDNoTOU = sum.MWDNoTOU;
            }
            if (!sum.IsMVarDNull())
            {
                row.MVarD = sum.MVarD;
            }
            if (!sum.cost.IsIncrementalCostNull())
            {
                row.IncrementalCost = sum.cost.IncrementalCost;
            }
            row.SetMaxDemandCostNull();
            row.SetOnDemandCostNull();
            row.SetOffDemandCostNull();
            if (!sum.cost.IsMaxDemandCostNull())
            {
                row.MaxDemandCost = sum.cost.MaxDemandCost;
            }
            if (!sum.cost.IsOnDemandCostNull())
            {
                row.OnDemandCost = sum.cost.OnDemandCost;
            }
            if (!sum.cost.IsOffDemandCostNull())
            {
                row.OffDemandCost = sum.cost.OffDemandCost;
            }
            if (!sum.cost.IsDailyBaseCostNull())
            {
                row.DailyBaseCost = sum.cost.DailyBaseCost;
            }
            if (!sum.cost.IsImpWheelingCostNull())
            {
                row.ImpWheelingCost = sum.cost.ImpWheelingCost;
            }
            if (!sum.cost.IsExpWheelingCostNull())
            {
                row.ExpWheelingCost = sum.cost.ExpWheelingCost;
            }
            if (!sum.cost.IsMvarDCostNull())
            {
                row.MvarDCost = sum.cost.MvarDCost;
            }
            if (!sum.cost.IsImpPFCostNull())
            {
                row.ImpPFCost = sum.cost.ImpPFCost;
            }
            if (!sum.cost.IsExpPFCostNull())
            {
                row.ExpPFCost = sum.cost.ExpPFCost;
            }
            if (!sum.cost.IsFuelCostNull())
            {
                row.FuelCost = sum.cost.FuelCost;
            }
            if (!sum.cost.IsTariffCostNull())
            {
                row.TariffCost = sum.cost.TariffCost;
            }
            if (!sum.cost.IsImpMWhCostNull())
            {
                row.ImpMWhCost = sum.cost.ImpMWhCost;
            }
            if (!sum.cost.IsExpMWhCostNull())
            {
                row.ExpMWhCost = sum.cost.ExpMWhCost;
            }
            if (!sum.cost.IsImpUD1CostNull())
            {
                row.ImpUD1Cost = sum.cost.ImpUD1Cost;
            }
            if (!sum.cost.IsExpUD1CostNull())
            {
                row.ExpUD1Cost = sum.cost.ExpUD1Cost;
            }
            if (!sum.cost.IsUD2CostNull())
            {
                row.UD2Cost = sum.cost.UD2Cost;
            }
            if (!sum.cost.IsUD3CostNull())
            {
                row.UD3Cost = sum.cost.UD3Cost;
            }
            if (!sum.cost.IsHourlyAdderCostNull())
            {
                row.HourlyAdderCost = sum.cost.HourlyAdderCost;
            }
        }
        /// <summary>
        /// Writes the archive list into the hourly summary of month database mnDBName, stamped with
        /// the start of the cycle's local hour. If the hour already has rows, only entries matching
        /// by element id, schedule name and that time are updated, and the rest are skipped. If the
        /// hour has none, a row is created for every entry. It returns false only when reading the
        /// table fails.
        /// </summary>
        private bool UpdateMonthlyArch(List<EASumup> archs, string mnDBName)
        {
            // Truncating in local time and converting back gives the hour start in UTC. Example:
            // with a local offset of +2, m_datetime 14:35 UTC is 16:35 local, is truncated to
            // 16:00 local, and is stored as 14:00 UTC.
            DateTime utc = m_datetime.ToLocalTime();
            DateTime hour = new DateTime(utc.Year, utc.Month, utc.Day, utc.Hour, 0, 0, DateTimeKind.Local);
            DateTime atTime = hour.ToUniversalTime();
            EAHourlySummaryTableAdapter sa = new EAHourlySummaryTableAdapter(atTime, mnDBName, m_cs);
            EAHourlySummaryDataTable t = null;
            try
            {
                t = sa.GetData(0);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Fail to get EAHourlySummary table from {1} database", ex.Message, mnDBName);
                return false;
            }
            // Once the hour has any row, element and schedule pairs that first appear later in the
            // same hour are not added by this branch.
            if (t.Count > 0)
            {
                foreach (EASumup s in archs)
                {
                    EAHourlySummaryRow sumrow = null;
                    try
                    {
                        sumrow = t.FindByElementIDScheduleNameAtTime(s.ElementID, s.ScheduleName, atTime);
                        if (sumrow == null)
                        {
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_eaLog.Msg = String.Format("{0} @ Failed to find {1} and {2}", ex.Message, s.ElementID, s.ScheduleName);
                        continue;
                    }
                    sumrow.BeginEdit();
                    // Only TOU and the value columns are refreshed; keys, meter and location
                    // columns, and Quality stay as first written.
                    sumrow.TOU = s.TOU;
                    FillHourlySummaryRowMax(sumrow, s);
                    sumrow.EndEdit();
                }
                sa.Update(t);
            }
            else
            {
                foreach (EASumup s in archs)
                {
                    EAHourlySummaryRow sumrow = t.NewEAHourlySummaryRow();
                    sumrow.BeginEdit();
                    sumrow.ElementID = s.ElementID;
                    sumrow.ScheduleName = s.ScheduleName;
                    if (String.IsNullOrEmpty(s.MeterName))
                    {
                        sumrow.SetMeterNameNull();
                    }
                    else
                    {
                        sumrow.MeterName = s.MeterName;
                    }
                    sumrow.MType = s.MType;
                    sumrow.AtTime = atTime;
                    sumrow.Season = s.Season;
                    sumrow.TOU = s.TOU;
                    sumrow.Area = s.Area;
                    sumrow.Zone = s.Zone;
                    sumrow.Region = s.Region;
                    // New hourly rows start with Quality 0.
                    sumrow.Quality = 0;
                    FillHourlySummaryRowMax(sumrow, s);
                    sumrow.EndEdit();
                    // An add failure is logged, and the remaining entries are still added.
                    try
                    {
                        t.AddEAHourlySummaryRow(sumrow);
                    }
                    catch (Exception ex)
                    {
                        m_eaLog.Err = String.Format("{0} @ Failed to AddEAHourlySummaryRow", ex.Message);
                    }
                }
                // The count is checked again because every add may have failed.
                if (t.Count > 0)
                {
                    sa.Update(t);
                }
            }
            m_eaLog.Msg = "End of UpdateMonthlyArch";
            return true;
        }
        /// <summary>
        /// Writes one "__MONTHLY-INIT" row per month-total entry into this month's database,
        /// carrying the import and export starting values UpdateSnapshot captured. RunEATariff
        /// calls it only while m_init is set, passing the entries MonthlyTotal created this cycle.
        /// That list is empty on cycles that only updated month rows; then this method returns
        /// early and m_init stays set.
        /// </summary>
        private void InitMonthlyTotal(List<EASumup> colls, Dictionary<string, float> impTotal, Dictionary<string, float> expTotal)
        {
            if (colls == null)
            {
                return;
            }
            if (colls.Count < 1)
            {
                return;
            }
            // Database name from the end of the month range, with year and month formatted without
            // padding. Month 3 ends the name in "3" and month 11 in "11".
            string mnDBName = String.Format("ETMonthAvg{0}{1}", m_endThisMonth.Year, m_endThisMonth.Month);

            try
            {
                EAHourlySummaryTableAdapter mt = new EAHourlySummaryTableAdapter(m_datetime, mnDBName, m_cs);
                EAHourlySummaryDataTable tb = new EAHourlySummaryDataTable();
                foreach (EASumup sumrow in colls)
                {
                    EAHourlySummaryRow r = tb.NewEAHourlySummaryRow();
                    r.BeginEdit();
                    r.ElementID = sumrow.ElementID;
                    r.ScheduleName = "__MONTHLY-INIT";
                    r.MType = sumrow.MType;
                    // Stamped with the current period for m_datetime, the same stamp
                    // UpdateSnapshot gives snapshot rows.
                    r.AtTime = OpConManager.GetCurrentDateTimePeriod(m_datetime, 0);
                    r.Zone = sumrow.Zone;
                    r.Area = sumrow.Area;
                    r.Region = sumrow.Region;
                    if (String.IsNullOrEmpty(sumrow.MeterName))
                    {
                        r.SetMeterNameNull();
                    }
                    else
                    {
                        r.MeterName = sumrow.MeterName;
                    }
                    r.Season = sumrow.Season;
                    // impTotal and expTotal are keyed by componentName, which RunEATariff already
                    // trimmed, so the entry's meter name is trimmed before lookup. A meter missing
                    // from either map leaves that total column unset.
                    string meter = sumrow.MeterName == null ? null : sumrow.MeterName.Trim();
                    if (meter != null)
                    {
                        if (impTotal.ContainsKey(meter))
                        {
                            m_eaLog.Msg = String.Format("Meter {0} has init mwh imp {1}", meter, impTotal[meter]);
                            r.ImpMWhTotal = impTotal[meter];
                        }
                        if (expTotal.ContainsKey(meter))
                        {
                            m_eaLog.Msg = String.Format("Meter {0} has init mwh exp {1}", meter, expTotal[meter]);
                            r.ExpMWhTotal = expTotal[meter];
                        }
                    }

                    r.EndEdit();
                    tb.AddEAHourlySummaryRow(r);
                }
                // All rows are saved in one Update. An exception is logged and nothing from this
                // call is saved, yet m_init is still cleared below.
                mt.Update(tb);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Fail to set EAHourlySummary Init into {1} database", ex.Message, mnDBName);
            }
            m_init = false;
        }
        /// <summary>
        /// Folds the rows GetData(1) returns from the month database of m_endLastMonth into map,
        /// one EASumup per trimmed element id. The first row for an id creates the entry with
        /// InitMonthlySumup, and later rows are added with MonthlyTotalUp. A read error or an empty
        /// table leaves map unchanged.
        /// </summary>
        private void LastMonthHourlyTotal(Dictionary<string, EASumup> map)
        {
            DateTime dt = m_endLastMonth;
            string mnDBName = String.Format("ETMonthAvg{0}{1}", dt.Year, dt.Month);
            m_eaLog.Msg = String.Format("Look up last month archive {0} based on {1}", mnDBName, dt);
            EAHourlySummaryTableAdapter mt = new EAHourlySummaryTableAdapter(true, dt.ToUniversalTime(), mnDBName, m_cs);
            EAHourlySummaryDataTable ta = null;
            try
            {
                ta = mt.GetData(1);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Fail to get EAHourlySummary table from {1} database", ex.Message, mnDBName);
                return;
            }
            if (ta.Count < 1)
            {
                m_eaLog.Msg = String.Format("No entry in {0} database", mnDBName);
                return;
            }
            foreach (EAHourlySummaryRow r in ta)
            {
                EASumup ts = null;
                string key = r.ElementID.Trim();
                if (map.ContainsKey(key))
                {
                    // ts is null only when the key is new, so each element id is created once and
                    // accumulated after that.
                    map.TryGetValue(key, out ts);
                }
                if (ts == null)
                {
                    ts = EASumup.InitMonthlySumup(r);
                    map.Add(key, ts);
                }
                else
                {
                    ts.MonthlyTotalUp(r);
                    map[key] = ts;
                }
            }
        }

        /// <summary>
        /// Performs the same fold as LastMonthHourlyTotal over the month database of
        /// m_endThisMonth, with the adapter flag false. It runs second on the same map, so an
        /// element present in both databases ends up as one combined entry.
        /// </summary>
        private void ThisMonthHourlyTotal(Dictionary<string, EASumup> map)
        {
            DateTime dt = m_endThisMonth;
            string mnDBName = String.Format("ETMonthAvg{0}{1}", dt.Year, dt.Month);
            m_eaLog.Msg = String.Format("Look up this month archive {0} based on {1}", mnDBName, dt);
            EAHourlySummaryTableAdapter mt = new EAHourlySummaryTableAdapter(false, dt.ToUniversalTime(), mnDBName, m_cs);
            EAHourlySummaryDataTable ta = null;
            try
            {
                ta = mt.GetData(1);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Fail to get EAHourlySummary table from {1} database", ex.Message, mnDBName);
                return;
            }
            if (ta.Count < 1)
            {
                m_eaLog.Msg = String.Format("No entry in {0} database", mnDBName);
                return;
            }

            foreach (EAHourlySummaryRow r in ta)
            {
                EASumup ts = null;
                string key = r.ElementID.Trim();
                if (map.ContainsKey(key))
                {
                    map.TryGetValue(key, out ts);
                }
                if (ts == null)
                {
                    ts = EASumup.InitMonthlySumup(r);
                    map.Add(key, ts);
                }
                else
                {
                    ts.MonthlyTotalUp(r);
                    map[key] = ts;
                }
            }
        }


        /// <summary>
        /// Builds or refreshes the month-total rows in this month's database from the entries
        /// gathered by LastMonthHourlyTotal and ThisMonthHourlyTotal. If GetData(2) returns rows,
        /// those whose trimmed element id is in the map are refilled and the others are left alone.
        /// Otherwise one row per map entry is created, and that entry is also appended to sumList
        /// for InitMonthlyTotal. The returned table feeds the yearly copy; null means nothing was
        /// gathered or the database could not be read.
        /// </summary>
        private EAHourlySummaryDataTable MonthlyTotal(List<EASumup> sumList)
        {
            Dictionary<string, EASumup> map = new Dictionary<string, EASumup>();

            LastMonthHourlyTotal(map);
            ThisMonthHourlyTotal(map);
            // No entries from either month leaves nothing to write and nothing for the yearly
            // copy.
            if (map.Count < 1)
            {
                m_eaLog.Msg = "No hourly collection for total";
                return null;
            }

            string strDBName = String.Format("ETMonthAvg{0}{1}", m_endThisMonth.Year, m_endThisMonth.Month);

            EAHourlySummaryTableAdapter mt = null;
            try
            {
                mt = new EAHourlySummaryTableAdapter(m_datetime, strDBName, m_cs);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Failed to open {1} database for MonthlyTotal", ex.Message, strDBName);
            }
            if (mt == null)
            {
                return null;
            }
            EAHourlySummaryDataTable tb = null;
            try
            {
                tb = mt.GetData(2);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Fail to get EAHourlySummary table 2 from {1} database", ex.Message, strDBName);
                return null;
            }
            // Map entries without a matching row are not added in this branch.
            if (tb.Count > 0)
            {
                m_eaLog.Msg = String.Format("number of month total row is {0} to update", tb.Count);
                foreach (EAHourlySummaryRow r in tb)
                {
                    string key = r.ElementID.Trim();
                    EASumup ts = null;
                    if (map.TryGetValue(key, out ts))
                    {
                        r.BeginEdit();
                        FillHourlySummaryRow(r, ts);
                        r.EndEdit();
                    }
                }
                mt.Update(tb);
            }
            else
            {
                // New month-total rows are stamped with local midnight of m_endThisMonth's day,
                // converted to UTC.
                DateTime lt = new DateTime(m_endThisMonth.Year, m_endThisMonth.Month, m_endThisMonth.Day, 0, 0, 0, DateTimeKind.Local);
                DateTime ut = lt.ToUniversalTime();
                List<EASumup> list = new List<EASumup>(map.Values);
                m_eaLog.Msg = String.Format("need to create month total row {0}", list.Count);
                foreach (EASumup ts in list)
                {
                    EAHourlySummaryRow r = tb.NewEAHourlySummaryRow();
                    r.BeginEdit();
                    r.ElementID = ts.ElementID;
                    r.ScheduleName = ts.ScheduleName;
                    r.MType = ts.MType;
                    r.AtTime = ut;
                    r.Zone = ts.Zone;
                    r.Area = ts.Area;
                    r.Region = ts.Region;
                    if (String.IsNullOrEmpty(ts.MeterName))
                    {
                        r.SetMeterNameNull();
                    }
                    else
                    {
                        r.MeterName = ts.MeterName;
                    }
                    r.Season = ts.Season;
                    FillHourlySummaryRow(r, ts);
                    r.EndEdit();
                    tb.AddEAHourlySummaryRow(r);
                    // sumList receives entries only in this creation branch.
                    sumList.Add(ts);
                }
                mt.Update(tb);
            }
            m_eaLog.Msg = "end of MonthlyTotal";
            return tb;
        }
        /// <summary>
        /// Copies month-total rows into the yearly database named after m_endThisMonth's year. If
        /// GetData(2) finds rows there, each month row updates the yearly row with the same element
        /// id, schedule name and AtTime, and month rows without such a row are skipped. If it finds
        /// none, every month row is inserted. Null source columns never overwrite target values,
        /// and null or empty input returns at once.
        /// </summary>
        private void MonthlyTotal(EAHourlySummaryDataTable tbs)
        {
            if (tbs == null)
            {
                return;
            }
            if (tbs.Count < 1)
            {
                return;
            }
            string dbName = String.Format("ETAvg{0}", m_endThisMonth.Year);

            EAYearlySummaryTableAdapter ya = null;
            try
            {
                // The adapter is positioned on the first month row's AtTime.
                ya = new EAYearlySummaryTableAdapter(tbs[0].AtTime, dbName, m_cs);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Failed to open {1} database for MonthlyTotal", ex.Message, dbName);
            }
            if (ya == null)
            {
                return;
            }
            EAYearlySummaryDataTable table = null;
            try
            {
                table = ya.GetData(2);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Fail to get hourly-sum in EASummary table from {1} database", ex.Message, dbName);
                return;
            }
            if (table.Count > 0)
            {
                foreach (EAHourlySummaryRow row in tbs)
                {
                    EAYearlySummaryRow r = null;
                    try
                    {
                        // A find that throws skips this month row.
                        r = table.FindByElementIDScheduleNameAtTime(row.ElementID, row.ScheduleName, row.AtTime);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    if (r != null)
                    {
                        r.BeginEdit();
                        if (!row.IsMeterNameNull())
                        {
                            r.MeterName = row.MeterName;
                        }
                        r.MType = row.MType;
                        if (!row.IsSeasonNull())
                        {
                            r.Season = row.Season;
                        }
                        if (!row.IsTOUNull())
                        {
                            r.TOU = row.TOU;
                        }
                        if (!row.IsAreaNull())
                        {
                            r.Area = row.Area;
                        }
                        if (!row.IsZoneNull())
                        {
                            r.Zone = row.Zone;
                        }
                        if (!row.IsRegionNull())
                        {
                            r.Region = row.Region;
                        }
                        if (!row.IsQualityNull())
                        {
                            r.Quality = row.Quality;
                        }
                        if (!row.IsImpMWhTotalNull())
                        {
                            r.ImpMWhTotal = row.ImpMWhTotal;
                        }
                        if (!row.IsExpMWhTotalNull())
                        {
                            r.ExpMWhTotal = row.ExpMWhTotal;
                        }
                        if (!row.IsImpMaxMWhNull())
                        {
                            r.ImpMaxMWh = row.ImpMaxMWh;
                        }
                        if (!row.IsExpMaxMWhNull())
                        {
                            r.ExpMaxMWh = row.ExpMaxMWh;
                        }
                        if (!row.IsImpOnMWhNull())
                        {
                            r.ImpOnMWh = row.ImpOnMWh;
                        }
                        if (!row.IsExpOnMWhNull())
                        {
                            r.ExpOnMWh = row.ExpOnMWh;
                        }
                        if (!row.IsImpMidMWhNull())
                        {
                            r.ImpMidMWh = row.ImpMidMWh;
                        }
                        if (!row.IsExpMidMWhNull())
                        {
                            r.ExpMidMWh = row.ExpMidMWh;
                        }
                        if (!row.IsImpOffMWhNull())
                        {
                            r.ImpOffMWh = row.ImpOffMWh;
                        }
                        if (!row.IsExpOffMWhNull())
                        {
                            r.ExpOffMWh = row.ExpOffMWh;
                        }
                        if (!row.IsImpNoTOUNull())
                        {
                            r.ImpNoTOU = row.ImpNoTOU;
                        }
                        if (!row.IsExpNoTOUNull())
                        {
                            r.ExpNoTOU = row.ExpNoTOU;
                        }
                        if (!row.IsMaxMWDNull())
                        {
                            r.MaxMWD = row.MaxMWD;
                        }
                        if (!row.IsOnMWDNull())
                        {
                            r.OnMWD = row.OnMWD;
                        }
                        if (!row.IsOffMWDNull())
                        {
                            r.OffMWD = row.OffMWD;
                        }
                        if (!row.IsMWDNoTOUNull())
                        {
                            r.MWDNoTOU = row.MWDNoTOU;
                        }
                        // The _ACCUM and _DMD columns are read from the hourly source rows and
                        // carried over unchanged. FillHourlySummaryRow does not set them, so they
                        // hold whatever the month database row already had.
                        if (!row.IsImpMaxMWh_ACCUMNull())
                        {
                            r.ImpMaxMWh_ACCUM = row.ImpMaxMWh_ACCUM;
                        }
                        if (!row.IsExpMaxMWh_ACCUMNull())
                        {
                            r.ExpMaxMWh_ACCUM = row.ExpMaxMWh_ACCUM;
                        }
                        if (!row.IsImpOnMWh_ACCUMNull())
                        {
                            r.ImpOnMWh_ACCUM = row.ImpOnMWh_ACCUM;
                        }
                        if (!row.IsExpOnMWh_ACCUMNull())
                        {
                            r.ExpOnMWh_ACCUM = row.ExpOnMWh_ACCUM;
                        }
                        if (!row.IsImpMidMWh_ACCUMNull())
                        {
                            r.ImpMidMWh_ACCUM = row.ImpMidMWh_ACCUM;
                        }
                        if (!row.IsExpMidMWh_ACCUMNull())
                        {
                            r.ExpMidMWh_ACCUM = row.ExpMidMWh_ACCUM;
                        }
                        if (!row.IsImpOffMWh_ACCUMNull())
                        {
                            r.ImpOffMWh_ACCUM = row.ImpOffMWh_ACCUM;
                        }
                        if (!row.IsExpOffMWh_ACCUMNull())
                        {
                            r.ExpOffMWh_ACCUM = row.ExpOffMWh_ACCUM;
                        }
                        if (!row.IsMaxMWD_DMDNull())
                        {
                            r.MaxMWD_DMD = row.MaxMWD_DMD;
                        }
                        if (!row.IsOnMWD_DMDNull())
                        {
                            r.OnMWD_DMD = row.OnMWD_DMD;
                        }
                        if (!row.IsOffMWD_DMDNull())
                        {
                            r.OffMWD_DMD = row.OffMWD_DMD;
                        }
                        if (!row.IsMVarDNull())
                        {
                            r.MVarD = row.MVarD;
                        }
                        if (!row.IsIncrementalCostNull())
                        {
                            r.IncrementalCost = row.IncrementalCost;
                        }
                        if (!row.IsMaxDemandCostNull())
                        {
                            r.MaxDemandCost = row.MaxDemandCost;
                        }
                        if (!row.IsOnDemandCostNull())
                        {
                            r.OnDemandCost = row.OnDemandCost;
                        }
                        if (!row.IsOffDemandCostNull())
                        {
                            r.OffDemandCost = row.OffDemandCost;
                        }
                        if (!row.IsDailyBaseCostNull())
                        {
                            r.DailyBaseCost = row.DailyBaseCost;
                        }
                        if (!row.IsImpWheelingCostNull())
                        {
                            r.ImpWheelingCost = row.ImpWheelingCost;
                        }
                        if (!row.IsExpWheelingCostNull())
                        {
                            r.ExpWheelingCost = row.ExpWheelingCost;
                        }
                        if (!row.IsMvarDCostNull())
                        {
                            r.MvarDCost = row.MvarDCost;
                        }
                        if (!row.IsImpPFCostNull())
                        {
                            r.ImpPFCost = row.ImpPFCost;
                        }
                        if (!row.IsExpPFCostNull())
                        {
                            r.ExpPFCost = row.ExpPFCost;
                        }
                        if (!row.IsFuelCostNull())
                        {
                            r.FuelCost = row.FuelCost;
                        }
                        if (!row.IsTariffCostNull())
                        {
                            r.TariffCost = row.TariffCost;
                        }
                        if (!row.IsImpMWhCostNull())
                        {
                            r.ImpMWhCost = row.ImpMWhCost;
                        }
                        if (!row.IsExpMWhCostNull())
                        {
                            r.ExpMWhCost = row.ExpMWhCost;
                        }
                        if (!row.IsImpUD1CostNull())
                        {
                            r.ImpUD1Cost = row.ImpUD1Cost;
                        }
                        if (!row.IsExpUD1CostNull())
                        {
                            r.ExpUD1Cost = row.ExpUD1Cost;
                        }
                        if (!row.IsUD2CostNull())
                        {
                            r.UD2Cost = row.UD2Cost;
                        }
                        if (!row.IsUD3CostNull())
                        {
                            r.UD3Cost = row.UD3Cost;
                        }
                        if (!row.IsHourlyAdderCostNull())
                        {
                            r.HourlyAdderCost = row.HourlyAdderCost;
                        }
                        // Schedule type, model and the UD_VA columns are likewise copied only when
                        // present.
                        if (!row.IsScheduleTypeNull())
                        {
                            r.ScheduleType = row.ScheduleType;
                        }
                        if (!row.IsScheduleModelNull())
                        {
                            r.ScheduleModel = row.ScheduleModel;
                        }
                        if (!row.IsUD_VA1Null())
                        {
                            r.UD_VA1 = row.UD_VA1;
                        }
                        if (!row.IsUD_VA2Null())
                        {
                            r.UD_VA2 = row.UD_VA2;
                        }
                        if (!row.IsUD_VA3Null())
                        {
                            r.UD_VA3 = row.UD_VA3;
                        }
                        if (!row.IsUD_VA4Null())
                        {
                            r.UD_VA4 = row.UD_VA4;
                        }
                        if (!row.IsUD_VA5Null())
                        {
                            r.UD_VA5 = row.UD_VA5;
                        }
                        r.EndEdit();
                    }
                }
                ya.Update(table);
            }
            else
            {
                // The insert branch performs the same copy as the update above, plus the
                // ElementID, ScheduleName and AtTime keys.
                foreach (EAHourlySummaryRow row in tbs)
                {
                    EAYearlySummaryRow r = table.NewEAHourlySummaryRow();
                    r.BeginEdit();

                    r.ElementID = row.ElementID;
                    r.ScheduleName = row.ScheduleName;
                    if (!row.IsMeterNameNull())
                    {
                        r.MeterName = row.MeterName;
                    }
                    r.MType = row.MType;
                    r.AtTime = row.AtTime;
                    if (!row.IsSeasonNull())
                    {
                        r.Season = row.Season;
                    }
                    if (!row.IsTOUNull())
                    {
                        r.TOU = row.TOU;
                    }
                    if (!row.IsAreaNull())
                    {
                        r.Area = row.Area;
                    }
                    if (!row.IsZoneNull())
                    {
                        r.Zone = row.Zone;
                    }
                    if (!row.IsRegionNull())
                    {
                        r.Region = row.Region;
                    }
                    if (!row.IsQualityNull())
                    {
                        r.Quality = row.Quality;
                    }
                    if (!row.IsImpMWhTotalNull())
                    {
                        r.ImpMWhTotal = row.ImpMWhTotal;
                    }
                    if (!row.IsExpMWhTotalNull())
                    {
                        r.ExpMWhTotal = row.ExpMWhTotal;
                    }
                    if (!row.IsImpMaxMWhNull())
                    {
                        r.ImpMaxMWh = row.ImpMaxMWh;
                    }
                    if (!row.IsExpMaxMWhNull())
                    {
                        r.ExpMaxMWh = row.ExpMaxMWh;
                    }
                    if (!row.IsImpOnMWhNull())
                    {
                        r.ImpOnMWh = row.ImpOnMWh;
                    }
                    if (!row.IsExpOnMWhNull())
                    {
                        r.ExpOnMWh = row.ExpOnMWh;
                    }
                    if (!row.IsImpMidMWhNull())
                    {
                        r.ImpMidMWh = row.ImpMidMWh;
                    }
                    if (!row.IsExpMidMWhNull())
                    {
                        r.ExpMidMWh = row.ExpMidMWh;
                    }
                    if (!row.IsImpOffMWhNull())
                    {
                        r.ImpOffMWh = row.ImpOffMWh;
                    }
                    if (!row.IsExpOffMWhNull())
                    {
                        r.ExpOffMWh = row.ExpOffMWh;
                    }
                    if (!row.IsImpNoTOUNull())
                    {
                        r.ImpNoTOU = row.ImpNoTOU;
                    }
                    if (!row.IsExpNoTOUNull())
                    {
                        r.ExpNoTOU = row.ExpNoTOU;
                    }
                    if (!row.IsMaxMWDNull())
                    {
                        r.MaxMWD = row.MaxMWD;
                    }
                    if (!row.IsOnMWDNull())
                    {
                        r.OnMWD = row.OnMWD;
                    }
                    if (!row.IsOffMWDNull())
                    {
                        r.OffMWD = row.OffMWD;
                    }
                    if (!row.IsMWDNoTOUNull())
                    {
                        r.MWDNoTOU = row.MWDNoTOU;
                    }
                    if (!row.IsImpMaxMWh_ACCUMNull())
                    {
                        r.ImpMaxMWh_ACCUM = row.ImpMaxMWh_ACCUM;
                    }
                    if (!row.IsExpMaxMWh_ACCUMNull())
                    {
                        r.ExpMaxMWh_ACCUM = row.ExpMaxMWh_ACCUM;
                    }
                    if (!row.IsImpOnMWh_ACCUMNull())
                    {
                        r.ImpOnMWh_ACCUM = row.ImpOnMWh_ACCUM;
                    }
                    if (!row.IsExpOnMWh_ACCUMNull())
                    {
                        r.ExpOnMWh_ACCUM = row.ExpOnMWh_ACCUM;
                    }
                    if (!row.IsImpMidMWh_ACCUMNull())
                    {
                        r.ImpMidMWh_ACCUM = row.ImpMidMWh_ACCUM;
                    }
                    if (!row.IsExpMidMWh_ACCUMNull())
                    {
                        r.ExpMidMWh_ACCUM = row.ExpMidMWh_ACCUM;
                    }
                    if (!row.IsImpOffMWh_ACCUMNull())
                    {
                        r.ImpOffMWh_ACCUM = row.ImpOffMWh_ACCUM;
                    }
                    if (!row.IsExpOffMWh_ACCUMNull())
                    {
                        r.ExpOffMWh_ACCUM = row.ExpOffMWh_ACCUM;
                    }
                    if (!row.IsMaxMWD_DMDNull())
                    {
                        r.MaxMWD_DMD = row.MaxMWD_DMD;
                    }
                    if (!row.IsOnMWD_DMDNull())
                    {
                        r.OnMWD_DMD = row.OnMWD_DMD;
                    }
                    if (!row.IsOffMWD_DMDNull())
                    {
                        r.OffMWD_DMD = row.OffMWD_DMD;
                    }
                    if (!row.IsMVarDNull())
                    {
                        r.MVarD = row.MVarD;
                    }
                    if (!row.IsIncrementalCostNull())
                    {
                        r.IncrementalCost = row.IncrementalCost;
                    }
                    if (!row.IsMaxDemandCostNull())
                    {
                        r.MaxDemandCost = row.MaxDemandCost;
                    }
                    if (!row.IsOnDemandCostNull())
                    {
                        r.OnDemandCost = row.OnDemandCost;
                    }
                    if (!row.IsOffDemandCostNull())
                    {
                        r.OffDemandCost = row.OffDemandCost;
                    }
                    if (!row.IsDailyBaseCostNull())
                    {
                        r.DailyBaseCost = row.DailyBaseCost;
                    }
                    if (!row.IsImpWheelingCostNull())
                    {
                        r.ImpWheelingCost = row.ImpWheelingCost;
                    }
                    if (!row.IsExpWheelingCostNull())
                    {
                        r.ExpWheelingCost = row.ExpWheelingCost;
                    }
                    if (!row.IsMvarDCostNull())
                    {
                        r.MvarDCost = row.MvarDCost;
                    }
                    if (!row.IsImpPFCostNull())
                    {
                        r.ImpPFCost = row.ImpPFCost;
                    }
                    if (!row.IsExpPFCostNull())
                    {
                        r.ExpPFCost = row.ExpPFCost;
                    }
                    if (!row.IsFuelCostNull())
                    {
                        r.FuelCost = row.FuelCost;
                    }
                    if (!row.IsTariffCostNull())
                    {
                        r.TariffCost = row.TariffCost;
                    }
                    if (!row.IsImpMWhCostNull())
                    {
                        r.ImpMWhCost = row.ImpMWhCost;
                    }
                    if (!row.IsExpMWhCostNull())
                    {
                        r.ExpMWhCost = row.ExpMWhCost;
                    }
                    if (!row.IsImpUD1CostNull())
                    {
                        r.ImpUD1Cost = row.ImpUD1Cost;
                    }
                    if (!row.IsExpUD1CostNull())
                    {
                        r.ExpUD1Cost = row.ExpUD1Cost;
                    }
                    if (!row.IsUD2CostNull())
                    {
                        r.UD2Cost = row.UD2Cost;
                    }
                    if (!row.IsUD3CostNull())
                    {
                        r.UD3Cost = row.UD3Cost;
                    }
                    if (!row.IsHourlyAdderCostNull())
                    {
                        r.HourlyAdderCost = row.HourlyAdderCost;
                    }
                    if (!row.IsScheduleTypeNull())
                    {
                        r.ScheduleType = row.ScheduleType;
                    }
                    if (!row.IsScheduleModelNull())
                    {
                        r.ScheduleModel = row.ScheduleModel;
                    }
                    if (!row.IsUD_VA1Null())
                    {
                        r.UD_VA1 = row.UD_VA1;
                    }
                    if (!row.IsUD_VA2Null())
                    {
                        r.UD_VA2 = row.UD_VA2;
                    }
                    if (!row.IsUD_VA3Null())
                    {
                        r.UD_VA3 = row.UD_VA3;
                    }
                    if (!row.IsUD_VA4Null())
                    {
                        r.UD_VA4 = row.UD_VA4;
                    }
                    if (!row.IsUD_VA5Null())
                    {
                        r.UD_VA5 = row.UD_VA5;
                    }
                    r.EndEdit();
                    table.AddEAHourlySummaryRow(r);
                }
                // n, the value Update returns, is only logged.
                int n = ya.Update(table);
                m_eaLog.Msg = String.Format("number of month total row is {0} to update into {1} return {2}", table.Count, dbName, n);
            }
        }
        /// <summary>
        /// Folds GetData(3) rows from a month database into map per trimmed element id, using
        /// InitDailySumup for the first row and DailyTotalUp for the rest. The month is the cycle's
        /// local month shifted by adj, so -1 reads the previous month's database and 1 reads the
        /// next.
        /// </summary>
        private void DailyHourlyCollection(Dictionary<string, EASumup> map, int adj)
        {
            DateTime lt = m_datetime.ToLocalTime();
            // AddMonths clamps the day to the target month's length, which does not affect the
            // year and month used here. Example: local day 31 with adj 1 lands in the next month
            // on its last day.
            DateTime cur = adj == 0 ? lt : lt.AddMonths(adj);
            string mnDBName = String.Format("ETMonthAvg{0}{1}", cur.Year, cur.Month);
            m_eaLog.Msg = String.Format("Look up this month archive {0} based on local {1}", mnDBName, cur);
            // The adapter is positioned on m_datetime, while the database name comes from the
            // shifted month.
            EAHourlySummaryTableAdapter mt = new EAHourlySummaryTableAdapter(m_datetime, mnDBName, m_cs);
            EAHourlySummaryDataTable ta = null;
            try
            {
                ta = mt.GetData(3);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Fail to get EAHourlySummary table from {1} database", ex.Message, mnDBName);
                return;
            }
            if (ta.Count < 1)
            {
                m_eaLog.Msg = String.Format("No entry in {0} database", mnDBName);
                return;
            }
            foreach (EAHourlySummaryRow r in ta)
            {
                EASumup ts = null;
                string key = r.ElementID.Trim();
                if (map.ContainsKey(key))
                {
                    map.TryGetValue(key, out ts);
                }
                if (ts == null)
                {
                    ts = EASumup.InitDailySumup(r);
                    map.Add(key, ts);
                }
                else
                {
                    ts.DailyTotalUp(r);
                    map[key] = ts;
                }
            }
        }
        /// <summary>
        /// Builds or refreshes the day-total rows in the yearly database for the cycle's local day.
        /// Entries come from the current month database and, on the first and last local day of a
        /// month, from the neighbouring month's database as well. Existing rows from GetData(0)
        /// whose trimmed element id is in the map are refilled; with none, one row per entry is
        /// created at local midnight converted to UTC.
        /// </summary>
        private void DailyTotal()
        {
            DateTime caltm = m_datetime.ToLocalTime();

            Dictionary<string, EASumup> map = new Dictionary<string, EASumup>();
            DailyHourlyCollection(map, 0);

            // Day 1 adds the previous month's database; the last day of a month adds the next
            // month's.
            if (caltm.Day == 1)
            {
                DailyHourlyCollection(map, -1);
            }
            else if (caltm.Day >= 28)
            {
                // The last-day test accepts day 31 in any month, day 30 only in the four 30-day
                // months, and in February day 29 of a leap year or day 28 otherwise. Example: day
                // 28 of February in a non-leap year also reads the next month's database, while
                // day 30 of a 31-day month reads nothing extra.
                if (caltm.Day == 31)
                {
                    DailyHourlyCollection(map, 1);
                }
                else if (caltm.Month == 4 || caltm.Month == 6 || caltm.Month == 9 || caltm.Month == 11)
                {
                    if (caltm.Day == 30)
                    {
                        DailyHourlyCollection(map, 1);
                    }
                }
                else if (caltm.Month == 2)
                {
                    if (DateTime.IsLeapYear(caltm.Year))
                    {
                        if (caltm.Day == 29)
                        {
                            DailyHourlyCollection(map, 1);
                        }
                    }
                    else
                    {
                        if (caltm.Day == 28)
                        {
                            DailyHourlyCollection(map, 1);
                        }
                    }
                }
            }

            if (map.Count < 1)
            {
                m_eaLog.Msg = "No hourly collection for total for daily";
                return;
            }

            // The yearly database and the row stamp use the local calendar year and day, and the
            // stamp is converted to UTC.
            string dbName = String.Format("ETAvg{0}", caltm.Year);
            DateTime loclm = new DateTime(caltm.Year, caltm.Month, caltm.Day, 0, 0, 0, DateTimeKind.Local);
            DateTime atTime = loclm.ToUniversalTime();

            EAYearlySummaryTableAdapter ya = null;
            try
            {
                ya = new EAYearlySummaryTableAdapter(m_datetime, dbName, m_cs);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Failed to open {1} database for dailyTotal", ex.Message, dbName);
            }
            if (ya == null)
            {
                return;
            }
            EAYearlySummaryDataTable summaryTab = null;
            try
            {
                summaryTab = ya.GetData(0);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Fail to get EAHourlySummary table 2 from {1} database", ex.Message, dbName);
                return;
            }
            // As in MonthlyTotal, map entries without a matching row are not added once any row
            // exists.
            if (summaryTab.Count > 0)
            {
                m_eaLog.Msg = String.Format("number of daily total row is {0} to update", summaryTab.Count);
                foreach (EAYearlySummaryRow r in summaryTab)
                {
                    string key = r.ElementID.Trim();
                    EASumup ts = null;
                    if (map.TryGetValue(key, out ts))
                    {
                        r.BeginEdit();
                        FillHourlySummaryRow(r, ts);
                        r.EndEdit();
                    }
                }
                ya.Update(summaryTab);
            }
            else
            {
                List<EASumup> list = new List<EASumup>(map.Values);
                m_eaLog.Msg = String.Format("need to create daily total row {0}", list.Count);
                foreach (EASumup ts in list)
                {
                    EAYearlySummaryRow r = summaryTab.NewEAHourlySummaryRow();
                    r.BeginEdit();
                    r.ElementID = ts.ElementID;
                    r.ScheduleName = ts.ScheduleName;
                    r.MType = ts.MType;
                    r.AtTime = atTime;
                    r.Zone = ts.Zone;
                    r.Area = ts.Area;
                    r.Region = ts.Region;
                    if (String.IsNullOrEmpty(ts.MeterName))
                    {
                        r.SetMeterNameNull();
                    }
                    else
                    {
                        r.MeterName = ts.MeterName;
                    }
                    r.Season = ts.Season;
                    FillHourlySummaryRow(r, ts);
                    r.EndEdit();
                    summaryTab.AddEAHourlySummaryRow(r);
                }
                ya.Update(summaryTab);
            }

            m_eaLog.Msg = "end of DailyTotal";
        }

        /// <summary>
        /// Folds GetData(4) rows into map per trimmed element id with InitWeeklySumup and
        /// WeeklyTotalUp. The month database comes from m_datetime shifted by adj months, and the
        /// adapter is positioned on the week start in UTC.
        /// </summary>
        private void WeeklyHourlyCollection(Dictionary<string, EASumup> map, int adj)
        {
            DateTime lt = m_datetime;
            DateTime cur = adj == 0 ? lt : lt.AddMonths(adj);
            string mnDBName = String.Format("ETMonthAvg{0}{1}", cur.Year, cur.Month);
            m_eaLog.Msg = String.Format("Look up this month archive {0} based on local {1}", mnDBName, cur);
            EAHourlySummaryTableAdapter mt = new EAHourlySummaryTableAdapter(m_beginWeek.ToUniversalTime(), mnDBName, m_cs);
            EAHourlySummaryDataTable ta = null;
            try
            {
                ta = mt.GetData(4);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Fail to get EAHourlySummary table from {1} database", ex.Message, mnDBName);
                return;
            }
            if (ta.Count < 1)
            {
                m_eaLog.Msg = String.Format("No entry in {0} database", mnDBName);
                return;
            }
            foreach (EAHourlySummaryRow r in ta)
            {
                EASumup ts = null;
                string key = r.ElementID.Trim();
                if (map.ContainsKey(key))
                {
                    map.TryGetValue(key, out ts);
                }
                if (ts == null)
                {
                    ts = EASumup.InitWeeklySumup(r);
                    map.Add(key, ts);
                }
                else
                {
                    ts.WeeklyTotalUp(r);
                    map[key] = ts;
                }
            }
        }
        /// <summary>
        /// Builds or refreshes week-total rows in the yearly database of the week start's year,
        /// stamped with the week start in UTC. If the week began in a different month from the
        /// cycle's local month, the previous month's database is read as well. Example: a week that
        /// began on the 29th, read on the 2nd of the next month, takes rows from both month
        /// databases.
        /// </summary>
        private void WeeklyTotal()
        {
            DateTime caltm = m_datetime.ToLocalTime();

            Dictionary<string, EASumup> map = new Dictionary<string, EASumup>();
            WeeklyHourlyCollection(map, 0);
            if (m_beginWeek.Month != caltm.Month)
            {
                WeeklyHourlyCollection(map, -1);
            }

            if (map.Count < 1)
            {
                m_eaLog.Msg = "No hourly collection for total for weekly";
                return;
            }

            string dbName = String.Format("ETAvg{0}", m_beginWeek.Year);
            DateTime atTime = m_beginWeek.ToUniversalTime();

            EAYearlySummaryTableAdapter ya = null;
            try
            {
                ya = new EAYearlySummaryTableAdapter(atTime, dbName, m_cs);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Failed to open {1} database for WeeklyTotal", ex.Message, dbName);
            }
            if (ya == null)
            {
                return;
            }
            EAYearlySummaryDataTable summaryTab = null;
            try
            {
                summaryTab = ya.GetData(1);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Fail to get EAHourlySummary table 2 from {1} database", ex.Message, dbName);
                return;
            }
            // Existing rows are refilled only for element ids in the map; if GetData(1) returns
            // none, one row per entry is created.
            if (summaryTab.Count > 0)
            {
                m_eaLog.Msg = String.Format("number of daily total row is {0} to update", summaryTab.Count);
                foreach (EAYearlySummaryRow r in summaryTab)
                {
                    string key = r.ElementID.Trim();
                    EASumup ts = null;
                    if (map.TryGetValue(key, out ts))
                    {
                        r.BeginEdit();
                        FillHourlySummaryRow(r, ts);
                        r.EndEdit();
                    }
                }
                ya.Update(summaryTab);
            }
            else
            {
                List<EASumup> list = new List<EASumup>(map.Values);
                m_eaLog.Msg = String.Format("need to create week total row {0}", list.Count);
                foreach (EASumup ts in list)
                {
                    EAYearlySummaryRow r = summaryTab.NewEAHourlySummaryRow();
                    r.BeginEdit();
                    r.ElementID = ts.ElementID;
                    r.ScheduleName = ts.ScheduleName;
                    r.MType = ts.MType;
                    r.AtTime = atTime;
                    r.Zone = ts.Zone;
                    r.Area = ts.Area;
                    r.Region = ts.Region;
                    if (String.IsNullOrEmpty(ts.MeterName))
                    {
                        r.SetMeterNameNull();
                    }
                    else
                    {
                        r.MeterName = ts.MeterName;
                    }
                    r.Season = ts.Season;
                    FillHourlySummaryRow(r, ts);
                    r.EndEdit();
                    summaryTab.AddEAHourlySummaryRow(r);
                }
                ya.Update(summaryTab);
            }
            m_eaLog.Msg = "end of weeklyTotal";
        }

        /// <summary>
        /// Folds GetData(4) rows of the yearly database into map with InitYearlySumup and
        /// YearlyTotalUp. The database is named after the year of the fiscal year's last second,
        /// and the adapter is positioned on the fiscal year start in UTC.
        /// </summary>
        private void YearlyHourlyCollection(Dictionary<string, EASumup> map, int adj)
        {
            DateTime cur = m_fiscalYear;
            // One year minus one second gives the last instant of the fiscal year. Example: a
            // fiscal year starting at local midnight on the first day of month 4 ends at 23:59:59
            // on the last day of month 3 of the following year, and that year names the database.
            DateTime end = cur.AddYears(1);
            end = end.AddSeconds(-1);
            string mnDBName = String.Format("ETAvg{0}", end.Year);
            m_eaLog.Msg = String.Format("Look up this year archive {0} based on local end year {1}", mnDBName, end);
            EAYearlySummaryTableAdapter mt = new EAYearlySummaryTableAdapter(cur.ToUniversalTime(), mnDBName, m_cs);
            EAYearlySummaryDataTable ta = null;
            try
            {
                ta = mt.GetData(4);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Fail to get EAHourlySummary table from {1} database", ex.Message, mnDBName);
                return;
            }
            if (ta.Count < 1)
            {
                m_eaLog.Msg = String.Format("No entry in {0} database", mnDBName);
                return;
            }
            foreach (EAYearlySummaryRow r in ta)
            {
                EASumup ts = null;
                string key = r.ElementID.Trim();
                if (map.ContainsKey(key))
                {
                    map.TryGetValue(key, out ts);
                }
                if (ts == null)
                {
                    ts = EASumup.InitYearlySumup(r);
                    map.Add(key, ts);
                }
                else
                {
                    ts.YearlyTotalUp(r);
                    map[key] = ts;
                }
            }
        }

        /// <summary>
        /// Builds or refreshes the fiscal-year total rows in the yearly database of the year the
        /// fiscal year ends, stamped with local midnight of its last day converted to UTC. Existing
        /// rows from GetData(3) are refilled for element ids in the map; with none, one row per
        /// entry is created.
        /// </summary>
        private void YearlyTotal()
        {
            DateTime end = m_fiscalYear.AddYears(1);
            end = end.AddSeconds(-1);

            Dictionary<string, EASumup> map = new Dictionary<string, EASumup>();
            YearlyHourlyCollection(map, 0);

            if (map.Count < 1)
            {
                m_eaLog.Msg = "No monthly collection for total of yearly";
                return;
            }

            string dbName = String.Format("ETAvg{0}", end.Year);
            DateTime locend = new DateTime(end.Year, end.Month, end.Day, 0, 0, 0, DateTimeKind.Local);
            DateTime ut = locend.ToUniversalTime();

            EAYearlySummaryTableAdapter ya = null;
            try
            {
                ya = new EAYearlySummaryTableAdapter(ut, dbName, m_cs);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Failed to open {1} database for YearlyTotal", ex.Message, dbName);
            }
            if (ya == null)
            {
                return;
            }
            EAYearlySummaryDataTable summaryTab = null;
            try
            {
                summaryTab = ya.GetData(3);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Fail to get EAHourlySummary table 2 from {1} database", ex.Message, dbName);
                return;
            }
            if (summaryTab.Count > 0)
            {
                m_eaLog.Msg = String.Format("number of yearly total row is {0} to update", summaryTab.Count);
                foreach (EAYearlySummaryRow r in summaryTab)
                {
                    string key = r.ElementID.Trim();
                    EASumup ts = null;
                    if (map.TryGetValue(key, out ts))
                    {
                        r.BeginEdit();
                        FillHourlySummaryRow(r, ts);
                        r.EndEdit();
                    }
                }
                ya.Update(summaryTab);
            }
            else
            {
                List<EASumup> list = new List<EASumup>(map.Values);
                m_eaLog.Msg = String.Format("need to create week total row {0}", list.Count);
                foreach (EASumup ts in list)
                {
                    EAYearlySummaryRow r = summaryTab.NewEAHourlySummaryRow();
                    r.BeginEdit();
                    r.ElementID = ts.ElementID;
                    r.ScheduleName = ts.ScheduleName;
                    r.MType = ts.MType;
                    r.AtTime = ut;
                    r.Zone = ts.Zone;
                    r.Area = ts.Area;
                    r.Region = ts.Region;
                    if (String.IsNullOrEmpty(ts.MeterName))
                    {
                        r.SetMeterNameNull();
                    }
                    else
                    {
                        r.MeterName = ts.MeterName;
                    }
                    r.Season = ts.Season;
                    FillHourlySummaryRow(r, ts);
                    r.EndEdit();
                    summaryTab.AddEAHourlySummaryRow(r);
                }
                ya.Update(summaryTab);
            }
            m_eaLog.Msg = "end of YearlyTotal";
        }
        /// <summary>
        /// Writes this cycle's snapshot: one EASummary row per element id and schedule name for
        /// each filtered meter with an element id, refilled from scratch every cycle. For each
        /// meter it rebuilds schedules and tariffs, runs EACalulation, then copies the meter
        /// readings and each schedule's computed costs onto the row. impTotal and expTotal receive
        /// each meter's starting register values for InitMonthlyTotal. It returns false, saving
        /// nothing and leaving m_counter unchanged, if the adapter or table can't be obtained or a
        /// row lookup or add throws.
        /// </summary>
        private bool UpdateSnapshot(List<MM_STRUCT> mms, Dictionary<string, float> impTotal,
            Dictionary<string, float> expTotal)
        {
            m_eaLog.Msg = "Begin UpdateSnapshot";

            EASummaryTableAdapter s = null;

            try
            {
                s = new EASummaryTableAdapter(m_datetime, m_cs);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ UpdateSnapshot failed to get adaper", ex.Message);
            }

            if (s == null)
            {
                return false;
            }

            EASummaryDataTable table = null;

            try
            {
                table = s.GetData(0);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ UpdateSnapshot failed to GetData(0)", ex.Message);
            }
            if (table == null)
            {
                return false;
            }
            // At the start of an accumulation window the five collections passed to DoCalc start
            // empty.
            if (m_counter == 0)
            {
                m_tariffMWh.Clear();
                m_tariffDirect.Clear();
                m_WheelingMWh.Clear();
                m_WheelingDirect.Clear();
                m_Tariffs.Clear();
            }
            foreach (MM_STRUCT mm in mms)
            {
                m_eaLog.Msg = String.Format("lookup meter '{0}'", mm.componentName);

                // Meters with an empty element id produce no rows.
                if (mm.elementID != "")
                {
                    FillSchedules(mm);
                    // A fresh calculator is built per meter from the cycle time and m_counter. If
                    // DoCalc throws, the error is logged and the rows are still written from
                    // whatever the schedules hold.
                    EACalulation eac = new EACalulation(m_datetime, m_counter);
                    try
                    {
                        eac.DoCalc(mm, m_tariffMWh, m_tariffDirect, m_WheelingMWh, m_WheelingDirect, m_Tariffs);
                    }
                    catch (Exception ex)
                    {
                        m_eaLog.Err = String.Format("{0} @ Oops cost calc throw exception!", ex.Message);
                    }
                    foreach (SCHEDULE_STRUCT ss in mm.schedules)
                    {
                        EASummaryRow row = null;
                        bool isNew = false;
                        try
                        {
                            // A lookup that throws aborts the whole snapshot, so rows already
                            // prepared in this cycle are not saved.
                            row = table.FindByElementIDScheduleName(mm.elementID, ss.name);
                        }
                        catch (Exception ex)
                        {
                            m_eaLog.Err = String.Format("{0} @ Failed to FindByElementIDScheduleName", ex.Message);
                            return false;
                        }
                        // New rows get their keys and the adapter's Period. Existing rows are
                        // wiped with ResetAllToNull, so no value from the previous cycle survives
                        // unless it is set again below.
                        if (row == null)
                        {
                            isNew = true;
                            row = table.NewEASummaryRow();
                            row.BeginEdit();
                            row.ElementID = mm.elementID;

                            row.ScheduleName = ss.name;
                            row.Period = s.Period;
                        }
                        else
                        {
                            row.BeginEdit();
                            row.ResetAllToNull();
                        }

                        row.MType = mm.mtype;
                        // UpdateSnapshotScheduleSum sums only rows carrying this same period
                        // stamp.
                        row.AtTime = OpConManager.GetCurrentDateTimePeriod(m_datetime, 0);
                        row.MeterName = mm.componentName;
                        row.Area = mm.area;
                        row.Zone = mm.zone;
                        row.Region = mm.region;
                        // For fuel schedules the schedule's quality bits are added arithmetically
                        // to the meter's, not OR-ed.
                        if (ss.content == ScheduleContentType.Fuel)
                        {
                            row.Quality = mm.quality + ss.quality;
                        }
                        else
                        {
                            row.Quality = mm.quality;
                        }
                        row.Season = m_seasonName;
                        // Init plus difference gives the current register reading, because
                        // RunEATariff sets mwh_import_init to the stored value and mwh_import to
                        // the new reading minus it. Example: stored 1000.0 and reading 1012.5 give
                        // init 1000.0, difference 12.5 and ImpMWhTotal 1012.5.
                        if (mm.IsMWh_ImportGood())
                        {
                            row.ImpMWhTotal = mm.mwh_import_init + mm.mwh_import;
                        }
                        // The starting value is recorded even when the import reading is not good.
                        // It is rewritten with the same value for each further schedule of the
                        // meter.
                        if (impTotal.ContainsKey(mm.componentName))
                        {
                            impTotal[mm.componentName] = mm.mwh_import_init;
                        }
                        else
                        {
                            impTotal.Add(mm.componentName, mm.mwh_import_init);
                        }
                        if (mm.IsMWh_ExportGood())
                        {
                            row.ExpMWhTotal = mm.mwh_export_init + mm.mwh_export;
                        }
                        if (expTotal.ContainsKey(mm.componentName))
                        {
                            expTotal[mm.componentName] = mm.mwh_export_init;
                        }
                        else
                        {
                            expTotal.Add(mm.componentName, mm.mwh_export_init);
                        }
                        // GetTOU decides which column group receives the schedule's values. 0
                        // fills the Max columns with MaxMWD, 1 the On columns with OnMWD, 2 the
                        // Mid columns with OffMWD, 3 the Off columns with OffMWD, and any other
                        // value the NoTOU columns with MWDNoTOU.
                        Int16 tou = mm.GetTOU(ss);
                        row.TOU = tou;
                        if (tou == 0)
                        {
                            if (!ss.eaCost.IsImpMWhNull())
                            {
                                row.ImpMaxMWh = ss.eaCost.ImpMWh;
                            }
                            if (!ss.eaCost.IsExpMWhNull())
                            {
                                row.ExpMaxMWh = ss.eaCost.ExpMWh;
                            }
                            if (!ss.eaCost.IsMaxMWDNull())
                            {
                                row.MaxMWD = ss.eaCost.MaxMWD;
                            }
                        }
                        else if (tou == 1)
                        {
                            if (!ss.eaCost.IsImpMWhNull())
                            {
                                row.ImpOnMWh = ss.eaCost.ImpMWh;
                            }
                            if (!ss.eaCost.IsExpMWhNull())
                            {
                                row.ExpOnMWh = ss.eaCost.ExpMWh;
                            }
                            if (!ss.eaCost.IsOnMWDNull())
                            {
                                row.OnMWD = ss.eaCost.OnMWD;
                            }
                        }
                        else if (tou == 2)
                        {
                            if (!ss.eaCost.IsImpMWhNull())
                            {
                                row.ImpMidMWh = ss.eaCost.ImpMWh;
                            }
                            if (!ss.eaCost.IsExpMWhNull())
                            {
                                row.ExpMidMWh = ss.eaCost.ExpMWh;
                            }
                            if (!ss.eaCost.IsOffMWDNull())
                            {
                                row.OffMWD = ss.eaCost.OffMWD;
                            }
                        }
                        else if (tou == 3)
                        {
                            if (!ss.eaCost.IsImpMWhNull())
                            {
                                row.ImpOffMWh = ss.eaCost.ImpMWh;
                            }
                            if (!ss.eaCost.IsExpMWhNull())
                            {
                                row.ExpOffMWh = ss.eaCost.ExpMWh;
                            }
                            if (!ss.eaCost.IsOffMWDNull())
                            {
                                row.OffMWD = ss.eaCost.OffMWD;
                            }
                        }
                        else
                        {
                            if (!ss.eaCost.IsImpMWhNull())
                            {
                                row.ImpNoTOU = ss.eaCost.ImpMWh;
                            }
                            if (!ss.eaCost.IsExpMWhNull())
                            {
                                row.ExpNoTOU = ss.eaCost.ExpMWh;
                            }
                            if (!ss.eaCost.IsMWDNoTOUNull())
                            {
                                row.MWDNoTOU = ss.eaCost.MWDNoTOU;
                            }
                        }

                        // MVarD, the C0 and C1 values and the costs below are written only when
                        // set, so after the reset anything unset stays null.
                        if (mm.IsMvardGood())
                        {
                            row.MVarD = mm.mvard;
                        }
                        if (!ss.eaCost.IsC0PlusNull())
                        {
                            row.C0Plus = ss.eaCost.C0Plus;
                        }
                        if (!ss.eaCost.IsC0MinusNull())
                        {
                            row.C0Minus = ss.eaCost.C0Minus;
                        }
                        if (!ss.eaCost.IsC1PlusNull())
                        {
                            row.C1Plus = ss.eaCost.C1Plus;
                        }
                        if (!ss.eaCost.IsC1MinusNull())
                        {
                            row.C1Minus = ss.eaCost.C1Minus;
                        }
                        if (!ss.eaCost.IsIncrementalCostNull())
                        {
                            row.IncrementalCost = ss.eaCost.IncrementalCost;
                        }
                        if (!ss.eaCost.IsImpMWhCostNull())
                        {
                            row.ImpMWhCost = ss.eaCost.ImpMWhCost;
                        }
                        if (!ss.eaCost.IsExpMWhCostNull())
                        {
                            row.ExpMWhCost = ss.eaCost.ExpMWhCost;
                        }
                        if (!ss.eaCost.IsMaxDemandCostNull())
                        {
                            row.MaxDemandCost = ss.eaCost.MaxDemandCost;
                        }
                        if (!ss.eaCost.IsOnDemandCostNull())
                        {
                            row.OnDemandCost = ss.eaCost.OnDemandCost;
                        }
                        if (!ss.eaCost.IsOffDemandCostNull())
                        {
                            row.OffDemandCost = ss.eaCost.OffDemandCost;
                        }
                        if (!ss.eaCost.IsDailyBaseCostNull())
                        {
                            row.DailyBaseCost = ss.eaCost.DailyBaseCost;
                        }
                        if (!ss.eaCost.IsImpWheelingCostNull())
                        {
                            row.ImpWheelingCost = ss.eaCost.ImpWheelingCost;
                        }
                        if (!ss.eaCost.IsExpWheelingCostNull())
                        {
                            row.ExpWheelingCost = ss.eaCost.ExpWheelingCost;
                        }
                        if (!ss.eaCost.IsMvarDCostNull())
                        {
                            row.MvarDCost = ss.eaCost.MvarDCost;
                        }
                        if (!ss.eaCost.IsImpPFCostNull())
                        {
                            row.ImpPFCost = ss.eaCost.ImpPFCost;
                        }
                        if (!ss.eaCost.IsExpPFCostNull())
                        {
                            row.ExpPFCost = ss.eaCost.ExpPFCost;
                        }
                        if (!ss.eaCost.IsFuelCostNull())
                        {
                            row.FuelCost = ss.eaCost.FuelCost;
                        }
                        if (!ss.eaCost.IsTariffCostNull())
                        {
                            row.TariffCost = ss.eaCost.TariffCost;
                        }
                        if (!ss.eaCost.IsImpUD1CostNull())
                        {
                            row.ImpUD1Cost = ss.eaCost.ImpUD1Cost;
                        }
                        if (!ss.eaCost.IsExpUD1CostNull())
                        {
                            row.ExpUD1Cost = ss.eaCost.ExpUD1Cost;
                        }
                        if (!ss.eaCost.IsUD2CostNull())
                        {
                            row.UD2Cost = ss.eaCost.UD2Cost;
                        }
                        if (!ss.eaCost.IsUD3CostNull())
                        {
                            row.UD3Cost = ss.eaCost.UD3Cost;
                        }
                        // HourlyAdderCost is written unconditionally from the schedule's
                        // HourlyAdder.
                        row.HourlyAdderCost = ss.HourlyAdder;

                        // An Unknown model or type leaves its column null after the reset.
                        if (ss.model != ScheduleModel.Unknown)
                        {
                            row.ScheduleModel = ss.model.ToString();
                        }
                        if (ss.type != ScheduleType.Unknown)
                        {
                            row.ScheduleType = ss.type.ToString();
                        }
                        row.EndEdit();
                        // New rows are attached only after EndEdit, and a failed add aborts the
                        // snapshot.
                        if (isNew)
                        {
                            try
                            {
                                table.AddEASummaryRow(row);
                            }
                            catch (Exception ex)
                            {
                                m_eaLog.Err = String.Format("{0} @ UpdateSnapshot failed to AddEASummaryRow", ex.Message);
                                return false;
                            }
                        }
                    }
                }
            }
            // All rows are saved in one Update, and m_counter advances only after it succeeds.
            try
            {
                s.Update(table);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ Failed to adapter.Update table", ex.Message);
                return false;
            }
            m_counter++;
            m_eaLog.Msg = "End UpdateSnapshot";
            return true;
        }
        /// <summary>
        /// Writes a "&lt;ScheduleSum&gt;" row per element id in mms, combining that element's
        /// snapshot rows of the current period. Rows already named "&lt;ScheduleSum&gt;" and rows
        /// with another AtTime are ignored. Demand selection works as in PrepareArchieveData but
        /// over the element's rows. The table is saved per element, and the first save failure
        /// returns false and leaves later elements unprocessed.
        /// </summary>
        private bool UpdateSnapshotScheduleSum(List<MM_STRUCT> mms)
        {
            // Distinct element ids; when several meters share one, the first meter's component
            // name is stored.
            Dictionary<string, string> elelist = new Dictionary<string, string>();
            foreach (MM_STRUCT mm in mms)
            {
                if (mm.elementID != "")
                {
                    if (!elelist.ContainsKey(mm.elementID))
                    {
                        elelist.Add(mm.elementID, mm.componentName);
                    }
                }
            }
            m_eaLog.Msg = "Begin UpdateSnapshotScheduleSum";
            EASummaryTableAdapter s = null;
            try
            {
                s = new EASummaryTableAdapter(m_datetime, m_cs);
            }
            catch (Exception ex)
            {
                m_eaLog.Err = String.Format("{0} @ UpdateSnapshotScheduleSum failed to opend EASummaryTableAdapter", ex.Message);
            }
            if (s == null)
            {
                return false;
            }
            bool isNew = false;
            foreach (string ele in elelist.Keys)
            {
                isNew = false;
                m_eaLog.Msg = String.Format("lookup ElementID '{0}'", ele);
                EASummaryDataTable table = null;
                try
                {
                    // A read failure is logged and the element is skipped.
                    table = s.GetDataPerDevice(ele);
                }
                catch (Exception ex)
                {
                    m_eaLog.Err = String.Format("{0} @ UpdateSnapshotScheduleSum failed to get GetDataPerDevice({1})", ex.Message, ele);
                }
                if (table == null)
                {
                    m_eaLog.Msg = String.Format("Failed to get table of ElementID {0}", ele);
                    continue;
                }
                EASumup e = null;
                // The period stamp UpdateSnapshot wrote, used to keep only this cycle's rows.
                DateTime retime = OpConManager.GetCurrentDateTimePeriod(m_datetime, 0);
                // The arrays are sized to the table so that index j follows the row position.
                // Skipped rows keep zeros and can never win the maximum below.
                float[,] demand = new float[table.Count, 3];
                float[,] totalmwd = new float[table.Count, 4];
                int j = 0;
                int i = 0;
                foreach (EASummaryRow r in table)
                {
                    demand[j, 0] = 0.0f;
                    demand[j, 1] = 0.0f;
                    demand[j, 2] = 0.0f;

                    totalmwd[j, 0] = 0.0f;
                    totalmwd[j, 1] = 0.0f;
                    totalmwd[j, 2] = 0.0f;
                    totalmwd[j, 3] = 0.0f;

                    string str = r.ScheduleName.Trim();
                    if (String.Compare(str, "<ScheduleSum>", true) == 0)
                    {
                        j++;
                        continue;
                    }
                    if (r.AtTime != retime)
                    {
                        j++;
                        continue;
                    }
                    // The first qualifying row seeds the sum. Each later row has its zone, area
                    // and region compared case-insensitively with the first row's, and a mismatch
                    // only produces a warning before AccumScheduleSummaryRow adds it.
                    if (e == null)
                    {
                        e = EASumup.InitEASumup(r);
                    }
                    else
                    {
                        // Assume that you have consistent metering mapping among schedule
                        // So, come up mismatches to warning if other meters
                        if (String.Compare(e.Zone, r.Zone, true) != 0)
                        {
                            m_eaLog.Warn = String.Format("schedule sum for {0} is going to sum up of Zone {1}.{2} from {3}.{4}",
                                e.ElementID, e.MeterName, e.Zone, r.MeterName, r.Zone);
                        }
                        if (String.Compare(e.Area, r.Area, true) != 0)
                        {
                            m_eaLog.Warn = String.Format("schedule sum for {0} is going to sum up of Area {1}.{2} from {3}.{4}",
                                e.ElementID, e.MeterName, e.Area, r.MeterName, r.Area);
                        }
                        if (String.Compare(e.Region, r.Region, true) != 0)
                        {
                            m_eaLog.Warn = String.Format("schedule sum for {0} is going to sum up of Region {1}.{2} from {3}.{4}",
                                       e.ElementID, e.MeterName, e.Region, r.MeterName, r.Region);
                        }
                        e.AccumScheduleSummaryRow(r);
                    }


                    if (!r.IsMaxDemandCostNull())
                    {
                        demand[j, 0] = (float)r.MaxDemandCost;
                    }
                    if (!r.IsOnDemandCostNull())
                    {
                        demand[j, 1] = (float)r.OnDemandCost;
                    }
                    if (!r.IsOffDemandCostNull())
                    {
                        demand[j, 2] = (float)r.OffDemandCost;
                    }

                    if (!r.IsMaxMWDNull())
                    {
                        totalmwd[j, 0] = (float)r.MaxMWD;
                    }
                    if (!r.IsOnMWDNull())
                    {
                        totalmwd[j, 1] = (float)r.OnMWD;
                    }
                    if (!r.IsOffMWDNull())
                    {
                        totalmwd[j, 2] = (float)r.OffMWD;
                    }
                    if (!r.IsMWDNoTOUNull())
                    {
                        totalmwd[j, 3] = (float)r.MWDNoTOU;
                    }

                    j++;

                }

                // e stays null when no row of this period exists, and then nothing is written for
                // the element.
                if (e != null)
                {
                    int mi = -1;
                    int tou = -1;
                    float max = 0.0f;
                    // Uses the same largest-positive-demand-cost rule as PrepareArchieveData,
                    // scanning columns first and rows within each column. Example: rows with
                    // MaxDemandCost 4 and OffDemandCost 9 give max 9, so only OffDemandCost 9 and
                    // that row's OffMWD are written.
                    for (j = 0; j < 3; j++)
                    {
                        for (i = 0; i < table.Count; i++)
                        {
                            if (demand[i, j] > max)
                            {
                                max = demand[i, j];
                                mi = i;
                                tou = j;
                            }
                        }
                    }

                    if (mi >= 0 && tou >= 0)
                    {
                        switch (tou)
                        {
                            case 0:
                                e.cost.MaxDemandCost = demand[mi, tou];
                                e.MaxMWD = totalmwd[mi, tou];
                                break;
                            case 1:
                                e.cost.OnDemandCost = demand[mi, tou];
                                e.OnMWD = totalmwd[mi, tou];
                                break;
                            case 2:
                                e.cost.OffDemandCost = demand[mi, tou];
                                e.OffMWD = totalmwd[mi, tou];
                                break;
                        }
                    }
                    else
                    {
                        // With no positive demand cost, the largest positive MWD value picks the
                        // single MWD field to set.
                        max = 0.0f;
                        for (j = 0; j < 4; j++)
                        {
                            for (i = 0; i < table.Count; i++)
                            {
                                if (totalmwd[i, j] > max)
                                {
                                    max = totalmwd[i, j];
                                    mi = i;
                                    tou = j;
                                }
                            }
                        }
                        if (mi >= 0 && tou >= 0)
                        {
                            switch (tou)
                            {
                                case 0:
                                    e.MaxMWD = totalmwd[mi, tou];
                                    break;
                                case 1:
                                    e.OnMWD = totalmwd[mi, tou];
                                    break;
                                case 2:
                                    e.OffMWD = totalmwd[mi, tou];
                                    break;
                                case 3:
                                    e.MWDNoTOU = totalmwd[mi, tou];
                                    break;
                            }
                        }
                    }

                    // Add to table

                    EASummaryRow row = null;

                    try
                    {
                        // A find that throws is logged and treated as no row, so a new sum row is
                        // created.
                        row = table.FindByElementIDScheduleName(ele, "<ScheduleSum>");
                    }
                    catch (Exception ex)
                    {
                        m_eaLog.Err = String.Format("{0} @ of {1}", ex.Message, ele);
                        row = null;
                    }

                    // The sum row's TOU is fixed at -99 and it is stamped with the current period,
                    // both when it is created and when it is reused.
                    if (row == null)
                    {
                        isNew = true;
                        row = table.NewEASummaryRow();
                        row.BeginEdit();
                        row.ElementID = ele;
                        row.ScheduleName = "<ScheduleSum>";
                        row.Period = s.Period;// okay for one day
                        if (String.IsNullOrEmpty(e.MeterName))
                        {
                            row.SetMeterNameNull();
                        }
                        else
                        {
                            row.MeterName = e.MeterName;
                        }
                        row.TOU = -99;
                        row.AtTime = retime;
                    }
                    else
                    {
                        row.BeginEdit();
                        row.ResetAllToNull();
                        row.TOU = -99;// TOU has no meaning here.
                        row.AtTime = retime;
                        if (String.IsNullOrEmpty(e.MeterName))
                        {
                            row.SetMeterNameNull();
                        }
                        else
                        {
                            row.MeterName = e.MeterName;
                        }
                    }

                    row.MType = e.MType;

                    row.Area = e.Area;
                    row.Zone = e.Zone;
                    row.Region = e.Region;

                    row.Quality = e.Quality;
                    row.Season = e.Season;


                    // Values are copied only when set on e. A reused row was reset to null first,
                    // so anything unset stays null.
                    if (!e.IsImpMWhTotalNull())
                    {
                        row.ImpMWhTotal = e.ImpMWhTotal;
                    }
                    if (!e.IsExpMWhTotalNull())
                    {
                        row.ExpMWhTotal = e.ExpMWhTotal;
                    }
                    if (!e.IsImpMaxMWhNull())
                    {
                        row.ImpMaxMWh = e.ImpMaxMWh;
                    }
                    if (!e.IsExpMaxMWhNull())
                    {
                        row.ExpMaxMWh = e.ExpMaxMWh;
                    }
                    if (!e.IsImpOnMWhNull())
                    {
                        row.ImpOnMWh = e.ImpOnMWh;
                    }
                    if (!e.IsExpOnMWhNull())
                    {
                        row.ExpOnMWh = e.ExpOnMWh;
                    }

                    if (!e.IsMaxMWDNull())
                    {
                        row.MaxMWD = e.MaxMWD;
                    }
                    if (!e.IsOnMWDNull())
                    {
                        row.OnMWD = e.OnMWD;
                    }
                    if (!e.IsOffMWDNull())
                    {
                        row.OffMWD = e.OffMWD;
                    }
                    if (!e.IsImpMidMWhNull())
                    {
                        row.ImpMidMWh = e.ImpMidMWh;
                    }
                    if (!e.IsExpMidMWhNull())
                    {
                        row.ExpMidMWh = e.ExpMidMWh;
                    }
                    if (!e.IsImpOffMWhNull())
                    {
                        row.ImpOffMWh = e.ImpOffMWh;
                    }
                    if (!e.IsExpOffMWhNull())
                    {
                        row.ExpOffMWh = e.ExpOffMWh;
                    }
                    if (!e.IsImpNoTOUNull())
                    {
                        row.ImpNoTOU = e.ImpNoTOU;
                    }
                    if (!e.IsExpNoTOUNull())
                    {
                        row.ExpNoTOU = e.ExpNoTOU;
                    }
                    if (!e.IsMWDNoTOUNull())
                    {
                        row.MWDNoTOU = e.MWDNoTOU;
                    }
                    if (!e.IsMVarDNull())
                    {
                        row.MVarD = e.MVarD;
                    }
                    if (!e.cost.IsIncrementalCostNull())
                    {
                        row.IncrementalCost = e.cost.IncrementalCost;
                    }
                    if (!e.cost.IsImpMWhCostNull())
                    {
                        row.ImpMWhCost = e.cost.ImpMWhCost;
                    }
                    if (!e.cost.IsExpMWhCostNull())
                    {
                        row.ExpMWhCost = e.cost.ExpMWhCost;
                    }
                    if (!e.cost.IsMaxDemandCostNull())
                    {
                        row.MaxDemandCost = e.cost.MaxDemandCost;
                    }
                    if (!e.cost.IsOnDemandCostNull())
                    {
                        row.OnDemandCost = e.cost.OnDemandCost;
                    }
                    if (!e.cost.IsOffDemandCostNull())
                    {
                        row.OffDemandCost = e.cost.OffDemandCost;
                    }
                    if (!e.cost.IsDailyBaseCostNull())
                    {
                        row.DailyBaseCost = e.cost.DailyBaseCost;
                    }
                    if (!e.cost.IsImpWheelingCostNull())
                    {
                        row.ImpWheelingCost = e.cost.ImpWheelingCost;
                    }
                    if (!e.cost.IsExpWheelingCostNull())
                    {
                        row.ExpWheelingCost = e.cost.ExpWheelingCost;
                    }
                    if (!e.cost.IsMvarDCostNull())
                    {
                        row.MvarDCost = e.cost.MvarDCost;
                    }
                    if (!e.cost.IsImpPFCostNull())
                    {
                        row.ImpPFCost = e.cost.ImpPFCost;
                    }
                    if (!e.cost.IsExpPFCostNull())
                    {
                        row.ExpPFCost = e.cost.ExpPFCost;
                    }
                    if (!e.cost.IsFuelCostNull())
                    {
                        row.FuelCost = e.cost.FuelCost;
                    }
                    if (!e.cost.IsTariffCostNull())
                    {
                        row.TariffCost = e.cost.TariffCost;
                    }
                    if (!e.cost.IsImpUD1CostNull())
                    {
                        row.ImpUD1Cost = e.cost.ImpUD1Cost;
                    }
                    if (!e.cost.IsExpUD1CostNull())
                    {
                        row.ExpUD1Cost = e.cost.ExpUD1Cost;
                    }
                    if (!e.cost.IsUD2CostNull())
                    {
                        row.UD2Cost = e.cost.UD2Cost;
                    }
                    if (!e.cost.IsUD3CostNull())
                    {
                        row.UD3Cost = e.cost.UD3Cost;
                    }
                    if (!e.cost.IsHourlyAdderCostNull())
                    {
                        row.HourlyAdderCost = e.cost.HourlyAdderCost;
                    }

                    row.EndEdit();
                    if (isNew)
                    {
                        try
                        {
                            table.AddEASummaryRow(row);
                        }
                        catch (Exception ex)
                        {
                            m_eaLog.Err = String.Format("{0} @ UpdateSnapshotScheduleSum Failed to AddEASummaryRow", ex.Message);
                        }
                    }
                    // Each element's sum row is saved before the next element's table is read.
                    try
                    {
                        s.Update(table);
                    }
                    catch (Exception ex)
                    {
                        m_eaLog.Err = String.Format("{0} @ UpdateSnapshotScheduleSum Failed to adapter.Update table", ex.Message);
                        return false;
                    }
                }

            }

            return true;
        }
        /// <summary>
        /// Copies tag-row attributes into mm, but only into fields that are still empty, so the
        /// first tag processed for a component decides its type, element id and location. For type
        /// G meters without generator data it loads the generator change. GetMAZDescription writes
        /// the description columns onto the cached tag row before area, zone and region are read
        /// from it.
        /// </summary>
        private void LookupTagInfo(MM_STRUCT mm, TagsRow g)
        {
            string ele = g.ElementID.Trim();
            if (String.IsNullOrEmpty(mm.mtype))
            {
                mm.mtype = g.MType.Trim();
            }
            if (String.IsNullOrEmpty(mm.elementID))
            {
                mm.elementID = ele;
            }

            // Requiring mm.gen to be null limits the generator lookup to one success per meter
            // record. A missing change is a warning and an exception only a message; either way
            // gen stays null, so the meter's next tag tries again.
            if (mm.gen == null && String.Compare(mm.mtype, "G", true) == 0 && !String.IsNullOrEmpty(mm.elementID))
            {
                GeneratorChange chg = null;
                try
                {
                    chg = m_manger.GetGeneratorProjectChange(mm.elementID);
                    if (chg == null)
                    {
                        m_eaLog.Warn = String.Format("Don't see '{0}' in ProjectChange database", mm.elementID);
                    }
                    else
                    {
                        mm.gen = new GEN_FUEL_COST_STRUCT(chg);
                    }
                }
                catch (Exception ex)
                {
                    m_eaLog.Msg = String.Format("{0} @ Exception to get '{1}' generator", ex.Message, mm.elementID);
                }
            }
            GetMAZDescription(g);
            // Area, zone and region come from the description columns just filled, so they hold a
            // description where one exists and the bare code otherwise.
            if (String.IsNullOrEmpty(mm.area))
            {
                mm.area = g.MAreaDescription;
            }
            if (String.IsNullOrEmpty(mm.zone))
            {
                mm.zone = g.MZoneDescription;
            }
            if (String.IsNullOrEmpty(mm.region))
            {
                mm.region = g.MRegionDescription;
            }
        }
        /// <summary>
        /// Entry point for replaying a cycle from a tick count, which is read as UTC. It turns on
        /// m_debug for the rest of the instance's life, and the mnDBName argument is replaced by a
        /// name built from the cycle's local year and month.
        /// </summary>
        public bool SpeedEATariff(long tick, System.Collections.ArrayList tags, string mnDBName)
        {
            m_debug = true;
            DateTime curTime = new DateTime(tick, DateTimeKind.Utc);
            m_eaLog.Msg = String.Format("begin UpdateEATariff at {0}", curTime);
            // The cycle time is ten minutes before the given time; RunEATariff's log lines add the
            // ten minutes back.
            curTime = curTime.AddMinutes(-10);
            // From the second call onward, the previous cycle time is kept for LookupCalender's
            // month-crossing test. m_startTime moves to the new time while it is unset or when a
            // new window is starting.
            if (m_datetime != DateTime.MaxValue)
            {
                m_datetimeBk = m_datetime;
                if (m_startTime == DateTime.MaxValue)
                {
                    m_startTime = curTime;
                }
                else if (m_counter == 0)
                {
                    m_startTime = curTime;
                }
            }
            m_datetime = curTime;
            DateTime lt = m_datetime.ToLocalTime();
            // The caller's mnDBName is discarded; the new name uses the local year and month of
            // the shifted cycle time, without padding.
            mnDBName = String.Format("ETMonthAvg{0}{1}", lt.Year, lt.Month);

            return RunEATariff(tags, mnDBName);
        }

        /// <summary>
        /// Entry point for a cycle at a given time. ToLocalTime treats a DateTime of Unspecified
        /// kind as UTC and leaves a Local one unchanged, so cycTm's Kind decides which local hour
        /// and month the cycle falls in.
        /// </summary>
        public bool BatchEATariff(DateTime cycTm, System.Collections.ArrayList tags)
        {
            m_eaLog.Msg = String.Format("begin UpdateEATariff at {0}", cycTm);
            cycTm = cycTm.AddMinutes(-10);
            if (m_datetime != DateTime.MaxValue)
            {
                m_datetimeBk = m_datetime;
                if (m_startTime == DateTime.MaxValue)
                {
                    m_startTime = cycTm;
                }
                else if (m_counter == 0)
                {
                    m_startTime = cycTm;
                }
            }
            m_datetime = cycTm;
            DateTime lt = m_datetime.ToLocalTime();
            string mnDBName = String.Format("ETMonthAvg{0}{1}", lt.Year, lt.Month);

            return RunEATariff(tags, mnDBName);
        }

        /// <summary>
        /// Entry point for the live cycle, timed from DateTime.UtcNow. Its mnDBName argument is
        /// replaced the same way as in SpeedEATariff.
        /// </summary>
        public bool UpdateEATariff(System.Collections.ArrayList tags, string mnDBName)
        {
            DateTime curTime = DateTime.UtcNow;
            m_eaLog.Msg = String.Format("begin UpdateEATariff at {0} for previous 15 min period", curTime);
            curTime = curTime.AddMinutes(-10);
            if (m_datetime != DateTime.MaxValue)
            {
                m_datetimeBk = m_datetime;
                if (m_startTime == DateTime.MaxValue)
                {
                    m_startTime = curTime;
                }
                else if (m_counter == 0)
                {
                    m_startTime = curTime;
                }
            }
            m_datetime = curTime;
            DateTime lt = m_datetime.ToLocalTime();
            mnDBName = String.Format("ETMonthAvg{0}{1}", lt.Year, lt.Month);

            return RunEATariff(tags, mnDBName);
        }

        /// <summary>
        /// Returns the record for a component name, creating and registering one on first use, so
        /// all tags of one component within a cycle fill the same MM_STRUCT.
        /// </summary>
        static MM_STRUCT MeterFactory(string key, Dictionary<string, MM_STRUCT> mms)
        {
            MM_STRUCT mm = null;
            if (mms.ContainsKey(key))
            {
                mms.TryGetValue(key, out mm);
            }
            if (mm == null)
            {
                mm = new MM_STRUCT();
                mm.componentName = key;
                mms.Add(key, mm);
            }
            return mm;
        }

        /// <summary>
        /// Runs one cycle: it maps the tag batch onto meter records and baselines, then, except on
        /// the first run, performs the calendar lookup, the snapshot writes and every roll-up in
        /// order. The first run only records baselines and returns true. It returns false when no
        /// meter record is built, the calendar lookup fails, the snapshot fails or the archive list
        /// is empty; later roll-up outcomes do not change the result.
        /// </summary>
        private bool RunEATariff(System.Collections.ArrayList tags, string mnDBName)
        {
            DateTime lt = m_datetime.ToLocalTime();
            Dictionary<string, MM_STRUCT> mms = new Dictionary<string, MM_STRUCT>();
            int hr = Convert.ToInt32(EASummaryTableAdapter.GetHourSection(lt));

            bool init = false;
            // The first run is detected by m_tagsValMax still being null, and creating it here
            // marks every later run as a normal cycle.
            if (m_tagsValMax == null)
            {
                DateTime t = m_datetime.AddMinutes(10);
                init = true;
                m_tagsValMax = new Dictionary<Int16, double>();
                m_eaLog.Msg = String.Format("EA first start-up at local time {0}", t.ToLocalTime());
            }
            else
            {
                DateTime tt = m_datetime.AddMinutes(10);
                m_eaLog.Msg = String.Format("EA cycle at local time {0}", tt.ToLocalTime());
            }

            // Per-cycle maps start empty. A tag id, or a fuel-cost component, appearing twice in
            // one batch makes Dictionary.Add throw and ends the cycle with that exception.
            m_tagsVal.Clear();
            m_genFuelCost.Clear();
            foreach (MngEATAG t in tags)
            {

                // Tags without a Tags row are ignored entirely and are not placed in m_tagsVal.
                TagsRow r = GetTagsRow(t.tagID);
                if (r != null)
                {
                    string varname = r.VarName.Trim();
                    string mtype = r.MType.Trim();
                    string ckey = r.ComponentName.Trim();
                    // The two quality inputs are independent. il is false when the tag's section
                    // is above zero or m_debug is set, and a false il adds a MeterDataGoodBit; the
                    // tag's own quality flag, ola, adds a TagDataGoodBit.
                    bool il = false;
                    bool ola = t.quality;
                    if (t.section > 0)
                    {
                        il = false;
                    }
                    else if (m_debug)
                    {
                        il = false;
                    }
                    else
                    {
                        il = true;
                    }
                    m_tagsVal.Add(t.tagID, t);
                    // On the first run, import and export registers store eaValue0 as their
                    // baseline both per tag and per component, and every other tag stores eaValue.
                    // Matching is case-insensitive on either the variable name or the meter type.
                    if (String.Compare(varname, "oMWh_Import", true) == 0 || String.Compare(mtype, "MWHI", true) == 0)
                    {
                        if (init)
                        {
                            // it doesn't matter which one
                            m_tagsValMax.Add(t.tagID, t.eaValue0);
                            m_mwhImport[ckey] = t.eaValue0;
                        }
                    }
                    else if (String.Compare(varname, "oMWh_Export", true) == 0 || String.Compare(mtype, "MWHE", true) == 0)
                    {
                        if (init)
                        {
                            // it doesn't matter which one
                            m_tagsValMax.Add(t.tagID, t.eaValue0);
                            m_mwhExport[ckey] = t.eaValue0;
                        }
                    }
                    else
                    {
                        if (init)
                        {
                            m_tagsValMax.Add(t.tagID, t.eaValue);
                        }
                    }
                    // Normal cycles only. Tags whose row has no element id are skipped before the
                    // component filter is touched.
                    if (!init) // not first start up!
                    {
                        string elementID = r.ElementID.Trim();
                        if (!String.IsNullOrEmpty(elementID))
                        {
                            // This runs for every such tag, so a component joins the filter as
                            // soon as any one of its tags qualifies.
                            UpdateComponentFilter(varname, mtype, ckey);
                            MM_STRUCT mm = null;
                            if (String.Compare(varname, "oMWh_Import", true) == 0 || String.Compare(mtype, "MWHI", true) == 0)
                            {
                                mm = MeterFactory(ckey, mms);
                                if (!il)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.MeterDataGoodBit.MWH_IMPORT;
                                }
                                if (ola)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.TagDataGoodBit.MWH_IMPORT;
                                }
                                // vi is the previous stored value for this tag, or the current
                                // eaValue when none is stored, in which case it becomes the stored
                                // value. mwh_import is the new reading eaValue0 minus vi, and the
                                // stored value then moves to eaValue0. Example: stored 500.0 and
                                // eaValue0 503.25 give mwh_import_init 500.0, mwh_import 3.25, and
                                // 503.25 stored for the next cycle.
                                double vi = t.eaValue;
                                if (m_tagsValMax.ContainsKey(t.tagID))
                                {
                                    vi = m_tagsValMax[t.tagID];
                                }
                                else
                                {
                                    m_tagsValMax.Add(t.tagID, vi);// just for safe
                                }
                                mm.mwh_import_init = Convert.ToSingle(vi);

                                // At the start of a window the per-component baseline is reset to
                                // vi and copied into mwh_import_bkup; a component seen for the
                                // first time gets the baseline but no bkup this cycle. Later
                                // cycles only copy the stored baseline into bkup.
                                if (m_counter == 0)
                                {
                                    if (m_mwhImport.ContainsKey(ckey))
                                    {
                                        m_mwhImport[ckey] = vi;
                                        mm.mwh_import_bkup = Convert.ToSingle(m_mwhImport[ckey]);
                                    }
                                    else
                                    {
                                        m_mwhImport.Add(ckey, vi);
                                    }
                                }
                                else
                                {
                                    if (m_mwhImport.ContainsKey(ckey))
                                    {
                                        mm.mwh_import_bkup = Convert.ToSingle(m_mwhImport[ckey]);
                                    }
                                }
                                mm.mwh_import = Convert.ToSingle(t.eaValue0 - vi);
                                LookupTagInfo(mm, r);

                                // Updated last, after the difference has been taken from the old
                                // value.
                                m_tagsValMax[t.tagID] = t.eaValue0;

                                m_eaLog.Msg = String.Format("oMWh_Import {0} : init {1} diff {2} bkup {3}",
                                    ckey, mm.mwh_import_init, mm.mwh_import, mm.mwh_import_bkup);
                            }
                            else if (String.Compare(varname, "oMWh_Export", true) == 0 || String.Compare(mtype, "MWHE", true) == 0)
                            {
                                // Export registers follow the same steps as import, with the
                                // baseline and bkup kept in m_mwhExport.
                                mm = MeterFactory(ckey, mms);
                                if (!il)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.MeterDataGoodBit.MWH_EXPORT;
                                }
                                if (ola)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.TagDataGoodBit.MWH_EXPORT;
                                }
                                double vi = t.eaValue;
                                if (m_tagsValMax.ContainsKey(t.tagID))
                                {
                                    vi = m_tagsValMax[t.tagID];
                                }
                                else
                                {
                                    m_tagsValMax.Add(t.tagID, vi);// just for safe
                                }
                                mm.mwh_export_init = Convert.ToSingle(vi);

                                if (m_counter == 0)
                                {
                                    if (m_mwhExport.ContainsKey(ckey))
                                    {
                                        m_mwhExport[ckey] = vi;
                                        mm.mwh_export_bkup = Convert.ToSingle(m_mwhExport[ckey]);
                                    }
                                    else
                                    {
                                        m_mwhExport.Add(ckey, t.eaValue);
                                    }
                                }
                                else
                                {
                                    if (m_mwhExport.ContainsKey(ckey))
                                    {
                                        mm.mwh_export_bkup = Convert.ToSingle(m_mwhExport[ckey]);
                                    }
                                }
                                mm.mwh_export = Convert.ToSingle(t.eaValue0 - vi);
                                LookupTagInfo(mm, r);

                                m_tagsValMax[t.tagID] = t.eaValue0;

                                m_eaLog.Msg = String.Format("oMWh_Export {0} : init {1} diff {2} bkup {3}",
                                    ckey, mm.mwh_export_init, mm.mwh_export, mm.mwh_export_bkup);
                            }
                            else if (String.Compare(varname, "oMWD", true) == 0 || String.Compare(mtype, "MWD", true) == 0)
                            {
                                // The oMWD, oPFScanned, oMvarScanned, oMWScanned and oMvarD
                                // branches store the current eaValue on the meter and as the tag's
                                // latest value, without taking a difference.
                                mm = MeterFactory(ckey, mms);
                                if (!il)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.MeterDataGoodBit.MWD;
                                }
                                if (ola)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.TagDataGoodBit.MWD;
                                }
                                mm.mwd = Convert.ToSingle(t.eaValue);
                                LookupTagInfo(mm, r);
                                if (m_tagsValMax.ContainsKey(t.tagID))
                                {
                                    m_tagsValMax[t.tagID] = t.eaValue;
                                }
                                else
                                {
                                    m_tagsValMax.Add(t.tagID, t.eaValue);
                                }
                            }
                            else if (String.Compare(varname, "oPFScanned", true) == 0)
                            {
                                // Matched by variable name only, with no meter type alternative;
                                // the same holds for oMvarScanned and oMWScanned.
                                mm = MeterFactory(ckey, mms);
                                if (!il)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.MeterDataGoodBit.PF;
                                }
                                if (ola)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.TagDataGoodBit.PF;
                                }
                                mm.pf = Convert.ToSingle(t.eaValue);
                                LookupTagInfo(mm, r);
                                if (m_tagsValMax.ContainsKey(t.tagID))
                                {
                                    m_tagsValMax[t.tagID] = t.eaValue;
                                }
                                else
                                {
                                    m_tagsValMax.Add(t.tagID, t.eaValue);
                                }
                            }
                            else if (String.Compare(varname, "oMvarScanned", true) == 0)
                            {
                                mm = MeterFactory(ckey, mms);
                                if (!il)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.MeterDataGoodBit.MVAR;
                                }
                                if (ola)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.TagDataGoodBit.MVAR;
                                }
                                mm.mvar = Convert.ToSingle(t.eaValue);
                                LookupTagInfo(mm, r);
                                if (m_tagsValMax.ContainsKey(t.tagID))
                                {
                                    m_tagsValMax[t.tagID] = t.eaValue;
                                }
                                else
                                {
                                    m_tagsValMax.Add(t.tagID, t.eaValue);
                                }
                            }
                            else if (String.Compare(varname, "oMWScanned", true) == 0)
                            {
                                mm = MeterFactory(ckey, mms);
                                if (!il)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.MeterDataGoodBit.MW;
                                }
                                if (ola)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.TagDataGoodBit.MW;
                                }
                                mm.mw = Convert.ToSingle(t.eaValue);
                                LookupTagInfo(mm, r);
                                if (m_tagsValMax.ContainsKey(t.tagID))
                                {
                                    m_tagsValMax[t.tagID] = t.eaValue;
                                }
                                else
                                {
                                    m_tagsValMax.Add(t.tagID, t.eaValue);
                                }
                            }
                            else if (String.Compare(varname, "oMvarD", true) == 0 || String.Compare(mtype, "VARD", true) == 0)
                            {
                                mm = MeterFactory(ckey, mms);
                                if (!il)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.MeterDataGoodBit.MVARD;
                                }
                                if (ola)
                                {
                                    mm.quality = mm.quality | (int)EADictionary.TagDataGoodBit.MVARD;
                                }
                                mm.mvard = Convert.ToSingle(t.eaValue);
                                LookupTagInfo(mm, r);
                                if (m_tagsValMax.ContainsKey(t.tagID))
                                {
                                    m_tagsValMax[t.tagID] = t.eaValue;
                                }
                                else
                                {
                                    m_tagsValMax.Add(t.tagID, t.eaValue);
                                }
                            }
                            else if (String.Compare(varname, "oFuelCost", true) == 0 || String.Compare(mtype, "FC", true) == 0)
                            {
                                // Fuel cost tags feed m_genFuelCost instead of a meter record, so
                                // mm stays null and mms is not touched. The quality bits start
                                // from 0 and use the FuelCostDataGoodBit and TagDataGoodBit
                                // values.
                                FuelCostVal f = new FuelCostVal();
                                f.quality = 0;
                                if (!il)
                                {
                                    f.quality = f.quality | (int)EADictionary.FuelCostDataGoodBit.Cost;
                                }
                                if (ola)
                                {
                                    f.quality = f.quality | (int)EADictionary.TagDataGoodBit.Cost;
                                }
                                f.eaValue = t.eaValue;
                                m_genFuelCost.Add(ckey, f);
                                if (m_tagsValMax.ContainsKey(t.tagID))
                                {
                                    m_tagsValMax[t.tagID] = t.eaValue;
                                }
                                else
                                {
                                    m_tagsValMax.Add(t.tagID, t.eaValue);
                                }
                            }
                            else
                            {
                                // Any other variable name skips the rest of the loop body.
                                continue;
                            }

                            if (mm != null)
                            {
                                mms[ckey] = mm;
                            }
                        }
                    }
                }
            }

            // The first run does no calendar, database or snapshot work.
            if (init)// don't do anything on 1st start up!
            {
                return true;
            }

            // Reached when no tag produced a meter record this cycle.
            if (mms.Count < 1)
            {
                m_eaLog.Msg = "Return due to no collection";
                return false;
            }
            // The calendar has to come before the snapshot. FillTariffs needs the season and
            // holiday state, and a month-crossing reset of m_counter must happen before
            // UpdateSnapshot tests it.
            if (!LookupCalender())
            {
                m_eaLog.Msg = "Return due to fail to look up Calender";
                return false;
            }


            // UpdateSnapshot fills these with each meter's starting import and export values, and
            // InitMonthlyTotal reads them later.
            Dictionary<string, float> impTotal = new Dictionary<string, float>();
            Dictionary<string, float> expTotal = new Dictionary<string, float>();

            List<MM_STRUCT> list = FilterMeters(mms.Values);


            if (!UpdateSnapshot(list, impTotal, expTotal))
            {
                m_eaLog.Msg = "return due to UpdateSnapshot failed";
                return false;
            }

            // Its result is ignored, so a failure here does not stop the archive steps.
            UpdateSnapshotScheduleSum(list);
            // Reads back the snapshot rows just saved.
            List<EASumup> s = PrepareArchieveData();

            if (s == null)
            {
                m_eaLog.Msg = "return due to PrepareArchieveData failed";
                return false;
            }

            // The result is ignored. mnDBName is the name the entry point built from the local
            // cycle month.
            UpdateMonthlyArch(s, mnDBName);

            List<EASumup> sumList = new List<EASumup>();
            // The list overload fills sumList only when it creates month rows. Its returned table
            // goes to the yearly copy, which ignores null.
            EAHourlySummaryDataTable sumTable = MonthlyTotal(sumList);
            MonthlyTotal(sumTable);

            // do init 
            if (m_init)
            {
                m_eaLog.Msg = String.Format("InitMonthlyTotal will have init mwh imp {0} exp {1}", impTotal.Count, expTotal.Count);
                InitMonthlyTotal(sumList, impTotal, expTotal);
            }

            // Daily, weekly and yearly totals each read the archives again on their own, and none
            // of them affects the return value.
            DailyTotal();
            WeeklyTotal();

            YearlyTotal();

            return true;
        }
        /// <summary>
        /// Adds key to m_ComponentFilter when the variable name or meter type is in the fixed
        /// filter sets, or when an oMWScanned tag belongs to a type G meter. The Hashtable lookups
        /// and CompareTo here are case-sensitive, so names and types must match the listed spelling
        /// exactly.
        /// </summary>
        private void UpdateComponentFilter(string varName, string mType, string key)
        {
            if (
                 m_VarNameFilter.Contains(varName) ||
                 m_MTypeFilter.Contains(mType) ||
                 (varName.CompareTo("oMWScanned") == 0 && mType.CompareTo("G") == 0)
                 )
                if (!m_ComponentFilter.Contains(key))
                {
                    // Duplicates are skipped because Hashtable.Add throws on an existing key.
                    m_ComponentFilter.Add(key, key);
                }
        }
    }
}
