/*
 * Owns the top-level list of track-group view models loaded from DatabaseTrackGroup and keeps it
 * in step with the models. Add, delete, insert and move change the model through each view model's
 * own methods and then update the observable collections that bindings watch. Member operations
 * pass the group as parent, so each member can reach its group's id and member list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace RaldeLia
{
    /// <summary>
    /// Root collection of track-group view models; it is empty if the database returns no list.
    /// </summary>
    public class ViewModelTrackGroupRoot
    {
        private readonly ObservableCollection<ViewModelTrackGroup> m_trackGroups;

        public ViewModelTrackGroupRoot()
        {
            List<TrackGroup> trackGroups = DatabaseTrackGroup.GetTrackGroups();
            if (null != trackGroups)
            {
                m_trackGroups = new ObservableCollection<ViewModelTrackGroup>((from trackGroup in trackGroups
                                                                               select new ViewModelTrackGroup(trackGroup)).ToList());
            }
            else
            {
                m_trackGroups = new ObservableCollection<ViewModelTrackGroup>();
            }
        }

        public Collection<ViewModelTrackGroup> TrackGroups
        {
            get
            {
                return m_trackGroups;
            }
        }

        private ViewModelTrackGroup FindTrackGroup(TrackGroup model)
        {
            foreach (ViewModelTrackGroup viewModel in m_trackGroups)
            {
                if (viewModel.Id == model.Id)
                    return viewModel;
            }

            return null;
        }

        private TrackGroup FindTrackGroup(ViewModelTrackGroup viewModel, List<TrackGroup> trackGroups)
        {
            foreach (TrackGroup model in trackGroups)
            {
                if (model.Id == viewModel.Id)
                    return model;
            }

            return null;
        }

        /// <summary>
        /// Linear search by id over the loaded groups; returns null when no group matches.
        /// </summary>
        public ViewModelTrackGroup FindTrackGroup(ulong id)
        {
            foreach (ViewModelTrackGroup viewModel in m_trackGroups)
            {
                if (viewModel.Id == id)
                    return viewModel;
            }

            return null;
        }

        /// <summary>
        /// The group is written before its children. Each child receives the group as parent, since a
        /// child's InsertModel cast to ViewModelTrackGroup needs a group there.
        /// </summary>
        public void AddTrackGroup(ViewModelTrackGroup group)
        {
            group.InsertModel(null, -1);
            foreach (ViewModelBase member in group.Children)
            {
                member.InsertModel(group, -1);
            }
            group.IsSelected = true;
            m_trackGroups.Add(group);
        }

        public void DeleteTrackGroup(ViewModelTrackGroup group)
        {
            // The model is deleted first; the view model is then removed from the collection, and
            // Remove does nothing if it was not there.
            group.DeleteModel(null);

            m_trackGroups.Remove(group);
        }

        public void DeleteTrackGroupMember(ViewModelTrackGroup group, List<ViewModelTrackGroupMember> members)
        {
            // For each member, DeleteModel removes it from the stored group and from the group
            // model's member list before it leaves the tree, so model and Children stay aligned.
            foreach (ViewModelTrackGroupMember member in members)
            {
                member.DeleteModel(group);
                group.Children.Remove(member);
            }
        }

        public void AddTrackGroupMember(ViewModelTrackGroup group, List<ViewModelTrackGroupMember> members)
        {
            foreach (ViewModelTrackGroupMember member in members)
            {
                member.InsertModel(group, -1);
                group.Children.Add(member);
            }
        }

        public void InsertTrackGroupMember(ViewModelTrackGroup group, int insertAt, List<ViewModelTrackGroupMember> members)
        {
            foreach (ViewModelTrackGroupMember member in members)
            {
                member.InsertModel(group, insertAt);
                // A non-negative insertAt moves forward after each member so the batch keeps its
                // order: inserting [a, b] at 2 puts a at 2 and b at 3, and each model insert gets
                // the same position. A negative insertAt appends every member.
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

        public void ClearTrackGroups()
        {
            // Clears only the view collection; no group model is deleted.
            m_trackGroups.Clear();
        }

        internal void MoveTrackGroup(ViewModelTrackGroup group, bool up)
        {
            if (false == m_trackGroups.Contains(group))
                return;

            int oldIndex = m_trackGroups.IndexOf(group);
            int newIndex = oldIndex;

            if (up)
                newIndex--;
            else
                newIndex++;

            // Bounds are checked before the model moves, so moving the first group up or the last
            // one down changes nothing; e.g. index 0 moved up gives -1 and returns.
            if (newIndex < 0 || newIndex >= m_trackGroups.Count)
                return;

            // The model moves first, then the view: RemoveAt followed by Insert shifts the group
            // one slot in the collection.
            group.MoveModel(up);
            m_trackGroups.RemoveAt(oldIndex);
            m_trackGroups.Insert(newIndex, group);
        }
    }
}
