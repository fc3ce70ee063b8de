using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace VelneNia
{
    /// <summary>
    /// Lookup tables and conversions of the .idx converter: the column and element names of the protective-device
    /// tables read from the parser's prot.xml, the device-type maps, the manufacturer/model lookups filled from the
    /// lookup workbook (ProtDeviceMapping), and the library values listed by ReadLibXML. The tables it shares with
    /// the sibling converter stand in IxnoVex.Helper.
    /// </summary>
    public static class DataExHelper
    {
        #region names of tables, columns and elements
        /// <summary>Sheet names of the lookup workbook, one a lookup table.</summary>
        public static readonly Dictionary<LookupTableName, string> LookupTableName_Dict =
            Enum.GetValues(typeof(LookupTableName)).Cast<LookupTableName>().Where(t => t != LookupTableName.NONE).ToDictionary(t => t, t => t.ToString());

        public static string GetProtDevName(ProtDevice device) { return device.ToString(); }
        public static string GetProtDevTable(ProtDevTable table) { return table.ToString(); }
        public static string GetFuseDataTableCol(FuseDataTableCol col) { return col.ToString(); }
        /// <summary>Element (attribute) names of a device function in prot.xml: the column names.</summary>
        public static string GetFuseXmlElem(FuseCol col) { return col.ToString(); }
        public static string GetLVCBXmlElem(LVCBCol col) { return col.ToString(); }
        public static string GetRelayXmlElem(RelayCol col) { return col.ToString(); }
        /// <summary>File filter of the open dialog: the project, its drawings, or a library.</summary>
        public static string GetFilterString(BrowseOption option)
        {
            switch (option)
            {
                case BrowseOption.PRJ: return "Project files (*.prj;*.idx)|*.prj;*.idx|All files (*.*)|*.*";
                case BrowseOption.DRW: return "Drawing files (*.drw)|*.drw|All files (*.*)|*.*";
                default: return "Library files (*.xml)|*.xml|All files (*.*)|*.*";
            }
        }
        #endregion

        #region texts of the relay and fuse choices that the sibling converter's Helper holds under other enums
        public static readonly Dictionary<Standard, string> Standard_Dict = new Dictionary<Standard, string> { { Standard.ANSI, "ANSI" }, { Standard.IEC, "IEC" } };
        public static readonly Dictionary<ACDC, string> ACDC_Dict = new Dictionary<ACDC, string> { { ACDC.AC, "AC" }, { ACDC.DC, "DC" } };
        public static readonly Dictionary<I2tTypes, string> I2tTypes_Dict = Enum.GetValues(typeof(I2tTypes)).Cast<I2tTypes>().ToDictionary(t => t, t => t.ToString());
        #endregion

        #region device types
        /// <summary>Breaker sub-types (DEVSUBTYPE) as the parser writes them.</summary>
        public static readonly Dictionary<SKMProtDevType, string> SKMTripDevType_Dict = new Dictionary<SKMProtDevType, string>
        {
            { SKMProtDevType.PTW_STATICTRIPBREAKER, "Static Trip Breaker" },
            { SKMProtDevType.PTW_GROUNDFAULTFBREAKER, "Ground Fault Breaker" },
            { SKMProtDevType.PTW_THERMALMAGNETICBREAKER, "Thermal Magnetic Breaker" },
            { SKMProtDevType.PTW_POWERCIRCUITBREAKER, "Power Circuit Breaker" },
            { SKMProtDevType.PTW_MOTORCIRCUITPROTECTOR, "Motor Circuit Protector" }
        };
        /// <summary>The library's trip device for each breaker sub-type.</summary>
        public static readonly Dictionary<SKMProtDevType, SkmToEtapTripDev> SKMToNorritixTripDevType_Dict = new Dictionary<SKMProtDevType, SkmToEtapTripDev>
        {
            { SKMProtDevType.PTW_STATICTRIPBREAKER, new SkmToEtapTripDev("Static Trip Breaker", LVCBTripDevType.LTD_SolidState) },
            { SKMProtDevType.PTW_GROUNDFAULTFBREAKER, new SkmToEtapTripDev("Ground Fault Breaker", LVCBTripDevType.LTD_SolidState) },
            { SKMProtDevType.PTW_THERMALMAGNETICBREAKER, new SkmToEtapTripDev("Thermal Magnetic Breaker", LVCBTripDevType.LTD_ThermalMagnetic) },
            { SKMProtDevType.PTW_POWERCIRCUITBREAKER, new SkmToEtapTripDev("Power Circuit Breaker", LVCBTripDevType.LTD_ElectroMechanical) },
            { SKMProtDevType.PTW_MOTORCIRCUITPROTECTOR, new SkmToEtapTripDev("Motor Circuit Protector", LVCBTripDevType.LTD_MCP) }
        };
        /// <summary>The breaker type for each sub-type: static-trip and power breakers are power CBs, the others molded case.</summary>
        public static readonly Dictionary<SKMProtDevType, LVCBType> SKMToNorritixLVCBType = new Dictionary<SKMProtDevType, LVCBType>
        {
            { SKMProtDevType.PTW_STATICTRIPBREAKER, LVCBType.PowerCB },
            { SKMProtDevType.PTW_GROUNDFAULTFBREAKER, LVCBType.MoldedCase },
            { SKMProtDevType.PTW_THERMALMAGNETICBREAKER, LVCBType.MoldedCase },
            { SKMProtDevType.PTW_POWERCIRCUITBREAKER, LVCBType.PowerCB },
            { SKMProtDevType.PTW_MOTORCIRCUITPROTECTOR, LVCBType.MoldedCase }
        };
        public static readonly Dictionary<LVCBType, string> LVCB_Type_DICT = new Dictionary<LVCBType, string>
        {
            { LVCBType.MoldedCase, "Molded Case" }, { LVCBType.PowerCB, "Power CB" }, { LVCBType.InsulatedCase, "Insulated Case" }
        };
        public static string GetLVCBType(LVCBType type) { return LVCB_Type_DICT[type]; }
        /// <summary>The library's name of the trip device that a breaker sub-type maps to.</summary>
        public static string GetNorritixTripDevTypeName(SKMProtDevType type)
        {
            return Helper.LVCBTripDevDict[SKMToNorritixTripDevType_Dict[type].NorritixTripDevType];
        }
        /// <summary>Fuse speeds as named in the imported description, with the library speeds each one may take.</summary>
        public static readonly Dictionary<PTWFuseSpeed, SkmToEtapSpeedMap> PTWFuseSpeed_Dict = new Dictionary<PTWFuseSpeed, SkmToEtapSpeedMap>
        {
            { PTWFuseSpeed.StandardSpeed, new SkmToEtapSpeedMap("Standard", new List<string> { "Standard" }) },
            { PTWFuseSpeed.TimeLag, new SkmToEtapSpeedMap("Time Lag", new List<string> { "Time-Delay", "Time Lag" }) },
            { PTWFuseSpeed.Slow, new SkmToEtapSpeedMap("Slow", new List<string> { "Slow" }) },
            { PTWFuseSpeed.Fast, new SkmToEtapSpeedMap("Fast", new List<string> { "Fast" }) },
            { PTWFuseSpeed.UniversalSpeed, new SkmToEtapSpeedMap("Universal", new List<string> { "Universal" }) },
            { PTWFuseSpeed.QRSpeed, new SkmToEtapSpeedMap("QR", new List<string> { "QR" }) },
            { PTWFuseSpeed.NSpeed, new SkmToEtapSpeedMap("N", new List<string> { "N" }) },
            { PTWFuseSpeed.KSpeed, new SkmToEtapSpeedMap("K", new List<string> { "K" }) },
            { PTWFuseSpeed.TSpeed, new SkmToEtapSpeedMap("T", new List<string> { "T" }) },
            { PTWFuseSpeed.CoordinatingSpeed, new SkmToEtapSpeedMap("Coordinating", new List<string> { "Coordinating" }) },
            { PTWFuseSpeed.SlowSpeed, new SkmToEtapSpeedMap("Slow Speed", new List<string> { "Slow" }) },
            { PTWFuseSpeed.VerySlowSpeed, new SkmToEtapSpeedMap("Very Slow", new List<string> { "Very Slow" }) },
            { PTWFuseSpeed.SloFast, new SkmToEtapSpeedMap("Slo-Fast", new List<string> { "Slo-Fast" }) }
        };
        #endregion

        #region lookups from the workbook (DataExRes), filled by ProtDeviceMapping
        public static Dictionary<string, string> SKMToNORRITIXFuseMfrExcel_Dict = new Dictionary<string, string>();
        public static Dictionary<string, string> SKMToNORRITIXFuseModelExcel_Dict = new Dictionary<string, string>();
        /// <summary>Every row of the fuse sheets, in order, so that a model repeated under several makers is found.</summary>
        public static List<KeyValuePair<string, string>> SKMToNORRITIXFuseMfrExcel_DictWithDuplicates = new List<KeyValuePair<string, string>>();
        public static List<KeyValuePair<string, string>> SKMToNORRITIXFuseModelExcel_DictWithDuplicates = new List<KeyValuePair<string, string>>();
        public static Dictionary<string, string> SKMToNORRITIXRelayMfrExcel_Dict = new Dictionary<string, string>();
        public static Dictionary<string, string> SKMToNORRITIXRelayModelExcel_Dict = new Dictionary<string, string>();
        public static Dictionary<string, string> SKMToETAPEMMfrExcel_Dict = new Dictionary<string, string>();
        public static Dictionary<string, string> SKMToETAPEMModelExcel_Dict = new Dictionary<string, string>();
        public static Dictionary<string, string> SKMToETAPMCPMfrExcel_Dict = new Dictionary<string, string>();
        public static Dictionary<string, string> SKMToETAPMCPModelExcel_Dict = new Dictionary<string, string>();
        public static Dictionary<string, string> SKMToETAPSSTMfrExcel_Dict = new Dictionary<string, string>();
        public static Dictionary<string, string> SKMToETAPSSTModelExcel_Dict = new Dictionary<string, string>();
        public static Dictionary<string, string> SKMToETAPTMMfrExcel_Dict = new Dictionary<string, string>();
        public static Dictionary<string, string> SKMToETAPTMModelExcel_Dict = new Dictionary<string, string>();
        #endregion

        #region library values listed by ReadLibXML (position → name)
        public static Dictionary<int, string> LVCBLibValues = new Dictionary<int, string>();
        public static Dictionary<int, string> RelayLibValues = new Dictionary<int, string>();
        #endregion

        #region conversions
        /// <summary>The mapping state's icon: none, partial or full.</summary>
        public static Bitmap GetMappedImage(DevMapped mapped)
        {
            switch (mapped)
            {
                case DevMapped.FullyMapped: return Properties.Resources.FullMapping;
                case DevMapped.PartiallyMapped: return Properties.Resources.HalfIcon;
                default: return Properties.Resources.EmptyIcon;
            }
        }

        /// <summary>A library header (fields split at '|') holds at least the maker and the model.</summary>
        public static bool CheckLibHeader(string[] libheaderdata)
        {
            return libheaderdata != null && libheaderdata.Length >= 2 && libheaderdata.Take(2).All(s => !string.IsNullOrEmpty(s.Trim()));
        }

        /// <summary>The leading number in a text such as "600 A" or "15kA", with its decimal point.</summary>
        public static string ExtractNumbers(string text)
        {
            if (text == null) return string.Empty;
            Match m = Regex.Match(text, @"[-+]?\d*\.?\d+");
            return m.Success ? m.Value : string.Empty;
        }

        /// <summary>The number in the text as plain text ("15 kA" → "15"), if it has one.</summary>
        public static bool ConvertInFloat(string text, out string number)
        {
            float value;
            bool ok = TryNumber(text, out value);
            number = ok ? value.ToString(CultureInfo.InvariantCulture) : text;
            return ok;
        }

        /// <summary>The number in the text as plain text, or the text itself when it holds none.</summary>
        public static string ConvertInFloat(this string text)
        {
            string number;
            ConvertInFloat(text, out number);
            return number;
        }

        private static bool TryNumber(string text, out float number)
        {
            return float.TryParse(ExtractNumbers(text), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>A voltage in kV: a value in volts (above 1000, or marked "V") is divided by 1000.</summary>
        public static string MaxKVConverted(string volt)
        {
            float value;
            if (!TryNumber(volt, out value)) return volt;
            bool inVolts = value > 1000 || Regex.IsMatch(volt, @"\d\s*V\b", RegexOptions.IgnoreCase) && !Regex.IsMatch(volt, "kV", RegexOptions.IgnoreCase);
            return (inVolts ? value / 1000f : value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The entry of the list whose number is nearest the value's (the first entry on a tie); the value itself when none parses.</summary>
        public static string GetNearestValueFromList(List<string> list, string value)
        {
            float target;
            if (list == null || list.Count == 0 || !TryNumber(value, out target)) return value;
            string best = value;
            float bestDiff = float.MaxValue;
            foreach (string item in list)
            {
                float f;
                if (!TryNumber(item, out f)) continue;
                float diff = Math.Abs(f - target);
                if (diff < bestDiff) { bestDiff = diff; best = item; }
            }
            return best;
        }
        #endregion
    }
}
