/*
 * Turns one mapped GIS record at a time into an exchange row string for a distribution or
 * substation device: switch, fuse, cut, jumper, spot load, distributed load, impedance,
 * high-voltage breaker, single switch and two-winding transformer. Each method disposes the object
 * held in its shared m_ field and builds a fresh one. It fills that object from the field-name and
 * value lists and derives ID, OID, ReferenceDWG and the FID out value from UID and the feeder. It
 * then normalizes kV, phase, status and ratings and returns PDERowExchange. Ratings come from
 * m_htPDAmps keyed by UID, and layer type and default kV come from DetermineLayer;
 * UpdateDistSwitch can pass the same inputs to UpdateSTSwitch or UpdateDistJunction, so its row
 * may belong to another device type.
 */
using TormeLia;
using System;
using System.Collections;
using System.Linq;

namespace PrideNo
{
    public partial class DataEx
    {
        /// <summary>
        /// Builds a distribution switch row, or redirects. A load-break subtype goes to
        /// UpdateSTSwitch, and a subtype containing "POINT" is added to hs_OpenPoints and exported
        /// through UpdateDistJunction. The load-break test runs first, so a subtype matching both
        /// becomes a single switch. Otherwise the method fills kV, layer type, status, amps and
        /// phase on m_DSwitch.
        /// </summary>
        private string UpdateDistSwitch(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
        {   
            string[] amps = new string[2];
            string switchSubtype = string.Empty;

            // The existing instance is disposed before it is replaced, so the field must already
            // hold an object on the first call.
            m_DSwitch.Dispose();
            m_DSwitch = new ETDISTSWITCH();
            m_DSwitch.CreateNameAndValArrays();
            m_DSwitch.MapData(norritixFields, mappedVal);
            // OID falls back to UID only when no OID column was mapped; a mapped OID is kept.
            if (!norritixFields.Contains("OID"))
                m_DSwitch.OID = UID;

            if (htsubtype != null)
            {
                if (m_DSwitch.SubType != null)
                {
                    if (m_DSwitch.SubType.Length > 0)
                    {
                        // The mapped subtype is a numeric code, and Convert.ToInt16 throws on
                        // non-numeric text. The boxed int key matches only int keys in htsubtype.
                        // A missing code yields null, which leaves SubType null and skips both
                        // redirects below.
                        int subtypeIndx = Convert.ToInt16(m_DSwitch.SubType);
                        string subtype = m_DSwitch.SubType = (string)htsubtype[subtypeIndx];
                        if (subtype != null)
                        {
                            m_LoadBreakSwitch = this.SubtypeIsLoadBreakSwitch(subtype);
                            if (m_LoadBreakSwitch)
                            {
                                m_htSTSwitchProps = new System.Collections.Hashtable();
                                // m_DSwitch is disposed before delegating because UpdateSTSwitch
                                // builds its own object from the same mapped lists.
                                m_htSTSwitchProps = this.GetRequiredPropsforSTSwitch(UID, subtype);
                                m_DSwitch.Dispose();
                                return UpdateSTSwitch(mappedVal, norritixFields, htsubtype, UID, ref FID, ref lyr, ref type);
                            }

                            if (subtype.ToUpper().Contains("POINT"))
                            {
                                hs_OpenPoints.Add(UID);
                                // The UID is recorded in hs_OpenPoints before the record is
                                // exported as a junction, so the set holds every switch handled
                                // this way.
                                return UpdateDistJunction(mappedVal, norritixFields, htsubtype, UID, ref FID, ref lyr, ref type);
                            }
                        }
                    }
                }
            }
            else
                m_DSwitch.SubType = null;

            // FID is handed back to the caller through the ref parameter; on this path lyr is not
            // changed.
            FID = m_DSwitch.FeederID;
            m_DSwitch.ID = string.Format("Switch_{0}", UID);
            m_DSwitch.ReferenceDWG = UID;

            m_DSwitch.RatedKV = GetkV(m_DSwitch.RatedKV, m_DSwitch.SubType, UID);
            double defaultKV = Convert.ToDouble(m_DSwitch.RatedKV);
            DetermineLayer(UID, "SWITCH", ref defaultKV, ref type, ref switchSubtype);
            if (m_DSwitch.RatedKV == "0")
            {
                m_DSwitch.RatedKV = Convert.ToString(defaultKV);
            }
            string StatusA = m_DSwitch.StatusA;
            string StatusB = m_DSwitch.StatusB;
            string StatusC = m_DSwitch.StatusC;
            // GetProtectiveDeviceStatus combines the three per-phase statuses into one switch
            // status.
            string strStatus = GetProtectiveDeviceStatus(StatusA, StatusB, StatusC);
            m_DSwitch.SwitchStatus = strStatus;

            m_DBreaker.StatusA = m_DBreaker.StatusB = m_DBreaker.StatusC = null;

            // Hashtable yields null for a missing key, so amps is only indexed after ContainsKey
            // confirms the entry. Element 0 is used as the continuous amps, and element 1 as the
            // momentary or interrupting value, with "NONE" when absent.
            amps = (string[])(m_htPDAmps[UID]);
            // Momentary is taken from the table only when the mapped value is empty and the table
            // value is not "NONE".
            if (m_DSwitch.Momentary == "" || m_DSwitch.Momentary == string.Empty)
            {
                if (m_htPDAmps.ContainsKey(UID))
                {
                    if (amps[1] != "NONE")
                    {
                        m_DSwitch.Momentary = amps[1];
                    }
                }
            }
            // Whenever the table has an entry for UID, ContAmp and Size are set from element 0,
            // whether or not a value was mapped.
            if (m_DSwitch.ContAmp != "" || m_DSwitch.ContAmp == string.Empty)
            {
                if (m_htPDAmps.ContainsKey(UID))
                {
                    m_DSwitch.ContAmp = amps[0];
                    m_DSwitch.Size = m_DSwitch.ContAmp;
                }
            }
            // GetActualPhase turns the mapped phase value into the exported phase text.
            string Phase = m_DSwitch.TD_Phase;
            Phase = GetActualPhase(Phase);
            m_DSwitch.TD_Phase = Phase;

            return m_DSwitch.PDERowExchange;
        }

        /// <summary>
        /// Builds a fuse row. Max kV falls back to rated kV. The rating path depends on Standard:
        /// ANSI fills InterKA and Interrupting, and other standards fill Breaking and Making.
        /// Ratings above 100 are divided by 1000.
        /// </summary>
        private string UpdateDistFuse(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
        {
            string[] amps = new string[2];

            m_DFuse.Dispose();
            m_DFuse = new ETDISTFUSE();
            m_DFuse.CreateNameAndValArrays();
            m_DFuse.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID"))
                m_DFuse.OID = UID;
            if (htsubtype != null)
            {
                // An empty subtype code is left as is; only a non-empty code is translated through
                // htsubtype.
                if (m_DFuse.SubType != "")
                {
                    int subtypeIndx = Convert.ToInt16(m_DFuse.SubType);
                    m_DFuse.SubType = (string)htsubtype[subtypeIndx];
                }
            }
            else
                m_DFuse.SubType = null;

            FID = m_DFuse.FeederID;
            m_DFuse.ID = string.Format("Fuse_{0}", UID);
            m_DFuse.ReferenceDWG = UID;

            m_DFuse.RatedKV = GetkV(m_DFuse.RatedKV, m_DFuse.SubType, UID);
            m_DFuse.MaxKV = GetkV(m_DFuse.MaxKV, m_DFuse.SubType, UID);
            if (m_DFuse.MaxKV == "" && m_DFuse.RatedKV != "")
            {
                m_DFuse.MaxKV = m_DFuse.RatedKV;
            }
            double defaultKV = Convert.ToDouble(m_DFuse.MaxKV);
            string switchsubtype = string.Empty;
            DetermineLayer(UID, "FUSE", ref defaultKV, ref type, ref switchsubtype);
            // If either kV is "0", both are set to the DetermineLayer default, so RatedKV "0" with
            // MaxKV "15" ends with both equal to that default.
            if (m_DFuse.RatedKV == "0" || m_DFuse.MaxKV == "0")
            {
                m_DFuse.RatedKV = m_DFuse.MaxKV = Convert.ToString(defaultKV);
            }
            string StatusA = m_DFuse.StatusA;
            string StatusB = m_DFuse.StatusB;
            string StatusC = m_DFuse.StatusC;
            string strStatus = GetProtectiveDeviceStatus(StatusA, StatusB, StatusC);
            m_DFuse.FuseStatus = strStatus;
            m_DBreaker.StatusA = m_DBreaker.StatusB = m_DBreaker.StatusC = null;
            // An unmapped Standard counts as ANSI.
            if (m_DFuse.Standard == string.Empty)
                m_DFuse.Standard = "ANSI";

            amps = (string[])(m_htPDAmps[UID]);
            if (m_DFuse.Standard != "ANSI")
            {
                if ((m_DFuse.Breaking == "" || m_DFuse.Breaking == string.Empty))
                {
                    if (m_htPDAmps.ContainsKey(UID))
                    {
                        if (amps[1] != "NONE")
                        {
                            m_DFuse.Breaking = amps[1];
                            m_DFuse.Making = m_DFuse.Breaking;
                        }
                    }
                }
            }
            else
            {
                if ((m_DFuse.InterKA == "" || m_DFuse.InterKA == string.Empty) && m_htPDAmps.ContainsKey(UID))
                {
                    // A value taken from the amps table is stored without the scaling below.
                    // "NONE" marks a missing rating, and in that case the mapped value is left.
                    if (amps[1] != "NONE")
                    {
                        m_DFuse.InterKA = amps[1];
                        m_DFuse.Interrupting = m_DFuse.InterKA;
                    }
                }
                else if (m_DFuse.InterKA.Length > 0)
                {
                    double breaking = Convert.ToDouble(m_DFuse.InterKA);
                    m_DFuse.InterKA = Convert.ToString(breaking > 100 ? breaking / 1000d : breaking);
                    m_DFuse.Interrupting = m_DFuse.InterKA;
                }
            }

            // Breaking is scaled regardless of Standard, and whether it was mapped or copied from
            // amps[1], so a value of 8000 becomes "8".
            if (m_DFuse.Breaking.Length > 0)
            {
                double breaking = Convert.ToDouble(m_DFuse.Breaking);
                m_DFuse.Breaking = Convert.ToString(breaking > 100 ? breaking / 1000 : breaking);
            }

            if (m_DFuse.ContAmp != "" || m_DFuse.ContAmp == string.Empty)
            {
                if (m_htPDAmps.ContainsKey(UID))
                {
                    m_DFuse.ContAmp = amps[0];
                    m_DFuse.Size = m_DFuse.ContAmp;
                }
            }

            string Phase = m_DFuse.TD_Phase;
            Phase = GetActualPhase(Phase);
            m_DFuse.TD_Phase = Phase;

            return m_DFuse.PDERowExchange;
        }

        /// <summary>
        /// Builds a cut row with no layer lookup, so type is left unchanged. SubType is fixed to
        /// "1" after the subtype translation, so GetkV receives "1", and Status is always "1".
        /// </summary>
        private string UpdateDistCut(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
        {
            m_DCut.Dispose();
            m_DCut = new ETDISTCUT();
            m_DCut.CreateNameAndValArrays();
            m_DCut.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID"))
                m_DCut.OID = UID;
            m_DCut.ID = string.Format("Cut_{0}", UID);
            if (htsubtype != null)
            {
                if (m_DCut.SubType != "")
                {
                    int subtypeIndx = Convert.ToInt16(m_DCut.SubType);
                    m_DCut.SubType = (string)htsubtype[subtypeIndx];
                }
            }
            else
                m_DCut.SubType = null;

            m_DCut.SubType = "1";
            FID = m_DCut.FeederID;
            m_DCut.ID = string.Format("Cut_{0}", UID);
            m_DCut.ReferenceDWG = UID;

            m_DCut.RatedKV = GetkV(m_DCut.RatedKV, m_DCut.SubType, UID); 

            string Phase = m_DCut.PhaseGrp;
            Phase = GetActualPhase(Phase);
            m_DCut.PhaseGrp = Phase;
            m_DCut.Status = "1";

            return m_DCut.PDERowExchange;
        }

        /// <summary>
        /// Builds a jumper row. kV is resolved with the translated subtype, and afterwards SubType
        /// and Status are both fixed to "0" in the exported row.
        /// </summary>
        private string UpdateDistJumper(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
        {
            m_DJumper.Dispose();
            m_DJumper = new ETDISTJUMPER();
            m_DJumper.CreateNameAndValArrays();
            m_DJumper.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID"))
                m_DJumper.OID = UID;
            if (htsubtype != null)
            {
                if (m_DJumper.SubType != "")
                {
                    int subtypeIndx = Convert.ToInt16(m_DJumper.SubType);
                    m_DJumper.SubType = (string)htsubtype[subtypeIndx];
                }
            }
            else
                m_DJumper.SubType = null;

            FID = m_DJumper.FeederID;
            m_DJumper.ID = string.Format("Jumper_{0}", UID);
            m_DJumper.ReferenceDWG = UID;

            m_DJumper.RatedKV = GetkV(m_DJumper.RatedKV, m_DJumper.SubType, UID); 

            string Phase = m_DJumper.PhaseGrp;
            Phase = GetActualPhase(Phase);
            m_DJumper.PhaseGrp = Phase;
            m_DJumper.SubType = "0";
            m_DJumper.Status = "0";

            return m_DJumper.PDERowExchange;
        }

        /// <summary>
        /// Builds a spot-load row. The m_bStreetLight flag forces the street-light type and skips
        /// the layer lookup, and a subtype containing "CAP" turns the load into a shunt capacitor.
        /// Watts fill KW when KW is empty, and typeOfSpotLoad becomes the final SubType.
        /// </summary>
        private string UpdateDistSPLoad(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type, int typeOfSpotLoad)
        {
            double defaultKV = 0;
            string subtypeDescription = string.Empty;

            m_DSPLoad.Dispose();
            m_DSPLoad = new ETDISTSPOTLOAD();
            m_DSPLoad.CreateNameAndValArrays();
            m_DSPLoad.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID"))
                m_DSPLoad.OID = UID;
            if (htsubtype != null)
            {
                if (m_DSPLoad.SubType != "")
                {
                    int subtypeIndx = Convert.ToInt16(m_DSPLoad.SubType);
                    m_DSPLoad.SubType = (string)htsubtype[subtypeIndx];
                }
            }
            else
                m_DSPLoad.SubType = null;
            
            FID = m_DSPLoad.FeederID;


            // The phase is normalized before the kV lookup because this GetkV overload takes the
            // phase.
            string Phase = m_DSPLoad.TD_Phase;
            Phase = GetActualPhase(Phase);
            m_DSPLoad.TD_Phase = Phase;
            m_DSPLoad.ID = string.Format("SpotLoad_{0}", UID);
            m_DSPLoad.ReferenceDWG = UID;

            if (m_DSPLoad.RatedKV.Length != 0)
            {
                // The mapped text is converted before GetkV runs. A non-numeric RatedKV therefore
                // skips GetkV, is logged and is left as mapped, and defaultKV stays 0. The log is
                // created on first use.
                try
                {
                    defaultKV = Convert.ToDouble(m_DSPLoad.RatedKV);
                    m_DSPLoad.RatedKV = GetkV(m_DSPLoad.RatedKV, m_GISEquipment, UID, Phase);
                }
                catch (Exception)
                {
                    if (log == null)
                    {
                        log = new GISLog(m_ProjectPathAndName);
                    }
                    log.AppendToFile("Error Retrieving RatedKV for DistSpotLoad " + UID + " -- is field mapped?");
                }
            }
            if (m_bStreetLight)
            {
                // Street lights clear lyr and keep the mapped kV as defaultKV, since
                // DetermineLayer is not called. SubType "3" does not contain "CAP", so the
                // capacitor step below is skipped.
                lyr = "";
                type = "STREETLIGHT";
                m_DSPLoad.SubType = "3";
            }
            else
            {
                DetermineLayer(UID, "LOAD", ref defaultKV, ref type, ref subtypeDescription);
            }
            // A subtype whose text contains "CAP" is treated as a shunt capacitor. It gets a
            // ShuntCap ID, capacitor layering, and 300 kVAr when KVar is empty. The "CAPACITOR"
            // check is already covered by "CAP". A null SubType skips this step.
            if (m_DSPLoad.SubType != null && (m_DSPLoad.SubType.ToUpper().Contains("CAP") || m_DSPLoad.SubType.ToUpper().Contains("CAPACITOR")))
            {
                m_DSPLoad.ID = string.Format("ShuntCap_{0}", UID);
                DetermineLayer(UID, "CAP", ref defaultKV, ref type, ref subtypeDescription);
                if (m_DSPLoad.KVar.Length < 1)
                    m_DSPLoad.KVar = "300";

                m_DSPLoad.SubType = "1";

            }
            // When RatedKV is "0", defaultKV replaces it; on the street-light path that default is
            // the mapped value, so it stays 0.
            if (m_DSPLoad.RatedKV == "0")
            {
                m_DSPLoad.RatedKV = Convert.ToString(defaultKV);
            }

            // GDB LOAD in Watts
            string strWatts = m_DSPLoad.Watts;
            // KW is derived only when it is empty, so 1500 watts gives "1.5".
            if (strWatts.Length > 0)
            {
                if (m_DSPLoad.KW.Length == 0)
                {
                    double fwatt = Convert.ToDouble(strWatts);
                    fwatt = fwatt / 1000;
                    m_DSPLoad.KW = fwatt.ToString();
                }
            }

            if (bPhaseToOutOfService)
            {
                // An unknown phase takes the load out of service, as for the other devices.
                if (m_DSPLoad.TD_Phase == "TD Unknown")
                {
                    m_DSPLoad.InService = "0";
                }
            }
            // The exported SubType is always typeOfSpotLoad; the values set above affect only the
            // checks that run before this line.
            m_DSPLoad.SubType = typeOfSpotLoad.ToString();

            return m_DSPLoad.PDERowExchange;
        }

        /// <summary>
        /// Builds a distributed-load row with no layer lookup, so type is left unchanged. When
        /// bPhaseToOutOfService is set, an unknown phase takes the load out of service.
        /// </summary>
        private string UpdateDistDistributedLoad(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
        {

            m_DDistLoad.Dispose();
            m_DDistLoad = new ETDISTDISTRIBUTEDLOAD();
            m_DDistLoad.CreateNameAndValArrays();
            m_DDistLoad.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID"))
                m_DDistLoad.OID = UID;
            if (htsubtype != null)
            {
                if (m_DDistLoad.SubType != "")
                {
                    int subtypeIndx = Convert.ToInt16(m_DDistLoad.SubType);
                    m_DDistLoad.SubType = (string)htsubtype[subtypeIndx];
                }
            }
            else
                m_DDistLoad.SubType = null;

            FID = m_DDistLoad.FeederID;
            m_DDistLoad.ID = string.Format("DistLoad_{0}", UID);
            m_DDistLoad.ReferenceDWG = UID;

            m_DDistLoad.RatedKV = GetkV(m_DDistLoad.RatedKV, m_DDistLoad.SubType, UID); 

            string Phase = m_DDistLoad.TD_Phase;
            Phase = GetActualPhase(Phase);
            m_DDistLoad.TD_Phase = Phase;

            if (bPhaseToOutOfService)
            {
                if (m_DDistLoad.TD_Phase == "TD Unknown")
                {
                    m_DDistLoad.InService = "0";
                }
            }
            return m_DDistLoad.PDERowExchange;
        }

        /// <summary>
        /// Builds an impedance row. The kV from GetkV must be numeric for the conversion, and
        /// DetermineLayer with "IMP" may update type.
        /// </summary>
        private string UpdateDistImpedance(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
        {
            double defaultKV = 0;
            string switchsubtype = string.Empty;

            m_DImpedance.Dispose();
            m_DImpedance = new ETDISTIMPEDANCE();
            m_DImpedance.CreateNameAndValArrays();
            m_DImpedance.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID"))
                m_DImpedance.OID = UID;
            if (htsubtype != null)
            {
                if (m_DImpedance.SubType != "")
                {
                    int subtypeIndx = Convert.ToInt16(m_DImpedance.SubType);
                    m_DImpedance.SubType = (string)htsubtype[subtypeIndx];
                }
            }
            else
                m_DImpedance.SubType = null;

            FID = m_DImpedance.FeederID;
            m_DImpedance.ID = string.Format("DImpedance_{0}", UID);
            m_DImpedance.ReferenceDWG = UID;

            m_DImpedance.RatedKV = GetkV(m_DImpedance.RatedKV, m_DImpedance.SubType, UID); 
            defaultKV = Convert.ToDouble(m_DImpedance.RatedKV);
            DetermineLayer(UID, "IMP", ref defaultKV, ref type, ref switchsubtype);

            string Phase = m_DImpedance.TD_Phase;
            Phase = GetActualPhase(Phase);
            m_DImpedance.TD_Phase = Phase;

            if (bPhaseToOutOfService)
            {
                if (m_DImpedance.TD_Phase == "TD Unknown")
                {
                    m_DImpedance.InService = "0";
                }
            }
            return m_DImpedance.PDERowExchange;
        }


        /// <summary>
        /// Builds a high-voltage breaker row. Max kV falls back to rated kV and then to "0", and
        /// the combined status is also written as PdeStatus text.
        /// </summary>
        private string UpdateHVCB(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
        {
            string subtypeDescription = string.Empty;
            m_OLVHVCB.Dispose();
            m_OLVHVCB = new ETHVCB();
            m_OLVHVCB.CreateNameAndValArrays();
            m_OLVHVCB.MapData(norritixFields, mappedVal);

            if (!norritixFields.Contains("OID"))
                m_OLVHVCB.OID = UID;
            if (htsubtype != null)
            {
                if (m_OLVHVCB.SubType != "")
                {
                    int subtypeIndx = Convert.ToInt16(m_OLVHVCB.SubType);
                    m_OLVHVCB.SubType = (string)htsubtype[subtypeIndx];
                }
            }
            else
                m_OLVHVCB.SubType = null;

            m_OLVHVCB.ID = UID;
            FID = m_OLVHVCB.FeederID;
            m_OLVHVCB.ID = string.Format("HVCB_{0}", UID);
            m_OLVHVCB.ID = UID;

            m_OLVHVCB.ReferenceDWG = UID;

            m_OLVHVCB.RatedKV = GetkV(m_OLVHVCB.RatedKV, m_OLVHVCB.SubType, UID); 
            m_OLVHVCB.MaxkV = GetkV(m_OLVHVCB.MaxkV, m_OLVHVCB.SubType, UID); 
            if (m_OLVHVCB.MaxkV == "" && m_OLVHVCB.RatedKV != "")
            {
                m_OLVHVCB.MaxkV = m_OLVHVCB.RatedKV;
            }
            // An empty MaxkV becomes "0" so the conversion to double succeeds and the default
            // replacement below applies.
            if (m_OLVHVCB.MaxkV == "")
            {
                m_OLVHVCB.MaxkV = "0";
            }
            double defaultKV = Convert.ToDouble(m_OLVHVCB.MaxkV);
            DetermineLayer(UID, "HVCB", ref defaultKV, ref type, ref subtypeDescription);
            // If either kV is "0", both are set to the DetermineLayer default, so if both are
            // empty after GetkV, both end as that default.
            if (m_OLVHVCB.RatedKV == "0" || m_OLVHVCB.MaxkV == "0")
            {
                m_OLVHVCB.MaxkV = m_OLVHVCB.RatedKV = Convert.ToString(defaultKV);
            }
            string StatusA = m_OLVHVCB.StatusA;
            string StatusB = m_OLVHVCB.StatusB;
            string StatusC = m_OLVHVCB.StatusC;
            string strStatus = this.GetProtectiveDeviceStatus(StatusA, StatusB, StatusC);
            m_OLVHVCB.Status = strStatus;
            // A combined status of "0" is exported as Open; any other value, including empty, is
            // exported as Closed.
            m_OLVHVCB.PdeStatus = strStatus.Equals("0") ? "Open" : "Closed";

            m_DBreaker.StatusA = m_DBreaker.StatusB = m_DBreaker.StatusC = null;
            // The mapped comment text is added through AddComment after the status fields are set.
            m_OLVHVCB.AddComment(m_OLVHVCB.CommentText);

            return m_OLVHVCB.PDERowExchange;
        }

        /// <summary>
        /// Builds a single-switch row; UpdateDistSwitch reaches it for load-break subtypes. MapData
        /// runs again on the same lists, so SubType is the raw code again and is translated again
        /// here.
        /// </summary>
        private string UpdateSTSwitch(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
        {

            double defaultKV = 0;
            m_OLVSwitch.Dispose();
            m_OLVSwitch = new ETSINGLESWITCH();
            m_OLVSwitch.CreateNameAndValArrays();
            m_OLVSwitch.MapData(norritixFields, mappedVal);
            if (!norritixFields.Contains("OID"))
                m_OLVSwitch.OID = UID;

            if (htsubtype != null)
            {
                if (m_OLVSwitch.SubType != "")
                {
                    int subtypeIndx = Convert.ToInt16(m_OLVSwitch.SubType);
                    m_OLVSwitch.SubType = (string)htsubtype[subtypeIndx];
                }
            }
            else
                m_OLVSwitch.SubType = null;
            m_OLVSwitch.ID = UID;
            FID = m_OLVSwitch.FeederID;
            m_OLVSwitch.ID = string.Format("HVCB_{0}", UID);
            m_OLVSwitch.ID = UID;
            m_OLVSwitch.ReferenceDWG = UID;

            m_OLVSwitch.RatedKV = GetkV(m_OLVSwitch.RatedKV, m_OLVSwitch.SubType, UID); 
            defaultKV = Convert.ToDouble(m_OLVSwitch.RatedKV);
            string subtypeDescription = string.Empty;
            DetermineLayer(UID, "STSWITCH", ref defaultKV, ref type, ref subtypeDescription);
            if (m_OLVSwitch.RatedKV == "0")
            {
                m_OLVSwitch.RatedKV = Convert.ToString(defaultKV);
            }

            string StatusA = m_OLVSwitch.StatusA;
            string StatusB = m_OLVSwitch.StatusB;
            string StatusC = m_OLVSwitch.StatusC;
            string strStatus = this.GetProtectiveDeviceStatus(StatusA, StatusB, StatusC);
            m_OLVSwitch.Status = strStatus;
            // The per-phase statuses are cleared once they have been combined into Status.
            m_OLVSwitch.StatusA = m_OLVSwitch.StatusB = m_OLVSwitch.StatusC = null;

            return m_OLVSwitch.PDERowExchange;
        }

        /// <summary>
        /// Builds a two-winding transformer row without using htsubtype. The phase is normalized
        /// first because both kV lookups take it, and an unknown phase can take the transformer out
        /// of service.
        /// </summary>
        private string Update2WXfmr(ArrayList mappedVal, ArrayList norritixFields, Hashtable htsubtype, string UID, ref string FID, ref string lyr, ref string type)
        {
            string subtypeDescription = string.Empty;
            
            m_OLVXfmr.Dispose();
            m_OLVXfmr = new ETXFORM2W();
            m_OLVXfmr.CreateNameAndValArrays();
            m_OLVXfmr.MapData(norritixFields, mappedVal);

            if (!norritixFields.Contains("OID"))
                m_OLVXfmr.OID = UID;

            string Phase = m_OLVXfmr.Phase;
            Phase = GetActualPhase(Phase);
            m_OLVXfmr.Phase = Phase;
            if (bPhaseToOutOfService)
            {
                if (m_OLVXfmr.Phase == "TD Unknown")
                {
                    m_OLVXfmr.InService = "0";
                }
            }
            m_OLVXfmr.ID = string.Format("2Xfmr_{0}", UID);
            m_OLVXfmr.ReferenceDWG = UID;
            double PrimKV;
            double SecKV;
            // An empty primary or secondary kV counts as 0 and does not go through GetkV; a
            // non-empty value must convert to a number.
            if (m_OLVXfmr.PrimkV.Length > 0)
            {
                PrimKV = Convert.ToDouble(GetkV(m_OLVXfmr.PrimkV, m_GISEquipment, UID, Phase));
            }
            else
            {
                PrimKV = 0;
            }
            if (m_OLVXfmr.SeckV.Length > 0)
            {
                SecKV = Convert.ToDouble(GetkV(m_OLVXfmr.SeckV, m_GISEquipment, UID, Phase));
            }
            else
            {
                SecKV = 0;
            }

            // GetXfmrCons receives the kV values before DetermineLayer runs. DetermineLayer may
            // change SecKV, which is why SeckV is written back afterwards.
            GetXfmrCons(UID, PrimKV, SecKV, Phase);
            DetermineLayer(UID, "XFMR", ref SecKV, ref type, ref subtypeDescription);
            m_OLVXfmr.PrimkV = PrimKV.ToString();
            m_OLVXfmr.SeckV = SecKV.ToString();
            return m_OLVXfmr.PDERowExchange;
        }
    }
}
