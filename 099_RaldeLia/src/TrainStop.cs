/*
 * Holds one stop of a train trip: its arrival and departure times, its station, and the trip it
 * belongs to, with IID numbering the stop within the timetable. Insert and Update write through
 * DatabaseTrainAssign under the current timetable's IID, so a current timetable must be set first.
 */
using System;

namespace RaldeLia
{
    /// <summary>
    /// Klass bakom TrainStop i databasen.
    /// </summary>
    public class TrainStop 
    {
        public int IID { get; set; }
        public int TrainTripIID { get; set; }
        public TimeSpan ArrivalTime { get; set; }
        public TimeSpan DepartureTime { get; set; }
        public int StationDBID { get; set; }
        public String StationName { get; set; }

        public TrainStop()
        {

        }

        public TrainStop(int iid)
        {
            IID = iid;
        }

        public TrainStop(int iid, int trainTripIID, TimeSpan arrivalTime, TimeSpan departureTime, int stationDBID, String stationName)
        {
            this.IID = iid;
            this.TrainTripIID = trainTripIID;
            this.ArrivalTime = arrivalTime;
            this.DepartureTime = departureTime;
            this.StationDBID = stationDBID;
            this.StationName = stationName;
        }

        /// <summary>
        /// Inserts and train-stop into the current timetable.
        /// </summary>
        public static void Insert(TrainStop trainStop)
        {
            // The trip is taken from the stop's own TrainTripIID, so that field must be set before
            // calling.
            DatabaseTrainAssign.InsertTrainStop(CurrentRouteTimetable.Instance.Item.IID, trainStop.TrainTripIID, trainStop);
        }

        public void Delete(ulong parentId)
        {

        }
        /// <summary>
        /// Updates train-stop.
        /// </summary>
        public void Update()
        {
            DatabaseTrainAssign.UpdateTrainStop(CurrentRouteTimetable.Instance.Item.IID, TrainTripIID, IID, this);
        }

        /// <summary>
        /// Returns null for a null array, for fewer than two elements, or for an empty second
        /// element. Otherwise it returns a stop with only IID set, to index, and every other field
        /// left at its default.
        /// </summary>
        public static TrainStop CreateFromClipboardData(String[] data, int index)
        {
            if (data == null)
                return null;

            TrainStop station = new TrainStop();
            station.IID = index;

            if (data.Length < 2 || string.IsNullOrEmpty(data[1]))
                return null;

            return station;
        }
    }
}
