/*
 * Wraps a schedule row from the ITSchedules table and adds a viewpoint: one stored row can be read
 * from either element's side, because the reverse flag swaps MMID1 and MMID2, swaps Buy and Sell,
 * and negates POT. Rows come in through the DataRow constructor or ConvertToCacheForm, which
 * builds one Schedule per side of each row and indexes them by the viewing element. Update writes
 * the fields back into a row in stored order. UpdateDB, IsUnchangedUpdateTS and DeleteFromDB then
 * persist the change. The two content classes carry the XML in the Content column, and
 * ScheduleFilter selects schedules by status flags and date range.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Configuration;
using System.Globalization;
using System.Collections.Specialized;

namespace ZentaRa
{
    /// <summary>
    /// Holds the stored row orientation in m_MMID1/m_MMID2. The public MMID1, MMID2, Model and POT
    /// are relative to the viewpoint chosen through m_Reverse.
    /// </summary>
    public class Schedule : ScheduleContent, System.IComparable
    {
        public Schedule()
        {
        }

        /// <summary>
        /// Assigns the fields directly, so the IDs are taken in stored order whatever the
        /// orientation. The schedule stays invalid until it is built from a row or copied from a
        /// valid one.
        /// </summary>
        public Schedule(string _ScheduleID, string _MMID1, string _MMID2)
        {
            ScheduleID = _ScheduleID;
            m_MMID1 = _MMID1;
            m_MMID2 = _MMID2;
            m_Valid = false;
        }

        /// <summary>
        /// m_Reverse must be set before MMID1/MMID2 are assigned through the properties. The IDs
        /// are then taken from the viewpoint's side and stored swapped when reversed: with _Reverse
        /// true, _MMID1 "A" lands in m_MMID2.
        /// </summary>
        public Schedule(string _ScheduleID, string _MMID1, string _MMID2, bool _Reverse)
        {
            ScheduleID = _ScheduleID;
            m_Reverse = _Reverse;
            MMID1 = _MMID1;
            MMID2 = _MMID2;
            m_Valid = false;
        }

        /// <summary>
        /// Column values that are DBNull or of an unexpected type fall back to the SafeGet
        /// defaults: empty strings, the current UTC time for the dates, and New for Inactive.
        /// </summary>
        public Schedule(System.Data.DataRow Data, string ViewpointElement)
        {
            ScheduleID = SafeGetString(Data["ScheduleName"]);
            m_MMID1 = SafeGetString(Data["ElementID1"]);
            m_MMID2 = SafeGetString(Data["ElementID2"]);
            m_StartUTC = SafeGetDateTime(Data["StartUTC"]);
            m_EndUTC = SafeGetDateTime(Data["EndUTC"]);
            m_Inactive = SafeGetInactiveEnum(Data["Inactive"]);
            m_UpdatedTS = Data["UpdateTS"];
            m_OriginalData = Data;
            // An empty viewpoint keeps the stored orientation. Otherwise the schedule is reversed
            // only when the viewpoint matches ElementID2, so a viewpoint matching neither element
            // also stays unreversed.
            if (0 < ViewpointElement.Length)
            {
                m_Reverse = (m_MMID2 == ViewpointElement);
            }

            string Content = SafeGetString(Data["Content"]);
            // The Content XML fills the inherited content fields. This runs after m_Reverse is
            // set.
            ScheduleContent.GetContent(Content, this);
            // Only a schedule built from a database row starts out valid.
            m_Valid = true;
        }

        #region public methods
        /// <summary>
        /// Copies the identity, times and orientation, then the inherited content, and the valid
        /// flag last. m_OriginalData is not copied, so the target keeps its own row link.
        /// </summary>
        public void Copy(Schedule Other)
        {
            if (this != Other)    // Check for self-assignment
            {
                // copy the entire state of the other object
                m_MMID1 = Other.m_MMID1;
                m_ScheduleID = Other.m_ScheduleID;
                // m_Key is copied directly alongside m_ScheduleID rather than rebuilt through the
                // ScheduleID setter.
                m_Key = Other.m_Key;
                m_MMID2 = Other.m_MMID2;
                m_StartUTC = Other.m_StartUTC;
                m_EndUTC = Other.m_EndUTC;
                m_Inactive = Other.m_Inactive;
                m_UpdatedTS = Other.m_UpdatedTS;
                m_Reverse = Other.m_Reverse;
                base.Copy(Other);
                m_Valid = Other.m_Valid;
            }
        }

        /// <summary>
        /// Uses invariant-culture upper casing, so "abc" and "ABC" give the same key on every
        /// machine locale.
        /// </summary>
        public static string CreateKey(string ID)
        {
            return ID.ToUpper(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// DateTime ticks are 100 ns, so one second is 10,000,000 ticks.
        /// </summary>
        static long s_TicksPerSecond = 10000000;

        /// <summary>
        /// Reads the array least significant byte first. For {0x01, 0x02} the loop gives 2, then
        /// 2&lt;&lt;8 + 1 = 513. A null array, an empty array or one longer than 8 bytes yields 0.
        /// </summary>
        static internal Int64 BytesToInt64(byte[] Data)
        {
            Int64 result = 0;
            if (Data != null && 8 >= Data.Length)
            {
                for (int i = Data.Length - 1;
                     0 <= i;
                     --i)
                {
                    result <<= 8;
                    result += Data[i];
                }
            }
            return result;
        }

        /// <summary>
        /// Non-string values such as DBNull or null become an empty string. Strings are trimmed, so
        /// padded fixed-width columns compare cleanly.
        /// </summary>
        public static string SafeGetString(System.Object obj)
        {
            if (obj is String)
            {
                string Value = (String)obj;
                return Value.Trim();
            }
            else
            {
                return String.Empty;
            }
        }

        public static bool SafeGetBoolean(System.Object obj)
        {
            return (obj is bool) && (bool)obj;
        }

        /// <summary>
        /// Only a boxed short is converted. Any other type, including int or DBNull, is treated as
        /// New.
        /// </summary>
        public static InactiveType SafeGetInactiveEnum(System.Object obj)
        {
            if (obj is short)
            {
                return (InactiveType)(short)obj;
            }
            else
            {
                return InactiveType.New;
            }
        }

        /// <summary>
        /// A missing date becomes the current UTC time rather than a fixed sentinel.
        /// </summary>
        public static DateTime SafeGetDateTime(System.Object obj)
        {
            if (obj is DateTime)
            {
                return (DateTime)obj;
            }
            else
            {
                return DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Returns the next quarter-hour boundary in local time, strictly after now. At 10:07:42.5
        /// the ticks and seconds are dropped to get 10:07:00, then (7/15 % 4 + 1)*15 - 7 = 8
        /// minutes are added, giving 10:15. At exactly 10:45:00 it adds 15 minutes and returns
        /// 11:00.
        /// </summary>
        public static DateTime GetNextTimeTick()
        {
            DateTime Time = System.DateTime.Now;
            Time = Time.AddTicks(-(Time.Ticks % s_TicksPerSecond));
            Time = Time.AddSeconds(-Time.Second);
            Time = Time.AddMinutes(((Time.Minute / 15) % 4 + 1) * 15 - Time.Minute);
            return Time;
        }

        /// <summary>
        /// Returns null when the query fails, whereas GetScheduleNameKeys returns an empty
        /// collection, so callers must check for null here.
        /// </summary>
        public static StringCollection GetScheduleNames(InterchangeClient DBClient)
        {
            StringCollection result = null;
            DataTablePack dtp = new DataTablePack(DBClient.GetConnectionStringSettings(TalvaNor.DATABASE_ENTITIES.RALMERIX),
                                                  "Select [ScheduleName] from [ITSchedules]",
                                                  /* UpdateCommands= */ false);
            if (dtp.Fill() && dtp.dt.Rows != null)
            {
                result = new StringCollection();
                // Rows whose first column is not a string are skipped, and an exception on one row
                // does not stop the rest.
                foreach (DataRow dr in dtp.dt.Rows)
                {
                    try
                    {
                        Object obj0 = dr[0];
                        if (obj0 is String)
                        {
                            result.Add(obj0.ToString().Trim());
                        }
                    }
                    catch { }
                }
            }
            return result;
        }

        /// <summary>
        /// Same query as GetScheduleNames, but the names are trimmed and upper-cased for key
        /// comparison, and the result is never null.
        /// </summary>
        public static StringCollection GetScheduleNameKeys(InterchangeClient DBClient)
        {
            StringCollection result;
            result = result = new StringCollection();

            DataTablePack dtp = new DataTablePack(DBClient.GetConnectionStringSettings(TalvaNor.DATABASE_ENTITIES.RALMERIX),
                                                  "Select [ScheduleName] from [ITSchedules]",
                                                  /* UpdateCommands= */ false);

            if (dtp.Fill() && dtp.dt.Rows != null)
            {
                foreach (DataRow dr in dtp.dt.Rows)
                {
                    try
                    {
                        Object obj0 = dr[0];
                        if (obj0 is String)
                        {
                            result.Add(obj0.ToString().Trim().ToUpper());
                        }
                    }
                    catch { }
                }
            }
            return result;
        }

        public static DataTablePack GetSchedules(InterchangeClient DBClient,
                                                 String ElementID)
        {
            // Single quotes are doubled so the ID stays inside the SQL string literal. A null ID
            // is searched as an empty string.
            string SafeElementID = (ElementID ?? String.Empty).Replace("'", "''");
            DataTablePack dtp = new DataTablePack(DBClient.GetConnectionStringSettings(TalvaNor.DATABASE_ENTITIES.RALMERIX),
                                                  String.Format("Select * from [ITSchedules] where [ElementID1]='{0}' or [ElementID2]='{0}'", SafeElementID),
                                                  "ScheduleName");
            // A failed fill yields null rather than an empty pack.
            if (!dtp.Fill())
            {
                dtp = null;
            }
            return dtp;
        }

        /// <summary>
        /// Returns the number of rows deleted. It returns 0 when no connection settings are given
        /// or when execution fails, because ExecuteNonQuery catches the exception.
        /// </summary>
        public int DeleteFromDB(ConnectionStringSettings cs)
        {
            int iResult = 0;
            if (cs != null)
            {
                DbCommand cmd = GetDeleteSQLCommand(cs);
                iResult = ExecuteNonQuery(cmd, cs);
            }
            return iResult;
        }

        //
        // implementation details
        //
        private DbCommand GetDeleteSQLCommand(ConnectionStringSettings cs)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("DELETE FROM [RalmeRix].[dbo].[ITSchedules] WHERE [ScheduleName]=@ScheduleName ");
            // The command comes from the factory named by cs.ProviderName but receives an
            // SqlParameter, so that provider has to be the SQL Server client.
            DbProviderFactory factory = DbProviderFactories.GetFactory(cs.ProviderName);
            string sCmd = sb.ToString();
            DbCommand cmd = factory.CreateCommand();

            cmd.CommandText = sCmd;

            // The fixed-length NChar parameter is sized to the current ID length.
            SqlParameter prmName = new SqlParameter("@ScheduleName", System.Data.SqlDbType.NChar, m_ScheduleID.Length);
            prmName.Value = (Object)m_ScheduleID;
            cmd.Parameters.Add(prmName);

            return cmd;
        }

        /// <summary>
        /// Re-reads the stored UpdateTS for the row's ScheduleName and compares it with the value
        /// the row was loaded with. A true result means nobody changed the row since. Missing
        /// inputs or a row no longer in the table give false.
        /// </summary>
        public static bool IsUnchangedUpdateTS(DataTablePack dtp,
                                               DataRow Row)
        {
            if (null != dtp && null != dtp.css && null != Row)
            {
                String sqlcmd = String.Format("Select [UpdateTS] from [ITSchedules] where [ScheduleName]='{0}'",
                                              Convert.ToString(Row["ScheduleName"]).Replace("'", "''"));
                DataTable result = TalvaNor.DataConsistencyAccess.GetDataTable(dtp.css, sqlcmd);
                if (null != result &&
                    0 < result.Rows.Count)
                {
                    Int64 OldUpdateTS = SafeGet.Int64(Row["UpdateTS"]);
                    Int64 CurrentUpdateTS = SafeGet.Int64(result.Rows[0]["UpdateTS"]);
                    return (OldUpdateTS == CurrentUpdateTS);
                }
            }
            return false;
        }

        /// <summary>
        /// Does nothing and returns 0 unless the pack has an adapter. Otherwise it returns the
        /// count from BatchUpdateTable.
        /// </summary>
        public static int UpdateDB(ZentaRa.DataTablePack dtp)
        {
            int iResult = 0;
            if (null != dtp && null != dtp.adapter)
            {
                iResult = dtp.BatchUpdateTable();
            }
            return iResult;
        }

        /// <summary>
        /// Opens a fresh connection for each call, and the using block closes it. Any exception is
        /// traced and turned into 0, so a 0 result cannot tell a failure from no affected rows.
        /// </summary>
        private int ExecuteNonQuery(DbCommand c, ConnectionStringSettings cs)
        {
            int result = 0;
            if (cs != null)
            {
                try
                {
                    DbCommand cmd = c;
                    DbProviderFactory factory = DbProviderFactories.GetFactory(cs.ProviderName);
                    using (DbConnection con = factory.CreateConnection())
                    {
                        con.ConnectionString = cs.ConnectionString;
                        cmd.Connection = con;
                        con.Open();
                        result = cmd.ExecuteNonQuery();
                    }
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine("An exception occurred updating a schedule in SQL server.");
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                    result = 0;
                }
            }
            return result;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Any state other than New forces the schedule locked. The setter only changes the base
        /// flag, so setting false does not unlock a schedule that is no longer New.
        /// </summary>
        public override bool Locked
        {
            get
            {
                return (m_Inactive != InactiveType.New || base.Locked);
            }
            set
            {
                base.Locked = value;
            }
        }

        /// <summary>
        /// Reads and writes go to the stored field of the viewpoint's side: when reversed, MMID1
        /// maps to m_MMID2.
        /// </summary>
        public string MMID1
        {
            get
            {
                if (m_Reverse)
                {
                    return m_MMID2;
                }
                else
                {
                    return m_MMID1;
                }
            }
            set
            {
                if (m_Reverse)
                {
                    m_MMID2 = value;
                }
                else
                {
                    m_MMID1 = value;
                }
            }
        }

        public string ScheduleID
        {
            get { return m_ScheduleID; }
            // The setter keeps m_Key in step with the ID, so the ID should be changed through this
            // property.
            set
            {
                m_ScheduleID = value;
                m_Key = Schedule.CreateKey(m_ScheduleID);
            }
        }

        public string Key
        {
            get { return m_Key; }
        }

        public string MMID2
        {
            get
            {
                if (m_Reverse)
                {
                    return m_MMID1;
                }
                else
                {
                    return m_MMID2;
                }
            }
            set
            {
                if (m_Reverse)
                {
                    m_MMID1 = value;
                }
                else
                {
                    m_MMID2 = value;
                }
            }
        }

        public DateTime StartUTC
        {
            get { return m_StartUTC; }
            set { m_StartUTC = value; }
        }

        public DateTime EndUTC
        {
            get { return m_EndUTC; }
            set { m_EndUTC = value; }
        }

        public InactiveType Inactive
        {
            get { return m_Inactive; }
            set { m_Inactive = value; }
        }

        [XmlAttribute]
        public override ScheduleModel Model
        {
            // A reversed view sees the other side of the trade: a stored Buy reads as Sell and the
            // reverse. Other models pass through unchanged.
            get
            {
                if (m_Reverse)
                {
                    switch (base.Model)
                    {
                    case ScheduleModel.Buy:
                        return ScheduleModel.Sell;
                    case ScheduleModel.Sell:
                        return ScheduleModel.Buy;
                    }
                }
                return base.Model;
            }
            // BuySell is stored as Buy. The reverse switch tests the incoming value, so for a
            // reversed view only Buy and Sell are flipped, and a BuySell input is stored as Buy
            // either way.
            set
            {
                ScheduleModel model = value;
                if (ScheduleModel.BuySell == model)
                {
                    model = ScheduleModel.Buy;
                }
                if (m_Reverse)
                {
                    switch (value)
                    {
                    case ScheduleModel.Buy:
                        model = ScheduleModel.Sell;
                        break;
                    case ScheduleModel.Sell:
                        model = ScheduleModel.Buy;
                        break;
                    }
                }
                base.Model = model;
            }
        }

        [XmlAttribute]
        public override bool POT
        {
             // POT is negated for a reversed view, and the setter negates again, so a read after a
             // write returns the value written.
             get
            {
                if (m_Reverse)
                {
                    return !base.POT;
                }
                else
                {
                    return base.POT;
                }
            }
            set
            {
                if (m_Reverse)
                {
                    base.POT = !value;
                }
                else
                {
                    base.POT = value;
                }
            }
        }

        public bool Reversed
        {
            get
            {
                return m_Reverse;
            }
        }

        /// <summary>
        /// Computed against the current UTC time on every read, so the same schedule can move
        /// between categories as time passes.
        /// </summary>
        public ScheduleStatus Status
        {
            get
            {
                DateTime Now = DateTime.UtcNow;
                switch (m_Inactive)
                {
                case InactiveType.New:
                    return ScheduleStatus.New;
                case InactiveType.Cancelled:
                    // A cancelled schedule whose end has passed is reported as Expired instead of
                    // Cancelled.
                    if (m_EndUTC < Now)
                    {
                        return ScheduleStatus.Expired;
                    }
                    else
                    {
                        return ScheduleStatus.Cancelled;
                    }
                case InactiveType.PartiallyComplete:
                    return ScheduleStatus.PartiallyComplete;
                // Active and any other inactive state are classified by time. The checks run in
                // this order: ended gives Complete, then a UTC date span that covers today gives
                // Today, then a start tomorrow gives Tomorrow, then the week checks.
                default:
                    {
                        if (m_EndUTC < Now)
                        {
                            return ScheduleStatus.Complete;
                        }
                        else if (m_StartUTC.Date <= Now.Date &&
                                 m_EndUTC.Date >= Now.Date)
                        {
                            return ScheduleStatus.Today;
                        }
                        else if (m_StartUTC.Date == Now.AddDays(1).Date)
                        {
                            return ScheduleStatus.Tomorrow;
                        }
                        else
                        {
                            // Adding 6 minus DayOfWeek moves a date to the Saturday of its
                            // Sunday-based week. For the this-week test, both Saturdays are
                            // compared.
                            DateTime StartOfWeek = m_StartUTC.AddDays(6-(double)m_StartUTC.DayOfWeek);
                            if (StartOfWeek.Date == Now.AddDays(6-(double)Now.DayOfWeek).Date)
                            {
                                return ScheduleStatus.ThisWeek;
                            }
                            else
                            {
                                StartOfWeek = m_StartUTC.AddDays(6-(double)m_StartUTC.DayOfWeek);
                                // 13 minus DayOfWeek gives the following week's Saturday. If now
                                // is a Wednesday, that is Now + 10 days. A start on the next
                                // Monday also moves to that Saturday, Monday + 5 days, so it
                                // yields NextWeek.
                                if (StartOfWeek.Date == Now.AddDays(13-(double)Now.DayOfWeek).Date)
                                {
                                    return ScheduleStatus.NextWeek;
                                }
                                else
                                {
                                    return ScheduleStatus.Later;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// The first call links the schedule to this row. Later calls write into the row without
        /// relinking it.
        /// </summary>
        public void Update(System.Data.DataRow Data)
        {
            if (null == m_OriginalData)
            {
                m_OriginalData = Data;

                String NewMMID1 = SafeGetString(Data["ElementID1"]);

                // When the row's ElementID1 equals the current m_MMID2, the fields are realigned
                // to the row's column order and the schedule is marked reversed. Writing them back
                // then keeps the row's element order.
                if (NewMMID1 == m_MMID2 &&
                    0 < NewMMID1.Length)
                {
                    m_MMID2 = SafeGetString(Data["ElementID2"]);
                    m_MMID1 = NewMMID1;
                    m_Reverse = true;
                }
            }

            // Stored fields are written, not the viewpoint properties, so the row always keeps its
            // own orientation. Inactive is stored as a short, matching SafeGetInactiveEnum.
            Data["ElementID1"] = m_MMID1;
            Data["ScheduleName"] = m_ScheduleID;
            Data["ElementID2"] = m_MMID2;
            Data["StartUTC"] = m_StartUTC;
            Data["EndUTC"] = m_EndUTC;
            Data["Inactive"] = (short)m_Inactive;
            // The content goes back as XML in the Content column, the reverse of
            // ScheduleContent.GetContent in the row constructor.
            string Content = this.GetContentXml();
            Data["Content"] = Content;
        }

        /// <summary>
        /// Groups schedules by the viewpoint's MMID1, creating the list the first time a point is
        /// seen. Keys are compared exactly, with case counting.
        /// </summary>
        private static void AddScheduleToDictionary(Dictionary<string, List<Schedule>> dict,
                                                    Schedule S)
        {
            List<Schedule> schedules = null;

            // Look for a list for this point.
            string point = S.MMID1;
            if (!dict.TryGetValue(point, out schedules))
            {   // No list for this point -- add one.
                schedules = new List<Schedule>();
                dict[point] = schedules;
            }

            schedules.Add(S);
        }

        /// <summary>
        /// Each row is added under ElementID1 as an unreversed schedule. When ElementID2 is
        /// non-empty and differs, a second, reversed schedule is added under ElementID2, so each
        /// element finds the row from its own side. A table with no rows returns an empty
        /// dictionary.
        /// </summary>
        public static Dictionary<string, List<Schedule>> ConvertToCacheForm(string datetime, DataTable dt)
        {
            Dictionary<string, List<Schedule>> result = new Dictionary<string, List<Schedule>>();
            if (dt.Rows.Count < 1)
            {
                return result;
            }

            if (result != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    Schedule from = new Schedule(dr, string.Empty);
                    AddScheduleToDictionary(result, from);

                    if (0 < from.m_MMID2.Length &&
                        from.m_MMID1 != from.m_MMID2)
                    {
                        Schedule to = new Schedule(dr, from.m_MMID2);
                        AddScheduleToDictionary(result, to);
                    }
                }
            }
            return result;
        }

        public bool Valid { get { return m_Valid; } }

        /// <summary>
        /// A schedule cache refresh marks this instance stale. Nothing here sets it valid again,
        /// short of Copy from a valid schedule.
        /// </summary>
        public void OnCacheRefreshedEvent(Object sender, OpConCacheTypeEnum ty)
        {
            if (OpConCacheTypeEnum.CacheTypeSchedule == ty)
            {
                m_Valid = false;
            }
        }

        /// <summary>
        /// Orders by ScheduleID, then the viewpoint MMID1 and MMID2, start, end and inactive state,
        /// and finally the inherited content comparison. A null argument fails the type test and
        /// throws like any non-Schedule.
        /// </summary>
        public override int CompareTo(Object obj)
        {
            if (!(obj is Schedule))
            {
                throw new ArgumentException("CompareTo() argument is not a Schedule", "obj");
            }

            Schedule schedule = obj as Schedule;

            // String.CompareTo uses the current culture, not the invariant upper-case form used
            // for keys.
            int compareResult = m_ScheduleID.CompareTo(schedule.m_ScheduleID);
            if (0 != compareResult)
            {
                return compareResult;
            }

            compareResult = MMID1.CompareTo(schedule.MMID1);
            if (0 != compareResult)
            {
                return compareResult;
            }

            compareResult = MMID2.CompareTo(schedule.MMID2);
            if (0 != compareResult)
            {
                return compareResult;
            }

            compareResult = m_StartUTC.CompareTo(schedule.m_StartUTC);
            if (0 != compareResult)
            {
                return compareResult;
            }

            compareResult = m_EndUTC.CompareTo(schedule.m_EndUTC);
            if (0 != compareResult)
            {
                return compareResult;
            }

            compareResult = m_Inactive.CompareTo(schedule.m_Inactive);
            if (0 != compareResult)
            {
                return compareResult;
            }

            compareResult = base.CompareTo(obj);

            return compareResult;
        }

        /// <summary>
        /// Set only by the DataRow constructor or by Copy, and cleared by a schedule cache refresh.
        /// </summary>
        private bool m_Valid;
        /// <summary>
        /// True when this instance views the stored row from ElementID2's side.
        /// </summary>
        protected bool m_Reverse;
        /// <summary>
        /// Set by the DataRow constructor or by the first Update call. Once set, Update no longer
        /// realigns the orientation.
        /// </summary>
        protected DataRow m_OriginalData;
        protected string m_ScheduleID = String.Empty;
        protected string m_Key = String.Empty;
        protected string m_MMID1 = String.Empty;
        protected string m_MMID2 = String.Empty;
        /// <summary>
        /// Today plus 32 hours is 08:00 local time tomorrow, converted to UTC. The end default,
        /// plus 56 hours, is 08:00 the day after.
        /// </summary>
        protected DateTime m_StartUTC = DateTime.Today.AddHours(32).ToUniversalTime();
        protected DateTime m_EndUTC = DateTime.Today.AddHours(56).ToUniversalTime();
        protected InactiveType m_Inactive = InactiveType.New;
        protected Object m_UpdatedTS = -1;
    }

    // most of this class is derived directly from Schedule
    [Serializable]
    public class MeterScheduleContent
    {
        public MeterScheduleContent()
        {
        }

        public MeterScheduleContent(ScheduleContent Other)
        {
        }

        /// <summary>
        /// Copies only when the source reports Meter content. Otherwise every field keeps its
        /// default.
        /// </summary>
        public void Copy(ScheduleContent Other)
        {
            if (null != Other &&
                ScheduleContentType.Meter == Other.ContentType)
            {
                m_Locked = Other.Locked;
                m_RampUp = Other.RampUp;
                m_RampDown = Other.RampDown;
                m_Type = Other.Type;
                m_Model = Other.Model;
                m_MW = Other.MW;
                m_TariffID = Other.TariffID;
                m_MarketQuote = Other.MarketQuote;
                m_ModifyAdder = Other.ModifyAdder;
                m_POT = Other.m_POT;
                m_DynamicTagID = Other.DynamicTagID;
            }
        }

        /// <summary>
        /// Serializes a fresh instance filled from the source content, so only the meter fields
        /// reach the XML.
        /// </summary>
        internal static string GetContentXml(ScheduleContent scheduleContent)
        {
            StringWriter S = new StringWriter();
            XmlSerializer X = new XmlSerializer(typeof(MeterScheduleContent));
            MeterScheduleContent C = new MeterScheduleContent();
            C.Copy(scheduleContent);
            X.Serialize(S, C);
            return S.ToString();
        }

        /// <summary>
        /// Malformed XML or a type mismatch is swallowed, leaving Content unchanged.
        /// </summary>
        internal static void GetContent(string XML, ScheduleContent Content)
        {
            try
            {
                XmlSerializer X = new XmlSerializer(typeof(MeterScheduleContent));
                StringReader S = new StringReader(XML);

                MeterScheduleContent C = X.Deserialize(S) as MeterScheduleContent;
                Content.Copy(C);
            }
            catch { }
        }

        [XmlAttribute]
        public ScheduleContentType ContentType
        {
            get { return ScheduleContentType.Meter; }
        }

        [XmlAttribute]
        public bool Locked
        {
            get { return m_Locked; }
            set { m_Locked = value; }
        }

        [XmlAttribute]
        public int RampUp
        {
            get { return m_RampUp; }
            set { m_RampUp = value; }
        }

        [XmlAttribute]
        public int RampDown
        {
            get { return m_RampDown; }
            set { m_RampDown = value; }
        }

        [XmlAttribute]
        public ScheduleType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        [XmlAttribute]
        public ScheduleModel Model
        {
            get
            {
                return m_Model;
            }
            set
            {
                m_Model = value;
                // BuySell is normalized to Buy here as well, so deserialized content never holds
                // BuySell.
                if (ScheduleModel.BuySell == m_Model)
                {
                    m_Model = ScheduleModel.Buy;
                }
            }
        }

        [XmlAttribute]
        public string MW
        {
            get
            {
                // Dynamic schedules always report an empty MW, so a stored value is neither read
                // back nor serialized for them.
                switch (m_Type)
                {
                    case ScheduleType.Dynamic:
                        return string.Empty;
                    default:
                        return m_MW;
                }
            }
            set { m_MW = value; }
        }

        [XmlAttribute]
        public string TariffID
        {
            get { return m_TariffID; }
            set { m_TariffID = value; }
        }

        [XmlAttribute]
        public float MarketQuote
        {
            get { return m_MarketQuote; }
            set { m_MarketQuote = value; }
        }

        [XmlAttribute]
        public float ModifyAdder
        {
            get { return m_ModifyAdder; }
            set { m_ModifyAdder = value; }
        }

        [XmlAttribute]
        public bool POT
        {
            get { return m_POT; }
            set { m_POT = value; }
        }

        [XmlAttribute]
        public int DynamicTagID
        {
            get { return m_DynamicTagID; }
            set { m_DynamicTagID = value; }
        }

        [XmlAttribute]
        public float Version
        {
            // Always reports the current version. The empty setter discards the value read from
            // XML.
            get { return ScheduleContent.s_CurrentVersion; }
            set { }
        }
        // a set of scheduling parameters defines what is to be scheduled: MW, Id, Updates
        protected bool m_Locked = false;
        /// <summary>
        /// Both ramps default to 10.
        /// </summary>
        protected int m_RampUp = 10;
        protected int m_RampDown = 10;
        protected ScheduleType m_Type = ScheduleType.Dynamic;
        protected ScheduleModel m_Model;
        protected string m_MW = string.Empty;
        protected string m_TariffID = string.Empty;
        protected float m_MarketQuote = 0.0F;
        protected float m_ModifyAdder = 0.0F;
        protected bool m_POT = false;
        /// <summary>
        /// -1 is the default DynamicTagID for both content classes.
        /// </summary>
        protected int m_DynamicTagID = -1;
    }

    // most of this class is derived directly from Schedule
    [Serializable]
    public class FuelScheduleContent
    {
        public FuelScheduleContent()
        {
        }

        public FuelScheduleContent(ScheduleContent Other) // COPY constructor
        {
            Copy(Other);
        }

        /// <summary>
        /// Copies only the fuel fields, and only from Fuel content.
        /// </summary>
        public void Copy(ScheduleContent Other)
        {
            if (null != Other &&
                ScheduleContentType.Fuel == Other.ContentType)
            {
                m_Type = Other.Type;
                m_FuelCost = Other.FuelCost;
                m_DynamicTagID = Other.DynamicTagID;
            }
        }

        internal static string GetContentXml(ScheduleContent scheduleContent)
        {
            StringWriter S = new StringWriter();
            XmlSerializer X = new XmlSerializer(typeof(FuelScheduleContent));
            FuelScheduleContent C = new FuelScheduleContent(scheduleContent);
            X.Serialize(S, C);
            return S.ToString();
        }

        /// <summary>
        /// As for meter content, any deserialization error is swallowed and Content is left as it
        /// was.
        /// </summary>
        internal static void GetContent(string XML, ScheduleContent Content)
        {
            try
            {
                XmlSerializer X = new XmlSerializer(typeof(FuelScheduleContent));
                StringReader S = new StringReader(XML);

                FuelScheduleContent C = X.Deserialize(S) as FuelScheduleContent;
                Content.Copy(C);
            }
            catch { }
        }

        [XmlAttribute]
        public ScheduleContentType ContentType
        {
            get { return ScheduleContentType.Fuel; }
            set { }
        }

        [XmlAttribute]
        public bool Locked
        {
            get { return m_Locked; }
            set { m_Locked = value; }
        }

        [XmlAttribute]
        public ScheduleType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        [XmlAttribute]
        public string FuelCost
        {
            get { return m_FuelCost; }
            set { m_FuelCost = value; }
        }

        [XmlAttribute]
        public int DynamicTagID
        {
            get { return m_DynamicTagID; }
            set { m_DynamicTagID = value; }
        }

        [XmlAttribute]
        public float Version
        {
            get { return ScheduleContent.s_CurrentVersion; }
            set { }
        }

        // a set of scheduling parameters defines what is to be scheduled: MW, Id, Updates
        protected bool m_Locked = false;
        protected ScheduleType m_Type = ScheduleType.Dynamic;
        protected string m_FuelCost = string.Empty;
        protected int m_DynamicTagID = -1;
     }

    /// <summary>
    /// StatusFilter is a bit mask of StatusFilterType flags. The date fields are used only when
    /// DateFilter is Range.
    /// </summary>
    public class ScheduleFilter
    {
        /// <summary>
        /// The default filter uses the Default status set over all dates. Both times are set to now
        /// but are unused unless the date filter is switched to Range.
        /// </summary>
        public ScheduleFilter()
        {
            m_StatusFilter = StatusFilterType.Default;
            m_DateFilter = DateFilterType.All;
            m_StartTimeUTC = DateTime.UtcNow;
            m_EndTimeUTC = DateTime.UtcNow;
        }

        public ScheduleFilter(StatusFilterType _StatusFilter,
                              DateFilterType _DateFilter,
                              DateTime _StartTime,
                              DateTime _EndTime)
        {
            m_StatusFilter = _StatusFilter;
            m_DateFilter = _DateFilter;
            m_StartTimeUTC = _StartTime;
            m_EndTimeUTC = _EndTime;
        }

        [XmlAttribute]
        public StatusFilterType StatusFilter
        {
            get { return m_StatusFilter; }
            set { m_StatusFilter = value; }
        }
  
        [XmlAttribute]
        public DateFilterType DateFilter
        {
            get { return m_DateFilter; }
            set { m_DateFilter = value; }
        }

        [XmlAttribute]
        public DateTime StartTimeUTC
        {
            get { return m_StartTimeUTC; }
            set { m_StartTimeUTC = value; }
        }

        [XmlAttribute]
        public DateTime EndTimeUTC
        {
            get { return m_EndTimeUTC; }
            set { m_EndTimeUTC = value; }
        }

        /// <summary>
        /// Applies the date range first, then the status flag that fits the schedule's inactive
        /// state and whether it has ended.
        /// </summary>
        public bool Match(Schedule S)
        {
            // A missing schedule matches only a filter that excludes New and does not restrict
            // dates.
            if (null == S)
            {
                return (m_StatusFilter & StatusFilterType.New) != StatusFilterType.New &&
                       DateFilterType.All == m_DateFilter;
            }

            // Rejects a schedule only when it lies wholly outside the range. Touching an edge
            // still counts as overlapping.
            if (DateFilterType.Range == m_DateFilter &&
                (m_StartTimeUTC > S.EndUTC ||
                 m_EndTimeUTC < S.StartUTC))
            {
                // OUT OF LIMITED RANGE
                return false;
            }

            DateTime Now = DateTime.UtcNow;
            switch (S.Inactive)
            {
            case InactiveType.New:
                if ((m_StatusFilter & StatusFilterType.New) == StatusFilterType.New)
                {
                    return true;
                }
                break;
            case InactiveType.Cancelled:
                // An ended cancelled schedule matches the Expired flag, but it also falls through
                // to the Deactivated test, so either flag selects it.
                if (Now > S.EndUTC &&
                    (m_StatusFilter & StatusFilterType.Expired) == StatusFilterType.Expired)
                {
                    return true;
                }
                else if ((m_StatusFilter & StatusFilterType.Deactivated) == StatusFilterType.Deactivated)
                {
                    return true;
                }
                break;
            case InactiveType.PartiallyComplete:
                if ((m_StatusFilter & StatusFilterType.Deactivated) == StatusFilterType.Deactivated)
                {
                    return true;
                }
                break;
            case InactiveType.Active:
                // An ended active schedule matches the Completed flag, and also matches Active if
                // that flag is set.
                if (Now > S.EndUTC &&
                    (m_StatusFilter & StatusFilterType.Completed) == StatusFilterType.Completed)
                {
                    return true;
                }
                else if ((m_StatusFilter & StatusFilterType.Active) == StatusFilterType.Active)
                {
                    return true;
                }
                break;
            }
            // Inactive states not listed above, and schedules whose flag is absent, do not match.
            return false;
        }

        protected StatusFilterType m_StatusFilter;
        protected DateFilterType m_DateFilter;
        protected DateTime m_StartTimeUTC;
        protected DateTime m_EndTimeUTC;
    }
}
