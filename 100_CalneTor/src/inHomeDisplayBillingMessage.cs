[System.Serializable]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
[System.Xml.Serialization.XmlType(Namespace="http://www.multispeak.org/Version_3.0")]
[System.Xml.Serialization.XmlRoot(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
[System.ComponentModel.DesignerCategory("code")]
public class inHomeDisplayBillingMessage : mspObject {
    
    private string inHomeDisplayIDField;
    
    private float currentBalanceField;
    
    private bool currentBalanceFieldSpecified;
    
    private float currentRateField;
    
    private bool currentRateFieldSpecified;
    
    private System.DateTime dateTimeField;
    
    private bool dateTimeFieldSpecified;
    
    private string priorityOrderField;
    
    private float averageDailyUsageField;
    
    private bool averageDailyUsageFieldSpecified;
    
    private float usedYesterdayField;
    
    private bool usedYesterdayFieldSpecified;
    
    private float usedThisMonthField;
    
    private bool usedThisMonthFieldSpecified;
    
    private float usedLastMonthField;
    
    private bool usedLastMonthFieldSpecified;
    
    private float usedFourWeeksAgoField;
    
    private bool usedFourWeeksAgoFieldSpecified;
    
    private float usedThisMonthLastYearField;
    
    private bool usedThisMonthLastYearFieldSpecified;
    
    private usageOtherPeriodList usageOtherPeriodListField;
    
    private string daysRemainingField;
    
    /// <remarks/>
    public string inHomeDisplayID {
        get {
            return this.inHomeDisplayIDField;
        }
        set {
            this.inHomeDisplayIDField = value;
        }
    }
    
    /// <remarks/>
    public float currentBalance {
        get {
            return this.currentBalanceField;
        }
        set {
            this.currentBalanceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool currentBalanceSpecified {
        get {
            return this.currentBalanceFieldSpecified;
        }
        set {
            this.currentBalanceFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float currentRate {
        get {
            return this.currentRateField;
        }
        set {
            this.currentRateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool currentRateSpecified {
        get {
            return this.currentRateFieldSpecified;
        }
        set {
            this.currentRateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime dateTime {
        get {
            return this.dateTimeField;
        }
        set {
            this.dateTimeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool dateTimeSpecified {
        get {
            return this.dateTimeFieldSpecified;
        }
        set {
            this.dateTimeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string priorityOrder {
        get {
            return this.priorityOrderField;
        }
        set {
            this.priorityOrderField = value;
        }
    }
    
    /// <remarks/>
    public float averageDailyUsage {
        get {
            return this.averageDailyUsageField;
        }
        set {
            this.averageDailyUsageField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool averageDailyUsageSpecified {
        get {
            return this.averageDailyUsageFieldSpecified;
        }
        set {
            this.averageDailyUsageFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float usedYesterday {
        get {
            return this.usedYesterdayField;
        }
        set {
            this.usedYesterdayField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool usedYesterdaySpecified {
        get {
            return this.usedYesterdayFieldSpecified;
        }
        set {
            this.usedYesterdayFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float usedThisMonth {
        get {
            return this.usedThisMonthField;
        }
        set {
            this.usedThisMonthField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool usedThisMonthSpecified {
        get {
            return this.usedThisMonthFieldSpecified;
        }
        set {
            this.usedThisMonthFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float usedLastMonth {
        get {
            return this.usedLastMonthField;
        }
        set {
            this.usedLastMonthField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool usedLastMonthSpecified {
        get {
            return this.usedLastMonthFieldSpecified;
        }
        set {
            this.usedLastMonthFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float usedFourWeeksAgo {
        get {
            return this.usedFourWeeksAgoField;
        }
        set {
            this.usedFourWeeksAgoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool usedFourWeeksAgoSpecified {
        get {
            return this.usedFourWeeksAgoFieldSpecified;
        }
        set {
            this.usedFourWeeksAgoFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public float usedThisMonthLastYear {
        get {
            return this.usedThisMonthLastYearField;
        }
        set {
            this.usedThisMonthLastYearField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool usedThisMonthLastYearSpecified {
        get {
            return this.usedThisMonthLastYearFieldSpecified;
        }
        set {
            this.usedThisMonthLastYearFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public usageOtherPeriodList usageOtherPeriodList {
        get {
            return this.usageOtherPeriodListField;
        }
        set {
            this.usageOtherPeriodListField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string daysRemaining {
        get {
            return this.daysRemainingField;
        }
        set {
            this.daysRemainingField = value;
        }
    }
}
