/*
 * Wraps one universal relay record (ETUNIVERSALRELAY) as a device and converts its relay settings
 * into other shapes. The device side stores position, rotation, service state and XML connection
 * strings. ReadPropertyFromETRelay reads the record's properties by reflection and builds two
 * lists. The first has one dictionary per filled overcurrent level, holding Phase, Ground, Neutral
 * and NegSeq settings. The second holds a single thermal overload dictionary. ExportToDictionary
 * then flattens both lists into a string dictionary whose keys are built from function names,
 * level numbers and fixed suffixes. The record must be filled before the read, and the read must
 * run before the export. Clone gives the copy its own record, lists and level settings.
 */
using TormeLia;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Text;

namespace IxnoVex
{
    /// <summary>
    /// Class wrapping 'Universal Relay Schemer Editor'
    /// </summary>
    public class EZUNIVERSALRELAY : EZFunctions, IDevice, ICloneable
    {
        /// <summary>
        /// The relay record that ReadPropertyFromETRelay reads by reflection and whose
        /// PDERowExchange text GetETXml returns. It also holds location, orientation and the
        /// in-service value. The constructor creates an empty one, and Clone gives each copy its
        /// own.
        /// </summary>
        public ETUNIVERSALRELAY etUniversalRelay;
        /// <summary>
        /// Connection objects of this device; Clone copies the list, but the copy shares the
        /// EZConnection elements with the original.
        /// </summary>
        public List<EZConnection> etConnections;
        /// <summary>
        /// Connection XML strings, appended by AddXMlConnStr and pruned by RemoveXMLConnStr;
        /// GetXMLConnStr hands out this same list, not a copy.
        /// </summary>
        public List<string> connectionXML;



        /// <summary>
        /// Backing value of OCLevelInt, set only through that property; OCLevelStr does not touch
        /// it and updates OCLevelCurInt instead.
        /// </summary>
        private int m_OCLevelInt;
        private string m_OCLevel;

        
        public string CT1;
        public string CT2;
        public string CT3;
        public string CT4;
        public string CT5;
        public string CT6;

        public string CTRelay1;
        public string CTRelay2;


        /// <summary>
        /// Public backing field of FunctionOC; writing it directly skips the FunctionOCR lookup
        /// that the FunctionOC setter performs.
        /// </summary>
        public string m_OCFunction;
        private string m_OLFunction;

        private string m_C_Status;
        private string sMfrID;
        private string sTypeID;


        private Hashtable m_Functions = new Hashtable();
        public Hashtable FunctionsProp = new Hashtable();

        public Hashtable functions
        {
            get
            {
                return m_Functions;
            }
            set
            {
                m_Functions = value;
                SetFunctionsHash();
            }
        }

        private void SetFunctionsHash()
        {
            
        }

        public string TypeFunction
        {
            get;
            set;
        }

        /// <summary>
        /// Set by the FunctionOC setter from a lookup in Helper.OCRFunction_Dict; it keeps its
        /// previous value when FunctionOC is set to null.
        /// </summary>
        public OCRFunction FunctionOCR
        {
            get;
            set;
        }

        /// <summary>
        /// Set by the FunctionOL setter through Helper.OLRFunction_Dict, and likewise left
        /// unchanged when FunctionOL is set to null.
        /// </summary>
        public OLRFunction FunctionOLR
        {
            get;
            set;
        }



        /// <summary>
        /// Plain stored level number, independent of OCLevelCurInt, which is derived from
        /// OCLevelStr.
        /// </summary>
        public int OCLevelInt
        {
            get { return m_OCLevelInt; }
            set
            {
                m_OCLevelInt = value;
            
            }
        }

        /// <summary>
        /// Derived from OCLevelStr: zero for null or empty level text, otherwise the
        /// Helper.OCLevel_Dict key whose value matches that text.
        /// </summary>
        public int OCLevelCurInt
        {
            get;
            set;
        }


        /// <summary>
        /// These single-level settings are separate from the per-level values in
        /// RelayOCLevelProperty. ExportToDictionary reads only the lists, so setting these
        /// properties does not change the exported dictionary.
        /// </summary>
        public bool IsOverCurrent
        {
            get;
            set;
        }

        public string CurveType
        {
            get;
            set;
        }

        public string OCPickupRange
        {
            get;
            set;
        }


        public short OCPickupType
        {
            get;
            set;
        }

        public string OCPickup
        {
            get;
            set;
        }

        public short OCTimeDialType
        {
            get;
            set;
        }

        public string OCTimeDial
        {
            get;
            set;
        }


        public bool IsInstantaneous
        {
            get;
            set;
        }

        public string InsPickupRange
        {
            get;
            set;
        }

        public short InstPickupType
        {
            get;
            set;
        }

        public string InstPickUp
        {
            get;
            set;
        }

        public string InstDelayRange
        {
            get;
            set;
        }

        public short InstDelayType
        {
            get;
            set;
        }

        public string InstDelay
        {
            get;
            set;
        }



        public DevMapped DeviceMapped
        {
            get;
            set;
        }



