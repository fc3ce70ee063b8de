/*
 * Represents one station row of a timetable grid as a window of up to ten train trips. Each trip's
 * stop id, arrival and departure are read from three consecutive columns of
 * CurrentRouteTimetable's TrainStopsDataTable and held as Stop objects. The numbered Arrival,
 * Departure, TrainID, TrainIID and TrainShowID properties expose window slots 0 to 9 through
 * index-based getters that return a sentinel instead of throwing. Writes go through
 * SetTrainArrivalTime and SetTrainDepartureTime. These first log the previous Stop to
 * TrainScheduleHistoryManager, then persist a TrainStop, update the cached Stop and ask the
 * timetable to reload its stops. LoadTrainTripsList must run before any accessor, and the
 * constructor calls it.
 */
using System;
using System.Collections.Generic;

namespace RaldeLia
{
    /// <summary>
    /// One instance per grid row. StationName and StationId are refreshed from that row on every
    /// load, so they follow the data table rather than staying fixed at construction.
    /// </summary>
    public class RowInTrainScheduler
    {
        public string StationName { get; set; }
        public int StationId { get; set; }

        /// <summary>
        /// Set only by the constructor, so it keeps the row index the object was built for even if
        /// LoadTrainTripsList is later called with another row.
        /// </summary>
        public int RowInList { get; private set; }

        /// <summary>
        /// Snapshot of one trip at this station. The history manager stores copies of it as undo
        /// data, so every field must survive copying.
        /// </summary>
        public class Stop
        {
            public int TrainStopIID { get; set; }
            public TimeSpan ArrivalTime { get; set; }
            public TimeSpan DepartureTime { get; set; }
            public Int32 TrainIID { get; set; }
            public string TrainID { get; set; }
            public Int32 TrainShowID{ get; set; }

            public Stop(TimeSpan arrival, TimeSpan departure, Int32 iid, string id, int trainShowID, int trainStopIID)
            {
                ArrivalTime = arrival;
                DepartureTime = departure;
                TrainIID = iid;
                TrainID = id;
                TrainShowID = trainShowID;
                TrainStopIID = trainStopIID;
            }

            /// <summary>
            /// Copies each field so that a logged snapshot stays unchanged when the live Stop in
            /// trainTrips is edited afterwards by the setters.
            /// </summary>
            public Stop(Stop stop)
            {
                ArrivalTime = stop.ArrivalTime;
                DepartureTime = stop.DepartureTime;
                TrainIID = stop.TrainIID;
                TrainID = stop.TrainID;
                TrainShowID = stop.TrainShowID;
                TrainStopIID = stop.TrainStopIID;
            }
        }

        /// <summary>
        /// Loaded window of trips, indexed 0 to 9 in column order. LoadTrainTripsList clears and
        /// refills it, and all getters and setters index into it.
        /// </summary>
        List < Stop > trainTrips = new List <Stop> ();

        public RowInTrainScheduler(int rowIndex, int fromColumnIndex)
        {
            RowInList = rowIndex;
            LoadTrainTripsList(rowIndex, fromColumnIndex);
        }

