/*
 * Holds the settings of a two-winding transformer as text, each bound to an XML attribute so that
 * XmlSerializer can read and write the object. Every property is a plain getter and setter over
 * its own private string field, with no parsing, checking or link to any other field, so values
 * pass through unchanged and properties can be set in any order. The Norritix unit tags and Alias
 * tags add metadata only; no getter or setter applies them. The constructor marks the object as a
 * two-pin branch in fields declared on C2WTransformerBase, and XmlSerializer runs that same
 * constructor before it fills any attribute.
 */
using System;
using System.Xml.Serialization;
namespace TalviRix
{
    /// <summary>
    /// XmlSerializer finds these properties by reflection. Each one becomes a single XML attribute
    /// named by its XmlAttribute string, not by its C# name, so the XML format is set by those
    /// strings.
    /// </summary>
    public class Transformer2W : C2WTransformerBase
    {
        /// <summary>
        /// Each field below backs exactly one public property and is touched nowhere else in the
        /// class. No field has an initializer, so each one starts as null and stays null until a
        /// setter runs or XmlSerializer finds its attribute.
        /// </summary>
        private string class3MVA;
        /// <summary>
        /// ansiPosZ and ansiZeroZ carry a "%" impedance tag on their properties, and ansiPosXR a
        /// unitless one. The fields themselves hold only the raw text.
        /// </summary>
        private string ansiPosZ;
        private string ansiPosXR;
        private string ansiZeroZ;
        private string ansiZeroXR;
        private string equipmentName;
        private string altitude;
        private string altitude_OPER;
        private string ambientTemp_OPER;
        /// <summary>
        /// This field is separate from ansiZeroXR, so the two values go to different XML attributes
        /// and may hold different text.
        /// </summary>
        private string ansiZeroXoverR;
        private string auxLoadkVA;
        private string auxLoadMvar;
        private string auxLoadMW;
        private string boolFieldsXFMR2;
        private string centerTap;
        /// <summary>
        /// Each _T1, _T2 and _T3 triple is three independent strings. Setting class1MVA_T1 leaves
        /// class1MVA_T2 and class1MVA_T3 as they were.
        /// </summary>
        private string class1MVA_T1;
        private string class1MVA_T2;
        private string class1MVA_T3;
        private string class2MVA_T1;
        private string class2MVA_T2;
        private string class2MVA_T3;
        private string class3MVA_T1;
        private string class3MVA_T2;
        private string class3MVA_T3;
        private string coreLoss_T1;
        private string coreLoss_T2;
        private string coreLoss_T3;
        /// <summary>
        /// The derated fields sit beside the class*MVA fields but are never derived from them here.
        /// A derated value changes only through its own setter.
        /// </summary>
        private string deratedClass1MVA;
        private string deratedClass2MVA;
        private string deratedClass3MVA;
        private string efficiency;
        private string generationUnitGID;
        private string generationUnitIID;
        private string genMaxMvar;
        private string genMinMvar;
        private string genMW;
        private string genRatedkV;
        private string genVariation;
        private string growthFactor;
        private string includeSpareLoads;
        private string maxSCContribution;
        private string nLA_T1;
        private string nLA_T2;
        private string nLA_T3;
        /// <summary>
        /// operating_Stage1 and operating_Stage2 are two unrelated slots. Nothing here copies one
        /// into the other.
        /// </summary>
        private string operating_Stage1;
        private string operating_Stage2;
        private string optimizeFields;
        private string posRoverX;
        private string primaryXoverR;
        /// <summary>
        /// The prim and sec cable fields come in R, X and Y sets of three. Each is stored as given
        /// and serialized under its own attribute.
        /// </summary>
        private string primCableR;
        private string primCableX;
        private string primCableY;
        private string primFLA_T1;
        private string primFLA_T2;
        private string primFLA_T3;
        private string primkA;
        /// <summary>
        /// primkV_T1 to primkV_T3 are separate from primkV further down. Writing primkV does not
        /// fill them, and the reverse is also true.
        /// </summary>
        private string primkV_T1;
        private string primkV_T2;
        private string primkV_T3;
        private string primkVFixedTapButton;
        private string primMaxPercentFixedTap;
        private string primMinPercentFixedTap;
        private string primNumSteps;
        /// <summary>
        /// The r_, x_ and z_ fields with their _T1 to _T3 suffixes are nine independent strings.
        /// Nothing here works one out from another, so a caller that edits one must update any
        /// related field itself.
        /// </summary>
        private string r_T1;
        private string r_T2;
        private string r_T3;
        private string roverX_T1;
        private string roverX_T2;
        private string roverX_T3;
        private string secCableR;
        private string secCableX;
        private string secCableY;
        private string secFLA;
        private string secFLA_T1;
        private string secFLA_T2;
        private string secFLA_T3;
        /// <summary>
        /// secGroundingAmpers2 is declared well apart from secGroundingAmpers1. The two are paired
        /// only by name, and neither setter touches the other.
        /// </summary>
        private string secGroundingAmpers2;
        private string seckA;
        private string seckV_T1;
        private string seckV_T2;
        private string seckV_T3;
        private string seckVFixedTapButton;
        private string secMaxPercentFixedTap;
        private string secMinPercentFixedTap;
        private string secNumSteps;
        private string secondaryXoverR;
        private string sizingLoadkVA;
        private string sysNominalkV;
        private string systemImpedance;
        private string sysVariation;
        /// <summary>
        /// temp1 and temp2 are plain text slots that behave like every other field. Nothing in the
        /// class reads them.
        /// </summary>
        private string temp1;
        private string temp2;
        private string threeSinglePhase;
        private string total_Loss;
        private string tRODBIID;
        private string uDPrimaryXoverR;
        private string uDSecondaryXoverR;
        private string unitTransformer;
        private string updateOpLoad;
        private string useANSISize;
        private string useGFForMaxRating;
        private string userDefinedRating;
        private string vectorOrWinding;
        private string x_T1;
        private string x_T2;
        private string x_T3;
        private string xFMR2OpenDeltaPhaseType;
        private string xFMR2Type;
        private string xFMRPercentZ;
        private string xFMRRatedkVA;
        private string xFMRStandard;
        private string xFMRXOverR;
        private string xoverR_T1;
        private string xoverR_T2;
        private string xoverR_T3;
        private string z_T1;
        private string z_T2;
        private string z_T3;
        /// <summary>
        /// zBaseMVA and its three _T fields are separate. Only the ZBaseMVA property carries a kVA
        /// power tag.
        /// </summary>
        private string zBaseMVA;
        private string zBaseMVA_T1;
        private string zBaseMVA_T2;
        private string zBaseMVA_T3;
        private string zeroRoverX;
        /// <summary>
        /// From here on the fields back record and location attributes such as circuit level,
        /// creation data and feeder. They are stored and written exactly like the electrical
        /// values.
        /// </summary>
        private string circuitLevel;
        private string createdBy;
        private string createdTime;
        private string dateInstalled;
        private string feederID;
        private string objectID;
        private string gISPhase;
        private string grounded;
        private string loadFactor;
        /// <summary>
        /// posR, posX, zeroR and zeroX each carry a "%" impedance tag on their properties. The
        /// fields hold only the text.
        /// </summary>
        private string posR;
        private string posX;
        private string zeroR;
        /// <summary>
        /// This field is declared apart from primGroundingAmpers1, which comes further down. Field
        /// order has no bearing on which XML attribute a value reaches, because the property's
        /// XmlAttribute string decides that.
        /// </summary>
        private string primGroundingAmpers2;
        private string zeroX;
        private string tDPhase;
        private string mFRName;
        private string ambientTemp;
        private string deviceType;
        private string mfrModelID;
        private string sourceType;
        /// <summary>
        /// fromBus and toBus are just two strings. The class does not check that they differ or
        /// that either one names a real bus.
        /// </summary>
        private string fromBus;
        private string toBus;
        private string revCtrl;
        private string tolerance;
        private string libAccess;
        /// <summary>
        /// The fields from bIL down to lastPrimGroundingRX belong to the second block of
        /// properties, which also carry Alias and unit tags.
        /// </summary>
        private string bIL;
        /// <summary>
        /// The buried-winding set (buried, kVBuried, maxMVABuried, mVABuried and the P, PS and S
        /// variants) is independent text. A "false" in buried does not clear the others.
        /// </summary>
        private string buried;
        private string coreLoss;
        private string coreLoss0;
        private string coreType;
        private string curveShift;
        private string faultFrequency;
        private string harmonicRc;
        private string harmonicXm;
        private string inrushMultiplier;
        private string inrushTimeConstant;
        private string inrushType;
        private string kVBuried;
        private string lastSecGroundingRX;
        private string locSupervised;
        private string maxMVABuried;
        private string mVABuried;
        private string mVAPBuried;
        private string mVAPSBuried;
        private string mVASBuried;
        /// <summary>
        /// nLA, nLA0, noLoadRc, noLoadRc0, noLoadXm and noLoadXm0 pair a plain field with a "0"
        /// field. Each pair is stored separately.
        /// </summary>
        private string nLA;
        private string nLA0;
        private string noLoadRc;
        private string noLoadRc0;
        private string noLoadXm;
        private string noLoadXm0;
        private string percentZPBuried;
        private string percentZPSBuried;
        private string percentZSBuried;
        private string phaseShiftPS;
        private string phaseShiftType;
        private string plotDamage;
        /// <summary>
        /// The primary fields from here down to primPercentTap hold tap-changer and regulating
        /// values for one side. The secondary set that follows mirrors them name for name.
        /// </summary>
        private string primaryInitialTimeDelay;
        private string primarykA;
        private string primarykVTapButton;
        private string primaryLTCOpTap;
        private string primaryMaxPercentTap;
        private string primaryMinPercentTap;
        private string primaryOperatingTime;
        private string primaryRegBusID;
        private string primaryRegVolPercent;
        private string primaryStepPercentTap;
        private string primCheckBox;
        private string primDistributedNeutral;
        private string primkV;
        private string primLTCVLower;
        private string primLTCVUpper;
        private string primPercentTap;
        /// <summary>
        /// The secondary fields mirror the primary ones above them. No setter copies a value across
        /// from one side to the other.
        /// </summary>
        private string secCheckBox;
        private string secConnectionButton;
        private string secDistributedNeutral;
        private string secEarthingType;
        private string secGroundingAmpers1;
        private string secGroundingKV1;
        private string secGroundingKV2;
        private string secGroundingKVA;
        private string secGroundingSecOhms;
        private string secGroundingType;
        private string seckV;
        private string secLTCVLower;
        private string secLTCVUpper;
        private string secondaryInitialTimeDelay;
        private string secondarykA;
        private string secondarykVTapButton;
        private string secondaryLTCOpTap;
        private string secondaryMaxPercentTap;
        private string secondaryMinPercentTap;
        private string secondaryOperatingTime;
        private string secondaryRegBusID;
        private string secondaryRegVolPercent;
        private string secondaryStepPercentTap;
        private string secPercentTap;
        private string tapButton;
        private string temperature;
        private string uDPrimarykA;
        private string uDSecondarykA;
        private string xOverRPBuried;
        private string xOverRPSBuried;
        private string xOverRSBuried;
        /// <summary>
        /// zNeg5PercentTap and zPos5PercentTap are stored apart from each other and from every
        /// other impedance field.
        /// </summary>
        private string zNeg5PercentTap;
        private string zOhmsPBuried;
        private string zOhmsPSBuried;
        private string zOhmsSBuried;
        private string zPos5PercentTap;
        /// <summary>
        /// The primary grounding fields declared here pair with the secondary ones above. Both
        /// sides are plain text, and they are matched only by name.
        /// </summary>
        private string lastPrimGroundingRX;
        private string pDEGndSymbol;
        private string primEarthingType;
        private string primGroundingAmpers1;
        private string primGroundingKV1;
        private string primGroundingKV2;
        private string primGroundingKVA;
        private string primGroundingSecOhms;
        private string groundR;
        private string inrushDuration;
        private string pinSCkA;
        private string systemCalculated;
        private string phaseConnection;
        /// <summary>
        /// ansiLibModified and iecLibModified map to XML attributes whose names start with a
        /// lower-case letter. Their property names start with a capital.
        /// </summary>
        private string ansiLibModified;
        private string checkedBy;
        private string checkedTime;
        private string dataRevs;
        private string dataType;
        /// <summary>
        /// The reliability fields (failureRate, mTTR, outageRate, outageTime, permFailureRate,
        /// replaceTime, switchTime) are text. No rate or time is computed here.
        /// </summary>
        private string failureRate;
        private string fLAClass;
        private string iecLibModified;
        private string issue;
        private string libRating;
        private string libSource;
        private string libType;
        private string loadSector;
        private string mTTR;
        private string needsToBeVerifiedDistributionShared;
        private string needsToBeVerifiedDistributionSharedH1;
        private string noOfLoads;
        private string oneLineDWG;
        private string outageRate;
        private string outageTime;
        private string permFailureRate;
        private string purchasingDate;
        private string ratedPrimkV;
        private string ratedSeckV;
        private string referenceDWG;
        private string replaceTime;
        private string revision;
        private string spareAvail;
        private string switchTime;
        private string unitLength;

