/*
 * Presents one TrackGroupMember inside a track group tree. The member type decides which values
 * apply, through the Has* and IsMarker flags, and lengths are converted from centimetres to feet
 * or metres according to GeneralInfo.Instance.IsUnitEnglish. Insert and delete call the member's
 * own InsertSelf and DeleteSelf with the parent group's id, then update the group's member list.
 * CoordZ and BendRadius are the only writable values, and each write is saved through the
 * OnPropertyChanged override.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RaldeLia
{
    public class ViewModelTrackGroupMember : ViewModelBase
    {
        private TrackGroupMember m_item;
        private readonly ImageSource m_icon;

        public ViewModelTrackGroupMember(TrackGroupMember item, ViewModelTrackGroup parentGroup)
            : base(parentGroup, false)
        {
            m_item = item;

            // The icon file comes from the member's ImageName, resolved relative to ../../Images/,
            // and stays fixed for the lifetime of this view model.
            m_icon = new BitmapImage(new Uri(string.Format("../../Images/{0}", m_item.ImageName), UriKind.Relative));
        }


        public override void InsertModel(ViewModelBase parent, int insertAt)
        {
            // The cast requires parent to be a ViewModelTrackGroup, and any other node type throws
            // InvalidCastException. The member inserts itself before the group's member list is
            // updated.
            ViewModelTrackGroup parentGroup = (ViewModelTrackGroup)parent;

            m_item.InsertSelf(parentGroup.Id, insertAt);
            parentGroup.InsertTrackGroupMember(m_item, insertAt);
        }

        public override void DeleteModel(ViewModelBase parent)
        {
            ViewModelTrackGroup parentGroup = (ViewModelTrackGroup)parent;

            m_item.DeleteSelf(parentGroup.Id);
            parentGroup.RemoveTrackGroupMember(m_item);
        }

        public string Name
        {
            get
            {
                // A non-empty station name is shown first with the member name in brackets, e.g.
                // "Central (P1)"; otherwise only the bare name is shown.
                if (m_item.StationName != null && m_item.StationName.Length > 0)
                    return string.Format("{0} ({1})", m_item.StationName, m_item.Name);
                else
                    return m_item.Name;
            }
        }

        public ulong Id
        {
            get
            {
                return m_item.Id;
            }
        }

        public TrackGroupMember.MemberType Type
        {
            get
            {
                return m_item.Type;
            }
        }

        public bool HasSpeedLimit
        {
            get
            {
                if (m_item.Type == TrackGroupMember.MemberType.typeMarkerSpeedLimit)
                    return true;
                return false;
            }
        }

        public bool IsMarker
        {
            get
            {
                // Six types count as markers. Speed-limit, bend and elevation markers also turn on
                // their own values through HasSpeedLimit, HasBendRadius and HasZ.
                if (m_item.Type == TrackGroupMember.MemberType.typeMarkerSignal ||
                    m_item.Type == TrackGroupMember.MemberType.typeMarkerSpeedLimit ||
                    m_item.Type == TrackGroupMember.MemberType.typeMarkerLevelCrossing ||
                    m_item.Type == TrackGroupMember.MemberType.typeMarkerDistance ||
                    m_item.Type == TrackGroupMember.MemberType.typeMarkerBend ||
                    m_item.Type == TrackGroupMember.MemberType.typeMarkerElevation)
                    return true;
                return false;
            }
        }

        public bool HasZ
        {
            get
            {
                if (m_item.Type == TrackGroupMember.MemberType.typePlatform || m_item.Type == TrackGroupMember.MemberType.typeMarkerElevation)
                    return true;
                return false;
            }
        }

        public bool HasXY
        {
            get
            {
                // Plain nodes, every type with a Z value and every marker type also have X/Y;
                // platforms qualify through HasZ.
                if (m_item.Type == TrackGroupMember.MemberType.typeNode || (this.HasZ) || (this.IsMarker))
                    return true;
                return false;
            }
        }

        public bool HasBendRadius
        {
            get
            {
                if (m_item.Type == TrackGroupMember.MemberType.typeMarkerBend)
                    return true;
                return false;
            }
        }

        public string Distance
        {
            get
            {
                // Zero shows "-"; any other value is converted from centimetres, e.g. 15000 shows
                // 150.00 in metres or 492.13 in feet.
                if (m_item.Distance == 0)
                    return "-";

                if (GeneralInfo.Instance.IsUnitEnglish)
                    return string.Format("{0:0.00}", TrackConverter.CmToFeet(m_item.Distance));
                else
                    return string.Format("{0:0.00}", TrackConverter.CmToMeter(m_item.Distance));

            }
        }

        public string SpeedClass
        {
            get
            {
                return m_item.SpeedClass;
            }
        }

        public float SpeedLimitFrgt
        {
            get
            {
                return m_item.SpeedLimitFrgt;
            }
        }
        public float SpeedLimitPsgr
        {
            get
            {
                return m_item.SpeedLimitPsgr;
            }
        }

        public string CoordX
        {
            get
            {
                return m_item.CoordX;
            }
        }

        public string CoordY
        {
            get
            {
                return m_item.CoordY;
            }
        }

        public float CoordZ
        {
            get
            {
                return m_item.CoordZ;
            }
            set
            {
                m_item.CoordZ = value;
                OnPropertyChanged("CoordZ");
            }
        }

        public float BendRadius
        {
            get
            {
                return m_item.BendRadius;
            }
            set
            {
                m_item.BendRadius = value;
                OnPropertyChanged("BendRadius");
            }
        }

        public string SegmentLength
        {
            get
            {
                // Same rule as Distance: 0 shows "-", and any other length is converted from
                // centimetres and shown with two decimals.
                if (m_item.SegmentLength == 0)
                    return "-";

                if (GeneralInfo.Instance.IsUnitEnglish)
                    return string.Format("{0:0.00}", TrackConverter.CmToFeet(m_item.SegmentLength));
                else
                    return string.Format("{0:0.00}", TrackConverter.CmToMeter(m_item.SegmentLength));
            }
        }

        public string Grade
        {
            get
            {
                // Grades of 1000 or more show "-". Smaller values print with two decimals and a
                // percent sign, e.g. 2.5 gives "2.50 %", and negative grades print too.
                if (m_item.Grade >= 1000)
                    return "-";

                return string.Format("{0:0.00} %", m_item.Grade);
            }
        }

        public ImageSource Icon
        {
            get
            {
                return m_icon;
            }
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // Saves after every notification, so each CoordZ or BendRadius edit is written
            // straight back through UpdateSelf.
            m_item.UpdateSelf();
        }
    }
}
