/*
 * Adds transformer rating, impedance, tap and type settings to Transformer. Each setting is held
 * as a string, and XmlSerializer maps it to an XML attribute of the same name. The properties are
 * plain pass-throughs: no setter parses, converts or checks its value, and none reads another
 * property, so the text that is assigned is the text that is written. Every property is marked
 * DefaultValue(null), so a value left null produces no attribute. When reading, an absent
 * attribute leaves the field at its initial value.
 */
namespace TalviRix
{
    public class C2WTransformerBase : Transformer
    {
        /// <summary>
        /// These backing fields stay null until a setter or the deserializer assigns them, and only
        /// their own properties read them.
        /// </summary>
        private string ansiMaxMVA;
        private string ansiMVA;
        private string class1MVA;
        private string class2MVA;
        private string deratedSelection;
        private string iTotalPercent;
        private string negTapSetting;
        private string percentZNeg;
        private string percentZPos;
        private string phaseShiftHL;
        private string posTapSetting;
        private string primFLA;
        private string xFMRSubType;
        private string xFMRType;
        private string kFactor;
        private string mVAButton;
        private string phase;


       /// <summary>
       /// AnsiMaxMVA, AnsiMVA, Class1MVA and Class2MVA carry the NorritixPowerUnit tag kVA. The
       /// getter and setter still pass the text through untouched, so "12.5" is stored and written
       /// as "12.5".
       /// </summary>
       [System.Xml.Serialization.XmlAttribute("AnsiMaxMVA")]
        [NorritixPowerUnit("kVA")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Max MVA")]
        public string AnsiMaxMVA
        {
            get
            {
                return this.ansiMaxMVA;
            }
            set
            {
                this.ansiMaxMVA = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("AnsiMVA")]
        [NorritixPowerUnit("kVA")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("MVA")]
        public string AnsiMVA
        {
            get
            {
                return this.ansiMVA;
            }
            set
            {
                this.ansiMVA = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("Class1MVA")]
        [NorritixPowerUnit("kVA")]
        [System.ComponentModel.DefaultValue(null)]
        public string Class1MVA
        {
            get
            {
                return this.class1MVA;
            }
            set
            {
                this.class1MVA = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("Class2MVA")]
        [NorritixPowerUnit("kVA")]
        [System.ComponentModel.DefaultValue(null)]
        public string Class2MVA
        {
            get
            {
                return this.class2MVA;
            }
            set
            {
                this.class2MVA = value;
            }
        }
        /// <summary>
        /// DeratedSelection is free text rather than a bool or enum, so any string assigned or read
        /// from XML round-trips unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DeratedSelection")]
        [System.ComponentModel.DefaultValue(null)]
        public string DeratedSelection
        {
            get
            {
                return this.deratedSelection;
            }
            set
            {
                this.deratedSelection = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("ITotalPercent")]
        [System.ComponentModel.DefaultValue(null)]
        public string ITotalPercent
        {
            get
            {
                return this.iTotalPercent;
            }
            set
            {
                this.iTotalPercent = value;
            }
        }
        /// <summary>
        /// NegTapSetting and PosTapSetting are independent strings; nothing here keeps them
        /// consistent with each other or with the impedance values.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("NegTapSetting")]
        [System.ComponentModel.DefaultValue(null)]
        public string NegTapSetting
        {
            get
            {
                return this.negTapSetting;
            }
            set
            {
                this.negTapSetting = value;
            }
        }
        /// <summary>
        /// PercentZNeg and PercentZPos are likewise separate text values with no numeric check, so
        /// an empty string is stored and written as an empty attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PercentZNeg")]
        [System.ComponentModel.DefaultValue(null)]
        public string PercentZNeg
        {
            get
            {
                return this.percentZNeg;
            }
            set
            {
                this.percentZNeg = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("PercentZPos")]
        [System.ComponentModel.DefaultValue(null)]
        public string PercentZPos
        {
            get
            {
                return this.percentZPos;
            }
            set
            {
                this.percentZPos = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("PhaseShiftHL")]
        [System.ComponentModel.DefaultValue(null)]
        public string PhaseShiftHL
        {
            get
            {
                return this.phaseShiftHL;
            }
            set
            {
                this.phaseShiftHL = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("PosTapSetting")]
        [System.ComponentModel.DefaultValue(null)]
        public string PosTapSetting
        {
            get
            {
                return this.posTapSetting;
            }
            set
            {
                this.posTapSetting = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("PrimFLA")]
        [System.ComponentModel.DefaultValue(null)]
        public string PrimFLA
        {
            get
            {
                return this.primFLA;
            }
            set
            {
                this.primFLA = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("XFMRSubType")]
        [System.ComponentModel.DefaultValue(null)]
        public string XFMRSubType
        {
            get
            {
                return this.xFMRSubType;
            }
            set
            {
                this.xFMRSubType = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("XFMRType")]
        [System.ComponentModel.DefaultValue(null)]
        public string XFMRType
        {
            get
            {
                return this.xFMRType;
            }
            set
            {
                this.xFMRType = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("KFactor")]
        [System.ComponentModel.DefaultValue(null)]
        public string KFactor
        {
            get
            {
                return this.kFactor;
            }
            set
            {
                this.kFactor = value;
            }
        }
        /// <summary>
        /// MVAButton carries the Alias "MVA Unit". The kVA tags on the MVA properties above are
        /// fixed attribute arguments, and this class never ties them to this value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MVAButton")]
        [Alias("MVA Unit")]
        [System.ComponentModel.DefaultValue(null)]
        public string MVAButton
        {
            get
            {
                return this.mVAButton;
            }
            set
            {
                this.mVAButton = value;
            }
        }
        /// <summary>
        /// Phase has its own backing field here. Unlike every other property in this class, the
        /// constructor gives it a non-null value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Phase")]
        [Alias("Phase (1/3)")]
        [System.ComponentModel.DefaultValue(null)]
        public string Phase {
            get
            {
                return this.phase;
            }
            set
            {
                this.phase = value;
            }
        }

        /// <summary>
        /// Base constructors run first: Device sets InServiceState to "As-Built", InService to
        /// "true" and isDC to false, and DevPresentation sets orientation to 0. The phase field
        /// then becomes "0", which differs from the declared DefaultValue(null), so a new instance
        /// writes Phase="0" unless it is cleared.
        /// </summary>
        public C2WTransformerBase()
        {
            this.phase = "0";
        }
    }
}