        /// <summary>
        /// Setting the level text also recomputes OCLevelCurInt, so the two stay in step as long as
        /// the value is written through this property.
        /// </summary>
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
        /// Null and empty text map to level zero without a lookup. Any other text goes through
        /// FindKeyFromValue on Helper.OCLevel_Dict, and the key found is narrowed to short before
        /// being stored in the int property.
        /// </summary>
        private void SetOCLevelCur(string value)
        {
            if ( value == null || value.Equals(string.Empty))
            {
                OCLevelCurInt = 0;
                return;
            }

            OCLevelCurInt = (short)(Helper.OCLevel_Dict.FindKeyFromValue(value));

        }


        /// <summary>
        /// Returns the Pins field, which starts at 2 and is not reassigned anywhere in this class.
        /// </summary>
        public int GetPins()
        {
            return Pins;
        }

        int Pins = 2;

        /// <summary>
        /// Creating the record and all four lists here lets ReadPropertyFromETRelay and the
        /// connection methods append without null checks; each new device starts with nParent
        /// false.
        /// </summary>
        public EZUNIVERSALRELAY()
		{
            this.nParent = false;
			this.etUniversalRelay = new ETUNIVERSALRELAY ();
            this.etConnections = new System.Collections.Generic.List<EZConnection>();
            this.connectionXML = new System.Collections.Generic.List<string>();
            this.RelayOCLevelProperty = new List<Dictionary<OCRFunction, RelayOCProperty>>();
            this.RelayOLLevelProperty = new List<Dictionary<OLRFunction, RelayOLProperty>>();
		}

        public string FunctionOC
        {
            get { return m_OCFunction; }
            set
            {
                m_OCFunction = value;
                // The raw text is stored before the lookup, so FunctionOC returns exactly what was
                // assigned even when the lookup changes nothing.
                SetFunctionOC(value);
            }
        }

        /// <summary>
        /// Null leaves FunctionOCR at its last value; any other text is mapped through
        /// FindKeyFromValue on Helper.OCRFunction_Dict.
        /// </summary>
        private void SetFunctionOC(string value)
        {
            if (value == null ) { return; }
            this.FunctionOCR = Helper.OCRFunction_Dict.FindKeyFromValue(value);
        }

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
        /// Mirrors SetFunctionOC for the overload function: null is ignored, and other text is
        /// mapped through Helper.OLRFunction_Dict into FunctionOLR.
        /// </summary>
        private void SetFunctionOL(string value)
        {
            if (value == null )
            { 
                return; 
            }
            this.FunctionOLR = Helper.OLRFunction_Dict.FindKeyFromValue(value);
        }



        #region	IDevice members


        /// <summary>
        /// Returns the record's PDERowExchange text as stored, without building anything.
        /// </summary>
        public string GetETXml()
        {
            return etUniversalRelay.PDERowExchange;
        }

        public bool nParent { get; set; }

        public int nTable { get; set; }

        public string nAddress { get; set; }

        public string nName { get; set; }

        /// <summary>
        /// Returns the live connectionXML list, so a caller that adds or removes entries changes
        /// this device's connections directly.
        /// </summary>
        public  List<string> GetXMLConnStr()
        {
            return this.connectionXML;
        }

        /// <summary>
        /// Removes every stored XML connection string that contains both the target device id in
        /// double quotes and this device's address. nAddress must be set, because String.IndexOf
        /// throws on a null argument.
        /// </summary>
        public void RemoveXMLConnStr(int devTo)
        {
            // The loop walks a snapshot copy, so removing items from connectionXML inside it does
            // not break the enumeration. Duplicate matching strings each get their own pass, so
            // all of them are removed.
            var xmlConns = this.connectionXML.ToList();
            foreach (var cn in xmlConns)
            {
                // For devTo 12 the search text is the digits 12 wrapped in double-quote
                // characters, so an id such as 123 does not match it.
                var idstr = "\"" + devTo.ToString() + "\"";
                var idIndx = cn.IndexOf(idstr);
                var addIndx = cn.IndexOf(this.nAddress);

                // The quoted id must start at index 2 or later and the address at index 1 or
                // later, so a string that begins with either one does not count as a match.
                if (idIndx > 1 && addIndx > 0)
                {
                    this.connectionXML.Remove(cn);
                }
            }

        }

        /// <summary>
        /// Coordinates are stored on the record as decimal strings; GetXY returns those same
        /// strings rather than numbers.
        /// </summary>
        public void UpdateXY(int x, int y)
        {
            this.etUniversalRelay.LocX = x.ToString();
            this.etUniversalRelay.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = this.etUniversalRelay.LocX;
            y = this.etUniversalRelay.LocY;
        }

        /// <summary>
        /// The orientation text is passed to the record unchanged, with no check on its value.
        /// </summary>
        public void SetRotation(string val)
        {
            this.etUniversalRelay.Orientation = val;
        }

        public string C_Status
        {
            get { return m_C_Status; }
            set
            {
                m_C_Status = value;
                // The status is stored first because SetService reads m_C_Status to compute the
                // record's InService value.
                SetService();
            }
        }

