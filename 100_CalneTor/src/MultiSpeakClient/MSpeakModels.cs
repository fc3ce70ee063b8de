namespace MultiSpeakClient
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class generator : mspMotorGenerator
    {
        private string modelField;

        private complexNum holdVoltsZField;

        private string holdIDField;

        private float kwOutField;

        private bool kwOutFieldSpecified;

        private float kwMaxField;

        private bool kwMaxFieldSpecified;

        private float kvarLeadField;

        private bool kvarLeadFieldSpecified;

        private float kvarLagField;

        private bool kvarLagFieldSpecified;

        private float srcVoltsField;

        private bool srcVoltsFieldSpecified;

        private ldCon connectedField;

        private bool connectedFieldSpecified;

        private GPS gPSField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string model
        {
            get
            {
                return this.modelField;
            }
            set
            {
                this.modelField = value;
            }
        }

        /// <remarks/>
        public complexNum holdVoltsZ
        {
            get
            {
                return this.holdVoltsZField;
            }
            set
            {
                this.holdVoltsZField = value;
            }
        }

        /// <remarks/>
        public string holdID
        {
            get
            {
                return this.holdIDField;
            }
            set
            {
                this.holdIDField = value;
            }
        }

        /// <remarks/>
        public float kwOut
        {
            get
            {
                return this.kwOutField;
            }
            set
            {
                this.kwOutField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kwOutSpecified
        {
            get
            {
                return this.kwOutFieldSpecified;
            }
            set
            {
                this.kwOutFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float kwMax
        {
            get
            {
                return this.kwMaxField;
            }
            set
            {
                this.kwMaxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kwMaxSpecified
        {
            get
            {
                return this.kwMaxFieldSpecified;
            }
            set
            {
                this.kwMaxFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float kvarLead
        {
            get
            {
                return this.kvarLeadField;
            }
            set
            {
                this.kvarLeadField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kvarLeadSpecified
        {
            get
            {
                return this.kvarLeadFieldSpecified;
            }
            set
            {
                this.kvarLeadFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float kvarLag
        {
            get
            {
                return this.kvarLagField;
            }
            set
            {
                this.kvarLagField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kvarLagSpecified
        {
            get
            {
                return this.kvarLagFieldSpecified;
            }
            set
            {
                this.kvarLagFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float srcVolts
        {
            get
            {
                return this.srcVoltsField;
            }
            set
            {
                this.srcVoltsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool srcVoltsSpecified
        {
            get
            {
                return this.srcVoltsFieldSpecified;
            }
            set
            {
                this.srcVoltsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ldCon connected
        {
            get
            {
                return this.connectedField;
            }
            set
            {
                this.connectedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectedSpecified
        {
            get
            {
                return this.connectedFieldSpecified;
            }
            set
            {
                this.connectedFieldSpecified = value;
            }
        }

        /// <remarks/>
        public GPS GPS
        {
            get
            {
                return this.gPSField;
            }
            set
            {
                this.gPSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class loadFlowResult : mspResultsBase
    {
        private float priKvAField;

        private bool priKvAFieldSpecified;

        private float priKvBField;

        private bool priKvBFieldSpecified;

        private float priKvCField;

        private bool priKvCFieldSpecified;

        private float priKvBalField;

        private bool priKvBalFieldSpecified;

        private float sectionDropAField;

        private bool sectionDropAFieldSpecified;

        private float sectionDropBField;

        private bool sectionDropBFieldSpecified;

        private float sectionDropCField;

        private bool sectionDropCFieldSpecified;

        private float sectionDropBalField;

        private bool sectionDropBalFieldSpecified;

        private float cumulativeDropAField;

        private bool cumulativeDropAFieldSpecified;

        private float cumulativeDropBField;

        private bool cumulativeDropBFieldSpecified;

        private float cumulativeDropCField;

        private bool cumulativeDropCFieldSpecified;

        private float cumulativeDropBalField;

        private bool cumulativeDropBalFieldSpecified;

        private float thruCurrentAField;

        private bool thruCurrentAFieldSpecified;

        private float thruCurrentBField;

        private bool thruCurrentBFieldSpecified;

        private float thruCurrentCField;

        private bool thruCurrentCFieldSpecified;

        private float thruCurrentBalField;

        private bool thruCurrentBalFieldSpecified;

        private float pctCapAField;

        private bool pctCapAFieldSpecified;

        private float pctCapBField;

        private bool pctCapBFieldSpecified;

        private float pctCapCField;

        private bool pctCapCFieldSpecified;

        private float pctCapBalField;

        private bool pctCapBalFieldSpecified;

        private float thruKwAField;

        private bool thruKwAFieldSpecified;

        private float thruKwBField;

        private bool thruKwBFieldSpecified;

        private float thruKwCField;

        private bool thruKwCFieldSpecified;

        private float thruKwBalField;

        private bool thruKwBalFieldSpecified;

        private float thruKvarAField;

        private bool thruKvarAFieldSpecified;

        private float thruKvarBField;

        private bool thruKvarBFieldSpecified;

        private float thruKvarCField;

        private bool thruKvarCFieldSpecified;

        private float thruKvarBalField;

        private bool thruKvarBalFieldSpecified;

        private float pctPfAField;

        private bool pctPfAFieldSpecified;

        private float pctPfBField;

        private bool pctPfBFieldSpecified;

        private float pctPfCField;

        private bool pctPfCFieldSpecified;

        private float pctPfBalField;

        private bool pctPfBalFieldSpecified;

        private float pctLossField;

        private bool pctLossFieldSpecified;

        private long sectKwAField;

        private bool sectKwAFieldSpecified;

        private long sectKwBField;

        private bool sectKwBFieldSpecified;

        private long sectKwCField;

        private bool sectKwCFieldSpecified;

        private long sectKwBalField;

        private bool sectKwBalFieldSpecified;

        private float secKvarAField;

        private bool secKvarAFieldSpecified;

        private float secKvarBField;

        private bool secKvarBFieldSpecified;

        private float secKvarCField;

        private bool secKvarCFieldSpecified;

        private float secKvarBalField;

        private bool secKvarBalFieldSpecified;

        private long consOnAField;

        private bool consOnAFieldSpecified;

        private long consOnBField;

        private bool consOnBFieldSpecified;

        private long consOnCField;

        private bool consOnCFieldSpecified;

        private long consOnBalField;

        private bool consOnBalFieldSpecified;

        private long consThruAField;

        private bool consThruAFieldSpecified;

        private long consThruBField;

        private bool consThruBFieldSpecified;

        private long consThruCField;

        private bool consThruCFieldSpecified;

        private long consThruBalField;

        private bool consThruBalFieldSpecified;

        private float baseKvCalcField;

        private bool baseKvCalcFieldSpecified;

        /// <remarks/>
        public float priKvA
        {
            get
            {
                return this.priKvAField;
            }
            set
            {
                this.priKvAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priKvASpecified
        {
            get
            {
                return this.priKvAFieldSpecified;
            }
            set
            {
                this.priKvAFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float priKvB
        {
            get
            {
                return this.priKvBField;
            }
            set
            {
                this.priKvBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priKvBSpecified
        {
            get
            {
                return this.priKvBFieldSpecified;
            }
            set
            {
                this.priKvBFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float priKvC
        {
            get
            {
                return this.priKvCField;
            }
            set
            {
                this.priKvCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priKvCSpecified
        {
            get
            {
                return this.priKvCFieldSpecified;
            }
            set
            {
                this.priKvCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float priKvBal
        {
            get
            {
                return this.priKvBalField;
            }
            set
            {
                this.priKvBalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priKvBalSpecified
        {
            get
            {
                return this.priKvBalFieldSpecified;
            }
            set
            {
                this.priKvBalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float sectionDropA
        {
            get
            {
                return this.sectionDropAField;
            }
            set
            {
                this.sectionDropAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sectionDropASpecified
        {
            get
            {
                return this.sectionDropAFieldSpecified;
            }
            set
            {
                this.sectionDropAFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float sectionDropB
        {
            get
            {
                return this.sectionDropBField;
            }
            set
            {
                this.sectionDropBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sectionDropBSpecified
        {
            get
            {
                return this.sectionDropBFieldSpecified;
            }
            set
            {
                this.sectionDropBFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float sectionDropC
        {
            get
            {
                return this.sectionDropCField;
            }
            set
            {
                this.sectionDropCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sectionDropCSpecified
        {
            get
            {
                return this.sectionDropCFieldSpecified;
            }
            set
            {
                this.sectionDropCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float sectionDropBal
        {
            get
            {
                return this.sectionDropBalField;
            }
            set
            {
                this.sectionDropBalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sectionDropBalSpecified
        {
            get
            {
                return this.sectionDropBalFieldSpecified;
            }
            set
            {
                this.sectionDropBalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float cumulativeDropA
        {
            get
            {
                return this.cumulativeDropAField;
            }
            set
            {
                this.cumulativeDropAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cumulativeDropASpecified
        {
            get
            {
                return this.cumulativeDropAFieldSpecified;
            }
            set
            {
                this.cumulativeDropAFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float cumulativeDropB
        {
            get
            {
                return this.cumulativeDropBField;
            }
            set
            {
                this.cumulativeDropBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cumulativeDropBSpecified
        {
            get
            {
                return this.cumulativeDropBFieldSpecified;
            }
            set
            {
                this.cumulativeDropBFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float cumulativeDropC
        {
            get
            {
                return this.cumulativeDropCField;
            }
            set
            {
                this.cumulativeDropCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cumulativeDropCSpecified
        {
            get
            {
                return this.cumulativeDropCFieldSpecified;
            }
            set
            {
                this.cumulativeDropCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float cumulativeDropBal
        {
            get
            {
                return this.cumulativeDropBalField;
            }
            set
            {
                this.cumulativeDropBalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cumulativeDropBalSpecified
        {
            get
            {
                return this.cumulativeDropBalFieldSpecified;
            }
            set
            {
                this.cumulativeDropBalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float thruCurrentA
        {
            get
            {
                return this.thruCurrentAField;
            }
            set
            {
                this.thruCurrentAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thruCurrentASpecified
        {
            get
            {
                return this.thruCurrentAFieldSpecified;
            }
            set
            {
                this.thruCurrentAFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float thruCurrentB
        {
            get
            {
                return this.thruCurrentBField;
            }
            set
            {
                this.thruCurrentBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thruCurrentBSpecified
        {
            get
            {
                return this.thruCurrentBFieldSpecified;
            }
            set
            {
                this.thruCurrentBFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float thruCurrentC
        {
            get
            {
                return this.thruCurrentCField;
            }
            set
            {
                this.thruCurrentCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thruCurrentCSpecified
        {
            get
            {
                return this.thruCurrentCFieldSpecified;
            }
            set
            {
                this.thruCurrentCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float thruCurrentBal
        {
            get
            {
                return this.thruCurrentBalField;
            }
            set
            {
                this.thruCurrentBalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thruCurrentBalSpecified
        {
            get
            {
                return this.thruCurrentBalFieldSpecified;
            }
            set
            {
                this.thruCurrentBalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float pctCapA
        {
            get
            {
                return this.pctCapAField;
            }
            set
            {
                this.pctCapAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pctCapASpecified
        {
            get
            {
                return this.pctCapAFieldSpecified;
            }
            set
            {
                this.pctCapAFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float pctCapB
        {
            get
            {
                return this.pctCapBField;
            }
            set
            {
                this.pctCapBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pctCapBSpecified
        {
            get
            {
                return this.pctCapBFieldSpecified;
            }
            set
            {
                this.pctCapBFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float pctCapC
        {
            get
            {
                return this.pctCapCField;
            }
            set
            {
                this.pctCapCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pctCapCSpecified
        {
            get
            {
                return this.pctCapCFieldSpecified;
            }
            set
            {
                this.pctCapCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float pctCapBal
        {
            get
            {
                return this.pctCapBalField;
            }
            set
            {
                this.pctCapBalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pctCapBalSpecified
        {
            get
            {
                return this.pctCapBalFieldSpecified;
            }
            set
            {
                this.pctCapBalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float thruKwA
        {
            get
            {
                return this.thruKwAField;
            }
            set
            {
                this.thruKwAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thruKwASpecified
        {
            get
            {
                return this.thruKwAFieldSpecified;
            }
            set
            {
                this.thruKwAFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float thruKwB
        {
            get
            {
                return this.thruKwBField;
            }
            set
            {
                this.thruKwBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thruKwBSpecified
        {
            get
            {
                return this.thruKwBFieldSpecified;
            }
            set
            {
                this.thruKwBFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float thruKwC
        {
            get
            {
                return this.thruKwCField;
            }
            set
            {
                this.thruKwCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thruKwCSpecified
        {
            get
            {
                return this.thruKwCFieldSpecified;
            }
            set
            {
                this.thruKwCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float thruKwBal
        {
            get
            {
                return this.thruKwBalField;
            }
            set
            {
                this.thruKwBalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thruKwBalSpecified
        {
            get
            {
                return this.thruKwBalFieldSpecified;
            }
            set
            {
                this.thruKwBalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float thruKvarA
        {
            get
            {
                return this.thruKvarAField;
            }
            set
            {
                this.thruKvarAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thruKvarASpecified
        {
            get
            {
                return this.thruKvarAFieldSpecified;
            }
            set
            {
                this.thruKvarAFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float thruKvarB
        {
            get
            {
                return this.thruKvarBField;
            }
            set
            {
                this.thruKvarBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thruKvarBSpecified
        {
            get
            {
                return this.thruKvarBFieldSpecified;
            }
            set
            {
                this.thruKvarBFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float thruKvarC
        {
            get
            {
                return this.thruKvarCField;
            }
            set
            {
                this.thruKvarCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thruKvarCSpecified
        {
            get
            {
                return this.thruKvarCFieldSpecified;
            }
            set
            {
                this.thruKvarCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float thruKvarBal
        {
            get
            {
                return this.thruKvarBalField;
            }
            set
            {
                this.thruKvarBalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thruKvarBalSpecified
        {
            get
            {
                return this.thruKvarBalFieldSpecified;
            }
            set
            {
                this.thruKvarBalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float pctPfA
        {
            get
            {
                return this.pctPfAField;
            }
            set
            {
                this.pctPfAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pctPfASpecified
        {
            get
            {
                return this.pctPfAFieldSpecified;
            }
            set
            {
                this.pctPfAFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float pctPfB
        {
            get
            {
                return this.pctPfBField;
            }
            set
            {
                this.pctPfBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pctPfBSpecified
        {
            get
            {
                return this.pctPfBFieldSpecified;
            }
            set
            {
                this.pctPfBFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float pctPfC
        {
            get
            {
                return this.pctPfCField;
            }
            set
            {
                this.pctPfCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pctPfCSpecified
        {
            get
            {
                return this.pctPfCFieldSpecified;
            }
            set
            {
                this.pctPfCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float pctPfBal
        {
            get
            {
                return this.pctPfBalField;
            }
            set
            {
                this.pctPfBalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pctPfBalSpecified
        {
            get
            {
                return this.pctPfBalFieldSpecified;
            }
            set
            {
                this.pctPfBalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float pctLoss
        {
            get
            {
                return this.pctLossField;
            }
            set
            {
                this.pctLossField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pctLossSpecified
        {
            get
            {
                return this.pctLossFieldSpecified;
            }
            set
            {
                this.pctLossFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long sectKwA
        {
            get
            {
                return this.sectKwAField;
            }
            set
            {
                this.sectKwAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sectKwASpecified
        {
            get
            {
                return this.sectKwAFieldSpecified;
            }
            set
            {
                this.sectKwAFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long sectKwB
        {
            get
            {
                return this.sectKwBField;
            }
            set
            {
                this.sectKwBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sectKwBSpecified
        {
            get
            {
                return this.sectKwBFieldSpecified;
            }
            set
            {
                this.sectKwBFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long sectKwC
        {
            get
            {
                return this.sectKwCField;
            }
            set
            {
                this.sectKwCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sectKwCSpecified
        {
            get
            {
                return this.sectKwCFieldSpecified;
            }
            set
            {
                this.sectKwCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long sectKwBal
        {
            get
            {
                return this.sectKwBalField;
            }
            set
            {
                this.sectKwBalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sectKwBalSpecified
        {
            get
            {
                return this.sectKwBalFieldSpecified;
            }
            set
            {
                this.sectKwBalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float secKvarA
        {
            get
            {
                return this.secKvarAField;
            }
            set
            {
                this.secKvarAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secKvarASpecified
        {
            get
            {
                return this.secKvarAFieldSpecified;
            }
            set
            {
                this.secKvarAFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float secKvarB
        {
            get
            {
                return this.secKvarBField;
            }
            set
            {
                this.secKvarBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secKvarBSpecified
        {
            get
            {
                return this.secKvarBFieldSpecified;
            }
            set
            {
                this.secKvarBFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float secKvarC
        {
            get
            {
                return this.secKvarCField;
            }
            set
            {
                this.secKvarCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secKvarCSpecified
        {
            get
            {
                return this.secKvarCFieldSpecified;
            }
            set
            {
                this.secKvarCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float secKvarBal
        {
            get
            {
                return this.secKvarBalField;
            }
            set
            {
                this.secKvarBalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool secKvarBalSpecified
        {
            get
            {
                return this.secKvarBalFieldSpecified;
            }
            set
            {
                this.secKvarBalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long consOnA
        {
            get
            {
                return this.consOnAField;
            }
            set
            {
                this.consOnAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consOnASpecified
        {
            get
            {
                return this.consOnAFieldSpecified;
            }
            set
            {
                this.consOnAFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long consOnB
        {
            get
            {
                return this.consOnBField;
            }
            set
            {
                this.consOnBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consOnBSpecified
        {
            get
            {
                return this.consOnBFieldSpecified;
            }
            set
            {
                this.consOnBFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long consOnC
        {
            get
            {
                return this.consOnCField;
            }
            set
            {
                this.consOnCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consOnCSpecified
        {
            get
            {
                return this.consOnCFieldSpecified;
            }
            set
            {
                this.consOnCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long consOnBal
        {
            get
            {
                return this.consOnBalField;
            }
            set
            {
                this.consOnBalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consOnBalSpecified
        {
            get
            {
                return this.consOnBalFieldSpecified;
            }
            set
            {
                this.consOnBalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long consThruA
        {
            get
            {
                return this.consThruAField;
            }
            set
            {
                this.consThruAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consThruASpecified
        {
            get
            {
                return this.consThruAFieldSpecified;
            }
            set
            {
                this.consThruAFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long consThruB
        {
            get
            {
                return this.consThruBField;
            }
            set
            {
                this.consThruBField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consThruBSpecified
        {
            get
            {
                return this.consThruBFieldSpecified;
            }
            set
            {
                this.consThruBFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long consThruC
        {
            get
            {
                return this.consThruCField;
            }
            set
            {
                this.consThruCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consThruCSpecified
        {
            get
            {
                return this.consThruCFieldSpecified;
            }
            set
            {
                this.consThruCFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long consThruBal
        {
            get
            {
                return this.consThruBalField;
            }
            set
            {
                this.consThruBalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consThruBalSpecified
        {
            get
            {
                return this.consThruBalFieldSpecified;
            }
            set
            {
                this.consThruBalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float baseKvCalc
        {
            get
            {
                return this.baseKvCalcField;
            }
            set
            {
                this.baseKvCalcField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool baseKvCalcSpecified
        {
            get
            {
                return this.baseKvCalcFieldSpecified;
            }
            set
            {
                this.baseKvCalcFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class measurementTypeList
    {
        private measurementType[] measurementTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("measurementType")]
        public measurementType[] measurementType
        {
            get
            {
                return this.measurementTypeField;
            }
            set
            {
                this.measurementTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public class motor : mspMotorGenerator
    {
        private string modelField;

        private int statusField;

        private bool statusFieldSpecified;

        private float hpField;

        private bool hpFieldSpecified;

        private float pfField;

        private bool pfFieldSpecified;

        private float effField;

        private bool effFieldSpecified;

        private float lgVoltsField;

        private bool lgVoltsFieldSpecified;

        private float dropoutField;

        private bool dropoutFieldSpecified;

        private long nemaTypField;

        private bool nemaTypFieldSpecified;

        private float limitField;

        private bool limitFieldSpecified;

        private long limitedByField;

        private bool limitedByFieldSpecified;

        private long sftStTypField;

        private bool sftStTypFieldSpecified;

        private float sftStRField;

        private bool sftStRFieldSpecified;

        private float sftStXField;

        private bool sftStXFieldSpecified;

        private float sftStTapField;

        private bool sftStTapFieldSpecified;

        private float sftStWdgField;

        private bool sftStWdgFieldSpecified;

        private float lrPfField;

        private bool lrPfFieldSpecified;

        private float lrMultField;

        private bool lrMultFieldSpecified;

        private GPS gPSField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string model
        {
            get
            {
                return this.modelField;
            }
            set
            {
                this.modelField = value;
            }
        }

        /// <remarks/>
        public int status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified
        {
            get
            {
                return this.statusFieldSpecified;
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float hp
        {
            get
            {
                return this.hpField;
            }
            set
            {
                this.hpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hpSpecified
        {
            get
            {
                return this.hpFieldSpecified;
            }
            set
            {
                this.hpFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float pf
        {
            get
            {
                return this.pfField;
            }
            set
            {
                this.pfField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pfSpecified
        {
            get
            {
                return this.pfFieldSpecified;
            }
            set
            {
                this.pfFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float eff
        {
            get
            {
                return this.effField;
            }
            set
            {
                this.effField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effSpecified
        {
            get
            {
                return this.effFieldSpecified;
            }
            set
            {
                this.effFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float lgVolts
        {
            get
            {
                return this.lgVoltsField;
            }
            set
            {
                this.lgVoltsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lgVoltsSpecified
        {
            get
            {
                return this.lgVoltsFieldSpecified;
            }
            set
            {
                this.lgVoltsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float dropout
        {
            get
            {
                return this.dropoutField;
            }
            set
            {
                this.dropoutField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dropoutSpecified
        {
            get
            {
                return this.dropoutFieldSpecified;
            }
            set
            {
                this.dropoutFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long nemaTyp
        {
            get
            {
                return this.nemaTypField;
            }
            set
            {
                this.nemaTypField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nemaTypSpecified
        {
            get
            {
                return this.nemaTypFieldSpecified;
            }
            set
            {
                this.nemaTypFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float limit
        {
            get
            {
                return this.limitField;
            }
            set
            {
                this.limitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitSpecified
        {
            get
            {
                return this.limitFieldSpecified;
            }
            set
            {
                this.limitFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long limitedBy
        {
            get
            {
                return this.limitedByField;
            }
            set
            {
                this.limitedByField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitedBySpecified
        {
            get
            {
                return this.limitedByFieldSpecified;
            }
            set
            {
                this.limitedByFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long sftStTyp
        {
            get
            {
                return this.sftStTypField;
            }
            set
            {
                this.sftStTypField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sftStTypSpecified
        {
            get
            {
                return this.sftStTypFieldSpecified;
            }
            set
            {
                this.sftStTypFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float sftStR
        {
            get
            {
                return this.sftStRField;
            }
            set
            {
                this.sftStRField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sftStRSpecified
        {
            get
            {
                return this.sftStRFieldSpecified;
            }
            set
            {
                this.sftStRFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float sftStX
        {
            get
            {
                return this.sftStXField;
            }
            set
            {
                this.sftStXField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sftStXSpecified
        {
            get
            {
                return this.sftStXFieldSpecified;
            }
            set
            {
                this.sftStXFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float sftStTap
        {
            get
            {
                return this.sftStTapField;
            }
            set
            {
                this.sftStTapField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sftStTapSpecified
        {
            get
            {
                return this.sftStTapFieldSpecified;
            }
            set
            {
                this.sftStTapFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float sftStWdg
        {
            get
            {
                return this.sftStWdgField;
            }
            set
            {
                this.sftStWdgField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sftStWdgSpecified
        {
            get
            {
                return this.sftStWdgFieldSpecified;
            }
            set
            {
                this.sftStWdgFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float lrPf
        {
            get
            {
                return this.lrPfField;
            }
            set
            {
                this.lrPfField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lrPfSpecified
        {
            get
            {
                return this.lrPfFieldSpecified;
            }
            set
            {
                this.lrPfFieldSpecified = value;
            }
        }

        /// <remarks/>
        public float lrMult
        {
            get
            {
                return this.lrMultField;
            }
            set
            {
                this.lrMultField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lrMultSpecified
        {
            get
            {
                return this.lrMultFieldSpecified;
            }
            set
            {
                this.lrMultFieldSpecified = value;
            }
        }

        /// <remarks/>
        public GPS GPS
        {
            get
            {
                return this.gPSField;
            }
            set
            {
                this.gPSField = value;
            }
        }
    }
}
