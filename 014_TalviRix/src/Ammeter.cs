/*
 * Holds an Ammeter's descriptive record as fourteen string properties that XmlSerializer maps onto
 * XML attributes of the same names. The record sits on top of whatever Meter already carries. Each
 * property passes its value straight to and from a private field, so nothing is parsed, converted
 * or checked here. A null property is left out when the object is written, and an attribute
 * missing from the input leaves its property null. The constructor fixes the inherited isPD and
 * numOfPins values.
 */
using System;
using System.Xml.Serialization;

namespace TalviRix
{
    /// <summary>
    /// Apart from the constructor the class holds no logic, so any check on these values has to
    /// happen where they are read.
    /// </summary>
    public class Ammeter : Meter
    {
        /// <summary>
        /// The fields are never initialised, so each starts as null. A field only gets a value when
        /// its setter runs, either from caller code or from XmlSerializer copying an attribute.
        /// </summary>
        private String checkedBy;
        private String checkedTime;
        private String dataRevs;
        private String equipName;
        private String fullScale;
        private String issue;
        private String locked;
        private String mFRName;
        private String oneLineDWG;
        private String purchasingDate;
        private String referenceDWG;
        private String revCtrl;
        private String revision;
        private String stdDeviation;
        /// <summary>
        /// The XmlAttribute string, not the property name, sets the name in the document. Renaming
        /// the property keeps old files readable, but changing the string does not.
        /// DefaultValue(null) marks null as the default, so an unset property is not written.
        /// </summary>
        [XmlAttribute("CheckedBy")]
        [System.ComponentModel.DefaultValue(null)]
        public String CheckedBy
        {
            get { return checkedBy; }
            set { checkedBy = value; }
        }

        [XmlAttribute("CheckedTime")]
        [System.ComponentModel.DefaultValue(null)]
        public String CheckedTime
        {
            get { return checkedTime; }
            set { checkedTime = value; }
        }

        [XmlAttribute("DataRevs")]
        [System.ComponentModel.DefaultValue(null)]
        public String DataRevs
        {
            get { return dataRevs; }
            set { dataRevs = value; }
        }

        [XmlAttribute("EquipName")]
        [System.ComponentModel.DefaultValue(null)]
        public String EquipName
        {
            get { return equipName; }
            set { equipName = value; }
        }

        /// <summary>
        /// FullScale stays as text: a reading of "600" is stored and returned as the string "600".
        /// Any numeric use needs the reader to parse it.
        /// </summary>
        [XmlAttribute("FullScale")]
        [System.ComponentModel.DefaultValue(null)]
        public String FullScale
        {
            get { return fullScale; }
            set { fullScale = value; }
        }

        [XmlAttribute("Issue")]
        [System.ComponentModel.DefaultValue(null)]
        public String Issue
        {
            get { return issue; }
            set { issue = value; }
        }

        /// <summary>
        /// Locked is a string, not a bool, so whatever token appears in the XML is kept exactly as
        /// written.
        /// </summary>
        [XmlAttribute("Locked")]
        [System.ComponentModel.DefaultValue(null)]
        public String Locked
        {
            get { return locked; }
            set { locked = value; }
        }

        [XmlAttribute("MFRName")]
        [System.ComponentModel.DefaultValue(null)]
        public String MFRName
        {
            get { return mFRName; }
            set { mFRName = value; }
        }

        [XmlAttribute("OneLineDWG")]
        [System.ComponentModel.DefaultValue(null)]
        public String OneLineDWG
        {
            get { return oneLineDWG; }
            set { oneLineDWG = value; }
        }

        [XmlAttribute("PurchasingDate")]
        [System.ComponentModel.DefaultValue(null)]
        public String PurchasingDate
        {
            get { return purchasingDate; }
            set { purchasingDate = value; }
        }

        [XmlAttribute("ReferenceDWG")]
        [System.ComponentModel.DefaultValue(null)]
        public String ReferenceDWG
        {
            get { return referenceDWG; }
            set { referenceDWG = value; }
        }

        [XmlAttribute("RevCtrl")]
        [System.ComponentModel.DefaultValue(null)]
        public String RevCtrl
        {
            get { return revCtrl; }
            set { revCtrl = value; }
        }

        [XmlAttribute("Revision")]
        [System.ComponentModel.DefaultValue(null)]
        public String Revision
        {
            get { return revision; }
            set { revision = value; }
        }

        [XmlAttribute("StdDeviation")]
        [System.ComponentModel.DefaultValue(null)]
        public String StdDeviation
        {
            get { return stdDeviation; }
            set { stdDeviation = value; }
        }
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// reading. It sets the inherited isPD to true and numOfPins to 2 before any attribute
        /// value is applied.
        /// </summary>
        public Ammeter()
        {
            this.isPD = true;
            this.numOfPins = 2;
        }
    }
}
