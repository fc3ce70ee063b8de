/*
 * Plain data holder for one stop of a train trip, with its times kept as float values.
 */
namespace RaldeLia
{
    public class TrainStopInfo
    {
        public int TrainTripIID { get; set; }
        public float ArrivalTime { get; set; }
        public float DepartureTime { get; set; }
        public int StationDBID { get; set; }

        public TrainStopInfo(int iTrainTripIID, float fArrivalTime, float fDepartureTime)
        {
            TrainTripIID = iTrainTripIID;
            ArrivalTime = fArrivalTime;
            DepartureTime = fDepartureTime;
            // -1 marks a stop created without a station id.
            StationDBID = -1;
        }

        /// <summary>
        /// Chains to the three-argument constructor, then replaces the -1 station id with the given
        /// one.
        /// </summary>
        public TrainStopInfo(int iTrainTripIID, float fArrivalTime, float fDepartureTime, int stationDBID)
            : this(iTrainTripIID, fArrivalTime, fDepartureTime)
        {
            StationDBID = stationDBID;
        }
    }
}
