using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalreRix;
using Xunit;

namespace TalreRix.Tests
{
    public class OptionsTests
    {
        private class Host : IConfigCallback
        {
            public readonly List<string> Calls = new List<string>();
            public string Ini;
            public void OnHelp(int nID) { Calls.Add("OnHelp " + nID); }
            public void OnUpdate() { Calls.Add("OnUpdate"); }
            public void ApplyChange(int key) { Calls.Add("ApplyChange " + key); }
            public void OnReloadStarDefaults() { Calls.Add("OnReloadStarDefaults"); }
            public void OnReinitializeThemeManager() { Calls.Add("OnReinitializeThemeManager"); }
            public string GetDalvivanIniFileName() { return Ini; }
        }

        private static ArrayList Data()
        {
            return new ArrayList
            {
                new TalreRixData(1, "Theme Path", "ETAP App", "System.String", @"C:\Themes", true),
                new TalreRixData(2, "UndoLevels", "Project", "System.Int32", 10, true),
                new TalreRixData(3, "AutoSave", "Project", "System.Boolean", false, true),
            };
        }

        [Fact]
        public void ApplyButtonOfTheDialogHandsPendingEditsToTheHost()
        {
            Host host = new Host();
            TalreRix editor = new TalreRix(Data(), host);
            editor.AddChange("Theme Path", @"D:\New");
            editor.AddChange("UndoLevels", 25);
            EditPreferences dlg = new EditPreferences(editor);
            try
            {
                dlg.Show();
                ((Button)dlg.Controls.Find("btnApply", true)[0]).PerformClick();
            }
            finally
            {
                dlg.Close();
                dlg.Dispose();
            }
            Assert.Contains("ApplyChange 1", host.Calls);
            Assert.Contains("ApplyChange 2", host.Calls);
            Assert.Equal(new[] { "OnUpdate", "OnReinitializeThemeManager" }, host.Calls.GetRange(2, 2).ToArray());
            Assert.Equal(@"D:\New", editor.GetString("Theme Path"));
            Assert.Equal(25, editor.GetInt("UndoLevels"));
            Assert.Equal(0, editor.Changed.Count);
        }

        [Fact]
        public void HelpAndApplyWithNothingChangedNotifyNothingButHelp()
        {
            Host host = new Host();
            TalreRix editor = new TalreRix(Data(), host);
            editor.Apply();
            editor.OnHelp();
            Assert.Equal(new[] { "OnHelp 13001" }, host.Calls.ToArray());
        }

        [Fact]
        public void SaveWritesChangedEntriesIntoTheirSections()
        {
            string dir = Path.Combine(Path.GetTempPath(), "talrerix_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Host host = new Host { Ini = Path.Combine(dir, "app.ini") };
                File.WriteAllLines(host.Ini, new[] { "[Project]", "UndoLevels=10", "Other=x", "", "[Display]", "Zoom=1" });
                TalreRix editor = new TalreRix(Data(), host);
                editor.SetInt("UndoLevels", 30);
                editor.SetInt("AutoSave", 5);
                editor.SetString("Theme Path", @"E:\T");
                editor.Save();
                Assert.Equal(new[] { "[Project]", "UndoLevels=30", "Other=x", "AutoSave=True", "", "[Display]", "Zoom=1", "[ETAP App]", @"Theme Path=E:\T" },
                    File.ReadAllLines(host.Ini));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PopValuesRestoresTheValueFromBeforeTheFirstPush()
        {
            TalreRix editor = new TalreRix(Data(), new Host());
            editor.PushValue("UndoLevels", "20");
            editor.PushValue("UndoLevels", "30");
            Assert.Equal(30, editor.GetInt("UndoLevels"));
            ArrayList restored = editor.PopValues();
            Assert.Single(restored);
            Assert.Equal(10, editor.GetInt("UndoLevels"));
            Assert.Null(editor.PopValues());
        }

        [Fact]
        public void NamedSettingTypesGetTheirConverters()
        {
            TalreRixData units = new TalreRixData(4, "Units", "Project", "TalreRixData.EnglishMetric", "English", true);
            TypeConverter c = units.Converter;
            Assert.IsType<EnglishMetricConverter>(c);
            Assert.True(c.GetStandardValuesExclusive(null));
            Assert.Equal(new object[] { "English", "Metric" }, new ArrayList(c.GetStandardValues(null)).ToArray());
            TalreRixData level = new TalreRixData(5, "BusLevel", "Star", "TalreRixData.AutoStarBusLevel", 2, true);
            Assert.Equal(typeof(int), level.Type);
            Assert.Equal(3, level.Converter.ConvertFromInvariantString("3"));
        }
    }
}
