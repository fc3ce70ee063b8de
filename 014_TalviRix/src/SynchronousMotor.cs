/*
 * Holds a synchronous motor's data as a flat set of string properties on top of MotorBase, and
 * maps each one through XmlSerializer to an XML attribute whose name comes from its XmlAttribute
 * tag. The constructor sets the inherited isLoad and numOfPins members and gives PhaseConnection
 * and ValidEquipmentCable the text "0"; every other field starts null. No member parses, checks or
 * converts a value, so numbers, flags, ratings and times stay exactly as the text that was set or
 * read. The Alias and Norritix unit attributes do nothing inside this class; code can only read
 * them through reflection.
 */
using System;

namespace TalviRix
{
    /// <summary>
    /// XmlSerializer needs the public parameterless constructor below. It builds the object with it
    /// and then overwrites only the fields whose attributes appear in the input, so whatever the
    /// constructor sets is the value kept when the XML leaves an attribute out.
    /// </summary>
    public class SynchronousMotor : MotorBase
    {
        /// <summary>
        /// One backing string per property, with no other state in the class. Apart from
        /// phaseConnection and validEquipmentCable, they all start null, which matches the
        /// DefaultValue(null) the serializer compares against, so a field nobody touches writes no
        /// XML attribute.
        /// </summary>
        private string mFRName;
        private string poles;
        private string equipName;
        private string contDF;
        private string interDF;
        private string priority;
        private string spareDF;
        private string basekV;
        /// <summary>
        /// Set to "0" by the constructor rather than left null. A newly built motor therefore
        /// writes PhaseConnection="0", and reading XML without that attribute leaves the "0" in
        /// place.
        /// </summary>
        private string phaseConnection;
        private string sP3Wire;
        private string quantity;
        private string harmonicSourceID;
        private string harmType;
        private string hP;
        private string nPLibModified;
        private string deltaY;
        private string groundingAmp;
        private string lRC;
        private string groundingType;
        private string heaterLibName;
        private string heaterR;
        private string useDMF;
        private string iFL;
        /// <summary>
        /// Nine generic library slots numbered 1 to 9, with no slot 0, whereas the PercentLoad and
        /// ExcParameter runs below start at 0. Keep that offset in mind when mapping an index to a
        /// property name.
        /// </summary>
        private string libraryField1;
        private string libraryField2;
        private string libraryField3;
        private string libraryField4;
        private string libraryField5;
        private string libraryField6;
        private string libraryField7;
        private string libraryField8;
        private string libraryField9;
        private string modelCKTType;
        private string modelLibApp;
        private string modelLibID;
        private string pFlr;
        private string x_R;
        private string machineWR2;
        private string x0;
        private string x2;
        /// <summary>
        /// Ten loading slots numbered 0 to 9 in both field and XML names. Where an Alias is given,
        /// its label counts from 1, so slot 0 is shown as "% Loading 1" and slot 2 as "% Loading
        /// 3".
        /// </summary>
        private string percentLoad0;
        private string percentLoad1;
        private string percentLoad2;
        private string percentLoad3;
        private string percentLoad4;
        private string percentLoad5;
        private string percentLoad6;
        private string percentLoad7;
        private string percentLoad8;
        private string percentLoad9;
        /// <summary>
        /// The constructor gives this field "0". Because its property declares DefaultValue(null),
        /// "0" never equals the default, so the attribute is written for every instance until a
        /// caller sets it back to null.
        /// </summary>
        private string validEquipmentCable;
        private string vMaxLimit;
        private string vMinLimit;
        private string xdP;
        private string referencekVMelnetor;
        private string uDBasekV;
        private string excitationType;
        private string exciterID;
        private string exciterType;
        /// <summary>
        /// Sixty exciter parameter slots, 0 to 59, declared in string sort order: 0, 1, 10 to 19,
        /// 2, 20 to 29 and so on. ExcParameter10 therefore comes before ExcParameter2 here and
        /// among the properties. XML gives attribute order no meaning, so only the names decide
        /// which slot a value lands in.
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
        /// Further machine-model fields. Nothing in this class links them to one another or to the
        /// exciter slots, and none is checked against another.
        /// </summary>
        private string motorSpeed;
        private string reactorTolerance;
        private string sbreak;
        private string scExciterType;
        private string x1;
        private string xdu;
        private string xqPP;
        private string xqu;
        /// <summary>
        /// Bookkeeping, reliability and library fields, stored as plain text like the rest. A time
        /// or rate such as CheckedTime, MTTR or FailureRate keeps whatever format and units the
        /// source used, because no member here reads it as a number or time.
        /// </summary>
        private string checkedBy;
        private string checkedTime;
        private string dataRevs;
        private string dataType;
        private string failureRate;
        private string gostScExciterType;
        private string issue;
        private string libRating;
        private string libSource;
        private string libType;
        private string loadSector;
        private string modelType;
        private string mTTR;
        private string noOfLoads;
        private string oneLineDWG;
        private string outageRate;
        private string outageTime;
        private string permFailureRate;
        private string plotColdThermalCurve;
        private string plotHotThermalCurve;
        private string purchasingDate;
        private string rdcPercent;
        private string referenceDWG;
        private string replaceTime;
        private string revision;
        private string spareAvail;
        private string switchTime;
        private string unitLength;
       