        /// <summary>
        /// Rebuilds trainTrips for row rowIndex, starting at trip fromColumnIndex. The row must
        /// exist and its StationDBID cell must hold a boxed Int32, or the cast throws before any
        /// trip is loaded.
        /// </summary>
        public void LoadTrainTripsList(int rowIndex, int fromColumnIndex)
        {
            int tripCount = 0;
            trainTrips.Clear();
 
            int trainTripIndex = fromColumnIndex;

            // Two leading columns, then three columns per trip: stop id, arrival, departure.
            // Example: fromColumnIndex 4 gives colIndex 14, so the first trip reads columns 14 to
            // 16 and the second reads 17 to 19.
            var colIndex = 3 * fromColumnIndex + 2;

            StationName = CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows[rowIndex]["StationName"].ToString();
            StationId = (Int32) CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows[rowIndex]["StationDBID"];

			// Loads at most ten trips, and fewer near the end of TrainTrips. With 23 trips and
			// fromColumnIndex 20, the bound is min(3, 10) = 3. When fromColumnIndex is at or past
			// the trip count, the bound is zero or negative and the list stays empty.
			for (int v = colIndex; tripCount < Math.Min(CurrentRouteTimetable.Instance.Item.TrainTrips.Count - fromColumnIndex, 10); ++tripCount, ++trainTripIndex, v += 3)
            {
                // MinValue and zero mark empty cells. Because the getters also return MinValue for
                // slots that were never loaded, a blank time and a missing trip read the same.
                TimeSpan arrivalTime = TimeSpan.MinValue;
                TimeSpan departureTime = TimeSpan.MinValue;
                String trainNo = "";
                int trainShowIID = 0;
                int trainStopIID = 0;
                int trainInternalIID = Convert.ToInt32(CurrentRouteTimetable.Instance.Item.TrainTrips[trainTripIndex].TrainTripIndex);

                // DBNull cells keep the defaults. Non-null cells must be Int32 for this cast, and
                // the time cells must parse as TimeSpan text such as "08:15:00"; otherwise the
                // exception leaves the loop with only the earlier trips loaded.
                if (CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows[rowIndex][v] != DBNull.Value)
                {
                    trainShowIID = (Int32)CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows[rowIndex][v];
                }

                if (CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows[rowIndex][v+1] != DBNull.Value)
                {
                    arrivalTime = TimeSpan.Parse(CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows[rowIndex][v + 1].ToString());
                }
           
                if (CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows[rowIndex][v+2] != DBNull.Value)
                {
                    departureTime = TimeSpan.Parse(CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows[rowIndex][v + 2].ToString());
                }

                // Trip number and internal index come from the route's trip list at the same
                // position as the columns, so TrainTrips and the column groups must stay in the
                // same order.
                trainNo = CurrentRouteTimetable.Instance.Item.TrainTrips[trainTripIndex].TrainTrip;
                trainStopIID = CurrentRouteTimetable.Instance.Item.TrainTrips[trainTripIndex].TrainTripIndex;

                // The constructor takes (arrival, departure, iid, id, trainShowID, trainStopIID).
                // So the TrainTripIndex value lands in TrainShowID, and the column-v cell value
                // lands in TrainStopIID, which the setters later use to compute the stop index.
                trainTrips.Add(new Stop(arrivalTime, departureTime, trainInternalIID, trainNo, trainStopIID, trainShowIID));
            }
        }

        /// <summary>
        /// Arrival1 to Arrival10 and Departure1 to Departure10 bind grid columns to window slots 0
        /// to 9. Reading a slot that was not loaded yields TimeSpan.MinValue. Writing goes through
        /// the logged setters.
        /// </summary>
        public TimeSpan Arrival1
        {
            get { return GetTrainArrivalTime(0); }
            set { SetTrainArrivalTime(0, value); }
        }

        public TimeSpan Departure1
        {
            get { return GetTrainDepartureTime(0); }
            set { SetTrainDepartureTime(0, value); }
        }

		public TimeSpan Arrival2
        {
			get { return GetTrainArrivalTime(1); }
			set { SetTrainArrivalTime(1, value); }
        }

		public TimeSpan Departure2
        {
			get { return GetTrainDepartureTime(1); }
			set { SetTrainDepartureTime(1, value); }
        }

		public TimeSpan Arrival3
        {
			get { return GetTrainArrivalTime(2); }
			set { SetTrainArrivalTime(2, value); }
        }

		public TimeSpan Departure3
        {
			get { return GetTrainDepartureTime(2); }
			set { SetTrainDepartureTime(2, value); }
        }

		public TimeSpan Arrival4
        {
			get { return GetTrainArrivalTime(3); }
			set { SetTrainArrivalTime(3, value); }
        }

		public TimeSpan Departure4
        {
			get { return GetTrainDepartureTime(3); }
			set { SetTrainDepartureTime(3, value); }
        }

		public TimeSpan Arrival5
        {
			get { return GetTrainArrivalTime(4); }
			set { SetTrainArrivalTime(4, value); }
        }

		public TimeSpan Departure5
        {
			get { return GetTrainDepartureTime(4); }
			set { SetTrainDepartureTime(4, value); }
        }

		public TimeSpan Arrival6
        {
			get { return GetTrainArrivalTime(5); }
			set { SetTrainArrivalTime(5, value); }
        }

		public TimeSpan Departure6
        {
			get { return GetTrainDepartureTime(5); }
			set { SetTrainDepartureTime(5, value); }
        }

		public TimeSpan Arrival7
        {
			get { return GetTrainArrivalTime(6); }
			set { SetTrainArrivalTime(6, value); }
        }

		public TimeSpan Departure7
        {
			get { return GetTrainDepartureTime(6); }
			set { SetTrainDepartureTime(6, value); }
        }

		public TimeSpan Arrival8
        {
			get { return GetTrainArrivalTime(7); }
			set { SetTrainArrivalTime(7, value); }
        }

