/*
 * Exposes one timetable row for data binding, covering up to ten trains in numbered columns 1 to
 * 10. Station and train identifiers are passed straight through from the wrapped
 * RowInTrainScheduler. Arrival and departure are stored in the row as TimeSpan values and shown as
 * hh:mm:ss strings; TimeSpan.MinValue marks an empty cell. A departure may carry one extra day to
 * represent a stop that spans midnight. The setters keep that day consistent with the arrival
 * through RecalculateDeparture or an arrival-after-departure check, and dwell in minutes is
 * computed from the pair on each read. Derived adjustments are written while
 * TrainScheduleHistoryManager.Instance.AddNewRecordToLog is false, and the two hide flags are read
 * from the parent timetable.
 */
#region Using directives
using System;
#endregion

namespace RaldeLia
{
    #region ViewModelTrainStop
    public class ViewModelTrainStop : ViewModelBase
    {
        #region Fields
        /// <summary>
        /// The wrapped row. Every property reads or writes it directly, and no copy of its values
        /// is kept here.
        /// </summary>
        private RowInTrainScheduler m_item;
        #endregion

        #region Constructors
        /// <summary>
        /// The parent goes to the base and is read back as Parent by HideDeparture and HideDwell,
        /// which cast it to ViewModelRouteTimetable.
        /// </summary>
        public ViewModelTrainStop(RowInTrainScheduler item, ViewModelRouteTimetable parent) :
            base(parent, false)
        {
            m_item = item;
        }
        #endregion

        #region Properties
        public RowInTrainScheduler Item { get { return m_item; } }
        /// <summary>
        /// Station and the numbered train properties below are read-only pass-throughs, and this
        /// class raises no change notification for them.
        /// </summary>
        public string Station
        {
            get
            { return m_item.StationName; }
        }

        /// <summary>
        /// TrainID1 to TrainID10 map one to one to the same-numbered string fields of the row. The
        /// number is the same suffix that the time properties use and that DeleteArrDepValues takes
        /// as columnIndex.
        /// </summary>
        public string TrainID1
        {
            get
            { return m_item.TrainID1; }
        }

        public string TrainID2
        {
            get
            { return m_item.TrainID2; }
        }

        public string TrainID3
        {
            get
            { return m_item.TrainID3; }
        }

        public string TrainID4
        {
            get
            { return m_item.TrainID4; }
        }

        public string TrainID5
        {
            get
            { return m_item.TrainID5; }
        }

        public string TrainID6
        {
            get
            { return m_item.TrainID6; }
        }

        public string TrainID7
        {
            get
            { return m_item.TrainID7; }
        }

        public string TrainID8
        {
            get
            { return m_item.TrainID8; }
        }

        public string TrainID9
        {
            get
            { return m_item.TrainID9; }
        }

        public string TrainID10
        {
            get
            { return m_item.TrainID10; }
        }

        /// <summary>
        /// TrainIID1 to TrainIID10 pass the row's integer fields of the same names through
        /// unchanged.
        /// </summary>
        public int TrainIID1
        {
            get
            { return m_item.TrainIID1; }
        }

        public int TrainIID2
        {
            get
            { return m_item.TrainIID2; }
        }

        public int TrainIID3
        {
            get
            { return m_item.TrainIID3; }
        }

        public int TrainIID4
        {
            get
            { return m_item.TrainIID4; }
        }

        public int TrainIID5
        {
            get
            { return m_item.TrainIID5; }
        }

        public int TrainIID6
        {
            get
            { return m_item.TrainIID6; }
        }

        public int TrainIID7
        {
            get
            { return m_item.TrainIID7; }
        }

        public int TrainIID8
        {
            get
            { return m_item.TrainIID8; }
        }

        public int TrainIID9
        {
            get
            { return m_item.TrainIID9; }
        }

        public int TrainIID10
        {
            get
            { return m_item.TrainIID10; }
        }

        /// <summary>
        /// TrainShowID1 to TrainShowID10 likewise pass the row's integers through unchanged.
        /// </summary>
        public int TrainShowID1
        {
            get
            { return m_item.TrainShowID1; }
        }

        public int TrainShowID2
        {
            get
            { return m_item.TrainShowID2; }
        }

