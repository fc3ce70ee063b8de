using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;
using ZentaRa;

namespace ZentaRa.Tests
{
    public class InterchangeClientTests
    {
        [Fact]
        public void FailoverMovesTheClientToTheNextServer()
        {
            InterchangeClient client = new InterchangeClient();
            Assert.Equal(1u, client.ServerNumber);
            Assert.Contains("localhost,1", client.GetConnectionStringSettings_Snapshot().ConnectionString);
            uint told = 0;
            ManualResetEvent changed = new ManualResetEvent(false);
            client.ActiveServerChanged += n => { told = n; changed.Set(); };

            // the servers are shared: another tracker stops the active one
            using (TalvaNor.PMServerTracker operatorTracker = new TalvaNor.PMServerTracker())
            {
                operatorTracker.Initialize(0, 2, "zr-pm1", "pmpipe", "zr-pm2", "pmpipe", null, null, null, null);
                Assert.True(operatorTracker.SetServerStop(0));
                Assert.True(changed.WaitOne(10000));
            }
            Assert.Equal(2u, told);
            Assert.Equal(2u, client.ServerNumber);
            Assert.Contains("localhost,2", client.GetConnectionStringSettings_Snapshot().ConnectionString);
            Assert.Contains("database=ETMonthAvg20267;", client.GetConnectionStringSettings("ETMonthAvg20267").ConnectionString);
        }

        [Fact]
        public void ListsAreEmptyWhenTheDatabaseCannotBeReached()
        {
            InterchangeClient client = new InterchangeClient();
            Assert.Empty(client.GetFuelCostTagList());
            string error = null;
            Assert.False(client.CheckConnection(TalvaNor.DATABASE_ENTITIES.RALMERIX, ref error));
            Assert.False(string.IsNullOrEmpty(error));
        }
    }

    public class CalendarTests
    {
        const string Content = "<Calendar ID=\"DefCal1\" JanSeason=\"1\" JulSeason=\"2\" SeasonName1=\"Winter\" SeasonName2=\"Summer\" " +
            "HolidayCount=\"2\" HEType0=\"0\" HEDay0=\"25\" HEMonth0=\"12\" HEYear0=\"2026\" HEDescription0=\"Christmas\" HEType1=\"0\" HEDay1=\"1\" HEMonth1=\"5\" HEYear1=\"2026\" />";

        [Fact]
        public void SeasonsAndHolidaysComeFromTheContent()
        {
            ManagedCalendar cal = new ManagedCalendar(new Calendar("DefCal1", new byte[8], Content));
            Assert.True(cal.Valid());
            Assert.Equal(2, cal.TheSeasonNow(new DateTime(2026, 7, 14)));
            Assert.Equal(1, cal.TheSeasonNow(new DateTime(2026, 1, 3)));
            Assert.Equal(0, cal.TheSeasonNow(new DateTime(2026, 3, 3)));
            Assert.Equal("Summer", cal.TheSeasonNowByName(new DateTime(2026, 7, 14)));
            Assert.True(cal.IsHolidayNow(new DateTime(2026, 12, 25)));
            Assert.True(cal.IsHolidayNow(new DateTime(2026, 5, 1)));
            Assert.False(cal.IsHolidayNow(new DateTime(2026, 12, 24)));
            // a holiday without a description is not listed
            Assert.Equal(new[] { "Christmas" }, cal.GetHolidays().ToArray());
        }

        [Fact]
        public void FifthWeekdayHolidayFallsOnTheLastSuchWeekday()
        {
            // Type 68: Monday + 1 in bits 1-3, occurrence 5 - 1 in bits 4-6, in May of this year.
            ManagedCalendar cal = new ManagedCalendar(new Calendar("C", null, "<Calendar HolidayCount=\"1\" HEType0=\"68\" HEMonth0=\"5\" HEDescription0=\"Last Monday\" />"));
            DateTime last = new DateTime(DateTime.Today.Year, 5, 31);
            while (last.DayOfWeek != DayOfWeek.Monday)
                last = last.AddDays(-1);
            Assert.True(cal.IsHolidayNow(last));
            Assert.False(cal.IsHolidayNow(last.AddDays(-7)));
        }

