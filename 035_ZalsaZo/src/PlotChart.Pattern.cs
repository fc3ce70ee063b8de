using System.Collections.Generic;
using Syncfusion.Windows.Forms.Chart;

namespace ZalsaZo
{
    public partial class PlotChart
    {
        /// <summary>
        /// Plots a pattern of the library on the hourly chart: % MW, % Mvar and % PF per step. An
        /// unknown name leaves the chart empty.
        /// </summary>
        public void PlotPattern(CPatternLibrary_CLR patternLib, string patternName)
        {
            ChartSeries pf = m_chartControl.Series["% PF"], mw = m_chartControl.Series["% MW"], mvar = m_chartControl.Series["% Mvar"];
            pf.Points.Clear();
            mw.Points.Clear();
            mvar.Points.Clear();
            PatternStruct_CLR pattern = (patternLib != null && !string.IsNullOrEmpty(patternName)) ? patternLib.GetPatternByName(patternName) : null;
            if (pattern == null)
                return;
            Text = patternName;
            int steps = pattern.values.Count;
            m_chartControl.PrimaryXAxis.Range = new MinMaxInfo(-1, steps, steps > 24 ? steps / 24 : 1);
            int i = 0;
            foreach (KeyValuePair<int, float[]> v in pattern.values)
            {
                mw.Points.Add(i, v.Value[0]);
                mvar.Points.Add(i, v.Value[1]);
                pf.Points.Add(i, v.Value[2]);
                i++;
            }
        }
    }
}
