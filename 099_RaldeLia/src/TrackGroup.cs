/*
 * Holds a named group with an id, a warehouse id and an ordered list of members. Member methods
 * change only the in-memory list, while the Self methods hand the whole object to the static
 * DatabaseTrackGroup layer. NewGroup and NormalizeTrackGroup go through that layer's m_callback
 * instead.
 */
using System.Collections.Generic;

namespace RaldeLia
{
    public class TrackGroup
    {
        public ulong Id { get; private set; }
        public string Name { get; set; }
        public string WarehouseId { get; set; }
        private readonly List<TrackGroupMember> members = new List<TrackGroupMember>();
        /// <summary>
        /// Exposes the live list itself, so callers can change membership without going through the
        /// methods below.
        /// </summary>
        public List<TrackGroupMember> Members { get { return members; } }

        public TrackGroup(ulong id, string name)
        {
            Name = name;
            Id = id;
        }

        public void MoveSelf(bool up)
        {
            DatabaseTrackGroup.MoveTrackGroup(this, up);
        }

        public void DeleteSelf()
        {
            DatabaseTrackGroup.DeleteTrackGroup(this);
        }

        public void InsertSelf(int insertAt)
        {
            DatabaseTrackGroup.AddTrackGroup(this);
        }

        public void UpdateSelf()
        {
            DatabaseTrackGroup.ModifyTrackGroup(this);
        }

        public static TrackGroup NewGroup()
        {
            return DatabaseTrackGroup.m_callback.NewGroup();
        }

        public void NormalizeTrackGroup()
        {
            DatabaseTrackGroup.m_callback.NormalizeTrackGroup(this);
        }

        public void AddMember(TrackGroupMember member)
        {
            members.Add(member);
        }

        /// <summary>
        /// A negative insertAt appends, so -1 on a three-member list puts the new member at index
        /// 3. An index above Count makes List.Insert throw.
        /// </summary>
        public void InsertMember(TrackGroupMember member, int insertAt)
        {
            if (insertAt >= 0)
            {
                members.Insert(insertAt, member);
            }
            else
            {
                members.Add(member);
            }
        }

        public void RemoveMember(TrackGroupMember member)
        {
            members.Remove(member);
        }

        /// <summary>
        /// Returns null rather than throwing when the list is empty, as LastMember does.
        /// </summary>
        public TrackGroupMember FirstMember()
        {
            if (members.Count > 0)
            {
                return members[0];
            }
            return null;
        }

        public TrackGroupMember LastMember()
        {
            if (members.Count > 0)
            {
                return members[members.Count - 1];
            }
            return null;
        }

        /// <summary>
        /// Only the group's Id and the caller's list are passed on.
        /// </summary>
        public void TrackRouteList(List<string> routeList)
        {
            DatabaseTrackRoute.TrackRouteList(Id, routeList);
        }
    }
}