        public int TrainShowID3
        {
            get
            { return m_item.TrainShowID3; }
        }

        public int TrainShowID4
        {
            get
            { return m_item.TrainShowID4; }
        }

        public int TrainShowID5
        {
            get
            { return m_item.TrainShowID5; }
        }

        public int TrainShowID6
        {
            get
            { return m_item.TrainShowID6; }
        }

        public int TrainShowID7
        {
            get
            { return m_item.TrainShowID7; }
        }

        public int TrainShowID8
        {
            get
            { return m_item.TrainShowID8; }
        }

        public int TrainShowID9
        {
            get
            { return m_item.TrainShowID9; }
        }

        public int TrainShowID10
        {
            get
            { return m_item.TrainShowID10; }
        }
        /// <summary>
        /// Each clipboard string joins arrival, dwell and departure with single spaces, and an
        /// empty time is null, which concatenates as nothing. For example, 10:00:00, 5 and 10:05:00
        /// give "10:00:00 5 10:05:00", while a fully empty column gives two spaces.
        /// </summary>
        public string ArrDwellDepToClipboard1
        {
            get
            {
                return this.Arrival1 + " " + this.Dwell1 + " " + this.Departure1;
            }
        }

        public string ArrDwellDepToClipboard2
        {
            get
            {
                return this.Arrival2 + " " + this.Dwell2 + " " + this.Departure2;
            }
        }

        public string ArrDwellDepToClipboard3
        {
            get
            {
                return this.Arrival3 + " " + this.Dwell3 + " " + this.Departure3;
            }
        }

        public string ArrDwellDepToClipboard4
        {
            get
            {
                return this.Arrival4 + " " + this.Dwell4 + " " + this.Departure4;
            }
        }

        public string ArrDwellDepToClipboard5
        {
            get
            {
                return this.Arrival5 + " " + this.Dwell5 + " " + this.Departure5;
            }
        }

        public string ArrDwellDepToClipboard6
        {
            get
            {
                return this.Arrival6 + " " + this.Dwell6 + " " + this.Departure6;
            }
        }

        public string ArrDwellDepToClipboard7
        {
            get
            {
                return this.Arrival7 + " " + this.Dwell7 + " " + this.Departure7;
            }
        }

        public string ArrDwellDepToClipboard8
        {
            get
            {
                return this.Arrival8 + " " + this.Dwell8 + " " + this.Departure8;
            }
        }

        public string ArrDwellDepToClipboard9
        {
            get
            {
                return this.Arrival9 + " " + this.Dwell9 + " " + this.Departure9;
            }
        }

        public string ArrDwellDepToClipboard10
        {
            get
            {
                return this.Arrival10 + " " + this.Dwell10 + " " + this.Departure10;
            }
        }

        /// <summary>
        /// In every arrival and departure setter, an empty string leaves the row unchanged. Other
        /// text goes to TimeSpan.Parse, which throws on malformed text or null, so nothing is
        /// written in that case.
        /// </summary>
        public string Arrival1
        {
            get { return ParseArrDepTime(m_item.Arrival1); }
            set
            {
                if (value != "")
                {
                    m_item.Arrival1 = TimeSpan.Parse(value);

                    // The departure is realigned to the new arrival with AddNewRecordToLog false,
                    // so only the arrival write happens with the flag in its prior state. The flag
                    // ends true whatever it was before.
                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                    m_item.Departure1 = RecalculateDeparture(m_item.Departure1, m_item.Arrival1);
                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;

                    // Only Dwell1 is announced. Adding or removing a day on the departure does not
                    // change its hh:mm:ss text, because that format leaves out Days.
                    this.OnPropertyChanged("Dwell1");
                }
            }
        }

        /// <summary>
        /// Dwell has no setter and is recomputed from the stored pair on every read.
        /// </summary>
        public string Dwell1 { get { return CalcDwell(m_item.Arrival1, m_item.Departure1); } }

        public string Departure1
        {
            get { return ParseArrDepTime(m_item.Departure1); }
            set
            {
                if (value != "")
                {
                    m_item.Departure1 = TimeSpan.Parse(value);

                    // A departure earlier than the arrival is taken as the next day. For example,
                    // arrival 23:50 with an entered 00:10 stores 1.00:10:00, whose dwell reads 20.
                    if (m_item.Arrival1 > m_item.Departure1)
                    {
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                        m_item.Departure1 += new TimeSpan(1, 0, 0, 0);
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;
                    }

                    this.OnPropertyChanged("Dwell1");

                }
            }
        }

