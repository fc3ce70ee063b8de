/*
 * Defines XML-serializable presentation classes for protective devices: three public relay types
 * and one internal one derived from Relay, and a Meter derived from DevPresentation. Each relay
 * constructor sets the inherited isPD flag and numOfPins count, so every instance starts with
 * those two values before any attribute is read. Every other member is a string property stored in
 * its own private field and mapped by XmlAttribute to an attribute of the same name.
 * DefaultValue(null) makes XmlSerializer leave out any attribute whose value is null, so an object
 * with no values set writes only what its base classes emit. No property parses, checks or
 * converts its text.
 */
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Schema;

namespace TalviRix
{
    /// <summary>
    /// Relay whose settings are all kept as raw text: pickups, bands and curves for the Ph and Grd
    /// groups, fault-current values with Min variants, the numbered Dev slots and Element1 to
    /// Element5. Because every value is a string, any numeric check or unit conversion has to
    /// happen in the code that reads these properties; an empty string and a null are kept apart,
    /// and only null drops the attribute on write.
    /// </summary>
    public class MVSolidStateTripRelay : Relay
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to build this type while reading,
        /// so any value set here becomes the starting state of every loaded object; an attribute
        /// that is in the XML then overwrites it.
        /// </summary>
        public MVSolidStateTripRelay()
        {
            // Sets the inherited isPD flag for this relay. FrequencyRelay, ReversePowerRelay and
            // VoltageRelay set the same value, while Meter leaves it at whatever DevPresentation
            // gives.
            this.isPD = true;
            // This type uses two pins. The other relays in this file set one, so code that walks
            // pins by this count reads two entries for this relay and one for the others.
            this.numOfPins = 2;
        }

