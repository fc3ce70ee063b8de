using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ObveRio;
using Xunit;
using ZalsaZo;

namespace ZalsaZo.Tests
{
    public class ProfileEditorTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "zalsazo-" + Guid.NewGuid().ToString("N"));
        public ProfileEditorTests() { Directory.CreateDirectory(m_dir); }
        public void Dispose() { try { Directory.Delete(m_dir, true); } catch (IOException) { } }

        private static T Find<T>(Control form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

        // A profile exported as XML is imported into the profile editor (behind its open
        // dialog), shown in the month and weather grids, edited and saved back into the profile.
        [Fact]
        public void ImportedProfileIsShownEditedAndSaved()
        {
            CLoadProfileData source = new CLoadProfileData();
            source.SzalsaZoName("Residential");
            source.SetDescription("homes");
            for (int m = 0; m < 12; m++)
                for (int d = 0; d < 7; d++)
                    source.SetLoadPattern(m, d, d >= 5 ? "Weekend" : "Base");
            source.SetLoadVariation(3, true, 12.5f);
            source.SetTempPattern(0, "Winter");
            string file = Path.Combine(m_dir, "profiles.xml");
            using (XmlTextWriter writer = new XmlTextWriter(file, Encoding.UTF8))
            {
                writer.WriteStartElement("ProfileData");
                source.Optimize();
                source.WriteXml(writer);
                writer.WriteEndElement();
            }

            ProfileLibraryEditorEx dlg = new ProfileLibraryEditorEx();
            try
            {
                dlg.SetData(new ArrayList());
                dlg.Show();
                typeof(ProfileLibraryEditorEx).GetMethod("ImportXmlFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, new object[] { file });
                DataGridView sectors = Find<DataGridView>(dlg, "gridSector");
                Assert.Equal("Residential", sectors.Rows[0].Cells[0].Value);
                CLoadProfileData shown = dlg.LastProfileSelected();
                Assert.NotNull(shown);
                Assert.Equal("Base", shown.GetLoadPattern(6, 2));
                Assert.Equal(12.5f, shown.GetLoadVariation(3, true));

                DataGridView months = Find<DataGridView>(dlg, "gridSingleYear");
                DataGridView weather = Find<DataGridView>(dlg, "gridWeather");
                DataGridViewRow july = null;
                foreach (DataGridViewRow r in months.Rows) if ((int)r.Cells[10].Value == 6) july = r;
                Assert.Equal("Weekend", july.Cells[7].Value);
                DataGridViewRow january = null;
                foreach (DataGridViewRow r in weather.Rows) if ((int)r.Cells[4].Value == 0) january = r;
                Assert.Equal("Winter", january.Cells[1].Value);

                // An edit of the July first-day cell (day 0, Sun) is saved into the profile.
                july.Cells[1].Value = "Summer";
                july.Cells[1].Style = months.DefaultCellStyle;
                typeof(ProfileLibraryEditorEx).GetMethod("SaveValuesIntoProfile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, null);
                Assert.Equal("Summer", shown.GetLoadPattern(6, 0));
                Assert.True(dlg.HaveAlteredSomething());
            }
            finally
            {
                dlg.Dispose();
            }
        }

        // Renaming a sector renames it in the composite sectors that are made of it, and a
        // changed holiday pattern counts as an edit.
        [Fact]
        public void RenamedSectorFollowsIntoCompositeAndHolidayPatternEditCounts()
        {
            CLoadProfileData homes = new CLoadProfileData();
            homes.SzalsaZoName("Res");
            homes.SetHolidayPattern(homes.AddHoliday(), "Base");
            CLoadProfileData mix = new CLoadProfileData();
            mix.SzalsaZoName("Mix");
            mix.SetSectorType(2);
            mix.m_compositeList.Add(new CCompositeSector("Res", 100));
            ProfileLibraryEditorEx dlg = new ProfileLibraryEditorEx();
            try
            {
                dlg.SetData(new ArrayList { homes, mix });
                dlg.Show();
                DataGridView sectors = Find<DataGridView>(dlg, "gridSector");
                sectors.CurrentCell = sectors.Rows[0].Cells[0];
                sectors.Rows[0].Cells[0].Value = "Homes";
                Assert.Equal("Homes", mix.m_compositeList[0].m_sectorId);

                Find<TabControl>(dlg, "tabProfile").SelectedIndex = 3;
                typeof(ProfileLibraryEditorEx).GetField("haveAlteredSomething", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dlg, false);
                Find<DataGridView>(dlg, "gridHolidays").Rows[0].Cells[2].Value = "Weekend";
                Assert.True(dlg.HaveAlteredSomething());
            }
            finally
            {
                dlg.Dispose();
            }
        }

        // With no sector and no growth curve, the interruption tab opens and Plot on the
        // Multi-Year tab does nothing.
        [Fact]
        public void EmptyEditorOpensInterruptionTabAndPlotsNothing()
        {
            ProfileLibraryEditorEx dlg = new ProfileLibraryEditorEx();
            try
            {
                dlg.SetData(new ArrayList());
                dlg.Show();
                TabControl tabs = Find<TabControl>(dlg, "tabProfile");
                tabs.SelectedIndex = 4;
                tabs.SelectedIndex = 1;
                Find<Button>(dlg, "btnPlot").PerformClick();
                foreach (Form f in Application.OpenForms) Assert.False(f is PlotChart);
            }
            finally
            {
                dlg.Dispose();
            }
        }

        // A profile saved with a growth curve opens again with the curve and its years shown.
        [Fact]
        public void ReopenedProfileShowsItsGrowthCurve()
        {
            CLoadProfileData profile = new CLoadProfileData();
            profile.SzalsaZoName("Residential");
            CProfileSector growth = new CProfileSector("Growth", "homes");
            growth.AddYearFactor(2025, 100f);
            growth.AddYearFactor(2026, 120.5f);
            profile.m_ProfileTypeList.Add("Growth", growth);
            ProfileLibraryEditorEx dlg = new ProfileLibraryEditorEx();
            try
            {
                dlg.SetData(new ArrayList { profile });
                dlg.Show();
                DataGridView types = Find<DataGridView>(dlg, "gridTypes");
                Assert.Equal("Growth", types.Rows[0].Cells[0].Value);
                DataGridView years = Find<DataGridView>(dlg, "gridYearFactor");
                Assert.Equal(new object[] { "2025", "100", "2026", "120.5" }, new[] { years.Rows[0].Cells[0].Value, years.Rows[0].Cells[1].Value, years.Rows[1].Cells[0].Value, years.Rows[1].Cells[1].Value });
            }
            finally
            {
                dlg.Dispose();
            }
        }

        // Job: the editor shows the sector grid (row numbers painted in its header) and, on the
        // Multi-Year tab, plots the selected growth curve's year factors.
        [Fact]
        public void SectorGridPaints_AndGrowthCurveIsPlotted()
        {
            CLoadProfileData profile = new CLoadProfileData();
            profile.SzalsaZoName("Residential");
            ProfileLibraryEditorEx dlg = new ProfileLibraryEditorEx();
            try
            {
                dlg.SetData(new ArrayList { profile });
                dlg.Show();
                DataGridView sectors = Find<DataGridView>(dlg, "gridSector");
                sectors.DrawToBitmap(new System.Drawing.Bitmap(sectors.Width, sectors.Height), sectors.ClientRectangle);
                // the Multi-Year tab enables Plot; a growth curve of two years is typed in
                Find<TabControl>(dlg, "tabProfile").SelectedIndex = 1;
                Find<Button>(dlg, "btnNewTypes").PerformClick();
                DataGridView types = Find<DataGridView>(dlg, "gridTypes");
                types.EditingControl.Text = "Growth";
                types.EndEdit();
                Find<TextBox>(dlg, "txtEntries").Text = "2";
                Find<Button>(dlg, "btnInsertItems").PerformClick();
                DataGridView years = Find<DataGridView>(dlg, "gridYearFactor");
                years.EndEdit();
                years.Rows[0].Cells[1].Value = "100";
                years.Rows[1].Cells[1].Value = "120";
                years.CurrentCell = years.Rows[0].Cells[1];
                Button plot = Find<Button>(dlg, "btnPlot");
                Assert.True(plot.Enabled);
                double[] points = null;
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is PlotChart)
                        {
                            timer.Stop();
                            Syncfusion.Windows.Forms.Chart.ChartPointIndexer p = Find<Syncfusion.Windows.Forms.Chart.ChartControl>(f, "m_chartControl").Series[0].Points;
                            points = new[] { p[0].YValues[0], p[1].YValues[0] };
                            f.Close();
                            return;
                        }
                };
                timer.Start();
                plot.PerformClick();
                Assert.Equal(new[] { 100.0, 120.0 }, points);
            }
            finally
            {
                dlg.Dispose();
            }
        }
    }
}
