/*
 * Holds the state of a chart crosshair: the series it is on, its screen point, the matching chart
 * point and DateTime X value, and whether it is selected. The values are independent of each other
 * and are filled in only by callers.
 */
using System;
using Syncfusion.Windows.Forms.Chart;
using System.Drawing;

namespace ETTrend
{
    public class CrossHair
    {
        public CrossHair()
        {
        }

        /// <summary>
        /// Returns true every time, without reading any of the stored state.
        /// </summary>
        public bool HitTest()
        {
            bool returnFlag = true;
           return returnFlag;
        
        	
            
        }

        private ChartSeries chartSeries;
        public ChartSeries CrossHairChartSeries
        {
            get { return chartSeries; }
            set { chartSeries = value; }
        }
       
        private PointF point;
        public PointF CrossHairPoint
        {
            get { return point; }
            set { point = value; }
        }

        private DateTime crossHairXValue;
        public DateTime CrossHairXValue
        {
            get { return crossHairXValue; }
            set { crossHairXValue = value; }
        }

        /// <summary>
        /// Holds -1 until a series index is assigned.
        /// </summary>
        private int selectedSeriesIndex = -1;
        public int SelectedSeriesIndex
        {
            get { return selectedSeriesIndex; }
            set { selectedSeriesIndex = value; }
        }
        
        /// <summary>
        /// Starts as an empty string rather than null, so it can be read before a series is set.
        /// </summary>
        private string seriesName="";
        public string SeriesName
        {
            get { return seriesName; }
            set { seriesName = value; }
        }
        

        private bool isSelected;
        public bool Selected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        private ChartPoint crossHairChartPoint;
        public ChartPoint CrossHairChartPoint
        {
            get { return crossHairChartPoint; }
            set { crossHairChartPoint = value; }
        }


    }
}
