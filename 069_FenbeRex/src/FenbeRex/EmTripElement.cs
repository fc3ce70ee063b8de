/*
 * Builds a curve-pair graph element tied to an ElectroMechanicalTrip owner, which supplies both
 * its graph properties and its parent link. The element keeps a multiplier kind, and
 * ApplyMultiplier uses it to pull the scale factor from the owner. Disable-flag changes are
 * reported back to the owner so related elements can follow.
 */
using LorraTix;

namespace FenbeRex
{
    public abstract class EmTripElement:TripCurvePair
    {
        protected ElectroMechanicalTrip OwnerEm = null;
        /// <summary>
        /// Defaults to Trip; ApplyMultiplier passes it to the owner to pick which multiplier
        /// becomes the scale factor.
        /// </summary>
        protected MultiplierEnum MultiplierKind = MultiplierEnum.Trip;
        
        /// <summary>
        /// ParentEM must not be null, because its Properties are read for the base constructor
        /// before OwnerEm is stored.
        /// </summary>
        public EmTripElement(ElectroMechanicalTrip ParentEM) : base(ParentEM.Properties)
        {
            this.OwnerEm = ParentEM;
        }

        /// <summary>
        /// Copies base state and the multiplier kind but not the owner, so the copy stays attached
        /// to its own trip device.
        /// </summary>
        internal void CopyFromTrip(EmTripElement Other)
        {
 	        base.Copy(Other);
            this.MultiplierKind = Other.MultiplierKind;
        }
        
        /// <summary>
        /// Takes the richer copy path when the source is also an EmTripElement, and otherwise
        /// copies only base state.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is EmTripElement)
            {
                this.CopyFromTrip(Other as EmTripElement);
                return;
            }
            base.Copy(Other);
        }
        
        internal override CompositeGraphElement Parent
        {
            get { return this.OwnerEm; }
        }        

        internal MultiplierEnum GetMultiplierKind()
        {
            return this.MultiplierKind;
        }
        
        internal void SetMultiplierKind(MultiplierEnum value)
        {
            this.MultiplierKind = value;
        }
        
        internal ElectroMechanicalTrip GetOwnerEm()
        {
            return this.OwnerEm;
        }

        /// <summary>
        /// The trip device whose settings the element's handles read and set.
        /// </summary>
        internal new ElectroMechanicalTrip Top
        {
            get { return this.OwnerEm; }
        }

        /// <summary>
        /// The owner must implement ITripDevice for the cast to succeed; the result is written
        /// through ScaleFactor, which TripCurvePair forwards to both curves.
        /// </summary>
        internal void ApplyMultiplier()
        {
            ScaleFactor = ((ITripDevice)this.GetOwnerEm()).GetMultiplier(MultiplierKind);
        }

        /// <summary>
        /// Base handling runs first, then the owner is told so it can update elements related to
        /// this one.
        /// </summary>
        public override void SetDisabledBy(DisableFlag Flag)
        {
            base.SetDisabledBy(Flag);
            OwnerEm.SetDisabledByRelated(this, Flag);
        }

        internal override void ClearDisabledBy(DisableFlag Flag)
        {
            base.ClearDisabledBy(Flag);
            OwnerEm.ClearDisabledByRelated(this, Flag);
        }
    }
}
