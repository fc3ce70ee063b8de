using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DraleLix;
using Syncfusion.Windows.Forms.Grid;

namespace IxnoVex
{
    /// <summary>
    /// Shared tables and helpers of the .dez converter: EZP.d record headings and field keys (Helper.Keys.cs), the
    /// lookup and library tables read from the mapping workbooks, and the enum-to-text dictionaries.
    /// </summary>
    public static partial class Helper
    {
        #region separators and constants
        public const char Pipe = '|';
        public const char EqualToStr = '=';
        public const char SPLIT = '|';
        /// <summary>System frequency (Hz) the reactance conversions use.</summary>
        public const int SYSFREQ = 60;
        /// <summary>Project header entry holding the base MVA.</summary>
        public const string FBASEMVA = "FBASEMVA";
        /// <summary>Status of a double-throw switch in position A or B.</summary>
        public const string POSITIONA = "Position A";
        public const string POSITIONB = "Position B";
        #endregion

        #region EZP.d record headings
        /// <summary>
        /// Heading line of each EZP.d section: "&lt;PlotDef&gt;" opens the project header, "&lt;RECORDn&gt;" a component
        /// record of table n, "&lt;RELAYFUNC&gt;" a relay-function record, "&lt;ENDRECORD&gt;" ends a record's body and
        /// "&lt;/PlotDef&gt;" closes the plot definition.
        /// </summary>
        public static readonly Hashtable EZRecordParshHash = CreateRecordHeadings();

        private static Hashtable CreateRecordHeadings()
        {
            var ht = new Hashtable();
            ht.Add("<PlotDef>", EZPRecord.HEADER);
            ht.Add("</PlotDef>", EZPRecord.PLOTDEF);
            ht.Add("<ENDRECORD>", EZPRecord.ENDRECORD);
            ht.Add("<RELAYFUNC>", EZPRecord.RECORDRELAYFUNC);
            for (int i = (int)EZPRecord.RECORD0; i <= (int)EZPRecord.RECORD33; i++)
                ht.Add("<RECORD" + i + ">", (EZPRecord)i);
            return ht;
        }

        public static readonly Dictionary<EZPVersion, string> EZPVersionDict = new Dictionary<EZPVersion, string>
        {
            { EZPVersion.NONE, "BrareTec Project" }, { EZPVersion.VER8, "BrareTec 8 Project" }, { EZPVersion.VER9, "BrareTec 9 Project" }
        };
        #endregion

        #region device tables by record
        /// <summary>Target XML tag of the component each record table becomes.</summary>
        public static readonly Hashtable EZToEtapDevHash = new Hashtable
        {
            { EZPRecord.RECORD3, "UTIL" }, { EZPRecord.RECORD2, "BUS" }, { EZPRecord.RECORD4, "SYNGEN" }, { EZPRecord.RECORD5, "INDMOTOR" },
            { EZPRecord.RECORD6, "XFORM2W" }, { EZPRecord.RECORD7, "XFORM3W" }, { EZPRecord.RECORD8, "REACTOR" }, { EZPRecord.RECORD9, "LUMPEDLOAD" },
            { EZPRecord.RECORD10, "CAPACITOR" }, { EZPRecord.RECORD11, "CAPACITOR" }, { EZPRecord.RECORD12, "HVCB" }, { EZPRecord.RECORD13, "LVCB" },
            { EZPRecord.RECORD14, "SINGLESWITCH" }, { EZPRecord.RECORD15, "FUSE" }, { EZPRecord.RECORD16, "CABLE" }, { EZPRecord.RECORD17, "XLINE" },
            { EZPRecord.RECORD18, "BUSDUCT" }, { EZPRecord.RECORD21, "PANEL" }, { EZPRecord.RECORD22, "PANEL" }, { EZPRecord.RECORD23, "XFORM2W" },
            { EZPRecord.RECORD24, "HARMFILTER" }, { EZPRecord.RECORD27, "UNIVERSALRELAY" }, { EZPRecord.RECORD28, "CXFORM" },
            { EZPRecord.RECORD32, "DOUBLESWITCH" }, { EZPRecord.RECORD33, "UPS" }
        };
        /// <summary>The same table under the name the connection code reads.</summary>
        public static Hashtable EZToNorritixDevHash { get { return EZToEtapDevHash; } }

        /// <summary>Records whose component has one, two or three pins.</summary>
        public static readonly Hashtable SinglePin = new Hashtable
        {
            { EZPRecord.RECORD3, 1 }, { EZPRecord.RECORD4, 1 }, { EZPRecord.RECORD5, 1 }, { EZPRecord.RECORD9, 1 }, { EZPRecord.RECORD10, 1 },
            { EZPRecord.RECORD11, 1 }, { EZPRecord.RECORD24, 1 }
        };
        public static readonly Hashtable TwoPin = new Hashtable
        {
            { EZPRecord.RECORD6, 2 }, { EZPRecord.RECORD8, 2 }, { EZPRecord.RECORD12, 2 }, { EZPRecord.RECORD13, 2 }, { EZPRecord.RECORD14, 2 },
            { EZPRecord.RECORD15, 2 }, { EZPRecord.RECORD16, 2 }, { EZPRecord.RECORD17, 2 }, { EZPRecord.RECORD18, 2 }, { EZPRecord.RECORD23, 2 },
            { EZPRecord.RECORD33, 2 }
        };
        public static readonly Hashtable ThreePin = new Hashtable { { EZPRecord.RECORD7, 3 } };
        #endregion

