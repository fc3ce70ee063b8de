/*
 * Describes a contactor as a flat set of text values that XmlSerializer reads from and writes to
 * the attributes of one XML element. Each public property wraps a private string field with no
 * conversion or checks, so whatever text an attribute holds is written back unchanged.
 * DefaultValue(null) lets the serializer leave out any attribute whose value is null. On read, a
 * missing attribute leaves its field null. The constructor presets two inherited fields, and the
 * serializer calls it before applying attributes, so a loaded contactor starts from the same state
 * as one built in code.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace TalviRix;

/// <summary>
/// Inherits from CircuitBreaker, so a Contactor can be used wherever a CircuitBreaker is expected
/// while carrying these extra attributes in its XML.
/// </summary>
public class Contactor : CircuitBreaker
{
    /// <summary>
    /// None of the backing fields has an initializer, so each one starts as null. It stays null
    /// until its setter runs or the serializer finds the matching attribute. A file with no
    /// DropoutTime attribute therefore yields DropoutTime == null, and readers of any property must
    /// handle null.
    /// </summary>
    private string contactorType;

    private string dropoutTime;

    private string interrupting;

    private string continCurrent;

    private string basekV;

    private string fromElement;

    private string toElement;

    private string isPostClose;

    private string isPostOpen;

    private string isPreClose;

    private string isPreOpen;

    private string logic_Comment;

    private string referencekVMelnetor;

    private string uDBasekV;

    private string voltage;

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

    /// <summary>
    /// Has a leading underscore because override is a C# keyword; the public side is the Override
    /// property and the XML attribute "Override".
    /// </summary>
    private string _override;

    private string permFailureRate;

    private string purchasingDate;

    private string referenceDWG;

    private string replaceTime;

    private string revision;

    private string spareAvail;

    private string switchTime;

    private string unitLength;

    /// <summary>
    /// Every property below has this shape. The XmlAttribute string is the exact, case-sensitive
    /// attribute name in the file, so renaming the property is harmless, but changing that string
    /// leaves the property null when older files are read. DefaultValue(null) suppresses only null:
    /// an empty string is still written, as ContactorType="".
    /// </summary>
    [XmlAttribute("ContactorType")]
    [DefaultValue(null)]
    public string ContactorType
    {
        get
        {
            return contactorType;
        }
        set
        {
            contactorType = value;
        }
    }

    [XmlAttribute("DropoutTime")]
    [DefaultValue(null)]
    public string DropoutTime
    {
        get
        {
            return dropoutTime;
        }
        set
        {
            dropoutTime = value;
        }
    }

    /// <summary>
    /// Alias and NorritixCurrentUnit attach a label and the unit "kA" as metadata for code that
    /// reads them by reflection. The stored text itself is never scaled, so "25" stays "25"
    /// whatever the unit tag says.
    /// </summary>
    [Alias("Interrupting kA")]
    [NorritixCurrentUnit("kA")]
    [XmlAttribute("Interrupting")]
    [DefaultValue(null)]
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

    /// <summary>
    /// Tagged "A" while Interrupting is tagged "kA", so the two currents on one contactor are on
    /// different scales: once both are parsed, 400 here and 0.4 in Interrupting describe the same
    /// amperage.
    /// </summary>
    [DefaultValue(null)]
    [NorritixCurrentUnit("A")]
    [XmlAttribute("ContinCurrent")]
    public string ContinCurrent
    {
        get
        {
            return continCurrent;
        }
        set
        {
            continCurrent = value;
        }
    }

    /// <summary>
    /// BasekV, UDBasekV and Voltage carry the "kV" tag, but the value is still a string. Code that
    /// compares voltages must parse it itself and handle null or non-numeric text.
    /// </summary>
    [NorritixVoltageUnit("kV")]
    [XmlAttribute("BasekV")]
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

    /// <summary>
    /// FromElement and ToElement hold plain text. Nothing here checks that they name existing
    /// elements or that they differ from each other.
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
    /// The four Is... properties are strings, not bools, so the XML may hold "true", "1" or any
    /// other text; no parsing happens here, and callers decide how to read the value.
    /// </summary>
    [XmlAttribute("IsPostClose")]
    [DefaultValue(null)]
    public string IsPostClose
    {
        get
        {
            return isPostClose;
        }
        set
        {
            isPostClose = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("IsPostOpen")]
    public string IsPostOpen
    {
        get
        {
            return isPostOpen;
        }
        set
        {
            isPostOpen = value;
        }
    }

    [XmlAttribute("IsPreClose")]
    [DefaultValue(null)]
    public string IsPreClose
    {
        get
        {
            return isPreClose;
        }
        set
        {
            isPreClose = value;
        }
    }

    [DefaultValue(null)]
    [XmlAttribute("IsPreOpen")]
    public string IsPreOpen
    {
        get
        {
            return isPreOpen;
        }
        set
        {
            isPreOpen = value;
        }
    }

    /// <summary>
    /// The underscore is part of both the property name and the XML attribute name "Logic_Comment",
    /// so existing files only match if the attribute string keeps it.
    /// </summary>
    [XmlAttribute("Logic_Comment")]
    [DefaultValue(null)]
    public string Logic_Comment
    {
        get
        {
            return logic_Comment;
        }
        set
        {
            logic_Comment = value;
        }
    }

    [XmlAttribute("ReferencekVMelnetor")]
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

    [NorritixVoltageUnit("kV")]
    [DefaultValue(null)]
    [XmlAttribute("Voltage")]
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
    /// From here to UnitLength the properties hold checking, library, outage and repair data. All
    /// of it is stored as unvalidated strings, including values that look numeric or like dates.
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

    [DefaultValue(null)]
    [XmlAttribute("CheckedTime")]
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

    [DefaultValue(null)]
    [XmlAttribute("DataRevs")]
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
    /// FailureRate, OutageRate and PermFailureRate have no unit tag and no numeric type, so any
    /// arithmetic on them needs parsing by the caller.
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

    [XmlAttribute("LibRating")]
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

    [XmlAttribute("LibSource")]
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

    [XmlAttribute("LibType")]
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
    /// Locked is only stored: setting it to any value does not stop other setters from changing
    /// this object.
    /// </summary>
    [DefaultValue(null)]
    [XmlAttribute("Locked")]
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

    [DefaultValue(null)]
    [XmlAttribute("MTTR")]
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

    [DefaultValue(null)]
    [XmlAttribute("OutageRate")]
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

    [XmlAttribute("Override")]
    [DefaultValue(null)]
    public string Override
    {
        get
        {
            return _override;
        }
        set
        {
            _override = value;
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
    /// A string rather than a DateTime, so no date format is enforced, and two files may write the
    /// same day differently.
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

    [XmlAttribute("ReferenceDWG")]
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

    [DefaultValue(null)]
    [XmlAttribute("ReplaceTime")]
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

    [DefaultValue(null)]
    [XmlAttribute("Revision")]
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

    [DefaultValue(null)]
    [XmlAttribute("SwitchTime")]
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

    [XmlAttribute("UnitLength")]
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

    /// <summary>
    /// The base constructor runs first, so these assignments take precedence over whatever
    /// CircuitBreaker sets for the same inherited fields. XmlSerializer also needs this public
    /// parameterless constructor to create instances when reading.
    /// </summary>
    public Contactor()
    {
        isPD = true;
        // Every new contactor starts with 2 here. No property in this class exposes or changes the
        // value.
        numOfPins = 2;
    }
}
