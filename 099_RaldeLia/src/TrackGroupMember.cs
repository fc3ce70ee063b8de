/*
 * Describes one element of a track group (platform, segment, node, marker and so on) and keeps it
 * in step with the store by handing itself to DatabaseTrackGroup for insert, delete and modify.
 * The constructor fixes the name, id and kind and derives the icon file name from the kind. The
 * remaining measurement and position properties are plain settable values that are filled in after
 * construction.
 */
using System;


namespace RaldeLia
{
    /// <summary>
    /// Varje instans av klassen representerar ett kända element, som form bildar ett rutt-alternativ.
    /// </summary>
    public class TrackGroupMember
    {

        /// <summary>
        /// Set only by the constructor, from Type; it holds a file name, not a path or a loaded
        /// image.
        /// </summary>
        public string ImageName { get; private set; }
        public string Name { get; private set;}
        public string StationName { get; set;}
        public UInt64 Id { get; private set; }
        public MemberType Type { get; private set; }
        public float Distance { get; set; }
        public string SpeedClass { get; set; }
        public float SpeedLimitFrgt { get; set; }
        public float SpeedLimitPsgr { get; set; }
        public string CoordX { get; set; }
        public string CoordY { get; set; }
        public float CoordZ { get; set; }
        public float BendRadius { get; set; }
        public int Gid { get; set; }
        public int Iid { get; set; }
        public float Grade { get; set; }
        public float SegmentLength { get; set; }

        /// <summary>
        /// The parent group is identified by parentId, insertAt is passed through unchanged, and
        /// the member itself is handed over as the payload.
        /// </summary>
        public void InsertSelf(ulong parentId, int insertAt)
        {
            DatabaseTrackGroup.InsertTrackGroupMember(parentId, insertAt, this);
        }

        public void DeleteSelf(ulong parentId)
        {
            DatabaseTrackGroup.DeleteTrackGroupMember(parentId, this);
        }

        public void UpdateSelf()
        {
            // Unlike InsertSelf and DeleteSelf, no parent id is taken here; 0 is passed in its
            // place.
            DatabaseTrackGroup.ModifyTrackGroupMember(0, this);
        }

        /// <summary>
        /// Each declared member maps to exactly one icon file name in the constructor's switch.
        /// </summary>
        public enum MemberType
        {
            typeUnknown,
            typePlatform,
            typeSegment,
            typeNode,
            typeInsulatorIsolator,
            typeBoosterXfmr,
            typeMarkerSignal,
            typeMarkerSpeedLimit,
            typeMarkerLevelCrossing,
            typeMarkerBend,
            typeMarkerElevation,
            typeMarkerDistance
        }


        public TrackGroupMember(UInt64 id, String
name, MemberType type)
        {
            Name = name;
            Id = id;
            Type = type;
            switch (type)
            {
                case(MemberType.typeUnknown): ImageName = "TrackGroupMemberOther.png";
                    break;
                case(MemberType.typeSegment): ImageName = "TrackSegment.png";
                    break;
                case (MemberType.typeNode): ImageName = "TrackNode.png";
                    break;
                case (MemberType.typeMarkerSignal): ImageName = "TrackMarkerSignal.png";
                    break;
                case (MemberType.typeMarkerSpeedLimit): ImageName = "TrackMarkerSpeedLimit.png";
                    break;
                case (MemberType.typeMarkerLevelCrossing): ImageName = "TrackMarkerLevelCrossing.png";
                    break;
                case (MemberType.typePlatform): ImageName = "Platform.png";
                    break;
                case (MemberType.typeInsulatorIsolator): ImageName = "InsulatorIsolator.png";
                    break;
                case (MemberType.typeBoosterXfmr): ImageName = "BoosterXfmr.png";
                    break;
                case (MemberType.typeMarkerBend): ImageName = "TrackMarkerBend.png";
                    break;
                case (MemberType.typeMarkerElevation): ImageName = "TrackMarkerElevation.png";
                    break;
                case (MemberType.typeMarkerDistance): ImageName = "TrackMarkerDistance.png";
                    break;
                // Reached only for a value outside the declared members, e.g. (MemberType)99;
                // ImageName is then left null.
                default:
                    break;

            }
        }


    }


}
