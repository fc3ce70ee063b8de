// The track editor's jobs behind its WPF windows: the Database* layer over the host's callbacks
// as the `tracks` verb registers them. One class, because the layer keeps its callbacks in
// static fields.
using System;
using System.Collections.Generic;
using System.Linq;
using MainApp;
using RaldeLia;
using Xunit;

namespace RaldeLia.Tests
{
    public class TrackEditorTests
    {
        static TrackGroup Group(TrackStore store, string first, int firstIid, string last, int lastIid)
        {
            TrackGroup group = store.NewGroup();
            group.AddMember(new TrackGroupMember(1, first, TrackGroupMember.MemberType.typePlatform) { StationName = first + "St", Iid = firstIid });
            group.AddMember(new TrackGroupMember(2, "seg", TrackGroupMember.MemberType.typeSegment));
            group.AddMember(new TrackGroupMember(3, last, TrackGroupMember.MemberType.typePlatform) { StationName = last + "St", Iid = lastIid });
            return group;
        }

        [Fact]
        public void TrackGroups_EditsReachTheHostAndTheTreeReloadsFromIt()
        {
            TrackStore store = TrackStore.Register();
            DatabaseTrackGroup.GetTrackGroups();
            TrackGroup a = Group(store, "P1", 11, "P2", 12);
            TrackGroup b = Group(store, "P2", 12, "P3", 13);
            DatabaseTrackGroup.AddTrackGroup(a);
            DatabaseTrackGroup.AddTrackGroup(b);
            a.Name = "Renamed";
            DatabaseTrackGroup.ModifyTrackGroup(a);
            DatabaseTrackGroup.MoveTrackGroup(b, true);
            DatabaseTrackGroup.InsertTrackGroupMember(b.Id, 1, new TrackGroupMember(9, "node", TrackGroupMember.MemberType.typeNode));

            List<TrackGroup> reloaded = DatabaseTrackGroup.GetTrackGroups();
            Assert.Equal(new[] { b.Id, a.Id }, reloaded.Select(g => g.Id));
            Assert.Equal("Renamed", reloaded[1].Name);
            Assert.Equal(new ulong[] { 1, 9, 2, 3 }, reloaded[0].Members.Select(m => m.Id));
            Assert.Equal(new[] { "P1St", "P2St", "P3St" }, DatabaseTrackGroup.StationsList().Select(s => s.Name));
            List<string> tracks = new List<string>();
            DatabaseTrackGroup.TrackGroupList("P3", "P2", tracks);
            Assert.Equal(new[] { b.Name }, tracks);

            DatabaseTrackGroup.DeleteTrackGroupMember(b.Id, reloaded[0].Members[1]);
            DatabaseTrackGroup.DeleteTrackGroup(a);
            reloaded = DatabaseTrackGroup.GetTrackGroups();
            Assert.Equal(new[] { b.Id }, reloaded.Select(g => g.Id));
            Assert.Equal(new ulong[] { 1, 2, 3 }, reloaded[0].Members.Select(m => m.Id));
            Assert.Null(DatabaseTrackGroup.FindTrackGroup(a.Id));
        }

