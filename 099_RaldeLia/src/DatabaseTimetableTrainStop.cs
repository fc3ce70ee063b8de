/*
 * Builds the grid shown in the UI: one row per station, plus a stop id, arrival and departure
 * column for each train trip. The current timetable's flat stop list is read in order and cut into
 * equal runs, one per trip, so each trip must hold its stops together and in station order. The
 * table is also stored on CurrentRouteTimetable, where DatabaseTrainTrip reads its station ids
 * when filling a pasted trip.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows;

namespace RaldeLia
{
    public class DatabaseTimetableTrainStop
    {
        #region Methods

        /// <summary>
        /// Builds a fresh table on every call by delegating to CreateTrainStopsDataTableForUI.
        /// </summary>
        public DataTable GetTimetableTrainStops()
        {
            DataTable tripStops = CreateTrainStopsDataTableForUI();

            return tripStops;
        }

        public DataTable CreateTrainStopsDataTableForUI()
        {
            int numOfColumns = 0;

            double rowCount = 0;

            DataTable dataTable = new DataTable();

            numOfColumns += CurrentRouteTimetable.Instance.Item.TrainTrips.Count;

            // First 2 columns are:  StationName and StationDBID
            dataTable.Columns.Add("StationName", typeof(string));
            dataTable.Columns.Add("StationDBID", typeof(int));

            // The other columns dependends of the number of trains
            for (int columsIndex = 1; columsIndex <= numOfColumns; columsIndex++)
            {
                dataTable.Columns.Add("TrainStopIID" + columsIndex, typeof(int));
                dataTable.Columns.Add("Arrival" + columsIndex, typeof(TimeSpan));
                dataTable.Columns.Add("Departure" + columsIndex, typeof(TimeSpan));
            }

            // Stops per trip: 6 stops over 2 trips give 3 rows, and Math.Round handles counts that
            // do not divide evenly.
            rowCount = CurrentRouteTimetable.Instance.Item.TrainStopsList.Count;
            if (rowCount > 0)
                rowCount = Math.Round(rowCount / numOfColumns);

            int numberOfRowsInTable = CurrentRouteTimetable.Instance.Item.TrainStopsList.Count;
            int tableRow = 0;
            int tableColumnsIDShift = 1;

            // Worked case with 3 rows: stops 0-2 create the rows and fill column set 1. At stop 3,
            // tableRow reaches 3, wraps to 0 and the set moves to 2, so stops 3-5 fill set 2 of
            // rows 0-2.
            for (int index = 0; index < numberOfRowsInTable; index++)
            {
                if (tableRow == rowCount)
                {
                    tableRow = 0;
                    tableColumnsIDShift++;
                }

                TrainStop trainStop = CurrentRouteTimetable.Instance.Item.TrainStopsList[index];

                // find station for Trainstop
                Station station = Station.FindByEtapSationID(DatabaseTrackGroup.StationsList(), trainStop.StationDBID);


                if (trainStop != null)
                {
                    if (index < rowCount)
                    {
                        // We are still filling up the first colum in the table.

                        DataRow row = dataTable.NewRow();

                        // Station names and ids come only from the first trip's stops; later trips
                        // only fill their own time columns.
                        row["StationName"] = (station != null ? station.Name : "");
                        row["StationDBID"] = trainStop.StationDBID; 

                        row["TrainStopIID" + 1] = trainStop.IID;
                        // A Days part equal to DefaultDays is shown as MinValue, the same no-time
                        // marker the import uses.
                        row["Arrival" + 1] = (trainStop.ArrivalTime.Days == DatabaseMain.DefaultDays ? TimeSpan.MinValue : trainStop.ArrivalTime);
                        row["Departure" + 1] = (trainStop.DepartureTime.Days == DatabaseMain.DefaultDays ? TimeSpan.MinValue : trainStop.DepartureTime);

                        dataTable.Rows.Add(row);
                    }

                    else
                    {
                        dataTable.Rows[tableRow]["TrainStopIID" + tableColumnsIDShift] = trainStop.IID;
                        dataTable.Rows[tableRow]["Arrival" + tableColumnsIDShift] = (trainStop.ArrivalTime.Days == DatabaseMain.DefaultDays ? TimeSpan.MinValue : trainStop.ArrivalTime);
                        dataTable.Rows[tableRow]["Departure" + tableColumnsIDShift] = (trainStop.DepartureTime.Days == DatabaseMain.DefaultDays ? TimeSpan.MinValue : trainStop.DepartureTime);
                    }

                    if(tableRow < rowCount)
                    tableRow++;
                }
            }

            CurrentRouteTimetable.Instance.TrainStopsDataTable = dataTable;

            return dataTable;
        }
        #endregion

    }

}
