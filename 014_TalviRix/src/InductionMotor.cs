/*
 * Holds a large set of induction-motor and equipment data as strings on top of MotorBase. Each
 * value is exposed as a public property that System.Xml.Serialization maps to an XML attribute of
 * the same name. The constructor sets a few defaults before any property is assigned, so when
 * XmlSerializer reads an element that lacks those attributes, the defaults remain. Every accessor
 * passes straight through to its backing field, except the setters of UserField8, UserField9 and
 * UserField10, which cut incoming text to at most 18 characters. Nothing is parsed or
 * range-checked here, so slips, currents, reactances and dates travel as plain text.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    /// <summary>
    /// Derives from MotorBase, which supplies isLoad and numOfPins; neither is declared in this
    /// class. The class needs a public parameterless constructor because XmlSerializer creates
    /// instances through it before it assigns any attribute.
    /// </summary>
    public class InductionMotor : MotorBase
    {
        /// <summary>
        /// Runs before deserialization assigns any attribute, so these values only survive where
        /// the XML element has no matching attribute. For example, an element with no
        /// PhaseConnection attribute yields PhaseConnection == "0", not null.
        /// </summary>
        public InductionMotor()
        {
            // isLoad and numOfPins are inherited fields set here, and no property in this class
            // exposes or changes them. A change to these two lines alters every InductionMotor,
            // whether created in code or by XmlSerializer.
            isLoad = true;
            numOfPins = 1;
            // "0" is not the DefaultValue(null) declared on ValidEquipmentCable, so XmlSerializer
            // writes ValidEquipmentCable="0" on output unless a caller sets it to null. Reading
            // that output back stores "0" again, so the value round-trips unchanged.
            validEquipmentCable = "0";
            // PhaseConnection is the one property here without a DefaultValue attribute. Its "0"
            // default is written like any non-null string, and a null assignment drops the
            // attribute from the output because XmlSerializer does not emit null string
            // attributes.
            phaseConnection = "0";
        }

        #region Private member

        /// <summary>
        /// Every backing field is a string and starts as null, apart from the two the constructor
        /// sets. A null field produces no XML attribute, so "unset" and "absent from the file" are
        /// the same state for these members.
        /// </summary>
        private string adjCurrentSlip;
        private string adjTorqueSlip;
        private string characLibApp;
        private string characLibID;		
        private string cSZCycle;
        private string designStandard;		
        private string eFFOver;
        private string fLA0;
        private string fLAButton;		
        /// <summary>
        /// The Rx suffixes in this block are 5 and 10 through 90 in steps of ten. The PowerEx block
        /// below declares Rx0 to Rx4 and Rx6 to Rx9. Together the two blocks cover Rx0 to Rx10 and
        /// Rx20 to Rx90, and each value is a separate field and property.
        /// </summary>
        private string libraryFieldRx10;
        private string libraryFieldRx20;
        private string libraryFieldRx30;
        private string libraryFieldRx40;		
        private string libraryFieldRx5;		
        private string libraryFieldRx50;
        private string libraryFieldRx60;
        private string libraryFieldRx70;
        private string libraryFieldRx80;
        private string libraryFieldRx90;		
        /// <summary>
        /// These Xr fields mirror the Rx set exactly, with the same suffixes split the same way
        /// between this block and the PowerEx block. A field added to one series has no effect on
        /// the other.
        /// </summary>
        private string libraryFieldXr10;
        private string libraryFieldXr20;
        private string libraryFieldXr30;
        private string libraryFieldXr40;
        private string libraryFieldXr5;
        private string libraryFieldXr50;
        private string libraryFieldXr60;
        private string libraryFieldXr70;
        private string libraryFieldXr80;
        private string libraryFieldXr90;		
        /// <summary>
        /// lRA, lRC, iFL and fLA0 are separate fields, and no accessor copies or derives one from
        /// another. Setting any one of them leaves the rest as they were.
        /// </summary>
        private string lRA;
        private string lRVaHp;
        private string mSStudyType;
        private string nECData;
        private string nemaCode;
        private string overloadPercent;		
        private string pF0;
        private string pFOver;
        private string ratedSlip;
        private string tSDynamicModel;
        private string userField10;
        private string userField8;
        private string userField9;
        /// <summary>
        /// x0OverR and x2OverR sit apart from x0, x2 and x_R further down, and nothing here keeps
        /// the ratios in step with those reactances.
        /// </summary>
        private string x0OverR;
        private string x2OverR;

        // from MotorEx.inc
        private string mFRName;
        private string poles;
        private string equipName;
        private string contDF;
        private string interDF;
        private string priority; 
        private string spareDF;
        private string basekV;
        private string phaseConnection;
        private string sP3Wire;
        private string quantity;		// For OpenDSS Device Components

        // from MotorMMEx.inc
        private string harmonicSourceID;
        private string harmType;
        private string hP;
        private string nPLibModified;

        // from MotorOLVEx.inc
        private string deltaY;
        private string groundingAmp;
        private string lRC;

        /// <summary>
        /// This block has no origin comment. The property section places the accessors for aNSIMF,
        /// lRTorque, maxTorque and pEDBIID under the ProtDevcEx region, and the rest have no
        /// region.
        /// </summary>
        private string aNSIMF;
	    private string lRTorque;
        private string maxTorque;
        private string pEDBIID;
        private string groundingType;
        private string heaterLibName;
        private string heaterR;
        private string useDMF;
        private string iFL;
        /// <summary>
        /// libraryField1 to libraryField9 are distinct from the Rx and Xr series; they share only
        /// the LibraryField prefix in their XML names.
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
        private string tdP;
        private string xP;				
        private string xPP;
        private string vMaxLimit;		
        private string vMinLimit;		
        private string referencekVMelnetor;		
        private string uDBasekV;
        private string x;
        /// <summary>
        /// percentLoad0 to percentLoad9 are ten independent slots. No code here orders them, sums
        /// them or checks them against a range.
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
        /// Seeded to "0" by the constructor rather than left null, unlike almost every other field.
        /// </summary>
        private string validEquipmentCable;

        // from PowerEx.inc
        private string checkedBy;
        private string checkedTime;
        private string dataRevs;
        private string dataType;
        private string failureRate;
        private string flag_MPET;
        private string issue;		
        /// <summary>
        /// These complete the Rx series begun by libraryFieldRx5 and libraryFieldRx10 to
        /// libraryFieldRx90 above.
        /// </summary>
        private string libraryFieldRx0;
        private string libraryFieldRx1;
        private string libraryFieldRx2;
        private string libraryFieldRx3;		
        private string libraryFieldRx4;		
        private string libraryFieldRx6;
        private string libraryFieldRx7;
        private string libraryFieldRx8;		
        private string libraryFieldRx9;		
        /// <summary>
        /// These complete the Xr series, with the same gaps and ownership as the Rx fields just
        /// above.
        /// </summary>
        private string libraryFieldXr0;
        private string libraryFieldXr1;
        private string libraryFieldXr2;
        private string libraryFieldXr3;		
        private string libraryFieldXr4;		
        private string libraryFieldXr6;
        private string libraryFieldXr7;
        private string libraryFieldXr8;		
        private string libraryFieldXr9;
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
        private string rc;
        private string referenceDWG;
        private string replaceTime;
        private string revision;
        private string spareAvail;
        private string switchTime;
        private string unitLength;
        /// <summary>
        /// pF stands apart from pF0, pFOver and pFlr; each has its own property and XML attribute.
        /// </summary>
        private string pF;
        #endregion


        #region Public Properties
        /// <summary>
        /// XmlSerializer matches attributes by the string in XmlAttribute, not by the property
        /// name. Renaming a property is harmless, but changing that string stops existing files
        /// from loading into it. DefaultValue(null) keeps a null value out of the output, and the
        /// property needs both a public getter and setter, or XmlSerializer skips it.
        /// </summary>
        [XmlAttribute("AdjCurrentSlip")]
        [DefaultValue(null)]
        public string AdjCurrentSlip	
        { 
            get{return adjCurrentSlip;}
            set{adjCurrentSlip = value;}
        }
		
		[XmlAttribute("AdjTorqueSlip")]
        [DefaultValue(null)]
        public string AdjTorqueSlip	
        { 
            get{return adjTorqueSlip;}
            set{adjTorqueSlip = value;}
        }

        [XmlAttribute("CharacLibApp")]
        [DefaultValue(null)]
        public string CharacLibApp
        {
            get { return characLibApp; }
            set { characLibApp = value; }
        }

        [XmlAttribute("CharacLibID")]
        [DefaultValue(null)]
        public string CharacLibID
        {
            get { return characLibID; }
            set { characLibID = value; }
        }
		
		[XmlAttribute("CSZCycle")]
        [DefaultValue(null)]
        public string CSZCycle	
        { 
            get{return cSZCycle;}
            set{cSZCycle = value;}
        }
		
		[XmlAttribute("DesignStandard")]
        [DefaultValue(null)]
        public string DesignStandard	
        { 
            get{return designStandard;}
            set{designStandard = value;}
        }
		
		[XmlAttribute("EFFOver")]
        [DefaultValue(null)]
        public string EFFOver	
        { 
            get{return eFFOver;}
            set{eFFOver = value;}
        }
		
		/// <summary>
		/// Independent of IFL, the "Full Load Amp" property further down. Setting either one never
		/// updates the other.
		/// </summary>
		[XmlAttribute("FLA0")]
        [DefaultValue(null)]
        public string FLA0	
        { 
            get{return fLA0;}
            set{fLA0 = value;}
        }
		
		[XmlAttribute("FLAButton")]
        [DefaultValue(null)]
        public string FLAButton	
        { 
            get{return fLAButton;}
            set{fLAButton = value;}
        }
		
		/// <summary>
		/// Each Rx and Xr property reads and writes only its own field. For example, setting
		/// LibraryFieldRx10 to "2.5" leaves LibraryFieldXr10 and LibraryFieldRx1 unchanged.
		/// </summary>
		[XmlAttribute("LibraryFieldRx10")]
        [DefaultValue(null)]
        public string LibraryFieldRx10	
        { 
            get{return libraryFieldRx10;}
            set{libraryFieldRx10 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx20")]
        [DefaultValue(null)]
        public string LibraryFieldRx20	
        { 
            get{return libraryFieldRx20;}
            set{libraryFieldRx20 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx30")]
        [DefaultValue(null)]
        public string LibraryFieldRx30	
        { 
            get{return libraryFieldRx30;}
            set{libraryFieldRx30 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx40")]
        [DefaultValue(null)]
        public string LibraryFieldRx40	
        { 
            get{return libraryFieldRx40;}
            set{libraryFieldRx40 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx5")]
        [DefaultValue(null)]
        public string LibraryFieldRx5	
        { 
            get{return libraryFieldRx5;}
            set{libraryFieldRx5 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx50")]
        [DefaultValue(null)]
        public string LibraryFieldRx50	
        { 
            get{return libraryFieldRx50;}
            set{libraryFieldRx50 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx60")]
        [DefaultValue(null)]
        public string LibraryFieldRx60	
        { 
            get{return libraryFieldRx60;}
            set{libraryFieldRx60 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx70")]
        [DefaultValue(null)]
        public string LibraryFieldRx70	
        { 
            get{return libraryFieldRx70;}
            set{libraryFieldRx70 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx80")]
        [DefaultValue(null)]
        public string LibraryFieldRx80	
        { 
            get{return libraryFieldRx80;}
            set{libraryFieldRx80 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx90")]
        [DefaultValue(null)]
        public string LibraryFieldRx90	
        { 
            get{return libraryFieldRx90;}
            set{libraryFieldRx90 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr10")]
        [DefaultValue(null)]
        public string LibraryFieldXr10	
        { 
            get{return libraryFieldXr10;}
            set{libraryFieldXr10 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr20")]
        [DefaultValue(null)]
        public string LibraryFieldXr20	
        { 
            get{return libraryFieldXr20;}
            set{libraryFieldXr20 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr30")]
        [DefaultValue(null)]
        public string LibraryFieldXr30	
        { 
            get{return libraryFieldXr30;}
            set{libraryFieldXr30 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr40")]
        [DefaultValue(null)]
        public string LibraryFieldXr40	
        { 
            get{return libraryFieldXr40;}
            set{libraryFieldXr40 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr5")]
        [DefaultValue(null)]
        public string LibraryFieldXr5	
        { 
            get{return libraryFieldXr5;}
            set{libraryFieldXr5 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr50")]
        [DefaultValue(null)]
        public string LibraryFieldXr50	
        { 
            get{return libraryFieldXr50;}
            set{libraryFieldXr50 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr60")]
        [DefaultValue(null)]
        public string LibraryFieldXr60	
        { 
            get{return libraryFieldXr60;}
            set{libraryFieldXr60 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr70")]
        [DefaultValue(null)]
        public string LibraryFieldXr70	
        { 
            get{return libraryFieldXr70;}
            set{libraryFieldXr70 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr80")]
        [DefaultValue(null)]
        public string LibraryFieldXr80	
        { 
            get{return libraryFieldXr80;}
            set{libraryFieldXr80 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr90")]
        [DefaultValue(null)]
        public string LibraryFieldXr90	
        { 
            get{return libraryFieldXr90;}
            set{libraryFieldXr90 = value;}
        }
		
		/// <summary>
		/// Stored as given text, like the rest. "6.5" and "abc" are both accepted, because nothing
		/// here converts or validates the value.
		/// </summary>
		[XmlAttribute("LRA")]
        [DefaultValue(null)]
        public string LRA	
        { 
            get{return lRA;}
            set{lRA = value;}
        }
		
		[XmlAttribute("LRVaHp")]
        [DefaultValue(null)]
        public string LRVaHp	
        { 
            get{return lRVaHp;}
            set{lRVaHp = value;}
        }
		
		[XmlAttribute("MSStudyType")]
        [DefaultValue(null)]
        public string MSStudyType	
        { 
            get{return mSStudyType;}
            set{mSStudyType = value;}
        }
		
		[XmlAttribute("NECData")]
        [DefaultValue(null)]
        public string NECData	
        { 
            get{return nECData;}
            set{nECData = value;}
        }
		
		[XmlAttribute("NemaCode")]
        [DefaultValue(null)]
        public string NemaCode	
        { 
            get{return nemaCode;}
            set{nemaCode = value;}
        }
		
		[XmlAttribute("OverloadPercent")]
        [DefaultValue(null)]
        public string OverloadPercent	
        { 
            get{return overloadPercent;}
            set{overloadPercent = value;}
        }
		
		[XmlAttribute("PF0")]
        [DefaultValue(null)]
        public string PF0	
        { 
            get{return pF0;}
            set{pF0 = value;}
        }
		
		[XmlAttribute("PFOver")]
        [DefaultValue(null)]
        public string PFOver	
        { 
            get{return pFOver;}
            set{pFOver = value;}
        }

        /// <summary>
        /// The Alias attribute carries the label "Rated % Slip". XmlSerializer ignores it, so the
        /// XML attribute name stays "RatedSlip" and renaming the alias has no effect on files.
        /// </summary>
        [XmlAttribute("RatedSlip")]
        [DefaultValue(null)]
        [Alias("Rated % Slip")]
        public string RatedSlip
        {
            get { return ratedSlip; }
            set { ratedSlip = value; }
        }

        [XmlAttribute("TSDynamicModel")]
        [DefaultValue(null)]
        public string TSDynamicModel	
        { 
            get{return tSDynamicModel;}
            set{tSDynamicModel = value;}
        }

        /// <summary>
        /// Unlike the pass-through properties, this setter changes what it stores, and
        /// XmlSerializer also goes through it on load, so over-long XML values are cut as they are
        /// read.
        /// </summary>
        [XmlAttribute("UserField10")]
        [DefaultValue(null)]
        public string UserField10	
        { 
            get{return userField10;}
            set
            {
                // Keeps at most the first 18 characters. A 22-character value such as
                // "ABCDEFGHIJKLMNOPQRSTUV" is stored as "ABCDEFGHIJKLMNOPQR", a 10-character value
                // is kept whole, and "" stays "" because Substring(0, 0) returns an empty string.
                // The null branch is needed because reading Length on null would throw. The limit
                // counts UTF-16 chars, so a character outside the Basic Multilingual Plane uses
                // two of the 18.
                if (value != null)
                    userField10 = value.Substring(0, value.Length < 18 ? value.Length : 18);
                else
                    userField10 = null;
            }
        }

        [XmlAttribute("UserField8")]
        [DefaultValue(null)]
        public string UserField8	
        { 
            get{return userField8;}
            set
            {
                // Same 18-character cap and null handling as UserField10. Any change to the limit
                // has to be made in all three user-field setters to keep them alike.
                if (value != null)
                    userField8 = value.Substring(0, value.Length < 18 ? value.Length : 18);
                else
                    userField8 = null;
            }
        }

        [XmlAttribute("UserField9")]
        [DefaultValue(null)]
        public string UserField9	
        { 
            get{return userField9;}
            set
            {
                // Third copy of the cap. A 30-character input keeps characters 0 to 17, and the
                // getter returns that shortened text, not the original.
                if (value != null)
                    userField9 = value.Substring(0, value.Length < 18 ? value.Length : 18);
                else
                    userField9 = null;
            }
        }
		
		[XmlAttribute("X0OverR")]
        [DefaultValue(null)]
        public string X0OverR	
        { 
            get{return x0OverR;}
            set{x0OverR = value;}
        }
		
		[XmlAttribute("X2OverR")]
        [DefaultValue(null)]
        public string X2OverR	
        { 
            get{return x2OverR;}
            set{x2OverR = value;}
        }

        
        #region From MotorEx.inc
        /// <summary>
        /// MFRName, EquipName, ContDF, InterDF, SpareDF, PhaseConnection and SP3Wire carry Alias
        /// labels that differ from their XML names; only the XmlAttribute string affects
        /// serialization.
        /// </summary>
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        [Alias("MFR Name")]
        public string MFRName
        {
            get { return mFRName; }
            set { mFRName = value; }
        }

        [XmlAttribute("Poles")]
        [DefaultValue(null)]
        public string Poles
        {
            get { return poles; }
            set { poles = value; }
        }

        [XmlAttribute("EquipName")]
        [DefaultValue(null)]
        [Alias("Equipment Name")]
        public string EquipName
        {
            get { return equipName; }
            set { equipName = value; }
        }

        [XmlAttribute("ContDF")]
        [DefaultValue(null)]
        [Alias("Continuous Demand Factor")]
        public string ContDF
        {
            get { return contDF; }
            set { contDF = value; }
        }

        [XmlAttribute("InterDF")]
        [DefaultValue(null)]
        [Alias("Intermittent Demand Factor")]
        public string InterDF
        {
            get { return interDF; }
            set { interDF = value; }
        }

        [XmlAttribute("Priority")]
        [DefaultValue(null)]
        public string Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        [XmlAttribute("SpareDF")]
        [DefaultValue(null)]
        [Alias("Spare Demand Factor")]
        public string SpareDF
        {
            get { return spareDF; }
            set { spareDF = value; }
        }

        /// <summary>
        /// The NorritixVoltageUnit("kV") attribute is metadata only within this class. The setter
        /// stores the text unchanged, so "13.8" and "13800" are kept exactly as given.
        /// </summary>
        [XmlAttribute("BasekV")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        public string BasekV
        {
            get { return basekV; }
            set { basekV = value; }
        }

        /// <summary>
        /// Lacks the DefaultValue(null) its neighbours carry, and its field gets "0" from the
        /// constructor. Missing input therefore reads back as "0".
        /// </summary>
        [XmlAttribute("PhaseConnection")]
        [Alias("Phase Connection")]
        public string PhaseConnection
        {
            get { return phaseConnection; }
            set { phaseConnection = value; }
        }

        [XmlAttribute("SP3Wire")]
        [DefaultValue(null)]
        [Alias("Phase Wires")]
        public string SP3Wire
        {
            get { return sP3Wire; }
            set { sP3Wire = value; }
        }

        [XmlAttribute("Quantity")]
        [DefaultValue(null)]
        public string Quantity
        {
            // Quantity and NoOfLoads in the PowerEx region are separate values; neither is derived
            // from the other here.
            get { return quantity; }
            set { quantity = value; }
        }
        #endregion // From MotorEx.inc

        #region From MotorMMEx.inc
        [XmlAttribute("HarmonicSourceID")]
        [DefaultValue(null)]
        public string HarmonicSourceID
        {
            get { return harmonicSourceID; }
            set { harmonicSourceID = value; }
        }

        [XmlAttribute("HarmType")]
        [DefaultValue(null)]
        public string HarmType
        {
            get { return harmType; }
            set { harmType = value; }
        }

        /// <summary>
        /// Stored as text with no unit conversion in this class, whatever the unit attribute names.
        /// </summary>
        [XmlAttribute("HP")]
        [DefaultValue(null)]
        [NorritixPowerUnit("kW")]
        public string HP
        {
            get { return hP; }
            set { hP = value; }
        }

        [XmlAttribute("NPLibModified")]
        [DefaultValue(null)]
        public string NPLibModified
        {
            get { return nPLibModified; }
            set { nPLibModified = value; }
        }
        #endregion // From MotorMMEx.inc

        #region From MotorOLVEx.inc
        /// <summary>
        /// DeltaY, GroundingAmp and GroundingType further down are independent strings, and no
        /// accessor ties a connection type to a grounding value.
        /// </summary>
        [XmlAttribute("DeltaY")]
        [DefaultValue(null)]
        public string DeltaY
        {
            get { return deltaY; }
            set { deltaY = value; }
        }

        [XmlAttribute("GroundingAmp")]
        [DefaultValue(null)]
        [Alias("Grounding Amp")] 
        public string GroundingAmp
        {
            get { return groundingAmp; }
            set { groundingAmp = value; }
        }

        /// <summary>
        /// Carries both the "% LRC" alias and a "%" current-unit attribute, but the setter keeps
        /// the raw text; "600" stays "600".
        /// </summary>
        [XmlAttribute("LRC")]
        [DefaultValue(null)]
        [Alias("% LRC")]
        [NorritixCurrentUnit("%")]
        public string LRC
        {
            get { return lRC; }
            set { lRC = value; }
        }
        #endregion // From MotorOLVEx.inc        

        #region From ProtDevcEx.inc
		
		/// <summary>
		/// ANSIMF's alias mentions a model, but it is stored like the other properties, with no
		/// lookup against ModelLibID or ModelCKTType.
		/// </summary>
		[XmlAttribute("ANSIMF")]
        [DefaultValue(null)]
        [Alias("Model - ANSI Standard MF")]
        public string ANSIMF	
        { 
            get{return aNSIMF;}
            set{aNSIMF = value;}
        }
		
        [XmlAttribute("LRTorque")]
        [DefaultValue(null)]
        [Alias("Locked Rotor Torque")]
        public string LRTorque	
        { 
            get{return lRTorque;}
            set{lRTorque = value;}
        }
		
		[XmlAttribute("MaxTorque")]
        [DefaultValue(null)]
        [Alias("Max Torque %")]
        public string MaxTorque	
        { 
            get{return maxTorque;}
            set{maxTorque = value;}
        }

        [XmlAttribute("PEDBIID")]
        [DefaultValue(null)]
        public string PEDBIID
        {
            get { return pEDBIID; }
            set { pEDBIID = value; }
        }
        #endregion // From ProtDevcEx.inc

        
		[XmlAttribute("GroundingType")]
        [DefaultValue(null)]
        [Alias("Grounding Type")]
        public string GroundingType	
        { 
            get{return groundingType;}
            set{groundingType = value;}
        }
		
		[XmlAttribute("HeaterLibName")]
        [DefaultValue(null)]
        public string HeaterLibName	
        { 
            get{return heaterLibName;}
            set{heaterLibName = value;}
        }
		
		[XmlAttribute("HeaterR")]
        [DefaultValue(null)]
        public string HeaterR	
        { 
            get{return heaterR;}
            set{heaterR = value;}
        }
		
		[XmlAttribute("UseDMF")]
        [DefaultValue(null)]
        public string UseDMF	
        { 
            get{return useDMF;}
            set{useDMF = value;}
        }
		
		/// <summary>
		/// IFL carries the "A" current-unit attribute while LRC above carries "%". Both are
		/// strings, so any scaling between them happens outside this class.
		/// </summary>
		[XmlAttribute("IFL")]
        [DefaultValue(null)]
        [Alias("Full Load Amp")]
        [NorritixCurrentUnit("A")]
        public string IFL	
        { 
            get{return iFL;}
            set{iFL = value;}
        }
		
		[XmlAttribute("LibraryField1")]
        [DefaultValue(null)]
        public string LibraryField1	
        { 
            get{return libraryField1;}
            set{libraryField1 = value;}
        }
		
		[XmlAttribute("LibraryField2")]
        [DefaultValue(null)]
        public string LibraryField2	
        { 
            get{return libraryField2;}
            set{libraryField2 = value;}
        }
		
		[XmlAttribute("LibraryField3")]
        [DefaultValue(null)]
        public string LibraryField3	
        { 
            get{return libraryField3;}
            set{libraryField3 = value;}
        }
		
		[XmlAttribute("LibraryField4")]
        [DefaultValue(null)]
        public string LibraryField4	
        { 
            get{return libraryField4;}
            set{libraryField4 = value;}
        }
		
		[XmlAttribute("LibraryField5")]
        [DefaultValue(null)]
        public string LibraryField5	
        { 
            get{return libraryField5;}
            set{libraryField5 = value;}
        }
		
		[XmlAttribute("LibraryField6")]
        [DefaultValue(null)]
        public string LibraryField6	
        { 
            get{return libraryField6;}
            set{libraryField6 = value;}
        }
		
		[XmlAttribute("LibraryField7")]
        [DefaultValue(null)]
        public string LibraryField7	
        { 
            get{return libraryField7;}
            set{libraryField7 = value;}
        }
		
		[XmlAttribute("LibraryField8")]
        [DefaultValue(null)]
        public string LibraryField8	
        { 
            get{return libraryField8;}
            set{libraryField8 = value;}
        }
		
		[XmlAttribute("LibraryField9")]
        [DefaultValue(null)]
        public string LibraryField9	
        { 
            get{return libraryField9;}
            set{libraryField9 = value;}
        }
		
		/// <summary>
		/// ModelCKTType, ModelLibApp and ModelLibID are three separate fields, and setting one does
		/// not clear or fill the others.
		/// </summary>
		[XmlAttribute("ModelCKTType")]
        [DefaultValue(null)]
        [Alias("Circuit Model")]
        public string ModelCKTType	
        { 
            get{return modelCKTType;}
            set{modelCKTType = value;}
        }
		
		[XmlAttribute("ModelLibApp")]
        [DefaultValue(null)]
        public string ModelLibApp	
        { 
            get{return modelLibApp;}
            set{modelLibApp = value;}
        }
		
		[XmlAttribute("ModelLibID")]
        [DefaultValue(null)]
        public string ModelLibID	
        { 
            get{return modelLibID;}
            set{modelLibID = value;}
        }
		
		/// <summary>
		/// PFlr, PF, PF0 and PFOver are four separate fields, and none is derived from another.
		/// Setting PF to "0.85" leaves PFlr unchanged.
		/// </summary>
		[XmlAttribute("PFlr")]
        [DefaultValue(null)]
        [Alias("Locked Rotor PF")]
        public string PFlr	
        { 
            get{return pFlr;}
            set{pFlr = value;}
        }
		
        /// <summary>
        /// X_R is independent of X0OverR and X2OverR, and X0 and X2 below are not recomputed from
        /// any ratio.
        /// </summary>
        [XmlAttribute("X_R")]
        [DefaultValue(null)]
        [Alias("X/R")]
        public string X_R	
        { 
            get{return x_R;}
            set{x_R = value;}
        }
		
		[XmlAttribute("MachineWR2")]
        [DefaultValue(null)]
        [Alias("WR^2")]
        public string MachineWR2	
        { 
            get{return machineWR2;}
            set{machineWR2 = value;}
        }
		
		[XmlAttribute("X0")]
        [DefaultValue(null)]
        public string X0	
        { 
            get{return x0;}
            set{x0 = value;}
        }
		
		[XmlAttribute("X2")]
        [DefaultValue(null)]
        public string X2	
        { 
            get{return x2;}
            set{x2 = value;}
        }

        /// <summary>
        /// TdP, XP and XPP hold their values as text under the aliases shown, and no ordering
        /// between XP and XPP is enforced here.
        /// </summary>
        [XmlAttribute("TdP")]
        [DefaultValue(null)]
        [Alias("Transient Time Constant")]
        public string TdP	
        { 
            get{return tdP;}
            set{tdP = value;}
        }

        [XmlAttribute("XP")]
        [DefaultValue(null)]
        [Alias("Xsc - 1.5-4 Cycle")]        
        public string XP	
        { 
            get{return xP;}
            set{xP = value;}
        }

        [XmlAttribute("XPP")]
        [DefaultValue(null)]
        [Alias("Xsc - 1/2 Cycle")]
        public string XPP	
        { 
            get{return xPP;}
            set{xPP = value;}
        }
		
		/// <summary>
		/// VMaxLimit and VMinLimit are not compared, so a minimum above the maximum is accepted as
		/// given.
		/// </summary>
		[XmlAttribute("VMaxLimit")]
        [DefaultValue(null)]
        public string VMaxLimit	
        { 
            get{return vMaxLimit;}
            set{vMaxLimit = value;}
        }
		
		[XmlAttribute("VMinLimit")]
        [DefaultValue(null)]
        public string VMinLimit	
        { 
            get{return vMinLimit;}
            set{vMinLimit = value;}
        }
		
		[XmlAttribute("ReferencekVMelnetor")]
        [DefaultValue(null)]
        public string ReferencekVMelnetor	
        { 
            get{return referencekVMelnetor;}
            set{referencekVMelnetor = value;}
        }
		
		/// <summary>
		/// Shares the kV unit attribute with BasekV but keeps its own field; setting UDBasekV
		/// leaves BasekV unchanged.
		/// </summary>
		[XmlAttribute("UDBasekV")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        public string UDBasekV	
        { 
            get{return uDBasekV;}
            set{uDBasekV = value;}
        }

        [XmlAttribute("X")]
        [DefaultValue(null)]
        [Alias("% Open Circuit Reactance")]
        public string X	
        { 
            get{return x;}
            set{x = value;}
        }
		
		/// <summary>
		/// The alias numbers from 1, so PercentLoad0 is labelled "% Loading 1" and PercentLoad2 "%
		/// Loading 3". Only these two of the ten PercentLoad properties carry an Alias.
		/// </summary>
		[XmlAttribute("PercentLoad0")]
        [DefaultValue(null)]
        [Alias("% Loading 1")]
        public string PercentLoad0	
        { 
            get{return percentLoad0;}
            set{percentLoad0 = value;}
        }
		
		/// <summary>
		/// No Alias here. The XML name "PercentLoad1" is the only name this property carries.
		/// </summary>
		[XmlAttribute("PercentLoad1")]
        [DefaultValue(null)]        
        public string PercentLoad1	
        { 
            get{return percentLoad1;}
            set{percentLoad1 = value;}
        }
		
		[XmlAttribute("PercentLoad2")]
        [DefaultValue(null)]
        [Alias("% Loading 3")]
        public string PercentLoad2	
        { 
            get{return percentLoad2;}
            set{percentLoad2 = value;}
        }
		
		[XmlAttribute("PercentLoad3")]
        [DefaultValue(null)]
        public string PercentLoad3	
        { 
            get{return percentLoad3;}
            set{percentLoad3 = value;}
        }
		
		[XmlAttribute("PercentLoad4")]
        [DefaultValue(null)]
        public string PercentLoad4	
        { 
            get{return percentLoad4;}
            set{percentLoad4 = value;}
        }
		
		[XmlAttribute("PercentLoad5")]
        [DefaultValue(null)]
        public string PercentLoad5	
        { 
            get{return percentLoad5;}
            set{percentLoad5 = value;}
        }
		
		[XmlAttribute("PercentLoad6")]
        [DefaultValue(null)]
        public string PercentLoad6	
        { 
            get{return percentLoad6;}
            set{percentLoad6 = value;}
        }
		
		[XmlAttribute("PercentLoad7")]
        [DefaultValue(null)]
        public string PercentLoad7	
        { 
            get{return percentLoad7;}
            set{percentLoad7 = value;}
        }
		
		[XmlAttribute("PercentLoad8")]
        [DefaultValue(null)]
        public string PercentLoad8	
        { 
            get{return percentLoad8;}
            set{percentLoad8 = value;}
        }
		
		[XmlAttribute("PercentLoad9")]
        [DefaultValue(null)]
        public string PercentLoad9	
        { 
            get{return percentLoad9;}
            set{percentLoad9 = value;}
        }
		
		/// <summary>
		/// Its DefaultValue(null) does not match the constructor's "0", so a freshly built motor
		/// writes this attribute even if no caller touched it.
		/// </summary>
		[XmlAttribute("ValidEquipmentCable")]
        [DefaultValue(null)]
        public string ValidEquipmentCable	
        { 
            get{return validEquipmentCable;}
            set{validEquipmentCable = value;}
        }

        #region From PowerEx.inc
		
		/// <summary>
		/// Everything in this region is a pass-through string property with DefaultValue(null),
		/// written only when a non-null value has been set.
		/// </summary>
		[XmlAttribute("CheckedBy")]
        [DefaultValue(null)]
        public string CheckedBy	
        { 
            get{return checkedBy;}
            set{checkedBy = value;}
        }
		
		/// <summary>
		/// CheckedTime and PurchasingDate are strings, not DateTime, so no format or culture is
		/// imposed and any text round-trips exactly.
		/// </summary>
		[XmlAttribute("CheckedTime")]
        [DefaultValue(null)]
        public string CheckedTime	
        { 
            get{return checkedTime;}
            set{checkedTime = value;}
        }
		
		[XmlAttribute("DataRevs")]
        [DefaultValue(null)]
        public string DataRevs	
        { 
            get{return dataRevs;}
            set{dataRevs = value;}
        }
		
		[XmlAttribute("DataType")]
        [DefaultValue(null)]
        public string DataType	
        { 
            get{return dataType;}
            set{dataType = value;}
        }
		
		/// <summary>
		/// FailureRate, OutageRate, PermFailureRate, MTTR, OutageTime, ReplaceTime and SwitchTime
		/// are not related to one another by any calculation in this class.
		/// </summary>
		[XmlAttribute("FailureRate")]
        [DefaultValue(null)]
        public string FailureRate	
        { 
            get{return failureRate;}
            set{failureRate = value;}
        }
		
		[XmlAttribute("Flag_MPET")]
        [DefaultValue(null)]
        public string Flag_MPET	
        { 
            get{return flag_MPET;}
            set{flag_MPET = value;}
        }
		
		[XmlAttribute("Issue")]
        [DefaultValue(null)]
        public string Issue	
        { 
            get{return issue;}
            set{issue = value;}
        }
		
		/// <summary>
		/// Completes the Rx series alongside LibraryFieldRx5 and LibraryFieldRx10 to
		/// LibraryFieldRx90 in the first property block.
		/// </summary>
		[XmlAttribute("LibraryFieldRx0")]
        [DefaultValue(null)]
        public string LibraryFieldRx0	
        { 
            get{return libraryFieldRx0;}
            set{libraryFieldRx0 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx1")]
        [DefaultValue(null)]
        public string LibraryFieldRx1	
        { 
            get{return libraryFieldRx1;}
            set{libraryFieldRx1 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx2")]
        [DefaultValue(null)]
        public string LibraryFieldRx2	
        { 
            get{return libraryFieldRx2;}
            set{libraryFieldRx2 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx3")]
        [DefaultValue(null)]
        public string LibraryFieldRx3	
        { 
            get{return libraryFieldRx3;}
            set{libraryFieldRx3 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx4")]
        [DefaultValue(null)]
        public string LibraryFieldRx4	
        { 
            get{return libraryFieldRx4;}
            set{libraryFieldRx4 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx6")]
        [DefaultValue(null)]
        public string LibraryFieldRx6	
        { 
            get{return libraryFieldRx6;}
            set{libraryFieldRx6 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx7")]
        [DefaultValue(null)]
        public string LibraryFieldRx7	
        { 
            get{return libraryFieldRx7;}
            set{libraryFieldRx7 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx8")]
        [DefaultValue(null)]
        public string LibraryFieldRx8	
        { 
            get{return libraryFieldRx8;}
            set{libraryFieldRx8 = value;}
        }
		
		[XmlAttribute("LibraryFieldRx9")]
        [DefaultValue(null)]
        public string LibraryFieldRx9	
        { 
            get{return libraryFieldRx9;}
            set{libraryFieldRx9 = value;}
        }
		
		/// <summary>
		/// Completes the Xr series; each Xr property still reads and writes only its own field.
		/// </summary>
		[XmlAttribute("LibraryFieldXr0")]
        [DefaultValue(null)]
        public string LibraryFieldXr0	
        { 
            get{return libraryFieldXr0;}
            set{libraryFieldXr0 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr1")]
        [DefaultValue(null)]
        public string LibraryFieldXr1	
        { 
            get{return libraryFieldXr1;}
            set{libraryFieldXr1 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr2")]
        [DefaultValue(null)]
        public string LibraryFieldXr2	
        { 
            get{return libraryFieldXr2;}
            set{libraryFieldXr2 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr3")]
        [DefaultValue(null)]
        public string LibraryFieldXr3	
        { 
            get{return libraryFieldXr3;}
            set{libraryFieldXr3 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr4")]
        [DefaultValue(null)]
        public string LibraryFieldXr4	
        { 
            get{return libraryFieldXr4;}
            set{libraryFieldXr4 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr6")]
        [DefaultValue(null)]
        public string LibraryFieldXr6	
        { 
            get{return libraryFieldXr6;}
            set{libraryFieldXr6 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr7")]
        [DefaultValue(null)]
        public string LibraryFieldXr7	
        { 
            get{return libraryFieldXr7;}
            set{libraryFieldXr7 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr8")]
        [DefaultValue(null)]
        public string LibraryFieldXr8	
        { 
            get{return libraryFieldXr8;}
            set{libraryFieldXr8 = value;}
        }
		
		[XmlAttribute("LibraryFieldXr9")]
        [DefaultValue(null)]
        public string LibraryFieldXr9	
        { 
            get{return libraryFieldXr9;}
            set{libraryFieldXr9 = value;}
        }
		
		[XmlAttribute("LibRating")]
        [DefaultValue(null)]
        public string LibRating	
        { 
            get{return libRating;}
            set{libRating = value;}
        }
		
		[XmlAttribute("LibSource")]
        [DefaultValue(null)]
        public string LibSource	
        { 
            get{return libSource;}
            set{libSource = value;}
        }
		
		[XmlAttribute("LibType")]
        [DefaultValue(null)]
        public string LibType	
        { 
            get{return libType;}
            set{libType = value;}
        }
		
		[XmlAttribute("LoadSector")]
        [DefaultValue(null)]
        public string LoadSector	
        { 
            get{return loadSector;}
            set{loadSector = value;}
        }
		
		[XmlAttribute("ModelType")]
        [DefaultValue(null)]
        public string ModelType	
        { 
            get{return modelType;}
            set{modelType = value;}
        }
		
		[XmlAttribute("MTTR")]
        [DefaultValue(null)]
        public string MTTR	
        { 
            get{return mTTR;}
            set{mTTR = value;}
        }
		
		[XmlAttribute("NoOfLoads")]
        [DefaultValue(null)]
        public string NoOfLoads	
        { 
            get{return noOfLoads;}
            set{noOfLoads = value;}
        }
		
		[XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG	
        { 
            get{return oneLineDWG;}
            set{oneLineDWG = value;}
        }
		
		[XmlAttribute("OutageRate")]
        [DefaultValue(null)]
        public string OutageRate	
        { 
            get{return outageRate;}
            set{outageRate = value;}
        }
		
		[XmlAttribute("OutageTime")]
        [DefaultValue(null)]
        public string OutageTime	
        { 
            get{return outageTime;}
            set{outageTime = value;}
        }
		
		[XmlAttribute("PermFailureRate")]
        [DefaultValue(null)]
        public string PermFailureRate	
        { 
            get{return permFailureRate;}
            set{permFailureRate = value;}
        }
		
		/// <summary>
		/// Both plot settings are free text, so no boolean parsing happens here, and "1", "true"
		/// and "Yes" are all stored as given.
		/// </summary>
		[XmlAttribute("PlotColdThermalCurve")]
        [DefaultValue(null)]
        public string PlotColdThermalCurve	
        { 
            get{return plotColdThermalCurve;}
            set{plotColdThermalCurve = value;}
        }
		
		[XmlAttribute("PlotHotThermalCurve")]
        [DefaultValue(null)]
        public string PlotHotThermalCurve	
        { 
            get{return plotHotThermalCurve;}
            set{plotHotThermalCurve = value;}
        }
		
		[XmlAttribute("PurchasingDate")]
        [DefaultValue(null)]
        public string PurchasingDate	
        { 
            get{return purchasingDate;}
            set{purchasingDate = value;}
        }
		
		[XmlAttribute("Rc")]
        [DefaultValue(null)]
        public string Rc	
        { 
            get{return rc;}
            set{rc = value;}
        }
		
		[XmlAttribute("ReferenceDWG")]
        [DefaultValue(null)]
        public string ReferenceDWG	
        { 
            get{return referenceDWG;}
            set{referenceDWG = value;}
        }
		
		[XmlAttribute("ReplaceTime")]
        [DefaultValue(null)]
        public string ReplaceTime	
        { 
            get{return replaceTime;}
            set{replaceTime = value;}
        }
		
		[XmlAttribute("Revision")]
        [DefaultValue(null)]
        public string Revision	
        { 
            get{return revision;}
            set{revision = value;}
        }
		
		[XmlAttribute("SpareAvail")]
        [DefaultValue(null)]
        public string SpareAvail	
        { 
            get{return spareAvail;}
            set{spareAvail = value;}
        }
		
		[XmlAttribute("SwitchTime")]
        [DefaultValue(null)]
        public string SwitchTime	
        { 
            get{return switchTime;}
            set{switchTime = value;}
        }
		
		[XmlAttribute("UnitLength")]
        [DefaultValue(null)]
        public string UnitLength	
        { 
            get{return unitLength;}
            set{unitLength = value;}
        }

        /// <summary>
        /// Aliased "Full Loading PF" and kept apart from PF0, PFOver and PFlr, so all four must be
        /// set separately when a caller needs them to agree.
        /// </summary>
        [XmlAttribute("PF")]
        [DefaultValue(null)]
        [Alias("Full Loading PF")]
        public string PF
        {
            get { return pF; } 
            set { pF = value; }     
        }
        #endregion	// From PowerEx.inc
        #endregion  // Public Properties
    }
}
