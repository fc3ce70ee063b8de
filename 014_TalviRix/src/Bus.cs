/*
 * Bus stores one bus's data as plain string properties, each mapped to an XML attribute whose name
 * is fixed by its XmlAttribute tag rather than by the property name. No property parses, checks or
 * converts its value, so numbers, flags, times and identifiers all travel as text and any meaning
 * is applied by callers. Each setter assigns only its own field, so related values such as
 * calculated and user-defined pairs, min and max pairs, or data and its update time never change
 * together. Every property declares DefaultValue(null), so under XmlSerializer an unset property
 * writes no attribute and an attribute missing from the XML leaves the property null. The
 * constructor is the only code beyond storage: it runs BusBase's setup and then sets the inherited
 * isBus flag.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;


namespace TalviRix
{
	public class Bus : BusBase
	{	
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, so this is also the path every
        /// deserialized Bus takes. Because base() runs first, any value BusBase's own constructor
        /// gives isBus is overwritten with true.
        /// </summary>
        public Bus() :base()
        {
            isBus = true;
        }

        //ArcFlash properties ====================================
        #region ArcFlash
        private string calcMethod;

        /// <summary>
        /// Under XmlSerializer, null equals the DefaultValue and so is left out, but an empty
        /// string is not null and is written as CalcMethod="". Reading keeps that split: a missing
        /// attribute gives null, an empty one gives "". The same holds for every property in this
        /// class.
        /// </summary>
        [XmlAttribute("CalcMethod")]
        [DefaultValue(null)]
        public string CalcMethod
        {
            get { return calcMethod; }
            set { calcMethod = value; }
        }

        private string calcFlashBoundary;

        /// <summary>
        /// No code here derives this from the other arc flash values; it holds whatever text was
        /// last set, and changing CalcIncidentEnergy or CalcWorkingDist leaves it as it was.
        /// </summary>
        [XmlAttribute("CalcFlashBoundary")]
        [DefaultValue(null)]
        public string CalcFlashBoundary
        {
            get { return calcFlashBoundary; }
            set { calcFlashBoundary = value; }
        }

        private string calcIncidentEnergy;

        [XmlAttribute("CalcIncidentEnergy")]
        [DefaultValue(null)]
        public string CalcIncidentEnergy
        {
            get { return calcIncidentEnergy; }
            set { calcIncidentEnergy = value; }
        }

        /// <summary>
        /// CalcWorkingDist and WorkingDistance further down are separate fields with separate XML
        /// names, so setting one leaves the other unchanged and code that needs them to agree must
        /// set both.
        /// </summary>
        private string calcWorkingDist;

        [XmlAttribute("CalcWorkingDist")]
        [DefaultValue(null)]
        public string CalcWorkingDist
        {
            get { return calcWorkingDist; }
            set { calcWorkingDist = value; }
        }

         private string arcFlashAutoUpdate;

        /// <summary>
        /// The value reads like a switch, but no set of accepted values is enforced, so "true",
        /// "True" and "1" are all stored exactly as given; any code comparing it has to use the
        /// same spelling the writer used.
        /// </summary>
        [XmlAttribute("ArcFlashAutoUpdate")]
        [DefaultValue(null)]
        public string ArcFlashAutoUpdate
        {
            get { return arcFlashAutoUpdate; }
            set { arcFlashAutoUpdate = value; }
        }

        private string expMovableConductorBoundary;

        /// <summary>
        /// Alias carries "Limited Conductor Boundary", which differs from both the property name
        /// and the XML name. Renaming the property keeps stored files readable because XmlAttribute
        /// pins the attribute name. Changing the XmlAttribute string does not: XmlSerializer skips
        /// unknown attributes, so values in existing files would load as null.
        /// </summary>
        [Alias("Limited Conductor Boundary")]
        [XmlAttribute("ExpMovableConductorBoundary")]
        [DefaultValue(null)]
        public string ExpMovableConductorBoundary
        {
            get { return expMovableConductorBoundary; }
            set { expMovableConductorBoundary = value; }
        }

        private string fixedCircuitPartBoundary;

        /// <summary>
        /// The same pattern: Alias gives "Limited Approach Boundary" while files keep
        /// FixedCircuitPartBoundary. FixedCktPart further down is a separate attribute with its own
        /// field and is not read or written together with this one.
        /// </summary>
        [Alias("Limited Approach Boundary")]
        [XmlAttribute("FixedCircuitPartBoundary")]
        [DefaultValue(null)]       
        public string FixedCircuitPartBoundary
        {
            get { return fixedCircuitPartBoundary; }
            set { fixedCircuitPartBoundary = value; }
        }

        private string prohibitedBoundary;

        /// <summary>
        /// The boundary strings in this region are never compared with one another, so any
        /// combination of values is stored unchanged.
        /// </summary>
        [XmlAttribute("ProhibitedBoundary")]
        [DefaultValue(null)]
        public string ProhibitedBoundary
        {
            get { return prohibitedBoundary; }
            set { prohibitedBoundary = value; }
        }

        private string restrictedBoundary;

        [XmlAttribute("RestrictedBoundary")]
        [DefaultValue(null)]
        public string RestrictedBoundary
        {
            get { return restrictedBoundary; }
            set { restrictedBoundary = value; }
        }

        private string workingDistance;

        /// <summary>
        /// Unlike the kV and kA values further down, this carries no unit tag, so the text alone
        /// does not say which unit it is in.
        /// </summary>
        [XmlAttribute("WorkingDistance")]
        [DefaultValue(null)]
        public string WorkingDistance
        {
            get { return workingDistance; }
            set { workingDistance = value; }
        }

        private string busReferenceName;

        /// <summary>
        /// Alias gives the label "Reference Name"; the XML name stays BusReferenceName.
        /// </summary>
        [Alias("Reference Name")]
        [XmlAttribute("BusReferenceName")]
        [DefaultValue(null)] 
        public string BusReferenceName
        {
            get { return busReferenceName; }
            set { busReferenceName = value; }
        }

        private string busReferenceNumber;

        /// <summary>
        /// Attribute order on a member has no effect in C#, so placing XmlAttribute before Alias
        /// here works the same as the opposite order on BusReferenceName. Because the value is
        /// text, leading zeros survive a round trip: "007" is read back as "007", not 7.
        /// </summary>
        [XmlAttribute("BusReferenceNumber")]
        [Alias("Reference Number")]
        [DefaultValue(null)]
        public string BusReferenceNumber
        {
            get { return busReferenceNumber; }
            set { busReferenceNumber = value; }
        }

        private string oneLineDWG;

        /// <summary>
        /// Stored as given; nothing here checks that the text names anything that exists.
        /// </summary>
        [XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG
        {
            get { return oneLineDWG; }
            set { oneLineDWG = value; }
        }
        #endregion

        //Non Arc Flash But User Interface=============
        #region Non ArcFlash but User Interface Accessible
        private string continuousAmp;

        /// <summary>
        /// NorritixCurrentUnit("A") tags the value as amperes, while the fault currents below are
        /// tagged kA. Because the value is text, nothing here converts between them. Copying a kA
        /// figure into this property without scaling it by 1000 gives a wrong reading: 2.5 kA must
        /// be stored as "2500".
        /// </summary>
        [Alias("Continuous Amp")]
        [NorritixCurrentUnit("A")]
        [XmlAttribute("ContinuousAmp")]
        [DefaultValue(null)]
        public string ContinuousAmp
        {
            get { return continuousAmp; }
            set { continuousAmp = value; }
        }

        private string nominalkV;

        /// <summary>
        /// Tagged kV, so 13.8 kV is stored as "13.8". CalculateRefkV and UserDefinedRefkV carry the
        /// same kV tag, so copying text among these three needs no scaling.
        /// </summary>
        [Alias("Nom. kV")]
        [XmlAttribute("NominalkV")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        public string NominalkV
        {
            get { return nominalkV; }
            set { nominalkV = value; }
        }
        #endregion

        //Non UI and Non Arc Flash ================
        #region Non UI and Non Arc Flash
        private string circuitLevel;

        [DefaultValue(null)]
        [XmlAttribute("CircuitLevel")]
        public string CircuitLevel
        {
            get { return circuitLevel; }
            set { circuitLevel = value; }
        }

        private string calcDataSource;

        /// <summary>
        /// CalcDataSource, CalcOrUDRefkV and CalcOrUDSourcePD sit beside both the Calculated* and
        /// UserDefined* values, but this class never reads them. Choosing between calculated and
        /// user-defined figures is left to callers, and setting one group does not clear the other.
        /// </summary>
        [XmlAttribute("CalcDataSource")]
        [DefaultValue(null)]
        public string CalcDataSource
        {
            get { return calcDataSource; }
            set { calcDataSource = value; }
        }

        private string calcOrUDRefkV;

        /// <summary>
        /// This one has no unit tag, unlike the three kV-tagged reference voltage properties.
        /// </summary>
        [XmlAttribute("CalcOrUDRefkV")]
        [DefaultValue(null)]
        public string CalcOrUDRefkV
        {
            get { return calcOrUDRefkV; }
            set { calcOrUDRefkV = value; }
        }

        private string calcOrUDSourcePD;

        [XmlAttribute("CalcOrUDSourcePD")]
        [DefaultValue(null)]
        public string CalcOrUDSourcePD
        {
            get { return calcOrUDSourcePD; }
            set { calcOrUDSourcePD = value; }
        }

        private string calculateRefkV;

        /// <summary>
        /// The XML name is CalculateRefkV, not CalculatedRefkV like the Calculated* names below,
        /// and XmlSerializer matches names exactly, so files must use this spelling.
        /// </summary>
        [XmlAttribute("CalculateRefkV")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        public string CalculateRefkV
        {
            get { return calculateRefkV; }
            set { calculateRefkV = value; }
        }

        private string category;

        [XmlAttribute("Category")]
        [DefaultValue(null)]       
        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        private string checkedBy;

        [XmlAttribute("CheckedBy")]
        [DefaultValue(null)]
        public string CheckedBy
        {
            get { return checkedBy; }
            set { checkedBy = value; }
        }

        private string checkedTime;

        /// <summary>
        /// Kept as a string, so no date format or culture is applied; text is written back
        /// verbatim. Comparing two such times as strings orders them correctly only if every writer
        /// used the same sortable format.
        /// </summary>
        [XmlAttribute("CheckedTime")]
        [DefaultValue(null)]
        public string CheckedTime
        {
            get { return checkedTime; }
            set { checkedTime = value; }
        }

        private string conductorGap;

        [XmlAttribute("ConductorGap")]
        [DefaultValue(null)]  
        public string ConductorGap
        {
            get { return conductorGap; }
            set { conductorGap = value; }
        }

        private string crest;

        /// <summary>
        /// Tagged kA like SymmRMS and AsymmRMS, so a 42 kA value is stored as "42", not "42000".
        /// </summary>
        [Alias("Bracing - Crest kA")]
        [NorritixCurrentUnit("kA")]
        [XmlAttribute("Crest")]
        [DefaultValue(null)]         
        public string Crest
        {
            get { return crest; }
            set { crest = value; }
        }

        private string dataRevs;

        [XmlAttribute("DataRevs")]
        [DefaultValue(null)]
        public string DataRevs
        {
            get { return dataRevs; }
            set { dataRevs = value; }
        }

        private string dMax;

        /// <summary>
        /// DMax and DMin are stored independently and never compared, so a swapped pair such as
        /// DMin "1.0" with DMax "0.8" is kept as entered.
        /// </summary>
        [Alias("Max. Load Diversity Factor")]
        [XmlAttribute("DMax")]
        [DefaultValue(null)]
        public string DMax
        {
            get { return dMax; }
            set { dMax = value; }
        }

        private string dMin;

        [Alias("Min. Load Diversity Factor")]
        [XmlAttribute("DMin")]
        [DefaultValue(null)]        
        public string DMin
        {
            get { return dMin; }
            set { dMin = value; }
        }

        private string duration;

        /// <summary>
        /// Duration has no unit tag; its unit travels as separate text in DurationUnit. The two
        /// must be changed together, since "30" means something different under another
        /// DurationUnit.
        /// </summary>
        [XmlAttribute("Duration")]
        [DefaultValue(null)]        
        public string Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        private string durationUnit;

        [XmlAttribute("DurationUnit")]
        [DefaultValue(null)]       
        public string DurationUnit
        {
            get { return durationUnit; }
            set { durationUnit = value; }
        }

        private string feederBus;

        [XmlAttribute("FeederBus")]
        [DefaultValue(null)]      
        public string FeederBus
        {
            get { return feederBus; }
            set { feederBus = value; }
        }

        private string feederVisible;

        /// <summary>
        /// A flag held as text; as with ArcFlashAutoUpdate, no spelling of true or false is
        /// enforced.
        /// </summary>
        [XmlAttribute("FeederVisible")]
        [DefaultValue(null)]       
        public string FeederVisible
        {
            get { return feederVisible; }
            set { feederVisible = value; }
        }

        private string fixedCktPart;

        [XmlAttribute("FixedCktPart")]
        [DefaultValue(null)]      
        public string FixedCktPart
        {
            get { return fixedCktPart; }
            set { fixedCktPart = value; }
        }

        private string fixedFCT;

        /// <summary>
        /// FixedFCT has no unit tag, while UserDefinedFCT and CalculatedFCT are both tagged
        /// seconds.
        /// </summary>
        [XmlAttribute("FixedFCT")]
        [DefaultValue(null)]
        public string FixedFCT
        {
            get { return fixedFCT; }
            set { fixedFCT = value; }
        }

        private string harmonicDistortionLimit;

        /// <summary>
        /// VIHD and VTHD below carry Alias text that begins "Harmonic Distortion Limit", but this
        /// property has no Alias. All three are separate fields and attributes, so a matching label
        /// does not mean a shared value.
        /// </summary>
        [XmlAttribute("HarmonicDistortionLimit")]
        [DefaultValue(null)]      
        public string HarmonicDistortionLimit
        {
            get { return harmonicDistortionLimit; }
            set { harmonicDistortionLimit = value; }
        }

        private string harmonicInfluenceCategory;

        /// <summary>
        /// Alias gives "Harmonic Limit Category"; the XML name stays HarmonicInfluenceCategory.
        /// </summary>
        [Alias("Harmonic Limit Category")]
        [XmlAttribute("HarmonicInfluenceCategory")]
        [DefaultValue(null)]      
        public string HarmonicInfluenceCategory
        {
            get { return harmonicInfluenceCategory; }
            set { harmonicInfluenceCategory = value; }
        }

        private string labelTemplateLarge;

        [XmlAttribute("LabelTemplateLarge")]
        [DefaultValue(null)]        
        public string LabelTemplateLarge
        {
            get { return labelTemplateLarge; }
            set { labelTemplateLarge = value; }
        }

        private string largestMotorGID;

        /// <summary>
        /// LargestMotorGID and LargestMotorIID are two unrelated strings. Identifiers are compared
        /// by exact text, so "12" and "012" are different values here.
        /// </summary>
        [XmlAttribute("LargestMotorGID")]
        [DefaultValue(null)] 
        public string LargestMotorGID
        {
            get { return largestMotorGID; }
            set { largestMotorGID = value; }
        }

        private string largestMotorIID;

        [XmlAttribute("LargestMotorIID")]
        [DefaultValue(null)]        
        public string LargestMotorIID
        {
            get { return largestMotorIID; }
            set { largestMotorIID = value; }
        }

        private string disableUpdate;

        /// <summary>
        /// The only XML name here that starts lowercase. XmlSerializer matches attribute names
        /// case-sensitively, so a file holding DisableUpdate="..." is not read into this property
        /// and it stays null. The XML name must remain "disableUpdate" even though the property is
        /// DisableUpdate.
        /// </summary>
        [XmlAttribute("disableUpdate")]
        [DefaultValue(null)]       
        public string DisableUpdate
        {
            get { return disableUpdate; }
            set { disableUpdate = value; }
        }
        
        private string len_D2D;

        /// <summary>
        /// No unit tag is attached, and UnitLength in the last region is a separate attribute that
        /// nothing here links to this value.
        /// </summary>
        [XmlAttribute("Len_D2D")]
        [DefaultValue(null)]      
        public string Len_D2D
        {
            get { return len_D2D; }
            set { len_D2D = value; }
        }

        private string mainPDIsolated;

        /// <summary>
        /// Flag text like FeederVisible, stored without any check of its spelling.
        /// </summary>
        [XmlAttribute("MainPDIsolated")]
        [DefaultValue(null)]      
        public string MainPDIsolated
        {
            get { return mainPDIsolated; }
            set { mainPDIsolated = value; }
        }

        private string node;

        [XmlAttribute("Node")]
        [DefaultValue(null)]       
        public string Node
        {
            get { return node; }
            set { node = value; }
        }

        private string pDEBus;

        [XmlAttribute("PDEBus")]
        [DefaultValue(null)]       
        public string PDEBus
        {
            get { return pDEBus; }
            set { pDEBus = value; }
        }

        private string plotBusContAmp;

        /// <summary>
        /// Each Plot* value is independent of its *Opt companion. PlotBusLoadingOpt is stored even
        /// when PlotBusLoading is null, and the other way round.
        /// </summary>
        [XmlAttribute("PlotBusContAmp")]
        [DefaultValue(null)]       
        public string PlotBusContAmp
        {
            get { return plotBusContAmp; }
            set { plotBusContAmp = value; }
        }

        private string plotBusLoading;

        [XmlAttribute("PlotBusLoading")]
        [DefaultValue(null)]      
        public string PlotBusLoading
        {
            get { return plotBusLoading; }
            set { plotBusLoading = value; }
        }

        private string plotBusLoadingOpt;

        [XmlAttribute("PlotBusLoadingOpt")]
        [DefaultValue(null)]       
        public string PlotBusLoadingOpt
        {
            get { return plotBusLoadingOpt; }
            set { plotBusLoadingOpt = value; }
        }

        private string plotBusSCWithstand;

        [XmlAttribute("PlotBusSCWithstand")]
        [DefaultValue(null)]      
        public string PlotBusSCWithstand
        {
            get { return plotBusSCWithstand; }
            set { plotBusSCWithstand = value; }
        }

        private string plotBusThermalLimit;

        [XmlAttribute("PlotBusThermalLimit")]
        [DefaultValue(null)]      
        public string PlotBusThermalLimit
        {
            get { return plotBusThermalLimit; }
            set { plotBusThermalLimit = value; }
        }

        private string plotLargestMtr;

        [XmlAttribute("PlotLargestMtr")]
        [DefaultValue(null)]
        public string PlotLargestMtr
        {
            get { return plotLargestMtr; }
            set { plotLargestMtr = value; }
        }

        private string plotTotalXfmrInrush;

        /// <summary>
        /// PlotTotalXfmrInrush and PlotTotalXfmrInrushOpt follow the same rule as the bus loading
        /// pair: neither setter touches the other.
        /// </summary>
        [XmlAttribute("PlotTotalXfmrInrush")]
        [DefaultValue(null)]      
        public string PlotTotalXfmrInrush
        {
            get { return plotTotalXfmrInrush; }
            set { plotTotalXfmrInrush = value; }
        }

        private string plotTotalXfmrInrushOpt;

        [XmlAttribute("PlotTotalXfmrInrushOpt")]
        [DefaultValue(null)]      
        public string PlotTotalXfmrInrushOpt
        {
            get { return plotTotalXfmrInrushOpt; }
            set { plotTotalXfmrInrushOpt = value; }
        }

        private string ratingType;

        /// <summary>
        /// Alias gives "Rating Type"; the value itself is free text.
        /// </summary>
        [Alias("Rating Type")]
        [XmlAttribute("RatingType")]
        [DefaultValue(null)]      
        public string RatingType
        {
            get { return ratingType; }
            set { ratingType = value; }
        }

        private string region;

        [XmlAttribute("Region")]
        [DefaultValue(null)]       
        public string Region
        {
            get { return region; }
            set { region = value; }
        }

        private string shockHazardCondition;

        /// <summary>
        /// ShockHazardCondition and the numbered ShockHazardCondition1 to 3 are four separate
        /// attributes. None is derived from another, and a null in one does not affect the rest.
        /// </summary>
        [XmlAttribute("ShockHazardCondition")]
        [DefaultValue(null)]       
        public string ShockHazardCondition
        {
            get { return shockHazardCondition; }
            set { shockHazardCondition = value; }
        }

        private string shockHazardCondition1;

        [XmlAttribute("ShockHazardCondition1")]
        [DefaultValue(null)]        
        public string ShockHazardCondition1
        {
            get { return shockHazardCondition1; }
            set { shockHazardCondition1 = value; }
        }

        private string shockHazardCondition2;

        [XmlAttribute("ShockHazardCondition2")]
        [DefaultValue(null)]      
        public string ShockHazardCondition2
        {
            get { return shockHazardCondition2; }
            set { shockHazardCondition2 = value; }
        }
        
        private string shockHazardCondition3;

        [XmlAttribute("ShockHazardCondition3")]
        [DefaultValue(null)]      
        public string ShockHazardCondition3
        {
            get { return shockHazardCondition3; }
            set { shockHazardCondition3 = value; }
        }

        private string showAllEnergyCatTCC;

        /// <summary>
        /// The ShowAllEnergyCatTCC, ShowAvailableEnergyTCC and ShowCalcEnergyTCC flags are
        /// independent text values; setting one does not clear the others.
        /// </summary>
        [XmlAttribute("ShowAllEnergyCatTCC")]
        [DefaultValue(null)]      
        public string ShowAllEnergyCatTCC
        {
            get { return showAllEnergyCatTCC; }
            set { showAllEnergyCatTCC = value; }
        }

        private string showAvailableEnergyTCC;

        [XmlAttribute("ShowAvailableEnergyTCC")]
        [DefaultValue(null)]       
        public string ShowAvailableEnergyTCC
        {
            get { return showAvailableEnergyTCC; }
            set { showAvailableEnergyTCC = value; }
        }

        private string showCalcEnergyTCC;

        [XmlAttribute("ShowCalcEnergyTCC")]
        [DefaultValue(null)]      
        public string ShowCalcEnergyTCC
        {
            get { return showCalcEnergyTCC; }
            set { showCalcEnergyTCC = value; }
        }

        private string systemGrdType;

        /// <summary>
        /// SystemGrdType and UserDefinedGrdType are separate fields; which one applies is not
        /// decided in this class.
        /// </summary>
        [XmlAttribute("SystemGrdType")]
        [DefaultValue(null)]       
        public string SystemGrdType
        {
            get { return systemGrdType; }
            set { systemGrdType = value; }
        }

        private string tCCPlotCurrentType;

        [XmlAttribute("TCCPlotCurrentType")]
        [DefaultValue(null)]        
        public string TCCPlotCurrentType
        {
            get { return tCCPlotCurrentType; }
            set { tCCPlotCurrentType = value; }
        }

        private string termination;

        [XmlAttribute("Termination")]
        [DefaultValue(null)]       
        public string Termination
        {
            get { return termination; }
            set { termination = value; }
        }

        private string uDTCCPlotArcing;

        [XmlAttribute("UDTCCPlotArcing")]
        [DefaultValue(null)]       
        public string UDTCCPlotArcing
        {
            get { return uDTCCPlotArcing; }
            set { uDTCCPlotArcing = value; }
        }

        private string userDefBusLoading;

        /// <summary>
        /// UserDefBusLoading and CalculatedBusLoading are stored side by side. Writing either does
        /// not update BusLoadingUpdatedTime, which a caller must set itself.
        /// </summary>
        [XmlAttribute("UserDefBusLoading")]
        [DefaultValue(null)]        
        public string UserDefBusLoading
        {
            get { return userDefBusLoading; }
            set { userDefBusLoading = value; }
        }

          private string userDefinedFCT;

        /// <summary>
        /// Tagged seconds, so a half-second value is stored as "0.5"; storing "500" here would read
        /// as 500 s, not 500 ms.
        /// </summary>
        [XmlAttribute("UserDefinedFCT")]
        [NorritixTimeUnit("s")]
        [DefaultValue(null)]        
        public string UserDefinedFCT
        {
            get { return userDefinedFCT; }
            set { userDefinedFCT = value; }
        }

        private string userDefinedGrdType;

        [XmlAttribute("UserDefinedGrdType")]
        [DefaultValue(null)]      
        public string UserDefinedGrdType
        {
            get { return userDefinedGrdType; }
            set { userDefinedGrdType = value; }
        }

        private string userDefinedIa;

        /// <summary>
        /// UserDefinedIa, UserDefinedIf and UserDefinedPDIf are all tagged kA, so they can be
        /// compared as numbers without scaling once parsed.
        /// </summary>
        [NorritixCurrentUnit("kA")]        
        [XmlAttribute("UserDefinedIa")]
        [DefaultValue(null)]      
        public string UserDefinedIa
        {
            get { return userDefinedIa; }
            set { userDefinedIa = value; }
        }

        private string userDefinedIf;

        [XmlAttribute("UserDefinedIf")]
        [DefaultValue(null)]
        [NorritixCurrentUnit("kA")]
        public string UserDefinedIf
        {
            get { return userDefinedIf; }
            set { userDefinedIf = value; }
        }

        private string userDefinedPDGID;

        /// <summary>
        /// UserDefinedPDGID and UserDefinedPDGUID are two distinct attributes with their own
        /// fields; setting one leaves the other as it was.
        /// </summary>
        [XmlAttribute("UserDefinedPDGID")]
        [DefaultValue(null)]       
        public string UserDefinedPDGID
        {
            get { return userDefinedPDGID; }
            set { userDefinedPDGID = value; }
        }

        private string userDefinedPDGUID;

        [XmlAttribute("UserDefinedPDGUID")]
        [DefaultValue(null)]       
        public string UserDefinedPDGUID
        {
            get { return userDefinedPDGUID; }
            set { userDefinedPDGUID = value; }
        }

        private string userDefinedPDIf;

        [XmlAttribute("UserDefinedPDIf")]
        [DefaultValue(null)]
        [NorritixCurrentUnit("kA")]      
        public string UserDefinedPDIf
        {
            get { return userDefinedPDIf; }
            set { userDefinedPDIf = value; }
        }

        private string userDefinedPDIID;

        [XmlAttribute("UserDefinedPDIID")]
        [DefaultValue(null)]       
        public string UserDefinedPDIID
        {
            get { return userDefinedPDIID; }
            set { userDefinedPDIID = value; }
        }

        private string userDefinedRefkV;

        [XmlAttribute("UserDefinedRefkV")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        public string UserDefinedRefkV
        {
            get { return userDefinedRefkV; }
            set { userDefinedRefkV = value; }
        }

        private string vAngA;

        /// <summary>
        /// Tagged degrees. Text is not normalized, so "240" and "-120" are stored as different
        /// strings even when they mean the same angle.
        /// </summary>
        [XmlAttribute("VAngA")]
        [DefaultValue(null)]
        [NorritixAngleUnit("degree")]
        public string VAngA
        {
            get { return vAngA; }
            set { vAngA = value; }
        }

        private string vAngB;

        [XmlAttribute("VAngB")]
        [DefaultValue(null)]
        [NorritixAngleUnit("degree")]
        public string VAngB
        {
            get { return vAngB; }
            set { vAngB = value; }
        }

        private string vAngC;

        [XmlAttribute("VAngC")]
        [DefaultValue(null)]
        [NorritixAngleUnit("degree")]
        public string VAngC
        {
            get { return vAngC; }
            set { vAngC = value; }
        }

        private string vIHD;

        /// <summary>
        /// NorritixFrequencyUnit is used here with "%", so this value is a percentage even though the
        /// attribute type's name refers to frequency. VTHD below uses the same tag.
        /// </summary>
        [Alias("Harmonic Distortion Limit (VIHD)")]
        [XmlAttribute("VIHD")]
        [DefaultValue(null)]
        [NorritixFrequencyUnit("%")]
        public string VIHD
        {
            get { return vIHD; }
            set { vIHD = value; }
        }

        private string vMagA;

        /// <summary>
        /// Tagged percent under a voltage unit, so a value meant as 102 percent is stored as "102".
        /// VMagB, VMagC, VMag, VMaxLimit and VMinLimit share this tag.
        /// </summary>
        [XmlAttribute("VMagA")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("%")]
        public string VMagA
        {
            get { return vMagA; }
            set { vMagA = value; }
        }

        private string vMagB;

        [XmlAttribute("VMagB")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("%")]
        public string VMagB
        {
            get { return vMagB; }
            set { vMagB = value; }
        }

        private string vMagC;

        [XmlAttribute("VMagC")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("%")]
        public string VMagC
        {
            get { return vMagC; }
            set { vMagC = value; }
        }

        private string vTHD;

        [Alias("Harmonic Distortion Limit (VTHD)")]
        [XmlAttribute("VTHD")]
        [DefaultValue(null)]
        [NorritixFrequencyUnit("%")]     
        public string VTHD
        {
            get { return vTHD; }
            set { vTHD = value; }
        }
     
        private string xfmrInrushCurrentUpdatedTime;

        /// <summary>
        /// Each setter assigns only its own field, so changing XfmrInrushPoints does not refresh
        /// this time; a caller that changes the points must update it too.
        /// </summary>
        [XmlAttribute("XfmrInrushCurrentUpdatedTime")]
        [DefaultValue(null)]      
        public string XfmrInrushCurrentUpdatedTime
        {
            get { return xfmrInrushCurrentUpdatedTime; }
            set { xfmrInrushCurrentUpdatedTime = value; }
        }

        private string busLoadingUpdatedTime;

        [XmlAttribute("BusLoadingUpdatedTime")]
        [DefaultValue(null)]       
        public string BusLoadingUpdatedTime
        {
            get { return busLoadingUpdatedTime; }
            set { busLoadingUpdatedTime = value; }
        }

        private string busOrientation;

        /// <summary>
        /// Free text with no set of accepted values enforced.
        /// </summary>
        [XmlAttribute("BusOrientation")]
        [DefaultValue(null)]
        public string BusOrientation
        {
            get { return busOrientation; }
            set { busOrientation = value; }
        } 

        #endregion

        //Non UI and Arc Flash =============================
        #region Non UI and Arc Flash
        private string availableProtectionRating;

        /// <summary>
        /// Stored verbatim; nothing here derives it from the boundary or energy values.
        /// </summary>
        [XmlAttribute("AvailableProtectionRating")]
        [DefaultValue(null)]
        public string AvailableProtectionRating
        {
            get { return availableProtectionRating; }
            set { availableProtectionRating = value; }
        }

        private string xfmrInrushPoints;

        [XmlAttribute("XfmrInrushPoints")]
        [DefaultValue(null)]      
        public string XfmrInrushPoints
        {
            get { return xfmrInrushPoints; }
            set { xfmrInrushPoints = value; }
        }

        private string vMaxLimit;

        /// <summary>
        /// VMaxLimit and VMinLimit are both percent text and are never compared, and the per-phase
        /// VMag values are not checked against them.
        /// </summary>
        [XmlAttribute("VMaxLimit")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("%")]
        public string VMaxLimit
        {
            get { return vMaxLimit; }
            set { vMaxLimit = value; }
        }
        
        private string vMinLimit;

        [XmlAttribute("VMinLimit")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("%")]
        public string VMinLimit
        {
            get { return vMinLimit; }
            set { vMinLimit = value; }
        }

        private string standard;

        /// <summary>
        /// Despite the Alias text "Standard (ANSI/IEC)", the value is not restricted to those two
        /// words; any text is stored.
        /// </summary>
        [Alias("Standard (ANSI/IEC)")]
        [XmlAttribute("Standard")]
        [DefaultValue(null)]      
        public string Standard
        {
            get { return standard; }
            set { standard = value; }
        }

        private string conductorType;

        [XmlAttribute("ConductorType")]
        [DefaultValue(null)]      
        public string ConductorType
        {
            get { return conductorType; }
            set { conductorType = value; }
        }

        private string feederID;

        /// <summary>
        /// FeederID and FeederIID are separate strings, compared by exact text wherever they are
        /// used, and FeederBus is a third, independent value.
        /// </summary>
        [XmlAttribute("FeederID")]
        [DefaultValue(null)]      
        public string FeederID
        {
            get { return feederID; }
            set { feederID = value; }
        }

        private string feederIID;

        [XmlAttribute("FeederIID")]
        [DefaultValue(null)]
        public string FeederIID
        {
            get { return feederIID; }
            set { feederIID = value; }
        }

        private string kWButton;

        [XmlAttribute("KWButton")]
        [DefaultValue(null)]       
        public string KWButton
        {
            get { return kWButton; }
            set { kWButton = value; }
        }

        private string objectID;

        /// <summary>
        /// Nothing here checks that ObjectID is unique across buses.
        /// </summary>
        [XmlAttribute("ObjectID")]
        [DefaultValue(null)]
        public string ObjectID
        {
            get { return objectID; }
            set { objectID = value; }
        }

        private string priority;

        [XmlAttribute("Priority")]
        [DefaultValue(null)]
        public string Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        private string revCtrl;

        [XmlAttribute("RevCtrl")]
        [DefaultValue(null)]        
        public string RevCtrl
        {
            get { return revCtrl; }
            set { revCtrl = value; }
        }

        private string zone;

        [XmlAttribute("Zone")]
        [DefaultValue(null)]      
        public string Zone
        {
            get { return zone; }
            set { zone = value; }
        }

        private string vMag;

        /// <summary>
        /// VMag and VAng sit beside the per-phase VMagA to C and VAngA to C values; none is
        /// computed from the others, so they can disagree.
        /// </summary>
        [XmlAttribute("VMag")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("%")]
        public string VMag
        {
            get { return vMag; }
            set { vMag = value; }
        }

        private string vAng;

        [XmlAttribute("VAng")]
        [DefaultValue(null)]
        [NorritixAngleUnit("degree")]
        public string VAng
        {
            get { return vAng; }
            set { vAng = value; }
        }

        private string asymmRMS;

        /// <summary>
        /// AsymmRMS and SymmRMS are both tagged kA and stored independently; no relation between
        /// the two is checked.
        /// </summary>
        [XmlAttribute("AsymmRMS")]
        [DefaultValue(null)]
        [NorritixCurrentUnit("kA")]       
        public string AsymmRMS
        {
            get { return asymmRMS; }
            set { asymmRMS = value; }
        }

        private string symmRMS;

        [XmlAttribute("SymmRMS")]
        [DefaultValue(null)]
        [NorritixCurrentUnit("kA")]       
        public string SymmRMS
        {
            get { return symmRMS; }
            set { symmRMS = value; }
        }

        private string calculatedBusLoading;

        [XmlAttribute("CalculatedBusLoading")]
        [DefaultValue(null)]       
        public string CalculatedBusLoading
        {
            get { return calculatedBusLoading; }
            set { calculatedBusLoading = value; }
        }

        private string calculatedFCT;

        /// <summary>
        /// Tagged seconds like UserDefinedFCT; these are separate fields and setting one does not
        /// change the other.
        /// </summary>
        [XmlAttribute("CalculatedFCT")]
        [DefaultValue(null)]
        [NorritixTimeUnit("s")]
        public string CalculatedFCT
        {
            get { return calculatedFCT; }
            set { calculatedFCT = value; }
        }

        private string calculatedIf;

        /// <summary>
        /// Tagged kA like UserDefinedIf, so the calculated and user-defined figures share a unit.
        /// </summary>
        [XmlAttribute("CalculatedIf")]
        [DefaultValue(null)]
        [NorritixCurrentUnit("kA")]
        public string CalculatedIf
        {
            get { return calculatedIf; }
            set { calculatedIf = value; }
        }

        private string calculatedPDGID;

        /// <summary>
        /// CalculatedPDGID and CalculatedPDIID mirror UserDefinedPDGID and UserDefinedPDIID but are
        /// separate fields, so calculated values never overwrite user-defined ones.
        /// </summary>
        [XmlAttribute("CalculatedPDGID")]
        [DefaultValue(null)]       
        public string CalculatedPDGID
        {
            get { return calculatedPDGID; }
            set { calculatedPDGID = value; }
        }

        private string calculatedPDIf;

        [XmlAttribute("CalculatedPDIf")]
        [DefaultValue(null)]
        [NorritixCurrentUnit("kA")]
        public string CalculatedPDIf
        {
            get { return calculatedPDIf; }
            set { calculatedPDIf = value; }
        }

        private string calculatedPDIID;

        [XmlAttribute("CalculatedPDIID")]
        [DefaultValue(null)]       
        public string CalculatedPDIID
        {
            get { return calculatedPDIID; }
            set { calculatedPDIID = value; }
        }
        #endregion

        //ProjectView(Do Not Use) properties ==================================
        #region Project View
        private string createdBy;

        [XmlAttribute("CreatedBy")]
        [DefaultValue(null)]       
        public string CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }

        private string createdTime;

        /// <summary>
        /// A plain string, like CheckedTime, so no date format is imposed.
        /// </summary>
        [XmlAttribute("CreatedTime")]
        [DefaultValue(null)]
        public string CreatedTime
        {
            get { return createdTime; }
            set { createdTime = value; }
        }

        private string outageRate;

        /// <summary>
        /// OutageRate and OutageTime carry no unit tags.
        /// </summary>
        [XmlAttribute("OutageRate")]
        [DefaultValue(null)]     
        public string OutageRate
        {
            get { return outageRate; }
            set { outageRate = value; }
        }

        private string outageTime;

        [XmlAttribute("OutageTime")]
        [DefaultValue(null)]       
        public string OutageTime
        {
            get { return outageTime; }
            set { outageTime = value; }
        }

        private string purchasingDate;

        /// <summary>
        /// Stored as text, so any date format the writer used is kept exactly as given.
        /// </summary>
        [XmlAttribute("PurchasingDate")]
        [DefaultValue(null)]        
        public string PurchasingDate
        {
            get { return purchasingDate; }
            set { purchasingDate = value; }
        }

        private string referenceDWG;

        [XmlAttribute("ReferenceDWG")]
        [DefaultValue(null)]        
        public string ReferenceDWG
        {
            get { return referenceDWG; }
            set { referenceDWG = value; }
        }

        private string replaceTime;

        [XmlAttribute("ReplaceTime")]
        [DefaultValue(null)]
        public string ReplaceTime
        {
            get { return replaceTime; }
            set { replaceTime = value; }
        }

        private string switchTime;

        [XmlAttribute("SwitchTime")]
        [DefaultValue(null)]
        public string SwitchTime
        {
            get { return switchTime; }
            set { switchTime = value; }
        }

        private string issue;

        [XmlAttribute("Issue")]
        [DefaultValue(null)]
        public string Issue
        {
            get { return issue; }
            set { issue = value; }
        }

        private string locked;

        /// <summary>
        /// Setters in this class never read Locked, so every property stays writable whatever
        /// Locked holds.
        /// </summary>
        [XmlAttribute("Locked")]
        [DefaultValue(null)]
        public string Locked
        {
            get { return locked; }
            set { locked = value; }
        }

        private string revision;

        /// <summary>
        /// Revision, RevCtrl and DataRevs are three separate attributes; none is updated when
        /// another changes.
        /// </summary>
        [XmlAttribute("Revision")]
        [DefaultValue(null)]     
        public string Revision
        {
            get { return revision; }
            set { revision = value; }
        }

        private string unitLength;

        [XmlAttribute("UnitLength")]
        [DefaultValue(null)]       
        public string UnitLength
        {
            get { return unitLength; }
            set { unitLength = value; }
        }

        private string noOfLoads;

        /// <summary>
        /// Not counted from anything here; it is text set by callers, so "3" stays "3" whatever
        /// else changes.
        /// </summary>
        [XmlAttribute("NoOfLoads")]
        [DefaultValue(null)]        
        public string NoOfLoads
        {
            get { return noOfLoads; }
            set { noOfLoads = value; }
        }

        private string mTTR;

        [XmlAttribute("MTTR")]
        [DefaultValue(null)]
        public string MTTR
        {
            get { return mTTR; }
            set { mTTR = value; }
        }

        private string permFailureRate;

        /// <summary>
        /// PermFailureRate, FailureRate and MTTR carry no unit tags and are stored independently.
        /// </summary>
        [XmlAttribute("PermFailureRate")]
        [DefaultValue(null)]      
        public string PermFailureRate
        {
            get { return permFailureRate; }
            set { permFailureRate = value; }
        }

        private string failureRate;

        [XmlAttribute("FailureRate")]
        [DefaultValue(null)]       
        public string FailureRate
        {
            get { return failureRate; }
            set { failureRate = value; }
        }

        private string needsToBeVerifiedDistributionShared;

        [XmlAttribute("NeedsToBeVerifiedDistributionShared")]
        [DefaultValue(null)]
        public string NeedsToBeVerifiedDistributionShared
        {
            get { return needsToBeVerifiedDistributionShared; }
            set { needsToBeVerifiedDistributionShared = value; }
        }

        private string needsToBeVerifiedDistributionSharedH1;

        /// <summary>
        /// A separate attribute from NeedsToBeVerifiedDistributionShared; the two are never
        /// synchronized.
        /// </summary>
        [XmlAttribute("NeedsToBeVerifiedDistributionSharedH1")]
        [DefaultValue(null)]       
        public string NeedsToBeVerifiedDistributionSharedH1
        {
            get { return needsToBeVerifiedDistributionSharedH1; }
            set { needsToBeVerifiedDistributionSharedH1 = value; }
        }

        private string peak;

        /// <summary>
        /// No unit tag, unlike Crest, which is tagged kA.
        /// </summary>
        [XmlAttribute("Peak")]
        [DefaultValue(null)]        
        public string Peak
        {
            get { return peak; }
            set { peak = value; }
        }

        private string pPEStandard;

        /// <summary>
        /// Separate from Standard; setting one leaves the other unchanged.
        /// </summary>
        [XmlAttribute("PPEStandard")]
        [DefaultValue(null)]
        public string PPEStandard
        {
            get { return pPEStandard; }
            set { pPEStandard = value; }
        }

        private string hidden;

        /// <summary>
        /// A flag held as text; no spelling of true or false is enforced.
        /// </summary>
        [XmlAttribute("Hidden")]
        [DefaultValue(null)]
        public string Hidden
        {
            get { return hidden; }
            set { hidden = value; }
        }

        private string inheritedState;

        [XmlAttribute("InheritedState")]
        [DefaultValue(null)]      
        public string InheritedState
        {
            get { return inheritedState; }
            set { inheritedState = value; }
        }

        private string loadSector;

        [XmlAttribute("LoadSector")]
        [DefaultValue(null)]      
        public string LoadSector
        {
            get { return loadSector; }
            set { loadSector = value; }
        }

        private string libRating;

        /// <summary>
        /// LibRating, LibSource and LibType are independent strings, and none is filled from the
        /// others.
        /// </summary>
        [XmlAttribute("LibRating")]
        [DefaultValue(null)]      
        public string LibRating
        {
            get { return libRating; }
            set { libRating = value; }
        }

        private string libSource;

        [XmlAttribute("LibSource")]
        [DefaultValue(null)]
        public string LibSource
        {
            get { return libSource; }
            set { libSource = value; }
        }

        private string libType;

        [XmlAttribute("LibType")]
        [DefaultValue(null)]       
        public string LibType
        {
            get { return libType; }
            set { libType = value; }
        }
                
        private string dateInstalled;

        /// <summary>
        /// Kept as a string like PurchasingDate, so no date parsing or validation takes place.
        /// </summary>
        [XmlAttribute("DateInstalled")]
        [DefaultValue(null)]     
        public string DateInstalled
        {
            get { return dateInstalled; }
            set { dateInstalled = value; }
        }

        #endregion     
    }
}
