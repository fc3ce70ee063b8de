/*
 * Edits one route member: a from-station, a to-station, and a track group named by Name. Changing
 * either station rebuilds the list of candidate tracks and can fill in or clear Name. Setting Name
 * looks the group up in DatabaseTrackGroup to copy its id and distance, and that distance change
 * makes the parent route total its distance again. Every notification saves the member under the
 * parent route's id.
 */
using System;
using System.Collections.Generic;

namespace RaldeLia
{
    public class ViewModelTrackRouteMember : ViewModelBase
    {
        private TrackRouteMember m_item;
        /// <summary>
        /// Buffer reused by TrackList; each read replaces its contents.
        /// </summary>
        private List<string> m_trackList = new List<string>();

        public ViewModelTrackRouteMember(TrackRouteMember item, ViewModelTrackRoute parentRoute):
            base(parentRoute, false)
        {
            m_item = item;
           
        }

        public override void InsertModel(ViewModelBase parent, int insertAt)
        {
            // Stores the member under the route's id, then adds it to the route model and adds its
            // distance to the route total.
            ViewModelTrackRoute parentRoute = (ViewModelTrackRoute)parent;

            m_item.InsertSelf(parentRoute.Id, insertAt);
            parentRoute.InsertTrackRouteMember(m_item, insertAt);
        }

        public override void DeleteModel(ViewModelBase parent)
        {
            ViewModelTrackRoute parentRoute = (ViewModelTrackRoute)parent;

            m_item.DeleteSelf(parentRoute.Id);
            parentRoute.RemoveTrackRouteMember(m_item);
        }

        public void MoveModel(ViewModelBase parent, bool up)
        {
            ViewModelTrackRoute parentRoute = (ViewModelTrackRoute)parent;

            // The stored order changes first, then the tree and route model through MoveMember.
            m_item.MoveSelf(parentRoute.Id, up);
            parentRoute.MoveMember(this, up);
        }

        public void ToggleDirection()
        {
            // Swapping the stations runs AutoFillTrack twice, which can replace or blank Name; the
            // saved name is written back afterwards, and that repeats the group lookup only if
            // Name had changed.
            string nameSaver = this.Name;
            string fromSaver = this.FromStation;
            string toSaver = this.ToStation;

            this.ToStation = fromSaver;
            this.FromStation = toSaver;

            this.Name = nameSaver;
        }

        private void AutoFillTrack()
        {
            List<string> trackList = this.TrackList;
            // TrackList always ends with an appended "", so a count of 2 means exactly one track
            // group joins the two stations. A name that is not in the list is replaced by that
            // single candidate or else cleared; an empty name is filled only when there is exactly
            // one candidate.
            if ((this.Name != null) && (this.Name.Length > 0))
            {
                if (false == trackList.Contains(this.Name))
                {
                    if (2 == trackList.Count)
                    {
                        this.Name = trackList[0];
                    }
                    else
                    {
                        this.Name = "";
                    }
                }
            }
            else
            {
                if (2 == trackList.Count)
                {
                    this.Name = trackList[0];
                }
            }
        }

        public string Name
        {
            get
            {
                return m_item.Name;
            }
            set
            {
                if (m_item.Name != value)
                {

                    m_item.Name = value;
                    // Looks the group up by the new name. No match sets Distance to 0; a match
                    // copies the group's id and, if the group has members, the last member's
                    // distance. A matched group with no members keeps the old distance.
                    TrackGroup group = DatabaseTrackGroup.FindTrackGroup(m_item.Name);
                    if (group == null)
                    {
                        this.Distance = 0;
                    }
                    else
                    {
                        TrackId = group.Id;
                        if (group.LastMember() != null)
                        {
                            this.Distance = group.LastMember().Distance;
                        }
                    }
                    OnPropertyChanged("Name");
                    OnPropertyChanged("TrackList");
                }
            }
        }

        public ulong TrackId
        {
            get
            {
                return m_item.TrackId;
            }
            set
            {
                m_item.TrackId = value;
            }
        }

        public ulong Id
        {
            get
            {
                return m_item.Id;
            }
        }

        public void SetFromStation(object platform)
        {
            Platform from = platform as Platform;
            if (from != null)
            {
                FromStation = from.PlatformName;
            }
        }

        public string FromStation
        {
            get
            {
                return m_item.FromStation;
            }
            set
            {
                if (m_item.FromStation != value)
                {
                    m_item.FromStation = value;
                    OnPropertyChanged("FromStation");
                    // AutoFillTrack runs after the change is stored and announced, so it sees the
                    // new station.
                    AutoFillTrack();
                }
            }
        }

        public void SetToStation(object platform)
        {
            Platform to = platform as Platform;
            if (to != null)
            {
                ToStation = to.PlatformName;
            }
        }

        public string ToStation
        {
            get
            {
                return m_item.ToStation;
            }
            set
            {
                if (m_item.ToStation != value)
                {
                    m_item.ToStation = value;
                    OnPropertyChanged("ToStation");
                    AutoFillTrack();
                }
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
                // Parent must be a ViewModelTrackRoute; the route then adds up all of its members'
                // distances again.
                ViewModelTrackRoute route = (ViewModelTrackRoute)Parent;
                route.RefreshDistance();
            }
        }

        public string DistanceString
        {
            get
            {
                if (GeneralInfo.Instance.IsUnitEnglish)
                    return string.Format("{0:0.00}", TrackConverter.CmToFeet(this.Distance));
                else
                    return string.Format("{0:0.00}", TrackConverter.CmToMeter(this.Distance));
            }
        }

        public List<Platform> PlatformList
        {
            get
            {
                return DatabaseTrackGroup.PlatformList();
            }
        }


        public List<string> TrackList
        {
            get
            {
                m_trackList.Clear();
                m_item.TrackGroupList(FromStation, ToStation, m_trackList);
                // The trailing empty entry lets a blank track be chosen, and AutoFillTrack's count
                // of 2 depends on it.
                m_trackList.Add("");
                return m_trackList;
            }
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // The as-cast has no null check, so Parent must be a route whenever any property
            // changes.
            ViewModelTrackRoute parent = Parent as ViewModelTrackRoute;
            m_item.UpdateSelf(parent.Id);
        }
    }
}