        public string SMfrID
        {
            get { return this.sMfrID; }
            set { this.sMfrID = value; }
        }

        public string STypeID
        {
            get { return this.sTypeID; }
            set { this.sTypeID = value; }
        }

        /// <summary>
        /// Recomputes the record's InService value from the current status string through
        /// GetInService; it runs on every C_Status assignment.
        /// </summary>
        private void SetService()
        {
             this.etUniversalRelay.InService = GetInService(m_C_Status);
        }


        /// <summary>
        /// Explicit IDevice implementation, so it can be called only through an IDevice reference.
        /// Null or empty strings are ignored, and duplicates are kept.
        /// </summary>
        void IDevice.AddXMlConnStr(string xmlConnString)
        {
            if (string.IsNullOrEmpty(xmlConnString))
            {
                return;
            }
            this.connectionXML.Add(xmlConnString);
        }

        #endregion



        public void GetRelayFunctionProp()
        {

        }

        /// <summary>
        /// One dictionary per filled overcurrent level, in level order, with index 0 as level 1.
        /// ReadPropertyFromETRelay appends to it, and ExportToDictionary numbers its keys from
        /// these positions.
        /// </summary>
        public List<Dictionary<OCRFunction, RelayOCProperty>> RelayOCLevelProperty { get; set; }

        /// <summary>
        /// Overload settings. ReadPropertyFromETRelay adds at most one entry per call, and
        /// ExportToDictionary reads only the first entry.
        /// </summary>
        public List<Dictionary<OLRFunction, RelayOLProperty>> RelayOLLevelProperty { get; set; }


        /// <summary>
        /// Fills both level lists from the current relay record, so the record must be populated
        /// first and ExportToDictionary called afterwards. Entries are appended to the existing
        /// lists, which this method does not clear.
        /// </summary>
        public void ReadPropertyFromETRelay()
        {         
            // One-based number of the next filled level. It advances only when a level is actually
            // added, and it becomes the property-name suffix used by CopyOCLevelProperties.
            int OCLCount = 1;
            // Enum.GetValues returns the values sorted by their underlying value, not by
            // declaration order, so levels are probed in that order.
            foreach (OCLevel ocLevel in Enum.GetValues(typeof(OCLevel)))
            {
                //Let's do a loop
                string fieldstr = ocLevel.ToString("g").Substring(0, 3) + ocLevel.ToString("g").Substring(3).ToLower();
                // fieldstr keeps the first three characters of the enum name and lowercases the
                // rest, so a name ABCDEF would look up a property named ABCdef. A name shorter
                // than three characters makes Substring throw.
                var pinf = typeof(ETUNIVERSALRELAY).GetProperty(fieldstr);
                // An enum value with no matching public property is skipped without ending the
                // scan or advancing OCLCount.
                if (pinf != null)
                {
                    var val = pinf.GetValue(this.etUniversalRelay);
                    // A level counts as filled only when its property value is a string that is
                    // not empty.
                    if (val is string && !string.IsNullOrEmpty(val.ToString()))
                    {
                        //Has value;
                        var odict = new Dictionary<OCRFunction, RelayOCProperty>();
                        //All Functions per Level 
                        odict.Add(OCRFunction.Phase, new RelayOCProperty());
                        odict.Add(OCRFunction.Ground, new RelayOCProperty());
                        odict.Add(OCRFunction.Neutral, new RelayOCProperty());
                        odict.Add(OCRFunction.NegSeq, new RelayOCProperty());
                        // Each level starts with fresh settings for the four functions, and
                        // CopyOCLevelProperties then fills them from properties carrying the
                        // OCLCount suffix. For example, the second filled level reads PhaseTOC2,
                        // Ph51Curve2 and so on.
                        CopyOCLevelProperties(odict, OCLCount);
                        RelayOCLevelProperty.Add(odict);
                        OCLCount++;                        
                    }
                    else
                    {
                        // The first unfilled level ends the scan, so only a leading run of filled
                        // levels is read, and a filled level after an empty one is never reached.
                        break;
                    }                   
                }
            }

            // The overload entry is built only when the record's Thermal text is not empty. It
            // holds the single Thermal key, which also carries the ground and instantaneous
            // overload settings.
            if (!string.IsNullOrEmpty(this.etUniversalRelay.Thermal))
            {            
                //Has Overload value;
                var olrdict = new Dictionary<OLRFunction, RelayOLProperty>();
                //All Functions per Level 
                olrdict.Add(OLRFunction.Thermal, new RelayOLProperty());
                CopyOLLevelProperties(olrdict);
                RelayOLLevelProperty.Add(olrdict);
            }
        }

