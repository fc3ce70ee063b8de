/*
 * Models a panel as a load element: it extends ACLoadElement and carries a flat set of text
 * attributes that System.Xml.Serialization reads and writes. Each property is a plain string
 * get/set over its own private field. Each property is written as an XML attribute whose name
 * matches the property name. DefaultValue(null) makes the serializer skip any of these attributes
 * whose value is null, so a freshly built Panel writes none of them. Nothing is parsed, checked or
 * converted: numbers, dates and percentages travel as the exact text that was read or assigned.
 * The parameterless constructor sets two inherited fields, and the serializer calls that same
 * constructor before it fills attributes when reading a file.
 */
namespace TalviRix
{
    /// <summary>
    /// Adds only data and construction defaults to ACLoadElement; nothing here overrides base
    /// behaviour, and isLoad and numOfPins are the only base members it touches.
    /// </summary>
    public class Panel : ACLoadElement
    {
        /// <summary>
        /// Backing field for Enclosure; it sits before the Property region but is serialized
        /// exactly like the fields inside it, and like them it starts null, so its attribute is
        /// absent from output until a value is set.
        /// </summary>
        private string enclosure;
        #region Property
        /// <summary>
        /// One backing field per property below, all null by default. Null and an empty string
        /// behave differently on output: null omits the attribute entirely, while "" writes it with
        /// an empty value. On reading, an attribute missing from the XML leaves its field null.
        /// </summary>
        private string feed;
        private string main_PD_Accessor;
        private string main_PD_MFR;
        private string main_PD_Model;
        private string fromBus;
        private string amp;
        /// <summary>
        /// Kept as free text like every other field; there is no enumeration or list of allowed
        /// values behind it, so any string round-trips unchanged.
        /// </summary>
        private string dataType;
        private string layout;
        private string mainPDBIAC;
        private string mainPDCurrent;
        private string mainPDMaking;
        private string mainPDVoltage;
        private string mainPF_TRV_MD;
        private string mounting;
        private string phaseArrange;
        private string phaseOrder;
        private string sPWireType;
        private string tPWireType;
        private string unitLength;
        private string circuit;
        private string connectionPhase;
        /// <summary>
        /// Holds the value for the kV property; it is the only field whose name does not follow its
        /// property's name, so a search for the property name alone will not find it.
        /// </summary>
        private string kvValue;
        private string priority;
        private string schedule;
        private string checkedBy;
        private string checkedTime;
        private string circuits;
        private string dataRevs;
        private string equipmentName;
        private string eqvConnkvar;
        private string eqvConnkW;
        /// <summary>
        /// Ten independent slots numbered 0 to 9. Nothing in this class links them or treats them
        /// as an array, so each one is read and written under its own attribute name, and a missing
        /// one simply stays null while the others keep their values.
        /// </summary>
        private string eqvLoadPercent0;
        private string eqvLoadPercent1;
        private string eqvLoadPercent2;
        private string eqvLoadPercent3;
        private string eqvLoadPercent4;
        private string eqvLoadPercent5;
        private string eqvLoadPercent6;
        private string eqvLoadPercent7;
        private string eqvLoadPercent8;
        private string eqvLoadPercent9;
        private string iECIthr;
        private string iECServiceBreaking;
        private string iECTkr;
        private string issue;
        private string libModified;
        private string loadingCat;
        private string main;
        private string mFRName;
        private string oneLineDWG;
        private string purchasingDate;
        private string referenceDWG;
        private string revision;
        private string sP3Wire;
        private string standard;
        private string thermalMagMagTrip;
        private string thermalMagMagTrip_Label;
        private string thermalMagThermalTrip;
        private string tripDeviceMFR;
        private string tripDeviceModel;
        private string tripDeviceSizeID;
        private string userDef;

