// Host stand-in for 101/102 PlotFileReader: opens the plot-reader wrappers and the Excel plot
// comparer the way a host would, and prints what they return.
using System;
using System.Globalization;
using PlotFileReader;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// plotreader [plotfile1 [plotfile2 [maxDiff [totalDiff [deviceId]]]]]: reads the reader
        /// versions and a device's info, disposes both wrappers (each releasing its native reader
        /// once), and formats a two-series comparison chart with the comparer.
        /// </summary>
        public static unsafe int plotreader(string[] args)
        {
            string file1 = args.Length > 0 ? args[0] : "one.tsp";
            string file2 = args.Length > 1 ? args[1] : "two.tsp";
            float maxDiff = args.Length > 2 ? float.Parse(args[2], CultureInfo.InvariantCulture) : 0.01f;
            float totalDiff = args.Length > 3 ? float.Parse(args[3], CultureInfo.InvariantCulture) : 0.1f;
            string deviceId = args.Length > 4 ? args[4] : "Bus1";

            TSReaderWrapper ts = new TSReaderWrapper();
            ts.reader = Module1.@new(file1);
            Console.WriteLine("TS plot version: " + ts.GetCurrentTSPlotVersion());
            Console.WriteLine("TS max element types: " + ts.GetMaxNoOfElementType());
            Console.WriteLine("TS low kV limit: " + ts.GetLowKVLimit().ToString(CultureInfo.InvariantCulture));
            float[] info = ts.GetDeviceInfo(deviceId);
            Console.WriteLine("device " + deviceId + " info: " + string.Join(", ", info));
            ts.Dispose();
            ts.Dispose();
            Console.WriteLine("TS reader released; live native readers: " + Module1.LiveReaders);

            MSReaderWrapper ms = new MSReaderWrapper();
            ms.reader = Module1.@new(file2);
            ms.Dispose();
            Console.WriteLine("MS reader released; live native readers: " + Module1.LiveReaders);

            using (ExcelPlotComparer comparer = new ExcelPlotComparer(null, null))
            {
                comparer.SetFileNamesToCompare(file1, file2);
                comparer.SetMaxDiff(maxDiff);
                comparer.SetTotalDiff(totalDiff);
                SmartXLS.ChartShape chart = new SmartXLS.ChartShape(2);
                for (int i = 0; i < 2; i++)
                {
                    SmartXLS.ChartFormat format = chart.getSeriesFormat(i);
                    format.MarkerStyle = i + 2;
                    chart.setSeriesFormat(i, format);
                }
                comparer.ApplyChartFormatting(chart);
                Console.WriteLine("compare " + file1 + " with " + file2 + " (max " + maxDiff.ToString(CultureInfo.InvariantCulture)
                    + ", total " + totalDiff.ToString(CultureInfo.InvariantCulture) + "): marker styles "
                    + chart.getSeriesFormat(0).MarkerStyle + ", " + chart.getSeriesFormat(1).MarkerStyle);
            }
            return 0;
        }
    }
}
