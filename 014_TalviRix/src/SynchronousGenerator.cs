/*
 * Holds the settings of one synchronous generator as plain text values that XmlSerializer maps to
 * and from the XML attributes of a single element. Each public property reads or writes one
 * private string field. No property parses, range-checks or converts anything, so the text read
 * from XML is exactly what callers get back, and whatever they set is written out unchanged. The
 * constructor sets two inherited members before the serializer or a caller fills any property. A
 * property left null is not written to the output, while an empty string is written as an
 * attribute with an empty value.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace TalviRix
{
    /// <summary>
    /// Derives from SourceElement, whose isSource and numOfPins members the constructor sets.
    /// Everything else declared here is string state for XmlSerializer. The serializer needs the
    /// public parameterless constructor below to create instances while reading, so any added
    /// constructor must keep that one.
    /// </summary>
    public class SynchronousGenerator : SourceElement
    {
        /// <summary>
        /// Backing fields, one for each property. None has an initializer, so each stays null until
        /// its setter runs. When XML is read, a setter runs only for an attribute that is present
        /// on the element, so an absent attribute leaves its field null rather than empty. The
        /// order of these fields differs from the order of the properties and has no effect on the
        /// XML, because the serializer works from the properties and XML attribute order carries no
        /// meaning.
        /// </summary>
        private string maxMW;
        private string maxQ;
        private string minMW;
        private string minQ;
        /// <summary>
        /// Paired with voltageMagnitude below. Both are exposed further down as VoltageAngle and
        /// VoltageMagnitude. Only the magnitude carries a unit tag.
        /// </summary>
        private string voltageAngle;
        private string voltageMagnitude;
        /// <summary>
        /// A block of identification and bookkeeping text, such as the creator, the times and the
        /// IDs. These are stored as strings rather than DateTime or numeric types, so no
        /// culture-dependent parsing happens on read and any format written into the XML comes back
        /// character for character.
        /// </summary>
        private string circuitLevel;
        private string createdBy;
        private string createdTime;
        private string dateInstalled;
        private string feederID;
        private string objectID;
        private string deviceType;
        private string mfrModelID;
        private string sourceType;
        private string distributedNeutral;
        private string groundR;
        /// <summary>
        /// Declared first among the machine data, but its property is the first one in the list
        /// below. It carries the alias text Mode.
        /// </summary>
        private string typeOfGenerator;
        /// <summary>
        /// Exposed as RealPower and ReactivePower, with the unit tags kW and kvar respectively. The
        /// text is kept as is, so "1500" and "1500.0" stay distinct strings.
        /// </summary>
        private string realPower;
        private string reactivePower;
        /// <summary>
        /// Fields for the reactance and time-constant group. Their properties carry aliases with
        /// prime marks, such as Xd'' and Td0''. XML names cannot contain apostrophes or slashes, so
        /// the attribute names are spelled out in letters instead.
        /// </summary>
        private string xdDoublePrime;
        private string xOverR;
        private string x2;
        private string xOverR2;
        private string x0;
        private string xOverR0;
        private string tPrimeD0;
        private string tDoublePrimeD0;
        private string tPrimeQ0;
        private string tDoublePrimeQ0;
        private string inertia;
        private string damping;
        private string xd;
        private string xq;
        private string xqPrime;
        private string s100;
        private string s120;
        private string machineType;
        /// <summary>
        /// Single-letter and short-named fields such as c0 and k are left without interpretation
        /// here. c0 is declared in this block, while c1 to c3 are declared much further down, next
        /// to basekV, yet all four map to attributes C0 to C3.
        /// </summary>
        private string c0;
        private string calcFromCapability;
        private string calcQa;
        private string compoundExc;
        private string contMW;
        private string ctrlBusIDGov;
        private string excWithstandLimit;
        private string excWithstandTime;
        /// <summary>
        /// Ten slots, indices 0 to 9, each its own field. The properties FuelCost0 to FuelCost9 map
        /// them to attributes with the same names. Nothing groups them into an array, so code that
        /// walks the series has to name each member.
        /// </summary>
        private string fuelCost0;
        private string fuelCost1;
        private string fuelCost2;
        private string fuelCost3;
        private string fuelCost4;
        private string fuelCost5;
        private string fuelCost6;
        private string fuelCost7;
        private string fuelCost8;
        private string fuelCost9;
        private string governorID;
        private string governorType;
        private string iecExcitationType;
        private string ikp;
        private string includePFMvarController;
        private string k;
        /// <summary>
        /// Thirty slots for lCost, 0 to 29. They are declared in string order (0, 1, 10 to 19, 2,
        /// 20 to 29, 3 and so on), so when checking that an index exists, remember that lCost2
        /// follows lCost19. The order changes nothing at run time.
        /// </summary>
        private string lCost0;
        private string lCost1;
        private string lCost10;
        private string lCost11;
        private string lCost12;
        private string lCost13;
        private string lCost14;
        private string lCost15;
        private string lCost16;
        private string lCost17;
        private string lCost18;
        private string lCost19;
        private string lCost2;
        private string lCost20;
        private string lCost21;
        private string lCost22;
        private string lCost23;
        private string lCost24;
        private string lCost25;
        private string lCost26;
        private string lCost27;
        private string lCost28;
        private string lCost29;
        private string lCost3;
        private string lCost4;
        private string lCost5;
        private string lCost6;
        private string lCost7;
        private string lCost8;
        private string lCost9;
        /// <summary>
        /// Thirty lCostIncr slots, 0 to 29, in the same string ordering as lCost. Index n here
        /// lines up by number with lCost n and lMW n, but no code in the class links the three
        /// series. Keeping them in step is left to whatever fills them.
        /// </summary>
        private string lCostIncr0;
        private string lCostIncr1;
        private string lCostIncr10;
        private string lCostIncr11;
        private string lCostIncr12;
        private string lCostIncr13;
        private string lCostIncr14;
        private string lCostIncr15;
        private string lCostIncr16;
        private string lCostIncr17;
        private string lCostIncr18;
        private string lCostIncr19;
        private string lCostIncr2;
        private string lCostIncr20;
        private string lCostIncr21;
        private string lCostIncr22;
        private string lCostIncr23;
        private string lCostIncr24;
        private string lCostIncr25;
        private string lCostIncr26;
        private string lCostIncr27;
        private string lCostIncr28;
        private string lCostIncr29;
        private string lCostIncr3;
        private string lCostIncr4;
        private string lCostIncr5;
        private string lCostIncr6;
        private string lCostIncr7;
        private string lCostIncr8;
        private string lCostIncr9;
        /// <summary>
        /// Thirty lMW slots, 0 to 29, completing the three numbered series of equal length. Adding
        /// index 30 to one series means adding a field, a property and a distinct XmlAttribute
        /// name. Any matching entries in the other two series have to be added by hand as well.
        /// </summary>
        private string lMW0;
        private string lMW1;
        private string lMW10;
        private string lMW11;
        private string lMW12;
        private string lMW13;
        private string lMW14;
        private string lMW15;
        private string lMW16;
        private string lMW17;
        private string lMW18;
        private string lMW19;
        private string lMW2;
        private string lMW20;
        private string lMW21;
        private string lMW22;
        private string lMW23;
        private string lMW24;
        private string lMW25;
        private string lMW26;
        private string lMW27;
        private string lMW28;
        private string lMW29;
        private string lMW3;
        private string lMW4;
        private string lMW5;
        private string lMW6;
        private string lMW7;
        private string lMW8;
        private string lMW9;
        /// <summary>
        /// Options and flags stored as text. Values such as on or off states are not turned into
        /// bool, so "1", "true" and "True" would each be kept exactly as written.
        /// </summary>
        private string loadConditionOpt;
        private string midPtMW;
        private string mvarPercentButton;
        /// <summary>
        /// Sixty-four generic parameter slots, parameter0 to parameter63. The uDMPSSParameter and
        /// excParameter series below stop at 59, so the three series are not the same length.
        /// </summary>
        private string parameter0;
        private string parameter1;
        private string parameter10;
        private string parameter11;
        private string parameter12;
        private string parameter13;
        private string parameter14;
        private string parameter15;
        private string parameter16;
        private string parameter17;
        private string parameter18;
        private string parameter19;
        private string parameter2;
        private string parameter20;
        private string parameter21;
        private string parameter22;
        private string parameter23;
        private string parameter24;
        private string parameter25;
        private string parameter26;
        private string parameter27;
        private string parameter28;
        private string parameter29;
        private string parameter3;
        private string parameter30;
        private string parameter31;
        private string parameter32;
        private string parameter33;
        private string parameter34;
        private string parameter35;
        private string parameter36;
        private string parameter37;
        private string parameter38;
        private string parameter39;
        private string parameter4;
        private string parameter40;
        private string parameter41;
        private string parameter42;
        private string parameter43;
        private string parameter44;
        private string parameter45;
        private string parameter46;
        private string parameter47;
        private string parameter48;
        private string parameter49;
        private string parameter5;
        private string parameter50;
        private string parameter51;
        private string parameter52;
        private string parameter53;
        private string parameter54;
        private string parameter55;
        private string parameter56;
        private string parameter57;
        private string parameter58;
        private string parameter59;
        private string parameter6;
        private string parameter60;
        private string parameter61;
        private string parameter62;
        private string parameter63;
        private string parameter7;
        private string parameter8;
        private string parameter9;
        /// <summary>
        /// Peak and operating values. Of these, only pmin's property carries a unit tag (kW).
        /// </summary>
        private string peakMvar;
        private string peakMW;
        private string pG;
        private string plotACDecrementCurve;
        private string plotDecrementCurve;
        private string plotI2t;
        private string plotShortTime;
        private string pmin;
        private string profile;
        /// <summary>
        /// qa, qc and qd are stored text with no meaning given by this class. Their properties map
        /// to the attributes Qa, Qc and Qd. CalcQa is a separate flag field declared earlier.
        /// </summary>
        private string qa;
        private string qc;
        private string qd;
        private string radioButtons;
        private string scGenType;
        private string selectedUDMFileNameGov;
        private string selectedUDMFileNamePSS;
        private string statorCurveID;
        private string thermalCapKFactor;
        private string uDMPSSID;
        /// <summary>
        /// Sixty slots, uDMPSSParameter0 to uDMPSSParameter59, next to uDMPSSID and udmPSSType.
        /// Their XML names start with the uppercase UDMPSS, while the type's XML name begins with
        /// lowercase udm.
        /// </summary>
        private string uDMPSSParameter0;
        private string uDMPSSParameter1;
        private string uDMPSSParameter10;
        private string uDMPSSParameter11;
        private string uDMPSSParameter12;
        private string uDMPSSParameter13;
        private string uDMPSSParameter14;
        private string uDMPSSParameter15;
        private string uDMPSSParameter16;
        private string uDMPSSParameter17;
        private string uDMPSSParameter18;
        private string uDMPSSParameter19;
        private string uDMPSSParameter2;
        private string uDMPSSParameter20;
        private string uDMPSSParameter21;
        private string uDMPSSParameter22;
        private string uDMPSSParameter23;
        private string uDMPSSParameter24;
        private string uDMPSSParameter25;
        private string uDMPSSParameter26;
        private string uDMPSSParameter27;
        private string uDMPSSParameter28;
        private string uDMPSSParameter29;
        private string uDMPSSParameter3;
        private string uDMPSSParameter30;
        private string uDMPSSParameter31;
        private string uDMPSSParameter32;
        private string uDMPSSParameter33;
        private string uDMPSSParameter34;
        private string uDMPSSParameter35;
        private string uDMPSSParameter36;
        private string uDMPSSParameter37;
        private string uDMPSSParameter38;
        private string uDMPSSParameter39;
        private string uDMPSSParameter4;
        private string uDMPSSParameter40;
        private string uDMPSSParameter41;
        private string uDMPSSParameter42;
        private string uDMPSSParameter43;
        private string uDMPSSParameter44;
        private string uDMPSSParameter45;
        private string uDMPSSParameter46;
        private string uDMPSSParameter47;
        private string uDMPSSParameter48;
        private string uDMPSSParameter49;
        private string uDMPSSParameter5;
        private string uDMPSSParameter50;
        private string uDMPSSParameter51;
        private string uDMPSSParameter52;
        private string uDMPSSParameter53;
        private string uDMPSSParameter54;
        private string uDMPSSParameter55;
        private string uDMPSSParameter56;
        private string uDMPSSParameter57;
        private string uDMPSSParameter58;
        private string uDMPSSParameter59;
        private string uDMPSSParameter6;
        private string uDMPSSParameter7;
        private string uDMPSSParameter8;
        private string uDMPSSParameter9;
        private string udmPSSType;
        private string useOperatingLimits;
        private string userDefinedFieldCurrent;
        private string xdPrime;
        private string xqDoublePrime;
        private string xTolerance;
        /// <summary>
        /// basekV sits with c1 to c3 and the efficiency and operating-point fields. Its property is
        /// tagged with the voltage unit kV, as are uDBasekV and kV.
        /// </summary>
        private string basekV;
        private string c1;
        private string c2;
        private string c3;
        /// <summary>
        /// The field and its property keep the spelling Efficency. The XML attribute is also named
        /// Efficency, so renaming the XmlAttribute string would stop XML written with that spelling
        /// from mapping to this property.
        /// </summary>
        private string efficency;
        private string opMvar;
        private string opMW;
        private string opVAng;
        private string opVMag;
        private string powerFactor;
        /// <summary>
        /// Exciter settings: control bus, ID, type and sixty parameter slots. They follow the same
        /// one-field-per-index pattern as the governor and PSS groups.
        /// </summary>
        private string ctrlBusIDExc;
        private string exciterID;
        private string exciterType;
        /// <summary>
        /// Sixty exciter parameter slots, excParameter0 to excParameter59, declared in string
        /// order. Their properties map them to the attributes ExcParameter0 to ExcParameter59.
        /// </summary>
        private string excParameter0;
        private string excParameter1;
        private string excParameter10;
        private string excParameter11;
        private string excParameter12;
        private string excParameter13;
        private string excParameter14;
        private string excParameter15;
        private string excParameter16;
        private string excParameter17;
        private string excParameter18;
        private string excParameter19;
        private string excParameter2;
        private string excParameter20;
        private string excParameter21;
        private string excParameter22;
        private string excParameter23;
        private string excParameter24;
        private string excParameter25;
        private string excParameter26;
        private string excParameter27;
        private string excParameter28;
        private string excParameter29;
        private string excParameter3;
        private string excParameter30;
        private string excParameter31;
        private string excParameter32;
        private string excParameter33;
        private string excParameter34;
        private string excParameter35;
        private string excParameter36;
        private string excParameter37;
        private string excParameter38;
        private string excParameter39;
        private string excParameter4;
        private string excParameter40;
        private string excParameter41;
        private string excParameter42;
        private string excParameter43;
        private string excParameter44;
        private string excParameter45;
        private string excParameter46;
        private string excParameter47;
        private string excParameter48;
        private string excParameter49;
        private string excParameter5;
        private string excParameter50;
        private string excParameter51;
        private string excParameter52;
        private string excParameter53;
        private string excParameter54;
        private string excParameter55;
        private string excParameter56;
        private string excParameter57;
        private string excParameter58;
        private string excParameter59;
        private string excParameter6;
        private string excParameter7;
        private string excParameter8;
        private string excParameter9;
        /// <summary>
        /// Short names such as sbreak, x1, xdu and xqu are used as they stand. Their properties map
        /// them to the attributes Sbreak, X1, Xdu and Xqu.
        /// </summary>
        private string sbreak;
        private string scExciterType;
        private string selectedUDMFileNameExc;
        private string x1;
        private string xdu;
        private string xqu;
        private string weight;
        /// <summary>
        /// Thermal curve data: a cold and a hot curve label, then current and time points with the
        /// C suffix. These are followed by a stator curve and a unit string for the currents.
        /// </summary>
        private string coldThermalCurveLabel;
        /// <summary>
        /// The C-suffixed current points run current1C to current20C, twenty fields. They pair by
        /// number with time1C to time20C below.
        /// </summary>
        private string current10C;
        private string current11C;
        private string current12C;
        private string current13C;
        private string current14C;
        private string current15C;
        private string current16C;
        private string current17C;
        private string current18C;
        private string current19C;
        private string current1C;
        /// <summary>
        /// current20 without a suffix is declared among the C-suffixed fields. By number, it
        /// continues the unsuffixed current1 to current19 declared later, so that series runs 1 to
        /// 20 across two places in the file.
        /// </summary>
        private string current20;
        private string current20C;
        private string current2C;
        private string current3C;
        private string current4C;
        private string current5C;
        private string current6C;
        private string current7C;
        private string current8C;
        private string current9C;
        private string currentUnit;
        private string hotThermalCurveLabel;
        private string statorCurve;
        /// <summary>
        /// The C-suffixed time points run time1C to time20C, matching the twenty current points
        /// above by index.
        /// </summary>
        private string time10C;
        private string time11C;
        private string time12C;
        private string time13C;
        private string time14C;
        private string time15C;
        private string time16C;
        private string time17C;
        private string time18C;
        private string time19C;
        private string time1C;
        /// <summary>
        /// time20 without a suffix sits here, apart from time1 to time19 further down, mirroring
        /// how current20 is placed.
        /// </summary>
        private string time20;
        private string time20C;
        private string time2C;
        private string time3C;
        private string time4C;
        private string time5C;
        private string time6C;
        private string time7C;
        private string time8C;
        private string time9C;
        /// <summary>
        /// Coupler and load shaft data: rpm, WR2, d1, d2, k1, k2 and a torsion flag. They are kept
        /// as text like everything else.
        /// </summary>
        private string couplerRpm;
        private string couplerWR2;
        private string d1;
        private string d2;
        private string k1;
        private string k2;
        private string loadRpm;
        private string loadWR2;
        private string torsionEffect;
        /// <summary>
        /// Unsuffixed current points current1 to current19. Together with current20, declared
        /// earlier, they form a twenty-point series separate from the C-suffixed one.
        /// </summary>
        private string current1;
        private string current10;
        private string current11;
        private string current12;
        private string current13;
        private string current14;
        private string current15;
        private string current16;
        private string current17;
        private string current18;
        private string current19;
        private string current2;
        private string current3;
        private string current4;
        private string current5;
        private string current6;
        private string current7;
        private string current8;
        private string current9;
        /// <summary>
        /// Unsuffixed time points time1 to time19, which pair with current1 to current19. time20,
        /// declared earlier, completes the set.
        /// </summary>
        private string time1;
        private string time10;
        private string time11;
        private string time12;
        private string time13;
        private string time14;
        private string time15;
        private string time16;
        private string time17;
        private string time18;
        private string time19;
        private string time2;
        private string time3;
        private string time4;
        private string time5;
        private string time6;
        private string time7;
        private string time8;
        private string time9;
        private string curveType;
        /// <summary>
        /// Grounding and earthing data for the primary side. primGroundingAmpers1 is declared here,
        /// while primGroundingAmpers2 is declared a few lines below, after primGroundingType.
        /// </summary>
        private string grdSymbol;
        private string lastPrimGroundingRX;
        private string pDEGndSymbol;
        private string primEarthingType;
        private string primGroundingAmpers1;
        private string primGroundingKV1;
        private string primGroundingKV2;
        private string primGroundingKVA;
        private string primGroundingSecOhms;
        private string machineWR2;
        private string poles;
        private string primConnectionButton;
        private string primGroundingType;
        private string primGroundingAmpers2;
        private string referencekVMelnetor;
        /// <summary>
        /// A second base voltage field next to basekV. Its property UDBasekV is also tagged kV.
        /// </summary>
        private string uDBasekV;
        private string rPM;
        private string mFRName;
        /// <summary>
        /// The rating text exposed as KV, with the alias KV Rating. The XML attribute name is the
        /// uppercase KV, and XML names are case-sensitive, so an attribute written as kV would not
        /// map here.
        /// </summary>
        private string kV;
        private string equipmentName;
        private string generationCategory;
        private string mWButton;
        private string modelType;
        private string revCtrl;
        private string libAccess;
        /// <summary>
        /// mVA and mW are the MVA and MW ratings. Their properties carry the unit tags kVA and kW
        /// and the aliases MVA Rating and MW Rating.
        /// </summary>
        private string mVA;
        private string mW;
        /// <summary>
        /// Scheduling, reliability, library and forecasting data that closes out the fields. All of
        /// them are strings, so values that read like years, rates or counts are never parsed by
        /// this class.
        /// </summary>
        private string adjustKGBasedOnPG;
        private string alertMaintenanceAlarm;
        private string alertMaintenanceWarning;
        private string bus;
        private string checkedBy;
        private string checkedTime;
        private string coldStartCost;
        private string coldStartUp;
        private string compositeSector;
        private string dataGapOpt;
        private string dataRevs;
        private string downRampRate;
        private string energizedYear;
        private string externalDataSector;
        private string failureRate;
        private string gostScExciterType;
        private string growthCurveSector;
        private string hotStartCost;
        private string issue;
        private string libRating;
        private string libSource;
        private string libType;
        private string loadSector;
        private string maintenanceIntervalTime;
        private string minOperDownTime;
        private string minOperUpTime;
        private string mTTR;
        private string needsToBeVerifiedDistributionShared;
        private string needsToBeVerifiedDistributionSharedH1;
        private string noOfLoads;
        private string oneLineDWG;
        private string outageRate;
        private string outageTime;
        private string outServiceYear;
        private string permFailureRate;
        private string plotColdThermalCurve;
        private string plotHotThermalCurve;
        private string profileSector;
        private string purchasingDate;
        private string ratedLifeTime;
        private string rdcPercent;
        private string referenceDWG;
        private string replaceTime;
        private string revision;
        private string shutDownTime;
        private string singleYearForecastOpt;
        private string spareAvail;
        private string switchTime;
        private string uniformScalePQ;
        private string unitLength;
        private string upRampRate;
        /// <summary>
        /// The last field. It maps to the attribute RegOutputST2 through the final property of the
        /// class.
        /// </summary>
        private string regOutputST2;

        /// <summary>
        /// Public and parameterless, which XmlSerializer requires in order to create the object
        /// before applying attributes. It sets only the two inherited members, so a freshly built
        /// generator has every one of its own string fields null, and serializing it writes none of
        /// this class's attributes.
        /// </summary>
        public SynchronousGenerator()
        {
            // Marks the element as a source in the inherited state. XmlSerializer runs this
            // constructor too, so the flag holds both for objects created with new and for objects
            // read from XML.
            isSource = true;
            // Fixes the inherited pin count at 1. None of the properties in this class changes it.
            numOfPins = 1;
        }

        // Public properties

        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("Mode")]
        [XmlAttribute("TypeOfGenerator")]
        public string TypeOfGenerator { get { return this.typeOfGenerator; } set { this.typeOfGenerator = value; } }
        /// <summary>
        /// Tagged with the unit kW. The value is unconverted text, so RealPower="1500" reads back
        /// as "1500", with no scaling applied by this class.
        /// </summary>
        [XmlAttribute("RealPower")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [NorritixPowerUnit("kW")]
        public string RealPower { get { return this.realPower; } set { this.realPower = value; } }
        /// <summary>
        /// Tagged with the unit kvar. Like RealPower, it is stored and written exactly as given,
        /// and a null value leaves the ReactivePower attribute out.
        /// </summary>
        [NorritixPowerUnit("kvar")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ReactivePower")]
        public string ReactivePower { get { return this.reactivePower; } set { this.reactivePower = value; } }
        /// <summary>
        /// The alias contains two apostrophes, which XML names do not allow. The XML attribute is
        /// therefore named XdDoublePrime, and renaming it would break reading of existing XML.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("Xd''")]
        [XmlAttribute("XdDoublePrime")]
        public string XdDoublePrime { get { return this.xdDoublePrime; } set { this.xdDoublePrime = value; } }
        /// <summary>
        /// The alias X/R contains a slash, which is not legal in an XML name. The attribute is
        /// therefore spelled XOverR. A value such as "7.50" round-trips with its trailing zero
        /// intact.
        /// </summary>
        [XmlAttribute("XOverR")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("X/R")]
        public string XOverR { get { return this.xOverR; } set { this.xOverR = value; } }
        /// <summary>
        /// Plain X2 attribute with no alias, next to XOverR2, which carries the alias X2/R2.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("X2")]
        public string X2 { get { return this.x2; } set { this.x2 = value; } }
        /// <summary>
        /// Carries the alias X2/R2. The XML name XOverR2 ends in 2, which distinguishes it from
        /// XOverR and XOverR0, and any added ratio needs a name distinct from all three.
        /// </summary>
        [XmlAttribute("XOverR2")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("X2/R2")]
        public string XOverR2 { get { return this.xOverR2; } set { this.xOverR2 = value; } }
        /// <summary>
        /// Plain X0 attribute, the zero-indexed partner of X2 above.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("X0")]
        public string X0 { get { return this.x0; } set { this.x0 = value; } }
        /// <summary>
        /// Carries the alias X0/R0. The attribute order in this block differs from XOverR2, but
        /// that order has no effect on reading or writing.
        /// </summary>
        [XmlAttribute("XOverR0")]
        [Alias("X0/R0")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string XOverR0 { get { return this.xOverR0; } set { this.xOverR0 = value; } }
        /// <summary>
        /// The alias text is Td0 with no apostrophe, while TDoublePrimeD0 below carries Td0''. The
        /// XML names keep Prime and DoublePrime spelled out.
        /// </summary>
        [XmlAttribute("TPrimeD0")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("Td0")]
        public string TPrimeD0 { get { return this.tPrimeD0; } set { this.tPrimeD0 = value; } }
        /// <summary>
        /// Carries the alias Td0''. The XML name TDoublePrimeD0 must stay distinct from TPrimeD0,
        /// because XmlSerializer refuses a type that maps two members to the same attribute name.
        /// </summary>
        [Alias("Td0''")]
        [XmlAttribute("TDoublePrimeD0")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string TDoublePrimeD0 { get { return this.tDoublePrimeD0; } set { this.tDoublePrimeD0 = value; } }
        /// <summary>
        /// Carries the alias Tq0. It is the q-axis counterpart in naming to TPrimeD0.
        /// </summary>
        [Alias("Tq0")]
        [XmlAttribute("TPrimeQ0")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string TPrimeQ0 { get { return this.tPrimeQ0; } set { this.tPrimeQ0 = value; } }
        /// <summary>
        /// Carries the alias Tq0''. The XML name TDoublePrimeQ0 completes the four time-constant
        /// attributes.
        /// </summary>
        [Alias("Tq0''")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("TDoublePrimeQ0")]
        public string TDoublePrimeQ0 { get { return this.tDoublePrimeQ0; } set { this.tDoublePrimeQ0 = value; } }
        /// <summary>
        /// Text value with no unit tag. Any string, including a non-numeric one, is accepted and
        /// written back.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Inertia")]
        public string Inertia { get { return this.inertia; } set { this.inertia = value; } }
        /// <summary>
        /// Stored exactly as read. A missing Damping attribute leaves the value null rather than
        /// empty.
        /// </summary>
        [XmlAttribute("Damping")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Damping { get { return this.damping; } set { this.damping = value; } }
        /// <summary>
        /// Plain Xd, separate from XdPrime and XdDoublePrime, which are declared elsewhere in the
        /// class.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Xd")]
        public string Xd { get { return this.xd; } set { this.xd = value; } }
        /// <summary>
        /// Plain Xq. XqPrime follows, while XqDoublePrime is declared much later next to XdPrime.
        /// </summary>
        [XmlAttribute("Xq")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Xq { get { return this.xq; } set { this.xq = value; } }
        /// <summary>
        /// Carries the alias Xq'. The XML name XqPrime spells out the prime mark.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("XqPrime")]
        [Alias("Xq'")]
        public string XqPrime { get { return this.xqPrime; } set { this.xqPrime = value; } }
        /// <summary>
        /// S100 and S120 below are a pair of plain attributes named by number.
        /// </summary>
        [XmlAttribute("S100")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string S100 { get { return this.s100; } set { this.s100 = value; } }
        [XmlAttribute("S120")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string S120 { get { return this.s120; } set { this.s120 = value; } }
        /// <summary>
        /// Stored as text, so whatever identifier the XML holds is kept verbatim.
        /// </summary>
        [XmlAttribute("MachineType")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string MachineType { get { return this.machineType; } set { this.machineType = value; } }
        /// <summary>
        /// C0 maps to attribute C0. C1 to C3 are declared much further down, but the four form one
        /// numbered set in the XML.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("C0")]
        public string C0 { get { return this.c0; } set { this.c0 = value; } }
        /// <summary>
        /// Flag stored as a string, so its meaning depends entirely on how readers of this object
        /// interpret the text.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("CalcFromCapability")]
        public string CalcFromCapability { get { return this.calcFromCapability; } set { this.calcFromCapability = value; } }
        [XmlAttribute("CalcQa")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string CalcQa { get { return this.calcQa; } set { this.calcQa = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("CompoundExc")]
        public string CompoundExc { get { return this.compoundExc; } set { this.compoundExc = value; } }
        /// <summary>
        /// No unit tag, unlike MaxMW and MinMW, which carry kW. The value is kept exactly as given.
        /// </summary>
        [XmlAttribute("ContMW")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ContMW { get { return this.contMW; } set { this.contMW = value; } }
        /// <summary>
        /// ID text for a control bus used by the governor settings. A separate CtrlBusIDExc exists
        /// for the exciter.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("CtrlBusIDGov")]
        public string CtrlBusIDGov { get { return this.ctrlBusIDGov; } set { this.ctrlBusIDGov = value; } }
        /// <summary>
        /// ExcWithstandLimit and ExcWithstandTime are a pair, both plain text without units.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcWithstandLimit")]
        public string ExcWithstandLimit { get { return this.excWithstandLimit; } set { this.excWithstandLimit = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcWithstandTime")]
        public string ExcWithstandTime { get { return this.excWithstandTime; } set { this.excWithstandTime = value; } }
        /// <summary>
        /// First of the FuelCost0 to FuelCost9 attributes. Each index has its own attribute name,
        /// so an element may carry any subset of the ten, and absent indices stay null.
        /// </summary>
        [XmlAttribute("FuelCost0")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string FuelCost0 { get { return this.fuelCost0; } set { this.fuelCost0 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("FuelCost1")]
        public string FuelCost1 { get { return this.fuelCost1; } set { this.fuelCost1 = value; } }
        [XmlAttribute("FuelCost2")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string FuelCost2 { get { return this.fuelCost2; } set { this.fuelCost2 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("FuelCost3")]
        public string FuelCost3 { get { return this.fuelCost3; } set { this.fuelCost3 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("FuelCost4")]
        public string FuelCost4 { get { return this.fuelCost4; } set { this.fuelCost4 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("FuelCost5")]
        public string FuelCost5 { get { return this.fuelCost5; } set { this.fuelCost5 = value; } }
        [XmlAttribute("FuelCost6")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string FuelCost6 { get { return this.fuelCost6; } set { this.fuelCost6 = value; } }
        [XmlAttribute("FuelCost7")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string FuelCost7 { get { return this.fuelCost7; } set { this.fuelCost7 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("FuelCost8")]
        public string FuelCost8 { get { return this.fuelCost8; } set { this.fuelCost8 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("FuelCost9")]
        public string FuelCost9 { get { return this.fuelCost9; } set { this.fuelCost9 = value; } }
        /// <summary>
        /// GovernorID pairs with GovernorType below. SelectedUDMFileNameGov, declared later, is
        /// another governor-related string.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("GovernorID")]
        public string GovernorID { get { return this.governorID; } set { this.governorID = value; } }
        /// <summary>
        /// Carries the alias Governor Type, which includes a space. The XML name GovernorType has
        /// none, as XML names cannot contain spaces.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("GovernorType")]
        [Alias("Governor Type")]
        public string GovernorType { get { return this.governorType; } set { this.governorType = value; } }
        /// <summary>
        /// Exciter type text. ScExciterType, ExciterType and GostScExciterType are separate
        /// attributes, and none is derived from another here.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("IecExcitationType")]
        public string IecExcitationType { get { return this.iecExcitationType; } set { this.iecExcitationType = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Ikp")]
        public string Ikp { get { return this.ikp; } set { this.ikp = value; } }
        [XmlAttribute("IncludePFMvarController")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string IncludePFMvarController { get { return this.includePFMvarController; } set { this.includePFMvarController = value; } }
        /// <summary>
        /// Attribute named by the single capital K. XML names are case-sensitive, so an attribute
        /// written as k would not map to this property.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("K")]
        public string K { get { return this.k; } set { this.k = value; } }
        /// <summary>
        /// Start of the LCost series, 0 to 29. The properties appear in string order, so LCost10 to
        /// LCost19 come before LCost2.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost0")]
        public string LCost0 { get { return this.lCost0; } set { this.lCost0 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost1")]
        public string LCost1 { get { return this.lCost1; } set { this.lCost1 = value; } }
        [XmlAttribute("LCost10")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCost10 { get { return this.lCost10; } set { this.lCost10 = value; } }
        [XmlAttribute("LCost11")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCost11 { get { return this.lCost11; } set { this.lCost11 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost12")]
        public string LCost12 { get { return this.lCost12; } set { this.lCost12 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost13")]
        public string LCost13 { get { return this.lCost13; } set { this.lCost13 = value; } }
        [XmlAttribute("LCost14")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCost14 { get { return this.lCost14; } set { this.lCost14 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost15")]
        public string LCost15 { get { return this.lCost15; } set { this.lCost15 = value; } }
        [XmlAttribute("LCost16")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCost16 { get { return this.lCost16; } set { this.lCost16 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost17")]
        public string LCost17 { get { return this.lCost17; } set { this.lCost17 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost18")]
        public string LCost18 { get { return this.lCost18; } set { this.lCost18 = value; } }
        [XmlAttribute("LCost19")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCost19 { get { return this.lCost19; } set { this.lCost19 = value; } }
        /// <summary>
        /// LCost2 appears after LCost19 because of the string ordering. Its XML name is LCost2,
        /// with no zero padding, so LCost02 would not map.
        /// </summary>
        [XmlAttribute("LCost2")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCost2 { get { return this.lCost2; } set { this.lCost2 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost20")]
        public string LCost20 { get { return this.lCost20; } set { this.lCost20 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost21")]
        public string LCost21 { get { return this.lCost21; } set { this.lCost21 = value; } }
        [XmlAttribute("LCost22")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCost22 { get { return this.lCost22; } set { this.lCost22 = value; } }
        [XmlAttribute("LCost23")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCost23 { get { return this.lCost23; } set { this.lCost23 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost24")]
        public string LCost24 { get { return this.lCost24; } set { this.lCost24 = value; } }
        [XmlAttribute("LCost25")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCost25 { get { return this.lCost25; } set { this.lCost25 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost26")]
        public string LCost26 { get { return this.lCost26; } set { this.lCost26 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost27")]
        public string LCost27 { get { return this.lCost27; } set { this.lCost27 = value; } }
        [XmlAttribute("LCost28")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCost28 { get { return this.lCost28; } set { this.lCost28 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost29")]
        public string LCost29 { get { return this.lCost29; } set { this.lCost29 = value; } }
        /// <summary>
        /// LCost3 follows the LCost20 to LCost29 block. The same string ordering repeats through
        /// index 9.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost3")]
        public string LCost3 { get { return this.lCost3; } set { this.lCost3 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost4")]
        public string LCost4 { get { return this.lCost4; } set { this.lCost4 = value; } }
        [XmlAttribute("LCost5")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCost5 { get { return this.lCost5; } set { this.lCost5 = value; } }
        [XmlAttribute("LCost6")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCost6 { get { return this.lCost6; } set { this.lCost6 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost7")]
        public string LCost7 { get { return this.lCost7; } set { this.lCost7 = value; } }
        [XmlAttribute("LCost8")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCost8 { get { return this.lCost8; } set { this.lCost8 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCost9")]
        public string LCost9 { get { return this.lCost9; } set { this.lCost9 = value; } }
        /// <summary>
        /// Start of LCostIncr0 to LCostIncr29. The XML names share the LCost prefix, so LCostIncr0
        /// and LCost0 are different attributes only because of the Incr part.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCostIncr0")]
        public string LCostIncr0 { get { return this.lCostIncr0; } set { this.lCostIncr0 = value; } }
        [XmlAttribute("LCostIncr1")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr1 { get { return this.lCostIncr1; } set { this.lCostIncr1 = value; } }
        [XmlAttribute("LCostIncr10")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr10 { get { return this.lCostIncr10; } set { this.lCostIncr10 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCostIncr11")]
        public string LCostIncr11 { get { return this.lCostIncr11; } set { this.lCostIncr11 = value; } }
        [XmlAttribute("LCostIncr12")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr12 { get { return this.lCostIncr12; } set { this.lCostIncr12 = value; } }
        [XmlAttribute("LCostIncr13")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr13 { get { return this.lCostIncr13; } set { this.lCostIncr13 = value; } }
        [XmlAttribute("LCostIncr14")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr14 { get { return this.lCostIncr14; } set { this.lCostIncr14 = value; } }
        [XmlAttribute("LCostIncr15")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr15 { get { return this.lCostIncr15; } set { this.lCostIncr15 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCostIncr16")]
        public string LCostIncr16 { get { return this.lCostIncr16; } set { this.lCostIncr16 = value; } }
        [XmlAttribute("LCostIncr17")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr17 { get { return this.lCostIncr17; } set { this.lCostIncr17 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCostIncr18")]
        public string LCostIncr18 { get { return this.lCostIncr18; } set { this.lCostIncr18 = value; } }
        [XmlAttribute("LCostIncr19")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr19 { get { return this.lCostIncr19; } set { this.lCostIncr19 = value; } }
        /// <summary>
        /// LCostIncr2 appears after LCostIncr19 because of the string ordering.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCostIncr2")]
        public string LCostIncr2 { get { return this.lCostIncr2; } set { this.lCostIncr2 = value; } }
        [XmlAttribute("LCostIncr20")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr20 { get { return this.lCostIncr20; } set { this.lCostIncr20 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCostIncr21")]
        public string LCostIncr21 { get { return this.lCostIncr21; } set { this.lCostIncr21 = value; } }
        [XmlAttribute("LCostIncr22")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr22 { get { return this.lCostIncr22; } set { this.lCostIncr22 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCostIncr23")]
        public string LCostIncr23 { get { return this.lCostIncr23; } set { this.lCostIncr23 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCostIncr24")]
        public string LCostIncr24 { get { return this.lCostIncr24; } set { this.lCostIncr24 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCostIncr25")]
        public string LCostIncr25 { get { return this.lCostIncr25; } set { this.lCostIncr25 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCostIncr26")]
        public string LCostIncr26 { get { return this.lCostIncr26; } set { this.lCostIncr26 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCostIncr27")]
        public string LCostIncr27 { get { return this.lCostIncr27; } set { this.lCostIncr27 = value; } }
        [XmlAttribute("LCostIncr28")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr28 { get { return this.lCostIncr28; } set { this.lCostIncr28 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCostIncr29")]
        public string LCostIncr29 { get { return this.lCostIncr29; } set { this.lCostIncr29 = value; } }
        [XmlAttribute("LCostIncr3")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr3 { get { return this.lCostIncr3; } set { this.lCostIncr3 = value; } }
        [XmlAttribute("LCostIncr4")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr4 { get { return this.lCostIncr4; } set { this.lCostIncr4 = value; } }
        [XmlAttribute("LCostIncr5")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr5 { get { return this.lCostIncr5; } set { this.lCostIncr5 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LCostIncr6")]
        public string LCostIncr6 { get { return this.lCostIncr6; } set { this.lCostIncr6 = value; } }
        [XmlAttribute("LCostIncr7")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr7 { get { return this.lCostIncr7; } set { this.lCostIncr7 = value; } }
        [XmlAttribute("LCostIncr8")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr8 { get { return this.lCostIncr8; } set { this.lCostIncr8 = value; } }
        /// <summary>
        /// Last LCostIncr property, index 9. LCostIncr29 is the highest index in the series.
        /// </summary>
        [XmlAttribute("LCostIncr9")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LCostIncr9 { get { return this.lCostIncr9; } set { this.lCostIncr9 = value; } }
        /// <summary>
        /// Start of LMW0 to LMW29. LMW values pair by index with the LCost and LCostIncr series,
        /// but no property ties them together.
        /// </summary>
        [XmlAttribute("LMW0")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LMW0 { get { return this.lMW0; } set { this.lMW0 = value; } }
        [XmlAttribute("LMW1")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LMW1 { get { return this.lMW1; } set { this.lMW1 = value; } }
        [XmlAttribute("LMW10")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LMW10 { get { return this.lMW10; } set { this.lMW10 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW11")]
        public string LMW11 { get { return this.lMW11; } set { this.lMW11 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW12")]
        public string LMW12 { get { return this.lMW12; } set { this.lMW12 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW13")]
        public string LMW13 { get { return this.lMW13; } set { this.lMW13 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW14")]
        public string LMW14 { get { return this.lMW14; } set { this.lMW14 = value; } }
        [XmlAttribute("LMW15")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LMW15 { get { return this.lMW15; } set { this.lMW15 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW16")]
        public string LMW16 { get { return this.lMW16; } set { this.lMW16 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW17")]
        public string LMW17 { get { return this.lMW17; } set { this.lMW17 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW18")]
        public string LMW18 { get { return this.lMW18; } set { this.lMW18 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW19")]
        public string LMW19 { get { return this.lMW19; } set { this.lMW19 = value; } }
        /// <summary>
        /// LMW2 comes after LMW19 in this listing. Its XML name is LMW2.
        /// </summary>
        [XmlAttribute("LMW2")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LMW2 { get { return this.lMW2; } set { this.lMW2 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW20")]
        public string LMW20 { get { return this.lMW20; } set { this.lMW20 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW21")]
        public string LMW21 { get { return this.lMW21; } set { this.lMW21 = value; } }
        [XmlAttribute("LMW22")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LMW22 { get { return this.lMW22; } set { this.lMW22 = value; } }
        [XmlAttribute("LMW23")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LMW23 { get { return this.lMW23; } set { this.lMW23 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW24")]
        public string LMW24 { get { return this.lMW24; } set { this.lMW24 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW25")]
        public string LMW25 { get { return this.lMW25; } set { this.lMW25 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW26")]
        public string LMW26 { get { return this.lMW26; } set { this.lMW26 = value; } }
        [XmlAttribute("LMW27")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LMW27 { get { return this.lMW27; } set { this.lMW27 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW28")]
        public string LMW28 { get { return this.lMW28; } set { this.lMW28 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW29")]
        public string LMW29 { get { return this.lMW29; } set { this.lMW29 = value; } }
        [XmlAttribute("LMW3")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LMW3 { get { return this.lMW3; } set { this.lMW3 = value; } }
        [XmlAttribute("LMW4")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LMW4 { get { return this.lMW4; } set { this.lMW4 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW5")]
        public string LMW5 { get { return this.lMW5; } set { this.lMW5 = value; } }
        [XmlAttribute("LMW6")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LMW6 { get { return this.lMW6; } set { this.lMW6 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LMW7")]
        public string LMW7 { get { return this.lMW7; } set { this.lMW7 = value; } }
        [XmlAttribute("LMW8")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LMW8 { get { return this.lMW8; } set { this.lMW8 = value; } }
        /// <summary>
        /// Last property of the LMW series, index 9.
        /// </summary>
        [XmlAttribute("LMW9")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LMW9 { get { return this.lMW9; } set { this.lMW9 = value; } }
        /// <summary>
        /// Option value kept as text.
        /// </summary>
        [XmlAttribute("LoadConditionOpt")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LoadConditionOpt { get { return this.loadConditionOpt; } set { this.loadConditionOpt = value; } }
        /// <summary>
        /// Carries four attributes: the alias Fuel Cost Model Mid MW, the unit kW, null as the
        /// default value, and the XML name MidPtMW. The order in which these attributes are written
        /// above the property has no effect.
        /// </summary>
        [Alias("Fuel Cost Model Mid MW")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("MidPtMW")]
        [NorritixPowerUnit("kW")]
        public string MidPtMW { get { return this.midPtMW; } set { this.midPtMW = value; } }
        /// <summary>
        /// Button-state text, stored and written back without interpretation.
        /// </summary>
        [XmlAttribute("MvarPercentButton")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string MvarPercentButton { get { return this.mvarPercentButton; } set { this.mvarPercentButton = value; } }
        /// <summary>
        /// Start of Parameter0 to Parameter63, the longest numbered series in the class at
        /// sixty-four entries.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter0")]
        public string Parameter0 { get { return this.parameter0; } set { this.parameter0 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter1")]
        public string Parameter1 { get { return this.parameter1; } set { this.parameter1 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter10")]
        public string Parameter10 { get { return this.parameter10; } set { this.parameter10 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter11")]
        public string Parameter11 { get { return this.parameter11; } set { this.parameter11 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter12")]
        public string Parameter12 { get { return this.parameter12; } set { this.parameter12 = value; } }
        [XmlAttribute("Parameter13")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter13 { get { return this.parameter13; } set { this.parameter13 = value; } }
        [XmlAttribute("Parameter14")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter14 { get { return this.parameter14; } set { this.parameter14 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter15")]
        public string Parameter15 { get { return this.parameter15; } set { this.parameter15 = value; } }
        [XmlAttribute("Parameter16")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter16 { get { return this.parameter16; } set { this.parameter16 = value; } }
        [XmlAttribute("Parameter17")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter17 { get { return this.parameter17; } set { this.parameter17 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter18")]
        public string Parameter18 { get { return this.parameter18; } set { this.parameter18 = value; } }
        [XmlAttribute("Parameter19")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter19 { get { return this.parameter19; } set { this.parameter19 = value; } }
        /// <summary>
        /// Parameter2 comes after Parameter19 because of the string ordering of the declarations.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter2")]
        public string Parameter2 { get { return this.parameter2; } set { this.parameter2 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter20")]
        public string Parameter20 { get { return this.parameter20; } set { this.parameter20 = value; } }
        [XmlAttribute("Parameter21")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter21 { get { return this.parameter21; } set { this.parameter21 = value; } }
        [XmlAttribute("Parameter22")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter22 { get { return this.parameter22; } set { this.parameter22 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter23")]
        public string Parameter23 { get { return this.parameter23; } set { this.parameter23 = value; } }
        [XmlAttribute("Parameter24")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter24 { get { return this.parameter24; } set { this.parameter24 = value; } }
        [XmlAttribute("Parameter25")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter25 { get { return this.parameter25; } set { this.parameter25 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter26")]
        public string Parameter26 { get { return this.parameter26; } set { this.parameter26 = value; } }
        [XmlAttribute("Parameter27")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter27 { get { return this.parameter27; } set { this.parameter27 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter28")]
        public string Parameter28 { get { return this.parameter28; } set { this.parameter28 = value; } }
        [XmlAttribute("Parameter29")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter29 { get { return this.parameter29; } set { this.parameter29 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter3")]
        public string Parameter3 { get { return this.parameter3; } set { this.parameter3 = value; } }
        [XmlAttribute("Parameter30")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter30 { get { return this.parameter30; } set { this.parameter30 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter31")]
        public string Parameter31 { get { return this.parameter31; } set { this.parameter31 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter32")]
        public string Parameter32 { get { return this.parameter32; } set { this.parameter32 = value; } }
        [XmlAttribute("Parameter33")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter33 { get { return this.parameter33; } set { this.parameter33 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter34")]
        public string Parameter34 { get { return this.parameter34; } set { this.parameter34 = value; } }
        [XmlAttribute("Parameter35")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter35 { get { return this.parameter35; } set { this.parameter35 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter36")]
        public string Parameter36 { get { return this.parameter36; } set { this.parameter36 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter37")]
        public string Parameter37 { get { return this.parameter37; } set { this.parameter37 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter38")]
        public string Parameter38 { get { return this.parameter38; } set { this.parameter38 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter39")]
        public string Parameter39 { get { return this.parameter39; } set { this.parameter39 = value; } }
        [XmlAttribute("Parameter4")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter4 { get { return this.parameter4; } set { this.parameter4 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter40")]
        public string Parameter40 { get { return this.parameter40; } set { this.parameter40 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter41")]
        public string Parameter41 { get { return this.parameter41; } set { this.parameter41 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter42")]
        public string Parameter42 { get { return this.parameter42; } set { this.parameter42 = value; } }
        [XmlAttribute("Parameter43")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter43 { get { return this.parameter43; } set { this.parameter43 = value; } }
        [XmlAttribute("Parameter44")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter44 { get { return this.parameter44; } set { this.parameter44 = value; } }
        [XmlAttribute("Parameter45")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter45 { get { return this.parameter45; } set { this.parameter45 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter46")]
        public string Parameter46 { get { return this.parameter46; } set { this.parameter46 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter47")]
        public string Parameter47 { get { return this.parameter47; } set { this.parameter47 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter48")]
        public string Parameter48 { get { return this.parameter48; } set { this.parameter48 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter49")]
        public string Parameter49 { get { return this.parameter49; } set { this.parameter49 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter5")]
        public string Parameter5 { get { return this.parameter5; } set { this.parameter5 = value; } }
        [XmlAttribute("Parameter50")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter50 { get { return this.parameter50; } set { this.parameter50 = value; } }
        [XmlAttribute("Parameter51")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter51 { get { return this.parameter51; } set { this.parameter51 = value; } }
        [XmlAttribute("Parameter52")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter52 { get { return this.parameter52; } set { this.parameter52 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter53")]
        public string Parameter53 { get { return this.parameter53; } set { this.parameter53 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter54")]
        public string Parameter54 { get { return this.parameter54; } set { this.parameter54 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter55")]
        public string Parameter55 { get { return this.parameter55; } set { this.parameter55 = value; } }
        [XmlAttribute("Parameter56")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter56 { get { return this.parameter56; } set { this.parameter56 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter57")]
        public string Parameter57 { get { return this.parameter57; } set { this.parameter57 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter58")]
        public string Parameter58 { get { return this.parameter58; } set { this.parameter58 = value; } }
        [XmlAttribute("Parameter59")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter59 { get { return this.parameter59; } set { this.parameter59 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter6")]
        public string Parameter6 { get { return this.parameter6; } set { this.parameter6 = value; } }
        /// <summary>
        /// Parameter60 to Parameter63 exist only in this series. UDMPSSParameter and ExcParameter
        /// end at 59.
        /// </summary>
        [XmlAttribute("Parameter60")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter60 { get { return this.parameter60; } set { this.parameter60 = value; } }
        [XmlAttribute("Parameter61")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter61 { get { return this.parameter61; } set { this.parameter61 = value; } }
        [XmlAttribute("Parameter62")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter62 { get { return this.parameter62; } set { this.parameter62 = value; } }
        /// <summary>
        /// Parameter63 is the highest index. Adding Parameter64 needs a new field, a new property
        /// and a new XmlAttribute name.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter63")]
        public string Parameter63 { get { return this.parameter63; } set { this.parameter63 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter7")]
        public string Parameter7 { get { return this.parameter7; } set { this.parameter7 = value; } }
        [XmlAttribute("Parameter8")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Parameter8 { get { return this.parameter8; } set { this.parameter8 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Parameter9")]
        public string Parameter9 { get { return this.parameter9; } set { this.parameter9 = value; } }
        /// <summary>
        /// PeakMvar and PeakMW are plain text with no unit tags.
        /// </summary>
        [XmlAttribute("PeakMvar")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string PeakMvar { get { return this.peakMvar; } set { this.peakMvar = value; } }
        [XmlAttribute("PeakMW")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string PeakMW { get { return this.peakMW; } set { this.peakMW = value; } }
        /// <summary>
        /// The only property in the class tagged with NorritixNumericalUnit. Its XML attribute name
        /// is the two-letter PG.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [NorritixNumericalUnit("")]
        [XmlAttribute("PG")]
        public string PG { get { return this.pG; } set { this.pG = value; } }
        /// <summary>
        /// Plot flags such as this one and PlotDecrementCurve, PlotI2t and PlotShortTime are stored
        /// as strings, not bools.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("PlotACDecrementCurve")]
        public string PlotACDecrementCurve { get { return this.plotACDecrementCurve; } set { this.plotACDecrementCurve = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("PlotDecrementCurve")]
        public string PlotDecrementCurve { get { return this.plotDecrementCurve; } set { this.plotDecrementCurve = value; } }
        [XmlAttribute("PlotI2t")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string PlotI2t { get { return this.plotI2t; } set { this.plotI2t = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("PlotShortTime")]
        public string PlotShortTime { get { return this.plotShortTime; } set { this.plotShortTime = value; } }
        /// <summary>
        /// Tagged with the unit kW. It is separate from MinMW, which carries the same unit but a
        /// fuel-cost alias.
        /// </summary>
        [NorritixPowerUnit("kW")]
        [XmlAttribute("Pmin")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Pmin { get { return this.pmin; } set { this.pmin = value; } }
        /// <summary>
        /// Carries the alias Fuel Cost Profile. The XML name is just Profile, which is unrelated to
        /// ProfileSector, declared later.
        /// </summary>
        [XmlAttribute("Profile")]
        [Alias("Fuel Cost Profile")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Profile { get { return this.profile; } set { this.profile = value; } }
        /// <summary>
        /// Qa maps to the attribute Qa. Qc and Qd follow with no Qb.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Qa")]
        public string Qa { get { return this.qa; } set { this.qa = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Qc")]
        public string Qc { get { return this.qc; } set { this.qc = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Qd")]
        public string Qd { get { return this.qd; } set { this.qd = value; } }
        /// <summary>
        /// Button-state text kept as is.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("RadioButtons")]
        public string RadioButtons { get { return this.radioButtons; } set { this.radioButtons = value; } }
        /// <summary>
        /// Carries the alias SC. Generator Type, with a period and spaces that XML names do not
        /// allow. The XML name is therefore ScGenType.
        /// </summary>
        [XmlAttribute("ScGenType")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("SC. Generator Type")]
        public string ScGenType { get { return this.scGenType; } set { this.scGenType = value; } }
        /// <summary>
        /// File-name text for the governor. SelectedUDMFileNamePSS and SelectedUDMFileNameExc,
        /// declared elsewhere, are the other two, and each maps to its own attribute.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("SelectedUDMFileNameGov")]
        public string SelectedUDMFileNameGov { get { return this.selectedUDMFileNameGov; } set { this.selectedUDMFileNameGov = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("SelectedUDMFileNamePSS")]
        public string SelectedUDMFileNamePSS { get { return this.selectedUDMFileNamePSS; } set { this.selectedUDMFileNamePSS = value; } }
        /// <summary>
        /// StatorCurveID and StatorCurve, declared later, are separate attributes.
        /// </summary>
        [XmlAttribute("StatorCurveID")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string StatorCurveID { get { return this.statorCurveID; } set { this.statorCurveID = value; } }
        /// <summary>
        /// Factor stored as text, with no unit tag.
        /// </summary>
        [XmlAttribute("ThermalCapKFactor")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ThermalCapKFactor { get { return this.thermalCapKFactor; } set { this.thermalCapKFactor = value; } }
        /// <summary>
        /// ID for the UDM PSS settings. The XML name is the uppercase UDMPSSID.
        /// </summary>
        [XmlAttribute("UDMPSSID")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSID { get { return this.uDMPSSID; } set { this.uDMPSSID = value; } }
        /// <summary>
        /// Start of UDMPSSParameter0 to UDMPSSParameter59, sixty entries in string order.
        /// </summary>
        [XmlAttribute("UDMPSSParameter0")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter0 { get { return this.uDMPSSParameter0; } set { this.uDMPSSParameter0 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter1")]
        public string UDMPSSParameter1 { get { return this.uDMPSSParameter1; } set { this.uDMPSSParameter1 = value; } }
        [XmlAttribute("UDMPSSParameter10")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter10 { get { return this.uDMPSSParameter10; } set { this.uDMPSSParameter10 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter11")]
        public string UDMPSSParameter11 { get { return this.uDMPSSParameter11; } set { this.uDMPSSParameter11 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter12")]
        public string UDMPSSParameter12 { get { return this.uDMPSSParameter12; } set { this.uDMPSSParameter12 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter13")]
        public string UDMPSSParameter13 { get { return this.uDMPSSParameter13; } set { this.uDMPSSParameter13 = value; } }
        [XmlAttribute("UDMPSSParameter14")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter14 { get { return this.uDMPSSParameter14; } set { this.uDMPSSParameter14 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter15")]
        public string UDMPSSParameter15 { get { return this.uDMPSSParameter15; } set { this.uDMPSSParameter15 = value; } }
        [XmlAttribute("UDMPSSParameter16")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter16 { get { return this.uDMPSSParameter16; } set { this.uDMPSSParameter16 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter17")]
        public string UDMPSSParameter17 { get { return this.uDMPSSParameter17; } set { this.uDMPSSParameter17 = value; } }
        [XmlAttribute("UDMPSSParameter18")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter18 { get { return this.uDMPSSParameter18; } set { this.uDMPSSParameter18 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter19")]
        public string UDMPSSParameter19 { get { return this.uDMPSSParameter19; } set { this.uDMPSSParameter19 = value; } }
        /// <summary>
        /// UDMPSSParameter2 comes after UDMPSSParameter19 in this listing.
        /// </summary>
        [XmlAttribute("UDMPSSParameter2")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter2 { get { return this.uDMPSSParameter2; } set { this.uDMPSSParameter2 = value; } }
        [XmlAttribute("UDMPSSParameter20")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter20 { get { return this.uDMPSSParameter20; } set { this.uDMPSSParameter20 = value; } }
        [XmlAttribute("UDMPSSParameter21")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter21 { get { return this.uDMPSSParameter21; } set { this.uDMPSSParameter21 = value; } }
        [XmlAttribute("UDMPSSParameter22")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter22 { get { return this.uDMPSSParameter22; } set { this.uDMPSSParameter22 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter23")]
        public string UDMPSSParameter23 { get { return this.uDMPSSParameter23; } set { this.uDMPSSParameter23 = value; } }
        [XmlAttribute("UDMPSSParameter24")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter24 { get { return this.uDMPSSParameter24; } set { this.uDMPSSParameter24 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter25")]
        public string UDMPSSParameter25 { get { return this.uDMPSSParameter25; } set { this.uDMPSSParameter25 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter26")]
        public string UDMPSSParameter26 { get { return this.uDMPSSParameter26; } set { this.uDMPSSParameter26 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter27")]
        public string UDMPSSParameter27 { get { return this.uDMPSSParameter27; } set { this.uDMPSSParameter27 = value; } }
        [XmlAttribute("UDMPSSParameter28")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter28 { get { return this.uDMPSSParameter28; } set { this.uDMPSSParameter28 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter29")]
        public string UDMPSSParameter29 { get { return this.uDMPSSParameter29; } set { this.uDMPSSParameter29 = value; } }
        [XmlAttribute("UDMPSSParameter3")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter3 { get { return this.uDMPSSParameter3; } set { this.uDMPSSParameter3 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter30")]
        public string UDMPSSParameter30 { get { return this.uDMPSSParameter30; } set { this.uDMPSSParameter30 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter31")]
        public string UDMPSSParameter31 { get { return this.uDMPSSParameter31; } set { this.uDMPSSParameter31 = value; } }
        [XmlAttribute("UDMPSSParameter32")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter32 { get { return this.uDMPSSParameter32; } set { this.uDMPSSParameter32 = value; } }
        [XmlAttribute("UDMPSSParameter33")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter33 { get { return this.uDMPSSParameter33; } set { this.uDMPSSParameter33 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter34")]
        public string UDMPSSParameter34 { get { return this.uDMPSSParameter34; } set { this.uDMPSSParameter34 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter35")]
        public string UDMPSSParameter35 { get { return this.uDMPSSParameter35; } set { this.uDMPSSParameter35 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter36")]
        public string UDMPSSParameter36 { get { return this.uDMPSSParameter36; } set { this.uDMPSSParameter36 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter37")]
        public string UDMPSSParameter37 { get { return this.uDMPSSParameter37; } set { this.uDMPSSParameter37 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter38")]
        public string UDMPSSParameter38 { get { return this.uDMPSSParameter38; } set { this.uDMPSSParameter38 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter39")]
        public string UDMPSSParameter39 { get { return this.uDMPSSParameter39; } set { this.uDMPSSParameter39 = value; } }
        [XmlAttribute("UDMPSSParameter4")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter4 { get { return this.uDMPSSParameter4; } set { this.uDMPSSParameter4 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter40")]
        public string UDMPSSParameter40 { get { return this.uDMPSSParameter40; } set { this.uDMPSSParameter40 = value; } }
        [XmlAttribute("UDMPSSParameter41")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter41 { get { return this.uDMPSSParameter41; } set { this.uDMPSSParameter41 = value; } }
        [XmlAttribute("UDMPSSParameter42")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter42 { get { return this.uDMPSSParameter42; } set { this.uDMPSSParameter42 = value; } }
        [XmlAttribute("UDMPSSParameter43")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter43 { get { return this.uDMPSSParameter43; } set { this.uDMPSSParameter43 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter44")]
        public string UDMPSSParameter44 { get { return this.uDMPSSParameter44; } set { this.uDMPSSParameter44 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter45")]
        public string UDMPSSParameter45 { get { return this.uDMPSSParameter45; } set { this.uDMPSSParameter45 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter46")]
        public string UDMPSSParameter46 { get { return this.uDMPSSParameter46; } set { this.uDMPSSParameter46 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter47")]
        public string UDMPSSParameter47 { get { return this.uDMPSSParameter47; } set { this.uDMPSSParameter47 = value; } }
        [XmlAttribute("UDMPSSParameter48")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter48 { get { return this.uDMPSSParameter48; } set { this.uDMPSSParameter48 = value; } }
        [XmlAttribute("UDMPSSParameter49")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter49 { get { return this.uDMPSSParameter49; } set { this.uDMPSSParameter49 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter5")]
        public string UDMPSSParameter5 { get { return this.uDMPSSParameter5; } set { this.uDMPSSParameter5 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter50")]
        public string UDMPSSParameter50 { get { return this.uDMPSSParameter50; } set { this.uDMPSSParameter50 = value; } }
        [XmlAttribute("UDMPSSParameter51")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter51 { get { return this.uDMPSSParameter51; } set { this.uDMPSSParameter51 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter52")]
        public string UDMPSSParameter52 { get { return this.uDMPSSParameter52; } set { this.uDMPSSParameter52 = value; } }
        [XmlAttribute("UDMPSSParameter53")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter53 { get { return this.uDMPSSParameter53; } set { this.uDMPSSParameter53 = value; } }
        [XmlAttribute("UDMPSSParameter54")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter54 { get { return this.uDMPSSParameter54; } set { this.uDMPSSParameter54 = value; } }
        [XmlAttribute("UDMPSSParameter55")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter55 { get { return this.uDMPSSParameter55; } set { this.uDMPSSParameter55 = value; } }
        [XmlAttribute("UDMPSSParameter56")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter56 { get { return this.uDMPSSParameter56; } set { this.uDMPSSParameter56 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter57")]
        public string UDMPSSParameter57 { get { return this.uDMPSSParameter57; } set { this.uDMPSSParameter57 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter58")]
        public string UDMPSSParameter58 { get { return this.uDMPSSParameter58; } set { this.uDMPSSParameter58 = value; } }
        /// <summary>
        /// UDMPSSParameter59 is the highest index in this series. Parameter goes up to 63.
        /// </summary>
        [XmlAttribute("UDMPSSParameter59")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter59 { get { return this.uDMPSSParameter59; } set { this.uDMPSSParameter59 = value; } }
        [XmlAttribute("UDMPSSParameter6")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter6 { get { return this.uDMPSSParameter6; } set { this.uDMPSSParameter6 = value; } }
        [XmlAttribute("UDMPSSParameter7")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UDMPSSParameter7 { get { return this.uDMPSSParameter7; } set { this.uDMPSSParameter7 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter8")]
        public string UDMPSSParameter8 { get { return this.uDMPSSParameter8; } set { this.uDMPSSParameter8 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UDMPSSParameter9")]
        public string UDMPSSParameter9 { get { return this.uDMPSSParameter9; } set { this.uDMPSSParameter9 = value; } }
        /// <summary>
        /// The XML attribute name is lowercase udmPSSType, while the property is UdmPSSType.
        /// Because XML names are case-sensitive, XML must use the lowercase spelling for the value
        /// to be read.
        /// </summary>
        [XmlAttribute("udmPSSType")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UdmPSSType { get { return this.udmPSSType; } set { this.udmPSSType = value; } }
        /// <summary>
        /// Flag text controlling operating limits. No logic here reads it.
        /// </summary>
        [XmlAttribute("UseOperatingLimits")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string UseOperatingLimits { get { return this.useOperatingLimits; } set { this.useOperatingLimits = value; } }
        /// <summary>
        /// Text value, stored as given.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UserDefinedFieldCurrent")]
        public string UserDefinedFieldCurrent { get { return this.userDefinedFieldCurrent; } set { this.userDefinedFieldCurrent = value; } }
        /// <summary>
        /// Carries the alias Xd', with one apostrophe. XML uses XdPrime.
        /// </summary>
        [XmlAttribute("XdPrime")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("Xd'")]
        public string XdPrime { get { return this.xdPrime; } set { this.xdPrime = value; } }
        /// <summary>
        /// Carries the alias Xq''. It is declared here, well away from Xq and XqPrime, which has no
        /// effect on the XML.
        /// </summary>
        [Alias("Xq''")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("XqDoublePrime")]
        public string XqDoublePrime { get { return this.xqDoublePrime; } set { this.xqDoublePrime = value; } }
        /// <summary>
        /// Tolerance text with no unit tag.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("XTolerance")]
        public string XTolerance { get { return this.xTolerance; } set { this.xTolerance = value; } }
        /// <summary>
        /// Tagged with the voltage unit kV. It is separate from UDBasekV, which carries the same
        /// tag.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("BasekV")]
        [NorritixVoltageUnit("kV")]
        public string BasekV { get { return this.basekV; } set { this.basekV = value; } }
        /// <summary>
        /// C1 to C3 complete the set that starts with C0, declared near the top of the properties.
        /// </summary>
        [XmlAttribute("C1")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string C1 { get { return this.c1; } set { this.c1 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("C2")]
        public string C2 { get { return this.c2; } set { this.c2 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("C3")]
        public string C3 { get { return this.c3; } set { this.c3 = value; } }
        /// <summary>
        /// Carries the alias % Efficency. The XML name keeps the Efficency spelling, so XML written
        /// with Efficiency would not map.
        /// </summary>
        [XmlAttribute("Efficency")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("% Efficency")]
        public string Efficency { get { return this.efficency; } set { this.efficency = value; } }
        /// <summary>
        /// Operating-point values OpMvar, OpMW, OpVAng and OpVMag, all as text with no unit tags.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("OpMvar")]
        public string OpMvar { get { return this.opMvar; } set { this.opMvar = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("OpMW")]
        public string OpMW { get { return this.opMW; } set { this.opMW = value; } }
        [XmlAttribute("OpVAng")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string OpVAng { get { return this.opVAng; } set { this.opVAng = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("OpVMag")]
        public string OpVMag { get { return this.opVMag; } set { this.opVMag = value; } }
        /// <summary>
        /// Carries the alias % Power Factor. A stored value such as "85" stays "85", because no
        /// conversion to a fraction happens here.
        /// </summary>
        [XmlAttribute("PowerFactor")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("% Power Factor")]
        public string PowerFactor { get { return this.powerFactor; } set { this.powerFactor = value; } }
        /// <summary>
        /// Exciter control bus ID, separate from CtrlBusIDGov.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("CtrlBusIDExc")]
        public string CtrlBusIDExc { get { return this.ctrlBusIDExc; } set { this.ctrlBusIDExc = value; } }
        [XmlAttribute("ExciterID")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExciterID { get { return this.exciterID; } set { this.exciterID = value; } }
        /// <summary>
        /// Carries the alias Exciter Type, with a space. XML uses ExciterType.
        /// </summary>
        [XmlAttribute("ExciterType")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("Exciter Type")]
        public string ExciterType { get { return this.exciterType; } set { this.exciterType = value; } }
        /// <summary>
        /// Start of ExcParameter0 to ExcParameter59, in the same string ordering as the other
        /// numbered series.
        /// </summary>
        [XmlAttribute("ExcParameter0")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter0 { get { return this.excParameter0; } set { this.excParameter0 = value; } }
        [XmlAttribute("ExcParameter1")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter1 { get { return this.excParameter1; } set { this.excParameter1 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter10")]
        public string ExcParameter10 { get { return this.excParameter10; } set { this.excParameter10 = value; } }
        [XmlAttribute("ExcParameter11")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter11 { get { return this.excParameter11; } set { this.excParameter11 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter12")]
        public string ExcParameter12 { get { return this.excParameter12; } set { this.excParameter12 = value; } }
        [XmlAttribute("ExcParameter13")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter13 { get { return this.excParameter13; } set { this.excParameter13 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter14")]
        public string ExcParameter14 { get { return this.excParameter14; } set { this.excParameter14 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter15")]
        public string ExcParameter15 { get { return this.excParameter15; } set { this.excParameter15 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter16")]
        public string ExcParameter16 { get { return this.excParameter16; } set { this.excParameter16 = value; } }
        [XmlAttribute("ExcParameter17")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter17 { get { return this.excParameter17; } set { this.excParameter17 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter18")]
        public string ExcParameter18 { get { return this.excParameter18; } set { this.excParameter18 = value; } }
        [XmlAttribute("ExcParameter19")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter19 { get { return this.excParameter19; } set { this.excParameter19 = value; } }
        /// <summary>
        /// ExcParameter2 comes after ExcParameter19.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter2")]
        public string ExcParameter2 { get { return this.excParameter2; } set { this.excParameter2 = value; } }
        [XmlAttribute("ExcParameter20")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter20 { get { return this.excParameter20; } set { this.excParameter20 = value; } }
        [XmlAttribute("ExcParameter21")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter21 { get { return this.excParameter21; } set { this.excParameter21 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter22")]
        public string ExcParameter22 { get { return this.excParameter22; } set { this.excParameter22 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter23")]
        public string ExcParameter23 { get { return this.excParameter23; } set { this.excParameter23 = value; } }
        [XmlAttribute("ExcParameter24")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter24 { get { return this.excParameter24; } set { this.excParameter24 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter25")]
        public string ExcParameter25 { get { return this.excParameter25; } set { this.excParameter25 = value; } }
        [XmlAttribute("ExcParameter26")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter26 { get { return this.excParameter26; } set { this.excParameter26 = value; } }
        [XmlAttribute("ExcParameter27")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter27 { get { return this.excParameter27; } set { this.excParameter27 = value; } }
        [XmlAttribute("ExcParameter28")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter28 { get { return this.excParameter28; } set { this.excParameter28 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter29")]
        public string ExcParameter29 { get { return this.excParameter29; } set { this.excParameter29 = value; } }
        [XmlAttribute("ExcParameter3")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter3 { get { return this.excParameter3; } set { this.excParameter3 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter30")]
        public string ExcParameter30 { get { return this.excParameter30; } set { this.excParameter30 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter31")]
        public string ExcParameter31 { get { return this.excParameter31; } set { this.excParameter31 = value; } }
        [XmlAttribute("ExcParameter32")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter32 { get { return this.excParameter32; } set { this.excParameter32 = value; } }
        [XmlAttribute("ExcParameter33")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter33 { get { return this.excParameter33; } set { this.excParameter33 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter34")]
        public string ExcParameter34 { get { return this.excParameter34; } set { this.excParameter34 = value; } }
        [XmlAttribute("ExcParameter35")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter35 { get { return this.excParameter35; } set { this.excParameter35 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter36")]
        public string ExcParameter36 { get { return this.excParameter36; } set { this.excParameter36 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter37")]
        public string ExcParameter37 { get { return this.excParameter37; } set { this.excParameter37 = value; } }
        [XmlAttribute("ExcParameter38")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter38 { get { return this.excParameter38; } set { this.excParameter38 = value; } }
        [XmlAttribute("ExcParameter39")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter39 { get { return this.excParameter39; } set { this.excParameter39 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter4")]
        public string ExcParameter4 { get { return this.excParameter4; } set { this.excParameter4 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter40")]
        public string ExcParameter40 { get { return this.excParameter40; } set { this.excParameter40 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter41")]
        public string ExcParameter41 { get { return this.excParameter41; } set { this.excParameter41 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter42")]
        public string ExcParameter42 { get { return this.excParameter42; } set { this.excParameter42 = value; } }
        [XmlAttribute("ExcParameter43")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter43 { get { return this.excParameter43; } set { this.excParameter43 = value; } }
        [XmlAttribute("ExcParameter44")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter44 { get { return this.excParameter44; } set { this.excParameter44 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter45")]
        public string ExcParameter45 { get { return this.excParameter45; } set { this.excParameter45 = value; } }
        [XmlAttribute("ExcParameter46")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter46 { get { return this.excParameter46; } set { this.excParameter46 = value; } }
        [XmlAttribute("ExcParameter47")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter47 { get { return this.excParameter47; } set { this.excParameter47 = value; } }
        [XmlAttribute("ExcParameter48")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter48 { get { return this.excParameter48; } set { this.excParameter48 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter49")]
        public string ExcParameter49 { get { return this.excParameter49; } set { this.excParameter49 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter5")]
        public string ExcParameter5 { get { return this.excParameter5; } set { this.excParameter5 = value; } }
        [XmlAttribute("ExcParameter50")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter50 { get { return this.excParameter50; } set { this.excParameter50 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter51")]
        public string ExcParameter51 { get { return this.excParameter51; } set { this.excParameter51 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter52")]
        public string ExcParameter52 { get { return this.excParameter52; } set { this.excParameter52 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter53")]
        public string ExcParameter53 { get { return this.excParameter53; } set { this.excParameter53 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter54")]
        public string ExcParameter54 { get { return this.excParameter54; } set { this.excParameter54 = value; } }
        [XmlAttribute("ExcParameter55")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter55 { get { return this.excParameter55; } set { this.excParameter55 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter56")]
        public string ExcParameter56 { get { return this.excParameter56; } set { this.excParameter56 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter57")]
        public string ExcParameter57 { get { return this.excParameter57; } set { this.excParameter57 = value; } }
        [XmlAttribute("ExcParameter58")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter58 { get { return this.excParameter58; } set { this.excParameter58 = value; } }
        /// <summary>
        /// ExcParameter59 is the top index of the exciter series.
        /// </summary>
        [XmlAttribute("ExcParameter59")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter59 { get { return this.excParameter59; } set { this.excParameter59 = value; } }
        [XmlAttribute("ExcParameter6")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter6 { get { return this.excParameter6; } set { this.excParameter6 = value; } }
        [XmlAttribute("ExcParameter7")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter7 { get { return this.excParameter7; } set { this.excParameter7 = value; } }
        [XmlAttribute("ExcParameter8")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ExcParameter8 { get { return this.excParameter8; } set { this.excParameter8 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExcParameter9")]
        public string ExcParameter9 { get { return this.excParameter9; } set { this.excParameter9 = value; } }
        /// <summary>
        /// Attribute named Sbreak, used as it stands.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Sbreak")]
        public string Sbreak { get { return this.sbreak; } set { this.sbreak = value; } }
        /// <summary>
        /// Carries the alias SC. IEC Exciter Type. The XML name is ScExciterType, which is separate
        /// from IecExcitationType and GostScExciterType.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("SC. IEC Exciter Type")]
        [XmlAttribute("ScExciterType")]
        public string ScExciterType { get { return this.scExciterType; } set { this.scExciterType = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("SelectedUDMFileNameExc")]
        public string SelectedUDMFileNameExc { get { return this.selectedUDMFileNameExc; } set { this.selectedUDMFileNameExc = value; } }
        /// <summary>
        /// X1 maps to the attribute X1. It is separate from the X2 and X0 attributes declared
        /// earlier.
        /// </summary>
        [XmlAttribute("X1")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string X1 { get { return this.x1; } set { this.x1 = value; } }
        /// <summary>
        /// Xdu and Xqu are plain attributes named as they stand.
        /// </summary>
        [XmlAttribute("Xdu")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Xdu { get { return this.xdu; } set { this.xdu = value; } }
        [XmlAttribute("Xqu")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Xqu { get { return this.xqu; } set { this.xqu = value; } }
        /// <summary>
        /// Carries the alias Fuel Weight, while the XML name is just Weight.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("Fuel Weight")]
        [XmlAttribute("Weight")]
        public string Weight { get { return this.weight; } set { this.weight = value; } }
        /// <summary>
        /// Label text for the cold thermal curve. HotThermalCurveLabel is declared a few properties
        /// below.
        /// </summary>
        [XmlAttribute("ColdThermalCurveLabel")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ColdThermalCurveLabel { get { return this.coldThermalCurveLabel; } set { this.coldThermalCurveLabel = value; } }
        /// <summary>
        /// Start of the C-suffixed current points. They are listed in string order, from Current10C
        /// to Current19C, then Current1C.
        /// </summary>
        [XmlAttribute("Current10C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current10C { get { return this.current10C; } set { this.current10C = value; } }
        [XmlAttribute("Current11C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current11C { get { return this.current11C; } set { this.current11C = value; } }
        [XmlAttribute("Current12C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current12C { get { return this.current12C; } set { this.current12C = value; } }
        [XmlAttribute("Current13C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current13C { get { return this.current13C; } set { this.current13C = value; } }
        [XmlAttribute("Current14C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current14C { get { return this.current14C; } set { this.current14C = value; } }
        [XmlAttribute("Current15C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current15C { get { return this.current15C; } set { this.current15C = value; } }
        [XmlAttribute("Current16C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current16C { get { return this.current16C; } set { this.current16C = value; } }
        [XmlAttribute("Current17C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current17C { get { return this.current17C; } set { this.current17C = value; } }
        [XmlAttribute("Current18C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current18C { get { return this.current18C; } set { this.current18C = value; } }
        [XmlAttribute("Current19C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current19C { get { return this.current19C; } set { this.current19C = value; } }
        [XmlAttribute("Current1C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current1C { get { return this.current1C; } set { this.current1C = value; } }
        /// <summary>
        /// Current20 has no C suffix yet is listed among the C properties. Its XML name is
        /// Current20, which differs from Current20C.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current20")]
        public string Current20 { get { return this.current20; } set { this.current20 = value; } }
        /// <summary>
        /// Current20C is the last index of the C-suffixed current series.
        /// </summary>
        [XmlAttribute("Current20C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current20C { get { return this.current20C; } set { this.current20C = value; } }
        [XmlAttribute("Current2C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current2C { get { return this.current2C; } set { this.current2C = value; } }
        [XmlAttribute("Current3C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current3C { get { return this.current3C; } set { this.current3C = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current4C")]
        public string Current4C { get { return this.current4C; } set { this.current4C = value; } }
        [XmlAttribute("Current5C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current5C { get { return this.current5C; } set { this.current5C = value; } }
        [XmlAttribute("Current6C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current6C { get { return this.current6C; } set { this.current6C = value; } }
        [XmlAttribute("Current7C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current7C { get { return this.current7C; } set { this.current7C = value; } }
        [XmlAttribute("Current8C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current8C { get { return this.current8C; } set { this.current8C = value; } }
        [XmlAttribute("Current9C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current9C { get { return this.current9C; } set { this.current9C = value; } }
        /// <summary>
        /// Unit text for the current values. It is stored as given, and no conversion is applied to
        /// the current points here.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("CurrentUnit")]
        public string CurrentUnit { get { return this.currentUnit; } set { this.currentUnit = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("HotThermalCurveLabel")]
        public string HotThermalCurveLabel { get { return this.hotThermalCurveLabel; } set { this.hotThermalCurveLabel = value; } }
        /// <summary>
        /// Curve text, separate from StatorCurveID.
        /// </summary>
        [XmlAttribute("StatorCurve")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string StatorCurve { get { return this.statorCurve; } set { this.statorCurve = value; } }
        /// <summary>
        /// Start of the C-suffixed time points, Time1C to Time20C, which pair by number with the
        /// C-suffixed currents.
        /// </summary>
        [XmlAttribute("Time10C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time10C { get { return this.time10C; } set { this.time10C = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time11C")]
        public string Time11C { get { return this.time11C; } set { this.time11C = value; } }
        [XmlAttribute("Time12C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time12C { get { return this.time12C; } set { this.time12C = value; } }
        [XmlAttribute("Time13C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time13C { get { return this.time13C; } set { this.time13C = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time14C")]
        public string Time14C { get { return this.time14C; } set { this.time14C = value; } }
        [XmlAttribute("Time15C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time15C { get { return this.time15C; } set { this.time15C = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time16C")]
        public string Time16C { get { return this.time16C; } set { this.time16C = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time17C")]
        public string Time17C { get { return this.time17C; } set { this.time17C = value; } }
        [XmlAttribute("Time18C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time18C { get { return this.time18C; } set { this.time18C = value; } }
        [XmlAttribute("Time19C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time19C { get { return this.time19C; } set { this.time19C = value; } }
        [XmlAttribute("Time1C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time1C { get { return this.time1C; } set { this.time1C = value; } }
        /// <summary>
        /// Time20, without the suffix, is placed here among the C times, just as Current20 is
        /// placed among the C currents.
        /// </summary>
        [XmlAttribute("Time20")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time20 { get { return this.time20; } set { this.time20 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time20C")]
        public string Time20C { get { return this.time20C; } set { this.time20C = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time2C")]
        public string Time2C { get { return this.time2C; } set { this.time2C = value; } }
        [XmlAttribute("Time3C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time3C { get { return this.time3C; } set { this.time3C = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time4C")]
        public string Time4C { get { return this.time4C; } set { this.time4C = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time5C")]
        public string Time5C { get { return this.time5C; } set { this.time5C = value; } }
        [XmlAttribute("Time6C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time6C { get { return this.time6C; } set { this.time6C = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time7C")]
        public string Time7C { get { return this.time7C; } set { this.time7C = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time8C")]
        public string Time8C { get { return this.time8C; } set { this.time8C = value; } }
        [XmlAttribute("Time9C")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time9C { get { return this.time9C; } set { this.time9C = value; } }
        /// <summary>
        /// Coupler and load shaft values follow: CouplerRpm, CouplerWR2, D1, D2, K1, K2, LoadRpm
        /// and LoadWR2.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("CouplerRpm")]
        public string CouplerRpm { get { return this.couplerRpm; } set { this.couplerRpm = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("CouplerWR2")]
        public string CouplerWR2 { get { return this.couplerWR2; } set { this.couplerWR2 = value; } }
        /// <summary>
        /// D1 and D2 are plain two-character attributes.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("D1")]
        public string D1 { get { return this.d1; } set { this.d1 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("D2")]
        public string D2 { get { return this.d2; } set { this.d2 = value; } }
        /// <summary>
        /// K1 and K2 are distinct from the single-letter attribute K declared earlier.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("K1")]
        public string K1 { get { return this.k1; } set { this.k1 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("K2")]
        public string K2 { get { return this.k2; } set { this.k2 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LoadRpm")]
        public string LoadRpm { get { return this.loadRpm; } set { this.loadRpm = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LoadWR2")]
        public string LoadWR2 { get { return this.loadWR2; } set { this.loadWR2 = value; } }
        /// <summary>
        /// Flag text, not a bool.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("TorsionEffect")]
        public string TorsionEffect { get { return this.torsionEffect; } set { this.torsionEffect = value; } }
        /// <summary>
        /// Start of the unsuffixed current points Current1 to Current19. Current20, declared
        /// earlier, completes the series.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current1")]
        public string Current1 { get { return this.current1; } set { this.current1 = value; } }
        [XmlAttribute("Current10")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current10 { get { return this.current10; } set { this.current10 = value; } }
        [XmlAttribute("Current11")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current11 { get { return this.current11; } set { this.current11 = value; } }
        [XmlAttribute("Current12")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current12 { get { return this.current12; } set { this.current12 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current13")]
        public string Current13 { get { return this.current13; } set { this.current13 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current14")]
        public string Current14 { get { return this.current14; } set { this.current14 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current15")]
        public string Current15 { get { return this.current15; } set { this.current15 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current16")]
        public string Current16 { get { return this.current16; } set { this.current16 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current17")]
        public string Current17 { get { return this.current17; } set { this.current17 = value; } }
        [XmlAttribute("Current18")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current18 { get { return this.current18; } set { this.current18 = value; } }
        [XmlAttribute("Current19")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current19 { get { return this.current19; } set { this.current19 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current2")]
        public string Current2 { get { return this.current2; } set { this.current2 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current3")]
        public string Current3 { get { return this.current3; } set { this.current3 = value; } }
        [XmlAttribute("Current4")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current4 { get { return this.current4; } set { this.current4 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current5")]
        public string Current5 { get { return this.current5; } set { this.current5 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current6")]
        public string Current6 { get { return this.current6; } set { this.current6 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current7")]
        public string Current7 { get { return this.current7; } set { this.current7 = value; } }
        [XmlAttribute("Current8")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Current8 { get { return this.current8; } set { this.current8 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Current9")]
        public string Current9 { get { return this.current9; } set { this.current9 = value; } }
        /// <summary>
        /// Start of the unsuffixed time points Time1 to Time19, paired by number with Current1 to
        /// Current19.
        /// </summary>
        [XmlAttribute("Time1")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time1 { get { return this.time1; } set { this.time1 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time10")]
        public string Time10 { get { return this.time10; } set { this.time10 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time11")]
        public string Time11 { get { return this.time11; } set { this.time11 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time12")]
        public string Time12 { get { return this.time12; } set { this.time12 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time13")]
        public string Time13 { get { return this.time13; } set { this.time13 = value; } }
        [XmlAttribute("Time14")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time14 { get { return this.time14; } set { this.time14 = value; } }
        [XmlAttribute("Time15")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time15 { get { return this.time15; } set { this.time15 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time16")]
        public string Time16 { get { return this.time16; } set { this.time16 = value; } }
        [XmlAttribute("Time17")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time17 { get { return this.time17; } set { this.time17 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time18")]
        public string Time18 { get { return this.time18; } set { this.time18 = value; } }
        [XmlAttribute("Time19")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time19 { get { return this.time19; } set { this.time19 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time2")]
        public string Time2 { get { return this.time2; } set { this.time2 = value; } }
        [XmlAttribute("Time3")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time3 { get { return this.time3; } set { this.time3 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time4")]
        public string Time4 { get { return this.time4; } set { this.time4 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time5")]
        public string Time5 { get { return this.time5; } set { this.time5 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time6")]
        public string Time6 { get { return this.time6; } set { this.time6 = value; } }
        [XmlAttribute("Time7")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time7 { get { return this.time7; } set { this.time7 = value; } }
        [XmlAttribute("Time8")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Time8 { get { return this.time8; } set { this.time8 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Time9")]
        public string Time9 { get { return this.time9; } set { this.time9 = value; } }
        /// <summary>
        /// Carries the alias Fuel Curve Type. Its XML name is CurveType.
        /// </summary>
        [Alias("Fuel Curve Type")]
        [XmlAttribute("CurveType")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string CurveType { get { return this.curveType; } set { this.curveType = value; } }
        /// <summary>
        /// Grounding symbol text. PDEGndSymbol is a separate attribute.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("GrdSymbol")]
        public string GrdSymbol { get { return this.grdSymbol; } set { this.grdSymbol = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LastPrimGroundingRX")]
        public string LastPrimGroundingRX { get { return this.lastPrimGroundingRX; } set { this.lastPrimGroundingRX = value; } }
        [XmlAttribute("PDEGndSymbol")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string PDEGndSymbol { get { return this.pDEGndSymbol; } set { this.pDEGndSymbol = value; } }
        /// <summary>
        /// PrimEarthingType and PrimGroundingType, declared later, are different attributes. Only
        /// the latter carries an alias.
        /// </summary>
        [XmlAttribute("PrimEarthingType")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string PrimEarthingType { get { return this.primEarthingType; } set { this.primEarthingType = value; } }
        /// <summary>
        /// PrimGroundingAmpers1 is here, while PrimGroundingAmpers2 is declared after
        /// PrimGroundingType.
        /// </summary>
        [XmlAttribute("PrimGroundingAmpers1")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string PrimGroundingAmpers1 { get { return this.primGroundingAmpers1; } set { this.primGroundingAmpers1 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("PrimGroundingKV1")]
        public string PrimGroundingKV1 { get { return this.primGroundingKV1; } set { this.primGroundingKV1 = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("PrimGroundingKV2")]
        public string PrimGroundingKV2 { get { return this.primGroundingKV2; } set { this.primGroundingKV2 = value; } }
        [XmlAttribute("PrimGroundingKVA")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string PrimGroundingKVA { get { return this.primGroundingKVA; } set { this.primGroundingKVA = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("PrimGroundingSecOhms")]
        public string PrimGroundingSecOhms { get { return this.primGroundingSecOhms; } set { this.primGroundingSecOhms = value; } }
        /// <summary>
        /// MachineWR2 is a separate attribute from CouplerWR2 and LoadWR2.
        /// </summary>
        [XmlAttribute("MachineWR2")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string MachineWR2 { get { return this.machineWR2; } set { this.machineWR2 = value; } }
        /// <summary>
        /// Carries the alias # Poles. The hash sign and space are not legal in XML names, so the
        /// attribute is Poles.
        /// </summary>
        [Alias("# Poles")]
        [XmlAttribute("Poles")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Poles { get { return this.poles; } set { this.poles = value; } }
        [XmlAttribute("PrimConnectionButton")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string PrimConnectionButton { get { return this.primConnectionButton; } set { this.primConnectionButton = value; } }
        /// <summary>
        /// Carries the alias Prim Grounding Type.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("Prim Grounding Type")]
        [XmlAttribute("PrimGroundingType")]
        public string PrimGroundingType { get { return this.primGroundingType; } set { this.primGroundingType = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("PrimGroundingAmpers2")]
        public string PrimGroundingAmpers2 { get { return this.primGroundingAmpers2; } set { this.primGroundingAmpers2 = value; } }
        /// <summary>
        /// Attribute named ReferencekVMelnetor, used as it stands.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ReferencekVMelnetor")]
        public string ReferencekVMelnetor { get { return this.referencekVMelnetor; } set { this.referencekVMelnetor = value; } }
        /// <summary>
        /// Tagged with the voltage unit kV, like BasekV and KV.
        /// </summary>
        [XmlAttribute("UDBasekV")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [NorritixVoltageUnit("kV")]
        public string UDBasekV { get { return this.uDBasekV; } set { this.uDBasekV = value; } }
        /// <summary>
        /// The XML name is the uppercase RPM.
        /// </summary>
        [XmlAttribute("RPM")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string RPM { get { return this.rPM; } set { this.rPM = value; } }
        /// <summary>
        /// Carries the alias MFR Name. The XML name MFRName differs in case from MfrModelID,
        /// declared later.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("MFR Name")]
        [XmlAttribute("MFRName")]
        public string MFRName { get { return this.mFRName; } set { this.mFRName = value; } }
        /// <summary>
        /// Carries both the kV unit tag and the alias KV Rating.
        /// </summary>
        [XmlAttribute("KV")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [NorritixVoltageUnit("kV")]
        [Alias("KV Rating")]
        public string KV { get { return this.kV; } set { this.kV = value; } }
        /// <summary>
        /// Carries the alias Fuel Cost Model Max MW and the unit kW. It pairs with MinMW and
        /// MidPtMW, and no check here keeps minimum, midpoint and maximum in order.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("MaxMW")]
        [NorritixPowerUnit("kW")]
        [Alias("Fuel Cost Model Max MW")]
        public string MaxMW { get { return this.maxMW; } set { this.maxMW = value; } }
        /// <summary>
        /// Carries the alias Max Q Limit and the unit kvar.
        /// </summary>
        [NorritixPowerUnit("kvar")]
        [Alias("Max Q Limit")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("MaxQ")]
        public string MaxQ { get { return this.maxQ; } set { this.maxQ = value; } }
        /// <summary>
        /// Carries the alias Fuel Cost Model Min MW and the unit kW.
        /// </summary>
        [XmlAttribute("MinMW")]
        [NorritixPowerUnit("kW")]
        [Alias("Fuel Cost Model Min MW")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string MinMW { get { return this.minMW; } set { this.minMW = value; } }
        /// <summary>
        /// Carries the alias Min Q Limit and the unit kvar. Nothing here checks that MinQ is below
        /// MaxQ.
        /// </summary>
        [Alias("Min Q Limit")]
        [NorritixPowerUnit("kvar")]
        [XmlAttribute("MinQ")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string MinQ { get { return this.minQ; } set { this.minQ = value; } }
        /// <summary>
        /// Plain text angle with no unit tag, unlike VoltageMagnitude.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("VoltageAngle")]
        public string VoltageAngle { get { return this.voltageAngle; } set { this.voltageAngle = value; } }
        /// <summary>
        /// Tagged with the voltage unit % rather than kV.
        /// </summary>
        [NorritixVoltageUnit("%")]
        [XmlAttribute("VoltageMagnitude")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string VoltageMagnitude { get { return this.voltageMagnitude; } set { this.voltageMagnitude = value; } }
        [XmlAttribute("CircuitLevel")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string CircuitLevel { get { return this.circuitLevel; } set { this.circuitLevel = value; } }
        /// <summary>
        /// CreatedBy and CreatedTime hold text. The time is not parsed, so its format is whatever
        /// the XML supplied.
        /// </summary>
        [XmlAttribute("CreatedBy")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string CreatedBy { get { return this.createdBy; } set { this.createdBy = value; } }
        [XmlAttribute("CreatedTime")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string CreatedTime { get { return this.createdTime; } set { this.createdTime = value; } }
        /// <summary>
        /// Installation date kept as a string.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("DateInstalled")]
        public string DateInstalled { get { return this.dateInstalled; } set { this.dateInstalled = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("FeederID")]
        public string FeederID { get { return this.feederID; } set { this.feederID = value; } }
        /// <summary>
        /// ObjectID is text. Two generators can hold the same value, because no uniqueness check
        /// exists here.
        /// </summary>
        [XmlAttribute("ObjectID")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ObjectID { get { return this.objectID; } set { this.objectID = value; } }
        [XmlAttribute("DeviceType")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string DeviceType { get { return this.deviceType; } set { this.deviceType = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("MfrModelID")]
        public string MfrModelID { get { return this.mfrModelID; } set { this.mfrModelID = value; } }
        [XmlAttribute("SourceType")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string SourceType { get { return this.sourceType; } set { this.sourceType = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("DistributedNeutral")]
        public string DistributedNeutral { get { return this.distributedNeutral; } set { this.distributedNeutral = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("GroundR")]
        public string GroundR { get { return this.groundR; } set { this.groundR = value; } }
        /// <summary>
        /// Carries the alias Equipment Name.
        /// </summary>
        [Alias("Equipment Name")]
        [XmlAttribute("EquipmentName")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string EquipmentName { get { return this.equipmentName; } set { this.equipmentName = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("GenerationCategory")]
        public string GenerationCategory { get { return this.generationCategory; } set { this.generationCategory = value; } }
        [XmlAttribute("MWButton")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string MWButton { get { return this.mWButton; } set { this.mWButton = value; } }
        /// <summary>
        /// Carries the alias Fuel Cost Model Type. The XML name is ModelType.
        /// </summary>
        [XmlAttribute("ModelType")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("Fuel Cost Model Type")]
        public string ModelType { get { return this.modelType; } set { this.modelType = value; } }
        [XmlAttribute("RevCtrl")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string RevCtrl { get { return this.revCtrl; } set { this.revCtrl = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LibAccess")]
        public string LibAccess { get { return this.libAccess; } set { this.libAccess = value; } }
        /// <summary>
        /// Carries the alias MVA Rating and the unit kVA.
        /// </summary>
        [XmlAttribute("MVA")]
        [NorritixPowerUnit("kVA")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Alias("MVA Rating")]
        public string MVA { get { return this.mVA; } set { this.mVA = value; } }
        /// <summary>
        /// Carries the alias MW Rating and the unit kW. ContMW, PeakMW and OpMW are separate
        /// attributes.
        /// </summary>
        [NorritixPowerUnit("kW")]
        [XmlAttribute("MW")]
        [Alias("MW Rating")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string MW { get { return this.mW; } set { this.mW = value; } }
        /// <summary>
        /// Flag text, not converted to a bool.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("AdjustKGBasedOnPG")]
        public string AdjustKGBasedOnPG { get { return this.adjustKGBasedOnPG; } set { this.adjustKGBasedOnPG = value; } }
        [XmlAttribute("AlertMaintenanceAlarm")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string AlertMaintenanceAlarm { get { return this.alertMaintenanceAlarm; } set { this.alertMaintenanceAlarm = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("AlertMaintenanceWarning")]
        public string AlertMaintenanceWarning { get { return this.alertMaintenanceWarning; } set { this.alertMaintenanceWarning = value; } }
        /// <summary>
        /// The bus value is held as text. Any linking to a bus object happens outside this class.
        /// </summary>
        [XmlAttribute("Bus")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string Bus { get { return this.bus; } set { this.bus = value; } }
        /// <summary>
        /// CheckedBy and CheckedTime mirror CreatedBy and CreatedTime.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("CheckedBy")]
        public string CheckedBy { get { return this.checkedBy; } set { this.checkedBy = value; } }
        [XmlAttribute("CheckedTime")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string CheckedTime { get { return this.checkedTime; } set { this.checkedTime = value; } }
        /// <summary>
        /// ColdStartCost, ColdStartUp and HotStartCost are separate text values.
        /// </summary>
        [XmlAttribute("ColdStartCost")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string ColdStartCost { get { return this.coldStartCost; } set { this.coldStartCost = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ColdStartUp")]
        public string ColdStartUp { get { return this.coldStartUp; } set { this.coldStartUp = value; } }
        [XmlAttribute("CompositeSector")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string CompositeSector { get { return this.compositeSector; } set { this.compositeSector = value; } }
        [XmlAttribute("DataGapOpt")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string DataGapOpt { get { return this.dataGapOpt; } set { this.dataGapOpt = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("DataRevs")]
        public string DataRevs { get { return this.dataRevs; } set { this.dataRevs = value; } }
        /// <summary>
        /// DownRampRate here and UpRampRate near the end are separate attributes.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("DownRampRate")]
        public string DownRampRate { get { return this.downRampRate; } set { this.downRampRate = value; } }
        /// <summary>
        /// Year stored as text. EnergizedYear and OutServiceYear are not compared to each other
        /// here.
        /// </summary>
        [XmlAttribute("EnergizedYear")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string EnergizedYear { get { return this.energizedYear; } set { this.energizedYear = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ExternalDataSector")]
        public string ExternalDataSector { get { return this.externalDataSector; } set { this.externalDataSector = value; } }
        /// <summary>
        /// FailureRate and PermFailureRate, declared later, are separate attributes.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("FailureRate")]
        public string FailureRate { get { return this.failureRate; } set { this.failureRate = value; } }
        /// <summary>
        /// The third exciter type attribute, next to ExciterType and ScExciterType.
        /// </summary>
        [XmlAttribute("GostScExciterType")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string GostScExciterType { get { return this.gostScExciterType; } set { this.gostScExciterType = value; } }
        [XmlAttribute("GrowthCurveSector")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string GrowthCurveSector { get { return this.growthCurveSector; } set { this.growthCurveSector = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("HotStartCost")]
        public string HotStartCost { get { return this.hotStartCost; } set { this.hotStartCost = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Issue")]
        public string Issue { get { return this.issue; } set { this.issue = value; } }
        /// <summary>
        /// LibRating, LibSource, LibType and LibAccess are library fields kept as text.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LibRating")]
        public string LibRating { get { return this.libRating; } set { this.libRating = value; } }
        [XmlAttribute("LibSource")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LibSource { get { return this.libSource; } set { this.libSource = value; } }
        [XmlAttribute("LibType")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string LibType { get { return this.libType; } set { this.libType = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("LoadSector")]
        public string LoadSector { get { return this.loadSector; } set { this.loadSector = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("MaintenanceIntervalTime")]
        public string MaintenanceIntervalTime { get { return this.maintenanceIntervalTime; } set { this.maintenanceIntervalTime = value; } }
        [XmlAttribute("MinOperDownTime")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string MinOperDownTime { get { return this.minOperDownTime; } set { this.minOperDownTime = value; } }
        [XmlAttribute("MinOperUpTime")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string MinOperUpTime { get { return this.minOperUpTime; } set { this.minOperUpTime = value; } }
        /// <summary>
        /// The XML name is the uppercase MTTR.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("MTTR")]
        public string MTTR { get { return this.mTTR; } set { this.mTTR = value; } }
        [XmlAttribute("NeedsToBeVerifiedDistributionShared")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string NeedsToBeVerifiedDistributionShared { get { return this.needsToBeVerifiedDistributionShared; } set { this.needsToBeVerifiedDistributionShared = value; } }
        /// <summary>
        /// The XML name carries the suffix H1. It is separate from
        /// NeedsToBeVerifiedDistributionShared.
        /// </summary>
        [XmlAttribute("NeedsToBeVerifiedDistributionSharedH1")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string NeedsToBeVerifiedDistributionSharedH1 { get { return this.needsToBeVerifiedDistributionSharedH1; } set { this.needsToBeVerifiedDistributionSharedH1 = value; } }
        /// <summary>
        /// Count kept as text, so "3" and "03" stay distinct.
        /// </summary>
        [XmlAttribute("NoOfLoads")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string NoOfLoads { get { return this.noOfLoads; } set { this.noOfLoads = value; } }
        [XmlAttribute("OneLineDWG")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string OneLineDWG { get { return this.oneLineDWG; } set { this.oneLineDWG = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("OutageRate")]
        public string OutageRate { get { return this.outageRate; } set { this.outageRate = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("OutageTime")]
        public string OutageTime { get { return this.outageTime; } set { this.outageTime = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("OutServiceYear")]
        public string OutServiceYear { get { return this.outServiceYear; } set { this.outServiceYear = value; } }
        [XmlAttribute("PermFailureRate")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string PermFailureRate { get { return this.permFailureRate; } set { this.permFailureRate = value; } }
        /// <summary>
        /// PlotColdThermalCurve and PlotHotThermalCurve are flags stored as text.
        /// </summary>
        [XmlAttribute("PlotColdThermalCurve")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string PlotColdThermalCurve { get { return this.plotColdThermalCurve; } set { this.plotColdThermalCurve = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("PlotHotThermalCurve")]
        public string PlotHotThermalCurve { get { return this.plotHotThermalCurve; } set { this.plotHotThermalCurve = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ProfileSector")]
        public string ProfileSector { get { return this.profileSector; } set { this.profileSector = value; } }
        /// <summary>
        /// Date text, not parsed.
        /// </summary>
        [XmlAttribute("PurchasingDate")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string PurchasingDate { get { return this.purchasingDate; } set { this.purchasingDate = value; } }
        [XmlAttribute("RatedLifeTime")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string RatedLifeTime { get { return this.ratedLifeTime; } set { this.ratedLifeTime = value; } }
        /// <summary>
        /// Percentage text with no unit tag.
        /// </summary>
        [XmlAttribute("RdcPercent")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string RdcPercent { get { return this.rdcPercent; } set { this.rdcPercent = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ReferenceDWG")]
        public string ReferenceDWG { get { return this.referenceDWG; } set { this.referenceDWG = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ReplaceTime")]
        public string ReplaceTime { get { return this.replaceTime; } set { this.replaceTime = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("Revision")]
        public string Revision { get { return this.revision; } set { this.revision = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("ShutDownTime")]
        public string ShutDownTime { get { return this.shutDownTime; } set { this.shutDownTime = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("SingleYearForecastOpt")]
        public string SingleYearForecastOpt { get { return this.singleYearForecastOpt; } set { this.singleYearForecastOpt = value; } }
        [XmlAttribute("SpareAvail")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string SpareAvail { get { return this.spareAvail; } set { this.spareAvail = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("SwitchTime")]
        public string SwitchTime { get { return this.switchTime; } set { this.switchTime = value; } }
        /// <summary>
        /// Flag or option text, stored as given.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UniformScalePQ")]
        public string UniformScalePQ { get { return this.uniformScalePQ; } set { this.uniformScalePQ = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UnitLength")]
        public string UnitLength { get { return this.unitLength; } set { this.unitLength = value; } }
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("UpRampRate")]
        public string UpRampRate { get { return this.upRampRate; } set { this.upRampRate = value; } }
        /// <summary>
        /// The last property, mapping the regOutputST2 field to the attribute RegOutputST2.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [XmlAttribute("RegOutputST2")]
        public string RegOutputST2 { get { return this.regOutputST2; } set { this.regOutputST2 = value; } }
    }
}
