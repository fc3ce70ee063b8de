// Host side of part 099 (RaldeLia), standing in for the main application: the track editor's
// command callback and the four data callbacks over in-memory lists (the real host keeps them in
// its project database), and the verb `tracks <page> [english]` that opens the editor window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using RaldeLia;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>tracks &lt;TrackGroup|TrackRoute|Timetable|TrainConfig|TrainAssign&gt; [english]</summary>
        public static int tracks(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: MainApp tracks <TrackGroup|TrackRoute|Timetable|TrainConfig|TrainAssign> [english]");
                return 1;
            }
            TrackStore store = TrackStore.Register();
            bool english = args.Skip(1).Any(a => string.Equals(a, "english", StringComparison.OrdinalIgnoreCase));
            try
            {
                return TrackEditorLauncher.Open(store, args[0], english);
            }
            catch (Exception e) when (e is System.IO.FileNotFoundException || e is TypeLoadException)
            {
                // WPF (PresentationFramework) is not part of Mono: the window cannot be built here.
                Console.WriteLine("tracks: the WPF editor cannot run here: " + e.Message);
                return 2;
            }
        }
    }

    /// <summary>Builds the editor window (WPF) with the host's callbacks and shows it.</summary>
    public static class TrackEditorLauncher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Open(TrackStore store, string page, bool english)
        {
            EditorTrack.PageKey key = (EditorTrack.PageKey)Enum.Parse(typeof(EditorTrack.PageKey), page, true);
            TrackEditorHost host = new TrackEditorHost();
            EditorTrack editor = new EditorTrack(host, key, english);
            editor.TrackGroup().SetCallback(editor, host);
            editor.TrackRoute().SetCallback(editor, host);
            editor.TrainConfig().SetCallback(editor, host);
            editor.TrainAssign().SetCallback(editor, host);
            editor.ShowDialog();
            return 0;
        }
    }

    /// <summary>The host's command callback: reports each editor command on the console.</summary>
    public class TrackEditorHost : EditorTrack.EditorTrackCallback
    {
        public int OnCommand(string commandString, string parameter)
        {
            Console.WriteLine("{0} {1}", commandString, parameter);
            return 0;
        }

        public int OnCommand2(string commandString, string param1, string param2)
        {
            Console.WriteLine("{0} {1} {2}", commandString, param1, param2);
            return 0;
        }

    }

    /// <summary>
    /// The host's data: track groups, routes with their timetables, train configurations, and the
    /// trips and stops of each timetable, kept in lists in the order the editor gives.
    /// </summary>
    public class TrackStore : DatabaseTrackGroup.DatabaseTrackGroupCallback, DatabaseTrackRoute.DatabaseTrackRouteCallback,
        DatabaseTrainConfig.DatabaseTrainConfigCallback, DatabaseTrainAssign.DatabaseTrainAssignCallback
    {
        ulong m_nextId = 1;
        uint m_nextScheduleIID = 1;
        readonly List<TrackGroup> m_groups = new List<TrackGroup>();
        readonly Dictionary<ulong, List<TrackGroupMember>> m_groupMembers = new Dictionary<ulong, List<TrackGroupMember>>();
        RouteRows m_routeRows;
        readonly Dictionary<ulong, List<TrackRouteMember>> m_routeMembers = new Dictionary<ulong, List<TrackRouteMember>>();
        public readonly List<Timetable> Schedules = new List<Timetable>();
        readonly List<TrainConfig> m_configs = new List<TrainConfig>();
        readonly Dictionary<ulong, List<TrainConfigMember>> m_configMembers = new Dictionary<ulong, List<TrainConfigMember>>();
        readonly Dictionary<uint, List<TrainAssign>> m_trips = new Dictionary<uint, List<TrainAssign>>();
        readonly Dictionary<uint, List<List<TrainStop>>> m_stops = new Dictionary<uint, List<List<TrainStop>>>();

        /// <summary>The routes, made on first use: a route holds a WPF colour, so the list is only
        /// built where WPF is at hand.</summary>
        class RouteRows { public readonly List<TrackRoute> Routes = new List<TrackRoute>(); }
        List<TrackRoute> m_routes { get { return (m_routeRows = m_routeRows ?? new RouteRows()).Routes; } }

        /// <summary>A new store, set as the callback of every data layer.</summary>
        public static TrackStore Register()
        {
            TrackStore store = new TrackStore();
            DatabaseTrackGroup.m_callback = store;
            DatabaseTrackRoute.m_callback = store;
            DatabaseTrainConfig.m_callback = store;
            DatabaseTrainAssign.m_callback = store;
            return store;
        }

        static List<T> Of<K, T>(Dictionary<K, List<T>> lists, K key)
        {
            List<T> list;
            if (!lists.TryGetValue(key, out list))
                lists[key] = list = new List<T>();
            return list;
        }

        static void Insert<T>(List<T> list, int insertAt, T item)
        {
            if (insertAt < 0 || insertAt > list.Count)
                list.Add(item);
            else
                list.Insert(insertAt, item);
        }

        static void Move<T>(List<T> list, int index, bool up)
        {
            int other = up ? index - 1 : index + 1;
            if (index < 0 || other < 0 || other >= list.Count)
                return;
            T item = list[index];
            list[index] = list[other];
            list[other] = item;
        }

        // ---- track groups
        public TrackGroup NewGroup() { ulong id = m_nextId++; return new TrackGroup(id, "TrackGroup" + id); }
        public void NormalizeTrackGroup(TrackGroup group) { }
        public void InsertTrackGroup(TrackGroup group) { m_groups.Add(group); Of(m_groupMembers, group.Id).AddRange(group.Members); }
        public void UpdateTrackGroup(TrackGroup group) { int i = m_groups.FindIndex(g => g.Id == group.Id); if (i >= 0) m_groups[i] = group; }
        public void DeleteTrackGroup(ulong groupId) { m_groups.RemoveAll(g => g.Id == groupId); m_groupMembers.Remove(groupId); }
        public void MoveTrackGroup(TrackGroup group, bool up) { Move(m_groups, m_groups.FindIndex(g => g.Id == group.Id), up); }
        public List<TrackGroup> SelectTrackGroup()
        {
            return m_groups.Select(g => new TrackGroup(g.Id, g.Name) { WarehouseId = g.WarehouseId }).ToList();
        }
        public void UpdateTrackGroupMember(ulong groupId, TrackGroupMember member)
        {
            List<TrackGroupMember> list = Of(m_groupMembers, groupId);
            int i = list.FindIndex(m => m.Id == member.Id);
            if (i >= 0) list[i] = member;
        }
        public void InsertTrackGroupMember(ulong groupId, int insertAt, TrackGroupMember member) { Insert(Of(m_groupMembers, groupId), insertAt, member); }
        public void DeleteTrackGroupMember(ulong groupId, ulong memberId) { Of(m_groupMembers, groupId).RemoveAll(m => m.Id == memberId); }
        public List<TrackGroupMember> SelectTrackGroupMember(ulong groupId) { return new List<TrackGroupMember>(Of(m_groupMembers, groupId)); }

        // ---- track routes and their timetables
        public TrackRoute NewRoute() { ulong id = m_nextId++; return new TrackRoute(id, "TrackRoute" + id); }
        public void NormalizeTrackRoute(TrackRoute route) { }
        public void InsertTrackRoute(TrackRoute route) { m_routes.Add(route); Of(m_routeMembers, route.Id).AddRange(route.Members); }
        public void UpdateTrackRoute(TrackRoute route) { int i = m_routes.FindIndex(r => r.Id == route.Id); if (i >= 0) m_routes[i] = route; }
        public void DeleteTrackRoute(ulong routeId) { m_routes.RemoveAll(r => r.Id == routeId); m_routeMembers.Remove(routeId); Schedules.RemoveAll(s => s.RouteIId == routeId); }
        public void MoveTrackRoute(TrackRoute route, bool up) { Move(m_routes, m_routes.FindIndex(r => r.Id == route.Id), up); }
        public List<TrackRoute> SelectTrackRoute()
        {
            return m_routes.Select(r => new TrackRoute(r.Id, r.Name) { Distance = r.Distance }).ToList();
        }
        public void UpdateTrackRouteMember(ulong routeId, TrackRouteMember member)
        {
            List<TrackRouteMember> list = Of(m_routeMembers, routeId);
            int i = list.FindIndex(m => m.Id == member.Id);
            if (i >= 0) list[i] = member;
        }
        public void InsertTrackRouteMember(ulong routeId, int insertAt, TrackRouteMember member) { Insert(Of(m_routeMembers, routeId), insertAt, member); }
        public void DeleteTrackRouteMember(ulong routeId, ulong memberId) { Of(m_routeMembers, routeId).RemoveAll(m => m.Id == memberId); }
        public List<TrackRouteMember> SelectTrackRouteMember(ulong routeId) { return new List<TrackRouteMember>(Of(m_routeMembers, routeId)); }
        public void MoveTrackRouteMember(ulong routeId, TrackRouteMember member, bool up)
        {
            List<TrackRouteMember> list = Of(m_routeMembers, routeId);
            Move(list, list.FindIndex(m => m.Id == member.Id), up);
        }
        public bool DoesNameExist(string name) { return Schedules.Any(s => s.ID == name); }
        public bool InsertRouteTrainSchedule(ulong routeId, Timetable schedule)
        {
            schedule.IID = m_nextScheduleIID++;
            Schedules.Add(new Timetable(routeId, schedule.Days, schedule.Direction, schedule.ID, schedule.IID));
            return true;
        }
        public void UpdateRouteTrainSchedule(ulong routeId, uint scheduleId, Timetable schedule)
        {
            int i = Schedules.FindIndex(s => s.IID == scheduleId);
            if (i >= 0) Schedules[i] = new Timetable(routeId, schedule.Days, schedule.Direction, schedule.ID, scheduleId);
        }
        public void DeleteRouteTrainSchedule(ulong routeId, uint scheduleId)
        {
            Schedules.RemoveAll(s => s.IID == scheduleId);
            m_trips.Remove(scheduleId);
            m_stops.Remove(scheduleId);
        }

        // ---- train configurations
        public TrainConfig NewConfig() { ulong id = m_nextId++; return new TrainConfig(id, "TrainConfig" + id); }
        public void NormalizeTrainConfig(TrainConfig config) { }
        public void InsertTrainConfig(TrainConfig config) { m_configs.Add(config); Of(m_configMembers, config.Id).AddRange(config.Members); }
        public void UpdateTrainConfig(TrainConfig config) { int i = m_configs.FindIndex(c => c.Id == config.Id); if (i >= 0) m_configs[i] = config; }
        public void DeleteTrainConfig(ulong configId) { m_configs.RemoveAll(c => c.Id == configId); m_configMembers.Remove(configId); }
        public void MoveTrainConfig(TrainConfig config, bool up) { Move(m_configs, m_configs.FindIndex(c => c.Id == config.Id), up); }
        public List<TrainConfig> SelectTrainConfig()
        {
            return m_configs.Select(c => new TrainConfig(c.Id, c.Name) { Active = c.Active, Acceleration = c.Acceleration, Deceleration = c.Deceleration }).ToList();
        }
        public void UpdateTrainConfigMember(ulong configId, int memberIndex, TrainConfigMember member)
        {
            List<TrainConfigMember> list = Of(m_configMembers, configId);
            if (memberIndex >= 0 && memberIndex < list.Count) list[memberIndex] = member;
        }
        public void InsertTrainConfigMember(ulong configId, int insertAt, TrainConfigMember member) { Insert(Of(m_configMembers, configId), insertAt, member); }
        public void DeleteTrainConfigMember(ulong configId, int memberIndex)
        {
            List<TrainConfigMember> list = Of(m_configMembers, configId);
            if (memberIndex >= 0 && memberIndex < list.Count) list.RemoveAt(memberIndex);
        }
        public List<TrainConfigMember> SelectTrainConfigMember(TrainConfig config)
        {
            return Of(m_configMembers, config.Id).Select(m => new TrainConfigMember(config, m)).ToList();
        }
        public void MoveTrainConfigMember(ulong configId, int memberIndex, bool up) { Move(Of(m_configMembers, configId), memberIndex, up); }

        // ---- trips (train assignment) and stops of each timetable
        public void UpdateTrainAssign(uint trainScheduleIID, List<TrainAssign> assigns)
        {
            List<TrainAssign> trips = Of(m_trips, trainScheduleIID);
            foreach (TrainAssign assign in assigns)
            {
                if (assign.TrainTripIndex >= 0 && assign.TrainTripIndex < trips.Count)
                    trips[assign.TrainTripIndex].TrainConfigId = assign.TrainConfigId;
            }
        }
        public List<Timetable> SelectTrainSchedule(ulong routeId)
        {
            return Schedules.Where(s => s.RouteIId == routeId).Select(s => new Timetable(s.RouteIId, s.Days, s.Direction, s.ID, s.IID)).ToList();
        }
        public List<TrainAssign> SelectTrainAssign(uint trainScheduleIID)
        {
            return Of(m_trips, trainScheduleIID).Select(t => new TrainAssign(t.TrainTrip, t.TrainTripIndex) { TrainConfigId = t.TrainConfigId, TrainScheduleIID = trainScheduleIID }).ToList();
        }
        public List<TrainStop> SelectTrainStops(uint trainScheduleIID, int trainTripIndex)
        {
            List<List<TrainStop>> stops = Of(m_stops, trainScheduleIID);
            return trainTripIndex >= 0 && trainTripIndex < stops.Count ? new List<TrainStop>(stops[trainTripIndex]) : new List<TrainStop>();
        }
        public List<TrainStop> SelectAllTrainStops(uint trainScheduleIID) { return Of(m_stops, trainScheduleIID).SelectMany(s => s).ToList(); }
        public void InsertTrainTrip(uint trainScheduleIID, int insertAt, TrainAssign trainTrip, bool bIsInImportProcess)
        {
            List<TrainAssign> trips = Of(m_trips, trainScheduleIID);
            List<List<TrainStop>> stops = Of(m_stops, trainScheduleIID);
            int at = insertAt < 0 || insertAt > trips.Count ? trips.Count : insertAt;
            trips.Insert(at, trainTrip);
            stops.Insert(at, new List<TrainStop>());
            for (int i = 0; i < trips.Count; i++)
                trips[i].TrainTripIndex = i;
        }
        public void DeleteTrainTrip(uint trainScheduleIID, int trainTripIndex)
        {
            List<TrainAssign> trips = Of(m_trips, trainScheduleIID);
            if (trainTripIndex < 0 || trainTripIndex >= trips.Count)
                return;
            trips.RemoveAt(trainTripIndex);
            Of(m_stops, trainScheduleIID).RemoveAt(trainTripIndex);
            for (int i = 0; i < trips.Count; i++)
                trips[i].TrainTripIndex = i;
        }
        public void InsertTrainStop(uint trainScheduleIID, int trainTripIdx, TrainStop trainStop)
        {
            List<List<TrainStop>> stops = Of(m_stops, trainScheduleIID);
            if (trainTripIdx < 0 || trainTripIdx >= stops.Count)
                return;
            List<TrainStop> trip = stops[trainTripIdx];
            trip.Add(new TrainStop(trip.Count, trainTripIdx, trainStop.ArrivalTime, trainStop.DepartureTime, trainStop.StationDBID, trainStop.StationName));
        }
        public void UpdateTrainStop(uint trainScheduleIID, int trainTripIdx, int trainStopIdx, TrainStop trainStop)
        {
            List<List<TrainStop>> stops = Of(m_stops, trainScheduleIID);
            if (trainTripIdx < 0 || trainTripIdx >= stops.Count || trainStopIdx < 0 || trainStopIdx >= stops[trainTripIdx].Count)
                return;
            stops[trainTripIdx][trainStopIdx] = new TrainStop(trainStopIdx, trainTripIdx, trainStop.ArrivalTime, trainStop.DepartureTime, trainStop.StationDBID, trainStop.StationName);
        }
        public void UpdateDBTrainTrip(uint trainScheduleIID) { }
    }
}