        public string Arrival2
        {
            get { return ParseArrDepTime(m_item.Arrival2); }
            set
            {
                if (value != "")
                {
                    m_item.Arrival2 = TimeSpan.Parse(value);

                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                    // Column 2 follows the same sequence as column 1: parse, realign the departure
                    // with logging off, then announce Dwell2. For example, a stored departure
                    // 08:00 with a new arrival 09:00 becomes 1.08:00:00.
                    m_item.Departure2 = RecalculateDeparture(m_item.Departure2, m_item.Arrival2);
                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;

                    this.OnPropertyChanged("Dwell2");
                }
            }
        }

        public string Dwell2 { get { return CalcDwell(m_item.Arrival2, m_item.Departure2); } }

        public string Departure2
        {
            get { return ParseArrDepTime(m_item.Departure2); }
            set
            {
                if (value != "")
                {
                    m_item.Departure2 = TimeSpan.Parse(value);

                    // For example, arrival 12:00 with an entered 11:30 stores 1.11:30:00, and the
                    // dwell reads 1410. An entered 12:00 equals the arrival, so it is stored as is
                    // and the dwell reads 0.
                    if (m_item.Arrival2 > m_item.Departure2)
                    {
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                        m_item.Departure2 += new TimeSpan(1, 0, 0, 0);
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;
                    }

                    this.OnPropertyChanged("Dwell2");
                }
            }
        }

        public string Arrival3
        {
            get { return ParseArrDepTime(m_item.Arrival3); }
            set
            {
                if (value != "")
                {
                    m_item.Arrival3 = TimeSpan.Parse(value);

                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                    // If the stored departure is 1.00:10:00 and the arrival is changed to 00:05,
                    // the carried day is dropped, leaving 00:10:00 and a dwell of 5.
                    m_item.Departure3 = RecalculateDeparture(m_item.Departure3, m_item.Arrival3);
                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;

                    this.OnPropertyChanged("Dwell3");
                }
            }
        }

        public string Dwell3 { get { return CalcDwell(m_item.Arrival3, m_item.Departure3); } }

        public string Departure3
        {
            get { return ParseArrDepTime(m_item.Departure3); }
            set
            {
                if (value != "")
                {
                    m_item.Departure3 = TimeSpan.Parse(value);

                    if (m_item.Arrival3 > m_item.Departure3)
                    {
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                        m_item.Departure3 += new TimeSpan(1, 0, 0, 0);
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;
                    }

                    this.OnPropertyChanged("Dwell3");
                }
            }
        }

        public string Arrival4
        {
            get { return ParseArrDepTime(m_item.Arrival4); }
            set
            {
                if (value != "")
                {
                    m_item.Arrival4 = TimeSpan.Parse(value);

                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                    // An empty departure holds MinValue, whose ticks are negative, so
                    // RecalculateDeparture returns it untouched. Entering only an arrival
                    // therefore keeps the departure and Dwell4 empty.
                    m_item.Departure4 = RecalculateDeparture(m_item.Departure4, m_item.Arrival4);
                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;

                    this.OnPropertyChanged("Dwell4");
                }
            }
        }

        public string Dwell4 { get { return CalcDwell(m_item.Arrival4, m_item.Departure4); } }

        public string Departure4
        {
            get { return ParseArrDepTime(m_item.Departure4); }
            set
            {
                if (value != "")
                {
                    m_item.Departure4 = TimeSpan.Parse(value);

                    // If the arrival is still empty, MinValue is never greater than the entered
                    // departure, so no day is added and the dwell stays empty.
                    if (m_item.Arrival4 > m_item.Departure4)
                    {
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                        m_item.Departure4 += new TimeSpan(1, 0, 0, 0);
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;
                    }

                    this.OnPropertyChanged("Dwell4");
                }
            }
        }

