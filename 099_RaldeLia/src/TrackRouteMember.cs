/*
 * Gathers the model and view-model types behind a route's track list and its timetables.
 * TrackRouteMember derives its endpoints and distance from a track group looked up by id, and
 * hands itself to DatabaseTrackRoute for edits. The schedule-day types share one static list of
 * ten day entries. TimetableScheduleDaysModel fills that list from the current timetable's day
 * flags, and the root view model wraps each entry. Every property change in a day view model folds
 * the ten check marks back into a flag value and writes it to the current timetable. Timetable
 * holds a timetable's identity, day flags and direction, loads its train trips and stops, and
 * persists changes through DatabaseTimetable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace RaldeLia
{
    /// <summary>
    /// One track within a route, seen in a chosen direction; FromStation and ToStation are the
    /// names of the group's end members, swapped when the direction is not 0.
    /// </summary>
    public class TrackRouteMember
    {
        public String Name { get; set; }
        /// <summary>
        /// Skapar ett TrackRouteMember objekt som representerar ett alternativ för rutten.
        /// </summary>
        /// <param name="id">index id</param>
        /// <param name="trackId">track id</param>
        /// <param name="direction">rutt riktningen</param>
        public TrackRouteMember(UInt64 id, UInt64 trackId, Int32 direction)
        {
            Id = id;
            TrackId = trackId;

            // When no group is found, Name, FromStation and ToStation stay null and Distance stays
            // 0.
            var group = DatabaseTrackGroup.FindTrackGroup(trackId);
            if (group != null)
            {
                Name = group.Name;
                // An empty group still gives the route member its Name, but leaves the endpoints
                // null and Distance 0.
                if (group.Members.Count > 0)
                {
                    // Any non-zero direction counts as reversed. Example: a group whose first
                    // member is named A and last is named B gives From A, To B for direction 0,
                    // and From B, To A for direction 1 or -1.
                    if (direction == 0)
                    {
                        FromStation = group.FirstMember().Name;
                        ToStation = group.LastMember().Name;
                    }
                    else
                    {
                        FromStation = group.LastMember().Name;
                        ToStation = group.FirstMember().Name;
                    }
                    // Taken from the last member in both directions, so both views report the same
                    // value.
                    Distance = group.LastMember().Distance;
                }
            }
        }
        public UInt64 Id { get; private set; }
        public UInt64 TrackId { get; set; }
        public String FromStation { get; set; }
        public String ToStation { get; set; }
        public float Distance { get; set; }

        /// <summary>
        /// These wrappers pass this object to DatabaseTrackRoute with the route given as parentId;
        /// the object itself keeps no reference to its route.
        /// </summary>
        public void InsertSelf(ulong parentId, int insertAt)
        {
            DatabaseTrackRoute.InsertTrackRouteMember(parentId, insertAt, this);
        }

        public void DeleteSelf(ulong parentId)
        {
            DatabaseTrackRoute.DeleteTrackRouteMember(parentId, this);
        }

        public void UpdateSelf(ulong parentId)
        {
            DatabaseTrackRoute.ModifyTrackRouteMember(parentId, this);
        }

        /// <summary>
        /// up selects which way the member moves; the change is made by DatabaseTrackRoute, not in
        /// this object.
        /// </summary>
        public void MoveSelf(ulong parentId, bool up)
        {
            DatabaseTrackRoute.MoveTrackRouteMember(parentId, this, up);
        }

        /// <summary>
        /// Uses none of this object's state; the two platform names and trackList are passed
        /// straight on to DatabaseTrackGroup.
        /// </summary>
        public void TrackGroupList(String platform1, String platform2, List<String> trackList)
        {
            DatabaseTrackGroup.TrackGroupList(platform1, platform2, trackList);
        }

        /// <summary>
        /// Recovers the direction from the stored endpoint names rather than from a saved value. It
        /// returns 1 only when FromStation matches the group's last member and ToStation matches
        /// its first; otherwise it returns 0, including when the group cannot be found. With first
        /// A and last B, From B and To A gives 1, while From A and To B, or any other pair, gives
        /// 0.
        /// </summary>
        public int Direction()
        {
            var dir = 0;

            var group = DatabaseTrackGroup.FindTrackGroup(TrackId);

            if (group != null && group.LastMember() != null && group.FirstMember() != null)
            {
                if ((FromStation == group.LastMember().Name) && (ToStation == group.FirstMember().Name))
                {
                    dir = 1;
                }
                else
                {
                    dir = 0;
                }
            }
          
            return dir;
        }
    }

    /// <summary>
    /// A named day entry with a check mark. The instances in TimetableScheduleDaysModel's static
    /// list are the ones every day view model reads and writes.
    /// </summary>
    public class TimetableScheduleDay
    {
        public TimetableScheduleDay(string day, bool isCheked)
        {
            Day = day;
            this.IsChecked = isCheked;
        }

        public string Day { get; private set; }

        public bool IsChecked { get; set; }

    }

    #region TimetableScheduleDaysModel Class
    // The view model for Timetable Schedule Calendar
    public class TimetableScheduleDaysModel
    {
        // weekdays enumeration
        public enum WeekDays
        {
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday,
            Sunday,
            NationalHoliday,
            LocalHoliday,
            UserDefined
        }

        /// <summary>
        /// Shared by all instances and view models, created on first use and not replaced
        /// afterwards. Its order (Monday first, Sunday seventh, then the two holidays and
        /// User-Defined) is what every index in this file relies on.
        /// </summary>
        static List<TimetableScheduleDay> m_listDays;

        #region Constructor
        public TimetableScheduleDaysModel()
        {

        }
        #endregion

        #region Methods

        /// <summary>
        /// Initialize the days list 
        /// </summary>
        static void InitDaysList()
        {
            // Positions 0 to 9 must stay in this order, because DaysList, SetHolidaysCheckBoxes
            // and SetDays address entries by index.
            m_listDays = new List<TimetableScheduleDay>();
            m_listDays.Add(new TimetableScheduleDay("Monday", false));
            m_listDays.Add(new TimetableScheduleDay("Tuesday", false));
            m_listDays.Add(new TimetableScheduleDay("Wednesday", false));
            m_listDays.Add(new TimetableScheduleDay("Thursday", false));
            m_listDays.Add(new TimetableScheduleDay("Friday", false));
            m_listDays.Add(new TimetableScheduleDay("Saturday", false));
            m_listDays.Add(new TimetableScheduleDay("Sunday", false));
            m_listDays.Add(new TimetableScheduleDay("Holiday-National", false));
            m_listDays.Add(new TimetableScheduleDay("Holiday-Local", false));
            m_listDays.Add(new TimetableScheduleDay("User-Defined", false));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Update the schedule days list
        /// </summary>
        public static List<TimetableScheduleDay> DaysList()
        {
            // Builds the list lazily, then overwrites every check mark from the current
            // timetable's day flags when a timetable is set. With no current timetable, the
            // previous check marks are returned unchanged.
            if (m_listDays == null)
                InitDaysList();

            if (CurrentRouteTimetable.Instance.Item != null)
            {
                // Sunday is the lowest flag but lives at index 6. Example: Days = Monday | Friday
                // = 2 + 32 = 34 checks indexes 0 and 4 and clears the other eight.
                m_listDays[6].IsChecked = (CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Sunday) == Timetable.WeekDays.Sunday;
                m_listDays[0].IsChecked = (CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Monday) == Timetable.WeekDays.Monday;
                m_listDays[1].IsChecked = (CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Tuesday) == Timetable.WeekDays.Tuesday;
                m_listDays[2].IsChecked = (CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Wednesday) == Timetable.WeekDays.Wednesday;
                m_listDays[3].IsChecked = (CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Thursday) == Timetable.WeekDays.Thursday;
                m_listDays[4].IsChecked = (CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Friday) == Timetable.WeekDays.Friday;
                m_listDays[5].IsChecked = (CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Saturday) == Timetable.WeekDays.Saturday;
                m_listDays[7].IsChecked = (CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.NationalHoliday) == Timetable.WeekDays.NationalHoliday;
                m_listDays[8].IsChecked = (CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.LocalHoliday) == Timetable.WeekDays.LocalHoliday;
                m_listDays[9].IsChecked = (CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.UserDefined) == Timetable.WeekDays.UserDefined;

            }

            return m_listDays;
        }

        #endregion
    }
    #endregion

    #region TimetableScheduleDaysViewModel Class
    // The view model for Timetable Schedule Calendar
    public class TimetableScheduleDaysViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// The single day this view model stands for. Day and IsChecked read through to it, so a
        /// change here is also a change in the shared static list.
        /// </summary>
        readonly TimetableScheduleDay m_item;
        /// <summary>
        /// The flag value that SetDays rebuilds from all ten entries, not just from m_item.
        /// </summary>
        private Timetable.WeekDays m_days;

        /// <summary>
        /// Holds the same TimetableScheduleDay objects as the static list, so unchecking an entry
        /// here unchecks it for every view model.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<TimetableScheduleDay> daysCollection;

        #endregion

        #region Properties
        public System.Collections.ObjectModel.ObservableCollection<TimetableScheduleDay> DaysCollection
        {
            get
            {
                return this.daysCollection;
            }
            set
            {
                this.daysCollection = value;
            }
        }
        /// <summary>
        /// Day name
        /// </summary>
        public string Day
        {
            get
            {
                return m_item.Day;
            }
            set
            {
                this.OnPropertyChanged("Day");
            }
        }

        /// <summary>
        /// IsChecked Property for Day
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return m_item.IsChecked;
            }
            set
            {

                m_item.IsChecked = value;

                // National holiday, local holiday and User-Defined exclude each other: checking
                // one clears the other two. Unchecking clears nothing else.
                if (value)
                {
                    if (m_item.Day == "Holiday-National" || m_item.Day == "Holiday-Local" || m_item.Day == "User-Defined")
                        this.SetHolidaysCheckBoxes(m_item);
                }

                this.OnPropertyChanged("IsChecked");
            }
        }
        #endregion

        #region Constructors
        public TimetableScheduleDaysViewModel(TimetableScheduleDay item)
            : base(null, true)
        {
            m_item = item;

            // Copy the data from the model into the view model.
            this.DaysCollection = new System.Collections.ObjectModel.ObservableCollection<TimetableScheduleDay>(TimetableScheduleDaysModel.DaysList().Select(timetableScheduleDay => timetableScheduleDay).ToList<TimetableScheduleDay>());

            // Computes m_days right away so that it matches the check marks as loaded.
            this.SetDays();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Update the checkboxes for national holiday, local holiday and user defined
        /// </summary>
        /// <param name="day"></param>
        void SetHolidaysCheckBoxes(TimetableScheduleDay day)
        {
            // Indexes 7, 8 and 9 are National, Local and User-Defined; each branch clears the two
            // positions that the given day is not.
            if (day.Day == "Holiday-National")
            {
                this.daysCollection[8].IsChecked = false;
                this.daysCollection[9].IsChecked = false;
            }
            else if (day.Day == "Holiday-Local")
            {
                this.daysCollection[7].IsChecked = false;
                this.daysCollection[9].IsChecked = false;
            }
            else if (day.Day == "User-Defined")
            {
                this.daysCollection[7].IsChecked = false;
                this.daysCollection[8].IsChecked = false;
            }
        }


        /// <summary>
        /// Update the checkboxes default value
        /// </summary>
        void SetDays()
        {
            // Starts from None and ORs in one flag for each checked entry. Example: Monday,
            // Wednesday and Local checked gives 2 + 8 + 256 = 266.
            m_days = 0;

            if (this.daysCollection[0].IsChecked)
                m_days |= Timetable.WeekDays.Monday;

            if (this.daysCollection[1].IsChecked)
                m_days |= Timetable.WeekDays.Tuesday;

            if (this.daysCollection[2].IsChecked)
                m_days |= Timetable.WeekDays.Wednesday;

            if (this.daysCollection[3].IsChecked)
                m_days |= Timetable.WeekDays.Thursday;

            if (this.daysCollection[4].IsChecked)
                m_days |= Timetable.WeekDays.Friday;

            if (this.daysCollection[5].IsChecked)
                m_days |= Timetable.WeekDays.Saturday;

            if (this.daysCollection[6].IsChecked)
                m_days |= Timetable.WeekDays.Sunday;

            if (this.daysCollection[7].IsChecked)
                m_days |= Timetable.WeekDays.NationalHoliday;

            if (this.daysCollection[8].IsChecked)
                m_days |= Timetable.WeekDays.LocalHoliday;

            if (this.daysCollection[9].IsChecked)
                m_days |= Timetable.WeekDays.UserDefined;

        }


        /// <summary>
        /// Every notification, from Day or IsChecked, is followed by a write: the ten check marks
        /// are folded into m_days and stored on the current timetable.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            this.SetDays();

            // The timetable keeps its own direction. This call needs a current timetable; Item
            // being null throws.
            CurrentRouteTimetable.Instance.Item.Update(m_days, CurrentRouteTimetable.Instance.Item.Direction);

        }
        #endregion
    }

    #endregion

    #region TimetableScheduleDaysViewModelRoot Class
    /// <summary>
    /// Root view model, which wraps the list of TimetableScheduleDaysViewModel objects. 
    /// </summary>
    public class TimetableScheduleDaysViewModelRoot
    {
        /// <summary>
        /// Left null when DaysList returns null; TimetableScheduleDays then returns null as well.
        /// </summary>
        readonly System.Collections.ObjectModel.ObservableCollection<TimetableScheduleDaysViewModel> m_DaysList;

        #region Constructor
        public TimetableScheduleDaysViewModelRoot()
        {
            var _Days = TimetableScheduleDaysModel.DaysList();

            if (_Days != null)
            {
                // Creates one view model per entry, ten in all. Each constructor calls DaysList
                // again, so the shared check marks are refreshed from the current timetable once
                // per entry.
                m_DaysList =
                   new System.Collections.ObjectModel.ObservableCollection<TimetableScheduleDaysViewModel>((from day in _Days
                                                                                                             select new TimetableScheduleDaysViewModel(day)).ToList<TimetableScheduleDaysViewModel>());
            }
        }
        #endregion

        #region Public Properties (The view model)
        /// <summary>
        /// Property to get Days
        /// </summary>
        public System.Collections.ObjectModel.Collection<TimetableScheduleDaysViewModel> TimetableScheduleDays
        {
            get { return m_DaysList; }
        } 
        #endregion
    }

    #endregion

    /// <summary>
    /// Klass bakom Timetable i databasen.
    /// </summary>
    public class Timetable
    {
        /// <summary>
        /// Each day is its own bit, so a timetable can run on any combination of days. Example:
        /// Monday to Friday is 2 + 4 + 8 + 16 + 32 = 62; Saturday plus Sunday is 65.
        /// </summary>
        [Flags]
        // Day types 
        public enum WeekDays
        {
            None = 0,
            Sunday = 1,
            Monday = 2,
            Tuesday = 4,
            Wednesday = 8,
            Thursday = 16,
            Friday = 32,
            Saturday = 64,
            NationalHoliday = 128,
            LocalHoliday = 256,
            UserDefined = 512
        }

        /// <summary>
        /// The route the timetable belongs to; fixed at construction.
        /// </summary>
        public UInt64 RouteIId { get; private set; }
        public String ID { get; set; }
        public UInt32 IID { get; set; }
        public Timetable.WeekDays Days { get; set; }
        public int Direction { get; set; }
        /// <summary>
        /// Starts false in every constructor and becomes true when GetTimetableTrainStops loads at
        /// least one stop.
        /// </summary>
        public bool HasImportedData { get; set; }


        /// <summary>
        /// Data table for train-station data.
        /// </summary>
        private DataTable m_dtTrainStops = new DataTable();
        private DataTable m_dtTrainTrips = new DataTable();

        /// <summary>
        /// A list of TrainAssign objects for the current timetable.
        /// </summary>
        private List<TrainAssign> m_trainTrips = new List<TrainAssign>();

        /// <summary>
        /// A list with all train-stops.
        /// </summary>
        private List<TrainStop> m_trainStops = new List<TrainStop>();

        public Timetable(UInt64 routeIId)
        {
            RouteIId = routeIId;
            HasImportedData = false;
        }
        /// <summary>
        /// Fills every field from the caller and loads nothing.
        /// </summary>
        public Timetable(UInt64 routeIId, Timetable.WeekDays days, int direction, String id, UInt32 iid)
        {
            RouteIId = routeIId;
            Days = days;
            Direction = direction;
            ID = id;
            IID = iid;

            HasImportedData = false;
        }

        /// <summary>
        /// Takes the route from CurrentRoute and loads trips and stops at once.
        /// GetTimetableTrainStops reads CurrentRouteTimetable's item, not this object, so a current
        /// timetable must already be set before this runs.
        /// </summary>
        public Timetable(String Name, Timetable.WeekDays days, int direction)
        {
            RouteIId = CurrentRoute.Instance.Item.Id;
            Days = days;
            Direction = direction;
            ID = Name;

            HasImportedData = false;


            GetTimetableTrainStops();

        }
        /// <summary>
        /// Same as the three-argument form, but with isNewRecord true the load is skipped and no
        /// current timetable is needed. IID is left 0 in either case.
        /// </summary>
        public Timetable(String Name, Timetable.WeekDays days, int direction, bool isNewRecord)
        {
            RouteIId = CurrentRoute.Instance.Item.Id;
            Days = days;
            Direction = direction;
            ID = Name;

            HasImportedData = false;
            if (!isNewRecord)
                GetTimetableTrainStops();

        }

        #region Properties
        public DataTable TrainStops
        {
            get { return m_dtTrainStops; }
            set { this.m_dtTrainStops = value; }
        }

        /// <summary>
        /// List of train trips.
        /// </summary>
        public List<TrainAssign> TrainTrips
        {
            get { return m_trainTrips; }
            set { this.m_trainTrips = value; }
        }
        /// <summary>
        /// List of train-stops.
        /// </summary>
        public List<TrainStop> TrainStopsList
        {
            get { return m_trainStops; }
            set { this.m_trainStops = value; }
        } 
        #endregion

        /// <summary>
        /// Gets the stops for the current timetable.
        /// </summary>
        public void GetTimetableTrainStops()
        {
            DatabaseTimetableTrainStop dbTimetableTrainStop = new DatabaseTimetableTrainStop();
            // Trips and stops come from the timetable held by CurrentRouteTimetable, whatever this
            // instance's IID is.
            m_trainTrips = DatabaseTrainAssign.SelectTrainTrips(CurrentRouteTimetable.Instance.Item.IID);

            // TrainTripIndex must be set to each trip's list position before GetAllTrainTripsStops
            // runs, because that method queries stops by it.
            for (int i = 0; i < m_trainTrips.Count; ++i)
                m_trainTrips[i].TrainTripIndex = i;

            m_trainStops = GetAllTrainTripsStops(m_trainTrips);
            m_dtTrainStops = dbTimetableTrainStop.GetTimetableTrainStops();

            // An empty load leaves HasImportedData as it was.
            if (m_trainStops.Count > 0)
                HasImportedData = true;
        }

        /// <summary>
        /// Returns a list with all the trains stops for each train trip
        /// </summary>
        /// <param name="trips">A list of TrainAssign objects.</param>
        /// <returns></returns>
        public List<TrainStop> GetAllTrainTripsStops(List<TrainAssign> trips)
        {
            // Stops are numbered in one running sequence across all trips, while TrainTripIID
            // holds the trip's position. Example: trips with 3 and 2 stops give IIDs 0 to 4 and
            // TrainTripIIDs 0, 0, 0, 1, 1.
            List<TrainStop> allTrainStops = new List<TrainStop>();
            int tripCounter = 0;
            int iid = 0;

            //for each trip in the list
            foreach (var trip in trips)
            {
                //Get all trains stops for the trip and save to a list.
                List<TrainStop> stops = DatabaseTrainAssign.SelectTrainStops(CurrentRouteTimetable.Instance.Item.IID, trip.TrainTripIndex);
                //for each train stop
                foreach (var stop in stops)
                {
                    //Save trip index
                    stop.TrainTripIID = tripCounter;
                    //Save iid to update stop later.
                    stop.IID = iid;
                    //Add to complete list of train stops for this timetable.
                    allTrainStops.Add(stop);
                    ++iid;
                }
                ++tripCounter;
            }
            return allTrainStops;
        }

        /// <summary>
        /// Returns a train trip object when given a train id.
        /// </summary>
        /// <param name="id">The train trip id.</param>
        /// <returns></returns>
        public TrainAssign GetTrainTripByID(int id)
        {
            // Searches the list in order by TrainTripIndex and returns the first match, or null
            // when no trip has that index.
            foreach (TrainAssign train in this.TrainTrips)
            {
                if (train.TrainTripIndex == id)
                {
                    return train;
                }
            }

            return null;
        }

        /// <summary>
        /// Reloads the train-trips and train-stops of the current timetable.
        /// </summary>
        public void DeleteAllTrainsAndTrainStops()
        {
            // Acts on CurrentRouteTimetable's item rather than on this instance.
            CurrentRouteTimetable.Instance.Item.GetTimetableTrainStops();
        }

        /// <summary>
        /// Delete the current timetable.
        /// </summary>
        public void Delete()
        {
            // Deletes by the current timetable's IID, not by this instance's.
            DatabaseTimetable.DeleteTimetable(CurrentRouteTimetable.Instance.Item.IID);
        }

        /// <summary>
        /// Inserts a new timetable into the database.
        /// </summary>
        /// <param name="timetable">Timetable object for current route.</param>
        /// <returns></returns>
        public static bool Insert(Timetable timetable)
        {
            // Returns whatever DatabaseTimetable.Add reports, passing the object through
            // unchanged.
            return DatabaseTimetable.Add(timetable);
        }

        /// <summary>
        /// Checks to see if the name is already for another timetable.
        /// </summary>
        /// <param name="name">Timetable name as a string.</param>
        /// <returns>True or false value.</returns>
        public bool CheckName(string name)
        {

            return DatabaseTimetable.CheckName(name);
        }

        /// <summary>
        /// Update timetable.
        /// </summary>
        /// <param name="days">The weekdays.</param>
        /// <param name="direction"></param>
        public void Update(Timetable.WeekDays days, int direction)
        {
            // The fields are assigned before DatabaseTimetable.Update receives this object, so the
            // call sees the new days and direction.
            Days = days;
            Direction = direction;
            DatabaseTimetable.Update(this);
        }

        /// <summary>
        /// Update timetable.
        /// </summary>
        /// <param name="days">The weekdays.</param>
        /// <param name="direction"></param>
        /// <param name="name">Name for timetable</param>
        public void Update(Timetable.WeekDays days, int direction, string name)
        {
            Days = days;
            Direction = direction;
            // ID doubles as the timetable's name here, as it does in the constructors that take
            // Name.
            ID = name;
            DatabaseTimetable.Update(this);
        }
    }
}
