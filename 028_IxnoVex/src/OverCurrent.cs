/*
 * Leaf value types for pickup settings: each pickup descriptor starts as CONTINUOUS with an empty
 * Pickup list and a zeroed Steps range, and the overload variant adds a Burden that starts at 0.
 */
using System.Collections.Generic;
using DraleLix;

namespace IxnoVex
{
    public class OLPickupRangePickup: IOLPickupRangePickup
    {
        public DiscreteContinuous PikupType { get; set; }
        public IStep PickupRange {get; set; }
        public float Burden { get; set; }
        public List<string> Pickup { get; set; }
        public OLPickupRangePickup()
        {
            Burden = 0f;
            Pickup = new List<string>();
            PickupRange = new Steps() ;
            PikupType = DiscreteContinuous.CONTINUOUS;
        }
    }

    public class PickupRangePickup : IPickupRangePickup
    {
        public DiscreteContinuous PikupType { get; set; }
        public IStep PickupRange { get; set; }
        public List<string> Pickup { get; set; }
        public PickupRangePickup()
        {
            Pickup = new List<string>();
            PickupRange = new Steps();
            PikupType = DiscreteContinuous.CONTINUOUS;
        }
    }

    /// <summary>
    /// The lower-case properties are writable, while IStep and IRange expose them read-only through
    /// explicit implementations, so min, max, step and rangetext must be set through the Steps
    /// type; rangetext starts null.
    /// </summary>
    public class Steps : IStep, IRange
    {        
        public float min { get; set; }
        public float max { get; set; }
        public float step { get; set; }
        public string rangetext { get; set; }              
        float IStep.Step { get { return step; } }
        float IRange.Max { get { return max; } }     
        float IRange.Min { get {return min;} }  
        string IRange.RangeText { get { return rangetext; } }  
    }
}    //namespace IxnoVex
