/*
 * Describes one chart series: its points, name, chart series type, plot and device labels, output
 * file and X-axis kind. The constructor fills every member except the name, and equality depends
 * on only three of the string fields.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Controls.ChartView;

namespace PlotManager.Model
{
    public class SeriesModel
    {
        public enum AxisType
        {
            Default,
            DateTime,
            Device
        }

        public List<DataModel> DataPoints { get; set; }

        public string SeriesName { get; set; }

        public Type SeriesType { get; set; }

        public string PlotType { get; set; }
        
        public string OutputFileName { get; set; }

        public string DeviceType { get; set; }

        public SeriesModel.AxisType XAxisType { get; set; }

        public override bool Equals(object obj)
        {
            // Exact type comparison means a subclass instance never equals a base SeriesModel,
            // even with matching fields.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            var other = (SeriesModel)obj;
            // Name, points, series type and axis type are ignored, so two series with different
            // data but the same file, device and plot compare equal.
            return (OutputFileName == other.OutputFileName && DeviceType == other.DeviceType && PlotType == other.PlotType);
        }

        public SeriesModel()
        {
            DataPoints = new List<DataModel>();
            SeriesType = typeof (ScatterLineSeries);
            XAxisType = AxisType.Default;
            // Empty-string defaults make two freshly constructed instances equal.
            OutputFileName = string.Empty;
            DeviceType = string.Empty;
            PlotType = string.Empty;
        }
    }
}
