/*
 * Models a trip device as a set of sub-elements: a long-time pickup curve, a short-time pickup
 * with a sloped I2t band and a flat horizontal band, and an instantaneous pickup with its own
 * band. Editable properties route each setting to the right sub-element. Full setters then
 * recompute data points through CalculateDataPoints and raise paired property-changed events,
 * while the internal Update methods only store the value. Static getter, setter and handle
 * functions are handed to SetNamedSelections, SetPointSelections and SetDiscreteSelection for
 * interactive editing, and each one finds its way back to this object through the owning trip of
 * the element it receives. UpdatePath stitches FirstCurve and SecondCurve into a closed outline,
 * and the paint, region and intercept members read the paths and points it caches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using LorraTix;

namespace FenbeRex
{
    public abstract partial class ProtectionCoordinationElement : ITripDevice, LorraTix.IAutoStarCoordinationPd
    {
        /// <summary>
        /// The getter returns the same constant for every instance, and the property is not
        /// virtual, so subclasses cannot report another device type through it.
        /// </summary>
        public LorraTix.CoordinationDeviceType PdType
        {
            get
            {
                return LorraTix.CoordinationDeviceType.SST;
            }
        }

        /// <summary>
        /// GetFaultTypeName indexes this array by the integer value of TripFaultKind, so the entry
        /// order must follow that enum: value 0 gives "PhST" and value 1 gives "Grd". The chosen
        /// text is spliced into the short-time attribute names that NotifyContinuousPickupChanges
        /// builds.
        /// </summary>
        static string[] FaultTypeNames = { "PhST", "Grd" };

        /// <summary>
        /// Returns localized resource text for a fixed key and reads no instance state.
        /// </summary>
        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return ResourceText.GetText("LordelinGr_Edit_tab_TCC_kA");
        }

        /// <summary>
        /// InitializeSubElements does not create this element, so it stays null unless a subclass
        /// assigns it. The long-time members below test for null first and fall back to
        /// UnknownValue, an empty string or no action.
        /// </summary>
        protected TripCurveElement3 LongTimeElement;
        /// <summary>
        /// Written by the Available and LongTimeAvailable setters and copied by CopyFrom. The
        /// LongTimeAvailable getter asks the element itself through PresentAndAvailable and does
        /// not read this field.
        /// </summary>
        protected bool longTimeAvailable = true;
        /// <summary>
        /// Short-time pickup element. It is created in InitializeSubElements, and several members
        /// below use it without a null check, so they depend on that initialization having run.
        /// </summary>
        internal SimpleSizedElement ShortTimeElement;

        protected bool shortTimeAvailable = true;
        /// <summary>
        /// The sloped I2t band. When it is available and enabled, IsShortTimeBandDiscrete reads its
        /// selection mode before the horizontal band's, and the ShortTimeI2tState setter decides
        /// whether it stays enabled.
        /// </summary>
        protected ShortTimeI2tElement ShortTimeBandElement;
        /// <summary>
        /// Built over the sloped band and the horizontal band in InitializeSubElements.
        /// SetShortTimeRange writes its inner and outer offsets.
        /// </summary>
        protected dv ShortTimeBandGroup;
        /// <summary>
        /// The flat short-time band. STBand and STBandName use it in preference to the sloped band
        /// whenever it is present and available.
        /// </summary>
        internal TripBand HorizontalBandElement;
        protected bool instantaneousAvailable = true;
        /// <summary>
        /// Starts at NONE. The ShortTimeI2tState setter can store a different value from the one
        /// requested, because it coerces IN and OUT when the band uses discrete selection.
        /// </summary>
        protected LorraTix.SSTShortTimeI2tEnum shortTimeI2tState = LorraTix.SSTShortTimeI2tEnum.NONE;
        internal InstantaneousPickupElement2 InstantaneousElement;
        /// <summary>
        /// This tag and the two below start from localized resource text. Their property setters
        /// restore the same text when they are given an empty string.
        /// </summary>
        protected string instantaneousPickupTag = ResourceText.GetText("LordelinGr_Inst_Pickup");
        protected string stPickupTag = ResourceText.GetText("LordelinGr_ST_Pickup");
        protected string stBandTag = ResourceText.GetText("LordelinGr_ST_Band");
        /// <summary>
        /// Unlike the tags around it, this starts empty and its setter applies no default.
        /// </summary>
        protected string stBandCurveName = string.Empty;
        protected string stBandCurveTag = ResourceText.GetText("LordelinGr_ST_Curve");
        /// <summary>
        /// Built over the instantaneous pickup and its band. Its inner offset starts at 0 and
        /// SetInstantaneousRange can change both offsets.
        /// </summary>
        protected dv InstantaneousGroup;
        protected dr InstantaneousBandElement;
        /// <summary>
        /// Holds a copy of the combined outline that UpdatePath builds. It is empty until the first
        /// UpdatePath, so IsElementVisible returns false before then.
        /// </summary>
        protected System.Drawing.Drawing2D.GraphicsPath bandPath = new System.Drawing.Drawing2D.GraphicsPath();
        /// <summary>
        /// UpdatePath rebuilds this from the paths of the child elements that are available and
        /// enabled. It is drawn on top of bandPath while this element or one of its children is
        /// selected.
        /// </summary>
        protected System.Drawing.Drawing2D.GraphicsPath subElementPath = new System.Drawing.Drawing2D.GraphicsPath();
        /// <summary>
        /// A snapshot of the outline points taken in UpdatePath and read by NiceIntercept. It is
        /// null when the outline has fewer than two points.
        /// </summary>
        protected System.Drawing.PointF[] NiceInterceptPoints = null;
        /// <summary>
        /// The running point total of the outline after each closed figure is added, taken together
        /// with NiceInterceptPoints so that NiceIntercept can tell the figures apart.
        /// </summary>
        protected int[] PathPointCounts = null;
        /// <summary>
        /// IsKeepLowestCurveActive needs this flag, keepLowestCurveSupported and both enabled
        /// pickup elements to be true at once. Only SetKeepLowestCurveEnabled and CopyFrom change
        /// it here.
        /// </summary>
        protected bool KeepLowestCurveEnabled = false;
        protected bool keepLowestCurveSupported = true;
        /// <summary>
        /// Kept apart from the keep-lowest-curve flags. It is read and written only through
        /// IsLowestCurveAllowed and SetLowestCurveAllowed, and CopyFrom does not copy it.
        /// </summary>
        private bool lowestCurveAllowed = false;

        /// <summary>
        /// Subclasses supply the long-time band handle and the band value and name.
        /// GetLongTimeBandHandle and the Get/SetLongTimeBand functions below call these through the
        /// owning trip.
        /// </summary>
        internal abstract System.Drawing.Point CalculateLongTimeBandSizeHandleLocation();
        public abstract float LongTimeBand { get; set; }
        public abstract string LongTimeBandName { get; set; }

        /// <summary>
        /// The base constructor runs first, then the sub-elements are created.
        /// InitializeSubElements is virtual and is called from this constructor, so a subclass
        /// override runs before the subclass constructor body and cannot rely on fields that body
        /// sets.
        /// </summary>
        public ProtectionCoordinationElement(LorraTix.CGraphElementProperties Properties, LorraTix.CoordinationFaultEnum TripFaultType)
            : base(Properties, TripFaultType)
        {
            this.InitializeSubElements();
            this.m_CanCombine = true;
        }

        /// <summary>
        /// The instantaneous pickup must exist before its band, because the band is built around
        /// it. Both groups are built last, from members that already exist. Overrides that replace
        /// members should keep that order.
        /// </summary>
        protected virtual void InitializeSubElements()
        {
            this.ShortTimeElement = new SimpleSizedElement(this);
            this.ShortTimeBandElement = new ShortTimeI2tElement(this);
            this.HorizontalBandElement = new TripBand(this);
            this.InstantaneousElement = new InstantaneousPickupElement2(this);
            this.InstantaneousBandElement = new dr(this, this.InstantaneousElement);
            this.ShortTimeBandGroup = new dv(this, this.ShortTimeBandElement, this.HorizontalBandElement);
            this.InstantaneousGroup = new dv(this, this.InstantaneousElement, this.InstantaneousBandElement);
            this.InstantaneousGroup.SetInnerOffset(0.0f);
        }

        /// <summary>
        /// StartSettingValues and EndSettingValues bracket the whole copy. Availability flags are
        /// copied straight into fields, so the Available setters of the sub-elements do not run.
        /// Sub-element state goes through CGraphElement.Copy one pair at a time, and every tag and
        /// the curve name are copied as plain references.
        /// </summary>
        internal void CopyFrom(ProtectionCoordinationElement other)
        {
            this.StartSettingValues();
            base.CopyTripDevice(other);
            this.longTimeAvailable = other.longTimeAvailable;
            LorraTix.CGraphElement.Copy(this.LongTimeElement, other.LongTimeElement);
            this.shortTimeAvailable = other.shortTimeAvailable;
            LorraTix.CGraphElement.Copy(this.ShortTimeElement, other.ShortTimeElement);
            LorraTix.CGraphElement.Copy(this.ShortTimeBandElement, other.ShortTimeBandElement);
            LorraTix.CGraphElement.Copy(this.ShortTimeBandGroup, other.ShortTimeBandGroup);
            LorraTix.CGraphElement.Copy(this.HorizontalBandElement, other.HorizontalBandElement);
            this.shortTimeI2tState = other.shortTimeI2tState;
            this.instantaneousAvailable = other.instantaneousAvailable;
            LorraTix.CGraphElement.Copy(this.InstantaneousElement, other.InstantaneousElement);
            LorraTix.CGraphElement.Copy(this.InstantaneousGroup, other.InstantaneousGroup);
            LorraTix.CGraphElement.Copy(this.InstantaneousBandElement, other.InstantaneousBandElement);
            this.instantaneousPickupTag = other.instantaneousPickupTag;
            this.stPickupTag = other.stPickupTag;
            this.stBandTag = other.stBandTag;
            this.stBandCurveName = other.stBandCurveName;
            this.stBandCurveTag = other.stBandCurveTag;
            this.KeepLowestCurveEnabled = other.KeepLowestCurveEnabled;
            this.EndSettingValues();
        }

        /// <summary>
        /// Another ProtectionCoordinationElement takes the full CopyFrom path and returns early.
        /// Any other graph element falls through to the base copy, which leaves the sub-element
        /// settings here unchanged.
        /// </summary>
        internal override void Copy(LorraTix.CGraphElement Other)
        {
            if (Other is ProtectionCoordinationElement)
            {
                this.CopyFrom((ProtectionCoordinationElement)Other);
                return;
            }
            base.Copy(Other);
        }

        /// <summary>
        /// Builds two parallel lists and sends them in one NotifyOwnerPropertyValueChanged call.
        /// Each section adds two names and two values, the pickup multiple and then its amps, but
        /// only when the element uses continuous selection and its ref flag is true. The sections
        /// run in the order short-time, long-time, maintenance phase, maintenance ground,
        /// instantaneous. When nothing qualifies, empty arrays are still sent. The flags are only
        /// read here, never written.
        /// </summary>
        public void NotifyContinuousPickupChanges(ref bool notifyLongTime, ref bool notifyShortTime, ref bool notifyInstantaneous, ref bool notifyMaintenancePhase, ref bool notifyMaintenanceGround)
        {
            List<string> names = new List<string>();
            List<object> values = new List<object>();

            if (this.ShortTimeElement != null && this.ShortTimeElement.ContinuousSelection)
            {
                if (notifyShortTime)
                {
                    // The fault name is inserted into the attribute name. For example,
                    // TripFaultKind with integer value 1 gives "SstGrdPickup" and
                    // "SstGrdPickupLib".
                    names.Add(string.Format("Sst{0}Pickup", this.GetFaultTypeName()));
                    names.Add(string.Format("Sst{0}PickupLib", this.GetFaultTypeName()));
                    values.Add(this.STPickup);
                    // The Lib value converts the multiple to amps using the element's current
                    // multiplier kind, and ValueFormatter.b formats that result before it is
                    // added.
                    values.Add(ValueFormatter.b(this.ShortTimeElement.MultipleToAmps(this.STPickup, ((di)this.ShortTimeElement).CurrentMultiplierKind())));
                }
            }
            if (this.LongTimeElement != null && this.LongTimeElement.ContinuousSelection)
            {
                if (notifyLongTime)
                {
                    // The long-time names take their middle part from base.FaultTypeAttributePart,
                    // not from GetFaultTypeName as the short-time names do.
                    names.Add(string.Format("Sst{0}LTPickup", base.FaultTypeAttributePart()));
                    names.Add(string.Format("Sst{0}LTPickupLib", base.FaultTypeAttributePart()));
                    values.Add(this.LTPickup);
                    values.Add(ValueFormatter.b(this.LongTimeElement.MultipleToAmps(this.LTPickup, ((di)this.LongTimeElement).CurrentMultiplierKind())));
                }
            }
            // The maintenance sections are considered only when the top of the element tree is a
            // CLVCB whose first or second maintenance is an LVSSTMaintenance. Otherwise both
            // locals stay null and those sections are skipped.
            LorraTix.CLVCB breaker = this.VeryTop as LorraTix.CLVCB;
            LorraTix.LVSSTMaintenance phaseMaintenance = null;
            LorraTix.LVSSTMaintenance groundMaintenance = null;

            if (breaker != null)
            {
                phaseMaintenance = breaker.FirstMaintenance() as LorraTix.LVSSTMaintenance;
                groundMaintenance = breaker.SecondMaintenance() as LorraTix.LVSSTMaintenance;
            }
            if (phaseMaintenance != null && phaseMaintenance.GetInstantaneousElement() != null && phaseMaintenance.GetInstantaneousElement().ContinuousSelection)
            {
                if (notifyMaintenancePhase)
                {
                    // UpdateScaleFactors is called before the pickup is read and converted, so
                    // both values of this pair come from the refreshed scale factors. The ground
                    // section below does the same.
                    phaseMaintenance.UpdateScaleFactors();
                    names.Add("SstMaintenancePhPickup");
                    names.Add("SstMaintenancePhPickupLib");
                    values.Add(phaseMaintenance.InstantaneousPickup);
                    values.Add(ValueFormatter.b(phaseMaintenance.GetInstantaneousElement().MultipleToAmps(phaseMaintenance.InstantaneousPickup, ((di)phaseMaintenance.GetInstantaneousElement()).CurrentMultiplierKind())));
                }
            }
            if (groundMaintenance != null && groundMaintenance.GetInstantaneousElement() != null && groundMaintenance.GetInstantaneousElement().ContinuousSelection)
            {
                if (notifyMaintenanceGround)
                {
                    groundMaintenance.UpdateScaleFactors();
                    names.Add("SstMaintenanceGrdPickup");
                    names.Add("SstMaintenanceGrdPickupLib");
                    values.Add(groundMaintenance.InstantaneousPickup);
                    values.Add(ValueFormatter.b(groundMaintenance.GetInstantaneousElement().MultipleToAmps(groundMaintenance.InstantaneousPickup, ((di)groundMaintenance.GetInstantaneousElement()).CurrentMultiplierKind())));
                }
            }
            if (this.InstantaneousElement != null && this.InstantaneousElement.ContinuousSelection)
            {
                if (notifyInstantaneous)
                {
                    // The format string has no placeholder, so the argument has no effect and the
                    // name is always "SstPhInstPickup".
                    names.Add(string.Format("SstPhInstPickup", base.FaultTypeAttributePart()));
                    names.Add(string.Format("SstPhInstPickupLib", base.FaultTypeAttributePart()));
                    values.Add(this.InstantaneousPickup);
                    values.Add(this.InstantaneousElement.MultipleToAmps(this.InstantaneousPickup, ((di)this.InstantaneousElement).CurrentMultiplierKind()));
                }
            }
            this.NotifyOwnerPropertyValueChanged(names.ToArray(), values.ToArray());
        }

        /// <summary>
        /// The setter passes the value to the base and copies it into all three availability
        /// fields. It does not touch the Available property of any sub-element; the dedicated
        /// availability setters below do that.
        /// </summary>
        public override bool Available
        {
            get
            {
                return base.Available;
            }
            set
            {
                base.Available = value;
                longTimeAvailable = value;
                shortTimeAvailable = value;
                instantaneousAvailable = value;
            }
        }

        /// <summary>
        /// Returns the multiplier scale of the first sub-element that is both present and enabled,
        /// checked in the order long-time, short-time, instantaneous. For example, with long-time
        /// absent and short-time enabled, the short-time scale is returned. If none qualifies, the
        /// result is UnknownValue.
        /// </summary>
        internal override float CableIn
        {
            get
            {
                if (LorraTix.CGraphElement.PresentAndEnabled(this.LongTimeElement))
                {
                    return this.LongTimeElement.MultiplierScale();
                }
                if (LorraTix.CGraphElement.PresentAndEnabled(this.ShortTimeElement))
                {
                    return this.ShortTimeElement.MultiplierScale();
                }
                if (LorraTix.CGraphElement.PresentAndEnabled(this.InstantaneousElement))
                {
                    return this.InstantaneousElement.MultiplierScale();
                }
                return LorraTix.CGraphElement.UnknownValue;
            }
        }

        /// <summary>
        /// Clears the flag on the whole element through the base first, then on each of the three
        /// pickup elements that exist. The band elements receive no direct call here.
        /// </summary>
        internal override void ClearDisabledBy(DisableFlag Flag)
        {
            base.ClearDisabledByAll(Flag);
            if (this.GetLongTimeElement() != null)
            {
                this.GetLongTimeElement().ClearDisabledBy(Flag);
            }
            if (this.GetShortTimeElement() != null)
            {
                this.GetShortTimeElement().ClearDisabledBy(Flag);
            }
            if (this.GetInstantaneousElement() != null)
            {
                this.GetInstantaneousElement().ClearDisabledBy(Flag);
            }
        }

        /// <summary>
        /// Mirrors ClearDisabledBy: it sets the flag through the base, then on each existing
        /// long-time, short-time and instantaneous pickup element.
        /// </summary>
        public override void SetDisabledBy(DisableFlag Flag)
        {
            base.SetDisabledByAll(Flag);
            if (this.GetLongTimeElement() != null)
            {
                this.GetLongTimeElement().SetDisabledBy(Flag);
            }
            if (this.GetShortTimeElement() != null)
            {
                this.GetShortTimeElement().SetDisabledBy(Flag);
            }
            if (this.GetInstantaneousElement() != null)
            {
                this.GetInstantaneousElement().SetDisabledBy(Flag);
            }
        }

        /// <summary>
        /// These static functions are handed to the selection helpers as GraphElementValueGetter
        /// and GraphElementValueSetter delegates. Each casts the element it receives to dc, reaches
        /// the owning trip and reads or writes one property there. Values travel boxed as object,
        /// so a setter unboxes with (float) and needs an exact boxed float; any other boxed type
        /// throws InvalidCastException.
        /// </summary>
        protected static object GetLTPickup(LorraTix.CGraphElement element)
        {
            return ((dc)element).GetOwningTrip().LTPickup;
        }

        protected static void SetLTPickup(LorraTix.CGraphElement element, object value)
        {
            ((dc)element).GetOwningTrip().LTPickup = (float)value;
        }

        protected static object GetLTPickupName(LorraTix.CGraphElement element)
        {
            return ((dc)element).GetOwningTrip().LTPickupName;
        }

        protected static void SetLTPickupName(LorraTix.CGraphElement element, object value)
        {
            ((dc)element).GetOwningTrip().LTPickupName = (string)value;
        }

        /// <summary>
        /// Finds a handle position in this order: the long-time handle, then the short-time handle
        /// if short-time is enabled, then the instantaneous handle if instantaneous is enabled.
        /// Point.IsEmpty is true only when both X and Y are 0. The location argument is ignored.
        /// </summary>
        protected static System.Drawing.Point GetLTPickupHandle(LorraTix.CGraphElement element, System.Drawing.Point location)
        {
            ProtectionCoordinationElement owner = ((dc)element).GetOwningTrip();
            System.Drawing.Point handle = owner.LongTimeElement.CalculateSizeHandleLocation();
            if (handle.IsEmpty && owner.ShortTimeElement.Enabled)
            {
                handle = owner.ShortTimeElement.CalculateSizeHandleLocation();
            }
            if (handle.IsEmpty && owner.InstantaneousElement.Enabled)
            {
                handle = owner.InstantaneousElement.CalculateSizeHandleLocation();
            }
            // Y is always set to the fixed value 100 at the end. For example, if the long-time
            // handle is empty and short-time gives (40, 70), the result is (40, 100). If every
            // step is empty, the result is (0, 100).
            handle.Y = 100;
            return handle;
        }

        protected static object GetLongTimeBand(LorraTix.CGraphElement element)
        {
            return ((dc)element).GetOwningTrip().LongTimeBand;
        }

        protected static void SetLongTimeBand(LorraTix.CGraphElement element, object value)
        {
            ((dc)element).GetOwningTrip().LongTimeBand = (float)value;
        }

        protected static object GetLongTimeBandName(LorraTix.CGraphElement element)
        {
            return ((dc)element).GetOwningTrip().LongTimeBandName;
        }

        protected static void SetLongTimeBandName(LorraTix.CGraphElement element, object value)
        {
            ((dc)element).GetOwningTrip().LongTimeBandName = (string)value;
        }

        /// <summary>
        /// Takes the position from the subclass's CalculateLongTimeBandSizeHandleLocation and sets
        /// X to 100. The location argument is not used.
        /// </summary>
        protected static System.Drawing.Point GetLongTimeBandHandle(LorraTix.CGraphElement element, System.Drawing.Point location)
        {
            ProtectionCoordinationElement owner = ((dc)element).GetOwningTrip();
            System.Drawing.Point handle = owner.CalculateLongTimeBandSizeHandleLocation();
            handle.X = 100;
            return handle;
        }

        protected static object GetSTPickup(LorraTix.CGraphElement element)
        {
            return ((dc)element).GetOwningTrip().STPickup;
        }

        protected static void SetSTPickup(LorraTix.CGraphElement element, object value)
        {
            ((dc)element).GetOwningTrip().STPickup = (float)value;
        }

        protected static object GetSTPickupName(LorraTix.CGraphElement element)
        {
            return ((dc)element).GetOwningTrip().STPickupName;
        }

        protected static void SetSTPickupName(LorraTix.CGraphElement element, object value)
        {
            ((dc)element).GetOwningTrip().STPickupName = (string)value;
        }

        /// <summary>
        /// Tries the visible short-time handle first. If it is empty, it asks the element for an
        /// invisible handle at (0, location.Y). If that is still empty and instantaneous is
        /// enabled, it uses the instantaneous handle.
        /// </summary>
        protected static System.Drawing.Point GetSTPickupHandle(LorraTix.CGraphElement element, System.Drawing.Point location)
        {
            ProtectionCoordinationElement owner = ((dc)element).GetOwningTrip();
            System.Drawing.Point handle = owner.ShortTimeElement.CalculateSizeHandleLocation();
            if (handle.IsEmpty)
            {
                dc subElement = element as dc;
                if (subElement != null)
                {
                    handle = subElement.CalculateInvisibleSizeHandle(0, location.Y);
                }
            }
            if (handle.IsEmpty && owner.InstantaneousElement.Enabled)
            {
                handle = owner.InstantaneousElement.CalculateSizeHandleLocation();
            }
            // A non-empty location overrides Y. For example, location (55, 80) with a found handle
            // at (30, 20) gives (30, 80). An empty location leaves the computed Y as it is.
            if (!location.IsEmpty)
            {
                handle.Y = location.Y;
            }
            return handle;
        }

        protected static object GetShortTimeBand(LorraTix.CGraphElement element)
        {
            return ((dc)element).GetOwningTrip().ShortTimeBand;
        }

        protected static void SetShortTimeBand(LorraTix.CGraphElement element, object value)
        {
            ((dc)element).GetOwningTrip().ShortTimeBand = (float)value;
        }

        protected static void SetShortTimeBandName(LorraTix.CGraphElement element, object value)
        {
            ((dc)element).GetOwningTrip().ShortTimeBandName = (string)value;
        }

        /// <summary>
        /// Any element that is not a ShortTimeI2tElement gives Point.Empty. A sloped band supplies
        /// its visible handle; otherwise it supplies an invisible handle at (location.X, 0). If
        /// both are empty, the horizontal band of the owning trip is tried the same way. Finally, a
        /// non-empty location replaces X.
        /// </summary>
        protected static System.Drawing.Point GetShortTimeBandHandle(LorraTix.CGraphElement element, System.Drawing.Point location)
        {
            ShortTimeI2tElement band = element as ShortTimeI2tElement;
            System.Drawing.Point handle = System.Drawing.Point.Empty;

            if (band != null)
            {
                if (band.IsSlopedBandDrawn())
                {
                    handle = band.CalculateSizeHandleLocation();
                }
                else
                {
                    handle = band.CalculateInvisibleSizeHandle(location.X, 0);
                }
                if (handle.IsEmpty)
                {
                    if (((dc)band).GetOwningTrip() != null)
                    {
                        ProtectionCoordinationElement owner = ((dc)band).GetOwningTrip();
                        handle = owner.HorizontalBandElement.CalculateSizeHandleLocation();
                        if (handle.IsEmpty)
                        {
                            handle = owner.HorizontalBandElement.CalculateInvisibleSizeHandle(location.X, 0);
                        }
                    }
                }
                if (!location.IsEmpty)
                {
                    handle.X = location.X;
                }
            }
            return handle;
        }

        protected static object GetShortTimeHorizontalBand(LorraTix.CGraphElement element)
        {
            return ((dc)element).GetOwningTrip().ShortTimeHorizontalBand;
        }

        protected static void SetShortTimeHorizontalBand(LorraTix.CGraphElement element, object value)
        {
            ((dc)element).GetOwningTrip().ShortTimeHorizontalBand = (float)value;
        }

        /// <summary>
        /// Used as the name getter for both the sloped-band and the horizontal-band selections. It
        /// returns the horizontal band's name whenever that band is available, and the sloped
        /// band's name otherwise. The element must be a dc, because the `as` result is used without
        /// a null check.
        /// </summary>
        protected static object GetShortTimeBandName(LorraTix.CGraphElement element)
        {
            dc subElement = element as dc;
            if (subElement.GetOwningTrip().HorizontalBandElement.Available)
            {
                return subElement.GetOwningTrip().ShortTimeHorizontalBandName;
            }
            return subElement.GetOwningTrip().ShortTimeBandName;
        }

        protected static void SetShortTimeHorizontalBandName(LorraTix.CGraphElement element, object value)
        {
            ((dc)element).GetOwningTrip().ShortTimeHorizontalBandName = (string)value;
        }

        /// <summary>
        /// Tries four sources in order, stopping at the first non-empty one: this element's visible
        /// handle, its invisible handle at (location.X, 0), the sloped band's visible handle, and
        /// the sloped band's invisible handle. X is then set to 100 for any dc element, even when
        /// every source was empty.
        /// </summary>
        protected static System.Drawing.Point GetShortTimeHorizontalBandHandle(LorraTix.CGraphElement element, System.Drawing.Point location)
        {
            System.Drawing.Point handle = Point.Empty;

            dc subElement = element as dc;
            if (subElement != null)
            {
                handle = subElement.CalculateSizeHandleLocation();
                if (handle.IsEmpty)
                {
                    handle = subElement.CalculateInvisibleSizeHandle(location.X, 0);
                    if (handle.IsEmpty)
                    {
                        handle = subElement.GetOwningTrip().ShortTimeBandElement.CalculateSizeHandleLocation();
                        if (handle.IsEmpty)
                        {
                            handle = subElement.GetOwningTrip().ShortTimeBandElement.CalculateInvisibleSizeHandle(location.X, 0);
                        }
                    }
                }
                handle.X = 100;
            }
            return handle;
        }

        protected static object GetInstantaneousPickup(LorraTix.CGraphElement element)
        {
            return ((dc)element).GetOwningTrip().InstantaneousPickup;
        }

        protected static void SetInstantaneousPickup(LorraTix.CGraphElement element, object value)
        {
            ((dc)element).GetOwningTrip().InstantaneousPickup = (float)value;
        }

        protected static object GetInstantaneousPickupName(LorraTix.CGraphElement element)
        {
            return ((dc)element).GetOwningTrip().InstantaneousPickupName;
        }

        protected static void SetInstantaneousPickupName(LorraTix.CGraphElement element, object value)
        {
            ((dc)element).GetOwningTrip().InstantaneousPickupName = (string)value;
        }

        /// <summary>
        /// Uses the instantaneous pickup's handle with Y set to 100. No fallback is tried, and
        /// location is ignored.
        /// </summary>
        protected static System.Drawing.Point GetInstantaneousPickupHandle(LorraTix.CGraphElement element, System.Drawing.Point location)
        {
            ProtectionCoordinationElement owner = ((dc)element).GetOwningTrip();
            System.Drawing.Point handle = owner.InstantaneousElement.CalculateSizeHandleLocation();
            handle.Y = 100;
            return handle;
        }

        /// <summary>
        /// Gives the enum member name of ShortTimeI2tState, for example "IN", "OUT" or "NONE". The
        /// ShortTimeI2tState setter raises this value under the name "I2t".
        /// </summary>
        [Editable()]
        public string I2tDisplay
        {
            get
            {
                return this.ShortTimeI2tState.ToString();
            }
        }

        /// <summary>
        /// While a sub-element is selected, the answer is this element's own DiscreteSelection from
        /// the base. Otherwise it looks at the sloped band if that band is available and enabled,
        /// or at the horizontal band if not. The chosen band must use discrete selection and also
        /// be adjustable.
        /// </summary>
        internal bool IsShortTimeBandDiscrete()
        {
            if (this.SelectedElement != null)
            {
                return base.DiscreteSelection;
            }
            if (LorraTix.CGraphElement.AvailableAndEnabled(this.ShortTimeBandElement))
            {
                return this.ShortTimeBandElement.DiscreteSelection && this.ShortTimeBandElement.IsElementAdjustable;
            }
            else
            {
                return this.HorizontalBandElement.DiscreteSelection && this.HorizontalBandElement.IsElementAdjustable;
            }
        }

        internal InstantaneousPickupElement2 GetInstantaneousElement()
        {
            return this.InstantaneousElement;
        }

        /// <summary>
        /// The setter stores the flag, and when the band exists it also passes the flag to the band
        /// and to the instantaneous pickup. Both of those are created together in
        /// InitializeSubElements.
        /// </summary>
        public virtual bool InstantaneousAvailable
        {
            get
            {
                return this.instantaneousAvailable;
            }
            set
            {
                this.instantaneousAvailable = value;
                if (this.InstantaneousBandElement != null)
                {
                    this.InstantaneousBandElement.Available = value;
                    this.InstantaneousElement.Available = value;
                }
            }
        }

        /// <summary>
        /// Reads and writes the band's nominal value directly. Neither method recomputes data
        /// points or raises events.
        /// </summary>
        internal float GetInstantaneousBand()
        {
            return this.InstantaneousBandElement.BandNominal;
        }

        internal void SetInstantaneousBand(float value)
        {
            this.InstantaneousBandElement.BandNominal = value;
        }

        /// <summary>
        /// The value is a pickup multiple. The setter does nothing while the element uses discrete
        /// selection, because in that mode a value is chosen through InstantaneousPickupName. When
        /// it does apply a value, it recomputes the data points and then raises events for both the
        /// value and its display name.
        /// </summary>
        [Editable()]
        public virtual float InstantaneousPickup
        {
            get
            {
                return this.InstantaneousElement.GetPickupMultiple();
            }
            set
            {
                if (!this.InstantaneousElement.DiscreteSelection)
                {
                    this.InstantaneousElement.SetPickupMultiple(value);
                    this.CalculateDataPoints(this.StdOffset, true);
                    this.RaisePropertyValueChangedEvent("InstantaneousPickup", this.InstantaneousPickup); this.RaisePropertyValueChangedEvent("InstantaneousPickupName", this.InstantaneousPickupName);
                }
            }
        }

        /// <summary>
        /// Stores the multiple without recomputing data points. It raises only the
        /// "InstantaneousPickup" event, not the name event, and does nothing in discrete mode.
        /// </summary>
        internal void UpdateInstantaneousPickup(float value)
        {
            if (!this.InstantaneousElement.DiscreteSelection)
            {
                this.InstantaneousElement.StorePickupMultiple(value);
                this.RaisePropertyValueChangedEvent("InstantaneousPickup", this.InstantaneousPickup);
            }
        }

        /// <summary>
        /// Requires VeryTop to be a CLVCB whose FirstMaintenance is an LVSSTMaintenance, because
        /// each cast result is used directly. The multiple is stored without any event;
        /// UpdateMaintenanceGroundPickup does the same through SecondMaintenance.
        /// </summary>
        internal void UpdateMaintenancePhasePickup(float value)
        {
            if (!((this.VeryTop as CLVCB).FirstMaintenance() as LVSSTMaintenance).GetInstantaneousElement().DiscreteSelection)
            {
                ((this.VeryTop as CLVCB).FirstMaintenance() as LVSSTMaintenance).GetInstantaneousElement().StorePickupMultiple(value);
            }
        }

        internal void UpdateMaintenanceGroundPickup(float value)
        {
            if (!((this.VeryTop as CLVCB).SecondMaintenance() as LVSSTMaintenance).GetInstantaneousElement().DiscreteSelection)
            {
                ((this.VeryTop as CLVCB).SecondMaintenance() as LVSSTMaintenance).GetInstantaneousElement().StorePickupMultiple(value);
            }
        }

        /// <summary>
        /// The setter applies a value only in discrete mode, by selecting a named pickup. The
        /// getter returns an empty string when the element is unavailable, the selected name in
        /// discrete mode, and otherwise the pickup converted to displayed amps and formatted
        /// through ValueFormatter.b.
        /// </summary>
        [Editable()]
        public virtual string InstantaneousPickupName
        {
            set
            {
                if (this.InstantaneousElement.DiscreteSelection)
                {
                    this.InstantaneousElement.SelectPickupByName(value);
                    this.CalculateDataPoints(this.StdOffset, true);
                    this.RaisePropertyValueChangedEvent("InstantaneousPickup", this.InstantaneousPickup); this.RaisePropertyValueChangedEvent("InstantaneousPickupName", this.InstantaneousPickupName);
                }
            }
            get
            {
                if (this.InstantaneousElement.Available)
                {
                    if (this.InstantaneousElement.DiscreteSelection)
                    {
                        return ((di)this.InstantaneousElement).GetSelectedName();
                    }
                    return ValueFormatter.b(this.InstantaneousElement.DisplayedAmps(this.InstantaneousElement.GetPickupMultiple(), ((di)this.InstantaneousElement).CurrentMultiplierKind())).ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// An empty string stores the localized default instead, so the tag is never empty after
        /// this setter; STPickupTag, STBandCurveTag and STBandTag behave the same way.
        /// </summary>
        [Editable()]
        public virtual string InstantaneousPickupTag
        {
            get
            {
                return this.instantaneousPickupTag;
            }
            set
            {
                this.instantaneousPickupTag = value;
                if (value.Length == 0)
                {
                    this.instantaneousPickupTag = ResourceText.GetText("LordelinGr_Inst_Pickup");
                }
            }
        }

        /// <summary>
        /// Sets the minimum as the group's inner offset and the maximum as its outer offset,
        /// replacing the inner offset of 0 set in InitializeSubElements.
        /// </summary>
        public void SetInstantaneousRange(float minimum, float maximum)
        {
            this.InstantaneousGroup.SetInnerOffset(minimum);
            this.InstantaneousGroup.SetOuterOffset(maximum);
        }

        /// <summary>
        /// Stores an amps value, unlike UpdateInstantaneousPickup, which stores a multiple. It
        /// skips discrete mode, has no null check and raises no event.
        /// </summary>
        internal void ApplyInstantaneousPickupLib(float value)
        {
            if (!this.InstantaneousElement.DiscreteSelection)
            {
                this.InstantaneousElement.StorePickupAmps(value);
            }
        }

        /// <summary>
        /// True only when the last UpdatePath produced outline points and the element is not
        /// obscured.
        /// </summary>
        public override bool IsElementVisible
        {
            get
            {
                return this.bandPath.PointCount > 0 && !this.IsObscured;
            }
        }

        /// <summary>
        /// All five conditions must hold together. ShortTimeElement is used without a null check,
        /// so this method relies on InitializeSubElements having created it.
        /// </summary>
        public bool IsKeepLowestCurveActive()
        {
            return this.KeepLowestCurveEnabled && this.LongTimeElement != null && this.LongTimeElement.Enabled && this.ShortTimeElement.Enabled && this.keepLowestCurveSupported;
        }

        public void SetKeepLowestCurveEnabled(bool enabled)
        {
            this.KeepLowestCurveEnabled = enabled;
        }

        /// <summary>
        /// Always false at this level; subclasses may override it to enable the keep-lowest-curve
        /// behaviour.
        /// </summary>
        public virtual bool UseKeepLowestCurve
        {
            get
            {
                return false;
            }
        }

        public bool IsLowestCurveAllowed()
        {
            return this.lowestCurveAllowed;
        }

        public void SetLowestCurveAllowed(bool allowed)
        {
            this.lowestCurveAllowed = allowed;
        }

        internal TripCurveElement3 GetLongTimeElement()
        {
            return this.LongTimeElement;
        }

        /// <summary>
        /// The getter is false when the long-time element is null. The setter stores the flag even
        /// when the element is null and passes it on only when the element exists.
        /// </summary>
        public virtual bool LongTimeAvailable
        {
            get
            {
                return LorraTix.CGraphElement.PresentAndAvailable(this.LongTimeElement);
            }
            set
            {
                this.longTimeAvailable = value;
                if (this.LongTimeElement != null)
                {
                    this.LongTimeElement.Available = value;
                }
            }
        }

        /// <summary>
        /// Forwards both ways to the abstract LongTimeBandName, so the subclass decides how names
        /// map to bands.
        /// </summary>
        [Editable]
        public string LTBandName
        {
            get
            {
                return this.LongTimeBandName;
            }
            set
            {
                this.LongTimeBandName = value;
            }
        }

        /// <summary>
        /// Returns UnknownValue when there is no long-time element. The setter applies a value only
        /// in continuous mode, then recomputes the data points and raises the value and name events
        /// in that order.
        /// </summary>
        [Editable()]
        public virtual float LTPickup
        {
            get
            {
                if (this.LongTimeElement != null)
                {
                    return this.LongTimeElement.GetPickupMultiple();
                }
                return LorraTix.CGraphElement.UnknownValue;
            }
            set
            {
                if (this.LongTimeElement != null)
                {
                    if (!this.LongTimeElement.DiscreteSelection)
                    {
                        this.LongTimeElement.SetPickupMultiple(value);
                        this.CalculateDataPoints(this.StdOffset, true);
                        this.RaisePropertyValueChangedEvent("LTPickup", this.LTPickup); this.RaisePropertyValueChangedEvent("LTPickupName", this.LTPickupName);
                    }
                }
            }
        }

        /// <summary>
        /// The amps counterpart of LTPickup. Its setter calls SetPickupAmps but does not recompute
        /// data points or raise events here.
        /// </summary>
        [Editable()]
        public virtual float LTPickupLib
        {
            get
            {
                if (this.LongTimeElement != null)
                {
                    return this.LongTimeElement.PickupInAmps();
                }
                return LorraTix.CGraphElement.UnknownValue;
            }
            set
            {
                if (this.LongTimeElement != null)
                {
                    if (!this.LongTimeElement.DiscreteSelection)
                    {
                        this.LongTimeElement.SetPickupAmps(value);
                    }
                }
            }
        }

        /// <summary>
        /// Uses StorePickupAmps rather than the SetPickupAmps that the LTPickupLib setter uses. It
        /// does nothing in discrete mode or when the element is null.
        /// </summary>
        internal void UpdateLongTimePickupLib(float value)
        {
            if (this.LongTimeElement != null)
            {
                if (!this.LongTimeElement.DiscreteSelection)
                {
                    this.LongTimeElement.StorePickupAmps(value);
                }
            }
        }

        [Editable()]
        public virtual float STPickupLib
        {
            get
            {
                if (this.ShortTimeElement != null)
                {
                    return this.ShortTimeElement.PickupInAmps();
                }
                return LorraTix.CGraphElement.UnknownValue;
            }
            set
            {
                if (this.ShortTimeElement != null)
                {
                    if (!this.ShortTimeElement.DiscreteSelection)
                    {
                        this.ShortTimeElement.SetPickupAmps(value);
                    }
                }
            }
        }

        internal void UpdateShortTimePickupLib(float value)
        {
            if (this.ShortTimeElement != null)
            {
                if (!this.ShortTimeElement.DiscreteSelection)
                {
                    this.ShortTimeElement.StorePickupAmps(value);
                }
            }
        }

        /// <summary>
        /// Same pattern as LTPickupLib, applied to the instantaneous pickup element.
        /// </summary>
        [Editable()]
        public virtual float InstPickupLib
        {
            get
            {
                if (this.InstantaneousElement != null)
                {
                    return this.InstantaneousElement.PickupInAmps();
                }
                return LorraTix.CGraphElement.UnknownValue;
            }
            set
            {
                if (this.InstantaneousElement != null)
                {
                    if (!this.InstantaneousElement.DiscreteSelection)
                    {
                        this.InstantaneousElement.SetPickupAmps(value);
                    }
                }
            }
        }

        internal void UpdateInstPickupLib(float value)
        {
            if (this.InstantaneousElement != null)
            {
                if (!this.InstantaneousElement.DiscreteSelection)
                {
                    this.InstantaneousElement.StorePickupAmps(value);
                }
            }
        }

        /// <summary>
        /// Reads and writes the same ShortTimeElement as STPickupLib, so the two properties always
        /// report the same amps.
        /// </summary>
        [Editable()]
        public virtual float GrdPickupLib
        {
            get
            {
                if (this.ShortTimeElement != null)
                {
                    return this.ShortTimeElement.PickupInAmps();
                }

                return LorraTix.CGraphElement.UnknownValue;
            }
            set
            {
                if (this.ShortTimeElement != null)
                {
                    if (!this.ShortTimeElement.DiscreteSelection)
                    {
                        this.ShortTimeElement.SetPickupAmps(value);
                    }
                }
            }
        }

        internal void UpdateGroundPickupLib(float value)
        {
            if (this.ShortTimeElement != null)
            {
                if (!this.ShortTimeElement.DiscreteSelection)
                {
                    this.ShortTimeElement.StorePickupAmps(value);
                }
            }
        }

        /// <summary>
        /// Stores a multiple and raises only the "LTPickup" event. Nothing is recomputed here.
        /// </summary>
        internal void UpdateLongTimePickup(float value)
        {
            if (this.LongTimeElement != null)
            {
                if (!this.LongTimeElement.DiscreteSelection)
                {
                    this.LongTimeElement.StorePickupMultiple(value);
                    this.RaisePropertyValueChangedEvent("LTPickup", this.LTPickup);
                }
            }
        }

        /// <summary>
        /// The getter returns an empty string without an element, the selected name in discrete
        /// mode, and formatted displayed amps otherwise. The setter acts only in discrete mode,
        /// where it selects by name, recomputes the data points and raises both events.
        /// </summary>
        [Editable()]
        public virtual string LTPickupName
        {
            get
            {
                if (this.LongTimeElement != null)
                {
                    if (this.LongTimeElement.DiscreteSelection)
                    {
                        return ((di)this.LongTimeElement).GetSelectedName();
                    }
                    return ValueFormatter.b(this.LongTimeElement.DisplayedAmps(this.LongTimeElement.GetPickupMultiple(), ((di)this.LongTimeElement).CurrentMultiplierKind())).ToString();
                }
                return "";
            }
            set
            {
                if (this.LongTimeElement != null)
                {
                    if (this.LongTimeElement.DiscreteSelection)
                    {
                        this.LongTimeElement.SelectPickupByName(value);
                        this.CalculateDataPoints(this.StdOffset, true);
                        this.RaisePropertyValueChangedEvent("LTPickup", this.LTPickup); this.RaisePropertyValueChangedEvent("LTPickupName", this.LTPickupName);
                    }
                }
            }
        }

        /// <summary>
        /// Works from the points and figure counts cached by the last UpdatePath. It returns
        /// PointF.Empty when none are cached.
        /// </summary>
        internal override PointF NiceIntercept(PointF ptLineStart)
        {
            if (this.NiceInterceptPoints != null && 0 < this.NiceInterceptPoints.Length)
            {
                return LorraTix.CGraphElement.NiceIntercept(ptLineStart, this.NiceInterceptPoints, this.PathPointCounts);
            }

            return PointF.Empty;
        }

        /// <summary>
        /// When neither this element nor any child is selected, the base fill is used. When either
        /// is selected, the outline is filled, then the sub-element paths are filled and outlined,
        /// then each child fills itself in turn.
        /// </summary>
        internal override void OnPaintFill(System.Drawing.Size ptOffset, System.Drawing.Graphics g)
        {
            if (this.Selected || this.SelectedElement != null)
            {
                if (this.bandPath.PointCount > 0)
                {
                    // Unlike OnPaint, this fill of the outline is not skipped during a
                    // presentation.
                    g.FillPath(this.m_FillBrush, this.bandPath);
                }
                if (this.subElementPath.PointCount > 0)
                {
                    // During a presentation, the fill is skipped and only the outline is drawn.
                    if (!Graph.IsDuringPresentation())
                    {
                        g.FillPath(this.m_FillBrush, this.subElementPath);
                    }
                    g.DrawPath(this.m_LinePen, this.subElementPath);
                }
                foreach (LorraTix.CGraphElement child in this.Elements)
                {
                    child.OnPaintFill(ptOffset, g);
                }
            }
            else
            {
                base.OnPaintFill(ptOffset, g);
            }
        }

        /// <summary>
        /// Starts from an empty region and unions into it. The outline is added only when it has
        /// points and the element is not transparent, and each child's region is always added. The
        /// caller receives a new Region object.
        /// </summary>
        internal override System.Drawing.Region GetRegionToExclude()
        {
            System.Drawing.Region region = new System.Drawing.Region();

            region.MakeEmpty();
            if (this.Selected || this.SelectedElement != null)
            {
                if (this.bandPath.PointCount > 0 && !this.IsTransparent())
                {
                    region.Union(this.bandPath);
                }
                foreach (LorraTix.CGraphElement child in this.Elements)
                {
                    region.Union(child.GetRegionToExclude());
                }
            }
            else
            {
                region.Union(base.GetRegionToExclude());
            }

            return region;
        }

        /// <summary>
        /// While selected, base painting runs first. Then the outline and the sub-element paths are
        /// each filled (except during a presentation) and outlined, and the children paint last, so
        /// they appear on top.
        /// </summary>
        public override void OnPaint(System.Drawing.Size ptOffset, System.Drawing.Graphics g)
        {
            if (this.Selected || this.SelectedElement != null)
            {
                this.BaseOnPaint(ptOffset, g);
                if (this.bandPath.PointCount > 0)
                {
                    if (!Graph.IsDuringPresentation())
                    {
                        g.FillPath(this.m_FillBrush, this.bandPath);
                    }
                    g.DrawPath(this.m_LinePen, this.bandPath);
                }
                if (this.subElementPath.PointCount > 0)
                {
                    if (!Graph.IsDuringPresentation())
                    {
                        g.FillPath(this.m_FillBrush, this.subElementPath);
                    }
                    g.DrawPath(this.m_LinePen, this.subElementPath);
                }
                foreach (LorraTix.CGraphElement child in this.Elements)
                {
                    child.OnPaint(ptOffset, g);
                }
            }
            else
            {
                base.OnPaint(ptOffset, g);
            }
        }

        /// <summary>
        /// Passes the equations and range to the sloped band and turns off the horizontal band. The
        /// tag comes from the range label. When there is no band or no range, the tag stays empty,
        /// and the STBandTag setter then falls back to the localized default.
        /// </summary>
        public virtual void SetShortTimeEquations(CurveEquation MinEquation, CurveEquation MaxEquation, ParameterRange Range)
        {
            string tag = string.Empty;

            if (this.ShortTimeBandElement != null)
            {
                this.ShortTimeBandElement.SetTripLimits(MinEquation, MaxEquation, Range);
                this.HorizontalBandElement.Enabled = false;
                if (Range != null)
                {
                    tag = Range.GetLabel();
                }
            }
            this.STBandTag = tag;
        }

        /// <summary>
        /// The setter enables or disables the instantaneous pickup and its band together. It does
        /// nothing when the pickup is null.
        /// </summary>
        internal virtual bool ShowInstantaneous
        {
            get
            {
                return LorraTix.CGraphElement.AvailableAndEnabled(this.InstantaneousElement);
            }
            set
            {
                if (this.InstantaneousElement != null)
                {
                    this.InstantaneousElement.Enabled = value;
                    this.InstantaneousBandElement.Enabled = value;
                }
            }
        }

        internal virtual bool ShowLongTime
        {
            get
            {
                return LorraTix.CGraphElement.AvailableAndEnabled(this.LongTimeElement);
            }
            set
            {
                if (this.LongTimeElement != null)
                {
                    this.LongTimeElement.Enabled = value;
                }
            }
        }

        /// <summary>
        /// The setter switches the pickup, the sloped band and the horizontal band together. It
        /// then assigns ShortTimeI2tState to itself, which reruns that setter's checks so that the
        /// sloped band's Enabled state follows the new visibility and the I2t events are raised.
        /// </summary>
        internal virtual bool ShowShortTime
        {
            get
            {
                return LorraTix.CGraphElement.AvailableAndEnabled(this.ShortTimeElement);
            }
            set
            {
                if (this.ShortTimeElement != null)
                {
                    this.ShortTimeElement.Enabled = value;
                    this.ShortTimeBandElement.Enabled = value;
                    this.HorizontalBandElement.Enabled = value;
                }
                this.ShortTimeI2tState = this.ShortTimeI2tState;
            }
        }

        /// <summary>
        /// Another name for LTPickup. It gives UnknownValue and ignores writes in the same cases
        /// LTPickup does.
        /// </summary>
        [Editable()]
        public float Pickup
        {
            get
            {
                return this.LTPickup;
            }
            set
            {
                this.LTPickup = value;
            }
        }

        public string GetPickupSuffix()
        {
            return string.Empty;
        }

        public string GetBandSuffix()
        {
            return string.Empty;
        }

        /// <summary>
        /// Reads and writes the curveScaleFactor field directly, with no recompute or event.
        /// </summary>
        public override float ScaleFactor
        {
            get
            {
                return this.curveScaleFactor;
            }
            set
            {
                this.curveScaleFactor = value;
            }
        }

        /// <summary>
        /// Passes the multiplier, value and both lists straight to the instantaneous band.
        /// </summary>
        public void ConfigureInstantaneousBand(LorraTix.MultiplierEnum multiplier, float value, ArrayList names, ArrayList values)
        {
            this.InstantaneousBandElement.SetLibraryBands(multiplier, value, names, values);
        }

        /// <summary>
        /// The parsed multiplier is applied to the pickup and its band only when its integer value
        /// is below 9. Any other result leaves both unchanged.
        /// </summary>
        public void SetInstantaneousMultiplier(string text)
        {
            LorraTix.MultiplierEnum multiplier = base.ParseLibraryMultiplier(text);
            if ((int)multiplier < 9)
            {
                ((dc)this.InstantaneousElement).AssignMultiplierKind(multiplier);
                ((dc)this.InstantaneousBandElement).AssignMultiplierKind(multiplier);
            }
        }

        /// <summary>
        /// When relative is true, both short-time bands take the STPickup multiplier. When it is
        /// false, they copy the pickup's current kind unless that kind is InstPickup, in which case
        /// they keep the kind they have. SetTripEnabled receives the flag in both cases.
        /// </summary>
        public void SetShortTimeBandRelativeToPickup(bool relative)
        {
            if (relative)
            {
                ((dc)this.ShortTimeBandElement).AssignMultiplierKind(LorraTix.MultiplierEnum.STPickup);
                ((dc)this.HorizontalBandElement).AssignMultiplierKind(LorraTix.MultiplierEnum.STPickup);
            }
            else if (((dc)this.ShortTimeElement).CurrentMultiplierKind() != LorraTix.MultiplierEnum.InstPickup)
            {
                ((dc)this.ShortTimeBandElement).AssignMultiplierKind(((dc)this.ShortTimeElement).CurrentMultiplierKind());
                ((dc)this.HorizontalBandElement).AssignMultiplierKind(((dc)this.ShortTimeElement).CurrentMultiplierKind());
            }
            this.ShortTimeBandElement.SetTripEnabled(relative);
        }

        public void SetShortTimeMultiplier(string text)
        {
            LorraTix.MultiplierEnum multiplier = base.ParseLibraryMultiplier(text);
            // A multiplier is accepted when its integer value is below 8 or when it is InstPickup;
            // anything else changes nothing.
            if ((int)multiplier < 8 || multiplier == LorraTix.MultiplierEnum.InstPickup)
            {
                ((dc)this.ShortTimeElement).AssignMultiplierKind(multiplier);
                // The pickup keeps InstPickup, but the two bands receive RatingPlug in its place.
                // For example, text that parses to InstPickup leaves the pickup on InstPickup and
                // both bands on RatingPlug.
                if (multiplier == LorraTix.MultiplierEnum.InstPickup)
                {
                    multiplier = LorraTix.MultiplierEnum.RatingPlug;
                }
                ((dc)this.ShortTimeBandElement).AssignMultiplierKind(multiplier);
                ((dc)this.HorizontalBandElement).AssignMultiplierKind(multiplier);
            }
        }

        /// <summary>
        /// Passes the minimum and maximum straight to the sloped band.
        /// </summary>
        public void SetShortTimeBandRange(float minimum, float maximum)
        {
            this.ShortTimeBandElement.SetMinMax(minimum, maximum);
        }

        /// <summary>
        /// The list is copied into a typed array and passed to the matching property setter, and
        /// the other SetValid methods below follow the same pattern. A null list changes nothing,
        /// and an empty list passes a zero-length array. ArrayList.CopyTo throws
        /// InvalidCastException if an item is not of the array's element type.
        /// </summary>
        public void SetValidShortTimePickupValues(ArrayList Values)
        {
            if (Values != null)
            {
                IFloatSetting[] ValueArr = new IFloatSetting[Values.Count];

                Values.CopyTo(ValueArr);
                this.ValidShortTimePickupValues = ValueArr;
            }
        }

        public virtual void SetValidShortTimeBandValues(ArrayList Values)
        {
            if (Values != null)
            {
                IPointNominalSetting[] ValueArr = new IPointNominalSetting[Values.Count];

                Values.CopyTo(ValueArr);
                this.ValidShortTimeBandValues = ValueArr;
            }
        }

        public virtual void SetValidShortTimeHorizontalBandValues(ArrayList Values)
        {
            if (Values != null)
            {
                IFloatSetting[] ValueArr = new IFloatSetting[Values.Count];

                Values.CopyTo(ValueArr);
                this.ValidShortTimeHorizontalBandValues = ValueArr;
            }
        }

        public void SetValidInstantaneousPickupValues(ArrayList Values)
        {
            if (Values != null)
            {
                IFloatSetting[] ValueArr = new IFloatSetting[Values.Count];

                Values.CopyTo(ValueArr);
                this.ValidInstantaneousPickupValues = ValueArr;
            }
        }

        public virtual void SetValidInstantaneousBandValues(ArrayList Values)
        {
            if (Values != null)
            {
                IFloatSetting[] ValueArr = new IFloatSetting[Values.Count];

                Values.CopyTo(ValueArr);
                this.ValidInstantaneousBandValues = ValueArr;
            }
        }

        /// <summary>
        /// Integers that are not defined members of the enum are ignored. The state is set on the
        /// sloped band only; this.shortTimeI2tState is not changed here.
        /// </summary>
        public void SetShortTimeI2tByIndex(int index)
        {
            if (System.Enum.IsDefined(typeof(LorraTix.SSTShortTimeI2tEnum), index))
            {
                this.ShortTimeBandElement.SetI2tState((LorraTix.SSTShortTimeI2tEnum)index);
            }
        }

        /// <summary>
        /// The requested value is stored first and then adjusted when the band uses discrete
        /// selection. IN becomes OUT if the sloped band reports I2t as not active. OUT becomes IN
        /// if a() on the horizontal band returns false, or if the sloped band is in IN and active.
        /// For example, in discrete mode a request for IN with an inactive band stores OUT.
        /// </summary>
        [Editable()]
        public virtual LorraTix.SSTShortTimeI2tEnum ShortTimeI2tState
        {
            get
            {
                return this.shortTimeI2tState;
            }
            set
            {
                this.shortTimeI2tState = value;
                if (this.IsShortTimeBandDiscrete())
                {
                    if (value == LorraTix.SSTShortTimeI2tEnum.IN)
                    {
                        if (!this.ShortTimeBandElement.IsShortTimeI2tActive())
                        {
                            this.shortTimeI2tState = LorraTix.SSTShortTimeI2tEnum.OUT;
                        }
                    }
                    else if (value == LorraTix.SSTShortTimeI2tEnum.OUT)
                    {
                        if (!this.HorizontalBandElement.a() || (this.ShortTimeBandElement.GetI2tState() == LorraTix.SSTShortTimeI2tEnum.IN && this.ShortTimeBandElement.IsShortTimeI2tActive()))
                        {
                            this.shortTimeI2tState = LorraTix.SSTShortTimeI2tEnum.IN;
                        }
                    }
                }
                // In IN state the sloped band follows ShowShortTime. In any other state it is
                // disabled when it has no adjustable values, and otherwise its Enabled state is
                // left as it is.
                if (this.shortTimeI2tState == LorraTix.SSTShortTimeI2tEnum.IN)
                {
                    this.ShortTimeBandElement.Enabled = this.ShowShortTime;
                }
                else if (!((TripBandElement)this.ShortTimeBandElement).HasAdjustableValues)
                {
                    this.ShortTimeBandElement.Enabled = false;
                }
                this.RaisePropertyValueChangedEvent("I2t", this.I2tDisplay); this.RaisePropertyValueChangedEvent("ShortTimeI2tState", this.ShortTimeI2tState);
            }
        }

        /// <summary>
        /// Applies a value only in continuous mode. The band limits are set from the new pickup
        /// before CalculateDataPoints runs, so the recomputed points already use those limits.
        /// </summary>
        public virtual float STPickup
        {
            get
            {
                return this.ShortTimeElement.GetPickupMultiple();
            }
            set
            {
                if (!this.ShortTimeElement.DiscreteSelection)
                {
                    this.ShortTimeElement.SetPickupMultiple(value);
                    this.ShortTimeBandElement.SetLimitsValue(this.ShortTimeElement.GetPickupMultiple());
                    this.CalculateDataPoints(this.StdOffset, true);
                    this.RaisePropertyValueChangedEvent("STPickup", this.STPickup); this.RaisePropertyValueChangedEvent("STPickupName", this.STPickupName);
                }
            }
        }

        /// <summary>
        /// Unlike the setter, this stores without recomputing data points. It still refreshes the
        /// band limits from the current pickup, even in discrete mode, where the stored multiple is
        /// not changed.
        /// </summary>
        internal void UpdateShortTimePickup(float value)
        {
            if (!this.ShortTimeElement.DiscreteSelection)
            {
                this.ShortTimeElement.StorePickupMultiple(value);
                this.RaisePropertyValueChangedEvent("STPickup", this.STPickup);
            }
            this.ShortTimeBandElement.SetLimitsValue(this.ShortTimeElement.GetPickupMultiple());
        }

        /// <summary>
        /// The setter acts only in discrete mode and follows the same order as the STPickup setter:
        /// select, refresh the band limits, recompute, raise both events. The getter returns an
        /// empty string when the element is not present and available.
        /// </summary>
        [Editable()]
        public virtual string STPickupName
        {
            set
            {
                if (this.ShortTimeElement.DiscreteSelection)
                {
                    this.ShortTimeElement.SelectPickupByName(value);
                    this.ShortTimeBandElement.SetLimitsValue(this.ShortTimeElement.GetPickupMultiple());
                    this.CalculateDataPoints(this.StdOffset, true);
                    this.RaisePropertyValueChangedEvent("STPickup", this.STPickup); this.RaisePropertyValueChangedEvent("STPickupName", this.STPickupName);
                }
            }
            get
            {
                if (LorraTix.CGraphElement.PresentAndAvailable(this.ShortTimeElement))
                {
                    if (this.ShortTimeElement.DiscreteSelection)
                    {
                        return ((di)this.ShortTimeElement).GetSelectedName();
                    }
                    return ValueFormatter.b(this.ShortTimeElement.DisplayedAmps(this.ShortTimeElement.GetPickupMultiple(), ((di)this.ShortTimeElement).CurrentMultiplierKind())).ToString();
                }
                return "";
            }
        }

        [Editable()]
        public virtual string STPickupTag
        {
            get
            {
                return this.stPickupTag;
            }
            set
            {
                this.stPickupTag = value;
                if (value.Length == 0)
                {
                    this.stPickupTag = ResourceText.GetText("LordelinGr_ST_Pickup");
                }
            }
        }

        internal SimpleSizedElement GetShortTimeElement()
        {
            return this.ShortTimeElement;
        }

        /// <summary>
        /// The setter writes the sloped band's nominal value only in continuous mode, then
        /// recomputes and raises events under the combined names "STBand" and "STBandName".
        /// </summary>
        public virtual float ShortTimeBand
        {
            set
            {
                if (this.ShortTimeBandElement.ContinuousSelection)
                {
                    this.ShortTimeBandElement.BandNominal = value;
                    this.CalculateDataPoints(this.StdOffset, true);
                    this.RaisePropertyValueChangedEvent("STBand", this.STBand); this.RaisePropertyValueChangedEvent("STBandName", this.STBandName);
                }
            }
            get
            {
                return this.ShortTimeBandElement.BandNominal;
            }
        }

        /// <summary>
        /// Applies the value to both the sloped band and the horizontal band so the two stay in
        /// step. It raises no event and does not recompute.
        /// </summary>
        internal void UpdateShortTimeBand(float value)
        {
            if (this.ShortTimeBandElement.ContinuousSelection)
            {
                this.ShortTimeBandElement.ApplyValue(value);
                this.HorizontalBandElement.SetContinuousBandValue(value);
            }
        }

        /// <summary>
        /// The setter acts only when the sloped band is not continuous. It selects the name on both
        /// bands, then reruns the ShortTimeI2tState setter, because the new band can change whether
        /// I2t is active, and only after that recomputes and raises events. The getter returns an
        /// empty string unless the sloped band is present and enabled.
        /// </summary>
        public virtual string ShortTimeBandName
        {
            set
            {
                if (!this.ShortTimeBandElement.ContinuousSelection)
                {
                    this.ShortTimeBandElement.BandName = value;
                    this.HorizontalBandElement.SelectBandByName(value);
                    this.ShortTimeI2tState = this.ShortTimeI2tState;
                    this.CalculateDataPoints(this.StdOffset, true);
                    this.RaisePropertyValueChangedEvent("STBand", this.STBand); this.RaisePropertyValueChangedEvent("STBandName", this.STBandName);
                }
            }
            get
            {
                if (LorraTix.CGraphElement.PresentAndEnabled(this.ShortTimeBandElement))
                {
                    return this.ShortTimeBandElement.BandName;
                }
                return "";
            }
        }

        /// <summary>
        /// The setter stores the flag and, when the pickup exists, passes it to the pickup and both
        /// bands.
        /// </summary>
        [Editable()]
        public virtual bool ShortTimeAvailable
        {
            get
            {
                return this.shortTimeAvailable;
            }
            set
            {
                this.shortTimeAvailable = value;
                if (this.ShortTimeElement != null)
                {
                    this.ShortTimeElement.Available = value;
                    this.ShortTimeBandElement.Available = value;
                    this.HorizontalBandElement.Available = value;
                }
            }
        }

        /// <summary>
        /// Routes reads and writes to the horizontal band whenever it is present and available, and
        /// to the sloped band otherwise. STBandName below routes its names the same way.
        /// </summary>
        [PropertyFlag()]
        public float STBand
        {
            get
            {
                if (LorraTix.CGraphElement.PresentAndAvailable(this.HorizontalBandElement))
                {
                    return this.ShortTimeHorizontalBand;
                }
                return this.ShortTimeBand;
            }
            set
            {
                if (LorraTix.CGraphElement.PresentAndAvailable(this.HorizontalBandElement))
                {
                    this.ShortTimeHorizontalBand = value;
                }
                else
                {
                    this.ShortTimeBand = value;
                }
            }
        }

        [Editable()]
        public string STBandCurveName
        {
            get
            {
                return this.stBandCurveName;
            }
            set
            {
                this.stBandCurveName = value;
            }
        }

        [Editable()]
        public string STBandCurveTag
        {
            get
            {
                return this.stBandCurveTag;
            }
            set
            {
                this.stBandCurveTag = value;
                if (value.Length == 0)
                {
                    this.stBandCurveTag = ResourceText.GetText("LordelinGr_ST_Curve");
                }
            }
        }

        [Editable()]
        public string STBandName
        {
            get
            {
                if (LorraTix.CGraphElement.PresentAndAvailable(this.HorizontalBandElement))
                {
                    return this.ShortTimeHorizontalBandName;
                }
                return this.ShortTimeBandName;
            }
            set
            {
                if (LorraTix.CGraphElement.PresentAndAvailable(this.HorizontalBandElement))
                {
                    this.ShortTimeHorizontalBandName = value;
                }
                else
                {
                    this.ShortTimeBandName = value;
                }
            }
        }

        [Editable()]
        public virtual string STBandTag
        {
            get
            {
                return this.stBandTag;
            }
            set
            {
                this.stBandTag = value;
                if (value.Length == 0)
                {
                    this.stBandTag = ResourceText.GetText("LordelinGr_ST_Band");
                }
            }
        }

        internal bool IsShortTimeAdjustable()
        {
            return this.ShortTimeBandElement.IsElementAdjustable;
        }

        /// <summary>
        /// Returns an empty string for Undefined; any other kind indexes FaultTypeNames by its
        /// integer value.
        /// </summary>
        internal string GetFaultTypeName()
        {
            if (this.TripFaultKind != LorraTix.CoordinationFaultEnum.Undefined)
            {
                return FaultTypeNames[((int)this.TripFaultKind)];
            }

            return string.Empty;
        }

        /// <summary>
        /// True only when the sloped band exists and is being drawn as a slope.
        /// </summary>
        public bool HasShortTimeElement()
        {
            return this.ShortTimeBandElement != null && this.ShortTimeBandElement.IsSlopedBandDrawn();
        }

        /// <summary>
        /// The setter writes the horizontal band's nominal value only in continuous mode, then
        /// recomputes and raises the combined STBand events.
        /// </summary>
        [Editable()]
        public virtual float ShortTimeHorizontalBand
        {
            set
            {
                if (this.HorizontalBandElement.ContinuousSelection)
                {
                    this.HorizontalBandElement.BandNominal = value;
                    this.CalculateDataPoints(this.StdOffset, true);
                    this.RaisePropertyValueChangedEvent("STBand", this.STBand); this.RaisePropertyValueChangedEvent("STBandName", this.STBandName);
                }
            }
            get
            {
                return this.HorizontalBandElement.BandNominal;
            }
        }

        /// <summary>
        /// Stores a continuous value on the horizontal band only, with no recompute or event.
        /// </summary>
        internal void UpdateShortTimeHorizontalBand(float value)
        {
            if (this.HorizontalBandElement.ContinuousSelection)
            {
                this.HorizontalBandElement.SetContinuousBandValue(value);
            }
        }

        /// <summary>
        /// The setter writes the same name to both bands, but only when the horizontal band is not
        /// continuous; after that it follows the ShortTimeBandName setter. The getter checks
        /// Enabled, not Available, and returns an empty string when the horizontal band is
        /// disabled.
        /// </summary>
        public virtual string ShortTimeHorizontalBandName
        {
            set
            {
                if (!this.HorizontalBandElement.ContinuousSelection)
                {
                    this.ShortTimeBandElement.BandName = value; this.HorizontalBandElement.SelectBandByName(value);
                    this.ShortTimeI2tState = this.ShortTimeI2tState;
                    this.CalculateDataPoints(this.StdOffset, true);
                    this.RaisePropertyValueChangedEvent("STBand", this.STBand); this.RaisePropertyValueChangedEvent("STBandName", this.STBandName);
                }
            }
            get
            {
                if (this.HorizontalBandElement.Enabled)
                {
                    return this.HorizontalBandElement.BandName;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets the inner and outer offsets of the short-time group, in the same way
        /// SetInstantaneousRange sets the instantaneous group.
        /// </summary>
        public void SetShortTimeRange(float minimum, float maximum)
        {
            this.ShortTimeBandGroup.SetInnerOffset(minimum);
            this.ShortTimeBandGroup.SetOuterOffset(maximum);
        }

        /// <summary>
        /// Both branches offer the same valid values and the same handle function. Discrete mode
        /// passes the name getter and setter; continuous mode passes the numeric ones.
        /// StartSelectLongTimePickup and StartSelectInstantaneousPickup follow the same pattern.
        /// </summary>
        internal void StartSelectShortTimePickup()
        {
            if (this.ShortTimeElement.DiscreteSelection)
            {
                this.SetNamedSelections(((di)this.ShortTimeElement).GetValidValues(), this.ShortTimeElement, new GraphElementValueGetter(ProtectionCoordinationElement.GetSTPickupName), new GraphElementValueSetter(ProtectionCoordinationElement.SetSTPickupName), new GraphElementClickHandler(ProtectionCoordinationElement.GetSTPickupHandle));
            }
            else
            {
                this.SetNamedSelections(((di)this.ShortTimeElement).GetValidValues(), this.ShortTimeElement, new GraphElementValueGetter(ProtectionCoordinationElement.GetSTPickup), new GraphElementValueSetter(ProtectionCoordinationElement.SetSTPickup), new GraphElementClickHandler(ProtectionCoordinationElement.GetSTPickupHandle));
            }
        }

        internal void StartSelectLongTimePickup()
        {
            if (this.LongTimeElement.DiscreteSelection)
            {
                this.SetNamedSelections(((di)this.LongTimeElement).GetValidValues(), this.LongTimeElement, new GraphElementValueGetter(ProtectionCoordinationElement.GetLTPickupName), new GraphElementValueSetter(ProtectionCoordinationElement.SetLTPickupName), new GraphElementClickHandler(ProtectionCoordinationElement.GetLTPickupHandle));
            }
            else
            {
                this.SetNamedSelections(((di)this.LongTimeElement).GetValidValues(), this.LongTimeElement, new GraphElementValueGetter(ProtectionCoordinationElement.GetLTPickup), new GraphElementValueSetter(ProtectionCoordinationElement.SetLTPickup), new GraphElementClickHandler(ProtectionCoordinationElement.GetLTPickupHandle));
            }
        }

        /// <summary>
        /// There are four cases. An adjustable band uses SetDiscreteSelection with the owning trip,
        /// editing values in continuous mode and names otherwise. A non-adjustable discrete band
        /// uses point selections by name. A non-adjustable continuous band with I2t IN hands
        /// selection to the horizontal band. Otherwise point selections edit the sloped band's
        /// value.
        /// </summary>
        internal void StartSelectShortTimeBand()
        {
            if (((TripBandElement)this.ShortTimeBandElement).HasAdjustableValues)
            {
                if (this.ShortTimeBandElement.ContinuousSelection)
                {
                    this.SetDiscreteSelection((IDiscreteSetting)((TripBandElement)this.ShortTimeBandElement).GetOwningTrip(), this.ShortTimeBandElement, new GraphElementValueGetter(ProtectionCoordinationElement.GetShortTimeBand), new GraphElementValueSetter(ProtectionCoordinationElement.SetShortTimeBand), new GraphElementClickHandler(ProtectionCoordinationElement.GetShortTimeBandHandle));
                }
                else
                {
                    this.SetDiscreteSelection((IDiscreteSetting)((TripBandElement)this.ShortTimeBandElement).GetOwningTrip(), this.ShortTimeBandElement, new GraphElementValueGetter(ProtectionCoordinationElement.GetShortTimeBandName), new GraphElementValueSetter(ProtectionCoordinationElement.SetShortTimeBandName), new GraphElementClickHandler(ProtectionCoordinationElement.GetShortTimeBandHandle));
                }
            }
            else if (!this.ShortTimeBandElement.ContinuousSelection)
            {
                this.SetPointSelections(this.ShortTimeBandElement.Bands, this.ShortTimeBandElement, new GraphElementValueGetter(ProtectionCoordinationElement.GetShortTimeBandName), new GraphElementValueSetter(ProtectionCoordinationElement.SetShortTimeBandName), new GraphElementClickHandler(ProtectionCoordinationElement.GetShortTimeBandHandle));
            }
            else if (this.ShortTimeI2tState == LorraTix.SSTShortTimeI2tEnum.IN)
            {
                this.SetNamedSelections(this.HorizontalBandElement.GetValidValues(), this.HorizontalBandElement, new GraphElementValueGetter(ProtectionCoordinationElement.GetShortTimeHorizontalBand), new GraphElementValueSetter(ProtectionCoordinationElement.SetShortTimeHorizontalBand), new GraphElementClickHandler(ProtectionCoordinationElement.GetShortTimeHorizontalBandHandle));
            }
            else
            {
                this.SetPointSelections(this.ShortTimeBandElement.Bands, this.ShortTimeBandElement, new GraphElementValueGetter(ProtectionCoordinationElement.GetShortTimeBand), new GraphElementValueSetter(ProtectionCoordinationElement.SetShortTimeBand), new GraphElementClickHandler(ProtectionCoordinationElement.GetShortTimeBandHandle));
            }
        }

        /// <summary>
        /// Continuous mode edits the numeric horizontal band value. Otherwise names are edited, and
        /// the name getter used here can return the sloped band's name when the horizontal band is
        /// unavailable.
        /// </summary>
        internal void StartSelectShortTimeHorizontalBand()
        {
            if (this.HorizontalBandElement.ContinuousSelection)
            {
                this.SetNamedSelections(this.HorizontalBandElement.GetValidValues(), this.HorizontalBandElement, new GraphElementValueGetter(ProtectionCoordinationElement.GetShortTimeHorizontalBand), new GraphElementValueSetter(ProtectionCoordinationElement.SetShortTimeHorizontalBand), new GraphElementClickHandler(ProtectionCoordinationElement.GetShortTimeHorizontalBandHandle));
            }
            else
            {
                this.SetNamedSelections(this.HorizontalBandElement.GetValidValues(), this.HorizontalBandElement, new GraphElementValueGetter(ProtectionCoordinationElement.GetShortTimeBandName), new GraphElementValueSetter(ProtectionCoordinationElement.SetShortTimeHorizontalBandName), new GraphElementClickHandler(ProtectionCoordinationElement.GetShortTimeHorizontalBandHandle));
            }
        }

        internal virtual void StartSelectInstantaneousPickup()
        {
            if (this.InstantaneousElement.DiscreteSelection)
            {
                this.SetNamedSelections(((di)this.InstantaneousElement).GetValidValues(), this.InstantaneousElement, new GraphElementValueGetter(ProtectionCoordinationElement.GetInstantaneousPickupName), new GraphElementValueSetter(ProtectionCoordinationElement.SetInstantaneousPickupName), new GraphElementClickHandler(ProtectionCoordinationElement.GetInstantaneousPickupHandle));
            }
            else
            {
                this.SetNamedSelections(((di)this.InstantaneousElement).GetValidValues(), this.InstantaneousElement, new GraphElementValueGetter(ProtectionCoordinationElement.GetInstantaneousPickup), new GraphElementValueSetter(ProtectionCoordinationElement.SetInstantaneousPickup), new GraphElementClickHandler(ProtectionCoordinationElement.GetInstantaneousPickupHandle));
            }
        }

        /// <summary>
        /// Rebuilds every cached path. When bDescend is true, both curves refresh their own paths
        /// first. Each curve is then split at its path markers into flattened segments, and the
        /// first curve's segments are reversed so that a second-curve segment followed by its
        /// reversed partner traces a closed loop. The method then stores the intercept data, copies
        /// the outline into bandPath, rebuilds subElementPath from the children and ends with
        /// UpdateSelectPath.
        /// </summary>
        internal override void UpdatePath(System.Drawing.Size ptOffset, bool bDescend)
        {
            this.m_Path.Reset();
            this.bandPath.Reset();
            if (bDescend)
            {
                this.FirstCurve.UpdatePath(ptOffset, bDescend);
                this.SecondCurve.UpdatePath(ptOffset, bDescend);
            }
            ArrayList firstSegments = new ArrayList();
            ArrayList secondSegments = new ArrayList();

            if (this.SecondCurve.Path.PointCount > 0)
            {
                GraphicsPathIterator iterator = new GraphicsPathIterator(this.SecondCurve.Path);
                int count = 0;

                do
                {
                    GraphicsPath segment = new GraphicsPath();
                    // NextMarker copies the next marker-delimited run of points into the new path
                    // and returns its point count. It returns 0 when no runs remain, which ends
                    // the loop.
                    count = iterator.NextMarker(segment);
                    if (0 < count)
                    {
                        segment.Flatten();
                        secondSegments.Add(segment);
                    }
                }
                while (0 < count);
            }
            if (this.FirstCurve.Path.PointCount > 0)
            {
                GraphicsPathIterator iterator = new GraphicsPathIterator(this.FirstCurve.Path);
                int count = 0;

                do
                {
                    GraphicsPath segment = new GraphicsPath();
                    count = iterator.NextMarker(segment);
                    if (0 < count)
                    {
                        segment.Reverse();
                        segment.Flatten();
                        firstSegments.Add(segment);
                    }
                }
                while (0 < count);
            }
            ArrayList pointCounts = new ArrayList();
            // With equal segment counts, each pair becomes one closed figure, and pointCounts
            // records the running total. For example, flattened pairs of 10+12 and 6+6 points give
            // [22, 34].
            if (firstSegments.Count == secondSegments.Count)
            {
                for (int index = 0; index < firstSegments.Count; index++)
                {
                    this.m_Path.AddPath((GraphicsPath)secondSegments[index], true);
                    this.m_Path.AddPath((GraphicsPath)firstSegments[index], true);
                    this.m_Path.CloseFigure();
                    pointCounts.Add(this.m_Path.PointCount);
                }
            }
            else
            {
                // With unequal counts, the whole second path and the reversed first path form a
                // single outline, and pointCounts gets one entry.
                LorraTix.CGraphElement.SafeAddPath(this.m_Path, this.SecondCurve.Path, true);
                if (this.FirstCurve.Path.PointCount > 0)
                {
                    // This reverses the first curve's own path in place, not a copy, so it is
                    // reversed back once the outline has taken its points.
                    this.FirstCurve.Path.Reverse();
                    this.m_Path.AddPath(this.FirstCurve.Path, true);
                    this.FirstCurve.Path.Reverse();
                    pointCounts.Add(this.m_Path.PointCount);
                }
            }
            // The intercept cache is cleared on every rebuild and filled again only when the
            // outline has at least two points. PathPoints returns an array that is cloned here
            // before it is stored.
            NiceInterceptPoints = null;
            if (1 < this.m_Path.PointCount)
            {
                this.NiceInterceptPoints = (PointF[])this.m_Path.PathPoints.Clone();
                this.PathPointCounts = (int[])pointCounts.ToArray(typeof(int));
            }
            if (0 < this.m_Path.PointCount)
            {
                this.bandPath.AddPath(this.m_Path, false);
            }
            this.subElementPath.Reset();
            // Only children that are di and both available and enabled are refreshed and merged
            // into subElementPath. Disabled children keep their old paths but are left out of the
            // merged path.
            for (int childIndex = 0; childIndex < this.Elements.Count; childIndex++)
            {
                di child = this.Elements[childIndex] as di;
                if (child != null)
                {
                    if (LorraTix.CGraphElement.AvailableAndEnabled(child))
                    {
                        child.UpdatePath(ptOffset, true);
                        GraphicsPath childPath = child.Path;
                        if (0 < childPath.PointCount)
                        {
                            this.subElementPath.AddPath(childPath, false);
                        }
                    }
                }
            }

            this.UpdateSelectPath();
        }

        /// <summary>
        /// These setters are write-only. Each one hands the array to the matching sub-element
        /// without recomputing the curve.
        /// </summary>
        internal virtual IFloatSetting[] ValidShortTimePickupValues
        {
            set
            {
                this.ShortTimeElement.SetPickupValues(value);
            }
        }

        internal virtual IFloatSetting[] ValidLongTimePickupValues
        {
            set
            {
                this.LongTimeElement.SetPickupValues(value);
            }
        }

        internal virtual IPointNominalSetting[] ValidShortTimeBandValues
        {
            set
            {
                this.ShortTimeBandElement.Bands = value;
            }
        }

        /// <summary>
        /// The horizontal band receives the values, and the sloped band takes its discrete flags
        /// from the same array.
        /// </summary>
        internal virtual IFloatSetting[] ValidShortTimeHorizontalBandValues
        {
            set
            {
                this.HorizontalBandElement.SetTripBandValues(value);
                this.ShortTimeBandElement.ApplyDiscreteFlags(value);
            }
        }

        internal virtual IFloatSetting[] ValidInstantaneousPickupValues
        {
            set
            {
                this.InstantaneousElement.SetPickupValues(value);
            }
        }

        /// <summary>
        /// Clears the old band values before setting the new ones, then selects the first entry. A
        /// null or empty array leaves the band cleared with nothing selected.
        /// </summary>
        internal virtual IFloatSetting[] ValidInstantaneousBandValues
        {
            set
            {
                this.InstantaneousBandElement.ClearBandValues();
                this.InstantaneousBandElement.SetBandValues(value);
                if (value != null && value.Length > 0)
                {
                    this.InstantaneousBandElement.SelectBandAt(0);
                }
            }
        }
    }
}
