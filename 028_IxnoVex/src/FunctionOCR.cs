/*
 * Concrete data holders for the relay protection settings described by the DraleLix interfaces,
 * from per-curve pickup lists up to a whole set of protection elements. Every constructor fills
 * its list and object properties with fresh empty instances, so a caller can add curves and
 * pickups straight away without null checks, and no two objects share a list. FunctionOCR and
 * FunctionOLR each implement several marker interfaces, so OCLevels can type its fields by element
 * (Phase, Ground, OLThermal and so on) while building each one as a separate instance of the same
 * class.
 */
using System.Collections.Generic;
using DraleLix;

namespace IxnoVex
{
    #region IOLCurveType

    public class OLCurveType : IOLCurveType
    {
        public string CurveName { get; set; }
        public List<IOLPickupRangePickup> PickupClass { get; set; }

        public OLCurveType()
        {
            CurveName  = string.Empty;
            PickupClass = new List<IOLPickupRangePickup>();
        }
    }
    #endregion IOLCurveType
    #region ICurveType

    public class CurveType : ICurveType
    {
        public string CurveName { get; set; }
        public List<IPickupRangePickup> PickupClass { get; set; }

        public CurveType()
        {
            CurveName = string.Empty;
            PickupClass = new List<IPickupRangePickup>();
        }
    }
    #endregion ICurveType
    #region IOLInstantn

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
    #endregion IOLInstantn
    #region IInstantn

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
    #endregion IInstantn
    #region IOLThermal

    public class OLThermal : IOLThermal
    {
        public List<IOLCurveType> CurveTypeList { get; set; }

        public OLThermal()
        {
            CurveTypeList = new List<IOLCurveType>();
        }
    }
    #endregion IOLThermal
    #region IOverCurrent

    public class OverCurrent : IOverCurrent
    {
        public List<ICurveType> CurveTypeList { get; set; }
        /// <summary>
        /// IsOverCurrent is not part of IOverCurrent, so it can only be read or set through the
        /// concrete OverCurrent type; it stays false because the constructor does not set it.
        /// </summary>
        public bool IsOverCurrent { get; set; }
        
        public List<string> CurveType { get; set; }
        public List<string> PickupRange { get; set; }
        public DiscreteContinuous PikupType { get; set; }
        public IStep Pickup { get; set; }
        public List<IPickupRangePickup> PickupClass { get; set; }
        public IPickupRangePickup TimeDial { get; set; }

        /// <summary>
        /// PikupType is not set here and keeps default(DiscreteContinuous); Pickup starts as a
        /// Steps with min, max and step at 0 and rangetext null, and TimeDial starts as a
        /// PickupRangePickup marked CONTINUOUS.
        /// </summary>
        public OverCurrent()
        {
            CurveType = new List<string>();
            PickupRange = new List<string>();
            Pickup = new Steps();
            TimeDial = new PickupRangePickup();
            CurveTypeList = new List<ICurveType>();
            PickupClass = new List<IPickupRangePickup>();            
        }
    }
    #endregion IOverCurrent

    #region IOLRFunction

    public class FunctionOLR : IRelayOLGround, IRelayOLInstns, IRelayOLThermal, IOLRFunction
    {
        public bool IsThermal { get; set; }
        public bool IsInstantn { get; set; }
        
        public IOLThermal Thermal { get; set; } 
        public IOLInstantn Instantn { get; set; }       

        /// <summary>
        /// Both flags start false while Thermal and Instantn are already built, so readers should
        /// check IsThermal and IsInstantn rather than test the objects for null.
        /// </summary>
        public FunctionOLR()
        {
            Thermal = new OLThermal();
            Instantn = new OLInstantn();
            IsInstantn = false;
            IsThermal = false;
        }
        
    }
    #endregion IOLRFunction
    #region IOCRFunction

    public class FunctionOCR : IRelayPhase, IRelayGround, IRelayNeutral, IRelayNegGround, IRelaySeqGround, IOCRFunction
    {
        public bool IsOverCurrent { get; set; } //function maybe disable
        public bool IsInstantn { get; set; }    
        public IOverCurrent OverCurrent { get; set;}
        public IInstantn Instantn { get; set; }

        public FunctionOCR()
        {
            OverCurrent = new OverCurrent();
            Instantn = new Instantn();
            IsOverCurrent = false;
            IsInstantn = false;
        }

    }
    #endregion IOCRFunction

    #region OCLevels

    /// <summary>
    /// One instance holds eight independent function objects; because each field gets its own new
    /// instance, changing Phase settings never affects Ground, and the three overload fields do not
    /// share thermal or instantaneous data.
    /// </summary>
    public class OCLevels 
    {
        /// <summary>
        /// index is left at 0 here; nothing in this class sets or reads it.
        /// </summary>
        public short index = 0;
        public IRelayPhase Phase = null;
        public IRelayGround Ground = null;
        public IRelayNeutral Neutral = null;
        public IRelayNegGround NegGround = null;
        public IRelaySeqGround SeqGround = null;

        public IRelayOLGround OLGround = null;
        public IRelayOLThermal OLThermal = null;
        public IRelayOLInstns OLInstns = null;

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
    #endregion OCLevels
}  
