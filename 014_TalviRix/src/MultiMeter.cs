/*
 * Holds a multimeter's settings and record-keeping details as text attributes on top of Meter,
 * serialized by XmlSerializer. Each property maps to an attribute of the same name and is left out
 * while it is null. The properties are plain stores with no parsing or cross-checks, so the
 * full-scale and standard-deviation values, the flags and the units stay independent strings. The
 * constructor sets the inherited isPD flag and a pin count of 3 after the base constructors run.
 * That is also the state XmlSerializer starts from before reading attributes.
 */
namespace TalviRix
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    public class MultiMeter : Meter
    {
        /// <summary>
        /// The constructor assigns none of these fields, so all start as null. A new MultiMeter
        /// therefore writes none of these attributes until each one is set.
        /// </summary>
        private string checkedBy;
        private string checkedTime;
        private string dataRevs;
        private string equipName;
        private string fullScale;
        private string fullScaleAmp;
        private string fullScaleFrequency;
        private string fullScaleMvar;
        private string fullScaleMW;
        private string fullScalePF;
        private string interchangeIID;
        private string issue;
        private string measurementFlags;
        private string measurementFlags1Phase;
        private string measurementFlagsOnLine;
        private string mFRName;
        private string oneLineDWG;
        private string purchasingDate;
        private string referenceDWG;
        private string revision;
        private string stdDeviation;
        private string stdDeviationAmp;
        private string stdDeviationFrequency;
        private string stdDeviationMvar;
        private string stdDeviationMW;
        private string stdDeviationPF;
        private string unitsButton;
        private string unitsVolt;

        /// <summary>
        /// This uses the same XML attribute name as BusDuct's CheckedBy but is declared separately.
        /// The two types keep unrelated values even though their XML looks alike.
        /// </summary>
        [XmlAttribute("CheckedBy"), DefaultValue((string) null)]
        public string CheckedBy
        {
            get
            {
                return this.checkedBy;
            }
            set
            {
                this.checkedBy = value;
            }
        }

        [XmlAttribute("CheckedTime"), DefaultValue((string) null)]
        public string CheckedTime
        {
            get
            {
                return this.checkedTime;
            }
            set
            {
                this.checkedTime = value;
            }
        }

        [XmlAttribute("DataRevs"), DefaultValue((string) null)]
        public string DataRevs
        {
            get
            {
                return this.dataRevs;
            }
            set
            {
                this.dataRevs = value;
            }
        }

        /// <summary>
        /// Named EquipName here, whereas CircuitBreaker uses EquipmentName. The two produce
        /// differently named XML attributes, so a value written under one name does not load into
        /// the other.
        /// </summary>
        [XmlAttribute("EquipName"), DefaultValue((string) null)]
        public string EquipName
        {
            get
            {
                return this.equipName;
            }
            set
            {
                this.equipName = value;
            }
        }

        /// <summary>
        /// FullScale and its Amp, Frequency, Mvar, MW and PF variants are separate fields. Setting
        /// FullScale does not fill the others, and each one is left out of the XML on its own while
        /// it is null.
        /// </summary>
        [XmlAttribute("FullScale"), DefaultValue((string) null)]
        public string FullScale
        {
            get
            {
                return this.fullScale;
            }
            set
            {
                this.fullScale = value;
            }
        }

        [XmlAttribute("FullScaleAmp"), DefaultValue((string) null)]
        public string FullScaleAmp
        {
            get
            {
                return this.fullScaleAmp;
            }
            set
            {
                this.fullScaleAmp = value;
            }
        }

        [XmlAttribute("FullScaleFrequency"), DefaultValue((string) null)]
        public string FullScaleFrequency
        {
            get
            {
                return this.fullScaleFrequency;
            }
            set
            {
                this.fullScaleFrequency = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("FullScaleMvar")]
        public string FullScaleMvar
        {
            get
            {
                return this.fullScaleMvar;
            }
            set
            {
                this.fullScaleMvar = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("FullScaleMW")]
        public string FullScaleMW
        {
            get
            {
                return this.fullScaleMW;
            }
            set
            {
                this.fullScaleMW = value;
            }
        }

        [XmlAttribute("FullScalePF"), DefaultValue((string) null)]
        public string FullScalePF
        {
            get
            {
                return this.fullScalePF;
            }
            set
            {
                this.fullScalePF = value;
            }
        }

        [XmlAttribute("InterchangeIID"), DefaultValue((string) null)]
        public string InterchangeIID
        {
            get
            {
                return this.interchangeIID;
            }
            set
            {
                this.interchangeIID = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("Issue")]
        public string Issue
        {
            get
            {
                return this.issue;
            }
            set
            {
                this.issue = value;
            }
        }

        /// <summary>
        /// The three flag properties hold text, not an enum, so no bitwise combining or checking
        /// happens here. A value such as "5" is stored and written back as "5".
        /// </summary>
        [DefaultValue((string) null), XmlAttribute("MeasurementFlags")]
        public string MeasurementFlags
        {
            get
            {
                return this.measurementFlags;
            }
            set
            {
                this.measurementFlags = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("MeasurementFlags1Phase")]
        public string MeasurementFlags1Phase
        {
            get
            {
                return this.measurementFlags1Phase;
            }
            set
            {
                this.measurementFlags1Phase = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("MeasurementFlagsOnLine")]
        public string MeasurementFlagsOnLine
        {
            get
            {
                return this.measurementFlagsOnLine;
            }
            set
            {
                this.measurementFlagsOnLine = value;
            }
        }

        /// <summary>
        /// This MFRName has only XmlAttribute and DefaultValue, without the Alias that
        /// CircuitBreaker puts on its MFRName.
        /// </summary>
        [DefaultValue((string) null), XmlAttribute("MFRName")]
        public string MFRName
        {
            get
            {
                return this.mFRName;
            }
            set
            {
                this.mFRName = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("OneLineDWG")]
        public string OneLineDWG
        {
            get
            {
                return this.oneLineDWG;
            }
            set
            {
                this.oneLineDWG = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("PurchasingDate")]
        public string PurchasingDate
        {
            get
            {
                return this.purchasingDate;
            }
            set
            {
                this.purchasingDate = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("ReferenceDWG")]
        public string ReferenceDWG
        {
            get
            {
                return this.referenceDWG;
            }
            set
            {
                this.referenceDWG = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("Revision")]
        public string Revision
        {
            get
            {
                return this.revision;
            }
            set
            {
                this.revision = value;
            }
        }

        /// <summary>
        /// The StdDeviation group mirrors the FullScale group suffix for suffix (Amp, Frequency,
        /// Mvar, MW, PF). Even so, nothing links a FullScale value to its StdDeviation partner or
        /// checks one against the other.
        /// </summary>
        [DefaultValue((string) null), XmlAttribute("StdDeviation")]
        public string StdDeviation
        {
            get
            {
                return this.stdDeviation;
            }
            set
            {
                this.stdDeviation = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("StdDeviationAmp")]
        public string StdDeviationAmp
        {
            get
            {
                return this.stdDeviationAmp;
            }
            set
            {
                this.stdDeviationAmp = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("StdDeviationFrequency")]
        public string StdDeviationFrequency
        {
            get
            {
                return this.stdDeviationFrequency;
            }
            set
            {
                this.stdDeviationFrequency = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("StdDeviationMvar")]
        public string StdDeviationMvar
        {
            get
            {
                return this.stdDeviationMvar;
            }
            set
            {
                this.stdDeviationMvar = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("StdDeviationMW")]
        public string StdDeviationMW
        {
            get
            {
                return this.stdDeviationMW;
            }
            set
            {
                this.stdDeviationMW = value;
            }
        }

        [DefaultValue((string) null), XmlAttribute("StdDeviationPF")]
        public string StdDeviationPF
        {
            get
            {
                return this.stdDeviationPF;
            }
            set
            {
                this.stdDeviationPF = value;
            }
        }

        /// <summary>
        /// Unit text is stored without touching the FullScale or StdDeviation values, which keep
        /// their text when a unit changes.
        /// </summary>
        [XmlAttribute("UnitsButton"), DefaultValue((string) null)]
        public string UnitsButton
        {
            get
            {
                return this.unitsButton;
            }
            set
            {
                this.unitsButton = value;
            }
        }

        [XmlAttribute("UnitsVolt"), DefaultValue((string) null)]
        public string UnitsVolt
        {
            get
            {
                return this.unitsVolt;
            }
            set
            {
                this.unitsVolt = value;
            }
        }

        /// <summary>
        /// The base constructors run first, so these assignments override any values Meter or its
        /// bases give isPD and numOfPins. The pin count is 3 here, against 2 in BusDuct.
        /// </summary>
        public MultiMeter() : base()
        {
            base.isPD = true;
            base.numOfPins = 3;
        }
    }
}
