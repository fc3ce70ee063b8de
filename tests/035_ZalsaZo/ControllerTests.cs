using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ObveRio;
using Xunit;
using ZalsaZo;

namespace ZalsaZo.Tests
{
    public class ControllerTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "zalsazo-" + Guid.NewGuid().ToString("N"));
        public ControllerTests() { Directory.CreateDirectory(m_dir); }
        public void Dispose() { try { Directory.Delete(m_dir, true); } catch (IOException) { } }

        private class Host : ILoadForecastHost
        {
            public string Path;
            public int Forecasts;
            public string GetProjectPath() { return Path; }
            public int ForecastNow() { Forecasts++; return 0; }
            public LordelinHoliday[] GetHolidays() { return new LordelinHoliday[0]; }
            public IList<string[]> GetWeatherMeters(bool humidity)
            {
                return humidity ? new List<string[]> { new[] { "RH1", "rh.tag" } } : new List<string[]> { new[] { "T1", "t.tag", "C" } };
            }
        }

        private static T Find<T>(Control form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

        private const string Meter = "<Meter><Name>{0}</Name><DateTrained>2026-01-01</DateTrained><PatternRecognition>{1}</PatternRecognition>"
            + "<NumMonths>6</NumMonths><WxCorrelation>true</WxCorrelation><MeterType>P</MeterType><Method>ANN</Method><pTagID>{0}.P</pTagID>"
            + "<HistoricalData><NumWeeks>8</NumWeeks><TempData><TempMeterID>T1</TempMeterID></TempData></HistoricalData></Meter>";

        // The controller reads the project's trained meters, Forecast Now reaches the
        // engine, and the training dialog shows the meters and writes its settings back.
        [Fact]
        public unsafe void ControllerListsTrainedMetersAndForecastsThroughTheEngine()
        {
            File.WriteAllText(Path.Combine(m_dir, LoadForecastingController.MetersFileName),
                "<Meters>" + string.Format(Meter, "Feeder1", "true") + string.Format(Meter, "Feeder2", "false") + "</Meters>");
            Host host = new Host { Path = m_dir };
            ILoadForecastInterface* lfi = ILoadForecastInterface.Create(host);
            try
            {
                TrainingData[] meters;
                int count;
                using (LoadForecastingController dlg = new LoadForecastingController(lfi))
                {
                    dlg.Show();
                    count = dlg.GetMetersCount();
                    meters = dlg.GetMetersList();
                    Find<Button>(dlg, "ForecastNowButton").PerformClick();
                    dlg.Close();
                }
                Assert.Equal(2, count);
                Assert.Equal(1, host.Forecasts);
                Assert.True(meters[0].patternRec);
                Assert.Equal("6", meters[0].numMonthsData);
                Assert.Equal("4", meters[1].numMonthsData); // without pattern recognition
                Assert.Equal("T1", meters[1].tempId);

                using (Training training = new Training(meters, count, lfi, true))
                {
                    training.Show();
                    Assert.Equal("Feeder1, Feeder2", Find<TextBox>(training, "textBoxMeters").Text);
                    Assert.Equal("ANN", Find<ComboBox>(training, "comboBoxMethods").SelectedItem);
                    Find<ComboBox>(training, "comboBoxMethods").SelectedItem = "LR";
                    Find<Button>(training, "buttonOk").PerformClick();
                    Assert.Equal(DialogResult.OK, training.dialogResult);
                }
                Assert.Equal("LR", meters[1].method);
                Assert.Equal("HistoricalData", meters[1].dataType);
                Assert.Equal("t.tag", meters[1].onlineTempTagID);
            }
            finally
            {
                ILoadForecastInterface.Free(lfi);
            }
        }
    }
}