        /// <summary>
        /// Copies one level's settings into the four function entries, reading record properties
        /// whose names end in ocrIndex. ocrDict must already hold Phase, Ground, NegSeq and
        /// Neutral, because the dictionary indexer throws KeyNotFoundException for a missing key.
        /// </summary>
        public void CopyOCLevelProperties(Dictionary<OCRFunction, RelayOCProperty> ocrDict, int ocrIndex)
        {
            PropertyInfo pinf = null;
            object val = null;
            //Handle phase OC
            Type t = typeof(ETUNIVERSALRELAY);
            // Each setting follows the same pattern: find the property by name, skip it if the
            // record type has none, and skip it if its value is null. Absent data therefore leaves
            // the entry's existing value in place.
            pinf = t.GetProperty(string.Format("PhaseTOC{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    // Only the exact text 1 turns the flag on; 0, True or an empty string all give
                    // false.
                    ocrDict[OCRFunction.Phase].OverCurRelay.IsOverCurrent = ((val.ToString().Equals("1")) ? true : false);                        
                }
            }

            // Curve, pickup range, pickup and time dial are copied as their ToString text, with no
            // parsing or range check.
            pinf = t.GetProperty(string.Format("Ph51Curve{0}", ocrIndex));
            if ( pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if ( val != null)
                {
                   ocrDict[OCRFunction.Phase].OverCurRelay.CurveType = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Ph51PkupRange{0}",ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Phase].OverCurRelay.OCPickupRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Ph51Pkup{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Phase].OverCurRelay.OCPickup = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Ph51TmDial{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Phase].OverCurRelay.OCTimeDial = val.ToString();
                }
            }

            // The 50 group fills the instantaneous part of the same function entry; its delay
            // range and delay come from the TmDialRange and TmDial properties.
            pinf = t.GetProperty(string.Format("Phase50_{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Phase].InstantRelay.IsInstantaneous = (val.ToString().Equals("1")) ? true : false;
                }
            }

            pinf = t.GetProperty(string.Format("Ph50PkupRange{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Phase].InstantRelay.InsPickupRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Ph50Pkup{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Phase].InstantRelay.InstPickUp = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Ph50TmDialRange{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Phase].InstantRelay.InstDelayRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Ph50TmDial{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Phase].InstantRelay.InstDelay = val.ToString();
                }
            }

            // The Ground, NegSeq and Neutral blocks below repeat the Phase sequence, each with its
            // own property-name prefix.
            pinf = t.GetProperty(string.Format("GroundTOC{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Ground].OverCurRelay.IsOverCurrent = ((val.ToString().Equals("1")) ? true : false);
                }
            }

            pinf = t.GetProperty(string.Format("Grd51Curve{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Ground].OverCurRelay.CurveType = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Grd51PkupRange{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Ground].OverCurRelay.OCPickupRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Grd51Pkup{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Ground].OverCurRelay.OCPickup = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Grd51TmDial{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Ground].OverCurRelay.OCTimeDial = val.ToString();
                }
            }
            pinf = t.GetProperty(string.Format("Ground50_{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Ground].InstantRelay.IsInstantaneous = (val.ToString().Equals("1")) ? true : false;
                }
            }

            pinf = t.GetProperty(string.Format("Grd50PkupRange{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Ground].InstantRelay.InsPickupRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Grd50Pkup{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Ground].InstantRelay.InstPickUp = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Grd50TmDialRange{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Ground].InstantRelay.InstDelayRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Grd50TmDial{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Ground].InstantRelay.InstDelay = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("NegseqTOC{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.NegSeq].OverCurRelay.IsOverCurrent = ((val.ToString().Equals("1")) ? true : false);
                }
            }

            pinf = t.GetProperty(string.Format("Negseq51Curve{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.NegSeq].OverCurRelay.CurveType = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Negseq51PkupRange{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.NegSeq].OverCurRelay.OCPickupRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Negseq51Pkup{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.NegSeq].OverCurRelay.OCPickup = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Negseq51TmDial{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.NegSeq].OverCurRelay.OCTimeDial = val.ToString();
                }
            }
            pinf = t.GetProperty(string.Format("NegSeq50_{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.NegSeq].InstantRelay.IsInstantaneous = (val.ToString().Equals("1")) ? true : false;
                }
            }

            pinf = t.GetProperty(string.Format("Negseq50PkupRange{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.NegSeq].InstantRelay.InsPickupRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Negseq50Pkup{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.NegSeq].InstantRelay.InstPickUp = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Negseq50TmDialRange{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.NegSeq].InstantRelay.InstDelayRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Negseq50TmDial{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.NegSeq].InstantRelay.InstDelay = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("NeutralTOC{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Neutral].OverCurRelay.IsOverCurrent = ((val.ToString().Equals("1")) ? true : false);
                }
            }

            pinf = t.GetProperty(string.Format("Neutral51Curve{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Neutral].OverCurRelay.CurveType = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Neutral51PkupRange{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Neutral].OverCurRelay.OCPickupRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Neutral51Pkup{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Neutral].OverCurRelay.OCPickup = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Neutral51TmDial{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Neutral].OverCurRelay.OCTimeDial = val.ToString();
                }
            }
            pinf = t.GetProperty(string.Format("Neutral50_{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Neutral].InstantRelay.IsInstantaneous = (val.ToString().Equals("1")) ? true : false;
                }
            }

            pinf = t.GetProperty(string.Format("Neutral50PkupRange{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Neutral].InstantRelay.InsPickupRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Neutral50Pkup{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Neutral].InstantRelay.InstPickUp = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Neutral50TmDialRange{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Neutral].InstantRelay.InstDelayRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("Neutral50TmDial{0}", ocrIndex));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    ocrDict[OCRFunction.Neutral].InstantRelay.InstDelay = val.ToString();
                }
            }
        }