        public string Arrival5
        {
            get { return ParseArrDepTime(m_item.Arrival5); }
            set
            {
                if (value != "")
                {
                    m_item.Arrival5 = TimeSpan.Parse(value);

                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                    // An arrival exactly one day before the departure meets neither branch of
                    // RecalculateDeparture. For example, arrival 07:00 with departure 1.07:00:00
                    // keeps the day, and Dwell5 reads 0 through CalcDwell's previous-day branch.
                    m_item.Departure5 = RecalculateDeparture(m_item.Departure5, m_item.Arrival5);
                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;

                    this.OnPropertyChanged("Dwell5");
                }
            }
        }

        public string Dwell5 { get { return CalcDwell(m_item.Arrival5, m_item.Departure5); } }

        public string Departure5
        {
            get { return ParseArrDepTime(m_item.Departure5); }
            set
            {
                if (value != "")
                {
                    m_item.Departure5 = TimeSpan.Parse(value);

                    // Only the newly parsed departure is compared. A departure that already
                    // carries a day is not checked again here, because its ticks exceed any
                    // same-day arrival.
                    if (m_item.Arrival5 > m_item.Departure5)
                    {
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                        m_item.Departure5 += new TimeSpan(1, 0, 0, 0);
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;
                    }

                    this.OnPropertyChanged("Dwell5");
                }
            }
        }

        public string Arrival6
        {
            get { return ParseArrDepTime(m_item.Arrival6); }
            set
            {
                if (value != "")
                {
                    m_item.Arrival6 = TimeSpan.Parse(value);

                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                    // The realignment reads the departure as stored, including any carried day,
                    // not the hh:mm:ss text the view shows.
                    m_item.Departure6 = RecalculateDeparture(m_item.Departure6, m_item.Arrival6);
                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;

                    this.OnPropertyChanged("Dwell6");
                }
            }
        }

        public string Dwell6 { get { return CalcDwell(m_item.Arrival6, m_item.Departure6); } }

        public string Departure6
        {
            get { return ParseArrDepTime(m_item.Departure6); }
            set
            {
                if (value != "")
                {
                    m_item.Departure6 = TimeSpan.Parse(value);

                    if (m_item.Arrival6 > m_item.Departure6)
                    {
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                        m_item.Departure6 += new TimeSpan(1, 0, 0, 0);
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;
                    }

                    this.OnPropertyChanged("Dwell6");
                }
            }
        }

        public string Arrival7
        {
            get { return ParseArrDepTime(m_item.Arrival7); }
            set
            {
                if (value != "")
                {
                    m_item.Arrival7 = TimeSpan.Parse(value);

                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                    // The arrival write and the departure realignment are two separate assignments
                    // to the row; only the second runs with logging off.
                    m_item.Departure7 = RecalculateDeparture(m_item.Departure7, m_item.Arrival7);
                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;

                    this.OnPropertyChanged("Dwell7");
                }
            }
        }

        public string Dwell7 { get { return CalcDwell(m_item.Arrival7, m_item.Departure7); } }

        public string Departure7
        {
            get { return ParseArrDepTime(m_item.Departure7); }
            set
            {
                if (value != "")
                {
                    m_item.Departure7 = TimeSpan.Parse(value);

                    if (m_item.Arrival7 > m_item.Departure7)
                    {
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                        m_item.Departure7 += new TimeSpan(1, 0, 0, 0);
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;
                    }

                    this.OnPropertyChanged("Dwell7");
                }
            }
        }

        public string Arrival8
        {
            get { return ParseArrDepTime(m_item.Arrival8); }
            set
            {
                if (value != "")
                {
                    m_item.Arrival8 = TimeSpan.Parse(value);

                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                    // No Arrival8 or Departure8 notification is raised here, only Dwell8.
                    m_item.Departure8 = RecalculateDeparture(m_item.Departure8, m_item.Arrival8);
                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;

                    this.OnPropertyChanged("Dwell8");
                }
            }
        }

        public string Dwell8 { get { return CalcDwell(m_item.Arrival8, m_item.Departure8); } }

        public string Departure8
        {
            get { return ParseArrDepTime(m_item.Departure8); }
            set
            {
                if (value != "")
                {
                    m_item.Departure8 = TimeSpan.Parse(value);

                    if (m_item.Arrival8 > m_item.Departure8)
                    {
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                        m_item.Departure8 += new TimeSpan(1, 0, 0, 0);
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;
                    }

                    this.OnPropertyChanged("Dwell8");
                }
            }
        }

