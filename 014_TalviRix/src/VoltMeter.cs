/*
 * Extends Meter with descriptive and revision attributes for XML. Each is a string property over
 * its own field with DefaultValue(null), so unset ones are left out of the written element. No
 * value is parsed, and FullScale and StdDeviation are kept as text. The constructor sets two
 * inherited fields, and XmlSerializer calls it when reading, so a deserialized VoltMeter starts
 * with them.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    public class VoltMeter : Meter
    {
        private string issue;
        private string oneLineDWG;
        private string mFRName;
        private string equipName;
        private string purchasingDate;
        private string referenceDWG;
        private string checkedBy;
        private string checkedTime;
        private string dataRevs;
        private string fullScale;
        private string revCtrl;
        private string revision;
        private string stdDeviation;
        
        /// <summary>
        /// The order of the attributes on a property doesn't matter; CheckedBy serializes under the
        /// same name as in Battery.
        /// </summary>
        [DefaultValue(null)]
        [XmlAttribute("CheckedBy")]
        public string CheckedBy
        {
            get { return this.checkedBy; }
            set { this.checkedBy = value; }
        }

	    [XmlAttribute("CheckedTime")]
        [DefaultValue(null)]
        public string CheckedTime
	    {
		    get { return this.checkedTime;}
		    set { this.checkedTime = value;}
		
	    }

        [XmlAttribute("DataRevs")]
        [DefaultValue(null)]
        public string DataRevs
        {
            get { return this.dataRevs; }
            set { this.dataRevs = value; }
        }
	
        /// <summary>
        /// This is written as EquipName, while Battery uses EquipmentName, so tools that match
        /// attributes by name see them as different.
        /// </summary>
        [XmlAttribute ("EquipName")]
        [DefaultValue(null)]
        public string EquipName
        {get{return this.equipName;}
          set{this.equipName = value;}
        }

        /// <summary>
        /// FullScale and StdDeviation are stored verbatim, so "10" and "10.0" stay distinct
        /// strings.
        /// </summary>
        [XmlAttribute ("FullScale")]
        [DefaultValue(null)]
        public string FullScale
        {get{return this.fullScale;}
          set{this.fullScale = value;}
        }

        [XmlAttribute ("Issue")]
        [DefaultValue(null)]
        public string Issue
        {
	        get{return this.issue;}
	        set{this.issue = value;}
	
        }

        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        public string MFRName
	    {
		    get {return this.mFRName; }
		    set {
                this.mFRName = value;
            }
	    }

	    [XmlAttribute ("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG
	    {
		    get{return this.oneLineDWG;}
		    set{this.oneLineDWG = value;}
	    }

	    [XmlAttribute ("PurchasingDate") ]
        [DefaultValue(null)]
        public string PurchasingDate
	    {
		    get{return this.purchasingDate;}
		    set{this.purchasingDate=value;}
	    }

	    [XmlAttribute ("ReferenceDWG")]
        [DefaultValue(null)]
        public string ReferenceDWG
	    {
		    get{return this.referenceDWG;}
		    set{ this.referenceDWG = value;}
	    }

	    [XmlAttribute ("RevCtrl")]
        [DefaultValue(null)]
        public string RevCtrl
	    {
		    get{return this.revCtrl;}
		    set{this.revCtrl = value;}
	    }

	    [XmlAttribute ("Revision")]
        [DefaultValue(null)]
        public string Revision
	    {
		    get{return this.revision;}
		    set{this.revision = value;}
	    }

	    [XmlAttribute("StdDeviation")]
        [DefaultValue(null)]
        public string StdDeviation
	    {
		    get{return this.stdDeviation;}
		    set {this.stdDeviation = value;}
	    }

        /// <summary>
        /// This runs after Meter's constructor, so anything Meter sets for these fields is
        /// overwritten with isPD true and one pin.
        /// </summary>
        public VoltMeter()
        {
            isPD = true;
            numOfPins = 1;
        }
    }
}
