/*
 * Holds the data of a two-pin branch element as plain strings and maps each one to an XML
 * attribute, so XmlSerializer can read and write it with no conversion step. Every property is a
 * bare get/set pair over a private field, and nothing is parsed, checked or computed here. A value
 * like "12.5" or "abc" is kept as given, and any numeric meaning is left to the code that reads
 * it. Each property carries DefaultValue(null), which makes XmlSerializer leave the attribute out
 * while the value is null. The constructor marks the object as a branch with two pins and seeds
 * Phase, and extra attributes attach labels and unit tags to some properties.
 */
using System.Xml.Serialization;
using System.ComponentModel;
namespace TalviRix {
    public class Impedance : BranchElement {

        /// <summary>
        /// Backing store for the properties below, one field per property. All of them start as
        /// null except phase, which the constructor sets, so an untouched instance writes only the
        /// Phase attribute among this class's own attributes.
        /// </summary>
        private string kVbase;
        private string mVAbase;
        private string amps;
        private string dataFormat;
        /// <summary>
        /// Nine R strings, indexed by a row letter and a column letter from A to C. The X and Y
        /// groups below use the same 3×3 layout. No code here ties one entry to another, so setting
        /// RAB leaves RBA unchanged.
        /// </summary>
        private string rAA;
        private string rAB;
        private string rAC;
        private string rBA;
        private string rBB;
        private string rBC;
        private string rCA;
        private string rCB;
        private string rCC;
        /// <summary>
        /// Same A–C by A–C layout as the R group, for the X entries.
        /// </summary>
        private string xAA;
        private string xAB;
        private string xAC;
        private string xBA;
        private string xBB;
        private string xBC;
        private string xCA;
        private string xCB;
        private string xCC;
        /// <summary>
        /// Same layout again for the Y entries; like the R and X groups, these properties have no
        /// unit tag or alias.
        /// </summary>
        private string yAA;
        private string yAB;
        private string yAC;
        private string yBA;
        private string yBB;
        private string yBC;
        private string yCA;
        private string yCB;
        private string yCC;
        private string model;
        private string mFRName;
        private string phase;
        private string kV;
        private string equipmentName;
        private string fromBus;
        private string toBus;
        private string kVA;
        private string revCtrl;
        private string rPos;
        /// <summary>
        /// rPos/rZero, xPos/xZero and yPos/yZero pair up as Pos and Zero values. Their properties
        /// are the only ones in this class tagged with Ohm or Siemens units.
        /// </summary>
        private string rZero;
        private string xPos;
        private string xZero;
        private string unitSystem;
        private string yPos;
        private string yZero;
        private string perLengthUnit;
        /// <summary>
        /// From here to the end the fields hold record and reliability text, such as check,
        /// revision, failure and outage data. None of these properties carries an Alias or a unit
        /// tag, so only their XML names describe them.
        /// </summary>
        private string checkedBy;
        private string checkedTime;
        private string dataRevs;
        private string failureRate;
        private string issue;
        private string libRating;
        private string libSource;
        private string libType;
        private string loadSector;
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
        /// KVbase and KV further down both carry a kV unit tag, but they are separate fields with
        /// distinct aliases, Base kV and Rated kV. Nothing here keeps the two in step.
        /// </summary>
        [XmlAttribute("KVbase")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        [Alias("Base kV")]
        public string KVbase {
            get { return kVbase; }
            set { kVbase = value; }
        }

        /// <summary>
        /// Tagged in MVA, while KVA further down is tagged in kVA, so the two power values use
        /// units a factor of 1000 apart; for example, 10 MVA is 10000 kVA. Neither setter converts
        /// anything.
        /// </summary>
        [XmlAttribute("MVAbase")]
        [Alias("Base MVA")]
        [DefaultValue(null)]
        [NorritixPowerUnit("MVA")]
        public string MVAbase {
            get { return mVAbase; }
            set { mVAbase = value; }
        }

        /// <summary>
        /// The XML attribute name is what ties this property to saved files. Renaming the C#
        /// property keeps files readable, but changing the string in XmlAttribute stops older files
        /// from filling it, because XmlSerializer skips attributes it does not recognise.
        /// </summary>
        [DefaultValue(null)]
        [NorritixCurrentUnit("A")]
        [XmlAttribute("Amps")]
        public string Amps {
            get { return amps; }
            set { amps = value; }
        }

        /// <summary>
        /// Only an XmlAttribute and a default are attached, with no unit tag, so whatever text is
        /// stored is written back verbatim.
        /// </summary>
        [XmlAttribute("DataFormat")]
        [DefaultValue(null)]
        public string DataFormat {
            get { return dataFormat; }
            set { dataFormat = value; }
        }

        /// <summary>
        /// Like every property here, a null value is left out of the XML because it equals
        /// DefaultValue(null), and a missing attribute on reading leaves the field null. An empty
        /// string is not null, so it is written as an empty attribute.
        /// </summary>
        [XmlAttribute("RAA")]
        [DefaultValue(null)]
        public string RAA {
            get { return rAA; }
            set { rAA = value; }
        }

        [XmlAttribute("RAB")]
        [DefaultValue(null)]
        public string RAB {
            get { return rAB; }
            set { rAB = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("RAC")]
        public string RAC {
            get { return rAC; }
            set { rAC = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("RBA")]
        public string RBA {
            get { return rBA; }
            set { rBA = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("RBB")]
        public string RBB {
            get { return rBB; }
            set { rBB = value; }
        }

        [XmlAttribute("RBC")]
        [DefaultValue(null)]
        public string RBC {
            get { return rBC; }
            set { rBC = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("RCA")]
        public string RCA {
            get { return rCA; }
            set { rCA = value; }
        }

        [XmlAttribute("RCB")]
        [DefaultValue(null)]
        public string RCB {
            get { return rCB; }
            set { rCB = value; }
        }

        [XmlAttribute("RCC")]
        [DefaultValue(null)]
        public string RCC {
            get { return rCC; }
            set { rCC = value; }
        }

        /// <summary>
        /// First of the nine X entries; like the R group, it is stored and written as raw text.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("XAA")]
        public string XAA {
            get { return xAA; }
            set { xAA = value; }
        }

        [XmlAttribute("XAB")]
        [DefaultValue(null)]
        public string XAB {
            get { return xAB; }
            set { xAB = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("XAC")]
        public string XAC {
            get { return xAC; }
            set { xAC = value; }
        }

        [XmlAttribute("XBA")]
        [DefaultValue(null)]
        public string XBA {
            get { return xBA; }
            set { xBA = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("XBB")]
        public string XBB {
            get { return xBB; }
            set { xBB = value; }
        }

        [XmlAttribute("XBC")]
        [DefaultValue(null)]
        public string XBC {
            get { return xBC; }
            set { xBC = value; }
        }

        [XmlAttribute("XCA")]
        [DefaultValue(null)]
        public string XCA {
            get { return xCA; }
            set { xCA = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("XCB")]
        public string XCB {
            get { return xCB; }
            set { xCB = value; }
        }

        [XmlAttribute("XCC")]
        [DefaultValue(null)]
        public string XCC {
            get { return xCC; }
            set { xCC = value; }
        }

        /// <summary>
        /// First of the nine Y entries, following the same row-then-column naming as RAA and XAA.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("YAA")]
        public string YAA {
            get { return yAA; }
            set { yAA = value; }
        }

        [XmlAttribute("YAB")]
        [DefaultValue(null)]
        public string YAB {
            get { return yAB; }
            set { yAB = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("YAC")]
        public string YAC {
            get { return yAC; }
            set { yAC = value; }
        }

        [XmlAttribute("YBA")]
        [DefaultValue(null)]
        public string YBA {
            get { return yBA; }
            set { yBA = value; }
        }

        [XmlAttribute("YBB")]
        [DefaultValue(null)]
        public string YBB {
            get { return yBB; }
            set { yBB = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("YBC")]
        public string YBC {
            get { return yBC; }
            set { yBC = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("YCA")]
        public string YCA {
            get { return yCA; }
            set { yCA = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("YCB")]
        public string YCB {
            get { return yCB; }
            set { yCB = value; }
        }

        [XmlAttribute("YCC")]
        [DefaultValue(null)]
        public string YCC {
            get { return yCC; }
            set { yCC = value; }
        }

        [XmlAttribute("Model")]
        [DefaultValue(null)]
        public string Model {
            get { return model; }
            set { model = value; }
        }

        [XmlAttribute("MFRName")]
        [Alias("MFR Name")]
        [DefaultValue(null)]
        public string MFRName {
            get { return mFRName; }
            set { mFRName = value; }
        }

        /// <summary>
        /// The constructor stores "0" here, so unlike the other properties Phase differs from its
        /// null default on a fresh object and is written unless set to null. When reading XML that
        /// has no Phase attribute, the "0" from the constructor stays in place.
        /// </summary>
        [Alias("Phase (1/3)")]
        [XmlAttribute("Phase")]
        [DefaultValue(null)]
        public string Phase {
            get { return phase; }
            set { phase = value; }
        }

        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        [XmlAttribute("KV")]
        [Alias("Rated kV")]
        public string KV {
            get { return kV; }
            set { kV = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("EquipmentName")]
        [Alias("Equipment Name")]
        public string EquipmentName {
            get { return equipmentName; }
            set { equipmentName = value; }
        }

        /// <summary>
        /// FromBus and ToBus are stored as free text. Nothing here checks that they name existing
        /// buses or that they differ from each other.
        /// </summary>
        [Alias("From Bus")]
        [DefaultValue(null)]
        [XmlAttribute("FromBus")]
        public string FromBus {
            get { return fromBus; }
            set { fromBus = value; }
        }

        [XmlAttribute("ToBus")]
        [DefaultValue(null)]
        [Alias("To Bus")]
        public string ToBus {
            get { return toBus; }
            set { toBus = value; }
        }

        [XmlAttribute("KVA")]
        [NorritixPowerUnit("kVA")]
        [DefaultValue(null)]
        public string KVA {
            get { return kVA; }
            set { kVA = value; }
        }

        [XmlAttribute("RevCtrl")]
        [DefaultValue(null)]
        public string RevCtrl {
            get { return revCtrl; }
            set { revCtrl = value; }
        }

        /// <summary>
        /// RPos and XPos carry both an alias and the Ohm tag, whereas RZero and XZero carry the Ohm
        /// tag but no alias.
        /// </summary>
        [NorritixImpedanceUnit("Ohm")]
        [Alias("Pos. R")]
        [XmlAttribute("RPos")]
        [DefaultValue(null)]
        public string RPos {
            get { return rPos; }
            set { rPos = value; }
        }

        [XmlAttribute("RZero")]
        [NorritixImpedanceUnit("Ohm")]
        [DefaultValue(null)]
        public string RZero {
            get { return rZero; }
            set { rZero = value; }
        }

        [Alias("Pos. X")]
        [XmlAttribute("XPos")]
        [NorritixImpedanceUnit("Ohm")]
        [DefaultValue(null)]
        public string XPos {
            get { return xPos; }
            set { xPos = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("XZero")]
        [NorritixImpedanceUnit("Ohm")]
        public string XZero {
            get { return xZero; }
            set { xZero = value; }
        }

        /// <summary>
        /// Stored as text only. No code in this class reads UnitSystem, so it does not change how
        /// the unit-tagged strings are stored or written.
        /// </summary>
        [XmlAttribute("UnitSystem")]
        [DefaultValue(null)]
        public string UnitSystem {
            get { return unitSystem; }
            set { unitSystem = value; }
        }

        /// <summary>
        /// Uses the impedance unit attribute but with "Siemens", the same tag as YZero below.
        /// </summary>
        [XmlAttribute("YPos")]
        [Alias("Pos. Y")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("Siemens")]
        public string YPos {
            get { return yPos; }
            set { yPos = value; }
        }

        [NorritixImpedanceUnit("Siemens")]
        [XmlAttribute("YZero")]
        [DefaultValue(null)]
        public string YZero {
            get { return yZero; }
            set { yZero = value; }
        }

        /// <summary>
        /// Its unit tag is ft. The tag is only attached metadata, and the setter accepts any text.
        /// </summary>
        [XmlAttribute("PerLengthUnit")]
        [NorritixLengthUnit("ft")]
        [DefaultValue(null)]
        public string PerLengthUnit {
            get { return perLengthUnit; }
            set { perLengthUnit = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("CheckedBy")]
        public string CheckedBy {
            get { return checkedBy; }
            set { checkedBy = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("CheckedTime")]
        public string CheckedTime {
            get { return checkedTime; }
            set { checkedTime = value; }
        }

        [XmlAttribute("DataRevs")]
        [DefaultValue(null)]
        public string DataRevs {
            get { return dataRevs; }
            set { dataRevs = value; }
        }

        /// <summary>
        /// FailureRate, OutageRate, PermFailureRate and the time fields are strings, so a value
        /// like "0.05" round-trips exactly as typed, with no rounding or culture-based formatting
        /// by this class.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("FailureRate")]
        public string FailureRate {
            get { return failureRate; }
            set { failureRate = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("Issue")]
        public string Issue {
            get { return issue; }
            set { issue = value; }
        }

        [XmlAttribute("LibRating")]
        [DefaultValue(null)]
        public string LibRating {
            get { return libRating; }
            set { libRating = value; }
        }

        [XmlAttribute("LibSource")]
        [DefaultValue(null)]
        public string LibSource {
            get { return libSource; }
            set { libSource = value; }
        }

        [XmlAttribute("LibType")]
        [DefaultValue(null)]
        public string LibType {
            get { return libType; }
            set { libType = value; }
        }

        [XmlAttribute("LoadSector")]
        [DefaultValue(null)]
        public string LoadSector {
            get { return loadSector; }
            set { loadSector = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("MTTR")]
        public string MTTR {
            get { return mTTR; }
            set { mTTR = value; }
        }

        [XmlAttribute("NoOfLoads")]
        [DefaultValue(null)]
        public string NoOfLoads {
            get { return noOfLoads; }
            set { noOfLoads = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("OneLineDWG")]
        public string OneLineDWG {
            get { return oneLineDWG; }
            set { oneLineDWG = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("OutageRate")]
        public string OutageRate {
            get { return outageRate; }
            set { outageRate = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("OutageTime")]
        public string OutageTime {
            get { return outageTime; }
            set { outageTime = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("PermFailureRate")]
        public string PermFailureRate {
            get { return permFailureRate; }
            set { permFailureRate = value; }
        }

        /// <summary>
        /// Kept as text, so this class does not enforce or normalise any date format on read or
        /// write.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("PurchasingDate")]
        public string PurchasingDate {
            get { return purchasingDate; }
            set { purchasingDate = value; }
        }

        [XmlAttribute("ReferenceDWG")]
        [DefaultValue(null)]
        public string ReferenceDWG {
            get { return referenceDWG; }
            set { referenceDWG = value; }
        }

        [DefaultValue(null)]
        [XmlAttribute("ReplaceTime")]
        public string ReplaceTime {
            get { return replaceTime; }
            set { replaceTime = value; }
        }

        [XmlAttribute("Revision")]
        [DefaultValue(null)]
        public string Revision {
            get { return revision; }
            set { revision = value; }
        }

        [XmlAttribute("SpareAvail")]
        [DefaultValue(null)]
        public string SpareAvail {
            get { return spareAvail; }
            set { spareAvail = value; }
        }

        [XmlAttribute("SwitchTime")]
        [DefaultValue(null)]
        public string SwitchTime {
            get { return switchTime; }
            set { switchTime = value; }
        }

        /// <summary>
        /// Last of the plain record fields. Like the others from CheckedBy on, it has no unit tag,
        /// unlike PerLengthUnit above.
        /// </summary>
        [XmlAttribute("UnitLength")]
        [DefaultValue(null)]
        public string UnitLength {
            get { return unitLength; }
            set { unitLength = value; }
        }



        /// <summary>
        /// XmlSerializer needs a public parameterless constructor and calls this one before
        /// applying attributes. The values set here are therefore the starting state for every
        /// deserialized object as well as for new ones.
        /// </summary>
        public Impedance() {
            // isBranch is inherited and set here rather than read from XML, so every Impedance
            // counts as a branch whatever its attributes say.
            this.isBranch = true;
            // The class stores two bus names, FromBus and ToBus, matching this count. numOfPins is
            // inherited, and this is the only place in this class that sets it.
            this.numOfPins = 2;
            // Set through the property rather than the field. Since the setter only assigns, the
            // effect is the same either way.
            this.Phase = "0";
        }

    }

}
