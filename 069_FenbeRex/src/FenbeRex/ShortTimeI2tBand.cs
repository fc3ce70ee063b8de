/*
 * Defines a short-time I2t setting band and the trip-band element that applies it. Each band
 * carries a label, a minimum and a maximum point, a minimum and a maximum slope, and an I2t type.
 * Assigning ActiveBand on the element copies the selected band's type into the element's state. It
 * also passes the band's slopes to the minimum and maximum trip elements through SmoothingRadius.
 * The element's size handle sits halfway between the horizontal band's two trip handles when no
 * I2t state is set on the top element and the selection is not discrete.
 */
using System;

using LorraTix;

namespace FenbeRex
{
 public class ShortTimeI2tBand:PointRangeValue
 {
  protected float MinimumSlope;
  protected float MaximumSlope;
  protected SSTShortTimeI2tEnum I2tType = SSTShortTimeI2tEnum.NONE;
  /// <summary>
  /// An integer that is not a defined enum value leaves the type at NONE.
  /// </summary>
  public ShortTimeI2tBand(string Label, int I2tState, System.Drawing.PointF ValueMin, 
   System.Drawing.PointF ValueMax, float MinimumSlope, float MaximumSlope) : base(Label, ValueMin, ValueMax)
  {
   if(Enum.IsDefined(typeof(SSTShortTimeI2tEnum), I2tState))
   {
    this.I2tType= (SSTShortTimeI2tEnum) I2tState;
   }
   this.MinimumSlope= MinimumSlope;
   this.MaximumSlope= MaximumSlope; 
  }
  /// <summary>
  /// Takes the enum directly; Clone uses this constructor to rebuild the band with the same values.
  /// </summary>
  protected ShortTimeI2tBand(string Label, SSTShortTimeI2tEnum I2tType, System.Drawing.PointF ValueMin, 
   System.Drawing.PointF ValueMax, float MinimumSlope, float MaximumSlope) : base(Label, ValueMin, ValueMax)
  {
   this.I2tType= I2tType;
   this.MinimumSlope= MinimumSlope;
   this.MaximumSlope= MaximumSlope;   
  }
  public override System.Object Clone()
  {
   ShortTimeI2tBand newBand= new ShortTimeI2tBand(label, I2tType, minimumPoint, maximumPoint, MinimumSlope, MaximumSlope);
   return newBand;
  }
  /// <summary>
  /// True when the other setting is not an I2t band, or any point, slope or type differs. Floats
  /// are compared with FloatEqual rather than exactly.
  /// </summary>
  public override bool DiscreteDifferent(IPointNominalSetting Other)
  {
   ShortTimeI2tBand otherBand = Other as ShortTimeI2tBand;
   if(otherBand == null ||
    !CMathLib.FloatEqual(maximumPoint, otherBand.maximumPoint) ||
    !CMathLib.FloatEqual(minimumPoint, otherBand.minimumPoint) ||
    !CMathLib.FloatEqual(MinimumSlope, otherBand.MinimumSlope) ||
    !CMathLib.FloatEqual(MaximumSlope, otherBand.MaximumSlope) ||
    I2tType != otherBand.I2tType)
   {
    return true;
   }
   return false;
  }
  public SSTShortTimeI2tEnum GetI2tType()
  {
   return I2tType;
  }
  public float GetMinimumSlope()
  {
   return MinimumSlope;
  }
  public float GetMaximumSlope()
  {
   return MaximumSlope;
  }
 }

