// Stand-in of the SmartXLS spreadsheet library: a chart's series formats. The chart is not
// drawn; each series keeps the format last set on it, and getSeriesFormat hands out a copy.
using System;
using System.Collections.Generic;

namespace SmartXLS
{
    public class ChartFormat
    {
        /// <summary>The series marker; 0 draws no marker.</summary>
        public int MarkerStyle { get; set; }

        internal ChartFormat Copy()
        {
            return (ChartFormat)MemberwiseClone();
        }
    }

    public class ChartShape
    {
        private readonly List<ChartFormat> series = new List<ChartFormat>();

        /// <summary>A chart with the given number of series, each with its own format.</summary>
        public ChartShape(int seriesCount)
        {
            for (int i = 0; i < seriesCount; i++)
                series.Add(new ChartFormat());
        }

        public ChartFormat getSeriesFormat(int index)
        {
            return series[index].Copy();
        }

        public void setSeriesFormat(int index, ChartFormat format)
        {
            if (format == null) throw new ArgumentNullException("format");
            series[index] = format.Copy();
        }
    }
}
