///////////////////////////////////////////////////////////////////////////////
//
// Description      :
//     This is a file of user interface control that wraps a Telerik rad chart and
//     establishes bindings to its input.
//
///////////////////////////////////////////////////////////////////////////////

using System;
using System.Collections.Generic;

using Telerik.Windows.Controls.Charting;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using System.ComponentModel;
using ZalbeTec;
using System.Windows;

namespace MideNex
{
    /// <summary>
    /// Chart that plots one tag over a sliding time window. Each SignalUpdate appends a timestamped
    /// reading and moves the X axis so that it ends at the capture time.
    /// </summary>
    public class TrendChart : RadChart, LordelinRtControlInterface
    {
        public TrendChart()
            : base()
        {
            this.CompName = string.Empty;
            this.VarName = string.Empty;
            this.TitleText = string.Empty;

            this.LordelinYAxisMin = string.Empty;
            this.LordelinYAxisMax = string.Empty;
            this.LordelinYAxisSteps = string.Empty;

            // Window length in seconds. ConstructChart makes it negative before the first X range
            // is set.
            this.LordelinXAxisSeconds = 30;
            // Zero means one X step per second.
            this.LordelinXAxisNumTicks = 0;
        }
        /// <summary>
        /// X-axis step in days, because the axis limits are OA dates. It is computed once, in
        /// ConstructChart.
        /// </summary>
        private double stepSize;
        
        private LordelinRtCallbackInterface callBack;

        /// <summary>
        /// Chart setup waits for the first SignalUpdate that has both a callback and a CompName,
        /// because it reads values and resolves tags through the callback.
        /// </summary>
        private bool haveInitialized;

        public string CompName { get; set; }
        public string VarName { get; set; }
        public string TitleText { get; set; }
        public string LordelinYAxisMin { get; set; }
        public string LordelinYAxisMax { get; set; }
        public string LordelinYAxisSteps { get; set; }
        public double LordelinXAxisSeconds { get; set; }
        public double LordelinXAxisNumTicks { get; set; }

        public void SetCallback(LordelinRtCallbackInterface cb)
        {
            this.callBack = cb;
            // A "[["-prefixed CompName is replaced by its resolved text before the chart is built,
            // so the axis title uses the resolved name.
            if ((callBack != null) && (CompName.StartsWith("[[")))
            {
                CompName = callBack.ResolveTags(CompName);
            }
        }

        #region DataSource

        /// <summary>
        /// Readings in capture order. This queue is the object that ItemsSource is bound to.
        /// </summary>
        private Queue<DataPoint> dataPoints = new Queue<DataPoint>();

        public void SignalUpdate()
        {
            // With no callback or an empty CompName, nothing is read, queued or drawn.
            if ((this.callBack != null) && (!String.IsNullOrEmpty(CompName)))
            {
                // ConstructChart has to run before the first SetUpAxisXRange, which depends on the
                // negated window and on stepSize.
                if (!haveInitialized)
                {
                    ConstructChart();
                    haveInitialized = true;
                }
               
                
                DateTime capTime = DateTime.Now;
                // The reading is queued even when it is NaN.
                double v = this.callBack.GetTagFloat(CompName, VarName);
                DataPoint dPoint = new DataPoint();
                dPoint.Time = capTime;
                dPoint.Value = v;

                this.dataPoints.Enqueue(dPoint);

                // The window follows the capture time: at 12:00:30 with a 30-second window, the
                // axis spans 12:00:00 to 12:00:30.
                this.SetUpAxisXRange(capTime);
                
               

                // A Queue raises no change notifications, and setting ItemsSource to the same
                // object is no change. Clearing it first makes the chart read every point again.
                this.ItemsSource = null;
                this.ItemsSource = this.dataPoints;

                
            }
            
        }

        /// <summary>
        /// Axis limits are OA dates, in days. With a 30-second window, MinValue is now minus 30 s
        /// and MaxValue is now. This relies on ConstructChart having made LordelinXAxisSeconds
        /// negative.
        /// </summary>
        private void SetUpAxisXRange(DateTime now)
        {
            (this.DefaultView.ChartArea.AxisX as Axis).MinValue = now.AddSeconds(LordelinXAxisSeconds).ToOADate();
            (this.DefaultView.ChartArea.AxisX as Axis).MaxValue = now.ToOADate();
            (this.DefaultView.ChartArea.AxisX as Axis).Step = stepSize;
        }

        /// <summary>
        /// Row type for the chart's line series; one instance is created per reading.
        /// </summary>
        public class DataPoint
        {
            /// <summary>
            /// Time and Value are matched by name through the "Time" and "Value" item mappings in
            /// SetupSeries, so renaming either breaks the plot.
            /// </summary>
            public DateTime Time
            {
                get;
                set;
            }

            public double Value
            {
                get;
                set;
            }
        }


        #endregion

