/*
 * Holds the line settings of a trend: its color (Maroon by default), line width (2 by default) and
 * dash style, each through a plain get/set property.
 */
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ETTrend
{
    public class TrendsOptions
    {
        private Color trendColor = Color.Maroon;
        private float trendLineWidth = 2.0f;
        /// <summary>
        /// When not set, this holds the enum's zero value, DashStyle.Solid.
        /// </summary>
        private DashStyle trendGridStyle;

        public TrendsOptions()
        {
        }

        #region PROPERTIES

        public DashStyle TrendGridStyle
        {
            get { return trendGridStyle; }
            set { trendGridStyle = value; }
        }

        public Color TrendColor
        {
            get { return trendColor; }
            set { trendColor = value; }
        }

        public float TrendLineWidth
        {
            get { return trendLineWidth; }
            set { trendLineWidth = value; }
        }

        #endregion // PROPERTIES
    }
}
