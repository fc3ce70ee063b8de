using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldeLia
{
    public class TrainTrip
    {
        public TrainTrip() { }

        /// <summary>
        /// Gets all trip names for the current timetable
        /// </summary>
        /// <returns>List<string></returns>
        static List<string> GetAllTripNames()
        {
            var timetableIID = CurrentRouteTimetable.Instance.Item.IID;
            var trainTrips = DatabaseTrainAssign.SelectTrainTrips(timetableIID);

            List<string> allTrainTripsNames = new List<string>();
            foreach (var trip in trainTrips)
            {
                if (!allTrainTripsNames.Contains(trip.TrainTrip))
                    allTrainTripsNames.Add(trip.TrainTrip);
            }

            return allTrainTripsNames;
        }

        /// <summary>
        /// Add train(s) to the current timetable.
        /// </summary>
        /// <param name="numOfTrains">Number of trains to add.</param>
        /// <param name="trainName">The train name.</param>
        /// <param name="calcArrTime">Should allow arrival time</param>
        /// <param name="addTrainTo">Indicates where train should be added.</param>
        /// <param name="currentTrainShowID">The train trip ID</param>
        /// <param name="currentTrainIID">The train trip IID</param>
        /// <param name="newTrainIID">Out parameter (unused), returning newly created train iid</param>
        public static void Insert(int numOfTrains, string trainName, bool calcArrTime, TrackTimetableEditor.NewTrain addTrainTo, int currentTrainShowID, int currentTrainIID, out int newTrainIID)
        {
            Insert(numOfTrains, trainName, calcArrTime, addTrainTo, currentTrainShowID, currentTrainIID, false, out newTrainIID);
        }

        /// <summary>
        /// Add train(s) to the current timetable.
        /// </summary>
        /// <param name="numOfTrains">Number of trains to add.</param>
        /// <param name="trainName">The train name.</param>
        /// <param name="calcArrTime">Should allow arrival time</param>
        /// <param name="addTrainTo">Indicates where train should be added.</param>
        /// <param name="currentTrainShowID">The train trip ID</param>
        /// <param name="currentTrainIID">The train trip IID</param>
        /// <param name="isComingFromPaste">Whether this is done in response to a paste event or not</param>
        /// <param name="newTrainIID">Out parameter (unused), returning newly created train iid</param>
        public static void Insert(int numOfTrains, string trainName, bool calcArrTime, TrackTimetableEditor.NewTrain addTrainTo, int currentTrainShowID, int currentTrainIID, bool isComingFromPaste, out int newTrainIID)
        {
            // The names are loaded once and each new name is appended, so trips added in the same
            // loop also get distinct names.
            var allTripNames = GetAllTripNames();
            newTrainIID = -1;
            // count up numOfTrains times
            for (var i = 0; i < numOfTrains; ++i)
            {
                // Check if trip name is unique (this also happens in query later)
                string trainTripName = DatabaseTrainTrip.GetUniqueName(trainName, allTripNames);
                allTripNames.Add(trainTripName);

                // Add train trip
                var newTrainShowID = 0;
                // Add train after all trains
                if (addTrainTo == TrackTimetableEditor.NewTrain.AfterAllTrains)
                {
                    // Indicates new train trip
                    currentTrainShowID = -1;
                    DatabaseTrainTrip.Add(CurrentRouteTimetable.Instance.Item.IID, trainTripName, currentTrainShowID);
                    // The index is the count before this call plus i, assuming TrainTrips is not
                    // reloaded during the loop. For example, with 5 trips and i = 1 the index is
                    // 6.
                    newTrainShowID = CurrentRouteTimetable.Instance.Item.TrainTrips.Count + i;

                    // Add train to left of selected train
                }
                else if (addTrainTo == TrackTimetableEditor.NewTrain.ToLeft)
                {
                    // Every new trip goes in at the same show position, pushing the selected train
                    // right, so its IID shifts by 1 for each insert.
                    DatabaseTrainTrip.Add(CurrentRouteTimetable.Instance.Item.IID, trainTripName, currentTrainShowID);
                    currentTrainIID += 1;
                    newTrainShowID = currentTrainShowID;

                    // Add train to right of selected train
                }
                else if (addTrainTo == TrackTimetableEditor.NewTrain.ToRight)
                {
                    DatabaseTrainTrip.Add(CurrentRouteTimetable.Instance.Item.IID, trainTripName, currentTrainShowID + 1 + i);
                    // Successive inserts fill the positions after the selected train: selected 3,
                    // i = 0 gives 4, and i = 1 gives 5.
                    newTrainShowID = currentTrainShowID + 1 + i;
                }

                // Only the first created trip is reported back through newTrainIID.
                if (i == 0)
                {
                    newTrainIID = newTrainShowID;
                }

                // Add train stops
                if (!calcArrTime)
                {
                    // If other trains already exist, use the trains already in the timetable as template
                    if (CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows.Count > 0)
                    {
                        // Add new trainstops corresponding to all the stops for this train
                        for (int k = 0; k < CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows.Count; ++k)
                        {
                            // Arrival and departure of TimeSpan.MinValue stand for "no time set";
                            // the stations copy those of the existing stop rows in order.
                            TrainStop.Insert(new TrainStop(k, newTrainShowID, TimeSpan.MinValue, TimeSpan.MinValue, Convert.ToInt32(CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows[k]["StationDBID"]), ""));
                        }

                        // If no trains exist, insert stops for all platforms on route with default values
                    }
                    else
                    {
                        var routeIId = CurrentRoute.Instance.Item.Id;
                        var platforms = DatabaseTrackRoute.AllPlatformIIDs(routeIId);
                        for (int k = 0; k < platforms.Count; ++k)
                        {
                            TrainStop.Insert(new TrainStop(k, newTrainShowID, TimeSpan.MinValue, TimeSpan.MinValue, platforms[k], ""));
                        }
                    }
                }
                else
                {
                    // Create train stops for this new trip by copying them from the current train
                    DatabaseTrainTrip.CopyTrainStopsFromTrain(
                        CurrentRouteTimetable.Instance.Item.IID,
                        currentTrainIID,
                        newTrainShowID,
                        isComingFromPaste);
                }
            }
        }

        /// <summary>
        /// Deletes a train from the current timetable
        /// </summary>
        /// <param name="trainIID">The train id number</param>
        public static void Delete(int trainIID, int trainShowID)
        {
            DatabaseTrainTrip.Delete(trainIID, trainShowID);
        }
    }
}