        /// <summary>
        /// The string given to XmlAttribute, not the C# property name, is what appears in the XML.
        /// Renaming a property keeps existing files readable only while this string stays the same,
        /// and attribute names are matched case-sensitively when reading.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Enclosure")]
        [System.ComponentModel.DefaultValue(null)]
        public string Enclosure
        {
            // Plain pass-through accessors, as on every property in this class: no trimming,
            // validation or change notification, so a caller always gets back exactly the last
            // string assigned or read.
            get { return enclosure; }
            set { enclosure = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Feed")]
        [System.ComponentModel.DefaultValue(null)]
        public string Feed
        {
            get { return feed; }
            set { feed = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Main_PD_Accessor")]
        [System.ComponentModel.DefaultValue(null)]
        public string Main_PD_Accessor
        {
            get { return main_PD_Accessor; }
            set { main_PD_Accessor = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Main_PD_MFR")]
        [System.ComponentModel.DefaultValue(null)]
        public string Main_PD_MFR
        {
            get { return main_PD_MFR; }
            set { main_PD_MFR = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Main_PD_Model")]
        [System.ComponentModel.DefaultValue(null)]
        public string Main_PD_Model
        {
            get { return main_PD_Model; }
            set { main_PD_Model = value; }
        }

        [System.Xml.Serialization.XmlAttribute("FromBus")]
        [System.ComponentModel.DefaultValue(null)]
        public string FromBus
        {
            get { return fromBus; }
            set { fromBus = value; }
        }

        /// <summary>
        /// NorritixCurrentUnit tags this value with the unit string "A"; the value itself is still
        /// unparsed text, so "400" stays "400", and a non-numeric string is accepted and stored
        /// just the same.
        /// </summary>
        [NorritixCurrentUnit("A")]
        [System.Xml.Serialization.XmlAttribute("Amp")]
        [System.ComponentModel.DefaultValue(null)]
        public string Amp
        {
            get { return amp; }
            set { amp = value; }
        }

        [System.Xml.Serialization.XmlAttribute("DataType")]
        [System.ComponentModel.DefaultValue(null)]
        public string DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Layout")]
        [System.ComponentModel.DefaultValue(null)]
        public string Layout
        {
            get { return layout; }
            set { layout = value; }
        }

        [System.Xml.Serialization.XmlAttribute("MainPDBIAC")]
        [System.ComponentModel.DefaultValue(null)]
        public string MainPDBIAC
        {
            get { return mainPDBIAC; }
            set { mainPDBIAC = value; }
        }

        [System.Xml.Serialization.XmlAttribute("MainPDCurrent")]
        [System.ComponentModel.DefaultValue(null)]
        public string MainPDCurrent
        {
            get { return mainPDCurrent; }
            set { mainPDCurrent = value; }
        }

        [System.Xml.Serialization.XmlAttribute("MainPDMaking")]
        [System.ComponentModel.DefaultValue(null)]
        public string MainPDMaking
        {
            get { return mainPDMaking; }
            set { mainPDMaking = value; }
        }

        [System.Xml.Serialization.XmlAttribute("MainPDVoltage")]
        [System.ComponentModel.DefaultValue(null)]
        public string MainPDVoltage
        {
            get { return mainPDVoltage; }
            set { mainPDVoltage = value; }
        }

        [System.Xml.Serialization.XmlAttribute("MainPF_TRV_MD")]
        [System.ComponentModel.DefaultValue(null)]
        public string MainPF_TRV_MD
        {
            get { return mainPF_TRV_MD; }
            set { mainPF_TRV_MD = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Mounting")]
        [System.ComponentModel.DefaultValue(null)]
        public string Mounting
        {
            get { return mounting; }
            set { mounting = value; }
        }

        [System.Xml.Serialization.XmlAttribute("PhaseArrange")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhaseArrange
        {
            get { return phaseArrange; }
            set { phaseArrange = value; }
        }

        [System.Xml.Serialization.XmlAttribute("PhaseOrder")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhaseOrder
        {
            get { return phaseOrder; }
            set { phaseOrder = value; }
        }

        [System.Xml.Serialization.XmlAttribute("SPWireType")]
        [System.ComponentModel.DefaultValue(null)]
        public string SPWireType
        {
            get { return sPWireType; }
            set { sPWireType = value; }
        }

        [System.Xml.Serialization.XmlAttribute("TPWireType")]
        [System.ComponentModel.DefaultValue(null)]
        public string TPWireType
        {
            get { return tPWireType; }
            set { tPWireType = value; }
        }

        [System.Xml.Serialization.XmlAttribute("UnitLength")]
        [System.ComponentModel.DefaultValue(null)]
        public string UnitLength
        {
            get { return unitLength; }
            set { unitLength = value; }
        }

        /// <summary>
        /// Circuit and Circuits further down are separate attributes with separate fields; setting
        /// one never changes the other.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Circuit")]
        [System.ComponentModel.DefaultValue(null)]
        public string Circuit
        {
            get { return circuit; }
            set { circuit = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ConnectionPhase")]
        [System.ComponentModel.DefaultValue(null)]
        public string ConnectionPhase
        {
            get { return connectionPhase; }
            set { connectionPhase = value; }
        }

        /// <summary>
        /// Tagged with NorritixVoltageUnit("kV"). The XML attribute name is a lower-case k followed
        /// by V, so an attribute spelled "KV" in a file would not bind to this property and it
        /// would stay null.
        /// </summary>
        [NorritixVoltageUnit("kV")]
        [System.Xml.Serialization.XmlAttribute("kV")]
        [System.ComponentModel.DefaultValue(null)]
        public string kV
        {
            get { return kvValue; }
            set { kvValue = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Priority")]
        [System.ComponentModel.DefaultValue(null)]
        public string Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Schedule")]
        [System.ComponentModel.DefaultValue(null)]
        public string Schedule
        {
            get { return schedule; }
            set { schedule = value; }
        }

        [System.Xml.Serialization.XmlAttribute("CheckedBy")]
        [System.ComponentModel.DefaultValue(null)]
        public string CheckedBy
        {
            get { return checkedBy; }
            set { checkedBy = value; }
        }

        /// <summary>
        /// Stored as free text; no date or time format is imposed or checked, so whatever string
        /// was read is written back unchanged, and the same holds for PurchasingDate.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("CheckedTime")]
        [System.ComponentModel.DefaultValue(null)]
        public string CheckedTime
        {
            get { return checkedTime; }
            set { checkedTime = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Circuits")]
        [System.ComponentModel.DefaultValue(null)]
        public string Circuits
        {
            get { return circuits; }
            set { circuits = value; }
        }

        [System.Xml.Serialization.XmlAttribute("DataRevs")]
        [System.ComponentModel.DefaultValue(null)]
        public string DataRevs
        {
            get { return dataRevs; }
            set { dataRevs = value; }
        }

        [System.Xml.Serialization.XmlAttribute("EquipmentName")]
        [System.ComponentModel.DefaultValue(null)]
        public string EquipmentName
        {
            get { return equipmentName; }
            set { equipmentName = value; }
        }

        /// <summary>
        /// Kept as text next to EqvConnkW; the class never combines or computes these two or the
        /// EqvLoadPercent values, so any derived figure has to be worked out by callers.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EqvConnkvar")]
        [System.ComponentModel.DefaultValue(null)]
        public string EqvConnkvar
        {
            get { return eqvConnkvar; }
            set { eqvConnkvar = value; }
        }

        [System.Xml.Serialization.XmlAttribute("EqvConnkW")]
        [System.ComponentModel.DefaultValue(null)]
        public string EqvConnkW
        {
            get { return eqvConnkW; }
            set { eqvConnkW = value; }
        }

        [System.Xml.Serialization.XmlAttribute("EqvLoadPercent0")]
        [System.ComponentModel.DefaultValue(null)]
        public string EqvLoadPercent0
        {
            get { return eqvLoadPercent0; }
            set { eqvLoadPercent0 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("EqvLoadPercent1")]
        [System.ComponentModel.DefaultValue(null)]
        public string EqvLoadPercent1
        {
            get { return eqvLoadPercent1; }
            set { eqvLoadPercent1 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("EqvLoadPercent2")]
        [System.ComponentModel.DefaultValue(null)]
        public string EqvLoadPercent2
        {
            get { return eqvLoadPercent2; }
            set { eqvLoadPercent2 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("EqvLoadPercent3")]
        [System.ComponentModel.DefaultValue(null)]
        public string EqvLoadPercent3
        {
            get { return eqvLoadPercent3; }
            set { eqvLoadPercent3 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("EqvLoadPercent4")]
        [System.ComponentModel.DefaultValue(null)]
        public string EqvLoadPercent4
        {
            get { return eqvLoadPercent4; }
            set { eqvLoadPercent4 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("EqvLoadPercent5")]
        [System.ComponentModel.DefaultValue(null)]
        public string EqvLoadPercent5
        {
            get { return eqvLoadPercent5; }
            set { eqvLoadPercent5 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("EqvLoadPercent6")]
        [System.ComponentModel.DefaultValue(null)]
        public string EqvLoadPercent6
        {
            get { return eqvLoadPercent6; }
            set { eqvLoadPercent6 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("EqvLoadPercent7")]
        [System.ComponentModel.DefaultValue(null)]
        public string EqvLoadPercent7
        {
            get { return eqvLoadPercent7; }
            set { eqvLoadPercent7 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("EqvLoadPercent8")]
        [System.ComponentModel.DefaultValue(null)]
        public string EqvLoadPercent8
        {
            get { return eqvLoadPercent8; }
            set { eqvLoadPercent8 = value; }
        }

        [System.Xml.Serialization.XmlAttribute("EqvLoadPercent9")]
        [System.ComponentModel.DefaultValue(null)]
        public string EqvLoadPercent9
        {
            get { return eqvLoadPercent9; }
            set { eqvLoadPercent9 = value; }
        }

        /// <summary>
        /// IECIthr, IECServiceBreaking and IECTkr are stored verbatim like the rest; no
        /// standard-specific check or unit conversion applies to them.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("IECIthr")]
        [System.ComponentModel.DefaultValue(null)]
        public string IECIthr
        {
            get { return iECIthr; }
            set { iECIthr = value; }
        }

        [System.Xml.Serialization.XmlAttribute("IECServiceBreaking")]
        [System.ComponentModel.DefaultValue(null)]
        public string IECServiceBreaking
        {
            get { return iECServiceBreaking; }
            set { iECServiceBreaking = value; }
        }

        [System.Xml.Serialization.XmlAttribute("IECTkr")]
        [System.ComponentModel.DefaultValue(null)]
        public string IECTkr
        {
            get { return iECTkr; }
            set { iECTkr = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Issue")]
        [System.ComponentModel.DefaultValue(null)]
        public string Issue
        {
            get { return issue; }
            set { issue = value; }
        }

        [System.Xml.Serialization.XmlAttribute("LibModified")]
        [System.ComponentModel.DefaultValue(null)]
        public string LibModified
        {
            get { return libModified; }
            set { libModified = value; }
        }

        [System.Xml.Serialization.XmlAttribute("LoadingCat")]
        [System.ComponentModel.DefaultValue(null)]
        public string LoadingCat
        {
            get { return loadingCat; }
            set { loadingCat = value; }
        }

        /// <summary>
        /// Main is its own attribute with no link in code to the Main_PD_* and MainPD* properties;
        /// none of them is derived from or updated by the others.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Main")]
        [System.ComponentModel.DefaultValue(null)]
        public string Main
        {
            get { return main; }
            set { main = value; }
        }

        [System.Xml.Serialization.XmlAttribute("MFRName")]
        [System.ComponentModel.DefaultValue(null)]
        public string MFRName
        {
            get { return mFRName; }
            set { mFRName = value; }
        }

        [System.Xml.Serialization.XmlAttribute("OneLineDWG")]
        [System.ComponentModel.DefaultValue(null)]
        public string OneLineDWG
        {
            get { return oneLineDWG; }
            set { oneLineDWG = value; }
        }

        [System.Xml.Serialization.XmlAttribute("PurchasingDate")]
        [System.ComponentModel.DefaultValue(null)]
        public string PurchasingDate
        {
            get { return purchasingDate; }
            set { purchasingDate = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ReferenceDWG")]
        [System.ComponentModel.DefaultValue(null)]
        public string ReferenceDWG
        {
            get { return referenceDWG; }
            set { referenceDWG = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Revision")]
        [System.ComponentModel.DefaultValue(null)]
        public string Revision
        {
            get { return revision; }
            set { revision = value; }
        }

        [System.Xml.Serialization.XmlAttribute("SP3Wire")]
        [System.ComponentModel.DefaultValue(null)]
        public string SP3Wire
        {
            get { return sP3Wire; }
            set { sP3Wire = value; }
        }

        [System.Xml.Serialization.XmlAttribute("Standard")]
        [System.ComponentModel.DefaultValue(null)]
        public string Standard
        {
            get { return standard; }
            set { standard = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ThermalMagMagTrip")]
        [System.ComponentModel.DefaultValue(null)]
        public string ThermalMagMagTrip
        {
            get { return thermalMagMagTrip; }
            set { thermalMagMagTrip = value; }
        }

        /// <summary>
        /// A separate string from ThermalMagMagTrip; nothing here keeps the label in step when the
        /// trip value changes.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ThermalMagMagTrip_Label")]
        [System.ComponentModel.DefaultValue(null)]
        public string ThermalMagMagTrip_Label
        {
            get { return thermalMagMagTrip_Label; }
            set { thermalMagMagTrip_Label = value; }
        }

        [System.Xml.Serialization.XmlAttribute("ThermalMagThermalTrip")]
        [System.ComponentModel.DefaultValue(null)]
        public string ThermalMagThermalTrip
        {
            get { return thermalMagThermalTrip; }
            set { thermalMagThermalTrip = value; }
        }

        [System.Xml.Serialization.XmlAttribute("TripDeviceMFR")]
        [System.ComponentModel.DefaultValue(null)]
        public string TripDeviceMFR
        {
            get { return tripDeviceMFR; }
            set { tripDeviceMFR = value; }
        }

        [System.Xml.Serialization.XmlAttribute("TripDeviceModel")]
        [System.ComponentModel.DefaultValue(null)]
        public string TripDeviceModel
        {
            get { return tripDeviceModel; }
            set { tripDeviceModel = value; }
        }

        [System.Xml.Serialization.XmlAttribute("TripDeviceSizeID")]
        [System.ComponentModel.DefaultValue(null)]
        public string TripDeviceSizeID
        {
            get { return tripDeviceSizeID; }
            set { tripDeviceSizeID = value; }
        }

        /// <summary>
        /// Last property of the region. A new attribute follows the same pattern of private field,
        /// matching XmlAttribute name and DefaultValue(null), so it stays out of the output while
        /// unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("UserDef")]
        [System.ComponentModel.DefaultValue(null)]
        public string UserDef
        {
            get { return userDef; }
            set { userDef = value; }
        }
        #endregion
        /// <summary>
        /// Public parameterless constructor, which XmlSerializer needs in order to create a Panel
        /// while reading. It runs before any attribute is applied, so the values set here are
        /// already in place when the string properties are filled.
        /// </summary>
        public Panel()
        {
            // Marks this element as a load through the inherited isLoad field, so every Panel,
            // whether built in code or by the serializer, starts with it set to true.
            this.isLoad = true;

            // Set default pin count to 24
            this.numOfPins = 24;
        }
    }
}