        [Fact]
        public void EmptyOrBrokenContentLeavesTheDefaults()
        {
            Assert.Equal(0, new ManagedCalendar(new Calendar("DefCal1", null, "OVERWRITE")).TheSeasonNow(new DateTime(2026, 7, 1)));
            Assert.Equal(0, new ManagedCalendar(new Calendar("DefCal1", null, "<Calendar JulSeason=")).TheSeasonNow(new DateTime(2026, 7, 1)));
            Assert.False(new ManagedCalendar(new Calendar("<Calendar/>")).Valid());
        }

        [Fact]
        public void YearStartIsTheOneJustPassed()
        {
            ManagedCalendar dec = new ManagedCalendar(new Calendar("C", null, "<Calendar YearIn=\"0\" DecEndDate=\"25\" />"));
            Assert.Equal(new DateTime(2026, 12, 26), dec.GetDayOfYearStart(new DateTime(2026, 12, 28)));
            ManagedCalendar feb = new ManagedCalendar(new Calendar("C", null, "<Calendar YearIn=\"2\" FebEndDate=\"29\" />"));
            Assert.Equal(new DateTime(2027, 3, 1), feb.GetDayOfYearStart(new DateTime(2027, 6, 1)));
        }
    }

    public class SeasonTariffTests
    {
        [Fact]
        public void TimeOfUseFollowsWeekdayHourAndHolidayWindows()
        {
            SeasonTariff t = new SeasonTariff();
            for (int i = 0; i < SeasonTariff.MaxTOUItems; i++)
                t.m_TOUType[i] = -1;
            Assert.Equal(-2, t.CurrentTOU(new DateTime(2026, 7, 1, 10, 0, 0, DateTimeKind.Local), false));
            // Monday to Friday 8:00-20:00 on-peak (1), 0:00-8:00 off-peak (3); holidays off-peak all day
            t.m_DayFrom[0] = 0; t.m_DayTo[0] = 4; t.m_HourFrom[0] = 8; t.m_HourTo[0] = 20; t.m_TOUType[0] = 1;
            t.m_DayFrom[1] = 0; t.m_DayTo[1] = 4; t.m_HourFrom[1] = 0; t.m_HourTo[1] = 8; t.m_TOUType[1] = 3;
            t.m_DayFrom[2] = 7; t.m_DayTo[2] = 7; t.m_HourFrom[2] = 0; t.m_HourTo[2] = 24; t.m_TOUType[2] = 3;
            DateTime wednesday = new DateTime(2026, 7, 1, 10, 0, 0, DateTimeKind.Local);
            Assert.Equal(1, t.CurrentTOU(wednesday, false));
            Assert.Equal(3, t.CurrentTOU(wednesday.AddHours(-3), false));
            Assert.Equal(-1, t.CurrentTOU(wednesday.AddHours(10), false));
            Assert.Equal(-1, t.CurrentTOU(wednesday.AddDays(3), false));
            Assert.Equal(3, t.CurrentTOU(wednesday, true));
        }
    }

    public class TariffTests
    {
        [Fact]
        public void ManagedTariffReadsTheSeasonWindows()
        {
            Tariff t = new Tariff("<Tariff ID=\"T1\" H1DayFrom1=\"0\" H1DayTo1=\"4\" H1HourFrom1=\"8\" H1HourTo1=\"20\" H1TOUType1=\"1\" />");
            ManagedTariff m = new ManagedTariff(t);
            SeasonTariff season = m.GetSeasonTariff(1);
            Assert.Equal(1, season.CurrentTOU(new DateTime(2026, 7, 1, 10, 0, 0, DateTimeKind.Local), false));
            Assert.Equal(-1, season.CurrentTOU(new DateTime(2026, 7, 4, 10, 0, 0, DateTimeKind.Local), false));
        }

