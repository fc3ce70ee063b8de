/*
 * Exposes the mapped-station list from DatabaseMain as view models, and writes a list of mappings
 * back through a new DatabaseStationsMapping on each save.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace RaldeLia
{
    public class ViewModelStationsMappingRoot
    {
        private readonly ObservableCollection<ViewModelStationsMapping> m_stationsMapping;

        public ViewModelStationsMappingRoot()
        {
            List<StationMapping> mapStations = DatabaseMain.Instance.GetMappedStationsList();
            // When GetMappedStationsList returns null the field is never assigned, so
            // StationsMapping returns null instead of an empty collection.
            if (null != mapStations)
            {
                m_stationsMapping = new ObservableCollection<ViewModelStationsMapping>((from stationMap in mapStations
                                                                                        select new ViewModelStationsMapping(stationMap)).ToList());
            }
        }

        /// <summary>
        /// Saves the list passed in, not the view-model collection, so callers have to gather the
        /// mappings to save themselves.
        /// </summary>
        public void SaveData(List<StationMapping> lstStationMapping)
        {
            DatabaseStationsMapping dbSystemStations = new DatabaseStationsMapping();
            dbSystemStations.SaveMappedStations(lstStationMapping);
        }

        public Collection<ViewModelStationsMapping> StationsMapping
        {
            get
            {
                return m_stationsMapping;
            }
        }
    }
}
