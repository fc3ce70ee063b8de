/*
 * Stores the settings of a branch element as a flat set of string properties that XmlSerializer
 * reads from and writes to XML attributes. Each property wraps one private string field with a
 * plain getter and setter. Values are not parsed, validated or cross-checked, so every value goes
 * in and comes back as the exact text it was given. Every property carries DefaultValue(null), so
 * XmlSerializer leaves out any attribute whose value is null. On read, an attribute that is absent
 * leaves its field at null. The constructor presets two inherited fields before XmlSerializer
 * assigns any property, and no property reads or changes another.
 */
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using TalviRix;

namespace TalviRix
{
    /// <summary>
    /// Derives from BranchElement and is built by XmlSerializer through its public parameterless
    /// constructor. A constructor that takes parameters can be added, but the parameterless one
    /// must stay public, or creating an XmlSerializer for this type fails with an
    /// InvalidOperationException.
    /// </summary>
    public class HVDCLink : BranchElement
    {
        /// <summary>
        /// Backing field for DCResistance. Like every field in this class it starts as null, which
        /// equals the DefaultValue(null) on its property, so an instance that never had it assigned
        /// writes no DCResistance attribute.
        /// </summary>
        private string dCResistance;

        /// <summary>
        /// The string given to XmlAttribute is the attribute name in the XML text, and it is
        /// separate from the C# property name. The property can be renamed and existing files still
        /// read. If this string changes, XmlSerializer no longer matches the old attribute on read
        /// and the property stays null.
        /// </summary>
        [XmlAttribute("DCResistance")]
        [NorritixImpedanceUnit("Ohm")]
        [DefaultValue(null)]
        public string DCResistance
        {
            // Returns the stored reference unchanged: null when the attribute was absent on read
            // or nothing was ever assigned, otherwise the exact text that was set.
            get
            {
                return this.dCResistance;
            }
            // Accepts any string, including null and text that does not hold a number. Nothing is
            // trimmed or checked, so a malformed value like "12,5kV" is stored and written back as
            // is, and fails only when that text is parsed into a number.
            set
            {
                this.dCResistance = value;
            }
        }

        /// <summary>
        /// Pdc, Vdc and Idc each have a separate Operating counterpart further down: OperatingPdc,
        /// OperatingVdc and OperatingIdc. The members of each pair have their own fields and
        /// attribute names. Setting Pdc="1000" leaves OperatingPdc at whatever it held before, so
        /// code that wants both to match has to assign both.
        /// </summary>
        private string pdc;

        [XmlAttribute("Pdc")]
        [NorritixPowerUnit("kW")]
        [DefaultValue(null)]
        public string Pdc
        {
            get
            {
                return this.pdc;
            }
            set
            {
                this.pdc = value;
            }
        }

        /// <summary>
        /// Vdc shares the kV tag with OperatingVdc, InputkV, OutputkV and the four transformer
        /// primary and secondary voltages. Each of these stores its own text.
        /// </summary>
        private string vdc;

