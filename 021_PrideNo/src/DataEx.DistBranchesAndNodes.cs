/*
 * Converts GIS distribution features into export rows, one record per feature, for a network
 * model. Each Update method disposes and rebuilds its member record, maps the field names and
 * values into it, and fills in its ID, OID, subtype, phase and kV. It then returns the record's
 * PDERowExchange string and hands the feeder back through the ref FID. The line, cable, edge,
 * junction, transformer and bus-duct paths call DetermineLayer, which picks a layer name from a
 * voltage band and a connection type. For junctions and equipment, DetermineLayer reads those
 * values through GetConnectedKV from m_htLineKV, so that table, the code dictionaries, m_MapUnits,
 * m_sDISTUNIT and the grounding settings must be filled before any Update call.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Specialized;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;

//
using ETOperations;
using ETGlobalData;
//
using TormeLia;

namespace PrideNo
{
    /// <summary>
    /// This is a class for handling updating the NORRITIX data from the ESRI data
    /// </summary>
    public partial class DataEx
    {
        /// <summary>
        /// Equipment context passed to GetkV when the transformer's primary and secondary kV are
        /// resolved.
        /// </summary>
        protected string m_GISEquipment;

        /// <summary>
        /// Only the first element is read; it is appended to the Comments of every line and cable,
        /// so the array needs at least one entry.
        /// </summary>
        protected string[] m_sDISTUNIT;

        /// <summary>
        /// When set to 1, three-phase transformers take primaryXfmrGrounding and
        /// secondaryXfmrGrounding instead of their mapped grounding. Any other value keeps the
        /// mapped grounding.
        /// </summary>
        private int useXfmrGrounding;
        /// <summary>
        /// Grounding code for the transformer HV side when the override is on. Values 0, 1 and 2
        /// pass through, and any other value becomes "0".
        /// </summary>
        private int primaryXfmrGrounding;
        /// <summary>
        /// Grounding code for the transformer LV side when the override is on. Values 0, 1 and 2
        /// pass through, and any other value becomes "2".
        /// </summary>
        private int secondaryXfmrGrounding;

        #region Members
        /// <summary>
        /// Each record below is disposed and replaced at the start of its Update method, so a
        /// record only holds the feature currently being converted. m_DCable is also rebuilt by
        /// UpdateDistEdge.
        /// </summary>
        private ETDISTCABLE m_DCable;
        private ETDISTCUT m_DCut;
        private ETDISTEDGE m_DEdge;
        private ETDISTJUNCTION m_DJunction;
        private ETDISTJUMPER m_DJumper;
        private ETDISTLINE m_DLine;
        private ETDISTXFMR m_DXfmr;
        private ETDISTSUBSTATION m_DSubstation;
        private ETBUSDUCT m_OLVBusDuct;
        private ETDISTOPENPOINT m_DOpenpoint;
        private ETDISTSPLICE m_DSplice;
        /// <summary>
        /// Values may be a single string or a string array. Lines use the first array element,
        /// while cables read only plain string values.
        /// </summary>
        protected ListDictionary m_ldConductorSizeCodes;
        protected ListDictionary m_ldConductorInsulationCodes;
        protected ListDictionary m_ldConductorSourceCodes;
        /// <summary>
        /// Keyed by the connection ids returned by GetCons. Each value is a string array read at
        /// indexes 0 to 3: two kV candidates, a raw equipment value and a value copied out for
        /// junctions.
        /// </summary>
        protected Hashtable m_htLineKV;
        /// <summary>
        /// Holds an esriUnits code that GetMapUnit turns into a length-unit code.
        /// </summary>
        protected double m_MapUnits;
        /// <summary>
        /// When true, any line, cable or transformer whose normalized phase is "TD Unknown" gets
        /// InService "0".
        /// </summary>
        public bool bPhaseToOutOfService;
        #endregion //Members


        #region Helper Functions
        /// <summary>
        /// Builds the transformer row and resolves its primary and secondary kV. It lets
        /// DetermineLayer lower the secondary kV to the lowest connected voltage, and returns the
        /// layer name through the ref type argument. It then applies grounding by phase, with the
        /// override settings used only for three-phase units.
        /// </summary>
        private string UpdateDistXfmr(ArrayList mappedVal, ArrayList norritixFields,
                                        Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
        {

            int iSubType;
            string status = string.Empty;
            Hashtable htXfmrEquipmentDictionary = new Hashtable();
            // Disposing and rebuilding keeps values from the previous feature out of this row.
            m_DXfmr.Dispose();
            m_DXfmr = new ETDISTXFMR();
            m_DXfmr.CreateNameAndValArrays();
            m_DXfmr.MapData(norritixFields, mappedVal);
            // When the mapping has no OID column, the feature's UID serves as the OID.
            if (!norritixFields.Contains("OID")) { m_DXfmr.OID = UID; }

            if (htsubtype != null)
            {
                if (m_DXfmr.SubType != "")
                {
                    // Convert.ToInt16 throws on a non-numeric subtype. The int result is boxed as
                    // Int32, so the subtype table must be keyed by int for the lookup to match.
                    iSubType = Convert.ToInt16(m_DXfmr.SubType);
                    m_DXfmr.SubType = (string)htsubtype[iSubType];

                    //occasionally the subtypecode is not found!
                    if (m_DXfmr.SubType == null) { m_DXfmr.SubType = string.Empty; }
                }
            }
            else
            {
                m_DXfmr.SubType = string.Empty;
            }
            // Returns the mapped feeder to the caller through the ref FID.
            FID = m_DXfmr.FeederID;
            m_DXfmr.ID = string.Format("Xfmr_{0}", UID);
            m_DXfmr.ReferenceDWG = UID;
            double primKV, secKV;
            string hvGrd, lvGrd;
            //TD PHASE
            string tdPhase = m_DXfmr.TD_Phase;
            // Normalizes the raw phase value; both the out-of-service check and the three-phase
            // grounding test use this result.
            tdPhase = GetActualPhase(tdPhase);
            m_DXfmr.TD_Phase = tdPhase;
            if ((this.bPhaseToOutOfService) && (m_DXfmr.TD_Phase == "TD Unknown"))
            {
                m_DXfmr.InService = "0";
            }
            //KV
            if (m_DXfmr.PrimKV.Length > 0)
            {
                // An empty kV field skips GetkV and counts as 0.
                primKV = Convert.ToDouble(GetkV(m_DXfmr.PrimKV, m_GISEquipment, UID, tdPhase));
            }
            else
            {
                primKV = 0d;
            }

            if (m_DXfmr.SecKV.Length > 0)
            {
                secKV = Convert.ToDouble(GetkV(m_DXfmr.SecKV, m_GISEquipment, UID, tdPhase));
            }
            else
            {
                secKV = 0d;
            }
            this.GetXfmrCons(UID, primKV, secKV, tdPhase);
            // For XFMR, GetConnectedKV starts from secKV and keeps the lowest connection kV below
            // it. For example, with secKV 12.47 and connections at 12.47 and 0.24, the result is
            // 0.24, which falls in the secondary band. The layer name goes into type and the
            // connection's feeder value into status.
            DetermineLayer(UID, "XFMR", ref secKV, ref type, ref status); //for no connection default use secondary voltage for the layer

            //assign the correct kV values back to the transformer dev
            m_DXfmr.PrimKV = primKV.ToString();
            m_DXfmr.SecKV = secKV.ToString();

            //Ensure mva values are correct
            if (m_DXfmr.MaxKVA == "") { m_DXfmr.MaxKVA = m_DXfmr.KVA; }

            //Three phase transformers: use the grounding settings if activated, otherwise the mapped grounding
            if (tdPhase == "TD_ABC" || tdPhase == "TD_ABCN")
            {
                // The override applies only to three-phase transformers; both sides of single- and
                // two-phase units are set to "2".
                if (useXfmrGrounding == 1)
                {
                    switch (primaryXfmrGrounding)
                    {
                        case 0:
                            m_DXfmr.HVGrd = "0";
                            break;
                        case 1:
                            m_DXfmr.HVGrd = "1";
                            break;
                        case 2:
                            m_DXfmr.HVGrd = "2";
                            break;
                        default:
                            m_DXfmr.HVGrd = "0";
                            break;
                    }
                    switch (secondaryXfmrGrounding)
                    {
                        case 0:
                            m_DXfmr.LVGrd = "0";
                            break;
                        case 1:
                            m_DXfmr.LVGrd = "1";
                            break;
                        case 2:
                            m_DXfmr.LVGrd = "2";
                            break;
                        default:
                            m_DXfmr.LVGrd = "2";
                            break;
                    }
                }
                else
                {
                    hvGrd = m_DXfmr.HVGrd;
                    lvGrd = m_DXfmr.LVGrd;
                    // Trims the mapped grounding, normalizes it, then converts it to engine codes
                    // before storing it back.
                    hvGrd = GetActualXFMRGroundConfig(hvGrd.Trim());
                    lvGrd = GetActualXFMRGroundConfig(lvGrd.Trim());
                    hvGrd = MapToEngineValues(hvGrd);
                    lvGrd = MapToEngineValues(lvGrd);
                    m_DXfmr.HVGrd = hvGrd;
                    m_DXfmr.LVGrd = lvGrd;
                }
            }
            else
            {
                //default to ungrounded
                m_DXfmr.HVGrd = "2";
                m_DXfmr.LVGrd = "2";
            }
            // With no rated kV mapped, the secondary kV resolved above is used.
            if (m_DXfmr.RatedKV.Length == 0)
            {
                m_DXfmr.RatedKV = secKV.ToString();
            }

            // The row is read from the live member, and the next UpdateDistXfmr call disposes that
            // member.
            return m_DXfmr.PDERowExchange;
        }

        /// <summary>
        /// Obtain the FieldMS for Line Units
        /// </summary>
        /// <returns></returns>
        private string GetMapUnit()
        {
            // Feet and inches map to "0", miles to "1", meters to "2" and kilometers to "3".
            // Decimal degrees and any unlisted unit also yield "2".
            if (m_MapUnits == (int)esriUnits.esriInches ||
                 m_MapUnits == (int)esriUnits.esriFeet)
            {
                return "0";
            }
            else if (m_MapUnits == (int)esriUnits.esriMiles)
            {
                return "1";
            }
            else if (m_MapUnits == (int)esriUnits.esriMeters)
            {
                return "2";
            }
            else if (m_MapUnits == (int)esriUnits.esriKilometers)
            {
                return "3";
            }
            else if ((int)esriUnits.esriDecimalDegrees == m_MapUnits)
            {
                return "2";
            }
            else
                return "2";

        }
        #region "UpdateDistLine"
        /// <summary>
        /// Builds the overhead line row. Its layer comes from its own rated kV, and conductor
        /// configuration, size, source and material are translated through the code dictionaries.
        /// </summary>
        private string UpdateDistLine(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype,
                                      string UID, ref string FID, IFeature feat, ref string lyr, ref string type)
        {
            int iSubType;
            string[] edt;
            double kv;
            string status = string.Empty;
            string _tdPhase;

            m_DLine.Dispose();
            m_DLine = new ETDISTLINE();
            m_DLine.CreateNameAndValArrays();
            m_DLine.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID")) { m_DLine.OID = UID; }

            if (htsubtype != null)
            {
                // Unlike the transformer path, a subtype code missing from the table leaves
                // SubType null here.
                if (m_DLine.SubType != "")
                {
                    iSubType = Convert.ToInt16(m_DLine.SubType);
                    m_DLine.SubType = (string)htsubtype[iSubType];
                }
            }
            else
            {
                // With no subtype table, SubType is set to null rather than empty.
                m_DLine.SubType = null;
            }
            FID = m_DLine.FeederID;
            m_DLine.ID = string.Format("Line_{0}", UID);
            m_DLine.ReferenceDWG = UID;
            // The line's subtype is passed to GetkV as the equipment context.
            m_DLine.RatedKV = GetkV(m_DLine.RatedKV, m_DLine.SubType, UID);
            kv = Convert.ToDouble(m_DLine.RatedKV);
            //  ?? Very Important ?? to get the correct kV from the connection!
            DetermineLayer(UID, "LINE", ref kv, ref type, ref status);
            //TD PHASE
            _tdPhase = m_DLine.TD_Phase;
            _tdPhase = GetActualPhase(_tdPhase);
            m_DLine.TD_Phase = _tdPhase;
            if ((this.bPhaseToOutOfService) && (m_DLine.TD_Phase == "TD Unknown"))
            {
                m_DLine.InService = "0";
            }
            //Map Unit
            m_DLine.LengthUnit = GetMapUnit();
            // GetMapUnit sets the length-unit code, and the first m_sDISTUNIT entry is recorded as
            // text.
            m_DLine.Comments = string.Format("{0}{1}", "ESRI Length Unit: ", this.m_sDISTUNIT[0]);

            //ckt configuration
            string strConduction = m_DLine.CondConfig;
            // Only the second element of the returned array is kept; a null result leaves the
            // mapped configuration in place.
            edt = this.GetCondConfig(strConduction);

            if (edt != null) { m_DLine.CondConfig = edt[1]; }

            //conductor size
            string strConduct = m_DLine.CondSize;
            // A normalized size with no dictionary entry keeps its mapped value.
            strConduct = GetActualCondSize(strConduct);

            if (m_ldConductorSizeCodes.Contains(strConduct))
            {
                // For an array entry, the first element is taken as the size code.
                if (!(m_ldConductorSizeCodes[strConduct].GetType().IsArray))
                {
                    m_DLine.CondSize = m_ldConductorSizeCodes[strConduct] as string;
                }
                else
                {
                    m_DLine.CondSize = (m_ldConductorSizeCodes[strConduct] as string[])[0];
                }
            }

            //source
            string s = m_DLine.Source;
            s = this.GetActualCondSource(s);
            // A source not found in the dictionary keeps its mapped value.
            if (m_ldConductorSourceCodes.Contains(s))
            {
                m_DLine.Source = (string)m_ldConductorSourceCodes[s];
            }
            //conductor material
            if (m_DLine.PhsCondMat == "AL")
            {
                m_DLine.PhsCondMat = Convert.ToString(0);
            }
            else if (m_DLine.PhsCondMat == "CU")
            {
                m_DLine.PhsCondMat = Convert.ToString(1);
            }
            else
            {
                m_DLine.PhsCondMat = Convert.ToString(0);
            }
            m_DLine.OhmsPerLength = "1000";//always work with Ohms/Kft
            return m_DLine.PDERowExchange;
        }
        #endregion //"UpdateDistLine"

        #region "UpdateDistCable"
        /// <summary>
        /// Builds the underground cable row. It follows the line flow but adds insulation mapping
        /// and leaves out conductor configuration and material.
        /// </summary>
        private string UpdateDistCable(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype,
                                       string UID, ref string FID, IFeature feat, ref string lyr, ref string type)
        {
            int iSubType;
            double kv;
            string _tdPhase, _conduction, _source, _msiInsulation;
            string status = string.Empty;

            m_DCable.Dispose();
            m_DCable = new ETDISTCABLE();
            m_DCable.CreateNameAndValArrays();
            m_DCable.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID")) { m_DCable.OID = UID; }

            if (htsubtype != null)
            {
                if (m_DCable.SubType != "")
                {
                    iSubType = Convert.ToInt16(m_DCable.SubType);
                    m_DCable.SubType = (string)htsubtype[iSubType];
                }
            }
            else
            {
                m_DCable.SubType = null;
            }

            FID = m_DCable.FeederID;
            m_DCable.ID = string.Format("Cable_{0}", UID);
            m_DCable.ReferenceDWG = UID;
            m_DCable.RatedKV = GetkV(m_DCable.RatedKV, m_DCable.SubType, UID);

            kv = Convert.ToDouble(m_DCable.RatedKV);
            //  ?? Very Important ?? to get the correct kV from the connection!
            DetermineLayer(UID, "CABLE", ref kv, ref type, ref status);
            //TD PHASE
            _tdPhase = m_DCable.TD_Phase;
            _tdPhase = GetActualPhase(_tdPhase);
            m_DCable.TD_Phase = _tdPhase;
            if ((this.bPhaseToOutOfService) && (m_DCable.TD_Phase == "TD Unknown"))
            {
                m_DCable.InService = "0";
            }
            //Map Unit
            m_DCable.LengthUnit = GetMapUnit();
            m_DCable.Comments = string.Format("{0}{1}", "ESRI Length Unit: ", this.m_sDISTUNIT[0]);

            //conductor size
            _conduction = m_DCable.CondSize;
            _conduction = GetActualCondSize(_conduction);
            // The `as string` cast yields null for an array entry; that case and any exception
            // both store size "0".
            if (m_ldConductorSizeCodes.Contains(_conduction))
            {
                try
                {
                    m_DCable.CondSize = m_ldConductorSizeCodes[_conduction] as string;
                    if (m_DCable.CondSize == null)
                        m_DCable.CondSize = "0";
                }
                catch (System.Exception )
                {
                    m_DCable.CondSize = "0";
                }
            }
            //msi insulation
            _msiInsulation = m_DCable.Insulation;
            _msiInsulation = GetActualCondInsulation(_msiInsulation);
            // Insulation is normalized first and replaced only when a code exists for it.
            if (m_ldConductorInsulationCodes.Contains(_msiInsulation))
            {
                m_DCable.Insulation = (string)m_ldConductorInsulationCodes[_msiInsulation];
            }
            //source
            _source = m_DCable.Source;
            _source = GetActualCondSource(_source);
            if (m_ldConductorSourceCodes.Contains(_source))
            {
                m_DCable.Source = (string)m_ldConductorSourceCodes[_source];
            }
            //OHMS per Length
            m_DCable.OhmsPerLength = "1000";//always work with Ohms/Kft
            return m_DCable.PDERowExchange;
        }
        #endregion //"UpdateDistCable"

        #region "UpdateDistEdge"
        /// <summary>
        /// Resolves an edge's kV, phase and layer, then writes it out as a cable record. Fields are
        /// mapped again into a fresh m_DCable, and the edge's kV, phase, length, feeder and
        /// identifiers are copied over it. R, X and Y are set to "0".
        /// </summary>
        private string UpdateDistEdge(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype,
                                        string UID, ref string FID, ref string lyr, ref string type)
        {
            double kv;
            string tdPhase;
            string status = string.Empty;

            m_DEdge.Dispose();
            m_DEdge = new ETDISTEDGE();
            m_DEdge.CreateNameAndValArrays();
            m_DEdge.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID")) { m_DEdge.OID = UID; }

            FID = m_DEdge.FeederID;
            m_DEdge.ID = string.Format("Edge_{0}", UID);
            m_DEdge.ReferenceDWG = UID;
            // Edges carry no subtype, so GetkV gets an empty equipment context.
            m_DEdge.RatedKV = GetkV(m_DEdge.RatedKV, "", UID);

            kv = Convert.ToDouble(m_DEdge.RatedKV);
            //TD PHASE
            tdPhase = m_DEdge.TD_Phase;

            tdPhase = GetActualPhase(tdPhase);
            m_DEdge.TD_Phase = tdPhase;

            // pass the ckts of the Edge to line and then write the line
            DetermineLayer(UID, "LINE", ref kv, ref type, ref status);

            // Rebuilds the shared cable member; the row returned by an earlier UpdateDistCable
            // call is no longer held by it.
            m_DCable.Dispose();
            m_DCable = new ETDISTCABLE();
            m_DCable.CreateNameAndValArrays();
            m_DCable.MapData(norritixFields, mappedVal);
            m_DCable.RatedKV = m_DEdge.RatedKV;
            m_DCable.TD_Phase = m_DEdge.TD_Phase;
            m_DCable.Length = m_DEdge.Length;
            m_DCable.FeederID = FID;
            m_DCable.ReferenceDWG = m_DEdge.ReferenceDWG;
            // The cable keeps the "Edge_" ID and the edge's OID, not "Cable_" ones.
            m_DCable.ID = m_DEdge.ID;
            m_DCable.OID = m_DEdge.OID;
            m_DCable.R = "0";
            m_DCable.X = "0";
            m_DCable.Y = "0";

            return m_DCable.PDERowExchange;
        }
        #endregion //"UpdateDistEdge"

        #region "UpdateDistJunction"
        /// <summary>
        /// Builds the junction row. Its layer and, when missing, its kV come from its connections,
        /// and FID is replaced with a value taken from the first connected entry in m_htLineKV.
        /// </summary>
        private string UpdateDistJunction(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype,
                                          string UID, ref string FID, ref string lyr, ref string type)
        {
            int iSubType;
            double kv = 0d;
            string tdPhase;
            string status = string.Empty;

            m_DJunction.Dispose();
            m_DJunction = new ETDISTJUNCTION();
            m_DJunction.CreateNameAndValArrays();
            m_DJunction.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID")) { m_DJunction.OID = UID; }

            if (htsubtype != null)
            {
                // The lookup still runs, and a non-numeric code still throws here, even though the
                // next assignment discards its result.
                if (m_DJunction.SubType != "")
                {
                    iSubType = Convert.ToInt16(m_DJunction.SubType);
                    m_DJunction.SubType = (string)htsubtype[iSubType];
                }
            }
            else
            {
                m_DJunction.SubType = null;
            }

            m_DJunction.SubType = "0";

            FID = m_DJunction.FeederID;
            m_DJunction.ID = string.Format("Junc_{0}", UID);
            m_DJunction.ReferenceDWG = UID;
            m_DJunction.RatedKV = GetkV(m_DJunction.RatedKV, "", UID);

            // An empty rated kV becomes "0" so the conversion below does not throw and the
            // connection kV can fill it in.
            if (m_DJunction.RatedKV == "")
            {
                m_DJunction.RatedKV = "0";
            }
            kv = Convert.ToDouble(m_DJunction.RatedKV);
            //determine layer -  outputs and passes the connection KV. Don't worry about a non kv. That'll take the Edge national base kv.
            DetermineLayer(UID, "JUNCTION", ref kv, ref lyr, ref status);
            //Important: this returns the type of equipment this junction is connected to 
            FID = status; //this is actually the mapped equipment that junc is connected to
            // Only an exact "0" is replaced by the connected kV found by DetermineLayer.
            if (m_DJunction.RatedKV == "0")
                m_DJunction.RatedKV = Convert.ToString(kv);

            tdPhase = m_DJunction.TD_Phase;

            tdPhase = GetActualPhase(tdPhase);
            m_DJunction.TD_Phase = tdPhase;

            return m_DJunction.PDERowExchange;
        }
        #endregion //"UpdateDistJunction"

        #region "UpdateBusDuct"
        /// <summary>
        /// Builds the bus duct row. DetermineLayer returns at once for BUSDUCT, so type is always
        /// set to "BUSDUCT" and no connection kV is read.
        /// </summary>
        private string UpdateBusDuct(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype,
                                  string UID, ref string FID, ref string lyr, ref string type)
        {
            double kv = 0d;
            int iSubType = 0;
            m_OLVBusDuct.Dispose();
            m_OLVBusDuct = new ETBUSDUCT();
            m_OLVBusDuct.CreateNameAndValArrays();
            m_OLVBusDuct.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID")) { m_OLVBusDuct.OID = UID; }
            string tdPhase = m_OLVBusDuct.TD_Phase;

            tdPhase = GetActualPhase(tdPhase);
            m_OLVBusDuct.TD_Phase = tdPhase;
            // AppType is set before the kV and subtype handling that follows.
            m_OLVBusDuct.AppType = "1"; // Keep it above BusDuct too IMPORTANT!
            m_OLVBusDuct.ReferenceDWG = UID;
            m_OLVBusDuct.RatedKV = GetkV(m_OLVBusDuct.RatedKV, "", UID);
            kv = Convert.ToDouble(m_OLVBusDuct.RatedKV);

            // The subtype lookup runs after the kV conversion, so a bad kV throws before any
            // subtype is read.
            if (htsubtype != null)
            {
                if (m_OLVBusDuct.SubType != "")
                {
                    iSubType = Convert.ToInt16(m_OLVBusDuct.SubType);
                    m_OLVBusDuct.SubType = (string)htsubtype[iSubType];
                }
            }
            else
            {
                m_OLVBusDuct.SubType = null;
            }
            //----determine layer
            string f = string.Empty;
            DetermineLayer(UID, "BUSDUCT", ref kv, ref type, ref f);
            m_OLVBusDuct.ID = string.Format("BusDuct_{0}", UID);
            return m_OLVBusDuct.PDERowExchange;
        }
        #endregion //"UpdateBusDuct"

        #region "UpdateDistSubstation"
        /// <summary>
        /// Builds the substation row. Its Type is the optional substationType argument, 0 when it
        /// is omitted, and no kV or layer is resolved.
        /// </summary>
        private string UpdateDistSubstation(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype,
                                                string UID, ref string FID, ref string lyr, ref string type,
                                                int substationType = 0)
        {
            m_DSubstation.Dispose();
            m_DSubstation = new ETDISTSUBSTATION();
            m_DSubstation.CreateNameAndValArrays();
            m_DSubstation.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID")) { m_DSubstation.OID = UID; }

            m_DSubstation.Type = substationType.ToString();
            m_DSubstation.ID = string.Format("Sub_{0}", UID);
            m_DSubstation.ReferenceDWG = UID;
            return m_DSubstation.PDERowExchange;
        }
        #endregion //"UpdateDistSubstation"

        #region "UpdateCut"
        /// <summary>
        /// Builds the cut row from the mapped fields and translated subtype, and returns its feeder
        /// through FID.
        /// </summary>
        private string UpdateCut(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype,
                                  string UID, ref string FID, ref string lyr, ref string type)
        {
            string strFcode = string.Empty;
            m_DCut.Dispose();
            m_DCut = new ETDISTCUT();
            m_DCut.CreateNameAndValArrays();
            m_DCut.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID")) { m_DCut.OID = UID; }

            if (htsubtype != null)
            {
                if (m_DCut.SubType != "")
                {
                    int iSubType = Convert.ToInt16(m_DCut.SubType);
                    m_DCut.SubType = (string)htsubtype[iSubType];
                }
            }
            else
            {
                m_DCut.SubType = null;
            }
            FID = m_DCut.FeederID;
            return m_DCut.PDERowExchange;

        }
        #endregion //"UpdateCut"

        #region "UpdateJumper"
        /// <summary>
        /// Builds the jumper row. After the lookup, the subtype is always set to "0".
        /// </summary>
        private string UpdateJumper(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype,
                                 string UID, ref string FID, ref string lyr, ref string type)
        {
            string strFcode = string.Empty;
            m_DJumper.Dispose();
            m_DJumper = new ETDISTJUMPER();
            m_DJumper.CreateNameAndValArrays();
            m_DJumper.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID")) { m_DJumper.OID = UID; }
            m_DJumper.ID = string.Format("Jumper_{0}", UID);

            if (htsubtype != null)
            {
                if (m_DJumper.SubType != "")
                {
                    int iSubType = Convert.ToInt16(m_DJumper.SubType);
                    m_DJumper.SubType = (string)htsubtype[iSubType];
                }
            }
            else
            {
                m_DJumper.SubType = null;
            }
            m_DJumper.SubType = "0";

            FID = m_DJumper.FeederID;
            return m_DJumper.PDERowExchange;
        }
        #endregion //"UpdateJumper"

        #region "UpdateOpenPoint"
        /// <summary>
        /// Builds the open point row. It sets the subtype to "2", normalizes the phase group and
        /// sets Status to "1".
        /// </summary>
        private string UpdateOpenPoint(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype,
                                          string UID, ref string FID, ref string lyr, ref string type)
        {
            string strFcode = string.Empty;
            m_DOpenpoint.Dispose();
            m_DOpenpoint = new ETDISTOPENPOINT();
            m_DOpenpoint.CreateNameAndValArrays();
            m_DOpenpoint.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID")) { m_DOpenpoint.OID = UID; }
            m_DOpenpoint.ID = string.Format("OpenPoint_{0}", UID);
            if (htsubtype != null)
            {
                if (m_DOpenpoint.SubType != "")
                {
                    int iSubType = Convert.ToInt16(m_DOpenpoint.SubType);
                    m_DOpenpoint.SubType = (string)htsubtype[iSubType];
                }
            }
            else
            {
                m_DOpenpoint.SubType = null;
            }

            // This fixed value replaces whatever the subtype table returned.
            m_DOpenpoint.SubType = "2";//Open Point
            FID = m_DOpenpoint.FeederID;
            string _tdPhase = m_DOpenpoint.PhaseGrp;

            _tdPhase = GetActualPhase(_tdPhase);
            m_DOpenpoint.PhaseGrp = _tdPhase;

            m_DOpenpoint.Status = "1";
            return m_DOpenpoint.PDERowExchange;
        }
        #endregion //"UpdateOpenPoint"

        #region "UpdateSplice"
        /// <summary>
        /// Builds the splice row. After the lookup, the subtype is always set to "1".
        /// </summary>
        private string UpdateSplice(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype,
                                 string UID, ref string FID, ref string lyr, ref string type)
        {
            string strFcode = string.Empty;
            m_DSplice.Dispose();
            m_DSplice = new ETDISTSPLICE();
            m_DSplice.CreateNameAndValArrays();
            m_DSplice.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID")) { m_DSplice.OID = UID; }
            m_DSplice.ID = string.Format("Splice_{0}", UID);

            if (htsubtype != null)
            {
                if (m_DSplice.SubType != "")
                {
                    int iSubType = Convert.ToInt16(m_DSplice.SubType);
                    m_DSplice.SubType = (string)htsubtype[iSubType];
                }
            }
            else
            {
                m_DSplice.SubType = null;
            }
            m_DSplice.SubType = "1";

            FID = m_DSplice.FeederID;
            return m_DSplice.PDERowExchange;
        }
        #endregion //"UpdateSplice"

        #region "DetermineLayer"

        /// <summary>
        /// Chooses a layer name from a voltage band: 110 kV or more, 34.5 up to 110, above 0.48 up
        /// to 34.5, and nonzero up to 0.48. Junction-like types read their kV from connections and
        /// get JUNC-prefixed names. Listed equipment also uses connection kV, while any other type
        /// uses the kV passed in. Underground names are used unless the deciding connection is BUS
        /// or LINE.
        /// </summary>
        private void DetermineLayer(string UID, string equip, ref double kv, ref string lyr, ref string fdr)
        {
            double connectionKV = 0;
            string type = string.Empty;
            bool isEquip = false;
            bool isJcn = false;
            if (equip == "HVCB" ||
                equip == "GRID" ||
                equip == "SYNGEN" ||
                equip == "XFMR" ||
                equip == "STSWITCH" ||
                equip == "BUSDUCT" ||
                equip == "CAP")
            {
                isEquip = true;
            }
            else if (equip == "JUNCTION" ||
                     equip == "FUSE" ||
                     equip == "SWITCH" ||
                     equip == "LVCB" ||
                     equip == "LOAD")
            {
                isJcn = true;
            }

            // Bus ducts and loads return with a fixed layer before any connection lookup, so kv
            // and fdr are left as they were.
            if (isEquip == true && equip == "BUSDUCT")
            {
                lyr = "BUSDUCT";
                return;//treat BUSDUCT seperately!
            }
            else if (isJcn == true && equip == "LOAD")
            {
                lyr = "DISTSPOTLOAD";
                return;//treat distribution loads seperately!
            }
            else if (isEquip == true || isJcn == true)
            {
                // type receives the equipment type of the connection that set the kV, and fdr is
                // filled only when equip is "JUNCTION".
                connectionKV = GetConnectedKV(UID, equip, kv, out type, out fdr);
                if (connectionKV >= 110)
                {
                    if (isJcn == true)
                    {
                        lyr = "JUNCTRANS";
                    }
                    else
                    {
                        lyr = "TRANS";
                    }
                }
                else if (connectionKV < 110 && connectionKV >= 34.5)
                {
                    if (isJcn == true)
                    {
                        lyr = "JUNCSUBTRANS";
                    }
                    else
                    {
                        lyr = "SUBTRANS";
                    }
                }
                else if (connectionKV < 34.5 && connectionKV > 0.48)
                {
                    if (isJcn == true)
                    {
                        if (type == "CABLE")
                        {
                            lyr = "JUNCPRIMDISTUG";
                        }
                        else if (type == "BUS" || type == "LINE")
                        {
                            lyr = "JUNCPRIMDISTOH";
                        }
                        else
                        {
                            lyr = "JUNCPRIMDISTUG";
                        }
                    }
                    else
                    {
                        if (type == "CABLE")
                        {
                            lyr = "PRIMDISTUG";
                        }
                        else if (type == "BUS" || type == "LINE")
                        {
                            lyr = "PRIMDISTOH";
                        }
                        else
                        {
                            lyr = "PRIMDISTUG";
                        }
                    }
                }
                else if (connectionKV <= 0.48 && connectionKV != 0)
                {
                    if (isJcn == true)
                    {
                        if (type == "CABLE")
                        {
                            lyr = "JUNCSECDISTUG";
                        }
                        else if (type == "BUS" || type == "LINE")
                        {
                            lyr = "JUNCSECDISTOH";
                        }
                        else
                        {
                            lyr = "JUNCSECDISTUG";
                        }
                    }
                    else
                    {
                        if (type == "CABLE")
                        {
                            lyr = "SECDISTUG";
                        }
                        else if (type == "BUS" || type == "LINE")
                        {
                            lyr = "SECDISTOH";
                        }
                        else
                        {
                            lyr = "SECDISTUG";
                        }
                    }
                }
                else if (isJcn == true)
                {
                    lyr = "DISTJUNCTION";
                }
                else
                {
                    lyr = "DISTEDGE";
                }

                // The caller's kV is replaced only when it was 0. For example, a junction passed 0
                // with a highest connection of 12.47 comes back with 12.47.
                if (kv == 0)
                { kv = connectionKV; }
            }
            else /* Line and Cable case */
            {
                // Here the band is taken from the passed kv, which is never changed in this
                // branch.
                if (kv >= 110)
                {
                    lyr = "TRANS";
                }
                else if (kv < 110 && kv >= 34.5)
                {
                    lyr = "SUBTRANS";
                }
                else if (kv < 34.5 && kv > 0.48)
                {
                    // A type other than CABLE or LINE in the primary or secondary band leaves lyr
                    // as the caller passed it.
                    if (equip == "CABLE")
                    {
                        lyr = "PRIMDISTUG";
                    }
                    else if (equip == "LINE")
                    {
                        lyr = "PRIMDISTOH";
                    }
                }
                else if (kv <= 0.48 && kv != 0)
                {
                    // When HasOneConnection returns true, a secondary line or cable gets the LOAD
                    // layer variant.
                    bool isLoad = HasOneConnection(UID);
                    if (equip == "CABLE")
                    {
                        if (!isLoad)
                        {
                            lyr = "SECDISTUG";
                        }
                        else
                        {
                            lyr = "SECDISTLOADUG";
                        }
                    }
                    else if (equip == "LINE")
                    {
                        if (!isLoad)
                        {
                            lyr = "SECDISTOH";
                        }
                        else
                        {
                            lyr = "SECDISTLOADOH";
                        }
                    }
                }
                else
                {
                    lyr = "DISTEDGE";
                }
            }
        }

        /// <summary>
        /// Walks the connection ids from GetCons and resolves each one's kV and mapped equipment
        /// type through m_htLineKV. A transformer gets the lowest kV below its secondary kV; any
        /// other element gets the highest positive connection kV. type reports the connection that
        /// won.
        /// </summary>
        private double GetConnectedKV(string uid, string element, double secKV, out string type, out string fdr)
        {
            double connectionKV = 0d;
            double connKV = 0d;
            double kv = secKV;
            string[] kvvalArray = new string[4];
            string kvval = string.Empty;
            string kvval1 = string.Empty;
            string rawval = string.Empty;
            string mapequip = string.Empty;

            ArrayList cons = new ArrayList();
            type = "";
            fdr = "";

            // A null connection list returns 0 with type and fdr left empty.
            cons = GetCons(uid);

            if (cons != null)
            {
                IEnumerator iter = cons.GetEnumerator();
                while (iter.MoveNext())
                {
                    if (m_htLineKV.ContainsKey(iter.Current))
                    {
                        kvvalArray = (string[])m_htLineKV[iter.Current];
                    }
                    else
                    {
                        kvvalArray = null;
                        // A single connection missing from m_htLineKV makes the whole result 0,
                        // even if earlier connections were already resolved.
                        return 0d;
                    }

                    rawval = kvvalArray[2];
                    // Maps the raw equipment value in element 2 to the type name used for GetkV
                    // and for the UG/OH choice in DetermineLayer.
                    GetMappedEqipment(rawval, out mapequip);

                    kvval = GetkV(kvvalArray[0], mapequip, uid);
                    kvval1 = GetkV(kvvalArray[1], mapequip, uid);

                    // Only the first entry with a non-empty fourth element sets fdr, and only for
                    // junctions.
                    if (fdr == "" && element == "JUNCTION")
                    {
                        fdr = kvvalArray[3];
                    }

                    // If the first kV candidate resolves to "0", the second is used instead.
                    if (kvval == "0")
                    {
                        connectionKV = Convert.ToDouble(kvval1);
                    }
                    else
                    {
                        connectionKV = Convert.ToDouble(kvval);
                    }

                    // connKV starts at 0, so if every connection kV is zero or negative, 0 is
                    // returned with type empty.
                    if ((connKV < connectionKV) && (element != "XFMR"))
                    {
                        connKV = connectionKV;
                        type = mapequip;
                    }

                    // For a transformer with secKV 0, no positive connection is lower, so the
                    // result stays 0.
                    if ((kv > connectionKV) && (element == "XFMR"))
                    {
                        kv = connectionKV;
                        type = mapequip;
                    }

                }
            }
            else
            {
                return 0d;
            }

            if (element == "XFMR")
                return kv;
            else
                return connKV;
        }
        #endregion //"DetermineLayer"

        #endregion
    }
}
