///////////////////////////////////////////////////////////////////////////////
//
// Description      :
//     This is a file of user interface control that wraps a Telerik gauge and
//     establishes bindings to its input.
//
///////////////////////////////////////////////////////////////////////////////

using System;

using Telerik.Windows.Controls.Gauges;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows;

using ZalbeTec;

namespace MideNex
{
    /// <summary>
    /// Radial bar, from the Telerik.Windows.Controls.Gauges base, whose Value is read on each
    /// SignalUpdate from the tag named by CompName and VarName.
    /// </summary>
    public class RadialBar : Telerik.Windows.Controls.Gauges.RadialBar, LordelinRtControlInterface
    {
        public RadialBar()
            : base()
        {
            // CompName must stay non-null for the StartsWith check in SetCallback.
            this.CompName = string.Empty;
            this.VarName = string.Empty;
            this.AllowNaN = false;
            // A factor of 1 shows readings unchanged.
            this.ScaleFactor = 1;
        }

        private LordelinRtCallbackInterface callBack;


        public string CompName { get; set; }
        public string VarName { get; set; }
        public bool AllowNaN { get; set; }
        public double ScaleFactor { get; set; }

        public void SetCallback(LordelinRtCallbackInterface cb)
        {
            this.callBack = cb;
            // A CompName beginning with "[[" is swapped for its ResolveTags result before any
            // reading is taken.
            if ((callBack != null) && (CompName.StartsWith("[[")))
            {
                CompName = callBack.ResolveTags(CompName);
            }
        }

        /// <summary>
        /// A non-NaN reading is multiplied by ScaleFactor, so 0.25 with a factor of 400 gives 100.
        /// With a NaN reading or no callback, NaN is written only if AllowNaN is true, and
        /// otherwise the bar keeps its last value.
        /// </summary>
        public void SignalUpdate()
        {
            if (this.callBack != null)
            {
                double v = this.callBack.GetTagFloat(CompName, VarName);
                if (!Double.IsNaN(v))
                {
                    this.Value = v * this.ScaleFactor;
                }
                else
                {
                    if (AllowNaN)
                    {
                        this.Value = Double.NaN;
                    }
                }
            }
            else
            {
                if (AllowNaN)
                {
                    this.Value = Double.NaN;
                }
            }
        }
    }
}
