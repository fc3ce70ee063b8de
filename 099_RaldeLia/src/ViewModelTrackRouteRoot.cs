/*
 * Owns the top-level list of route view models loaded from DatabaseTrackRoute, and passes every
 * add, delete, insert and move on to the route models through each view model's InsertModel,
 * DeleteModel and MoveModel. Routes also carry a background brush. Deleting or moving a route
 * takes a snapshot of the brushes by position and applies it again afterwards, so colours stay
 * with list positions rather than with routes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace RaldeLia
{
    public class ViewModelTrackRouteRoot
    {
        private readonly ObservableCollection<ViewModelTrackRoute> m_trackRoutes;
        public ViewModelTrackRouteRoot()
        {
            List<TrackRoute> trackRoutes = DatabaseTrackRoute.GetTrackRoutes();
            // A null result leaves m_trackRoutes, and so TrackRoutes, null.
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

        private ViewModelTrackRoute FindTrackRoute(TrackRoute model)
        {
            foreach (ViewModelTrackRoute viewModel in m_trackRoutes)
            {
                if (viewModel.Id == model.Id)
                    return viewModel;
            }

            return null;
        }

        private TrackRoute FindTrackRoute(ViewModelTrackRoute viewModel, List<TrackRoute> trackRoutes)
        {
            foreach (TrackRoute model in trackRoutes)
            {
                if (model.Id == viewModel.Id)
                    return model;
            }

            return null;
        }

        public ViewModelTrackRoute FindTrackRoute(ulong id)
        {
            foreach (ViewModelTrackRoute viewModel in m_trackRoutes)
            {
                if (viewModel.Id == id)
                    return viewModel;
            }

            return null;
        }


        public void AddTrackRoute(ViewModelTrackRoute group)
        {
            // The route model is inserted first, then each child with the route as parent, as its
            // InsertModel cast requires.
            group.InsertModel(null, -1);
            foreach (ViewModelBase member in group.Children)
            {
                member.InsertModel(group, -1);
            }
            group.IsSelected = true;
            m_trackRoutes.Add(group);

            // Set after the route joins the list, so a new route shows its own model colour.
            group.Background = new SolidColorBrush(group.Color);
        }

        private List<SolidColorBrush> CollectBackgroundBrushes()
        {
            List<SolidColorBrush> list = new List<SolidColorBrush>();

            foreach (ViewModelTrackRoute viewModelGroup in m_trackRoutes)
            {
                list.Add(viewModelGroup.Background);
            }

            return list;
        }

        private void ResetBackgroundBrushes(List<SolidColorBrush> brushes)
        {
            // Expects brushes to have at least as many entries as the collection; after a delete
            // it has one more, and the last brush is dropped.
            for (int index = 0; index < m_trackRoutes.Count; index++)
            {
                m_trackRoutes[index].Background = brushes[index];
            }
        }

        public void DeleteTrackRoute(ViewModelTrackRoute group)
        {
            List<SolidColorBrush> brushes = CollectBackgroundBrushes();
            
            group.DeleteModel(null);
            m_trackRoutes.Remove(group);

            // E.g. routes A, B, C with brushes red, green, blue: deleting B leaves A red and C
            // green.
            ResetBackgroundBrushes(brushes);
        }

        public void DeleteTrackRouteMember(ViewModelTrackRoute group, List<ViewModelTrackRouteMember> members)
        {
            foreach (ViewModelTrackRouteMember member in members)
            {
                member.DeleteModel(group);
                // Model removal runs before tree removal, and each DeleteModel subtracts the
                // member's distance from the route total.
                group.Children.Remove(member);
            }
        }

        public void AddTrackRouteMember(ViewModelTrackRoute group, List<ViewModelTrackRouteMember> members)
        {
            foreach (ViewModelTrackRouteMember member in members)
            {
                member.InsertModel(group, -1);
                group.Children.Add(member);
            }
        }

        public void InsertTrackRouteMember(ViewModelTrackRoute group, int insertAt, List<ViewModelTrackRouteMember> members)
        {
            foreach (ViewModelTrackRouteMember member in members)
            {
                member.InsertModel(group, insertAt);
                // A non-negative insertAt moves forward after each member so the batch keeps its
                // order; a negative value appends each member.
                if (insertAt >= 0)
                {
                    group.Children.Insert(insertAt, member);
                    insertAt++;
                }
                else
                {
                    group.Children.Add(member);
                }
            }
        }

        public void ClearTrackRoutes()
        {
            // Only the view collection is cleared; route models are left as they are.
            m_trackRoutes.Clear();
        }

        public void AddNewTrackRouteMember(ViewModelTrackRoute group)
        {
            ulong id = group.GetNextMemberId();
            // The id is the route's highest member id plus one; the member is stored and added to
            // the route model before it is appended to the tree.
            ViewModelTrackRouteMember member = new ViewModelTrackRouteMember(new TrackRouteMember(id, 0, 0), group);
            member.InsertModel(group, -1);
            group.Children.Add(member);
        }

        public void MoveTrackRoute(ViewModelTrackRoute group, bool up)
        {
            if (false == m_trackRoutes.Contains(group))
                return;

            int oldIndex = m_trackRoutes.IndexOf(group);
            int newIndex = oldIndex;

            if (up)
                newIndex--;
            else
                newIndex++;

            // Out-of-range moves return before any brush snapshot or model change.
            if (newIndex < 0 || newIndex >= m_trackRoutes.Count)
                return;

            List<SolidColorBrush> brushes = CollectBackgroundBrushes();
            
            group.MoveModel(up);
            // Remove and then Insert at newIndex shifts the route one slot; the reapplied brushes
            // keep each position's colour, so the moved route takes its neighbour's colour.
            m_trackRoutes.Remove(group);
            m_trackRoutes.Insert(newIndex, group);

            ResetBackgroundBrushes(brushes);
        }
    }
}
