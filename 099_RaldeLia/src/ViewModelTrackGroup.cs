/*
 * Wraps one TrackGroup model as a tree node whose children are ViewModelTrackGroupMember objects
 * built from the model's Members. Edits go straight into the model: insert, delete, move and
 * member changes call the model's own methods. Every change notification also calls
 * m_item.UpdateSelf, so setting Name or WarehouseId writes the model back, and so does a repair
 * result that changes the icon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows;

namespace RaldeLia
{
    public class ViewModelTrackGroup : ViewModelBase
    {
        private readonly TrackGroup m_item;
        private ImageSource m_icon;
        /// <summary>
        /// Reused buffer refilled on each RouteList read; callers all get this same list instance,
        /// so a later read overwrites what an earlier caller holds.
        /// </summary>
        private List<string> m_routeList = new List<string>();

        public ViewModelTrackGroup(TrackGroup item)
            : base((ViewModelBase)null, true)
        {
            m_item = item;
            m_icon = new BitmapImage(new Uri(string.Format("../../Images/{0}", "TrackGroup.png"), UriKind.Relative));
        }

        public override void InsertModel(ViewModelBase parent, int insertAt)
        {
            m_item.InsertSelf(insertAt);
        }

        public override void DeleteModel(ViewModelBase parent)
        {
            m_item.DeleteSelf();
        }

        public void UpdateModel(ViewModelTrackGroup group)
        {
            m_item.UpdateSelf();
        }

        protected override void LoadChildren()
        {
            // Creates one child per model member in model order and appends it to whatever
            // Children already holds; ForceLoadChildren clears the children first so members are
            // not added twice.
            foreach (TrackGroupMember member in m_item.Members)
            {
                this.Children.Add(new ViewModelTrackGroupMember(member, this));
            }
        }

        public void MoveModel(bool up)
        {
            m_item.MoveSelf(up);
        }

        public void InsertTrackGroupMember(TrackGroupMember member, int insertAt)
        {
            m_item.InsertMember(member, insertAt);
        }

        public void RemoveTrackGroupMember(TrackGroupMember member)
        {
            m_item.RemoveMember(member);
        }

        public void ForceLoadChildren()
        {
            this.Children.Clear();
            LoadChildren();
        }

        public static ViewModelTrackGroup NewGroup()
        {
            TrackGroup newGroup = TrackGroup.NewGroup();
            ViewModelTrackGroup newTrackGroup = new ViewModelTrackGroup(newGroup);

            return newTrackGroup;
        }

        /// <summary>
        /// Checks the model's members for the id first and rebuilds the children only after that,
        /// so a missing id returns null without touching the tree. A found id replaces every
        /// existing child view model with a new one before the search.
        /// </summary>
        internal ViewModelTrackGroupMember FindElement(ulong objectId)
        {
            bool loadingNeeded = false;
            foreach (TrackGroupMember member in m_item.Members)
            {
                if (member.Id == objectId)
                {
                    loadingNeeded = true;
                    break;
                }
            }

            ViewModelTrackGroupMember view;
            if (loadingNeeded)
            {
                ForceLoadChildren();
                foreach (ViewModelBase child in Children)
                {
                    view = child as ViewModelTrackGroupMember;
                    if (view != null)
                    {
                        if (view.Id == objectId)
                            return view;
                    }
                }
            }

            return null;
        }

        internal void SetRepairResult(int ret)
        {
            // Only a result of exactly 1 counts as good; 0, negative values and every other value
            // show the bad icon.
            if (ret == 1)
            {
                m_icon = new BitmapImage(new Uri(string.Format("../../Images/{0}", "TrackGroupGood.png"), UriKind.Relative));
            }
            else
            {
                m_icon = new BitmapImage(new Uri(string.Format("../../Images/{0}", "TrackGroupBad.png"), UriKind.Relative));
            }
            // Raising Icon also runs the OnPropertyChanged override below, so the model is written
            // back even though only the icon changed.
            OnPropertyChanged("Icon");
        }


        public string Name
        {
            get
            {
                return m_item.Name;
            }
            set
            {
                m_item.Name = value;
                // The name is stored before normalising, and the notification that follows
                // triggers UpdateSelf.
                m_item.NormalizeTrackGroup();
                OnPropertyChanged("Name");
            }
        }

        public ulong Id
        {
            get
            {
                return m_item.Id;
            }
        }

        public string WarehouseId
        {
            get
            {
                return m_item.WarehouseId;
            }
            set
            {
                m_item.WarehouseId = value;
                OnPropertyChanged("WarehouseId");
            }
        }




        public ImageSource Icon
        {
            get
            {
                return m_icon;
            }
        }

        public List<string> RouteList
        {
            get
            {
                m_routeList.Clear();
                m_item.TrackRouteList(m_routeList);
                return m_routeList;
            }
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            // Notifies bindings first, then writes the model back through UpdateSelf; every
            // property raised on this class goes this way.
            base.OnPropertyChanged(propertyName);
            m_item.UpdateSelf();
        }


    }
}
