[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum wdgCode {
    
    [System.Xml.Serialization.XmlEnumAttribute("Y-Y")]
    YY,
    
    [System.Xml.Serialization.XmlEnumAttribute("D-Y")]
    DY,
    
    [System.Xml.Serialization.XmlEnumAttribute("Grounded Y-D")]
    GroundedYD,
    
    [System.Xml.Serialization.XmlEnumAttribute("Ungrounded Y-D")]
    UngroundedYD,
    
    [System.Xml.Serialization.XmlEnumAttribute("Open Y-D")]
    OpenYD,
    
    [System.Xml.Serialization.XmlEnumAttribute("D-D")]
    DD,
    
    [System.Xml.Serialization.XmlEnumAttribute("Y-Y Grounded Imp")]
    YYGroundedImp,
    
    [System.Xml.Serialization.XmlEnumAttribute("Y-Y 3ph core type")]
    YY3phcoretype,
    
    [System.Xml.Serialization.XmlEnumAttribute("D-D one")]
    DDone,
    
    [System.Xml.Serialization.XmlEnumAttribute("D-D open")]
    DDopen,
    
    [System.Xml.Serialization.XmlEnumAttribute("Y-Y-D Ground")]
    YYDGround,
    
    [System.Xml.Serialization.XmlEnumAttribute("Y-D one")]
    YDone,
    
    [System.Xml.Serialization.XmlEnumAttribute("D-Y open")]
    DYopen,
    
    // Names that callers use for the open-delta and the wye-wye-delta codes.
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    OD_1 = OpenYD,
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    OD_2 = DDopen,
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    YG_YG_DELTA = YYDGround,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum zUnit {
    
    Ohms,
    
    Percent,
    
    [System.Xml.Serialization.XmlEnumAttribute("Per Unit")]
    PerUnit,
    
    Total,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
public enum uom {
    
    Wh,
    
    W,
    
    kWh,
    
    kW,
    
    MWh,
    
    MW,
    
    GWh,
    
    GW,
    
    mWh,
    
    mW,
    
    microWh,
    
    microW,
    
    VARh,
    
    VAR,
    
    kVARh,
    
    kVAR,
    
    MVARh,
    
    MVAR,
    
    GVARh,
    
    GVAR,
    
    mVARh,
    
    mVAR,
    
    microVARh,
    
    microVAR,
    
    VAh,
    
    VA,
    
    kVAh,
    
    kVA,
    
    MVAh,
    
    MVA,
    
    GVAh,
    
    GVA,
    
    mVAh,
    
    mVA,
    
    microVAh,
    
    microVA,
    
    Qh,
    
    Q,
    
    kQh,
    
    kQ,
    
    MQh,
    
    MQ,
    
    GQh,
    
    GQ,
    
    mQh,
    
    mQ,
    
    microQh,
    
    microQ,
    
    [System.Xml.Serialization.XmlEnumAttribute("V RMS")]
    VRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("kV RMS")]
    kVRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("MV RMS")]
    MVRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("mV RMS")]
    mVRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("microV RMS")]
    microVRMS,
    
    V,
    
    kV,
    
    MV,
    
    mV,
    
    microV,
    
    [System.Xml.Serialization.XmlEnumAttribute("Vsquared RMS")]
    VsquaredRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("kVsquared RMS")]
    kVsquaredRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("MVsquared RMS")]
    MVsquaredRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("mVsquared RMS")]
    mVsquaredRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("microVsquared RMS")]
    microVsquaredRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("Amps RMS")]
    AmpsRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("kAmps RMS")]
    kAmpsRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("Mamps RMS")]
    MampsRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("mAmps RMS")]
    mAmpsRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("microAmps RMS")]
    microAmpsRMS,
    
    Amps,
    
    kAmps,
    
    Mamps,
    
    mAmps,
    
    microAmps,
    
    [System.Xml.Serialization.XmlEnumAttribute("Amps squared RMS")]
    AmpssquaredRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("kAmps squared RMS")]
    kAmpssquaredRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("Mamps squared RMS")]
    MampssquaredRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("mAmps squared RMS")]
    mAmpssquaredRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("microAmps squared RMS")]
    microAmpssquaredRMS,
    
    [System.Xml.Serialization.XmlEnumAttribute("T.H.D. Voltage")]
    THDVoltage,
    
    [System.Xml.Serialization.XmlEnumAttribute("T.H.D. Current")]
    THDCurrent,
    
    [System.Xml.Serialization.XmlEnumAttribute("Voltage phase angle")]
    Voltagephaseangle,
    
    [System.Xml.Serialization.XmlEnumAttribute("Current phase angle")]
    Currentphaseangle,
    
    [System.Xml.Serialization.XmlEnumAttribute("Power factor")]
    Powerfactor,
    
    Time,
    
    Date,
    
    [System.Xml.Serialization.XmlEnumAttribute("Date time")]
    Datetime,
    
    [System.Xml.Serialization.XmlEnumAttribute("Interval timer")]
    Intervaltimer,
    
    Frequency,
    
    Counter,
    
    [System.Xml.Serialization.XmlEnumAttribute("Sense input")]
    Senseinput,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of pulse")]
    Nbrofpulse,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of sag")]
    Nbrofsag,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of swells")]
    Nbrofswells,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of power outage")]
    Nbrofpoweroutage,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of excursion low")]
    Nbrofexcursionlow,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of excursion high")]
    Nbrofexcursionhigh,
    
    [System.Xml.Serialization.XmlEnumAttribute("Normal voltage period")]
    Normalvoltageperiod,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of voltage unbalance")]
    Nbrofvoltageunbalance,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of V T.H.D. excess")]
    NbrofVTHDexcess,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of amps T.H.D. excess")]
    NbrofampsTHDexcess,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of demand resets")]
    Nbrofdemandresets,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of times programmed")]
    Nbroftimesprogrammed,
    
    [System.Xml.Serialization.XmlEnumAttribute("Minutes on battery")]
    Minutesonbattery,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of inversion")]
    Nbrofinversion,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of removal")]
    Nbrofremoval,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of reprogramming")]
    Nbrofreprogramming,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of power loss")]
    Nbrofpowerloss,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of reverse rotation")]
    Nbrofreverserotation,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of physical tamper")]
    Nbrofphysicaltamper,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of encoder tamper")]
    Nbrofencodertamper,
    
    [System.Xml.Serialization.XmlEnumAttribute("Nbr of watchdog")]
    Nbrofwatchdog,
    
    [System.Xml.Serialization.XmlEnumAttribute("cubic meters uncorrected")]
    cubicmetersuncorrected,
    
    [System.Xml.Serialization.XmlEnumAttribute("cubic meters per Hr uncorrected")]
    cubicmetersperHruncorrected,
    
    [System.Xml.Serialization.XmlEnumAttribute("cubic meters corrected")]
    cubicmeterscorrected,
    
    [System.Xml.Serialization.XmlEnumAttribute("cubic meters per Hr corrected")]
    cubicmetersperHrcorrected,
    
    [System.Xml.Serialization.XmlEnumAttribute("cubic feet uncorrected")]
    cubicfeetuncorrected,
    
    [System.Xml.Serialization.XmlEnumAttribute("cubic feet per Hr uncorrected")]
    cubicfeetperHruncorrected,
    
    [System.Xml.Serialization.XmlEnumAttribute("cubic feet corrected")]
    cubicfeetcorrected,
    
    [System.Xml.Serialization.XmlEnumAttribute("cubic feet per Hr corrected")]
    cubicfeetperHrcorrected,
    
    [System.Xml.Serialization.XmlEnumAttribute("deg C")]
    degC,
    
    [System.Xml.Serialization.XmlEnumAttribute("deg F")]
    degF,
    
    [System.Xml.Serialization.XmlEnumAttribute("deg K")]
    degK,
    
    Joules,
    
    [System.Xml.Serialization.XmlEnumAttribute("Joules per Hr")]
    JoulesperHr,
    
    kJoules,
    
    [System.Xml.Serialization.XmlEnumAttribute("kJoules per Hr")]
    kJoulesperHr,
    
    MJoules,
    
    [System.Xml.Serialization.XmlEnumAttribute("MJoules per Hr")]
    MJoulesperHr,
    
    mJoules,
    
    [System.Xml.Serialization.XmlEnumAttribute("mJoules per Hr")]
    mJoulesperHr,
    
    microJoules,
    
    [System.Xml.Serialization.XmlEnumAttribute("microJoules per Hr")]
    microJoulesperHr,
    
    Therm,
    
    [System.Xml.Serialization.XmlEnumAttribute("Therm per Hr")]
    ThermperHr,
    
    [System.Xml.Serialization.XmlEnumAttribute("Static pascal")]
    Staticpascal,
    
    [System.Xml.Serialization.XmlEnumAttribute("Differential pascal")]
    Differentialpascal,
    
    [System.Xml.Serialization.XmlEnumAttribute("Static pound per square inch")]
    Staticpoundpersquareinch,
    
    [System.Xml.Serialization.XmlEnumAttribute("Differential pound per square inch")]
    Differentialpoundpersquareinch,
    
    [System.Xml.Serialization.XmlEnumAttribute("Gram square cm")]
    Gramsquarecm,
    
    [System.Xml.Serialization.XmlEnumAttribute("Meter HG column")]
    MeterHGcolumn,
    
    [System.Xml.Serialization.XmlEnumAttribute("Inches HG column")]
    InchesHGcolumn,
    
    [System.Xml.Serialization.XmlEnumAttribute("Inches H2O column")]
    InchesH2Ocolumn,
    
    Bar,
    
    [System.Xml.Serialization.XmlEnumAttribute("percent relative humidity")]
    percentrelativehumidity,
    
    [System.Xml.Serialization.XmlEnumAttribute("PPM odorant")]
    PPModorant,
    
    [System.Xml.Serialization.XmlEnumAttribute("cubic meter")]
    cubicmeter,
    
    [System.Xml.Serialization.XmlEnumAttribute("cubic meter per Hr")]
    cubicmeterperHr,
    
    [System.Xml.Serialization.XmlEnumAttribute("cubic feet")]
    cubicfeet,
    
    [System.Xml.Serialization.XmlEnumAttribute("cubic feet per Hr")]
    cubicfeetperHr,
    
    ccf,
    
    [System.Xml.Serialization.XmlEnumAttribute("ccf per Hr")]
    ccfperHr,
    
    [System.Xml.Serialization.XmlEnumAttribute("US gl")]
    USgl,
    
    [System.Xml.Serialization.XmlEnumAttribute("US gl per Hr")]
    USglperHr,
    
    [System.Xml.Serialization.XmlEnumAttribute("IMP gl")]
    IMPgl,
    
    [System.Xml.Serialization.XmlEnumAttribute("IMP gl per Hr")]
    IMPglperHr,
    
    [System.Xml.Serialization.XmlEnumAttribute("Acre ft")]
    Acreft,
    
    [System.Xml.Serialization.XmlEnumAttribute("PPM lead")]
    PPMlead,
    
    turbidity,
    
    [System.Xml.Serialization.XmlEnumAttribute("PPM chlorine")]
    PPMchlorine,
    
    [System.Xml.Serialization.XmlEnumAttribute("PH factor")]
    PHfactor,
    
    Corrosion,
    
    Ionization,
    
    [System.Xml.Serialization.XmlEnumAttribute("PPM SO2")]
    PPMSO2,
    
    liters,
    
    [System.Xml.Serialization.XmlEnumAttribute("pounds per square foot")]
    poundspersquarefoot,
    
    [System.Xml.Serialization.XmlEnumAttribute("inches of water")]
    inchesofwater,
    
    [System.Xml.Serialization.XmlEnumAttribute("ft of water")]
    ftofwater,
    
    atmospheres,
    
    Dollar,
    
    inches,
    
    ft,
    
    m,
    
    dm,
    
    km,
    
    cm,
    
    mm,
    
    [System.Xml.Serialization.XmlEnumAttribute("micro m")]
    microm,
    
    percent,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.multispeak.org/Version_3.0")]
