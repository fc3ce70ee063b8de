/*
 * Builds a ViewModelTrackRoute for every track route in the database at construction; each of
 * those wrappers loads its members and totals its distance straight away.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace RaldeLia
{
    public class ViewModelTimetableInfo
    {
        private readonly ObservableCollection<ViewModelTrackRoute> m_trackRoutes;

        public ViewModelTimetableInfo()
        {
            List<TrackRoute> trackRoutes = DatabaseTrackRoute.GetTrackRoutes();
            // A null result leaves TrackRoutes null.
            if (null != trackRoutes)
            {
                m_trackRoutes = new ObservableCollection<ViewModelTrackRoute>((from trackRoute in trackRoutes
                                                                               select new ViewModelTrackRoute(trackRoute)).ToList());
            }
        }

        public Collection<ViewModelTrackRoute> TrackRoutes
        {
            get
            {
                return m_trackRoutes;
            }
        }


    }
}