        /// <summary>
        /// Public and parameterless, so XmlSerializer can create the object before it copies
        /// attribute values in. The two string assignments act as defaults for input that omits
        /// PhaseConnection or ValidEquipmentCable; every other property remains null unless its
        /// attribute is present.
        /// </summary>
        public SynchronousMotor()
        {
            // isLoad comes from MotorBase and is set to true for every SynchronousMotor; this
            // class never reads it back or changes it after construction.
            isLoad = true;
            // numOfPins is inherited too. This class gives it the value 1 here and assigns it
            // nowhere else.
            numOfPins = 1;
            // Starting from "0" rather than null means even an otherwise empty motor serializes
            // ValidEquipmentCable="0".
            validEquipmentCable = "0";
            // After deserialization this stays "0" whenever the input has no PhaseConnection
            // attribute, because the serializer assigns only the properties whose attributes it
            // finds.
            phaseConnection = "0";
        }
        /// <summary>
        /// The Alias supplies a display label, while the XmlAttribute string alone fixes the XML
        /// name. Renaming the C# property leaves files unaffected, but changing "MFRName" changes
        /// which attribute is read and written.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("MFR Name")]
        [System.Xml.Serialization.XmlAttribute("MFRName")]
        public string MFRName
        {
        get
        {
                return mFRName;
        }
        set
        {
                // Each setter in this class stores the reference as given, with no validation,
                // trimming or change notification. The matching getter returns that same string.
                mFRName = value;
        }
        }

        /// <summary>
        /// Held as text, so a pole count is never checked as a number. "4", "" and "four" are all
        /// accepted and written back unchanged.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Poles")]
        [System.Xml.Serialization.XmlAttribute("Poles")]
        public string Poles
        {
        get
        {
                return poles;
        }
        set
        {
                poles = value;
        }
        }

        /// <summary>
        /// An empty string is not equal to the null default, so EquipName="" is written out. Only
        /// null makes the serializer leave the attribute off.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]

        [Alias("Equipment Name")]
        [System.Xml.Serialization.XmlAttribute("EquipName")]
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

        /// <summary>
        /// No range check applies, so "150" or "abc" round-trips exactly as "100" does. The label
        /// text in the Alias is not part of the XML.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]

        [Alias("Continuous Demand Factor")]
        [System.Xml.Serialization.XmlAttribute("ContDF")]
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

        /// <summary>
        /// The setter keeps the string as given. " 80" keeps its leading space both in memory and
        /// in the serialized attribute.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]

        [Alias("Intermittent Demand Factor")]
        [System.Xml.Serialization.XmlAttribute("InterDF")]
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

        /// <summary>
        /// Carries no Alias, unlike most of its neighbours. Only the property name and the XML name
        /// Priority identify it.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Priority")]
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

        /// <summary>
        /// Like ContDF and InterDF, this stores text only; the three demand factors are not summed
        /// or compared anywhere in this class.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Spare Demand Factor")]
        [System.Xml.Serialization.XmlAttribute("SpareDF")]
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

        /// <summary>
        /// The unit attribute tags the value as kV, but an attribute cannot change what the getter
        /// returns. Setting "13.8" gives back "13.8" and serializes as BasekV="13.8".
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        //formatting a voltage value 
        [System.Xml.Serialization.XmlAttribute("BasekV")]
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
        /// Unlike its neighbours, this property has no DefaultValue attribute. With the
        /// constructor's "0" the attribute is written for a new object, and setting it to null
        /// still drops it, because XmlSerializer does not write null attributes.
        /// </summary>
        [Alias("Phase Connection")]
        [System.Xml.Serialization.XmlAttribute("PhaseConnection")]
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
        /// The Alias label differs from the XML name. Files use SP3Wire, the XmlAttribute string,
        /// and never the Alias text.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]