        [Fact]
        public void RatesAndLimitsWithAPeriodReadAlikeUnderADecimalCommaCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                ManagedTariff m = new ManagedTariff(new Tariff("<Tariff ID=\"T1\" H1Rate1_1=\"0.5\" H1Limit1_1=\"2.5\" />"));
                Assert.Equal(0.5f, m.Season1Rate1[0]);
                Assert.Equal(2.5, m.Season1Limit1[0]);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CrudEndsAtSqlClientWithItsContentAsParameter()
        {
            Tariff t = new Tariff("<Tariff a='1'/>");
            ConnectionStringSettings cs = new ConnectionStringSettings("i", "server=localhost,1;database=RalmeRix;Connect Timeout=1;Integrated Security=SSPI;", "System.Data.SqlClient");
            DbCommand insert = t.GetInsertSQLCommand(cs);
            Assert.Contains("@Content", insert.CommandText);
            Assert.Equal("<Tariff a='1'/>", insert.Parameters[0].Value);
            Assert.Equal("DELETE FROM [RalmeRix].[dbo].[ITRates] WHERE [ElementID]='O''Hare'", Tariff.GetDeleteSQL("O'Hare"));
            Assert.Equal(0, t.Insert(cs));
            Assert.Equal(0, t.Update(cs));
            Assert.Equal(0, Tariff.Delete(cs, "T1"));
            Assert.Equal(0, t.Insert(null));
        }

        [Fact]
        public void SummariesAreNullWhenTheSnapshotCannotBeRead()
        {
            ConnectionStringSettings cs = new ConnectionStringSettings("s", "server=localhost,1;database=ETSnapshot;Connect Timeout=1;Integrated Security=SSPI;", "System.Data.SqlClient");
            SqlDependency dependency = null;
            Assert.Null(EASummary.GetEASummaries(new DateTime(2026, 7, 1, 13, 30, 0), cs, ref dependency));
            Assert.Null(dependency);
        }
    }

    public class SummaryQueryTests
    {
        [Fact]
        public void DateConditionsCoverTheRangeFromTheFirstTime()
        {
            DateTime a = new DateTime(2026, 7, 1, 0, 0, 0), b = new DateTime(2026, 7, 2, 0, 0, 0);
            Assert.Equal("AtTime = CAST('2026-07-01T00:00:00' AS smalldatetime)", DefaultValues.GetDateRange("AtTime", a, a));
            Assert.Equal("AtTime >= CAST('2026-07-01T00:00:00' AS smalldatetime) AND AtTime < CAST('2026-07-02T00:00:00' AS smalldatetime)", DefaultValues.GetDateRange("AtTime", b, a));
            Assert.EndsWith("ORDER BY AtTime DESC", DefaultValues.GetDateSQL("AtTime", b, a));
            Assert.Contains("AtTime <= CAST('2026-07-02T00:00:00'", DefaultValues.GetInclusiveDateSQL("AtTime", a, b));
        }

        [Fact]
        public void PeriodsAreQuarterHoursOfTheDay()
        {
            Assert.Equal((short)0, EASummaryTableAdapter.GetDateTimePeriod(new DateTime(2026, 7, 1, 0, 14, 0)));
            Assert.Equal((short)55, EASummaryTableAdapter.GetDateTimePeriod(new DateTime(2026, 7, 1, 13, 45, 0)));
            Assert.Equal(3, EASummaryTableAdapter.GetHourSection(new DateTime(2026, 7, 1, 13, 59, 0)));
        }

        class Probe : EASummaryTableAdapter
        {
            public Probe(DateTime t, ConnectionStringSettings cs) : base(t, cs) { }
            public SqlDataAdapter A { get { return Adapter; } }
            public SqlCommand[] C { get { return CommandCollection; } }
        }

