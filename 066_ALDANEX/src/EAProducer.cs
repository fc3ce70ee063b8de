/*
 * Turns archived tag samples into one summary value per tag for each 15-minute period and passes
 * the batch to OtiEnergyAcct.BatchEATariff. Run is the entry point; it fixes the first period on
 * its first call, unless SetStartTime has already done so. RunCycle reads the tag list, fetches
 * each tag's archive rows through GetArchData, and lets ProcessArchData pick an aggregation method
 * by variable name. The aggregation methods share m_lastPt, the last sample seen per tag, so a
 * sample carried over from one period covers the start of the next. Run restores that map if a
 * cycle fails and advances the period by 15 minutes only after a success.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ZentaRa;
using DordeVex;
using System.Configuration;
using TalvaNor;

namespace ALDANEX
{

    //
    // A simple util class to dump jobs logging
    //
    public interface MessageLog
    {
        /// <summary>
        /// EAProducer never calls these members itself; it hands the log object to EALogEntry and
        /// OtiEnergyAcct.
        /// </summary>
        void OutputMsg(string msg);

        bool IsTraceLog();
        string LogPath();
        int LogDays();

    };


    /// <summary>
    /// One archived sample of one tag. TAGID keys m_lastPt in EAProducer, and PtQuality decides
    /// through IsQualityOK whether the sample's value and duration count. EAPFMin and EAMaxDmd may
    /// rewrite FlValue in place before the sample is stored as the carried-over one.
    /// </summary>
    internal class OPCData
    {
        public short TAGID;
        public DateTime AtTime;
        public float FlValue;
        public UInt16 PtQuality;
        public float FlValuePrev;

        
        /// <summary>
        /// Bit layout of a 16-bit quality word. The low byte follows OPC quality coding (bits 6-7
        /// quality, bits 2-5 substatus, bits 0-1 limit), and the high byte holds PSMS flags.
        /// </summary>
        enum OPC_QALITY
        {
            OPC_QUALITY_MASK = 0xc0,
            OPC_STATUS_MASK = 0xfc,
            OPC_LIMIT_MASK = 0x03,

            // Quality field
            OPC_QUALITY_BAD = 0x00,
            OPC_QUALITY_UNCERTAIN = 0x40,
            OPC_QUALITY_GOOD = 0xc0,

            // Substatuses
            OPC_QUALITY_CONFIG_ERROR = 0x04,
            OPC_QUALITY_NOT_CONNECTED = 0x08,
            OPC_QUALITY_DEVICE_FAILURE = 0x0c,
            OPC_QUALITY_SENSOR_FAILURE = 0x10,
            OPC_QUALITY_LAST_KNOWN = 0x14,
            OPC_QUALITY_COMM_FAILURE = 0x18,
            OPC_QUALITY_OUT_OF_SERVICE = 0x1c,
            OPC_QUALITY_LAST_USABLE = 0x44,
            OPC_QUALITY_SENSOR_CAL = 0x50,
            OPC_QUALITY_EGU_EXCEEDED = 0x54,
            OPC_QUALITY_SUB_NORMAL = 0x58,
            OPC_QUALITY_LOCAL_OVERRIDE = 0xd8,

            // Limit field
            OPC_LIMIT_OK = 0x00,
            OPC_LIMIT_LOW = 0x01,
            OPC_LIMIT_HIGH = 0x02,
            OPC_LIMIT_CONST = 0x03,

            OPC_FLAG_MASK = 0xff,

            // Used by the server making a loop back estimate measurement
            PSMS_DATA_FLAG_MASK          = 0xff00,
            
            PSMS_BAD_MEASUREMENT          = 0x100,
            PSMS_DUMMY_MEASUREMENT        = 0x200,
            PSMS_CALC_MEASUREMENT         = 0x400,
            PSMS_PINNED_MEASUREMENT       = 0x800,

            // Send back to client when ILS is not ready
            PSMS_ILS_NOT_INITIALIZED      = 0x1000,

            /// <summary>
            /// Sum of two flags, 0x1000 + 0x100 = 0x1100, so both bits are set.
            /// </summary>
            PSMS_OUT_OF_SERVICE           = PSMS_ILS_NOT_INITIALIZED + PSMS_BAD_MEASUREMENT,

            };

		/// <summary>
		/// True when both quality bits of the low byte are set (good), when the status bits equal
		/// local override, or when the high byte is exactly calculated, pinned or dummy. A good low
		/// byte wins whatever the high byte holds, so 0x11C0 passes. High-byte flags must match
		/// exactly: 0x0440 passes as calculated, but 0x0640 (dummy plus calculated) with an
		/// uncertain low byte fails every test.
		/// </summary>
		public static bool IsQualityOK( ushort Quality )
		{
            return
                (Quality & Convert.ToUInt16(OPC_QALITY.OPC_QUALITY_MASK)) == (Convert.ToUInt16(OPC_QALITY.OPC_QUALITY_MASK)) ||
                (Quality & (Convert.ToUInt16(OPC_QALITY.OPC_STATUS_MASK))) == Convert.ToUInt16(OPC_QALITY.OPC_QUALITY_LOCAL_OVERRIDE) ||
                (Quality & (Convert.ToUInt16(OPC_QALITY.PSMS_DATA_FLAG_MASK))) == Convert.ToUInt16(OPC_QALITY.PSMS_CALC_MEASUREMENT) ||
                (Quality & (Convert.ToUInt16(OPC_QALITY.PSMS_DATA_FLAG_MASK))) == Convert.ToUInt16(OPC_QALITY.PSMS_PINNED_MEASUREMENT) ||
                (Quality & (Convert.ToUInt16(OPC_QALITY.PSMS_DATA_FLAG_MASK))) == Convert.ToUInt16(OPC_QALITY.PSMS_DUMMY_MEASUREMENT);
        }


		/// <summary>
		/// Applies the static check to this sample's PtQuality; the aggregation methods use it to
		/// decide whether a sample counts.
		/// </summary>
		public bool IsQualityOK()
		{
            return IsQualityOK(PtQuality);
		}

    };


    public class EAProducer
    {
        /// <summary>
        /// Setting Info on this wrapper is how every message in this class is logged.
        /// </summary>
        private EALogEntry m_eaLog;
        /// <summary>
        /// Start of the 15-minute period to process next. It holds initTime until SetStartTime or
        /// the first Run sets a real period. Run moves it forward 15 minutes only after a
        /// successful cycle, so a failed period is retried.
        /// </summary>
        private DateTime m_datetime;
        private TagsDataTable m_Tags;
        /// <summary>
        /// Threshold for the coverage percentage computed by the aggregation methods; the
        /// constructor overwrites this default with its qr argument.
        /// </summary>
        private Double m_Qrate = 20;     // accept 20% of the bad input.

        /// <summary>
        /// Obtained once in the constructor and used both for the tag list and for the daily
        /// archive tables.
        /// </summary>
        private ConnectionStringSettings m_cs;

        //
        //  keep last point entry one per each tag
        //  key - tag id, value - point itself
        Dictionary<short, OPCData> m_lastPt;
        /// <summary>
        /// Receives each period's batch in RunCycle. Its Initialization is called by whichever of
        /// SetStartTime or Run first finds m_datetime still at initTime, and Shutdown forwards to
        /// it.
        /// </summary>
        private OtiEnergyAcct m_myEA;

        /// <summary>
        /// Sentinel meaning no period has been chosen yet; SetStartTime and Run compare m_datetime
        /// against it by value.
        /// </summary>
        static DateTime initTime = new DateTime(2000, 1, 1, 0, 0, 0);


        /// <summary>
        /// The tag list is not read here; RunCycle loads it on first use.
        /// </summary>
        public EAProducer(float qr, MessageLog l)
        {
            m_eaLog = new EALogEntry(l);
            m_datetime = initTime;
            m_Qrate = Convert.ToDouble(qr);

			m_cs = DataConsistencyAccess.GetConnectionStringSettings(
                1, DATABASE_ENTITIES.ETSNAPSHOT, null);

            m_lastPt  = new Dictionary<short, OPCData>();

            m_myEA = new OtiEnergyAcct(l);

        }


        public void Shutdown()
        {
            if (m_myEA != null)
            {
                m_myEA.Shutdown();
            }
        }

        /// <summary>
        /// Lets a caller pick the first period before Run starts by mapping the UTC tick to its
        /// 15-minute period. It has no effect once a period is set, which means after the first
        /// SetStartTime or Run.
        /// </summary>
        public void SetStartTime(long tick)
        {
            if (m_datetime == initTime)
            {
                m_myEA.Initialization();

                DateTime dt = new DateTime(tick, DateTimeKind.Utc);
                m_datetime = OpConManager.GetCurrentDateTimePeriod(dt, (int)OpConDurations.CONTINUOUS_15_MINUTE);
            }
        }

        //
        //
        //
        private HistoryTagsDataTable GetArchData( short id )
        {
            HistoryTagsDataTable table = null;

            // ETArc20041126
            DateTime dtloc = m_datetime.ToLocalTime();
            // Archive tables are split per local calendar day, so the period's local date picks
            // the table. For a period near midnight UTC, that date can differ from the UTC date.
            string sTable = String.Format("ETArc{0}{1}{2}", dtloc.Year, dtloc.Month.ToString("00"), dtloc.Day.ToString("00"));

            try
            {
                HistoryTagsTableAdapter adapter = new HistoryTagsTableAdapter(sTable, m_cs);
                table = adapter.GetData(id, m_datetime);
                
            }
            catch (Exception exc)
            {
                m_eaLog.Info = String.Format("{0} @ failed to open {1}", exc.Message, sTable);
                // A null result makes RunCycle abandon the whole cycle, so the period is retried
                // on the next Run.
                return null;
            }

            return table;
        }
 
        // check for empty array
        // first one is a previous point then comes simple series
        // NOTE - for energy accounting, assume perfect frequency of values.
        private bool EALatest(System.Collections.ArrayList pts, MngEATAG tag)
		{
            // An empty sample list yields no entry for this tag.
            if (pts.Count < 1) return false;

            // Only the first sample's tag and time are used here, to measure the gap from the
            // period start.
            OPCData pmt = (OPCData)pts[0];

            double totalSec = 0.0;

            bool checkFlag = false;
            // If the sample carried over from the previous period was good, its value is taken as
            // holding from the period start until this period's first sample, so that gap counts
            // as covered time.
            if (m_lastPt.ContainsKey(pmt.TAGID))
            {
                OPCData pp = m_lastPt[pmt.TAGID];

                if (pp.IsQualityOK() == true)
                {
                    TimeSpan diff = pmt.AtTime - m_datetime;
                    totalSec += diff.TotalSeconds;

                    // eaValue ends up as the first good value in the window, starting with the
                    // carried-over one, while eaValue0 below ends up as the last good value.
                    tag.eaValue = pp.FlValue;
                    checkFlag = true;
                }
            }

            int icount = pts.Count;

            // A sentinel at the period end gives the last real sample a successor, so that
            // sample's duration runs to the end of the window. It is appended to the caller's
            // list, and only indices below the original count are visited as current samples.
            pmt = new OPCData();
            pmt.AtTime = m_datetime.AddMinutes(15);
            pts.Add(pmt);
            pmt = null;

            int i = 0;
            int j = 1;
            OPCData lastPt = null;

            // Each good sample contributes the time until the next sample, whatever the next
            // sample's quality; bad samples contribute nothing.
            while (i < icount)
            {
                OPCData cpt = (OPCData)pts[i];
                OPCData npt = (OPCData)pts[j];
                lastPt = cpt;
                if (cpt.IsQualityOK() == true)
                {
                    TimeSpan diff = npt.AtTime - cpt.AtTime;
                    double period = diff.TotalSeconds;
                    totalSec += period;

                    tag.eaValue0 = lastPt.FlValue;

                    if (checkFlag == false)
                    {
                        tag.eaValue = cpt.FlValue;
                        checkFlag = true;
                    }
                }
                i++;
                j++;
            }

            // The last real sample is stored whatever its quality. A bad one means the next
            // period's opening gap will not count as covered.
            if (lastPt != null)
            {
                if (m_lastPt.ContainsKey(lastPt.TAGID))
                {
                    m_lastPt[lastPt.TAGID] = lastPt;
                }
                else
                    m_lastPt.Add(lastPt.TAGID, lastPt);
            }

            // Dividing by 9 turns covered seconds into a percentage of the 900-second period, so
            // full coverage gives 100. Example: period 10:00-10:15, a good carried value of 5.0,
            // then samples at 10:03 (7.0, good) and 10:10 (8.0, bad). Covered time is 180 + 420 =
            // 600 s, so rv is about 66.7, eaValue is 5.0 and eaValue0 is 7.0.
            double rv = totalSec / 9.0;

            // With the default threshold of 20, at least 180 good seconds are needed for quality
            // to be true.
            tag.quality = (rv >= m_Qrate);

            return true;
        }

        // check for empty array
        // first one is a previous point then comes simple series
        // NOTE - for energy accounting, assume perfect frequency of values.
        private bool EAMax(System.Collections.ArrayList pts, MngEATAG tag)
        {
            if (pts.Count < 1) return false;

            OPCData pmt = (OPCData)pts[0];
            
            double totalSec = 0.0;

            // Unlike in EALatest, the carried-over sample adds only covered time here; its value
            // does not enter the maximum.
            if (m_lastPt.ContainsKey(pmt.TAGID))
            {
                OPCData pp = m_lastPt[pmt.TAGID];

                if (pp.IsQualityOK() == true)
                {
                    TimeSpan diff = pmt.AtTime - m_datetime;
                    totalSec += diff.TotalSeconds;
                }
            }

            int icount = pts.Count;

            pmt = new OPCData();
            pmt.AtTime = m_datetime.AddMinutes(15);
            pts.Add(pmt);
             pmt = null;

            int i = 0;
            int j = 1;
            OPCData lastPt = null;

            while (i < icount)
            {
                OPCData cpt = (OPCData)pts[i];
                OPCData npt = (OPCData)pts[j];
                lastPt = cpt;
                if (cpt.IsQualityOK() == true)
                {
                    TimeSpan diff = npt.AtTime - cpt.AtTime;
                    double period = diff.TotalSeconds;
                    totalSec += period;

                    // Running maximum of good values. It starts from whatever eaValue holds when
                    // ProcessArchData creates the entry, so the result is never below that
                    // starting value.
                    if (tag.eaValue < cpt.FlValue)
                    {
                        tag.eaValue = cpt.FlValue;
                    }
                }
                i++;
                j++;
            }

            // save the last point as previous one.
            if (lastPt != null)
            {
                if (m_lastPt.ContainsKey(lastPt.TAGID))
                {
                    m_lastPt[lastPt.TAGID] = lastPt;
                }
                else
                    m_lastPt.Add(lastPt.TAGID, lastPt);
            }

            double rv = totalSec / 9.0;

            tag.quality = (rv >= m_Qrate);

            return true;
        }

        // check for empty array
        // first one is a previous point then comes simple series
        // NOTE - for energy accounting, assume perfect frequency of values.
        private bool EAPFMin(System.Collections.ArrayList pts, MngEATAG tag)
        {
            if (pts.Count < 1) return false;

            OPCData pmt = (OPCData)pts[0];

            // The minimum search starts at 100, so the result never exceeds 100, and a window with
            // no good samples reports 100.
            tag.eaValue = 100;
            
            double totalSec = 0.0;

            if (m_lastPt.ContainsKey(pmt.TAGID))
            {
                OPCData pp = m_lastPt[pmt.TAGID];

                if (pp.IsQualityOK() == true)
                {
                    TimeSpan diff = pmt.AtTime - m_datetime;

                    totalSec += diff.TotalSeconds;
				}
			}

            // Negative values are treated as 100 so that they cannot become the minimum. The
            // change is made on the sample objects themselves, so the carried-over sample stored
            // below also keeps 100.
            foreach (OPCData p in pts)
			{
                if (p.FlValue < 0)
                    p.FlValue = 100;
            }
            

            int icount = pts.Count;

            pmt = new OPCData();
            pmt.AtTime = m_datetime.AddMinutes(15);
            pts.Add(pmt);
            pmt = null;

            int i = 0;
            int j = 1;
            OPCData lastPt = null;

            while (i < icount)
            {
                OPCData cpt = (OPCData)pts[i];
                OPCData npt = (OPCData)pts[j];
                lastPt = cpt;
                if (cpt.IsQualityOK() == true)
                {
                    TimeSpan diff = npt.AtTime - cpt.AtTime;
                    double period = diff.TotalSeconds;
                    totalSec += period;

                    if (tag.eaValue > cpt.FlValue)
                    {
                        tag.eaValue = cpt.FlValue;
                    }
                }
                i++;
                j++;
            }

            // save the last point as previous one.
            if (lastPt != null)
            {
                if (m_lastPt.ContainsKey(lastPt.TAGID))
                {
                    m_lastPt[lastPt.TAGID] = lastPt;
                }
                else
                    m_lastPt.Add(lastPt.TAGID, lastPt);
            }

            double rv = totalSec / 9.0;

            tag.quality = (rv >= m_Qrate);

            return true;
        }


        // Max of absolute value for demand calculation
        private bool EAMaxDmd(System.Collections.ArrayList pts, MngEATAG tag)
        {
            if (pts.Count < 1) return false;

            OPCData pmt = (OPCData)pts[0];

            double totalSec = 0.0;

            if (m_lastPt.ContainsKey(pmt.TAGID))
            {
                OPCData pp = m_lastPt[pmt.TAGID];

                if (pp.IsQualityOK() == true)
                {
                    TimeSpan diff = pmt.AtTime - m_datetime;

                    totalSec += diff.TotalSeconds;
				}
			}

            // Negative readings are replaced by their magnitude before the maximum is taken, so
            // -30 beats 20. The rewritten value is also what gets stored in m_lastPt.
            foreach( OPCData p in pts )
			{
                if (p.FlValue < 0)
                    p.FlValue = (p.FlValue * -1);
            }

            int icount = pts.Count;

            pmt = new OPCData();
            pmt.AtTime = m_datetime.AddMinutes(15);
            pts.Add(pmt);
            pmt = null;

            int i = 0;
            int j = 1;
            OPCData lastPt = null;

            while (i < icount)
            {
                OPCData cpt = (OPCData)pts[i];
                OPCData npt = (OPCData)pts[j];
                lastPt = cpt;
                if (cpt.IsQualityOK() == true)
                {
                    TimeSpan diff = npt.AtTime - cpt.AtTime;
                    double period = diff.TotalSeconds;

                    totalSec += period;

                    if (tag.eaValue < cpt.FlValue)
                    {
                        tag.eaValue = cpt.FlValue;
                    }
                }
                i++;
                j++;
            }

            // save the last point as previous one.
            if (lastPt != null)
            {
                if (m_lastPt.ContainsKey(lastPt.TAGID))
                {
                    m_lastPt[lastPt.TAGID] = lastPt;
                }
                else
                    m_lastPt.Add(lastPt.TAGID, lastPt);
            }

            double rv = totalSec / 9.0;

            tag.quality = (rv >= m_Qrate);

            return true;
        }


        // check for empty array
        // first one is a previous point then comes simple series
        // NOTE - for energy accounting, assume perfect frequency of values.
        private bool EACumulation(System.Collections.ArrayList pts, MngEATAG tag)
        {
            if (pts.Count < 1) return false;

            OPCData pmt = (OPCData)pts[0];
            
            double totalSec = 0.0;
            double totalEnergy = 0.0;

            if (m_lastPt.ContainsKey(pmt.TAGID))
            {
                OPCData pp = m_lastPt[pmt.TAGID];

                if (pp.IsQualityOK() == true)
                {
                    TimeSpan diff = pmt.AtTime - m_datetime;
                    totalSec += diff.TotalSeconds;
                    // The carried-over good value is weighted by the gap before the first sample,
                    // as if it had held until then.
                    totalEnergy += diff.TotalSeconds * pp.FlValue;
                }
            }

            pmt = null;

            int icount = pts.Count;

            pmt = new OPCData();
            pmt.AtTime = m_datetime.AddMinutes(15);
            pts.Add(pmt);
            pmt = null;

            int i = 0;
            int j = 1;
            OPCData lastPt = null;

            while (i < icount)
            {
                OPCData cpt = (OPCData)pts[i];
                OPCData npt = (OPCData)pts[j];
                lastPt = cpt;
                if (cpt.IsQualityOK() == true)
                {
                    TimeSpan diff = npt.AtTime - cpt.AtTime;
                    double period = diff.TotalSeconds;

                    totalSec += period;
                    // Time-weighted sum: each good value multiplied by the seconds until the next
                    // sample.
                    totalEnergy += (period * cpt.FlValue);
                }
                i++;
                j++;
            }

            // save the last point as previous one.
            if (lastPt != null)
            {
                if (m_lastPt.ContainsKey(lastPt.TAGID))
                {
                    m_lastPt[lastPt.TAGID] = lastPt;
                }
                else
                    m_lastPt.Add(lastPt.TAGID, lastPt);
            }

            // Example for a 10:00 period: a carried good 10 until 10:05, then a good 20 at 10:05
            // and a good 30 at 10:10. That gives 3000 + 6000 + 9000 = 18000 over 900 s, an average
            // of 20. With no covered time, eaValue is left as created and no division by zero
            // occurs.
            if (totalSec != 0)
            {
                // only energy - avarage power for power accounting
                tag.eaValue = totalEnergy/totalSec;
            }

            double rv = totalSec / 9.0;

            tag.quality = (rv >= m_Qrate);

            return true;
        }

        //
        //
        private Boolean ProcessArchData(short tagID, HistoryTagsDataTable table, string vname, System.Collections.ArrayList tags)
        {
            // One result entry for this tag. It is added to the shared list only when an
            // aggregation method succeeds, or when table is null.
            MngEATAG eaTag = new MngEATAG();
            eaTag.tagID = tagID;

            if (table == null)          // probably something wrong
            {
                tags.Add(eaTag);
                return false;
            }
			
            System.Collections.ArrayList pts = new System.Collections.ArrayList();

            // Rows are copied into OPCData samples in table order. Durations are taken between
            // consecutive entries, so the rows need to arrive in time order.
            foreach( HistoryTagsRow r in table )
            {
                OPCData dp = new OPCData();
                dp.TAGID = r.TAGID;
                dp.AtTime = r.AtTime;
                dp.FlValue = r.FlValue;
                dp.PtQuality = Convert.ToUInt16(r.PtQuality);
                dp.FlValuePrev = r.FlValuePrev;

                pts.Add(dp);
            }

            // Quarter of the hour in which the period starts: minutes 0-14 give 1, 15-29 give 2,
            // 30-44 give 3 and 45-59 give 4. For example, a period starting at 10:30 gets section
            // 3.
            int ii = m_datetime.Minute;
            int section = 0;
            if ((ii >= 0) && (ii < 15))
                section = 1;
            else if ((ii >= 15) && (ii < 30))
                section = 2;
            else if ((ii >= 30) && (ii < 45))
                section = 3;
            else if (ii >= 45)
                section = 4;

            // Names are compared case-insensitively. A name matching none of the branches leaves
            // rcd false, so the tag gets no entry.
            bool rcd = false;

            // proces list of raw data
            if (String.Compare(vname, "oMWh_Import", true) == 0)
            {
                rcd = EALatest(pts, eaTag);
            }
            else if (String.Compare(vname, "oMWh_Export", true) == 0)
            {
                rcd = EALatest(pts, eaTag);
            }
            else if (String.Compare(vname, "oMWD", true) == 0)
            {
                rcd = EAMaxDmd(pts, eaTag);
            }
            else if (String.Compare(vname, "oMWScanned", true) == 0)
            {
                rcd = EACumulation(pts, eaTag);
            }
            else if (String.Compare(vname, "oMvarScanned", true) == 0)
            {
                rcd = EAMax(pts, eaTag);
            }
            else if (String.Compare(vname, "oPFScanned", true) == 0)
            {
                rcd = EAPFMin(pts, eaTag);
            }
            else if (String.Compare(vname, "oMvarD", true) == 0)
            {
                rcd = EAMaxDmd(pts, eaTag);
            }
            else if (String.Compare(vname, "oFuelCost", true) == 0)
            {
                rcd = EACumulation(pts, eaTag);
            }

            if (rcd == true)
            {
                eaTag.hour = m_datetime.Hour;
                eaTag.section = section;

                tags.Add(eaTag);
            }

            // The result reflects the whole shared list, so entries from earlier tags make this
            // return true even when this tag added nothing.
            if (tags.Count > 0) return true;

            return false;
        }

        /// <summary>
        /// Returning false makes Run restore m_lastPt and retry the same period; span reports only
        /// the time spent in BatchEATariff.
        /// </summary>
        private Boolean RunCycle(out TimeSpan span)
        {
            // The tag list is loaded on the first cycle and reused afterwards. After a failed load
            // m_Tags stays null, so the next cycle tries again.
            if (m_Tags == null )
            {
                try
                {
                    TagsTableAdapter tadap = new TagsTableAdapter(m_cs);
                    m_Tags = tadap.GetData();
                }
                catch (Exception exc)
                {
                    m_eaLog.Info = String.Format( "{0} @ Failed to get Tags table!", exc.Message );
                   
                    m_Tags = null;
                    span = new TimeSpan(0);
                    return false;
                }
            }

            // An empty tag list counts as failure, so the period does not advance.
            if (m_Tags.Count < 1)
            {
                span = new TimeSpan(0);
                return false;
            }

            // interval time values
            System.Collections.ArrayList tags = new System.Collections.ArrayList();
			
            // foreach tag on the tag capabilities list
            foreach( TagsRow r in m_Tags )
            {
                HistoryTagsDataTable table = GetArchData(r.TAGID);
                // One unreadable archive aborts the cycle for all tags, so no batch is sent for
                // this period and Run retries it.
                if (table == null)
                {
                    span = new TimeSpan(0);
                    return false;
                }

                // A tag with no samples in this period is skipped and yields no entry.
                if (table.Count < 1 )
                {
                    continue;
                }

                // remap  variable names between G2000 and OPCON
                string k = r.MType;
                // MType codes override the configured variable name, and other tags use their
                // trimmed VarName. For example, MType "MWD " trims to MWD and selects the
                // maximum-demand path.
                k = k.Trim();

                string vname = r.VarName;
                if (String.Compare(k, "MWHI", true) == 0)
                {
                    vname = "oMWh_Import";
                }
                else if (String.Compare(k, "MWHE", true) == 0)
                {
                    vname = "oMWh_Export";
                }
                else if (String.Compare(k, "VARD", true) == 0)
                {
                    vname = "oMvarD";
                }
                else if (String.Compare(k, "MWD", true) == 0)
                {
                    vname = "oMWD";
                }
                else if (String.Compare(k, "FC", true) == 0)
                {
                    vname = "oFuelCost";
                }
                else
                {
                    vname = vname.Trim();
                }
						
                // created archived data from the raw point data
			    if (!ProcessArchData((short)r.TAGID, table, vname, tags))
                    m_eaLog.Info = String.Format("Failed to process {0}-{1}-{2}", r.TAGID, r.ComponentName.Trim(),r.ElementID.Trim());
            }

            // no need to call because it is empty
            if (tags.Count < 1)
            {
                // Nothing to send still counts as success, so the period advances.
                span = new TimeSpan(0);
                return true;
            }

            // The batch is stamped one minute after the end of the processed period.
            DateTime bgTime = m_datetime.AddMinutes(16);
            DateTime now = DateTime.Now;

            bool results = m_myEA.BatchEATariff( bgTime, tags );

            DateTime later = DateTime.Now;
            // Only the BatchEATariff call is timed.
            span = later - now;

            return results;
        }

        //
        public long Run()
        {
            // The current period matters only on the first call. Later calls process m_datetime,
            // which advances one period per successful call, so a backlog is worked off one period
            // at a time.
            System.DateTime dt = OpConManager.GetCurrentDateTimePeriod(DateTime.UtcNow, (int)OpConDurations.CONTINUOUS_15_MINUTE);

            if (m_datetime == initTime)
            {
                m_myEA.Initialization();

                m_datetime = dt;
            }

            DateTime localtime = m_datetime.ToLocalTime();
            m_eaLog.Info = String.Format("Process at UTC: {0}, Local: {1}", m_datetime, localtime);

            TimeSpan span = new TimeSpan();
            // Shallow copy of the carried-over samples, restored on failure so that the retried
            // period starts from the same carried values.
            Dictionary<short, OPCData> savedPts = new Dictionary<short, OPCData>(m_lastPt);
            try
            {
                if (!RunCycle(out span))
                {
                    m_lastPt = savedPts;
                    return 0;
                }
            }
            catch(Exception exc)
            {
                m_lastPt = savedPts;
                m_eaLog.Info = exc.Message;
                return 0;
            }

            m_eaLog.Info = String.Format("Total Cycle time : {0}", span );

            // advance to the next send time
            m_datetime = m_datetime.AddMinutes(15);
                           
            // On success the return is the tick count of the next period start; failure returns 0.
            long rv = Convert.ToInt64(m_datetime.Ticks);
            return rv;
        }


    }
}