        [Alias("Phase Wires")]
        [System.Xml.Serialization.XmlAttribute("SP3Wire")]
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

        /// <summary>
        /// Kept as text, so a count such as "3" is not used to scale any other value within this
        /// class.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Quantity")]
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

        /// <summary>
        /// HarmonicSourceID and HarmType below are independent strings. Nothing here requires one
        /// to be set when the other is, and either can be null alone.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("HarmonicSourceID")]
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

        /// <summary>
        /// Null by default and omitted from XML until set. Any non-null text, including "",
        /// produces a HarmType attribute.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("HarmType")]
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

        /// <summary>
        /// Tagged with the power unit string "kW". The stored text is not converted, so "250" set
        /// here is returned and written as "250".
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("HP")]
        [NorritixPowerUnit("kW")]
       //formatting a power value 
        public string HP
        {
        get
        {
                return hP;
        }
        set
        {
                hP = value;
        }
        }

        /// <summary>
        /// A flag-like value held as text, so "1", "true" and "Y" are each kept exactly as typed,
        /// with no normalization to a single form.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("NPLibModified")]
        public string NPLibModified
        {
        get
        {
                return nPLibModified;
        }
        set
        {
                nPLibModified = value;
        }
        }

        /// <summary>
        /// Stored as free text. No check ties it to PhaseConnection or SP3Wire.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("DeltaY")]
        public string DeltaY
        {
        get
        {
                return deltaY;
        }
        set
        {
                deltaY = value;
        }
        }

        /// <summary>
        /// Stored as text with no unit attribute, unlike IFL, so no current unit is attached to
        /// this property.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]

        [Alias("Grounding Amp")]
        [System.Xml.Serialization.XmlAttribute("GroundingAmp")]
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

        /// <summary>
        /// The percent sign appears only in the Alias label. Whatever text is set, with or without
        /// a "%", is stored and serialized unchanged.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("% LRC")]
        [System.Xml.Serialization.XmlAttribute("LRC")]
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

        /// <summary>
        /// Related to GroundingAmp by name only. The class does not check that the two values agree
        /// or that one is set when the other is.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        
        [Alias("Grounding Type")]
        [System.Xml.Serialization.XmlAttribute("GroundingType")]
        public string GroundingType
        {
        get
        {
                return groundingType;
        }
        set
        {
                groundingType = value;
        }
        }

        /// <summary>
        /// A library name and HeaterR below are separate strings, and setting one does not fill in
        /// the other.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("HeaterLibName")]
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

        /// <summary>
        /// Carries no unit attribute, so any resistance unit is implied by the text alone.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("HeaterR")]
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

        /// <summary>
        /// Flag-like text with no parsing. A null value writes no UseDMF attribute at all.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("UseDMF")]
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

        /// <summary>
        /// Marked with the current unit "A". The getter returns the stored string untouched, so no
        /// unit handling happens when the value is read.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Full Load Amp")]
        [NorritixCurrentUnit("A")]
        //formatting current value 
        [System.Xml.Serialization.XmlAttribute("IFL")]
        public string IFL
        {
        get
        {
                return iFL;
        }
        set
        {
                iFL = value;
        }
        }

        /// <summary>
        /// First of nine slots. The XML names LibraryField1 to LibraryField9 map one to one onto
        /// these properties, and an absent attribute leaves its slot null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibraryField1")]
        public string LibraryField1
        {
        get
        {
                return libraryField1;
        }
        set
        {
                libraryField1 = value;
        }
        }

