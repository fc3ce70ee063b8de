using System;
using System.Collections.Generic;

namespace RaldeLia
{
    /// <summary>
    /// A singleton object that stores a "clipboard" for trips.
    /// It's used so that we can copy and paste trips in the Timetable view.
    /// </summary>
    class TripToPaste
    {
        //volatile keyword is neccesary for the singleton pattern to work
        private static volatile TripToPaste instance;
        private static object syncRoot = new Object();

        private TrainAssign m_item;
        /// <summary>
        /// Stays null until a trip is copied, so a paste must check it before use.
        /// </summary>
        List<TrainStop> tripStops;

        /// <summary>
        /// Item starts as an empty TrainAssign, never null, while TripStops has no default.
        /// </summary>
        private TripToPaste()
        {
            m_item = new TrainAssign();
        }
        public static TripToPaste Instance
        {
            get 
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Re-checked inside the lock so concurrent first calls share one
                        // clipboard.
                        if (instance == null)
                            instance = new TripToPaste();
                    }
                }

                return instance;
            }
        }

        public TrainAssign Item
        {
            get { return m_item; }
            set { m_item = value; }
        }

        public List<TrainStop> TripStops
        {
            get { return tripStops; }
            set { tripStops = value; }
        }
    }
}
