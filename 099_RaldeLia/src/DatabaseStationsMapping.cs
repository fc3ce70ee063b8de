/*
 * Writes the user's station mappings into the current timetable's stops. SaveMappedStations loads
 * the trips, renumbers them 0, 1, 2 in load order and gathers all their stops. It then applies the
 * mappings in list order to consecutive station positions starting at FirstTrainStopInXlsIndex, so
 * the list must follow the imported station order. Afterwards it clears the shared mapping
 * dictionary.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows;

namespace RaldeLia
{
    public class DatabaseStationsMapping
    {       
        public DatabaseStationsMapping()
        {
            
        }
        public void SaveMappedStations(List<StationMapping> lstStationMapping)
        {
            int index = DatabaseMain.Instance.FirstTrainStopInXlsIndex;

            List<TrainAssign> lstTrain = DatabaseTrainAssign.SelectTrainTrips(CurrentRouteTimetable.Instance.Item.IID);

            for (int i = 0; i < lstTrain.Count; i++)
            {
                lstTrain[i].TrainTripIndex = i;
            }
            

            List<TrainStop> lstStops = CurrentRouteTimetable.Instance.Item.GetAllTrainTripsStops(lstTrain);
            foreach (StationMapping item in lstStationMapping)
            {
                DatabaseMain.Instance.InsertOrUpdateMappedStations(item, index, lstTrain, lstStops);
                index++;
            }
            DatabaseMain.Instance.SetMappedStationsDictionary();
        }
        public static void Delete(StationMapping mapped)
        {
        }
    }
}
