/*
 * Converts one parsed record entry into a device object for three kinds of equipment: transmission
 * lines, fuses and relays, plus a helper that packs relay function settings into numbered tables.
 * Each update method splits the entry key on '|' to get an address and a name. It resolves
 * properties in two steps: a property name gives a column key from the record type's table in
 * m_EZPReader.compPropHT, and that key indexes the entry's own value table. Collected fields go to
 * the device through MapXMLData, after which specific fields are set directly, so direct
 * assignments win over mapped ones. Line, relay and qualifying fuse conversions append an
 * ETConnect to the shared m_ConnectionList, and any exception is swallowed and reported as
 * MapSucess false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;
using System.Linq;


using TormeLia;
using TELTERIX;


namespace IxnoVex
{
    public partial class DataEx
    {
        #region Private Methods
        //Transmission Line
        private void UpdateXLine(ref EZXLine ezXLine, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            // Every step sits inside this try, so any exception (bad key format, missing value,
            // failed cast) ends the method with MapSucess false and leaves ezXLine partly filled.
            try
            {
                String[] ETAP_transline_fields;
                ETXLINE etXLine = ezXLine.etXLine;
                // Property table for this record type, from property name to column key; a name it
                // lacks yields null from the Hashtable indexer rather than throwing.
                Hashtable compPropHT = (Hashtable)m_EZPReader.compPropHT[record];

                Dictionary<string, string> MappedProp = new Dictionary<string, string>();
                // The device's XML tag selects which field names are offered for generic mapping
                // below.
                GetEtapFields(etXLine.MyXMLTag(), out ETAP_transline_fields);
                object key = keyvalue.Key;
                // Entry value: the record's own table, indexed by the column keys taken from
                // compPropHT.
                Hashtable value = (Hashtable)keyvalue.Value;

                // The key is read as "type|address|name"; for a key like "T|1042|L1", address is
                // "1042" and name is "L1".
                string[] keys = key.ToString().Split('|');

                // Split always returns at least one element, so this test always passes; a key
                // with fewer than three parts makes the indexing below throw, and the catch
                // reports failure.
                if(keys.Count() > 0)
                {
                    string recoredType = keys[0];
                    string address = keys[1];
                    string name = keys[2];

                    // A name already present in m_UniqueName is replaced by the result of
                    // CreateNewName for this record type before it becomes the device ID.
                    if (m_UniqueName.Contains(name))
                    {
                        name = CreateNewName(name, record);
                    }

                    m_GU.ShowProgress(string.Format("Transmission Line : {0} Processing", name));

                    // The address serves as both IID and ExtRef, and the connection entry at the
                    // end copies these same values, so they must be set first.
                    etXLine.IID = address;
                    etXLine.ExtRef = address;
                    etXLine.ID = name;
                    ezXLine.nAddress = address;
                    ezXLine.nName = name;
                    // The record enum value is stored as a short table number.
                    ezXLine.nTable = (short)record;

                }
                
                foreach (string ETAP_transline_field in ETAP_transline_fields)
                {
                    // With no line field map, generic mapping is skipped entirely and MapXMLData
                    // receives empty lists.
                    if (Helper.EZToEtapTransLine == null)
                        break;

                    if (Helper.EZToEtapTransLine.ContainsKey(ETAP_transline_field))
                    {
                        // The map goes from device field name to source property name; both
                        // lookups must succeed for a field to be mapped.
                        var ap_key = Helper.EZToEtapTransLine[ETAP_transline_field];
                        var hashkey = compPropHT[ap_key];

                        if (hashkey != null)
                        {
                            var val = value[hashkey];
                            // There is no null check here, so a mapped column with no value throws
                            // and the whole line is reported as not mapped. Add also throws if the
                            // field list repeats a name.
                            val = ConvertHexToFloatStr(val.ToString());
                            MappedProp.Add(ETAP_transline_field, val.ToString());
                        }
                    }
                }

                // Dictionary Keys and Values enumerate in matching order, so the two lists stay
                // aligned pair by pair for MapXMLData.
                var mappedKeys = new ArrayList(MappedProp.Keys.ToList());
                var mappedValues = new ArrayList(MappedProp.Values.ToList());

                etXLine.MapXMLData(mappedKeys, mappedValues);

                #region Bus Recloser and Breaker and From Recloser and Breaker
                // Each of these four references is copied as raw text only when the property table
                // knows the name and the entry has a value; otherwise the field keeps its prior
                // content.
                if (compPropHT.ContainsKey(Helper.ATOBUSREC))
                {
                    var valkey = compPropHT[Helper.ATOBUSREC];

                    var val = value[valkey];
                    if (val != null)
                    {
                        ezXLine.AToBusRec = val.ToString();
                    }
                }

                if (compPropHT.ContainsKey(Helper.ATOBRKR))
                {
                    var valkey = compPropHT[Helper.ATOBRKR];

                    var val = value[valkey];
                    if (val != null)
                    {
                        ezXLine.AToBrkr = val.ToString();
                    }
                }

                if (compPropHT.ContainsKey(Helper.AFROMBUSREC))
                {
                    var valkey = compPropHT[Helper.AFROMBUSREC];

                    var val = value[valkey];
                    if (val != null)
                    {
                        ezXLine.AFromBusRec = val.ToString();
                    }
                }

                if (compPropHT.ContainsKey(Helper.AFROMBRKR))
                {
                    var valkey = compPropHT[Helper.AFROMBRKR];

                    var val = value[valkey];
                    if (val != null)
                    {
                        ezXLine.AFromBrkr = val.ToString();
                    }
                }
                #endregion


                #region Device Physical Location

                // Positions are copied only when auto layout is off; with auto layout the device
                // keeps whatever location it had.
                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    var tline_prop = (Hashtable)m_EZPReader.compPropHT[record];
                    if (tline_prop.ContainsKey(Helper.GRAPHICS0))
                    {

                        var val = compPropHT[Helper.GRAPHICS0];
                        var v = value[val];
                        var loc = new ArrayList();
                        if (v != null)
                        {
                            // An absent graphics value leaves loc empty, so none of the location
                            // fields below are touched.
                            loc = GraphicInfoToLocation(v.ToString());
                        }

                        // Transmission lines take X and Y from indices 2 and 3 of the parsed list,
                        // whereas fuses and relays use indices 0 and 1.
                        if (loc.Count > 2)
                        {
                            ezXLine.etXLine.LocX = loc[2].ToString();
                        }
                        if (loc.Count > 3)
                        {
                            ezXLine.etXLine.LocY = loc[3].ToString();
                        }
                        // Each coordinate is also passed to the bound checks, but only when its
                        // index exists.
                        if (loc.Count > 2)
                            IsXOutSideBound(loc[2].ToString());
                        if (loc.Count > 3)
                            IsYOutSideBound(loc[3].ToString());

                    }
                }
                #endregion

                #region Device State, Temperature, Conductor Type
                // device state
                var csVal = compPropHT[Helper.CSTATUS];
                // A null column key skips the field; a present key with no value stores an empty
                // string instead.
                if (csVal != null)
                {
                    var v = value[csVal];
                    ezXLine.CStatus = v != null ? v.ToString() : string.Empty;
                }

                // device temperature

                csVal = compPropHT[Helper.C_TEMP];
                if (csVal != null)
                {
                    var v = value[csVal];
                    ezXLine.C_Temp = v != null ? v.ToString() : string.Empty;
                }


                //Conductor Type
                csVal = compPropHT[Helper.SMATLID];
                if (csVal != null)
                {
                    var v = value[csVal];
                    ezXLine.ConductorType = v != null ? v.ToString() : string.Empty;
                }
                #endregion

                #region Impedances
                //res1 (r1)
                csVal = compPropHT[Helper.RR1];
                if (csVal != null)
                {
                    var v = value[csVal];
                    var val = v != null ? v.ToString() : string.Empty;

                    // The same converted value fills four resistance fields, so positive, negative
                    // and the second set all match.
                    var r = ConvertHexToFloatStr(val); // R1 values are stored as float/Single values.
                    ezXLine.etXLine.RPos = r;
                    ezXLine.etXLine.RNeg = r;
                    ezXLine.etXLine.RPos2 = r;
                    ezXLine.etXLine.RNeg2 = r;

                }

                csVal = compPropHT[Helper.RCAPCOUPLING];
                if (csVal != null)
                {
                    var v = value[csVal];
                    var val = v != null ? v.ToString() : string.Empty;

                    // The converted coupling value is used for both YPos and YNeg.
                    var y = ConvertHexToFloatStr(val);
                    ezXLine.etXLine.YPos = y;
                    ezXLine.etXLine.YNeg = y;
                }

                csVal = compPropHT[Helper.RX1];
                if (csVal != null)
                {
                    var v = value[csVal];
                    var val = v != null ? v.ToString() : string.Empty;

                    // The converted value is used for both XPos and XNeg.
                    var x = ConvertHexToFloatStr(val);
                    ezXLine.etXLine.XPos = x;
                    ezXLine.etXLine.XNeg = x;
                }

                //res0 (r0)
                csVal = compPropHT[Helper.RR0];
                if (csVal != null)
                {
                    var v = value[csVal];
                    var val = v != null ? v.ToString() : string.Empty;
                    // One converted value fills both zero-sequence resistance fields.
                    var r0 = ConvertHexToFloatStr(val); // R0 values are stored as float/Single values.
                    ezXLine.etXLine.RZero = r0;
                    ezXLine.etXLine.RZero2 = r0;
                }

                csVal = compPropHT[Helper.RX0];
                if (csVal != null)
                {
                    var v = value[csVal];
                    var val = v != null ? v.ToString() : string.Empty;

                    var x0 = ConvertHexToFloatStr(val); // X0 values are stored as float/Single values.                
                    ezXLine.etXLine.XZero = x0;
                }

                csVal = compPropHT[Helper.CIMPEDUNIT];
                if (csVal != null)
                {
                    var v = value[csVal];
                    var val = v != null ? v.ToString() : string.Empty;

                    // The impedance unit value goes through the same float conversion and is kept
                    // on the wrapper as LengthUnit, not on the device object.
                    var length = ConvertHexToFloatStr(val);
                    ezXLine.LengthUnit = length;
                }
                #endregion

                // The connection entry reuses the ID and IID assigned above, so it must come after
                // the key handling; it is added on every path that reaches this point.
                ETConnect conLine = new ETConnect();
                conLine.MyID = etXLine.ID;
                conLine.MyExtRef = etXLine.IID;
                conLine.MyIID = etXLine.IID;
                conLine.MyTag = m_GU.DevXMLTag(E_Num.norritixXLINE);
                m_ConnectionList.Add(conLine);
                conLine = null;
                // Success is reported only after every step above ran without throwing.
                MapSucess = true;
            }
            catch (Exception)
            {
                MapSucess = false;
            }
        }



        //TCC Fuse
        //Fuse:
        private void UpdateFuse(ref EZFuse ezFuse, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            // As with the line, any exception anywhere below ends in MapSucess false, including
            // after the parent check has set it true.
            try
            {
                string[] ETAP_TCCFuse_fields;
                ETFUSE etFuse = ezFuse.etFuse;
                Hashtable compPropHT = (Hashtable)m_EZPReader.compPropHT[record];
                Dictionary<string, string> MappedProp = new Dictionary<string, string>();
                GetEtapFields(etFuse.MyXMLTag(), out ETAP_TCCFuse_fields);
                object key = keyvalue.Key;
                Hashtable value = (Hashtable)keyvalue.Value;

                string[] keys = key.ToString().Split('|');

                #region Device Physical Location
                // Positions are copied only with auto layout off.
                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    var tline_prop = (Hashtable)m_EZPReader.compPropHT[record];
                    if (tline_prop.ContainsKey(Helper.GRAPHICS0))
                    {

                        var val = compPropHT[Helper.GRAPHICS0];
                        var v = value[val];
                        var loc = new ArrayList();

                        if (v != null)
                        {
                            loc = GraphicInfoToLocation(v.ToString());
                        }

                        // Fuses read X and Y from indices 0 and 1, and orientation from index 10
                        // when at least eleven items were parsed.
                        if (loc.Count > 0)
                        {
                            ezFuse.etFuse.LocX = loc[0].ToString();
                        }
                        if (loc.Count > 1)
                        {
                            ezFuse.etFuse.LocY = loc[1].ToString();
                        }
                        if (loc.Count > 0)
                            IsXOutSideBound(loc[0].ToString());
                        if (loc.Count > 1)
                            IsYOutSideBound(loc[1].ToString());
                        if (loc.Count > 10)
                        {
                            // Index 10 is unboxed directly to int, so a non-int element there
                            // throws and fails the whole fuse.
                            var or = GetRotation((int)loc[10]);
                            ezFuse.etFuse.Orientation = or.ToString();
                        }
                    }
                }
                #endregion

                #region Bus Recloser and Breaker and From Recloser and Breaker
                // Unlike the line, only the two bus-recloser references are read for fuses.
                if (compPropHT.ContainsKey(Helper.ATOBUSREC))
                {
                    var valkey = compPropHT[Helper.ATOBUSREC];

                    var val = value[valkey];
                    if (val != null)
                    {
                        ezFuse.AToBusRec = val.ToString();
                    }
                }

                if (compPropHT.ContainsKey(Helper.AFROMBUSREC))
                {
                    var valkey = compPropHT[Helper.AFROMBUSREC];

                    var val = value[valkey];
                    if (val != null)
                    {
                        ezFuse.AFromBusRec = val.ToString();
                    }
                }
                #endregion

                #region Determine if the component is upstream or downstream of a recloser/breaker

                // A missing parent-address value makes ToString throw, and the catch then reports
                // failure.
                var val1 = compPropHT[Helper.PARENTADDR];

                var val2 = value[val1];
                
                // Only a parent address of "0" sets success; any other value still fills the fuse
                // but leaves MapSucess false, which later suppresses the connection entry.
                if (string.Compare(val2.ToString(), "0", true) == 0)
                {
                    MapSucess = true;
                }
                else
                {
                    MapSucess = false;
                }
                #endregion

                // The same three-part key rule as the line applies: address to IID and ExtRef,
                // name to ID.
                if (keys.Count() > 0)
                {
                    string recoredType = keys[0];
                    string address = keys[1];
                    string name = keys[2];

                    if (m_UniqueName.Contains(name))
                    {
                        name = CreateNewName(name, record);
                    }

                    m_GU.ShowProgress(string.Format("Fuse : {0} Processing", name));

                    etFuse.IID = address;
                    etFuse.ID = name;
                    etFuse.ExtRef = address;
                    ezFuse.nAddress = address;
                    ezFuse.nName = name;
                    ezFuse.nTable = (short)record;
                }

                foreach (string ETAP_TCCFuse_field in ETAP_TCCFuse_fields)
                {
                    if (Helper.EZToEtapFuse.ContainsKey(ETAP_TCCFuse_field))
                    {
                        var ap_key = Helper.EZToEtapFuse[ETAP_TCCFuse_field];
                        var hashkey = compPropHT[ap_key];

                        if (hashkey != null)
                        {
                            // Unlike the line mapping, a missing value is skipped rather than
                            // throwing.
                            var val = value[hashkey];
                            if (val != null)
                            {
                                val = ConvertHexToFloatStr(val.ToString());
                                MappedProp.Add(ETAP_TCCFuse_field, val.ToString());
                            }
                        }
                    }
                }

                var mkeys = new ArrayList(MappedProp.Keys.ToList());
                var mvalues = new ArrayList(MappedProp.Values.ToList());

                etFuse.MapXMLData(mkeys, mvalues);
                // Set after MapXMLData, so it overrides any mapped value for this field.
                ezFuse.etFuse.ElectricalStandard = "0";

                var val3 = compPropHT[Helper.CSTATUS];
                var val4 = value[val3];
                if (val4 != null)
                {
                    // The outer check already excludes null, so the empty-string branch is never
                    // taken here.
                    ezFuse.CStatus = val4 != null ? val4.ToString() : string.Empty;
                }

                //200
                //These are the characteristics
                //EZPower records


                // DB type 200, Manufacturer
                val3 = 0;
                val3 = compPropHT[Helper.S_MFR_ID];
                val4 = value[val3];
                // Manufacturer is always assigned, becoming empty when the value is missing; the
                // type, style and normal-state fields below are left unchanged instead.
                ezFuse.S_Mfr_ID = val4 != null ? val4.ToString() : string.Empty;

                // DB type 200, Type ID
                val3 = 0;
                val3 = compPropHT[Helper.S_TYPE_ID];
                val4 = value[val3];
                if (val4 != null)
                    ezFuse.S_TYPE_ID = val4 != null ? val4.ToString() : string.Empty;

                // DB type 200, Style ID                
                val3 = 0;
                val3 = compPropHT[Helper.S_STYLE_ID];
                val4 = value[val3];
                if (val4 != null)
                    ezFuse.S_STYLE_ID = val4 != null ? val4.ToString() : string.Empty;

                // DB type 200, NORMAL STATE                
                val3 = 0;
                val3 = compPropHT[Helper.CNORMALSTATE];
                val4 = value[val3];
                if (val4 != null)
                    ezFuse.C_Normal_Stat = val4 != null ? val4.ToString() : string.Empty;

                //Max kV 
                val3 = 0;
                val3 = compPropHT[Helper.S_MAX_KV];
                val4 = value[val3];
                
                //DB type 200, Max kV
                val3 = 0;
                // The coordination voltage supplies MaxkV, Voltage and S_MAX_KV together.
                val3 = compPropHT[Helper.ICOORVOLT];
                val4 = value[val3];
                if (val4 != null)
                {
                    // If parsing fails, TryParse sets v to 0, so the stored kV is "0"; otherwise
                    // the value is divided by 1000, e.g. "13800" gives 13.8.
                    var v = -1f;
                    float.TryParse(val4.ToString(), out v);
                    // val4 now holds a boxed float and is never null, so the three assignments
                    // below always take the ToString branch.
                    val4 = v / 1000f;
                    ezFuse.S_MAX_KV = val4 != null ? val4.ToString() : string.Empty;

                    ezFuse.etFuse.MaxkV = val4 != null ? val4.ToString() : string.Empty;

                    ezFuse.etFuse.Voltage = val4 != null ? val4.ToString() : string.Empty;
                }
                //DB type 200, FuseSize
                val3 = 0;
                val3 = compPropHT[Helper.SCOORDSIZE];
                val4 = value[val3];
                if (val4 != null)
                {
                    // The unstripped text is kept here before the numeric part is extracted for
                    // the rating fields.
                    ezFuse.SCoordSize = val4.ToString();
                    // Every character other than a digit or decimal point is removed, e.g.
                    // "100K" becomes "100". The unstripped text stays in SCoordSize.
                    var val = Regex.Replace(val4.ToString(), @"[^\d.]", "");

                    // The digits-only text feeds both the continuous and IEC current ratings.
                    ezFuse.etFuse.Continuous = val;
                    ezFuse.etFuse.IECCurrent = val;
                }
                //DB type 200, CURRENT RATING
                val3 = 0;
                val3 = compPropHT[Helper.R_EXT_TRIP_AMPS];
                val4 = value[val3];
                if (val4 != null)
                    ezFuse.R_EXT_TRIP_AMPS = val4 != null ? val4.ToString() : string.Empty;

                //DB type 200, Interrupt (interrupting rating)
                val3 = 0;
                val3 = compPropHT[Helper.RINTKA];
                val4 = value[val3];
                if (val4 != null)
                {
                    // The interrupting rating uses ConvertHexToString rather than the float
                    // conversion, and the result fills both Breaking and Interrupting.
                    var val = ConvertHexToString(val4);
                    ezFuse.etFuse.Breaking = val;
                    ezFuse.etFuse.Interrupting = val;
                }
                //DB type 200, R/X ratio
                val3 = 0;
                val3 = compPropHT[Helper.RXRRATIO];
                val4 = value[val3];
                if (val4 != null)
                {
                    //TestPF(100*COS(ATAN(RXRRATIO)))
                    var rxRatio = ConvertHexToFloat(val4.ToString());
                    var x = Math.Atan(rxRatio);
                    var y = Math.Cos(x) * 100;
                    ezFuse.etFuse.TestPF = y.ToString();  
                }

                // The connection entry is added only when the parent-address check succeeded and
                // nothing has thrown since.
                if (MapSucess)
                {
                    ETConnect conLine = new ETConnect();
                    conLine.MyID = etFuse.ID;
                    conLine.MyExtRef = etFuse.IID;
                    conLine.MyIID = etFuse.IID;
                    conLine.MyTag = m_GU.DevXMLTag(E_Num.norritixFUSE);
                    m_ConnectionList.Add(conLine);
                    conLine = null;
                }
            }
            catch (Exception)
            {
                MapSucess = false;
            }
        }



        //Overcurrent Relay
        //OC Relay
        private void UpdateRelayFunction(ref EZUNIVERSALRELAY ezRelay, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            // Any failure, such as a non-table entry or a null inner value, leaves
            // ezRelay.functions unchanged and reports false.
            try
            {
                // The entry value here is a table of function groups, each expected to be a
                // Hashtable of settings.
                var keyVal = keyvalue.Value as Hashtable;

                Hashtable relayFunctions = new Hashtable();

                // Groups are numbered from 1 in Hashtable enumeration order, which is unspecified;
                // null groups are skipped and do not use a number, so three non-null groups among
                // four give keys 1, 2 and 3.
                int h = 1;
                foreach (DictionaryEntry item in keyVal)
                {
                    if (item.Value != null)
                    {
                        // A non-Hashtable group gives null here, and the foreach then throws into
                        // the catch.
                        var l = item.Value as Hashtable;
                        Hashtable functions = new Hashtable();
                        foreach (DictionaryEntry kv in l)
                        {
                            // Every setting value goes through the float conversion and is stored
                            // as text under its original key.
                            var val = ConvertHexToFloatStr(kv.Value.ToString()).ToString();
                            functions.Add(kv.Key, val);
                        }
                        relayFunctions.Add(h, functions);
                        h++;
                    }
                }
                ezRelay.functions = relayFunctions;
                // The property table for relay function records is attached so consumers can
                // resolve the numbered settings' keys.
                ezRelay.FunctionsProp = m_EZPReader.compPropHT[EZPRecord.RECORDRELAYFUNC] as Hashtable;
                MapSucess = true;
            }
            catch
            {
                MapSucess = false;
            }
        }

        // DB type 50, 55, 60 
        private void UpdateRelay(ref EZUNIVERSALRELAY ezRelay, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            try
            {

                if (m_EZPReader.compPropHT.ContainsKey(EZPRecord.RECORDRELAYFUNC))
                {
                    var v = m_EZPReader.compPropHT[EZPRecord.RECORDRELAYFUNC];
                }

                ETUNIVERSALRELAY etUniversalRelay = ezRelay.etUniversalRelay;
                string[] ETAP_relaydevice_fields;
                // Same two-step lookup as the line and fuse: property name to column key, then
                // column key into the entry's value table.
                Hashtable compPropHT = (Hashtable)m_EZPReader.compPropHT[record];
                Dictionary<string, string> MappedProp = new Dictionary<string, string>();
                GetEtapFields(etUniversalRelay.MyXMLTag(), out ETAP_relaydevice_fields);

                object key = keyvalue.Key;
                Hashtable value = (Hashtable)keyvalue.Value;

                string[] keys = key.ToString().Split('|');

                // The same three-part key rule applies, with a key of fewer than three parts
                // reported as a failure.
                if (keys.Count() > 0)
                {
                    string recoredType = keys[0];
                    string address = keys[1];
                    string name = keys[2];

                    if (m_UniqueName.Contains(name))
                    {
                        name = CreateNewName(name, record);
                    }

                    etUniversalRelay.IID = address;
                    etUniversalRelay.ExtRef = address;
                    etUniversalRelay.ID = name;
                    ezRelay.nAddress = address;
                    ezRelay.nName = name;
                    ezRelay.nTable = (short)record;
                    m_GU.ShowProgress(string.Format("Relay : {0} Processing", name));
                }

                foreach (string ETAP_relaydevice_field in ETAP_relaydevice_fields)
                {
                    if (Helper.EZToEtapRelay.ContainsKey(ETAP_relaydevice_field))
                    {
                        var ap_key = Helper.EZToEtapRelay[ETAP_relaydevice_field];
                        var hashkey = compPropHT[ap_key];

                        if (hashkey != null)
                        {
                            var val = value[hashkey];
                            // Relay values are stored as raw text without float conversion, and a
                            // null value throws into the catch.
                            MappedProp.Add(ETAP_relaydevice_field, val.ToString());
                        }
                    }
                }

                var mappedKeys = new ArrayList(MappedProp.Keys.ToList());
                var mappedValues = new ArrayList(MappedProp.Values.ToList());

                etUniversalRelay.MapXMLData(mappedKeys, mappedValues);
                object ctHKey1, ctHKey2, ctHKey3, ctHKey4, ctHKey5, ctHKey6;
                // Each of the six current transformer references is copied only when the property
                // exists and the entry has a value.
                if (compPropHT.ContainsKey(Helper.ACT1))
                {
                    //value

                    ctHKey1 = compPropHT[Helper.ACT1];

                    var val1 = value[ctHKey1];
                    if (val1 != null)
                    {
                        ezRelay.CT1 = val1.ToString();
                    }
                }

                if (compPropHT.ContainsKey(Helper.ACT2))
                {
                    //value

                    ctHKey2 = compPropHT[Helper.ACT2];

                    var val = value[ctHKey2];
                    if (val != null)
                    {
                        ezRelay.CT2 = val.ToString();
                    }
                }

                if (compPropHT.ContainsKey(Helper.ACT3))
                {
                    //value

                    ctHKey3 = compPropHT[Helper.ACT3];

                    var val = value[ctHKey3];
                    if (val != null)
                    {
                        ezRelay.CT3 = val.ToString();
                    }
                }

                if (compPropHT.ContainsKey(Helper.ACT4))
                {
                    //value

                    ctHKey4 = compPropHT[Helper.ACT4];

                    var val = value[ctHKey4];
                    if (val != null)
                    {
                        ezRelay.CT4 = val.ToString();
                    }
                }

                if (compPropHT.ContainsKey(Helper.ACT5))
                {
                    //value

                    ctHKey5 = compPropHT[Helper.ACT5];

                    var val = value[ctHKey5];
                    if (val != null)
                    {
                        ezRelay.CT5 = val.ToString();
                    }
                }

                if (compPropHT.ContainsKey(Helper.ACT6))
                {
                    //value

                    ctHKey6 = compPropHT[Helper.ACT6];

                    var val = value[ctHKey6];
                    if (val != null)
                    {
                        ezRelay.CT6 = val.ToString();
                    }
                }

                // The two relay references follow the same guard as the current transformer
                // references.
                if (compPropHT.ContainsKey(Helper.ARELAY1))
                {
                    var capKey = compPropHT[Helper.ARELAY1];

                    var val = value[capKey];
                    if (val != null)
                    {
                        ezRelay.CTRelay1 = val.ToString();
                    }
                }
                if (compPropHT.ContainsKey(Helper.ARELAY2))
                {
                    var capKey = compPropHT[Helper.ARELAY2];

                    var val = value[capKey];
                    if (val != null)
                    {
                        ezRelay.CTRelay2 = val.ToString();
                    }
                }


                #region Device Physical Location
                // Positions are copied only with auto layout off, using indices 0 and 1 like the
                // fuse.
                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    var tline_prop = (Hashtable)m_EZPReader.compPropHT[record];
                    if (tline_prop.ContainsKey(Helper.GRAPHICS0))
                    {

                        var val = compPropHT[Helper.GRAPHICS0];
                        var v = value[val];
                        var loc = new ArrayList();
                        if (v != null)
                        {
                            loc = GraphicInfoToLocation(v.ToString());
                        }

                        if (loc.Count > 0)
                        {
                            ezRelay.etUniversalRelay.LocX = loc[0].ToString();
                        }
                        if (loc.Count > 1)
                        {
                            ezRelay.etUniversalRelay.LocY = loc[1].ToString();
                        }
                        if (loc.Count > 0)
                            IsXOutSideBound(loc[0].ToString());
                        if (loc.Count > 1)
                            IsYOutSideBound(loc[1].ToString());
                    }
                }
                #endregion

                // DB type 50, 55, 60, CURRENT STATE
                var csKey = compPropHT[Helper.CSTATUS];
                var val3 = value[csKey];
                if (val3 != null)
                {
                    ezRelay.C_Status = val3 != null ? val3.ToString() : string.Empty;
                }
                // DB type 50, 55, 60, MANUFACTURER
                csKey = 0;
                csKey = compPropHT[Helper.S_MFR_ID];
                val3 = value[csKey];
                if (val3 != null)
                {
                    ezRelay.SMfrID = val3 != null ? val3.ToString() : string.Empty;
                }
                // DB type 50, 55, 60, Type ID
                csKey = 0;
                csKey = compPropHT[Helper.S_TYPE_ID];
                val3 = value[csKey];
                if (val3 != null)
                {
                    ezRelay.STypeID = val3 != null ? val3.ToString() : string.Empty;
                }

                // The connection entry is always added once the relay has been filled without an
                // exception, unlike the fuse, which has no parent condition here.
                ETConnect conLine = new ETConnect();
                conLine.MyID = etUniversalRelay.ID;
                conLine.MyExtRef = etUniversalRelay.IID;
                conLine.MyIID = etUniversalRelay.IID;
                conLine.MyTag = m_GU.DevXMLTag(E_Num.norritixUNIVERSALRELAY);
                m_ConnectionList.Add(conLine);
                conLine = null;
                MapSucess = true;
            }
            catch (Exception)
            {
                MapSucess = false;
            }
        }


        #endregion

    }


}
