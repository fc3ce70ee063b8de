/*
 * Holds the process-wide state for importing timetables. A lazily created single instance reads an
 * Excel workbook of train columns and station rows and turns the cell text into arrival and
 * departure times. It writes one trip per train column and one stop per pair of station rows
 * through DatabaseTrainAssign. While reading, it builds the list of distinct station names and
 * counts every stop written. InsertOrUpdateMappedStations relies on both to step through the flat
 * stop list, so it must run after an import of the same timetable. GetMappedStationsList pairs
 * each imported name with a station of the same name from DatabaseTrackGroup, and a static
 * dictionary keyed by float station id serves lookups through FindStationMapping.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Syncfusion.XlsIO;
using System.Text;
using System.Linq;


namespace RaldeLia
{

    public class DatabaseMain
    {
        /// <summary>
        /// Sentinel day count: DatabaseTimetableTrainStop shows any stop time whose Days part
        /// equals this value as TimeSpan.MinValue, the no-time marker.
        /// </summary>
        public static int DefaultDays = 999;

        /// <summary>
        /// Singelton
        /// </summary>
        private static volatile DatabaseMain instance;
        /// <summary>
        /// Lock object for the second null check in Instance; the first check runs without it.
        /// </summary>
        private static object syncRoot = new Object();
        /// <summary>
        /// Stop position of the first station row, used by SaveMappedStations as the starting index
        /// it passes to InsertOrUpdateMappedStations.
        /// </summary>
        public int FirstTrainStopInXlsIndex
        {
            get;
            set;
        }
        /// <summary>
        /// Distinct station names in first-seen order from the latest import, each numbered with
        /// its 1-based position; cleared at the start of every import.
        /// </summary>
        private List<Station> m_stations;

        // stations mapping
        private static Dictionary<float, StationMapping> m_dictionary = new Dictionary<float, StationMapping>();

        /// <summary>
        /// Reset to zero when an import starts and incremented once per stop written, across all
        /// sheets and columns.
        /// </summary>
        private int m_trainStopsInTimetable; // the number of train stops in a table = number of stations in map        

        /// <summary>
        /// True from the start of the read loop until the end of ImportFromXlsToDb;
        /// DatabaseTrainTrip.Add passes it on to InsertTrainTrip.
        /// </summary>
        public bool IsInImportProcess
        {
            get;
            private set;
        }

        private DatabaseMain()
        {
            m_stations = new List<Station>();
        }

        /// <summary>
        /// Double-checked locking: the unlocked test skips the lock once the instance exists, and
        /// the test inside the lock stops two threads that both saw null from each building one.
        /// </summary>
        public static DatabaseMain Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new DatabaseMain();
                    }
                }

                return instance;
            }

        }
        public void Start()
        {
        }
        
        /// <summary> MAP STATIONS </summary>
        public Dictionary<float, StationMapping> MappedStationsDictionary
        {
            get
            {
                return m_dictionary;
            }
        }
        /// <summary>
        /// Only empties the shared static dictionary; SaveMappedStations calls it after the
        /// mappings are written.
        /// </summary>
        public void SetMappedStationsDictionary()
        {
            m_dictionary.Clear();
        }
        /// <summary>
        /// Returns null when no mapping is stored under the id.
        /// </summary>
        public StationMapping FindStationMapping(float stationDBID)
        {
            if (m_dictionary.ContainsKey(stationDBID))
            {
                return m_dictionary[stationDBID];
            }
            return null;
        }
        /// <summary>
        /// Writes the mapped station id into the stop at position index of every trip in the flat
        /// stops list, where each trip's stops sit back to back with one stop per imported station.
        /// The loop runs once per stationCount stops counted at import, so once per trip: with 3
        /// stations and 6 stops, index 1 updates stops 1 and 4. Each changed stop is saved with
        /// UpdateTrainStop for the current timetable, and the result is true.
        /// </summary>
        public bool InsertOrUpdateMappedStations(StationMapping mapped, int index, List<TrainAssign> trips, List<TrainStop> stops)
        {
            int shift = 0;

            int stationCount = m_stations.Count;
            for (int i = 0; i < m_trainStopsInTimetable; i += m_stations.Count)
            {
                int stopIndex = index + shift * stationCount;
                stops[stopIndex].StationDBID = mapped.EtapStation.ID;
                DatabaseTrainAssign.UpdateTrainStop(CurrentRouteTimetable.Instance.Item.IID, stops[stopIndex].TrainTripIID, index, stops[stopIndex]);
                shift++;
            }
            return true;
        }

        #region Import Methodes

        /// <summary>
        /// Turns a cell string into a time of day, with TimeSpan.MinValue as the no-time marker.
        /// Text containing '(', a lone '|', an empty string, and anything that throws (null
        /// included) all give MinValue. A '.' at position 3 or later starts a decimal fraction of a
        /// minute, converted to seconds: "12:30.5" gives strSec "0.5", so 30 seconds, and 12:30
        /// plus 30 s is 12:30:30. Without such a dot, the whole text goes to TimeSpan.Parse.
        /// </summary>
        public TimeSpan ConvertTimeToValueForDB(string time)
        {
            TimeSpan tsTime = TimeSpan.MinValue;

            tsTime = TimeSpan.MinValue;
            try
            {

                if (time.Contains('('))
                {
                    tsTime = TimeSpan.MinValue;
                }
                else if (time == "|")
                {
                    tsTime = TimeSpan.MinValue;
                }
                else if (time == "")
                {
                    tsTime = TimeSpan.MinValue;
                }
                else
                {
                    int iIndexOfSec = time.IndexOf('.');
                    if (iIndexOfSec >= 3)
                    {
                        string strSec = "0." + time.Substring(iIndexOfSec + 1, time.Length - iIndexOfSec - 1);
                        // The int cast truncates: a fraction of .99 gives 59.4, stored as 59
                        // seconds.
                        int iSecs = (int)(Convert.ToDouble(strSec, System.Globalization.CultureInfo.InvariantCulture) * 60);
                        time = time.Substring(0, iIndexOfSec);
                        tsTime = TimeSpan.Parse(time);
                        tsTime = tsTime.Add(new TimeSpan(0, 0, Convert.ToInt32(iSecs)));
                    }
                    else
                    {
                        tsTime = TimeSpan.Parse(time);
                    }                    
                }
            }
            catch
            {
                tsTime = TimeSpan.MinValue;
            }

            return tsTime;
        }

        /// <summary>
        /// Replaces each line feed with a space so multi-line cell text becomes one line; null
        /// passes through unchanged.
        /// </summary>
        private string ReplaceLF(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace('\n', ' ');
        }


        /// <summary>
        /// Train ids are in row 1 from column 3 and station names in column 1. Each station takes
        /// two rows, arrival then departure, starting at row 3. A "to" in column 1 ends the scan of
        /// the column. Returns false when the workbook cannot be opened or an exception stops the
        /// read loop; errorMsg then holds its message.
        /// </summary>
        public bool ImportFromXlsToDb(string fileToImport, ulong routID, out string errorMsg, FrameworkElement owner)
        {
            ExcelEngine xlsEngine = new ExcelEngine();
            IApplication application = xlsEngine.Excel;
            application.DefaultVersion = ExcelVersion.Excel2007;
            IWorkbook workbook = null;
            string strStationName = string.Empty;
            string strArrDepr = string.Empty;
            // All trips and stops are written to the timetable currently selected in
            // CurrentRouteTimetable.
            uint ttIID = CurrentRouteTimetable.Instance.Item.IID;
            // Import state is reset here, so the station list and stop count describe only the
            // workbook now being read.
            m_trainStopsInTimetable = 0;
            m_stations.Clear();
            StringBuilder error = new StringBuilder();
            string failure = null;

            try
            {
                // A file that cannot be opened returns false at once, before the wait cursor is
                // shown or IsInImportProcess is set.
                workbook = application.Workbooks.Open(fileToImport);
            }
            catch (Exception errorData)
            {
                errorMsg = errorData.Message;
                return false;
            }

            using (WaitCursorIndicator indicator = new WaitCursorIndicator(owner))
            {
                try
                {
                    IsInImportProcess = true;
                    // Trip number kept across all sheets: a column's first stop creates trip
                    // trainCount, and its later stops attach to trainCount - 1.
                    int trainCount = 0;

                    int SearchForTo = -1;

                    foreach (IWorksheet worksheet in workbook.Worksheets)
                    {
                        // Each column from 3 on is one train, scanned station by station until a
                        // "to" row or the last row.
                        for (int col = 3; col <= worksheet.Columns.Count(); col++)
                        {
                            bool bAddTrain = true;
                            for (int row = 3; row <= worksheet.Rows.Count(); row += 2)
                            {

                                if (worksheet[row, 1].Value == "to")
                                {
                                    SearchForTo = row;
                                    break;
                                }

                                if (row == 2 && worksheet[row, col].Value == string.Empty)
                                {
                                    row--;
                                    continue;
                                }
                                else if (row == 2 && worksheet[row, col].Value != string.Empty)
                                {
                                    row--;
                                    continue;
                                }

                                string strTrainID = worksheet[1, col].Value;

                                // A column with no train id in row 1 is skipped row by row, so no
                                // trip or stop is written for it.
                                if (strTrainID == "")
                                {
                                    continue;
                                }

                                // remove "New Line" characters from the names.
                                strTrainID = ReplaceLF(strTrainID);



                                string sArr = worksheet[row, col].Value;
                                TimeSpan tsArrivalTime = ConvertTimeToValueForDB(sArr);

                                string sDept = worksheet[row + 1, col].Value;
                                TimeSpan tsDepartTime = ConvertTimeToValueForDB(sDept);


                                int days = 0;

                                // Negative ticks mark a missing time from ConvertTimeToValueForDB.
                                // When both times are present, a departure earlier than the
                                // arrival is taken as after midnight: arrival 23:50 and departure
                                // 00:10 give a departure of 1.00:10.
                                if (tsArrivalTime.Ticks >= 0 && tsDepartTime.Ticks >= 0)
                                {
                                    if (!IsArrDepOnSameDay(tsArrivalTime, tsDepartTime, out days))
                                    {
                                        tsDepartTime = tsDepartTime + new TimeSpan(days, 0, 0, 0);
                                    }
                                }
                                else if ((tsArrivalTime.Ticks >= 0 && tsDepartTime.Ticks < 0) || (tsArrivalTime.Ticks < 0 && tsDepartTime.Ticks >= 0))
                                {
                                    // A stop with exactly one missing time is recorded by position
                                    // for the warning shown after the read; a stop with both times
                                    // missing is written without any report.
                                    if (error.Length != 0)
                                        error.Append(", ");
                                    error.AppendFormat("Row {0}, Col {1}", row, col);
                                }

                                // remove "New Line" characters from the names.
                                string strName = worksheet[row, 1].Value;
                                strName = ReplaceLF(strName);


                                // check that the station name doesnt already exist.
                                if (IsStaionExist(strName) == false)
                                {
                                    // Names are matched exactly across all columns and sheets, so
                                    // each name gets one entry, numbered by its first appearance.
                                    m_stations.Add(new Station(strName, (m_stations.Count + 1)));
                                }

                                // bAddTrain is true only for the first row scanned in this column,
                                // so the trip is inserted before any of its stops.
                                if (bAddTrain == true)
                                {
                                    TrainAssign trainAssign = new TrainAssign(strTrainID, trainCount);
                                    DatabaseTrainAssign.InsertTrainTrip(ttIID, -1, trainAssign, true);
                                    TrainStop trainStop = new TrainStop(1, trainCount , tsArrivalTime, tsDepartTime,1, "");
                                    DatabaseTrainAssign.InsertTrainStop(ttIID, trainCount, trainStop);
                                    trainCount++;
                                    bAddTrain = false;
                                }
                                else
                                {
                                    TrainStop trainStop = new TrainStop(1, trainCount - 1, tsArrivalTime, tsDepartTime, 1, "");
                                    DatabaseTrainAssign.InsertTrainStop(ttIID, trainCount-1, trainStop);
                                }

                                // Counts every written stop; InsertOrUpdateMappedStations later
                                // steps through this many stops.
                                m_trainStopsInTimetable++;
                            }

                        }

                        // After a "to" row, a later "from" or "to" in column 1 shows a format
                        // warning once and does not stop the import.
                        if (SearchForTo != -1)
                        {
                            for (int row = SearchForTo + 1; row <= worksheet.Rows.Count(); row++)
                            {
                                if (worksheet[row, 1].Value == "from" || worksheet[row, 1].Value == "to")
                                {
                                    MessageBox.Show("The imported Excel file is of wrong format.", "Format Error",MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
                                    break;
                                }

                            }
                        }

                    }

                    // Runs once after all sheets, and only when no exception left the loop early.
                    DatabaseTrainAssign.UpdateDBTrainTrip(ttIID);


                }
                catch (Exception errorData)
                {
                    // The message is kept and returned through errorMsg; trips and stops inserted
                    // before the exception are not removed here.
                    failure = errorData.Message;
                }

            }
            // The workbook is closed after the wait cursor is released, whether or not the read
            // failed.
            workbook.Close();
            xlsEngine.Dispose();

            // The missing-time warning is shown even when the import failed, listing the positions
            // found before the failure.
            if(error.Length > 0)
                MessageBox.Show("Data missing in excel file in the following positions :" + error.ToString() + " which may cause data lost.", "Data Error", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);

            errorMsg = failure ?? "";

            // Cleared only on this path; the early return after a failed open never set it.
            IsInImportProcess = false;
            return failure == null;
        }
        /// <summary>
        /// Reports whether departure falls on the arrival day. When departure is earlier, days is 1
        /// so the caller adds one day; equal times count as the same day.
        /// </summary>
        private bool IsArrDepOnSameDay(TimeSpan dtArrival, TimeSpan dtDeparture, out int days)
        {
            days = 0;
            if (dtDeparture.Subtract(dtArrival).TotalDays < 0)
            {
                days = 1;
                return false;
            }
            return true;
        }

        #endregion        
        #region Methodes

        /// <summary>
        /// Returns the live list itself, so holders see the changes made by the next import.
        /// </summary>
        public List<Station> Stations { get { return m_stations; } }
        /// <summary>
        /// CheckName
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsStaionExist(string name)
        {
            // Exact, case-sensitive name comparison over the stations collected so far.
            foreach (Station item in m_stations)
            {
                if (item.Name == name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Fill Combobox for mapping from the database
        /// </summary>
        /// <returns></returns>
        /// 
        public List<StationMapping> GetMappedStationsList()
        {
            // Pairs each imported station, in import order, with the station of the same name from
            // DatabaseTrackGroup.StationsList, passing false as the third argument for a match.
            // With no match, the pair uses the first listed station and true. Any exception, such
            // as an empty station list, is swallowed and the pairs built so far are returned.
            List<StationMapping> resultStationMap = new List<StationMapping>();

            try
            {
                List<Station> dbStations = Instance.Stations;
                List<Station> etapStations = DatabaseTrackGroup.StationsList();
                foreach (Station dbStation in dbStations)
                {
                    Station etapStation = Station.FindByEtapSationName(etapStations, dbStation.Name);
                    if (etapStation != null)
                    {
                        resultStationMap.Add(new StationMapping(dbStation, etapStation, false));
                    }
                    else
                    {
                        resultStationMap.Add(new StationMapping(dbStation, etapStations[0], true));
                    }
                }
            }

            catch (Exception )
            {
            }

            return resultStationMap;
        }
        /// <summary>
        /// Linear search for the first station with exactly this name; returns null when none
        /// matches.
        /// </summary>
        public Station FindStationInStations(List<Station> etapStation, string name)
        {
            foreach (Station station in etapStation)
            {
                if (station.Name == name)
                {
                    return station;
                }
            }
            return null;
        }
        #endregion
    
    }

}
