using System;

namespace RaldeLia
{
    /// <summary>
    /// Same as the CurrentRouteTimetable class but for the Track Route Pane.
    /// </summary>
    class CurrentRoute
    {
        //volatile keyword is neccesary for the singleton pattern to work
        private static volatile CurrentRoute instance;
        private static object syncRoot = new Object();
        private Route m_item;
        private CurrentRoute()
        {
            // The route starts as an empty Route rather than null, so CurrentRouteTimetable can
            // read its Id when it is first created.
            m_item = new Route();
        }
        public static CurrentRoute Instance
        {
            get 
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again under the lock because another thread may have created the
                        // instance while this one waited.
                        if (instance == null)
                            instance = new CurrentRoute();
                    }
                }

                return instance;
            }
        }

        public Route Item
        {
            get { return m_item; }
            set { m_item = value; }
        }
    }
}
