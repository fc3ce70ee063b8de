using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Diagnostics;

    [Serializable]
    [XmlInclude(typeof(shortCircuitAnalysisResult))]
    [XmlType(Namespace = "http://www.multispeak.org/Version_3.0")]
    [DesignerCategory("code")]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlInclude(typeof(loadFlowResult))]
    [DebuggerStepThrough]
    public abstract class mspResultsBase : mspObject
    {
        private resultsType resultsTypeField;
        private bool phaseCodeFieldSpecified;
        private bool resultsTypeFieldSpecified;
        private string sourceField;
        private string feederField;
        private eaLoc eaLocField;
        private objectRef parentIDField;
        private phaseCd phaseCodeField;
        private ldCon loadConField;
        private bool loadConFieldSpecified;
        private string equipRefField;
        private float milesFromSrcField;
        private bool milesFromSrcFieldSpecified;
        private float sectionLengthField;
        private bool sectionLengthFieldSpecified;
        private float baseKvAField;
        private bool baseKvAFieldSpecified;
        private float baseKvBField;
        private bool baseKvBFieldSpecified;
        private float baseKvCField;
        private bool baseKvCFieldSpecified;
        private float baseKvBalField;
        private bool baseKvBalFieldSpecified;
        private float basePowerField;
        private bool basePowerFieldSpecified;

        public resultsType resultsType
        {
            get
            {
                return this.resultsTypeField;
            }
            set
            {
                this.resultsTypeField = value;
            }
        }

        [XmlIgnore]
        public bool resultsTypeSpecified
        {
            get
            {
                return this.resultsTypeFieldSpecified;
            }
            set
            {
                this.resultsTypeFieldSpecified = value;
            }
        }

        public string source
        {
            get
            {
                return this.sourceField;
            }
            set
            {
                this.sourceField = value;
            }
        }

        public string feeder
        {
            get
            {
                return this.feederField;
            }
            set
            {
                this.feederField = value;
            }
        }

        public eaLoc eaLoc
        {
            get
            {
                return this.eaLocField;
            }
            set
            {
                this.eaLocField = value;
            }
        }

        public objectRef parentID
        {
            get
            {
                return this.parentIDField;
            }
            set
            {
                this.parentIDField = value;
            }
        }

        public phaseCd phaseCode
        {
            get
            {
                return this.phaseCodeField;
            }
            set
            {
                this.phaseCodeField = value;
            }
        }

        [XmlIgnore]
        public bool phaseCodeSpecified
        {
            get
            {
                return this.phaseCodeFieldSpecified;
            }
            set
            {
                this.phaseCodeFieldSpecified = value;
            }
        }

        public ldCon loadCon
        {
            get
            {
                return this.loadConField;
            }
            set
            {
                this.loadConField = value;
            }
        }

        [XmlIgnore]
        public bool loadConSpecified
        {
            get
            {
                return this.loadConFieldSpecified;
            }
            set
            {
                this.loadConFieldSpecified = value;
            }
        }

        public string equipRef
        {
            get
            {
                return this.equipRefField;
            }
            set
            {
                this.equipRefField = value;
            }
        }

        public float milesFromSrc
        {
            get
            {
                return this.milesFromSrcField;
            }
            set
            {
                this.milesFromSrcField = value;
            }
        }

        [XmlIgnore]
        public bool milesFromSrcSpecified
        {
            get
            {
                return this.milesFromSrcFieldSpecified;
            }
            set
            {
                this.milesFromSrcFieldSpecified = value;
            }
        }

        public float sectionLength
        {
            get
            {
                return this.sectionLengthField;
            }
            set
            {
                this.sectionLengthField = value;
            }
        }

        [XmlIgnore]
        public bool sectionLengthSpecified
        {
            get
            {
                return this.sectionLengthFieldSpecified;
            }
            set
            {
                this.sectionLengthFieldSpecified = value;
            }
        }

        public float baseKvA
        {
            get
            {
                return this.baseKvAField;
            }
            set
            {
                this.baseKvAField = value;
            }
        }

        [XmlIgnore]
        public bool baseKvASpecified
        {
            get
            {
                return this.baseKvAFieldSpecified;
            }
            set
            {
                this.baseKvAFieldSpecified = value;
            }
        }

        public float baseKvB
        {
            get
            {
                return this.baseKvBField;
            }
            set
            {
                this.baseKvBField = value;
            }
        }

        [XmlIgnore]
        public bool baseKvBSpecified
        {
            get
            {
                return this.baseKvBFieldSpecified;
            }
            set
            {
                this.baseKvBFieldSpecified = value;
            }
        }

        public float baseKvC
        {
            get
            {
                return this.baseKvCField;
            }
            set
            {
                this.baseKvCField = value;
            }
        }

        [XmlIgnore]
        public bool baseKvCSpecified
        {
            get
            {
                return this.baseKvCFieldSpecified;
            }
            set
            {
                this.baseKvCFieldSpecified = value;
            }
        }

        public float baseKvBal
        {
            get
            {
                return this.baseKvBalField;
            }
            set
            {
                this.baseKvBalField = value;
            }
        }

        [XmlIgnore]
        public bool baseKvBalSpecified
        {
            get
            {
                return this.baseKvBalFieldSpecified;
            }
            set
            {
                this.baseKvBalFieldSpecified = value;
            }
        }

        public float basePower
        {
            get
            {
                return this.basePowerField;
            }
            set
            {
                this.basePowerField = value;
            }
        }

        [XmlIgnore]
        public bool basePowerSpecified
        {
            get
            {
                return this.basePowerFieldSpecified;
            }
            set
            {
                this.basePowerFieldSpecified = value;
            }
        }
    }