        /// <summary>
        /// Like every library slot, this has no Alias or unit attribute and is written only when
        /// non-null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibraryField2")]
        public string LibraryField2
        {
        get
        {
                return libraryField2;
        }
        set
        {
                libraryField2 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibraryField3")]
        public string LibraryField3
        {
        get
        {
                return libraryField3;
        }
        set
        {
                libraryField3 = value;
        }
        }

        /// <summary>
        /// Independent of the other slots. Setting LibraryField4 does not move or clear any
        /// neighbouring value.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibraryField4")]
        public string LibraryField4
        {
        get
        {
                return libraryField4;
        }
        set
        {
                libraryField4 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibraryField5")]
        public string LibraryField5
        {
        get
        {
                return libraryField5;
        }
        set
        {
                libraryField5 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibraryField6")]
        public string LibraryField6
        {
        get
        {
                return libraryField6;
        }
        set
        {
                libraryField6 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibraryField7")]
        public string LibraryField7
        {
        get
        {
                return libraryField7;
        }
        set
        {
                libraryField7 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibraryField8")]
        public string LibraryField8
        {
        get
        {
                return libraryField8;
        }
        set
        {
                libraryField8 = value;
        }
        }

        /// <summary>
        /// Last library slot. There is no LibraryField0 or LibraryField10, so an XML attribute with
        /// either name has no property to bind to.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibraryField9")]
        public string LibraryField9
        {
        get
        {
                return libraryField9;
        }
        set
        {
                libraryField9 = value;
        }
        }

        /// <summary>
        /// The Alias gives a readable label. The XML keeps the name ModelCKTType, and no list of
        /// allowed model codes is enforced.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]

        [Alias("Circuit Model")]
        [System.Xml.Serialization.XmlAttribute("ModelCKTType")]
        public string ModelCKTType
        {
        get
        {
                return modelCKTType;
        }
        set
        {
                modelCKTType = value;
        }
        }

        /// <summary>
        /// ModelLibApp and ModelLibID below are stored separately. Nothing checks that an ID
        /// belongs to the named library.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ModelLibApp")]
        public string ModelLibApp
        {
        get
        {
                return modelLibApp;
        }
        set
        {
                modelLibApp = value;
        }
        }

        /// <summary>
        /// Text only. An ID such as "007" keeps its leading zeros because it is never parsed as a
        /// number.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ModelLibID")]
        public string ModelLibID
        {
        get
        {
                return modelLibID;
        }
        set
        {
                modelLibID = value;
        }
        }

        /// <summary>
        /// Held as text like the rest. A power-factor value is not checked to lie within any range.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]

        [Alias("Locked Rotor PF")]
        [System.Xml.Serialization.XmlAttribute("PFlr")]
        public string PFlr
        {
        get
        {
                return pFlr;
        }
        set
        {
                pFlr = value;
        }
        }

        /// <summary>
        /// The Alias "X/R" cannot serve as an XML name, because a slash is not a legal character in
        /// XML attribute names. X_R is the name that appears in files.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]

        [Alias("X/R")]
        [System.Xml.Serialization.XmlAttribute("X_R")]
        public string X_R
        {
        get
        {
                return x_R;
        }
        set
        {
                x_R = value;
        }
        }

        /// <summary>
        /// The caret in the Alias "WR^2" is likewise not allowed in XML names, so the XmlAttribute
        /// uses MachineWR2 and the Alias serves only as a label.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]

        [Alias("WR^2")]
        [System.Xml.Serialization.XmlAttribute("MachineWR2")]
        public string MachineWR2
        {
        get
        {
                return machineWR2;
        }
        set
        {
                machineWR2 = value;
        }
        }

        /// <summary>
        /// X0, X2 and X1 further down are three unrelated strings. Nothing derives one from
        /// another.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("X0")]
        public string X0
        {
        get
        {
                return x0;
        }
        set
        {
                x0 = value;
        }
        }

        /// <summary>
        /// Null by default, so the attribute appears only after a value has been set or read.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("X2")]
        public string X2
        {
        get
        {
                return x2;
        }
        set
        {
                x2 = value;
        }
        }

        /// <summary>
        /// The Alias "% Loading 1" labels slot 0, one higher than the digit in the XML name
        /// PercentLoad0.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("% Loading 1")]
        [System.Xml.Serialization.XmlAttribute("PercentLoad0")]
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

        /// <summary>
        /// Has no Alias, unlike PercentLoad0 and PercentLoad2. Its XML name still follows the 0 to
        /// 9 numbering.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad1")]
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

        /// <summary>
        /// The Alias "% Loading 3" labels slot 2, again one above the XML index.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [Alias("% Loading 3")]
        [System.Xml.Serialization.XmlAttribute("PercentLoad2")]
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

        /// <summary>
        /// Slots 3 to 9 have no Alias. Each maps straight to the attribute of the same name.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad3")]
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

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad4")]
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

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad5")]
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

        /// <summary>
        /// As text, a value such as "85.5" is kept with whatever decimal separator the source used.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad6")]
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

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad7")]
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

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad8")]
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

        /// <summary>
        /// Highest loading slot. An attribute named PercentLoad10 has no property here and binds to
        /// nothing.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PercentLoad9")]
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

        /// <summary>
        /// The constructor's "0" and this DefaultValue(null) differ, so the attribute is written
        /// whenever the value is not null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ValidEquipmentCable")]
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

        /// <summary>
        /// The voltage unit attribute receives "%" here. Nothing checks that VMaxLimit stays above
        /// VMinLimit; for example, "95" here and "105" in VMinLimit are both stored.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixVoltageUnit("%")]
        //formatting a voltage value 
        [System.Xml.Serialization.XmlAttribute("VMaxLimit")]
        public string VMaxLimit
        {
        get
        {
                return vMaxLimit;
        }
        set
        {
                vMaxLimit = value;
        }
        }

        /// <summary>
        /// Same "%" unit tag as VMaxLimit. The two limits are independent strings with no ordering
        /// rule enforced.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixVoltageUnit("%")]

        //formatting a voltage value 
        [System.Xml.Serialization.XmlAttribute("VMinLimit")]
        public string VMinLimit
        {
        get
        {
                return vMinLimit;
        }
        set
        {
                vMinLimit = value;
        }
        }

        /// <summary>
        /// The apostrophe in the Alias "Xd'" is not a legal XML name character, so files carry the
        /// XmlAttribute name XdP instead.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]

        [Alias("Xd'")]
        [System.Xml.Serialization.XmlAttribute("XdP")]
        public string XdP
        {
        get
        {
                return xdP;
        }
        set
        {
                xdP = value;
        }
        }

        /// <summary>
        /// Carries no voltage unit attribute, unlike BasekV and UDBasekV. Only the property name
        /// hints at kilovolts.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ReferencekVMelnetor")]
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
        /// Tagged "kV" like BasekV. The two values are not compared or copied into each other.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [NorritixVoltageUnit("kV")]

        //formatting a voltage value 
        [System.Xml.Serialization.XmlAttribute("UDBasekV")]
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

        /// <summary>
        /// ExcitationType, ExciterID and ExciterType below are separate strings. Setting one does
        /// not clear or fill the others.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcitationType")]
        public string ExcitationType
        {
        get
        {
                return excitationType;
        }
        set
        {
                excitationType = value;
        }
        }

        /// <summary>
        /// An ID kept as text. Leading zeros or letters survive because it is never parsed.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExciterID")]
        public string ExciterID
        {
        get
        {
                return exciterID;
        }
        set
        {
                exciterID = value;
        }
        }

        /// <summary>
        /// Stored independently of ScExciterType and GostScExciterType further down. Nothing here
        /// picks one over another.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExciterType")]
        public string ExciterType
        {
        get
        {
                return exciterType;
        }
        set
        {
                exciterType = value;
        }
        }

        /// <summary>
        /// First of sixty exciter slots. The slot number in the XML name is the only thing that
        /// links a value to its position, and no type checks happen on any slot.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter0")]
        public string ExcParameter0
        {
        get
        {
                return excParameter0;
        }
        set
        {
                excParameter0 = value;
        }
        }

        /// <summary>
        /// Declared before ExcParameter10 because the declarations follow string order, not numeric
        /// order.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter1")]
        public string ExcParameter1
        {
        get
        {
                return excParameter1;
        }
        set
        {
                excParameter1 = value;
        }
        }

        /// <summary>
        /// Placed after ExcParameter1 and before ExcParameter2 by string ordering. Reading XML
        /// still binds by name, so ExcParameter10 in a file always lands here.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter10")]
        public string ExcParameter10
        {
        get
        {
                return excParameter10;
        }
        set
        {
                excParameter10 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter11")]
        public string ExcParameter11
        {
        get
        {
                return excParameter11;
        }
        set
        {
                excParameter11 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter12")]
        public string ExcParameter12
        {
        get
        {
                return excParameter12;
        }
        set
        {
                excParameter12 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter13")]
        public string ExcParameter13
        {
        get
        {
                return excParameter13;
        }
        set
        {
                excParameter13 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter14")]
        public string ExcParameter14
        {
        get
        {
                return excParameter14;
        }
        set
        {
                excParameter14 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter15")]
        public string ExcParameter15
        {
        get
        {
                return excParameter15;
        }
        set
        {
                excParameter15 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter16")]
        public string ExcParameter16
        {
        get
        {
                return excParameter16;
        }
        set
        {
                excParameter16 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter17")]
        public string ExcParameter17
        {
        get
        {
                return excParameter17;
        }
        set
        {
                excParameter17 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter18")]
        public string ExcParameter18
        {
        get
        {
                return excParameter18;
        }
        set
        {
                excParameter18 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter19")]
        public string ExcParameter19
        {
        get
        {
                return excParameter19;
        }
        set
        {
                excParameter19 = value;
        }
        }

        /// <summary>
        /// Follows ExcParameter19 in declaration order, since "2" sorts after "19" as text. Keep
        /// this in mind when searching the list by number.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter2")]
        public string ExcParameter2
        {
        get
        {
                return excParameter2;
        }
        set
        {
                excParameter2 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter20")]
        public string ExcParameter20
        {
        get
        {
                return excParameter20;
        }
        set
        {
                excParameter20 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter21")]
        public string ExcParameter21
        {
        get
        {
                return excParameter21;
        }
        set
        {
                excParameter21 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter22")]
        public string ExcParameter22
        {
        get
        {
                return excParameter22;
        }
        set
        {
                excParameter22 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter23")]
        public string ExcParameter23
        {
        get
        {
                return excParameter23;
        }
        set
        {
                excParameter23 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter24")]
        public string ExcParameter24
        {
        get
        {
                return excParameter24;
        }
        set
        {
                excParameter24 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter25")]
        public string ExcParameter25
        {
        get
        {
                return excParameter25;
        }
        set
        {
                excParameter25 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter26")]
        public string ExcParameter26
        {
        get
        {
                return excParameter26;
        }
        set
        {
                excParameter26 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter27")]
        public string ExcParameter27
        {
        get
        {
                return excParameter27;
        }
        set
        {
                excParameter27 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter28")]
        public string ExcParameter28
        {
        get
        {
                return excParameter28;
        }
        set
        {
                excParameter28 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter29")]
        public string ExcParameter29
        {
        get
        {
                return excParameter29;
        }
        set
        {
                excParameter29 = value;
        }
        }

        /// <summary>
        /// Slot 3 sits after ExcParameter29 for the same string-ordering reason.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter3")]
        public string ExcParameter3
        {
        get
        {
                return excParameter3;
        }
        set
        {
                excParameter3 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter30")]
        public string ExcParameter30
        {
        get
        {
                return excParameter30;
        }
        set
        {
                excParameter30 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter31")]
        public string ExcParameter31
        {
        get
        {
                return excParameter31;
        }
        set
        {
                excParameter31 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter32")]
        public string ExcParameter32
        {
        get
        {
                return excParameter32;
        }
        set
        {
                excParameter32 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter33")]
        public string ExcParameter33
        {
        get
        {
                return excParameter33;
        }
        set
        {
                excParameter33 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter34")]
        public string ExcParameter34
        {
        get
        {
                return excParameter34;
        }
        set
        {
                excParameter34 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter35")]
        public string ExcParameter35
        {
        get
        {
                return excParameter35;
        }
        set
        {
                excParameter35 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter36")]
        public string ExcParameter36
        {
        get
        {
                return excParameter36;
        }
        set
        {
                excParameter36 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter37")]
        public string ExcParameter37
        {
        get
        {
                return excParameter37;
        }
        set
        {
                excParameter37 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter38")]
        public string ExcParameter38
        {
        get
        {
                return excParameter38;
        }
        set
        {
                excParameter38 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter39")]
        public string ExcParameter39
        {
        get
        {
                return excParameter39;
        }
        set
        {
                excParameter39 = value;
        }
        }

        /// <summary>
        /// Slot 4 follows ExcParameter39.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter4")]
        public string ExcParameter4
        {
        get
        {
                return excParameter4;
        }
        set
        {
                excParameter4 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter40")]
        public string ExcParameter40
        {
        get
        {
                return excParameter40;
        }
        set
        {
                excParameter40 = value;
        }
        }

        /// <summary>
        /// The blank line under DefaultValue changes nothing; the attribute still applies to
        /// ExcParameter41.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]

        [System.Xml.Serialization.XmlAttribute("ExcParameter41")]
        public string ExcParameter41
        {
        get
        {
                return excParameter41;
        }
        set
        {
                excParameter41 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter42")]
        public string ExcParameter42
        {
        get
        {
                return excParameter42;
        }
        set
        {
                excParameter42 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter43")]
        public string ExcParameter43
        {
        get
        {
                return excParameter43;
        }
        set
        {
                excParameter43 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter44")]
        public string ExcParameter44
        {
        get
        {
                return excParameter44;
        }
        set
        {
                excParameter44 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter45")]
        public string ExcParameter45
        {
        get
        {
                return excParameter45;
        }
        set
        {
                excParameter45 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter46")]
        public string ExcParameter46
        {
        get
        {
                return excParameter46;
        }
        set
        {
                excParameter46 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter47")]
        public string ExcParameter47
        {
        get
        {
                return excParameter47;
        }
        set
        {
                excParameter47 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter48")]
        public string ExcParameter48
        {
        get
        {
                return excParameter48;
        }
        set
        {
                excParameter48 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter49")]
        public string ExcParameter49
        {
        get
        {
                return excParameter49;
        }
        set
        {
                excParameter49 = value;
        }
        }

        /// <summary>
        /// Slot 5 follows ExcParameter49 in declaration order.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter5")]
        public string ExcParameter5
        {
        get
        {
                return excParameter5;
        }
        set
        {
                excParameter5 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter50")]
        public string ExcParameter50
        {
        get
        {
                return excParameter50;
        }
        set
        {
                excParameter50 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter51")]
        public string ExcParameter51
        {
        get
        {
                return excParameter51;
        }
        set
        {
                excParameter51 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter52")]
        public string ExcParameter52
        {
        get
        {
                return excParameter52;
        }
        set
        {
                excParameter52 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter53")]
        public string ExcParameter53
        {
        get
        {
                return excParameter53;
        }
        set
        {
                excParameter53 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter54")]
        public string ExcParameter54
        {
        get
        {
                return excParameter54;
        }
        set
        {
                excParameter54 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter55")]
        public string ExcParameter55
        {
        get
        {
                return excParameter55;
        }
        set
        {
                excParameter55 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter56")]
        public string ExcParameter56
        {
        get
        {
                return excParameter56;
        }
        set
        {
                excParameter56 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter57")]
        public string ExcParameter57
        {
        get
        {
                return excParameter57;
        }
        set
        {
                excParameter57 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter58")]
        public string ExcParameter58
        {
        get
        {
                return excParameter58;
        }
        set
        {
                excParameter58 = value;
        }
        }

        /// <summary>
        /// Slot 59 is the highest exciter slot. An attribute named ExcParameter60 has no property
        /// here.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter59")]
        public string ExcParameter59
        {
        get
        {
                return excParameter59;
        }
        set
        {
                excParameter59 = value;
        }
        }

        /// <summary>
        /// Slots 6 to 9 come last because single digits above 5 sort after every two-digit number
        /// beginning with 5.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter6")]
        public string ExcParameter6
        {
        get
        {
                return excParameter6;
        }
        set
        {
                excParameter6 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter7")]
        public string ExcParameter7
        {
        get
        {
                return excParameter7;
        }
        set
        {
                excParameter7 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter8")]
        public string ExcParameter8
        {
        get
        {
                return excParameter8;
        }
        set
        {
                excParameter8 = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ExcParameter9")]
        public string ExcParameter9
        {
        get
        {
                return excParameter9;
        }
        set
        {
                excParameter9 = value;
        }
        }

        /// <summary>
        /// Held as text, so a speed such as "1800" is neither parsed nor checked against Poles.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("MotorSpeed")]
        public string MotorSpeed
        {
        get
        {
                return motorSpeed;
        }
        set
        {
                motorSpeed = value;
        }
        }

        /// <summary>
        /// Stored as text. A tolerance value is not applied to any reactance within this class.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ReactorTolerance")]
        public string ReactorTolerance
        {
        get
        {
                return reactorTolerance;
        }
        set
        {
                reactorTolerance = value;
        }
        }

        /// <summary>
        /// Free text with no unit attribute, written only when non-null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Sbreak")]
        public string Sbreak
        {
        get
        {
                return sbreak;
        }
        set
        {
                sbreak = value;
        }
        }

        /// <summary>
        /// One of two short-circuit exciter type strings, alongside GostScExciterType. They are set
        /// and serialized independently.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ScExciterType")]
        public string ScExciterType
        {
        get
        {
                return scExciterType;
        }
        set
        {
                scExciterType = value;
        }
        }

        /// <summary>
        /// Independent of X0 and X2. Nothing derives the positive-sequence value from the others.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("X1")]
        public string X1
        {
        get
        {
                return x1;
        }
        set
        {
                x1 = value;
        }
        }

        /// <summary>
        /// Xdu, XqPP and Xqu are four unrelated strings together with XdP. None is computed from
        /// another.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Xdu")]
        public string Xdu
        {
        get
        {
                return xdu;
        }
        set
        {
                xdu = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("XqPP")]
        public string XqPP
        {
        get
        {
                return xqPP;
        }
        set
        {
                xqPP = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Xqu")]
        public string Xqu
        {
        get
        {
                return xqu;
        }
        set
        {
                xqu = value;
        }
        }

        /// <summary>
        /// Text only. This class stores no link between this value and CheckedTime.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("CheckedBy")]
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

        /// <summary>
        /// Stored as text, so the time format is whatever the source supplied and is never parsed
        /// or reformatted.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("CheckedTime")]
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

        /// <summary>
        /// Revision text is kept as given, with no incrementing or comparison here.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("DataRevs")]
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
        /// Free text. No list of allowed data types is enforced.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("DataType")]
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

        /// <summary>
        /// A rate held as text, so a value like "0.01" keeps its exact digits and is not rounded.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("FailureRate")]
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

        /// <summary>
        /// Set and serialized independently of ScExciterType. Having both non-null is allowed.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("GostScExciterType")]
        public string GostScExciterType
        {
        get
        {
                return gostScExciterType;
        }
        set
        {
                gostScExciterType = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Issue")]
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

        /// <summary>
        /// LibRating, LibSource and LibType are independent strings. Nothing checks them against
        /// the library fields or ModelLibID.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibRating")]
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

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibSource")]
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

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LibType")]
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

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("LoadSector")]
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
        /// Free text with no enumeration behind it, so any model name is accepted.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ModelType")]
        public string ModelType
        {
        get
        {
                return modelType;
        }
        set
        {
                modelType = value;
        }
        }

        /// <summary>
        /// Stored as text, so the repair time carries no unit here beyond what the string holds.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("MTTR")]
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

        /// <summary>
        /// Kept as text. A count such as "2" is not used to scale Quantity or any other value.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("NoOfLoads")]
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

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("OneLineDWG")]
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

        /// <summary>
        /// OutageRate and OutageTime below are separate strings, and neither is derived from
        /// FailureRate.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("OutageRate")]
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

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("OutageTime")]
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

        /// <summary>
        /// Text only, independent of FailureRate.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PermFailureRate")]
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
        /// Flag-like text. PlotColdThermalCurve and PlotHotThermalCurve can both be set, both null,
        /// or either one alone.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PlotColdThermalCurve")]
        public string PlotColdThermalCurve
        {
        get
        {
                return plotColdThermalCurve;
        }
        set
        {
                plotColdThermalCurve = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PlotHotThermalCurve")]
        public string PlotHotThermalCurve
        {
        get
        {
                return plotHotThermalCurve;
        }
        set
        {
                plotHotThermalCurve = value;
        }
        }

        /// <summary>
        /// Held as text, so any date format survives a round trip unchanged and is never validated.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("PurchasingDate")]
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
        /// <summary>
        /// Percentage text stored without a unit attribute. A value with or without "%" is kept as
        /// written.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("RdcPercent")]
        public string RdcPercent
        {
        get
        {
                return rdcPercent;
        }
        set
        {
                rdcPercent = value;
        }
        }

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ReferenceDWG")]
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

        /// <summary>
        /// ReplaceTime and SwitchTime below are separate strings with no ordering or unit rule
        /// between them.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("ReplaceTime")]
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

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("Revision")]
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

        /// <summary>
        /// The blank line under DefaultValue does not detach the attribute; null still means the
        /// attribute is omitted.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]

        [System.Xml.Serialization.XmlAttribute("SpareAvail")]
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

        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("SwitchTime")]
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
        /// Last property. Like every field with DefaultValue(null), it is written only once it
        /// holds a non-null string, and "" counts as non-null.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlAttribute("UnitLength")]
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
    }
}