    public partial class ShortTimeI2tElement:TripBandElement
    {
        protected SSTShortTimeI2tEnum I2tStateValue = SSTShortTimeI2tEnum.NONE;
        public ShortTimeI2tElement(ProtectionCoordinationElement ParentSST) : base(ParentSST) { }
        /// <summary>
        /// The clone is created without an owner, and its I2t state is copied along with the base
        /// state.
        /// </summary>
        internal override Object Clone()
        {
            ShortTimeI2tElement newElement= new ShortTimeI2tElement(null);
            newElement.CopyShortTimeState(this);
            return newElement;
        }
        internal void CopyShortTimeState(ShortTimeI2tElement Other)
        {
            base.CopyFrom(Other);
            I2tStateValue = Other.I2tStateValue;
        }
        internal override void Copy(CGraphElement Other)
        {
            if (Other is ShortTimeI2tElement)
            {
                CopyShortTimeState((ShortTimeI2tElement)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }
        internal override Int32 ActiveBand
        {
            get
            {
                return base.ActiveBand;
            }
            // The band's type and slopes are applied before the base assignment. An out-of-range
            // index or a band of another type leaves them unchanged, but the index is still
            // assigned.
            set
            {
                if (hasBands && CMathLib.ValidArrayIndex(bandArray, value))
                {
                    ShortTimeI2tBand activeBand= bandArray[value] as ShortTimeI2tBand;
                    if (null != activeBand)
                    {
                        I2tStateValue = activeBand.GetI2tType();
                        ((LineEquationElement)minimumTripElement).SmoothingRadius(activeBand.GetMinimumSlope());
                        ((LineEquationElement)maximumTripElement).SmoothingRadius(activeBand.GetMaximumSlope());
                    }
                }
                base.ActiveBand = value;
            }
        }
        /// <summary>
        /// Returns an empty point when the element is disabled, hidden or out of range. With no I2t
        /// state and no discrete selection, the handle is the average of the two trip handles, or
        /// whichever one is non-empty. A hidden horizontal band gives an empty point.
        /// </summary>
        internal override System.Drawing.Point CalculateSizeHandleLocation()
        {
            System.Drawing.Point sizeHandleLocation = System.Drawing.Point.Empty;
            if(Enabled && IsElementVisible && ValidRange)
            {
                if(SSTShortTimeI2tEnum.NONE == m_SSTtop.ShortTimeI2tState && !DiscreteSelection)
                {
                    TripBand horizontalBand= m_SSTtop.HorizontalBandElement;
                    if(horizontalBand.Enabled && horizontalBand.IsElementVisible)
                    {
                        // Average MinimumTrip & MaximumTrip handle points
                        System.Drawing.Point ptMinTrip= horizontalBand.MinimumTrip.CalculateSizeHandleLocation();
                        System.Drawing.Point ptMaxTrip= horizontalBand.MaximumTrip.CalculateSizeHandleLocation();
                        if(ptMaxTrip.IsEmpty)
                        {
                            return ptMinTrip;
                        }
                        if(ptMinTrip.IsEmpty)
                        {
                            return ptMaxTrip;
                        }
                        sizeHandleLocation= CMathLib.Average(ptMinTrip, ptMaxTrip);
                    }
                }
                else
                {
                    sizeHandleLocation= base.CalculateSizeHandleLocation();
                }
            }
            return sizeHandleLocation;
        }
        internal SSTShortTimeI2tEnum GetI2tState()
        {
            return I2tStateValue;
        }
        internal void SetI2tState(SSTShortTimeI2tEnum Value)
        {
            I2tStateValue = Value;
        }
        /// <summary>
        /// NONE and OUT count as inactive; every other state counts as active.
        /// </summary>
        internal bool IsShortTimeI2tActive()
        {
            if (SSTShortTimeI2tEnum.NONE == I2tStateValue ||
                SSTShortTimeI2tEnum.OUT == I2tStateValue)
            {
                return false;
            }
            return true;
        }
        internal override LorraTix.CGraphElement OwnerElement
        {
            // After the base setter runs, the handles are replaced by a single vertical resize
            // handle bound to m_SSTtop and its short-time band selection.
            set
            {
                base.OwnerElement= value;
                m_SizeHandles= new SizeHandleControl[]{new VerticalResizeHandle(m_SSTtop, new RefreshRequestHandler(m_SSTtop.StartSelectShortTimeBand))};
            }
        }
    }
}
