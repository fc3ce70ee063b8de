/*
 * Holds one motor record's settings as string properties that XmlSerializer reads and writes as
 * XML attributes of a single element, on top of whatever ACLoadElement carries. Every property
 * here is an auto-property with no initial value, validation or conversion, so loading an element
 * sets only the attributes it contains and leaves each other property null. Saving goes the other
 * way: each property becomes the attribute named in its XmlAttribute. The DefaultValue(null) marks
 * let the serializer skip any property that is still null. Values are kept as the text that was
 * read, so numbers and flags round-trip unchanged and any parsing is left to the code that reads
 * them.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    // ReSharper disable InconsistentNaming
    // ReSharper disable DoNotCallOverridableMethodsInConstructor
    public class MotorBase : ACLoadElement
    {
        /// <summary>
        /// Bus is a string like every property in this class. An element without a Bus attribute
        /// leaves it null, and since null equals the declared default, saving then writes no Bus
        /// attribute. An empty string is not null, so it would still be written, as Bus="".
        /// </summary>
        [XmlAttribute("Bus"),DefaultValue(null)]
        public string Bus { get; set; }
        /// <summary>
        /// HP_KW is the one property in this class declared without DefaultValue. Alias takes a
        /// free-form label, here "HP Unit", which may differ from both the property name and the
        /// XML name.
        /// </summary>
        [Alias("HP Unit"), XmlAttribute("HP_KW")]
        public string HP_KW { get; set; }
        /// <summary>
        /// EFF100 is one of three efficiency strings; EFF50 and EFF75 are declared much further
        /// down. Nothing groups the three, so code that needs all of them must read each by name
        /// and handle any that are null.
        /// </summary>
        [Alias("Efficiency (100%)"), XmlAttribute("EFF100"), DefaultValue(null)]
        public string EFF100 { get; set; }
        /// <summary>
        /// MotorType is text only, so any value in the file is accepted as written. MachineType
        /// near the end of the class is a separate attribute and is not tied to this one.
        /// </summary>
        [Alias("Motor Type"), DefaultValue(null), XmlAttribute("MotorType")]
        public string MotorType { get; set; }
        /// <summary>
        /// AcclTime1, AcclTime2 and AcclTime3 form a numbered trio, and only the first has an Alias
        /// label. TsFullLoad further down is its own attribute, and no code here copies values
        /// between them.
        /// </summary>
        [Alias("Ts Full Load - AcclTime1 "), XmlAttribute("AcclTime1"), DefaultValue(null)]
        public string AcclTime1 { get; set; }
        [XmlAttribute("AcclTime2"), DefaultValue(null)]
        public string AcclTime2 { get; set; }
        [XmlAttribute("AcclTime3"), DefaultValue(null)]
        public string AcclTime3 { get; set; }
        /// <summary>
        /// The Info_ properties, from Info_CableL to Info_Xsc, keep the Info_ prefix in their XML
        /// names. The InconsistentNaming suppression at the top of the class is what stops these
        /// underscore names from being flagged.
        /// </summary>
        [XmlAttribute("Info_CableL"), DefaultValue(null)]
        public string Info_CableL { get; set; }
        [XmlAttribute("Info_FLA"), DefaultValue(null)]
        public string Info_FLA { get; set; }
        [XmlAttribute("Info_H"), DefaultValue(null)]
        public string Info_H { get; set; }
        [XmlAttribute("Info_HP"), DefaultValue(null)]
        public string Info_HP { get; set; }
        [XmlAttribute("Info_KV"), DefaultValue(null)]
        public string Info_KV { get; set; }
        /// <summary>
        /// Info_Load1 to Info_Load10 are declared in text order: 1, then 10, then 2 to 9. The
        /// numbering exists only in the names, so code that builds a numbered list must map each
        /// name to its slot itself.
        /// </summary>
        [XmlAttribute("Info_Load1"), DefaultValue(null)]
        public string Info_Load1 { get; set; }
        [XmlAttribute("Info_Load10"), DefaultValue(null)]
        public string Info_Load10 { get; set; }
        [XmlAttribute("Info_Load2"), DefaultValue(null)]
        public string Info_Load2 { get; set; }
        [XmlAttribute("Info_Load3"), DefaultValue(null)]
        public string Info_Load3 { get; set; }
        [XmlAttribute("Info_Load4"), DefaultValue(null)]
        public string Info_Load4 { get; set; }
        [XmlAttribute("Info_Load5"), DefaultValue(null)]
        public string Info_Load5 { get; set; }
        [XmlAttribute("Info_Load6"), DefaultValue(null)]
        public string Info_Load6 { get; set; }
        [XmlAttribute("Info_Load7"), DefaultValue(null)]
        public string Info_Load7 { get; set; }
        [XmlAttribute("Info_Load8"), DefaultValue(null)]
        public string Info_Load8 { get; set; }
        [XmlAttribute("Info_Load9"), DefaultValue(null)]
        public string Info_Load9 { get; set; }
        [XmlAttribute("Info_LRC"), DefaultValue(null)]
        public string Info_LRC { get; set; }
        [XmlAttribute("Info_LRPF"), DefaultValue(null)]
        public string Info_LRPF { get; set; }
        [XmlAttribute("Info_PF"), DefaultValue(null)]
        public string Info_PF { get; set; }
        [XmlAttribute("Info_Poles"), DefaultValue(null)]
        public string Info_Poles { get; set; }
        [XmlAttribute("Info_Roh"), DefaultValue(null)]
        public string Info_Roh { get; set; }
        [XmlAttribute("Info_SF"), DefaultValue(null)]
        public string Info_SF { get; set; }
        [XmlAttribute("Info_Status"), DefaultValue(null)]
        public string Info_Status { get; set; }
        [XmlAttribute("Info_Tfl"), DefaultValue(null)]
        public string Info_Tfl { get; set; }
        [XmlAttribute("Info_Tnl"), DefaultValue(null)]
        public string Info_Tnl { get; set; }
        [XmlAttribute("Info_Xsc"), DefaultValue(null)]
        public string Info_Xsc { get; set; }
        /// <summary>
        /// LoadTorqueAdjust and MinTransientV are stored as the text found in the file, and an
        /// absent attribute leaves them null rather than zero.
        /// </summary>
        [XmlAttribute("LoadTorqueAdjust"), DefaultValue(null)]
        public string LoadTorqueAdjust { get; set; }
        [XmlAttribute("MinTransientV"), DefaultValue(null)]
        public string MinTransientV { get; set; }
        /// <summary>
        /// ShowCurve1 to ShowCurve3 are strings rather than bool, so values such as "0", "1" or
        /// "True" are all kept exactly as written and none of them is checked here.
        /// </summary>
        [XmlAttribute("ShowCurve1"), DefaultValue(null)]
        public string ShowCurve1 { get; set; }
        [XmlAttribute("ShowCurve2"), DefaultValue(null)]
        public string ShowCurve2 { get; set; }
        [XmlAttribute("ShowCurve3"), DefaultValue(null)]
        public string ShowCurve3 { get; set; }
        /// <summary>
        /// TypicalDataFlag and CalcFlag are flag-like but still text. A caller that compares them
        /// must decide whether null, empty and any other value count as set.
        /// </summary>
        [XmlAttribute("TypicalDataFlag"), DefaultValue(null)]
        public string TypicalDataFlag { get; set; }
        [XmlAttribute("CalcFlag"), DefaultValue(null)]
        public string CalcFlag { get; set; }
        /// <summary>
        /// Vst2 and Vst3 are plain text attributes under names identical to the property names.
        /// </summary>
        [XmlAttribute("Vst2"), DefaultValue(null)]
        public string Vst2 { get; set; }
        [XmlAttribute("Vst3"), DefaultValue(null)]
        public string Vst3 { get; set; }
        /// <summary>
        /// ColdThermalCurveLabel and HotThermalCurveLabel, which comes further down, are single
        /// label strings. Nothing here binds either label to any of the numbered Current and Time
        /// properties.
        /// </summary>
        [XmlAttribute("ColdThermalCurveLabel"), DefaultValue(null)]
        public string ColdThermalCurveLabel { get; set; }
        /// <summary>
        /// The C-suffixed Current properties run from Current1C to Current20C, twenty in all. They
        /// are declared in text order and mixed with Current20, which has no suffix and by its name
        /// belongs to the unsuffixed series further down.
        /// </summary>
        [XmlAttribute("Current10C"), DefaultValue(null)]
        public string Current10C { get; set; }
        [XmlAttribute("Current11C"), DefaultValue(null)]
        public string Current11C { get; set; }
        [XmlAttribute("Current12C"), DefaultValue(null)]
        public string Current12C { get; set; }
        [XmlAttribute("Current13C"), DefaultValue(null)]
        public string Current13C { get; set; }
        [XmlAttribute("Current14C"), DefaultValue(null)]
        public string Current14C { get; set; }
        [XmlAttribute("Current15C"), DefaultValue(null)]
        public string Current15C { get; set; }
        [XmlAttribute("Current16C"), DefaultValue(null)]
        public string Current16C { get; set; }
        [XmlAttribute("Current17C"), DefaultValue(null)]
        public string Current17C { get; set; }
        [XmlAttribute("Current18C"), DefaultValue(null)]
        public string Current18C { get; set; }
        [XmlAttribute("Current19C"), DefaultValue(null)]
        public string Current19C { get; set; }
        [XmlAttribute("Current1C"), DefaultValue(null)]
        public string Current1C { get; set; }
        /// <summary>
        /// Current20 sits among the C-suffixed names only because of text ordering. Together with
        /// Current1 to Current19 further down, it makes up the unsuffixed series of twenty.
        /// </summary>
        [XmlAttribute("Current20"), DefaultValue(null)]
        public string Current20 { get; set; }
        [XmlAttribute("Current20C"), DefaultValue(null)]
        public string Current20C { get; set; }
        [XmlAttribute("Current2C"), DefaultValue(null)]
        public string Current2C { get; set; }
        [XmlAttribute("Current3C"), DefaultValue(null)]
        public string Current3C { get; set; }
        [XmlAttribute("Current4C"), DefaultValue(null)]
        public string Current4C { get; set; }
        [XmlAttribute("Current5C"), DefaultValue(null)]
        public string Current5C { get; set; }
        [XmlAttribute("Current6C"), DefaultValue(null)]
        public string Current6C { get; set; }
        [XmlAttribute("Current7C"), DefaultValue(null)]
        public string Current7C { get; set; }
        [XmlAttribute("Current8C"), DefaultValue(null)]
        public string Current8C { get; set; }
        [XmlAttribute("Current9C"), DefaultValue(null)]
        public string Current9C { get; set; }
        /// <summary>
        /// CurrentUnit is one value for the whole record. Changing it converts none of the Current
        /// strings, which keep their text as it is.
        /// </summary>
        [XmlAttribute("CurrentUnit"), DefaultValue(null)]
        public string CurrentUnit { get; set; }
        [XmlAttribute("HotThermalCurveLabel"), DefaultValue(null)]
        public string HotThermalCurveLabel { get; set; }
        /// <summary>
        /// StatorCurve is stored as text under an attribute of the same name.
        /// </summary>
        [XmlAttribute("StatorCurve"), DefaultValue(null)]
        public string StatorCurve { get; set; }
        /// <summary>
        /// Each TimeNC matches CurrentNC only by its number, and the two are separate properties.
        /// For example, an element with Current3C="600" but no Time3C loads Current3C as "600" and
        /// leaves Time3C null, so a reader that builds points must check both halves of each pair.
        /// </summary>
        [XmlAttribute("Time10C"), DefaultValue(null)]
        public string Time10C { get; set; }
        [XmlAttribute("Time11C"), DefaultValue(null)]
        public string Time11C { get; set; }
        [XmlAttribute("Time12C"), DefaultValue(null)]
        public string Time12C { get; set; }
        [XmlAttribute("Time13C"), DefaultValue(null)]
        public string Time13C { get; set; }
        [XmlAttribute("Time14C"), DefaultValue(null)]
        public string Time14C { get; set; }
        [XmlAttribute("Time15C"), DefaultValue(null)]
        public string Time15C { get; set; }
        [XmlAttribute("Time16C"), DefaultValue(null)]
        public string Time16C { get; set; }
        [XmlAttribute("Time17C"), DefaultValue(null)]
        public string Time17C { get; set; }
        [XmlAttribute("Time18C"), DefaultValue(null)]
        public string Time18C { get; set; }
        [XmlAttribute("Time19C"), DefaultValue(null)]
        public string Time19C { get; set; }
        [XmlAttribute("Time1C"), DefaultValue(null)]
        public string Time1C { get; set; }
        /// <summary>
        /// Time20 completes the unsuffixed time series that Time1 to Time19 begin further down. It
        /// sits here only because of text ordering.
        /// </summary>
        [XmlAttribute("Time20"), DefaultValue(null)]
        public string Time20 { get; set; }
        [XmlAttribute("Time20C"), DefaultValue(null)]
        public string Time20C { get; set; }
        [XmlAttribute("Time2C"), DefaultValue(null)]
        public string Time2C { get; set; }
        [XmlAttribute("Time3C"), DefaultValue(null)]
        public string Time3C { get; set; }
        [XmlAttribute("Time4C"), DefaultValue(null)]
        public string Time4C { get; set; }
        [XmlAttribute("Time5C"), DefaultValue(null)]
        public string Time5C { get; set; }
        [XmlAttribute("Time6C"), DefaultValue(null)]
        public string Time6C { get; set; }
        [XmlAttribute("Time7C"), DefaultValue(null)]
        public string Time7C { get; set; }
        [XmlAttribute("Time8C"), DefaultValue(null)]
        public string Time8C { get; set; }
        [XmlAttribute("Time9C"), DefaultValue(null)]
        public string Time9C { get; set; }
        /// <summary>
        /// CouplerRpm has its XmlAttribute and Alias in two bracket groups, which C# treats the
        /// same as one group. CouplerWR2, LoadRpm and LoadWR2 are independent strings, and no value
        /// is derived from another.
        /// </summary>
        [XmlAttribute("CouplerRpm"), DefaultValue(null)][Alias("Coupler RPM")]
        public string CouplerRpm { get; set; }
        [XmlAttribute("CouplerWR2"), DefaultValue(null)]
        public string CouplerWR2 { get; set; }
        /// <summary>
        /// D1, D2, K1 and K2 use XML names that are identical to their property names. Renaming one
        /// of these properties keeps existing files readable only if the XmlAttribute name is left
        /// as it is.
        /// </summary>
        [XmlAttribute("D1"), DefaultValue(null)]
        public string D1 { get; set; }
        [XmlAttribute("D2"), DefaultValue(null)]
        public string D2 { get; set; }
        /// <summary>
        /// Inertia carries the label "Inertia (H)"; the stored text itself has no unit attached.
        /// </summary>
        [XmlAttribute("Inertia"), DefaultValue(null)][Alias("Inertia (H)")]
        public string Inertia { get; set; }
        [XmlAttribute("K1"), DefaultValue(null)]
        public string K1 { get; set; }
        [XmlAttribute("K2"), DefaultValue(null)]
        public string K2 { get; set; }
        [XmlAttribute("LoadRpm"), DefaultValue(null)]
        public string LoadRpm { get; set; }
        [XmlAttribute("LoadWR2"), DefaultValue(null)]
        public string LoadWR2 { get; set; }
        /// <summary>
        /// TorsionEffect is kept as text, so any flag or number it holds must be parsed by the code
        /// that reads it.
        /// </summary>
        [XmlAttribute("TorsionEffect"), DefaultValue(null)]
        public string TorsionEffect { get; set; }
        /// <summary>
        /// Current1 to Current19 here, plus Current20 above, make the unsuffixed current series.
        /// Time1 to Time19 further down, plus Time20 above, match it one for one by number.
        /// </summary>
        [XmlAttribute("Current1"), DefaultValue(null)]
        public string Current1 { get; set; }
        [XmlAttribute("Current10"), DefaultValue(null)]
        public string Current10 { get; set; }
        [XmlAttribute("Current11"), DefaultValue(null)]
        public string Current11 { get; set; }
        [XmlAttribute("Current12"), DefaultValue(null)]
        public string Current12 { get; set; }
        [XmlAttribute("Current13"), DefaultValue(null)]
        public string Current13 { get; set; }
        [XmlAttribute("Current14"), DefaultValue(null)]
        public string Current14 { get; set; }
        [XmlAttribute("Current15"), DefaultValue(null)]
        public string Current15 { get; set; }
        [XmlAttribute("Current16"), DefaultValue(null)]
        public string Current16 { get; set; }
        [XmlAttribute("Current17"), DefaultValue(null)]
        public string Current17 { get; set; }
        [XmlAttribute("Current18"), DefaultValue(null)]
        public string Current18 { get; set; }
        [XmlAttribute("Current19"), DefaultValue(null)]
        public string Current19 { get; set; }
        [XmlAttribute("Current2"), DefaultValue(null)]
        public string Current2 { get; set; }
        [XmlAttribute("Current3"), DefaultValue(null)]
        public string Current3 { get; set; }
        [XmlAttribute("Current4"), DefaultValue(null)]
        public string Current4 { get; set; }
        [XmlAttribute("Current5"), DefaultValue(null)]
        public string Current5 { get; set; }
        [XmlAttribute("Current6"), DefaultValue(null)]
        public string Current6 { get; set; }
        [XmlAttribute("Current7"), DefaultValue(null)]
        public string Current7 { get; set; }
        [XmlAttribute("Current8"), DefaultValue(null)]
        public string Current8 { get; set; }
        [XmlAttribute("Current9"), DefaultValue(null)]
        public string Current9 { get; set; }
        /// <summary>
        /// Time1 to Time19 follow the same rules as the C-suffixed times: a missing attribute
        /// leaves its value null even when the matching Current value is set.
        /// </summary>
        [XmlAttribute("Time1"), DefaultValue(null)]
        public string Time1 { get; set; }
        [XmlAttribute("Time10"), DefaultValue(null)]
        public string Time10 { get; set; }
        [XmlAttribute("Time11"), DefaultValue(null)]
        public string Time11 { get; set; }
        [XmlAttribute("Time12"), DefaultValue(null)]
        public string Time12 { get; set; }
        [XmlAttribute("Time13"), DefaultValue(null)]
        public string Time13 { get; set; }
        [XmlAttribute("Time14"), DefaultValue(null)]
        public string Time14 { get; set; }
        [XmlAttribute("Time15"), DefaultValue(null)]
        public string Time15 { get; set; }
        [XmlAttribute("Time16"), DefaultValue(null)]
        public string Time16 { get; set; }
        [XmlAttribute("Time17"), DefaultValue(null)]
        public string Time17 { get; set; }
        [XmlAttribute("Time18"), DefaultValue(null)]
        public string Time18 { get; set; }
        [XmlAttribute("Time19"), DefaultValue(null)]
        public string Time19 { get; set; }
        [XmlAttribute("Time2"), DefaultValue(null)]
        public string Time2 { get; set; }
        [XmlAttribute("Time3"), DefaultValue(null)]
        public string Time3 { get; set; }
        [XmlAttribute("Time4"), DefaultValue(null)]
        public string Time4 { get; set; }
        [XmlAttribute("Time5"), DefaultValue(null)]
        public string Time5 { get; set; }
        [XmlAttribute("Time6"), DefaultValue(null)]
        public string Time6 { get; set; }
        [XmlAttribute("Time7"), DefaultValue(null)]
        public string Time7 { get; set; }
        [XmlAttribute("Time8"), DefaultValue(null)]
        public string Time8 { get; set; }
        [XmlAttribute("Time9"), DefaultValue(null)]
        public string Time9 { get; set; }
        /// <summary>
        /// A0 to A3 are four separate strings with the labels "Load Model A0" to "Load Model A3".
        /// Any arithmetic on them needs parsing first, and a null or non-numeric value has to be
        /// handled by whoever parses it.
        /// </summary>
        [XmlAttribute("A0"), DefaultValue(null)][Alias("Load Model A0")]
        public string A0 { get; set; }
        [XmlAttribute("A1"), DefaultValue(null)][Alias("Load Model A1")]
        public string A1 { get; set; }
        [XmlAttribute("A2"), DefaultValue(null)][Alias("Load Model A2")]
        public string A2 { get; set; }
        [XmlAttribute("A3"), DefaultValue(null)][Alias("Load Model A3")]
        public string A3 { get; set; }
        /// <summary>
        /// AsyMultiplier is stored as text; its label "Asym. Factor" is the only description this
        /// class gives it.
        /// </summary>
        [XmlAttribute("AsyMultiplier"), DefaultValue(null)][Alias("Asym. Factor")]
        public string AsyMultiplier { get; set; }
        /// <summary>
        /// Ten numbered slots run in parallel across BeginingTime, EndingTime, Catgory, FinalLoad
        /// and StartingLoad, each from 1 to 10. The XML names must keep this exact spelling,
        /// because an attribute whose name matches no property is ignored on load and its value is
        /// lost.
        /// </summary>
        [XmlAttribute("BeginingTime1"), DefaultValue(null)][Alias("Begining Time 1")]
        public string BeginingTime1 { get; set; }
        [XmlAttribute("BeginingTime10"), DefaultValue(null)][Alias("Begining Time 10")]
        public string BeginingTime10 { get; set; }
        [XmlAttribute("BeginingTime2"), DefaultValue(null)][Alias("Begining Time 2")]
        public string BeginingTime2 { get; set; }
        [XmlAttribute("BeginingTime3"), DefaultValue(null)][Alias("Begining Time 3")]
        public string BeginingTime3 { get; set; }
        [XmlAttribute("BeginingTime4"), DefaultValue(null)][Alias("Begining Time 4")]
        public string BeginingTime4 { get; set; }
        [XmlAttribute("BeginingTime5"), DefaultValue(null)][Alias("Begining Time 5")]
        public string BeginingTime5 { get; set; }
        [XmlAttribute("BeginingTime6"), DefaultValue(null)][Alias("Begining Time 6")]
        public string BeginingTime6 { get; set; }
        [XmlAttribute("BeginingTime7"), DefaultValue(null)][Alias("Begining Time 7")]
        public string BeginingTime7 { get; set; }
        [XmlAttribute("BeginingTime8"), DefaultValue(null)][Alias("Begining Time 8")]
        public string BeginingTime8 { get; set; }
        [XmlAttribute("BeginingTime9"), DefaultValue(null)][Alias("Begining Time 9")]
        public string BeginingTime9 { get; set; }
        /// <summary>
        /// Catgory1 to Catgory10 each hold one text value per slot; nothing limits the values to a
        /// fixed set of categories.
        /// </summary>
        [XmlAttribute("Catgory1"), DefaultValue(null)][Alias("Starting Category 1")]
        public string Catgory1 { get; set; }
        [XmlAttribute("Catgory10"), DefaultValue(null)][Alias("Starting Category 10")]
        public string Catgory10 { get; set; }
        [XmlAttribute("Catgory2"), DefaultValue(null)][Alias("Starting Category 2")]
        public string Catgory2 { get; set; }
        [XmlAttribute("Catgory3"), DefaultValue(null)][Alias("Starting Category 3")]
        public string Catgory3 { get; set; }
        [XmlAttribute("Catgory4"), DefaultValue(null)][Alias("Starting Category 4")]
        public string Catgory4 { get; set; }
        [XmlAttribute("Catgory5"), DefaultValue(null)][Alias("Starting Category 5")]
        public string Catgory5 { get; set; }
        [XmlAttribute("Catgory6"), DefaultValue(null)][Alias("Starting Category 6")]
        public string Catgory6 { get; set; }
        [XmlAttribute("Catgory7"), DefaultValue(null)][Alias("Starting Category 7")]
        public string Catgory7 { get; set; }
        [XmlAttribute("Catgory8"), DefaultValue(null)][Alias("Starting Category 8")]
        public string Catgory8 { get; set; }
        [XmlAttribute("Catgory9"), DefaultValue(null)][Alias("Starting Category 9")]
        public string Catgory9 { get; set; }
        [XmlAttribute("EFF50"), DefaultValue(null)][Alias("Efficiency (50%)")]
        public string EFF50 { get; set; }
        [XmlAttribute("EFF75"), DefaultValue(null)][Alias("Efficiency (75%)")]
        public string EFF75 { get; set; }
        /// <summary>
        /// EndingTime N and BeginingTime N share only a slot number. Nothing checks their order, so
        /// BeginingTime1="5" with EndingTime1="2" loads exactly as given.
        /// </summary>
        [XmlAttribute("EndingTime1"), DefaultValue(null)][Alias("Ending Time 1")]
        public string EndingTime1 { get; set; }
        [XmlAttribute("EndingTime10"), DefaultValue(null)][Alias("Ending Time 10")]
        public string EndingTime10 { get; set; }
        [XmlAttribute("EndingTime2"), DefaultValue(null)][Alias("Ending Time 2")]
        public string EndingTime2 { get; set; }
        [XmlAttribute("EndingTime3"), DefaultValue(null)][Alias("Ending Time 3")]
        public string EndingTime3 { get; set; }
        [XmlAttribute("EndingTime4"), DefaultValue(null)][Alias("Ending Time 4")]
        public string EndingTime4 { get; set; }
        [XmlAttribute("EndingTime5"), DefaultValue(null)][Alias("Ending Time 5")]
        public string EndingTime5 { get; set; }
        [XmlAttribute("EndingTime6"), DefaultValue(null)][Alias("Ending Time 6")]
        public string EndingTime6 { get; set; }
        [XmlAttribute("EndingTime7"), DefaultValue(null)][Alias("Ending Time 7")]
        public string EndingTime7 { get; set; }
        [XmlAttribute("EndingTime8"), DefaultValue(null)][Alias("Ending Time 8")]
        public string EndingTime8 { get; set; }
        [XmlAttribute("EndingTime9"), DefaultValue(null)][Alias("Ending Time 9")]
        public string EndingTime9 { get; set; }
        /// <summary>
        /// The percent sign appears only in the label. The stored text is not scaled, so "80" stays
        /// "80" and is not turned into 0.8.
        /// </summary>
        [XmlAttribute("FinalLoad1"), DefaultValue(null)][Alias("% Final Loading 1")]
        public string FinalLoad1 { get; set; }
        [XmlAttribute("FinalLoad10"), DefaultValue(null)][Alias("% Final Loading 10")]
        public string FinalLoad10 { get; set; }
        [XmlAttribute("FinalLoad2"), DefaultValue(null)][Alias("% Final Loading 2")]
        public string FinalLoad2 { get; set; }
        [XmlAttribute("FinalLoad3"), DefaultValue(null)][Alias("% Final Loading 3")]
        public string FinalLoad3 { get; set; }
        [XmlAttribute("FinalLoad4"), DefaultValue(null)][Alias("% Final Loading 4")]
        public string FinalLoad4 { get; set; }
        [XmlAttribute("FinalLoad5"), DefaultValue(null)][Alias("% Final Loading 5")]
        public string FinalLoad5 { get; set; }
        [XmlAttribute("FinalLoad6"), DefaultValue(null)][Alias("% Final Loading 6")]
        public string FinalLoad6 { get; set; }
        [XmlAttribute("FinalLoad7"), DefaultValue(null)][Alias("% Final Loading 7")]
        public string FinalLoad7 { get; set; }
        [XmlAttribute("FinalLoad8"), DefaultValue(null)][Alias("% Final Loading 8")]
        public string FinalLoad8 { get; set; }
        [XmlAttribute("FinalLoad9"), DefaultValue(null)][Alias("% Final Loading 9")]
        public string FinalLoad9 { get; set; }
        /// <summary>
        /// LdMdlPowerBase is stored as text, with no unit or conversion applied.
        /// </summary>
        [XmlAttribute("LdMdlPowerBase"), DefaultValue(null)]
        public string LdMdlPowerBase { get; set; }
        /// <summary>
        /// LoadLibModelID and NPLibName are stored as text, so an ID keeps any leading zeros or
        /// spacing it had in the file.
        /// </summary>
        [XmlAttribute("LoadLibModelID"), DefaultValue(null)]
        public string LoadLibModelID { get; set; }
        [XmlAttribute("LoadTorqueType"), DefaultValue(null)]
        public string LoadTorqueType { get; set; }
        /// <summary>
        /// LockCold, LockHot, StallColdStart and StallHotStart come in cold and hot pairs that are
        /// stored independently. Setting one member of a pair does not fill in the other.
        /// </summary>
        [XmlAttribute("LockCold"), DefaultValue(null)]
        public string LockCold { get; set; }
        [XmlAttribute("LockHot"), DefaultValue(null)]
        public string LockHot { get; set; }
        /// <summary>
        /// MsCurveType, MsDeviceFlag and MsSmoothFlag are separate text values, and none of them
        /// changes another.
        /// </summary>
        [XmlAttribute("MsCurveType"), DefaultValue(null)]
        public string MsCurveType { get; set; }
        [XmlAttribute("MsDeviceFlag"), DefaultValue(null)]
        public string MsDeviceFlag { get; set; }
        [XmlAttribute("MsSmoothFlag"), DefaultValue(null)]
        public string MsSmoothFlag { get; set; }
        [XmlAttribute("NPLibName"), DefaultValue(null)]
        public string NPLibName { get; set; }
        /// <summary>
        /// PF100, PF75 and PF50 follow the same pattern as the EFF efficiency strings: three
        /// independent values at 100, 75 and 50 percent load, as their labels say.
        /// </summary>
        [XmlAttribute("PF100"), DefaultValue(null)][Alias("PF (100%)")]
        public string PF100 { get; set; }
        [XmlAttribute("PF50"), DefaultValue(null)][Alias("PF (50%)")]
        public string PF50 { get; set; }
        [XmlAttribute("PF75"), DefaultValue(null)][Alias("PF (75%)")]
        public string PF75 { get; set; }
        /// <summary>
        /// SF holds the value and UseSF further down is a separate attribute. This class does not
        /// make SF depend on UseSF.
        /// </summary>
        [XmlAttribute("SF"), DefaultValue(null)][Alias("Service Factor")]
        public string SF { get; set; }
        /// <summary>
        /// The St_ properties keep their underscore in the XML names and are stored as text,
        /// whatever switching type or tap they describe.
        /// </summary>
        [XmlAttribute("St_Kvar"), DefaultValue(null)][Alias("Starting kVAR")]
        public string St_Kvar { get; set; }
        [XmlAttribute("St_SwitchingTime"), DefaultValue(null)][Alias("Starting Switching Time")]
        public string St_SwitchingTime { get; set; }
        [XmlAttribute("St_SwitchingType"), DefaultValue(null)][Alias("Switching Type")]
        public string St_SwitchingType { get; set; }
        [XmlAttribute("St_Tap"), DefaultValue(null)][Alias("Starting Tap")]
        public string St_Tap { get; set; }
        [XmlAttribute("StallColdStart"), DefaultValue(null)]
        public string StallColdStart { get; set; }
        [XmlAttribute("StallHotStart"), DefaultValue(null)]
        public string StallHotStart { get; set; }
        /// <summary>
        /// StartDevAmpLimit is kept as text, with no range check and no unit applied.
        /// </summary>
        [XmlAttribute("StartDevAmpLimit"), DefaultValue(null)]
        public string StartDevAmpLimit { get; set; }
        /// <summary>
        /// StartingLoad N matches FinalLoad N and the other slot properties only by its number. Its
        /// label shows a percent value, stored as written.
        /// </summary>
        [XmlAttribute("StartingLoad1"), DefaultValue(null)][Alias("% Starting Loading 1")]
        public string StartingLoad1 { get; set; }
        [XmlAttribute("StartingLoad10"), DefaultValue(null)][Alias("% Starting Loading 10")]
        public string StartingLoad10 { get; set; }
        [XmlAttribute("StartingLoad2"), DefaultValue(null)][Alias("% Starting Loading 2")]
        public string StartingLoad2 { get; set; }
        [XmlAttribute("StartingLoad3"), DefaultValue(null)][Alias("% Starting Loading 3")]
        public string StartingLoad3 { get; set; }
        [XmlAttribute("StartingLoad4"), DefaultValue(null)][Alias("% Starting Loading 4")]
        public string StartingLoad4 { get; set; }
        [XmlAttribute("StartingLoad5"), DefaultValue(null)][Alias("% Starting Loading 5")]
        public string StartingLoad5 { get; set; }
        [XmlAttribute("StartingLoad6"), DefaultValue(null)][Alias("% Starting Loading 6")]
        public string StartingLoad6 { get; set; }
        [XmlAttribute("StartingLoad7"), DefaultValue(null)][Alias("% Starting Loading 7")]
        public string StartingLoad7 { get; set; }
        [XmlAttribute("StartingLoad8"), DefaultValue(null)][Alias("% Starting Loading 8")]
        public string StartingLoad8 { get; set; }
        [XmlAttribute("StartingLoad9"), DefaultValue(null)][Alias("% Starting Loading 9")]
        public string StartingLoad9 { get; set; }
        /// <summary>
        /// StartType is free text, so any starting type a file contains is accepted as it stands.
        /// </summary>
        [XmlAttribute("StartType"), DefaultValue(null)][Alias("Starting Type")]
        public string StartType { get; set; }
        /// <summary>
        /// TsFullLoad has no Alias while TsNoLoad does. Both are still read and written under their
        /// own attribute names.
        /// </summary>
        [XmlAttribute("TsFullLoad"), DefaultValue(null)]
        public string TsFullLoad { get; set; }
        [XmlAttribute("TsNoLoad"), DefaultValue(null)][Alias("Ts No Load")]
        public string TsNoLoad { get; set; }
        [XmlAttribute("UseSF"), DefaultValue(null)]
        public string UseSF { get; set; }
        /// <summary>
        /// MVAButton holds text labelled "MVA Unit". How that text is read is left to the code that
        /// uses it.
        /// </summary>
        [XmlAttribute("MVAButton"), DefaultValue(null)][Alias("MVA Unit")]
        public string MVAButton { get; set; }
        [XmlAttribute("StarterControl"), DefaultValue(null)]
        public string StarterControl { get; set; }
        /// <summary>
        /// Damping and MachineType are text labelled for the dynamic model and the application
        /// type, with no check on what they contain.
        /// </summary>
        [XmlAttribute("Damping"), DefaultValue(null)][Alias("Dynamic Model: Damping")]
        public string Damping { get; set; }
        [XmlAttribute("MachineType"), DefaultValue(null)][Alias("Motor Application Type")]
        public string MachineType { get; set; }
        /// <summary>
        /// S100, S120, Xd and Xq use XML names identical to their property names and are stored as
        /// written.
        /// </summary>
        [XmlAttribute("S100"), DefaultValue(null)]
        public string S100 { get; set; }
        [XmlAttribute("S120"), DefaultValue(null)]
        public string S120 { get; set; }
        [XmlAttribute("Xd"), DefaultValue(null)]
        public string Xd { get; set; }
        [XmlAttribute("Xq"), DefaultValue(null)]
        public string Xq { get; set; }
        /// <summary>
        /// DischargeR is stored as text; its label is the only description this class gives it.
        /// </summary>
        [XmlAttribute("DischargeR"), DefaultValue(null)][Alias("Distance Resistance")]
        public string DischargeR { get; set; }
        /// <summary>
        /// DynModelType and the values from PFRated to XqP are text like the rest. The apostrophes
        /// in labels such as "Xd''" are ordinary characters inside the C# strings.
        /// </summary>
        [XmlAttribute("DynModelType"), DefaultValue(null)][Alias("Dynamic Model Type")]
        public string DynModelType { get; set; }
        [XmlAttribute("PFRated"), DefaultValue(null)][Alias("% PF Rated")]
        public string PFRated { get; set; }
        [XmlAttribute("Td0P"), DefaultValue(null)][Alias("Tdo'")]
        public string Td0P { get; set; }
        [XmlAttribute("Td0PP"), DefaultValue(null)][Alias("Tdo''")]
        public string Td0PP { get; set; }
        [XmlAttribute("Tq0P"), DefaultValue(null)][Alias("Tqo''")]
        public string Tq0P { get; set; }
        [XmlAttribute("Tq0PP"), DefaultValue(null)]
        public string Tq0PP { get; set; }
        /// <summary>
        /// X_R0 and X_R2 use Alias labels that are identical to their own names.
        /// </summary>
        [XmlAttribute("X_R0"), DefaultValue(null)][Alias("X_R0")]
        public string X_R0 { get; set; }
        [XmlAttribute("X_R2"), DefaultValue(null)][Alias("X_R2")]
        public string X_R2 { get; set; }
        [XmlAttribute("XdPP"), DefaultValue(null)][Alias("Xd''")]
        public string XdPP { get; set; }
        /// <summary>
        /// XqP ends the property list. A new setting added after it needs its own XmlAttribute, and
        /// also DefaultValue(null) if a null value should be left out of the saved element.
        /// </summary>
        [XmlAttribute("XqP"), DefaultValue(null)][Alias("Xq'")]
        public string XqP { get; set; }
    }
    // ReSharper restore InconsistentNaming
    // ReSharper restore DoNotCallOverridableMethodsInConstructor
}
