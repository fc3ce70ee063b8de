/*
 * Wraps one TrackRoute as a tree node whose children are ViewModelTrackRouteMember objects, loaded
 * straight away in the constructor. The route keeps a running Distance in centimetres on the
 * model. Inserting or removing a member adds or subtracts that member's distance, and
 * RefreshDistance works the total out again from the model's members when a member's distance
 * changes. Every notification raised here also calls m_item.UpdateSelf, so changes to the name,
 * background and distance are written back to the model.
 */
using System;
using System.Linq;
using System.Windows.Media;
using System.Windows;

namespace RaldeLia
{
    public class ViewModelTrackRoute : ViewModelBase
    {
        private readonly TrackRoute m_item;
        private SolidColorBrush m_backGround;
        
        public ViewModelTrackRoute(TrackRoute item): base(null, true)
        {
            m_item = item;
            // The brush starts from the model's colour; AddTrackRoute and the root's brush
            // reshuffling can replace it later, so Background and Color may differ.
            m_backGround = new SolidColorBrush(item.Color);
            // Loads the member view models at once, then totals the model's member distances into
            // Distance, which also writes the model back through UpdateSelf.
            this.ForceLoadChildren();
            RefreshDistance();
        }

        public override void InsertModel(ViewModelBase parent, int insertAt)
        {
            m_item.InsertSelf(insertAt);
        }

        public override void DeleteModel(ViewModelBase parent)
        {
            m_item.DeleteSelf();
        }

        protected override void LoadChildren()
        {
            foreach (TrackRouteMember member in m_item.Members)
            {
               this.Children.Add(new ViewModelTrackRouteMember(member, this));
            }
        }

        public void MoveModel(bool up)
        {
            m_item.MoveSelf(up);
        }

        public void InsertTrackRouteMember(TrackRouteMember member, int insertAt)
        {
            m_item.InsertMember(member, insertAt);
            // Keeps the running total current without a full rescan; e.g. 12000 plus a 3000 member
            // gives 15000.
            this.Distance = this.Distance + member.Distance;
        }

        public void RemoveTrackRouteMember(TrackRouteMember member)
        {
            m_item.RemoveMember(member);
            this.Distance = this.Distance - member.Distance;
        }

        public void ForceLoadChildren()
        {
            this.Children.Clear();
            LoadChildren();
        }

        public void MoveMember(ViewModelTrackRouteMember member, bool up)
        {
            if (!this.Children.Contains(member))
                return;

            int currentIndex = this.Children.IndexOf(member);
            int newIndex = currentIndex;

            if (up)
                newIndex--;
            else
                newIndex++;

            // Moving the first member up or the last one down leaves both lists unchanged.
            if (newIndex < 0 || newIndex >= this.Children.Count)
                return;

            // Children and m_item.Members are moved at the same indices, which holds only while
            // both lists are in the same order; LoadChildren builds them that way.
            this.Children.RemoveAt(currentIndex);
            this.Children.Insert(newIndex, member);
            TrackRouteMember move = m_item.Members[currentIndex];
            m_item.Members.RemoveAt(currentIndex);
            m_item.Members.Insert(newIndex, move);
        }

        public ulong GetNextMemberId()
        {
            // Returns the highest member id plus one, or 1 for a route with no members; e.g. ids 3
            // and 7 give 8.
            ulong id = 0;
            foreach (TrackRouteMember child in m_item.Members)
            {
                if (id < child.Id)
                    id = child.Id;
            }

            id++;
            return id;
        }

        /// <summary>
        /// Sums the model's members, so the total reflects the model even if the tree
        /// has drifted from it.
        /// </summary>
        public void RefreshDistance()
        {
            float distance = 0f;
            foreach (TrackRouteMember member in m_item.Members)
            {
                if (member != null)
                {
                    distance += member.Distance;
                }
            }

            this.Distance = distance;
        }

        public static ViewModelTrackRoute NewRoute()
        {
            TrackRoute newRoute = TrackRoute.NewRoute();
            ViewModelTrackRoute newTrackRoute = new ViewModelTrackRoute(newRoute);

            return newTrackRoute;
        }

        public string Name
        {
            get
            {
                return m_item.Name;
            }
            set
            {
                // Only the empty string is rejected. After the blocking message box, raising Name
                // makes bindings read the unchanged stored name again.
                if (value == string.Empty)
                {
                    MessageBox.Show("Route name can't be blank", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    OnPropertyChanged("Name");

                    return;
                }

                m_item.Name = value;
                m_item.NormalizeTrackRoute();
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

        public System.Windows.Media.Color Color
        {
            get
            {
                return m_item.Color;
            }
        }

        public string NoString
        {
            get
            {
                return "";
            }
        }

        public SolidColorBrush Background
        {
            get
            {
                return m_backGround;
            }
            set
            {
                m_backGround = value;
                OnPropertyChanged("Background");
            }
        }

        public float Distance
        {
            get
            {
                return m_item.Distance;
            }
            set
            {
                m_item.Distance = value;
                // Only DistanceString is raised, not Distance; the notification also writes the
                // model back through the override below.
                OnPropertyChanged("DistanceString");
            }
        }

        public string DistanceString
        {
            get
            {
                // Distance is in centimetres: 150000 shows 1500.00 in metres or 4921.26 in feet.
                if (GeneralInfo.Instance.IsUnitEnglish)
                    return string.Format("{0:0.00}", TrackConverter.CmToFeet(this.Distance));
                else
                    return string.Format("{0:0.00}", TrackConverter.CmToMeter(this.Distance));
            }
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            m_item.UpdateSelf();
        }
    }
}