        #region workbook sheets
        /// <summary>Sheet names of the mapping workbook (BrareTec_Mapping.xlsx) and the table each fills.</summary>
        public static readonly Hashtable LookupTableName_Hash = CreateSheetNames<LookupTable>();
        /// <summary>Sheet names of the library mapping workbook (BrareTec_Lib_Mapping.xlsx) and the table each fills.</summary>
        public static readonly Hashtable LibraryTableHash = CreateSheetNames<LibraryTable>();

        private static Hashtable CreateSheetNames<T>()
        {
            var ht = new Hashtable();
            foreach (T value in Enum.GetValues(typeof(T))) ht.Add(value.ToString(), value);
            return ht;
        }

        public static List<FuseEZPToEtapTable> FuseLibTable = new List<FuseEZPToEtapTable>();
        public static List<LVCBEZPToEtapTable> LVCBSSTLibTable = new List<LVCBEZPToEtapTable>();
        public static List<LVCBEZPToEtapTable> LVCBNONSSTLibTable = new List<LVCBEZPToEtapTable>();
        public static List<LVCBEZPToEtapTable> LVCBTMLibTable = new List<LVCBEZPToEtapTable>();
        public static List<RelayEZPToEtapTable> RelayLibTable = new List<RelayEZPToEtapTable>();
        /// <summary>Relay manufacturer names of the project and the library's name for each (filled from the RELAY sheet).</summary>
        public static Dictionary<string, string> SKMToETAPRelayMfrExcel_Dict = new Dictionary<string, string>();
        #endregion

        #region enum texts
        private static Dictionary<T, string> NamesOf<T>()
        {
            var d = new Dictionary<T, string>();
            foreach (T value in Enum.GetValues(typeof(T)).Cast<T>().Distinct())
                d[value] = Enum.GetName(typeof(T), value);
            return d;
        }

        public static readonly Dictionary<Standard, string> Standard_Dict = new Dictionary<Standard, string> { { Standard.ANSI, "ANSI" }, { Standard.IEC, "IEC" } };
        public static readonly Dictionary<ACDC, string> ACDC_Dict = new Dictionary<ACDC, string> { { ACDC.AC, "AC" }, { ACDC.DC, "DC" } };
        public static readonly Dictionary<OCLevel, string> OCLevel_Dict = new Dictionary<OCLevel, string>
        {
            { OCLevel.OCLEVEL1, "OC1" }, { OCLevel.OCLEVEL2, "OC2" }, { OCLevel.OCLEVEL3, "OC3" }, { OCLevel.OCLEVEL4, "OC4" }, { OCLevel.OCLEVEL5, "OC5" }, { OCLevel.OCLEVEL6, "OC6" }
        };
        public static readonly Dictionary<OCRFunction, string> OCRFunction_Dict = new Dictionary<OCRFunction, string>
        {
            { OCRFunction.NONE, "" }, { OCRFunction.Phase, "Phase" }, { OCRFunction.Neutral, "Neutral" }, { OCRFunction.Ground, "Ground" },
            { OCRFunction.SenGround, "Sen. Ground" }, { OCRFunction.NegSeq, "Neg. Seq." }
        };
        public static readonly Dictionary<OLRFunction, string> OLRFunction_Dict = new Dictionary<OLRFunction, string>
        {
            { OLRFunction.NONE, "" }, { OLRFunction.Thermal, "Thermal" }, { OLRFunction.Accelrtn, "Acceleration" }, { OLRFunction.Instant, "Instantaneous" },
            { OLRFunction.Jam, "Jam" }, { OLRFunction.Ground, "Ground" }
        };
        public static readonly Dictionary<RelayFunctionType, string> RelayFunctionType_Dict = new Dictionary<RelayFunctionType, string>
        {
            { RelayFunctionType.OVERCURRENT, "OC" }, { RelayFunctionType.OVERLOAD, "OL" }, { RelayFunctionType.OVERLOADINLINE, "OL-Inline" },
            { RelayFunctionType.DIFFERENTIAL, "Differential" }, { RelayFunctionType.NULL, "" }, { RelayFunctionType.U50, "50" }
        };
        public static readonly Dictionary<FunctionType, string> FunctionType_Dict = new Dictionary<FunctionType, string>
        {
            { FunctionType.PHASE, "Phase" }, { FunctionType.GROUND, "Ground" }, { FunctionType.Protection, "Protection" }
        };
        public static readonly Dictionary<DraleLix.I2tTypes, string> I2tTypes_Dict = NamesOf<DraleLix.I2tTypes>();
        public static readonly Dictionary<LVCBTripDevType, string> LVCBTripDevDict = new Dictionary<LVCBTripDevType, string>
        {
            { LVCBTripDevType.LTD_ThermalMagnetic, "Thermal Magnetic" }, { LVCBTripDevType.LTD_MCP, "Motor Circuit Protector" },
            { LVCBTripDevType.LTD_SolidState, "Solid State" }, { LVCBTripDevType.LTD_ElectroMechanical, "Electro-Mechanical" }, { LVCBTripDevType.NONE, "" },
            { LVCBTripDevType.SST, "SST" }, { LVCBTripDevType.TM, "TM" }, { LVCBTripDevType.NonSST, "Non-SST" },
            { LVCBTripDevType.ELECTRONIC, "Electronic" }, { LVCBTripDevType.MICROPROCESSOR, "Microprocessor" },
            { LVCBTripDevType.THERMALMAGNETIC, "Thermal Magnetic" }, { LVCBTripDevType.VOLTAGEACTUATED, "Voltage Actuated" },
            { LVCBTripDevType.LT, "LT" }, { LVCBTripDevType.LTIS_SolidState, "LTIS Solid State" }
        };
        /// <summary>XML attribute names of the fuse, breaker and relay library entries (the enum names; "c" names drop the "c").</summary>
        public static readonly Dictionary<NORRITIXFuseXmlProp, string> NorritixFuseXmlProp_Dict =
            NamesOf<NORRITIXFuseXmlProp>().ToDictionary(p => p.Key, p => Regex.Replace(p.Value, "^c(?=[A-Z])", ""));
        public static readonly Dictionary<NorritixLVCBXmlElem, string> EtapLVCBXmlElem_Dict = NamesOf<NorritixLVCBXmlElem>();
        public static readonly Dictionary<RelayEtapXmlElem, string> RelayEtapXmlElement_Dict = NamesOf<RelayEtapXmlElem>();

