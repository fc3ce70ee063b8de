///////////////////////////////////////////////////////////////////////////////
//
// Description      :
//     This is a file of user interface control that wraps a Telerik gauge and
//     establishes bindings to its input.
//
///////////////////////////////////////////////////////////////////////////////

using System;

using Telerik.Windows.Controls.Gauge;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows;

using ZalbeTec;

namespace MideNex
{
    /// <summary>
    /// Marker bound to one tag like the other indicators. OnlyUpdateOnce can freeze it after its
    /// first real reading.
    /// </summary>
    public class Marker : Telerik.Windows.Controls.Gauge.Marker, LordelinRtControlInterface
    {
        public Marker()
            : base()
        {
            this.CompName = string.Empty;
            this.VarName = string.Empty;
            this.AllowNaN = false;
            this.ScaleFactor = 1;
        }

        private LordelinRtCallbackInterface callBack;

        /// <summary>
        /// Set true only after a non-NaN reading has been written; writing NaN does not set it.
        /// </summary>
        bool haveUpdated;

        public string CompName { get; set; }
        public string VarName { get; set; }
        public bool AllowNaN { get; set; }
        /// <summary>
        /// Not set in the constructor, so it starts false and the marker follows every update.
        /// </summary>
        public bool OnlyUpdateOnce { get; set; }
        public double ScaleFactor { get; set; }

        public void SetCallback(LordelinRtCallbackInterface cb)
        {
            this.callBack = cb;
            if ((callBack != null) && (CompName.StartsWith("[[")))
            {
                CompName = callBack.ResolveTags(CompName);
            }
        }

        public void SignalUpdate()
        {
            // Once a real value has been shown and OnlyUpdateOnce is true, every later update is
            // skipped, NaN writes included. For example, readings NaN, 42, 50 with AllowNaN false
            // and a factor of 1 give a Value of 42 after the second call, and it stays 42.
            if (haveUpdated && (OnlyUpdateOnce))
            {
                return;
            }

            if (this.callBack != null)
            {
                double v = this.callBack.GetTagFloat(CompName, VarName);
                if (!Double.IsNaN(v))
                {
                    // Scaled in the same way as the other indicators: 3 with ScaleFactor 10 shows
                    // 30.
                    this.Value = v * this.ScaleFactor;
                    haveUpdated = true;
                }
                else
                {
                    // A NaN reading leaves haveUpdated false, so the marker keeps reading until a
                    // real value arrives.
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
