/*
 * Lists the stations of the current timetable by reading the stops of its trip 0 and making one
 * Station per stop, in stop order, from the stop's station id.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace RaldeLia
{
    internal class RouteStations
    {

        #region Public properties:


        public UInt64 Id { get; private set; }

        List<Station> m_stations = new List<Station>();

        #endregion

        #region Constructors

        // default constructor
        public RouteStations()
        {
            // Loading happens in the constructor, so the current timetable must already be set.
            GetRouteStations();
        }

        #endregion



        #region Public Properties

        public List<Station> RouteStationsList
        {
            get { return this.m_stations; }
            set { this.m_stations = value; }
        }



        #endregion

        # region Methodes
        /// <summary>
        /// Appends to the existing list, so a second call adds each station again; every station
        /// gets the same literal name.
        /// </summary>
        public void GetRouteStations()
        {
            List<TrainStop> listTrainSTop = DatabaseTrainAssign.SelectTrainStops(CurrentRouteTimetable.Instance.Item.IID, 0);

            foreach (var trainStop in listTrainSTop)
            {
                Station station = new Station("test", trainStop.StationDBID);
                m_stations.Add(station);
            }

        }


        #endregion



    }

}