public enum waterNameplateFluidType {
    
    [System.Xml.Serialization.XmlEnumAttribute("0")]
    Item0,
    
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,
    
    [System.Xml.Serialization.XmlEnumAttribute("2")]
    Item2,
    
    [System.Xml.Serialization.XmlEnumAttribute("3")]
    Item3,
    
    [System.Xml.Serialization.XmlEnumAttribute("4")]
    Item4,
    
    [System.Xml.Serialization.XmlEnumAttribute("5")]
    Item5,
    
    [System.Xml.Serialization.XmlEnumAttribute("6")]
    Item6,
    
    [System.Xml.Serialization.XmlEnumAttribute("")]
    Item,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.multispeak.org/Version_3.0")]
public enum waterNameplateInstallType {
    
    [System.Xml.Serialization.XmlEnumAttribute("0")]
    Item0,
    
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,
    
    [System.Xml.Serialization.XmlEnumAttribute("2")]
    Item2,
    
    [System.Xml.Serialization.XmlEnumAttribute("3")]
    Item3,
    
    [System.Xml.Serialization.XmlEnumAttribute("")]
    Item,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.multispeak.org/Version_3.0")]
public enum waterNameplateDriveType {
    
    [System.Xml.Serialization.XmlEnumAttribute("0")]
    Item0,
    
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,
    
