using LorraTix;

namespace FenbeRex
{
    /// <summary>The axis conversions and limits under the names the elements call them by.</summary>
    public abstract partial class Axis
    {
        // GetBackBrush/GetBackAlpha return the axis minimum/maximum (see their bodies).
        public float MinValue() { return GetBackBrush(); }
        public float MaxValue() { return GetBackAlpha(); }
        public float Min() { return GetBackBrush(); }
        /// <summary>the largest value on the axis</summary>
        internal float c() { return GetBackAlpha(); }
        /// <summary>the smallest value on the axis</summary>
        internal float d() { return GetBackBrush(); }
        internal float z() { return GetScaleFactor(); }

        /// <summary>the axis base voltage (V)</summary>
        internal float g() { return GetBaseValue(); }
        public float GraphBaseKV { get { return GetBaseValue(); } }

        /// <summary>data value at the given voltage to a form coordinate</summary>
        public float DataToClX(float value, float voltage) { return ToFormPoint(value, voltage); }
        public float DataToClY(float value) { return ConvertToForm(value); }
        public float ValueToPixel(float value) { return ConvertToForm(value); }

        /// <summary>form coordinate back to a data value (at the given voltage)</summary>
        internal float c(float pixel, float voltage) { return ToUserPoint(pixel, voltage); }
        internal float j(float pixel) { return ConvertToUser(pixel); }
        public float AxisFromScreen(float pixel) { return ConvertToUser(pixel); }
        public float PixelToValue(float pixel) { return ConvertToUser(pixel); }

        public void SetAxisProperties(CAxisProperties properties) { SetProperties(properties); }
    }
}