        public string Arrival9
        {
            get { return ParseArrDepTime(m_item.Arrival9); }
            set
            {
                if (value != "")
                {
                    m_item.Arrival9 = TimeSpan.Parse(value);

                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                    // The same realignment rule holds for every numbered column, so changing one
                    // column's arrival never touches another column's departure.
                    m_item.Departure9 = RecalculateDeparture(m_item.Departure9, m_item.Arrival9);
                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;

                    this.OnPropertyChanged("Dwell9");
                }
            }
        }

        public string Dwell9 { get { return CalcDwell(m_item.Arrival9, m_item.Departure9); } }

        public string Departure9
        {
            get { return ParseArrDepTime(m_item.Departure9); }
            set
            {
                if (value != "")
                {
                    m_item.Departure9 = TimeSpan.Parse(value);

                    if (m_item.Arrival9 > m_item.Departure9)
                    {
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                        m_item.Departure9 += new TimeSpan(1, 0, 0, 0);
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;
                    }

                    this.OnPropertyChanged("Dwell9");
                }
            }
        }

        public string Arrival10
        {
            get { return ParseArrDepTime(m_item.Arrival10); }
            set
            {
                if (value != "")
                {
                    m_item.Arrival10 = TimeSpan.Parse(value);

                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                    // Column 10 is the last one. DeleteArrDepValues accepts the same 1 to 10
                    // range.
                    m_item.Departure10 = RecalculateDeparture(m_item.Departure10, m_item.Arrival10);
                    TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;

                    this.OnPropertyChanged("Dwell10");
                }
            }
        }

        public string Dwell10 { get { return CalcDwell(m_item.Arrival10, m_item.Departure10); } }
        public string Departure10
        {
            get { return ParseArrDepTime(m_item.Departure10); }
            set
            {
                if (value != "")
                {
                    m_item.Departure10 = TimeSpan.Parse(value);

                    // Strictly greater: an equal arrival and departure count as the same day.
                    if (m_item.Arrival10 > m_item.Departure10)
                    {
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
                        m_item.Departure10 += new TimeSpan(1, 0, 0, 0);
                        TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;
                    }

                    this.OnPropertyChanged("Dwell10");
                }
            }
        }

        /// <summary>
        /// Both visibility flags are read from the parent timetable's VMTrainStopDataGrid on every
        /// access. A parent of any other type makes the cast throw.
        /// </summary>
        public bool HideDeparture
        {
            get { return ((ViewModelRouteTimetable)Parent).VMTrainStopDataGrid.HideDeparture; }
        }

