/*
 * Plain data holders for relay protection settings: curve types, pickup and delay settings,
 * instantaneous and overcurrent functions, and the per-level groups that hold them. An OCLevels
 * object owns one FunctionOCR for each of the phase, ground, neutral, negative-ground and
 * sequence-ground slots, and one FunctionOLR for each of its three overload slots. A FunctionOCR
 * owns an OverCurrent and an Instantn, and these hold lists of PickupRangePickup, each with a
 * Steps range. All classes with a constructor create their lists and nested objects up front, so
 * callers can add entries without null checks.
 */
using System;
using System.Collections.Generic;
using DraleLix;

namespace VelneNia
{
    /// <summary>
    /// Overload-relay counterpart of CurveType. It pairs a curve name with its pickup settings, and
    /// both start empty rather than null.
    /// </summary>
    public class OLCurveType : IOLCurveType
    {
        public string CurveName { get; set; }
        public List<IOLPickupRangePickup> PickupClass { get; set; }
        public OLCurveType()
        {
            CurveName = string.Empty;
            PickupClass = new List<IOLPickupRangePickup>();
        }

    }
    public class CurveType : ICurveType
    {
        public string CurveName {get;set;}
        public List<IPickupRangePickup> PickupClass { get; set; }
        public CurveType()
        {
            CurveName = string.Empty;
            PickupClass = new List<IPickupRangePickup>();
        }
    }

    /// <summary>
    /// Matches PickupRangePickup except for the added Burden value, which starts at 0.
    /// </summary>
    public class OLPickupRangePickup : IOLPickupRangePickup
    {
        public DiscreteContinuous PikupType { get; set; }
        public DraleLix.IStep PickupRange { get; set; }
        public List<string> Pickup { get; set; }
        public float Burden { get; set; }
        public OLPickupRangePickup()
        {
            Burden = 0.0f;
            Pickup = new List<string>();
            // A fresh Steps has min, max and step of 0 and a null rangetext, so a range read
            // before it is filled shows zeros and no text.
            PickupRange = new Steps();
            PikupType = DiscreteContinuous.DISCRETE;
        }
    }
    public class PickupRangePickup : IPickupRangePickup
    {
        public DiscreteContinuous PikupType { get; set; }
        public DraleLix.IStep PickupRange { get; set; }
        public List<string> Pickup { get; set; }
        public PickupRangePickup()
        {
            Pickup = new List<string>();
            PickupRange = new Steps();
            PikupType = DiscreteContinuous.DISCRETE;
        }
    }

    /// <summary>
    /// The IStep and IRange members are implemented explicitly, so through those interfaces they
    /// can only be read. They return the lowercase properties, and setting them needs the concrete
    /// Steps type.
    /// </summary>
    public class Steps : IStep,IRange 
    {
        #region Implementation IRange
        float IStep.Step { get { return step; } }
        float IRange.Max { get { return max; } }
        float IRange.Min { get { return min; } }
        string IRange.RangeText { get { return rangetext; } }
        #endregion
        public float min { get; set; }
        public float max { get; set; }
        public float step { get; set; }
        public string rangetext { get; set; }
    }

    public class OLInstantn : IOLInstantn
    {
        public List<IOLPickupRangePickup> PickupClass { get; set; }
        public List<IOLPickupRangePickup> DelayClass { get; set; }
        public OLInstantn()
        {
            PickupClass = new List<IOLPickupRangePickup>();
            DelayClass = new List<IOLPickupRangePickup>();
        }
    }

    public class OLThermal : IOLThermal
    {
        public List<IOLCurveType> CurveTypeList{ get; set; }
        public OLThermal()
        {
            CurveTypeList = new List<IOLCurveType>();
        }
    }

    public class OverCurrent : IOverCurrent
    {
        public List<ICurveType> CurveTypeList { get; set; }
        public bool IsOverCurrent { get; set; }
        public List<string> CurveType { get; set; }
        public List<string> PickupRange { get; set; }
        public DiscreteContinuous PikupType { get; set; }
        public IStep Pickup { get; set; }
        public List<IPickupRangePickup> PickupClass { get; set; }
        public IPickupRangePickup TimeDial { get; set; }
        /// <summary>
        /// IsOverCurrent and PikupType are not set here, so they keep false and the enum's default
        /// value.
        /// </summary>
        public OverCurrent()
        {
            this.CurveType = new List<string>();
            PickupRange = new List<string>();
            Pickup = new Steps();
            // TimeDial starts as a PickupRangePickup whose PickupRange is a zero Steps and whose
            // type is DISCRETE.
            TimeDial = new PickupRangePickup();
            this.CurveTypeList = new List<ICurveType>();
            this.PickupClass = new List<IPickupRangePickup>();
        }
    }

    public class Instantn : IInstantn
    {
        public List<IPickupRangePickup> PickupClass { get; set; }
        public List<IPickupRangePickup> DelayClass { get; set; }
        
        public Instantn()
        {
            PickupClass = new List<IPickupRangePickup>();
            DelayClass = new List<IPickupRangePickup>();
        }
    }

    #region Instances to hold Data and Single Function Classes
    /// <summary>
    /// One class serves all three overload slot interfaces. Both enable flags start false, so a new
    /// function is inactive until a caller turns it on.
    /// </summary>
    public class FunctionOLR : IRelayOLGround,IRelayOLInstns,IRelayOLThermal,IOLRFunction
    {
        public bool IsThermal { get; set; }
        public bool IsInstantn { get; set; }
        public IOLThermal Thermal { get; set; }
        public IOLInstantn Instantn { get; set; }
        public FunctionOLR()
        {
            Thermal = new OLThermal();
            Instantn = new OLInstantn();
            IsInstantn = false;
            IsThermal = false;
        }
    }
    /// <summary>
    /// One class serves all five overcurrent slot interfaces, and a new instance starts with both
    /// OverCurrent and Instantn disabled.
    /// </summary>
    public class FunctionOCR : IRelayPhase, IRelayGround, IRelayNeutral, IRelayNegGround, IRelaySeqGround, IOCRFunction
    {
        public bool IsOverCurrent { get; set; }
        public bool IsInstantn { get; set; }
        public IOverCurrent OverCurrent { get; set; }
        public IInstantn Instantn { get; set; }
        public FunctionOCR()
        {
            OverCurrent = new OverCurrent();
            Instantn = new Instantn();
            IsOverCurrent = false;
            IsInstantn = false;
        }

    }
    
    /// <summary>
    /// Each slot gets its own new instance, so a change to one slot's settings never shows up in
    /// another slot. The index field is not set by the constructor and stays 0.
    /// </summary>
    public class OCLevels
    {
        public  short index;
        public  IRelayPhase Phase;
        public  IRelayGround Ground;
        public  IRelayNeutral Neutral;
        public  IRelayNegGround NegGround;
        public  IRelaySeqGround SeqGround;
        public IRelayOLGround OLGround;
        public IRelayOLThermal OLThermal;
        public IRelayOLInstns OLInstns;
        public OCLevels()
        {
            Phase = new FunctionOCR();
            Ground = new FunctionOCR();
            Neutral = new FunctionOCR();
            NegGround = new FunctionOCR();
            SeqGround = new FunctionOCR();
            OLGround = new FunctionOLR();
            OLInstns = new FunctionOLR();
            OLThermal = new FunctionOLR();
        }
    }



    #endregion
}
