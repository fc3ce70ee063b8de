/*
 * Holds the data of one static load as a flat set of text properties that XmlSerializer reads and
 * writes as XML attributes. The public parameterless constructor sets two base-class fields and
 * gives PhaseConnection and ValidEquipmentCable a starting value. When reading, the serializer
 * runs that constructor first and then assigns each attribute found in the XML, so attributes
 * missing from the input keep those starting values. Every property stores and returns a private
 * string with no parsing, conversion or cross-checking against other properties. The Alias,
 * DefaultValue and unit tags are metadata: they change nothing in the getters or setters and only
 * matter to code that reads them by reflection, XmlSerializer included for DefaultValue.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    /// <summary>
    /// Adds nothing to ACLoadElement but construction and storage. When an instance is serialized,
    /// any public read-write properties of the base class that the serializer accepts are written
    /// alongside the ones below.
    /// </summary>
    public class StaticLoad : ACLoadElement
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object while
        /// reading. Removing it, or giving it required parameters, makes the type unusable for
        /// deserialization.
        /// </summary>
        public StaticLoad()
		{
            // This class assigns isLoad and numOfPins only here and maps neither of them to an XML
            // attribute of its own.
            isLoad = true;
            numOfPins = 1;
            // ValidEquipmentCable is tagged DefaultValue(null), so "0" differs from its default
            // and is written out for a new instance. Setting the property to null drops the
            // attribute again.
            validEquipmentCable = "0";
            // PhaseConnection is the only property here without a DefaultValue tag. A fresh
            // instance serializes PhaseConnection="0", and reading XML that lacks the attribute
            // leaves "0" in place, while PhaseConnection="" replaces it with an empty string.
            phaseConnection = "0";
        }

       

        /// <summary>
        /// The Alias "kVar" differs in case from the XML name "Kvar". XmlSerializer matches
        /// attribute names case-sensitively, so input must spell Kvar exactly; an attribute written
        /// kVar is skipped on read.
        /// </summary>
        [Alias("kVar")]
        [XmlAttribute("Kvar")]
        [NorritixPowerUnit("kvar")]
        [DefaultValue(null)]
		public string Kvar
        {
			get 
			{
				// Returns the stored text unchanged, so a value such as " 150 " comes back with
				// its spaces.
				return kvar;
			}
            set
            {
                // Accepts any string, including null or text that is not a number. A null here
                // means no Kvar attribute on the next write.
                kvar = value;
            }
		}
        /// <summary>
        /// Private backing fields are invisible to XmlSerializer. Renaming one leaves the XML
        /// format unchanged, whereas editing the string inside XmlAttribute changes which attribute
        /// name is read and written.
        /// </summary>
        string kvar;
        /// <summary>
        /// XmlAttributeAttribute is the same attribute as the shorter XmlAttribute used on Kvar.
        /// Because the value is kept as text, "13.8" and "13.80" are different values here even
        /// though they read as the same number.
        /// </summary>
        [XmlAttributeAttribute("MaxKV")]
        [DefaultValue(null)]
        public string MaxKV
        {
            get
            {
                return maxKV;
            }
            set
            {
                maxKV = value;
            }
        }
        string maxKV;
        /// <summary>
        /// NumBanks, KvarPerBank and Kvar are stored independently, and nothing recomputes one from
        /// the others. NumBanks "3" with KvarPerBank "100" leaves Kvar at whatever was last
        /// assigned, not "300".
        /// </summary>
        [XmlAttributeAttribute("NumBanks")]
        [DefaultValue(null)]
        public string NumBanks
        {
            get
            {
                return numBanks;
            }
            set
            {
                numBanks = value;
            }
        }
        string numBanks;
        
        [XmlAttributeAttribute("KvarPerBank")]
        [DefaultValue(null)]
        public string KvarPerBank
        {
            get
            {
                return kvarPerBank;
            }
            set
            {
                kvarPerBank = value;
            }
        }
        string kvarPerBank;
        
        /// <summary>
        /// The Alias "kVA Unit" contains a space, which an XML attribute name cannot. The
        /// serializer can never match it, so it is only of use to code that reads Alias by
        /// reflection.
        /// </summary>
        [XmlAttributeAttribute("KVAButton")]
        [Alias("kVA Unit")]
        [DefaultValue(null)]
        public string KVAButton
        {
            get
            {
                return kVAButton;
            }
            set
            {
                kVAButton = value;
            }
        }
        string kVAButton;
        
        /// <summary>
        /// The NorritixCurrentUnit, NorritixPowerUnit and NorritixVoltageUnit attributes only tag a
        /// property with a unit string. The stored text is never scaled, so a value has to be in
        /// that unit already; for example, Amps "12.5" means 12.5 A.
        /// </summary>
        [XmlAttributeAttribute("Amps")]
        [NorritixCurrentUnit("A")]
        [DefaultValue(null)]
        public string Amps
        {
            get
            {
                return amps;
            }
            set
            {
                amps = value;
            }
        }
        string amps;
        /// <summary>
        /// As with KVAButton, only the XML name MFRName round-trips through serialization; the
        /// spaced Alias has no effect on the XML.
        /// </summary>
        [XmlAttributeAttribute("MFRName")]
        [Alias("MFR Name")]
        [DefaultValue(null)]
        public string MFRName
        {
            get
            {
                return mFRName;
            }
            set
            {
                mFRName = value;
            }
        }
        string mFRName;
        
        /// <summary>
        /// Alias and XML name are both PF here. The text is not range-checked, so values like
        /// "0.9", "90" or "-1" are all stored as given.
        /// </summary>
        [XmlAttributeAttribute("PF")]
        [Alias("PF")]
        [DefaultValue(null)]
        public string PF
        {
            get
            {
                return pF;
            }
            set
            {
                pF = value;
            }
        }
        string pF;
        
        /// <summary>
        /// LoadType is free text. Nothing in this class restricts it to a set of values, so a
        /// misspelled value is kept and written back out.
        /// </summary>
        [XmlAttributeAttribute("LoadType")]
        [DefaultValue(null)]
        public string LoadType
        {
            get
            {
                return loadType;
            }
            set
            {
                loadType = value;
            }
        }
        string loadType;
        
        /// <summary>
        /// ContDF, InterDF and SpareDF are three separate factors with spelled-out aliases. The
        /// class neither checks their ranges nor relates them to each other, so "1.2", "0.5" and ""
        /// can coexist.
        /// </summary>
        [XmlAttributeAttribute("ContDF")]
        [Alias("Continuous Demand Factor")]
        [DefaultValue(null)]
        public string ContDF
        {
            get
            {
                return contDF;
            }
            set
            {
                contDF = value;
            }
        }
        string contDF;
        
        [XmlAttributeAttribute("InterDF")]
        [Alias("Intermittent Demand Factor")]
        [DefaultValue(null)]
        public string InterDF
        {
            get
            {
                return interDF;
            }
            set
            {
                interDF = value;
            }
        }
        string interDF;
        
        /// <summary>
        /// Priority is text, so any ordering by this value as a string would put "10" before "9".
        /// Comparing it as a number needs parsing first.
        /// </summary>
        [XmlAttributeAttribute("Priority")]
        [DefaultValue(null)]
        public string Priority
        {
            get
            {
                return priority;
            }
            set
            {
                priority = value;
            }
        }
        string priority;
        
        [XmlAttributeAttribute("SpareDF")]
        [Alias("Spare Demand Factor")]
        [DefaultValue(null)]
        public string SpareDF
        {
            get
            {
                return spareDF;
            }
            set
            {
                spareDF = value;
            }
        }
        string spareDF;
        
        /// <summary>
        /// BasekV and UDBasekV are both tagged as kV and are stored independently. Which one
        /// applies is left to ReferencekVMelnetor, which this class does not interpret.
        /// </summary>
        [XmlAttributeAttribute("BasekV")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        public string BasekV
        {
            get
            {
                return basekV;
            }
            set
            {
                basekV = value;
            }
        }
        string basekV;
        
        [XmlAttributeAttribute("PhaseConnection")]
        [Alias("Phase Connection")]
        public string PhaseConnection
        {
            get
            {
                return phaseConnection;
            }
            set
            {
                phaseConnection = value;
            }
        }
        /// <summary>
        /// The constructor writes this field directly, so reading PhaseConnection before any XML is
        /// loaded gives "0", not null.
        /// </summary>
        string phaseConnection;
        
        /// <summary>
        /// The XML name SP3Wire and the Alias "Phase Wires" share no words, so searching the code
        /// for only one of them misses uses of the other when tracing this value.
        /// </summary>
        [XmlAttributeAttribute("SP3Wire")]
        [Alias("Phase Wires")]
        [DefaultValue(null)]
        public string SP3Wire
        {
            get
            {
                return sP3Wire;
            }
            set
            {
                sP3Wire = value;
            }
        }
        string sP3Wire;
        
        /// <summary>
        /// Quantity and NoOfLoads are held separately; setting one never changes the other.
        /// </summary>
        [XmlAttributeAttribute("Quantity")]
        [DefaultValue(null)]
        public string Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                quantity = value;
            }
        }
        string quantity;
        
        /// <summary>
        /// HarmonicSourceID and HarmType are stored side by side with no link enforced. An ID can
        /// be set while HarmType stays null, and then only the ID attribute is written.
        /// </summary>
        [XmlAttributeAttribute("HarmonicSourceID")]
        [DefaultValue(null)]
        public string HarmonicSourceID
        {
            get
            {
                return harmonicSourceID;
            }
            set
            {
                harmonicSourceID = value;
            }
        }
        string harmonicSourceID;
        
        [XmlAttributeAttribute("HarmType")]
        [DefaultValue(null)]
        public string HarmType
        {
            get
            {
                return harmType;
            }
            set
            {
                harmType = value;
            }
        }
        string harmType;
        
        /// <summary>
        /// DeviceType is another plain string whose Alias "Device Type" has no effect on the XML
        /// name.
        /// </summary>
        [XmlAttributeAttribute("DeviceType")]
        [Alias("Device Type")]
        [DefaultValue(null)]
        public string DeviceType
        {
            get
            {
                return deviceType;
            }
            set
            {
                deviceType = value;
            }
        }
        string deviceType;
        
        /// <summary>
        /// MfrModelID and MFRName are independent fields; nothing here keeps a model ID consistent
        /// with the name.
        /// </summary>
        [XmlAttributeAttribute("MfrModelID")]
        [DefaultValue(null)]
        public string MfrModelID
        {
            get
            {
                return mfrModelID;
            }
            set
            {
                mfrModelID = value;
            }
        }
        string mfrModelID;
        
        [XmlAttributeAttribute("SourceType")]
        [DefaultValue(null)]
        public string SourceType
        {
            get
            {
                return sourceType;
            }
            set
            {
                sourceType = value;
            }
        }
        string sourceType;
        
        [XmlAttributeAttribute("GroundingConnection")]
        [DefaultValue(null)]
        public string GroundingConnection
        {
            get
            {
                return groundingConnection;
            }
            set
            {
                groundingConnection = value;
            }
        }
        string groundingConnection;
        
        /// <summary>
        /// HeaterLibName and HeaterR are stored as given. Nothing here looks up the name or fills
        /// in HeaterR from it.
        /// </summary>
        [XmlAttributeAttribute("HeaterLibName")]
        [DefaultValue(null)]
        public string HeaterLibName
        {
            get
            {
                return heaterLibName;
            }
            set
            {
                heaterLibName = value;
            }
        }
        string heaterLibName;
        
        [XmlAttributeAttribute("HeaterR")]
        [DefaultValue(null)]
        public string HeaterR
        {
            get
            {
                return heaterR;
            }
            set
            {
                heaterR = value;
            }
        }
        string heaterR;
        
        /// <summary>
        /// UseDMF is a string, not a bool, so "true", "True" and "1" are three distinct stored
        /// values. Any code that treats it as a flag has to decide which spellings count.
        /// </summary>
        [XmlAttributeAttribute("UseDMF")]
        [DefaultValue(null)]
        public string UseDMF
        {
            get
            {
                return useDMF;
            }
            set
            {
                useDMF = value;
            }
        }
        string useDMF;
        
        /// <summary>
        /// KVA, KW and Kvar each carry their own unit tag and are not derived from one another.
        /// Setting KW "80" and Kvar "60" leaves KVA as it was rather than "100".
        /// </summary>
        [XmlAttributeAttribute("KVA")]
        [NorritixPowerUnit("kVA")]
        [Alias("Rated kVA")]
        [DefaultValue(null)]
        public string KVA
        {
            get
            {
                return kVA;
            }
            set
            {
                kVA = value;
            }
        }
        string kVA;
        
        [XmlAttributeAttribute("KW")]
        [NorritixPowerUnit("kW")]
        [Alias("kW")]
        [DefaultValue(null)]
        public string KW
        {
            get
            {
                return kW;
            }
            set
            {
                kW = value;
            }
        }
        string kW;


        /// <summary>
        /// PercentLoad0 through PercentLoad9 are ten separate properties, not an array, each with
        /// its own field and attribute name. Adding a slot needs a new property, field and
        /// attribute name, and the serializer writes only the slots that are non-null.
        /// </summary>
        [XmlAttributeAttribute("PercentLoad0")]
        [DefaultValue(null)]
        public string PercentLoad0
        {
            get
            {
                return percentLoad0;
            }
            set
            {
                percentLoad0 = value;
            }
        }
        string percentLoad0;

        [XmlAttributeAttribute("PercentLoad1")]
        [DefaultValue(null)]
        public string PercentLoad1
        {
            get
            {
                return percentLoad1;
            }
            set
            {
                percentLoad1 = value;
            }
        }
        string percentLoad1;


        /// <summary>
        /// PercentLoad2 is the only one of the ten slots with an Alias, so code that finds
        /// properties by Alias reaches this slot and none of the others.
        /// </summary>
        [XmlAttributeAttribute("PercentLoad2")]
        [Alias("% Loading 3")]
        [DefaultValue(null)]
        public string PercentLoad2
        {
            get
            {
                return percentLoad2;
            }
            set
            {
                percentLoad2 = value;
            }
        }
        string percentLoad2;

        [XmlAttributeAttribute("PercentLoad3")]
        [DefaultValue(null)]
        public string PercentLoad3
        {
            get
            {
                return percentLoad3;
            }
            set
            {
                percentLoad3 = value;
            }
        }
        string percentLoad3;

        [XmlAttributeAttribute("PercentLoad4")]
        [DefaultValue(null)]
        public string PercentLoad4
        {
            get
            {
                return percentLoad4;
            }
            set
            {
                percentLoad4 = value;
            }
        }
        string percentLoad4;

        [XmlAttributeAttribute("PercentLoad5")]
        [DefaultValue(null)]
        public string PercentLoad5
        {
            get
            {
                return percentLoad5;
            }
            set
            {
                percentLoad5 = value;
            }
        }
        string percentLoad5;

        [XmlAttributeAttribute("PercentLoad6")]
        [DefaultValue(null)]
        public string PercentLoad6
        {
            get
            {
                return percentLoad6;
            }
            set
            {
                percentLoad6 = value;
            }
        }
        string percentLoad6;

        [XmlAttributeAttribute("PercentLoad7")]
        [DefaultValue(null)]
        public string PercentLoad7
        {
            get
            {
                return percentLoad7;
            }
            set
            {
                percentLoad7 = value;
            }
        }
        string percentLoad7;

        [XmlAttributeAttribute("PercentLoad8")]
        [DefaultValue(null)]
        public string PercentLoad8
        {
            get
            {
                return percentLoad8;
            }
            set
            {
                percentLoad8 = value;
            }
        }
        string percentLoad8;

        [XmlAttributeAttribute("PercentLoad9")]
        [DefaultValue(null)]
        public string PercentLoad9
        {
            get
            {
                return percentLoad9;
            }
            set
            {
                percentLoad9 = value;
            }
        }
        string percentLoad9;
        
        /// <summary>
        /// Starts as "0" from the constructor, so unlike most properties here it is non-null before
        /// any XML is read.
        /// </summary>
        [XmlAttributeAttribute("ValidEquipmentCable")]
        [DefaultValue(null)]
        public string ValidEquipmentCable
        {
            get
            {
                return validEquipmentCable;
            }
            set
            {
                validEquipmentCable = value;
            }
        }
        string validEquipmentCable;
        
        /// <summary>
        /// LibAccess, LibRating, LibSource and LibType are four separate strings; changing one
        /// never updates the others.
        /// </summary>
        [XmlAttributeAttribute("LibAccess")]
        [DefaultValue(null)]
        public string LibAccess
        {
            get
            {
                return libAccess;
            }
            set
            {
                libAccess = value;
            }
        }
        string libAccess;
        
        [XmlAttributeAttribute("ReferencekVMelnetor")]
        [DefaultValue(null)]
        public string ReferencekVMelnetor
        {
            get
            {
                return referencekVMelnetor;
            }
            set
            {
                referencekVMelnetor = value;
            }
        }
        string referencekVMelnetor;
        
        [XmlAttributeAttribute("UDBasekV")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        public string UDBasekV
        {
            get
            {
                return uDBasekV;
            }
            set
            {
                uDBasekV = value;
            }
        }
        string uDBasekV;
        
        /// <summary>
        /// Unlike Amps, GroundingAmp has no NorritixCurrentUnit tag, so code that collects unit
        /// tags by reflection finds no unit for it.
        /// </summary>
        [XmlAttributeAttribute("GroundingAmp")]
        [Alias("Grounding Amp")]
        [DefaultValue(null)]
        public string GroundingAmp
        {
            get
            {
                return groundingAmp;
            }
            set
            {
                groundingAmp = value;
            }
        }
        string groundingAmp;
        
        /// <summary>
        /// The Alias "% LRC" starts with a percent sign and contains a space, so, like the other
        /// spaced aliases, it cannot serve as an XML attribute name; the XML uses LRC.
        /// </summary>
        [XmlAttributeAttribute("LRC")]
        [Alias("% LRC")]
        [DefaultValue(null)]
        public string LRC
        {
            get
            {
                return lRC;
            }
            set
            {
                lRC = value;
            }
        }
        string lRC;
        
        /// <summary>
        /// Bus is plain text, and this class holds no object reference for it. The string is the
        /// only link to whatever it names, and nothing here updates it if that changes.
        /// </summary>
        [XmlAttributeAttribute("Bus")]
        [DefaultValue(null)]
        public string Bus
        {
            get
            {
                return bus;
            }
            set
            {
                bus = value;
            }
        }
        string bus;
        
        [XmlAttributeAttribute("CheckedBy")]
        [DefaultValue(null)]
        public string CheckedBy
        {
            get
            {
                return checkedBy;
            }
            set
            {
                checkedBy = value;
            }
        }
        string checkedBy;
        
        /// <summary>
        /// CheckedTime is a string, not a DateTime, so it is written exactly as stored, and no date
        /// format is imposed on read or write.
        /// </summary>
        [XmlAttributeAttribute("CheckedTime")]
        [DefaultValue(null)]
        public string CheckedTime
        {
            get
            {
                return checkedTime;
            }
            set
            {
                checkedTime = value;
            }
        }
        string checkedTime;
        
        /// <summary>
        /// CompositeSector, ExternalDataSector, GrowthCurveSector, LoadSector and ProfileSector are
        /// five unrelated strings here; none is validated against another.
        /// </summary>
        [XmlAttributeAttribute("CompositeSector")]
        [DefaultValue(null)]
        public string CompositeSector
        {
            get
            {
                return compositeSector;
            }
            set
            {
                compositeSector = value;
            }
        }
        string compositeSector;
        
        [XmlAttributeAttribute("DataGapOpt")]
        [DefaultValue(null)]
        public string DataGapOpt
        {
            get
            {
                return dataGapOpt;
            }
            set
            {
                dataGapOpt = value;
            }
        }
        string dataGapOpt;
        
        [XmlAttributeAttribute("DataRevs")]
        [DefaultValue(null)]
        public string DataRevs
        {
            get
            {
                return dataRevs;
            }
            set
            {
                dataRevs = value;
            }
        }
        string dataRevs;
        
        [XmlAttributeAttribute("DataType")]
        [DefaultValue(null)]
        public string DataType
        {
            get
            {
                return dataType;
            }
            set
            {
                dataType = value;
            }
        }
        string dataType;
        
        /// <summary>
        /// EnergizedYear and OutServiceYear are separate strings. Nothing checks their order, so an
        /// out-of-service value earlier than the energized one is kept without complaint.
        /// </summary>
        [XmlAttributeAttribute("EnergizedYear")]
        [DefaultValue(null)]
        public string EnergizedYear
        {
            get
            {
                return energizedYear;
            }
            set
            {
                energizedYear = value;
            }
        }
        string energizedYear;
        
        [XmlAttributeAttribute("EquipName")]
        [DefaultValue(null)]
        public string EquipName
        {
            get
            {
                return equipName;
            }
            set
            {
                equipName = value;
            }
        }
        string equipName;
        
        [XmlAttributeAttribute("ExternalDataSector")]
        [DefaultValue(null)]
        public string ExternalDataSector
        {
            get
            {
                return externalDataSector;
            }
            set
            {
                externalDataSector = value;
            }
        }
        string externalDataSector;
        
        /// <summary>
        /// FailureRate, PermFailureRate, OutageRate, MTTR, OutageTime, ReplaceTime and SwitchTime
        /// carry no unit tags, unlike the electrical values, so this class records no unit for any
        /// of them.
        /// </summary>
        [XmlAttributeAttribute("FailureRate")]
        [DefaultValue(null)]
        public string FailureRate
        {
            get
            {
                return failureRate;
            }
            set
            {
                failureRate = value;
            }
        }
        string failureRate;
        
        [XmlAttributeAttribute("GrowthCurveSector")]
        [DefaultValue(null)]
        public string GrowthCurveSector
        {
            get
            {
                return growthCurveSector;
            }
            set
            {
                growthCurveSector = value;
            }
        }
        string growthCurveSector;
        
        [XmlAttributeAttribute("Issue")]
        [DefaultValue(null)]
        public string Issue
        {
            get
            {
                return issue;
            }
            set
            {
                issue = value;
            }
        }
        string issue;
        
        /// <summary>
        /// LibRating is independent of KVA and KW; setting it here never fills in either of them.
        /// </summary>
        [XmlAttributeAttribute("LibRating")]
        [DefaultValue(null)]
        public string LibRating
        {
            get
            {
                return libRating;
            }
            set
            {
                libRating = value;
            }
        }
        string libRating;
        
        [XmlAttributeAttribute("LibSource")]
        [DefaultValue(null)]
        public string LibSource
        {
            get
            {
                return libSource;
            }
            set
            {
                libSource = value;
            }
        }
        string libSource;
        
        [XmlAttributeAttribute("LibType")]
        [DefaultValue(null)]
        public string LibType
        {
            get
            {
                return libType;
            }
            set
            {
                libType = value;
            }
        }
        string libType;
        
        [XmlAttributeAttribute("LoadSector")]
        [DefaultValue(null)]
        public string LoadSector
        {
            get
            {
                return loadSector;
            }
            set
            {
                loadSector = value;
            }
        }
        string loadSector;
        
        [XmlAttributeAttribute("MTTR")]
        [DefaultValue(null)]
        public string MTTR
        {
            get
            {
                return mTTR;
            }
            set
            {
                mTTR = value;
            }
        }
        string mTTR;
        
        [XmlAttributeAttribute("NoOfLoads")]
        [DefaultValue(null)]
        public string NoOfLoads
        {
            get
            {
                return noOfLoads;
            }
            set
            {
                noOfLoads = value;
            }
        }
        string noOfLoads;
        
        /// <summary>
        /// OneLineDWG and ReferenceDWG hold text only; nothing here checks that they refer to
        /// anything.
        /// </summary>
        [XmlAttributeAttribute("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG
        {
            get
            {
                return oneLineDWG;
            }
            set
            {
                oneLineDWG = value;
            }
        }
        string oneLineDWG;
        
        [XmlAttributeAttribute("OutageRate")]
        [DefaultValue(null)]
        public string OutageRate
        {
            get
            {
                return outageRate;
            }
            set
            {
                outageRate = value;
            }
        }
        string outageRate;
        
        [XmlAttributeAttribute("OutageTime")]
        [DefaultValue(null)]
        public string OutageTime
        {
            get
            {
                return outageTime;
            }
            set
            {
                outageTime = value;
            }
        }
        string outageTime;
        
        [XmlAttributeAttribute("OutServiceYear")]
        [DefaultValue(null)]
        public string OutServiceYear
        {
            get
            {
                return outServiceYear;
            }
            set
            {
                outServiceYear = value;
            }
        }
        string outServiceYear;
        
        [XmlAttributeAttribute("PermFailureRate")]
        [DefaultValue(null)]
        public string PermFailureRate
        {
            get
            {
                return permFailureRate;
            }
            set
            {
                permFailureRate = value;
            }
        }
        string permFailureRate;
        
        [XmlAttributeAttribute("ProfileSector")]
        [DefaultValue(null)]
        public string ProfileSector
        {
            get
            {
                return profileSector;
            }
            set
            {
                profileSector = value;
            }
        }
        string profileSector;
        
        /// <summary>
        /// PurchasingDate is text, so its format is whatever the source supplied, and it is written
        /// back out in that same form.
        /// </summary>
        [XmlAttributeAttribute("PurchasingDate")]
        [DefaultValue(null)]
        public string PurchasingDate
        {
            get
            {
                return purchasingDate;
            }
            set
            {
                purchasingDate = value;
            }
        }
        string purchasingDate;
        
        [XmlAttributeAttribute("ReferenceDWG")]
        [DefaultValue(null)]
        public string ReferenceDWG
        {
            get
            {
                return referenceDWG;
            }
            set
            {
                referenceDWG = value;
            }
        }
        string referenceDWG;
        
        [XmlAttributeAttribute("ReplaceTime")]
        [DefaultValue(null)]
        public string ReplaceTime
        {
            get
            {
                return replaceTime;
            }
            set
            {
                replaceTime = value;
            }
        }
        string replaceTime;
        
        [XmlAttributeAttribute("Revision")]
        [DefaultValue(null)]
        public string Revision
        {
            get
            {
                return revision;
            }
            set
            {
                revision = value;
            }
        }
        string revision;
        
        /// <summary>
        /// SingleYearForecastOpt and DataGapOpt are kept as strings with no allowed set defined
        /// here, so any text is stored.
        /// </summary>
        [XmlAttributeAttribute("SingleYearForecastOpt")]
        [DefaultValue(null)]
        public string SingleYearForecastOpt
        {
            get
            {
                return singleYearForecastOpt;
            }
            set
            {
                singleYearForecastOpt = value;
            }
        }
        string singleYearForecastOpt;
        
        [XmlAttributeAttribute("SpareAvail")]
        [DefaultValue(null)]
        public string SpareAvail
        {
            get
            {
                return spareAvail;
            }
            set
            {
                spareAvail = value;
            }
        }
        string spareAvail;
        
        [XmlAttributeAttribute("SwitchTime")]
        [DefaultValue(null)]
        public string SwitchTime
        {
            get
            {
                return switchTime;
            }
            set
            {
                switchTime = value;
            }
        }
        string switchTime;
        
        /// <summary>
        /// Nothing in this class reads UniformScalePQ; KW and Kvar are returned unchanged whatever
        /// it holds.
        /// </summary>
        [XmlAttributeAttribute("UniformScalePQ")]
        [DefaultValue(null)]
        public string UniformScalePQ
        {
            get
            {
                return uniformScalePQ;
            }
            set
            {
                uniformScalePQ = value;
            }
        }
        string uniformScalePQ;
        
        /// <summary>
        /// UnitLength is the last attribute and, like the reliability values, carries no unit tag.
        /// </summary>
        [XmlAttributeAttribute("UnitLength")]
        [DefaultValue(null)]
        public string UnitLength
        {
            get
            {
                return unitLength;
            }
            set
            {
                unitLength = value;
            }
        }
        string unitLength;
      
    }
}