        #region Construct Chart
        private void ConstructChart()
        {
            // Abs makes this repeatable: 30 and -30 both become -30, so AddSeconds in
            // SetUpAxisXRange always steps back in time.
            LordelinXAxisSeconds = -Math.Abs(LordelinXAxisSeconds);
            if (LordelinXAxisNumTicks > 0)
            {
                // Seconds per tick, converted to days. A 30-second window with 6 ticks gives 5 s,
                // which is 5/86400, about 0.0000579 days.
                stepSize = (1.0 / (24.0 * 60.0 * 60.0)) * (-LordelinXAxisSeconds / LordelinXAxisNumTicks);
            }
            else 
            {
                // One second in days, 1/86400.
                stepSize = (1.0 / (1.0 * 1.0)) / (24.0 * 60.0 * 60.0);
            }
            


            // No title element is added when TitleText is empty.
            if (!string.IsNullOrEmpty(this.TitleText))
            {
                TextBlock title = new TextBlock();
                title.Text = this.TitleText;
                this.DefaultView.ChartTitle.Content = title;
                
            }
            // This text shows until the first point is bound.
            this.DefaultView.ChartArea.NoDataString = "Waiting for data...";
            this.DefaultView.ChartArea.EnableAnimations = false;

            // The title is worked out once and used for both the Y-axis title and the series
            // legend.
            string axisTitle = GetAxisTitle(this.CompName, this.VarName);
            SetUpPrimaryYAxis(axisTitle);
            SetUpXAxis();
            SetupSeries(axisTitle);

           
        }

        private void SetUpPrimaryYAxis(string yAxisTitle)
        {
            // With AutoRange off, the Y limits stay at the configured values instead of following
            // the data.
            this.DefaultView.ChartArea.AxisY.AutoRange = false;
            if (!string.IsNullOrEmpty(LordelinYAxisMin))
            {
                this.DefaultView.ChartArea.AxisY.MinValue = ControlUtils.GetValueAsDouble(this.callBack, LordelinYAxisMin, this.DefaultView.ChartArea.AxisY.MinValue);
            }

            if (!string.IsNullOrEmpty(LordelinYAxisMax))
            {
                this.DefaultView.ChartArea.AxisY.MaxValue = ControlUtils.GetValueAsDouble(this.callBack, LordelinYAxisMax, this.DefaultView.ChartArea.AxisY.MaxValue);
            }

            // Number of Y steps, 10 by default. The axis step is the span divided by it.
            double yAxisStepVal = 10;
            if (!string.IsNullOrEmpty(LordelinYAxisSteps))
            {
                yAxisStepVal = ControlUtils.GetValueAsDouble(this.callBack, LordelinYAxisSteps, yAxisStepVal);
            }
            // Skipped when min equals max, so a zero span never gives a zero step. For example, 0
            // to 200 with 10 steps gives a step of 20.
            if (this.DefaultView.ChartArea.AxisY.MinValue != this.DefaultView.ChartArea.AxisY.MaxValue)
            {
                this.DefaultView.ChartArea.AxisY.Step = Math.Abs(this.DefaultView.ChartArea.AxisY.MaxValue - this.DefaultView.ChartArea.AxisY.MinValue) / yAxisStepVal;
            }

            // This name must match the series AxisName set in SetupSeries, or the line will not be
            // drawn against this axis.
            this.DefaultView.ChartArea.AxisY.AxisName = "YAxis1";
            this.DefaultView.ChartArea.AxisY.Title = yAxisTitle;
        }

        /// <summary>
        /// Builds "component / variable", such as "Pump1 / Speed". With no variable name, both
        /// parts are instead looked up through ResolveTags as the component's "Display Name" and
        /// "ComponentName" tags.
        /// </summary>
        private string GetAxisTitle(string comp, string var)
        {
            if (string.IsNullOrEmpty(var))
            {
                //no variable, check if friendly name exists
                string dispStr = string.Format(@"[[t:{0}|Display Name]]", comp);
                var = this.callBack.ResolveTags(dispStr);
                // Still formatted from the component name passed in; comp is overwritten only
                // after both tag strings exist.
                dispStr = string.Format(@"[[t:{0}|ComponentName]]", comp);
                comp = this.callBack.ResolveTags(dispStr);
            }

            string title = string.Format(@"{0} / {1}", comp, var);
            return title;
        }

        private void SetUpXAxis()
        {
            // Labels show the time of day, turned 90 degrees, and LabelStep 2 labels every second
            // tick.
            this.DefaultView.ChartArea.AxisX.DefaultLabelFormat = @"#VAL{hh:mm:ss}";
            this.DefaultView.ChartArea.AxisX.LabelRotationAngle = 90;
            this.DefaultView.ChartArea.AxisX.LabelStep = 2;

            this.DefaultView.ChartArea.AxisX.Title = "Time";
            this.DefaultView.ChartArea.AxisX.LayoutMode = AxisLayoutMode.Inside;
            // With AutoRange off, SetUpAxisXRange alone decides the visible window.
            this.DefaultView.ChartArea.AxisX.AutoRange = false;
        }

        /// <summary>
        /// Adds one line series with no point marks or item labels, drawn against YAxis1. It maps
        /// DataPoint.Time to X and DataPoint.Value to Y.
        /// </summary>
        private void SetupSeries(string yAxisTitle)
        {
            SeriesMapping series1 = new SeriesMapping();
            series1.LegendLabel = yAxisTitle;
            series1.SeriesDefinition = new LineSeriesDefinition();
            (series1.SeriesDefinition as LineSeriesDefinition).ShowPointMarks = false;
            (series1.SeriesDefinition as LineSeriesDefinition).ShowItemLabels = false;
            series1.SeriesDefinition.AxisName = "YAxis1";
            series1.ItemMappings.Add(new ItemMapping("Time", DataPointMember.XValue));
            series1.ItemMappings.Add(new ItemMapping("Value", DataPointMember.YValue));

            this.SeriesMappings.Add(series1);
        }

        #endregion
    }
}
