/*
 * Chooses the chart series descriptor for each SeriesModel. The x-axis type is checked first, so
 * DateTime and Device axes get their own line descriptors whatever series type the model names.
 * Other models get the bar or scatter-line descriptor when the series type matches, and the plain
 * line descriptor otherwise.
 */
using System;
using PlotManager.Model;
using Telerik.Windows.Controls.ChartView;


namespace PlotManager.View
{
    public class SeriesSelectorUtility : ChartSeriesDescriptorSelector
    {
        public ChartSeriesDescriptor BarDescriptor { get; set; }

        public ChartSeriesDescriptor LineDescriptor { get; set; }

        public ChartSeriesDescriptor ScatterLineDescriptor { get; set; }

        public ChartSeriesDescriptor LineDescriptor_DateTime { get; set; }
        public ChartSeriesDescriptor LineDescriptor_Device { get; set; }


        public override ChartSeriesDescriptor SelectDescriptor(ChartSeriesProvider provider, object context)
        {
            SeriesModel modelObj = context as SeriesModel;

            if (modelObj.XAxisType == SeriesModel.AxisType.DateTime)
            {
                return LineDescriptor_DateTime;
            }

            if (modelObj.XAxisType == SeriesModel.AxisType.Device)
            {
                return LineDescriptor_Device;
            }


            // The Type comparison is exact, so a subclass of BarSeries does not match here and
            // falls through to the later checks.
            if (modelObj.SeriesType == typeof(BarSeries))
            {
                return BarDescriptor;
            }

            if (modelObj.SeriesType == typeof(ScatterLineSeries))
            {
                return ScatterLineDescriptor;
            }

            // Fallback for every series type not matched above, with a category-style axis.
            return LineDescriptor;
        }
    }
}
