/*
 * Pairs a Station with an EtapStation and flags whether the pairing is a new record. The
 * three-argument constructor leaves IID at zero.
 */
namespace RaldeLia
{
	public class StationMapping
	{
		public Station Station { get; set; }
		public Station EtapStation { get; set; }
		public bool IsNewRecord { get; set; }
		public int IID { get; set; }


		public StationMapping(Station station, Station etapStation, bool bIsNewRecord)
        {
            Station = station;
            EtapStation = etapStation;
            IsNewRecord = bIsNewRecord;
        }
		public StationMapping(Station station, Station etapStation, bool bIsNewRecord, int iid)
		{
			Station = station;
			EtapStation = etapStation;
			IsNewRecord = bIsNewRecord;
			IID = iid;
		}
    } 
}