		public TimeSpan Departure8
        {
			get { return GetTrainDepartureTime(7); }
			set { SetTrainDepartureTime(7, value); }
        }

		public TimeSpan Arrival9
        {
			get { return GetTrainArrivalTime(8); }
			set { SetTrainArrivalTime(8, value); }
        }

		public TimeSpan Departure9
        {
			get { return GetTrainDepartureTime(8); }
			set { SetTrainDepartureTime(8, value); }
        }

		public TimeSpan Arrival10
        {
			get { return GetTrainArrivalTime(9); }
			set { SetTrainArrivalTime(9, value); }
        }

		public TimeSpan Departure10
        {
			get { return GetTrainDepartureTime(9); }
			set { SetTrainDepartureTime(9, value); }
        }

        /// <summary>
        /// TrainID1 to TrainID10 return the trip number for slots 0 to 9, or an empty string for a
        /// slot beyond the loaded count.
        /// </summary>
        public string TrainID1
        {
            get
            {
                return GetTrainID(0);
            }
        }

        public string TrainID2
        {
            get
            {
                return GetTrainID(1);
            }
        }

        public string TrainID3
        {
            get
            {
                return GetTrainID(2);
            }
        }

        public string TrainID4
        {
            get
            {
                return GetTrainID(3);
            }
        }

        public string TrainID5
        {
            get
            {
                return GetTrainID(4);
            }
        }

        public string TrainID6
        {
            get
            {
                return GetTrainID(5);
            }
        }

        public string TrainID7
        {
            get
            {
                return GetTrainID(6);
            }
        }

        public string TrainID8
        {
            get
            {
                return GetTrainID(7);
            }
        }

        public string TrainID9
        {
            get
            {
                return GetTrainID(8);
            }
        }

        public string TrainID10
        {
            get
            {
                return GetTrainID(9);
            }
        }

        /// <summary>
        /// The count check covers indexes past the end. The catch turns a negative index, which the
        /// list rejects, into the same empty string.
        /// </summary>
        string GetTrainID(int index)
        {
            try
            {
                if (index >= trainTrips.Count)
                { 
                    return "";
                }
                else
                {
                    return trainTrips[index].TrainID;
                }
            }
            catch
            {
                 return "";
            }
        }

