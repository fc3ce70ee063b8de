// Host stand-in for 076/077 (ObveRio bridge): plays the native main application that calls the
// bridge's managed classes: load profiles, holidays, the irradiance dialog (with the host's
// holder object) and the cable-sizing accessor.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ObveRio;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// obverio profile grid.txt out.xml | holiday month weekday nth [year month day] |
        /// irradiance lat lon zoneId [yyyy-MM-dd HH:mm] [all] | cable-size table key column
        /// </summary>
        public static int obverio(string[] args)
        {
            string job = args.Length > 0 ? args[0] : string.Empty;
            switch (job)
            {
                case "profile": if (args.Length >= 3) return ObveRioHost.Profile(args[1], args[2]); break;
                case "holiday": if (args.Length >= 4) return ObveRioHost.Holiday(args); break;
                case "irradiance": if (args.Length >= 4) return ObveRioHost.Irradiance(args); break;
                case "cable-size": if (args.Length >= 4) return ObveRioHost.CableSize(args[1], args[2], args[3]); break;
                case "projectlog": if (args.Length >= 3) return ObveRioHost.ProjectLog(args[1], args[2]); break;
            }
            Console.WriteLine("usage: MainApp obverio profile <grid.txt> <out.xml> | holiday <month> <weekday 0-6> <nth> [<year> <month> <day>] | irradiance <lat> <lon> <zoneId> [<yyyy-MM-dd HH:mm>] [all] | cable-size <table> <key> <column> | projectlog <mongodb://conn> <project.prj>");
            return 1;
        }
    }

    public static class ObveRioHost
    {
        /// <summary>
        /// The host's project log: Manage4 starts the Mongo logger on the connection, the host
        /// opens and logs the project, Manage4 closes the log; prints the stored events.
        /// </summary>
        public static int ProjectLog(string connection, string project)
        {
            SelriRel.NorritixProjectLogger logger = Manage4.StartMongoLog(connection);
            Console.WriteLine("open: \"{0}\"", logger.OpenProject(project, "engineer", "admin"));
            Console.WriteLine("log: \"{0}\"", logger.LogProject());
            string database = logger.DatabaseName, collection = logger.CollectionName;
            Console.WriteLine("closed: {0}", Manage4.CloseMongoLog(logger) == null);
            foreach (MongoDB.Bson.BsonDocument e in new MongoDB.Driver.MongoClient(connection).GetServer().GetDatabase(database).GetCollection(collection).FindAll())
                Console.WriteLine("{0}/{1}: {2}", e["Cat"], e["SubCat"], e["Msg"]);
            return 0;
        }

        /// <summary>
        /// grid.txt: 12 lines (months) of 7 pattern names (Sunday..Saturday), "-" for none;
        /// "old>new" sets old first and then new, which leaves old unused.
        /// </summary>
        public static int Profile(string gridFile, string outFile)
        {
            CLoadProfileData profile = new CLoadProfileData();
            profile.SzalsaZoName(Path.GetFileNameWithoutExtension(gridFile));
            string[] lines = File.ReadAllLines(gridFile);
            for (int m = 0; m < 12 && m < lines.Length; m++)
            {
                string[] names = lines[m].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                for (int d = 0; d < 7 && d < names.Length; d++)
                    foreach (string name in names[d].Split('>'))
                        if (name != "-")
                            profile.SetLoadPattern(m, d, name);
            }
            Console.WriteLine("patterns before: " + profile.NumLoadPatternsUsed());
            Console.WriteLine("optimized: " + profile.Optimize() + ", patterns after: " + profile.NumLoadPatternsUsed() + " (" + string.Join(",", (string[])profile.loadPatternsUsed.ToArray(typeof(string))) + ")");
            Console.WriteLine("minimized: " + profile.Minimize());
            int inherited = 0;
            for (int m = 0; m < 12; m++)
                for (int d = 0; d < 7; d++)
                    if (profile.IsLoadPatternInherited(m, d)) inherited++;
            Console.WriteLine("inherited entries: " + inherited);
            for (int m = 0; m < 12; m++)
            {
                StringBuilder row = new StringBuilder();
                for (int d = 0; d < 7; d++)
                    row.Append(d == 0 ? "" : " ").Append(profile.GetLoadPattern(m, d));
                Console.WriteLine("month " + (m + 1) + ": " + row);
            }
            using (XmlTextWriter writer = new XmlTextWriter(outFile, Encoding.UTF8))
            {
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument(true);
                profile.WriteXml(writer);
            }
            Console.WriteLine("written: " + outFile);
            return 0;
        }

        /// <summary>Next date of a by-weekday holiday; then adds, deletes and saves it through a duplicate manager.</summary>
        public static unsafe int Holiday(string[] args)
        {
            byte month = byte.Parse(args[1]), weekday = byte.Parse(args[2]), nth = byte.Parse(args[3]);
            LordelinHoliday holiday = new LordelinHoliday(month, weekday, nth, "Holiday " + month + "/" + weekday + "/" + nth);
            DateTime today = DateTime.Today;
            ushort y = args.Length > 6 ? ushort.Parse(args[4]) : (ushort)today.Year;
            byte mo = args.Length > 6 ? byte.Parse(args[5]) : (byte)today.Month;
            byte d = args.Length > 6 ? byte.Parse(args[6]) : (byte)today.Day;
            bool found = holiday.NextOccurance(&y, &mo, &d);
            Console.WriteLine("next occurrence: " + (found ? string.Format("{0:D4}-{1:D2}-{2:D2}", y, mo, d) : "none"));

            IHolidayManager manager = new IHolidayManager_implementation(false);
            uint before = LordelinHolidayManager.DefaultManager.GetNumHolidays();
            manager.AddHoliday(holiday.HolidayType, 0, month, 0, holiday.Description);
            manager.AddHoliday(LordelinHoliday.HT_OneTime, y, mo, d, "One time");
            manager.DeleteHoliday(1);
            Console.WriteLine("duplicate manager holidays: " + manager.GetNumHolidays() + ", default before save: " + before);
            manager.SaveToDefaultManager();
            Console.WriteLine("default after save: " + LordelinHolidayManager.DefaultManager.GetNumHolidays() + " (" + LordelinHolidayManager.DefaultManager.GetHoliday(0).Description + ")");
            return found ? 0 : 2;
        }

        /// <summary>The irradiance dialog on the given place: calculates, then Update Selected (or Update All) hands the value to the host.</summary>
        public static unsafe int Irradiance(string[] args)
        {
            float lat = float.Parse(args[1], CultureInfo.InvariantCulture), lon = float.Parse(args[2], CultureInfo.InvariantCulture);
            TimeZoneInfo zone = TimeZoneInfo.FindSystemTimeZoneById(args[3]);
            DateTime when = args.Length > 4 && args[4] != "all" ? DateTime.ParseExact(args[4], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) : DateTime.Now;
            bool all = Array.IndexOf(args, "all") > 3;
            IrradianceHolder holder = new IrradianceHolder();
            IIrradianceCalculatorCallback* cb = NativeHost.Create<IIrradianceCalculatorCallback>(holder);
            IIrradianceCalculation* calc = NativeHost.Create<IIrradianceCalculation>(null);
            try
            {
                using (CIrradianceCalculator dlg = new CIrradianceCalculator())
                {
                    dlg.SetHolderObj(cb);
                    dlg.SetCalculationObj(calc);
                    dlg.Shown += delegate
                    {
                        Field<TextBox>(dlg, "edtLatitude").Text = lat.ToString(CultureInfo.CurrentCulture);
                        Field<TextBox>(dlg, "edtLongitude").Text = lon.ToString(CultureInfo.CurrentCulture);
                        ComboBox zones = Field<ComboBox>(dlg, "comTimeZone");
                        foreach (object item in zones.Items)
                            if (((TimeZoneInfo)item).Id == zone.Id) zones.SelectedItem = item;
                        Field<DateTimePicker>(dlg, "dtpDate").Value = when;
                        Field<DateTimePicker>(dlg, "dtpLocalTime").Value = when;
                        Field<Button>(dlg, "btnCalculate").PerformClick();
                        foreach (string box in new[] { "edtDeclination", "edtEquaTime", "edtSolarTime", "edtAltitude", "edtAzimuth", "edtSunrise", "edtSunset", "edtAM", "edtIrra" })
                            Console.WriteLine(box.Substring(3) + ": " + Field<TextBox>(dlg, box).Text);
                        Field<Button>(dlg, all ? "btnUpdateAll" : "btnUpdateSelected").PerformClick();
                    };
                    dlg.ShowDialog();
                    Console.WriteLine("current irradiance: " + dlg.CurrentIrradiance.ToString("F1", CultureInfo.InvariantCulture));
                }
            }
            finally
            {
                NativeHost.Free(cb);
                NativeHost.Free(calc);
            }
            Console.WriteLine(holder.Result ?? "no update");
            return holder.Result != null ? 0 : 2;
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>Opens the cable-sizing database beside the program and looks one value up.</summary>
        public static unsafe int CableSize(string table, string key, string column)
        {
            using (CableSizingAccessor accessor = new CableSizingAccessor())
            {
                if (!accessor.OpenCableSizingAccessor())
                {
                    Console.WriteLine("cable sizing database not opened");
                    return 2;
                }
                float value = 0f;
                bool ok = accessor.GetValueFromTable(table, float.Parse(key, CultureInfo.InvariantCulture), column, &value);
                Console.WriteLine(ok ? column + " = " + value.ToString(CultureInfo.InvariantCulture) : "not found");
                accessor.CloseCableAccessor();
                return ok ? 0 : 2;
            }
        }
    }

    /// <summary>The host's holder object of the irradiance dialog: applies the value to elements.</summary>
    public class IrradianceHolder : IIrradianceHost
    {
        public string Result;
        public void UpdateSelected(float irradiance) { Result = "selected elements set to " + irradiance.ToString("F1", CultureInfo.InvariantCulture) + " W/m2"; }
        public void UpdateAll(float irradiance) { Result = "all elements set to " + irradiance.ToString("F1", CultureInfo.InvariantCulture) + " W/m2"; }
        public void UpdateStatusText(string text) { }
    }
}
