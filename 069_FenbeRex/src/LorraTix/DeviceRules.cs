/*
 * Defines rule records that XmlSerializer reads and writes as attributes: a motor limit, a
 * coordination rule pairing upstream and downstream device settings, and a protective-device rule
 * with a ground subclass. The coordination and protective-device rules each keep a bitmask of
 * fields to verify, starting with every bit set. Field names arrive as strings and are parsed to
 * enum values whose bits are tested or ORed in, and ResetNeedsToBeVerified clears them all.
 * ProtectiveDeviceRule also fills shared static lookup dictionaries on first construction, maps
 * device types to pickup labels, and rescales amps between an element's kV and its axis value. The
 * ground rule adds solid and impedance grounding limits and round-trips them through object arrays
 * and DataRow values.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorraTix
{
    // this class stores the evaluation limit and the protection device to be evaluated.
    public class MotorLimit
    {
 	    #region private variables
        protected string m_SFLimit;
        protected float m_MaximumFLA;
        /// <summary>
        /// This text is the same for every instance, because no constructor or setter here changes
        /// it.
        /// </summary>
        protected string m_ProtectionDevice = "Overload Protection";
        #endregion
 	    #region constructor
        /// <summary>
        /// The limit arrives as an int and is widened to float; the MaximumFLA setter can later
        /// store fractional values.
        /// </summary>
        public MotorLimit(string SFLimit, int MaximumFLA)
        {
            this.m_SFLimit = SFLimit;
            this.m_MaximumFLA = MaximumFLA;
        }
        #endregion
        #region public property
        public string ProtectionDeviceName{ get { return m_ProtectionDevice; } }
        public string SFLimit { get { return m_SFLimit; } }
        public float MaximumFLA { get { return m_MaximumFLA; } set { m_MaximumFLA = value; } }
        #endregion
    }

    #region ---------- CoordinatingDevicesRule ----------
    /// <summary>
    /// Pairs an upstream and a downstream protective device, each with a coordination reference, a
    /// current multiplier, a time multiplier and a time adder, plus a minimum time gap, all
    /// persisted as XML attributes.
    /// </summary>
    [Serializable]
    public class CoordinatingDevicesRule : FenbeRex.IVerifiable
    {
        private float m_MinimumTimeGap;
        #region ---------- Upstream data ----------
        protected ProtectionDeviceType m_UpStreamDeviceType;
        protected CoordinationReference m_UpStreamReference;
        protected float m_UpStreamCurrentMultiplier;
        protected float m_UpStreamTimeMultiplier;
        protected float m_UpStreamTimeAdder;
        #endregion
        #region ---------- Downstream data ----------
        protected ProtectionDeviceType m_DownStreamDeviceType;
        protected CoordinationReference m_DownStreamReference;
        protected float m_DownStreamCurrentMultiplier;
        protected float m_DownStreamTimeMultiplier;
        protected float m_DownStreamTimeAdder;
        #endregion
        #region ---------- bit mapping ----------
        /// <summary>
        /// Every bit starts set, so every field reports needing verification until a reset. Only
        /// ResetNeedsToBeVerified clears bits, and SetNeedsToBeVerified only adds them.
        /// </summary>
        protected uint m_NeedsToBeVerified = uint.MaxValue;
        #endregion

        #region ---------- Constructor ----------
        /// <summary>
        /// The parameterless form lets XmlSerializer create the object before filling it from
        /// attributes. Every setting keeps its type default until then, except the verification
        /// mask.
        /// </summary>
        public CoordinatingDevicesRule()
            : base()
        {
        }
        public CoordinatingDevicesRule(ProtectionDeviceType UpStreamDeviceType, CoordinationReference UpStreamReference,
                float UpStreamCurrentMultiplier, float UpStreamTimeMultiplier, float UpStreamTimeAdder,
                ProtectionDeviceType DownStreamDeviceType, CoordinationReference DownStreamReference, 
                float DownStreamCurrentMultiplier, float DownStreamTimeMultiplier, float DownStreamTimeAdder, float MinimumTimeGap)
            : base()
        {
            m_UpStreamDeviceType = UpStreamDeviceType;
            m_UpStreamReference = UpStreamReference;
            m_UpStreamCurrentMultiplier = UpStreamCurrentMultiplier;
            m_UpStreamTimeMultiplier = UpStreamTimeMultiplier;
            m_UpStreamTimeAdder = UpStreamTimeAdder;
            m_DownStreamDeviceType = DownStreamDeviceType;
            m_DownStreamReference = DownStreamReference;
            m_DownStreamCurrentMultiplier = DownStreamCurrentMultiplier;
            m_DownStreamTimeMultiplier = DownStreamTimeMultiplier;
            m_DownStreamTimeAdder = DownStreamTimeAdder;
            m_MinimumTimeGap = MinimumTimeGap;
        }
        #endregion

        #region ---------- public properties ----------
        /// <summary>
        /// Display name looked up in AutoStarDefaultData.DeviceNames. XmlIgnore keeps it out of the
        /// XML because UpStreamDevice already carries the type.
        /// </summary>
        [XmlIgnore()]
        public string UpsDeviceType { get { return AutoStarDefaultData.DeviceNames[m_UpStreamDeviceType]; } }
        [XmlAttribute("UpStreamDevice")]
        public string UpStreamDevice
        {
            get { return m_UpStreamDeviceType.ToString(); }
            // These specific names are mapped before the general enum parse. Relay51Electronic and
            // Relay51 map to the two relay types, and the two recloser names become Unknown.
            // IsDefined checks the exact, case-sensitive name before Enum.Parse sees it, so
            // "relay51" also ends as Unknown and loading does not fail on an unknown name. Because
            // the getter writes the enum name, a file read with Relay51 is saved back as
            // RelayElectroMechanical.
            set
            {
                if (value == "Relay51Electronic")
                {
                    m_UpStreamDeviceType = ProtectionDeviceType.RelayElectronic;
                    return;
                }
                if (value == "Relay51")
                {
                    m_UpStreamDeviceType = ProtectionDeviceType.RelayElectroMechanical;
                    return;
                }
                if (value == "RecloserEle" || value == "RecloserHyd")
                {
                    m_UpStreamDeviceType = ProtectionDeviceType.Unknown;
                    return;
                }
                if (Enum.IsDefined(typeof(ProtectionDeviceType), value))
                {
                    m_UpStreamDeviceType = (ProtectionDeviceType)Enum.Parse(typeof(ProtectionDeviceType), value);
                    return;
                }
                m_UpStreamDeviceType = ProtectionDeviceType.Unknown;
            }
        }
        /// <summary>
        /// Typed access for code; XmlIgnore applies because the string form above is what gets
        /// serialized.
        /// </summary>
        [XmlIgnore()]
        public ProtectionDeviceType UpStreamDeviceType { get { return m_UpStreamDeviceType; } set { m_UpStreamDeviceType = value; } }
        [XmlAttribute("UpsReference")]
        public CoordinationReference UpsReference { get { return m_UpStreamReference; } set { m_UpStreamReference = value; } }
        [XmlAttribute("UpsCurrentMultiplier")]
        public float UpsCurrentMultiplier { get { return m_UpStreamCurrentMultiplier; } set { m_UpStreamCurrentMultiplier = value; } }
        [XmlAttribute("UpsTimeMultiplier")]
        public float UpsTimeMultiplier { get { return m_UpStreamTimeMultiplier; } set { m_UpStreamTimeMultiplier = value; } }
        [XmlAttribute("UpsTimeAdder")]
        public float UpsTimeAdder { get { return m_UpStreamTimeAdder; } set { m_UpStreamTimeAdder = value; } }

        [XmlIgnore()]
        public string DownsDeviceType { get { return AutoStarDefaultData.DeviceNames[m_DownStreamDeviceType]; } }
        [XmlAttribute("DownStreamDevice")]
        public string DownStreamDevice
        {
            get { return m_DownStreamDeviceType.ToString(); }
            // Uses the same name mapping as UpStreamDevice, so an XML name resolves to the same
            // type on either side.
            set
            {
                if (value == "Relay51Electronic")
                {
                    m_DownStreamDeviceType = ProtectionDeviceType.RelayElectronic;
                    return;
                }
                if (value == "Relay51")
                {
                    m_DownStreamDeviceType = ProtectionDeviceType.RelayElectroMechanical;
                    return;
                }
                if (value == "RecloserEle" || value == "RecloserHyd")
                {
                    m_DownStreamDeviceType = ProtectionDeviceType.Unknown;
                    return;
                }
                if (Enum.IsDefined(typeof(ProtectionDeviceType), value))
                {
                    m_DownStreamDeviceType = (ProtectionDeviceType)Enum.Parse(typeof(ProtectionDeviceType), value);
                    return;
                }
                m_DownStreamDeviceType = ProtectionDeviceType.Unknown;
            }
        }
        [XmlIgnore()]
        public ProtectionDeviceType DownStreamDeviceType { get { return m_DownStreamDeviceType; } set { m_DownStreamDeviceType = value; } }
        [XmlAttribute("DownsReference")]
        public CoordinationReference DownsReference { get { return m_DownStreamReference; } set { m_DownStreamReference = value; } }
        [XmlAttribute("DownsCurrentMultiplier")]
        public float DownsCurrentMultiplier { get { return m_DownStreamCurrentMultiplier; } set { m_DownStreamCurrentMultiplier = value; } }
        [XmlAttribute("DownsTimeMultiplier")]
        public float DownsTimeMultiplier { get { return m_DownStreamTimeMultiplier; } set { m_DownStreamTimeMultiplier = value; } }
        [XmlAttribute("DownsTimeAdder")]
        public float DownsTimeAdder { get { return m_DownStreamTimeAdder; } set { m_DownStreamTimeAdder = value; } }
        [XmlAttribute("MinimumTimeGap")]
        public float MinTimeGap { get { return m_MinimumTimeGap; } set { m_MinimumTimeGap = value; } }

        #endregion

        /// <summary>
        /// Returns true only when sfield is an exact CoordinationColumns name other than the two
        /// device-type columns and every bit of that column's value is set in the mask. Unknown
        /// names, the device-type columns and any exception, such as Convert.ToUInt32 on a negative
        /// value, give false. Example: a column value of 4 with a mask of 6 gives 6 &amp; 4 = 4, so
        /// true; after a reset the mask is 0 and the result is false.
        /// </summary>
        internal virtual bool IsNeedsToBeVerified(string sfield)
        {
            try
            {
                if (false == Enum.IsDefined(typeof(CoordinationColumns), sfield)) { return false; }
                CoordinationColumns field = (CoordinationColumns)Enum.Parse(typeof(CoordinationColumns), sfield);
                if (CoordinationColumns.DownsDeviceType == field || CoordinationColumns.UpsDeviceType == field) { return false; }
                uint value = Convert.ToUInt32(field);
                return ((m_NeedsToBeVerified & value) == value);
            }
            catch { return false; }
        }
        /// <summary>
        /// ORs in the column's bits, so repeated calls are harmless and other bits are kept. Unlike
        /// the check above, it also accepts the device-type columns. It returns false and changes
        /// nothing when the name is not a defined CoordinationColumns member.
        /// </summary>
        internal virtual bool SetNeedsToBeVerified(string sfield)
        {
            try
            {
                if (false == Enum.IsDefined(typeof(CoordinationColumns), sfield)) { return false; }
                CoordinationColumns field = (CoordinationColumns)Enum.Parse(typeof(CoordinationColumns), sfield);
                uint value = Convert.ToUInt32(field);
                m_NeedsToBeVerified |= value;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Serialized as a raw number, so a saved mask restores exactly which fields still need
        /// verification. A file without this attribute keeps the uint.MaxValue default.
        /// </summary>
        [XmlAttribute("NeedsToBeVerified")]
        public uint NeedsToBeVerified { get { return m_NeedsToBeVerified; } set { m_NeedsToBeVerified = value; } }
        public void ResetNeedsToBeVerified() { m_NeedsToBeVerified = 0; }
    }
	#endregion

    #region ---------- ProtectiveDeviceRule ----------
    /// <summary>
    /// Base rule for one protective device type. It holds whether to evaluate the device and its
    /// limit, the device type and a verification mask, plus helpers for pickup labels and amp
    /// scaling.
    /// </summary>
    [Serializable]
    public class ProtectiveDeviceRule : FenbeRex.IVerifiable
    {
        #region private variables
        protected bool m_IsChecked;
        protected ProtectionDeviceType m_DeviceType;
        // Base dictionaries for the settings as % of X field is referring to
        internal static Dictionary<SettingAsPercentTypeLoad, string> s_LoadBaseDictionary;
        internal static Dictionary<SettingAsPercentTypeMotor, string> s_MotorBaseDictionary;
        internal static Dictionary<SettingAsPercentTypeCable, string> s_CableBaseDictionary;
        internal static Dictionary<SettingAsPercentTypeGenerator, string> s_GeneratorBaseDictionary;
        internal static Dictionary<TransformerDamageSide, string> s_TransformerBaseDictionary;
        #endregion
        /// <summary>
        /// Both evaluation flags default to true for instances built by the parameterless
        /// constructor or by XmlSerializer.
        /// </summary>
        protected bool m_IsCheckedEvaluateDevice=true;
        protected bool m_IsCheckedEvaluateLimit=true;
        protected uint m_NeedsToBeVerified = uint.MaxValue;
        #region constructor
        /// <summary>
        /// Runs the static dictionary setup, so any instance, including one made by XmlSerializer
        /// or Clone, finds the lookups filled.
        /// </summary>
        public ProtectiveDeviceRule()
        {
            InitializeStaticDictionaries();
        }
        public ProtectiveDeviceRule(bool IsCheckedEvaluateDevice, bool IsCheckedEvaluateLimit, ProtectionDeviceType DeviceType)
        {
            m_IsCheckedEvaluateDevice = IsCheckedEvaluateDevice;
            m_IsCheckedEvaluateLimit = IsCheckedEvaluateLimit;
            m_DeviceType = DeviceType;
            InitializeStaticDictionaries();
        }
        #endregion
        #region Public methods
        /// <summary>
        /// Expects the evaluate-device flag, the evaluate-limit flag and the device display name
        /// first, followed by any subclass values. Rows of three or fewer items are ignored and
        /// leave the rule unchanged. Columns 0 and 1 must hold boxed bools or the casts throw.
        /// Column 2's text is turned back into a type through AutoStarDefaultData.DeviceKeys; the
        /// ground rule's ToArray fills that column with a DeviceNames entry.
        /// </summary>
        public virtual void Initialize(DataRow Row)
        {
            if (3 < Row.ItemArray.Length)
            {
                m_IsCheckedEvaluateDevice = (bool)Row[0];
                m_IsCheckedEvaluateLimit = (bool)Row[1];
                m_DeviceType = AutoStarDefaultData.DeviceKeys[Row[2].ToString()];
            }
       }
        #endregion
        #region Protected methods
        /// <summary>
        /// Each dictionary is built only while its static field is still null, so the first
        /// instance does the setup and later constructions skip it. The values come from
        /// ResourceText, except the load entries, which are literals.
        /// </summary>
        private void InitializeStaticDictionaries()
        {
            if (s_LoadBaseDictionary == null)
            {
                s_LoadBaseDictionary = new Dictionary<SettingAsPercentTypeLoad, string>();
                s_LoadBaseDictionary.Add(SettingAsPercentTypeLoad.FLA, "FLA");
                s_LoadBaseDictionary.Add(SettingAsPercentTypeLoad.LRC, "LRC");
            }
            if (s_MotorBaseDictionary == null)
            {
                s_MotorBaseDictionary = new Dictionary<SettingAsPercentTypeMotor, string>();
                s_MotorBaseDictionary.Add(SettingAsPercentTypeMotor.FLA, FenbeRex.ResourceText.GetText("LordelinGr_FLA"));
                s_MotorBaseDictionary.Add(SettingAsPercentTypeMotor.LRC, FenbeRex.ResourceText.GetText("LordelinGr_LRC"));
            }
            if (s_CableBaseDictionary == null)
            {
                s_CableBaseDictionary = new Dictionary<SettingAsPercentTypeCable, string>();
                s_CableBaseDictionary.Add(SettingAsPercentTypeCable.AllowableAmp, FenbeRex.ResourceText.GetText("LordelinGr_Allowable_Ampacity"));
            }
            if (s_GeneratorBaseDictionary == null)
            {
                s_GeneratorBaseDictionary = new Dictionary<SettingAsPercentTypeGenerator, string>();
                s_GeneratorBaseDictionary.Add(SettingAsPercentTypeGenerator.FLA, FenbeRex.ResourceText.GetText("LordelinGr_FLA"));
                s_GeneratorBaseDictionary.Add(SettingAsPercentTypeGenerator.SCDecrement, FenbeRex.ResourceText.GetText("LordelinGr_SC_Decrement"));
            }
            if (s_TransformerBaseDictionary == null)
            {
                s_TransformerBaseDictionary = new Dictionary<TransformerDamageSide, string>();
                s_TransformerBaseDictionary.Add(TransformerDamageSide.Primary, FenbeRex.ResourceText.GetText("LordelinGr_Primary"));
                s_TransformerBaseDictionary.Add(TransformerDamageSide.Secondary, FenbeRex.ResourceText.GetText("LordelinGr_Secondary"));
                s_TransformerBaseDictionary.Add(TransformerDamageSide.Tertiary, FenbeRex.ResourceText.GetText("LordelinGr_Tertiary"));
            }
        }
        /// <summary>
        /// Falls back to the generic label Pickup when the element is not an IAutoStarPdCurve, so
        /// callers may pass any graph element.
        /// </summary>
        public static string PickupDescription(CGraphElement E)
        {
            IAutoStarPdCurve PD = E as IAutoStarPdCurve;
            if (PD != null) { return PickupDescription(PD); }
            return "Pickup";
        }
        /// <summary>
        /// Maps the device type to the label of its pickup setting, and unlisted types get Pickup.
        /// The OCRTOC and OCRIOC cases cast PD to CRelay51 or CRelay50 to append OCLevel in
        /// parentheses. A curve reporting those types must therefore be of that class, or the cast
        /// throws InvalidCastException.
        /// </summary>
        public static string PickupDescription(IAutoStarPdCurve PD)
        {
            string strRTN = "";
            switch (PD.AutoStarPdType)
            {
                case ProtectionDeviceType.OLH:
                    strRTN = "TripAmps";
                    break;
                case ProtectionDeviceType.OLRTherm:
                    strRTN = "OL Pickup";
                    break;
                case ProtectionDeviceType.OLRAcc:
                    strRTN = "Acl. Pickup";
                    break;
                case ProtectionDeviceType.Fuse:
                case ProtectionDeviceType.FuseCL:
                    strRTN = "Cont. Amp";
                    break;
                case ProtectionDeviceType.OCRTOC:
                    strRTN = "LT Pickup (" + ((CRelay51)PD).OCLevel + ")";
                    break;
                case ProtectionDeviceType.SSTLT:
                case ProtectionDeviceType.EMLT:
                    strRTN = "LT Pickup";
                    break;
                case ProtectionDeviceType.SSTST:
                case ProtectionDeviceType.EMST:
                    strRTN = "ST Pickup";
                    break;
                case ProtectionDeviceType.OCRIOC:
                    strRTN = "Inst Pickup (" + ((CRelay50)PD).OCLevel + ")";
                    break;
                case ProtectionDeviceType.OLRInst:
                case ProtectionDeviceType.SSTInst:
                case ProtectionDeviceType.EMInst:
                    strRTN = "Inst. Pickup";
                    break;
                case ProtectionDeviceType.TMFixed:
                case ProtectionDeviceType.TMThermal:
                    strRTN = "Therm. Trip";
                    break;
                case ProtectionDeviceType.TMAdjusted:
                case ProtectionDeviceType.MCP:
                    strRTN = "Mag. Trip";
                    break;
                default:
                    strRTN = "Pickup";
                    break;
            }
            return strRTN;
        }
        /// <summary>
        /// Returns true only for SSTST, SSTInst, TMAdjusted, EMST and EMInst; every other type,
        /// including Unknown, gives false.
        /// </summary>
        public static bool SkipUseNextLower(IAutoStarPdCurve PD)
        {
            bool skip = false;
            switch (PD.AutoStarPdType)
            {
                case ProtectionDeviceType.SSTST:
                case ProtectionDeviceType.SSTInst:
                case ProtectionDeviceType.TMAdjusted:
                case ProtectionDeviceType.EMST:
                case ProtectionDeviceType.EMInst:
                    skip = true;
                    break;
                default:
                    skip = false;
                    break;
            }
            return skip;
        }
        #endregion
        #region Public properties
        /// <summary>
        /// Alias of IsCheckedEvaluateDevice; XmlIgnore keeps the same value from being written
        /// twice.
        /// </summary>
        [XmlIgnore()]
        public bool IsChecked { get { return m_IsCheckedEvaluateDevice; } set { m_IsCheckedEvaluateDevice = value; } }
        [XmlAttribute("IsCheckedEvaluateDevice")]
        public bool IsCheckedEvaluateDevice { get { return m_IsCheckedEvaluateDevice; } set { m_IsCheckedEvaluateDevice = value; } }
        [XmlAttribute("IsCheckedEvaluateLimit")]
        public bool IsCheckedEvaluateLimit { get { return m_IsCheckedEvaluateLimit; } set { m_IsCheckedEvaluateLimit = value; } }
        [XmlAttribute("DeviceType")]
        public ProtectionDeviceType DeviceType { get { return m_DeviceType; } set { m_DeviceType = value; } }
        [XmlAttribute("NeedsToBeVerified")]
        public uint NeedsToBeVerified { get { return m_NeedsToBeVerified; } set { m_NeedsToBeVerified = value; } }
        /// <summary>
        /// Display name for the device type; not serialized because DeviceType already holds it.
        /// </summary>
        [XmlIgnore()]
        public string ProtectionDevice { get { return AutoStarDefaultData.DeviceNames[m_DeviceType]; } }
        #endregion
        /// <summary>
        /// Returns three items with the enum value itself at index 2. The ground subclass instead
        /// puts the display name there and appends six limits.
        /// </summary>
        public virtual object[] ToArray() { return new object[] { m_IsCheckedEvaluateDevice, m_IsCheckedEvaluateLimit, m_DeviceType }; }
        #region ---------- mainly used for StaLimitJournal ----------
        /// <summary>
        /// Same bit test as in CoordinatingDevicesRule, keyed by ProtectiveDeviceFields. The
        /// ProtectionDevice field never reports as needing verification, and unknown names or
        /// conversion failures give false.
        /// </summary>
        internal virtual bool IsNeedsToBeVerified(string sfield)
        {
            try
            {
                if (false == Enum.IsDefined(typeof(ProtectiveDeviceFields), sfield)) { return false; }
                ProtectiveDeviceFields field = (ProtectiveDeviceFields)Enum.Parse(typeof(ProtectiveDeviceFields), sfield);
                if (ProtectiveDeviceFields.ProtectionDevice == field) { return false; }
                uint value = Convert.ToUInt32(field);
                return ((m_NeedsToBeVerified & value) == value);
            }
            catch { return false; }
        }
        /// <summary>
        /// ORs in the field's bits, keeping the others; an undefined name returns false with no
        /// change.
        /// </summary>
        internal virtual bool SetNeedsToBeVerified(string sfield)
        {
            try
            {
                if (false == Enum.IsDefined(typeof(ProtectiveDeviceFields), sfield)) { return false; }
                ProtectiveDeviceFields field = (ProtectiveDeviceFields)Enum.Parse(typeof(ProtectiveDeviceFields), sfield);
                uint value = Convert.ToUInt32(field);
                m_NeedsToBeVerified |= value;
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Copies the mask and the three settings through the public properties.
        /// </summary>
        internal virtual void Copy(ProtectiveDeviceRule Other) { NeedsToBeVerified = Other.NeedsToBeVerified; IsCheckedEvaluateDevice = Other.IsCheckedEvaluateDevice; IsCheckedEvaluateLimit = Other.IsCheckedEvaluateLimit; DeviceType = Other.DeviceType; }
        /// <summary>
        /// Builds through the parameterless constructor, so the static dictionaries are ready, and
        /// then copies. The ground subclass overrides this to keep its own type.
        /// </summary>
        internal virtual ProtectiveDeviceRule Clone() { ProtectiveDeviceRule clone = new ProtectiveDeviceRule(); clone.Copy(this); return clone; }
        public void ResetNeedsToBeVerified() { m_NeedsToBeVerified = 0; }
        #endregion
        # region Helper FLA Scaling methods
        /// <summary>
        /// These overloads only cast to CGraphElement and delegate. An element that is not a
        /// CGraphElement becomes null, and the member access in the core overload throws
        /// NullReferenceException.
        /// </summary>
        public float ScaleAmps(float Amps, FenbeRex.IFlaSettable Element)
        {
            CGraphElement E = Element as CGraphElement;
            return ScaleAmps(Amps, E);
        }
        public float ScaleAmps(float Amps, IAutoStarPdCurve Element)
        {
            CGraphElement E = Element as CGraphElement;
            return ScaleAmps(Amps, E);
        }
        /// <summary>
        /// Multiplies amps by the element's AutoStarMessagekV and divides by the XAxis g() value
        /// over 1000. Example: 100 A with AutoStarMessagekV 0.48 and g() 4160 gives 100 × 0.48 /
        /// 4.16 ≈ 11.54. A zero axis value yields infinity or NaN rather than an exception, since
        /// this is float division.
        /// </summary>
        public float ScaleAmps(float Amps, CGraphElement Element)
        {
            float XAxisVoltage = Element.XAxis.g() / 1000.0f;
            float ElementkV = Element.AutoStarMessagekV;
            float kVFactor = Amps * ElementkV / XAxisVoltage;
            return kVFactor;
        }
        /// <summary>
        /// Same formula as ScaleAmps, but the caller's NominalkV replaces the element's
        /// AutoStarMessagekV.
        /// </summary>
        public float ScaleAmpsFromNominalkV(float Amps, CGraphElement Element, float NominalkV)
        {
            float XAxisVoltage = Element.XAxis.g() / 1000.0f;
            float kVFactor = Amps * NominalkV / XAxisVoltage;
            return kVFactor;
        }
        public float UnscaleAmps(float ScaledAmps, FenbeRex.IFlaSettable Element)
        {
            CGraphElement E = Element as CGraphElement;
            return UnscaleAmps(ScaledAmps, E);
        }
        public float UnscaleAmps(float ScaledAmps, IAutoStarPdCurve Element)
        {
            CGraphElement E = Element as CGraphElement;
            return UnscaleAmps(ScaledAmps, E);
        }
        /// <summary>
        /// Inverse of ScaleAmps: it multiplies by the axis value over 1000 and divides by
        /// AutoStarMessagekV, so 11.54 with the same 4.16 and 0.48 gives back about 100. Scaling
        /// and then unscaling with one element returns the input up to float rounding.
        /// </summary>
        public float UnscaleAmps(float ScaledAmps, CGraphElement Element)
        {
            float XAxisVoltage = Element.XAxis.g() / 1000.0f;
            float ElementkV = Element.AutoStarMessagekV;
            float kVFactor = ScaledAmps * XAxisVoltage / ElementkV;
            return kVFactor;
        }
        /// <summary>
        /// Inverse of ScaleAmpsFromNominalkV with a caller-given kV; it computes the same formula
        /// as UnScaleAmpsToNominalkV.
        /// </summary>
        public float UnscaleAmps(float ScaledAmps, CGraphElement Element, float ElNominalkV)
        {
            float XAxisVoltage = Element.XAxis.g() / 1000.0f;
            float kVFactor = ScaledAmps * XAxisVoltage / ElNominalkV;
            return kVFactor;
        }
        public float UnScaleAmpsToNominalkV(float Amps, CGraphElement Element, float NominalkV)
        {
            float XAxisVoltage = Element.XAxis.g() / 1000.0f;
            float kVFactor = Amps * XAxisVoltage / NominalkV;
            return kVFactor;
        }
        #endregion
        /// <summary>
        /// The base version replaces the caller's FlaResult through ref with a fresh, unset one and
        /// returns null. A caller therefore gets no result and no FLA value unless a subclass
        /// overrides this.
        /// </summary>
        public virtual ProtectionResult EvaluatePdPickup(FenbeRex.EvaluationParams Params, ref FenbeRex.FlaResult flaParams) { flaParams = new FenbeRex.FlaResult(); return null; }
    }
    #endregion

    #region ---------- GroundProtectiveDeviceRule ----------
    /// <summary>
    /// Adds minimum, suggested and maximum limits for solidly grounded and impedance grounded
    /// systems, all defaulting to 0.
    /// </summary>
    public class GroundProtectiveDeviceRule : ProtectiveDeviceRule
    {
        #region Private variables
        protected float m_MinimumSolid = 0;
        protected float m_MaximumSolid = 0;
        protected float m_SuggestedSolid = 0;
        protected float m_MinimumImp = 0;
        protected float m_MaximumImp = 0;
        protected float m_SuggestedImp = 0;
        #endregion

        #region Constructors
        public GroundProtectiveDeviceRule()
        {
        }
        /// <summary>
        /// Parameters arrive as minimum, suggested, maximum for each grounding kind, while ToArray
        /// and Initialize use minimum, maximum, suggested. Keep the two orders apart when changing
        /// either.
        /// </summary>
        public GroundProtectiveDeviceRule(bool IsCheckedEvaluateDevice, bool IsCheckedEvaluateLimit, ProtectionDeviceType DeviceType,
                float MinimumSolid, float SuggestedSolid, float MaximumSolid, float MinimumImp, float SuggestedImp, float MaximumImp)
            : base(IsCheckedEvaluateDevice, IsCheckedEvaluateLimit, DeviceType)
        {
            m_MinimumSolid = MinimumSolid;
            m_MaximumSolid = MaximumSolid;
            m_SuggestedSolid = SuggestedSolid;
            m_MinimumImp = MinimumImp;
            m_MaximumImp = MaximumImp;
            m_SuggestedImp = SuggestedImp;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Copies the base fields first, then the six limits.
        /// </summary>
        internal void Copy(GroundProtectiveDeviceRule Other)
        {
            base.Copy(Other);
            this.SolidlyGroundedMinimum = Other.SolidlyGroundedMinimum; this.SolidlyGroundedMaximum = Other.SolidlyGroundedMaximum; this.SolidlyGroundedSuggested = Other.SolidlyGroundedSuggested;
            this.ImpedanceGroundedMinimum = Other.ImpedanceGroundedMinimum; this.ImpedanceGroundedMaximum = Other.ImpedanceGroundedMaximum; this.ImpedanceGroundedSuggested = Other.ImpedanceGroundedSuggested;
        }
		/// <summary>
		/// When Other is a ground rule, the as-cast gives the argument the static type
		/// GroundProtectiveDeviceRule. Overload resolution then picks the more specific Copy above
		/// instead of recursing. A plain base rule copies only the base fields and leaves the
		/// limits unchanged.
		/// </summary>
		internal override void Copy(ProtectiveDeviceRule Other) { if (Other is GroundProtectiveDeviceRule) { Copy(Other as GroundProtectiveDeviceRule); } else { base.Copy(Other); } }
		/// <summary>
		/// Creates a GroundProtectiveDeviceRule so the clone keeps its limits; the base Clone would
		/// produce a plain ProtectiveDeviceRule.
		/// </summary>
		internal override ProtectiveDeviceRule Clone() { GroundProtectiveDeviceRule clone = new GroundProtectiveDeviceRule(); clone.Copy(this); return clone; }
        /// <summary>
        /// Reads columns 3 to 8 unconditionally after the base call, so the row needs at least nine
        /// items. Each of those items must hold a boxed float, because unboxing a double or a
        /// string throws InvalidCastException. The column order matches ToArray.
        /// </summary>
        public override void Initialize(DataRow Row)
        {
            base.Initialize(Row);
            m_MinimumSolid = (float)Row[3];
            m_MaximumSolid = (float)Row[4];
            m_SuggestedSolid = (float)Row[5];
            m_MinimumImp = (float)Row[6];
            m_MaximumImp = (float)Row[7];
            m_SuggestedImp = (float)Row[8];
        }
        /// <summary>
        /// Produces the nine-item layout that Initialize reads back, with the device display name
        /// at index 2 for DeviceKeys to resolve.
        /// </summary>
        public override object[] ToArray()
        {
            return new object[] { m_IsCheckedEvaluateDevice, m_IsCheckedEvaluateLimit, AutoStarDefaultData.DeviceNames[m_DeviceType],
                                m_MinimumSolid, m_MaximumSolid, m_SuggestedSolid, m_MinimumImp, m_MaximumImp, m_SuggestedImp };
        }
        #endregion

        #region Public Properties
        [XmlAttribute("SolidlyGroundedMinimum")]
        public float SolidlyGroundedMinimum { get { return m_MinimumSolid; } set { m_MinimumSolid = value; } }
        [XmlAttribute("SolidlyGroundedMaximum")]
        public float SolidlyGroundedMaximum { get { return m_MaximumSolid; } set { m_MaximumSolid = value; } }
        [XmlAttribute("SolidlyGroundedSuggested")]
        public float SolidlyGroundedSuggested { get { return m_SuggestedSolid; } set { m_SuggestedSolid = value; } }
        [XmlAttribute("ImpedanceGroundedMinimum")]
        public float ImpedanceGroundedMinimum { get { return m_MinimumImp; } set { m_MinimumImp = value; } }
        [XmlAttribute("ImpedanceGroundedMaximum")]
        public float ImpedanceGroundedMaximum { get { return m_MaximumImp; } set { m_MaximumImp = value; } }
        [XmlAttribute("ImpedanceGroundedSuggested")]
        public float ImpedanceGroundedSuggested { get { return m_SuggestedImp; } set { m_SuggestedImp = value; } }
        #endregion
    }
    #endregion
}