        /// <summary>
        /// Returns the internal trip id, or -1 when the slot is not loaded or the index is
        /// negative.
        /// </summary>
        int GetTrainIID(int index)
        {
            try
            {
                if (index >= trainTrips.Count)
                    return -1;
                else
                    return trainTrips[index].TrainIID;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// TrainIID1 to TrainIID10 map to slots 0 to 9 via GetTrainIID, so an absent trip reads as
        /// -1.
        /// </summary>
        public int TrainIID1
        {
            get
            {
                return GetTrainIID(0);
            }
        }

        public int TrainIID2
        {
            get
            {
                return GetTrainIID(1);
            }
        }

        public int TrainIID3
        {
            get
            {
                return GetTrainIID(2);
            }
        }

        public int TrainIID4
        {
            get
            {
                return GetTrainIID(3);
            }
        }

        public int TrainIID5
        {
            get
            {
                return GetTrainIID(4);
            }
        }

        public int TrainIID6
        {
            get
            {
                return GetTrainIID(5);
            }
        }

        public int TrainIID7
        {
            get
            {
                return GetTrainIID(6);
            }
        }

        public int TrainIID8
        {
            get
            {
                return GetTrainIID(7);
            }
        }

        public int TrainIID9
        {
            get
            {
                return GetTrainIID(8);
            }
        }

        public int TrainIID10
        {
            get
            {
                return GetTrainIID(9);
            }
        }

        // show trip number
        // -1 - does not exist
        // >= 0  good number
        public int TrainShowID1
        {
            get
            {
                return GetTrainShowID(0);
            }
        }

        public int TrainShowID2
        {
            get
            {
                return GetTrainShowID(1);
            }
        }

        public int TrainShowID3
        {
            get
            {
                return GetTrainShowID(2);
            }
        }

        public int TrainShowID4
        {
            get
            {
                return GetTrainShowID(3);
            }
        }

        public int TrainShowID5
        {
            get
            {
                return GetTrainShowID(4);
            }
        }

        public int TrainShowID6
        {
            get
            {
                return GetTrainShowID(5);
            }
        }

        public int TrainShowID7
        {
            get
            {
                return GetTrainShowID(6);
            }
        }
        public int TrainShowID8
        {
            get
            {
                return GetTrainShowID(7);
            }
        }

        public int TrainShowID9
        {
            get
            {
                return GetTrainShowID(8);
            }
        }

        public int TrainShowID10
        {
            get
            {
                return GetTrainShowID(9);
            }
        }

        /// <summary>
        /// Same sentinel rule as GetTrainIID: -1 for an index past the loaded count or a negative
        /// one.
        /// </summary>
        int GetTrainShowID(int index)
        {
            try
            {
                if (index >= trainTrips.Count)
                    return -1;
                else
                    return trainTrips[index].TrainShowID;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Public because the history manager reads the current arrival before reverting a stop.
        /// Returns MinValue for an out-of-range or negative index.
        /// </summary>
        public TimeSpan GetTrainArrivalTime(int index)
        {
            try
            {
                if (index >= trainTrips.Count)
                    return TimeSpan.MinValue;
                else
                    return trainTrips[index].ArrivalTime;
            }
            catch
            {
                return TimeSpan.MinValue;
            }
        }

        /// <summary>
        /// Writes a new arrival for slot index and keeps the stored departure. The order is: log
        /// the old snapshot, save to the database, update the cache, then reload the timetable
        /// stops. Any exception is swallowed. If it occurs before the assignment, the cached Stop
        /// keeps its old arrival.
        /// </summary>
        public void SetTrainArrivalTime(int index, TimeSpan value)
        {
			try{
				if (index <= trainTrips.Count)
				{
					// Skipped while undo replays old values, so reverting an edit does not push a
					// new history level.
					if (!TrainScheduleHistoryManager.Instance.UndoMode)
					{
						// A copy is logged because trainTrips[index] is changed a few lines below,
						// and the log must keep the values from before the change.
						TrainScheduleHistoryManager.Instance.LogUpdateAction(index, HistoryRecord.PropertyChanged.UpdateTrainStop, 
																			 new Stop(trainTrips[index]), this);
					}
					// Derives the per-train stop index from TrainStopIID. Example: with 5 table
					// rows, TrainIID 2 and TrainStopIID 13, the index is 13 - 5 * 2 = 3.
					int trainStopIndex = trainTrips[index].TrainStopIID - CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows.Count * trainTrips[index].TrainIID;
					TrainStop trainStop = new TrainStop(trainStopIndex, trainTrips[index].TrainIID, value, 
														trainTrips[index].DepartureTime, StationId, StationName);
					trainStop.Update();
					trainTrips[index].ArrivalTime = value;
                    // Reloads the timetable's stops so other rows and views see the saved change.
                    // The cached Stop already holds the new value.
                    CurrentRouteTimetable.Instance.Item.GetTimetableTrainStops();
				}	
			}catch
			{ }
        }

		/// <summary>
		/// Counterpart of SetTrainArrivalTime for departure. It persists the new departure together
		/// with the stored arrival and follows the same order and exception handling.
		/// </summary>
		public void SetTrainDepartureTime(int index, TimeSpan value)
        {
			try{
				if (index <= trainTrips.Count)
				{
					// Also checks AddNewRecordToLog. Redo turns that flag off around this call, so
					// a redone stop update is logged once, by the arrival setter, instead of
					// twice.
					if (!TrainScheduleHistoryManager.Instance.UndoMode && TrainScheduleHistoryManager.Instance.AddNewRecordToLog)
					{
						TrainScheduleHistoryManager.Instance.LogUpdateAction(index, HistoryRecord.PropertyChanged.UpdateTrainStop, 
																			 new Stop(trainTrips[index]), this);
					}
					int trainStopIndex = trainTrips[index].TrainStopIID - CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows.Count * trainTrips[index].TrainIID;
					TrainStop trainStop = new TrainStop(trainStopIndex, trainTrips[index].TrainIID,  
                                                        trainTrips[index].ArrivalTime, value, StationId, StationName);
                    trainStop.Update();
					trainTrips[index].DepartureTime = value;
                    CurrentRouteTimetable.Instance.Item.GetTimetableTrainStops();
				}	
			}catch
			{ }
        }

        /// <summary>
        /// Returns MinValue for slots beyond the loaded count or for negative indexes.
        /// </summary>
        public TimeSpan GetTrainDepartureTime(int index)
        {
            try
            {
                if (index >= trainTrips.Count)
                    return TimeSpan.MinValue;
                else
                    return trainTrips[index].DepartureTime;
            }
            catch
            {
                return TimeSpan.MinValue;
            }
        }
    }

}
