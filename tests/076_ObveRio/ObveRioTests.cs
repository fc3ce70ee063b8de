using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ObveRio;
using Xunit;

namespace ObveRio.Tests
{
    public class LoadProfileTests
    {
        [Fact]
        public void OptimizeDropsUnusedPatternsAndMinimizeInheritsRepeats()
        {
            CLoadProfileData p = new CLoadProfileData();
            for (int m = 0; m < 12; m++)
                for (int d = 0; d < 7; d++)
                    p.SetLoadPattern(m, d, m >= 5 && m <= 7 ? (d == 6 ? "Weekend" : "Summer") : "Base");
            p.SetLoadPattern(0, 0, "Old");
            p.SetLoadPattern(0, 0, "Base");   // "Old" is now unused
            Assert.Equal(4, p.NumLoadPatternsUsed());

            Assert.True(p.Optimize());
            Assert.Equal(new object[] { "Base", "Summer", "Weekend" }, p.loadPatternsUsed.ToArray());
            Assert.Equal("Weekend", p.GetLoadPattern(6, 6));

            Assert.True(p.Minimize());
            Assert.False(p.IsLoadPatternInherited(0, 0));
            Assert.True(p.IsLoadPatternInherited(0, 1));
            Assert.False(p.IsLoadPatternInherited(5, 0));
            Assert.Equal("Summer", p.GetLoadPattern(7, 3));
            Assert.Equal("Base", p.GetLoadPattern(11, 6));

            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb))
                p.WriteXml(w);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(sb.ToString());
            XmlNodeList written = doc.SelectNodes("/LordelinSectorProfile/LoadPattern");
            Assert.Equal(4, written.Count);   // Base at Jan/Sun, Summer and Weekend in June, Base again in September

