/*
 * Acts as a static gateway for track routes, passing each read and write to one shared callback
 * object held in m_callback so the storage code can be plugged in from outside. Most methods do
 * nothing, or return false or null, while no callback is set; GetTrackRoutes instead returns one
 * built-in test route. A route is assembled by selecting it and then adding its members from a
 * second query. AllPlatformIIDs joins route members with the track group cache kept by
 * DatabaseTrackGroup, so that cache must first be filled by DatabaseTrackGroup.GetTrackGroups for
 * its lookups to find anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace RaldeLia
{
    // the base class that provides all the database functions
    public class DatabaseTrackRoute
    {
        /// <summary>
        /// Contract for the storage object assigned to m_callback: route-level calls, member calls
        /// keyed by route id, and schedule calls keyed by route and schedule ids.
        /// </summary>
        public interface DatabaseTrackRouteCallback
        {
            TrackRoute NewRoute();
            void NormalizeTrackRoute(TrackRoute route);

            void InsertTrackRoute(TrackRoute route);
            void UpdateTrackRoute(TrackRoute route);
            void DeleteTrackRoute(UInt64 routeId);
            void MoveTrackRoute(TrackRoute route, bool up);
            List<TrackRoute> SelectTrackRoute();

            void UpdateTrackRouteMember(UInt64 routeId, TrackRouteMember member);
            void InsertTrackRouteMember(UInt64 routeId, int insertAt, TrackRouteMember member);
            void DeleteTrackRouteMember(UInt64 routeId, UInt64 memberId);
            List<TrackRouteMember> SelectTrackRouteMember(UInt64 routeId);
            void MoveTrackRouteMember(UInt64 routeId, TrackRouteMember member, bool up);

            bool DoesNameExist(string name);
            bool InsertRouteTrainSchedule(UInt64 routeId, Timetable shcedule);
            void UpdateRouteTrainSchedule(ulong routeId, uint scheduleId, Timetable shcedule);
            void DeleteRouteTrainSchedule(ulong routeId, uint scheduleId);

        }

        /// <summary>
        /// Shared by every caller; while it is null the wrappers below skip storage.
        /// </summary>
        public static DatabaseTrackRouteCallback m_callback = null;

        public static void AddTrackRoute(TrackRoute group)
        {
            if (m_callback == null) return;

            m_callback.InsertTrackRoute(group);
        }

        public static void DeleteTrackRoute(TrackRoute group)
        {
            if (m_callback == null) return;

            m_callback.DeleteTrackRoute(group.Id);
        }

        public static void ModifyTrackRoute(TrackRoute group)
        {
            if (m_callback == null) return;

            m_callback.UpdateTrackRoute(group);
        }

        public static void MoveTrackRoute(TrackRoute group, bool up)
        {
            if (m_callback == null) return;

            m_callback.MoveTrackRoute(group, up);
        }

        public static List<TrackRoute> GetTrackRoutes()
        {
            if (m_callback == null)
            {
                /* fill in arbitrary data for testing */
                List<TrackRoute> list = new List<TrackRoute>();
                // One red route named "ABC" with a single member, returned only when no callback
                // is set.
                TrackRoute routeA = new TrackRoute(0, "ABC");
                routeA.AddMember(new TrackRouteMember(0, 0, 0));
                routeA.Color = System.Windows.Media.Color.FromRgb(0xff, 0x00, 0x00);
                list.Add(routeA);

                return list;
            }

            List<TrackRoute> routes = m_callback.SelectTrackRoute();
            // Members are fetched with one query per route and appended in the order
            // SelectTrackRouteMember returns them.
            foreach (TrackRoute route in routes)
            {
                List<TrackRouteMember> members = m_callback.SelectTrackRouteMember(route.Id);
                foreach (TrackRouteMember member in members)
                {
                    route.AddMember(member);
                }
            }

            return routes;
        }

        public static void InsertTrackRouteMember(UInt64 groupId, int insertAt, TrackRouteMember newMember)
        {
            if (m_callback == null) return;

            m_callback.InsertTrackRouteMember(groupId, insertAt, newMember);
        }

        public static void DeleteTrackRouteMember(UInt64 groupId, TrackRouteMember member)
        {
            if (m_callback == null) return;

            m_callback.DeleteTrackRouteMember(groupId, member.Id);
        }

        public static void MoveTrackRouteMember(UInt64 groupId, TrackRouteMember member, bool up)
        {
            if (m_callback == null) return;

            m_callback.MoveTrackRouteMember(groupId, member, up);
        }

        public static void ModifyTrackRouteMember(UInt64 groupId, TrackRouteMember member)
        {
            if (m_callback == null) return;

            m_callback.UpdateTrackRouteMember(groupId, member);
        }

        // form list of routes that connect this track
        public static void TrackRouteList(UInt64 trackGroupId, List<string> routeList)
        {
            // Reloads all routes and their members from storage on every call rather than reading
            // a cache.
            List<TrackRoute> routes = GetTrackRoutes();
            foreach (TrackRoute route in routes)
            {
                foreach (TrackRouteMember member in route.Members)
                {
                    // A route is added once per matching member, so a route that passes the same
                    // track twice appears twice; entries are appended to whatever routeList
                    // already holds.
                    if (member.TrackId == trackGroupId)
                    {
                        routeList.Add(route.Name);
                    }
                }
            }
        }

        public static List<TrackRouteMember> GetTrackRouteMembers(UInt64 routeId)
        {
            // Returns the members straight from storage; unlike GetTrackRoutes, it does not attach
            // them to a route object.
            if (m_callback == null) return null;
            return m_callback.SelectTrackRouteMember(routeId);
        }

        public static bool InsertTrainSchedule(UInt64 routeId, Timetable schedule)
        {
            if (m_callback == null) return false;

                return m_callback.InsertRouteTrainSchedule(routeId, schedule);
        }

        public static void UpdateTrainSchedule(UInt64 routeId, uint scheduleId, Timetable schedule)
        {
            if (m_callback == null) return;

                m_callback.UpdateRouteTrainSchedule(routeId, scheduleId, schedule);
        }

        public static bool DoesNameExist(string name)
        {
            if (m_callback == null) return false;

                return m_callback.DoesNameExist(name);
        }

        public static void DeleteRouteTrainSchedule(UInt64 routeId, uint scheduleId)
        {
            if (m_callback == null) return;

                m_callback.DeleteRouteTrainSchedule(routeId, scheduleId);
        }

        // for the train assign dialog
        public static List<int> AllPlatformIIDs(UInt64 routeId)
        {
            // get list of members
            List<TrackRouteMember> members = GetTrackRouteMembers(routeId);

            Dictionary<int, TrackGroupMember> platformList = new Dictionary<int, TrackGroupMember>();
            foreach (TrackRouteMember member in members)
            {
                TrackGroup group = DatabaseTrackGroup.FindTrackGroup(member.TrackId);
                if (group != null)
                {
                    TrackGroupMember firstPlatform = group.FirstMember();
                    TrackGroupMember lastPlatform = group.LastMember();

                    // A nonzero direction means the route runs through the group from its last
                    // member to its first, so the ends swap roles. For a group A-B-C, direction 0
                    // gives first A and last C, and any other value gives first C and last A.
                    if (member.Direction() != 0)
                    {
                        lastPlatform = group.FirstMember();
                        firstPlatform = group.LastMember();
                    }

                    // Groups lacking either end member are skipped. The ContainsKey checks keep
                    // each IID once when groups share an end, so routes over groups A-C and C-E
                    // give the IIDs of A, C and E.
                    if (firstPlatform != null && lastPlatform != null)
                    {
                        if (!platformList.ContainsKey(firstPlatform.Iid))
                            platformList.Add(firstPlatform.Iid, firstPlatform);

                        if (!platformList.ContainsKey(lastPlatform.Iid))
                            platformList.Add(lastPlatform.Iid, lastPlatform);
                    }
                }
            }

            // Only the IIDs are returned; the TrackGroupMember values stored in the dictionary are
            // not used further.
            return (platformList.Keys).ToList();
        }

    }
}