        /// <summary>
        /// Reads the overload properties, which have no level suffix, into the Thermal entry;
        /// olrDict must already hold that key. The ground, instantaneous and thermal groups go to
        /// the GroundOLRelay, InstantOLRelay and ThermalOLRelay parts of that one entry.
        /// </summary>
        public void CopyOLLevelProperties(Dictionary<OLRFunction, RelayOLProperty> olrDict)
        {
            PropertyInfo pinf = null;
            object val = null;
            Type t = typeof(ETUNIVERSALRELAY);
            //Handle Ground 
            pinf = t.GetProperty(string.Format("Ground"));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    // As with the overcurrent flags, only the exact text 1 sets the flag, and
                    // anything else clears it.
                    olrDict[OLRFunction.Thermal].GroundOLRelay.IsInstantaneous = ((val.ToString().Equals("1")) ? true : false);
                }
            }

            pinf = t.GetProperty(string.Format("GroundTrip"));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    olrDict[OLRFunction.Thermal].GroundOLRelay.InstPickUp = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("GroundTripRange"));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    // The trip range is stored in InstDelayRange, not InsPickupRange.
                    // ExportToDictionary falls back to InstDelayRange when InsPickupRange is null,
                    // which is how this value reaches the GroundTripRange key.
                    olrDict[OLRFunction.Thermal].GroundOLRelay.InstDelayRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("GroundTimeDelay"));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    olrDict[OLRFunction.Thermal].GroundOLRelay.InstDelay = val.ToString();
                }
            }

            // Instantaneous
            pinf = t.GetProperty(string.Format("Instantaneous"));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    olrDict[OLRFunction.Thermal].InstantOLRelay.IsInstantaneous = ((val.ToString().Equals("1")) ? true : false);
                }
            }

            pinf = t.GetProperty(string.Format("InstantaneousTrip"));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    olrDict[OLRFunction.Thermal].InstantOLRelay.InstPickUp = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("InstantaneousTripRange"));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    // The same placement as in the ground group: the range lands in InstDelayRange
                    // and is exported as InstantaneousTripRange through the same fallback.
                    olrDict[OLRFunction.Thermal].InstantOLRelay.InstDelayRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("InstantaneousTimeDelay"));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    olrDict[OLRFunction.Thermal].InstantOLRelay.InstDelay = val.ToString();
                }
            }
           
            // Thermal
            pinf = t.GetProperty(string.Format("Thermal"));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    // For the thermal group the flag is kept in IsOverCurrent rather than
                    // IsInstantaneous, and ExportToDictionary reads it from there.
                    olrDict[OLRFunction.Thermal].ThermalOLRelay.IsOverCurrent = ((val.ToString().Equals("1")) ? true : false);
                }
            }

            pinf = t.GetProperty(string.Format("ThermalTrip"));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    olrDict[OLRFunction.Thermal].ThermalOLRelay.OCPickup = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("ThermalTripRange"));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    olrDict[OLRFunction.Thermal].ThermalOLRelay.OCPickupRange = val.ToString();
                }
            }

            pinf = t.GetProperty(string.Format("ThermalType"));
            if (pinf != null)
            {
                val = pinf.GetValue(this.etUniversalRelay, null);
                if (val != null)
                {
                    // The ThermalType text is written to both OCTimeDial and CurveType; the export
                    // takes its ThermalType value from CurveType.
                    olrDict[OLRFunction.Thermal].ThermalOLRelay.OCTimeDial = val.ToString();
                    olrDict[OLRFunction.Thermal].ThermalOLRelay.CurveType = val.ToString();
                }
            }
        }


        /// <summary>
        /// Method that does The Export to UC. Every Map, will be taken care of here. Inner method calls will do the required.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ExportToDictionary()
        {
            // Keys are built from function names, level numbers and suffixes, and values are the
            // stored strings, so a null setting is exported as a null value.
            Dictionary<string, string> ducDict = new Dictionary<string, string>();

            if (RelayOCLevelProperty != null)
            {
                for (int idx = 0; idx < RelayOCLevelProperty.Count; idx++)
                {
                    var ocfnDict = RelayOCLevelProperty[idx];
                    // Keys use one-based level numbers, so list index 0 produces keys ending in 1.
                    var levelidx = idx + 1;
                    //Copy Level Function
                    string levelFunctionStr = string.Format("OCLevel{0}", levelidx.ToString());
                    string levelstr = string.Format("OC{0}", levelidx.ToString());
                    // For the first level this adds OCLevel1 with the value OC1. Each level number
                    // is used once, so this Add cannot collide with another level's entry.
                    ducDict.Add(levelFunctionStr, levelstr);


                    foreach (var ocFunc in ocfnDict)
                    {
                        var func = ocFunc.Key;
                        var prop = ocFunc.Value;
                        //Copy OCRFunctions
                        string ocKeyStr = GetRelayOCCheckbox(func, idx + 1);
                        // Flag keys keep the first value written. If two functions produce the
                        // same key, such as the empty key returned for an unhandled function, the
                        // later value is dropped.
                        if (!ducDict.ContainsKey(ocKeyStr))
                        {
                            // The flag goes through bool.ToString, which yields True or False,
                            // before GetBoolValueFromStr converts it.
                            ducDict.Add(ocKeyStr, GetBoolValueFromStr(prop.OverCurRelay.IsOverCurrent.ToString()));
                        }

                        string insKeyStr = GetRelayInstantCheckbox(func, idx + 1);
                        if (!ducDict.ContainsKey(insKeyStr))
                        {
                            ducDict.Add(insKeyStr, GetBoolValueFromStr(prop.InstantRelay.IsInstantaneous.ToString()));
                        }

                        // Unlike the flag keys, setting keys are overwritten, so the last function
                        // that writes a shared key wins. For level 2 the curve key is the
                        // function's OCRFunctionToStr text followed by 51Curve2.
                        string curveKeyStr = GetOCCurve(func, idx+1);
                        if (!ducDict.ContainsKey(curveKeyStr))
                        {
                            ducDict.Add(curveKeyStr, prop.OverCurRelay.CurveType);
                        }
                        else
                        {
                            ducDict[curveKeyStr] = prop.OverCurRelay.CurveType;
                        }


                        string pickupRangeStr = GetOCPickupRange(func, idx+1);
                        if (!ducDict.ContainsKey(pickupRangeStr))
                        {
                            ducDict.Add(pickupRangeStr, prop.OverCurRelay.OCPickupRange);
                        }
                        else
                        {
                            ducDict[pickupRangeStr] = prop.OverCurRelay.OCPickupRange;
                        }

                        string oCPickupStr = GetOCPickup(func, idx + 1);
                        if (!ducDict.ContainsKey(oCPickupStr))
                        {
                            ducDict.Add(oCPickupStr, prop.OverCurRelay.OCPickup);
                        }
                        else
                        {
                            ducDict[oCPickupStr] = prop.OverCurRelay.OCPickup;
                        }


                        string timeDialStr = GetOCTimeDial(func, idx + 1);
                        if (!ducDict.ContainsKey(timeDialStr))
                        {
                            ducDict.Add(timeDialStr, prop.OverCurRelay.OCTimeDial);
                        }
                        else
                        {
                            ducDict[timeDialStr] = prop.OverCurRelay.OCTimeDial;
                        }

                        string insPRangeStr = GetInstPickupRange(func, idx + 1);
                        if (!ducDict.ContainsKey(insPRangeStr))
                        {
                            ducDict.Add(insPRangeStr, prop.InstantRelay.InsPickupRange);
                        }
                        else
                        {
                            ducDict[insPRangeStr] = prop.InstantRelay.InsPickupRange;
                        }

                        string insPickStr = GetInstPickup(func, idx + 1);
                        if (!ducDict.ContainsKey(insPickStr))
                        {
                            ducDict.Add(insPickStr, prop.InstantRelay.InstPickUp);
                        }
                        else
                        {
                            ducDict[insPickStr] = prop.InstantRelay.InstPickUp;
                        }

                        string instDelayRangeStr = GetInstDelayRange(func, idx + 1);
                        if (!ducDict.ContainsKey(instDelayRangeStr))
                        {
                            ducDict.Add(instDelayRangeStr, prop.InstantRelay.InstDelayRange);
                        }
                        else
                        {
                            ducDict[instDelayRangeStr] = prop.InstantRelay.InstDelayRange;
                        }

                        string instDelayStr = GetInstDelay(func, idx + 1);
                        if (!ducDict.ContainsKey(instDelayStr))
                        {
                            ducDict.Add(instDelayStr, prop.InstantRelay.InstDelay);
                        }
                        else
                        {
                            ducDict[instDelayStr] = prop.InstantRelay.InstDelay;
                        }
                    }
                }
            }


            // Only the first overload dictionary is exported; a null or empty list adds no
            // overload keys.
            if (RelayOLLevelProperty != null && RelayOLLevelProperty.Count > 0)
            {
                // This loop runs exactly once, and the Count check above guarantees that index 0
                // exists.
                for (int idx = 0; idx < 1; idx++)
                {
                    var odict = RelayOLLevelProperty[idx];
                    foreach (var olprop in odict)
                    {
                        if (olprop.Key == OLRFunction.Thermal)
                        {
                            // Overload flags are written directly as 1 and 0, without going
                            // through GetBoolValueFromStr as the overcurrent flags do.
                            var ocstr = olprop.Value.ThermalOLRelay.IsOverCurrent ? "1" : "0";
                            ducDict.Add("Thermal", ocstr);
                            ducDict.Add("ThermalTrip", olprop.Value.ThermalOLRelay.OCPickup);
                            ducDict.Add("ThermalTripRange", olprop.Value.ThermalOLRelay.OCPickupRange);
                            ducDict.Add("ThermalType", olprop.Value.ThermalOLRelay.CurveType.ToString());
                        }

                        // The Ground and Instant branches also run for a Thermal entry without its
                        // own Ground or Instant key, since ReadPropertyFromETRelay stores them there.
                        if (olprop.Key == OLRFunction.Ground || (olprop.Key == OLRFunction.Thermal && !odict.ContainsKey(OLRFunction.Ground)))
                        {
                            var ocstr = olprop.Value.GroundOLRelay.IsInstantaneous ? "1" : "0";
                            ducDict.Add("Ground", ocstr);
                            // When InsPickupRange is null, the ?? operator falls back to
                            // InstDelayRange, which is where CopyOLLevelProperties stores
                            // GroundTripRange.
                            ducDict.Add("GroundTripRange", olprop.Value.GroundOLRelay.InsPickupRange ?? olprop.Value.GroundOLRelay.InstDelayRange);
                            ducDict.Add("GroundTrip", olprop.Value.GroundOLRelay.InstPickUp);
                            ducDict.Add("GroundTimeDelay", olprop.Value.GroundOLRelay.InstDelay);
                        }

                        if (olprop.Key == OLRFunction.Instant || (olprop.Key == OLRFunction.Thermal && !odict.ContainsKey(OLRFunction.Instant)))
                        {
                            var ocstr = olprop.Value.InstantOLRelay.IsInstantaneous ? "1" : "0";
                            ducDict.Add("Instantaneous", ocstr);
                            // The same fallback applies to the instantaneous overload, whose trip
                            // range CopyOLLevelProperties also stores in InstDelayRange.
                            ducDict.Add("InstantaneousTripRange", olprop.Value.InstantOLRelay.InsPickupRange ?? olprop.Value.InstantOLRelay.InstDelayRange);
                            ducDict.Add("InstantaneousTrip", olprop.Value.InstantOLRelay.InstPickUp);
                            ducDict.Add("InstantaneousTimeDelay", olprop.Value.InstantOLRelay.InstDelay);
                        }
                    }
                }
            }
            
            return ducDict;
        }


        /// <summary>
        /// Builds the overcurrent flag key from the function's text, then TOC and the level number.
        /// The text comes from OCRFunctionToStrCB for four functions and from OCRFunctionToStr for
        /// SenGround.
        /// </summary>
        private string GetRelayOCCheckbox(OCRFunction func, int oclevel)
        {
            StringBuilder rocb = new StringBuilder();
            string retval;
            switch (func)
            {
                case OCRFunction.Phase:
                    retval = OCRFunctionToStrCB[OCRFunction.Phase];
                    rocb.Append(string.Format("{0}TOC{1}", retval, oclevel));
                    break;

                case OCRFunction.Ground:
                    retval = OCRFunctionToStrCB[OCRFunction.Ground];
                    rocb.Append(string.Format("{0}TOC{1}", retval, oclevel));
                    break;

                case OCRFunction.Neutral:
                    retval = OCRFunctionToStrCB[OCRFunction.Neutral];
                    rocb.Append(string.Format("{0}TOC{1}", retval, oclevel));
                    break;
                case OCRFunction.NegSeq:
                    retval = OCRFunctionToStrCB[OCRFunction.NegSeq];
                    rocb.Append(string.Format("{0}TOC{1}", retval, oclevel));
                    break;
                case OCRFunction.SenGround:
                    retval = OCRFunctionToStr[OCRFunction.SenGround];
                    rocb.Append(string.Format("{0}TOC{1}", retval, oclevel));
                    break;
              }
            // A function outside these five cases leaves the builder empty, so the method returns
            // an empty key.
            return rocb.ToString();
        }

        /// <summary>
        /// Instantaneous flag keys are fixed text per function plus 50_ and the level, with no name
        /// lookup; level 3 of Ground gives Ground50_3.
        /// </summary>
        private string GetRelayInstantCheckbox(OCRFunction func, int oclevel)
        {
            StringBuilder rocb = new StringBuilder();
            switch (func)
            {
                case OCRFunction.Phase:
                    
                    rocb.Append(string.Format("Phase50_{0}",oclevel));
                    break;

                case OCRFunction.Ground:
                    
                    rocb.Append(string.Format("Ground50_{0}",oclevel));
                    break;

                case OCRFunction.Neutral:
                     
                    rocb.Append(string.Format("Neutral50_{0}",oclevel));
                    break;
                case OCRFunction.NegSeq:
                    
                    rocb.Append(string.Format("Negseq50_{0}",oclevel));
                    break;
                case OCRFunction.SenGround:
                   
                    rocb.Append(string.Format("Senground50_{0}",oclevel));
                    break;
            }
            return rocb.ToString();
        }
                  

        /// <summary>
        /// The setting keys below all take the function text from OCRFunctionToStr and differ only
        /// in their suffix. Time overcurrent uses 51Curve, 51PkupRange, 51Pkup and 51TmDial;
        /// instantaneous uses 50PkupRange, 50Pkup, 50TmDialRange and 50TmDial. Each suffix is
        /// followed by the level number.
        /// </summary>
        private string GetOCCurve(OCRFunction func, int oclevel)
        {
            var ocretstr = "Curve"; 
            string retval = OCRFunctionToStr[func];
            retval = string.Format("{0}51",retval);
            retval = string.Format("{0}{1}{2}", retval, ocretstr, oclevel.ToString());
            return retval;
        }

        private string GetOCPickupRange(OCRFunction func, int oclevel)
        {
            var ocretstr = "PkupRange";
            string retval = OCRFunctionToStr[func];
            retval = string.Format("{0}51{1}{2}", retval, ocretstr, oclevel);
            return retval;
        }

        private string GetOCPickup(OCRFunction func, int oclevel)
        {
            string retval = OCRFunctionToStr[func];
            retval = string.Format("{0}51Pkup{1}", retval, oclevel.ToString());
            return retval;
        }
        
        private string GetOCTimeDial(OCRFunction func, int oclevel)
        {
            string retval = OCRFunctionToStr[func];
            retval = string.Format("{0}51TmDial{1}", retval,oclevel.ToString());
            return retval;
        }

        private string GetInstPickupRange(OCRFunction func, int oclevel)
        {
            string retval = OCRFunctionToStr[func];
            retval = string.Format("{0}50PkupRange{1}", retval, oclevel.ToString());
            return retval;
        }

        private string GetInstPickup(OCRFunction func, int oclevel)
        {
            string retval = OCRFunctionToStr[func];
            retval = string.Format("{0}50Pkup{1}", retval, oclevel.ToString());
            return retval;
        }

        private string GetInstDelayRange(OCRFunction func, int oclevel)
        {
            string retval = OCRFunctionToStr[func];
            retval = string.Format("{0}50TmDialRange{1}", retval, oclevel.ToString());
            return retval;
        }

        private string GetInstDelay(OCRFunction func, int oclevel)
        {
            string retval = OCRFunctionToStr[func];
            retval = string.Format("{0}50TmDial{1}", retval, oclevel.ToString());
            return retval;
        }


        #region ICloneable Members

        /// <summary>
        /// Returns an independent copy built by DeepCopy; callers must cast the result back to
        /// EZUNIVERSALRELAY.
        /// </summary>
        public object Clone()
        {
            return this.DeepCopy();
        }

        #endregion

        // Do Deep copy for Lists /Dictionaries.
        private EZUNIVERSALRELAY DeepCopy()
        {
            // MemberwiseClone leaves the copy sharing both hashtables with the original. The relay
            // record, the connection lists and the two level lists below get their own copies.
            var copy = (EZUNIVERSALRELAY)this.MemberwiseClone();
            // The record gets a member-by-member copy, so moving or rotating the copy does not
            // change the original's record.
            copy.etUniversalRelay = CopyRelayRecord(this.etUniversalRelay);
            // Both lists are new, but the EZConnection objects in them are shared with the
            // original.
            copy.etConnections = this.etConnections == null ? null : new List<EZConnection>(this.etConnections);
            copy.connectionXML = this.connectionXML == null ? null : new List<string>(this.connectionXML);
            if (this.RelayOCLevelProperty != null)
            {
                // The level lists go through a serializer round trip, so their dictionaries and
                // property objects are fully separate; a null list stays null in the copy.
                copy.RelayOCLevelProperty = DeepClone<List<Dictionary<OCRFunction, RelayOCProperty>>>(this.RelayOCLevelProperty);
            }

            if (this.RelayOLLevelProperty != null)
            {
                copy.RelayOLLevelProperty = DeepClone<List<Dictionary<OLRFunction, RelayOLProperty>>>(this.RelayOLLevelProperty);
            }
            
            return copy;
        }

        /// <summary>
        /// Copies public instance fields that are not readonly, plus public properties that can be
        /// both read and written and take no index. Values are assigned as they are, so
        /// reference-typed members end up shared by both records. Null input returns null.
        /// </summary>
        private static ETUNIVERSALRELAY CopyRelayRecord(ETUNIVERSALRELAY src)
        {
            if (src == null) { return null; }
            var dst = new ETUNIVERSALRELAY();
            foreach (var f in typeof(ETUNIVERSALRELAY).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!f.IsInitOnly) { f.SetValue(dst, f.GetValue(src)); }
            }
            foreach (var p in typeof(ETUNIVERSALRELAY).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers and read-only or write-only properties are skipped, because a plain get
                // followed by a set cannot copy them.
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                {
                    p.SetValue(dst, p.GetValue(src, null), null);
                }
            }
            return dst;
        }

        /// <summary>
        /// Round-trips obj through DataContractSerializer in memory. T and everything it contains
        /// must be serializable by that serializer, or WriteObject throws.
        /// </summary>
        private T DeepClone<T>(T obj)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(T));
                serializer.WriteObject(ms, obj);
                // Rewinding is required because ReadObject reads from the current position, which
                // is at the end of the stream after writing.
                ms.Position = 0;

                return (T)serializer.ReadObject(ms);
            }
        }
    }
}