        /// <summary>
        /// Private backing field. Every property below follows the same pattern: a get and set that
        /// pass the value straight through, with no null check and no trimming, so whatever the XML
        /// held is what callers receive.
        /// </summary>
        private string CheckedBy1;
        /// <summary>
        /// The attribute name written to XML is the string here, not the C# property name. Renaming
        /// the property keeps files compatible, but changing this string is different:
        /// XmlSerializer skips unknown attributes by default, so files written with the old name
        /// would load with this value left null and no error.
        /// </summary>
        [XmlAttribute("CheckedBy")]
        [System.ComponentModel.DefaultValue(null)]
        public string CheckedBy
        {
            get { return this.CheckedBy1; }
            set { this.CheckedBy1 = value; }
        }
        /// <summary>
        /// Kept as plain text and never parsed, so any time format in the XML comes back exactly as
        /// written. Sorting or comparing these values needs parsing by the caller.
        /// </summary>
        private string CheckedTime1;
        [XmlAttribute("CheckedTime")]
        [System.ComponentModel.DefaultValue(null)]
        public string CheckedTime
        {
            get { return this.CheckedTime1; }
            set { this.CheckedTime1 = value; }
        }
        /// <summary>
        /// Lower-case backing field, unlike the "1"-suffixed fields around it; only the field name
        /// differs and the mapped attribute is still EquipmentName.
        /// </summary>
        private string equipmentName;
        [XmlAttribute("EquipmentName")]
        [System.ComponentModel.DefaultValue(null)]
        public string EquipmentName
        {
            get { return this.equipmentName; }
            set { this.equipmentName = value; }
        }
        /// <summary>
        /// FaultArrow3Phase and FaultArrow3PhaseMin are separate attributes. Nothing here ties the
        /// Min value to the other one or checks how they compare.
        /// </summary>
        private string FaultArrow3Phase1;
        [XmlAttribute("FaultArrow3Phase")]
        [System.ComponentModel.DefaultValue(null)]
        public string FaultArrow3Phase
        {
            get { return this.FaultArrow3Phase1; }
            set { this.FaultArrow3Phase1 = value; }
        }
        private string FaultArrow3PhaseMin1;
        [XmlAttribute("FaultArrow3PhaseMin")]
        [System.ComponentModel.DefaultValue(null)]
        public string FaultArrow3PhaseMin
        {
            get { return this.FaultArrow3PhaseMin1; }
            set { this.FaultArrow3PhaseMin1 = value; }
        }
        /// <summary>
        /// The Grd group comes in pairs: a value property such as GrdInstantaneousPkup and a
        /// matching _Label property. The two are stored and serialized on their own, so setting one
        /// never fills in or clears the other.
        /// </summary>
        private string GrdInstantaneousPkup1;
        [XmlAttribute("GrdInstantaneousPkup")]
        [System.ComponentModel.DefaultValue(null)]
        public string GrdInstantaneousPkup
        {
            get { return this.GrdInstantaneousPkup1; }
            set { this.GrdInstantaneousPkup1 = value; }
        }
        /// <summary>
        /// The _Label attribute name keeps the underscore. Any code that builds attribute names by
        /// adding "_Label" to a value name depends on this exact spelling.
        /// </summary>
        private string grdInstantaneousPkup_Label;
        [XmlAttribute("GrdInstantaneousPkup_Label")]
        [System.ComponentModel.DefaultValue(null)]
        public string GrdInstantaneousPkup_Label
        {
            get { return this.grdInstantaneousPkup_Label; }
            set { this.grdInstantaneousPkup_Label = value; }
        }
        /// <summary>
        /// Long-time settings are split into Band, Curve and Pkup, each an attribute of its own.
        /// Band and Pkup each have a _Label partner, but GrdLongTimeCurve does not, and the same
        /// holds for the short-time and Ph groups.
        /// </summary>
        private string GrdLongTimeBand1;
        [XmlAttribute("GrdLongTimeBand")]
        [System.ComponentModel.DefaultValue(null)]
        public string GrdLongTimeBand
        {
            get { return this.GrdLongTimeBand1; }
            set { this.GrdLongTimeBand1 = value; }
        }
        private string grdLongTimeBand_Label;
        [XmlAttribute("GrdLongTimeBand_Label")]
        [System.ComponentModel.DefaultValue(null)]
        public string GrdLongTimeBand_Label
        {
            get { return this.grdLongTimeBand_Label; }
            set { this.grdLongTimeBand_Label = value; }
        }
        private string GrdLongTimeCurve1;
        [XmlAttribute("GrdLongTimeCurve")]
        [System.ComponentModel.DefaultValue(null)]
        public string GrdLongTimeCurve
        {
            get { return this.GrdLongTimeCurve1; }
            set { this.GrdLongTimeCurve1 = value; }
        }
        private string GrdLongTimePkup1;
        [XmlAttribute("GrdLongTimePkup")]
        [System.ComponentModel.DefaultValue(null)]
        public string GrdLongTimePkup
        {
            get { return this.GrdLongTimePkup1; }
            set { this.GrdLongTimePkup1 = value; }
        }
        private string grdLongTimePkup_Label;
        [XmlAttribute("GrdLongTimePkup_Label")]
        [System.ComponentModel.DefaultValue(null)]
        public string GrdLongTimePkup_Label
        {
            get { return this.grdLongTimePkup_Label; }
            set { this.grdLongTimePkup_Label = value; }
        }
        /// <summary>
        /// Short-time settings repeat the long-time layout: Band and Pkup each have a _Label
        /// partner and Curve stands alone.
        /// </summary>
        private string GrdShortTimeBand1;
        [XmlAttribute("GrdShortTimeBand")]
        [System.ComponentModel.DefaultValue(null)]
        public string GrdShortTimeBand
        {
            get { return this.GrdShortTimeBand1; }
            set { this.GrdShortTimeBand1 = value; }
        }
        private string grdShortTimeBand_Label;
        [XmlAttribute("GrdShortTimeBand_Label")]
        [System.ComponentModel.DefaultValue(null)]
        public string GrdShortTimeBand_Label
        {
            get { return this.grdShortTimeBand_Label; }
            set { this.grdShortTimeBand_Label = value; }
        }
        private string GrdShortTimeCurve1;
        [XmlAttribute("GrdShortTimeCurve")]
        [System.ComponentModel.DefaultValue(null)]
        public string GrdShortTimeCurve
        {
            get { return this.GrdShortTimeCurve1; }
            set { this.GrdShortTimeCurve1 = value; }
        }
        private string GrdShortTimePkup1;
        [XmlAttribute("GrdShortTimePkup")]
        [System.ComponentModel.DefaultValue(null)]
        public string GrdShortTimePkup
        {
            get { return this.GrdShortTimePkup1; }
            set { this.GrdShortTimePkup1 = value; }
        }
        private string grdShortTimePkup_Label;
        [XmlAttribute("GrdShortTimePkup_Label")]
        [System.ComponentModel.DefaultValue(null)]
        public string GrdShortTimePkup_Label
        {
            get { return this.grdShortTimePkup_Label; }
            set { this.grdShortTimePkup_Label = value; }
        }
        /// <summary>
        /// GroundInstantaneous, GroundLongTime and GroundShortTime are separate from the Grd pickup
        /// and band values above. They are not derived from those values or checked against them,
        /// so both sets have to be kept in step by whoever writes them.
        /// </summary>
        private string GroundInstantaneous1;
        [XmlAttribute("GroundInstantaneous")]
        [System.ComponentModel.DefaultValue(null)]
        public string GroundInstantaneous
        {
            get { return this.GroundInstantaneous1; }
            set { this.GroundInstantaneous1 = value; }
        }
        private string GroundLongTime1;
        [XmlAttribute("GroundLongTime")]
        [System.ComponentModel.DefaultValue(null)]
        public string GroundLongTime
        {
            get { return this.GroundLongTime1; }
            set { this.GroundLongTime1 = value; }
        }
        private string GroundShortTime1;
        [XmlAttribute("GroundShortTime")]
        [System.ComponentModel.DefaultValue(null)]
        public string GroundShortTime
        {
            get { return this.GroundShortTime1; }
            set { this.GroundShortTime1 = value; }
        }
        /// <summary>
        /// InstDelay and InstSetting sit outside the Ph and Grd groups. They are free text like the
        /// rest, so a caller that expects numbers must handle a null or a non-numeric value.
        /// </summary>
        private string InstDelay1;
        [XmlAttribute("InstDelay")]
        [System.ComponentModel.DefaultValue(null)]
        public string InstDelay
        {
            get { return this.InstDelay1; }
            set { this.InstDelay1 = value; }
        }
        private string InstSetting1;
        [XmlAttribute("InstSetting")]
        [System.ComponentModel.DefaultValue(null)]
        public string InstSetting
        {
            get { return this.InstSetting1; }
            set { this.InstSetting1 = value; }
        }
        /// <summary>
        /// PhaseInstantaneous, PhaseLongTime and PhaseShortTime mirror the three Ground properties
        /// for the Ph side. The layout is symmetric, but no code here links a Phase value to its
        /// Ground partner.
        /// </summary>
        private string PhaseInstantaneous1;
        [XmlAttribute("PhaseInstantaneous")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhaseInstantaneous
        {
            get { return this.PhaseInstantaneous1; }
            set { this.PhaseInstantaneous1 = value; }
        }
        private string PhaseLongTime1;
        [XmlAttribute("PhaseLongTime")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhaseLongTime
        {
            get { return this.PhaseLongTime1; }
            set { this.PhaseLongTime1 = value; }
        }
        private string PhaseShortTime1;
        [XmlAttribute("PhaseShortTime")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhaseShortTime
        {
            get { return this.PhaseShortTime1; }
            set { this.PhaseShortTime1 = value; }
        }
        /// <summary>
        /// Ph pickup values and their _Label partners repeat the Grd layout name for name. A change
        /// to one group's attribute names has to be made in the other group as well, or files will
        /// hold mixed naming.
        /// </summary>
        private string PhInstantaneousPkup1;
        [XmlAttribute("PhInstantaneousPkup")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhInstantaneousPkup
        {
            get { return this.PhInstantaneousPkup1; }
            set { this.PhInstantaneousPkup1 = value; }
        }
        private string phInstantaneousPkup_Label;
        [XmlAttribute("PhInstantaneousPkup_Label")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhInstantaneousPkup_Label
        {
            get { return this.phInstantaneousPkup_Label; }
            set { this.phInstantaneousPkup_Label = value; }
        }
        /// <summary>
        /// Long-time band for the Ph group, paired with PhLongTimeBand_Label below, in the same
        /// order as the Grd long-time set.
        /// </summary>
        private string PhLongTimeBand1;
        [XmlAttribute("PhLongTimeBand")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhLongTimeBand
        {
            get { return this.PhLongTimeBand1; }
            set { this.PhLongTimeBand1 = value; }
        }
        private string phLongTimeBand_Label;
        [XmlAttribute("PhLongTimeBand_Label")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhLongTimeBand_Label
        {
            get { return this.phLongTimeBand_Label; }
            set { this.phLongTimeBand_Label = value; }
        }
        private string PhLongTimeCurve1;
        [XmlAttribute("PhLongTimeCurve")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhLongTimeCurve
        {
            get { return this.PhLongTimeCurve1; }
            set { this.PhLongTimeCurve1 = value; }
        }
        private string PhLongTimePkup1;
        [XmlAttribute("PhLongTimePkup")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhLongTimePkup
        {
            get { return this.PhLongTimePkup1; }
            set { this.PhLongTimePkup1 = value; }
        }
        private string phLongTimePkup_Label;
        [XmlAttribute("PhLongTimePkup_Label")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhLongTimePkup_Label
        {
            get { return this.phLongTimePkup_Label; }
            set { this.phLongTimePkup_Label = value; }
        }
        /// <summary>
        /// Ph short-time settings close the Ph group with the same Band, Curve, Pkup and _Label
        /// layout as the Grd short-time set.
        /// </summary>
        private string PhShortTimeBand1;
        [XmlAttribute("PhShortTimeBand")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhShortTimeBand
        {
            get { return this.PhShortTimeBand1; }
            set { this.PhShortTimeBand1 = value; }
        }
        private string phShortTimeBand_Label;
        [XmlAttribute("PhShortTimeBand_Label")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhShortTimeBand_Label
        {
            get { return this.phShortTimeBand_Label; }
            set { this.phShortTimeBand_Label = value; }
        }
        private string PhShortTimeCurve1;
        [XmlAttribute("PhShortTimeCurve")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhShortTimeCurve
        {
            get { return this.PhShortTimeCurve1; }
            set { this.PhShortTimeCurve1 = value; }
        }
        private string PhShortTimePkup1;
        [XmlAttribute("PhShortTimePkup")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhShortTimePkup
        {
            get { return this.PhShortTimePkup1; }
            set { this.PhShortTimePkup1 = value; }
        }
        private string phShortTimePkup_Label;
        [XmlAttribute("PhShortTimePkup_Label")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhShortTimePkup_Label
        {
            get { return this.phShortTimePkup_Label; }
            set { this.phShortTimePkup_Label = value; }
        }
        /// <summary>
        /// The name is used as it stands. Like every other property here it holds a single string,
        /// and it is not connected to the numOfPins count set in the constructor.
        /// </summary>
        private string PinSCkA1;
        [XmlAttribute("PinSCkA")]
        [System.ComponentModel.DefaultValue(null)]
        public string PinSCkA
        {
            get { return this.PinSCkA1; }
            set { this.PinSCkA1 = value; }
        }
        /// <summary>
        /// Stored as text under this exact attribute spelling. The spelling has to be kept as is,
        /// or the value will stop loading from existing files.
        /// </summary>
        private string ReferencekVMelnetor1;
        [XmlAttribute("ReferencekVMelnetor")]
        [System.ComponentModel.DefaultValue(null)]
        public string ReferencekVMelnetor
        {
            get { return this.ReferencekVMelnetor1; }
            set { this.ReferencekVMelnetor1 = value; }
        }
        /// <summary>
        /// A single free-text value. It has no Min variant and no label partner.
        /// </summary>
        private string SymRMS1;
        [XmlAttribute("SymRMS")]
        [System.ComponentModel.DefaultValue(null)]
        public string SymRMS
        {
            get { return this.SymRMS1; }
            set { this.SymRMS1 = value; }
        }
        /// <summary>
        /// Kept as a string even though the name reads like a yes/no flag. XmlSerializer does not
        /// turn it into a bool, so callers must compare text; null means the attribute was missing.
        /// </summary>
        private string SystemCalculated1;
        [XmlAttribute("SystemCalculated")]
        [System.ComponentModel.DefaultValue(null)]
        public string SystemCalculated
        {
            get { return this.SystemCalculated1; }
            set { this.SystemCalculated1 = value; }
        }
        /// <summary>
        /// DevAction1 to DevAction5 are five fixed slots, not a list. A sixth entry would need a
        /// new property and attribute, and an empty slot is null, so its attribute is left out on
        /// write.
        /// </summary>
        private string DevAction1_1;
        [XmlAttribute("DevAction1")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevAction1
        {
            get { return this.DevAction1_1; }
            set { this.DevAction1_1 = value; }
        }
        private string DevAction2_1;
        [XmlAttribute("DevAction2")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevAction2
        {
            get { return this.DevAction2_1; }
            set { this.DevAction2_1 = value; }
        }
        private string DevAction3_1;
        [XmlAttribute("DevAction3")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevAction3
        {
            get { return this.DevAction3_1; }
            set { this.DevAction3_1 = value; }
        }
        private string DevAction4_1;
        [XmlAttribute("DevAction4")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevAction4
        {
            get { return this.DevAction4_1; }
            set { this.DevAction4_1 = value; }
        }
        private string DevAction5_1;
        [XmlAttribute("DevAction5")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevAction5
        {
            get { return this.DevAction5_1; }
            set { this.DevAction5_1 = value; }
        }
        /// <summary>
        /// DevGID1 to DevGID5 use the same numbering as DevAction1 to DevAction5. Nothing enforces
        /// that slot n in one set belongs with slot n in the other, so that pairing is up to the
        /// callers.
        /// </summary>
        private string DevGID1_1;
        [XmlAttribute("DevGID1")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevGID1
        {
            get { return this.DevGID1_1; }
            set { this.DevGID1_1 = value; }
        }
        private string DevGID2_1;
        [XmlAttribute("DevGID2")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevGID2
        {
            get { return this.DevGID2_1; }
            set { this.DevGID2_1 = value; }
        }
        private string DevGID3_1;
        [XmlAttribute("DevGID3")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevGID3
        {
            get { return this.DevGID3_1; }
            set { this.DevGID3_1 = value; }
        }
        private string DevGID4_1;
        [XmlAttribute("DevGID4")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevGID4
        {
            get { return this.DevGID4_1; }
            set { this.DevGID4_1 = value; }
        }
        private string DevGID5_1;
        [XmlAttribute("DevGID5")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevGID5
        {
            get { return this.DevGID5_1; }
            set { this.DevGID5_1 = value; }
        }
        /// <summary>
        /// DevIID1 to DevIID5 complete the third numbered set. The backing field names end in "_1"
        /// so they do not clash with the property names, which already end in a digit.
        /// </summary>
        private string DevIID1_1;
        [XmlAttribute("DevIID1")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevIID1
        {
            get { return this.DevIID1_1; }
            set { this.DevIID1_1 = value; }
        }
        private string DevIID2_1;
        [XmlAttribute("DevIID2")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevIID2
        {
            get { return this.DevIID2_1; }
            set { this.DevIID2_1 = value; }
        }
        private string DevIID3_1;
        [XmlAttribute("DevIID3")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevIID3
        {
            get { return this.DevIID3_1; }
            set { this.DevIID3_1 = value; }
        }
        private string DevIID4_1;
        [XmlAttribute("DevIID4")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevIID4
        {
            get { return this.DevIID4_1; }
            set { this.DevIID4_1 = value; }
        }
        private string DevIID5_1;
        [XmlAttribute("DevIID5")]
        [System.ComponentModel.DefaultValue(null)]
        public string DevIID5
        {
            get { return this.DevIID5_1; }
            set { this.DevIID5_1 = value; }
        }
        /// <summary>
        /// Element1 to Element5 are declared with new, so each hides any inherited member of that
        /// name instead of overriding it. Code that reads Element1 through a Relay-typed reference
        /// reaches the inherited member, not this field, and values set one way are not seen the
        /// other way.
        /// </summary>
        private string element1;
        [XmlAttribute("Element1")]
        [System.ComponentModel.DefaultValue(null)]
        public new string Element1
        {
            get { return this.element1; }
            set { this.element1 = value; }
        }
        private string element2;
        [XmlAttribute("Element2")]
        [System.ComponentModel.DefaultValue(null)]
        public new string Element2
        {
            get { return this.element2; }
            set { this.element2 = value; }
        }
        private string element3;
        [XmlAttribute("Element3")]
        [System.ComponentModel.DefaultValue(null)]
        public new string Element3
        {
            get { return this.element3; }
            set { this.element3 = value; }
        }
        private string element4;
        [XmlAttribute("Element4")]
        [System.ComponentModel.DefaultValue(null)]
        public new string Element4
        {
            get { return this.element4; }
            set { this.element4 = value; }
        }
        private string element5;
        [XmlAttribute("Element5")]
        [System.ComponentModel.DefaultValue(null)]
        public new string Element5
        {
            get { return this.element5; }
            set { this.element5 = value; }
        }
        /// <summary>
        /// Ground and Instantaneous are standalone attributes, separate from the
        /// GroundInstantaneous and PhaseInstantaneous settings above; each one is read and written
        /// on its own.
        /// </summary>
        private string Ground1;
        [XmlAttribute("Ground")]
        [System.ComponentModel.DefaultValue(null)]
        public string Ground
        {
            get { return this.Ground1; }
            set { this.Ground1 = value; }
        }
        private string Instantaneous1;
        [XmlAttribute("Instantaneous")]
        [System.ComponentModel.DefaultValue(null)]
        public string Instantaneous
        {
            get { return this.Instantaneous1; }
            set { this.Instantaneous1 = value; }
        }
        /// <summary>
        /// Manufacturer and Model also use new. Writes made through this type stay in these fields
        /// and are not visible through a base-typed reference, and the reverse holds too.
        /// </summary>
        private string Manufacturer1;
        [XmlAttribute("Manufacturer")]
        [System.ComponentModel.DefaultValue(null)]
        public new string Manufacturer
        {
            get { return this.Manufacturer1; }
            set { this.Manufacturer1 = value; }
        }
        private string Model1;
        [XmlAttribute("Model")]
        [System.ComponentModel.DefaultValue(null)]
        public new string Model
        {
            get { return this.Model1; }
            set { this.Model1 = value; }
        }
        /// <summary>
        /// Asymmetrical fault-current totals are kept for the 3Phase, LG Grd, LG Ph and LG SenG
        /// cases. Unlike the symmetrical totals below, none of them has a Min variant.
        /// </summary>
        private string TotalAsym3PhasekAPh1;
        [XmlAttribute("TotalAsym3PhasekAPh")]
        [System.ComponentModel.DefaultValue(null)]
        public string TotalAsym3PhasekAPh
        {
            get { return this.TotalAsym3PhasekAPh1; }
            set { this.TotalAsym3PhasekAPh1 = value; }
        }
        private string TotalAsymLGkAGrd1;
        [XmlAttribute("TotalAsymLGkAGrd")]
        [System.ComponentModel.DefaultValue(null)]
        public string TotalAsymLGkAGrd
        {
            get { return this.TotalAsymLGkAGrd1; }
            set { this.TotalAsymLGkAGrd1 = value; }
        }
        private string TotalAsymLGkAPh1;
        [XmlAttribute("TotalAsymLGkAPh")]
        [System.ComponentModel.DefaultValue(null)]
        public string TotalAsymLGkAPh
        {
            get { return this.TotalAsymLGkAPh1; }
            set { this.TotalAsymLGkAPh1 = value; }
        }
        private string TotalAsymLGkASenG1;
        [XmlAttribute("TotalAsymLGkASenG")]
        [System.ComponentModel.DefaultValue(null)]
        public string TotalAsymLGkASenG
        {
            get { return this.TotalAsymLGkASenG1; }
            set { this.TotalAsymLGkASenG1 = value; }
        }
        /// <summary>
        /// Each symmetrical total has a Min partner, for example TotalSym3PhasekAPh with
        /// TotalSym3PhasekAPhMin. The two are separate strings with no check that one is smaller
        /// than the other.
        /// </summary>
        private string TotalSym3PhasekAPh1;
        [XmlAttribute("TotalSym3PhasekAPh")]
        [System.ComponentModel.DefaultValue(null)]
        public string TotalSym3PhasekAPh
        {
            get { return this.TotalSym3PhasekAPh1; }
            set { this.TotalSym3PhasekAPh1 = value; }
        }
        private string TotalSym3PhasekAPhMin1;
        [XmlAttribute("TotalSym3PhasekAPhMin")]
        [System.ComponentModel.DefaultValue(null)]
        public string TotalSym3PhasekAPhMin
        {
            get { return this.TotalSym3PhasekAPhMin1; }
            set { this.TotalSym3PhasekAPhMin1 = value; }
        }
        private string TotalSymLGkAGrd1;
        [XmlAttribute("TotalSymLGkAGrd")]
        [System.ComponentModel.DefaultValue(null)]
        public string TotalSymLGkAGrd
        {
            get { return this.TotalSymLGkAGrd1; }
            set { this.TotalSymLGkAGrd1 = value; }
        }
        private string TotalSymLGkAGrdMin1;
        [XmlAttribute("TotalSymLGkAGrdMin")]
        [System.ComponentModel.DefaultValue(null)]
        public string TotalSymLGkAGrdMin
        {
            get { return this.TotalSymLGkAGrdMin1; }
            set { this.TotalSymLGkAGrdMin1 = value; }
        }
        private string TotalSymLGkAPh1;
        [XmlAttribute("TotalSymLGkAPh")]
        [System.ComponentModel.DefaultValue(null)]
        public string TotalSymLGkAPh
        {
            get { return this.TotalSymLGkAPh1; }
            set { this.TotalSymLGkAPh1 = value; }
        }
        private string TotalSymLGkAPhMin1;
        [XmlAttribute("TotalSymLGkAPhMin")]
        [System.ComponentModel.DefaultValue(null)]
        public string TotalSymLGkAPhMin
        {
            get { return this.TotalSymLGkAPhMin1; }
            set { this.TotalSymLGkAPhMin1 = value; }
        }
        /// <summary>
        /// SenG closes the symmetrical totals with its own Min partner, completing the 3Phase, LG
        /// Grd, LG Ph and LG SenG pairs.
        /// </summary>
        private string TotalSymLGkASenG1;
        [XmlAttribute("TotalSymLGkASenG")]
        [System.ComponentModel.DefaultValue(null)]
        public string TotalSymLGkASenG
        {
            get { return this.TotalSymLGkASenG1; }
            set { this.TotalSymLGkASenG1 = value; }
        }
        private string TotalSymLGkASenGMin1;
        [XmlAttribute("TotalSymLGkASenGMin")]
        [System.ComponentModel.DefaultValue(null)]
        public string TotalSymLGkASenGMin
        {
            get { return this.TotalSymLGkASenGMin1; }
            set { this.TotalSymLGkASenGMin1 = value; }
        }
        /// <summary>
        /// UDBasekV values are kept for the Grd, Ph and SenG cases and have no Min partners, unlike
        /// the UDGround values that follow.
        /// </summary>
        private string UDBasekVGrd1;
        [XmlAttribute("UDBasekVGrd")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDBasekVGrd
        {
            get { return this.UDBasekVGrd1; }
            set { this.UDBasekVGrd1 = value; }
        }
        private string UDBasekVPh1;
        [XmlAttribute("UDBasekVPh")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDBasekVPh
        {
            get { return this.UDBasekVPh1; }
            set { this.UDBasekVPh1 = value; }
        }
        private string UDBasekVSenG1;
        [XmlAttribute("UDBasekVSenG")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDBasekVSenG
        {
            get { return this.UDBasekVSenG1; }
            set { this.UDBasekVSenG1 = value; }
        }
        /// <summary>
        /// UDGround values cover Grd, Ph and SenG, each paired with a Min property. All six are
        /// independent strings.
        /// </summary>
        private string UDGroundkAGrd1;
        [XmlAttribute("UDGroundkAGrd")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDGroundkAGrd
        {
            get { return this.UDGroundkAGrd1; }
            set { this.UDGroundkAGrd1 = value; }
        }
        private string UDGroundkAGrdMin1;
        [XmlAttribute("UDGroundkAGrdMin")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDGroundkAGrdMin
        {
            get { return this.UDGroundkAGrdMin1; }
            set { this.UDGroundkAGrdMin1 = value; }
        }
        private string UDGroundkAPh1;
        [XmlAttribute("UDGroundkAPh")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDGroundkAPh
        {
            get { return this.UDGroundkAPh1; }
            set { this.UDGroundkAPh1 = value; }
        }
        private string UDGroundkAPhMin1;
        [XmlAttribute("UDGroundkAPhMin")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDGroundkAPhMin
        {
            get { return this.UDGroundkAPhMin1; }
            set { this.UDGroundkAPhMin1 = value; }
        }
        private string UDGroundkASenG1;
        [XmlAttribute("UDGroundkASenG")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDGroundkASenG
        {
            get { return this.UDGroundkASenG1; }
            set { this.UDGroundkASenG1 = value; }
        }
        private string UDGroundkASenGMin1;
        [XmlAttribute("UDGroundkASenGMin")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDGroundkASenGMin
        {
            get { return this.UDGroundkASenGMin1; }
            set { this.UDGroundkASenGMin1 = value; }
        }
        /// <summary>
        /// UDPhasekAPh and UDPhasekAPhMin are the last pair. With them the UD values cover base kV,
        /// ground kA and phase kA.
        /// </summary>
        private string UDPhasekAPh1;
        [XmlAttribute("UDPhasekAPh")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDPhasekAPh
        {
            get { return this.UDPhasekAPh1; }
            set { this.UDPhasekAPh1 = value; }
        }
        private string UDPhasekAPhMin1;
        [XmlAttribute("UDPhasekAPhMin")]
        [System.ComponentModel.DefaultValue(null)]
        public string UDPhasekAPhMin
        {
            get { return this.UDPhasekAPhMin1; }
            set { this.UDPhasekAPhMin1 = value; }
        }

    }
    /// <summary>
    /// Relay with the shared check and equipment attributes plus FixedLoc, RevCtrl and
    /// ThresholdList. It does not repeat the protection settings of MVSolidStateTripRelay, so those
    /// attributes are not read for this type.
    /// </summary>
    public class FrequencyRelay : Relay
    {
        /// <summary>
        /// Sets the same inherited isPD flag as the other relays but only one pin, so code that
        /// uses numOfPins treats this relay as single-pin.
        /// </summary>
        public FrequencyRelay()
        {
            this.isPD = true;
            this.numOfPins = 1;
        }

        /// <summary>
        /// CheckedBy, CheckedTime and EquipmentName are declared again here instead of in Relay, so
        /// each relay type has its own copy and a change to one type's attribute name does not
        /// carry over to the others.
        /// </summary>
        private string CheckedBy1;
        [XmlAttribute("CheckedBy")]
        [System.ComponentModel.DefaultValue(null)]
        public string CheckedBy
        {
            get { return this.CheckedBy1; }
            set { this.CheckedBy1 = value; }
        }
        private string CheckedTime1;
        [XmlAttribute("CheckedTime")]
        [System.ComponentModel.DefaultValue(null)]
        public string CheckedTime
        {
            get { return this.CheckedTime1; }
            set { this.CheckedTime1 = value; }
        }
        private string equipmentName;
        [XmlAttribute("EquipmentName")]
        [System.ComponentModel.DefaultValue(null)]
        public string EquipmentName
        {
            get { return this.equipmentName; }
            set { this.equipmentName = value; }
        }
        /// <summary>
        /// FixedLoc is kept as text. Like SystemCalculated, a flag-like value has to be compared as
        /// a string by the caller.
        /// </summary>
        private string FixedLoc1;
        [XmlAttribute("FixedLoc")]
        [System.ComponentModel.DefaultValue(null)]
        public string FixedLoc
        {
            get { return this.FixedLoc1; }
            set { this.FixedLoc1 = value; }
        }
        /// <summary>
        /// RevCtrl is another single free-text value with no partner property.
        /// </summary>
        private string RevCtrl1;
        [XmlAttribute("RevCtrl")]
        [System.ComponentModel.DefaultValue(null)]
        public string RevCtrl
        {
            get { return this.RevCtrl1; }
            set { this.RevCtrl1 = value; }
        }
        /// <summary>
        /// ThresholdList is one attribute holding the whole list as a single string. Splitting it
        /// into items, and choosing the separator, is left to the code that reads it.
        /// </summary>
        private string ThresholdList1;
        [XmlAttribute("ThresholdList")]
        [System.ComponentModel.DefaultValue(null)]
        public string ThresholdList
        {
            get { return this.ThresholdList1; }
            set { this.ThresholdList1 = value; }
        }

    }
    /// <summary>
    /// Declared without public, so it can be used only inside this assembly. It adds no properties,
    /// so it carries only what Relay provides plus the isPD flag and single pin set below.
    /// </summary>
    class ReversePowerRelay : Relay
    {
        /// <summary>
        /// Same setup as FrequencyRelay and VoltageRelay: isPD true and one pin.
        /// </summary>
        public ReversePowerRelay()
        {
            this.isPD = true;
            this.numOfPins = 1;
        }
    }
 
    /// <summary>
    /// Relay with the shared check and equipment attributes plus its own ThresholdList. It has no
    /// FixedLoc or RevCtrl, so those attributes are not read for this type.
    /// </summary>
    public class VoltageRelay : Relay
    {
        /// <summary>
        /// One pin, matching FrequencyRelay and ReversePowerRelay.
        /// </summary>
        public VoltageRelay()
        {
            this.isPD = true;
            this.numOfPins = 1;
        }

        private string CheckedBy1;
        [XmlAttribute("CheckedBy")]
        [System.ComponentModel.DefaultValue(null)]
        public string CheckedBy
        {
            get { return this.CheckedBy1; }
            set { this.CheckedBy1 = value; }
        }
        private string CheckedTime1;
        [XmlAttribute("CheckedTime")]
        [System.ComponentModel.DefaultValue(null)]
        public string CheckedTime
        {
            get { return this.CheckedTime1; }
            set { this.CheckedTime1 = value; }
        }
        private string equipmentName;
        [XmlAttribute("EquipmentName")]
        [System.ComponentModel.DefaultValue(null)]
        public string EquipmentName
        {
            get { return this.equipmentName; }
            set { this.equipmentName = value; }
        }
        /// <summary>
        /// Separate from FrequencyRelay.ThresholdList even though the attribute name is the same.
        /// The two classes share no code, so a change to how one list is stored does not affect the
        /// other.
        /// </summary>
        private string ThresholdList1;
        [XmlAttribute("ThresholdList")]
        [System.ComponentModel.DefaultValue(null)]
        public string ThresholdList
        {
            get { return this.ThresholdList1; }
            set { this.ThresholdList1 = value; }
        }
    }
    /// <summary>
    /// Derives from DevPresentation instead of Relay, so it gets none of the Relay members.
    /// </summary>
    public class Meter : DevPresentation
    {
        /// <summary>
        /// Empty on purpose: unlike the relay constructors it does not set isPD or numOfPins, so a
        /// Meter keeps whatever values DevPresentation leaves.
        /// </summary>
        public Meter()
        {
        }

        /// <summary>
        /// EquipDesc is the only attribute Meter adds. It is null unless the XML supplies it, and
        /// it is left out on write while null.
        /// </summary>
        private string equipDesc;
        [XmlAttribute("EquipDesc")]
        [System.ComponentModel.DefaultValue(null)]
        public string EquipDesc
        {
            get { return this.equipDesc; }
            set { this.equipDesc = value; }
        }
    }
}