        [Fact]
        public void AdapterReadsFourSectionsAndWritesByColumnOrder()
        {
            ConnectionStringSettings cs = new ConnectionStringSettings("s", "server=localhost,1;database=ETSnapshot;Connect Timeout=1;Integrated Security=SSPI;", "System.Data.SqlClient");
            Probe p = new Probe(new DateTime(2026, 7, 1, 0, 20, 0), cs);
            Assert.Equal(4, p.C.Length);
            Assert.EndsWith("Period=1", p.C[0].CommandText);
            Assert.EndsWith("Period=94", p.C[3].CommandText);
            Assert.Null(p.GetData(4));

            // the insert ends at SqlClient; its parameters carry the values by column
            Assert.ThrowsAny<Exception>(() => p.Insert("E1", "S1", 5, null, "I", null, null, null, null, null, null, null, null, null, null, null, 1.5f, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "Base", "Buy", null, null, null, null, null));
            Assert.Equal(70, p.A.InsertCommand.Parameters.Count);
            Assert.Equal("E1", p.A.InsertCommand.Parameters["@ElementID"].Value);
            Assert.Equal((short)5, p.A.InsertCommand.Parameters["@Period"].Value);
            Assert.Equal(1.5f, p.A.InsertCommand.Parameters["@ImpMWhTotal"].Value);
            Assert.Equal(DBNull.Value, p.A.InsertCommand.Parameters["@MeterName"].Value);
            Assert.Equal("Buy", p.A.InsertCommand.Parameters["@ScheduleModel"].Value);
            Assert.Equal(206, p.A.UpdateCommand.Parameters.Count);
            Assert.Equal("@IsNull_MeterName", p.A.UpdateCommand.Parameters[73].ParameterName);
            Assert.Equal("@Original_MType", p.A.UpdateCommand.Parameters[75].ParameterName);
        }
    }

    public class GeneratorProperyDataTests
    {
        [Fact]
        public void SettingsDifferingOnlyInAFuelCostAreNotEqual()
        {
            GeneratorProperyData a, b;
            GeneratorProperyData.GetContent("MinMW=\"10\" FuelCost3=\"2.5\"", out a);
            GeneratorProperyData.GetContent("MinMW=\"10\" FuelCost3=\"4\"", out b);
            Assert.True(a.CompareTo(b) < 0);
            Assert.True(b.CompareTo(a) > 0);
        }
    }

    public class DataTablePackTests
    {
        [Fact]
        public void ChangesAreWrittenBackThroughTheProvider()
        {
            string file = Path.Combine(Path.GetTempPath(), "zentara-" + Guid.NewGuid().ToString("N") + ".db");
            ConnectionStringSettings cs = new ConnectionStringSettings("t", "Data Source=" + file, "Mono.Data.Sqlite");
            DbProviderFactory f = DbProviderFactories.GetFactory(cs.ProviderName);
            using (DbConnection c = f.CreateConnection())
            {
                c.ConnectionString = cs.ConnectionString;
                c.Open();
                DbCommand cmd = c.CreateCommand();
                cmd.CommandText = "CREATE TABLE ITSchedules (ScheduleName TEXT PRIMARY KEY, ElementID1 TEXT, ElementID2 TEXT, UpdateTS INTEGER); " +
                    "INSERT INTO ITSchedules VALUES ('S1', 'M1', 'M2', 1); INSERT INTO ITSchedules VALUES ('S2', 'M3', 'M1', 1);";
                cmd.ExecuteNonQuery();
            }
            try
            {
                DataTablePack dtp = new DataTablePack(cs, "Select * from [ITSchedules] where [ElementID1]='M1' or [ElementID2]='M1'", "ScheduleName");
                Assert.True(dtp.Fill());
                Assert.Equal(2, dtp.dt.Rows.Count);
                Assert.Equal(0, dtp.GetChangeCount());
                dtp.dt.Rows.Find("S1")["ElementID2"] = "M9";
                dtp.DeleteTableRow(dtp.dt.Rows.Find("S2"));
                dtp.dt.Rows.Add("S3", "M1", "M4", 2);
                Assert.Equal(3, dtp.GetChangeCount());
                Assert.Equal(3, Schedule.UpdateDB(dtp));
                Assert.Equal(0, dtp.GetChangeCount());

                DataTablePack again = new DataTablePack(cs, "Select [ScheduleName], [ElementID2] from [ITSchedules] order by [ScheduleName]", false);
                Assert.True(again.Fill());
                Assert.Equal(new object[] { "S1", "M9" }, again.dt.Rows[0].ItemArray);
                Assert.Equal("S3", again.dt.Rows[1][0]);
                Assert.Equal(2, again.dt.Rows.Count);
                // no update commands: nothing to write with
                Assert.False(new DataTablePack(cs, "Select * from [Missing]", true).Fill());
                Assert.Equal(0, Schedule.UpdateDB(new DataTablePack(cs, "x", true)));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
