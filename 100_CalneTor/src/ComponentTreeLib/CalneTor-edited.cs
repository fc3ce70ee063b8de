namespace ComponentTreeLib
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public partial class workOrder : mspObject
    {

        private string woNumberField;

        private string jobNumberField;

        private string jobDescrField;

        private string statusCodeField;

        private string designCodeField;

        private string lastNameField;

        private string firstNameField;

        private string mNameField;

        private string homeAcField;

        private string homePhoneField;

        private string dayAcField;

        private string dayPhoneField;

        private string billAddr1Field;

        private string billAddr2Field;

        private string billCityField;

        private string billStateField;

        private string billZipField;

        private string custIDField;

        private string servAddr1Field;

        private string servAddr2Field;

        private string servCityField;

        private string servStateField;

        private string servZipField;

        private string countyField;

        private string sectionField;

        private string townshipField;

        private string rangeField;

        private string townshipNameField;

        private string subdivisionField;

        private string blockField;

        private string lotField;

        private string boardDistField;

        private string taxDistField;

        private string franchiseDistField;

        private string schoolDistField;

        private string districtField;

        private float systemVoltsField;

        private bool systemVoltsFieldSpecified;

        private string contractorField;

        private string contrAcField;

        private string contrPhoneField;

        private string electricianField;

        private string elecAcField;

        private string elecPhoneField;

        private string woTypeField;

        private string cd740cField;

        private string ext740cField;

        private string loanNoField;

        private string cwpYrField;

        private string cwpCdField;

        private long budgetPurField;

        private bool budgetPurFieldSpecified;

        private string engrAsndField;

        private long cfmsCodeField;

        private bool cfmsCodeFieldSpecified;

        private long acNoField;

        private bool acNoFieldSpecified;

        private long budgetCodeField;

        private bool budgetCodeFieldSpecified;

        private string actCodeField;

        private long deptCodeField;

        private bool deptCodeFieldSpecified;

        private string warehouseIDField;

        private long grpCodeField;

        private bool grpCodeFieldSpecified;

        private string crewCodeField;

        private System.DateTime startDateField;

        private bool startDateFieldSpecified;

        private System.DateTime clsDateField;

        private bool clsDateFieldSpecified;

        private System.DateTime estDateField;

        private bool estDateFieldSpecified;

        private actionCode actionCodeField;

        private bool actionCodeFieldSpecified;

        private string laborCategoryIDField;

        private float atcField;

        private bool atcFieldSpecified;

        private loadDistrict loadDistrictField;

        private bool loadDistrictFieldSpecified;

        private constGrade constGradeField;

        private bool constGradeFieldSpecified;

        private float durationField;

        private bool durationFieldSpecified;

        private string accountNumberField;

        private station[] stationListField;

        private backgroundGraphics backgroundGraphicsField;

        private statisticalSummary statisticalSummaryField;

        public string woNumber
        {
            get
            {
                return this.woNumberField;
            }
            set
            {
                this.woNumberField = value;
            }
        }

        public string jobNumber
        {
            get
            {
                return this.jobNumberField;
            }
            set
            {
                this.jobNumberField = value;
            }
        }

        public string jobDescr
        {
            get
            {
                return this.jobDescrField;
            }
            set
            {
                this.jobDescrField = value;
            }
        }

        public string statusCode
        {
            get
            {
                return this.statusCodeField;
            }
            set
            {
                this.statusCodeField = value;
            }
        }

        public string designCode
        {
            get
            {
                return this.designCodeField;
            }
            set
            {
                this.designCodeField = value;
            }
        }

        public string lastName
        {
            get
            {
                return this.lastNameField;
            }
            set
            {
                this.lastNameField = value;
            }
        }

        public string firstName
        {
            get
            {
                return this.firstNameField;
            }
            set
            {
                this.firstNameField = value;
            }
        }

        public string mName
        {
            get
            {
                return this.mNameField;
            }
            set
            {
                this.mNameField = value;
            }
        }

        public string homeAc
        {
            get
            {
                return this.homeAcField;
            }
            set
            {
                this.homeAcField = value;
            }
        }

        public string homePhone
        {
            get
            {
                return this.homePhoneField;
            }
            set
            {
                this.homePhoneField = value;
            }
        }

        public string dayAc
        {
            get
            {
                return this.dayAcField;
            }
            set
            {
                this.dayAcField = value;
            }
        }

        public string dayPhone
        {
            get
            {
                return this.dayPhoneField;
            }
            set
            {
                this.dayPhoneField = value;
            }
        }

        public string billAddr1
        {
            get
            {
                return this.billAddr1Field;
            }
            set
            {
                this.billAddr1Field = value;
            }
        }

        public string billAddr2
        {
            get
            {
                return this.billAddr2Field;
            }
            set
            {
                this.billAddr2Field = value;
            }
        }

        public string billCity
        {
            get
            {
                return this.billCityField;
            }
            set
            {
                this.billCityField = value;
            }
        }

        public string billState
        {
            get
            {
                return this.billStateField;
            }
            set
            {
                this.billStateField = value;
            }
        }

        public string billZip
        {
            get
            {
                return this.billZipField;
            }
            set
            {
                this.billZipField = value;
            }
        }

        public string custID
        {
            get
            {
                return this.custIDField;
            }
            set
            {
                this.custIDField = value;
            }
        }

        public string servAddr1
        {
            get
            {
                return this.servAddr1Field;
            }
            set
            {
                this.servAddr1Field = value;
            }
        }

        public string servAddr2
        {
            get
            {
                return this.servAddr2Field;
            }
            set
            {
                this.servAddr2Field = value;
            }
        }

        public string servCity
        {
            get
            {
                return this.servCityField;
            }
            set
            {
                this.servCityField = value;
            }
        }

        public string servState
        {
            get
            {
                return this.servStateField;
            }
            set
            {
                this.servStateField = value;
            }
        }

        public string servZip
        {
            get
            {
                return this.servZipField;
            }
            set
            {
                this.servZipField = value;
            }
        }

        public string county
        {
            get
            {
                return this.countyField;
            }
            set
            {
                this.countyField = value;
            }
        }

        public string section
        {
            get
            {
                return this.sectionField;
            }
            set
            {
                this.sectionField = value;
            }
        }

        public string township
        {
            get
            {
                return this.townshipField;
            }
            set
            {
                this.townshipField = value;
            }
        }

        public string range
        {
            get
            {
                return this.rangeField;
            }
            set
            {
                this.rangeField = value;
            }
        }

        public string townshipName
        {
            get
            {
                return this.townshipNameField;
            }
            set
            {
                this.townshipNameField = value;
            }
        }

        public string subdivision
        {
            get
            {
                return this.subdivisionField;
            }
            set
            {
                this.subdivisionField = value;
            }
        }

        public string block
        {
            get
            {
                return this.blockField;
            }
            set
            {
                this.blockField = value;
            }
        }

        public string lot
        {
            get
            {
                return this.lotField;
            }
            set
            {
                this.lotField = value;
            }
        }

        public string boardDist
        {
            get
            {
                return this.boardDistField;
            }
            set
            {
                this.boardDistField = value;
            }
        }

        public string taxDist
        {
            get
            {
                return this.taxDistField;
            }
            set
            {
                this.taxDistField = value;
            }
        }

        public string franchiseDist
        {
            get
            {
                return this.franchiseDistField;
            }
            set
            {
                this.franchiseDistField = value;
            }
        }

        public string schoolDist
        {
            get
            {
                return this.schoolDistField;
            }
            set
            {
                this.schoolDistField = value;
            }
        }

        public string district
        {
            get
            {
                return this.districtField;
            }
            set
            {
                this.districtField = value;
            }
        }

        public float systemVolts
        {
            get
            {
                return this.systemVoltsField;
            }
            set
            {
                this.systemVoltsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool systemVoltsSpecified
        {
            get
            {
                return this.systemVoltsFieldSpecified;
            }
            set
            {
                this.systemVoltsFieldSpecified = value;
            }
        }

        public string contractor
        {
            get
            {
                return this.contractorField;
            }
            set
            {
                this.contractorField = value;
            }
        }

        public string contrAc
        {
            get
            {
                return this.contrAcField;
            }
            set
            {
                this.contrAcField = value;
            }
        }

        public string contrPhone
        {
            get
            {
                return this.contrPhoneField;
            }
            set
            {
                this.contrPhoneField = value;
            }
        }

        public string electrician
        {
            get
            {
                return this.electricianField;
            }
            set
            {
                this.electricianField = value;
            }
        }

        public string elecAc
        {
            get
            {
                return this.elecAcField;
            }
            set
            {
                this.elecAcField = value;
            }
        }

        public string elecPhone
        {
            get
            {
                return this.elecPhoneField;
            }
            set
            {
                this.elecPhoneField = value;
            }
        }

        public string woType
        {
            get
            {
                return this.woTypeField;
            }
            set
            {
                this.woTypeField = value;
            }
        }

        public string cd740c
        {
            get
            {
                return this.cd740cField;
            }
            set
            {
                this.cd740cField = value;
            }
        }

        public string ext740c
        {
            get
            {
                return this.ext740cField;
            }
            set
            {
                this.ext740cField = value;
            }
        }

        public string loanNo
        {
            get
            {
                return this.loanNoField;
            }
            set
            {
                this.loanNoField = value;
            }
        }

        public string cwpYr
        {
            get
            {
                return this.cwpYrField;
            }
            set
            {
                this.cwpYrField = value;
            }
        }

        public string cwpCd
        {
            get
            {
                return this.cwpCdField;
            }
            set
            {
                this.cwpCdField = value;
            }
        }

        public long budgetPur
        {
            get
            {
                return this.budgetPurField;
            }
            set
            {
                this.budgetPurField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool budgetPurSpecified
        {
            get
            {
                return this.budgetPurFieldSpecified;
            }
            set
            {
                this.budgetPurFieldSpecified = value;
            }
        }

        public string engrAsnd
        {
            get
            {
                return this.engrAsndField;
            }
            set
            {
                this.engrAsndField = value;
            }
        }

        public long cfmsCode
        {
            get
            {
                return this.cfmsCodeField;
            }
            set
            {
                this.cfmsCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cfmsCodeSpecified
        {
            get
            {
                return this.cfmsCodeFieldSpecified;
            }
            set
            {
                this.cfmsCodeFieldSpecified = value;
            }
        }

        public long acNo
        {
            get
            {
                return this.acNoField;
            }
            set
            {
                this.acNoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acNoSpecified
        {
            get
            {
                return this.acNoFieldSpecified;
            }
            set
            {
                this.acNoFieldSpecified = value;
            }
        }

        public long budgetCode
        {
            get
            {
                return this.budgetCodeField;
            }
            set
            {
                this.budgetCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool budgetCodeSpecified
        {
            get
            {
                return this.budgetCodeFieldSpecified;
            }
            set
            {
                this.budgetCodeFieldSpecified = value;
            }
        }

        public string actCode
        {
            get
            {
                return this.actCodeField;
            }
            set
            {
                this.actCodeField = value;
            }
        }

        public long deptCode
        {
            get
            {
                return this.deptCodeField;
            }
            set
            {
                this.deptCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deptCodeSpecified
        {
            get
            {
                return this.deptCodeFieldSpecified;
            }
            set
            {
                this.deptCodeFieldSpecified = value;
            }
        }

        public string warehouseID
        {
            get
            {
                return this.warehouseIDField;
            }
            set
            {
                this.warehouseIDField = value;
            }
        }

        public long grpCode
        {
            get
            {
                return this.grpCodeField;
            }
            set
            {
                this.grpCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grpCodeSpecified
        {
            get
            {
                return this.grpCodeFieldSpecified;
            }
            set
            {
                this.grpCodeFieldSpecified = value;
            }
        }

        public string crewCode
        {
            get
            {
                return this.crewCodeField;
            }
            set
            {
                this.crewCodeField = value;
            }
        }

        public System.DateTime startDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified
        {
            get
            {
                return this.startDateFieldSpecified;
            }
            set
            {
                this.startDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime clsDate
        {
            get
            {
                return this.clsDateField;
            }
            set
            {
                this.clsDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clsDateSpecified
        {
            get
            {
                return this.clsDateFieldSpecified;
            }
            set
            {
                this.clsDateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime estDate
        {
            get
            {
                return this.estDateField;
            }
            set
            {
                this.estDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool estDateSpecified
        {
            get
            {
                return this.estDateFieldSpecified;
            }
            set
            {
                this.estDateFieldSpecified = value;
            }
        }

        public actionCode actionCode
        {
            get
            {
                return this.actionCodeField;
            }
            set
            {
                this.actionCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actionCodeSpecified
        {
            get
            {
                return this.actionCodeFieldSpecified;
            }
            set
            {
                this.actionCodeFieldSpecified = value;
            }
        }

        public string laborCategoryID
        {
            get
            {
                return this.laborCategoryIDField;
            }
            set
            {
                this.laborCategoryIDField = value;
            }
        }

        public float atc
        {
            get
            {
                return this.atcField;
            }
            set
            {
                this.atcField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool atcSpecified
        {
            get
            {
                return this.atcFieldSpecified;
            }
            set
            {
                this.atcFieldSpecified = value;
            }
        }

        public loadDistrict loadDistrict
        {
            get
            {
                return this.loadDistrictField;
            }
            set
            {
                this.loadDistrictField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loadDistrictSpecified
        {
            get
            {
                return this.loadDistrictFieldSpecified;
            }
            set
            {
                this.loadDistrictFieldSpecified = value;
            }
        }

        public constGrade constGrade
        {
            get
            {
                return this.constGradeField;
            }
            set
            {
                this.constGradeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool constGradeSpecified
        {
            get
            {
                return this.constGradeFieldSpecified;
            }
            set
            {
                this.constGradeFieldSpecified = value;
            }
        }

        public float duration
        {
            get
            {
                return this.durationField;
            }
            set
            {
                this.durationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool durationSpecified
        {
            get
            {
                return this.durationFieldSpecified;
            }
            set
            {
                this.durationFieldSpecified = value;
            }
        }

        public string accountNumber
        {
            get
            {
                return this.accountNumberField;
            }
            set
            {
                this.accountNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public station[] stationList
        {
            get
            {
                return this.stationListField;
            }
            set
            {
                this.stationListField = value;
            }
        }

        public backgroundGraphics backgroundGraphics
        {
            get
            {
                return this.backgroundGraphicsField;
            }
            set
            {
                this.backgroundGraphicsField = value;
            }
        }

        public statisticalSummary statisticalSummary
        {
            get
            {
                return this.statisticalSummaryField;
            }
            set
            {
                this.statisticalSummaryField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public partial class statisticalSummary
    {

        private summaryItem[] summaryItemField;

        [System.Xml.Serialization.XmlElementAttribute("summaryItem")]
        public summaryItem[] summaryItem
        {
            get
            {
                return this.summaryItemField;
            }
            set
            {
                this.summaryItemField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public partial class summaryItem
    {

        private string itemCodeField;

        private string itemDescriptionField;

        private summaryItemItemQuantity itemQuantityField;

        private summaryItemItemAmount itemAmountField;

        public string itemCode
        {
            get
            {
                return this.itemCodeField;
            }
            set
            {
                this.itemCodeField = value;
            }
        }

        public string itemDescription
        {
            get
            {
                return this.itemDescriptionField;
            }
            set
            {
                this.itemDescriptionField = value;
            }
        }

        public summaryItemItemQuantity itemQuantity
        {
            get
            {
                return this.itemQuantityField;
            }
            set
            {
                this.itemQuantityField = value;
            }
        }

        public summaryItemItemAmount itemAmount
        {
            get
            {
                return this.itemAmountField;
            }
            set
            {
                this.itemAmountField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class summaryItemItemQuantity
    {

        private string itemUnitsField;

        private float valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string itemUnits
        {
            get
            {
                return this.itemUnitsField;
            }
            set
            {
                this.itemUnitsField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public float Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.multispeak.org/Version_3.0")]
    public partial class summaryItemItemAmount
    {

        private string itemUnitsField;

        private float valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string itemUnits
        {
            get
            {
                return this.itemUnitsField;
            }
            set
            {
                this.itemUnitsField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public float Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public partial class workOrderSelection : mspObject
    {

        private string woNumberField;

        private string jobNumberField;

        private string jobDescrField;

        private string statusCodeField;

        public string woNumber
        {
            get
            {
                return this.woNumberField;
            }
            set
            {
                this.woNumberField = value;
            }
        }

        public string jobNumber
        {
            get
            {
                return this.jobNumberField;
            }
            set
            {
                this.jobNumberField = value;
            }
        }

        public string jobDescr
        {
            get
            {
                return this.jobDescrField;
            }
            set
            {
                this.jobDescrField = value;
            }
        }

        public string statusCode
        {
            get
            {
                return this.statusCodeField;
            }
            set
            {
                this.statusCodeField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public partial class workTicket : mspObject
    {

        private string woNumberField;

        private string jobNumberField;

        private string descriptionField;

        private string statusCodeField;

        private string locationField;

        private string countyField;

        private string taxDistField;

        private string franchiseDistField;

        private string schoolDistField;

        private string districtField;

        private float systemVoltsField;

        private bool systemVoltsFieldSpecified;

        private string woTypeField;

        private string cd740cField;

        private string ext740cField;

        private string loanNoField;

        private string cwpYrField;

        private string cwpCdField;

        private long budgetPurField;

        private bool budgetPurFieldSpecified;

        private long acNoField;

        private bool acNoFieldSpecified;

        private long budgetCodeField;

        private bool budgetCodeFieldSpecified;

        private string actCodeField;

        private long deptCodeField;

        private bool deptCodeFieldSpecified;

        private long wrhsCodeField;

        private bool wrhsCodeFieldSpecified;

        private long grpCodeField;

        private bool grpCodeFieldSpecified;

        private string crewCodeField;

        private System.DateTime startDateField;

        private bool startDateFieldSpecified;

        private System.DateTime clsDateField;

        private bool clsDateFieldSpecified;

        private System.DateTime estDateField;

        private bool estDateFieldSpecified;

        private string contCodeField;

        private long priorityField;

        private bool priorityFieldSpecified;

        private float durationField;

        private bool durationFieldSpecified;

        public string woNumber
        {
            get
            {
                return this.woNumberField;
            }
            set
            {
                this.woNumberField = value;
            }
        }

        public string jobNumber
        {
            get
            {
                return this.jobNumberField;
            }
            set
            {
                this.jobNumberField = value;
            }
        }

        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        public string statusCode
        {
            get
            {
                return this.statusCodeField;
            }
            set
            {
                this.statusCodeField = value;
            }
        }

        public string location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }

        public string county
        {
            get
            {
                return this.countyField;
            }
            set
            {
                this.countyField = value;
            }
        }

        public string taxDist
        {
            get
            {
                return this.taxDistField;
            }
            set
            {
                this.taxDistField = value;
            }
        }

        public string franchiseDist
        {
            get
            {
                return this.franchiseDistField;
            }
            set
            {
                this.franchiseDistField = value;
            }
        }

        public string schoolDist
        {
            get
            {
                return this.schoolDistField;
            }
            set
            {
                this.schoolDistField = value;
            }
        }

        public string district
        {
            get
            {
                return this.districtField;
            }
            set
            {
                this.districtField = value;
            }
        }

        public float systemVolts
        {
            get
            {
                return this.systemVoltsField;
            }
            set
            {
                this.systemVoltsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool systemVoltsSpecified
        {
            get
            {
                return this.systemVoltsFieldSpecified;
            }
            set
            {
                this.systemVoltsFieldSpecified = value;
            }
        }

        public string woType
        {
            get
            {
                return this.woTypeField;
            }
            set
            {
                this.woTypeField = value;
            }
        }

        public string cd740c
        {
            get
            {
                return this.cd740cField;
            }
            set
            {
                this.cd740cField = value;
            }
        }

        public string ext740c
        {
            get
            {
                return this.ext740cField;
            }
            set
            {
                this.ext740cField = value;
            }
        }

        public string loanNo
        {
            get
            {
                return this.loanNoField;
            }
            set
            {
                this.loanNoField = value;
            }
        }

        public string cwpYr
        {
            get
            {
                return this.cwpYrField;
            }
            set
            {
                this.cwpYrField = value;
            }
        }

        public string cwpCd
        {
            get
            {
                return this.cwpCdField;
            }
            set
            {
                this.cwpCdField = value;
            }
        }

        public long budgetPur
        {
            get
            {
                return this.budgetPurField;
            }
            set
            {
                this.budgetPurField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool budgetPurSpecified
        {
            get
            {
                return this.budgetPurFieldSpecified;
            }
            set
            {
                this.budgetPurFieldSpecified = value;
            }
        }

        public long acNo
        {
            get
            {
                return this.acNoField;
            }
            set
            {
                this.acNoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acNoSpecified
        {
            get
            {
                return this.acNoFieldSpecified;
            }
            set
            {
                this.acNoFieldSpecified = value;
            }
        }

        public long budgetCode
        {
            get
            {
                return this.budgetCodeField;
            }
            set
            {
                this.budgetCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool budgetCodeSpecified
        {
            get
            {
                return this.budgetCodeFieldSpecified;
            }
            set
            {
                this.budgetCodeFieldSpecified = value;
            }
        }

        public string actCode
        {
            get
            {
                return this.actCodeField;
            }
            set
            {
                this.actCodeField = value;
            }
        }

        public long deptCode
        {
            get
            {
                return this.deptCodeField;
            }
            set
            {
                this.deptCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deptCodeSpecified
        {
            get
            {
                return this.deptCodeFieldSpecified;
            }
            set
            {
                this.deptCodeFieldSpecified = value;
            }
        }

        public long wrhsCode
        {
            get
            {
                return this.wrhsCodeField;
            }
            set
            {
                this.wrhsCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wrhsCodeSpecified
        {
            get
            {
                return this.wrhsCodeFieldSpecified;
            }
            set
            {
                this.wrhsCodeFieldSpecified = value;
            }
        }

        public long grpCode
        {
            get
            {
                return this.grpCodeField;
            }
            set
            {
                this.grpCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grpCodeSpecified
        {
            get
            {
                return this.grpCodeFieldSpecified;
            }
            set
            {
                this.grpCodeFieldSpecified = value;
            }
        }

        public string crewCode
        {
            get
            {
                return this.crewCodeField;
            }
            set
            {
                this.crewCodeField = value;
            }
        }

        public System.DateTime startDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified
        {
            get
            {
                return this.startDateFieldSpecified;
            }
            set
            {
                this.startDateFieldSpecified = value;
            }
        }

        public System.DateTime clsDate
        {
            get
            {
                return this.clsDateField;
            }
            set
            {
                this.clsDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clsDateSpecified
        {
            get
            {
                return this.clsDateFieldSpecified;
            }
            set
            {
                this.clsDateFieldSpecified = value;
            }
        }

        public System.DateTime estDate
        {
            get
            {
                return this.estDateField;
            }
            set
            {
                this.estDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool estDateSpecified
        {
            get
            {
                return this.estDateFieldSpecified;
            }
            set
            {
                this.estDateFieldSpecified = value;
            }
        }

        public string contCode
        {
            get
            {
                return this.contCodeField;
            }
            set
            {
                this.contCodeField = value;
            }
        }

        public long priority
        {
            get
            {
                return this.priorityField;
            }
            set
            {
                this.priorityField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prioritySpecified
        {
            get
            {
                return this.priorityFieldSpecified;
            }
            set
            {
                this.priorityFieldSpecified = value;
            }
        }

        public float duration
        {
            get
            {
                return this.durationField;
            }
            set
            {
                this.durationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool durationSpecified
        {
            get
            {
                return this.durationFieldSpecified;
            }
            set
            {
                this.durationFieldSpecified = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public partial class crewsDispatched
    {

        private string[] crewIDField;

        [System.Xml.Serialization.XmlElementAttribute("crewID")]
        public string[] crewID
        {
            get
            {
                return this.crewIDField;
            }
            set
            {
                this.crewIDField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.multispeak.org/Version_3.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.multispeak.org/Version_3.0", IsNullable = false)]
    public partial class fakeNodeSection : mspElectricPoint
    {

        private bool ldAllocField;

        private bool ldAllocFieldSpecified;

        private bool isRequiredField;

        private bool isRequiredFieldSpecified;

        private string cktLvlField;

        private bool isMultiparentField;

        private bool isMultiparentFieldSpecified;

        public bool ldAlloc
        {
            get
            {
                return this.ldAllocField;
            }
            set
            {
                this.ldAllocField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ldAllocSpecified
        {
            get
            {
                return this.ldAllocFieldSpecified;
            }
            set
            {
                this.ldAllocFieldSpecified = value;
            }
        }

        public bool isRequired
        {
            get
            {
                return this.isRequiredField;
            }
            set
            {
                this.isRequiredField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRequiredSpecified
        {
            get
            {
                return this.isRequiredFieldSpecified;
            }
            set
            {
                this.isRequiredFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string cktLvl
        {
            get
            {
                return this.cktLvlField;
            }
            set
            {
                this.cktLvlField = value;
            }
        }

        public bool isMultiparent
        {
            get
            {
                return this.isMultiparentField;
            }
            set
            {
                this.isMultiparentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMultiparentSpecified
        {
            get
            {
                return this.isMultiparentFieldSpecified;
            }
            set
            {
                this.isMultiparentFieldSpecified = value;
            }
        }
    }
}