    [System.Xml.Serialization.XmlEnumAttribute("2")]
    Item2,
    
    [System.Xml.Serialization.XmlEnumAttribute("3")]
    Item3,
    
    [System.Xml.Serialization.XmlEnumAttribute("4")]
    Item4,
    
    [System.Xml.Serialization.XmlEnumAttribute("5")]
    Item5,
    
    [System.Xml.Serialization.XmlEnumAttribute("6")]
    Item6,
    
    [System.Xml.Serialization.XmlEnumAttribute("7")]
    Item7,
    
    [System.Xml.Serialization.XmlEnumAttribute("8")]
    Item8,
    
    [System.Xml.Serialization.XmlEnumAttribute("9")]
    Item9,
    
    [System.Xml.Serialization.XmlEnumAttribute("10")]
    Item10,
    
    [System.Xml.Serialization.XmlEnumAttribute("11")]
    Item11,
    
    [System.Xml.Serialization.XmlEnumAttribute("12")]
    Item12,
    
    [System.Xml.Serialization.XmlEnumAttribute("13")]
    Item13,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.multispeak.org/Version_3.0")]
public enum waterNameplatePipeSize {
    
    [System.Xml.Serialization.XmlEnumAttribute("0")]
    Item0,
    
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,
    
    [System.Xml.Serialization.XmlEnumAttribute("2")]
    Item2,
    
