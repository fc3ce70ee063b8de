using PlotFileReader;
using SmartXLS;
using Xunit;

namespace PlotFileReader.Tests
{
    public unsafe class PlotFileReaderTests
    {
        [Fact]
        public void ReaderShells_GiveVersionsAndReleaseTheirReaderOnce()
        {
            int live = Module1.LiveReaders;
            TSReaderWrapper ts = new TSReaderWrapper();
            ts.reader = Module1.@new("case.tsp");
            Assert.Equal(50000, ts.GetCurrentTSPlotVersion());
            Assert.Equal(20, ts.GetMaxNoOfElementType());
            ts.Dispose();
            ts.Dispose();
            Assert.Equal(live, Module1.LiveReaders);

            MSReaderWrapper ms = new MSReaderWrapper();
            ms.reader = Module1.@new("case.mapt");
            ms.Dispose();
            Assert.Equal(live, Module1.LiveReaders);
        }

        [Fact]
        public void GetDeviceInfo_ReturnsAFreshArrayEachCall()
        {
            using (TSReaderWrapper ts = new TSReaderWrapper())
            {
                float[] first = ts.GetDeviceInfo("Bus1");
                first[0] = 5;
                Assert.Equal(new float[] { 0, 0 }, ts.GetDeviceInfo("Bus1"));
            }
        }

        [Fact]
        public void Comparer_TurnsOffTheMarkersOfBothSeries()
        {
            ChartShape chart = new ChartShape(3);
            for (int i = 0; i < 3; i++)
            {
                ChartFormat format = chart.getSeriesFormat(i);
                format.MarkerStyle = 4;
                chart.setSeriesFormat(i, format);
            }
            using (ExcelPlotComparer comparer = new ExcelPlotComparer(null, null))
            {
                comparer.SetFileNamesToCompare("one.tsp", "two.tsp");
                comparer.ApplyChartFormatting(chart);
            }
            Assert.Equal(0, chart.getSeriesFormat(0).MarkerStyle);
            Assert.Equal(0, chart.getSeriesFormat(1).MarkerStyle);
            Assert.Equal(4, chart.getSeriesFormat(2).MarkerStyle);
        }
    }
}