        /// <summary>The library's text for a relay pickup or delay assignment.</summary>
        public static string GetAssignFunc(AssignFunc assign) { return assign.ToString(); }
        public static string GetOCRFunctionType(OCRFunction function) { return OCRFunction_Dict[function]; }
        public static string GetOLRFunctionType(OLRFunction function) { return OLRFunction_Dict[function]; }
        /// <summary>Column names of the device tables in the protective-device tabs.</summary>
        public static string GetFuseCol(FuseCol col) { return col.ToString(); }
        public static string GetLVCBCol(LVCBCol col) { return col.ToString(); }
        public static string GetRelayCol(RelayCol col) { return col.ToString(); }

        public static string GetFilterString(BrowseOption option)
        {
            switch (option)
            {
                case BrowseOption.PRJ: return "BrareTec Project (*.dez)|*.dez|All files (*.*)|*.*";
                case BrowseOption.LIB: return "Library files (*.xml;*.xlsx)|*.xml;*.xlsx|All files (*.*)|*.*";
                default: return "All files (*.*)|*.*";
            }
        }
        #endregion

        #region small helpers
        public static List<string> ConvertCollectionToStringList(this StringCollection collection)
        {
            return collection == null ? new List<string>() : collection.Cast<string>().ToList();
        }

        /// <summary>A group box is usable only while its check box is ticked.</summary>
        public static void ManageCheckGroupBox(CheckBox checkBox, GroupBox groupBox)
        {
            if (checkBox == null || groupBox == null) return;
            foreach (Control c in groupBox.Controls)
                if (c != checkBox) c.Enabled = checkBox.Checked;
        }

        public static GridFontInfo SetBoldFont()
        {
            return new GridFontInfo { Bold = true, Facename = "Verdana", Size = 8.25f };
        }

        /// <summary>The name="value" attributes of a PDE row.</summary>
        public static Dictionary<string, string> ParsePDERow(string pdeRow)
        {
            var d = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(pdeRow)) return d;
            foreach (Match m in Regex.Matches(pdeRow, "([A-Za-z_][A-Za-z0-9_.]*)=\"([^\"]*)\""))
                d[m.Groups[1].Value] = m.Groups[2].Value;
            return d;
        }

        private static readonly Stopwatch m_StopWatch = new Stopwatch();
        public static void StopWatchStart() { m_StopWatch.Restart(); }
        /// <summary>Milliseconds since StopWatchStart.</summary>
        public static long GetStopWatchTime() { return m_StopWatch.ElapsedMilliseconds; }
        #endregion
    }

    public static partial class IDictionaryExtensions
    {
        /// <summary>The first key holding the value, or the key type's default.</summary>
        public static TKey FindKeyFromValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TValue value)
        {
            foreach (var pair in dictionary)
                if (EqualityComparer<TValue>.Default.Equals(pair.Value, value)) return pair.Key;
            return default(TKey);
        }
    }
}
