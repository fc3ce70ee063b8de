/*
 * Stores one season's tariff as parallel arrays and answers which time-of-use window applies at a
 * given moment. Rate data lives in twelve slots, each spread across the `m_RateUnit`, `m_Limit*`
 * and `m_Rate*` arrays; each named `RATE_STRUCT` property copies one fixed slot into a struct.
 * Time-of-use data lives in ten slots across the `m_DayFrom`, `m_DayTo`, `m_HourFrom`, `m_HourTo`
 * and `m_TOUType` arrays. `CurrentTOU` sets the static time and holiday fields of the nested
 * `TOU_STRUCT`, builds day masks from the valid slots through `GetTOUList` and `Initialization`,
 * and returns the type of the first slot that `FindByToday` matches. Those static fields are
 * shared by every instance, so each lookup uses whichever values the last `CurrentTOU` call
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace ZentaRa
{
    public class SeasonTariff
    {
        #region Private Members

        /// <summary>
        /// Both counts are read when each instance's arrays are created; changing them later does
        /// not resize existing arrays, but it does change how many slots `GetTOUList` walks.
        /// </summary>
        public static uint MaxItems = 12;
        public static uint MaxTOUItems = 10; //For TOU (Time of use)
        public string m_UserTypeDefined1;
        public string m_UserTypeDefined2;
        public string m_UserTypeDefined3;

        /// <summary>
        /// Slot `i` of every rate array belongs to the same rate entry; the named properties below
        /// fix which slot means what.
        /// </summary>
        public int[] m_RateUnit = new int[MaxItems];
        public double[] m_Limit1 = new double[MaxItems];
        public float[] m_Rate1 = new float[MaxItems];
        public double[] m_Limit2 = new double[MaxItems];
        public float[] m_Rate2 = new float[MaxItems];
        public double[] m_Limit3 = new double[MaxItems];
        public float[] m_Rate3 = new float[MaxItems];
        public double[] m_Limit4 = new double[MaxItems];
        public float[] m_Rate4 = new float[MaxItems];
        public double[] m_Limit5 = new double[MaxItems];
        public float[] m_Rate5 = new float[MaxItems];
        public float[] m_Rate6 = new float[MaxItems];
        public float m_TariffCharge;
        public float m_DailyBaseCharge;
        public int m_BasePF;
        public float m_PFCharge;

        /// <summary>
        /// Slot `i` of these five arrays forms one time-of-use window. A fresh instance has all
        /// zeros, and equal hours make `GetTOUList` skip every slot.
        /// </summary>
        public int[] m_DayFrom = new int[MaxTOUItems];
        public int[] m_DayTo = new int[MaxTOUItems];
        public float[] m_HourFrom = new float[MaxTOUItems];
        public float[] m_HourTo = new float[MaxTOUItems];
        public int[] m_TOUType = new int[MaxTOUItems];

        /// <summary>
        /// Flat copy of one rate slot with every limit narrowed to float.
        /// </summary>
        public struct RATE_STRUCT
        {
            public int rateUnit;
            public float limit1;
            public float rate1;
            public float limit2;
            public float rate2;
            public float limit3;
            public float rate3;
            public float limit4;
            public float rate4;
            public float limit5;
            public float rate5;
            public float rate6;
        }
        /// <summary>
        /// Copies slot `index` (0 to 11) out of the parallel arrays; the double limits go through
        /// `Convert.ToSingle` and lose precision past float range.
        /// </summary>
        private RATE_STRUCT GetRateStruct(int index)
        {
            return new RATE_STRUCT
                {
                    rateUnit = m_RateUnit[index],
                    limit1 = Convert.ToSingle(m_Limit1[index]),
                    rate1 = m_Rate1[index],
                    limit2 = Convert.ToSingle(m_Limit2[index]),
                    rate2 = m_Rate2[index],
                    limit3 = Convert.ToSingle(m_Limit3[index]),
                    rate3 = m_Rate3[index],
                    limit4 = Convert.ToSingle(m_Limit4[index]),
                    rate4 = m_Rate4[index],
                    limit5 = Convert.ToSingle(m_Limit5[index]),
                    rate5 = m_Rate5[index],
                    rate6 = m_Rate6[index]
                };
        }
        /// <summary>
        /// Each of the twelve properties from here on returns a new copy of one fixed slot, 0 to 11
        /// in declaration order, so changing the returned struct does not change the tariff.
        /// </summary>
        public RATE_STRUCT MaxPeakUsage
        {
            get
            {
                return GetRateStruct(0);
            }
        }
        public RATE_STRUCT OnPeakUsage
        {
            get
            {
                return GetRateStruct(1);
            }
        }
        public RATE_STRUCT MidPeakUsage
        {
            get
            {
                return GetRateStruct(2);
            }
        }
        public RATE_STRUCT OffPeakUsage
        {
            get
            {
                return GetRateStruct(3);
            }
        }
        public RATE_STRUCT MaxPeakDemand
        {
            get
            {
                return GetRateStruct(4);
            }
        }
        public RATE_STRUCT OnPeakDemand
        {
            get
            {
                return GetRateStruct(5);
            }
        }
        public RATE_STRUCT OffPeakDemand
        {
            get
            {
                return GetRateStruct(6);
            }
        }
        public RATE_STRUCT WheelingCharges
        {
            get
            {
                return GetRateStruct(7);
            }
        }
        public RATE_STRUCT MaxVarDemand
        {
            get
            {
                return GetRateStruct(8);
            }
        }
        public RATE_STRUCT UserDefined1
        {
            get
            {
                return GetRateStruct(9);
            }
        }
        public RATE_STRUCT UserDefined2
        {
            get
            {
                return GetRateStruct(10);
            }
        }
        public RATE_STRUCT UserDefined3
        {
            get
            {
                return GetRateStruct(11);
            }
        }

        #endregion Private Members
        #region Constructors

        public SeasonTariff() { }

        /// <summary>
        /// Fields start at -1; `GetTOUList` copies one array slot into them and then calls
        /// `Initialization` to fill `dayFlag` and `holiday`.
        /// </summary>
        private class TOU_STRUCT
        {
            public int dayFrom = -1;
            public int dayTo = -1;
            public float hourFrom = -1;
            public float hourTo = -1;
            public int TOUType = -1;

            public bool[] dayFlag = new bool[7];
            public bool holiday;

            public TOU_STRUCT()
            {
            }
            /// <summary>
            /// Turns the stored `dayFrom`/`dayTo` pair into a seven-entry mask indexed by
            /// `DayOfWeek`, where Sunday is 0. Returns false only for an empty or reversed hour
            /// range.
            /// </summary>
            public bool Initialization()
            {
                int from = dayFrom;
                int to = dayTo;

                if (hourFrom >= hourTo)
                    return false;

                // After this shift a stored 0 becomes 1, Monday, and a stored 6 becomes 7, which
                // the next lines wrap to 0, Sunday.
                from++;  // make it countable by dotNET enum operator
                to++;  // make it countable by dotNET enum operator

                if (from == 7) from = 0;  //the dotNET enum value
                if (to == 7) to = 0;     //the dotNET enum value

                // A stored 7 on either end becomes 8 and marks the window as a holiday window,
                // which clears all day flags.
                if (from == 8 || to == 8)
                {
                    holiday = true;
                }

                if (holiday)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        dayFlag[i] = false;
                    }
                }
                else if (to > from)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        if (i >= from && i <= to)
                        {
                            dayFlag[i] = true;
                        }
                        else
                        {
                            dayFlag[i] = false;
                        }
                    }
                }
                else if (from > to)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        if (i >= from || i <= to)
                        {
                            dayFlag[i] = true;
                        }
                        else
                        {
                            dayFlag[i] = false;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < 7; i++)
                    {
                        dayFlag[i] = true;
                    }
                }
                return true;
            }
            /// <summary>
            /// Static inputs for `FindByToday`, which `List.Find` calls with only the candidate;
            /// `CurrentTOU` sets them before each search.
            /// </summary>
            static public DateTime onDTime;
            static public bool onHoliday;
            /// <summary>
            /// A window matches only if its holiday flag equals `onHoliday`, its day flag is set
            /// for a non-holiday day, and the time falls in the half-open hour range. For example,
            /// 13:30 becomes 13.5 and matches a window from 8 to 17, while 17:00 does not match it.
            /// </summary>
            static public bool FindByToday(TOU_STRUCT o)
            {
                if (onHoliday != o.holiday)
                {
                    return false;
                }
                if (!o.holiday)
                {
                    int end = Convert.ToInt32(onDTime.DayOfWeek);
                    if (!o.dayFlag[end])
                    {
                        return false;
                    }
                }
                float min1 = Convert.ToSingle(onDTime.Hour);
                min1 = min1 + Convert.ToSingle(onDTime.Minute) / 60;

                if (o.hourFrom >= o.hourTo)
                    return false;
                if (min1 >= o.hourFrom && min1 < o.hourTo)
                {
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// Keeps slots with a non-negative type and a forward hour range whose `Initialization`
        /// succeeds, in array order.
        /// </summary>
        private List<TOU_STRUCT> GetTOUList()
        {
            List<TOU_STRUCT> FileTOU = new List<TOU_STRUCT>();

            for (int i = 0; i < MaxTOUItems; i++)
            {
                if (m_TOUType[i] >= 0 && !(m_HourFrom[i] >= m_HourTo[i]))
                {
                    TOU_STRUCT tou = new TOU_STRUCT();
                    tou.dayFrom = m_DayFrom[i];
                    tou.dayTo = m_DayTo[i];
                    tou.hourFrom = m_HourFrom[i];
                    tou.hourTo = m_HourTo[i];
                    tou.TOUType = m_TOUType[i];
                    if (tou.Initialization())
                    {
                        FileTOU.Add(tou);
                    }
                }
            }
            return FileTOU;
        }

        /// <summary>
        /// Returns -2 when no slot is usable, -1 when none matches `dt`, else the type of the first
        /// matching slot. `ToLocalTime` treats a `DateTime` of unspecified kind as UTC before
        /// converting.
        /// </summary>
        public int CurrentTOU(DateTime dt, bool holiday)
        {
            TOU_STRUCT.onHoliday = holiday;
            TOU_STRUCT.onDTime = dt.ToLocalTime();
            List<TOU_STRUCT> FileTOU = GetTOUList();
            if (FileTOU.Count < 1)
            {
                return -2;  // default value
            }
            TOU_STRUCT tou = FileTOU.Find(TOU_STRUCT.FindByToday);
            if (tou == null)
            {
                return -1;
            }
            return tou.TOUType;
        }
        #endregion Constructors

        public string UserTypeDefined1
        {
            get { return m_UserTypeDefined1; }
            set { m_UserTypeDefined1 = value; }
        }
        public string UserTypeDefined2
        {
            get { return m_UserTypeDefined2; }
            set { m_UserTypeDefined2 = value; }
        }
        public string UserTypeDefined3
        {
            get { return m_UserTypeDefined3; }
            set { m_UserTypeDefined3 = value; }
        }
        /// <summary>
        /// The array setters replace the whole array without checking its length; rate arrays need
        /// at least 12 entries and TOU arrays at least `MaxTOUItems` entries, or the readers above
        /// throw when indexing.
        /// </summary>
        public int[] RateUnit
        {
            get { return m_RateUnit; }
            set { m_RateUnit = value; }
        }
        public double[] Limit1
        {
            get { return m_Limit1; }
            set { m_Limit1 = value; }
        }
        public float[] Rate1
        {
            get { return m_Rate1; }
            set { m_Rate1 = value; }
        }
        public double[] Limit2
        {
            get { return m_Limit2; }
            set { m_Limit2 = value; }
        }
        public float[] Rate2
        {
            get { return m_Rate2; }
            set { m_Rate2 = value; }
        }
        public double[] Limit3
        {
            get { return m_Limit3; }
            set { m_Limit3 = value; }
        }
        public float[] Rate3
        {
            get { return m_Rate3; }
            set { m_Rate3 = value; }
        }
        public double[] Limit4
        {
            get { return m_Limit4; }
            set { m_Limit4 = value; }
        }
        public float[] Rate4
        {
            get { return m_Rate4; }
            set { m_Rate4 = value; }
        }
        public double[] Limit5
        {
            get { return m_Limit5; }
            set { m_Limit5 = value; }
        }
        public float[] Rate5
        {
            get { return m_Rate5; }
            set { m_Rate5 = value; }
        }
        public float[] Rate6
        {
            get { return m_Rate6; }
            set { m_Rate6 = value; }
        }
        public float TariffCharge
        {
            get { return m_TariffCharge; }
            set { m_TariffCharge = value; }
        }
        public float DailyBaseCharge
        {
            get { return m_DailyBaseCharge; }
            set { m_DailyBaseCharge = value; }
        }
        public int BasePF
        {
            get { return m_BasePF; }
            set { m_BasePF = value; }
        }
        public float PFCharge
        {
            get { return m_PFCharge; }
            set { m_PFCharge = value; }
        }
        public int[] DayFrom
        {
            get { return m_DayFrom; }
            set { m_DayFrom = value; }
        }
        public int[] DayTo
        {
            get { return m_DayTo; }
            set { m_DayTo = value; }
        }
        public float[] HourFrom
        {
            get { return m_HourFrom; }
            set { m_HourFrom = value; }
        }
        public float[] HourTo
        {
            get { return m_HourTo; }
            set { m_HourTo = value; }
        }
        public int[] TOUType
        {
            get { return m_TOUType; }
            set { m_TOUType = value; }
        }
    }
}
