/*
 * Loads one relay's overcurrent or overload settings from the NORRITIXData configuration and
 * flattens them into string key/value pairs for export. SetDefaultRelayProperty uses TypeFunction
 * to choose the path. SetOverCurrentValues or SetOverLoadValues then records which functions the
 * configuration enables, keeps the returned library object in librelay, and calls SetOCInst or
 * SetOLInst. Those methods rebuild RelayOCLevelProperty (one dictionary per overcurrent level) or
 * RelayOLLevelProperty (a single dictionary) and fill it through the Set accessors from the first
 * curve, pickup and delay entries of each function. ExportToDictionary reads those structures back
 * under keys such as "Ph51Pkup1", and Clone gives a copy its own two level lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using DraleLix;
using Type = DraleLix.DiscreteContinuous;

namespace IxnoVex
{
    /// <summary>
    /// Three string properties, FunctionOC, FunctionOL and OCLevelStr, have setters that also
    /// update an enum or integer counterpart. Assigning the string is how callers keep both values
    /// in step, while assigning the counterpart directly leaves the string as it was.
    /// </summary>
    [Serializable]
    public class ETapRelay : INorritixProtDevBase, ICloneable
    {
        #region Public Properties

        public string DeviceID { get; set; }
        public string Mfr { get; set; }
        public string Model { get; set; }

        public double CTRatioPrim { get; set; }
        public double CTRatioSec { get; set; }

        private int m_OCLevelInt { get; set; }
        private string m_OCLevel { get; set; }
        /// <summary>
        /// Rebuilt by SetOCLevels on every read, so it always follows the current OCLevelInt. With
        /// OCLevelInt of 3 it yields the OCLevel values whose underlying numbers are 0, 1 and 2.
        /// </summary>
        private List<OCLevel> OCLevels => this.SetOCLevels();

        public string TypeFunction { get; set; }
        /// <summary>
        /// Written by the OCLevelStr setter with the underlying number of the OCLevel whose
        /// Helper.OCLevel_Dict text matches the assigned string. Setting it directly leaves
        /// OCLevelStr unchanged.
        /// </summary>
        public int OCLevelCurInt { get; set; }

        public string OCLevelStr
        {
            get { return m_OCLevel; }
            set
            {
                m_OCLevel = value;
                SetOCLevelCur(value);
            }
        }

        /// <summary>
        /// Count of overcurrent levels that bounds the OCLevels list. The per-level dictionaries
        /// built by SetOCInst are sized from librelay.RelayOCLevels instead, so this count and
        /// RelayOCLevelProperty.Count are not tied together by this class.
        /// </summary>
        public int OCLevelInt
        {
            get { return m_OCLevelInt; }
            set
            {
                m_OCLevelInt = value;
                SetRelayOCLevelProp(value);
            }
        }

        private string m_OCFunction { get; set; }

        private string m_OLFunction { get; set; }

        /// <summary>
        /// Text name of the current overcurrent function. For non-null text the setter also updates
        /// FunctionOCR through SetFunctionOC, and after an overcurrent load this text holds
        /// Helper's name for the first enabled function.
        /// </summary>
        public string FunctionOC
        {
            get { return m_OCFunction; }
            set
            {
                m_OCFunction = value;
                SetFunctionOC(value);
            }
        }

        /// <summary>
        /// Overload counterpart of FunctionOC: the setter keeps the text and updates FunctionOLR
        /// from it through SetFunctionOL.
        /// </summary>
        public string FunctionOL
        {
            get { return m_OLFunction; }
            set
            {

                m_OLFunction = value;
                SetFunctionOL(value);
            }
        }

        /// <summary>
        /// Starts as NONE. After a load that enables at least one function, it is the first entry
        /// of FunctionsOCR, reached through the FunctionOC setter.
        /// </summary>
        public OCRFunction FunctionOCR { get; set; }
        public OLRFunction FunctionOLR { get; set; }

        public bool IsOverCurrent { get; set; }
        public string CurveType { get; set; }

        public string OCPickupRange { get; set; }
        public short OCPickupType { get; set; }  // 0 - discrete, 1 - continuous
        public string OCPickup { get; set; }

        public short OCTimeDialType { get; set; }  // 0 - discrete, 1 - continuous
        public string OCTimeDial { get; set; }

        public bool IsInstantaneous { get; set; }
        public string InsPickupRange { get; set; }
        public short InstPickupType { get; set; }  // 0 - discrete, 1 - continuous
        public string InstPickUp { get; set; }
        public string InstDelayRange { get; set; }
        public short InstDelayType { get; set; }
        public string InstDelay { get; set; }

        public DevMapped DeviceMapped { get; set; }

        /// <summary>
        /// The list position is the zero-based overcurrent level that every level-indexed Set and
        /// Get accessor takes. Each dictionary maps an enabled function to its own RelayOCProperty,
        /// and SetOCInst replaces the whole list on each load.
        /// </summary>
        public List<Dictionary<OCRFunction, RelayOCProperty>> RelayOCLevelProperty { get; set; }
        /// <summary>
        /// The overload accessors and ExportToDictionary read and write only element 0. SetOLInst
        /// rebuilds the list each time as a one-element list.
        /// </summary>
        public List<Dictionary<OLRFunction, RelayOLProperty>> RelayOLLevelProperty { get; set; }

        public Dictionary<OCLevel, OCRFunction> OCLevelFunction { get; set; }

        /// <summary>
        /// Short prefixes for the export keys: GetOCPickup(Ground, 2), for example, yields
        /// "Grd51Pkup2". Any function missing from this map, such as NONE, makes the key builders
        /// that index the map directly throw KeyNotFoundException.
        /// </summary>
        public Dictionary<OCRFunction, string> OCRFunctionToStr = new Dictionary<OCRFunction, string>()
        {
            {OCRFunction.Phase, "Ph"},
            {OCRFunction.Ground, "Grd"},
            {OCRFunction.Neutral, "Neu"},
            {OCRFunction.NegSeq,"Neg"},
            {OCRFunction.SenGround, "SenG"}

        };

        /// <summary>
        /// Keyed by RelayEtapXmlElem and filled by SetRelayOCProperty with default pairs whose Key
        /// and Value are both null.
        /// </summary>
        public Dictionary<RelayEtapXmlElem, KeyValuePair<string, string>> RelayOCProperty { get; set; }
        /// <summary>
        /// Filled in the same way by SetRelayOLProperty, with the overload element keys only.
        /// </summary>
        public Dictionary<RelayEtapXmlElem, KeyValuePair<string, string>> RelayOLProperty { get; set; }

        /// <summary>
        /// Replaced with a new list by SetOverCurrentValues on every overcurrent load, so repeated
        /// loads do not list a function twice.
        /// </summary>
        public List<OCRFunction> FunctionsOCR = new List<OCRFunction>();
        /// <summary>
        /// Rebuilt by SetOverLoadValues in the fixed order Ground, Instant, Jam, Thermal. SetOLInst
        /// creates one RelayOLProperty per entry, so the order of this list is the order in which
        /// the overload dictionary is filled.
        /// </summary>
        public List<OLRFunction> FunctionsOLR = new List<OLRFunction>();

        #endregion

        #region Private Fields

        /// <summary>
        /// Receives the Ocr or Olr of the latest load. SetOCInst reads its RelayOCLevels and
        /// SetOLInst reads its RelayOLLevels, so these structures follow whatever this object holds
        /// when those methods run.
        /// </summary>
        private ETapLibRelay librelay = new ETapLibRelay();


        #endregion

        #region Constructors

        /// <summary>
        /// Fills RelayOLProperty before SetRelayOLProperty runs, because that method only calls Add
        /// on the existing dictionary. FunctionOC, FunctionOL, OCLevelStr and TypeFunction are left
        /// null.
        /// </summary>
        public ETapRelay()
        {
            CTRatioPrim = 0;
            CTRatioSec = 0;

            DeviceID = string.Empty;
            Mfr = string.Empty;
            Model = string.Empty;

            // The enum values start as NONE while their text counterparts FunctionOC and
            // FunctionOL stay null until a load or a caller assigns them.
            FunctionOCR = OCRFunction.NONE;
            FunctionOLR = OLRFunction.NONE;

            // Six levels are listed, and each defaults to the Phase function.
            OCLevelFunction = new Dictionary<OCLevel, OCRFunction>()
            {
                {OCLevel.OC1, OCRFunction.Phase},
                {OCLevel.OC2, OCRFunction.Phase},
                {OCLevel.OC3, OCRFunction.Phase},
                {OCLevel.OC4, OCRFunction.Phase},
                {OCLevel.OC5, OCRFunction.Phase},
                {OCLevel.OC6, OCRFunction.Phase}
            };

            RelayOCProperty = new Dictionary<RelayEtapXmlElem, KeyValuePair<string, string>>();
            RelayOLProperty = new Dictionary<RelayEtapXmlElem, KeyValuePair<string, string>>();

            // Start empty. While they stay empty, every Get accessor returns its default and every
            // Set accessor does nothing, because each one checks Count before indexing.
            RelayOCLevelProperty = new List<Dictionary<OCRFunction, RelayOCProperty>>();
            RelayOLLevelProperty = new List<Dictionary<OLRFunction, RelayOLProperty>>();

            SetRelayOCProperty();
            SetRelayOLProperty();
        }

        /// <summary>
        /// Adds twelve overload element keys, grouped as thermal, ground and instantaneous, each
        /// with a default pair. Dictionary.Add throws ArgumentException if a key already exists, so
        /// running this twice on the same dictionary fails.
        /// </summary>
        private void SetRelayOLProperty()
        {
            RelayOLProperty.Add(RelayEtapXmlElem.Thermal, new KeyValuePair<string, string>());

            RelayOLProperty.Add(RelayEtapXmlElem.ThermalTrip, new KeyValuePair<string, string>());
            RelayOLProperty.Add(RelayEtapXmlElem.ThermalTripRange, new KeyValuePair<string, string>());
            RelayOLProperty.Add(RelayEtapXmlElem.ThermalType, new KeyValuePair<string, string>());

            RelayOLProperty.Add(RelayEtapXmlElem.Ground, new KeyValuePair<string, string>());
            RelayOLProperty.Add(RelayEtapXmlElem.GroundTrip, new KeyValuePair<string, string>());
            RelayOLProperty.Add(RelayEtapXmlElem.GroundTripDelay, new KeyValuePair<string, string>());
            RelayOLProperty.Add(RelayEtapXmlElem.GroundTripRange, new KeyValuePair<string, string>());


            RelayOLProperty.Add(RelayEtapXmlElem.Instantaneous, new KeyValuePair<string, string>());
            RelayOLProperty.Add(RelayEtapXmlElem.InstantaneousTimeDelay, new KeyValuePair<string, string>());
            RelayOLProperty.Add(RelayEtapXmlElem.InstantaneousTrip, new KeyValuePair<string, string>());
            RelayOLProperty.Add(RelayEtapXmlElem.InstantaneousTripRange, new KeyValuePair<string, string>());
        }

        /// <summary>
        /// Replaces RelayOCProperty with a fresh dictionary before adding keys, so a second call
        /// starts over instead of hitting duplicate keys. The keys cover, for levels 1 to 6, the 50
        /// and 51 elements of the Grd, Ph and SenG prefixes, the level names and the TOC flags,
        /// plus manufacturer, model and nominal kV.
        /// </summary>
        private void SetRelayOCProperty()
        {
            RelayOCProperty = new Dictionary<RelayEtapXmlElem, KeyValuePair<string, string>>();
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50Instant1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50Instant2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50Instant3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50Instant4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50Instant5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50Instant6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50Pkup1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50Pkup2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50Pkup3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50Pkup4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50Pkup5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50Pkup6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50PkupRange1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50PkupRange2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50PkupRange3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50PkupRange4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50PkupRange5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50PkupRange6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50TmDial1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50TmDial2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50TmDial3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50TmDial4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50TmDial5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50TmDial6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50TmDialRange1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50TmDialRange2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50TmDialRange3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50TmDialRange4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50TmDialRange5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd50TmDialRange6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51Curve1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51Curve2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51Curve3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51Curve4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51Curve5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51Curve6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51Pkup1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51Pkup2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51Pkup3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51Pkup4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51Pkup5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51Pkup6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51PkupRange1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51PkupRange2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51PkupRange3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51PkupRange4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51PkupRange5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51PkupRange6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51TmDial1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51TmDial2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51TmDial3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51TmDial4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51TmDial5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Grd51TmDial6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Manufacturer, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Model, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.NominalkV, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.OCLevel1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.OCLevel2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.OCLevel3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.OCLevel4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.OCLevel5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.OCLevel6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50Pkup1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50Pkup2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50Pkup3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50Pkup4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50Pkup5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50Pkup6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50PkupRange1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50PkupRange2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50PkupRange3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50PkupRange4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50PkupRange5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50PkupRange6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50TmDial1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50TmDial2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50TmDial3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50TmDial4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50TmDial5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50TmDial6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50TmDialRange1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50TmDialRange2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50TmDialRange3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50TmDialRange4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50TmDialRange5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph50TmDialRange6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51Curve1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51Curve2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51Curve3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51Curve4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51Curve5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51Curve6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51Pkup1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51Pkup2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51Pkup3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51Pkup4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51Pkup5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51Pkup6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51PkupRange1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51PkupRange2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51PkupRange3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51PkupRange4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51PkupRange5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51PkupRange6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51TmDial1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51TmDial2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51TmDial3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51TmDial4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51TmDial5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.Ph51TmDial6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50Instant1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50Instant2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50Instant3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50Instant4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50Instant5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50Instant6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50Pkup1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50Pkup2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50Pkup3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50Pkup4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50Pkup5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50Pkup6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50PkupRange1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50PkupRange2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50PkupRange3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50PkupRange4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50PkupRange5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50PkupRange6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50TmDial1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50TmDial2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50TmDial3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50TmDial4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50TmDial5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50TmDial6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50TmDialRange1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50TmDialRange2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50TmDialRange3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50TmDialRange4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50TmDialRange5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG50TmDialRange6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG51Curve1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG51Curve2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG51Curve3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG51Curve4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG51Curve5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG51Curve6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG51TmDial1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG51TmDial2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG51TmDial3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG51TmDial4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG51TmDial5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.SenG51TmDial6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.GroundTOC1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.GroundTOC2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.GroundTOC3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.GroundTOC4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.GroundTOC5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.GroundTOC6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.PhaseTOC1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.PhaseTOC2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.PhaseTOC3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.PhaseTOC4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.PhaseTOC5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.PhaseTOC6, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.NegSeqTOC1, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.NegSeqTOC2, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.NegSeqTOC3, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.NegSeqTOC4, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.NegSeqTOC5, new KeyValuePair<string, string>());
            RelayOCProperty.Add(RelayEtapXmlElem.NegSeqTOC6, new KeyValuePair<string, string>());
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Mfr, Model and TypeFunction must be set first, because they select the configuration
        /// entry. If GetFunctionRelay does not list TypeFunction for this manufacturer and model,
        /// nothing is loaded and the earlier level data stays as it was.
        /// </summary>
        public void SetDefaultRelayProperty()
        {
            var configAccessor = new NORRITIXData();

            configAccessor.GetMfrRelay();

            configAccessor.GetModelRelay(this.Mfr);

            var typefuntions = configAccessor.GetFunctionRelay(this.Mfr, this.Model);

            if (typefuntions.Contains(this.TypeFunction))
            {
                // Reverse lookup that returns the RelayFunctionType whose Helper text equals
                // TypeFunction.
                var typefunc = Helper.RelayFunctionType_Dict.FindKeyFromValue(TypeFunction);

                switch (typefunc)
                {
                    case RelayFunctionType.OVERCURRENT:
                        {
                            // The configured level count is stored before the values load, so
                            // OCLevels reflects it. The level dictionaries themselves are sized
                            // later from librelay.RelayOCLevels.
                            OCLevelInt = configAccessor.GetOCLevelRelay(Mfr, Model, TypeFunction);
                            SetOverCurrentValues(Mfr, Model, TypeFunction);
                        }
                        break;
                    // Both overload kinds share one loading path. Any other function type falls to
                    // the default branch and loads nothing.
                    case RelayFunctionType.OVERLOAD:
                    case RelayFunctionType.OVERLOADINLINE:

                        SetOverLoadValues(Mfr, Model, TypeFunction);

                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Finds the OCLevel whose Helper.OCLevel_Dict text equals value and stores that level's
        /// underlying number.
        /// </summary>
        private void SetOCLevelCur(string value)
        {
            OCLevelCurInt = (int)Helper.OCLevel_Dict.FindKeyFromValue(value);
        }

        /// <summary>
        /// A null value returns before any lookup in Helper.OCRFunction_Dict, so FunctionOCR keeps
        /// its previous value while FunctionOC becomes null.
        /// </summary>
        private void SetFunctionOC(string value)
        {
            if (value == null)
            {
                return;
            }

            this.FunctionOCR = Helper.OCRFunction_Dict.FindKeyFromValue(value);
        }

        /// <summary>
        /// Same rule as SetFunctionOC: null leaves FunctionOLR unchanged, and any other text is
        /// mapped back through Helper.OLRFunction_Dict.
        /// </summary>
        private void SetFunctionOL(string value)
        {
            if (value == null)
            {
                return;
            }

            this.FunctionOLR = Helper.OLRFunction_Dict.FindKeyFromValue(value);
        }

        private void SetRelayOCLevelProp(List<OCRFunction> values)
        {

        }
        private void SetRelayOCLevelProp(int oclevelint)
        {

        }

        /// <summary>
        /// Casts each integer from 0 to OCLevelInt minus 1 to OCLevel. A count of zero or less
        /// gives an empty list, and numbers past the enum's declared members are still cast without
        /// error.
        /// </summary>
        private List<OCLevel> SetOCLevels()
        {
            List<OCLevel> ocl = new List<OCLevel>();
            for (int i = 0; i < OCLevelInt; i++)
            {
                ocl.Add((OCLevel)i);
            }

            return ocl;
        }

        /// <summary>
        /// Reads the overload description and keeps it in librelay.Olr, then rebuilds FunctionsOLR
        /// from its four flags. For example, with only fnInst and fnThermal set, the list is
        /// [Instant, Thermal] and FunctionOL becomes Helper's text for Instant.
        /// </summary>
        public void SetOverLoadValues(string mfr, string model, string typefunc)
        {
            var configAccessor = new NORRITIXData();
            var olr = configAccessor.GetOLR(mfr, model, typefunc);

            // Stored before SetOLInst runs, since that method takes its level data from librelay.
            this.librelay.Olr = olr;

            FunctionsOLR = new List<OLRFunction>();

            if (olr.fnGrd)
            {
                FunctionsOLR.Add(OLRFunction.Ground);
            }

            if (olr.fnInst)
            {
                FunctionsOLR.Add(OLRFunction.Instant);
            }

            if (olr.fnJam)
            {
                FunctionsOLR.Add(OLRFunction.Jam);
            }

            if (olr.fnThermal)
            {
                FunctionsOLR.Add(OLRFunction.Thermal);
            }


            // The first enabled function becomes the current one, but only if Helper has text for
            // it. With an empty list, FunctionOL keeps its previous value.
            if (FunctionsOLR.Count > 0)
            {
                if (Helper.OLRFunction_Dict.ContainsKey(FunctionsOLR.FirstOrDefault()))
                {
                    this.FunctionOL = Helper.OLRFunction_Dict[FunctionsOLR.FirstOrDefault()];
                }

            }
            // Runs even when no function is enabled. RelayOLLevelProperty then becomes a single
            // empty dictionary, which clears any earlier overload settings.
            this.SetOLInst();
        }

        /// <summary>
        /// Phase counts as enabled if any of fn51T, fn51VC, fn51VR or fn50 is set, and each other
        /// function follows a single flag. The resulting order is Phase, Ground, Neutral,
        /// SenGround, NegSeq. For example, with fn50 and fnNgS set, the list is [Phase, NegSeq] and
        /// FunctionOC becomes Phase's Helper text.
        /// </summary>
        private void SetOverCurrentValues(string mfr, string model, string typefunc)
        {
            var configAccessor = new NORRITIXData();

            var ocr = configAccessor.GetOCR(mfr, model, typefunc);

            // Stored before SetOCInst, which reads the level list from librelay.
            this.librelay.Ocr = ocr;

            FunctionsOCR = new List<OCRFunction>();

            if (ocr.fn51T || ocr.fn51VC || ocr.fn51VR || ocr.fn50)
            {
                FunctionsOCR.Add(OCRFunction.Phase);
            }

            if (ocr.fnG)
            {
                FunctionsOCR.Add(OCRFunction.Ground);
            }

            if (ocr.fnN)
            {
                FunctionsOCR.Add(OCRFunction.Neutral);
            }

            if (ocr.fnSG)
            {
                FunctionsOCR.Add(OCRFunction.SenGround);
            }

            if (ocr.fnNgS)
            {
                FunctionsOCR.Add(OCRFunction.NegSeq);
            }

            if (FunctionsOCR.Count > 0)
            {
                if (Helper.OCRFunction_Dict.ContainsKey(FunctionsOCR.FirstOrDefault()))
                {
                    this.FunctionOC = Helper.OCRFunction_Dict[FunctionsOCR.FirstOrDefault()];
                }

            }

            // Runs even with no enabled functions. That leaves one empty dictionary per entry of
            // librelay.RelayOCLevels, which ExportToDictionary still turns into an "OCLevel{n}"
            // key each.
            this.SetOCInst();

        }
        /// <summary>
        /// Builds a single dictionary with a fresh RelayOLProperty for each enabled function and
        /// installs it as element 0 before filling anything. This order matters because the
        /// overload Set accessors write into element 0 and do nothing while the list is empty.
        /// </summary>
        public void SetOLInst()
        {
            var olDict = new Dictionary<OLRFunction, RelayOLProperty>();

            foreach (OLRFunction olfunc in FunctionsOLR)
            {
                var addprops = new RelayOLProperty();
                olDict.Add(olfunc, addprops);
            }

            RelayOLLevelProperty = new List<Dictionary<OLRFunction, RelayOLProperty>>();
            RelayOLLevelProperty.Add(olDict);

            foreach (OLRFunction olfunc in FunctionsOLR)
            {
                this.SetOLInst(olfunc);
            }
        }
        /// <summary>
        /// Works in two passes. The first creates one dictionary per entry in
        /// librelay.RelayOCLevels, each holding a fresh RelayOCProperty for every function in
        /// FunctionsOCR, and the second fills them. The fill calls address a dictionary by
        /// oclevel.index, so that index must equal the level's position in the list. With two
        /// levels and FunctionsOCR of [Phase, Ground], the first pass makes two dictionaries of two
        /// entries each and the second makes four fill calls.
        /// </summary>
        public void SetOCInst()
        {
            var oclevels = librelay.RelayOCLevels;

            // The list is replaced rather than appended to, so an earlier overcurrent load is
            // discarded.
            RelayOCLevelProperty = new List<Dictionary<OCRFunction, RelayOCProperty>>();

            for(int i=0; i < oclevels.Count; i++)
            {
                var ocrDict1 = new Dictionary<OCRFunction, RelayOCProperty>();

                foreach (OCRFunction ocrfunc in FunctionsOCR)
                {
                    var addprops = new RelayOCProperty();
                    ocrDict1.Add(ocrfunc, addprops);
                }

                RelayOCLevelProperty.Add(ocrDict1);
            }

            for (int i = 0; i < oclevels.Count; i++)
            {
                OCLevels oclevel = oclevels[i];
                foreach (OCRFunction ocrfunc in FunctionsOCR)
                {
                    this.SetOCInst(oclevel, ocrfunc);
                }
            }
        }
        /// <summary>
        /// Copies settings for one overload function from the first entry of librelay.RelayOLLevels
        /// and does nothing when that list is empty. Thermal, Instant and Ground each pick the
        /// matching part of that entry. Jam and NONE leave oclevel null, so nothing is written for
        /// them.
        /// </summary>
        public void SetOLInst(OLRFunction olrfunc)
        {

            var phseOC = new List<string>();

            IOLRFunction oclevel = null;

            if (librelay.RelayOLLevels.Count > 0)
            {
                switch (olrfunc)
                {
                    case OLRFunction.Thermal:
                        {
                            var thermal = librelay.RelayOLLevels.FirstOrDefault().OLThermal;
                            oclevel = thermal;
                        }
                        break;
                    case OLRFunction.Instant:
                        {
                            var inst = librelay.RelayOLLevels.FirstOrDefault().OLInstns;
                            oclevel = inst;
                        }
                        break;
                    case OLRFunction.Ground:
                        {

                            var grd = librelay.RelayOLLevels.FirstOrDefault().OLGround;
                            oclevel = grd;
                        }
                        break;
                    case OLRFunction.Jam:
                        break;
                    case OLRFunction.NONE:
                        break;
                    default:
                        break;
                }

                // Thermal settings are always written under the Thermal key. A Set accessor does
                // nothing if that key is absent from the dictionary.
                if(oclevel != null)
                {
                    if (oclevel.IsThermal)
                    {
                        SetOLThermalBool(OLRFunction.Thermal, oclevel.IsThermal);
                        // Only the first curve type is used: its name becomes the thermal curve
                        // type, and its first pickup class supplies the range text.
                        var thermalClass = oclevel.Thermal.CurveTypeList.FirstOrDefault();

                        if(thermalClass != null)
                        {
                            SetOLThermalCurveType(OLRFunction.Thermal, thermalClass.CurveName);

                            foreach (var pickupclass in thermalClass.PickupClass)
                            {
                                phseOC.Add(pickupclass.PickupRange.RangeText);
                                phseOC.FirstOrDefault();
                            }

                            var pickclass = thermalClass.PickupClass.FirstOrDefault();
                            if (pickclass != null)
                            {
                                SetOLThermalPickupRange(OLRFunction.Thermal,pickclass.PickupRange.RangeText);
                            }
                        }

                    }

                    // Ground and instantaneous settings are copied only when the call is for that
                    // function and the part reports an instantaneous element. In both branches
                    // only the range text of the first pickup class is stored.
                    if (olrfunc == OLRFunction.Ground && oclevel.IsInstantn)
                    {
                        SetOLGroundBool(OLRFunction.Ground, oclevel.IsInstantn);

                        var pickupclass = oclevel.Instantn.PickupClass.FirstOrDefault();
                        if (pickupclass != null)
                        {
                            SetOLGroundPickupRange(OLRFunction.Ground, pickupclass.PickupRange.RangeText);
                        }


                    }

                    if (olrfunc == OLRFunction.Instant && oclevel.IsInstantn)
                    {
                        SetOLInstantBool(OLRFunction.Instant, oclevel.IsInstantn);

                        var pickupclass = oclevel.Instantn.PickupClass.FirstOrDefault();
                        if (pickupclass != null)
                        {
                            SetOLInstnsPickupRange(OLRFunction.Instant, pickupclass.PickupRange.RangeText);
                        }
                    }



                }
            }
        }
        /// <summary>
        /// Maps the function to its part of the level: NegSeq reads NegGround and SenGround reads
        /// SeqGround. A function outside the five cases leaves ocrelay null, so nothing is written
        /// for that level and function.
        /// </summary>
        public void SetOCInst(OCLevels oclevel, OCRFunction ocrfunc)
        {
            var phseOC = new List<string>();

            IOCRFunction ocrelay = null;

            switch (ocrfunc)
            {
                case OCRFunction.Phase:
                    {
                        var phase = oclevel.Phase;
                        ocrelay = phase;
                    }
                    break;
                case OCRFunction.Ground:
                    {
                        var ground = oclevel.Ground;
                        ocrelay = ground;
                    }
                    break;
                case OCRFunction.NegSeq:
                    {
                        var neg = oclevel.NegGround;
                        ocrelay = neg;
                    }
                    break;
                case OCRFunction.Neutral:
                    {
                        var neutral = oclevel.Neutral;
                        ocrelay = neutral;
                    }
                    break;
                case OCRFunction.SenGround:
                    {
                        var seng = oclevel.SeqGround;
                        ocrelay = seng;
                    }
                    break;
            }

            if (ocrelay != null)
            {

                // The overcurrent flag is written even when it is false, so each fresh
                // RelayOCProperty gets an explicit value. The other overcurrent fields are written
                // only when the flag is true.
                SetOverCurrentBool(oclevel.index, ocrfunc, ocrelay.IsOverCurrent);

                if(ocrelay.IsOverCurrent)
                {
                    var curvetypeclass = ocrelay.OverCurrent.CurveTypeList.FirstOrDefault();

                    if(curvetypeclass != null)
                    {
                        SetOCCurveType(oclevel.index, ocrfunc, curvetypeclass.CurveName);

                        foreach (var pickupclass in curvetypeclass.PickupClass)
                        {
                            phseOC.Add(pickupclass.PickupRange.RangeText);
                            phseOC.FirstOrDefault();
                        }
                    }

                    // Without a curve type there is no pickup class, so the pickup range, value
                    // and type stay unset.
                    var pickclass = curvetypeclass != null ? curvetypeclass.PickupClass.FirstOrDefault() : null;
                    if(pickclass != null)
                    {
                        SetOCPickupRange(oclevel.index, ocrfunc, pickclass.PickupRange.RangeText);
                        // A continuous pickup stores the range minimum as text, and a discrete
                        // pickup stores the first listed value. The type is stored as the enum's
                        // underlying number, and only when a value was also stored.
                        if (pickclass.PikupType == Type.Continuous)
                        {
                            SetOCPickup(oclevel.index, ocrfunc, pickclass.PickupRange.Min.ToString());
                            SetOCPickupType(oclevel.index, ocrfunc, (short)pickclass.PikupType);
                        }
                        else if (pickclass.PikupType == Type.Discrete)
                        {
                            var pickupvalue = pickclass.Pickup.FirstOrDefault();
                            if (pickupvalue != null)
                            {
                                SetOCPickup(oclevel.index,ocrfunc,pickupvalue);
                                SetOCPickupType(oclevel.index, ocrfunc, (short)pickclass.PikupType);
                            }
                        }
                    }

                    // The time dial type is stored before the value, whether or not a value
                    // follows. A discrete dial with no listed values therefore leaves OCTimeDial
                    // unset while its type is recorded.
                    SetOCTimeDialType(oclevel.index, ocrfunc, (short)ocrelay.OverCurrent.TimeDial.PikupType);
                    if (ocrelay.OverCurrent.TimeDial.PikupType == Type.Continuous)
                    {
                        SetOCTimeDial(oclevel.index,ocrfunc, ocrelay.OverCurrent.TimeDial.PickupRange.Min.ToString());
                    }
                    else if(ocrelay.OverCurrent.TimeDial.PikupType == Type.Discrete)
                    {
                        var pickupvalue = ocrelay.OverCurrent.TimeDial.Pickup.FirstOrDefault();
                        if (pickupvalue != null)
                        {
                            SetOCTimeDial(oclevel.index, ocrfunc, pickupvalue);
                        }
                    }

                }

                // The instantaneous type and range are stored as soon as a pickup class exists.
                // The value follows the same continuous/discrete rule as the overcurrent pickup.
                if (ocrelay.IsInstantn)
                {
                    SetInstnBool(oclevel.index, ocrfunc, ocrelay.IsInstantn);

                    var ppickupclass = ocrelay.Instantn.PickupClass.FirstOrDefault();
                    if (ppickupclass != null)
                    {
                        SetInstnPickupType(oclevel.index, ocrfunc, (short)ppickupclass.PikupType);
                        SetInstnPickupRange(oclevel.index, ocrfunc, ppickupclass.PickupRange.RangeText);
                        if (ppickupclass.PikupType == Type.Continuous)
                        {
                            SetInstnPickup(oclevel.index, ocrfunc, ppickupclass.PickupRange.Min.ToString());
                        }
                        else if (ppickupclass.PikupType == Type.Discrete)
                        {
                            var pickupvalue = ppickupclass.Pickup.FirstOrDefault();
                            if (pickupvalue != null)
                            {
                                SetInstnPickup(oclevel.index, ocrfunc, pickupvalue);
                            }
                        }
                    }

                    // The delay comes from the first DelayClass entry: its range text goes to the
                    // delay range, and its minimum or first listed value goes to the delay.
                    var pickupclass = ocrelay.Instantn.DelayClass.FirstOrDefault();
                    if (pickupclass != null)
                    {
                        SetInstnDelayRange(oclevel.index, ocrfunc, pickupclass.PickupRange.RangeText);

                        var p = pickupclass;

                        if (p != null)
                        {
                            if (p.PikupType == Type.Continuous)
                            {
                                SetInstnDelay(oclevel.index, ocrfunc, p.PickupRange.Min.ToString());
                            }
                            else if (p.PikupType == Type.Discrete)
                            {
                                var pickupvalue = p.Pickup.FirstOrDefault();
                                if (pickupvalue != null)
                                {
                                    SetInstnDelay(oclevel.index, ocrfunc, pickupvalue);
                                }
                            }
                        }

                    }


                }
            }






        }

        /// <summary>
        /// Flattens the loaded data into string pairs. Manufacturer and model come first under
        /// their Helper element names. Then each overcurrent level n (one-based) adds "OCLevel{n}"
        /// = "OC{n}" plus ten settings per function. For Phase at the first level the keys are
        /// PhTOC1, Phase50_1, Ph51Curve1, Ph51PkupRange1, Ph51Pkup1, Ph51TmDial1, Ph50PkupRange1,
        /// Ph50Pkup1, Ph50TmDialRange1 and Ph50TmDial1.
        /// </summary>
        public Dictionary<string, string> ExportToDictionary()
        {
            var exportData = new Dictionary<string, string>();

            exportData.Add(Helper.RelayEtapXmlElement_Dict[RelayEtapXmlElem.Manufacturer], this.Mfr);

            exportData.Add(Helper.RelayEtapXmlElement_Dict[RelayEtapXmlElem.Model], Model);

            for (int i = 0; i < RelayOCLevelProperty.Count; i++)
            {
                var val = RelayOCLevelProperty[i];
                var ocString = i + 1;

                var oclevelstr = string.Format("OCLevel{0}", ocString.ToString());
                var ocstr = string.Format("OC{0}", ocString.ToString());

                // Add throws ArgumentException on an existing key, so Helper's names for
                // manufacturer and model must differ from these level keys.
                exportData.Add(oclevelstr, ocstr);

                foreach (var ocl in val)
                {
                    var ftc = ocl.Key;
                    var ocre = ocl.Value;

                    // The two checkbox keys keep the first value written, while the eight setting
                    // keys below overwrite. Within one call every function and level produces
                    // distinct keys, so each key is written once either way.
                    string checkocr = GetRelayOCCheckbox(ftc, i + 1);
                    if (!exportData.ContainsKey(checkocr))
                    {
                        // IsOverCurrent.ToString() gives "True" or "False", which
                        // GetBoolValueFromStr turns into "1" or "0".
                        exportData.Add(checkocr, GetBoolValueFromStr(ocre.OverCurRelay.IsOverCurrent.ToString()));
                    }


                    string checkocrInst = GetRelayInstantCheckbox(ftc, i + 1);
                    if (!exportData.ContainsKey(checkocrInst))
                    {
                        exportData.Add(checkocrInst, GetBoolValueFromStr(ocre.InstantRelay.IsInstantaneous.ToString()));
                    }

                    string CurveType = GetOCCurve(ftc, i + 1);
                    if (!exportData.ContainsKey(CurveType))
                    {
                        exportData.Add(CurveType, ocre.OverCurRelay.CurveType);
                    }
                    else{
                        exportData[CurveType] = ocre.OverCurRelay.CurveType;
                    }

                    string PickupRange = GetOCPickupRange(ftc, i+1);
                    if (!exportData.ContainsKey(PickupRange))
                    {
                        exportData.Add(PickupRange, ocre.OverCurRelay.OCPickupRange);
                    }
                    else{
                        exportData[PickupRange] = ocre.OverCurRelay.OCPickupRange;
                    }

                    string PickUp = GetOCPickup(ftc, i + 1);
                    if (!exportData.ContainsKey(PickUp))
                    {
                        exportData.Add(PickUp, ocre.OverCurRelay.OCPickup);
                    }
                    else{
                        exportData[PickUp] = ocre.OverCurRelay.OCPickup;
                    }

                    string TimeDialRange = GetOCTimeDial(ftc, i + 1);
                    if (!exportData.ContainsKey(TimeDialRange))
                    {
                        exportData.Add(TimeDialRange, ocre.OverCurRelay.OCTimeDial);
                    }
                    else{
                        exportData[TimeDialRange] = ocre.OverCurRelay.OCTimeDial;
                    }

                    string InstPickRange = GetInstPickupRange(ftc, i + 1);
                    if (!exportData.ContainsKey(InstPickRange))
                    {
                        exportData.Add(InstPickRange, ocre.InstantRelay.InsPickupRange);
                    }
                    else{
                        exportData[InstPickRange] = ocre.InstantRelay.InsPickupRange;
                    }

                    string InstPick = GetInstPickup(ftc, i + 1);
                    if (!exportData.ContainsKey(InstPick))
                    {
                        exportData.Add(InstPick, ocre.InstantRelay.InstPickUp);
                    }
                    else
                    {
                        exportData[InstPick] = ocre.InstantRelay.InstPickUp;
                    }

                    string InstDelayRange = GetInstDelayRange(ftc, i + 1);
                    if (!exportData.ContainsKey(InstDelayRange))
                    {
                        exportData.Add(InstDelayRange, ocre.InstantRelay.InstDelayRange);
                    }
                    else
                    {
                        exportData[InstDelayRange] = ocre.InstantRelay.InstDelayRange;
                    }

                    string InstDelay = GetInstDelay(ftc, i + 1);
                    if (!exportData.ContainsKey(InstDelay))
                    {
                        exportData.Add(InstDelay, ocre.InstantRelay.InstDelay);
                    }
                    else{
                        exportData[InstDelay] = ocre.InstantRelay.InstDelay;
                    }

                }

            }

            // Only the first overload dictionary is exported. Thermal, Ground and Instant each add
            // four fixed keys with Add, and Jam adds none. The Thermal flag comes from
            // ThermalOLRelay.IsOverCurrent and the other two flags from IsInstantaneous, each
            // written as "1" or "0".
            if(RelayOLLevelProperty.Count > 0)
            {
                for (int i = 0; i < 1; i++)
                {
                    var olval = RelayOLLevelProperty[i];

                    foreach (var ocl in olval)
                    {
                        if(ocl.Key == OLRFunction.Thermal)
                        {
                            var ThrmOL = ocl.Value.ThermalOLRelay.IsOverCurrent == true ? "1" : "0";
                            exportData.Add("Thermal", ThrmOL);
                            exportData.Add("ThermalTrip", ocl.Value.ThermalOLRelay.OCPickup);
                            exportData.Add("ThermalTripRange", ocl.Value.ThermalOLRelay.OCPickupRange);
                            exportData.Add("ThermalType", ocl.Value.ThermalOLRelay.CurveType.ToString());
                        }

                        if(ocl.Key == OLRFunction.Ground)
                        {
                            var ThrmOL = ocl.Value.GroundOLRelay.IsInstantaneous == true ? "1" : "0";
                            exportData.Add("Ground", ThrmOL);
                            exportData.Add("GroundTripRange", ocl.Value.GroundOLRelay.InsPickupRange);
                            exportData.Add("GroundTrip", ocl.Value.GroundOLRelay.InstPickUp.ToString());
                            exportData.Add("GroundTimeDelay", ocl.Value.GroundOLRelay.InstDelay.ToString());
                        }

                        if(ocl.Key == OLRFunction.Instant)
                        {
                            var ThrmOL = ocl.Value.InstantOLRelay.IsInstantaneous == true ? "1" : "0";
                            exportData.Add("Instantaneous", ThrmOL);
                            exportData.Add("InstantaneousTripRange", ocl.Value.InstantOLRelay.InsPickupRange);
                            exportData.Add("InstantaneousTrip", ocl.Value.InstantOLRelay.InstPickUp.ToString());
                            exportData.Add("InstantaneousTimeDelay", ocl.Value.InstantOLRelay.InstDelay.ToString());
                        }
                    }
                }
            }




            return exportData;
        }

        /// <summary>
        /// Normalises a flag string to "1" or "0". Null or empty gives "0", "1" is returned as
        /// given, "true" in any casing gives "1", and anything else, such as "False" or "yes",
        /// gives "0".
        /// </summary>
        private string GetBoolValueFromStr(string boolstring)
        {
            string returnVal = "0";

            if (string.IsNullOrEmpty(boolstring))
            {
                return returnVal;
            }
            else if (boolstring.ToLower().Equals("1"))
            {
                return boolstring;
            }
            else if (boolstring.ToLower().Equals("true"))
            {
                return "1";
            }

            return returnVal;
        }

        /// <summary>
        /// Builds the curve key for the 50 element: (Ground, 3) gives "Grd50Curve3".
        /// </summary>
        private string GetInstCurve(OCRFunction func, int oclevel)
        {
            var outputvalue = "Curve";

            var value = this.OCRFunctionToStr[func];

            value = string.Format("{0}50", value);

            value = string.Format("{0}{1}{2}", value, outputvalue, oclevel.ToString());

            return value;
        }

        /// <summary>
        /// Pickup range key for the instantaneous element: (Neutral, 2) gives "Neu50PkupRange2".
        /// The number is the one-based level that ExportToDictionary passes.
        /// </summary>
        private string GetInstPickupRange(OCRFunction func, int oclevel)
        {
            var value = this.OCRFunctionToStr[func];

            value = string.Format("{0}50PkupRange{1}", value, oclevel.ToString());

            return value;
        }

        /// <summary>
        /// Instantaneous pickup key: (SenGround, 1) gives "SenG50Pkup1".
        /// </summary>
        private string GetInstPickup(OCRFunction func, int oclevel)
        {
            var value = this.OCRFunctionToStr[func];

            value = string.Format("{0}50Pkup{1}", value, oclevel.ToString());

            return value;
        }

        /// <summary>
        /// The instantaneous delay range uses the 50 element's TmDialRange spelling, so (Phase, 4)
        /// gives "Ph50TmDialRange4".
        /// </summary>
        private string GetInstDelayRange(OCRFunction func, int oclevel)
        {
            var value = this.OCRFunctionToStr[func];

            value = string.Format("{0}50TmDialRange{1}", value, oclevel.ToString());

            return value;
        }

        /// <summary>
        /// (NegSeq, 1) gives "Neg50TmDial1". ExportToDictionary stores the instantaneous delay
        /// under this key.
        /// </summary>
        private string GetInstDelay(OCRFunction func, int oclevel)
        {
            var value = this.OCRFunctionToStr[func];

            value = string.Format("{0}50TmDial{1}", value, oclevel.ToString());

            return value;
        }

        /// <summary>
        /// Time dial key for the 51 element: (Phase, 2) gives "Ph51TmDial2".
        /// </summary>
        private string GetOCTimeDial(OCRFunction func, int oclevel)
        {
            var value = this.OCRFunctionToStr[func];

            value = string.Format("{0}51TmDial{1}", value, oclevel.ToString());

            return value;
        }

        /// <summary>
        /// Pickup key for the 51 element: (Ground, 1) gives "Grd51Pkup2" for level 2, and
        /// "Grd51Pkup1" for level 1.
        /// </summary>
        private string GetOCPickup(OCRFunction func, int oclevel)
        {
            var value = this.OCRFunctionToStr[func];

            value = string.Format("{0}51Pkup{1}", value, oclevel.ToString());

            return value;
        }

        /// <summary>
        /// (Phase, 6) gives "Ph51PkupRange6". The level is formatted directly rather than through
        /// ToString, which yields the same text.
        /// </summary>
        private string GetOCPickupRange(OCRFunction func, int oclevel)
        {
            var outputvalue = "PkupRange";

            var value = this.OCRFunctionToStr[func];

            value = string.Format("{0}51{1}{2}", value, outputvalue, oclevel);

            return value;
        }

        /// <summary>
        /// Curve key for the 51 element: (Neutral, 1) gives "Neu51Curve1".
        /// </summary>
        private string GetOCCurve(OCRFunction func, int oclevel)
        {
            var outputvalue = "Curve";

            var value = this.OCRFunctionToStr[func];

            value = string.Format("{0}51", value);

            value = string.Format("{0}{1}{2}", value, outputvalue, oclevel.ToString());

            return value;
        }

        /// <summary>
        /// Builds the overcurrent checkbox key as prefix, then "TOC", then the level: (Ground, 2)
        /// gives "GrdTOC2". A function outside the five cases gives an empty string instead of
        /// throwing.
        /// </summary>
        private string GetRelayOCCheckbox(OCRFunction func, int oclevel)
        {
            StringBuilder sb = new StringBuilder();
            String Value;

            switch (func)
            {
                case OCRFunction.Phase:
                    Value = this.OCRFunctionToStr[OCRFunction.Phase];
                    sb.Append(string.Format("{0}TOC{1}", Value, oclevel));
                    break;
                case OCRFunction.Ground:
                    Value = this.OCRFunctionToStr[OCRFunction.Ground];
                    sb.Append(string.Format("{0}TOC{1}", Value, oclevel));
                    break;
                case OCRFunction.Neutral:
                    Value = this.OCRFunctionToStr[OCRFunction.Neutral];
                    sb.Append(string.Format("{0}TOC{1}", Value, oclevel));
                    break;
                case OCRFunction.NegSeq:
                    Value = this.OCRFunctionToStr[OCRFunction.NegSeq];
                    sb.Append(string.Format("{0}TOC{1}", Value, oclevel));
                    break;
                case OCRFunction.SenGround:
                    Value = this.OCRFunctionToStr[OCRFunction.SenGround];
                    sb.Append(string.Format("{0}TOC{1}", Value, oclevel));
                    break;
                default:
                    break;
            }




            return sb.ToString();
        }

        /// <summary>
        /// Instantaneous checkbox keys spell the function out with a level suffix: (NegSeq, 3)
        /// gives "Negseq50_3". Unlisted functions give an empty string.
        /// </summary>
        private string GetRelayInstantCheckbox(OCRFunction func, int oclevel)
        {
            StringBuilder sb = new StringBuilder();
            switch (func)
            {
                case OCRFunction.Phase:
                    sb.Append(string.Format("Phase50_{0}", oclevel));
                    break;
                case OCRFunction.Ground:
                    sb.Append(string.Format("Ground50_{0}", oclevel));
                    break;
                case OCRFunction.Neutral:
                    sb.Append(string.Format("Neutral50_{0}", oclevel));
                    break;
                case OCRFunction.NegSeq:
                    sb.Append(string.Format("Negseq50_{0}", oclevel));
                    break;
                case OCRFunction.SenGround:
                    sb.Append(string.Format("Senground50_{0}", oclevel));
                    break;
                default:
                    break;
            }



            return sb.ToString();
        }

        /// <summary>
        /// Writes into RelayOCLevelProperty at the zero-based level position. An empty list, a
        /// negative level, or a function not enabled at that level leaves everything unchanged.
        /// Most level-indexed accessors below repeat this guard.
        /// </summary>
        public void SetOverCurrentBool(int oclevels, OCRFunction func, bool isValue)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    dict[func].OverCurRelay.IsOverCurrent = isValue;
                }
            }
        }

        /// <summary>
        /// Returns false when the guard fails or the function has no entry at that level, so false
        /// cannot tell "disabled" apart from "not loaded".
        /// </summary>
        public bool GetOverCurrentBool(int oclevels, OCRFunction func)
        {
            var returnVal = false;
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].OverCurRelay.IsOverCurrent;
                    return returnVal;
                }
            }
            return returnVal;
        }



        /// <summary>
        /// Stores the curve name that SetOCInst takes from the function's first curve type.
        /// </summary>
        public void SetOCCurveType(int oclevel, OCRFunction func, string value)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevel >= 0 && RelayOCLevelProperty.Count >= oclevel)
            {
                var dict = this.RelayOCLevelProperty[oclevel];

                if (dict.ContainsKey(func))
                {
                    dict[func].OverCurRelay.CurveType = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the level or function is absent.
        /// </summary>
        public string GetOCCurveType(int oclevels, OCRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].OverCurRelay.CurveType;
                    return returnVal;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Stores the range text exactly as the configuration's pickup class gives it. No parsing
        /// happens here.
        /// </summary>
        public void SetOCPickupRange(int oclevel, OCRFunction func, string value)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevel >= 0 && RelayOCLevelProperty.Count >= oclevel)
            {
                var dict = this.RelayOCLevelProperty[oclevel];

                if (dict.ContainsKey(func))
                {
                    dict[func].OverCurRelay.OCPickupRange = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string, not null, when nothing is stored for that level and function.
        /// </summary>
        public string GetOCPickupRange(int oclevels, OCRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].OverCurRelay.OCPickupRange;
                    return returnVal;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Holds either the continuous range minimum or the first discrete value, as text.
        /// </summary>
        public void SetOCPickup(int oclevel, OCRFunction func, string value)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevel >= 0 && RelayOCLevelProperty.Count >= oclevel)
            {
                var dict = this.RelayOCLevelProperty[oclevel];

                if (dict.ContainsKey(func))
                {
                    dict[func].OverCurRelay.OCPickup = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the guard fails or the function is missing at that level.
        /// </summary>
        public string GetOCPickup(int oclevels, OCRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].OverCurRelay.OCPickup;
                    return returnVal;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Stores the underlying number of the pickup type as chosen in SetOCInst.
        /// </summary>
        public void SetOCPickupType(int oclevel, OCRFunction func, short value)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevel >= 0 && RelayOCLevelProperty.Count >= oclevel)
            {
                var dict = this.RelayOCLevelProperty[oclevel];

                if (dict.ContainsKey(func))
                {
                    dict[func].OverCurRelay.OCPickupType = value;
                }
            }
        }

        /// <summary>
        /// Returns 0 both for an absent entry and for a stored 0, so callers cannot tell the two
        /// apart.
        /// </summary>
        public short GetOCPickupType(int oclevels, OCRFunction func)
        {
            short returnVal = 0;
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].OverCurRelay.OCPickupType;
                    return returnVal;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// SetOCInst calls this for every overcurrent function it loads, even when no dial value is
        /// found afterwards.
        /// </summary>
        public void SetOCTimeDialType(int oclevel, OCRFunction func, short value)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevel >= 0 && RelayOCLevelProperty.Count >= oclevel)
            {
                var dict = this.RelayOCLevelProperty[oclevel];

                if (dict.ContainsKey(func))
                {
                    dict[func].OverCurRelay.OCTimeDialType = value;
                }
            }
        }

        /// <summary>
        /// Returns 0 when nothing is found, the same value as a stored 0.
        /// </summary>
        public short GetOCTimeDialType(int oclevels, OCRFunction func)
        {
            short returnVal = 0;
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].OverCurRelay.OCTimeDialType;
                    return returnVal;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// SetOCInst writes this only when the dial yields a value: the range minimum when
        /// continuous, or the first listed value when discrete.
        /// </summary>
        public void SetOCTimeDial(int oclevel, OCRFunction func, string value)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevel >= 0 && RelayOCLevelProperty.Count >= oclevel)
            {
                var dict = this.RelayOCLevelProperty[oclevel];

                if (dict.ContainsKey(func))
                {
                    dict[func].OverCurRelay.OCTimeDial = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the level or function is absent.
        /// </summary>
        public string GetOCTimeDial(int oclevels, OCRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].OverCurRelay.OCTimeDial;
                    return returnVal;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// SetOCInst calls this only after IsInstantn is true, so from that path it always stores
        /// true.
        /// </summary>
        public void SetInstnBool(int oclevels, OCRFunction func, bool isValue)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    dict[func].InstantRelay.IsInstantaneous = isValue;
                }
            }
        }

        /// <summary>
        /// Returns false when the guard fails or the function is missing at that level.
        /// </summary>
        public bool GetInstnBool(int oclevels, OCRFunction func)
        {
            var returnVal = false;
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].InstantRelay.IsInstantaneous;
                    return returnVal;
                }
            }
            return returnVal;
        }


        /// <summary>
        /// Stores the range text of the first instantaneous pickup class.
        /// </summary>
        public void SetInstnPickupRange(int oclevel, OCRFunction func, string value)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevel >= 0 && RelayOCLevelProperty.Count >= oclevel)
            {
                var dict = this.RelayOCLevelProperty[oclevel];

                if (dict.ContainsKey(func))
                {
                    dict[func].InstantRelay.InsPickupRange = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when nothing is stored for that level and function.
        /// </summary>
        public string GetInstnPickupRange(int oclevels, OCRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].InstantRelay.InsPickupRange;
                    return returnVal;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Holds the instantaneous pickup as text: the range minimum or the first discrete value.
        /// </summary>
        public void SetInstnPickup(int oclevel, OCRFunction func, string value)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevel >= 0 && RelayOCLevelProperty.Count >= oclevel)
            {
                var dict = this.RelayOCLevelProperty[oclevel];

                if (dict.ContainsKey(func))
                {
                    dict[func].InstantRelay.InstPickUp = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the level or function is absent.
        /// </summary>
        public string GetInstnPickup(int oclevels, OCRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].InstantRelay.InstPickUp;
                    return returnVal;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Stores the underlying number of the instantaneous pickup type. SetOCInst writes it
        /// before the range and the value.
        /// </summary>
        public void SetInstnPickupType(int oclevel, OCRFunction func, short value)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevel >= 0 && RelayOCLevelProperty.Count >= oclevel)
            {
                var dict = this.RelayOCLevelProperty[oclevel];

                if (dict.ContainsKey(func))
                {
                    dict[func].InstantRelay.InstPickupType = value;
                }
            }
        }

        /// <summary>
        /// Returns 0 both when nothing is found and when 0 is stored.
        /// </summary>
        public short GetInstnPickupType(int oclevels, OCRFunction func)
        {
            short returnVal = 0;
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].InstantRelay.InstPickupType;
                    return returnVal;
                }
            }
            return returnVal;
        }

        public void SetInstnDelayType(int oclevel, OCRFunction func, short value)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevel >= 0 && RelayOCLevelProperty.Count >= oclevel)
            {
                var dict = this.RelayOCLevelProperty[oclevel];

                if (dict.ContainsKey(func))
                {
                    dict[func].InstantRelay.InstDelayType = value;
                }
            }
        }

        public short GetInstnDelayType(int oclevels, OCRFunction func)
        {
            short returnVal = 0;
            if (RelayOCLevelProperty.Count > 0 && oclevels > 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].InstantRelay.InstDelayType;
                    return returnVal;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Holds the delay from the first DelayClass entry, as text.
        /// </summary>
        public void SetInstnDelay(int oclevel, OCRFunction func, string value)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevel >= 0 && RelayOCLevelProperty.Count >= oclevel)
            {
                var dict = this.RelayOCLevelProperty[oclevel];

                if (dict.ContainsKey(func))
                {
                    dict[func].InstantRelay.InstDelay = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the level or function is absent.
        /// </summary>
        public string GetInstnDelay(int oclevels, OCRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].InstantRelay.InstDelay;
                    return returnVal;
                }
            }
            return returnVal;
        }


        /// <summary>
        /// Stores the range text of the first DelayClass entry.
        /// </summary>
        public void SetInstnDelayRange(int oclevel, OCRFunction func, string value)
        {
            if (RelayOCLevelProperty.Count > 0 && oclevel >= 0 && RelayOCLevelProperty.Count >= oclevel)
            {
                var dict = this.RelayOCLevelProperty[oclevel];

                if (dict.ContainsKey(func))
                {
                    dict[func].InstantRelay.InstDelayRange = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when nothing is stored for that level and function.
        /// </summary>
        public string GetInstnDelayRange(int oclevels, OCRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOCLevelProperty.Count > 0 && oclevels >= 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                var dict = this.RelayOCLevelProperty[oclevels];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOCLevelProperty[oclevels][func].InstantRelay.InstDelayRange;
                    return returnVal;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Every overload accessor works on RelayOLLevelProperty[0] only. With an empty list or a
        /// missing function key, the Set methods do nothing. The thermal flag lives in
        /// ThermalOLRelay.IsOverCurrent, which ExportToDictionary writes as the Thermal key.
        /// </summary>
        public void SetOLThermalBool(OLRFunction func, bool isValue)
        {
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty.Count >= 1)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    dict[func].ThermalOLRelay.IsOverCurrent = isValue;
                }
            }
        }

        /// <summary>
        /// Returns false when no overload dictionary exists or the function has no entry.
        /// </summary>
        public bool GetOLThermalBool(OLRFunction func)
        {
            var returnVal = false;
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty[0].ContainsKey(func))
            {

                returnVal = RelayOLLevelProperty[0][func].ThermalOLRelay.IsOverCurrent;

            }
            return returnVal;
        }

        /// <summary>
        /// Stores the name of the first thermal curve type, which ExportToDictionary writes as
        /// ThermalType.
        /// </summary>
        public void SetOLThermalCurveType(OLRFunction func, string value)
        {
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty.Count >= 1)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    dict[func].ThermalOLRelay.CurveType = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the overload dictionary or the function entry is missing.
        /// </summary>
        public string GetOLThermalCurveTye(OLRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOLLevelProperty.Count > 0)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOLLevelProperty[0][func].ThermalOLRelay.CurveType;
                }

            }
            return returnVal;
        }

        /// <summary>
        /// Stores the range text of the first thermal pickup class, exported as ThermalTripRange.
        /// </summary>
        public void SetOLThermalPickupRange(OLRFunction func, string value)
        {
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty.Count >= 1)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    dict[func].ThermalOLRelay.OCPickupRange = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when nothing is stored for the function.
        /// </summary>
        public string GetOLThermalPickupRange(OLRFunction func)
        {
            string returnVal = string.Empty;

            if (RelayOLLevelProperty.Count > 0)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOLLevelProperty[0][func].ThermalOLRelay.OCPickupRange;
                }

            }
            return returnVal;
        }

        /// <summary>
        /// Stores the thermal trip value, which ExportToDictionary writes as ThermalTrip. SetOLInst
        /// does not call this method.
        /// </summary>
        public void SetOLThermalPickup(OLRFunction func, string value)
        {
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty.Count >= 1)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    dict[func].ThermalOLRelay.OCPickup = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the overload dictionary or the function entry is missing.
        /// </summary>
        public string GetOLThermalPickup(OLRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty[0].ContainsKey(func))
            {

                returnVal = RelayOLLevelProperty[0][func].ThermalOLRelay.OCPickup;

            }
            return returnVal;
        }

        /// <summary>
        /// Stores the ground range text, exported as GroundTripRange.
        /// </summary>
        public void SetOLGroundPickupRange(OLRFunction func, string value)
        {
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty.Count >= 1)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    dict[func].GroundOLRelay.InsPickupRange = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the dictionary or the function entry is missing.
        /// </summary>
        public string GetOLGroundPickupRange(OLRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOLLevelProperty.Count > 0)
            {
                if (RelayOLLevelProperty[0].ContainsKey(func))
                {
                    returnVal = RelayOLLevelProperty[0][func].GroundOLRelay.InsPickupRange;
                }


            }
            return returnVal;
        }

        /// <summary>
        /// Stores the ground trip value, exported as GroundTrip.
        /// </summary>
        public void SetOLGroundPickup(OLRFunction func, string value)
        {
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty.Count >= 1)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    dict[func].GroundOLRelay.InstPickUp = value;
                }
            }
        }

        /// <summary>
        /// The second ContainsKey check repeats the first, so the result is the stored pickup or an
        /// empty string.
        /// </summary>
        public string GetOLGroundPickup(OLRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOLLevelProperty.Count > 0)
            {
                if (RelayOLLevelProperty[0].ContainsKey(func))
                {
                    var dict = this.RelayOLLevelProperty[0];

                    if (dict.ContainsKey(func))
                    {
                        returnVal = RelayOLLevelProperty[0][func].GroundOLRelay.InstPickUp;
                    }
                }


            }
            return returnVal;
        }

        /// <summary>
        /// Stores the ground delay, which ExportToDictionary writes as GroundTimeDelay.
        /// </summary>
        public void SetOLGroundDelay(OLRFunction func, string value)
        {
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty.Count >= 1)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    dict[func].GroundOLRelay.InstDelay = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when no ground entry exists in element 0.
        /// </summary>
        public string GetOLGroundDelay(OLRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOLLevelProperty.Count > 0)
            {
                if (RelayOLLevelProperty[0].ContainsKey(func))
                {
                    var dict = this.RelayOLLevelProperty[0];

                    if (dict.ContainsKey(func))
                    {
                        returnVal = RelayOLLevelProperty[0][func].GroundOLRelay.InstDelay;
                    }
                }


            }
            return returnVal;
        }

        /// <summary>
        /// Stores the instantaneous range text, exported as InstantaneousTripRange.
        /// </summary>
        public void SetOLInstnsPickupRange(OLRFunction func, string value)
        {
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty.Count >= 1)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    dict[func].InstantOLRelay.InsPickupRange = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the dictionary or the function entry is missing.
        /// </summary>
        public string GetOLInstnsPickupRange(OLRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOLLevelProperty.Count > 0)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOLLevelProperty[0][func].InstantOLRelay.InsPickupRange;
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Stores the instantaneous trip value, exported as InstantaneousTrip.
        /// </summary>
        public void SetOLInstnsPickup(OLRFunction func, string value)
        {
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty.Count >= 1)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    dict[func].InstantOLRelay.InstPickUp = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when nothing is stored for the function.
        /// </summary>
        public string GetOLInstnsPickup(OLRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOLLevelProperty.Count > 0)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOLLevelProperty[0][func].InstantOLRelay.InstPickUp;
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Stores the instantaneous delay, exported as InstantaneousTimeDelay.
        /// </summary>
        public void SetOLInstnsDelay(OLRFunction func, string value)
        {
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty.Count >= 1)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    dict[func].InstantOLRelay.InstDelay = value;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the dictionary or the function entry is missing.
        /// </summary>
        public string GetOLInstnsDelay(OLRFunction func)
        {
            string returnVal = string.Empty;
            if (RelayOLLevelProperty.Count > 0)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOLLevelProperty[0][func].InstantOLRelay.InstDelay;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Sets the flag that ExportToDictionary writes as the Ground key, "1" or "0".
        /// </summary>
        public void SetOLGroundBool(OLRFunction func, bool isValue)
        {
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty.Count >= 1)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    dict[func].GroundOLRelay.IsInstantaneous = isValue;
                }
            }
        }

        /// <summary>
        /// Returns false when no overload dictionary exists or the function has no entry.
        /// </summary>
        public bool GetOLGroundBool(OLRFunction func)
        {
            var returnVal = false;
            if (RelayOLLevelProperty.Count > 0)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOLLevelProperty[0][func].GroundOLRelay.IsInstantaneous;

                }
            }
            return returnVal;
        }

        /// <summary>
        /// Sets the flag that ExportToDictionary writes as the Instantaneous key, "1" or "0".
        /// </summary>
        public void SetOLInstantBool(OLRFunction func, bool isValue)
        {
            if (RelayOLLevelProperty.Count > 0 && RelayOLLevelProperty.Count >= 1)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    dict[func].InstantOLRelay.IsInstantaneous = isValue;
                }
            }
        }

        /// <summary>
        /// Returns false when no overload dictionary exists or the function has no entry.
        /// </summary>
        public bool GetOLInstantBool(OLRFunction func)
        {
            var returnVal = false;
            if (RelayOLLevelProperty.Count > 0)
            {
                var dict = this.RelayOLLevelProperty[0];

                if (dict.ContainsKey(func))
                {
                    returnVal = RelayOLLevelProperty[0][func].InstantOLRelay.IsInstantaneous;
                }
            }

            return returnVal;
        }


        /// <summary>
        /// Two relays are equal when Mfr, Model, DeviceID and FunctionOC match by case-sensitive
        /// ordinal comparison. FunctionOL and all settings are ignored. All four strings must be
        /// non-null on both relays: the constructor sets the first three to empty, but FunctionOC
        /// stays null until a load or a caller sets it.
        /// </summary>
        public class EqualityComparer : IEqualityComparer<ETapRelay>
        {
            public bool Equals(ETapRelay x, ETapRelay y)
            {
                return x.Mfr.Equals(y.Mfr) &&
                       x.Model.Equals(y.Model) &&
                       x.DeviceID.Equals(y.DeviceID) &&
                       x.FunctionOC.Equals(y.FunctionOC);
            }

            /// <summary>
            /// The XOR of the four string hashes agrees with Equals, since equal strings hash
            /// alike. Swapping two values between fields, such as Mfr and Model, gives the same
            /// hash.
            /// </summary>
            public int GetHashCode(ETapRelay obj)
            {
                return obj.Mfr.GetHashCode() ^
                       obj.Model.GetHashCode() ^
                       obj.DeviceID.GetHashCode() ^
                       obj.FunctionOC.GetHashCode();
            }
        }

        /// <summary>
        /// Returns the result of DeepCopy, so callers get an object that shares most references
        /// with this one but owns its two level lists.
        /// </summary>
        public object Clone()
        {
            return this.DeepCopy();
        }

        /// <summary>
        /// MemberwiseClone copies every field by reference. The copy therefore shares librelay,
        /// FunctionsOCR, FunctionsOLR, OCLevelFunction, OCRFunctionToStr, RelayOCProperty,
        /// RelayOLProperty and DeviceMapped with the original. Only the two level lists are
        /// replaced with independent copies, so changing a level setting on the copy leaves the
        /// original unchanged.
        /// </summary>
        private ETapRelay DeepCopy()
        {
            var etaprelay = (ETapRelay)this.MemberwiseClone();

            etaprelay.RelayOCLevelProperty = this.DeepClone(RelayOCLevelProperty);
            etaprelay.RelayOLLevelProperty = this.DeepClone(RelayOLLevelProperty);

            return etaprelay;
        }

        /// <summary>
        /// Makes an in-memory BinaryFormatter round trip. Every object reachable from obj must be
        /// marked serializable, or Serialize throws SerializationException.
        /// </summary>
        private T DeepClone<T>(T obj)
        {
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                // The stream position is reset so that Deserialize reads from the start of what
                // Serialize just wrote, not from the end.
                ms.Position = 0;
                return (T)formatter.Deserialize(ms);
            }
        }
        #endregion


    }
}
