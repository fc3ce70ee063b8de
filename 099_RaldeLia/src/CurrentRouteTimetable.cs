/*
 * Lazily creates one shared Timetable for the route held by CurrentRoute, and keeps a DataTable of
 * train stops beside it. The instance is built inside a double-checked lock, so concurrent first
 * callers still get a single object.
 */
using System;
using System.Windows;
using System.Data;

namespace RaldeLia
{
    class CurrentRouteTimetable
    {
        //volatile keyword is neccesary for the singleton pattern to work
        private static volatile CurrentRouteTimetable instance;
        private static object syncRoot = new Object();
        public DataTable TrainStopsDataTable { get; set; }

        private Timetable m_item;

        private CurrentRouteTimetable()
        {
            // Reads CurrentRoute at first access, so the timetable belongs to whichever route is
            // current then; a later route change only reaches it if Item is set again.
            m_item = new Timetable(CurrentRoute.Instance.Item.Id); 
        }
        public static CurrentRouteTimetable Instance
        {
            get 
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new CurrentRouteTimetable();
                    }
                }

                return instance;
            }
        }

        public Timetable Item
        {
            get { return m_item; }
            set { m_item = value; }
        }
    }
    
}