            CLoadProfileData copy = new CLoadProfileData(p);
            copy.SetLoadPattern(0, 0, "Other");
            Assert.Equal("Base", p.GetLoadPattern(0, 0));
            Assert.Equal("Summer", copy.GetLoadPattern(6, 2));
        }

        [Fact]
        public void OptimizeKeepsEachMonthOnItsPatternWhenRepeatsAreMerged()
        {
            CLoadProfileData p = new CLoadProfileData();
            // a repeated pattern followed by another used one
            p.tempPatternsUsed.AddRange(new[] { "Mild", "Hot", "Mild", "Cold" });
            // a used pattern repeating an unused one
            p.humidPatternsUsed.AddRange(new[] { "Dry", "Wet", "Dry" });
            for (int m = 0; m < 12; m++)
            {
                p.tempPatternIndex[m] = (byte)(m % 4);
                p.humidPatternIndex[m] = (byte)(1 + m % 2);
            }

            Assert.True(p.Optimize());
            Assert.Equal(new object[] { "Mild", "Hot", "Cold" }, p.tempPatternsUsed.ToArray());
            Assert.Equal("Mild", p.GetTempPattern(2));
            Assert.Equal("Cold", p.GetTempPattern(3));
            Assert.Equal("Wet", p.GetHumidPattern(0));
            Assert.Equal("Dry", p.GetHumidPattern(1));
        }

        [Fact]
        public void StoredSectorListsAreReadBackAsProfileDataOnly()
        {
            CLoadProfileData p = new CLoadProfileData();
            CProfileSector homes = new CProfileSector("Homes", "Residential");
            homes.AddYearFactor(2030, 1.2f);
            p.m_ProfileTypeList.Add("Homes", homes);
            p.m_yearFactorTypesList.Add(new CYearFactor(2030, 1.2f));
            p.m_InterruptionCostList.Add(new CInterruptionCost { m_nMinutes = 60, m_dbCost = 4.5f });
            p.m_compositeList.Add(new CCompositeSector("Homes", 40));
            byte[] years = null, sectors = null, costs = null, composite = null;
            p.GetYearFactorTypeList(ref years);
            p.GzalsaZoTypeList(ref sectors);
            p.GetInterruptionCostList(ref costs);
            p.GetCompositeSectorList(ref composite);

            CLoadProfileData q = new CLoadProfileData();
            q.SetYearFactorTypeList(years);
            q.SzalsaZoTypeList(sectors);
            q.SetInterruptionCostList(costs);
            q.SetCompositeSectorList(composite);
            Assert.Equal(2030, ((CYearFactor)q.m_yearFactorTypesList[0]).m_nYear);
            Assert.Equal(1.2f, q.m_ProfileTypeList["Homes"].m_yearFactorList[2030].m_dbFactor);
            Assert.Equal(4.5f, q.m_InterruptionCostList[0].m_dbCost);
            Assert.Equal("Homes", q.GetCompositeSectorID(0));

            // Bytes holding another kind of object are not read into the list.
            System.Collections.ArrayList other = new System.Collections.ArrayList { new Version(1, 2) };
            MemoryStream ms = new MemoryStream();
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(ms, other);
            q.SetYearFactorTypeList(ms.ToArray());
            Assert.IsType<CYearFactor>(Assert.Single(q.m_yearFactorTypesList.ToArray()));
        }
    }

    public class LfraStructureTests
    {
        [Fact]
        public void ColumnKeepsItsCellsWhenGivenItsOwnCollection()
        {
            GarlaRia.CManagedLFRAColumnData column = new GarlaRia.CManagedLFRAColumnData();
            column.ColData.Add(new GarlaRia.CManagedLFRACellData());
            column.ColData = column.ColData;
            Assert.Equal(1, column.ColData.Count);
        }
    }

    public class HolidayTests
    {
        [Fact]
        public unsafe void WeekdayHolidayFindsItsNextDate()
        {
            LordelinHoliday thanksgiving = new LordelinHoliday(11, 4, 4, "Thanksgiving");
            ushort y = 2026; byte m = 12, d = 1;
            Assert.True(thanksgiving.NextOccurance(&y, &m, &d));
            Assert.Equal(new object[] { (ushort)2027, (byte)11, (byte)25 }, new object[] { y, m, d });
        }

        [Fact]
        public void DuplicateManagerChangesReachTheDefaultsOnlyOnSave()
        {
            IHolidayManager manager = new IHolidayManager_implementation(false);
            uint before = LordelinHolidayManager.DefaultManager.GetNumHolidays();
            manager.AddHoliday(LordelinHoliday.HT_AnnualByDate, 0, 7, 4, "Fourth");
            manager.AddHoliday(LordelinHoliday.HT_OneTime, 2026, 3, 2, "Once");
            manager.DeleteHoliday(manager.GetNumHolidays() > 0 ? (int)manager.GetNumHolidays() - 1 : 0);
            manager.DeleteHoliday(99);
            Assert.Equal(before + 1, manager.GetNumHolidays());
            Assert.Equal(before, LordelinHolidayManager.DefaultManager.GetNumHolidays());
            Assert.True(manager.IsSimpleAnnualEvent((int)before));
            Assert.Equal(4, manager.GetDay((int)before));
            manager.SaveToDefaultManager();
            Assert.Equal(before + 1, LordelinHolidayManager.DefaultManager.GetNumHolidays());
        }
    }

    public class IrradianceTests
    {
        private class Holder : IIrradianceHost
        {
            public float? All, Selected;
            public readonly List<string> Status = new List<string>();
            public void UpdateSelected(float irradiance) { Selected = irradiance; }
            public void UpdateAll(float irradiance) { All = irradiance; }
            public void UpdateStatusText(string text) { Status.Add(text); }
        }

        [Fact]
        public void SunPositionAndIrradiance()
        {
            IIrradianceCalculation calc = new IIrradianceCalculation();
            IrradianceResult noon = calc.Calculate(0f, 0f, 0, new DateTime(2026, 3, 21, 12, 0, 0));
            Assert.InRange(noon.Altitude, 85f, 90f);
            Assert.InRange(noon.Irradiance, 900f, 1100f);
            Assert.InRange(noon.Sunrise, 5.8f, 6.2f);
            IrradianceResult night = calc.Calculate(0f, 0f, 0, new DateTime(2026, 3, 21, 0, 0, 0));
            Assert.True(night.Altitude < 0);
            Assert.Equal(0f, night.Irradiance);
            IrradianceResult north = calc.Calculate(60f, 0f, 0, new DateTime(2026, 12, 21, 12, 0, 0));
            Assert.InRange(north.Altitude, 5f, 8f);
            Assert.True(north.Irradiance < noon.Irradiance);
        }

        [Fact]
        public unsafe void DialogCalculatesOnLoadAndHandsTheValueToItsOwner()
        {
            Holder holder = new Holder();
            IIrradianceCalculatorCallback* cb = NativeHost.Create<IIrradianceCalculatorCallback>(holder);
            IIrradianceCalculation* calc = NativeHost.Create<IIrradianceCalculation>(null);
            CIrradianceCalculator dlg = new CIrradianceCalculator();
            try
            {
                dlg.SetHolderObj(cb);
                dlg.SetCalculationObj(calc);
                dlg.Show();
                TextBox irra = (TextBox)typeof(CIrradianceCalculator).GetField("edtIrra", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg);
                Assert.NotEqual(string.Empty, irra.Text);
                Button all = (Button)typeof(CIrradianceCalculator).GetField("btnUpdateAll", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg);
                all.PerformClick();
                Assert.Equal(dlg.CurrentIrradiance, holder.All);
                Assert.Null(holder.Selected);
            }
            finally
            {
                dlg.Dispose();
                NativeHost.Free(cb);
                NativeHost.Free(calc);
            }
        }
    }

    public class ConfigCallbackTests
    {
        private class Host : TalreRix.IConfigCallback
        {
            public readonly List<string> Calls = new List<string>();
            public void OnHelp(int nID) { Calls.Add("help " + nID); }
            public void OnUpdate() { Calls.Add("update"); }
            public void ApplyChange(int key) { Calls.Add("apply " + key); }
            public void OnReloadStarDefaults() { Calls.Add("reload"); }
            public void OnReinitializeThemeManager() { Calls.Add("theme"); }
            public string GetDalvivanIniFileName() { return "x.ini"; }
        }

        [Fact]
        public unsafe void WrapperPassesEditorCallsToTheHost()
        {
            Host host = new Host();
            IConfigCallbacks* user = NativeHost.Create<IConfigCallbacks>(host);
            IUseDefaults* owner = NativeHost.Create<IUseDefaults>(host);
            try
            {
                CConfigCallbackWrapper w = new CConfigCallbackWrapper(user, owner);
                TalreRix.TalreRix editor = new TalreRix.TalreRix(new System.Collections.ArrayList
                {
                    new TalreRix.TalreRixData(7, "LORDELINGraph Path", "ETAP App", "System.String", "a", true)
                }, w);
                editor.PushValue("LORDELINGraph Path", "b");
                Assert.Equal("x.ini", editor.GetDalvivanIniFileName());
                w.ApplyChange(7); w.OnUpdate(); w.OnReloadStarDefaults(); w.OnHelp(3);
                Assert.Equal(new[] { "apply 7", "update", "reload", "help 3" }, host.Calls.ToArray());
            }
            finally
            {
                NativeHost.Free(user);
                NativeHost.Free(owner);
            }
        }
    }
}