        public bool HideDwell
        {
            get { return ((ViewModelRouteTimetable)Parent).VMTrainStopDataGrid.HideDwell; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// A columnIndex of 1 to 10 resets that column's arrival and departure to
        /// TimeSpan.MinValue, the empty marker; any other value changes nothing. Logging stays off
        /// for the whole reset, and no property change is raised here, so bound cells update only
        /// when something else announces them.
        /// </summary>
        public void DeleteArrDepValues(int columnIndex)
        {
            TrainScheduleHistoryManager.Instance.AddNewRecordToLog = false;
            switch (columnIndex)
            {
                case 1:
                    m_item.Arrival1 = TimeSpan.MinValue;
                    m_item.Departure1 = TimeSpan.MinValue;
                    break;
                case 2:
                    m_item.Arrival2 = TimeSpan.MinValue;
                    m_item.Departure2 = TimeSpan.MinValue;
                    break;
                case 3:
                    m_item.Arrival3 = TimeSpan.MinValue;
                    m_item.Departure3 = TimeSpan.MinValue;
                    break;
                case 4:
                    m_item.Arrival4 = TimeSpan.MinValue;
                    m_item.Departure4 = TimeSpan.MinValue;
                    break;
                case 5:
                    m_item.Arrival5 = TimeSpan.MinValue;
                    m_item.Departure5 = TimeSpan.MinValue;
                    break;
                case 6:
                    m_item.Arrival6 = TimeSpan.MinValue;
                    m_item.Departure6 = TimeSpan.MinValue;
                    break;
                case 7:
                    m_item.Arrival7 = TimeSpan.MinValue;
                    m_item.Departure7 = TimeSpan.MinValue;
                    break;
                case 8:
                    m_item.Arrival8 = TimeSpan.MinValue;
                    m_item.Departure8 = TimeSpan.MinValue;
                    break;
                case 9:
                    m_item.Arrival9 = TimeSpan.MinValue;
                    m_item.Departure9 = TimeSpan.MinValue;
                    break;
                case 10:
                    m_item.Arrival10 = TimeSpan.MinValue;
                    m_item.Departure10 = TimeSpan.MinValue;
                    break;
            } //switch
            TrainScheduleHistoryManager.Instance.AddNewRecordToLog = true;
        }

        private String ParseArrDepTime(TimeSpan time)
        {
            // MinValue and MaxValue both display as null, an empty cell. Other values show only
            // hours, minutes and seconds, so 1.00:10:00 displays as 00:10:00.
            return (time == TimeSpan.MinValue ||
                 time == TimeSpan.MaxValue)
                ? null
                : time.ToString(@"hh\:mm\:ss");
        }

        private String CalcDwell(TimeSpan arrivalTime, TimeSpan departuteTime)
        {
            // Dwell is computed only when both times are set; MinValue in either one yields an
            // empty string.
            if (arrivalTime > TimeSpan.MinValue &&
                departuteTime > TimeSpan.MinValue)
            {
                try
                {
                    String retVal = String.Empty;

                    // A departure that carries a day is compared with the same clock time on the
                    // previous day. An arrival later than that means the stop spans midnight, so
                    // the full difference is used, for example 23:50 to 1.00:10:00 gives 20.
                    // Otherwise prevDay minus arrival is used, so arrival 10:00 with departure
                    // 1.10:05:00 gives 5.
                    if (departuteTime.Days > 0)
                    {
                        var prevDay = departuteTime;
                        prevDay = prevDay.Subtract(new TimeSpan(1, 0, 0, 0));

                        if (arrivalTime > prevDay)
                        {
                            retVal = Math.Abs((departuteTime - arrivalTime).TotalMinutes).ToString();
                        }
                        else
                        {
                            retVal = ((prevDay - arrivalTime).TotalMinutes).ToString();
                        }

                    }
                    else if (arrivalTime > departuteTime)
                    {
                        retVal = ((arrivalTime - departuteTime).TotalMinutes).ToString();
                    }
                    else
                    {
                        retVal = ((departuteTime - arrivalTime).TotalMinutes).ToString();
                    }

                    // TotalMinutes text is cut, not rounded, to two digits after a dot: 2.3333333
                    // becomes 2.33, while 2.5 and 2.25 stay as they are. Only '.' is searched, so
                    // a culture that formats with a comma keeps every digit.
                    var indexOfDot = retVal.IndexOf('.');
                    if (indexOfDot > -1 && indexOfDot + 2 < retVal.Length - 1)
                    {
                        retVal = retVal.Substring(0, indexOfDot + 3);
                    }

                    return retVal;
                }
                catch
                {
                    // Any exception from the TimeSpan arithmetic, such as OverflowException, turns
                    // into an empty dwell.
                    return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Realigns a stored departure after its arrival changes, and returns negative departures,
        /// including the MinValue empty marker, unchanged. An arrival after the departure adds a
        /// day, so 06:00 with arrival 06:30 becomes 1.06:00:00. A carried day whose previous-day
        /// time is still after the arrival is removed, so 1.06:00:00 with arrival 05:45 becomes
        /// 06:00:00.
        /// </summary>
        private TimeSpan RecalculateDeparture(TimeSpan departure, TimeSpan arrival)
        {
            if (departure.Ticks >= 0 && arrival > departure)
                departure += new TimeSpan(1, 0, 0, 0);
            else if (departure.Ticks >= 0 && departure.Days > 0 && arrival < departure - new TimeSpan(1, 0, 0, 0))
            {
                departure -= new TimeSpan(1, 0, 0, 0);
            }

            return departure;
        }

        /// <summary>
        /// Forwards to the base implementation; every Dwell notification raised by the setters
        /// passes through here.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
        }
        #endregion
    }
    #endregion
}
