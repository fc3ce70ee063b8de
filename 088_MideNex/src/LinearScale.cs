///////////////////////////////////////////////////////////////////////////////
//
// Description      :
//     This is a file of user interface control that wraps a Telerik gauge and
//     establishes bindings to its input.
//
///////////////////////////////////////////////////////////////////////////////

using System.Linq;


using Telerik.Windows.Controls;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows;

using ZalbeTec;
using Telerik.Windows.Controls.Gauge;

namespace MideNex
{
    /// <summary>
    /// Linear scale whose Min, Max and tick counts can be set once, in SetCallback, from values
    /// read through the callback. Any Lordelin string left empty keeps the scale's own setting.
    /// </summary>
    public class LinearScale : Telerik.Windows.Controls.Gauge.LinearScale, LordelinRtControlInterface
    {
        public LinearScale()
            : base()
        {
            this.LordelinMin = string.Empty;
            this.LordelinMax = string.Empty;

            this.LordelinMajorTicks = string.Empty;
            this.LordelinMiddleTicks = string.Empty;
            this.LordelinMinorTicks = string.Empty;
        }

        /// <summary>
        /// Kept only so that SetCallback can read values; SignalUpdate does not use it.
        /// </summary>
        private LordelinRtCallbackInterface callBack;

        public string LordelinMin { get; set; }
        public string LordelinMax { get; set; }

        public string LordelinMajorTicks { get; set; }
        public string LordelinMiddleTicks { get; set; }
        public string LordelinMinorTicks { get; set; }

        public void SetCallback(LordelinRtCallbackInterface cb)
        {
            this.callBack = cb;
            if (this.callBack != null)
            {
                // Min is written before Max, and neither is checked against the other. Resolved
                // values are applied as they come, with none of the inward clamping that the range
                // classes do.
                if (!string.IsNullOrEmpty(LordelinMin))
                {
                    this.Min = ZalbeTec.ControlUtils.GetValueAsDouble(callBack, LordelinMin, this.Min);
                }

                if (!string.IsNullOrEmpty(LordelinMax))
                {
                    this.Max = ZalbeTec.ControlUtils.GetValueAsDouble(callBack, LordelinMax, this.Max);
                }

                if (!string.IsNullOrEmpty(LordelinMajorTicks))
                {
                    // Tick counts go through GetValueAsInt rather than GetValueAsDouble, and the
                    // current count is passed along as the third argument.
                    this.MajorTicks = ZalbeTec.ControlUtils.GetValueAsInt(callBack, LordelinMajorTicks, this.MajorTicks);
                }

                if (!string.IsNullOrEmpty(LordelinMiddleTicks))
                {
                    this.MiddleTicks = ZalbeTec.ControlUtils.GetValueAsInt(callBack, LordelinMiddleTicks, this.MiddleTicks);
                }

                if (!string.IsNullOrEmpty(LordelinMinorTicks))
                {
                    this.MinorTicks = ZalbeTec.ControlUtils.GetValueAsInt(callBack, LordelinMinorTicks, this.MinorTicks);
                }
            }
        }

        /// <summary>
        /// Empty, so the scale is configured only when the callback is set.
        /// </summary>
        public void SignalUpdate()
        {


        }
    }
}
