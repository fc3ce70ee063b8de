/*
 * Loads every track route from DatabaseTrackRoute once, at construction, and wraps each one as a
 * ViewModelRoute built from a new Route that holds only its id and name.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RaldeLia
{
    public class ViewModelRoutesTimetableRoot
    {
        private readonly ObservableCollection<ViewModelRoute> m_routes = new ObservableCollection<ViewModelRoute>();

        public ViewModelRoutesTimetableRoot()
        {
            List<TrackRoute> trackRoutes = DatabaseTrackRoute.GetTrackRoutes();
            // A null list leaves Routes empty rather than null.
            if (null != trackRoutes)
            {
                foreach (TrackRoute trackRoute in trackRoutes)
                {
                    m_routes.Add(new ViewModelRoute(new Route(trackRoute.Id, trackRoute.Name)));
                }
            }
        }

        public Collection<ViewModelRoute> Routes
        {
            get
            {
                return m_routes;
            }
        }
    }
}
