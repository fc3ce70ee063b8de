/*
 * Describes a fuse as a flat record of text values that XmlSerializer maps one-to-one onto XML
 * attributes, covering ratings, library data, fault values and reliability data. Every property
 * passes straight through to a private string with no parsing or checks. DefaultValue(null) lets a
 * null value be omitted on write, and a missing attribute leaves the field null on read. Some
 * properties carry alias or unit metadata through custom attributes, but the text is never
 * converted. The constructor presets two inherited fields, and because the serializer calls it
 * before filling attributes, fuses loaded from files and fuses built in code start from the same
 * base state.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace TalviRix;

/// <summary>
/// Derives from ProtectiveDevice, not from CircuitBreaker as Contactor does. Many properties share
/// names with Contactor's but are declared again here with their own fields, so a change to one
/// class's XML names is not picked up by the other.
/// </summary>
public class Fuse : ProtectiveDevice
{
    /// <summary>
    /// The backing fields have no initializers and start null. Each is touched only by its own
    /// property, so no field depends on another, and the order in which attributes are read does
    /// not matter.
    /// </summary>
    private string continuous;

    private string iECCurrent;

    private string libMaxkV;

    private string speed;

    private string testPF;

    private string tRV;

    private string manufacturer;

    private string maxkV;

    private string model;

    private string equipmentName;

    private string mFRName;

    private string interrupting;

    private string basekV;

    private string fromElement;

    private string toElement;

    /// <summary>
    /// Backs the property iecLibModified, whose XML attribute is "iecLibMod"; the property and
    /// field names differ, so search for both when tracing this value.
    /// </summary>
    private string iecLibMod;

    private string electricalStandard;

    private string breaking;

    private string faultArrow3Phase;

    private string faultArrow3PhaseMin;

    private string faultArrowLG;

    private string faultArrowLGMin;

    private string symRMS;

    private string totalAsym3PhasekA;

    private string totalAsymLGkA;

    private string totalSym3PhasekA;

    private string totalSym3PhasekAMin;

    private string totalSymLGkA;

    private string totalSymLGkAMin;

    private string uDBasekVMin;

    private string uDGroundkA;

    private string uDGroundkAMin;

    private string uDPhasekA;

    private string uDPhasekAMin;

    private string gISPhase;

    private string libHeaderData;

    private string pinSCkA;

    private string rCShortCircuitCurrent;

    private string revCtrl;

    private string referencekVMelnetor;

    private string uDBasekV;

    private string sizeID;

    private string voltage;

    private string standard;

    private string systemCalculated;

    private string status;

    private string tDPhase;

    private string ansiLibModified;

    private string checkedBy;

    private string checkedTime;

    private string dataRevs;

    private string failureRate;

    private string issue;

    private string libRating;

    private string libSource;

    private string libType;

    private string loadSector;

    private string locked;

    private string mTTR;

    private string noOfLoads;

    private string oneLineDWG;

    private string outageRate;

    private string outageTime;

    private string permFailureRate;

    private string purchasingDate;

    private string referenceDWG;

    private string replaceTime;

    private string revision;

    private string spareAvail;

    private string switchTime;

    private string unitLength;

    /// <summary>
    /// Carries both an alias label and the unit "A". The text is not scaled, so a file value of
    /// "200" reads back as "200" regardless of the tag.
    /// </summary>
    [NorritixCurrentUnit("A")]
    [Alias("Continuous Amp")]
    [XmlAttribute("Continuous")]
    [DefaultValue(null)]
    public string Continuous
    {
        get
        {
            return continuous;
        }
        set
        {
            continuous = value;
        }
    }

    /// <summary>
    /// Also tagged "A", while Interrupting and Breaking are tagged "kA". Comparing them after
    /// parsing needs a factor of 1000, for example 0.2 kA against 200 A.
    /// </summary>
    [XmlAttribute("IECCurrent")]
    [DefaultValue(null)]
    [NorritixCurrentUnit("A")]
    public string IECCurrent
    {
        get
        {
            return iECCurrent;
        }
        set
        {
            iECCurrent = value;
        }
    }

    /// <summary>
    /// Has no unit tag, whereas MaxkV below carries "kV", so code that looks up units by reflection
    /// finds one for MaxkV only.
    /// </summary>
    [DefaultValue(null)]
    [XmlAttribute("LibMaxkV")]
    public string LibMaxkV
    {
        get
        {
            return libMaxkV;
        }
        set
        {
            libMaxkV = value;
        }
    }

    [XmlAttribute("Speed")]
    [DefaultValue(null)]
    public string Speed
    {
        get
        {
            return speed;
        }
        set
        {
            speed = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("TestPF")]
    public string TestPF
    {
        get
        {
            return testPF;
        }
        set
        {
            testPF = value;
        }
    }

    [XmlAttribute("TRV")]
    [DefaultValue(null)]
    public string TRV
    {
        get
        {
            return tRV;
        }
        set
        {
            tRV = value;
        }
    }

    /// <summary>
    /// Manufacturer, Model, EquipmentName and MFRName are independent strings. Nothing here keeps
    /// Manufacturer and MFRName in step.
    /// </summary>
    [XmlAttribute("Manufacturer")]
    [DefaultValue(null)]
    public string Manufacturer
    {
        get
        {
            return manufacturer;
        }
        set
        {
            manufacturer = value;
        }
    }

    [DefaultValue(null)]
    [Alias("Maximum kV")]
    [NorritixVoltageUnit("kV")]
    [XmlAttribute("MaxkV")]
    public string MaxkV
    {
        get
        {
            return maxkV;
        }
        set
        {
            maxkV = value;
        }
    }

    [XmlAttribute("Model")]
    [DefaultValue(null)]
    public string Model
    {
        get
        {
            return model;
        }
        set
        {
            model = value;
        }
    }

    /// <summary>
    /// The alias text "Equipment Name" contains a space and the XML attribute name does not, so the
    /// alias cannot be used to find the attribute in a file.
    /// </summary>
    [XmlAttribute("EquipmentName")]
    [DefaultValue(null)]
    [Alias("Equipment Name")]
    public string EquipmentName
    {
        get
        {
            return equipmentName;
        }
        set
        {
            equipmentName = value;
        }
    }

    [Alias("MFR Name")]
    [DefaultValue(null)]
    [XmlAttribute("MFRName")]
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

    /// <summary>
    /// Same XML name, alias and "kA" tag as Contactor's Interrupting, so both classes write this
    /// value under one attribute name.
    /// </summary>
    [NorritixCurrentUnit("kA")]
    [DefaultValue(null)]
    [XmlAttribute("Interrupting")]
    [Alias("Interrupting kA")]
    public string Interrupting
    {
        get
        {
            return interrupting;
        }
        set
        {
            interrupting = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("BasekV")]
    [NorritixVoltageUnit("kV")]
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

    /// <summary>
    /// FromElement and ToElement are free text. No link to another object is resolved or checked
    /// here.
    /// </summary>
    [XmlAttribute("FromElement")]
    [DefaultValue(null)]
    public string FromElement
    {
        get
        {
            return fromElement;
        }
        set
        {
            fromElement = value;
        }
    }

    [XmlAttribute("ToElement")]
    [DefaultValue(null)]
    public string ToElement
    {
        get
        {
            return toElement;
        }
        set
        {
            toElement = value;
        }
    }

    /// <summary>
    /// The property name is iecLibModified but the XML attribute is "iecLibMod", so files use the
    /// short form. Renaming the property is harmless; changing the attribute string stops existing
    /// files from filling it.
    /// </summary>
    [XmlAttribute("iecLibMod")]
    [DefaultValue(null)]
    public string iecLibModified
    {
        get
        {
            return iecLibMod;
        }
        set
        {
            iecLibMod = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("ElectricalStandard")]
    public string ElectricalStandard
    {
        get
        {
            return electricalStandard;
        }
        set
        {
            electricalStandard = value;
        }
    }

    /// <summary>
    /// Tagged "kA" like Interrupting. Both stay unparsed strings, and nothing here relates one to
    /// the other.
    /// </summary>
    [NorritixCurrentUnit("kA")]
    [XmlAttribute("Breaking")]
    [DefaultValue(null)]
    public string Breaking
    {
        get
        {
            return breaking;
        }
        set
        {
            breaking = value;
        }
    }

    /// <summary>
    /// Many values from here on come as a pair: a base value and a Min counterpart, each with its
    /// own attribute and field. Setting FaultArrow3Phase leaves FaultArrow3PhaseMin unchanged, and
    /// either one may be null on its own.
    /// </summary>
    [XmlAttribute("FaultArrow3Phase")]
    [DefaultValue(null)]
    public string FaultArrow3Phase
    {
        get
        {
            return faultArrow3Phase;
        }
        set
        {
            faultArrow3Phase = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("FaultArrow3PhaseMin")]
    public string FaultArrow3PhaseMin
    {
        get
        {
            return faultArrow3PhaseMin;
        }
        set
        {
            faultArrow3PhaseMin = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("FaultArrowLG")]
    public string FaultArrowLG
    {
        get
        {
            return faultArrowLG;
        }
        set
        {
            faultArrowLG = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("FaultArrowLGMin")]
    public string FaultArrowLGMin
    {
        get
        {
            return faultArrowLGMin;
        }
        set
        {
            faultArrowLGMin = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("SymRMS")]
    public string SymRMS
    {
        get
        {
            return symRMS;
        }
        set
        {
            symRMS = value;
        }
    }

    /// <summary>
    /// The names ending in kA in this group carry no unit tag, unlike Interrupting and Breaking, so
    /// a reflection-based unit lookup returns nothing for them.
    /// </summary>
    [XmlAttribute("TotalAsym3PhasekA")]
    [DefaultValue(null)]
    public string TotalAsym3PhasekA
    {
        get
        {
            return totalAsym3PhasekA;
        }
        set
        {
            totalAsym3PhasekA = value;
        }
    }

    [XmlAttribute("TotalAsymLGkA")]
    [DefaultValue(null)]
    public string TotalAsymLGkA
    {
        get
        {
            return totalAsymLGkA;
        }
        set
        {
            totalAsymLGkA = value;
        }
    }

    [XmlAttribute("TotalSym3PhasekA")]
    [DefaultValue(null)]
    public string TotalSym3PhasekA
    {
        get
        {
            return totalSym3PhasekA;
        }
        set
        {
            totalSym3PhasekA = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("TotalSym3PhasekAMin")]
    public string TotalSym3PhasekAMin
    {
        get
        {
            return totalSym3PhasekAMin;
        }
        set
        {
            totalSym3PhasekAMin = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("TotalSymLGkA")]
    public string TotalSymLGkA
    {
        get
        {
            return totalSymLGkA;
        }
        set
        {
            totalSymLGkA = value;
        }
    }

    [XmlAttribute("TotalSymLGkAMin")]
    [DefaultValue(null)]
    public string TotalSymLGkAMin
    {
        get
        {
            return totalSymLGkAMin;
        }
        set
        {
            totalSymLGkAMin = value;
        }
    }

    /// <summary>
    /// Has no voltage tag, while its partner UDBasekV further down carries "kV".
    /// </summary>
    [XmlAttribute("UDBasekVMin")]
    [DefaultValue(null)]
    public string UDBasekVMin
    {
        get
        {
            return uDBasekVMin;
        }
        set
        {
            uDBasekVMin = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("UDGroundkA")]
    public string UDGroundkA
    {
        get
        {
            return uDGroundkA;
        }
        set
        {
            uDGroundkA = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("UDGroundkAMin")]
    public string UDGroundkAMin
    {
        get
        {
            return uDGroundkAMin;
        }
        set
        {
            uDGroundkAMin = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("UDPhasekA")]
    public string UDPhasekA
    {
        get
        {
            return uDPhasekA;
        }
        set
        {
            uDPhasekA = value;
        }
    }

    [XmlAttribute("UDPhasekAMin")]
    [DefaultValue(null)]
    public string UDPhasekAMin
    {
        get
        {
            return uDPhasekAMin;
        }
        set
        {
            uDPhasekAMin = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("GISPhase")]
    public string GISPhase
    {
        get
        {
            return gISPhase;
        }
        set
        {
            gISPhase = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("LibHeaderData")]
    public string LibHeaderData
    {
        get
        {
            return libHeaderData;
        }
        set
        {
            libHeaderData = value;
        }
    }

    /// <summary>
    /// PinSCkA and RCShortCircuitCurrent are stored apart from the totals above. Nothing here
    /// computes one from another.
    /// </summary>
    [XmlAttribute("PinSCkA")]
    [DefaultValue(null)]
    public string PinSCkA
    {
        get
        {
            return pinSCkA;
        }
        set
        {
            pinSCkA = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("RCShortCircuitCurrent")]
    public string RCShortCircuitCurrent
    {
        get
        {
            return rCShortCircuitCurrent;
        }
        set
        {
            rCShortCircuitCurrent = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("RevCtrl")]
    public string RevCtrl
    {
        get
        {
            return revCtrl;
        }
        set
        {
            revCtrl = value;
        }
    }

    /// <summary>
    /// Uses the same attribute name as in Contactor, so XML from either class spells this value
    /// identically.
    /// </summary>
    [DefaultValue(null)]
    [XmlAttribute("ReferencekVMelnetor")]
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

    /// <summary>
    /// Tagged "kV", as are BasekV, MaxkV and Voltage; the text is still unparsed.
    /// </summary>
    [XmlAttribute("UDBasekV")]
    [DefaultValue(null)]
    [NorritixVoltageUnit("kV")]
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

    [XmlAttribute("SizeID")]
    [DefaultValue(null)]
    public string SizeID
    {
        get
        {
            return sizeID;
        }
        set
        {
            sizeID = value;
        }
    }

    [XmlAttribute("Voltage")]
    [DefaultValue(null)]
    [NorritixVoltageUnit("kV")]
    public string Voltage
    {
        get
        {
            return voltage;
        }
        set
        {
            voltage = value;
        }
    }

    /// <summary>
    /// Standard and ElectricalStandard are separate attributes with separate fields, and nothing
    /// here derives one from the other.
    /// </summary>
    [XmlAttribute("Standard")]
    [DefaultValue(null)]
    public string Standard
    {
        get
        {
            return standard;
        }
        set
        {
            standard = value;
        }
    }

    [XmlAttribute("SystemCalculated")]
    [DefaultValue(null)]
    public string SystemCalculated
    {
        get
        {
            return systemCalculated;
        }
        set
        {
            systemCalculated = value;
        }
    }

    /// <summary>
    /// Status is free text, so any value, including an empty string, is kept and written back as
    /// given.
    /// </summary>
    [XmlAttribute("Status")]
    [DefaultValue(null)]
    public string Status
    {
        get
        {
            return status;
        }
        set
        {
            status = value;
        }
    }

    [XmlAttribute("TDPhase")]
    [DefaultValue(null)]
    public string TDPhase
    {
        get
        {
            return tDPhase;
        }
        set
        {
            tDPhase = value;
        }
    }

    /// <summary>
    /// The XML attribute starts with a lower-case a while the property starts with an upper-case A.
    /// XML names are case-sensitive, so a file using "AnsiLibModified" would not fill this
    /// property.
    /// </summary>
    [XmlAttribute("ansiLibModified")]
    [DefaultValue(null)]
    public string AnsiLibModified
    {
        get
        {
            return ansiLibModified;
        }
        set
        {
            ansiLibModified = value;
        }
    }

    /// <summary>
    /// The remaining properties repeat Contactor's checking, library, outage and repair set under
    /// the same XML names, except that Fuse has no Override.
    /// </summary>
    [DefaultValue(null)]
    [XmlAttribute("CheckedBy")]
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

    [XmlAttribute("CheckedTime")]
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

    [XmlAttribute("DataRevs")]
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

    /// <summary>
    /// FailureRate, OutageRate and PermFailureRate are strings with no unit tag, so callers must
    /// parse them before any calculation.
    /// </summary>
    [DefaultValue(null)]
    [XmlAttribute("FailureRate")]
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

    [XmlAttribute("Issue")]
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

    [DefaultValue(null)]
    [XmlAttribute("LibRating")]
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

    [DefaultValue(null)]
    [XmlAttribute("LibSource")]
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

    [DefaultValue(null)]
    [XmlAttribute("LibType")]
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

    [XmlAttribute("LoadSector")]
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

    /// <summary>
    /// Locked is only stored and has no effect on whether the other setters run.
    /// </summary>
    [XmlAttribute("Locked")]
    [DefaultValue(null)]
    public string Locked
    {
        get
        {
            return locked;
        }
        set
        {
            locked = value;
        }
    }

    [XmlAttribute("MTTR")]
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

    [DefaultValue(null)]
    [XmlAttribute("NoOfLoads")]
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

    [XmlAttribute("OneLineDWG")]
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

    [XmlAttribute("OutageRate")]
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

    [DefaultValue(null)]
    [XmlAttribute("OutageTime")]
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

    [DefaultValue(null)]
    [XmlAttribute("PermFailureRate")]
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

    /// <summary>
    /// Kept as text, not a DateTime, so no date format or culture is enforced.
    /// </summary>
    [XmlAttribute("PurchasingDate")]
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

    [DefaultValue(null)]
    [XmlAttribute("ReferenceDWG")]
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

    [XmlAttribute("ReplaceTime")]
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

    [XmlAttribute("Revision")]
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

    [DefaultValue(null)]
    [XmlAttribute("SpareAvail")]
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

    [XmlAttribute("SwitchTime")]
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

    /// <summary>
    /// UnitLength is the last attribute; like the others, it is left out of the output when null.
    /// </summary>
    [DefaultValue(null)]
    [XmlAttribute("UnitLength")]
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

    /// <summary>
    /// ProtectiveDevice's constructor runs before this body, so the two assignments take precedence
    /// over any values it sets. XmlSerializer calls this same parameterless constructor when
    /// reading a fuse.
    /// </summary>
    public Fuse()
    {
        isPD = true;
        // Matches the value Contactor sets. No property in this class exposes or changes it.
        numOfPins = 2;
    }
}
