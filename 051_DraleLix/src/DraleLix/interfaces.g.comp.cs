namespace DraleLix
{
    /// <summary>
    /// AC Current or DC Current.
    /// </summary>
    public enum ACDC
    {

        /// <summary>
        /// AC Current.
        /// </summary>
        AC = 0,

        /// <summary>
        /// DC Current.
        /// </summary>
        DC = 1,
    }

    /// <summary>
    /// Current units.
    /// </summary>
    public enum AmpsUnits
    {

        /// <summary>
        /// Not defined.
        /// </summary>
        NotDefined = -1,

        /// <summary>
        /// Amps.
        /// </summary>
        Amps = 0,

        /// <summary>
        /// Multiples of a reference.
        /// </summary>
        Multiples = 1,

        /// <summary>
        /// Percentage of a reference.
        /// </summary>
        Percent = 2,

        // Spellings of the consumers: amperes, multiples (of sensor or primary) and percent.
        AMPERES = Amps, amps = Amps, PER_REALSENSOR = Multiples, Primary = Multiples, primary = Multiples, PER_UNITY = Percent, secondary = Percent,
    }

    /// <summary>
    /// Burden units.
    /// </summary>
    public enum BurdenUnits
    {

        /// <summary>
        /// Not defined.
        /// </summary>
        NotDefined = -1,

        /// <summary>
        /// Volt-amperes.
        /// </summary>
        VA = 0,

        /// <summary>
        /// Ohms.
        /// </summary>
        OHM = 1,
    }

    /// <summary>
    /// Discrete or continuous value.
    /// </summary>
    public enum DiscreteContinuous
    {

        /// <summary>
        /// Discrete value.
        /// </summary>
        DISCRETE = 0,

        /// <summary>
        /// Continuous value.
        /// </summary>
        CONTINUOUS = 1,

        // Spellings of the consumers (028, 039, 107).
        Discrete = DISCRETE, DiscreteNumber = DISCRETE, DiscreteValued = DISCRETE,
        Continuous = CONTINUOUS, CONT = CONTINUOUS, DC_CONTINUOUS = CONTINUOUS, eDCContinuous = CONTINUOUS,
    }

    /// <summary>
    /// Discrete fixed or discrete/continous adjustable value.
    /// </summary>
    public enum FixedAdjustType
    {

        /// <summary>
        /// Fixed discrete value.
        /// </summary>
        FIXED = 0,

        /// <summary>
        /// Adjustable discrete value.
        /// </summary>
        DISCRETE_ADJUST = 1,

        /// <summary>
        /// Adjustable continous value.
        /// </summary>
        CONTINUE_ADJUST = 2,

        // Spellings of the consumers.
        Fixed = FIXED, FIX = FIXED, ADJ = DISCRETE_ADJUST, ADJUSTABLE = DISCRETE_ADJUST, Continuous = CONTINUE_ADJUST, FLOATING_ADJUSTABLE = CONTINUE_ADJUST, FIXADJ = CONTINUE_ADJUST,
    }

    /// <summary>
    /// Information about I²t settings.
    /// </summary>
    public enum I2tTypes
    {

        /// <summary>
        /// No I²t information.
        /// </summary>
        I2T_NONE = -1,

        /// <summary>
        /// I²t in.
        /// </summary>
        I2T_IN = 0,

        /// <summary>
        /// I²t out.
        /// </summary>
        I2T_OUT = 1,

        /// <summary>
        /// I²t in and out.
        /// </summary>
        I2T_INOUT = 2,
    }

    /// <summary>
    /// Protective Element Instantaneous Setting.
    /// </summary>
    /// <remarks>
    /// Pickup Instantaneous Units: amps; can be Rating Plug, Sensor, etc.
    /// </remarks>
    public interface IEMINSTN
    {

        /// <summary>
        /// Indicates whether the instantaneous protection function is applicable to the model of protective equipment.
        /// </summary>
        /// <remarks>
        /// When this is false (indicates instantaneous protection function does not apply): remaining metadata are unavailable.
        /// </remarks>
        bool Avail { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get; }

        /// <summary>
        /// Discrete or continuous value.
        /// </summary>
        DraleLix.DiscreteContinuous PkupType { get; }

        /// <summary>
        /// Pickup multiplier type.
        /// </summary>
        DraleLix.MultiplierType PkupMultiplier { get; }

        /// <summary>
        /// Picup ranges.
        /// </summary>
        DraleLix.IStep PkupsRange { get; }

        /// <summary>
        /// Pickup listby number.
        /// </summary>
        DraleLix.SingleCollection PkupsNumList { get; }

        /// <summary>
        /// Pickup list by label.
        /// </summary>
        System.Collections.Specialized.StringCollection PkupsLabelList { get; }
    }

    /// <summary>
    /// Protective Element Long Time Delay Setting.
    /// </summary>
    /// <remarks>
    /// Long Pick-up units: amps; can be Rating Plug, Sensor, etc. Long Band units: amps; can be Rating Plug, Sensor, etc.
    /// </remarks>
    public interface IEMLTM
    {

        /// <summary>
        /// Indicates whether the long-time protection function is applicable to the model of protective equipment.
        /// </summary>
        /// <remarks>
        /// When this is false (indicates long-time protection function does not apply): longtime metadata is not fully available.
        /// </remarks>
        bool Avail { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get; }

        /// <summary>
        /// Discrete or continuous value.
        /// </summary>
        DraleLix.DiscreteContinuous PkupType { get; }

        /// <summary>
        /// Pickup multiplier type.
        /// </summary>
        DraleLix.MultiplierType PkupMultiplier { get; }

        /// <summary>
        /// Picup ranges.
        /// </summary>
        DraleLix.IStep PkupsRange { get; }

        /// <summary>
        /// Pickup listby number.
        /// </summary>
        DraleLix.SingleCollection PkupsNumList { get; }

        /// <summary>
        /// Pickup list by label.
        /// </summary>
        System.Collections.Specialized.StringCollection PkupsLabelList { get; }

        /// <summary>
        /// Band list by label.
        /// </summary>
        System.Collections.Specialized.StringCollection BandsLabelList { get; }
    }

    /// <summary>
    /// Protective Element Short Time Delay Setting.
    /// </summary>
    /// <remarks>
    /// Pickup characteristic settings are defined in terms of those occurring at 2 or 3 · pickup current for Short Pickup. Short Pickup units: amps; can be Rating Plug, Sensor, etc. Short Band units: amps; can be Rating Plug, Sensor, etc.
    /// </remarks>
    public interface IEMSTM
    {

        /// <summary>
        /// Indicates whether the short-time protection function is applicable to the model of protective equipment.
        /// </summary>
        /// <remarks>
        /// When this is false (indicates short-time protection function does not apply): shorttime metadata is not fully available.
        /// </remarks>
        bool Avail { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get; }

        /// <summary>
        /// Discrete or continuous value.
        /// </summary>
        DraleLix.DiscreteContinuous PkupType { get; }

        /// <summary>
        /// Pickup multiplier type.
        /// </summary>
        DraleLix.MultiplierType PkupMultiplier { get; }

        /// <summary>
        /// Picup ranges.
        /// </summary>
        DraleLix.IStep PkupsRange { get; }

        /// <summary>
        /// Pickup listby number.
        /// </summary>
        DraleLix.SingleCollection PkupsNumList { get; }

        /// <summary>
        /// Pickup list by label.
        /// </summary>
        System.Collections.Specialized.StringCollection PkupsLabelList { get; }

        /// <summary>
        /// Band type.
        /// </summary>
        DraleLix.DiscreteContinuous BandType { get; }

        /// <summary>
        /// Band ranges.
        /// </summary>
        DraleLix.IStep BandsRange { get; }

        /// <summary>
        /// Band list by label.
        /// </summary>
        System.Collections.Specialized.StringCollection BandsLabelList { get; }
    }

    /// <summary>
    /// Protective Element Curve Information Setting.
    /// </summary>
    public interface IMCPINSTN
    {

        /// <summary>
        /// Indicates whether the protection function is applicable to the model of protective equipment.
        /// </summary>
        bool Avail { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get; }

        /// <summary>
        /// Indicates whether has Limiter.
        /// </summary>
        bool Limiter { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get; }

        /// <summary>
        /// Discrete or continuous value.
        /// </summary>
        DraleLix.DiscreteContinuous PkupType { get; }

        /// <summary>
        /// Ranges.
        /// </summary>
        DraleLix.IStep PkupsRange { get; }

        /// <summary>
        /// Pickup listby number.
        /// </summary>
        DraleLix.SingleCollection PkupsNumList { get; }

        /// <summary>
        /// Pickup list by label.
        /// </summary>
        System.Collections.Specialized.StringCollection PkupsLabelList { get; }

        /// <summary>
        /// Pickup percent tolerance max list.
        /// </summary>
        DraleLix.SingleCollection PkupsPercentTolMaxList { get; }

        /// <summary>
        /// Pickup percent tolerance min list.
        /// </summary>
        DraleLix.SingleCollection PkupsPercentTolMinList { get; }
    }

    /// <summary>
    /// Protective Element Model Information.
    /// </summary>
    public interface IModelInfo
    {

        /// <summary>
        /// Protective Element brand (manumfacturer).
        /// </summary>
        string Brand { get; }

        /// <summary>
        /// Protective Element Appication AC or DC.
        /// </summary>
        string Application { get; }

        /// <summary>
        /// Protective Element reference.
        /// </summary>
        string Reference { get; }

        /// <summary>
        /// Brief description of the model.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Brand catalog entry (e.g., literature number).
        /// </summary>
        string Catalog { get; }

        /// <summary>
        /// Date associated with the most recent release of the library information.
        /// </summary>
        System.DateTime IssueDate { get; }

        /// <summary>
        /// Protective Element Web Link.
        /// </summary>
        string WebLink { get; }
    }

    /// <summary>
    /// Range class.
    /// </summary>
    public interface IRange
    {

        /// <summary>
        /// The minimum value of range.
        /// </summary>
        float Min { get; }

        /// <summary>
        /// The maximum value of range.
        /// </summary>
        float Max { get; }

        /// <summary>
        /// The range text.
        /// </summary>
        string RangeText { get; }
    }

    /// <summary>
    /// For relay model info.
    /// </summary>
    public interface IRelayModelInfo : DraleLix.IModelInfo
    {

        /// <summary>
        /// The number of CTInputs.
        /// </summary>
        /// <remarks>
        /// This parameter (when positive) indicates the number of current transformer input channels.
        /// </remarks>
        byte CTInputs { get; }
    }

    /// <summary>
    /// Over load curve Pickup Info.
    /// </summary>
    /// <remarks>
    /// Assigned to the main and each tapped CT; note that Trip (Amps) Units: Burden Units: VA, Ohm; Trip (Amps) Base: FLA (Full Load Amps - primary), CT Secondary Amps, CT Primary Amps.
    /// </remarks>
    public interface IRelayOLCurvePickupInfo
    {

        /// <summary>
        /// Relay specific information about settings.
        /// </summary>
        string Notes { get; }

        /// <summary>
        /// Burden Units.
        /// </summary>
        DraleLix.BurdenUnits BurdenUnit { get; }

        /// <summary>
        /// Burden.
        /// </summary>
        float Burden { get; }

        /// <summary>
        /// Used together with BurdenUnit, Burden, Base and TripUnit. The type's remarks list the
        /// possible trip bases as FLA, CT secondary amps and CT primary amps.
        /// </summary>
        float DescreteTrip { get; }

        /// <summary>
        /// Pickups ranges.
        /// </summary>
        DraleLix.IStep PkupsRange { get; }

        /// <summary>
        /// Pickup base.
        /// </summary>
        DraleLix.RelayBase Base { get; }

        /// <summary>
        /// Trip (Amps) Units.
        /// </summary>
        DraleLix.AmpsUnits TripUnit { get; }
    }

    /// <summary>
    /// Pickup Info.
    /// </summary>
    /// <remarks>
    /// Units and Restraint Base are dependent on the type of curve, parent interface or sub type, e.g., RelayPickupOC51Info, RelayPickupUVInfo, RelayPickupOVInfo, etc.
    /// </remarks>
    public interface IRelayPickupInfo
    {

        /// <summary>
        /// Assignment within one of the channels.
        /// </summary>
        string Assign { get; }

        /// <summary>
        /// Index within the list of pick-up settings.
        /// </summary>
        string Index { get; }

        /// <summary>
        /// Pickup units.
        /// </summary>
        DraleLix.AmpsUnits PkupUnit { get; }

        /// <summary>
        /// Multipler of the pick-up setting.
        /// </summary>
        string PkupMultipler { get; }

        /// <summary>
        /// Discrete or continuous value.
        /// </summary>
        DraleLix.DiscreteContinuous PkupType { get; }

        /// <summary>
        /// Textual representatioon of the lower and upper end of the range.
        /// </summary>
        string PkupRangeText { get; }

        /// <summary>
        /// Pickups ranges.
        /// </summary>
        DraleLix.IStep PkupsRange { get; }

        /// <summary>
        /// Pickups list by number.
        /// </summary>
        DraleLix.SingleCollection PkupsNumList { get; }

        /// <summary>
        /// Pickups list by string.
        /// </summary>
        System.Collections.Specialized.StringCollection PkupsStrList { get; }
    }

    /// <summary>
    /// Pickup Info (OC51).
    /// </summary>
    /// <remarks>
    /// The retrieval of the burden vs. base is relay-specific. Trip (Amps) Units: *A option is: Trip (Amps) Base: CT Secondary Amps.
    /// </remarks>
    public interface IRelayPickupOC51Info : DraleLix.IRelayPickupInfo
    {

        /// <summary>
        /// Burden Units.
        /// </summary>
        DraleLix.BurdenUnits BurdenUnit { get; }

        /// <summary>
        /// Burden.
        /// </summary>
        float Burden { get; }

        /// <summary>
        /// Relay specific information about settings.
        /// </summary>
        string Notes { get; }
    }

    /// <summary>
    /// Pickup Info (OC51VCR).
    /// </summary>
    /// <remarks>
    /// The retrieval of the burden vs. base is relay-specific. Trip (Amps) Units: *A option is CT Secondary Amps; the *M option is CT Primary Amps; the *V option is Volts.
    /// </remarks>
    public interface IRelayPickupOC51VCRInfo : DraleLix.IRelayPickupInfo
    {

        /// <summary>
        /// Curve characteristic.
        /// </summary>
        string Characteristic { get; }

        /// <summary>
        /// Its meaning depends on the option described in the type's remarks, where the *V option
        /// is given in volts.
        /// </summary>
        float Descretevolts { get; }

        /// <summary>
        /// Relay specific information about settings.
        /// </summary>
        string Notes { get; }
    }

    /// <summary>
    /// Time Delay Info.
    /// </summary>
    /// <remarks>
    /// Assigned to the main and each tapped CT.
    /// </remarks>
    public interface IRelayTimeDelayInfo
    {

        /// <summary>
        /// Assignment within one of the channels.
        /// </summary>
        string Assign { get; }

        /// <summary>
        /// Delay Unit.
        /// </summary>
        DraleLix.TimeDelayUnits TmDelayUnit { get; }

        /// <summary>
        /// Discrete or continuous value.
        /// </summary>
        DraleLix.DiscreteContinuous TmDelayType { get; }

        /// <summary>
        /// Time delay ranges.
        /// </summary>
        DraleLix.IStep TmDelaysRange { get; }

        /// <summary>
        /// A list of all the supported time delays (Numbers): Number list includes the default value from DefaultValue, inserting it appropriately if missing from DefinedValues and if within the StepRange.
        /// </summary>
        DraleLix.SingleCollection TmDelaysNumList { get; }

        /// <summary>
        /// A list of all the supported time delays (Strings): String list includes the default value from DefaultValue, inserting it appropriately if missing from DefinedValues and if within the StepRange.
        /// </summary>
        System.Collections.Specialized.StringCollection TmDelaysStrList { get; }
    }

    /// <summary>
    /// Protective Element Short Time Instantaneous Setting.
    /// </summary>
    /// <remarks>
    /// Instantaneous Units: amps; can be Rating Plug, Sensor, etc.
    /// </remarks>
    public interface ISSTINSTN
    {

        /// <summary>
        /// Indicates whether the shorttime with instant protection function is applicable to the model of protective equipment.
        /// </summary>
        /// <remarks>
        /// When this is false (indicates shorttime with instant protection function does not apply): remaining metadata are unavailable.
        /// </remarks>
        bool Avail { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get; }

        /// <summary>
        /// Discrete or continuous value.
        /// </summary>
        DraleLix.DiscreteContinuous PkupType { get; }

        /// <summary>
        /// Pickup multiplier type.
        /// </summary>
        DraleLix.MultiplierType PkupMultiplier { get; }

        /// <summary>
        /// Picup ranges.
        /// </summary>
        DraleLix.IStep PkupsRange { get; }

        /// <summary>
        /// Pickup tolerance range.
        /// </summary>
        DraleLix.IRange PkupTolRange { get; }

        /// <summary>
        /// Pickup listby number.
        /// </summary>
        DraleLix.SingleCollection PkupsNumList { get; }

        /// <summary>
        /// Pickup list by label.
        /// </summary>
        System.Collections.Specialized.StringCollection PkupsLabelList { get; }

        /// <summary>
        /// Pickup tolerance min list.
        /// </summary>
        DraleLix.SingleCollection PkupTolMinList { get; }

        /// <summary>
        /// Pickup tolerance max list.
        /// </summary>
        DraleLix.SingleCollection PkupTolMaxList { get; }
    }

    /// <summary>
    /// Protective Element Short Time Settings.
    /// </summary>
    public interface ISSTLTM
    {

        /// <summary>
        /// Indicates whether the short-time with instantaneous pickup protection function is applicable to the model of protective equipment.
        /// </summary>
        /// <remarks>
        /// When this is false (indicates short-time with instantaneous pickup protection function does not apply): shorttime metadata is not fully available.
        /// </remarks>
        bool Avail { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get; }

        /// <summary>
        /// Discrete or continuous value.
        /// </summary>
        DraleLix.DiscreteContinuous PkupType { get; }

        /// <summary>
        /// Pickup multiplier type.
        /// </summary>
        DraleLix.MultiplierType PkupMultiplier { get; }

        /// <summary>
        /// Picup ranges.
        /// </summary>
        DraleLix.IStep PkupsRange { get; }

        /// <summary>
        /// Pickup tolerance range.
        /// </summary>
        DraleLix.IRange PkupTolRange { get; }

        /// <summary>
        /// Pickup listby number.
        /// </summary>
        DraleLix.SingleCollection PkupsNumList { get; }

        /// <summary>
        /// Pickup list by label.
        /// </summary>
        System.Collections.Specialized.StringCollection PkupsLabelList { get; }

        /// <summary>
        /// Pickup tolerance min list.
        /// </summary>
        DraleLix.SingleCollection PkupTolMinList { get; }

        /// <summary>
        /// Pickup tolerance max list.
        /// </summary>
        DraleLix.SingleCollection PkupTolMaxList { get; }

        /// <summary>
        /// Band type.
        /// </summary>
        DraleLix.DiscreteContinuous BandType { get; }

        /// <summary>
        /// Band ranges.
        /// </summary>
        DraleLix.IStep BandsRange { get; }

        /// <summary>
        /// Band listby number (in cycles).
        /// </summary>
        DraleLix.SingleCollection BandsNumList { get; }

        /// <summary>
        /// Band list by label.
        /// </summary>
        System.Collections.Specialized.StringCollection BandsLabelList { get; }

        /// <summary>
        /// I2T information.
        /// </summary>
        bool I2t { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get; }

        /// <summary>
        /// I2T.
        /// </summary>
        DraleLix.I2tTypes I2tType { get; }
    }

    /// <summary>
    /// Protective Element Short Time Settings.
    /// </summary>
    /// <remarks>
    /// Pickup and Band characteristic settings are defined in terms of those occurring at 2; Pickup Units: amps; can be Rating Plug, Sensor, etc; Band Units: Cycles, Seconds.
    /// </remarks>
    public interface ISSTSTMGRD
    {

        /// <summary>
        /// Indicates whether the short-time protection function is applicable to the protective equipment.
        /// </summary>
        /// <remarks>
        /// When this is false (indicates short-time protection function does not apply): shorttime metadata is not fully available.
        /// </remarks>
        bool Avail { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get; }

        /// <summary>
        /// Discrete or continuous value.
        /// </summary>
        DraleLix.DiscreteContinuous PkupType { get; }

        /// <summary>
        /// Pickup multiplier type.
        /// </summary>
        DraleLix.MultiplierType PkupMultiplier { get; }

        /// <summary>
        /// Picup ranges.
        /// </summary>
        DraleLix.IStep PkupsRange { get; }

        /// <summary>
        /// Pickup tolerance range.
        /// </summary>
        DraleLix.IRange PkupTolRange { get; }

        /// <summary>
        /// Pickup listby number.
        /// </summary>
        DraleLix.SingleCollection PkupsNumList { get; }

        /// <summary>
        /// Pickup list by label.
        /// </summary>
        System.Collections.Specialized.StringCollection PkupsLabelList { get; }

        /// <summary>
        /// Pickup tolerance min list.
        /// </summary>
        DraleLix.SingleCollection PkupTolMinList { get; }

        /// <summary>
        /// Pickup tolerance max list.
        /// </summary>
        DraleLix.SingleCollection PkupTolMaxList { get; }

        /// <summary>
        /// Band type.
        /// </summary>
        DraleLix.DiscreteContinuous BandType { get; }

        /// <summary>
        /// Band ranges.
        /// </summary>
        DraleLix.IStep BandsRange { get; }

        /// <summary>
        /// Band listby number (in cycles).
        /// </summary>
        DraleLix.SingleCollection BandsNumList { get; }

        /// <summary>
        /// Band list by label.
        /// </summary>
        System.Collections.Specialized.StringCollection BandsLabelList { get; }

        /// <summary>
        /// I2T information.
        /// </summary>
        bool I2t { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get; }

        /// <summary>
        /// I2T.
        /// </summary>
        DraleLix.I2tTypes I2tType { get; }
    }

    /// <summary>
    /// Step class.
    /// </summary>
    public interface IStep : DraleLix.IRange
    {

        /// <summary>
        /// The step of range.
        /// </summary>
        float Step { get; }
    }

    /// <summary>
    /// Magnetic Trip Unit Information.
    /// </summary>
    public interface ITMMagnetic
    {

        /// <summary>
        /// Indicates whether the protective equipment is applicable to this trip element.
        /// </summary>
        bool Avail { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get; }

        /// <summary>
        /// Fixed 1 or Discrete settable 2 Magnetic,.
        /// </summary>
        DraleLix.FixedAdjustType MagType { get; }

        /// <summary>
        /// The ranges of Trips list.
        /// </summary>
        DraleLix.IRange TripsRange { get; }

        /// <summary>
        /// A list of all the supported trip units (as strings): Trip list includes the default value from DefaultValue, inserting it appropriately if missing from DefinedValues and if within the StepRange.
        /// </summary>
        System.Collections.Specialized.StringCollection TripsStrList { get; }

        /// <summary>
        /// A list of all the supported trip units (as numbers): Trip list includes the default value from DefaultValue, inserting it appropriately if missing from DefinedValues and if within the StepRange.
        /// </summary>
        DraleLix.SingleCollection TripsNumList { get; }

        /// <summary>
        /// The label of Trips List.
        /// </summary>
        System.Collections.Specialized.StringCollection TripsLabelList { get; }
    }

    /// <summary>
    /// Thermal Trip Unit Information.
    /// </summary>
    public interface ITMThermal
    {

        /// <summary>
        /// Indicates whether the protective equipment is applicable to this trip element.
        /// </summary>
        bool Avail { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get; }

        /// <summary>
        /// Whether thermal element can be adjusted.
        /// </summary>
        bool Adjust { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get; }

        /// <summary>
        /// A list of all the supported trip units (as strings): Trip list includes the default value from DefaultValue, inserting it appropriately if missing from DefinedValues and if within the StepRange.
        /// </summary>
        System.Collections.Specialized.StringCollection TripsStrList { get; }

        /// <summary>
        /// A list of all the supported trip units (as numbers): Trip list includes the default value from DefaultValue, inserting it appropriately if missing from DefinedValues and if within the StepRange.
        /// </summary>
        DraleLix.SingleCollection TripsNumList { get; }
    }

    /// <summary>
    /// Overcurrent trip device being accessed.
    /// </summary>
    public enum LVCBType
    {

        /// <summary>
        /// Molded Case Circuit Breaker.
        /// </summary>
        MoldedCase = 0,

        /// <summary>
        /// Power Circuit Breaker.
        /// </summary>
        PowerCB = 1,

        /// <summary>
        /// Insulated Case Circuit Breaker.
        /// </summary>
        InsulatedCase = 2,
    }

    /// <summary>
    /// Result of a library lookup. Zero means success, the only negative value is an internal
    /// error, and each positive value names the first lookup criterion that could not be matched.
    /// Callers and stored data depend on these numbers, so existing values must not be renumbered;
    /// add new codes after the last one.
    /// </summary>
    public enum LibAccResult
    {

        /// <summary>
        /// The only negative code. It marks a failure that does not come from a missing lookup
        /// criterion.
        /// </summary>
        InternalError = -1,

        /// <summary>
        /// The only success value. Callers should compare against it rather than treat any
        /// non-negative value as success, because every positive value is a failure.
        /// </summary>
        Succeeded = 0,

        /// <summary>
        /// A positive, non-error outcome: library data does not apply to the requested item. It is
        /// distinct from the not-found codes.
        /// </summary>
        NotApplyLibData = 1,

        /// <summary>
        /// Returned before any lookup criterion is checked, because there is no library to search.
        /// </summary>
        LibNotLoaded = 2,

        /// <summary>
        /// Paired with IEC below and with the Standard enumeration. The Standard remarks say not
        /// every model has both standards, so this can occur for a model that otherwise exists.
        /// </summary>
        ANSIStandardNotFound = 3,

        /// <summary>
        /// The IEC counterpart of ANSIStandardNotFound.
        /// </summary>
        IECStandardNotFound = 4,

        /// <summary>
        /// The AC and DC codes follow the ACDC enumeration, one code for each value.
        /// </summary>
        ACNotFound = 5,

        /// <summary>
        /// The DC counterpart of ACNotFound.
        /// </summary>
        DCNotFound = 6,

        /// <summary>
        /// The codes from here through SizeNotFound narrow the search step by step: manufacturer,
        /// then model, then the ratings of that model.
        /// </summary>
        MfrNotFound = 7,

        /// <summary>
        /// Reported when the manufacturer matched but no model under it did.
        /// </summary>
        ModelNotFound = 8,

        /// <summary>
        /// A rating criterion of the selected model that did not match.
        /// </summary>
        MaxVNotFound = 9,

        /// <summary>
        /// A rating criterion of the selected model that did not match.
        /// </summary>
        SpeedNotFound = 10,

        /// <summary>
        /// A rating criterion of the selected model that did not match.
        /// </summary>
        SizeNotFound = 11,

        /// <summary>
        /// A trip identifier could not be matched for the selected device.
        /// </summary>
        TripIDNotFound = 12,

        /// <summary>
        /// Relay lookup codes. This one is for the overload function; the next is for the
        /// overcurrent function.
        /// </summary>
        RelayOverloadFunNotFound = 13,

        /// <summary>
        /// The overcurrent counterpart of RelayOverloadFunNotFound.
        /// </summary>
        RelayOvercurrentFunNotFound = 14,

        /// <summary>
        /// A curve identifier could not be matched.
        /// </summary>
        CurveIDNotFound = 15,

        /// <summary>
        /// The requested breaker type is one of the LVCBType values but has no entry for this
        /// lookup.
        /// </summary>
        LVCBTypeNotFound = 16,

        /// <summary>
        /// A pole criterion could not be matched.
        /// </summary>
        PoleNotFound = 17,

        /// <summary>
        /// The last three codes cover the trip device, parallel to the breaker's own manufacturer
        /// and model codes above.
        /// </summary>
        TripTypeNotFound = 18,

        /// <summary>
        /// The trip device model could not be matched.
        /// </summary>
        TripModelNotFound = 19,

        /// <summary>
        /// The highest code. New codes should be numbered from here upward.
        /// </summary>
        TripMfrNotFound = 20,

        // Spellings of the consumers.
        OK = Succeeded, Success = Succeeded, okay = Succeeded, SUCCESS_OK = Succeeded,
    }

    /// <summary>
    /// Pickup multiplier type.
    /// </summary>
    public enum MultiplierType
    {

        /// <summary>
        /// Sensor.
        /// </summary>
        SENSOR = 0,

        /// <summary>
        /// Each value names the reference that a pickup setting is multiplied by. For example, a
        /// pickup of 2 with this base means twice the rating plug value.
        /// </summary>
        RATING_PLUG = 1,

        /// <summary>
        /// The pickup is given directly in amps rather than as a multiple of a reference.
        /// </summary>
        AMPS = 2,

        /// <summary>
        /// The values from here through INST_PICKUP make a setting relative to another element's
        /// pickup. That element's own pickup has to be resolved first.
        /// </summary>
        LT_PICKUP = 3,

        /// <summary>
        /// Relative to the short-time pickup.
        /// </summary>
        ST_PICKUP = 4,

        /// <summary>
        /// Relative to the instantaneous pickup.
        /// </summary>
        INST_PICKUP = 5,

        /// <summary>
        /// Relative to the trip value.
        /// </summary>
        TRIP = 6,

        /// <summary>
        /// Integer table value fixed by the library (no plug or sensor multiplier).
        /// </summary>
        INT_FIXED = 7,

        // Spellings of the consumers.
        LIB_FIXEDSENSOR = SENSOR, STAR_RATINGPLUG = RATING_PLUG,
    }

    /// <summary>
    /// Pickup Base.
    /// </summary>
    public enum RelayBase
    {

        /// <summary>
        /// Full Load Amps - primary.
        /// </summary>
        FLA = 0,

        /// <summary>
        /// According to the IRelayOLCurvePickupInfo remarks, the bases are FLA, CT secondary amps
        /// and CT primary amps, in the same order as these values.
        /// </summary>
        CTSEC = 1,

        /// <summary>
        /// Follows CTSEC in the order the remarks list the bases.
        /// </summary>
        CTPRI = 2,
    }

    /// <summary>
    /// ANSI or IEC curve standard.
    /// </summary>
    /// <remarks>
    /// Not all models have both standards available.
    /// </remarks>
    public enum Standard
    {

        /// <summary>
        /// ANSI, American National Standards Institute curve standard.
        /// </summary>
        ANSI = 0,

        /// <summary>
        /// IEC, International Electro-technical Commission curve standard.
        /// </summary>
        IEC = 1,
    }

    /// <summary>
    /// Time delay units.
    /// </summary>
    public enum TimeDelayUnits
    {

        /// <summary>
        /// Not defined.
        /// </summary>
        NotDefined = -1,

        /// <summary>
        /// seconds.
        /// </summary>
        Seconds = 0,

        /// <summary>
        /// cycles.
        /// </summary>
        Cycles = 1,
    }
}