        [XmlAttribute("Vdc")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        public string Vdc
        {
            get
            {
                return this.vdc;
            }
            set
            {
                this.vdc = value;
            }
        }

        /// <summary>
        /// Kept as a string, not an integer. "2" is stored as text and has to be parsed before it
        /// can be used in arithmetic. It is also unrelated to the inherited numOfPins that the
        /// constructor sets to 2, and the constructor does not touch NumOfBridges.
        /// </summary>
        private string numOfBridges;

        [XmlAttribute("NumOfBridges")]
        [DefaultValue(null)]
        public string NumOfBridges
        {
            get
            {
                return this.numOfBridges;
            }
            set
            {
                this.numOfBridges = value;
            }
        }

        /// <summary>
        /// MaxAlpha and MinAlpha are separate from RectifierMaxAlpha and RectifierMinAlpha declared
        /// later, and each of the four has its own attribute name. Nothing here compares a minimum
        /// with its maximum: MinAlpha="30" with MaxAlpha="10" is stored and written back unchanged.
        /// </summary>
        private string maxAlpha;

        [XmlAttribute("MaxAlpha")]
        [DefaultValue(null)]
        public string MaxAlpha
        {
            get
            {
                return this.maxAlpha;
            }
            set
            {
                this.maxAlpha = value;
            }
        }

        private string minAlpha;

        [XmlAttribute("MinAlpha")]
        [DefaultValue(null)]
        public string MinAlpha
        {
            get
            {
                return this.minAlpha;
            }
            set
            {
                this.minAlpha = value;
            }
        }

        /// <summary>
        /// Starts the rectifier transformer group of eight properties: Xc, kVA, PrimkV, SeckV, Tap,
        /// TapMax, TapMin and TapStep, all prefixed RectifierXfmr. The InverterXfmr group below
        /// repeats the same eight names with the same unit tags. The two groups share no storage,
        /// so copying one side to the other is done property by property.
        /// </summary>
        private string rectifierXfmrXc;

        [XmlAttribute("RectifierXfmrXc")]
        [NorritixImpedanceUnit("%")]
        [DefaultValue(null)]
        public string RectifierXfmrXc
        {
            get
            {
                return this.rectifierXfmrXc;
            }
            set
            {
                this.rectifierXfmrXc = value;
            }
        }

        /// <summary>
        /// The field name keeps the mixed case of the attribute name "RectifierXfmrkVA". Only the
        /// XmlAttribute string has to match the XML; the field and property names can differ from
        /// it.
        /// </summary>
        private string rectifierXfmrkVA;

        [XmlAttribute("RectifierXfmrkVA")]
        [NorritixPowerUnit("kVA")]
        [DefaultValue(null)]
        public string RectifierXfmrkVA
        {
            get
            {
                return this.rectifierXfmrkVA;
            }
            set
            {
                this.rectifierXfmrkVA = value;
            }
        }

        /// <summary>
        /// PrimkV and SeckV are two independent kV texts. Nothing here derives a ratio from them or
        /// checks that one exceeds the other.
        /// </summary>
        private string rectifierXfmrPrimkV;

        [XmlAttribute("RectifierXfmrPrimkV")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        public string RectifierXfmrPrimkV
        {
            get
            {
                return this.rectifierXfmrPrimkV;
            }
            set
            {
                this.rectifierXfmrPrimkV = value;
            }
        }

        private string rectifierXfmrSeckV;

        [XmlAttribute("RectifierXfmrSeckV")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        public string RectifierXfmrSeckV
        {
            get
            {
                return this.rectifierXfmrSeckV;
            }
            set
            {
                this.rectifierXfmrSeckV = value;
            }
        }

        /// <summary>
        /// Tap, TapMax, TapMin and TapStep are four unrelated strings. With Tap="5", TapMin="-10",
        /// TapMax="10" and TapStep="0.625", exactly those texts are stored. The tap is not rounded
        /// to a step or clamped to the limits.
        /// </summary>
        private string rectifierXfmrTap;

        [XmlAttribute("RectifierXfmrTap")]
        [DefaultValue(null)]
        public string RectifierXfmrTap
        {
            get
            {
                return this.rectifierXfmrTap;
            }
            set
            {
                this.rectifierXfmrTap = value;
            }
        }

        private string rectifierXfmrTapMax;

        [XmlAttribute("RectifierXfmrTapMax")]
        [DefaultValue(null)]
        public string RectifierXfmrTapMax
        {
            get
            {
                return this.rectifierXfmrTapMax;
            }
            set
            {
                this.rectifierXfmrTapMax = value;
            }
        }

        private string rectifierXfmrTapMin;

        [XmlAttribute("RectifierXfmrTapMin")]
        [DefaultValue(null)]
        public string RectifierXfmrTapMin
        {
            get
            {
                return this.rectifierXfmrTapMin;
            }
            set
            {
                this.rectifierXfmrTapMin = value;
            }
        }

        private string rectifierXfmrTapStep;

        [XmlAttribute("RectifierXfmrTapStep")]
        [DefaultValue(null)]
        public string RectifierXfmrTapStep
        {
            get
            {
                return this.rectifierXfmrTapStep;
            }
            set
            {
                this.rectifierXfmrTapStep = value;
            }
        }

        /// <summary>
        /// MaxGamma and MinGamma are a separate pair from InverterMaxGamma and InverterMinGamma and
        /// from OperatingGamma. All five are stored independently and are never compared with each
        /// other.
        /// </summary>
        private string maxGamma;

        [XmlAttribute("MaxGamma")]
        [DefaultValue(null)]
        public string MaxGamma
        {
            get
            {
                return this.maxGamma;
            }
            set
            {
                this.maxGamma = value;
            }
        }

        private string minGamma;

        [XmlAttribute("MinGamma")]
        [DefaultValue(null)]
        public string MinGamma
        {
            get
            {
                return this.minGamma;
            }
            set
            {
                this.minGamma = value;
            }
        }

        /// <summary>
        /// Inverter counterpart of RectifierXfmrXc with the same "%" tag. The XML names differ only
        /// in the Rectifier or Inverter prefix. A misspelled prefix in an XML file does not fill
        /// either property, and the matching property reads back as null.
        /// </summary>
        private string inverterXfmrXc;

        [XmlAttribute("InverterXfmrXc")]
        [NorritixImpedanceUnit("%")]
        [DefaultValue(null)]
        public string InverterXfmrXc
        {
            get
            {
                return this.inverterXfmrXc;
            }
            set
            {
                this.inverterXfmrXc = value;
            }
        }

        /// <summary>
        /// "kVA" tag as on the rectifier side. A value written for one side is never copied to the
        /// other.
        /// </summary>
        private string inverterXfmrkVA;

        [XmlAttribute("InverterXfmrkVA")]
        [NorritixPowerUnit("kVA")]
        [DefaultValue(null)]
        public string InverterXfmrkVA
        {
            get
            {
                return this.inverterXfmrkVA;
            }
            set
            {
                this.inverterXfmrkVA = value;
            }
        }

        /// <summary>
        /// Primary voltage of the inverter group, tagged kV. It is independent of InputkV and
        /// OutputkV, which use plain names and carry an Alias as well.
        /// </summary>
        private string inverterXfmrPrimkV;

        [XmlAttribute("InverterXfmrPrimkV")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        public string InverterXfmrPrimkV
        {
            get
            {
                return this.inverterXfmrPrimkV;
            }
            set
            {
                this.inverterXfmrPrimkV = value;
            }
        }

        private string inverterXfmrSeckV;

        [XmlAttribute("InverterXfmrSeckV")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        public string InverterXfmrSeckV
        {
            get
            {
                return this.inverterXfmrSeckV;
            }
            set
            {
                this.inverterXfmrSeckV = value;
            }
        }

        /// <summary>
        /// Inverter tap settings follow the same pattern as the rectifier ones: four free-text
        /// attributes with no unit tag and no range or step checks among them.
        /// </summary>
        private string inverterXfmrTap;

        [XmlAttribute("InverterXfmrTap")]
        [DefaultValue(null)]
        public string InverterXfmrTap
        {
            get
            {
                return this.inverterXfmrTap;
            }
            set
            {
                this.inverterXfmrTap = value;
            }
        }

        private string inverterXfmrTapMax;

        [XmlAttribute("InverterXfmrTapMax")]
        [DefaultValue(null)]
        public string InverterXfmrTapMax
        {
            get
            {
                return this.inverterXfmrTapMax;
            }
            set
            {
                this.inverterXfmrTapMax = value;
            }
        }

        private string inverterXfmrTapMin;

        [XmlAttribute("InverterXfmrTapMin")]
        [DefaultValue(null)]
        public string InverterXfmrTapMin
        {
            get
            {
                return this.inverterXfmrTapMin;
            }
            set
            {
                this.inverterXfmrTapMin = value;
            }
        }

        /// <summary>
        /// Last member of the inverter transformer group. The AC control groups that follow are not
        /// related to it through any shared field.
        /// </summary>
        private string inverterXfmrTapStep;

        [XmlAttribute("InverterXfmrTapStep")]
        [DefaultValue(null)]
        public string InverterXfmrTapStep
        {
            get
            {
                return this.inverterXfmrTapStep;
            }
            set
            {
                this.inverterXfmrTapStep = value;
            }
        }

        /// <summary>
        /// Opens three parallel AC control groups named ACCtrlCM, ACCtrlPM and ACCtrlVM. Each group
        /// has an Input, a Modulation, ten numbered parameters Param0 to Param9, and a Type, for
        /// thirteen attributes per group.
        /// </summary>
        private string aCCtrlCMInput;

        [XmlAttribute("ACCtrlCMInput")]
        [DefaultValue(null)]
        public string ACCtrlCMInput
        {
            get
            {
                return this.aCCtrlCMInput;
            }
            set
            {
                this.aCCtrlCMInput = value;
            }
        }

        private string aCCtrlCModulation;

        /// <summary>
        /// The modulation attributes are spelled ACCtrlCModulation, ACCtrlPModulation and
        /// ACCtrlVModulation, without the M of the group prefix. A search for "ACCtrlCM" finds the
        /// other twelve members of this group but misses this one.
        /// </summary>
        [XmlAttribute("ACCtrlCModulation")]
        [DefaultValue(null)]
        public string ACCtrlCModulation
        {
            get
            {
                return this.aCCtrlCModulation;
            }
            set
            {
                this.aCCtrlCModulation = value;
            }
        }

        /// <summary>
        /// The numbered parameters are ten separate attributes, not a list. XmlSerializer writes
        /// only the non-null ones: setting just Param0 and Param3 produces only ACCtrlCMParam0 and
        /// ACCtrlCMParam3 in the XML. Each value is tied to its number by the attribute name, not
        /// by its position.
        /// </summary>
        private string aCCtrlCMParam0;

        /// <summary>
        /// Adding an eleventh parameter means a new field, a new property and a new attribute name.
        /// Files written before that change read the new property back as null.
        /// </summary>
        [XmlAttribute("ACCtrlCMParam0")]
        [DefaultValue(null)]
        public string ACCtrlCMParam0
        {
            get
            {
                return this.aCCtrlCMParam0;
            }
            set
            {
                this.aCCtrlCMParam0 = value;
            }
        }

        private string aCCtrlCMParam1;

        [XmlAttribute("ACCtrlCMParam1")]
        [DefaultValue(null)]
        public string ACCtrlCMParam1
        {
            get
            {
                return this.aCCtrlCMParam1;
            }
            set
            {
                this.aCCtrlCMParam1 = value;
            }
        }

        private string aCCtrlCMParam2;

        [XmlAttribute("ACCtrlCMParam2")]
        [DefaultValue(null)]
        public string ACCtrlCMParam2
        {
            get
            {
                return this.aCCtrlCMParam2;
            }
            set
            {
                this.aCCtrlCMParam2 = value;
            }
        }

        private string aCCtrlCMParam3;

        [XmlAttribute("ACCtrlCMParam3")]
        [DefaultValue(null)]
        public string ACCtrlCMParam3
        {
            get
            {
                return this.aCCtrlCMParam3;
            }
            set
            {
                this.aCCtrlCMParam3 = value;
            }
        }

        private string aCCtrlCMParam4;

        [XmlAttribute("ACCtrlCMParam4")]
        [DefaultValue(null)]
        public string ACCtrlCMParam4
        {
            get
            {
                return this.aCCtrlCMParam4;
            }
            set
            {
                this.aCCtrlCMParam4 = value;
            }
        }

        private string aCCtrlCMParam5;

        [XmlAttribute("ACCtrlCMParam5")]
        [DefaultValue(null)]
        public string ACCtrlCMParam5
        {
            get
            {
                return this.aCCtrlCMParam5;
            }
            set
            {
                this.aCCtrlCMParam5 = value;
            }
        }

        private string aCCtrlCMParam6;

        [XmlAttribute("ACCtrlCMParam6")]
        [DefaultValue(null)]
        public string ACCtrlCMParam6
        {
            get
            {
                return this.aCCtrlCMParam6;
            }
            set
            {
                this.aCCtrlCMParam6 = value;
            }
        }

        private string aCCtrlCMParam7;

        [XmlAttribute("ACCtrlCMParam7")]
        [DefaultValue(null)]
        public string ACCtrlCMParam7
        {
            get
            {
                return this.aCCtrlCMParam7;
            }
            set
            {
                this.aCCtrlCMParam7 = value;
            }
        }

        private string aCCtrlCMParam8;

        [XmlAttribute("ACCtrlCMParam8")]
        [DefaultValue(null)]
        public string ACCtrlCMParam8
        {
            get
            {
                return this.aCCtrlCMParam8;
            }
            set
            {
                this.aCCtrlCMParam8 = value;
            }
        }

        /// <summary>
        /// Param9 is the highest index in each ACCtrl group, so the groups hold Param0 through
        /// Param9 and no more.
        /// </summary>
        private string aCCtrlCMParam9;

        [XmlAttribute("ACCtrlCMParam9")]
        [DefaultValue(null)]
        public string ACCtrlCMParam9
        {
            get
            {
                return this.aCCtrlCMParam9;
            }
            set
            {
                this.aCCtrlCMParam9 = value;
            }
        }

        /// <summary>
        /// Type comes after the parameters in code, but attribute order in XML has no meaning.
        /// Reading does not depend on where ACCtrlCMType appears in the element.
        /// </summary>
        private string aCCtrlCMType;

        [XmlAttribute("ACCtrlCMType")]
        [DefaultValue(null)]
        public string ACCtrlCMType
        {
            get
            {
                return this.aCCtrlCMType;
            }
            set
            {
                this.aCCtrlCMType = value;
            }
        }

        /// <summary>
        /// The ACCtrlPM group matches the ACCtrlCM group member for member, each with its own
        /// field. Assigning ACCtrlCMParam2 has no effect on ACCtrlPMParam2.
        /// </summary>
        private string aCCtrlPMInput;

        [XmlAttribute("ACCtrlPMInput")]
        [DefaultValue(null)]
        public string ACCtrlPMInput
        {
            get
            {
                return this.aCCtrlPMInput;
            }
            set
            {
                this.aCCtrlPMInput = value;
            }
        }

        private string aCCtrlPModulation;

        /// <summary>
        /// P-group modulation, spelled without the M like its C and V counterparts.
        /// </summary>
        [XmlAttribute("ACCtrlPModulation")]
        [DefaultValue(null)]
        public string ACCtrlPModulation
        {
            get
            {
                return this.aCCtrlPModulation;
            }
            set
            {
                this.aCCtrlPModulation = value;
            }
        }

        /// <summary>
        /// Ten P-group parameters follow, indexed 0 to 9, with the same null-omission behaviour as
        /// the C group.
        /// </summary>
        private string aCCtrlPMParam0;

        [XmlAttribute("ACCtrlPMParam0")]
        [DefaultValue(null)]
        public string ACCtrlPMParam0
        {
            get
            {
                return this.aCCtrlPMParam0;
            }
            set
            {
                this.aCCtrlPMParam0 = value;
            }
        }

        private string aCCtrlPMParam1;

        [XmlAttribute("ACCtrlPMParam1")]
        [DefaultValue(null)]
        public string ACCtrlPMParam1
        {
            get
            {
                return this.aCCtrlPMParam1;
            }
            set
            {
                this.aCCtrlPMParam1 = value;
            }
        }

        private string aCCtrlPMParam2;

        [XmlAttribute("ACCtrlPMParam2")]
        [DefaultValue(null)]
        public string ACCtrlPMParam2
        {
            get
            {
                return this.aCCtrlPMParam2;
            }
            set
            {
                this.aCCtrlPMParam2 = value;
            }
        }

        private string aCCtrlPMParam3;

        [XmlAttribute("ACCtrlPMParam3")]
        [DefaultValue(null)]
        public string ACCtrlPMParam3
        {
            get
            {
                return this.aCCtrlPMParam3;
            }
            set
            {
                this.aCCtrlPMParam3 = value;
            }
        }

        private string aCCtrlPMParam4;

        [XmlAttribute("ACCtrlPMParam4")]
        [DefaultValue(null)]
        public string ACCtrlPMParam4
        {
            get
            {
                return this.aCCtrlPMParam4;
            }
            set
            {
                this.aCCtrlPMParam4 = value;
            }
        }

        private string aCCtrlPMParam5;

        [XmlAttribute("ACCtrlPMParam5")]
        [DefaultValue(null)]
        public string ACCtrlPMParam5
        {
            get
            {
                return this.aCCtrlPMParam5;
            }
            set
            {
                this.aCCtrlPMParam5 = value;
            }
        }

        private string aCCtrlPMParam6;

        [XmlAttribute("ACCtrlPMParam6")]
        [DefaultValue(null)]
        public string ACCtrlPMParam6
        {
            get
            {
                return this.aCCtrlPMParam6;
            }
            set
            {
                this.aCCtrlPMParam6 = value;
            }
        }

        private string aCCtrlPMParam7;

        [XmlAttribute("ACCtrlPMParam7")]
        [DefaultValue(null)]
        public string ACCtrlPMParam7
        {
            get
            {
                return this.aCCtrlPMParam7;
            }
            set
            {
                this.aCCtrlPMParam7 = value;
            }
        }

        private string aCCtrlPMParam8;

        [XmlAttribute("ACCtrlPMParam8")]
        [DefaultValue(null)]
        public string ACCtrlPMParam8
        {
            get
            {
                return this.aCCtrlPMParam8;
            }
            set
            {
                this.aCCtrlPMParam8 = value;
            }
        }

        private string aCCtrlPMParam9;

        [XmlAttribute("ACCtrlPMParam9")]
        [DefaultValue(null)]
        public string ACCtrlPMParam9
        {
            get
            {
                return this.aCCtrlPMParam9;
            }
            set
            {
                this.aCCtrlPMParam9 = value;
            }
        }

        /// <summary>
        /// Closes the P group. The V group below has the same thirteen-member shape.
        /// </summary>
        private string aCCtrlPMType;

        [XmlAttribute("ACCtrlPMType")]
        [DefaultValue(null)]
        public string ACCtrlPMType
        {
            get
            {
                return this.aCCtrlPMType;
            }
            set
            {
                this.aCCtrlPMType = value;
            }
        }

        /// <summary>
        /// Third AC control group. Its members are distinct from the similarly named
        /// InverterAuxCtrl members further down.
        /// </summary>
        private string aCCtrlVMInput;

        [XmlAttribute("ACCtrlVMInput")]
        [DefaultValue(null)]
        public string ACCtrlVMInput
        {
            get
            {
                return this.aCCtrlVMInput;
            }
            set
            {
                this.aCCtrlVMInput = value;
            }
        }

        private string aCCtrlVModulation;

        /// <summary>
        /// ACCtrlVModulation and InverterAuxCtrlVModulation are different attributes even though
        /// both end in VModulation. Each has its own field.
        /// </summary>
        [XmlAttribute("ACCtrlVModulation")]
        [DefaultValue(null)]
        public string ACCtrlVModulation
        {
            get
            {
                return this.aCCtrlVModulation;
            }
            set
            {
                this.aCCtrlVModulation = value;
            }
        }

        /// <summary>
        /// V-group parameters, again ten separate nullable strings indexed 0 to 9.
        /// </summary>
        private string aCCtrlVMParam0;

        [XmlAttribute("ACCtrlVMParam0")]
        [DefaultValue(null)]
        public string ACCtrlVMParam0
        {
            get
            {
                return this.aCCtrlVMParam0;
            }
            set
            {
                this.aCCtrlVMParam0 = value;
            }
        }

        private string aCCtrlVMParam1;

        [XmlAttribute("ACCtrlVMParam1")]
        [DefaultValue(null)]
        public string ACCtrlVMParam1
        {
            get
            {
                return this.aCCtrlVMParam1;
            }
            set
            {
                this.aCCtrlVMParam1 = value;
            }
        }

        private string aCCtrlVMParam2;

        [XmlAttribute("ACCtrlVMParam2")]
        [DefaultValue(null)]
        public string ACCtrlVMParam2
        {
            get
            {
                return this.aCCtrlVMParam2;
            }
            set
            {
                this.aCCtrlVMParam2 = value;
            }
        }

        private string aCCtrlVMParam3;

        [XmlAttribute("ACCtrlVMParam3")]
        [DefaultValue(null)]
        public string ACCtrlVMParam3
        {
            get
            {
                return this.aCCtrlVMParam3;
            }
            set
            {
                this.aCCtrlVMParam3 = value;
            }
        }

        private string aCCtrlVMParam4;

        [XmlAttribute("ACCtrlVMParam4")]
        [DefaultValue(null)]
        public string ACCtrlVMParam4
        {
            get
            {
                return this.aCCtrlVMParam4;
            }
            set
            {
                this.aCCtrlVMParam4 = value;
            }
        }

        private string aCCtrlVMParam5;

        [XmlAttribute("ACCtrlVMParam5")]
        [DefaultValue(null)]
        public string ACCtrlVMParam5
        {
            get
            {
                return this.aCCtrlVMParam5;
            }
            set
            {
                this.aCCtrlVMParam5 = value;
            }
        }

        private string aCCtrlVMParam6;

        [XmlAttribute("ACCtrlVMParam6")]
        [DefaultValue(null)]
        public string ACCtrlVMParam6
        {
            get
            {
                return this.aCCtrlVMParam6;
            }
            set
            {
                this.aCCtrlVMParam6 = value;
            }
        }

        private string aCCtrlVMParam7;

        [XmlAttribute("ACCtrlVMParam7")]
        [DefaultValue(null)]
        public string ACCtrlVMParam7
        {
            get
            {
                return this.aCCtrlVMParam7;
            }
            set
            {
                this.aCCtrlVMParam7 = value;
            }
        }

        private string aCCtrlVMParam8;

        [XmlAttribute("ACCtrlVMParam8")]
        [DefaultValue(null)]
        public string ACCtrlVMParam8
        {
            get
            {
                return this.aCCtrlVMParam8;
            }
            set
            {
                this.aCCtrlVMParam8 = value;
            }
        }

        private string aCCtrlVMParam9;

        [XmlAttribute("ACCtrlVMParam9")]
        [DefaultValue(null)]
        public string ACCtrlVMParam9
        {
            get
            {
                return this.aCCtrlVMParam9;
            }
            set
            {
                this.aCCtrlVMParam9 = value;
            }
        }

        /// <summary>
        /// Closes the V group. After this point the parameter groups have differing sizes, so each
        /// needs its own count.
        /// </summary>
        private string aCCtrlVMType;

        [XmlAttribute("ACCtrlVMType")]
        [DefaultValue(null)]
        public string ACCtrlVMType
        {
            get
            {
                return this.aCCtrlVMType;
            }
            set
            {
                this.aCCtrlVMType = value;
            }
        }

        /// <summary>
        /// Begins the properties with a trailing 2. There are eleven of them: Alpha2, Beta2,
        /// DeviceType2, LibAccess2, LibOrCalc2, MaxOrder2, MfrModelID2, NumberOfPulse2,
        /// ShiftAngle2, SourceType2 and Xc2. Each has an unsuffixed twin declared later with its
        /// own field and attribute name, and a value written to one is never seen through the
        /// other.
        /// </summary>
        private string alpha2;

        [XmlAttribute("Alpha2")]
        [DefaultValue(null)]
        public string Alpha2
        {
            get
            {
                return this.alpha2;
            }
            set
            {
                this.alpha2 = value;
            }
        }

        private string beta2;

        [XmlAttribute("Beta2")]
        [DefaultValue(null)]
        public string Beta2
        {
            get
            {
                return this.beta2;
            }
            set
            {
                this.beta2 = value;
            }
        }

        /// <summary>
        /// Configuration has no suffixed twin and no unit tag. Its text is stored and written back
        /// unchanged.
        /// </summary>
        private string configuration;

        [XmlAttribute("Configuration")]
        [DefaultValue(null)]
        public string Configuration
        {
            get
            {
                return this.configuration;
            }
            set
            {
                this.configuration = value;
            }
        }

        /// <summary>
        /// DeviceType2 is declared here and its twin DeviceType near the end. Both use the plain
        /// DefaultValue(null) and XmlAttribute pattern with no Alias.
        /// </summary>
        private string deviceType2;

        [XmlAttribute("DeviceType2")]
        [DefaultValue(null)]
        public string DeviceType2
        {
            get
            {
                return this.deviceType2;
            }
            set
            {
                this.deviceType2 = value;
            }
        }

        /// <summary>
        /// Idc is tagged "kA" under NorritixCurrentUnit, the same tag OperatingIdc carries.
        /// </summary>
        private string idc;

        [XmlAttribute("Idc")]
        [NorritixCurrentUnit("kA")]
        [DefaultValue(null)]
        public string Idc
        {
            get
            {
                return this.idc;
            }
            set
            {
                this.idc = value;
            }
        }

        private string imax;

        /// <summary>
        /// Imax uses the same NorritixCurrentUnit attribute as Idc, but with "%" instead of "kA".
        /// It is also separate from RectifierVdcolImax, which has no unit tag at all.
        /// </summary>
        [XmlAttribute("Imax")]
        [NorritixCurrentUnit("%")]
        [DefaultValue(null)]
        public string Imax
        {
            get
            {
                return this.imax;
            }
            set
            {
                this.imax = value;
            }
        }

        /// <summary>
        /// InputHz and OutputHz carry no Norritix unit attribute, unlike InputkV and OutputkV,
        /// which are tagged kV.
        /// </summary>
        private string inputHz;

        [XmlAttribute("InputHz")]
        [DefaultValue(null)]
        public string InputHz
        {
            get
            {
                return this.inputHz;
            }
            set
            {
                this.inputHz = value;
            }
        }

        /// <summary>
        /// InverterAuxControl is its own attribute, apart from the InverterAuxCtrl group that
        /// follows. That group has a Model, ten parameters Param0 to Param9 and a VModulation, but
        /// no Input or Type attribute, unlike the ACCtrl groups.
        /// </summary>
        private string inverterAuxControl;

        [XmlAttribute("InverterAuxControl")]
        [DefaultValue(null)]
        public string InverterAuxControl
        {
            get
            {
                return this.inverterAuxControl;
            }
            set
            {
                this.inverterAuxControl = value;
            }
        }

        /// <summary>
        /// Model attribute of the auxiliary control group. The group's parameters are not tied to
        /// it in code, so changing the model leaves every parameter as it was.
        /// </summary>
        private string inverterAuxCtrlModel;

        [XmlAttribute("InverterAuxCtrlModel")]
        [DefaultValue(null)]
        public string InverterAuxCtrlModel
        {
            get
            {
                return this.inverterAuxCtrlModel;
            }
            set
            {
                this.inverterAuxCtrlModel = value;
            }
        }

        /// <summary>
        /// Ten auxiliary control parameters, indexed 0 to 9, each an independent nullable string
        /// written only when non-null.
        /// </summary>
        private string inverterAuxCtrlParam0;

        [XmlAttribute("InverterAuxCtrlParam0")]
        [DefaultValue(null)]
        public string InverterAuxCtrlParam0
        {
            get
            {
                return this.inverterAuxCtrlParam0;
            }
            set
            {
                this.inverterAuxCtrlParam0 = value;
            }
        }

        private string inverterAuxCtrlParam1;

        [XmlAttribute("InverterAuxCtrlParam1")]
        [DefaultValue(null)]
        public string InverterAuxCtrlParam1
        {
            get
            {
                return this.inverterAuxCtrlParam1;
            }
            set
            {
                this.inverterAuxCtrlParam1 = value;
            }
        }

        private string inverterAuxCtrlParam2;

        [XmlAttribute("InverterAuxCtrlParam2")]
        [DefaultValue(null)]
        public string InverterAuxCtrlParam2
        {
            get
            {
                return this.inverterAuxCtrlParam2;
            }
            set
            {
                this.inverterAuxCtrlParam2 = value;
            }
        }

        private string inverterAuxCtrlParam3;

        [XmlAttribute("InverterAuxCtrlParam3")]
        [DefaultValue(null)]
        public string InverterAuxCtrlParam3
        {
            get
            {
                return this.inverterAuxCtrlParam3;
            }
            set
            {
                this.inverterAuxCtrlParam3 = value;
            }
        }

        private string inverterAuxCtrlParam4;

        [XmlAttribute("InverterAuxCtrlParam4")]
        [DefaultValue(null)]
        public string InverterAuxCtrlParam4
        {
            get
            {
                return this.inverterAuxCtrlParam4;
            }
            set
            {
                this.inverterAuxCtrlParam4 = value;
            }
        }

        private string inverterAuxCtrlParam5;

        [XmlAttribute("InverterAuxCtrlParam5")]
        [DefaultValue(null)]
        public string InverterAuxCtrlParam5
        {
            get
            {
                return this.inverterAuxCtrlParam5;
            }
            set
            {
                this.inverterAuxCtrlParam5 = value;
            }
        }

        private string inverterAuxCtrlParam6;

        [XmlAttribute("InverterAuxCtrlParam6")]
        [DefaultValue(null)]
        public string InverterAuxCtrlParam6
        {
            get
            {
                return this.inverterAuxCtrlParam6;
            }
            set
            {
                this.inverterAuxCtrlParam6 = value;
            }
        }

        private string inverterAuxCtrlParam7;

        [XmlAttribute("InverterAuxCtrlParam7")]
        [DefaultValue(null)]
        public string InverterAuxCtrlParam7
        {
            get
            {
                return this.inverterAuxCtrlParam7;
            }
            set
            {
                this.inverterAuxCtrlParam7 = value;
            }
        }

        private string inverterAuxCtrlParam8;

        [XmlAttribute("InverterAuxCtrlParam8")]
        [DefaultValue(null)]
        public string InverterAuxCtrlParam8
        {
            get
            {
                return this.inverterAuxCtrlParam8;
            }
            set
            {
                this.inverterAuxCtrlParam8 = value;
            }
        }

        private string inverterAuxCtrlParam9;

        [XmlAttribute("InverterAuxCtrlParam9")]
        [DefaultValue(null)]
        public string InverterAuxCtrlParam9
        {
            get
            {
                return this.inverterAuxCtrlParam9;
            }
            set
            {
                this.inverterAuxCtrlParam9 = value;
            }
        }

        /// <summary>
        /// The only modulation attribute in the auxiliary group, spelled with a V in its name,
        /// unlike InverterICtrlModulation below.
        /// </summary>
        private string inverterAuxCtrlVModulation;

        [XmlAttribute("InverterAuxCtrlVModulation")]
        [DefaultValue(null)]
        public string InverterAuxCtrlVModulation
        {
            get
            {
                return this.inverterAuxCtrlVModulation;
            }
            set
            {
                this.inverterAuxCtrlVModulation = value;
            }
        }

        /// <summary>
        /// Starts the InverterICtrl group: a Model, a Modulation and eight parameters Param0 to
        /// Param7. With eight parameters it is smaller than the ten-parameter groups, so loops or
        /// tables built over parameter indices need a bound for each group.
        /// </summary>
        private string inverterICtrlModel;

        [XmlAttribute("InverterICtrlModel")]
        [DefaultValue(null)]
        public string InverterICtrlModel
        {
            get
            {
                return this.inverterICtrlModel;
            }
            set
            {
                this.inverterICtrlModel = value;
            }
        }

        private string inverterICtrlModulation;

        [XmlAttribute("InverterICtrlModulation")]
        [DefaultValue(null)]
        public string InverterICtrlModulation
        {
            get
            {
                return this.inverterICtrlModulation;
            }
            set
            {
                this.inverterICtrlModulation = value;
            }
        }

        /// <summary>
        /// Eight parameters follow. An XML attribute named InverterICtrlParam8 has no property
        /// here, so its value is not stored on read.
        /// </summary>
        private string inverterICtrlParam0;

        [XmlAttribute("InverterICtrlParam0")]
        [DefaultValue(null)]
        public string InverterICtrlParam0
        {
            get
            {
                return this.inverterICtrlParam0;
            }
            set
            {
                this.inverterICtrlParam0 = value;
            }
        }

        private string inverterICtrlParam1;

        [XmlAttribute("InverterICtrlParam1")]
        [DefaultValue(null)]
        public string InverterICtrlParam1
        {
            get
            {
                return this.inverterICtrlParam1;
            }
            set
            {
                this.inverterICtrlParam1 = value;
            }
        }

        private string inverterICtrlParam2;

        [XmlAttribute("InverterICtrlParam2")]
        [DefaultValue(null)]
        public string InverterICtrlParam2
        {
            get
            {
                return this.inverterICtrlParam2;
            }
            set
            {
                this.inverterICtrlParam2 = value;
            }
        }

        private string inverterICtrlParam3;

        [XmlAttribute("InverterICtrlParam3")]
        [DefaultValue(null)]
        public string InverterICtrlParam3
        {
            get
            {
                return this.inverterICtrlParam3;
            }
            set
            {
                this.inverterICtrlParam3 = value;
            }
        }

        private string inverterICtrlParam4;

        [XmlAttribute("InverterICtrlParam4")]
        [DefaultValue(null)]
        public string InverterICtrlParam4
        {
            get
            {
                return this.inverterICtrlParam4;
            }
            set
            {
                this.inverterICtrlParam4 = value;
            }
        }

        private string inverterICtrlParam5;

        [XmlAttribute("InverterICtrlParam5")]
        [DefaultValue(null)]
        public string InverterICtrlParam5
        {
            get
            {
                return this.inverterICtrlParam5;
            }
            set
            {
                this.inverterICtrlParam5 = value;
            }
        }

        private string inverterICtrlParam6;

        [XmlAttribute("InverterICtrlParam6")]
        [DefaultValue(null)]
        public string InverterICtrlParam6
        {
            get
            {
                return this.inverterICtrlParam6;
            }
            set
            {
                this.inverterICtrlParam6 = value;
            }
        }

        /// <summary>
        /// Param7 is the last InverterICtrl parameter.
        /// </summary>
        private string inverterICtrlParam7;

        [XmlAttribute("InverterICtrlParam7")]
        [DefaultValue(null)]
        public string InverterICtrlParam7
        {
            get
            {
                return this.inverterICtrlParam7;
            }
            set
            {
                this.inverterICtrlParam7 = value;
            }
        }

        /// <summary>
        /// Inverter-specific gamma limits, separate from MaxGamma and MinGamma above. As with the
        /// alpha pairs, no minimum is compared with its maximum.
        /// </summary>
        private string inverterMaxGamma;

        [XmlAttribute("InverterMaxGamma")]
        [DefaultValue(null)]
        public string InverterMaxGamma
        {
            get
            {
                return this.inverterMaxGamma;
            }
            set
            {
                this.inverterMaxGamma = value;
            }
        }

        private string inverterMinGamma;

        [XmlAttribute("InverterMinGamma")]
        [DefaultValue(null)]
        public string InverterMinGamma
        {
            get
            {
                return this.inverterMinGamma;
            }
            set
            {
                this.inverterMinGamma = value;
            }
        }

        /// <summary>
        /// LibAccess2 pairs with LibAccess near the end of the class, and each is written on its
        /// own when non-null.
        /// </summary>
        private string libAccess2;

        [XmlAttribute("LibAccess2")]
        [DefaultValue(null)]
        public string LibAccess2
        {
            get
            {
                return this.libAccess2;
            }
            set
            {
                this.libAccess2 = value;
            }
        }

        private string libOrCalc2;

        [XmlAttribute("LibOrCalc2")]
        [DefaultValue(null)]
        public string LibOrCalc2
        {
            get
            {
                return this.libOrCalc2;
            }
            set
            {
                this.libOrCalc2 = value;
            }
        }

        /// <summary>
        /// MaxOrder2 is kept as text. "25" stays a two-character string until it is parsed.
        /// </summary>
        private string maxOrder2;

        [XmlAttribute("MaxOrder2")]
        [DefaultValue(null)]
        public string MaxOrder2
        {
            get
            {
                return this.maxOrder2;
            }
            set
            {
                this.maxOrder2 = value;
            }
        }

        /// <summary>
        /// Unlike its twin MfrModelID, this property has no Alias attribute, so only the unsuffixed
        /// one is tagged "MFR Model ID".
        /// </summary>
        private string mfrModelID2;

        [XmlAttribute("MfrModelID2")]
        [DefaultValue(null)]
        public string MfrModelID2
        {
            get
            {
                return this.mfrModelID2;
            }
            set
            {
                this.mfrModelID2 = value;
            }
        }

        private string numberOfPulse2;

        [XmlAttribute("NumberOfPulse2")]
        [DefaultValue(null)]
        public string NumberOfPulse2
        {
            get
            {
                return this.numberOfPulse2;
            }
            set
            {
                this.numberOfPulse2 = value;
            }
        }

        /// <summary>
        /// OperatingGamma stands apart from MaxGamma, MinGamma, InverterMaxGamma and
        /// InverterMinGamma. No limit is applied to it here.
        /// </summary>
        private string operatingGamma;

        [XmlAttribute("OperatingGamma")]
        [DefaultValue(null)]
        public string OperatingGamma
        {
            get
            {
                return this.operatingGamma;
            }
            set
            {
                this.operatingGamma = value;
            }
        }

        /// <summary>
        /// Tagged "kA" to match Idc. The two are still stored separately.
        /// </summary>
        private string operatingIdc;

        [XmlAttribute("OperatingIdc")]
        [NorritixCurrentUnit("kA")]
        [DefaultValue(null)]
        public string OperatingIdc
        {
            get
            {
                return this.operatingIdc;
            }
            set
            {
                this.operatingIdc = value;
            }
        }

        /// <summary>
        /// Tagged "kW" to match Pdc. Writing one does not update the other.
        /// </summary>
        private string operatingPdc;

        [XmlAttribute("OperatingPdc")]
        [NorritixPowerUnit("kW")]
        [DefaultValue(null)]
        public string OperatingPdc
        {
            get
            {
                return this.operatingPdc;
            }
            set
            {
                this.operatingPdc = value;
            }
        }

        /// <summary>
        /// Tagged "kV" to match Vdc, with the same separation between the two values.
        /// </summary>
        private string operatingVdc;

        [XmlAttribute("OperatingVdc")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        public string OperatingVdc
        {
            get
            {
                return this.operatingVdc;
            }
            set
            {
                this.operatingVdc = value;
            }
        }

        /// <summary>
        /// Output frequency text, the counterpart of InputHz, with no unit tag.
        /// </summary>
        private string outputHz;

        [XmlAttribute("OutputHz")]
        [DefaultValue(null)]
        public string OutputHz
        {
            get
            {
                return this.outputHz;
            }
            set
            {
                this.outputHz = value;
            }
        }

        /// <summary>
        /// RectifierControl is a single free-text attribute, separate from RectifierModel and the
        /// rectifier parameters below.
        /// </summary>
        private string rectifierControl;

        [XmlAttribute("RectifierControl")]
        [DefaultValue(null)]
        public string RectifierControl
        {
            get
            {
                return this.rectifierControl;
            }
            set
            {
                this.rectifierControl = value;
            }
        }

        /// <summary>
        /// Rectifier-specific alpha limits, separate from the unprefixed MaxAlpha and MinAlpha. The
        /// four values can disagree without anything here noticing.
        /// </summary>
        private string rectifierMaxAlpha;

        [XmlAttribute("RectifierMaxAlpha")]
        [DefaultValue(null)]
        public string RectifierMaxAlpha
        {
            get
            {
                return this.rectifierMaxAlpha;
            }
            set
            {
                this.rectifierMaxAlpha = value;
            }
        }

        private string rectifierMinAlpha;

        [XmlAttribute("RectifierMinAlpha")]
        [DefaultValue(null)]
        public string RectifierMinAlpha
        {
            get
            {
                return this.rectifierMinAlpha;
            }
            set
            {
                this.rectifierMinAlpha = value;
            }
        }

        /// <summary>
        /// Starts the rectifier control group: a Model, a Modulation and nine parameters Param0 to
        /// Param8. That is one parameter more than InverterICtrl and one fewer than the ACCtrl
        /// groups.
        /// </summary>
        private string rectifierModel;

        [XmlAttribute("RectifierModel")]
        [DefaultValue(null)]
        public string RectifierModel
        {
            get
            {
                return this.rectifierModel;
            }
            set
            {
                this.rectifierModel = value;
            }
        }

        private string rectifierModulation;

        [XmlAttribute("RectifierModulation")]
        [DefaultValue(null)]
        public string RectifierModulation
        {
            get
            {
                return this.rectifierModulation;
            }
            set
            {
                this.rectifierModulation = value;
            }
        }

        /// <summary>
        /// Nine rectifier parameters, indexed 0 to 8. A RectifierParam9 attribute in a file would
        /// not be stored on read.
        /// </summary>
        private string rectifierParam0;

        [XmlAttribute("RectifierParam0")]
        [DefaultValue(null)]
        public string RectifierParam0
        {
            get
            {
                return this.rectifierParam0;
            }
            set
            {
                this.rectifierParam0 = value;
            }
        }

        private string rectifierParam1;

        [XmlAttribute("RectifierParam1")]
        [DefaultValue(null)]
        public string RectifierParam1
        {
            get
            {
                return this.rectifierParam1;
            }
            set
            {
                this.rectifierParam1 = value;
            }
        }

        private string rectifierParam2;

        [XmlAttribute("RectifierParam2")]
        [DefaultValue(null)]
        public string RectifierParam2
        {
            get
            {
                return this.rectifierParam2;
            }
            set
            {
                this.rectifierParam2 = value;
            }
        }

        private string rectifierParam3;

        [XmlAttribute("RectifierParam3")]
        [DefaultValue(null)]
        public string RectifierParam3
        {
            get
            {
                return this.rectifierParam3;
            }
            set
            {
                this.rectifierParam3 = value;
            }
        }

        private string rectifierParam4;

        [XmlAttribute("RectifierParam4")]
        [DefaultValue(null)]
        public string RectifierParam4
        {
            get
            {
                return this.rectifierParam4;
            }
            set
            {
                this.rectifierParam4 = value;
            }
        }

        private string rectifierParam5;

        [XmlAttribute("RectifierParam5")]
        [DefaultValue(null)]
        public string RectifierParam5
        {
            get
            {
                return this.rectifierParam5;
            }
            set
            {
                this.rectifierParam5 = value;
            }
        }

        private string rectifierParam6;

        [XmlAttribute("RectifierParam6")]
        [DefaultValue(null)]
        public string RectifierParam6
        {
            get
            {
                return this.rectifierParam6;
            }
            set
            {
                this.rectifierParam6 = value;
            }
        }

        private string rectifierParam7;

        [XmlAttribute("RectifierParam7")]
        [DefaultValue(null)]
        public string RectifierParam7
        {
            get
            {
                return this.rectifierParam7;
            }
            set
            {
                this.rectifierParam7 = value;
            }
        }

        /// <summary>
        /// Param8 is the last rectifier parameter.
        /// </summary>
        private string rectifierParam8;

        [XmlAttribute("RectifierParam8")]
        [DefaultValue(null)]
        public string RectifierParam8
        {
            get
            {
                return this.rectifierParam8;
            }
            set
            {
                this.rectifierParam8 = value;
            }
        }

        /// <summary>
        /// Starts the RectifierVdcol group of seven properties: Imax, Imin, Input, Td1, Td2, Vmax
        /// and Vmin. None of them has a unit tag, and no min is checked against its max, so
        /// Vmin="0.9" with Vmax="0.4" is kept as given.
        /// </summary>
        private string rectifierVdcolImax;

        [XmlAttribute("RectifierVdcolImax")]
        [DefaultValue(null)]
        public string RectifierVdcolImax
        {
            get
            {
                return this.rectifierVdcolImax;
            }
            set
            {
                this.rectifierVdcolImax = value;
            }
        }

        private string rectifierVdcolImin;

        [XmlAttribute("RectifierVdcolImin")]
        [DefaultValue(null)]
        public string RectifierVdcolImin
        {
            get
            {
                return this.rectifierVdcolImin;
            }
            set
            {
                this.rectifierVdcolImin = value;
            }
        }

        private string rectifierVdcolInput;

        [XmlAttribute("RectifierVdcolInput")]
        [DefaultValue(null)]
        public string RectifierVdcolInput
        {
            get
            {
                return this.rectifierVdcolInput;
            }
            set
            {
                this.rectifierVdcolInput = value;
            }
        }

        /// <summary>
        /// Td1 and Td2 are two independent texts with no ordering between them.
        /// </summary>
        private string rectifierVdcolTd1;

        [XmlAttribute("RectifierVdcolTd1")]
        [DefaultValue(null)]
        public string RectifierVdcolTd1
        {
            get
            {
                return this.rectifierVdcolTd1;
            }
            set
            {
                this.rectifierVdcolTd1 = value;
            }
        }

        private string rectifierVdcolTd2;

        [XmlAttribute("RectifierVdcolTd2")]
        [DefaultValue(null)]
        public string RectifierVdcolTd2
        {
            get
            {
                return this.rectifierVdcolTd2;
            }
            set
            {
                this.rectifierVdcolTd2 = value;
            }
        }

        private string rectifierVdcolVmax;

        [XmlAttribute("RectifierVdcolVmax")]
        [DefaultValue(null)]
        public string RectifierVdcolVmax
        {
            get
            {
                return this.rectifierVdcolVmax;
            }
            set
            {
                this.rectifierVdcolVmax = value;
            }
        }

        private string rectifierVdcolVmin;

        [XmlAttribute("RectifierVdcolVmin")]
        [DefaultValue(null)]
        public string RectifierVdcolVmin
        {
            get
            {
                return this.rectifierVdcolVmin;
            }
            set
            {
                this.rectifierVdcolVmin = value;
            }
        }

        /// <summary>
        /// ShiftAngle2 has its twin ShiftAngle further down. Neither has a unit tag.
        /// </summary>
        private string shiftAngle2;

        [XmlAttribute("ShiftAngle2")]
        [DefaultValue(null)]
        public string ShiftAngle2
        {
            get
            {
                return this.shiftAngle2;
            }
            set
            {
                this.shiftAngle2 = value;
            }
        }

        /// <summary>
        /// Unlike its twin SourceType, this property has no Alias attribute.
        /// </summary>
        private string sourceType2;

        [XmlAttribute("SourceType2")]
        [DefaultValue(null)]
        public string SourceType2
        {
            get
            {
                return this.sourceType2;
            }
            set
            {
                this.sourceType2 = value;
            }
        }

        /// <summary>
        /// Starts the SRCtrl group: a Model and eight parameters Param0 to Param7, with no
        /// Modulation attribute, unlike the other control groups.
        /// </summary>
        private string sRCtrlModel;

        [XmlAttribute("SRCtrlModel")]
        [DefaultValue(null)]
        public string SRCtrlModel
        {
            get
            {
                return this.sRCtrlModel;
            }
            set
            {
                this.sRCtrlModel = value;
            }
        }

        /// <summary>
        /// Eight SRCtrl parameters follow, each written only when non-null.
        /// </summary>
        private string sRCtrlParam0;

        [XmlAttribute("SRCtrlParam0")]
        [DefaultValue(null)]
        public string SRCtrlParam0
        {
            get
            {
                return this.sRCtrlParam0;
            }
            set
            {
                this.sRCtrlParam0 = value;
            }
        }

        private string sRCtrlParam1;

        [XmlAttribute("SRCtrlParam1")]
        [DefaultValue(null)]
        public string SRCtrlParam1
        {
            get
            {
                return this.sRCtrlParam1;
            }
            set
            {
                this.sRCtrlParam1 = value;
            }
        }

        private string sRCtrlParam2;

        [XmlAttribute("SRCtrlParam2")]
        [DefaultValue(null)]
        public string SRCtrlParam2
        {
            get
            {
                return this.sRCtrlParam2;
            }
            set
            {
                this.sRCtrlParam2 = value;
            }
        }

        private string sRCtrlParam3;

        [XmlAttribute("SRCtrlParam3")]
        [DefaultValue(null)]
        public string SRCtrlParam3
        {
            get
            {
                return this.sRCtrlParam3;
            }
            set
            {
                this.sRCtrlParam3 = value;
            }
        }

        private string sRCtrlParam4;

        [XmlAttribute("SRCtrlParam4")]
        [DefaultValue(null)]
        public string SRCtrlParam4
        {
            get
            {
                return this.sRCtrlParam4;
            }
            set
            {
                this.sRCtrlParam4 = value;
            }
        }

        private string sRCtrlParam5;

        [XmlAttribute("SRCtrlParam5")]
        [DefaultValue(null)]
        public string SRCtrlParam5
        {
            get
            {
                return this.sRCtrlParam5;
            }
            set
            {
                this.sRCtrlParam5 = value;
            }
        }

        private string sRCtrlParam6;

        [XmlAttribute("SRCtrlParam6")]
        [DefaultValue(null)]
        public string SRCtrlParam6
        {
            get
            {
                return this.sRCtrlParam6;
            }
            set
            {
                this.sRCtrlParam6 = value;
            }
        }

        private string sRCtrlParam7;

        [XmlAttribute("SRCtrlParam7")]
        [DefaultValue(null)]
        public string SRCtrlParam7
        {
            get
            {
                return this.sRCtrlParam7;
            }
            set
            {
                this.sRCtrlParam7 = value;
            }
        }

        /// <summary>
        /// Xc2 has no unit tag. The same holds for its twin Xc, while the transformer Xc properties
        /// are tagged "%".
        /// </summary>
        private string xc2;

        [XmlAttribute("Xc2")]
        [DefaultValue(null)]
        public string Xc2
        {
            get
            {
                return this.xc2;
            }
            set
            {
                this.xc2 = value;
            }
        }

        /// <summary>
        /// OperatingAlpha is declared apart from OperatingGamma and the other Operating values, but
        /// it follows the same null-default pattern. Declaration order has no effect on the XML it
        /// reads or writes.
        /// </summary>
        private string operatingAlpha;

        [XmlAttribute("OperatingAlpha")]
        [DefaultValue(null)]
        public string OperatingAlpha
        {
            get
            {
                return this.operatingAlpha;
            }
            set
            {
                this.operatingAlpha = value;
            }
        }

        /// <summary>
        /// EquipmentName is plain text, and nothing here checks it for uniqueness or format.
        /// </summary>
        private string equipmentName;

        [XmlAttribute("EquipmentName")]
        [DefaultValue(null)]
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
        /// Twins of the suffixed properties above start here: Alpha, Beta, LibOrCalc, MaxOrder,
        /// ShiftAngle, Xc, NumberOfPulse, DeviceType, MfrModelID, SourceType and LibAccess. Each
        /// has its own field separate from its twin.
        /// </summary>
        private string alpha;

        [XmlAttribute("Alpha")]
        [DefaultValue(null)]
        public string Alpha
        {
            get
            {
                return this.alpha;
            }
            set
            {
                this.alpha = value;
            }
        }

        private string beta;

        [XmlAttribute("Beta")]
        [DefaultValue(null)]
        public string Beta
        {
            get
            {
                return this.beta;
            }
            set
            {
                this.beta = value;
            }
        }

        private string libOrCalc;

        [XmlAttribute("LibOrCalc")]
        [DefaultValue(null)]
        public string LibOrCalc
        {
            get
            {
                return this.libOrCalc;
            }
            set
            {
                this.libOrCalc = value;
            }
        }

        private string maxOrder;

        [XmlAttribute("MaxOrder")]
        [DefaultValue(null)]
        public string MaxOrder
        {
            get
            {
                return this.maxOrder;
            }
            set
            {
                this.maxOrder = value;
            }
        }

        private string shiftAngle;

        [XmlAttribute("ShiftAngle")]
        [DefaultValue(null)]
        public string ShiftAngle
        {
            get
            {
                return this.shiftAngle;
            }
            set
            {
                this.shiftAngle = value;
            }
        }

        private string xc;

        [XmlAttribute("Xc")]
        [DefaultValue(null)]
        public string Xc
        {
            get
            {
                return this.xc;
            }
            set
            {
                this.xc = value;
            }
        }

        /// <summary>
        /// NumberOfPulse is text, like NumberOfPulse2. "12" has to be parsed before it can be used
        /// as a number.
        /// </summary>
        private string numberOfPulse;

        [XmlAttribute("NumberOfPulse")]
        [DefaultValue(null)]
        public string NumberOfPulse
        {
            get
            {
                return this.numberOfPulse;
            }
            set
            {
                this.numberOfPulse = value;
            }
        }

        private string deviceType;

        [XmlAttribute("DeviceType")]
        [DefaultValue(null)]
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
        /// The one MfrModelID field serves both names attached to the property below. Only the
        /// XmlAttribute name appears in XML.
        /// </summary>
        private string mfrModelID;

        /// <summary>
        /// Alias holds "MFR Model ID", with spaces. XmlSerializer does not use this attribute, so
        /// the XML still uses the name MfrModelID.
        /// </summary>
        [Alias("MFR Model ID")]
        [XmlAttribute("MfrModelID")]
        [DefaultValue(null)]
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

        private string sourceType;

        /// <summary>
        /// Here XmlAttribute comes before Alias, the reverse of the order on MfrModelID. The order
        /// of attributes on a member has no effect on how either is read.
        /// </summary>
        [XmlAttribute("SourceType")]
        [Alias("Source")]
        [DefaultValue(null)]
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
        /// FromBus and ToBus hold whatever text they are given. Nothing here checks that they
        /// differ, so FromBus="B1" with ToBus="B1" is stored unchanged.
        /// </summary>
        private string fromBus;

        /// <summary>
        /// Alias "From Bus" sits alongside the XML name "FromBus". Changing the alias leaves the
        /// XML format unaffected.
        /// </summary>
        [Alias("From Bus")]
        [XmlAttribute("FromBus")]
        [DefaultValue(null)]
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

        private string toBus;

        [Alias("To Bus")]
        [XmlAttribute("ToBus")]
        [DefaultValue(null)]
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
        /// InputkV and OutputkV are the only properties that carry a unit tag, an Alias and an
        /// XmlAttribute together.
        /// </summary>
        private string inputkV;

        /// <summary>
        /// Tagged "kV" like Vdc. InputkV keeps its own text apart from the transformer kV ratings.
        /// </summary>
        [NorritixVoltageUnit("kV")]
        [Alias("Input kV")]
        [XmlAttribute("InputkV")]
        [DefaultValue(null)]
        public string InputkV
        {
            get
            {
                return this.inputkV;
            }
            set
            {
                this.inputkV = value;
            }
        }

        private string outputkV;

        [NorritixVoltageUnit("kV")]
        [Alias("Output kV")]
        [XmlAttribute("OutputkV")]
        [DefaultValue(null)]
        public string OutputkV
        {
            get
            {
                return this.outputkV;
            }
            set
            {
                this.outputkV = value;
            }
        }
        
        /// <summary>
        /// LibAccess is the unsuffixed twin of LibAccess2. LibRating, LibSource and LibType further
        /// down are separate attributes with no suffixed twins.
        /// </summary>
        private string libAccess;

        [XmlAttribute("LibAccess")]
        [DefaultValue(null)]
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
        /// Starts a run of record-keeping properties: CheckedBy, CheckedTime, DataRevs, Issue,
        /// Revision, OneLineDWG, ReferenceDWG and PurchasingDate, all plain strings.
        /// </summary>
        private string checkedBy;

        [XmlAttribute("CheckedBy")]
        [DefaultValue(null)]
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
        /// Kept as a string, not a DateTime. XmlSerializer does no date formatting or time-zone
        /// conversion, and the text round-trips byte for byte in whatever format it was written.
        /// </summary>
        private string checkedTime;

        [XmlAttribute("CheckedTime")]
        [DefaultValue(null)]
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

        private string dataRevs;

        [XmlAttribute("DataRevs")]
        [DefaultValue(null)]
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
        /// Starts the reliability-related strings: FailureRate, PermFailureRate, OutageRate,
        /// OutageTime, MTTR, ReplaceTime, SwitchTime and SpareAvail. All are independent text with
        /// no unit tags, and none is derived from another.
        /// </summary>
        private string failureRate;

        [XmlAttribute("FailureRate")]
        [DefaultValue(null)]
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

        private string fixedLoc;

        [XmlAttribute("FixedLoc")]
        [DefaultValue(null)]
        public string FixedLoc
        {
            get
            {
                return this.fixedLoc;
            }
            set
            {
                this.fixedLoc = value;
            }
        }

        private string issue;

        [XmlAttribute("Issue")]
        [DefaultValue(null)]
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

        private string libRating;

        [XmlAttribute("LibRating")]
        [DefaultValue(null)]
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

        private string libSource;

        [XmlAttribute("LibSource")]
        [DefaultValue(null)]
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

        private string libType;

        [XmlAttribute("LibType")]
        [DefaultValue(null)]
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

        private string loadSector;

        [XmlAttribute("LoadSector")]
        [DefaultValue(null)]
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
        /// MFRName keeps the capitalised MFR of its attribute name, while MfrModelID uses Mfr. The
        /// two spellings are separate attributes in XML.
        /// </summary>
        private string mFRName;

        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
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

        private string mTTR;

        [XmlAttribute("MTTR")]
        [DefaultValue(null)]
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
        /// NoOfLoads is text, so "3" stays a string until parsed.
        /// </summary>
        private string noOfLoads;

        [XmlAttribute("NoOfLoads")]
        [DefaultValue(null)]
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

        private string oneLineDWG;

        [XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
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

        private string outageRate;

        [XmlAttribute("OutageRate")]
        [DefaultValue(null)]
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

        private string outageTime;

        [XmlAttribute("OutageTime")]
        [DefaultValue(null)]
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

        private string permFailureRate;

        [XmlAttribute("PermFailureRate")]
        [DefaultValue(null)]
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
        /// Like CheckedTime, this stays a string rather than a date type, so no culture-specific
        /// date parsing happens on read.
        /// </summary>
        private string purchasingDate;

        [XmlAttribute("PurchasingDate")]
        [DefaultValue(null)]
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

        private string referenceDWG;

        [XmlAttribute("ReferenceDWG")]
        [DefaultValue(null)]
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

        private string replaceTime;

        [XmlAttribute("ReplaceTime")]
        [DefaultValue(null)]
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

        private string revision;

        [XmlAttribute("Revision")]
        [DefaultValue(null)]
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

        private string spareAvail;

        [XmlAttribute("SpareAvail")]
        [DefaultValue(null)]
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

        private string switchTime;

        [XmlAttribute("SwitchTime")]
        [DefaultValue(null)]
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
        /// UnitLength has no unit tag and is the last property the class declares.
        /// </summary>
        private string unitLength;

        [XmlAttribute("UnitLength")]
        [DefaultValue(null)]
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
        /// Public parameterless constructor. XmlSerializer calls it before it assigns any attribute
        /// values, so the two presets below are in place on every instance, whether it was created
        /// in code or read from XML.
        /// </summary>
        public HVDCLink()
        {
            // Assigns the inherited isBranch field. The class has no XmlAttribute for it, so the
            // value comes from this line and not from the attributes read out of the XML element.
            isBranch = true;
            // Sets the inherited numOfPins field to 2. It is unrelated to NumOfBridges,
            // NumberOfPulse and NumberOfPulse2, which stay null until they are assigned.
            numOfPins = 2;
        }
    }
}
