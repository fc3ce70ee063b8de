/*
 * Relay protection settings are held as serializable, cloneable groups. RelayOCProperty pairs one
 * time-overcurrent element with one instantaneous element. RelayOLProperty holds two instantaneous
 * elements and one overcurrent element, and its constructor switches all three on. The container
 * Clone methods start from MemberwiseClone and then replace each element reference with its own
 * copy, so editing a clone's element leaves the original unchanged. Constructors set strings to
 * empty and numbers to zero, so a new object has no null members.
 */
using System;

namespace IxnoVex
{
    [Serializable]
    public class RelayOCProperty : ICloneable
    {
        public OverCurrentRelay OverCurRelay;
        public InstantaneousRelay InstantRelay;

        public RelayOCProperty()
        {
            this.OverCurRelay = new OverCurrentRelay();
            this.InstantRelay = new InstantaneousRelay();
        }

        public object Clone()
        {
            // MemberwiseClone copies only the element references, so without the two lines below
            // the clone and the original would share the same element objects.
            RelayOCProperty _clone = (RelayOCProperty)this.MemberwiseClone();
            //Deep copy for the Referenced types
            _clone.InstantRelay = DeepClone(InstantRelay);
            _clone.OverCurRelay = DeepClone(OverCurRelay);
            return _clone;
        }

        /// <summary>
        /// Common function for performing the deep copy task.
        /// </summary>
        private T DeepClone<T>(T obj) where T : ICloneable
        {
            // The fields are public and can be set to null after construction, so a null element
            // stays null in the clone. The ICloneable constraint allows the cast back to T,
            // because Clone returns object.
            if (obj == null)
                return obj;

            return (T)obj.Clone();
        }
    }

    [Serializable]
    public class RelayOLProperty : ICloneable
    {
        public InstantaneousRelay InstantOLRelay;
        public OverCurrentRelay ThermalOLRelay;
        public InstantaneousRelay GroundOLRelay;
        public RelayOLProperty()
        {
            this.InstantOLRelay = new InstantaneousRelay();
            this.ThermalOLRelay = new OverCurrentRelay();
            this.GroundOLRelay = new InstantaneousRelay();
            // Only this constructor turns the flags on, while RelayOCProperty leaves both of its
            // elements at false.
            this.InstantOLRelay.IsInstantaneous = true;
            this.ThermalOLRelay.IsOverCurrent = true;
            this.GroundOLRelay.IsInstantaneous = true;
        }

        public object Clone()
        {
            // The same pattern as RelayOCProperty is used, but here all three elements are
            // replaced with fresh copies.
            RelayOLProperty _clone = (RelayOLProperty)this.MemberwiseClone();
            //Deep copy for the Referenced types
            _clone.InstantOLRelay = DeepClone(InstantOLRelay);
            _clone.ThermalOLRelay = DeepClone(ThermalOLRelay);
            _clone.GroundOLRelay = DeepClone(GroundOLRelay);
            return _clone;
        }

        /// <summary>
        /// Common function for performing the deep copy task.
        /// </summary>
        private T DeepClone<T>(T obj) where T : ICloneable
        {
            if (obj == null)
                return obj;

            return (T)obj.Clone();
        }

    }

    [Serializable]
    public class OverCurrentRelay : ICloneable
    {
        public bool IsOverCurrent { get; set; }      
        public string CurveType { get; set; }
        public string OCPickupRange { get; set; }
        public short OCPickupType { get; set; }
        public string OCPickup { get; set; }
        public short OCTimeDialType { get; set; }
        public string OCTimeDial { get; set; }

        public OverCurrentRelay()
        {
            this.IsOverCurrent = false;
            this.CurveType = string.Empty;
            this.OCPickupRange = string.Empty;
            this.OCPickupType = 0;
            this.OCPickup = string.Empty;
            this.OCTimeDialType = 0;
            this.OCTimeDial = string.Empty;
        }

        public object Clone()
        {
            // A shallow copy is complete here because every member is a string, short or bool, and
            // strings cannot be changed in place.
            return this.MemberwiseClone();
        }
    }

    [Serializable]
    public class InstantaneousRelay : ICloneable
    {
        public bool IsInstantaneous { get; set; }
        public string InsPickupRange { get; set; }
        public short InstPickupType { get; set; }
        public string InstPickUp { get; set; }
        public string InstDelayRange { get; set; }
        public short InstDelayType { get; set; }
        public string InstDelay { get; set; }

        public InstantaneousRelay()
        {
            this.IsInstantaneous = false;
            this.InsPickupRange = string.Empty;
            this.InstPickupType = 0;
            this.InstPickUp = string.Empty;
            this.InstDelayRange = string.Empty;
            this.InstDelayType = 0;
            this.InstDelay = string.Empty;
        }

        public object Clone()
        {
            // As with OverCurrentRelay, all members are strings, shorts or a bool, so
            // MemberwiseClone yields an independent copy.
            return this.MemberwiseClone();
        }

    }
}