        /// <summary>
        /// Tagged kVA even though the name says MVA. The setter stores text unscaled, so the
        /// attribute Class3MVA="1500" reads back as "1500" and is written back as "1500".
        /// </summary>
        [XmlAttribute("Class3MVA")]
        [NorritixPowerUnit("kVA")]
        [System.ComponentModel.DefaultValue(null)]
        public string Class3MVA
        {
            get
            {
                return this.class3MVA;
            }
            set
            {
                this.class3MVA = value;
            }
        }
        /// <summary>
        /// Reading AnsiPosZ="5.75" stores "5.75" as given, and the "%" tag does not change it. If
        /// the value is set to null, the attribute is left out on the next write.
        /// </summary>
        [Alias("Pos Z")]
        [NorritixImpedanceUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("AnsiPosZ")]
        public string AnsiPosZ
        {
            get
            {
                return this.ansiPosZ;
            }
            set
            {
                this.ansiPosZ = value;
            }
        }
        /// <summary>
        /// NorritixNumericalUnit("") tags this value as a plain ratio with no unit.
        /// </summary>
        [XmlAttribute("AnsiPosXR")]
        [Alias("Pos X/R")]
        [NorritixNumericalUnit("")]
        [System.ComponentModel.DefaultValue(null)]
        public string AnsiPosXR
        {
            // Returns the stored string reference. Strings are immutable, so a caller cannot
            // change the stored value through the string it gets back.
            get
            {
                return this.ansiPosXR;
            }
            set
            {
                this.ansiPosXR = value;
            }
        }
        /// <summary>
        /// AnsiZeroZ="" is read as an empty string, not null. Because "" differs from the null
        /// default, it is written back as an empty attribute rather than dropped.
        /// </summary>
        [XmlAttribute("AnsiZeroZ")]
        [Alias("Zero Z")]
        [NorritixImpedanceUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        public string AnsiZeroZ
        {
            get
            {
                return this.ansiZeroZ;
            }
            set
            {
                this.ansiZeroZ = value;
            }
        }
        /// <summary>
        /// This property has no unit or alias tag, unlike AnsiZeroXoverR, which holds a separate
        /// value in its own attribute.
        /// </summary>
        [XmlAttribute("AnsiZeroXR")]
        [System.ComponentModel.DefaultValue(null)]
        public string AnsiZeroXR
        {
            get
            {
                return this.ansiZeroXR;
            }
            set
            {
                this.ansiZeroXR = value;
            }
        }
        /// <summary>
        /// Any text is accepted. XmlSerializer escapes characters such as &amp; and &lt; in the
        /// attribute on write and restores them on read, so "A&amp;B" round-trips exactly.
        /// </summary>
        [Alias("Equipment Name")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("EquipmentName")]
        public string EquipmentName
        {
            get
            {
                return this.equipmentName;
            }
            set
            {
                this.equipmentName = value;
            }
        }
        /// <summary>
        /// Altitude and Altitude_OPER are two attributes with two fields. Setting one never changes
        /// what the other returns.
        /// </summary>
        [XmlAttribute("Altitude")]
        [System.ComponentModel.DefaultValue(null)]
        public string Altitude
        {
            get
            {
                return this.altitude;
            }
            set
            {
                this.altitude = value;
            }
        }
        /// <summary>
        /// Altitude_OPER keeps its underscore in the XML name. A file has to use that exact,
        /// case-sensitive spelling for the value to load.
        /// </summary>
        [XmlAttribute("Altitude_OPER")]
        [System.ComponentModel.DefaultValue(null)]
        public string Altitude_OPER
        {
            get
            {
                return this.altitude_OPER;
            }
            set
            {
                this.altitude_OPER = value;
            }
        }
        /// <summary>
        /// AmbientTemp_OPER is separate from AmbientTemp further down, so both may be present in
        /// one file with different text.
        /// </summary>
        [XmlAttribute("AmbientTemp_OPER")]
        [System.ComponentModel.DefaultValue(null)]
        public string AmbientTemp_OPER
        {
            get
            {
                return this.ambientTemp_OPER;
            }
            set
            {
                this.ambientTemp_OPER = value;
            }
        }
        /// <summary>
        /// Shares the "Zero X/R" idea with AnsiZeroXR but writes its own attribute, AnsiZeroXoverR.
        /// The two values are never merged.
        /// </summary>
        [Alias("Zero X/R")]
        [XmlAttribute("AnsiZeroXoverR")]
        [NorritixNumericalUnit("")]
        [System.ComponentModel.DefaultValue(null)]
        public string AnsiZeroXoverR
        {
            get
            {
                return this.ansiZeroXoverR;
            }
            set
            {
                this.ansiZeroXoverR = value;
            }
        }
        /// <summary>
        /// AuxLoadkVA, AuxLoadMvar and AuxLoadMW are three independent strings. Nothing here works
        /// one out from the other two.
        /// </summary>
        [XmlAttribute("AuxLoadkVA")]
        [System.ComponentModel.DefaultValue(null)]
        public string AuxLoadkVA
        {
            get
            {
                return this.auxLoadkVA;
            }
            set
            {
                this.auxLoadkVA = value;
            }
        }
        /// <summary>
        /// Because the value is text, "12.5" and "12.50" are different strings. Any numeric
        /// comparison has to parse the value first.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("AuxLoadMvar")]
        public string AuxLoadMvar
        {
            get
            {
                return this.auxLoadMvar;
            }
            set
            {
                this.auxLoadMvar = value;
            }
        }
        /// <summary>
        /// With no attribute in the file, the getter returns null, because no default is filled in
        /// on read.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("AuxLoadMW")]
        public string AuxLoadMW
        {
            get
            {
                return this.auxLoadMW;
            }
            set
            {
                this.auxLoadMW = value;
            }
        }
        /// <summary>
        /// Holds whatever text the attribute carries. No bit or flag decoding happens in this
        /// property.
        /// </summary>
        [XmlAttribute("BoolFieldsXFMR2")]
        [System.ComponentModel.DefaultValue(null)]
        public string BoolFieldsXFMR2
        {
            get
            {
                return this.boolFieldsXFMR2;
            }
            set
            {
                this.boolFieldsXFMR2 = value;
            }
        }
        /// <summary>
        /// Alias text and XML name differ here. Only the XmlAttribute string, CenterTap, binds the
        /// value during XmlSerializer reads and writes.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("CenterTap")]
        [Alias("Secondary Centre Tap")]
        public string CenterTap
        {
            get
            {
                return this.centerTap;
            }
            set
            {
                this.centerTap = value;
            }
        }
        /// <summary>
        /// Class1MVA_T1 starts the _T1 to _T3 series for class 1. Each member has its own attribute
        /// and field.
        /// </summary>
        [XmlAttribute("Class1MVA_T1")]
        [System.ComponentModel.DefaultValue(null)]
        public string Class1MVA_T1
        {
            get
            {
                return this.class1MVA_T1;
            }
            set
            {
                this.class1MVA_T1 = value;
            }
        }
        /// <summary>
        /// A file that carries only Class1MVA_T1 leaves Class1MVA_T2 null. No member of the series
        /// is copied from another.
        /// </summary>
        [XmlAttribute("Class1MVA_T2")]
        [System.ComponentModel.DefaultValue(null)]
        public string Class1MVA_T2
        {
            get
            {
                return this.class1MVA_T2;
            }
            set
            {
                this.class1MVA_T2 = value;
            }
        }
        /// <summary>
        /// The third class 1 value. Setting it to null removes only the Class1MVA_T3 attribute from
        /// the output.
        /// </summary>
        [XmlAttribute("Class1MVA_T3")]
        [System.ComponentModel.DefaultValue(null)]
        public string Class1MVA_T3
        {
            get
            {
                return this.class1MVA_T3;
            }
            set
            {
                this.class1MVA_T3 = value;
            }
        }
        /// <summary>
        /// Class 2 has the same _T1 to _T3 layout as class 1. Unlike Class3MVA, these carry no
        /// power-unit tag.
        /// </summary>
        [XmlAttribute("Class2MVA_T1")]
        [System.ComponentModel.DefaultValue(null)]
        public string Class2MVA_T1
        {
            get
            {
                return this.class2MVA_T1;
            }
            set
            {
                this.class2MVA_T1 = value;
            }
        }
        /// <summary>
        /// Stored verbatim. Any text, numeric or not, is accepted by the setter.
        /// </summary>
        [XmlAttribute("Class2MVA_T2")]
        [System.ComponentModel.DefaultValue(null)]
        public string Class2MVA_T2
        {
            get
            {
                return this.class2MVA_T2;
            }
            set
            {
                this.class2MVA_T2 = value;
            }
        }
        /// <summary>
        /// Attribute order here differs from its neighbours, but attribute order has no effect on
        /// how XmlSerializer maps the property.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("Class2MVA_T3")]
        public string Class2MVA_T3
        {
            get
            {
                return this.class2MVA_T3;
            }
            set
            {
                this.class2MVA_T3 = value;
            }
        }
        /// <summary>
        /// Separate from the untagged-suffix Class3MVA at the top. Writing Class3MVA_T1 leaves
        /// Class3MVA unchanged.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("Class3MVA_T1")]
        public string Class3MVA_T1
        {
            get
            {
                return this.class3MVA_T1;
            }
            set
            {
                this.class3MVA_T1 = value;
            }
        }
        /// <summary>
        /// Like the other _T2 values, it is read only from the attribute Class3MVA_T2 and written
        /// only to it.
        /// </summary>
        [XmlAttribute("Class3MVA_T2")]
        [System.ComponentModel.DefaultValue(null)]
        public string Class3MVA_T2
        {
            get
            {
                return this.class3MVA_T2;
            }
            set
            {
                this.class3MVA_T2 = value;
            }
        }
        /// <summary>
        /// The last of the nine class-by-unit values. Together with its siblings it forms three
        /// groups of three independent strings.
        /// </summary>
        [XmlAttribute("Class3MVA_T3")]
        [System.ComponentModel.DefaultValue(null)]
        public string Class3MVA_T3
        {
            get
            {
                return this.class3MVA_T3;
            }
            set
            {
                this.class3MVA_T3 = value;
            }
        }
        /// <summary>
        /// Unlike CoreLoss, this _T1 value carries no kW unit tag. It is still only text.
        /// </summary>
        [Alias("Pos. seq. noload core loss(kW) - Xfmr1")]
        [XmlAttribute("CoreLoss_T1")]
        [System.ComponentModel.DefaultValue(null)]
        public string CoreLoss_T1
        {
            get
            {
                return this.coreLoss_T1;
            }
            set
            {
                this.coreLoss_T1 = value;
            }
        }
        /// <summary>
        /// The second per-unit core loss. It has its own field, so clearing it to null drops only
        /// its own attribute.
        /// </summary>
        [Alias("Pos. seq. noload core loss(kW) - Xfmr2")]
        [XmlAttribute("CoreLoss_T2")]
        [System.ComponentModel.DefaultValue(null)]
        public string CoreLoss_T2
        {
            get
            {
                return this.coreLoss_T2;
            }
            set
            {
                this.coreLoss_T2 = value;
            }
        }
        /// <summary>
        /// Lines up with CoreLoss_T1 and CoreLoss_T2 through its Alias text only. The setter does
        /// no cross-check.
        /// </summary>
        [XmlAttribute("CoreLoss_T3")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Pos. seq. noload core loss(kW) - Xfmr3")]
        public string CoreLoss_T3
        {
            get
            {
                return this.coreLoss_T3;
            }
            set
            {
                this.coreLoss_T3 = value;
            }
        }
        /// <summary>
        /// Carries the same kVA tag as Class3MVA. The derated value is not computed from
        /// Class1MVA_T* here and must be set directly.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixPowerUnit("kVA")]
        [XmlAttribute("DeratedClass1MVA")]
        public string DeratedClass1MVA
        {
            get
            {
                return this.deratedClass1MVA;
            }
            set
            {
                this.deratedClass1MVA = value;
            }
        }
        /// <summary>
        /// "" and null behave differently on write. With "" the attribute appears empty, and with
        /// null it is left out.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("DeratedClass2MVA")]
        [NorritixPowerUnit("kVA")]
        public string DeratedClass2MVA
        {
            get
            {
                return this.deratedClass2MVA;
            }
            set
            {
                this.deratedClass2MVA = value;
            }
        }
        /// <summary>
        /// Completes the three derated ratings. Each one keeps the text it was given.
        /// </summary>
        [NorritixPowerUnit("kVA")]
        [XmlAttribute("DeratedClass3MVA")]
        [System.ComponentModel.DefaultValue(null)]
        public string DeratedClass3MVA
        {
            get
            {
                return this.deratedClass3MVA;
            }
            set
            {
                this.deratedClass3MVA = value;
            }
        }
        /// <summary>
        /// No range check. "150" and "-3" are stored just as readily as "98.5".
        /// </summary>
        [XmlAttribute("Efficiency")]
        [System.ComponentModel.DefaultValue(null)]
        public string Efficiency
        {
            get
            {
                return this.efficiency;
            }
            set
            {
                this.efficiency = value;
            }
        }
        /// <summary>
        /// GenerationUnitGID and GenerationUnitIID are separate identifier strings. Neither is
        /// checked against the other.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("GenerationUnitGID")]
        public string GenerationUnitGID
        {
            get
            {
                return this.generationUnitGID;
            }
            set
            {
                this.generationUnitGID = value;
            }
        }
        /// <summary>
        /// The value is kept exactly as read. Leading zeros in an identifier such as "007" survive
        /// because nothing parses it.
        /// </summary>
        [XmlAttribute("GenerationUnitIID")]
        [System.ComponentModel.DefaultValue(null)]
        public string GenerationUnitIID
        {
            get
            {
                return this.generationUnitIID;
            }
            set
            {
                this.generationUnitIID = value;
            }
        }
        /// <summary>
        /// GenMaxMvar and GenMinMvar are stored independently. Any order between the two values is
        /// left to callers.
        /// </summary>
        [XmlAttribute("GenMaxMvar")]
        [System.ComponentModel.DefaultValue(null)]
        public string GenMaxMvar
        {
            get
            {
                return this.genMaxMvar;
            }
            set
            {
                this.genMaxMvar = value;
            }
        }
        /// <summary>
        /// The pair partner of GenMaxMvar. A null here means no attribute was present or it was
        /// cleared.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("GenMinMvar")]
        public string GenMinMvar
        {
            get
            {
                return this.genMinMvar;
            }
            set
            {
                this.genMinMvar = value;
            }
        }
        /// <summary>
        /// Stored as text beside GenMaxMvar and GenMinMvar, with no derived total.
        /// </summary>
        [XmlAttribute("GenMW")]
        [System.ComponentModel.DefaultValue(null)]
        public string GenMW
        {
            get
            {
                return this.genMW;
            }
            set
            {
                this.genMW = value;
            }
        }
        /// <summary>
        /// Unlike PrimkV, this voltage field has no voltage-unit tag.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("GenRatedkV")]
        public string GenRatedkV
        {
            get
            {
                return this.genRatedkV;
            }
            set
            {
                this.genRatedkV = value;
            }
        }
        /// <summary>
        /// A plain string that is written only when it is not null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("GenVariation")]
        public string GenVariation
        {
            get
            {
                return this.genVariation;
            }
            set
            {
                this.genVariation = value;
            }
        }
        /// <summary>
        /// The alias calls it a growth factor, but the value is never multiplied or parsed in this
        /// class.
        /// </summary>
        [XmlAttribute("GrowthFactor")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Load Variation Growth Factor")]
        public string GrowthFactor
        {
            get
            {
                return this.growthFactor;
            }
            set
            {
                this.growthFactor = value;
            }
        }
        /// <summary>
        /// Holds whatever text marks the spare-load choice. The property type is string, not bool,
        /// so "true", "1" and "yes" are all kept as written.
        /// </summary>
        [XmlAttribute("IncludeSpareLoads")]
        [Alias("Xform Loading - Spare Loads")]
        [System.ComponentModel.DefaultValue(null)]
        public string IncludeSpareLoads
        {
            get
            {
                return this.includeSpareLoads;
            }
            set
            {
                this.includeSpareLoads = value;
            }
        }
        /// <summary>
        /// A plain string property. An absent attribute leaves it null.
        /// </summary>
        [XmlAttribute("MaxSCContribution")]
        [System.ComponentModel.DefaultValue(null)]
        public string MaxSCContribution
        {
            get
            {
                return this.maxSCContribution;
            }
            set
            {
                this.maxSCContribution = value;
            }
        }
        /// <summary>
        /// The first of three no-load values per unit. It is separate from NLA and NLA0 further
        /// down.
        /// </summary>
        [Alias("Pos. seq. noload amp(%) - Xfmr1")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("NLA_T1")]
        public string NLA_T1
        {
            get
            {
                return this.nLA_T1;
            }
            set
            {
                this.nLA_T1 = value;
            }
        }
        /// <summary>
        /// Filled only from the NLA_T2 attribute. NLA_T1 and NLA_T3 do not affect it.
        /// </summary>
        [Alias("Pos. seq. noload amp(%) - Xfmr2")]
        [XmlAttribute("NLA_T2")]
        [System.ComponentModel.DefaultValue(null)]
        public string NLA_T2
        {
            get
            {
                return this.nLA_T2;
            }
            set
            {
                this.nLA_T2 = value;
            }
        }
        /// <summary>
        /// The last of the per-unit no-load values. Its Alias lists the tag order differently,
        /// which has no effect on mapping.
        /// </summary>
        [XmlAttribute("NLA_T3")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Pos. seq. noload amp(%) - Xfmr3")]
        public string NLA_T3
        {
            get
            {
                return this.nLA_T3;
            }
            set
            {
                this.nLA_T3 = value;
            }
        }
        /// <summary>
        /// Operating_Stage1 and Operating_Stage2 keep the underscore in their XML names.
        /// </summary>
        [XmlAttribute("Operating_Stage1")]
        [System.ComponentModel.DefaultValue(null)]
        public string Operating_Stage1
        {
            get
            {
                return this.operating_Stage1;
            }
            set
            {
                this.operating_Stage1 = value;
            }
        }
        /// <summary>
        /// An independent slot. Setting Stage2 does not require Stage1 to be set first.
        /// </summary>
        [XmlAttribute("Operating_Stage2")]
        [System.ComponentModel.DefaultValue(null)]
        public string Operating_Stage2
        {
            get
            {
                return this.operating_Stage2;
            }
            set
            {
                this.operating_Stage2 = value;
            }
        }
        /// <summary>
        /// Text only. The setter does not inspect what the value lists.
        /// </summary>
        [XmlAttribute("OptimizeFields")]
        [System.ComponentModel.DefaultValue(null)]
        public string OptimizeFields
        {
            get
            {
                return this.optimizeFields;
            }
            set
            {
                this.optimizeFields = value;
            }
        }
        /// <summary>
        /// Tagged "%" impedance, unlike PrimaryXoverR, which is tagged unitless. The tag does not
        /// alter the stored text.
        /// </summary>
        [XmlAttribute("PosRoverX")]
        [System.ComponentModel.DefaultValue(null)]
        [NorritixImpedanceUnit("%")]
        public string PosRoverX
        {
            get
            {
                return this.posRoverX;
            }
            set
            {
                this.posRoverX = value;
            }
        }
        /// <summary>
        /// Tagged with a unitless numerical tag, like SecondaryXoverR. UDPrimaryXoverR is a
        /// separate attribute.
        /// </summary>
        [XmlAttribute("PrimaryXoverR")]
        [NorritixNumericalUnit("")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimaryXoverR
        {
            get
            {
                return this.primaryXoverR;
            }
            set
            {
                this.primaryXoverR = value;
            }
        }
        /// <summary>
        /// PrimCableR, PrimCableX and PrimCableY are three independent strings with no unit tags.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PrimCableR")]
        public string PrimCableR
        {
            get
            {
                return this.primCableR;
            }
            set
            {
                this.primCableR = value;
            }
        }
        /// <summary>
        /// The middle value of the primary cable set. It is written only when not null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PrimCableX")]
        public string PrimCableX
        {
            get
            {
                return this.primCableX;
            }
            set
            {
                this.primCableX = value;
            }
        }
        /// <summary>
        /// Completes the primary cable set. The secondary set has its own three fields further
        /// down.
        /// </summary>
        [XmlAttribute("PrimCableY")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimCableY
        {
            get
            {
                return this.primCableY;
            }
            set
            {
                this.primCableY = value;
            }
        }
        /// <summary>
        /// PrimFLA_T1 to PrimFLA_T3 stand alone. No current value is derived from PrimkV_T* or any
        /// rating here.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PrimFLA_T1")]
        public string PrimFLA_T1
        {
            get
            {
                return this.primFLA_T1;
            }
            set
            {
                this.primFLA_T1 = value;
            }
        }
        /// <summary>
        /// Stored verbatim. A missing attribute gives null, not "0".
        /// </summary>
        [XmlAttribute("PrimFLA_T2")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimFLA_T2
        {
            get
            {
                return this.primFLA_T2;
            }
            set
            {
                this.primFLA_T2 = value;
            }
        }
        /// <summary>
        /// The third primary full-load value. Setting it leaves the other two as they were.
        /// </summary>
        [XmlAttribute("PrimFLA_T3")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimFLA_T3
        {
            get
            {
                return this.primFLA_T3;
            }
            set
            {
                this.primFLA_T3 = value;
            }
        }
        /// <summary>
        /// No unit tag, unlike PrimarykA further down, which is tagged "kA". The two are separate
        /// attributes.
        /// </summary>
        [XmlAttribute("PrimkA")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimkA
        {
            get
            {
                return this.primkA;
            }
            set
            {
                this.primkA = value;
            }
        }
        /// <summary>
        /// A per-unit primary voltage, kept apart from the tagged PrimkV.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PrimkV_T1")]
        public string PrimkV_T1
        {
            get
            {
                return this.primkV_T1;
            }
            set
            {
                this.primkV_T1 = value;
            }
        }
        /// <summary>
        /// Written to PrimkV_T2 only. XML attribute names are case-sensitive, so "primkv_T2" in a
        /// file would not bind to it.
        /// </summary>
        [XmlAttribute("PrimkV_T2")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimkV_T2
        {
            get
            {
                return this.primkV_T2;
            }
            set
            {
                this.primkV_T2 = value;
            }
        }
        /// <summary>
        /// The last per-unit primary voltage, held as text.
        /// </summary>
        [XmlAttribute("PrimkV_T3")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimkV_T3
        {
            get
            {
                return this.primkV_T3;
            }
            set
            {
                this.primkV_T3 = value;
            }
        }
        /// <summary>
        /// A fixed-tap choice held as a string, so any option text is accepted.
        /// </summary>
        [XmlAttribute("PrimkVFixedTapButton")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimkVFixedTapButton
        {
            get
            {
                return this.primkVFixedTapButton;
            }
            set
            {
                this.primkVFixedTapButton = value;
            }
        }
        /// <summary>
        /// PrimMaxPercentFixedTap and PrimMinPercentFixedTap are independent. Any ordering between
        /// them is up to callers.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PrimMaxPercentFixedTap")]
        public string PrimMaxPercentFixedTap
        {
            get
            {
                return this.primMaxPercentFixedTap;
            }
            set
            {
                this.primMaxPercentFixedTap = value;
            }
        }
        /// <summary>
        /// The lower bound partner of PrimMaxPercentFixedTap, stored without comparison.
        /// </summary>
        [XmlAttribute("PrimMinPercentFixedTap")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimMinPercentFixedTap
        {
            get
            {
                return this.primMinPercentFixedTap;
            }
            set
            {
                this.primMinPercentFixedTap = value;
            }
        }
        /// <summary>
        /// Though named as a count, the value is a string, so "5" and "five" are equally accepted.
        /// </summary>
        [XmlAttribute("PrimNumSteps")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimNumSteps
        {
            get
            {
                return this.primNumSteps;
            }
            set
            {
                this.primNumSteps = value;
            }
        }
        /// <summary>
        /// R_T1, R_T2 and R_T3 are read and written only under their own attribute names.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("R_T1")]
        public string R_T1
        {
            get
            {
                return this.r_T1;
            }
            set
            {
                this.r_T1 = value;
            }
        }
        /// <summary>
        /// Stored verbatim and separately from R_T1 and R_T3.
        /// </summary>
        [XmlAttribute("R_T2")]
        [System.ComponentModel.DefaultValue(null)]
        public string R_T2
        {
            get
            {
                return this.r_T2;
            }
            set
            {
                this.r_T2 = value;
            }
        }
        /// <summary>
        /// Ends the R_T series. Null means the attribute is absent on write.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("R_T3")]
        public string R_T3
        {
            get
            {
                return this.r_T3;
            }
            set
            {
                this.r_T3 = value;
            }
        }
        /// <summary>
        /// RoverX_T1 to RoverX_T3 are separate from the XoverR_T* series. Setting one series does
        /// not fill the other.
        /// </summary>
        [XmlAttribute("RoverX_T1")]
        [System.ComponentModel.DefaultValue(null)]
        public string RoverX_T1
        {
            get
            {
                return this.roverX_T1;
            }
            set
            {
                this.roverX_T1 = value;
            }
        }
        /// <summary>
        /// A plain attribute-mapped string with no unit tag.
        /// </summary>
        [XmlAttribute("RoverX_T2")]
        [System.ComponentModel.DefaultValue(null)]
        public string RoverX_T2
        {
            get
            {
                return this.roverX_T2;
            }
            set
            {
                this.roverX_T2 = value;
            }
        }
        /// <summary>
        /// The third ratio value, held as text.
        /// </summary>
        [XmlAttribute("RoverX_T3")]
        [System.ComponentModel.DefaultValue(null)]
        public string RoverX_T3
        {
            get
            {
                return this.roverX_T3;
            }
            set
            {
                this.roverX_T3 = value;
            }
        }
        /// <summary>
        /// SecCableR, SecCableX and SecCableY mirror the primary cable set with separate fields.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SecCableR")]
        public string SecCableR
        {
            get
            {
                return this.secCableR;
            }
            set
            {
                this.secCableR = value;
            }
        }
        /// <summary>
        /// Text only. No value is copied from PrimCableX.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SecCableX")]
        public string SecCableX
        {
            get
            {
                return this.secCableX;
            }
            set
            {
                this.secCableX = value;
            }
        }
        /// <summary>
        /// Completes the secondary cable set.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SecCableY")]
        public string SecCableY
        {
            get
            {
                return this.secCableY;
            }
            set
            {
                this.secCableY = value;
            }
        }
        /// <summary>
        /// SecFLA stands beside SecFLA_T1 to SecFLA_T3 as a fourth independent value.
        /// </summary>
        [XmlAttribute("SecFLA")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecFLA
        {
            get
            {
                return this.secFLA;
            }
            set
            {
                this.secFLA = value;
            }
        }
        /// <summary>
        /// Filled only from SecFLA_T1, never from SecFLA.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SecFLA_T1")]
        public string SecFLA_T1
        {
            get
            {
                return this.secFLA_T1;
            }
            set
            {
                this.secFLA_T1 = value;
            }
        }
        /// <summary>
        /// Stored verbatim under the SecFLA_T2 attribute.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SecFLA_T2")]
        public string SecFLA_T2
        {
            get
            {
                return this.secFLA_T2;
            }
            set
            {
                this.secFLA_T2 = value;
            }
        }
        /// <summary>
        /// The last secondary full-load value per unit.
        /// </summary>
        [XmlAttribute("SecFLA_T3")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecFLA_T3
        {
            get
            {
                return this.secFLA_T3;
            }
            set
            {
                this.secFLA_T3 = value;
            }
        }
        /// <summary>
        /// The second of the secondary grounding ampere values. Unlike SecGroundingAmpers1, it has
        /// no "A" current tag.
        /// </summary>
        [XmlAttribute("SecGroundingAmpers2")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecGroundingAmpers2
        {
            get
            {
                return this.secGroundingAmpers2;
            }
            set
            {
                this.secGroundingAmpers2 = value;
            }
        }
        /// <summary>
        /// The alias names an impedance, but the property is a plain string with no unit tag. The
        /// value is kept as read.
        /// </summary>
        [XmlAttribute("SeckA")]
        [Alias("Impedence @ SeckA")]
        [System.ComponentModel.DefaultValue(null)]
        public string SeckA
        {
            get
            {
                return this.seckA;
            }
            set
            {
                this.seckA = value;
            }
        }
        /// <summary>
        /// SeckV_T1 to SeckV_T3 are separate from the tagged SeckV further down.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SeckV_T1")]
        public string SeckV_T1
        {
            get
            {
                return this.seckV_T1;
            }
            set
            {
                this.seckV_T1 = value;
            }
        }
        /// <summary>
        /// Written only when not null. An empty string is written as SeckV_T2="".
        /// </summary>
        [XmlAttribute("SeckV_T2")]
        [System.ComponentModel.DefaultValue(null)]
        public string SeckV_T2
        {
            get
            {
                return this.seckV_T2;
            }
            set
            {
                this.seckV_T2 = value;
            }
        }
        /// <summary>
        /// The last per-unit secondary voltage.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SeckV_T3")]
        public string SeckV_T3
        {
            get
            {
                return this.seckV_T3;
            }
            set
            {
                this.seckV_T3 = value;
            }
        }
        /// <summary>
        /// Mirrors PrimkVFixedTapButton for the secondary side, with its own field.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SeckVFixedTapButton")]
        public string SeckVFixedTapButton
        {
            get
            {
                return this.seckVFixedTapButton;
            }
            set
            {
                this.seckVFixedTapButton = value;
            }
        }
        /// <summary>
        /// SecMaxPercentFixedTap and SecMinPercentFixedTap are stored without any comparison.
        /// </summary>
        [XmlAttribute("SecMaxPercentFixedTap")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecMaxPercentFixedTap
        {
            get
            {
                return this.secMaxPercentFixedTap;
            }
            set
            {
                this.secMaxPercentFixedTap = value;
            }
        }
        /// <summary>
        /// The lower bound partner of SecMaxPercentFixedTap.
        /// </summary>
        [XmlAttribute("SecMinPercentFixedTap")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecMinPercentFixedTap
        {
            get
            {
                return this.secMinPercentFixedTap;
            }
            set
            {
                this.secMinPercentFixedTap = value;
            }
        }
        /// <summary>
        /// Held as text like PrimNumSteps, so it is never parsed here.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SecNumSteps")]
        public string SecNumSteps
        {
            get
            {
                return this.secNumSteps;
            }
            set
            {
                this.secNumSteps = value;
            }
        }
        /// <summary>
        /// Unitless numerical tag, matching PrimaryXoverR. UDSecondaryXoverR is separate.
        /// </summary>
        [NorritixNumericalUnit("")]
        [XmlAttribute("SecondaryXoverR")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecondaryXoverR
        {
            get
            {
                return this.secondaryXoverR;
            }
            set
            {
                this.secondaryXoverR = value;
            }
        }
        /// <summary>
        /// The alias reads as loading, but the value is only stored. Nothing sizes or compares it
        /// here.
        /// </summary>
        [Alias("Sizing Transformer Loading")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SizingLoadkVA")]
        public string SizingLoadkVA
        {
            get
            {
                return this.sizingLoadkVA;
            }
            set
            {
                this.sizingLoadkVA = value;
            }
        }
        /// <summary>
        /// A plain voltage string with no unit tag.
        /// </summary>
        [XmlAttribute("SysNominalkV")]
        [System.ComponentModel.DefaultValue(null)]
        public string SysNominalkV
        {
            get
            {
                return this.sysNominalkV;
            }
            set
            {
                this.sysNominalkV = value;
            }
        }
        /// <summary>
        /// Stored text. It has no link to the per-unit impedance fields.
        /// </summary>
        [XmlAttribute("SystemImpedance")]
        [System.ComponentModel.DefaultValue(null)]
        public string SystemImpedance
        {
            get
            {
                return this.systemImpedance;
            }
            set
            {
                this.systemImpedance = value;
            }
        }
        /// <summary>
        /// Separate from GenVariation. Each has its own attribute.
        /// </summary>
        [XmlAttribute("SysVariation")]
        [System.ComponentModel.DefaultValue(null)]
        public string SysVariation
        {
            get
            {
                return this.sysVariation;
            }
            set
            {
                this.sysVariation = value;
            }
        }
        /// <summary>
        /// Temp1 is an attribute-mapped string like the rest. Nothing in this class reads it.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("Temp1")]
        public string Temp1
        {
            get
            {
                return this.temp1;
            }
            set
            {
                this.temp1 = value;
            }
        }
        /// <summary>
        /// Temp2 is independent of Temp1.
        /// </summary>
        [XmlAttribute("Temp2")]
        [System.ComponentModel.DefaultValue(null)]
        public string Temp2
        {
            get
            {
                return this.temp2;
            }
            set
            {
                this.temp2 = value;
            }
        }
        /// <summary>
        /// Held as text, so the value is not limited to a yes or no form.
        /// </summary>
        [XmlAttribute("ThreeSinglePhase")]
        [System.ComponentModel.DefaultValue(null)]
        public string ThreeSinglePhase
        {
            get
            {
                return this.threeSinglePhase;
            }
            set
            {
                this.threeSinglePhase = value;
            }
        }
        /// <summary>
        /// Keeps the underscore in its XML name, Total_Loss. Core losses are not summed into it.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("Total_Loss")]
        public string Total_Loss
        {
            get
            {
                return this.total_Loss;
            }
            set
            {
                this.total_Loss = value;
            }
        }
        /// <summary>
        /// TRODBIID is stored as given and mapped to the attribute of the same name.
        /// </summary>
        [XmlAttribute("TRODBIID")]
        [System.ComponentModel.DefaultValue(null)]
        public string TRODBIID
        {
            get
            {
                return this.tRODBIID;
            }
            set
            {
                this.tRODBIID = value;
            }
        }
        /// <summary>
        /// Separate from PrimaryXoverR and not tagged. A file may carry both with different text.
        /// </summary>
        [XmlAttribute("UDPrimaryXoverR")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDPrimaryXoverR
        {
            get
            {
                return this.uDPrimaryXoverR;
            }
            set
            {
                this.uDPrimaryXoverR = value;
            }
        }
        /// <summary>
        /// Independent of SecondaryXoverR. Each reaches only its own attribute.
        /// </summary>
        [XmlAttribute("UDSecondaryXoverR")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDSecondaryXoverR
        {
            get
            {
                return this.uDSecondaryXoverR;
            }
            set
            {
                this.uDSecondaryXoverR = value;
            }
        }
        /// <summary>
        /// A plain string that is written only when not null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("UnitTransformer")]
        public string UnitTransformer
        {
            get
            {
                return this.unitTransformer;
            }
            set
            {
                this.unitTransformer = value;
            }
        }
        /// <summary>
        /// The setter only records the text. Setting it does not update any load value in this
        /// class.
        /// </summary>
        [XmlAttribute("UpdateOpLoad")]
        [System.ComponentModel.DefaultValue(null)]
        public string UpdateOpLoad
        {
            get
            {
                return this.updateOpLoad;
            }
            set
            {
                this.updateOpLoad = value;
            }
        }
        /// <summary>
        /// Text rather than bool, so the class does not normalise "True" and "true".
        /// </summary>
        [XmlAttribute("UseANSISize")]
        [System.ComponentModel.DefaultValue(null)]
        public string UseANSISize
        {
            get
            {
                return this.useANSISize;
            }
            set
            {
                this.useANSISize = value;
            }
        }
        /// <summary>
        /// The alias describes a choice, but the value is still a free string.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Use GF For Max Rating")]
        [XmlAttribute("UseGFForMaxRating")]
        public string UseGFForMaxRating
        {
            get
            {
                return this.useGFForMaxRating;
            }
            set
            {
                this.useGFForMaxRating = value;
            }
        }
        /// <summary>
        /// Stored verbatim with no unit tag, unlike the Class*MVA ratings.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("UserDefinedRating")]
        public string UserDefinedRating
        {
            get
            {
                return this.userDefinedRating;
            }
            set
            {
                this.userDefinedRating = value;
            }
        }
        /// <summary>
        /// Any text is accepted for this selection.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("VectorOrWinding")]
        public string VectorOrWinding
        {
            get
            {
                return this.vectorOrWinding;
            }
            set
            {
                this.vectorOrWinding = value;
            }
        }
        /// <summary>
        /// X_T1 to X_T3 pair by name with R_T* and Z_T*, but there is no calculation between them.
        /// </summary>
        [XmlAttribute("X_T1")]
        [System.ComponentModel.DefaultValue(null)]
        public string X_T1
        {
            get
            {
                return this.x_T1;
            }
            set
            {
                this.x_T1 = value;
            }
        }
        /// <summary>
        /// Read and written only under X_T2.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("X_T2")]
        public string X_T2
        {
            get
            {
                return this.x_T2;
            }
            set
            {
                this.x_T2 = value;
            }
        }
        /// <summary>
        /// The last of the X_T series.
        /// </summary>
        [XmlAttribute("X_T3")]
        [System.ComponentModel.DefaultValue(null)]
        public string X_T3
        {
            get
            {
                return this.x_T3;
            }
            set
            {
                this.x_T3 = value;
            }
        }
        /// <summary>
        /// A plain string option, serialized only when not null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("XFMR2OpenDeltaPhaseType")]
        public string XFMR2OpenDeltaPhaseType
        {
            get
            {
                return this.xFMR2OpenDeltaPhaseType;
            }
            set
            {
                this.xFMR2OpenDeltaPhaseType = value;
            }
        }
        /// <summary>
        /// Separate from XFMRStandard and DeviceType. Each keeps its own text.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("XFMR2Type")]
        public string XFMR2Type
        {
            get
            {
                return this.xFMR2Type;
            }
            set
            {
                this.xFMR2Type = value;
            }
        }
        /// <summary>
        /// XFMRPercentZ has no "%" tag, unlike AnsiPosZ. Both are only text.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("XFMRPercentZ")]
        public string XFMRPercentZ
        {
            get
            {
                return this.xFMRPercentZ;
            }
            set
            {
                this.xFMRPercentZ = value;
            }
        }
        /// <summary>
        /// Separate from the Class*MVA values. Changing it does not rescale them.
        /// </summary>
        [XmlAttribute("XFMRRatedkVA")]
        [System.ComponentModel.DefaultValue(null)]
        public string XFMRRatedkVA
        {
            get
            {
                return this.xFMRRatedkVA;
            }
            set
            {
                this.xFMRRatedkVA = value;
            }
        }
        /// <summary>
        /// The alias lists two standards, but the setter accepts any string, including one that
        /// names neither.
        /// </summary>
        [XmlAttribute("XFMRStandard")]
        [Alias("XFMRStandard (ANSI/IEC)")]
        [System.ComponentModel.DefaultValue(null)]
        public string XFMRStandard
        {
            get
            {
                return this.xFMRStandard;
            }
            set
            {
                this.xFMRStandard = value;
            }
        }
        /// <summary>
        /// Independent of XoverR_T1 to XoverR_T3 and of AnsiPosXR.
        /// </summary>
        [XmlAttribute("XFMRXOverR")]
        [System.ComponentModel.DefaultValue(null)]
        public string XFMRXOverR
        {
            get
            {
                return this.xFMRXOverR;
            }
            set
            {
                this.xFMRXOverR = value;
            }
        }
        /// <summary>
        /// XoverR_T1 to XoverR_T3 form their own series, apart from RoverX_T*.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("XoverR_T1")]
        public string XoverR_T1
        {
            get
            {
                return this.xoverR_T1;
            }
            set
            {
                this.xoverR_T1 = value;
            }
        }
        /// <summary>
        /// Stored verbatim under XoverR_T2.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("XoverR_T2")]
        public string XoverR_T2
        {
            get
            {
                return this.xoverR_T2;
            }
            set
            {
                this.xoverR_T2 = value;
            }
        }
        /// <summary>
        /// The last X over R value per unit.
        /// </summary>
        [XmlAttribute("XoverR_T3")]
        [System.ComponentModel.DefaultValue(null)]
        public string XoverR_T3
        {
            get
            {
                return this.xoverR_T3;
            }
            set
            {
                this.xoverR_T3 = value;
            }
        }
        /// <summary>
        /// Z_T1 to Z_T3 stand beside R_T* and X_T* without being derived from them.
        /// </summary>
        [XmlAttribute("Z_T1")]
        [System.ComponentModel.DefaultValue(null)]
        public string Z_T1
        {
            get
            {
                return this.z_T1;
            }
            set
            {
                this.z_T1 = value;
            }
        }
        /// <summary>
        /// Null until set or read from Z_T2.
        /// </summary>
        [XmlAttribute("Z_T2")]
        [System.ComponentModel.DefaultValue(null)]
        public string Z_T2
        {
            get
            {
                return this.z_T2;
            }
            set
            {
                this.z_T2 = value;
            }
        }
        /// <summary>
        /// The last Z_T value.
        /// </summary>
        [XmlAttribute("Z_T3")]
        [System.ComponentModel.DefaultValue(null)]
        public string Z_T3
        {
            get
            {
                return this.z_T3;
            }
            set
            {
                this.z_T3 = value;
            }
        }
        /// <summary>
        /// The only base value tagged kVA. ZBaseMVA_T1 to ZBaseMVA_T3 below carry no tag.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("ZBaseMVA")]
        [Alias("ZBaseMVA")]
        [NorritixPowerUnit("kVA")]
        public string ZBaseMVA
        {
            get
            {
                return this.zBaseMVA;
            }
            set
            {
                this.zBaseMVA = value;
            }
        }
        /// <summary>
        /// Written only to ZBaseMVA_T1. It does not affect ZBaseMVA.
        /// </summary>
        [XmlAttribute("ZBaseMVA_T1")]
        [System.ComponentModel.DefaultValue(null)]
        public string ZBaseMVA_T1
        {
            get
            {
                return this.zBaseMVA_T1;
            }
            set
            {
                this.zBaseMVA_T1 = value;
            }
        }
        /// <summary>
        /// Stored text for the second unit.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("ZBaseMVA_T2")]
        public string ZBaseMVA_T2
        {
            get
            {
                return this.zBaseMVA_T2;
            }
            set
            {
                this.zBaseMVA_T2 = value;
            }
        }
        /// <summary>
        /// The last per-unit base value.
        /// </summary>
        [XmlAttribute("ZBaseMVA_T3")]
        [System.ComponentModel.DefaultValue(null)]
        public string ZBaseMVA_T3
        {
            get
            {
                return this.zBaseMVA_T3;
            }
            set
            {
                this.zBaseMVA_T3 = value;
            }
        }
        /// <summary>
        /// Separate from PosRoverX and stored untagged.
        /// </summary>
        [XmlAttribute("ZeroRoverX")]
        [System.ComponentModel.DefaultValue(null)]
        public string ZeroRoverX
        {
            get
            {
                return this.zeroRoverX;
            }
            set
            {
                this.zeroRoverX = value;
            }
        }
        /// <summary>
        /// The first of the record attributes. It is stored and written like any electrical value.
        /// </summary>
        [XmlAttribute("CircuitLevel")]
        [System.ComponentModel.DefaultValue(null)]
        public string CircuitLevel
        {
            get
            {
                return this.circuitLevel;
            }
            set
            {
                this.circuitLevel = value;
            }
        }
        /// <summary>
        /// Free text. The class does not fill it automatically on creation.
        /// </summary>
        [XmlAttribute("CreatedBy")]
        [System.ComponentModel.DefaultValue(null)]
        public string CreatedBy
        {
            get
            {
                return this.createdBy;
            }
            set
            {
                this.createdBy = value;
            }
        }
        /// <summary>
        /// Held as a string, so no date parsing or time-zone handling happens here. Whatever format
        /// is read comes back out unchanged.
        /// </summary>
        [XmlAttribute("CreatedTime")]
        [System.ComponentModel.DefaultValue(null)]
        public string CreatedTime
        {
            get
            {
                return this.createdTime;
            }
            set
            {
                this.createdTime = value;
            }
        }
        /// <summary>
        /// Kept as text like CreatedTime. A value that is not a valid date is still accepted.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("DateInstalled")]
        public string DateInstalled
        {
            get
            {
                return this.dateInstalled;
            }
            set
            {
                this.dateInstalled = value;
            }
        }
        /// <summary>
        /// A plain identifier string, not checked against any feeder list.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("FeederID")]
        public string FeederID
        {
            get
            {
                return this.feederID;
            }
            set
            {
                this.feederID = value;
            }
        }
        /// <summary>
        /// Stored as given. The class does not check whether it is unique.
        /// </summary>
        [XmlAttribute("ObjectID")]
        [System.ComponentModel.DefaultValue(null)]
        public string ObjectID
        {
            get
            {
                return this.objectID;
            }
            set
            {
                this.objectID = value;
            }
        }
        /// <summary>
        /// Separate from TDPhase and PhaseConnection, with no mapping between them.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("GISPhase")]
        public string GISPhase
        {
            get
            {
                return this.gISPhase;
            }
            set
            {
                this.gISPhase = value;
            }
        }
        /// <summary>
        /// Held as text rather than bool.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("Grounded")]
        public string Grounded
        {
            get
            {
                return this.grounded;
            }
            set
            {
                this.grounded = value;
            }
        }
        /// <summary>
        /// The alias says load factor, but the value is neither parsed nor applied here.
        /// </summary>
        [Alias("Load Variation Load Factor")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("LoadFactor")]
        public string LoadFactor
        {
            get
            {
                return this.loadFactor;
            }
            set
            {
                this.loadFactor = value;
            }
        }
        /// <summary>
        /// Tagged "%" impedance. PosR, PosX, ZeroR and ZeroX are four independent values.
        /// </summary>
        [NorritixImpedanceUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PosR")]
        public string PosR
        {
            get
            {
                return this.posR;
            }
            set
            {
                this.posR = value;
            }
        }
        /// <summary>
        /// Same "%" tag as PosR. No magnitude is worked out from PosR and PosX.
        /// </summary>
        [XmlAttribute("PosX")]
        [NorritixImpedanceUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        public string PosX
        {
            get
            {
                return this.posX;
            }
            set
            {
                this.posX = value;
            }
        }
        /// <summary>
        /// Zero-sequence partner of PosR, stored separately.
        /// </summary>
        [NorritixImpedanceUnit("%")]
        [XmlAttribute("ZeroR")]
        [System.ComponentModel.DefaultValue(null)]
        public string ZeroR
        {
            get
            {
                return this.zeroR;
            }
            set
            {
                this.zeroR = value;
            }
        }
        /// <summary>
        /// Tagged "A". It is the second primary grounding current, and PrimGroundingAmpers1 is
        /// declared near the end of the class.
        /// </summary>
        [NorritixCurrentUnit("A")]
        [XmlAttribute("PrimGroundingAmpers2")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimGroundingAmpers2
        {
            get
            {
                return this.primGroundingAmpers2;
            }
            set
            {
                this.primGroundingAmpers2 = value;
            }
        }
        /// <summary>
        /// Completes the four "%" tagged values together with ZeroR.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixImpedanceUnit("%")]
        [XmlAttribute("ZeroX")]
        public string ZeroX
        {
            get
            {
                return this.zeroX;
            }
            set
            {
                this.zeroX = value;
            }
        }
        /// <summary>
        /// Another phase text field, independent of GISPhase.
        /// </summary>
        [XmlAttribute("TDPhase")]
        [System.ComponentModel.DefaultValue(null)]
        public string TDPhase
        {
            get
            {
                return this.tDPhase;
            }
            set
            {
                this.tDPhase = value;
            }
        }
        /// <summary>
        /// Free text. XML special characters are escaped on write.
        /// </summary>
        [Alias("MFR Name")]
        [XmlAttribute("MFRName")]
        [System.ComponentModel.DefaultValue(null)]
        public string MFRName
        {
            get
            {
                return this.mFRName;
            }
            set
            {
                this.mFRName = value;
            }
        }
        /// <summary>
        /// Separate from AmbientTemp_OPER, with each keeping its own value.
        /// </summary>
        [Alias("Installation Ambient Temp")]
        [XmlAttribute("AmbientTemp")]
        [System.ComponentModel.DefaultValue(null)]
        public string AmbientTemp
        {
            get
            {
                return this.ambientTemp;
            }
            set
            {
                this.ambientTemp = value;
            }
        }
        /// <summary>
        /// Text only, with no check against a list of types.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("DeviceType")]
        public string DeviceType
        {
            get
            {
                return this.deviceType;
            }
            set
            {
                this.deviceType = value;
            }
        }
        /// <summary>
        /// Stored as given beside MFRName.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("MFR Model ID")]
        [XmlAttribute("MfrModelID")]
        public string MfrModelID
        {
            get
            {
                return this.mfrModelID;
            }
            set
            {
                this.mfrModelID = value;
            }
        }
        /// <summary>
        /// The alias is "Source", but the XML name SourceType is what binds.
        /// </summary>
        [XmlAttribute("SourceType")]
        [Alias("Source")]
        [System.ComponentModel.DefaultValue(null)]
        public string SourceType
        {
            get
            {
                return this.sourceType;
            }
            set
            {
                this.sourceType = value;
            }
        }
        /// <summary>
        /// FromBus and ToBus are plain strings, and nothing stops both holding the same text.
        /// </summary>
        [XmlAttribute("FromBus")]
        [Alias("From Bus")]
        [System.ComponentModel.DefaultValue(null)]
        public string FromBus
        {
            get
            {
                return this.fromBus;
            }
            set
            {
                this.fromBus = value;
            }
        }
        /// <summary>
        /// The partner of FromBus, with its own attribute.
        /// </summary>
        [XmlAttribute("ToBus")]
        [Alias("To Bus")]
        [System.ComponentModel.DefaultValue(null)]
        public string ToBus
        {
            get
            {
                return this.toBus;
            }
            set
            {
                this.toBus = value;
            }
        }
        /// <summary>
        /// A plain string, null until set.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("RevCtrl")]
        public string RevCtrl
        {
            get
            {
                return this.revCtrl;
            }
            set
            {
                this.revCtrl = value;
            }
        }
        /// <summary>
        /// No range or unit tag applies to it.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("Tolerance")]
        public string Tolerance
        {
            get
            {
                return this.tolerance;
            }
            set
            {
                this.tolerance = value;
            }
        }
        /// <summary>
        /// Held as text, and any value is accepted.
        /// </summary>
        [XmlAttribute("LibAccess")]
        [System.ComponentModel.DefaultValue(null)]
        public string LibAccess
        {
            get
            {
                return this.libAccess;
            }
            set
            {
                this.libAccess = value;
            }
        }
        /// <summary>
        /// Tagged kV through NorritixVoltageUnit, so BIL is handled as a voltage value.
        /// </summary>
        [NorritixVoltageUnit("kV")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Impedence BIL Limit")]
        [XmlAttribute("BIL")]
        public string BIL
        {
            // Returns the stored text with no kV conversion, so "95" comes back as "95".
            get
            {
                return this.bIL;
            }
            set
            {
                this.bIL = value;
            }
        }
        /// <summary>
        /// The alias expects true or false, but the string type lets any text through.
        /// </summary>
        [Alias("Buried winding (true/false)")]
        [XmlAttribute("Buried")]
        [System.ComponentModel.DefaultValue(null)]
        public string Buried
        {
            get
            {
                return this.buried;
            }
            set
            {
                this.buried = value;
            }
        }
        /// <summary>
        /// Tagged kW, unlike CoreLoss_T1 to CoreLoss_T3.
        /// </summary>
        [NorritixPowerUnit("kW")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("CoreLoss")]
        public string CoreLoss
        {
            get
            {
                return this.coreLoss;
            }
            set
            {
                this.coreLoss = value;
            }
        }
        /// <summary>
        /// Tagged kW like CoreLoss, but a separate attribute. The trailing space in its Alias has
        /// no effect on the XML name.
        /// </summary>
        [NorritixPowerUnit("kW")]
        [Alias("Neg. seq. noload core loss(kW) ")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("CoreLoss0")]
        public string CoreLoss0
        {
            get
            {
                return this.coreLoss0;
            }
            set
            {
                this.coreLoss0 = value;
            }
        }
        /// <summary>
        /// A plain string option.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("CoreType")]
        public string CoreType
        {
            get
            {
                return this.coreType;
            }
            set
            {
                this.coreType = value;
            }
        }
        /// <summary>
        /// Stored verbatim, with no numeric shift applied.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("CurveShift")]
        public string CurveShift
        {
            get
            {
                return this.curveShift;
            }
            set
            {
                this.curveShift = value;
            }
        }
        /// <summary>
        /// Text only. No frequency is parsed.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("FaultFrequency")]
        public string FaultFrequency
        {
            get
            {
                return this.faultFrequency;
            }
            set
            {
                this.faultFrequency = value;
            }
        }
        /// <summary>
        /// HarmonicRc and HarmonicXm are separate from NoLoadRc and NoLoadXm.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("HarmonicRc")]
        public string HarmonicRc
        {
            get
            {
                return this.harmonicRc;
            }
            set
            {
                this.harmonicRc = value;
            }
        }
        /// <summary>
        /// The partner of HarmonicRc, stored independently.
        /// </summary>
        [XmlAttribute("HarmonicXm")]
        [System.ComponentModel.DefaultValue(null)]
        public string HarmonicXm
        {
            get
            {
                return this.harmonicXm;
            }
            set
            {
                this.harmonicXm = value;
            }
        }
        /// <summary>
        /// The inrush values (InrushMultiplier, InrushTimeConstant, InrushType, InrushDuration) are
        /// four separate strings.
        /// </summary>
        [XmlAttribute("InrushMultiplier")]
        [System.ComponentModel.DefaultValue(null)]
        public string InrushMultiplier
        {
            get
            {
                return this.inrushMultiplier;
            }
            set
            {
                this.inrushMultiplier = value;
            }
        }
        /// <summary>
        /// Not combined with InrushMultiplier here.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("InrushTimeConstant")]
        public string InrushTimeConstant
        {
            get
            {
                return this.inrushTimeConstant;
            }
            set
            {
                this.inrushTimeConstant = value;
            }
        }
        /// <summary>
        /// Any text is accepted.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("InrushType")]
        public string InrushType
        {
            get
            {
                return this.inrushType;
            }
            set
            {
                this.inrushType = value;
            }
        }
        /// <summary>
        /// The XML name is KVBuried with a capital K, and files have to match that case.
        /// </summary>
        [XmlAttribute("KVBuried")]
        [System.ComponentModel.DefaultValue(null)]
        public string KVBuried
        {
            get
            {
                return this.kVBuried;
            }
            set
            {
                this.kVBuried = value;
            }
        }
        /// <summary>
        /// Kept as text and paired by name only with LastPrimGroundingRX.
        /// </summary>
        [XmlAttribute("LastSecGroundingRX")]
        [System.ComponentModel.DefaultValue(null)]
        public string LastSecGroundingRX
        {
            get
            {
                return this.lastSecGroundingRX;
            }
            set
            {
                this.lastSecGroundingRX = value;
            }
        }
        /// <summary>
        /// A plain string that is written only when not null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("LocSupervised")]
        public string LocSupervised
        {
            get
            {
                return this.locSupervised;
            }
            set
            {
                this.locSupervised = value;
            }
        }
        /// <summary>
        /// Separate from MVABuried, so a value here does not limit that one.
        /// </summary>
        [XmlAttribute("MaxMVABuried")]
        [System.ComponentModel.DefaultValue(null)]
        public string MaxMVABuried
        {
            get
            {
                return this.maxMVABuried;
            }
            set
            {
                this.maxMVABuried = value;
            }
        }
        /// <summary>
        /// Untagged, like the other buried MVA values.
        /// </summary>
        [XmlAttribute("MVABuried")]
        [System.ComponentModel.DefaultValue(null)]
        public string MVABuried
        {
            get
            {
                return this.mVABuried;
            }
            set
            {
                this.mVABuried = value;
            }
        }
        /// <summary>
        /// The first of three buried-delta MVA ratings (P, PS and S), each with its own field.
        /// </summary>
        [XmlAttribute("MVAPBuried")]
        [Alias("Prim. MVA rating - Buried delta ")]
        [System.ComponentModel.DefaultValue(null)]
        public string MVAPBuried
        {
            get
            {
                return this.mVAPBuried;
            }
            set
            {
                this.mVAPBuried = value;
            }
        }
        /// <summary>
        /// The alias ends in a space, which does not affect the XML name MVAPSBuried.
        /// </summary>
        [Alias("Prim. to sec. MVA rating - Buried delta ")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("MVAPSBuried")]
        public string MVAPSBuried
        {
            get
            {
                return this.mVAPSBuried;
            }
            set
            {
                this.mVAPSBuried = value;
            }
        }
        /// <summary>
        /// Completes the buried MVA ratings.
        /// </summary>
        [Alias("Sec. MVA rating - Buried delta ")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("MVASBuried")]
        public string MVASBuried
        {
            get
            {
                return this.mVASBuried;
            }
            set
            {
                this.mVASBuried = value;
            }
        }
        /// <summary>
        /// NLA has no alias and no tag, and is separate from NLA_T1 to NLA_T3.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("NLA")]
        public string NLA
        {
            get
            {
                return this.nLA;
            }
            set
            {
                this.nLA = value;
            }
        }
        /// <summary>
        /// The "0" partner of NLA, stored apart from it.
        /// </summary>
        [Alias("Neg. seq. noload amp(%) ")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("NLA0")]
        public string NLA0
        {
            get
            {
                return this.nLA0;
            }
            set
            {
                this.nLA0 = value;
            }
        }
        /// <summary>
        /// NoLoadRc and NoLoadRc0 hold independent text.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("NoLoadRc")]
        public string NoLoadRc
        {
            get
            {
                return this.noLoadRc;
            }
            set
            {
                this.noLoadRc = value;
            }
        }
        /// <summary>
        /// Written only when not null.
        /// </summary>
        [XmlAttribute("NoLoadRc0")]
        [System.ComponentModel.DefaultValue(null)]
        public string NoLoadRc0
        {
            get
            {
                return this.noLoadRc0;
            }
            set
            {
                this.noLoadRc0 = value;
            }
        }
        /// <summary>
        /// NoLoadXm and NoLoadXm0 mirror the Rc pair.
        /// </summary>
        [XmlAttribute("NoLoadXm")]
        [System.ComponentModel.DefaultValue(null)]
        public string NoLoadXm
        {
            get
            {
                return this.noLoadXm;
            }
            set
            {
                this.noLoadXm = value;
            }
        }
        /// <summary>
        /// The last of the no-load pairs.
        /// </summary>
        [XmlAttribute("NoLoadXm0")]
        [System.ComponentModel.DefaultValue(null)]
        public string NoLoadXm0
        {
            get
            {
                return this.noLoadXm0;
            }
            set
            {
                this.noLoadXm0 = value;
            }
        }
        /// <summary>
        /// The zero-sequence Z in "%" for the buried delta primary, given only as Alias text. It
        /// carries no unit tag.
        /// </summary>
        [Alias("Prim. zero seq. Z(%) - Buried delta")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PercentZPBuried")]
        public string PercentZPBuried
        {
            get
            {
                return this.percentZPBuried;
            }
            set
            {
                this.percentZPBuried = value;
            }
        }
        /// <summary>
        /// The PS value of the buried delta set, held separately.
        /// </summary>
        [Alias("Prim. To sec. zero seq. Z(%) - Buried delta")]
        [XmlAttribute("PercentZPSBuried")]
        [System.ComponentModel.DefaultValue(null)]
        public string PercentZPSBuried
        {
            get
            {
                return this.percentZPSBuried;
            }
            set
            {
                this.percentZPSBuried = value;
            }
        }
        /// <summary>
        /// The S value of the buried delta set.
        /// </summary>
        [XmlAttribute("PercentZSBuried")]
        [Alias("Sec. zero seq. Z(%) - Buried delta")]
        [System.ComponentModel.DefaultValue(null)]
        public string PercentZSBuried
        {
            get
            {
                return this.percentZSBuried;
            }
            set
            {
                this.percentZSBuried = value;
            }
        }
        /// <summary>
        /// Two properties, PhaseShiftPS and PhaseShiftType, have near-identical aliases but
        /// separate XML names, so each keeps its own value.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Tap - Phase Shift Type")]
        [XmlAttribute("PhaseShiftPS")]
        public string PhaseShiftPS
        {
            get
            {
                return this.phaseShiftPS;
            }
            set
            {
                this.phaseShiftPS = value;
            }
        }
        /// <summary>
        /// Independent of PhaseShiftPS.
        /// </summary>
        [Alias("Tao - Phase Shift Type")]
        [XmlAttribute("PhaseShiftType")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhaseShiftType
        {
            get
            {
                return this.phaseShiftType;
            }
            set
            {
                this.phaseShiftType = value;
            }
        }
        /// <summary>
        /// Held as text, so the flag form is not normalised.
        /// </summary>
        [XmlAttribute("PlotDamage")]
        [System.ComponentModel.DefaultValue(null)]
        public string PlotDamage
        {
            get
            {
                return this.plotDamage;
            }
            set
            {
                this.plotDamage = value;
            }
        }
        /// <summary>
        /// Primary and secondary time delays are separate. Neither is copied from the other.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Primary Initial Time Delay")]
        [XmlAttribute("PrimaryInitialTimeDelay")]
        public string PrimaryInitialTimeDelay
        {
            get
            {
                return this.primaryInitialTimeDelay;
            }
            set
            {
                this.primaryInitialTimeDelay = value;
            }
        }
        /// <summary>
        /// Tagged "kA", unlike PrimkA. The two are separate attributes.
        /// </summary>
        [XmlAttribute("PrimarykA")]
        [NorritixCurrentUnit("kA")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimarykA
        {
            get
            {
                return this.primarykA;
            }
            set
            {
                this.primarykA = value;
            }
        }
        /// <summary>
        /// The alias offers % or kV, but the string type accepts any choice text.
        /// </summary>
        [Alias("Primary kV Tap Unit % or kV")]
        [XmlAttribute("PrimarykVTapButton")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimarykVTapButton
        {
            get
            {
                return this.primarykVTapButton;
            }
            set
            {
                this.primarykVTapButton = value;
            }
        }
        /// <summary>
        /// Tagged "%" voltage. The value is not limited to PrimaryMinPercentTap and
        /// PrimaryMaxPercentTap here.
        /// </summary>
        [Alias("Primary LTC")]
        [NorritixVoltageUnit("%")]
        [XmlAttribute("PrimaryLTCOpTap")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimaryLTCOpTap
        {
            get
            {
                return this.primaryLTCOpTap;
            }
            set
            {
                this.primaryLTCOpTap = value;
            }
        }
        /// <summary>
        /// PrimaryMaxPercentTap and PrimaryMinPercentTap are stored independently.
        /// </summary>
        [XmlAttribute("PrimaryMaxPercentTap")]
        [Alias("Primary Max % Tap")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimaryMaxPercentTap
        {
            get
            {
                return this.primaryMaxPercentTap;
            }
            set
            {
                this.primaryMaxPercentTap = value;
            }
        }
        /// <summary>
        /// The lower bound partner, with no comparison made.
        /// </summary>
        [Alias("Primary Min % Tap")]
        [XmlAttribute("PrimaryMinPercentTap")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimaryMinPercentTap
        {
            get
            {
                return this.primaryMinPercentTap;
            }
            set
            {
                this.primaryMinPercentTap = value;
            }
        }
        /// <summary>
        /// Text only, with no time unit attached.
        /// </summary>
        [Alias("Primary Operating Time")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PrimaryOperatingTime")]
        public string PrimaryOperatingTime
        {
            get
            {
                return this.primaryOperatingTime;
            }
            set
            {
                this.primaryOperatingTime = value;
            }
        }
        /// <summary>
        /// Stored as given and not checked against FromBus or ToBus.
        /// </summary>
        [Alias("Primary Regulating Bus ID")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PrimaryRegBusID")]
        public string PrimaryRegBusID
        {
            get
            {
                return this.primaryRegBusID;
            }
            set
            {
                this.primaryRegBusID = value;
            }
        }
        /// <summary>
        /// Tagged "%" voltage, with the text left unchanged.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PrimaryRegVolPercent")]
        [Alias("Primary Regulating % Voltage")]
        [NorritixVoltageUnit("%")]
        public string PrimaryRegVolPercent
        {
            get
            {
                return this.primaryRegVolPercent;
            }
            set
            {
                this.primaryRegVolPercent = value;
            }
        }
        /// <summary>
        /// Tagged "%" voltage. No step count is derived from it.
        /// </summary>
        [Alias("Primary Step Size (% Tap)")]
        [NorritixVoltageUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PrimaryStepPercentTap")]
        public string PrimaryStepPercentTap
        {
            get
            {
                return this.primaryStepPercentTap;
            }
            set
            {
                this.primaryStepPercentTap = value;
            }
        }
        /// <summary>
        /// The alias describes a yes or no choice, but the string keeps whatever form was written.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PrimCheckBox")]
        [Alias("Primary LTC Present (Yes / No)")]
        public string PrimCheckBox
        {
            get
            {
                return this.primCheckBox;
            }
            set
            {
                this.primCheckBox = value;
            }
        }
        /// <summary>
        /// A plain string, separate from SecDistributedNeutral.
        /// </summary>
        [XmlAttribute("PrimDistributedNeutral")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimDistributedNeutral
        {
            get
            {
                return this.primDistributedNeutral;
            }
            set
            {
                this.primDistributedNeutral = value;
            }
        }
        /// <summary>
        /// Tagged kV. It is separate from RatedPrimkV and PrimkV_T1 to PrimkV_T3.
        /// </summary>
        [XmlAttribute("PrimkV")]
        [Alias("Primary kV")]
        [NorritixVoltageUnit("kV")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimkV
        {
            get
            {
                return this.primkV;
            }
            set
            {
                this.primkV = value;
            }
        }
        /// <summary>
        /// PrimLTCVLower and PrimLTCVUpper are two independent strings. The class keeps no order
        /// between them.
        /// </summary>
        [XmlAttribute("PrimLTCVLower")]
        [Alias("Primary LTC Lower Band")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimLTCVLower
        {
            get
            {
                return this.primLTCVLower;
            }
            set
            {
                this.primLTCVLower = value;
            }
        }
        /// <summary>
        /// The upper band partner of PrimLTCVLower.
        /// </summary>
        [Alias("Primary LTC Upper Band")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PrimLTCVUpper")]
        public string PrimLTCVUpper
        {
            get
            {
                return this.primLTCVUpper;
            }
            set
            {
                this.primLTCVUpper = value;
            }
        }
        /// <summary>
        /// Tagged "%" voltage, and separate from PrimMaxPercentFixedTap and PrimMinPercentFixedTap.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Primary Fixed % Tap")]
        [XmlAttribute("PrimPercentTap")]
        [NorritixVoltageUnit("%")]
        public string PrimPercentTap
        {
            get
            {
                return this.primPercentTap;
            }
            set
            {
                this.primPercentTap = value;
            }
        }
        /// <summary>
        /// The secondary counterpart of PrimCheckBox, with its own field.
        /// </summary>
        [Alias("Secondary LTC Present (Yes / No)")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SecCheckBox")]
        public string SecCheckBox
        {
            get
            {
                return this.secCheckBox;
            }
            set
            {
                this.secCheckBox = value;
            }
        }
        /// <summary>
        /// The alias speaks of grounding, but the value is a plain string.
        /// </summary>
        [XmlAttribute("SecConnectionButton")]
        [Alias("Secondary Grounding Connection")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecConnectionButton
        {
            get
            {
                return this.secConnectionButton;
            }
            set
            {
                this.secConnectionButton = value;
            }
        }
        /// <summary>
        /// Independent of PrimDistributedNeutral.
        /// </summary>
        [XmlAttribute("SecDistributedNeutral")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecDistributedNeutral
        {
            get
            {
                return this.secDistributedNeutral;
            }
            set
            {
                this.secDistributedNeutral = value;
            }
        }
        /// <summary>
        /// Separate from SecGroundingType, and each is stored on its own.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SecEarthingType")]
        public string SecEarthingType
        {
            get
            {
                return this.secEarthingType;
            }
            set
            {
                this.secEarthingType = value;
            }
        }
        /// <summary>
        /// Tagged "A". It pairs by name with SecGroundingAmpers2, which is untagged.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixCurrentUnit("A")]
        [XmlAttribute("SecGroundingAmpers1")]
        public string SecGroundingAmpers1
        {
            get
            {
                return this.secGroundingAmpers1;
            }
            set
            {
                this.secGroundingAmpers1 = value;
            }
        }
        /// <summary>
        /// SecGroundingKV1 and SecGroundingKV2 are both tagged kV and stored apart from each other.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        [XmlAttribute("SecGroundingKV1")]
        public string SecGroundingKV1
        {
            get
            {
                return this.secGroundingKV1;
            }
            set
            {
                this.secGroundingKV1 = value;
            }
        }
        /// <summary>
        /// The partner of SecGroundingKV1.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        [XmlAttribute("SecGroundingKV2")]
        public string SecGroundingKV2
        {
            get
            {
                return this.secGroundingKV2;
            }
            set
            {
                this.secGroundingKV2 = value;
            }
        }
        /// <summary>
        /// Tagged kVA, and separate from PrimGroundingKVA.
        /// </summary>
        [NorritixPowerUnit("kVA")]
        [XmlAttribute("SecGroundingKVA")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecGroundingKVA
        {
            get
            {
                return this.secGroundingKVA;
            }
            set
            {
                this.secGroundingKVA = value;
            }
        }
        /// <summary>
        /// Tagged Ohm. No impedance is computed from the kV or kVA values.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixImpedanceUnit("Ohm")]
        [XmlAttribute("SecGroundingSecOhms")]
        public string SecGroundingSecOhms
        {
            get
            {
                return this.secGroundingSecOhms;
            }
            set
            {
                this.secGroundingSecOhms = value;
            }
        }
        /// <summary>
        /// Independent of SecEarthingType.
        /// </summary>
        [Alias("Secondary Grounding Type")]
        [XmlAttribute("SecGroundingType")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecGroundingType
        {
            get
            {
                return this.secGroundingType;
            }
            set
            {
                this.secGroundingType = value;
            }
        }
        /// <summary>
        /// Tagged kV, and separate from RatedSeckV and SeckV_T1 to SeckV_T3.
        /// </summary>
        [Alias("Secondary kV")]
        [NorritixVoltageUnit("kV")]
        [XmlAttribute("SeckV")]
        [System.ComponentModel.DefaultValue(null)]
        public string SeckV
        {
            get
            {
                return this.seckV;
            }
            set
            {
                this.seckV = value;
            }
        }
        /// <summary>
        /// SecLTCVLower and SecLTCVUpper mirror the primary band fields.
        /// </summary>
        [Alias("Secondary LTC Lower Band")]
        [XmlAttribute("SecLTCVLower")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecLTCVLower
        {
            get
            {
                return this.secLTCVLower;
            }
            set
            {
                this.secLTCVLower = value;
            }
        }
        /// <summary>
        /// The upper band partner of SecLTCVLower.
        /// </summary>
        [Alias("Secondary LTC Upper Band")]
        [XmlAttribute("SecLTCVUpper")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecLTCVUpper
        {
            get
            {
                return this.secLTCVUpper;
            }
            set
            {
                this.secLTCVUpper = value;
            }
        }
        /// <summary>
        /// The secondary counterpart of PrimaryInitialTimeDelay.
        /// </summary>
        [Alias("Secondary Initial Time Delay")]
        [XmlAttribute("SecondaryInitialTimeDelay")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecondaryInitialTimeDelay
        {
            get
            {
                return this.secondaryInitialTimeDelay;
            }
            set
            {
                this.secondaryInitialTimeDelay = value;
            }
        }
        /// <summary>
        /// Tagged "kA", unlike SeckA. The two are separate attributes.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixCurrentUnit("kA")]
        [XmlAttribute("SecondarykA")]
        public string SecondarykA
        {
            get
            {
                return this.secondarykA;
            }
            set
            {
                this.secondarykA = value;
            }
        }
        /// <summary>
        /// The secondary mirror of PrimarykVTapButton.
        /// </summary>
        [XmlAttribute("SecondarykVTapButton")]
        [Alias("Secondary kV Tap Unit % or kV")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecondarykVTapButton
        {
            get
            {
                return this.secondarykVTapButton;
            }
            set
            {
                this.secondarykVTapButton = value;
            }
        }
        /// <summary>
        /// Tagged "%" voltage, with no bounds applied.
        /// </summary>
        [Alias("Secondary LTC Operating Tap")]
        [XmlAttribute("SecondaryLTCOpTap")]
        [NorritixVoltageUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecondaryLTCOpTap
        {
            get
            {
                return this.secondaryLTCOpTap;
            }
            set
            {
                this.secondaryLTCOpTap = value;
            }
        }
        /// <summary>
        /// SecondaryMaxPercentTap and SecondaryMinPercentTap are stored independently.
        /// </summary>
        [Alias("Secondary Max % Tap")]
        [XmlAttribute("SecondaryMaxPercentTap")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecondaryMaxPercentTap
        {
            get
            {
                return this.secondaryMaxPercentTap;
            }
            set
            {
                this.secondaryMaxPercentTap = value;
            }
        }
        /// <summary>
        /// The lower bound partner.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SecondaryMinPercentTap")]
        [Alias("Secondary Min % Tap")]
        public string SecondaryMinPercentTap
        {
            get
            {
                return this.secondaryMinPercentTap;
            }
            set
            {
                this.secondaryMinPercentTap = value;
            }
        }
        /// <summary>
        /// Text with no time unit.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SecondaryOperatingTime")]
        [Alias("Secondary Operating Time")]
        public string SecondaryOperatingTime
        {
            get
            {
                return this.secondaryOperatingTime;
            }
            set
            {
                this.secondaryOperatingTime = value;
            }
        }
        /// <summary>
        /// A plain bus identifier string.
        /// </summary>
        [Alias("Secondary Regulating Bus ID")]
        [XmlAttribute("SecondaryRegBusID")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecondaryRegBusID
        {
            get
            {
                return this.secondaryRegBusID;
            }
            set
            {
                this.secondaryRegBusID = value;
            }
        }
        /// <summary>
        /// Unlike PrimaryRegVolPercent, this value has no "%" tag.
        /// </summary>
        [Alias("Secondary Regulating % Voltage")]
        [XmlAttribute("SecondaryRegVolPercent")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecondaryRegVolPercent
        {
            get
            {
                return this.secondaryRegVolPercent;
            }
            set
            {
                this.secondaryRegVolPercent = value;
            }
        }
        /// <summary>
        /// Unlike PrimaryStepPercentTap, this value has no "%" tag.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Secondary Step Size (% Tap)")]
        [XmlAttribute("SecondaryStepPercentTap")]
        public string SecondaryStepPercentTap
        {
            get
            {
                return this.secondaryStepPercentTap;
            }
            set
            {
                this.secondaryStepPercentTap = value;
            }
        }
        /// <summary>
        /// Tagged "%" voltage, and independent of PrimPercentTap.
        /// </summary>
        [Alias("Secondary Fixed % Tap")]
        [XmlAttribute("SecPercentTap")]
        [NorritixVoltageUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        public string SecPercentTap
        {
            get
            {
                return this.secPercentTap;
            }
            set
            {
                this.secPercentTap = value;
            }
        }
        /// <summary>
        /// The alias offers % or kV. The string type accepts any choice text.
        /// </summary>
        [Alias("Fixed Tap Unit % or kV")]
        [XmlAttribute("TapButton")]
        [System.ComponentModel.DefaultValue(null)]
        public string TapButton
        {
            get
            {
                return this.tapButton;
            }
            set
            {
                this.tapButton = value;
            }
        }
        /// <summary>
        /// Separate from AmbientTemp, Temp1 and Temp2.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("Temperature")]
        public string Temperature
        {
            get
            {
                return this.temperature;
            }
            set
            {
                this.temperature = value;
            }
        }
        /// <summary>
        /// Separate from PrimarykA and PrimkA, so all three can differ.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("UDPrimarykA")]
        public string UDPrimarykA
        {
            get
            {
                return this.uDPrimarykA;
            }
            set
            {
                this.uDPrimarykA = value;
            }
        }
        /// <summary>
        /// Separate from SecondarykA and SeckA.
        /// </summary>
        [XmlAttribute("UDSecondarykA")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDSecondarykA
        {
            get
            {
                return this.uDSecondarykA;
            }
            set
            {
                this.uDSecondarykA = value;
            }
        }
        /// <summary>
        /// The primary X/R of the buried delta set, untagged.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Prim. zero seq. X/R - Buried delta")]
        [XmlAttribute("XOverRPBuried")]
        public string XOverRPBuried
        {
            get
            {
                return this.xOverRPBuried;
            }
            set
            {
                this.xOverRPBuried = value;
            }
        }
        /// <summary>
        /// The PS X/R of the buried delta set.
        /// </summary>
        [XmlAttribute("XOverRPSBuried")]
        [Alias("Prim. To sec. zero seq. X/R - Buried delta")]
        [System.ComponentModel.DefaultValue(null)]
        public string XOverRPSBuried
        {
            get
            {
                return this.xOverRPSBuried;
            }
            set
            {
                this.xOverRPSBuried = value;
            }
        }
        /// <summary>
        /// The S X/R of the buried delta set.
        /// </summary>
        [Alias("Sec. zero seq. X/R - Buried delta")]
        [XmlAttribute("XOverRSBuried")]
        [System.ComponentModel.DefaultValue(null)]
        public string XOverRSBuried
        {
            get
            {
                return this.xOverRSBuried;
            }
            set
            {
                this.xOverRSBuried = value;
            }
        }
        /// <summary>
        /// ZNeg5PercentTap and ZPos5PercentTap are two independent strings.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Impedance at -5% Tap")]
        [XmlAttribute("ZNeg5PercentTap")]
        public string ZNeg5PercentTap
        {
            get
            {
                return this.zNeg5PercentTap;
            }
            set
            {
                this.zNeg5PercentTap = value;
            }
        }
        /// <summary>
        /// The buried delta ohm values (P, PS and S) are not derived from the percent values.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("ZOhmsPBuried")]
        [Alias("Prim. zero seq. Z(ohm) - Buried delta")]
        public string ZOhmsPBuried
        {
            get
            {
                return this.zOhmsPBuried;
            }
            set
            {
                this.zOhmsPBuried = value;
            }
        }
        /// <summary>
        /// Stored verbatim.
        /// </summary>
        [XmlAttribute("ZOhmsPSBuried")]
        [Alias("Prim. To sec. zero seq. Z(ohm) - Buried delta")]
        [System.ComponentModel.DefaultValue(null)]
        public string ZOhmsPSBuried
        {
            get
            {
                return this.zOhmsPSBuried;
            }
            set
            {
                this.zOhmsPSBuried = value;
            }
        }
        /// <summary>
        /// Completes the buried delta ohm set.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("ZOhmsSBuried")]
        [Alias("Sec. zero seq. Z(ohm) - Buried delta")]
        public string ZOhmsSBuried
        {
            get
            {
                return this.zOhmsSBuried;
            }
            set
            {
                this.zOhmsSBuried = value;
            }
        }
        /// <summary>
        /// The partner of ZNeg5PercentTap.
        /// </summary>
        [Alias("Impedance at +5% Tap")]
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("ZPos5PercentTap")]
        public string ZPos5PercentTap
        {
            get
            {
                return this.zPos5PercentTap;
            }
            set
            {
                this.zPos5PercentTap = value;
            }
        }
        /// <summary>
        /// The primary partner of LastSecGroundingRX.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("LastPrimGroundingRX")]
        public string LastPrimGroundingRX
        {
            get
            {
                return this.lastPrimGroundingRX;
            }
            set
            {
                this.lastPrimGroundingRX = value;
            }
        }
        /// <summary>
        /// PDEGndSymbol is stored as given.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PDEGndSymbol")]
        public string PDEGndSymbol
        {
            get
            {
                return this.pDEGndSymbol;
            }
            set
            {
                this.pDEGndSymbol = value;
            }
        }
        /// <summary>
        /// The primary counterpart of SecEarthingType.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PrimEarthingType")]
        public string PrimEarthingType
        {
            get
            {
                return this.primEarthingType;
            }
            set
            {
                this.primEarthingType = value;
            }
        }
        /// <summary>
        /// Tagged "A". It pairs with PrimGroundingAmpers2, declared earlier.
        /// </summary>
        [NorritixCurrentUnit("A")]
        [XmlAttribute("PrimGroundingAmpers1")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimGroundingAmpers1
        {
            get
            {
                return this.primGroundingAmpers1;
            }
            set
            {
                this.primGroundingAmpers1 = value;
            }
        }
        /// <summary>
        /// PrimGroundingKV1 and PrimGroundingKV2 are both tagged kV and independent of each other.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        [XmlAttribute("PrimGroundingKV1")]
        public string PrimGroundingKV1
        {
            get
            {
                return this.primGroundingKV1;
            }
            set
            {
                this.primGroundingKV1 = value;
            }
        }
        /// <summary>
        /// The partner of PrimGroundingKV1.
        /// </summary>
        [XmlAttribute("PrimGroundingKV2")]
        [NorritixVoltageUnit("kV")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimGroundingKV2
        {
            get
            {
                return this.primGroundingKV2;
            }
            set
            {
                this.primGroundingKV2 = value;
            }
        }
        /// <summary>
        /// Tagged kVA, and the primary counterpart of SecGroundingKVA.
        /// </summary>
        [NorritixPowerUnit("kVA")]
        [XmlAttribute("PrimGroundingKVA")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimGroundingKVA
        {
            get
            {
                return this.primGroundingKVA;
            }
            set
            {
                this.primGroundingKVA = value;
            }
        }
        /// <summary>
        /// Tagged Ohm, and separate from the secondary ohm value.
        /// </summary>
        [NorritixImpedanceUnit("Ohm")]
        [XmlAttribute("PrimGroundingSecOhms")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimGroundingSecOhms
        {
            get
            {
                return this.primGroundingSecOhms;
            }
            set
            {
                this.primGroundingSecOhms = value;
            }
        }
        /// <summary>
        /// A plain string, independent of the grounding values.
        /// </summary>
        [XmlAttribute("GroundR")]
        [System.ComponentModel.DefaultValue(null)]
        public string GroundR
        {
            get
            {
                return this.groundR;
            }
            set
            {
                this.groundR = value;
            }
        }
        /// <summary>
        /// Kept apart from InrushTimeConstant.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("InrushDuration")]
        public string InrushDuration
        {
            get
            {
                return this.inrushDuration;
            }
            set
            {
                this.inrushDuration = value;
            }
        }
        /// <summary>
        /// PinSCkA is stored as text with no unit tag.
        /// </summary>
        [XmlAttribute("PinSCkA")]
        [System.ComponentModel.DefaultValue(null)]
        public string PinSCkA
        {
            get
            {
                return this.pinSCkA;
            }
            set
            {
                this.pinSCkA = value;
            }
        }
        /// <summary>
        /// The setter only records text. Setting it does not trigger any calculation.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SystemCalculated")]
        public string SystemCalculated
        {
            get
            {
                return this.systemCalculated;
            }
            set
            {
                this.systemCalculated = value;
            }
        }
        /// <summary>
        /// Separate from GISPhase and TDPhase.
        /// </summary>
        [XmlAttribute("PhaseConnection")]
        [Alias("Phase Connection")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhaseConnection
        {
            get
            {
                return this.phaseConnection;
            }
            set
            {
                this.phaseConnection = value;
            }
        }
        /// <summary>
        /// The XML name starts with a lower-case letter, ansiLibModified, so a file has to spell it
        /// that way for the value to load.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("ansiLibModified")]
        public string AnsiLibModified
        {
            get
            {
                return this.ansiLibModified;
            }
            set
            {
                this.ansiLibModified = value;
            }
        }
        /// <summary>
        /// Free text, never filled in automatically.
        /// </summary>
        [XmlAttribute("CheckedBy")]
        [System.ComponentModel.DefaultValue(null)]
        public string CheckedBy
        {
            get
            {
                return this.checkedBy;
            }
            set
            {
                this.checkedBy = value;
            }
        }
        /// <summary>
        /// A string, so the time format is kept as written.
        /// </summary>
        [XmlAttribute("CheckedTime")]
        [System.ComponentModel.DefaultValue(null)]
        public string CheckedTime
        {
            get
            {
                return this.checkedTime;
            }
            set
            {
                this.checkedTime = value;
            }
        }
        /// <summary>
        /// Stored as given.
        /// </summary>
        [XmlAttribute("DataRevs")]
        [System.ComponentModel.DefaultValue(null)]
        public string DataRevs
        {
            get
            {
                return this.dataRevs;
            }
            set
            {
                this.dataRevs = value;
            }
        }
        /// <summary>
        /// Text only.
        /// </summary>
        [XmlAttribute("DataType")]
        [System.ComponentModel.DefaultValue(null)]
        public string DataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
                this.dataType = value;
            }
        }
        /// <summary>
        /// FailureRate and PermFailureRate are separate values.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("FailureRate")]
        public string FailureRate
        {
            get
            {
                return this.failureRate;
            }
            set
            {
                this.failureRate = value;
            }
        }
        /// <summary>
        /// Held as text.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("FLAClass")]
        public string FLAClass
        {
            get
            {
                return this.fLAClass;
            }
            set
            {
                this.fLAClass = value;
            }
        }
        /// <summary>
        /// The XML name iecLibModified starts with a lower-case letter, matching the case pattern
        /// of ansiLibModified.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("iecLibModified")]
        public string IecLibModified
        {
            get
            {
                return this.iecLibModified;
            }
            set
            {
                this.iecLibModified = value;
            }
        }
        /// <summary>
        /// A plain string.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("Issue")]
        public string Issue
        {
            get
            {
                return this.issue;
            }
            set
            {
                this.issue = value;
            }
        }
        /// <summary>
        /// Separate from UserDefinedRating and XFMRRatedkVA.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("LibRating")]
        public string LibRating
        {
            get
            {
                return this.libRating;
            }
            set
            {
                this.libRating = value;
            }
        }
        /// <summary>
        /// LibSource, LibType, LibRating and LibAccess are independent strings.
        /// </summary>
        [XmlAttribute("LibSource")]
        [System.ComponentModel.DefaultValue(null)]
        public string LibSource
        {
            get
            {
                return this.libSource;
            }
            set
            {
                this.libSource = value;
            }
        }
        /// <summary>
        /// Stored verbatim.
        /// </summary>
        [XmlAttribute("LibType")]
        [System.ComponentModel.DefaultValue(null)]
        public string LibType
        {
            get
            {
                return this.libType;
            }
            set
            {
                this.libType = value;
            }
        }
        /// <summary>
        /// Any text is accepted.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("LoadSector")]
        public string LoadSector
        {
            get
            {
                return this.loadSector;
            }
            set
            {
                this.loadSector = value;
            }
        }
        /// <summary>
        /// Held as text, not as a duration.
        /// </summary>
        [XmlAttribute("MTTR")]
        [System.ComponentModel.DefaultValue(null)]
        public string MTTR
        {
            get
            {
                return this.mTTR;
            }
            set
            {
                this.mTTR = value;
            }
        }
        /// <summary>
        /// NeedsToBeVerifiedDistributionShared and its H1 variant are separate attributes.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("NeedsToBeVerifiedDistributionShared")]
        public string NeedsToBeVerifiedDistributionShared
        {
            get
            {
                return this.needsToBeVerifiedDistributionShared;
            }
            set
            {
                this.needsToBeVerifiedDistributionShared = value;
            }
        }
        /// <summary>
        /// Independent of the attribute without the H1 suffix.
        /// </summary>
        [XmlAttribute("NeedsToBeVerifiedDistributionSharedH1")]
        [System.ComponentModel.DefaultValue(null)]
        public string NeedsToBeVerifiedDistributionSharedH1
        {
            get
            {
                return this.needsToBeVerifiedDistributionSharedH1;
            }
            set
            {
                this.needsToBeVerifiedDistributionSharedH1 = value;
            }
        }
        /// <summary>
        /// A string, so "0" and "" are different values.
        /// </summary>
        [XmlAttribute("NoOfLoads")]
        [System.ComponentModel.DefaultValue(null)]
        public string NoOfLoads
        {
            get
            {
                return this.noOfLoads;
            }
            set
            {
                this.noOfLoads = value;
            }
        }
        /// <summary>
        /// OneLineDWG and ReferenceDWG are separate text fields.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("OneLineDWG")]
        public string OneLineDWG
        {
            get
            {
                return this.oneLineDWG;
            }
            set
            {
                this.oneLineDWG = value;
            }
        }
        /// <summary>
        /// Separate from OutageTime.
        /// </summary>
        [XmlAttribute("OutageRate")]
        [System.ComponentModel.DefaultValue(null)]
        public string OutageRate
        {
            get
            {
                return this.outageRate;
            }
            set
            {
                this.outageRate = value;
            }
        }
        /// <summary>
        /// No time unit is applied.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("OutageTime")]
        public string OutageTime
        {
            get
            {
                return this.outageTime;
            }
            set
            {
                this.outageTime = value;
            }
        }
        /// <summary>
        /// Independent of FailureRate.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("PermFailureRate")]
        public string PermFailureRate
        {
            get
            {
                return this.permFailureRate;
            }
            set
            {
                this.permFailureRate = value;
            }
        }
        /// <summary>
        /// A string, with no date parsing.
        /// </summary>
        [XmlAttribute("PurchasingDate")]
        [System.ComponentModel.DefaultValue(null)]
        public string PurchasingDate
        {
            get
            {
                return this.purchasingDate;
            }
            set
            {
                this.purchasingDate = value;
            }
        }
        /// <summary>
        /// Separate from PrimkV. Neither one fills the other.
        /// </summary>
        [XmlAttribute("RatedPrimkV")]
        [System.ComponentModel.DefaultValue(null)]
        public string RatedPrimkV
        {
            get
            {
                return this.ratedPrimkV;
            }
            set
            {
                this.ratedPrimkV = value;
            }
        }
        /// <summary>
        /// Separate from SeckV.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("RatedSeckV")]
        public string RatedSeckV
        {
            get
            {
                return this.ratedSeckV;
            }
            set
            {
                this.ratedSeckV = value;
            }
        }
        /// <summary>
        /// A plain string.
        /// </summary>
        [XmlAttribute("ReferenceDWG")]
        [System.ComponentModel.DefaultValue(null)]
        public string ReferenceDWG
        {
            get
            {
                return this.referenceDWG;
            }
            set
            {
                this.referenceDWG = value;
            }
        }
        /// <summary>
        /// Not linked to SwitchTime or OutageTime.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("ReplaceTime")]
        public string ReplaceTime
        {
            get
            {
                return this.replaceTime;
            }
            set
            {
                this.replaceTime = value;
            }
        }
        /// <summary>
        /// Separate from DataRevs and RevCtrl.
        /// </summary>
        [XmlAttribute("Revision")]
        [System.ComponentModel.DefaultValue(null)]
        public string Revision
        {
            get
            {
                return this.revision;
            }
            set
            {
                this.revision = value;
            }
        }
        /// <summary>
        /// Held as text.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("SpareAvail")]
        public string SpareAvail
        {
            get
            {
                return this.spareAvail;
            }
            set
            {
                this.spareAvail = value;
            }
        }
        /// <summary>
        /// A plain string.
        /// </summary>
        [XmlAttribute("SwitchTime")]
        [System.ComponentModel.DefaultValue(null)]
        public string SwitchTime
        {
            get
            {
                return this.switchTime;
            }
            set
            {
                this.switchTime = value;
            }
        }
        /// <summary>
        /// The last mapped property, stored as given.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [XmlAttribute("UnitLength")]
        public string UnitLength
        {
            get
            {
                return this.unitLength;
            }
            set
            {
                this.unitLength = value;
            }
        }

        /// <summary>
        /// XmlSerializer calls this public parameterless constructor before it reads any attribute.
        /// Every instance, whether created in code or loaded from XML, therefore starts as a
        /// two-pin branch with all of its own strings null.
        /// </summary>
        public Transformer2W()
        {
            // isBranch is declared on C2WTransformerBase. It is set here so that every transformer
            // of this type starts flagged as a branch.
            isBranch = true;
            // numOfPins is also declared on the base type. The value 2 matches the two bus ends,
            // FromBus and ToBus.
            this.numOfPins = 2;
        }
    }
}
