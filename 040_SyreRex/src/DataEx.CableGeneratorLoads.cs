/*
 * Converts one input row of parallel field-name and field-value lists into an exchange row, for
 * cables, generators, two kinds of load and capacitors, and records how each element connects to
 * buses. Each Update method follows the same sequence: it creates the element object, maps the
 * lists, and logs and returns an empty string if any input column stays unmapped. It then assigns
 * ID, IID and ExtRef, converts unit-bearing fields through the Get helpers, and builds a
 * connection record from m_conres that is passed to AddCon last. When a connected bus ID starts
 * with m_DBUSPREFIX, the element's kV and phase are pushed to that bus through
 * UpdateDBuskVAndPhase. The methods share the instance log, the GUID-to-ID table, UniqueNum and
 * the connection collections, and any exception inside a method's main try shows a message box,
 * sets MapSuccess false and returns an empty string.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TELTERIX;

namespace SyreRex
{
    public partial class DataEx
    {
        /// <summary>
        /// Builds the cable row in stages: a separate cable object is mapped and listed first, then
        /// the main element object is mapped, the packed configuration field is unpacked, and size
        /// and unit values are normalised. The connection record is added last. Returns the
        /// exchange row with MapSuccess true, or an empty string with MapSuccess false when a
        /// column is unmapped or an exception is caught.
        /// </summary>
        private string UpdateCable(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string strLog = "";
            // E and F receive the out values of the unit helpers and are overwritten by each call;
            // V is scratch text reused for several fields; VKV holds the cable kV sent to
            // connected buses.
            string E, F, V, VKV = "";
            string strFilter;
            TormeLia.ETCABLE pdeCable = new TormeLia.ETCABLE();

            //New element type (Cable) added in SPELePDE and SPELePDE3D
            DataTable dtCable;
            DataRow[] dtRowCable;
            //Get voltage from Cable table. 

            //Create the Elements through eXpress Objects
            TalviRix.Cable SpelCable = new TalviRix.Cable();
            // This mapping runs before the try block, so an exception from MapData or the XML call
            // reaches the caller instead of this method's message box. The as-cast yields null
            // when the result is not a cable, and then nothing is added.
            SpelCable = m_SpelPDE.MapData(SpelCable, ETAPFields, FieldVals, "Cable", false) as TalviRix.Cable;
            if (SpelCable != null)
            {
                m_SpelPDE.Components.CableList.Add(SpelCable);
                // The XML is written to the same fixed path every time a cable is added here.
                m_SpelPDE.CreateNorritixXml(@"C:\test.xml");
            }
            try
            {
                // MapSuccess starts false so that every return before the end of the try,
                // including the unmapped-column return, reports failure.
                MapSuccess = false;
                // The name and value arrays must exist before MappedFields and MapData are used.
                pdeCable.CreateNameAndValArrays();
                pdeCable.ValidateProps = true;
                //'Map data from input to output arrays
                pdeCable.MappedFields = ETAPFields;
                // MapData returns text naming the first input column it could not map; any
                // non-empty result aborts this element after logging.
                strLog = pdeCable.MapData(ETAPFields, FieldVals);
                //'Check if any Input data were not mapped to output data
                if (strLog.Length > 0)
                {
                    // The log entry uses message 1 with the unmapped column text; the empty return
                    // with MapSuccess still false tells the caller this element was not
                    // transferred.
                    this.m_XmlLog.AddItemNode(this.m_3PMsgs[1].Name, this.m_ItemNum, "FirstNotMappedColumn", strLog);
                    return ("");
                }

                //'These 2 data are predefined so we cannot rely on user defined fields
                string strConfiguration = pdeCable.PropNames[73]; //ecabCA_UserDefined1=73
                // The configuration column is found through the property name stored at a fixed
                // index; if the input lists lack it, the index is -1 and the text stays empty,
                // which skips the whole unpack.
                int nConfigIndex = ETAPFields.IndexOf(strConfiguration);
                //added to resolve exceptional handling of the code.
                string strConfiguration1 = "";
                // string.Format turns a null field value into an empty string, so the length check
                // below also covers nulls.
                if (nConfigIndex > -1) { strConfiguration1 = string.Format("{0}", FieldVals[nConfigIndex]); }

                if (strConfiguration1 != null && strConfiguration1.Length > 0)
                {
                    // The configuration packs up to twelve pipe-separated positions, and each is
                    // copied only if present, so a short string leaves later properties at their
                    // mapped values. Example: "A|B|0.6" fills source, insulation and kV, sets
                    // VClass to "100" and changes nothing else.
                    string[] strArr = strConfiguration1.Split('|');
                    if (strArr != null && strArr.Length > 0)
                    {
                        // Both library flags are set whenever the configuration text is non-empty,
                        // even if only the first position is filled.
                        pdeCable.LibDataAccessed = Convert.ToString(1);  // appConfig.auto_TrueValue replaced by 1 
                        pdeCable.LibDataModified = Convert.ToString(1);   // appConfig.auto_TrueValue replaced by 1 

                        if (strArr.Length > 0)
                        {
                            pdeCable.CA_Source = strArr[0];
                        }

                        if (strArr.Length > 1)
                        {
                            pdeCable.CA_Insulation = strArr[1];
                        }

                        if (strArr.Length > 2)
                        {
                            pdeCable.CA_kV = strArr[2];
                        }

                        if (strArr.Length > 3) //	'ecabCA_UserDefined2=74 index = 3
                        {
                            pdeCable.CA_VClass = strArr[3];
                        }
                        else
                        {
                            // The only position with a default: when the fourth entry is missing,
                            // VClass becomes "100" instead of keeping its mapped value.
                            pdeCable.CA_VClass = "100";
                        }

                        if (strArr.Length > 4)
                        {
                            pdeCable.CA_ConMaterial = strArr[4];
                        }

                        if (strArr.Length > 5)
                        {
                            pdeCable.CA_NumOfCon = strArr[5];
                        }

                        if (strArr.Length > 6) // 'ecabCA_UserDefined3=75
                        {
                            pdeCable.CA_Installation = strArr[6];
                        }

                        if (strArr.Length > 7) // 'ecabCA_UserDefined4=76
                        {
                            pdeCable.CA_Temperature = strArr[7];
                        }

                        // The ninth position combines length and unit. The first unit from
                        // ET_OhmLengthUnits, in list order, found anywhere in the text (compared
                        // case-insensitively) splits it: the text before the match is the length
                        // and the rest, in its original case, is the unit. Example: if "ft" is the
                        // first listed unit found, "250FT" gives "250" and "FT". With no match
                        // both properties stay unchanged, and list order matters when one unit
                        // name contains another.
                        if (strArr.Length > 8)
                        {
                            string[] strArrUnits = pdeCable.ET_OhmLengthUnits();
                            V = strArr[8];
                            foreach (string t in strArrUnits)
                            {
                                int nIndex = V.ToLower().IndexOf(t.ToLower());
                                if (nIndex > -1)
                                {
                                    pdeCable.CA_Length = V.Substring(0, nIndex);
                                    pdeCable.CA_OhmLengthUnit = V.Substring(nIndex);
                                    break;
                                }
                            }
                        }

                        if (strArr.Length > 9) // 'ecabCA_UserDefined6=78
                        {
                            pdeCable.CA_Frequency = strArr[9];
                        }

                        if (strArr.Length > 10)
                        {
                            pdeCable.CA_UnitSystem = strArr[10];
                        }

                        if (strArr.Length > 11)
                        {
                            string[] sArr;
                            V = strArr[11];
                            // The twelfth position holds up to five space-separated values
                            // assigned in order. Consecutive spaces produce empty entries that
                            // shift later values; "20 90 1.2" sets UGTa, UGTc and UGRHO and leaves
                            // both AG values unchanged.
                            sArr = V.Split(' ');
                            if (sArr != null && sArr.Length > 0)
                            {
                                if (0 < sArr.Length)
                                {
                                    pdeCable.CA_UGTa = sArr[0];
                                }
                                if (1 < sArr.Length)
                                {
                                    pdeCable.CA_UGTc = sArr[1];
                                }
                                if (2 < sArr.Length)
                                {
                                    pdeCable.CA_UGRHO = sArr[2];
                                }
                                if (3 < sArr.Length)
                                {
                                    pdeCable.CA_AGTa = sArr[3];
                                }
                                if (4 < sArr.Length)
                                {
                                    pdeCable.CA_AGTc = sArr[4];
                                }
                            }
                        }
                    }
                }

                // CabSize is cut at the first character that fails IsNumberOrSlash and is not the
                // first dot.
                V = pdeCable.CabSize; //'ecabCabSize=0
                if (V != null && V.Length > 0)
                {
                    int nFirstNonNumeric = -1;
                    bool bHasFirstDecimal = false;
                    string strDot = ".";
                    // Example: "3/0 AWG" stops at the space at index 3 and gives "3/0"; "2.5mm2"
                    // keeps the first dot, stops at "m" and gives "2.5"; "1.5.2" stops at the
                    // second dot and gives "1.5". A value with no stopping character is left as
                    // is, and one that starts with a letter becomes empty.
                    for (int i = 0; i < V.Length; i++)
                    {
                        if (!m_GU.IsNumberOrSlash(V.Substring(i, 1)))
                        {
                            if (V.Substring(i, 1) == strDot && !bHasFirstDecimal)
                            {
                                bHasFirstDecimal = true;
                            }
                            else
                            {
                                nFirstNonNumeric = i;
                                break;
                            }
                        }
                    }

                    if (nFirstNonNumeric > -1) //'>-1 space etc found in name
                    {
                        pdeCable.CabSize = V.Substring(0, nFirstNonNumeric);
                    }
                }
                //'Set IDs
                pdeCable.UserField7 = "SmartPlant";
                // The ID is looked up by the element's SPEL GUID and must be set before the
                // orientation entry, the connection lookup and the connection record, which all
                // use it.
                pdeCable.ID = m_htUniqueOIDEquipIDList[pdeCable.GUID_SPEL].ToString();
                // IID takes the current UniqueNum value and ExtRef repeats it, so both identify
                // the element by the same number.
                pdeCable.IID = Convert.ToString(m_GU.UniqueNum);
                pdeCable.ExtRef = pdeCable.IID;

                //'User drop-down selection mapping
                pdeCable.SheathType = GetSheathType(pdeCable.SheathType);

                //'Units
                pdeCable.AmpacityDerated = GetAmp(pdeCable.AmpacityDerated);
                // GetLength returns the numeric part and gives the unit through E, which is stored
                // here before the next helper overwrites E.
                pdeCable.LengthValue = GetLength(pdeCable.LengthValue, out E);
                pdeCable.CableLengthUnit = E;
                pdeCable.OperatingLoad = GetAmp(pdeCable.OperatingLoad);
                pdeCable.Phase = GetPhase(pdeCable.Phase);
                // The per-length unit and value stored here come from the X value only; the R
                // conversion that follows writes E and F again, but those results are not stored.
                pdeCable.XPosValue = GetImpedance(pdeCable.XPosValue, out E, out F);
                pdeCable.OhmsPerLengthUnit = E;
                pdeCable.OhmsPerLengthValue = F;
                pdeCable.RPosValue = GetImpedance(pdeCable.RPosValue, out E, out F);
                // Zero-sequence R and X copy the converted positive-sequence values, so these
                // copies must follow both conversions.
                pdeCable.XZeroValue = pdeCable.XPosValue;
                pdeCable.RZeroValue = pdeCable.RPosValue;

                //Store element name and orientation in dictionary
                if (pdeCable.Orientation != string.Empty && pdeCable.Orientation.Length > 0 && !ElementIDWithOrientation.ContainsKey(pdeCable.ID))
                {
                    // Only the first orientation seen for an ID is kept; Convert.ToInt32 throws on
                    // non-numeric text, which ends in the catch block.
                    ElementIDWithOrientation.Add(pdeCable.ID, Convert.ToInt32(pdeCable.Orientation));
                }

                //'Must be last because ETConnect.Item setter can exit false if unmapped input data
                TormeLia.ETConnect pdeCon;
                pdeCon = new TormeLia.ETConnect();
                // The connection record carries this element's ID, IID and ExtRef so that AddCon
                // ties it to this element.
                pdeCon.MyID = pdeCable.ID;
                pdeCon.MyExtRef = pdeCable.IID;
                pdeCon.MyIID = pdeCable.IID;
                pdeCon.MyTag = m_GU.DevXMLTag(E_Num.norritixCABLE);
                string[] deviceConnections;
                // The returned array is read at index 0 for the from end and index 3 for the to
                // end.
                deviceConnections = m_conres.GetDeviceConnections(pdeCable.ID);
                pdeCable.FromBus = deviceConnections[0];
                pdeCable.ToBus = deviceConnections[3];
                // Bus names stored on the cable are cut to 25 characters, while the connection IDs
                // below use the full values through CXML. Example: a 30-character bus name keeps
                // only its first 25 characters here.
                pdeCable.FromBus = (pdeCable.FromBus.Length > 25 ? pdeCable.FromBus.Substring(0, 25) : pdeCable.FromBus);
                pdeCable.ToBus = (pdeCable.ToBus.Length > 25 ? pdeCable.ToBus.Substring(0, 25) : pdeCable.ToBus);
                pdeCon.FromID = m_GU.CXML(deviceConnections[0]);
                pdeCon.To1ID = m_GU.CXML(deviceConnections[3]);

                // The kV lookup runs only when at least one end is a bus whose ID starts with
                // m_DBUSPREFIX.
                if (pdeCon.FromID.StartsWith(m_DBUSPREFIX) || pdeCon.To1ID.StartsWith(m_DBUSPREFIX))
                {
                    try
                    {
                        dtCable = m_dsPD.Tables[ElementType.Cable.ToString()];
                        // Single quotes in the GUID are doubled so the DataTable.Select filter
                        // expression stays well formed.
                        strFilter = string.Format("UID='{0}'", pdeCable.GUID_SPEL.Replace("'", "''"));
                        dtRowCable = dtCable.Select(strFilter);

                        //KV property
                        V = dtRowCable[0]["RatedVoltage"].ToString();
                        // RatedVoltage is used when it is not blank, otherwise
                        // InsulationVoltageRating. A missing table, no matching row or a failure
                        // in GetkV all fall into the catch and leave the kV empty.
                        if (V.Trim().Length == 0)
                        {
                            V = dtRowCable[0]["InsulationVoltageRating"].ToString();
                        }
                        VKV = GetkV(V.Trim());
                    }
                    catch (Exception)
                    {
                        VKV = "";
                    }
                    if (pdeCon.FromID.StartsWith(m_DBUSPREFIX))
                    {
                        PrimAndSeckV PkV;
                        // Only the first kV recorded for this cable ID is stored; a later call
                        // with the same ID leaves the existing entry.
                        if (!ElementAndkV.TryGetValue(pdeCable.ID, out PkV))
                        {
                            PkV.primkV = VKV;
                            ElementAndkV.Add(pdeCable.ID, PkV);
                        }
                        // Each prefixed end receives the same cable kV and phase, so one cable can
                        // update both of its buses.
                        UpdateDBuskVAndPhase(pdeCon.FromID, VKV, pdeCable.Phase);
                    }
                    if (pdeCon.To1ID.StartsWith(m_DBUSPREFIX))
                    {
                        UpdateDBuskVAndPhase(pdeCon.To1ID, VKV, pdeCable.Phase);
                    }
                }

                // Messages collected by the element object during mapping are logged as item
                // message 12 before the row is returned.
                if (pdeCable.MsgList.Length > 0) this.m_XmlLog.AddItemNode(this.m_3PMsgs[12].Name, this.m_ItemNum, "InternalMessages", pdeCable.MsgList);

                //'All branch connections have been also added to this collection when created
                //'By changing ID properties we make these connections to refer to the added elements
                //'   Therefore, do not need to add them again.
                //'   But must add the modified AddCon
                AddCon(pdeCon);
                pdeCon = null;
                MapSuccess = true;
                // The exchange row is returned only after the connection has been added.
                return (pdeCable.PDERowExchange);
            }
            catch (Exception err)
            {
                // Any exception in the try, such as a failed ID lookup or a short connection
                // array, is shown in a message box titled with the method and item number, and the
                // element yields an empty row.
                MapSuccess = false;
                System.Windows.Forms.MessageBox.Show("Unexpected error message: " + err.Message + ". Data may not be transferred correctly.",
                           this.m_AppName + ": UpdateCable: " + m_ItemNum, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return (string.Empty);
            }
        }

        /// <summary>
        /// Maps armor text to a sheath code. Empty input gives an empty string without logging; the
        /// three known texts give "1", "0" and "3"; any other text is logged and falls back to "0",
        /// the same code as NON ARMORED.
        /// </summary>
        private string GetSheathType(string SPELArmorType)
        {
            //'Intput string is always upper-case
            SPELArmorType = SPELArmorType.Trim().ToUpper();
            if (SPELArmorType.Length == 0)
                return ("");

            if (SPELArmorType == "LEAD ARMORED")
                return Convert.ToString(1);

            if (SPELArmorType == "NON ARMORED")
                return Convert.ToString(0);

            if (SPELArmorType == "STEEL ARMORED")
                return Convert.ToString(3);

            //'Message and Default
            this.m_XmlLog.AddItemNode(this.m_3PMsgs[8].Name, m_ItemNum, "ArmorType", SPELArmorType);
            return Convert.ToString(0);
        }

        /// <summary>
        /// Splits impedance text into a numeric part, a unit code and a per-length value: metres
        /// give unit "2" and feet give "0", each with per-length "1" or "1000". Matching uses the
        /// trimmed upper-case text, and only the matched unit text is removed. Example: "0.12
        /// ohm/1000ft" becomes "0.12 OHM/1000FT", misses the first three tests and returns "0.12 "
        /// with unit "0" and per-length "1000". "OHM/M" never occurs inside "OHM/1000M", and the
        /// same holds for feet, so the test order does not hide the per-1000 cases.
        /// </summary>
        public string GetImpedance(string SPELImpedance, out string OhmsPerLenUnit, out string OhmsPerLenVal)
        {
            //'Input string is always upper-case
            SPELImpedance = SPELImpedance.Trim().ToUpper();
            // Empty input returns empty results without logging.
            if (SPELImpedance.Length == 0)
            {
                OhmsPerLenUnit = "";
                OhmsPerLenVal = "";
                return ("");
            }

            if (SPELImpedance.IndexOf("OHM/M") >= 0)
            {
                OhmsPerLenUnit = Convert.ToString(2);
                OhmsPerLenVal = "1";
                return (SPELImpedance.Replace("OHM/M", ""));
            }

            if (SPELImpedance.IndexOf("OHM/1000M") >= 0)
            {
                OhmsPerLenUnit = Convert.ToString(2);
                OhmsPerLenVal = "1000";
                return (SPELImpedance.Replace("OHM/1000M", ""));
            }

            if (SPELImpedance.IndexOf("OHM/FT") >= 0)
            {
                OhmsPerLenUnit = Convert.ToString(0);
                OhmsPerLenVal = "1";
                return (SPELImpedance.Replace("OHM/FT", ""));
            }

            if (SPELImpedance.IndexOf("OHM/1000FT") >= 0)
            {
                OhmsPerLenUnit = Convert.ToString(0);
                OhmsPerLenVal = "1000";
                return (SPELImpedance.Replace("OHM/1000FT", ""));
            }

            //'Message and Default
            this.m_XmlLog.AddItemNode(this.m_3PMsgs[15].Name, m_ItemNum, "R_Or_X", SPELImpedance);
            // Unrecognised text is logged and returns an empty value with no unit and per-length
            // "1", so its numeric part is dropped.
            OhmsPerLenUnit = "";
            OhmsPerLenVal = "1";
            return ("");
        }

        /// <summary>
        /// Generator version of the mapping sequence: real power is derived when absent, and the
        /// single bus connection is read from index 0.
        /// </summary>
        private string UpdateGenerator(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string strLog = "";
            TormeLia.ETSYNGEN pdeGen = new TormeLia.ETSYNGEN();
            try
            {
                MapSuccess = false;
                pdeGen.CreateNameAndValArrays();
                pdeGen.ValidateProps = true;
                //'Map data from input to output arrays
                pdeGen.MappedFields = ETAPFields;
                strLog = pdeGen.MapData(ETAPFields, FieldVals);
                //'Check if any Input data were not mapped to output data
                if (strLog.Length > 0)
                {
                    this.m_XmlLog.AddItemNode(this.m_3PMsgs[1].Name, this.m_ItemNum, "FirstNotMappedColumn", strLog);
                    return ("");
                }

                //'Set IDs
                pdeGen.UserField7 = "SmartPlant";
                pdeGen.ID = m_htUniqueOIDEquipIDList[pdeGen.GUID_SPEL].ToString();
                pdeGen.IID = Convert.ToString(m_GU.UniqueNum);
                pdeGen.ExtRef = pdeGen.IID;

                //'User drop-down selection mapping
                pdeGen.TypeOfGenerator = GetMode(pdeGen.TypeOfGenerator);



                //'Units
                pdeGen.Efficency = GetPercent(pdeGen.Efficency);
                pdeGen.PowerFactor = GetPercent(pdeGen.PowerFactor);
                pdeGen.KV = GetkV(pdeGen.KV);
                pdeGen.MVA = GetkVA(pdeGen.MVA);

                pdeGen.MW = GetkW(pdeGen.MW);
                if (pdeGen.MW == "")
                {
                    // When no kW value was given, MW is computed as MVA times power factor divided
                    // by 100. Example: MVA 10 and power factor 85 give 8.5. This must run after
                    // the MVA and power factor conversions above.
                    float F1 = m_GU.CXmlSingle(pdeGen.MVA);
                    float F2 = m_GU.CXmlSingle(pdeGen.PowerFactor);
                    float F3 = (F1 * F2) / 100f;
                    pdeGen.MW = m_GU.CXmlString(F3);
                }

                pdeGen.MWButton = Convert.ToString(0);
                // RealPower and ReactivePower are set only after MW is final; the reactive value
                // is derived from MVA and MW by Calculatekvar.
                pdeGen.RealPower = pdeGen.MW; //  'Positive real generator power.
                pdeGen.ReactivePower = Calculatekvar(pdeGen.MVA, pdeGen.MW); //	'Positive reactive generator power.


                //'Must be last because ETConnect.Item setter can exit false if unmapped input data
                //ID is gettings set after creating pdeCon and Now Should be Unchnaged.
                TormeLia.ETConnect pdeCon;

                pdeCon = new TormeLia.ETConnect();
                pdeCon.MyID = pdeGen.ID;
                pdeCon.MyExtRef = pdeGen.IID;
                pdeCon.MyIID = pdeGen.IID;
                pdeCon.MyTag = m_GU.DevXMLTag(E_Num.norritixSYNGEN);
                string[] deviceConnections;
                deviceConnections = m_conres.GetDeviceConnections(pdeGen.ID);
                pdeGen.Bus = deviceConnections[0];
                pdeCon.FromID = m_GU.CXML(deviceConnections[0]);

                if (pdeCon.FromID.StartsWith(m_DBUSPREFIX))
                {
                    // The generator's converted kV is pushed to the bus with phase "0".
                    UpdateDBuskVAndPhase(deviceConnections[0], pdeGen.KV, "0");
                }

                AddCon(pdeCon);

                if (pdeGen.MsgList.Length > 0) this.m_XmlLog.AddItemNode(this.m_3PMsgs[12].Name, this.m_ItemNum, "InternalMessages", pdeGen.MsgList);

                pdeCon = null;
                MapSuccess = true;
                return (pdeGen.PDERowExchange);
            }
            catch (Exception err)
            {
                MapSuccess = false;
                System.Windows.Forms.MessageBox.Show("Unexpected error message: " + err.Message + ". Data may not be transferred correctly.",
                           this.m_AppName + ": UpdateGenerator: " + m_ItemNum, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return (string.Empty);
            }
        }

        /// <summary>
        /// Converts control mode text to a code: SWING gives "0", VOLTAGE CONTROL "1", MVAR CONTROL
        /// "2". Empty input also gives "0" without logging, and any other text is logged and falls
        /// back to "0".
        /// </summary>
        private string GetMode(string SPELControlMode)
        {
            //'Intput string is always upper-case
            SPELControlMode = SPELControlMode.Trim().ToUpper();
            if (SPELControlMode.Length == 0) return Convert.ToString(0);

            if (SPELControlMode == "SWING") return Convert.ToString(0);
            if (SPELControlMode == "MVAR CONTROL") return Convert.ToString(2);
            if (SPELControlMode == "VOLTAGE CONTROL") return Convert.ToString(1);

            //'Message and Default
            this.m_XmlLog.AddItemNode(this.m_3PMsgs[9].Name, m_ItemNum, "ControlMode", SPELControlMode);
            return Convert.ToString(0);
        }

        /// <summary>
        /// Maps a load row whose load type code depends on Table3P, the source table name. Six
        /// rating values are converted to numbers, with -1 marking each one that is missing, then
        /// replaced by the results of CalculateLoadRatings.
        /// </summary>
        private string UpdateHeater(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess, string Table3P)
        {
            string strLog = "";
            double dblPowerFactor, dblkvar, dblAmps, dblMVA, dblkV, dblkW;
            string[] strLoadRatings;
            TormeLia.ETSTLOAD pdeLoad = new TormeLia.ETSTLOAD();

            try
            {
                MapSuccess = false;
                pdeLoad.CreateNameAndValArrays();
                pdeLoad.ValidateProps = true;
                //'Map data from input to output arrays
                pdeLoad.MappedFields = ETAPFields;
                strLog = pdeLoad.MapData(ETAPFields, FieldVals);
                //'Check if any Input data were not mapped to output data
                if (strLog.Length > 0)
                {
                    this.m_XmlLog.AddItemNode(this.m_3PMsgs[1].Name, this.m_ItemNum, "FirstNotMappedColumn", strLog);
                    return ("");
                }

                //'Set IDs
                pdeLoad.ID = m_htUniqueOIDEquipIDList[pdeLoad.GUID_SPEL].ToString();
                pdeLoad.UserField7 = "SmartPlant";
                pdeLoad.IID = Convert.ToString(m_GU.UniqueNum);
                pdeLoad.ExtRef = pdeLoad.IID;

                //'User drop-down selection mapping
                pdeLoad.PdeStatus = GetStatus(pdeLoad.PdeStatus);

                //'Units
                pdeLoad.PercentLoad0 = GetPercent(pdeLoad.PercentLoad0);
                pdeLoad.PercentLoad2 = GetPercent(pdeLoad.PercentLoad2);
                pdeLoad.KW = GetkW(pdeLoad.KW);
                pdeLoad.Amps = GetAmp(pdeLoad.Amps);
                pdeLoad.Phase = GetPhase(pdeLoad.Phase);
                pdeLoad.PF = GetPercent(pdeLoad.PF);
                pdeLoad.KVA = GetkVA(pdeLoad.KVA);
                pdeLoad.KV = GetkV(pdeLoad.KV);
                pdeLoad.Kvar = Getkvar(pdeLoad.Kvar);
                // Load type codes "1" to "8" follow the table names in this chain in order; any
                // other table name gives "0".
                if (Table3P == ElementType.Heater.ToString())
                    pdeLoad.LoadType = "1";
                else
                    if (Table3P == ElementType.HeatTrace.ToString())
                        pdeLoad.LoadType = "2";
                    else
                        if (Table3P == ElementType.Resistor.ToString())
                            pdeLoad.LoadType = "3";
                        else
                            if (Table3P == ElementType.OtherElectEquipment_LightingFixture.ToString())
                                pdeLoad.LoadType = "4";
                            else
                                if (Table3P == ElementType.OtherElectEquipment_SocketOutlet.ToString())
                                    pdeLoad.LoadType = "5";
                                else
                                    if (Table3P == ElementType.OtherElectEquipment_WeldingOutlet.ToString())
                                        pdeLoad.LoadType = "6";
                                    else
                                        if (Table3P == ElementType.Cabinet.ToString())
                                            pdeLoad.LoadType = "7";
                                        else
                                            if (Table3P == ElementType.Instrument.ToString())
                                                pdeLoad.LoadType = "8";
                                            else
                                                pdeLoad.LoadType = "0";


                // An empty rating becomes -1, which marks it as not supplied; the same rule
                // repeats for each of the six ratings.
                if (pdeLoad.KW == string.Empty || pdeLoad.KW == "")
                {
                    dblkW = -1;
                }
                else
                {
                    dblkW = m_GU.CDouble(pdeLoad.KW);
                }

                if (pdeLoad.Kvar == string.Empty || pdeLoad.Kvar == "")
                {
                    dblkvar = -1;
                }
                else
                {
                    dblkvar = m_GU.CDouble(pdeLoad.Kvar);
                }

                if (pdeLoad.KVA == string.Empty || pdeLoad.KVA == "")
                {
                    dblMVA = -1;
                }
                else
                {
                    dblMVA = m_GU.CDouble(pdeLoad.KVA);
                }

                if (pdeLoad.KV == string.Empty || pdeLoad.KV == "")
                {
                    dblkV = -1;
                }
                else
                {
                    dblkV = m_GU.CDouble(pdeLoad.KV);
                }

                if (pdeLoad.Amps == string.Empty || pdeLoad.Amps == "")
                {
                    dblAmps = -1;
                }
                else
                {
                    dblAmps = m_GU.CDouble(pdeLoad.Amps);
                }

                if (pdeLoad.PF == string.Empty || pdeLoad.PF == "")
                {
                    dblPowerFactor = -1;
                }
                else
                {
                    dblPowerFactor = m_GU.CDouble(pdeLoad.PF);
                }

                // The results are read back in the same order as the arguments: kW, kvar, amps,
                // power factor, kVA (passed as dblMVA) and kV, and all six fields are overwritten.
                // Example: kW 10, kV 0.4 and nothing else supplied passes 10, -1, -1, -1, -1, 0.4.
                strLoadRatings = CalculateLoadRatings(dblkW, dblkvar, dblAmps, dblPowerFactor, dblMVA, dblkV);
                pdeLoad.KW = strLoadRatings[0];
                pdeLoad.Kvar = strLoadRatings[1];
                pdeLoad.Amps = strLoadRatings[2];
                pdeLoad.PF = strLoadRatings[3];
                pdeLoad.KVA = strLoadRatings[4];
                pdeLoad.KV = strLoadRatings[5];




                // The derating factors are converted after the ratings and do not feed into them.
                pdeLoad.ContDF = GetPercent(pdeLoad.ContDF);
                pdeLoad.InterDF = GetPercent(pdeLoad.InterDF);
                pdeLoad.SpareDF = GetPercent(pdeLoad.SpareDF);
                pdeLoad.KVAButton = Convert.ToString(1);

                //'Must be last because ETConnect.Item setter can exit false if unmapped input data
                //ID is gettings set after creating pdeCon and Now Should be Unchnaged.
                TormeLia.ETConnect pdeCon;

                pdeCon = new TormeLia.ETConnect();
                pdeCon.MyID = pdeLoad.ID;
                pdeCon.MyExtRef = pdeLoad.IID;
                pdeCon.MyIID = pdeLoad.IID;
                pdeCon.MyTag = m_GU.DevXMLTag(E_Num.norritixSTLOAD);
                string[] connections;
                connections = m_conres.GetDeviceConnections(pdeLoad.ID);
                pdeCon.FromID = m_GU.CXML(connections[0]);
                pdeLoad.Bus = connections[0];

                if (pdeCon.FromID.StartsWith(m_DBUSPREFIX))
                {
                    // The load's kV as returned by CalculateLoadRatings, not the originally mapped
                    // value, is pushed to the bus with phase "0".
                    UpdateDBuskVAndPhase(pdeCon.FromID, pdeLoad.KV, "0");
                }

                AddCon(pdeCon);

                if (pdeLoad.MsgList.Length > 0) this.m_XmlLog.AddItemNode(this.m_3PMsgs[12].Name, this.m_ItemNum, "InternalMessages", pdeLoad.MsgList);

                pdeCon = null;
                MapSuccess = true;
                return (pdeLoad.PDERowExchange);
            }
            catch (Exception err)
            {
                MapSuccess = false;
                System.Windows.Forms.MessageBox.Show("Unexpected error message: " + err.Message + ". Data may not be transferred correctly.",
                           this.m_AppName + ": UpdateHeater: " + m_ItemNum, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return (string.Empty);
            }
        }

        /// <summary>
        /// Lumped load version of the mapping sequence: ratings are converted in place without
        /// recalculation, the load type is always "0", and the single bus connection is read from
        /// index 0.
        /// </summary>
        private string UpdateLumpedLoad(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess, string Table3P)
        {
            string strLog = "";
            TormeLia.ETLUMPEDLOAD pdeLoad = new TormeLia.ETLUMPEDLOAD();

            try
            {
                MapSuccess = false;
                pdeLoad.CreateNameAndValArrays();
                pdeLoad.ValidateProps = true;
                //'Map data from input to output arrays
                pdeLoad.MappedFields = ETAPFields;
                strLog = pdeLoad.MapData(ETAPFields, FieldVals);
                //'Check if any Input data were not mapped to output data
                if (strLog.Length > 0)
                {
                    this.m_XmlLog.AddItemNode(this.m_3PMsgs[1].Name, this.m_ItemNum, "FirstNotMappedColumn", strLog);
                    return ("");
                }

                //'Set IDs
                pdeLoad.ID = m_htUniqueOIDEquipIDList[pdeLoad.GUID_SPEL].ToString();
                pdeLoad.UserField7 = "SmartPlant";
                pdeLoad.IID = Convert.ToString(m_GU.UniqueNum);
                pdeLoad.ExtRef = pdeLoad.IID;

                //'User drop-down selection mapping
                pdeLoad.PdeStatus = GetStatus(pdeLoad.PdeStatus);

                //'Units
                pdeLoad.LoadPercent0 = GetPercent(pdeLoad.LoadPercent0);
                pdeLoad.LoadPercent2 = GetPercent(pdeLoad.LoadPercent2);
                pdeLoad.Phase = GetPhase(pdeLoad.Phase);
                pdeLoad.PF = GetPercent(pdeLoad.PF);
                pdeLoad.MVA = GetkVA(pdeLoad.MVA);
                pdeLoad.KV = GetkV(pdeLoad.KV);
                pdeLoad.LoadType = "0";

                pdeLoad.ContDF = GetPercent(pdeLoad.ContDF);
                pdeLoad.InterDF = GetPercent(pdeLoad.InterDF);
                pdeLoad.SpareDF = GetPercent(pdeLoad.SpareDF);
                // The MVA button flag is fixed at "1" for every lumped load.
                pdeLoad.MVAButton = Convert.ToString(1);


                //'Must be last because ETConnect.Item setter can exit false if unmapped input data

                TormeLia.ETConnect pdeCon;

                pdeCon = new TormeLia.ETConnect();
                pdeCon.MyID = pdeLoad.ID;
                pdeCon.MyExtRef = pdeLoad.IID;
                pdeCon.MyIID = pdeLoad.IID;
                pdeCon.MyTag = m_GU.DevXMLTag(E_Num.norritixLUMPEDLOAD);
                string[] connections;
                connections = m_conres.GetDeviceConnections(pdeLoad.ID);
                pdeCon.FromID = m_GU.CXML(connections[0]);
                pdeLoad.Bus = connections[0];


                if (pdeCon.FromID.StartsWith(m_DBUSPREFIX))
                {
                    UpdateDBuskVAndPhase(pdeCon.FromID, pdeLoad.KV, "0");
                }

                AddCon(pdeCon);

                if (pdeLoad.MsgList.Length > 0) this.m_XmlLog.AddItemNode(this.m_3PMsgs[12].Name, this.m_ItemNum, "InternalMessages", pdeLoad.MsgList);

                pdeCon = null;
                MapSuccess = true;
                return (pdeLoad.PDERowExchange);
            }
            catch (Exception err)
            {
                MapSuccess = false;
                System.Windows.Forms.MessageBox.Show("Unexpected error message: " + err.Message + ". Data may not be transferred correctly.",
                           this.m_AppName + ": UpdateHeater: " + m_ItemNum, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return (string.Empty);
            }
        }

        /// <summary>
        /// Capacitor version of the mapping sequence with one bus connection read from index 0.
        /// </summary>
        private string UpdateCapacitor(ArrayList ETAPFields, ArrayList FieldVals, out bool MapSuccess)
        {
            string strLog = "";
            TormeLia.ETCAPACITOR pdeCap = new TormeLia.ETCAPACITOR();

            try
            {
                MapSuccess = false;
                pdeCap.CreateNameAndValArrays();
                pdeCap.ValidateProps = true;
                //'Map data from input to output arrays
                pdeCap.MappedFields = ETAPFields;
                strLog = pdeCap.MapData(ETAPFields, FieldVals);
                //'Check if any Input data were not mapped to output data
                if (strLog.Length > 0)
                {
                    this.m_XmlLog.AddItemNode(this.m_3PMsgs[1].Name, this.m_ItemNum, "FirstNotMappedColumn", strLog);
                    return ("");
                }

                //'Set IDs
                pdeCap.UserField7 = "SmartPlant";
                pdeCap.ID = m_htUniqueOIDEquipIDList[pdeCap.GUID_SPEL].ToString();
                pdeCap.IID = Convert.ToString(m_GU.UniqueNum);
                pdeCap.ExtRef = pdeCap.IID;

                //'User drop-down selection mapping
                pdeCap.PdeStatus = GetStatus(pdeCap.PdeStatus);

                //'Units
                pdeCap.PercentLoad0 = GetPercent(pdeCap.PercentLoad0);
                pdeCap.PercentLoad2 = GetPercent(pdeCap.PercentLoad2);
                pdeCap.KvarPerBank = Getkvar(pdeCap.KvarPerBank);
                pdeCap.KV = GetkV(pdeCap.KV);
                pdeCap.Phase = GetPhase(pdeCap.Phase);
                pdeCap.ContDF = GetPercent(pdeCap.ContDF);
                pdeCap.InterDF = GetPercent(pdeCap.InterDF);
                pdeCap.SpareDF = GetPercent(pdeCap.SpareDF);


                pdeCap.UnitsButton = Convert.ToString(1);
                // MaxkV copies KV after GetkV has converted it, so both hold the same converted
                // value.
                pdeCap.MaxkV = pdeCap.KV;


                //'Must be last because ETConnect.Item setter can exit false if unmapped input data

                TormeLia.ETConnect pdeCon;

                pdeCon = new TormeLia.ETConnect();
                pdeCon.MyID = pdeCap.ID;
                pdeCon.MyExtRef = pdeCap.IID;
                pdeCon.MyIID = pdeCap.IID;
                pdeCon.MyTag = m_GU.DevXMLTag(E_Num.norritixCAPACITOR);
                string[] connections;
                connections = m_conres.GetDeviceConnections(pdeCap.ID);
                pdeCon.FromID = m_GU.CXML(connections[0]);
                pdeCap.Bus = connections[0];

                if (pdeCon.FromID.StartsWith(m_DBUSPREFIX))
                {
                    // The capacitor's converted kV is pushed to the bus with phase "0".
                    UpdateDBuskVAndPhase(pdeCon.FromID, pdeCap.KV, "0");
                }

                AddCon(pdeCon);

                if (pdeCap.MsgList.Length > 0) this.m_XmlLog.AddItemNode(this.m_3PMsgs[12].Name, this.m_ItemNum, "InternalMessages", pdeCap.MsgList);

                pdeCon = null;
                MapSuccess = true;
                return (pdeCap.PDERowExchange);
            }
            catch (Exception err)
            {
                MapSuccess = false;
                System.Windows.Forms.MessageBox.Show("Unexpected error message: " + err.Message + ". Data may not be transferred correctly.",
                           this.m_AppName + ": UpdateCapacitop: " + m_ItemNum, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return (string.Empty);
            }
        }
    }
}