        [Fact]
        public void TrackRoutes_MembersAreStoredInOrderAndGivePlatformsByDirection()
        {
            TrackStore store = TrackStore.Register();
            DatabaseTrackGroup.GetTrackGroups();
            TrackGroup a = Group(store, "P1", 11, "P2", 12);
            TrackGroup b = Group(store, "P3", 13, "P2", 12);
            DatabaseTrackGroup.AddTrackGroup(a);
            DatabaseTrackGroup.AddTrackGroup(b);
            const ulong route = 100;
            TrackRouteMember first = new TrackRouteMember(1, a.Id, 0);
            TrackRouteMember second = new TrackRouteMember(2, b.Id, 1);
            DatabaseTrackRoute.InsertTrackRouteMember(route, -1, second);
            DatabaseTrackRoute.InsertTrackRouteMember(route, 0, first);
            Assert.Equal("P1", first.FromStation);
            Assert.Equal("P3", second.ToStation);
            Assert.Equal(new[] { 11, 12, 13 }, DatabaseTrackRoute.AllPlatformIIDs(route));

            DatabaseTrackRoute.MoveTrackRouteMember(route, second, true);
            second.Distance = 2.5f;
            DatabaseTrackRoute.ModifyTrackRouteMember(route, second);
            List<TrackRouteMember> members = DatabaseTrackRoute.GetTrackRouteMembers(route);
            Assert.Equal(new ulong[] { 2, 1 }, members.Select(m => m.Id));
            Assert.Equal(2.5f, members[0].Distance);
            DatabaseTrackRoute.DeleteTrackRouteMember(route, first);
            Assert.Equal(new ulong[] { 2 }, DatabaseTrackRoute.GetTrackRouteMembers(route).Select(m => m.Id));
        }

        [Fact]
        public void TrainConfig_PastedMembersAreSavedAndRejectedRowsAreSkipped()
        {
            TrackStore store = TrackStore.Register();
            TrainConfig config = store.NewConfig();
            DatabaseTrainConfig.AddTrainConfig(config);
            string pasted = "0\t2\tLoco\tMaker\tM1\t80\t1\t2\tx\t3\t4\r\n" +
                            "0\t\tLoco\tMaker\tM1\t80\t1\t2\tx\t3\t4\r\n" +
                            "0\t3\tCar\tMaker\tC2\t40\t1\t2\tx\t3\t4\r\n" +
                            "short\trow\r\n";
            int insertAt = 0;
            foreach (string[] row in ClipboardHelper.ParseText(pasted))
            {
                TrainConfigMember member = TrainConfigMember.CreateFromClipboardData(config, row);
                if (member != null)
                    DatabaseTrainConfig.InsertTrainConfigMember(config.Id, insertAt++, member);
            }
            config.Deceleration = 1.25f;
            DatabaseTrainConfig.ModifyTrainConfig(config);

            TrainConfig reloaded = DatabaseTrainConfig.GetTrainConfigs().Single();
            Assert.Equal(1.25f, reloaded.Deceleration);
            Assert.Equal(new[] { "Loco", "Car" }, reloaded.Members.Select(m => m.Type));
            Assert.Equal(5, reloaded.ConsistsCount);

            DatabaseTrainConfig.MoveTrainConfigMember(config.Id, reloaded.Members[1], true);
            reloaded = DatabaseTrainConfig.GetTrainConfigs().Single();
            Assert.Equal(new[] { "Car", "Loco" }, reloaded.Members.Select(m => m.Type));
        }

        [Fact]
        public void TrainAssign_PastedConfigIdIsSavedForTheTrip()
        {
            TrackStore store = TrackStore.Register();
            const uint schedule = 7;
            DatabaseTrainAssign.InsertTrainTrip(schedule, -1, new TrainAssign("T1", 0), false);
            DatabaseTrainAssign.InsertTrainTrip(schedule, -1, new TrainAssign("T2", 1), false);

            TrainAssign trip = DatabaseTrainAssign.SelectTrainTrips(schedule)[1];
            trip.TrainScheduleIID = schedule;
            List<string[]> copied = ClipboardHelper.ParseText("Route A\t42\tcategory\n");
            trip.TrainConfigId = TrainAssign.GetConfigIdFromClipboard(copied[0]);
            trip.UpdateSelf();

            List<TrainAssign> trips = DatabaseTrainAssign.SelectTrainTrips(schedule);
            Assert.Equal(new ulong[] { 0, 42 }, trips.Select(t => t.TrainConfigId));
            Assert.Equal(0UL, TrainAssign.GetConfigIdFromClipboard(new[] { "Route A", "not a number", "c" }));
            Assert.Equal(0UL, TrainAssign.GetConfigIdFromClipboard(new[] { "Route A", "42" }));
        }

