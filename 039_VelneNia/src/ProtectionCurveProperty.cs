using System;
using System.Linq;

namespace VelneNia
{
    /// <summary>
    /// This class provides the OC relay information.
    /// </summary>
    [Serializable]
    public class RelayOCProperty : ICloneable
    {
        /// <summary>
        /// This Property provides OC Protective Device Current Over Characteristic.
        /// </summary>
        public OverCurrentRelay OverCurRelay;
        /// <summary>
        /// This Property provides the setting needed to SKM from ETAP.
        /// </summary>
        public InstantaneousRelay InstantRelay;

        /// <summary>
        /// This is a constructor method and it will initializes the object.
        /// </summary>
        public RelayOCProperty()
        {
            OverCurRelay = new OverCurrentRelay();
            InstantRelay = new InstantaneousRelay();
        }
        /// <summary>
        /// This method will provide the cloned object of the Relay
        /// </summary>
        /// <returns>returns the cloned object</returns>
        public object Clone()
        {
            // MemberwiseClone alone would leave the copy sharing its relay objects with this one,
            // so each nested relay is cloned again below.
            RelayOCProperty relay = (RelayOCProperty)MemberwiseClone();
            // Editing the clone's instantaneous settings must not change the source relay, so it
            // gets its own copy.
            relay.InstantRelay = DeepClone(InstantRelay);
            relay.OverCurRelay = DeepClone(OverCurRelay);
            return relay;
        }
        /// <summary>
        /// A null field stays null in the copy instead of throwing, which covers a field set to
        /// null after construction.
        /// </summary>
        private T DeepClone<T>(T obj) where T : ICloneable
        {
            return obj == null ? default(T) : (T)obj.Clone();
        }
    }
    /// <summary>
    /// RelayOLProperty class
    /// </summary>
    [Serializable]
    public class RelayOLProperty : ICloneable
    {
        /// <summary>
        /// This property will provide the instantaneous relay information
        /// </summary>
        public InstantaneousRelay InstantOLRelay;

        /// <summary>
        /// This property will provide the over-current information
        /// </summary>
        public OverCurrentRelay ThermalOLRelay;

        /// <summary>
        /// This property will provide the ground information
        /// </summary>
        public InstantaneousRelay GroundOLRelay;

        /// <summary>
        /// This is a constructor method and it will initializes the object.
        /// </summary>
        public RelayOLProperty()
        {
            InstantOLRelay = new InstantaneousRelay();
            ThermalOLRelay = new OverCurrentRelay();
            GroundOLRelay = new InstantaneousRelay();

            // An overload relay starts with all three elements enabled, while the OC relay keeps
            // the false defaults of its parts.
            InstantOLRelay.IsInstantaneous = true;
            ThermalOLRelay.IsOverCurrent = true;
            GroundOLRelay.IsInstantaneous = true;
        }

        /// <summary>
        /// This method will provide the cloned object of the Relay
        /// </summary>
        /// <returns>returns the cloned object</returns>
        public object Clone()
        {
            // The three nested relays are replaced one by one so that the copy shares none of them
            // with the original.
            RelayOLProperty relay = (RelayOLProperty)MemberwiseClone();
            relay.InstantOLRelay = DeepClone(InstantOLRelay);
            relay.ThermalOLRelay = DeepClone(ThermalOLRelay);
            relay.GroundOLRelay = DeepClone(GroundOLRelay);
            return relay;
        }
        private T DeepClone<T>(T obj) where T : ICloneable
        {
            return obj == null ? default(T) : (T)obj.Clone();
        }
    }
    
    /// <summary>
    /// Every member is a string, bool or Int16, so this shallow copy already shares nothing that
    /// can change.
    /// </summary>
    [Serializable]
    public class OverCurrentRelay : ICloneable
    {
        public bool IsOverCurrent { get; set; }
        /// <summary>
        /// Property CurveType
        /// </summary>
        public string CurveType { get; set; }

        /// <summary>
        /// Property OCPickupRange
        /// </summary>
        public string OCPickupRange { get; set; }

            /// <summary>
            /// property OCPickupType
            /// </summary>
            public Int16 OCPickupType { get; set; }

        /// <summary>
        /// Property OCPickup
        /// </summary>
        public string OCPickup { get; set; }

            /// <summary>
            /// property OCTimeDialType
            /// </summary>
            public Int16 OCTimeDialType { get; set; }

        /// <summary>
        /// Property OCTimeDial
        /// </summary>
        public string OCTimeDial { get; set; }
        /// <summary>
        /// This method is used to initialize the object
        /// </summary>
        public OverCurrentRelay()
        {
            // Text settings start empty rather than null, so callers can compare or write them
            // without a null check.
            IsOverCurrent = false;
            CurveType = string.Empty;
            OCPickupRange = string.Empty;
            OCPickupType = 0;
            OCPickup = string.Empty;
            OCTimeDialType = 0;
            OCTimeDial = string.Empty;
        }

        /// <summary>
        /// This method provides the cloned object of the OverCurrentRelay
        /// </summary>
        /// <returns>returns the cloned object</returns>
        public object Clone()
        {
            // The string members are immutable and the others are value types, so a memberwise
            // copy is a full, independent copy.
            return MemberwiseClone();
        }
    }
    /// <summary>
    /// The same shallow-copy rule applies here: every field is a value type or an immutable string.
    /// </summary>
    [Serializable]
    public class InstantaneousRelay : ICloneable
    {
        /// <summary>
        /// This property will provide the User to enable the Instantaneous check box option
        /// </summary>
        public bool IsInstantaneous { get; set; }
        /// <summary>
        /// This property will provide the OC Pickup range
        /// </summary>
        public string InsPickupRange { get; set; }

        /// <summary>
        /// Property PickUpType
        /// </summary>
        public Int16 InstPickupType { get; set; }

        /// <summary>
        /// This property will provide the Pickup.
        /// </summary>
        public string InstPickUp { get; set; }
        /// <summary>
        /// This property will provide the Instantaneous Delay Range.
        /// </summary>
        public string InstDelayRange { get; set; }

            /// <summary>
            /// Property Instantaneous DelayType
            /// </summary>
            public Int16 InstDelayType { get; set; }

        /// <summary>
        /// This property will provide the Instantaneous Delay.
        /// </summary>
        public string InstDelay { get; set; }
        /// <summary>
        /// This is a constructor method and it will initializes the object.
        /// </summary>
        public InstantaneousRelay()
        {
            IsInstantaneous = false;
            InsPickupRange = string.Empty;
            InstPickupType = 0;
            InstPickUp = string.Empty;
            InstDelayRange = string.Empty;
            InstDelayType = 0;
            InstDelay = string.Empty;
        }

        /// <summary>
        /// This method provides the cloned object of the InstantaneousRelay
        /// </summary>
        /// <returns>returns the cloned object</returns>
        public object Clone()
        {
            // This copy shares only immutable strings with the source.
            return MemberwiseClone();
        }
    }
}
