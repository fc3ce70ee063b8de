/*
 * Declares the serialised shape of DCBus and the child collections of CXNetwork. Each DCBus
 * setting is a string in a private field behind a plain get/set property, so nothing is parsed,
 * checked or converted on read or write. XmlSerializer writes each setting as an XML attribute.
 * Some settings also carry a unit attribute with text such as V, s, kA, Ohm or mm, and those tags
 * are the only place unit expectations are recorded here. CXNetwork's two sets are written as
 * repeated CXNETWORK and PROXY child elements.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System;

namespace TalviRix
{
   public partial class DCBus : DevPresentation
   {
      /// <summary>
      /// Kept as free text with no unit tag, and UnitLength is stored on its own, so nothing in
      /// this class keeps a length and its unit in step.
      /// </summary>
      private string len;
      /// <summary>
      /// DefaultValue(null) makes XmlSerializer skip the attribute while the value is null, so
      /// unset settings add nothing to the output and read back as null; every property here
      /// follows this pattern.
      /// </summary>
      [DefaultValue(null)]
      [XmlAttributeAttribute("Len")]
      public string Len
      {
         get { return this.len; }
         set { this.len = value; }
      }
      /// <summary>
      /// The XmlAttributeAttribute string, not the property name, fixes the name in the file, so
      /// renaming a property keeps old files readable only if that string is left alone.
      /// </summary>
      private string unitLength;
      [DefaultValue(null)]
      [XmlAttributeAttribute("UnitLength")]
      public string UnitLength
      {
         get { return this.unitLength; }
         set { this.unitLength = value; }
      }
      /// <summary>
      /// Stored exactly as written, for example 100 or 100%; no range check or percent parsing
      /// happens here, so any validation belongs to the code that reads it.
      /// </summary>
      private string initialVPercent;
      [DefaultValue(null)]
      [XmlAttributeAttribute("InitialVPercent")]
      public string InitialVPercent
      {
         get { return this.initialVPercent; }
         set { this.initialVPercent = value; }
      }
      /// <summary>
      /// Max and min load factors are independent strings; nothing enforces that the minimum is at
      /// or below the maximum.
      /// </summary>
      private string maxLoadFactor;
      [DefaultValue(null)]
      [XmlAttributeAttribute("MaxLoadFactor")]
      public string MaxLoadFactor
      {
         get { return this.maxLoadFactor; }
         set { this.maxLoadFactor = value; }
      }
      private string minLoadFactor;
      [DefaultValue(null)]
      [XmlAttributeAttribute("MinLoadFactor")]
      public string MinLoadFactor
      {
         get { return this.minLoadFactor; }
         set { this.minLoadFactor = value; }
      }
      /// <summary>
      /// Tagged with the voltage unit attribute given V, yet the string can still hold text such as
      /// 13.8 kV, because the property type puts no limit on its content.
      /// </summary>
      private string nominalV;
      [DefaultValue(null)]
      [XmlAttributeAttribute("NominalV")]
      [NorritixVoltageUnit("V")]
      public string NominalV
      {
         get { return this.nominalV; }
         set { this.nominalV = value; }
      }
      private string len_D2D;
      [DefaultValue(null)]
      [XmlAttributeAttribute("Len_D2D")]
      public string Len_D2D
      {
         get { return this.len_D2D; }
         set { this.len_D2D = value; }
      }
      /// <summary>
      /// Held as text, so any identifier format is accepted, and nothing here checks it against
      /// other objects.
      /// </summary>
      private string node;
      [DefaultValue(null)]
      [XmlAttributeAttribute("Node")]
      public string Node
      {
         get { return this.node; }
         set { this.node = value; }
      }
      private string alertAllowableEnergy;
      [DefaultValue(null)]
      [XmlAttributeAttribute("AlertAllowableEnergy")]
      public string AlertAllowableEnergy
      {
         get { return this.alertAllowableEnergy; }
         set { this.alertAllowableEnergy = value; }
      }
      private string arcFlashAutoUpdate;
      [DefaultValue(null)]
      [XmlAttributeAttribute("ArcFlashAutoUpdate")]
      public string ArcFlashAutoUpdate
      {
         get { return this.arcFlashAutoUpdate; }
         set { this.arcFlashAutoUpdate = value; }
      }
      private string busLoadUnit;
      [DefaultValue(null)]
      [XmlAttributeAttribute("BusLoadUnit")]
      public string BusLoadUnit
      {
         get { return this.busLoadUnit; }
         set { this.busLoadUnit = value; }
      }
      private string busOrientation;
      [DefaultValue(null)]
      [XmlAttributeAttribute("BusOrientation")]
      public string BusOrientation
      {
         get { return this.busOrientation; }
         set { this.busOrientation = value; }
      }
      /// <summary>
      /// Tagged with s, while FixedFCT has no unit tag, so among the three FCT settings only
      /// CalculatedFCT and UserDefinedFCT declare a unit.
      /// </summary>
      private string calculatedFCT;
      [DefaultValue(null)]
      [XmlAttributeAttribute("CalculatedFCT")]
      [NorritixTimeUnit("s")]
      public string CalculatedFCT
      {
         get { return this.calculatedFCT; }
         set { this.calculatedFCT = value; }
      }
      /// <summary>
      /// The four calculated current settings, CalculatedIarc, CalculatedIf, CalculatedPDIarc and
      /// CalculatedPDIf, all use kA, so a value given in A needs dividing by 1000 to match; for
      /// example, 2500 A is 2.5 kA.
      /// </summary>
      private string calculatedIarc;
      [DefaultValue(null)]
      [XmlAttributeAttribute("CalculatedIarc")]
      [NorritixCurrentUnit("kA")]
      public string CalculatedIarc
      {
         get { return this.calculatedIarc; }
         set { this.calculatedIarc = value; }
      }
      private string calculatedIf;
      [DefaultValue(null)]
      [XmlAttributeAttribute("CalculatedIf")]
      [NorritixCurrentUnit("kA")]
      public string CalculatedIf
      {
         get { return this.calculatedIf; }
         set { this.calculatedIf = value; }
      }
      private string calculatedPDGID;
      [DefaultValue(null)]
      [XmlAttributeAttribute("CalculatedPDGID")]
      public string CalculatedPDGID
      {
         get { return this.calculatedPDGID; }
         set { this.calculatedPDGID = value; }
      }
      private string calculatedPDIarc;
      [DefaultValue(null)]
      [XmlAttributeAttribute("CalculatedPDIarc")]
      [NorritixCurrentUnit("kA")]
      public string CalculatedPDIarc
      {
         get { return this.calculatedPDIarc; }
         set { this.calculatedPDIarc = value; }
      }
      private string calculatedPDIf;
      [DefaultValue(null)]
      [XmlAttributeAttribute("CalculatedPDIf")]
      [NorritixCurrentUnit("kA")]
      public string CalculatedPDIf
      {
         get { return this.calculatedPDIf; }
         set { this.calculatedPDIf = value; }
      }
      private string calculatedPDIID;
      [DefaultValue(null)]
      [XmlAttributeAttribute("CalculatedPDIID")]
      public string CalculatedPDIID
      {
         get { return this.calculatedPDIID; }
         set { this.calculatedPDIID = value; }
      }
      /// <summary>
      /// The unit text is Ohm, spelled out rather than a symbol, so any string comparison against
      /// it must use the same spelling and case.
      /// </summary>
      private string calculatedRarc;
      [DefaultValue(null)]
      [XmlAttributeAttribute("CalculatedRarc")]
      [NorritixImpedanceUnit("Ohm")]
      public string CalculatedRarc
      {
         get { return this.calculatedRarc; }
         set { this.calculatedRarc = value; }
      }
      /// <summary>
      /// CalculatedVarc and CalculatedVfault share the V tag with NominalV, so all three voltage
      /// settings declare the same base unit.
      /// </summary>
      private string calculatedVarc;
      [DefaultValue(null)]
      [XmlAttributeAttribute("CalculatedVarc")]
      [NorritixVoltageUnit("V")]
      public string CalculatedVarc
      {
         get { return this.calculatedVarc; }
         set { this.calculatedVarc = value; }
      }
      private string calculatedVfault;
      [DefaultValue(null)]
      [XmlAttributeAttribute("CalculatedVfault")]
      [NorritixVoltageUnit("V")]
      public string CalculatedVfault
      {
         get { return this.calculatedVfault; }
         set { this.calculatedVfault = value; }
      }
      private string checkedBy;
      [DefaultValue(null)]
      [XmlAttributeAttribute("CheckedBy")]
      public string CheckedBy
      {
         get { return this.checkedBy; }
         set { this.checkedBy = value; }
      }
      /// <summary>
      /// Times and dates such as CheckedTime and PurchasingDate are raw strings, so their format is
      /// whatever the writer supplied, and no culture-aware parsing happens here.
      /// </summary>
      private string checkedTime;
      [DefaultValue(null)]
      [XmlAttributeAttribute("CheckedTime")]
      public string CheckedTime
      {
         get { return this.checkedTime; }
         set { this.checkedTime = value; }
      }
      private string conductorGap;
      [DefaultValue(null)]
      [XmlAttributeAttribute("ConductorGap")]
      public string ConductorGap
      {
         get { return this.conductorGap; }
         set { this.conductorGap = value; }
      }
      private string conductorType;
      [DefaultValue(null)]
      [XmlAttributeAttribute("ConductorType")]
      public string ConductorType
      {
         get { return this.conductorType; }
         set { this.conductorType = value; }
      }
      private string dataOptions;
      [DefaultValue(null)]
      [XmlAttributeAttribute("DataOptions")]
      public string DataOptions
      {
         get { return this.dataOptions; }
         set { this.dataOptions = value; }
      }
      private string dataRevs;
      [DefaultValue(null)]
      [XmlAttributeAttribute("DataRevs")]
      public string DataRevs
      {
         get { return this.dataRevs; }
         set { this.dataRevs = value; }
      }
      /// <summary>
      /// Depth, Height and Width are tagged mm, while ConductorGap and WorkingDistance carry no
      /// unit tag, so not every length in this class declares a unit.
      /// </summary>
      private string depth;
      [DefaultValue(null)]
      [XmlAttributeAttribute("Depth")]
      [NorritixLengthUnit("mm")]
      public string Depth
      {
         get { return this.depth; }
         set { this.depth = value; }
      }
      /// <summary>
      /// Flag-like settings such as DisableUpdate, Locked and Mirrored are strings rather than
      /// bools, so true, True or 1 are all kept verbatim and their meaning is decided by the
      /// reader.
      /// </summary>
      private string disableUpdate;
      [DefaultValue(null)]
      [XmlAttributeAttribute("DisableUpdate")]
      public string DisableUpdate
      {
         get { return this.disableUpdate; }
         set { this.disableUpdate = value; }
      }
      private string enclosureType;
      [DefaultValue(null)]
      [XmlAttributeAttribute("EnclosureType")]
      public string EnclosureType
      {
         get { return this.enclosureType; }
         set { this.enclosureType = value; }
      }
      private string equipmentName;
      [DefaultValue(null)]
      [XmlAttributeAttribute("EquipmentName")]
      public string EquipmentName
      {
         get { return this.equipmentName; }
         set { this.equipmentName = value; }
      }
      private string expMovableConductorBoundary;
      [DefaultValue(null)]
      [XmlAttributeAttribute("ExpMovableConductorBoundary")]
      public string ExpMovableConductorBoundary
      {
         get { return this.expMovableConductorBoundary; }
         set { this.expMovableConductorBoundary = value; }
      }
      /// <summary>
      /// FailureRate, PermFailureRate and OutageRate are independent strings; this class keeps no
      /// relation between them.
      /// </summary>
      private string failureRate;
      [DefaultValue(null)]
      [XmlAttributeAttribute("FailureRate")]
      public string FailureRate
      {
         get { return this.failureRate; }
         set { this.failureRate = value; }
      }
      private string fixedCircuitPartBoundary;
      [DefaultValue(null)]
      [XmlAttributeAttribute("FixedCircuitPartBoundary")]
      public string FixedCircuitPartBoundary
      {
         get { return this.fixedCircuitPartBoundary; }
         set { this.fixedCircuitPartBoundary = value; }
      }
      private string fixedCktPart;
      [DefaultValue(null)]
      [XmlAttributeAttribute("FixedCktPart")]
      public string FixedCktPart
      {
         get { return this.fixedCktPart; }
         set { this.fixedCktPart = value; }
      }
      private string fixedFCT;
      [DefaultValue(null)]
      [XmlAttributeAttribute("FixedFCT")]
      public string FixedFCT
      {
         get { return this.fixedFCT; }
         set { this.fixedFCT = value; }
      }
      private string hazardOption;
      [DefaultValue(null)]
      [XmlAttributeAttribute("HazardOption")]
      public string HazardOption
      {
         get { return this.hazardOption; }
         set { this.hazardOption = value; }
      }
      private string height;
      [DefaultValue(null)]
      [XmlAttributeAttribute("Height")]
      [NorritixLengthUnit("mm")]
      public string Height
      {
         get { return this.height; }
         set { this.height = value; }
      }
      private string issue;
      [DefaultValue(null)]
      [XmlAttributeAttribute("Issue")]
      public string Issue
      {
         get { return this.issue; }
         set { this.issue = value; }
      }
      /// <summary>
      /// The XML name starts with a lower-case k, unlike the other attributes; XML names are
      /// case-sensitive, so a file using KCoefficient would leave this property null.
      /// </summary>
      private string kcoefficient;
      [DefaultValue(null)]
      [XmlAttributeAttribute("kCoefficient")]
      public string kCoefficient
      {
         get { return this.kcoefficient; }
         set { this.kcoefficient = value; }
      }
      private string labelTemplate;
      [DefaultValue(null)]
      [XmlAttributeAttribute("LabelTemplate")]
      public string LabelTemplate
      {
         get { return this.labelTemplate; }
         set { this.labelTemplate = value; }
      }
      /// <summary>
      /// LibRating, LibSource and LibType are separate strings; setting one neither clears nor
      /// updates the others.
      /// </summary>
      private string libRating;
      [DefaultValue(null)]
      [XmlAttributeAttribute("LibRating")]
      public string LibRating
      {
         get { return this.libRating; }
         set { this.libRating = value; }
      }
      private string libSource;
      [DefaultValue(null)]
      [XmlAttributeAttribute("LibSource")]
      public string LibSource
      {
         get { return this.libSource; }
         set { this.libSource = value; }
      }
      private string libType;
      [DefaultValue(null)]
      [XmlAttributeAttribute("LibType")]
      public string LibType
      {
         get { return this.libType; }
         set { this.libType = value; }
      }
      private string loadSector;
      [DefaultValue(null)]
      [XmlAttributeAttribute("LoadSector")]
      public string LoadSector
      {
         get { return this.loadSector; }
         set { this.loadSector = value; }
      }
      private string locked;
      [DefaultValue(null)]
      [XmlAttributeAttribute("Locked")]
      public string Locked
      {
         get { return this.locked; }
         set { this.locked = value; }
      }
      private string method;
      [DefaultValue(null)]
      [XmlAttributeAttribute("Method")]
      public string Method
      {
         get { return this.method; }
         set { this.method = value; }
      }
      /// <summary>
      /// The field starts lower-case while the property and XML name are MFRName; only the string
      /// in the attribute decides the name in the file.
      /// </summary>
      private string mFRName;
      [DefaultValue(null)]
      [XmlAttributeAttribute("MFRName")]
      public string MFRName
      {
         get { return this.mFRName; }
         set { this.mFRName = value; }
      }
      private string mirrored;
      [DefaultValue(null)]
      [XmlAttributeAttribute("Mirrored")]
      public string Mirrored
      {
         get { return this.mirrored; }
         set { this.mirrored = value; }
      }
      private string mTTR;
      [DefaultValue(null)]
      [XmlAttributeAttribute("MTTR")]
      public string MTTR
      {
         get { return this.mTTR; }
         set { this.mTTR = value; }
      }
      /// <summary>
      /// A count held as a string; an empty string and null are different states, and only null is
      /// left out of the XML by the default-value marker.
      /// </summary>
      private string noOfLoads;
      [DefaultValue(null)]
      [XmlAttributeAttribute("NoOfLoads")]
      public string NoOfLoads
      {
         get { return this.noOfLoads; }
         set { this.noOfLoads = value; }
      }
      private string oneLineDWG;
      [DefaultValue(null)]
      [XmlAttributeAttribute("OneLineDWG")]
      public string OneLineDWG
      {
         get { return this.oneLineDWG; }
         set { this.oneLineDWG = value; }
      }
      private string outageRate;
      [DefaultValue(null)]
      [XmlAttributeAttribute("OutageRate")]
      public string OutageRate
      {
         get { return this.outageRate; }
         set { this.outageRate = value; }
      }
      private string outageTime;
      [DefaultValue(null)]
      [XmlAttributeAttribute("OutageTime")]
      public string OutageTime
      {
         get { return this.outageTime; }
         set { this.outageTime = value; }
      }
      private string pdeConfig;
      [DefaultValue(null)]
      [XmlAttributeAttribute("PdeConfig")]
      public string PdeConfig
      {
         get { return this.pdeConfig; }
         set { this.pdeConfig = value; }
      }
      private string permFailureRate;
      [DefaultValue(null)]
      [XmlAttributeAttribute("PermFailureRate")]
      public string PermFailureRate
      {
         get { return this.permFailureRate; }
         set { this.permFailureRate = value; }
      }
      private string priority;
      [DefaultValue(null)]
      [XmlAttributeAttribute("Priority")]
      public string Priority
      {
         get { return this.priority; }
         set { this.priority = value; }
      }
      /// <summary>
      /// Boundary settings are text with no unit tag, so a value written with or without a unit is
      /// stored the same way.
      /// </summary>
      private string prohibitedBoundary;
      [DefaultValue(null)]
      [XmlAttributeAttribute("ProhibitedBoundary")]
      public string ProhibitedBoundary
      {
         get { return this.prohibitedBoundary; }
         set { this.prohibitedBoundary = value; }
      }
      private string purchasingDate;
      [DefaultValue(null)]
      [XmlAttributeAttribute("PurchasingDate")]
      public string PurchasingDate
      {
         get { return this.purchasingDate; }
         set { this.purchasingDate = value; }
      }
      private string referenceDWG;
      [DefaultValue(null)]
      [XmlAttributeAttribute("ReferenceDWG")]
      public string ReferenceDWG
      {
         get { return this.referenceDWG; }
         set { this.referenceDWG = value; }
      }
      private string replaceTime;
      [DefaultValue(null)]
      [XmlAttributeAttribute("ReplaceTime")]
      public string ReplaceTime
      {
         get { return this.replaceTime; }
         set { this.replaceTime = value; }
      }
      private string restrictedBoundary;
      [DefaultValue(null)]
      [XmlAttributeAttribute("RestrictedBoundary")]
      public string RestrictedBoundary
      {
         get { return this.restrictedBoundary; }
         set { this.restrictedBoundary = value; }
      }
      private string revision;
      [DefaultValue(null)]
      [XmlAttributeAttribute("Revision")]
      public string Revision
      {
         get { return this.revision; }
         set { this.revision = value; }
      }
      private string shockHazardCondition;
      [DefaultValue(null)]
      [XmlAttributeAttribute("ShockHazardCondition")]
      public string ShockHazardCondition
      {
         get { return this.shockHazardCondition; }
         set { this.shockHazardCondition = value; }
      }
      /// <summary>
      /// The numbered shock-hazard conditions are separate attributes rather than a list, so adding
      /// a fourth needs a new field, property and XML name.
      /// </summary>
      private string shockHazardCondition1;
      [DefaultValue(null)]
      [XmlAttributeAttribute("ShockHazardCondition1")]
      public string ShockHazardCondition1
      {
         get { return this.shockHazardCondition1; }
         set { this.shockHazardCondition1 = value; }
      }
      private string shockHazardCondition2;
      [DefaultValue(null)]
      [XmlAttributeAttribute("ShockHazardCondition2")]
      public string ShockHazardCondition2
      {
         get { return this.shockHazardCondition2; }
         set { this.shockHazardCondition2 = value; }
      }
      private string shockHazardCondition3;
      [DefaultValue(null)]
      [XmlAttributeAttribute("ShockHazardCondition3")]
      public string ShockHazardCondition3
      {
         get { return this.shockHazardCondition3; }
         set { this.shockHazardCondition3 = value; }
      }
      private string showAvailableEnergyTCC;
      [DefaultValue(null)]
      [XmlAttributeAttribute("ShowAvailableEnergyTCC")]
      public string ShowAvailableEnergyTCC
      {
         get { return this.showAvailableEnergyTCC; }
         set { this.showAvailableEnergyTCC = value; }
      }
      private string showCalcEnergyTCC;
      [DefaultValue(null)]
      [XmlAttributeAttribute("ShowCalcEnergyTCC")]
      public string ShowCalcEnergyTCC
      {
         get { return this.showCalcEnergyTCC; }
         set { this.showCalcEnergyTCC = value; }
      }
      private string spareAvail;
      [DefaultValue(null)]
      [XmlAttributeAttribute("SpareAvail")]
      public string SpareAvail
      {
         get { return this.spareAvail; }
         set { this.spareAvail = value; }
      }
      private string switchTime;
      [DefaultValue(null)]
      [XmlAttributeAttribute("SwitchTime")]
      public string SwitchTime
      {
         get { return this.switchTime; }
         set { this.switchTime = value; }
      }
      private string termination;
      [DefaultValue(null)]
      [XmlAttributeAttribute("Termination")]
      public string Termination
      {
         get { return this.termination; }
         set { this.termination = value; }
      }
      /// <summary>
      /// A member named Type inside this class hides System.Type for simple-name lookups in DCBus
      /// code, so such code must write System.Type to reach the framework type.
      /// </summary>
      private string type;
      [DefaultValue(null)]
      [XmlAttributeAttribute("Type")]
      public string Type
      {
         get { return this.type; }
         set { this.type = value; }
      }
      private string typeSelection;
      [DefaultValue(null)]
      [XmlAttributeAttribute("TypeSelection")]
      public string TypeSelection
      {
         get { return this.typeSelection; }
         set { this.typeSelection = value; }
      }
      /// <summary>
      /// Carries the same seconds tag as CalculatedFCT, so the user value and the calculated one
      /// are declared in matching units.
      /// </summary>
      private string userDefinedFCT;
      [DefaultValue(null)]
      [XmlAttributeAttribute("UserDefinedFCT")]
      [NorritixTimeUnit("s")]
      public string UserDefinedFCT
      {
         get { return this.userDefinedFCT; }
         set { this.userDefinedFCT = value; }
      }
      private string userDefinedPDGID;
      [DefaultValue(null)]
      [XmlAttributeAttribute("UserDefinedPDGID")]
      public string UserDefinedPDGID
      {
         get { return this.userDefinedPDGID; }
         set { this.userDefinedPDGID = value; }
      }
      /// <summary>
      /// UserDefinedPDGUID is separate from UserDefinedPDGID; the two XML names differ by one
      /// letter and map to different fields.
      /// </summary>
      private string userDefinedPDGUID;
      [DefaultValue(null)]
      [XmlAttributeAttribute("UserDefinedPDGUID")]
      public string UserDefinedPDGUID
      {
         get { return this.userDefinedPDGUID; }
         set { this.userDefinedPDGUID = value; }
      }
      private string userDefinedPDIID;
      [DefaultValue(null)]
      [XmlAttributeAttribute("UserDefinedPDIID")]
      public string UserDefinedPDIID
      {
         get { return this.userDefinedPDIID; }
         set { this.userDefinedPDIID = value; }
      }
      private string width;
      [DefaultValue(null)]
      [XmlAttributeAttribute("Width")]
      [NorritixLengthUnit("mm")]
      public string Width
      {
         get { return this.width; }
         set { this.width = value; }
      }
      /// <summary>
      /// New DCBus settings follow the same pattern: a field, DefaultValue(null), an
      /// XmlAttributeAttribute name and a get/set property, plus a unit attribute when a unit
      /// applies.
      /// </summary>
      private string workingDistance;
      [DefaultValue(null)]
      [XmlAttributeAttribute("WorkingDistance")]
      public string WorkingDistance
      {
         get { return this.workingDistance; }
         set { this.workingDistance = value; }
      }
   }

   public partial class CXNetwork
   {
      /// <summary>
      /// InitAll fills this with an empty set; XmlElement on a collection writes each member as its
      /// own CXNETWORK element directly inside the network, with no wrapping list element.
      /// </summary>
      private HashSet<CXNetwork> cxNetworkList;
      [XmlElement("CXNETWORK")]
      public HashSet<CXNetwork> CXNetworkList
      {
         // Returns the live set, not a copy, so callers change the network's contents directly;
         // the setter replaces the whole set and also accepts null.
         get { return this.cxNetworkList; }
         set { this.cxNetworkList = value; }
      }

      /// <summary>
      /// A HashSet ignores a second Add of an item equal to one already present and guarantees no
      /// order, so the order of PROXY elements in the output should not be relied on.
      /// </summary>
      private HashSet<Proxy> proxyList;
      [XmlElement("PROXY")]
      public HashSet<Proxy> ProxyList
      {
         get { return this.proxyList; }
         set { this.proxyList = value; }
      }
   }
}
