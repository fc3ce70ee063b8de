/*
 * Device subtype adding a second kV rating, shown together with the first as one "a/b" label.
 */
using System;

namespace PlotManager.Model
{
    class XfmrDevice : Device
    {
        public double RatedKVto { get; set; }

        public override string RatedKVStr
        {
            get
            {
                // Both ratings must be positive, e.g. 13.8 and 0.48 give "13.8/0.48"; otherwise
                // the label is empty.
                if(RatedKV>0 && RatedKVto>0)
                    return Math.Round(RatedKV, 3) + "/" + Math.Round(RatedKVto, 3);
                return "";
            }
        }
        public XfmrDevice()
            : base()
        {

        }
    }
}
