/*
 * Holds the data of a three-winding transformer as text properties on top of Transformer, for
 * storage as XML attributes and for display through attribute metadata. Every property is a plain
 * string over a private field, with no parsing, checks or side effects. A value such as "13.80"
 * therefore round-trips exactly as written and is never normalised to "13.8". XmlAttribute sets
 * each XML attribute name, and DefaultValue(null) names null as the default. Alias and the
 * Norritix unit attributes attach display text and unit labels that can only be read through
 * reflection. The only behaviour is the constructor, which sets two inherited members so that
 * every instance starts as a three-pin branch, including one built by XmlSerializer.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TalviRix
{
	/// <summary>
	/// No getter or setter here reads any other member, so values that belong together are not kept
	/// consistent by this class. Setting PrimkV leaves SeckV, TerkV and every rating and tap value
	/// as they were, and keeping them in agreement is left to the code that fills the object.
	/// </summary>
	public class Transformer3W : Transformer
	{
         /// <summary>
         /// These are the backing fields for the properties below. None is readonly or initialised,
         /// so each starts as null until its setter runs or XmlSerializer finds a matching
         /// attribute. Null is also the value that DefaultValue(null) names as the default on every
         /// property.
         /// </summary>
         string pSPosZ;
         string pSPosXoverR;
         string sTPosZ;
         string sTPosXoverR;
         string pTPosZ;
         string pTPosXoverR;
         string primkVA;
         string seckVA;
         string terkV;
         string terkVA;
         string terCheckBox;
         string tertiaryRegBusID;
         string tertiaryMaxPercentTap;
         string tertiaryMinPercentTap;
         string tertiaryStepPercentTap;
         string terPercentTap;
         string terLTCVUpper;
         string terLTCVLower;
         /// <summary>
         /// There are three bus fields, one for each winding that the properties name. This is the
         /// same count the constructor puts in numOfPins. The third field keeps the spelling
         /// teritiaryBus, and that spelling carries through to its property and XML attribute.
         /// </summary>
         string primaryBus;
         string secondaryBus;
         string teritiaryBus;
         string terConnectionButton;
         string terGroundingType;
         string terGroundingAmpers1;
         /// <summary>
         /// The Zero X/R and Z values form the same PS, PT and ST grid as the Pos values at the top
         /// of the list. They are held as separate fields, so filling one set never fills the
         /// other.
         /// </summary>
         string pSZeroXoverR;
         string pTZeroXoverR;
         string sTZeroXoverR;
         string pSZeroZ;
         string pTZeroZ;
         string sTZeroZ;
         string primMaxkVA;
         string secMaxkVA;
         string terMaxkVA;
         string buriedRadio;
         string kVAButton;
         string lastTerGroundingRX;
         /// <summary>
         /// This is the first of the Buried fields for the PST, PT, ST and T groups. The P, PS and
         /// S members of the same families are declared further down among the fields in the second
         /// block.
         /// </summary>
         string mVAPSTBuried;
         string mVAPTBuried;
         string mVASTBuried;
         string mVATBuried;
         string percentZPSTBuried;
         string percentZPTBuried;
         string percentZSTBuried;
         string percentZTBuried;
         string phaseShiftPT;
         string plotSide;
         string systemImpedanceSec;
         string systemImpedanceTer;
         string terDistributedNeutral;
         string terEarthingType;
         string terGroundingKV1;
         string terGroundingKV2;
         string terGroundingKVA;
         string terGroundingSecOhms;
         string tertiaryInitialTimeDelay;
         string tertiarykA;
         string tertiarykVTapButton;
         string tertiaryLTCOpTap;
         string tertiaryOperatingTime;
         string tertiaryRegVolPercent;
         string uDTertiarykA;
         string xOverRPSTBuried;
         string xOverRPTBuried;
         string xOverRSTBuried;
         string xOverRTBuried;
         string zOhmsPSTBuried;
         string zOhmsPTBuried;
         string zOhmsSTBuried;
         string zOhmsTBuried;
         /// <summary>
         /// From here on, the general, core, tap and grounding fields are declared in roughly the
         /// same order as their properties appear below. The order has no effect on behaviour
         /// because every field is accessed only by name.
         /// </summary>
         string phase;
         string mFRName;
         string equipmentName;
         string deviceType;
         string mfrModelID;
         string sourceType;
         string revCtrl;
         string tolerance;
         string libAccess;
         string bIL;
         string buried;
         string coreLoss;
         string coreLoss0;
         string coreType;
         string curveShift;
         string faultFrequency;
         string harmonicRc;
         string harmonicXm;
         string inrushMultiplier;
         string inrushTimeConstant;
         string inrushType;
         string kVBuried;
         string lastSecGroundingRX;
         string locSupervised;
         string maxMVABuried;
         string mVABuried;
         string mVAPBuried;
         string mVAPSBuried;
         string mVASBuried;
         string nLA;
         string nLA0;
         string noLoadRc;
         string noLoadRc0;
         string noLoadXm;
         string noLoadXm0;
         string percentZPBuried;
         string percentZPSBuried;
         string percentZSBuried;
         string phaseShiftPS;
         string phaseShiftType;
         string plotDamage;
         string primaryInitialTimeDelay;
         string primarykA;
         string primarykVTapButton;
         string primaryLTCOpTap;
         string primaryMaxPercentTap;
         string primaryMinPercentTap;
         string primaryOperatingTime;
         string primaryRegBusID;
         string primaryRegVolPercent;
         string primaryStepPercentTap;
         string primCheckBox;
         string primDistributedNeutral;
         string primkV;
         string primLTCVLower;
         string primLTCVUpper;
         string primPercentTap;
         string secCheckBox;
         string secConnectionButton;
         string secDistributedNeutral;
         string secEarthingType;
         string secGroundingAmpers1;
         string secGroundingKV1;
         string secGroundingKV2;
         string secGroundingKVA;
         string secGroundingSecOhms;
         string secGroundingType;
         string seckV;
         string secLTCVLower;
         string secLTCVUpper;
         string secondaryInitialTimeDelay;
         string secondarykA;
         string secondarykVTapButton;
         string secondaryLTCOpTap;
         string secondaryMaxPercentTap;
         string secondaryMinPercentTap;
         string secondaryOperatingTime;
         string secondaryRegBusID;
         string secondaryRegVolPercent;
         string secondaryStepPercentTap;
         string secPercentTap;
         string tapButton;
         string temperature;
         string uDPrimarykA;
         string uDSecondarykA;
         string xOverRPBuried;
         string xOverRPSBuried;
         string xOverRSBuried;
         string zNeg5PercentTap;
         string zOhmsPBuried;
         string zOhmsPSBuried;
         string zOhmsSBuried;
         string zPos5PercentTap;
         /// <summary>
         /// The symbol and font fields sit beside the primary grounding fields. Like every other
         /// field they hold plain text, with no type that would restrict what a caller can put in
         /// them.
         /// </summary>
         string grdFont;
         string grdSymbol;
         string lastPrimGroundingRX;
         string pDEGndSymbol;
         string primEarthingType;
         string primGroundingAmpers1;
         string primGroundingKV1;
         string primGroundingKV2;
         string primGroundingKVA;
         string primGroundingSecOhms;
         string groundR;    
         string inrushDuration;
         string pinSCkA;  
         string systemCalculated;
         /// <summary>
         /// The library, check and record fields are text like everything else. Dates, rates and
         /// counts in this group are stored in whatever format the caller writes, and no parsing
         /// happens here.
         /// </summary>
         string ansiLibModified;
         string checkedBy;
         string checkedTime;
         string dataRevs;
         string failureRate;
         string iecLibModified;
         string issue;
         string libRating;
         string libSource;
         string libType;
         string loadSector;
         string mTTR;
         string noOfLoads;
         string oneLineDWG;
         string outageRate;
         string outageTime;
         string permFailureRate;
         string primaryRegBusIID;
         string purchasingDate;
         string referenceDWG;
         string replaceTime;
         string revision;
         string secondaryRegBusIID;
         string spareAvail;
         string switchTime;
         string unitLength;

		/// <summary>
		/// PSPosZ opens the PS, ST and PT set of Pos values. Each Z carries
		/// NorritixImpedanceUnit("%"), and each X/R beside it carries a unitless tag. A reading of
		/// "7.5" is kept as that exact text. Nothing here turns it into a number or relates it to
		/// PSPosXoverR, so the two values can be set independently and in any order.
		/// </summary>
		[NorritixImpedanceUnit("%")]
        [XmlAttribute("PSPosZ")]
        [DefaultValue(null)]
        [Alias("PS Pos Z")]
        public string PSPosZ
        {
            // Returns the stored text as is, so an unset value comes back as null rather than as a
            // number or a placeholder.
            get
            {
                return this.pSPosZ;
            }
            // Accepts any string, including null or text that will not parse as a number.
            // Assigning null means no PSPosZ attribute is written the next time the object is
            // serialised, because XmlSerializer writes no attribute for a null string.
            set
            {
                this.pSPosZ = value;
            }
        }

        /// <summary>
        /// NorritixNumericalUnit("") marks a value with no unit, in contrast to the "%" on PSPosZ.
        /// The Alias "PS Pos X/R" is the display text, while "PSPosXoverR" is the name in the XML.
        /// Changing one of these names does not change the other.
        /// </summary>
        [Alias("PS Pos X/R")]
        [DefaultValue(null)]
        [NorritixNumericalUnit("")]
        [XmlAttribute("PSPosXoverR")]
        public string PSPosXoverR
        {
            get
            {
                return this.pSPosXoverR;
            }
            set
            {
                this.pSPosXoverR = value;
            }
        }

        /// <summary>
        /// Same shape as PSPosZ, for the ST pair. The attributes are listed in a different order,
        /// which has no meaning, because attribute order on a member is not significant to
        /// XmlSerializer or to reflection lookups by type.
        /// </summary>
        [DefaultValue(null)]
        [Alias("ST Pos Z")]
        [XmlAttribute("STPosZ")]
        [NorritixImpedanceUnit("%")]
        public string STPosZ
        {
            get
            {
                return this.sTPosZ;
            }
            set
            {
                this.sTPosZ = value;
            }
        }

        /// <summary>
        /// This is the ST partner of STPosZ, with the same unitless tag as PSPosXoverR. A ratio of
        /// "10" is stored as text and is not checked for being positive.
        /// </summary>
        [NorritixNumericalUnit("")]
        [Alias("ST Pos X/R")]
        [DefaultValue(null)]
        [XmlAttribute("STPosXoverR")]
        public string STPosXoverR
        {
            get
            {
                return this.sTPosXoverR;
            }
            set
            {
                this.sTPosXoverR = value;
            }
        }

        /// <summary>
        /// This is the PT member of the Pos set. Like the PS and ST members it carries an Alias,
        /// whereas the Zero counterparts further down carry none.
        /// </summary>
        [XmlAttribute("PTPosZ")]
        [DefaultValue(null)]
        [Alias("PT Pos Z")]
        [NorritixImpedanceUnit("%")]
        public string PTPosZ
        {
            get
            {
                return this.pTPosZ;
            }
            set
            {
                this.pTPosZ = value;
            }
        }

        /// <summary>
        /// This completes the Pos set. Three Z values and three X/R values are filled
        /// independently, so a PT pair with only one half set is stored as given.
        /// </summary>
        [Alias("PT Pos X/R")]
        [DefaultValue(null)]
        [NorritixNumericalUnit("")]
        [XmlAttribute("PTPosXoverR")]
        public string PTPosXoverR
        {
            get
            {
                return this.pTPosXoverR;
            }
            set
            {
                this.pTPosXoverR = value;
            }
        }

        /// <summary>
        /// The kVA rating is kept as text. A value of "10000" keeps its unit only through the
        /// NorritixPowerUnit("kVA") tag and not through the value itself.
        /// </summary>
        [Alias("Primary kVA")]
        [NorritixPowerUnit("kVA")]
        [XmlAttribute("PrimkVA")]
        [DefaultValue(null)]
        public string PrimkVA
        {
            get
            {
                return this.primkVA;
            }
            set
            {
                this.primkVA = value;
            }
        }

        /// <summary>
        /// Tagged NorritixPowerUnit("kVA") like PrimkVA and TerkVA. The three ratings are
        /// independent strings, so a secondary rating larger than the primary is stored without
        /// complaint.
        /// </summary>
        [Alias("Secondary kVA")]
        [XmlAttribute("SeckVA")]
        [DefaultValue(null)]
        [NorritixPowerUnit("kVA")]
        public string SeckVA
        {
            get
            {
                return this.seckVA;
            }
            set
            {
                this.seckVA = value;
            }
        }

        /// <summary>
        /// TerkV carries NorritixVoltageUnit("kV") like PrimkV and SeckV, so a value such as "13.8"
        /// sits under the same kV label on all three windings. None of the three is derived from
        /// another.
        /// </summary>
        [XmlAttribute("TerkV")]
        [Alias("Tertiary kV")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        public string TerkV
        {
            get
            {
                return this.terkV;
            }
            set
            {
                this.terkV = value;
            }
        }

        /// <summary>
        /// The tertiary rating carries the same kVA tag as the primary and secondary ratings.
        /// TerMaxkVA further down is a separate value, and nothing here keeps it at or above this
        /// one.
        /// </summary>
        [Alias("Tertiary kVA")]
        [DefaultValue(null)]
        [NorritixPowerUnit("kVA")]
        [XmlAttribute("TerkVA")]
        public string TerkVA
        {
            get
            {
                return this.terkVA;
            }
            set
            {
                this.terkVA = value;
            }
        }

        /// <summary>
        /// TerCheckBox has no Alias, unlike PrimCheckBox and SecCheckBox, whose aliases ask for Yes
        /// / No. Whatever text is written is kept, and nothing here turns it into a bool.
        /// </summary>
        [XmlAttribute("TerCheckBox")]
        [DefaultValue(null)]
        public string TerCheckBox
        {
            get
            {
                return this.terCheckBox;
            }
            set
            {
                this.terCheckBox = value;
            }
        }

        /// <summary>
        /// TertiaryRegBusID holds a bus reference as text that is not checked against PrimaryBus,
        /// SecondaryBus or TeritiaryBus. Unlike the primary and secondary versions it carries no
        /// Alias. This class also has no tertiary counterpart of PrimaryRegBusIID or
        /// SecondaryRegBusIID.
        /// </summary>
        [XmlAttribute("TertiaryRegBusID")]
        [DefaultValue(null)]
        public string TertiaryRegBusID
        {
            get
            {
                return this.tertiaryRegBusID;
            }
            set
            {
                this.tertiaryRegBusID = value;
            }
        }

        /// <summary>
        /// This is one of three tertiary tap values, together with min and step, each kept as its
        /// own string. Nothing enforces min &lt;= max or a positive step, so "-10", "10" and
        /// "0.625" are stored exactly as given, and any range check must be done by whatever parses
        /// them.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("TertiaryMaxPercentTap")]
        public string TertiaryMaxPercentTap
        {
            get
            {
                return this.tertiaryMaxPercentTap;
            }
            set
            {
                this.tertiaryMaxPercentTap = value;
            }
        }

        /// <summary>
        /// Like its primary and secondary counterparts, the min tap bears no unit tag. Among the
        /// tap values, only the primary step, the three LTC operating taps and the three fixed taps
        /// carry "%".
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("TertiaryMinPercentTap")]
        public string TertiaryMinPercentTap
        {
            get
            {
                return this.tertiaryMinPercentTap;
            }
            set
            {
                this.tertiaryMinPercentTap = value;
            }
        }

        /// <summary>
        /// Unlike PrimaryStepPercentTap, this carries no NorritixVoltageUnit("%"). A lookup of
        /// units by attribute type therefore finds none for the tertiary step, and the same is true
        /// for SecondaryStepPercentTap.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("TertiaryStepPercentTap")]
        public string TertiaryStepPercentTap
        {
            get
            {
                return this.tertiaryStepPercentTap;
            }
            set
            {
                this.tertiaryStepPercentTap = value;
            }
        }

        /// <summary>
        /// The tap is tagged with NorritixVoltageUnit("%"), so a value such as "2.5" means a
        /// percentage and not kV.
        /// </summary>
        [NorritixVoltageUnit("%")]
        [XmlAttribute("TerPercentTap")]
        [DefaultValue(null)]
        public string TerPercentTap
        {
            get
            {
                return this.terPercentTap;
            }
            set
            {
                this.terPercentTap = value;
            }
        }

        /// <summary>
        /// TerLTCVUpper pairs with TerLTCVLower. Neither has a unit tag or an Alias, while the
        /// primary and secondary band values carry "Upper Band" and "Lower Band" aliases. A lower
        /// value above the upper one is not detected.
        /// </summary>
        [XmlAttribute("TerLTCVUpper")]
        [DefaultValue(null)]
        public string TerLTCVUpper
        {
            get
            {
                return this.terLTCVUpper;
            }
            set
            {
                this.terLTCVUpper = value;
            }
        }

        /// <summary>
        /// This is the other half of the tertiary band. The object accepts it being set without the
        /// upper value, and the reverse is also allowed.
        /// </summary>
        [XmlAttribute("TerLTCVLower")]
        [DefaultValue(null)]
        public string TerLTCVLower
        {
            get
            {
                return this.terLTCVLower;
            }
            set
            {
                this.terLTCVLower = value;
            }
        }

        /// <summary>
        /// Bus references are plain text. Nothing here checks that the named bus exists, or that
        /// PrimaryBus, SecondaryBus and TeritiaryBus differ from one another, so the same ID in two
        /// of them is stored as given.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("PrimaryBus")]
        public string PrimaryBus
        {
            get
            {
                return this.primaryBus;
            }
            set
            {
                this.primaryBus = value;
            }
        }

        /// <summary>
        /// The secondary bus reference has no Alias or unit. Like the other two bus values, it
        /// reads back as null when the XML lacks the attribute.
        /// </summary>
        [XmlAttribute("SecondaryBus")]
        [DefaultValue(null)]
        public string SecondaryBus
        {
            get
            {
                return this.secondaryBus;
            }
            set
            {
                this.secondaryBus = value;
            }
        }

        /// <summary>
        /// The property, the field and the XML attribute all use the spelling "Teritiary".
        /// XmlSerializer matches attribute names exactly, so a file that writes TertiaryBus instead
        /// leaves this value null.
        /// </summary>
        [XmlAttribute("TeritiaryBus")]
        [DefaultValue(null)]
        public string TeritiaryBus
        {
            get
            {
                return this.teritiaryBus;
            }
            set
            {
                this.teritiaryBus = value;
            }
        }

        /// <summary>
        /// TerConnectionButton has no Alias, while SecConnectionButton carries "Secondary Grounding
        /// Connection". On the tertiary side, the matching wording "Tertiary Grounding Connection"
        /// sits on TerGroundingType instead.
        /// </summary>
        [XmlAttribute("TerConnectionButton")]
        [DefaultValue(null)]
        public string TerConnectionButton
        {
            get
            {
                return this.terConnectionButton;
            }
            set
            {
                this.terConnectionButton = value;
            }
        }

        /// <summary>
        /// The Alias wording matches the text on SecConnectionButton, not the one on
        /// SecGroundingType, whose Alias is "Secondary Grounding Type". As a result, secondary and
        /// tertiary values with parallel aliases are stored in properties with different names.
        /// </summary>
        [Alias("Tertiary Grounding Connection")]
        [DefaultValue(null)]
        [XmlAttribute("TerGroundingType")]
        public string TerGroundingType
        {
            get
            {
                return this.terGroundingType;
            }
            set
            {
                this.terGroundingType = value;
            }
        }

        /// <summary>
        /// TerGroundingAmpers1 has no NorritixCurrentUnit tag, whereas PrimGroundingAmpers1 and
        /// SecGroundingAmpers1 both carry NorritixCurrentUnit("A").
        /// </summary>
        [XmlAttribute("TerGroundingAmpers1")]
        [DefaultValue(null)]
        public string TerGroundingAmpers1
        {
            get
            {
                return this.terGroundingAmpers1;
            }
            set
            {
                this.terGroundingAmpers1 = value;
            }
        }

        /// <summary>
        /// This is the Zero partner of PSPosXoverR. It has the same unitless tag but no Alias, so
        /// any label built from aliases has no alias text to use for it.
        /// </summary>
        [XmlAttribute("PSZeroXoverR")]
        [NorritixNumericalUnit("")]
        [DefaultValue(null)]
        public string PSZeroXoverR
        {
            get
            {
                return this.pSZeroXoverR;
            }
            set
            {
                this.pSZeroXoverR = value;
            }
        }

        /// <summary>
        /// This is the PT member of the Zero X/R set. It is filled independently of PTZeroZ and of
        /// PTPosXoverR.
        /// </summary>
        [XmlAttribute("PTZeroXoverR")]
        [NorritixNumericalUnit("")]
        [DefaultValue(null)]
        public string PTZeroXoverR
        {
            get
            {
                return this.pTZeroXoverR;
            }
            set
            {
                this.pTZeroXoverR = value;
            }
        }

        /// <summary>
        /// This completes the three Zero X/R values, all tagged NorritixNumericalUnit("") like the
        /// Pos ratios.
        /// </summary>
        [NorritixNumericalUnit("")]
        [XmlAttribute("STZeroXoverR")]
        [DefaultValue(null)]
        public string STZeroXoverR
        {
            get
            {
                return this.sTZeroXoverR;
            }
            set
            {
                this.sTZeroXoverR = value;
            }
        }

        /// <summary>
        /// PSZeroZ carries the same "%" tag as PSPosZ. For example, a Pos of "7.5" and a Zero of
        /// "6.8" are two separate attributes, PSPosZ="7.5" and PSZeroZ="6.8", and copying one does
        /// not fill the other.
        /// </summary>
        [NorritixImpedanceUnit("%")]
        [XmlAttribute("PSZeroZ")]
        [DefaultValue(null)]
        public string PSZeroZ
        {
            get
            {
                return this.pSZeroZ;
            }
            set
            {
                this.pSZeroZ = value;
            }
        }

        /// <summary>
        /// This is the PT member of the Zero Z set, with a "%" tag and no Alias.
        /// </summary>
        [NorritixImpedanceUnit("%")]
        [XmlAttribute("PTZeroZ")]
        [DefaultValue(null)]
        public string PTZeroZ
        {
            get
            {
                return this.pTZeroZ;
            }
            set
            {
                this.pTZeroZ = value;
            }
        }

        /// <summary>
        /// This completes the Zero Z set. A missing ST value reads back as null rather than
        /// inheriting the PS or PT figure.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("STZeroZ")]
        [NorritixImpedanceUnit("%")]
        public string STZeroZ
        {
            get
            {
                return this.sTZeroZ;
            }
            set
            {
                this.sTZeroZ = value;
            }
        }

        /// <summary>
        /// The unit tag here is NorritixImpedanceUnit holding "kVA". SecMaxkVA and TerMaxkVA use
        /// NorritixPowerUnit instead, so anything that reads units by attribute type will see these
        /// three differently.
        /// </summary>
        [XmlAttribute("PrimMaxkVA")]
        [NorritixImpedanceUnit("kVA")]
        [DefaultValue(null)]
        public string PrimMaxkVA
        {
            get
            {
                return this.primMaxkVA;
            }
            set
            {
                this.primMaxkVA = value;
            }
        }

        /// <summary>
        /// SecMaxkVA is tagged NorritixPowerUnit("kVA"), the same tag type as SeckVA. A maximum
        /// below the SeckVA rating is not detected.
        /// </summary>
        [NorritixPowerUnit("kVA")]
        [XmlAttribute("SecMaxkVA")]
        [DefaultValue(null)]
        public string SecMaxkVA
        {
            get
            {
                return this.secMaxkVA;
            }
            set
            {
                this.secMaxkVA = value;
            }
        }

        /// <summary>
        /// TerMaxkVA shares the power-unit tag with SecMaxkVA. It is independent of TerkVA and of
        /// both other maxima.
        /// </summary>
        [NorritixPowerUnit("kVA")]
        [DefaultValue(null)]
        [XmlAttribute("TerMaxkVA")]
        public string TerMaxkVA
        {
            get
            {
                return this.terMaxkVA;
            }
            set
            {
                this.terMaxkVA = value;
            }
        }

        /// <summary>
        /// No code here links BuriedRadio to Buried or to any of the Buried value groups. Each is a
        /// separate string, so setting one leaves the others as they were.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("BuriedRadio")]
        public string BuriedRadio
        {
            get
            {
                return this.buriedRadio;
            }
            set
            {
                this.buriedRadio = value;
            }
        }

        /// <summary>
        /// The XML attribute is "kVAButton" with a lower-case k, while the property is KVAButton.
        /// XmlSerializer matches attribute names case-sensitively, so only a kVAButton attribute in
        /// a file fills this property.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("kVAButton")]
        public string KVAButton
        {
            get
            {
                return this.kVAButton;
            }
            set
            {
                this.kVAButton = value;
            }
        }

        /// <summary>
        /// This is one of three such values, alongside LastPrimGroundingRX and LastSecGroundingRX.
        /// Each is stored separately and none has a unit tag.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("LastTerGroundingRX")]
        public string LastTerGroundingRX
        {
            get
            {
                return this.lastTerGroundingRX;
            }
            set
            {
                this.lastTerGroundingRX = value;
            }
        }

        /// <summary>
        /// This starts the PST, PT, ST and T group of Buried values, spread over MVA, PercentZ,
        /// XOverR and ZOhms. Unlike the P, PS and S members of the same families, none of these
        /// carries an Alias.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("MVAPSTBuried")]
        public string MVAPSTBuried
        {
            get
            {
                return this.mVAPSTBuried;
            }
            set
            {
                this.mVAPSTBuried = value;
            }
        }

        /// <summary>
        /// This is the PT member of the MVA Buried group. It has no unit tag, so the number is
        /// stored without any label.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("MVAPTBuried")]
        public string MVAPTBuried
        {
            get
            {
                return this.mVAPTBuried;
            }
            set
            {
                this.mVAPTBuried = value;
            }
        }

        /// <summary>
        /// This is the ST member of the MVA Buried group. It is independent of MVASBuried, which
        /// carries an Alias.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("MVASTBuried")]
        public string MVASTBuried
        {
            get
            {
                return this.mVASTBuried;
            }
            set
            {
                this.mVASTBuried = value;
            }
        }

        /// <summary>
        /// This is the T member of the MVA Buried group, which has four members with the same
        /// attribute pattern.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("MVATBuried")]
        public string MVATBuried
        {
            get
            {
                return this.mVATBuried;
            }
            set
            {
                this.mVATBuried = value;
            }
        }

        /// <summary>
        /// None of the PercentZ Buried values carries a unit tag, even though the Alias on
        /// PercentZPBuried mentions Z(%). A value of "5.5" is stored with no unit recorded on the
        /// property.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("PercentZPSTBuried")]
        public string PercentZPSTBuried
        {
            get
            {
                return this.percentZPSTBuried;
            }
            set
            {
                this.percentZPSTBuried = value;
            }
        }

        /// <summary>
        /// This is the PT member of the PercentZ Buried group, with no Alias or unit tag.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("PercentZPTBuried")]
        public string PercentZPTBuried
        {
            get
            {
                return this.percentZPTBuried;
            }
            set
            {
                this.percentZPTBuried = value;
            }
        }

        /// <summary>
        /// This is the ST member of the same group, stored separately from PercentZSBuried.
        /// </summary>
        [XmlAttribute("PercentZSTBuried")]
        [DefaultValue(null)]
        public string PercentZSTBuried
        {
            get
            {
                return this.percentZSTBuried;
            }
            set
            {
                this.percentZSTBuried = value;
            }
        }

        /// <summary>
        /// This is the T member of the PercentZ Buried group.
        /// </summary>
        [XmlAttribute("PercentZTBuried")]
        [DefaultValue(null)]
        public string PercentZTBuried
        {
            get
            {
                return this.percentZTBuried;
            }
            set
            {
                this.percentZTBuried = value;
            }
        }

        /// <summary>
        /// PhaseShiftPT pairs by name with PhaseShiftPS, which carries an Alias while this one does
        /// not. Both are free text, so a number such as "30" and a word are stored alike.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("PhaseShiftPT")]
        public string PhaseShiftPT
        {
            get
            {
                return this.phaseShiftPT;
            }
            set
            {
                this.phaseShiftPT = value;
            }
        }

        /// <summary>
        /// Text only. The object does not restrict PlotSide to any set of values.
        /// </summary>
        [XmlAttribute("PlotSide")]
        [DefaultValue(null)]
        public string PlotSide
        {
            get
            {
                return this.plotSide;
            }
            set
            {
                this.plotSide = value;
            }
        }

        /// <summary>
        /// Secondary and tertiary variants exist here, with no primary one in this class. Neither
        /// has a unit tag, so the unit of a value such as "0.05" is not recorded anywhere in the
        /// object.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SystemImpedanceSec")]
        public string SystemImpedanceSec
        {
            get
            {
                return this.systemImpedanceSec;
            }
            set
            {
                this.systemImpedanceSec = value;
            }
        }

        /// <summary>
        /// This is the tertiary counterpart of SystemImpedanceSec, and it is equally untagged.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SystemImpedanceTer")]
        public string SystemImpedanceTer
        {
            get
            {
                return this.systemImpedanceTer;
            }
            set
            {
                this.systemImpedanceTer = value;
            }
        }

        /// <summary>
        /// Matches PrimDistributedNeutral and SecDistributedNeutral. None of the three has an Alias
        /// or a unit, and the text is not limited to true or false.
        /// </summary>
        [XmlAttribute("TerDistributedNeutral")]
        [DefaultValue(null)]
        public string TerDistributedNeutral
        {
            get
            {
                return this.terDistributedNeutral;
            }
            set
            {
                this.terDistributedNeutral = value;
            }
        }

        /// <summary>
        /// TerEarthingType is separate from TerGroundingType. The two are independent strings, so
        /// they can hold differing values without any check.
        /// </summary>
        [XmlAttribute("TerEarthingType")]
        [DefaultValue(null)]
        public string TerEarthingType
        {
            get
            {
                return this.terEarthingType;
            }
            set
            {
                this.terEarthingType = value;
            }
        }

        /// <summary>
        /// This value is untagged, while PrimGroundingKV1 and SecGroundingKV1 carry
        /// NorritixVoltageUnit("kV"). TerGroundingKV2, TerGroundingKVA and TerGroundingSecOhms
        /// likewise lack the tags that their primary and secondary counterparts carry.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("TerGroundingKV1")]
        public string TerGroundingKV1
        {
            get
            {
                return this.terGroundingKV1;
            }
            set
            {
                this.terGroundingKV1 = value;
            }
        }

        /// <summary>
        /// The second tertiary grounding kV value. It has no tag and is not derived from
        /// TerGroundingKV1 or TerkV.
        /// </summary>
        [XmlAttribute("TerGroundingKV2")]
        [DefaultValue(null)]
        public string TerGroundingKV2
        {
            get
            {
                return this.terGroundingKV2;
            }
            set
            {
                this.terGroundingKV2 = value;
            }
        }

        /// <summary>
        /// Untagged here, while PrimGroundingKVA and SecGroundingKVA carry
        /// NorritixPowerUnit("kVA").
        /// </summary>
        [XmlAttribute("TerGroundingKVA")]
        [DefaultValue(null)]
        public string TerGroundingKVA
        {
            get
            {
                return this.terGroundingKVA;
            }
            set
            {
                this.terGroundingKVA = value;
            }
        }

        /// <summary>
        /// Untagged here, while the primary and secondary versions carry
        /// NorritixImpedanceUnit("Ohm").
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("TerGroundingSecOhms")]
        public string TerGroundingSecOhms
        {
            get
            {
                return this.terGroundingSecOhms;
            }
            set
            {
                this.terGroundingSecOhms = value;
            }
        }

        /// <summary>
        /// None of the initial time delay or operating time values carries a unit tag, so the
        /// attributes do not state the time unit of a value such as "30".
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("TertiaryInitialTimeDelay")]
        public string TertiaryInitialTimeDelay
        {
            get
            {
                return this.tertiaryInitialTimeDelay;
            }
            set
            {
                this.tertiaryInitialTimeDelay = value;
            }
        }

        /// <summary>
        /// TertiarykA carries NorritixCurrentUnit("kA") like PrimarykA and SecondarykA. The UD...kA
        /// values further down carry no tag and are stored separately, so setting one does not
        /// change the other.
        /// </summary>
        [XmlAttribute("TertiarykA")]
        [NorritixCurrentUnit("kA")]
        [DefaultValue(null)]
        public string TertiarykA
        {
            get
            {
                return this.tertiarykA;
            }
            set
            {
                this.tertiarykA = value;
            }
        }

        /// <summary>
        /// The primary and secondary counterparts carry an Alias saying the unit is % or kV. This
        /// one has none, and nothing here ties its text to how TerPercentTap is labelled.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("TertiarykVTapButton")]
        public string TertiarykVTapButton
        {
            get
            {
                return this.tertiarykVTapButton;
            }
            set
            {
                this.tertiarykVTapButton = value;
            }
        }

        /// <summary>
        /// This operating tap carries NorritixVoltageUnit("%"), as do the primary and secondary
        /// ones. A value such as "-2.5" is kept as given and is not checked against
        /// TertiaryMinPercentTap or TertiaryMaxPercentTap.
        /// </summary>
        [XmlAttribute("TertiaryLTCOpTap")]
        [NorritixVoltageUnit("%")]
        [DefaultValue(null)]
        public string TertiaryLTCOpTap
        {
            get
            {
                return this.tertiaryLTCOpTap;
            }
            set
            {
                this.tertiaryLTCOpTap = value;
            }
        }

        /// <summary>
        /// This is the tertiary operating time, with no Alias and no unit tag.
        /// </summary>
        [XmlAttribute("TertiaryOperatingTime")]
        [DefaultValue(null)]
        public string TertiaryOperatingTime
        {
            get
            {
                return this.tertiaryOperatingTime;
            }
            set
            {
                this.tertiaryOperatingTime = value;
            }
        }

        /// <summary>
        /// No unit tag here, while PrimaryRegVolPercent carries NorritixVoltageUnit("%") and
        /// SecondaryRegVolPercent carries none.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("TertiaryRegVolPercent")]
        public string TertiaryRegVolPercent
        {
            get
            {
                return this.tertiaryRegVolPercent;
            }
            set
            {
                this.tertiaryRegVolPercent = value;
            }
        }

        /// <summary>
        /// UDTertiarykA is untagged and separate from TertiarykA. Both can be set at once, and
        /// nothing chooses between them here.
        /// </summary>
        [XmlAttribute("UDTertiarykA")]
        [DefaultValue(null)]
        public string UDTertiarykA
        {
            get
            {
                return this.uDTertiarykA;
            }
            set
            {
                this.uDTertiarykA = value;
            }
        }

        /// <summary>
        /// These are the X/R members of the Buried group. They have no unit tags, unlike the
        /// NorritixNumericalUnit("") on the Pos and Zero X/R values.
        /// </summary>
        [XmlAttribute("XOverRPSTBuried")]
        [DefaultValue(null)]
        public string XOverRPSTBuried
        {
            get
            {
                return this.xOverRPSTBuried;
            }
            set
            {
                this.xOverRPSTBuried = value;
            }
        }

        /// <summary>
        /// This is the PT member of the XOverR Buried group.
        /// </summary>
        [XmlAttribute("XOverRPTBuried")]
        [DefaultValue(null)]
        public string XOverRPTBuried
        {
            get
            {
                return this.xOverRPTBuried;
            }
            set
            {
                this.xOverRPTBuried = value;
            }
        }

        /// <summary>
        /// This is the ST member of the XOverR Buried group. It is stored apart from XOverRSBuried,
        /// which carries an Alias.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("XOverRSTBuried")]
        public string XOverRSTBuried
        {
            get
            {
                return this.xOverRSTBuried;
            }
            set
            {
                this.xOverRSTBuried = value;
            }
        }

        /// <summary>
        /// This is the T member of the XOverR Buried group.
        /// </summary>
        [XmlAttribute("XOverRTBuried")]
        [DefaultValue(null)]
        public string XOverRTBuried
        {
            get
            {
                return this.xOverRTBuried;
            }
            set
            {
                this.xOverRTBuried = value;
            }
        }

        /// <summary>
        /// ZOhmsPSTBuried has no unit tag, even though the Alias on ZOhmsPBuried mentions ohm. A
        /// value such as "12.4" is stored without any unit.
        /// </summary>
        [XmlAttribute("ZOhmsPSTBuried")]
        [DefaultValue(null)]
        public string ZOhmsPSTBuried
        {
            get
            {
                return this.zOhmsPSTBuried;
            }
            set
            {
                this.zOhmsPSTBuried = value;
            }
        }

        /// <summary>
        /// This is the PT member of the ZOhms Buried group.
        /// </summary>
        [XmlAttribute("ZOhmsPTBuried")]
        [DefaultValue(null)]
        public string ZOhmsPTBuried
        {
            get
            {
                return this.zOhmsPTBuried;
            }
            set
            {
                this.zOhmsPTBuried = value;
            }
        }

        /// <summary>
        /// This is the ST member of the ZOhms Buried group.
        /// </summary>
        [XmlAttribute("ZOhmsSTBuried")]
        [DefaultValue(null)]
        public string ZOhmsSTBuried
        {
            get
            {
                return this.zOhmsSTBuried;
            }
            set
            {
                this.zOhmsSTBuried = value;
            }
        }

        /// <summary>
        /// This is the T member of the ZOhms Buried group, which closes the four-member set.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ZOhmsTBuried")]
        public string ZOhmsTBuried
        {
            get
            {
                return this.zOhmsTBuried;
            }
            set
            {
                this.zOhmsTBuried = value;
            }
        }

        /// <summary>
        /// The Alias "Phase (1/3)" names 1 and 3 as the expected values, but the setter accepts any
        /// text, so "2" or "three" is stored too.
        /// </summary>
        [XmlAttribute("Phase")]
        [DefaultValue(null)]
        [Alias("Phase (1/3)")]
        public string Phase
        {
            get
            {
                return this.phase;
            }
            set
            {
                this.phase = value;
            }
        }

        /// <summary>
        /// The Alias "MFR Name" and the XML attribute "MFRName" differ only by a space. Only the
        /// attribute name takes part in loading and saving.
        /// </summary>
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        [Alias("MFR Name")]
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
        /// Free text with no Alias, stored as given.
        /// </summary>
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
        /// Free text. The class's own type does not depend on what is written here.
        /// </summary>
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
        /// The XML attribute is "MfrModelID", with mixed case, while MFRName uses "MFRName". Files
        /// must keep each casing exactly for the value to bind.
        /// </summary>
        [DefaultValue(null)]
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
        /// The Alias is just "Source", which differs from the property and XML name SourceType.
        /// </summary>
        [XmlAttribute("SourceType")]
        [DefaultValue(null)]
        [Alias("Source")]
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
        /// Text only, with no Alias or unit.
        /// </summary>
        [XmlAttribute("RevCtrl")]
        [DefaultValue(null)]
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
        /// No unit tag, so the object does not say whether "5" is a percent or an absolute figure.
        /// </summary>
        [DefaultValue(null)]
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
        /// Text only. Nothing here checks it before any other member is read or written.
        /// </summary>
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
        /// BIL is tagged NorritixVoltageUnit("kV"). Its Alias text is only a display label and has
        /// no effect on the XML name "BIL".
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("BIL")]
        [Alias("Impedence BIL Limit")]
        [NorritixVoltageUnit("kV")]
        public string BIL
        {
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
        /// The Alias names true and false, but the value is a string. "True", "false", "yes" and
        /// null are all kept as written, and no bool conversion is done here.
        /// </summary>
        [Alias("Buried winding (true/false)")]
        [XmlAttribute("Buried")]
        [DefaultValue(null)]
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
        /// CoreLoss is tagged NorritixPowerUnit("kW"), not kVA, so "1.2" here sits under a kW label
        /// while the ratings above sit under kVA.
        /// </summary>
        [XmlAttribute("CoreLoss")]
        [NorritixPowerUnit("kW")]
        [DefaultValue(null)]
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
        /// Same kW tag as CoreLoss, but a separate value; through the Alias, the 0 suffix here is
        /// displayed with the text "Neg. seq.".
        /// </summary>
        [NorritixPowerUnit("kW")]
        [Alias("Neg. seq. noload core loss(kW) ")]
        [XmlAttribute("CoreLoss0")]
        [DefaultValue(null)]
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
        /// Free text with no Alias or unit.
        /// </summary>
        [XmlAttribute("CoreType")]
        [DefaultValue(null)]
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
        /// Free text. Nothing here relates it to the tap or inrush values.
        /// </summary>
        [DefaultValue(null)]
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
        /// No unit tag, so "50" and "60" are both plain text here.
        /// </summary>
        [XmlAttribute("FaultFrequency")]
        [DefaultValue(null)]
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
        /// HarmonicRc relates to NoLoadRc and NoLoadRc0 by name only. No code here derives one from
        /// another.
        /// </summary>
        [DefaultValue(null)]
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
        /// Same as HarmonicRc, on the Xm side.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("HarmonicXm")]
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
        /// InrushMultiplier is one of the inrush values, together with InrushTimeConstant,
        /// InrushType and InrushDuration, which is declared further down. Each is untagged and
        /// independent.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("InrushMultiplier")]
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
        /// No unit tag, so the time unit is not recorded on the property.
        /// </summary>
        [XmlAttribute("InrushTimeConstant")]
        [DefaultValue(null)]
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
        /// Free text. It is not used here to select which other inrush values apply.
        /// </summary>
        [DefaultValue(null)]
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
        /// This value is for Buried and has no unit tag, unlike PrimkV and the other winding
        /// voltages, which carry kV.
        /// </summary>
        [XmlAttribute("KVBuried")]
        [DefaultValue(null)]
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
        /// The secondary member of the three LastGroundingRX values.
        /// </summary>
        [XmlAttribute("LastSecGroundingRX")]
        [DefaultValue(null)]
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
        /// Text only.
        /// </summary>
        [XmlAttribute("LocSupervised")]
        [DefaultValue(null)]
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
        /// MaxMVABuried is independent of MVABuried and the MVA Buried group, and nothing checks
        /// that it is at least as large as any of them.
        /// </summary>
        [XmlAttribute("MaxMVABuried")]
        [DefaultValue(null)]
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
        /// No Alias here, while MVAPBuried, MVAPSBuried and MVASBuried carry aliases ending in
        /// "Buried delta".
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("MVABuried")]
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
        /// This Alias ends with a trailing space, as do those on MVAPSBuried and MVASBuried. The
        /// PercentZ, XOverR and ZOhms Buried aliases have no trailing space, so text compared
        /// against these three must include it.
        /// </summary>
        [Alias("Prim. MVA rating - Buried delta ")]
        [XmlAttribute("MVAPBuried")]
        [DefaultValue(null)]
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
        /// This is the PS member of the MVA Buried group. Its Alias also ends with a space.
        /// </summary>
        [Alias("Prim. to sec. MVA rating - Buried delta ")]
        [XmlAttribute("MVAPSBuried")]
        [DefaultValue(null)]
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
        /// This is the S member of the MVA Buried group, with a trailing space in its Alias.
        /// </summary>
        [Alias("Sec. MVA rating - Buried delta ")]
        [DefaultValue(null)]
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
        /// NLA is paired with NLA0, whose Alias says "(%)". NLA itself has no Alias or unit tag.
        /// </summary>
        [XmlAttribute("NLA")]
        [DefaultValue(null)]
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
        /// This Alias also ends with a trailing space. The value is stored separately from NLA.
        /// </summary>
        [Alias("Neg. seq. noload amp(%) ")]
        [DefaultValue(null)]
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
        /// NoLoadRc has no unit tag. It is independent of NoLoadRc0 and HarmonicRc.
        /// </summary>
        [DefaultValue(null)]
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
        /// The 0 variant of NoLoadRc. Unlike CoreLoss0 and NLA0, it has no Alias.
        /// </summary>
        [XmlAttribute("NoLoadRc0")]
        [DefaultValue(null)]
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
        /// NoLoadXm has no unit tag and is independent of NoLoadXm0 and HarmonicXm.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("NoLoadXm")]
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
        /// The 0 variant of NoLoadXm, with no Alias.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("NoLoadXm0")]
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
        /// The P member of the PercentZ Buried group. It carries an Alias but no unit tag.
        /// </summary>
        [DefaultValue(null)]
        [Alias("Prim. zero seq. Z(%) - Buried delta")]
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
        /// The PS member of the PercentZ Buried group.
        /// </summary>
        [Alias("Prim. To sec. zero seq. Z(%) - Buried delta")]
        [XmlAttribute("PercentZPSBuried")]
        [DefaultValue(null)]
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
        /// The S member of the PercentZ Buried group.
        /// </summary>
        [Alias("Sec. zero seq. Z(%) - Buried delta")]
        [DefaultValue(null)]
        [XmlAttribute("PercentZSBuried")]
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
        /// The Alias "Tap - Phase Shift Type" is close to, but not the same text as, the Alias on
        /// PhaseShiftType, so each alias still identifies a single property.
        /// </summary>
        [XmlAttribute("PhaseShiftPS")]
        [Alias("Tap - Phase Shift Type")]
        [DefaultValue(null)]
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
        /// PhaseShiftType is free text and is not used here to interpret PhaseShiftPS or
        /// PhaseShiftPT.
        /// </summary>
        [XmlAttribute("PhaseShiftType")]
        [DefaultValue(null)]
        [Alias("Tao - Phase Shift Type")]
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
        /// Text only.
        /// </summary>
        [XmlAttribute("PlotDamage")]
        [DefaultValue(null)]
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
        /// PrimaryInitialTimeDelay carries an Alias but no unit tag, the same as the secondary
        /// version. The tertiary version has neither.
        /// </summary>
        [XmlAttribute("PrimaryInitialTimeDelay")]
        [DefaultValue(null)]
        [Alias("Primary Initial Time Delay")]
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
        /// PrimarykA carries the kA tag. It is independent of UDPrimarykA.
        /// </summary>
        [XmlAttribute("PrimarykA")]
        [NorritixCurrentUnit("kA")]
        [DefaultValue(null)]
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
        /// The Alias says the unit is % or kV, and that choice lives in this text. PrimPercentTap
        /// and PrimaryLTCOpTap keep their fixed "%" tag whatever this holds.
        /// </summary>
        [Alias("Primary kV Tap Unit % or kV")]
        [DefaultValue(null)]
        [XmlAttribute("PrimarykVTapButton")]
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
        /// The Alias here is only "Primary LTC", while the secondary one reads "Secondary LTC
        /// Operating Tap". Both carry a "%" voltage tag.
        /// </summary>
        [Alias("Primary LTC")]
        [XmlAttribute("PrimaryLTCOpTap")]
        [NorritixVoltageUnit("%")]
        [DefaultValue(null)]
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
        /// PrimaryMaxPercentTap has no unit tag. It is not compared with PrimaryMinPercentTap or
        /// PrimaryLTCOpTap, so an operating tap outside the min to max range is stored as given.
        /// </summary>
        [XmlAttribute("PrimaryMaxPercentTap")]
        [DefaultValue(null)]
        [Alias("Primary Max % Tap")]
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
        /// The primary min tap. It has an Alias but no tag.
        /// </summary>
        [XmlAttribute("PrimaryMinPercentTap")]
        [Alias("Primary Min % Tap")]
        [DefaultValue(null)]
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
        /// The primary operating time. It has an Alias but no time unit tag.
        /// </summary>
        [XmlAttribute("PrimaryOperatingTime")]
        [DefaultValue(null)]
        [Alias("Primary Operating Time")]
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
        /// PrimaryRegBusID is separate from PrimaryRegBusIID further down. Both are kept and
        /// serialised under their own names, and nothing here keeps them equal.
        /// </summary>
        [XmlAttribute("PrimaryRegBusID")]
        [DefaultValue(null)]
        [Alias("Primary Regulating Bus ID")]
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
        /// The only regulating voltage value with a "%" tag.
        /// </summary>
        [DefaultValue(null)]
        [Alias("Primary Regulating % Voltage")]
        [NorritixVoltageUnit("%")]
        [XmlAttribute("PrimaryRegVolPercent")]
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
        /// The only step value with a "%" tag. The secondary and tertiary steps have none.
        /// </summary>
        [DefaultValue(null)]
        [NorritixVoltageUnit("%")]
        [XmlAttribute("PrimaryStepPercentTap")]
        [Alias("Primary Step Size (% Tap)")]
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
        /// The Alias asks for Yes / No, but any text is stored, including "true" or "1", and no
        /// bool conversion happens here.
        /// </summary>
        [Alias("Primary LTC Present (Yes / No)")]
        [DefaultValue(null)]
        [XmlAttribute("PrimCheckBox")]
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
        /// Text only. It is not limited to true or false.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("PrimDistributedNeutral")]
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
        /// PrimkV carries NorritixVoltageUnit("kV"). It is not derived from the tap or band values,
        /// and they are not derived from it.
        /// </summary>
        [Alias("Primary kV")]
        [XmlAttribute("PrimkV")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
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
        /// The primary band values carry aliases but no unit tag. A lower value above the upper one
        /// is not detected.
        /// </summary>
        [XmlAttribute("PrimLTCVLower")]
        [Alias("Primary LTC Lower Band")]
        [DefaultValue(null)]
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
        /// The upper half of the primary band.
        /// </summary>
        [DefaultValue(null)]
        [Alias("Primary LTC Upper Band")]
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
        /// The Alias is "Primary Fixed % Tap". It carries a "%" NorritixVoltageUnit tag, as do
        /// SecPercentTap and TerPercentTap, even when PrimarykVTapButton or TapButton holds a
        /// different choice.
        /// </summary>
        [XmlAttribute("PrimPercentTap")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("%")]
        [Alias("Primary Fixed % Tap")]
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
        /// The Alias asks for Yes / No, but the value is free text like PrimCheckBox.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SecCheckBox")]
        [Alias("Secondary LTC Present (Yes / No)")]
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
        /// SecConnectionButton carries the Alias "Secondary Grounding Connection". The tertiary
        /// value with that wording is TerGroundingType, not TerConnectionButton.
        /// </summary>
        [Alias("Secondary Grounding Connection")]
        [DefaultValue(null)]
        [XmlAttribute("SecConnectionButton")]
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
        /// Text only, with no Alias.
        /// </summary>
        [XmlAttribute("SecDistributedNeutral")]
        [DefaultValue(null)]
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
        /// Independent of SecGroundingType, so the two can disagree without any check.
        /// </summary>
        [XmlAttribute("SecEarthingType")]
        [DefaultValue(null)]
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
        /// Tagged NorritixCurrentUnit("A") for amperes. A current of 400 A is written "400" here,
        /// but would be "0.4" under a kA tag such as the one on SecondarykA.
        /// </summary>
        [XmlAttribute("SecGroundingAmpers1")]
        [NorritixCurrentUnit("A")]
        [DefaultValue(null)]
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
        /// SecGroundingKV1 and SecGroundingKV2 are two separate values, both tagged kV. Neither is
        /// derived from SeckV.
        /// </summary>
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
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
        /// The second secondary grounding kV value.
        /// </summary>
        [NorritixVoltageUnit("kV")]
        [XmlAttribute("SecGroundingKV2")]
        [DefaultValue(null)]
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
        /// Tagged kVA. It is independent of SeckVA and SecMaxkVA.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SecGroundingKVA")]
        [NorritixPowerUnit("kVA")]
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
        /// Tagged NorritixImpedanceUnit("Ohm"). This is the same tag type as the "%" on the Z
        /// values, but with a different unit string.
        /// </summary>
        [XmlAttribute("SecGroundingSecOhms")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("Ohm")]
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
        /// The Alias is "Secondary Grounding Type", which differs from the wording on
        /// SecConnectionButton.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SecGroundingType")]
        [Alias("Secondary Grounding Type")]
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
        /// Tagged kV, like PrimkV and TerkV.
        /// </summary>
        [Alias("Secondary kV")]
        [XmlAttribute("SeckV")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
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
        /// The secondary band values carry aliases but no unit tag.
        /// </summary>
        [Alias("Secondary LTC Lower Band")]
        [DefaultValue(null)]
        [XmlAttribute("SecLTCVLower")]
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
        /// The upper half of the secondary band.
        /// </summary>
        [XmlAttribute("SecLTCVUpper")]
        [Alias("Secondary LTC Upper Band")]
        [DefaultValue(null)]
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
        /// An Alias, but no unit tag.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("SecondaryInitialTimeDelay")]
        [Alias("Secondary Initial Time Delay")]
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
        /// Tagged kA. It is independent of UDSecondarykA.
        /// </summary>
        [XmlAttribute("SecondarykA")]
        [DefaultValue(null)]
        [NorritixCurrentUnit("kA")]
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
        /// The Alias says % or kV. Nothing here applies this choice to SecPercentTap or
        /// SecondaryLTCOpTap.
        /// </summary>
        [Alias("Secondary kV Tap Unit % or kV")]
        [XmlAttribute("SecondarykVTapButton")]
        [DefaultValue(null)]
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
        /// Tagged "%", with the longest of the three operating tap aliases.
        /// </summary>
        [Alias("Secondary LTC Operating Tap")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("%")]
        [XmlAttribute("SecondaryLTCOpTap")]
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
        /// No tag. It is not compared with SecondaryMinPercentTap.
        /// </summary>
        [Alias("Secondary Max % Tap")]
        [DefaultValue(null)]
        [XmlAttribute("SecondaryMaxPercentTap")]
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
        /// The secondary min tap.
        /// </summary>
        [Alias("Secondary Min % Tap")]
        [DefaultValue(null)]
        [XmlAttribute("SecondaryMinPercentTap")]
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
        /// An Alias, but no time unit.
        /// </summary>
        [DefaultValue(null)]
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
        /// Like PrimaryRegBusID, this is separate from SecondaryRegBusIID further down, and nothing
        /// keeps the two equal.
        /// </summary>
        [XmlAttribute("SecondaryRegBusID")]
        [Alias("Secondary Regulating Bus ID")]
        [DefaultValue(null)]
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
        /// No unit tag here, unlike PrimaryRegVolPercent.
        /// </summary>
        [DefaultValue(null)]
        [Alias("Secondary Regulating % Voltage")]
        [XmlAttribute("SecondaryRegVolPercent")]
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
        /// No unit tag here, unlike PrimaryStepPercentTap.
        /// </summary>
        [DefaultValue(null)]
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
        /// The Alias is "Secondary Fixed % Tap", with a "%" tag.
        /// </summary>
        [NorritixVoltageUnit("%")]
        [Alias("Secondary Fixed % Tap")]
        [XmlAttribute("SecPercentTap")]
        [DefaultValue(null)]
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
        /// The Alias is "Fixed Tap Unit % or kV". There is a single TapButton value, not one per
        /// winding, unlike the kV tap button values kept for each of the three windings.
        /// </summary>
        [DefaultValue(null)]
        [Alias("Fixed Tap Unit % or kV")]
        [XmlAttribute("TapButton")]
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
        /// No unit tag, so the scale of "75" is not recorded on the property.
        /// </summary>
        [XmlAttribute("Temperature")]
        [DefaultValue(null)]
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
        /// UDPrimarykA is untagged, unlike PrimarykA.
        /// </summary>
        [XmlAttribute("UDPrimarykA")]
        [DefaultValue(null)]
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
        /// UDSecondarykA is untagged, unlike SecondarykA.
        /// </summary>
        [XmlAttribute("UDSecondarykA")]
        [DefaultValue(null)]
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
        /// The P member of the XOverR Buried group, with an Alias.
        /// </summary>
        [DefaultValue(null)]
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
        /// The PS member of the XOverR Buried group.
        /// </summary>
        [Alias("Prim. To sec. zero seq. X/R - Buried delta")]
        [DefaultValue(null)]
        [XmlAttribute("XOverRPSBuried")]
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
        /// The S member of the XOverR Buried group.
        /// </summary>
        [Alias("Sec. zero seq. X/R - Buried delta")]
        [XmlAttribute("XOverRSBuried")]
        [DefaultValue(null)]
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
        /// The Alias is "Impedance at -5% Tap". There is no unit tag, so a value of "6.8" is stored
        /// without saying % or ohm, and it is not derived from PSPosZ.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ZNeg5PercentTap")]
        [Alias("Impedance at -5% Tap")]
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
        /// The P member of the ZOhms Buried group. Its Alias says ohm, but there is no unit tag.
        /// </summary>
        [Alias("Prim. zero seq. Z(ohm) - Buried delta")]
        [DefaultValue(null)]
        [XmlAttribute("ZOhmsPBuried")]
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
        /// The PS member of the ZOhms Buried group.
        /// </summary>
        [Alias("Prim. To sec. zero seq. Z(ohm) - Buried delta")]
        [DefaultValue(null)]
        [XmlAttribute("ZOhmsPSBuried")]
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
        /// The S member of the ZOhms Buried group.
        /// </summary>
        [Alias("Sec. zero seq. Z(ohm) - Buried delta")]
        [XmlAttribute("ZOhmsSBuried")]
        [DefaultValue(null)]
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
        /// This pairs with ZNeg5PercentTap. The two are stored independently, and nothing here
        /// relates either to the Pos Z values.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ZPos5PercentTap")]
        [Alias("Impedance at +5% Tap")]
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
        /// Text only.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("GrdFont")]
        public string GrdFont
        {
            get
            {
                return this.grdFont;
            }
            set
            {
                this.grdFont = value;
            }
        }

        /// <summary>
        /// Text only. It is independent of PDEGndSymbol.
        /// </summary>
        [XmlAttribute("GrdSymbol")]
        [DefaultValue(null)]
        public string GrdSymbol
        {
            get
            {
                return this.grdSymbol;
            }
            set
            {
                this.grdSymbol = value;
            }
        }

        /// <summary>
        /// The primary member of the three LastGroundingRX values.
        /// </summary>
        [XmlAttribute("LastPrimGroundingRX")]
        [DefaultValue(null)]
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
        /// Text only.
        /// </summary>
        [XmlAttribute("PDEGndSymbol")]
        [DefaultValue(null)]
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
        /// Independent of PrimGroundingAmpers1 and the other primary grounding values.
        /// </summary>
        [XmlAttribute("PrimEarthingType")]
        [DefaultValue(null)]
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
        /// Tagged "A". The secondary counterpart has the same tag, and the tertiary one has none.
        /// </summary>
        [NorritixCurrentUnit("A")]
        [XmlAttribute("PrimGroundingAmpers1")]
        [DefaultValue(null)]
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
        /// Tagged kV. It is not derived from PrimkV.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("PrimGroundingKV1")]
        [NorritixVoltageUnit("kV")]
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
        /// The second primary grounding kV value, also tagged kV.
        /// </summary>
        [NorritixVoltageUnit("kV")]
        [XmlAttribute("PrimGroundingKV2")]
        [DefaultValue(null)]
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
        /// Tagged kVA. It is independent of PrimkVA and PrimMaxkVA.
        /// </summary>
        [XmlAttribute("PrimGroundingKVA")]
        [NorritixPowerUnit("kVA")]
        [DefaultValue(null)]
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
        /// Tagged "Ohm", matching SecGroundingSecOhms.
        /// </summary>
        [XmlAttribute("PrimGroundingSecOhms")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("Ohm")]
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
        /// GroundR has no unit tag, unlike PrimGroundingSecOhms and SecGroundingSecOhms.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("GroundR")]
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
        /// Declared apart from the other inrush values, but stored and serialised the same way,
        /// under its own attribute name.
        /// </summary>
        [XmlAttribute("InrushDuration")]
        [DefaultValue(null)]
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
        /// The name contains kA, but there is no NorritixCurrentUnit tag, so a lookup of units by
        /// attribute finds none.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("PinSCkA")]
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
        /// Text only. The object does not compute anything from it.
        /// </summary>
        [XmlAttribute("SystemCalculated")]
        [DefaultValue(null)]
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
        /// The XML attribute "ansiLibModified" starts in lower case, while the property is
        /// AnsiLibModified. Files must use the lower-case form, the same as for iecLibModified.
        /// </summary>
        [DefaultValue(null)]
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
        /// Text only.
        /// </summary>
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
        /// Kept as text, so no date or time format is imposed, and whatever string is written reads
        /// back unchanged.
        /// </summary>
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

        /// <summary>
        /// Text only.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("DataRevs")]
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
        /// No unit tag, so the period behind a rate such as "0.02" is not recorded.
        /// </summary>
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

        /// <summary>
        /// The XML attribute "iecLibModified" is in lower case and must match exactly.
        /// </summary>
        [XmlAttribute("iecLibModified")]
        [DefaultValue(null)]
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
        /// Text only.
        /// </summary>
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
        /// <summary>
        /// Text only. It is independent of the kVA ratings.
        /// </summary>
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

        /// <summary>
        /// Text only.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("LibSource")]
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
        /// Text only.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("LibType")]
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
        /// Text only.
        /// </summary>
        [DefaultValue(null)]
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
        /// No unit tag.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("MTTR")]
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
        /// A count stored as text, so "-1" or "many" is kept just as "12" is.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("NoOfLoads")]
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
        /// Text only.
        /// </summary>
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

        /// <summary>
        /// No unit tag.
        /// </summary>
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

        /// <summary>
        /// No unit tag.
        /// </summary>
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
        /// <summary>
        /// Independent of FailureRate.
        /// </summary>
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
        /// PrimaryRegBusIID is distinct from PrimaryRegBusID. Each is read from and written to its
        /// own XML attribute.
        /// </summary>
        [XmlAttribute("PrimaryRegBusIID")]
        [DefaultValue(null)]
        public string PrimaryRegBusIID
        {
            get
            {
                return this.primaryRegBusIID;
            }
            set
            {
                this.primaryRegBusIID = value;
            }
        }

        /// <summary>
        /// Kept as text, so the date format is whatever the caller wrote, and it is not parsed or
        /// checked.
        /// </summary>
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
        /// <summary>
        /// Text only.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("ReferenceDWG")]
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
        /// No unit tag.
        /// </summary>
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
        /// <summary>
        /// Text only. It is independent of RevCtrl and DataRevs.
        /// </summary>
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

        /// <summary>
        /// SecondaryRegBusIID is distinct from SecondaryRegBusID and is kept separately.
        /// </summary>
        [XmlAttribute("SecondaryRegBusIID")]
        [DefaultValue(null)]
        public string SecondaryRegBusIID
        {
            get
            {
                return this.secondaryRegBusIID;
            }
            set
            {
                this.secondaryRegBusIID = value;
            }
        }

        /// <summary>
        /// Text only. It is not limited to yes or no.
        /// </summary>
        [DefaultValue(null)]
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
        /// No unit tag.
        /// </summary>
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
        /// Text only.
        /// </summary>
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
        /// XmlSerializer needs this public parameterless constructor to create instances. It runs
        /// before any attribute value is assigned, so deserialised objects get the same two
        /// settings as objects built in code.
        /// </summary>
        public Transformer3W()
		{
			// isBranch and numOfPins are inherited from Transformer. The base constructor runs
			// before this body, so any value it gave them is replaced here.
			this.isBranch = true;
			// The count of 3 matches the three bus properties PrimaryBus, SecondaryBus and
			// TeritiaryBus.
			this.numOfPins = 3;
		}

		
		
	}
}
