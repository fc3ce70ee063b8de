/*
 * Adds, deletes and copies train trips of the current timetable through DatabaseTrainAssign,
 * recording deletions and pasted inserts with TrainScheduleHistoryManager. Delete logs the trip
 * and then each of its stops, reading the stops from the database, before removing the trip.
 * CopyTrainStopsFromTrain either pastes the stops held by TripToPaste, sized to the grid's stops
 * per trip, or duplicates every stop of an existing trip. GetUniqueName finds a trip name not yet
 * in use.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows;

namespace RaldeLia
{
    public class DatabaseTrainTrip
    {
        /// <summary>
        /// Add TrainTrip
        /// </summary>
        /// <param name="timetableIID"></param>
        /// <param name="trainID"></param>
        /// <param name="trainShowID"></param>
        public static void Add(uint timetableIID, string trainID, int trainShowID)
        {
            // Passes whether an Excel import is running, so InsertTrainTrip gets the same flag the
            // import itself uses.
            DatabaseTrainAssign.InsertTrainTrip(timetableIID, trainShowID, new TrainAssign(trainID, trainShowID), DatabaseMain.Instance.IsInImportProcess);
        }
        /// <summary>
        /// Delete TrainTrip
        /// </summary>
        /// <param name="iid"></param>
        /// <param name="trainShowID"></param>
        public static void Delete(int iid, int trainShowID)
        {
            // Log train trip delete action (afterwards we'll log also the inner delete action of every trip's train station)
            TrainScheduleHistoryManager.Instance.LogDeleteAction(HistoryRecord.PropertyChanged.DeleteTrain, CurrentRouteTimetable.Instance.Item.GetTrainTripByID(iid), trainShowID);

            // update the train trips
            int iidCount = 0;
            // load the train stops from the database
            List<TrainStop> trainStopList = DatabaseTrainAssign.SelectTrainStops(CurrentRouteTimetable.Instance.Item.IID, iid);

            // Stops are renumbered 0, 1, 2 in load order and tied to this trip before each one is
            // logged.
            foreach (TrainStop item in trainStopList)
            {
                item.IID = iidCount;
                item.TrainTripIID = iid;

                // Log train stop delete action
                TrainScheduleHistoryManager.Instance.LogDeleteAction(HistoryRecord.PropertyChanged.DeleteTrainStop, item, -1);

                iidCount++;
            }

            // Do the actual DB delete            
            DatabaseTrainAssign.DeleteTrainTrip(CurrentRouteTimetable.Instance.Item.IID, iid);
        }
        /// <summary>
        /// Copy TrainStops
        /// </summary>
        /// <param name="trainScheduleIID"></param>
        /// <param name="trainIIDToCopyFrom"></param>
        /// <param name="newTrainIID"></param>
        /// <param name="isComingFromPaste"></param>
        /// 
        public static void CopyTrainStopsFromTrain(uint trainScheduleIID, int trainIIDToCopyFrom, int newTrainIID, bool isComingFromPaste)
        {
            // Paste path: the new trip gets the clipboard stops up to the grid's stops-per-trip
            // count, then empty stops for any grid rows left over.
            if (isComingFromPaste == true)
            {
                TrainScheduleHistoryManager.Instance.LogInsertAction(HistoryRecord.PropertyChanged.NewTrain, (Object) newTrainIID, -1);

                List<TrainStop> lstTripStopToPaste = TripToPaste.Instance.TripStops;
                
                int count = 0;
                // Stops per trip: 12 stops over 3 trips give 4. Math.Round on decimal rounds
                // halves to even, so 3.5 gives 4 and 2.5 gives 2.
                int lstTrainStop = (int)Math.Round((decimal)CurrentRouteTimetable.Instance.Item.TrainStopsList.Count / (decimal)CurrentRouteTimetable.Instance.Item.TrainTrips.Count);


                foreach (var item in lstTripStopToPaste)
                {
                    DatabaseTrainAssign.InsertTrainStop(CurrentRouteTimetable.Instance.Item.IID, newTrainIID, item);
                    count++;
                    // A longer clipboard list is cut at the per-trip count, returning before the
                    // filler step.
                    if (count == lstTrainStop)
                        return;
                }
                if (lstTrainStop > count)
                {
                    int rows = CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows.Count;
                    // Filler stops take their station id from the grid row and TimeSpan.MinValue
                    // for both times; with 4 rows and 2 pasted stops, rows 2 and 3 are filled.
                    for (int i = count ; i < rows; i++)
                    {
                        TrainStop.Insert(new TrainStop(i, newTrainIID, TimeSpan.MinValue, TimeSpan.MinValue,
                                  Convert.ToInt32(CurrentRouteTimetable.Instance.TrainStopsDataTable.Rows[i]["StationDBID"]), ""));
                    }
                }
                return;
            }
            else
            {
                // Non-paste path: every stop of the source trip is inserted for the new trip, with
                // no history record.
                List<TrainStop> list = DatabaseTrainAssign.SelectTrainStops(CurrentRouteTimetable.Instance.Item.IID,
                    trainIIDToCopyFrom);
                foreach (TrainStop trainStop in list)
                {
                    DatabaseTrainAssign.InsertTrainStop(CurrentRouteTimetable.Instance.Item.IID, newTrainIID,
                        trainStop);
                }
            }
        }

        /// <summary>
        /// GetUniqeName
        /// </summary>
        /// <param name="desiredName"></param>
        /// <param name="namesInUse"></param>
        /// <returns></returns>
        public static string GetUniqueName(string desiredName, List<string> namesInUse)
        {
            // Null or empty names fall back to "TrainTrip". A taken name gets the smallest free
            // number appended, counting from 1: "Express" with "Express" and "Express1" in use
            // gives "Express2". Comparison is exact and case-sensitive.
            if (desiredName == null || desiredName.Length == 0)
            {
                desiredName = "TrainTrip";
            }

            if (namesInUse.Contains(desiredName) == false)
                return desiredName;

            int id = 1;

            while (true)
            {
                string tempName = desiredName + id;

                if (namesInUse.Contains(tempName) == false)
                    return tempName;

                id++;
            }
        }
    }
}
