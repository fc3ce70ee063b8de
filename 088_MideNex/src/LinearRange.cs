///////////////////////////////////////////////////////////////////////////////
//
// Description      :
//     This is a file of user interface control that wraps a Telerik gauge and
//     establishes bindings to its input.
//
///////////////////////////////////////////////////////////////////////////////

using System.Linq;

using Telerik.Windows.Controls.Gauges;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows;

using ZalbeTec;

namespace MideNex
{
    /// <summary>
    /// Linear range, from the Telerik.Windows.Controls.Gauges base, whose Min and Max can be
    /// narrowed once, in SetCallback, to bounds read through the callback.
    /// </summary>
    public class LinearRange : Telerik.Windows.Controls.Gauges.LinearRange, LordelinRtControlInterface
    {
        public LinearRange()
            : base()
        {
            this.LordelinMin = string.Empty;
            this.LordelinMax = string.Empty;
        }

        private LordelinRtCallbackInterface callBack;

        public string LordelinMin { get; set; }
        public string LordelinMax { get; set; }

        public void SetCallback(LordelinRtCallbackInterface cb)
        {
            this.callBack = cb;
            if (this.callBack != null)
            {
                // Starting from the current bounds means that an empty LordelinMin or LordelinMax
                // keeps that side unchanged.
                double min = this.Min;
                double max = this.Max;

                if (!string.IsNullOrEmpty(LordelinMin))
                {
                    min = ZalbeTec.ControlUtils.GetValueAsDouble(callBack, LordelinMin, this.Min);
                }

                if (!string.IsNullOrEmpty(LordelinMax))
                {
                    max = ZalbeTec.ControlUtils.GetValueAsDouble(callBack, LordelinMax, this.Max);
                }

                // Each bound moves only when it lies outside the resolved pair, so the range can
                // shrink but never grow. With 0..100 and resolved bounds 20..80, Min becomes 20
                // and Max becomes 80. With resolved bounds -5..150, nothing changes.
                if (this.Min < min || (this.Min > max))
                {
                    this.Min = min;
                }
                if ((this.Max > max) || (this.Max < min))
                {
                    this.Max = max;
                }
            }
        }

        /// <summary>
        /// Empty, so later updates leave the range alone.
        /// </summary>
        public void SignalUpdate()
        {


        }
    }
}