        [Fact]
        public void Timetable_AddRenameScheduleDaysAndCopyTrainStops()
        {
            TrackStore store = TrackStore.Register();
            Timetable weekdays = new Timetable(5, Timetable.WeekDays.Monday | Timetable.WeekDays.Friday, 0, "Weekdays", 0);
            Assert.False(weekdays.CheckName("Weekdays"));
            Assert.True(Timetable.Insert(weekdays));
            Assert.True(weekdays.CheckName("Weekdays"));

            weekdays.ID = "Workdays";
            weekdays.Update(weekdays.Days | Timetable.WeekDays.Tuesday, 1);
            Timetable stored = DatabaseTrainAssign.SelectTrainSchedules(5).Single();
            Assert.Equal("Workdays", stored.ID);
            Assert.Equal((Timetable.WeekDays)38, stored.Days);
            Assert.Equal(1, stored.Direction);

            // trains of the current timetable: a second train gets a unique name and copies the
            // stops of the first
            const uint current = 0; // the current timetable starts as a new one, IID 0
            List<string> names = new List<string> { "IC", "IC1" };
            Assert.Equal("IC2", DatabaseTrainTrip.GetUniqueName("IC", names));
            Assert.Equal("TrainTrip", DatabaseTrainTrip.GetUniqueName("", names));
            DatabaseTrainTrip.Add(current, "IC", -1);
            DatabaseTrainAssign.InsertTrainStop(current, 0, new TrainStop(0, 0, new TimeSpan(8, 0, 0), new TimeSpan(8, 2, 0), 11, ""));
            DatabaseTrainAssign.InsertTrainStop(current, 0, new TrainStop(1, 0, new TimeSpan(8, 30, 0), new TimeSpan(8, 31, 0), 12, ""));
            DatabaseTrainTrip.Add(current, DatabaseTrainTrip.GetUniqueName("IC", new List<string> { "IC" }), -1);
            DatabaseTrainTrip.CopyTrainStopsFromTrain(current, 0, 1, false);
            Assert.Equal(new[] { "IC", "IC1" }, DatabaseTrainAssign.SelectTrainTrips(current).Select(t => t.TrainTrip));
            List<TrainStop> copied = DatabaseTrainAssign.SelectTrainStops(current, 1);
            Assert.Equal(new[] { 11, 12 }, copied.Select(s => s.StationDBID));
            Assert.Equal(new TimeSpan(8, 31, 0), copied[1].DepartureTime);

            DatabaseTimetable.DeleteTimetable(weekdays.IID);
            Assert.False(weekdays.CheckName("Workdays"));
        }

        [Fact]
        public void ScheduleDays_TickingADayKeepsTheTimetableDirection()
        {
            TrackStore.Register();
            Timetable outbound = new Timetable(5, Timetable.WeekDays.Monday, 0, "Outbound", 0);
            Assert.True(Timetable.Insert(outbound));
            object current = Singleton("CurrentRouteTimetable");
            System.Reflection.PropertyInfo item = current.GetType().GetProperty("Item");
            object previous = item.GetValue(current);
            item.SetValue(current, outbound);
            try { new TimetableScheduleDaysViewModelRoot().TimetableScheduleDays[1].IsChecked = true; }
            finally { item.SetValue(current, previous); }

            Timetable stored = DatabaseTrainAssign.SelectTrainSchedules(5).Single();
            Assert.Equal(Timetable.WeekDays.Monday | Timetable.WeekDays.Tuesday, stored.Days);
            Assert.Equal(0, stored.Direction);
        }