    [System.Xml.Serialization.XmlEnumAttribute("3")]
    Item3,
    
    [System.Xml.Serialization.XmlEnumAttribute("4")]
    Item4,
    
    [System.Xml.Serialization.XmlEnumAttribute("5")]
    Item5,
    
    [System.Xml.Serialization.XmlEnumAttribute("6")]
    Item6,
    
    [System.Xml.Serialization.XmlEnumAttribute("7")]
    Item7,
    
    [System.Xml.Serialization.XmlEnumAttribute("8")]
    Item8,
    
    [System.Xml.Serialization.XmlEnumAttribute("9")]
    Item9,
    
    [System.Xml.Serialization.XmlEnumAttribute("10")]
    Item10,
    
    [System.Xml.Serialization.XmlEnumAttribute("11")]
    Item11,
    
    [System.Xml.Serialization.XmlEnumAttribute("12")]
    Item12,
    
    [System.Xml.Serialization.XmlEnumAttribute("13")]
    Item13,
    
    [System.Xml.Serialization.XmlEnumAttribute("14")]
    Item14,
    
    [System.Xml.Serialization.XmlEnumAttribute("15")]
    Item15,
    
    [System.Xml.Serialization.XmlEnumAttribute("16")]
    Item16,
    
    [System.Xml.Serialization.XmlEnumAttribute("17")]
    Item17,
    
    [System.Xml.Serialization.XmlEnumAttribute("18")]
    Item18,
    
    [System.Xml.Serialization.XmlEnumAttribute("19")]
    Item19,
    
    [System.Xml.Serialization.XmlEnumAttribute("20")]
    Item20,
    
    [System.Xml.Serialization.XmlEnumAttribute("21")]
    Item21,
    
    [System.Xml.Serialization.XmlEnumAttribute("22")]
    Item22,
    
    [System.Xml.Serialization.XmlEnumAttribute("23")]
    Item23,
    
    [System.Xml.Serialization.XmlEnumAttribute("24")]
    Item24,
    
    [System.Xml.Serialization.XmlEnumAttribute("25")]
    Item25,
    
    [System.Xml.Serialization.XmlEnumAttribute("")]
    Item,
}
