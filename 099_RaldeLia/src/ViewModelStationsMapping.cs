/*
 * Presents one station mapping for editing, together with the stations of the current route that
 * can be chosen as its etap station. The constructor fills that list once. The name properties
 * read and write through to the mapping's Station and EtapStation objects, raising change
 * notifications on write.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;


namespace RaldeLia
{
    public class ViewModelStationsMapping
    : ViewModelBase
    {
        public ObservableCollection<Station> EtapStations { get; set; }

        public ViewModelStationsMapping(StationMapping item)
            : base(null, true)

        {
            m_item = item;
            List<Station> stationsList = CreateRouteStationsList();
            // The query only copies stationsList in its existing order into the observable
            // collection.
            this.EtapStations = new ObservableCollection<Station>(
                (from station in stationsList
                select station).ToList());

        }

        /// <summary>
        /// Keeps a station when it is the first or last member of the track group behind any member
        /// of the current route. The break adds each station at most once, and the result follows
        /// the order of StationsList.
        /// </summary>
        private List<Station> CreateRouteStationsList()
        {
            List<Station> etapStationsList = new List<Station>();

            List<TrackRouteMember> routeMembers = DatabaseTrackRoute.GetTrackRouteMembers(CurrentRouteTimetable.Instance.Item.RouteIId);

            TrackGroup trackGroup;
            foreach (Station station in DatabaseTrackGroup.StationsList()) {
                foreach (TrackRouteMember routeMember in routeMembers) {
                    trackGroup = DatabaseTrackGroup.FindTrackGroup(routeMember.TrackId);
                    if (trackGroup.FirstMember().Iid == station.ID || trackGroup.LastMember().Iid == station.ID) {
                        etapStationsList.Add(station);
                        break;
                    }
                }
            }

            return etapStationsList;
        }

        public String SelectedStation
        {
            get
            {
                return m_item.EtapStation.Name;
            }
            // Assignments are discarded, so the value always comes from the mapping's etap
            // station.
            set
            {
            }
        }


        private readonly StationMapping m_item;

        public StationMapping Item
        {
            get { return m_item; }
        }

        public String StationName
        {
            get
            {
                return m_item.Station.Name;
            }
            set
            {
                m_item.Station.Name = value;
                OnPropertyChanged("StationName");
            }
        }

        public String EtapStationName
        {
            get
            {
                return m_item.EtapStation.Name;
            }
            set
            {
                m_item.EtapStation.Name = value;
                OnPropertyChanged("EtapStationName");
            }
        }
    }
}
