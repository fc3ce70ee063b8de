using System.Collections;
using System.Drawing;
using BrivoLor;
using LorraTix;

namespace FenbeRex
{
    /// <summary>The axis conversions and limits under the names the elements call them by.</summary>
    public abstract partial class Axis
    {
        // GetAxisMinimum/GetAxisMaximum return the axis minimum/maximum.
        public float MinValue() { return GetAxisMinimum(); }
        public float MaxValue() { return GetAxisMaximum(); }
        public float Min() { return GetAxisMinimum(); }
        /// <summary>the largest value on the axis</summary>
        internal float c() { return GetAxisMaximum(); }
        /// <summary>the smallest value on the axis</summary>
        internal float d() { return GetAxisMinimum(); }
        internal float z() { return GetScaleFactor(); }

        /// <summary>the axis base voltage (V)</summary>
        internal float g() { return GetBaseValue(); }
        public float GraphBaseKV { get { return GetBaseValue(); } }

        /// <summary>form coordinate of a drawn curve back to its data value (at the given voltage)</summary>
        public float DataToClX(float value, float voltage) { return ToUserPoint(value, voltage); }
        public float DataToClY(float value) { return ConvertToUser(value); }
        public float ValueToPixel(float value) { return ConvertToForm(value); }

        /// <summary>form coordinate back to a data value (at the given voltage)</summary>
        internal float c(float pixel, float voltage) { return ToUserPoint(pixel, voltage); }
        internal float j(float pixel) { return ConvertToUser(pixel); }
        public float AxisFromScreen(float pixel) { return ConvertToUser(pixel); }
        public float PixelToValue(float pixel) { return ConvertToUser(pixel); }

        public void SetAxisProperties(CAxisProperties properties) { SetProperties(properties); }

        /// <summary>
        /// Adds the minor tics of one step. where: 0 after the round tic at value, 1 the leading
        /// tics below the first round tic (ReferenceMin), 2 the trailing tics after the last one.
        /// minorTics lists the positions within a decade (multipliers on a log scale, tenths of a
        /// spacing on a linear one); on a log scale a tic is labelled when its whole multiplier is
        /// flagged in the minor tic display flags, a linear one's carry no label. Only values
        /// inside min..max get a tic.
        /// </summary>
        protected void SetMinorticInfo(int where, double value, float[] minorTics, PointF majorPoint)
        {
            if (null == minorTics) return;
            double origin = value;
            if (1 == where)
                origin = Properties.m_LogScale ? ReferenceMin / 10.0 : ReferenceMin - TicSpacing;
            foreach (float m in minorTics)
            {
                float v = (float)(Properties.m_LogScale ? origin * m : origin + TicSpacing * m / 10.0);
                if (SecondaryTics.ContainsKey(v) || !CMathLib.ValueInRange(v, GetAxisMinimum(), GetAxisMaximum()))
                    continue;
                if (1 == where && v >= ReferenceMin) continue;
                PointF location = GetAxisPoint(StartPoint(), v * GetScaleFactor());
                int whole = (int)m;
                BitArray flags = Properties.m_MinorTicDisplayFlags;
                string text = (Properties.m_LogScale && whole == m && null != flags && whole < flags.Length && flags[whole]) ? RoundAt(v) : string.Empty;
                SecondaryTics.Add(v, new AxisTic(v, location, text));
                MinorTicPositions.Add(location);
            }
        }
    }
}
