/*
 * Keeps an in-memory cache of track groups keyed by Id, plus sorted lists of the platforms and
 * stations found at group ends, and passes writes on to the storage callback held in m_callback.
 * GetTrackGroups rebuilds all three caches from storage, so it must run before the Find methods,
 * PlatformList, StationsList or TrackGroupList can return anything. AddTrackGroup and
 * ModifyTrackGroup update the caches and then the store, while member-level calls reach only the
 * store. With no callback set, writes are ignored and GetTrackGroups returns null without touching
 * the caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldeLia
{
    public class Platform
    {
        public Platform(string platform, string station)
        {
            PlatformName = platform;

            // For station "North" and platform "2", the display name is "North (2)".
            PlatformDisplayName = station + " (" + platform + ")";
        }

        static public bool Contains(List<Platform> platforms, string platform)
        {
            // This is a linear search by platform name only; the station takes no part in the
            // match.
            foreach(Platform element in platforms)
            {
                if (element.PlatformName == platform) return true;
            }

            return false;
        }

        public string PlatformName { get; private set; }
        public string PlatformDisplayName { get; private set; }
    }

    // the base class that provides all the database functions
    public class DatabaseTrackGroup
    {
        public interface DatabaseTrackGroupCallback
        {
            TrackGroup NewGroup();
            void NormalizeTrackGroup(TrackGroup group);

            void InsertTrackGroup(TrackGroup group);
            void UpdateTrackGroup(TrackGroup group);
            void DeleteTrackGroup(UInt64 groupId);
            void MoveTrackGroup(TrackGroup route, bool up);
            List<TrackGroup> SelectTrackGroup();

            void UpdateTrackGroupMember(UInt64 groupId, TrackGroupMember member);
            void InsertTrackGroupMember(UInt64 groupId, int insertAt, TrackGroupMember member);
            void DeleteTrackGroupMember(UInt64 groupId, UInt64 memberId);
            List<TrackGroupMember> SelectTrackGroupMember(UInt64 groupId);
        }

        /// <summary>
        /// Filled only by GetTrackGroups and AddTrackGroup; DatabaseTrackRoute.AllPlatformIIDs
        /// reads it through FindTrackGroup.
        /// </summary>
        private static Dictionary<UInt64, TrackGroup> m_dictionary = new Dictionary<UInt64, TrackGroup>();
        private static List<Platform> m_platformList = new List<Platform>();
        private static List<Station> m_stationsList = new List<Station>();
        public static DatabaseTrackGroupCallback m_callback = null;

        public static TrackGroup FindTrackGroup(UInt64 groupId)
        {
            if (m_dictionary.ContainsKey(groupId)) return m_dictionary[groupId];

            return null;
        }

        public static TrackGroup FindTrackGroup(String name)
        {
            // Scans linearly and returns the first group whose name is exactly equal, compared
            // case-sensitively.
            foreach (UInt64 key in m_dictionary.Keys)
            {
                TrackGroup group = m_dictionary[key];
                if (group.Name == name) return group;
            }

            return null;
        }

        private static void AddPlatforms(TrackGroup group)
        {
            // Only the first and last members are examined, and only platform-type ends are
            // recorded. For members [platform P1, switch, platform P2], both P1 and P2 are added;
            // interior members never are.
            if (group.Members.Count > 0)
            {
                TrackGroupMember first = group.Members[0];
                TrackGroupMember last = group.Members[group.Members.Count - 1];
                // Platforms are de-duplicated by name, so if two stations share a platform name,
                // only the first station's display name is kept.
                if (first.Type == TrackGroupMember.MemberType.typePlatform && !Platform.Contains(m_platformList, first.Name))
                {
                    m_platformList.Add(new Platform(first.Name, first.StationName));
                }

                if (last.Type == TrackGroupMember.MemberType.typePlatform && !Platform.Contains(m_platformList, last.Name))
                {
                    m_platformList.Add(new Platform(last.Name, last.StationName));
                }

                // Station objects are built for both ends but added only for platform ends;
                // detecting duplicates is left to Station.Contains.
                Station newFirst = new Station(first.StationName, first.Iid);
                if (first.Type == TrackGroupMember.MemberType.typePlatform && !Station.Contains(m_stationsList, newFirst))
                {
                    m_stationsList.Add(newFirst);
                }

                Station newLast = new Station(last.StationName, last.Iid);
                if (last.Type == TrackGroupMember.MemberType.typePlatform && !Station.Contains(m_stationsList, newLast))
                {
                    m_stationsList.Add(newLast);
                }

                // Both lists are re-sorted case-insensitively after each call, so "b", "A", "c"
                // come out as "A", "b", "c".
                m_platformList.Sort(delegate(Platform p1, Platform p2) { return String.Compare(p1.PlatformName, p2.PlatformName, true); });
                m_stationsList.Sort(delegate(Station p1, Station p2) { return String.Compare(p1.Name, p2.Name, true); });
            }
        }

        public static List<Platform> PlatformList()
        {
            // Returns the cached list itself, so callers see later clears, reloads and additions.
            return m_platformList;
        }

        public static List<Station> StationsList()
        {
            return m_stationsList;
        }

        public static void TrackGroupList(String platform1, String platform2, List<string> trackList)
        {
            foreach (UInt64 key in m_dictionary.Keys)
            {
                TrackGroup group = m_dictionary[key];
                if (group.Members.Count > 0 && !trackList.Contains(group.Name))
                {
                    TrackGroupMember first = group.Members[0];
                    TrackGroupMember last = group.Members[group.Members.Count - 1];

                    // A group matches when its two end names equal the two platforms in either
                    // order. Names already in trackList are skipped, so repeated calls collect
                    // each name once.
                    if ((platform1 == first.Name && platform2 == last.Name) || (platform1 == last.Name && platform2 == first.Name))
                    {
                        trackList.Add(group.Name);
                    }
                }
            }
        }

        public static void AddTrackGroup(TrackGroup group)
        {
            if (m_callback == null) return;

                // Dictionary.Add throws if a group with the same Id is already cached, and then
                // nothing reaches the store.
                m_dictionary.Add(group.Id, group);
                AddPlatforms(group);

                m_callback.InsertTrackGroup(group);
        }

        public static void DeleteTrackGroup(TrackGroup group)
        {
            if (m_callback == null) return;

                // The platform and station lists are not trimmed here; they change only on the
                // next GetTrackGroups.
                m_dictionary.Remove(group.Id);        // remove from dictionary
                m_callback.DeleteTrackGroup(group.Id);
        }

        public static void ModifyTrackGroup(TrackGroup group)
        {
            if (m_callback == null) return;

                // Adds any new end platforms and stations but removes none that the change may
                // have left unused.
                AddPlatforms(group);
                m_callback.UpdateTrackGroup(group);
        }

        public static void MoveTrackGroup(TrackGroup group, bool up)
        {
            if (m_callback == null) return;

                m_callback.MoveTrackGroup(group, up);
        }

        public static List<TrackGroup> GetTrackGroups()
        {
            if (m_callback == null) return null;

                // Clearing all three caches first makes this a full reload; a group Id repeated in
                // the result would make Dictionary.Add throw partway through.
                m_dictionary.Clear();
                m_platformList.Clear();
                m_stationsList.Clear();

                List<TrackGroup> list = m_callback.SelectTrackGroup();
                foreach (TrackGroup group in list)
                {
                    m_dictionary.Add(group.Id, group);

                    List<TrackGroupMember> members = m_callback.SelectTrackGroupMember(group.Id);
                    foreach (TrackGroupMember member in members)
                    {
                        group.AddMember(member);
                    }

                    // Runs after the members are attached because AddPlatforms reads the group's
                    // first and last members.
                    AddPlatforms(group);
                }

                return list;
        }

        public static void InsertTrackGroupMember(UInt64 groupId, int insertAt, TrackGroupMember newMember)
        {
            if (m_callback == null) return;

                m_callback.InsertTrackGroupMember(groupId, insertAt, newMember);
        }

        public static void DeleteTrackGroupMember(UInt64 groupId, TrackGroupMember member)
        {
            if (m_callback == null) return;

                m_callback.DeleteTrackGroupMember(groupId, member.Id);
        }

        public static void ModifyTrackGroupMember(UInt64 groupId, TrackGroupMember member)
        {
            if (m_callback == null) return;

                m_callback.UpdateTrackGroupMember(groupId, member);
        }
    }
}