        [Fact]
        public void StationMapping_EachImportedStationIsSetInEveryTrip()
        {
            TrackStore.Register();
            const uint current = 0;
            // the state an import of 2 trips x 2 stations leaves (the import itself needs a WPF owner)
            for (int trip = 0; trip < 2; trip++)
            {
                DatabaseTrainAssign.InsertTrainTrip(current, -1, new TrainAssign("T" + trip, trip), true);
                DatabaseTrainAssign.InsertTrainStop(current, trip, new TrainStop(1, trip, new TimeSpan(8, 0, 0), new TimeSpan(8, 1, 0), 1, ""));
                DatabaseTrainAssign.InsertTrainStop(current, trip, new TrainStop(1, trip, new TimeSpan(9, 0, 0), new TimeSpan(9, 1, 0), 1, ""));
            }
            DatabaseMain main = DatabaseMain.Instance;
            main.Stations.Clear();
            main.Stations.Add(new Station("A", 1));
            main.Stations.Add(new Station("B", 2));
            typeof(DatabaseMain).GetField("m_trainStopsInTimetable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(main, 4);
            main.FirstTrainStopInXlsIndex = 0;

            new DatabaseStationsMapping().SaveMappedStations(new List<StationMapping>
            {
                new StationMapping(main.Stations[0], new Station("North", 21), true),
                new StationMapping(main.Stations[1], new Station("South", 22), true),
            });

            for (int trip = 0; trip < 2; trip++)
                Assert.Equal(new[] { 21, 22 }, DatabaseTrainAssign.SelectTrainStops(current, trip).Select(s => s.StationDBID));
            Assert.Equal(new TimeSpan(9, 1, 0), DatabaseTrainAssign.SelectTrainStops(current, 1)[1].DepartureTime);
        }

        [Fact]
        public void XlsImport_TimesConvertForTheDatabase()
        {
            DatabaseMain main = DatabaseMain.Instance;
            Assert.Equal(new TimeSpan(8, 15, 0), main.ConvertTimeToValueForDB("08:15"));
            Assert.Equal(new TimeSpan(8, 15, 30), main.ConvertTimeToValueForDB("08:15.5"));
            Assert.Equal(TimeSpan.MinValue, main.ConvertTimeToValueForDB("|"));
            Assert.Equal(TimeSpan.MinValue, main.ConvertTimeToValueForDB("(08:15)"));
            Assert.Equal(TimeSpan.MinValue, main.ConvertTimeToValueForDB(""));
            Assert.Equal(TimeSpan.MinValue, main.ConvertTimeToValueForDB("late"));
            Assert.Equal(TimeSpan.MinValue, main.ConvertTimeToValueForDB(null));
        }

        [Fact]
        public void XlsImport_MinuteFractionIsReadAlikeUnderACommaCulture()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try { Assert.Equal(new TimeSpan(8, 15, 30), DatabaseMain.Instance.ConvertTimeToValueForDB("08:15.5")); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        static object Singleton(string type)
        {
            return typeof(DatabaseTrainTrip).Assembly.GetType("RaldeLia." + type).GetProperty("Instance").GetValue(null);
        }

        [Fact]
        public void PastedTrip_WithFewerStopsGetsAStopAtEveryStation()
        {
            TrackStore.Register();
            const uint current = 0;
            DatabaseTrainTrip.Add(current, "T0", -1);
            foreach (int station in new[] { 11, 12, 13 })
                DatabaseTrainAssign.InsertTrainStop(current, 0, new TrainStop(0, 0, new TimeSpan(8, 0, 0), new TimeSpan(8, 1, 0), station, ""));
            object timetable = Singleton("CurrentRouteTimetable");
            ((Timetable)timetable.GetType().GetProperty("Item").GetValue(timetable)).GetTimetableTrainStops();
            object copied = Singleton("TripToPaste");
            copied.GetType().GetProperty("TripStops").SetValue(copied, DatabaseTrainAssign.SelectTrainStops(current, 0).Take(1).ToList());

            DatabaseTrainTrip.Add(current, "T1", -1);
            DatabaseTrainTrip.CopyTrainStopsFromTrain(current, 0, 1, true);
            Assert.Equal(new[] { 11, 12, 13 }, DatabaseTrainAssign.SelectTrainStops(current, 1).Select(s => s.StationDBID));
        }
    }
}
