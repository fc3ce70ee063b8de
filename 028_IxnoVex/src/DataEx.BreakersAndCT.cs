/*
 * Copies one parsed record into an HVCB, CXForm or LVCB device object and records a connection
 * entry for it. The record arrives as keyvalue: a '|'-separated key string plus a Hashtable of raw
 * values. Each method takes the record type's property table from m_EZPReader.compPropHT, which
 * maps Helper property names to keys of that value Hashtable, and resolves every read through it.
 * Names already in m_UniqueName are replaced through CreateNewName; mapped XML fields go through
 * ConvertHexToFloatStr and reach MapXMLData as two parallel lists; layout is read only when
 * IsAutoLayout is false. Each method appends a TormeLia.ETConnect to m_ConnectionList (the LVCB
 * only when its parent address is "0") and reports through MapSucess, which the outer catch sets
 * false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TELTERIX;
namespace IxnoVex
{
    public partial class DataEx
    {
        /// <summary>
        /// Fills ezHvcb and its etHvcb from one record entry. MapSucess becomes true only after the
        /// connect entry is added at the end. An exception outside the inner field block ends in
        /// the outer catch, with MapSucess false and no connect entry added.
        /// </summary>
        private void UpdateHVCB(ref EZHvcb ezHvcb, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            try
            {
                //Hashtable Proprities
                String[] NorritixFields;
                // This is the property table for the record type, mapping Helper property names to
                // the keys of the value Hashtable. Every read below goes from name to ezCIRec to
                // ezValue. A Hashtable returns null for an absent key, but throws when asked for a
                // null key.
                Hashtable ezCIRec = (Hashtable)m_EZPReader.compPropHT[record];
                Dictionary<String, String> HVCBXMlData = new Dictionary<string, string>();

                TormeLia.ETHVCB etHVCB = ezHvcb.etHvcb;
                // NorritixFields receives the field names defined for etHVCB's XML tag, and only
                // these are offered to the mapping loop below.
                GetEtapFields(etHVCB.MyXMLTag(), out NorritixFields);

                // Native key vale comparision
                object ezKey = keyvalue.Key;
                object ezValue = keyvalue.Value;
                // The key text splits into device id, address and name by position. For example,
                // "5|1042|CB1" gives Addr "1042" and DevName "CB1". Address and name are read by
                // index, so a key with fewer parts throws into the outer catch.
                string[] keys = ezKey.ToString().Split('|');
                if (keys.Count() > 0)
                {
                    string DeviceID = keys[0];

                    string Addr = keys[1];

                    string DevName = keys[2];
                    // A name already in m_UniqueName is replaced by CreateNewName for this record
                    // type. The replacement is what etHVCB.ID and the connect entry carry.
                    if (m_UniqueName.Contains(DevName))
                    {
                        DevName = CreateNewName(DevName, record);
                    }
                    //Report Messsage
                    m_GU.ShowProgress(string.Format("HVCB : {0} Processing", DevName));
                    //
                    etHVCB.IID = Addr;
                    // The address serves as both IID and ExtRef, and the connect entry built at
                    // the end copies these same values.
                    etHVCB.ExtRef = Addr;
                    etHVCB.ID = DevName;

                    ezHvcb.nAddress = Addr;
                    ezHvcb.nName = DevName;
                    ezHvcb.nTable = (short)record;

                }
 
                // For each XML field that Helper.EZToNorritixHVCB maps, the property name is
                // resolved to a value key and the raw value is converted by ConvertHexToFloatStr.
                // Fields with no mapping, no key in ezCIRec or no value are left out rather than
                // stored as empty. A repeated field name would make Dictionary.Add throw and end
                // the method in the outer catch.
                foreach (string fieldtext in NorritixFields)
                {
                    if (Helper.EZToNorritixHVCB.ContainsKey(fieldtext))
                    {
                        Object key = Helper.EZToNorritixHVCB[fieldtext];
                        Object dKey = ezCIRec[key];
                        if (dKey != null)
                        {
                            Object ezValueHandle = ((Hashtable)ezValue)[dKey];
                            if (ezValueHandle != null)
                            {
                                ezValueHandle = ConvertHexToFloatStr(ezValueHandle.ToString());
                                HVCBXMlData.Add(fieldtext, ezValueHandle.ToString());                          
                            }
                        }
                    }
                }
 
                List<string> keyset;
                // Dictionary Keys and Values enumerate in the same order, so xmlsettings[i] and
                // xmlvalues[i] describe the same field when MapXMLData pairs them. keyset and
                // valueset only hold the intermediate lists.
                ArrayList xmlsettings = new ArrayList(keyset = HVCBXMlData.Keys.ToList());
                List<string> valueset;
                ArrayList xmlvalues = new ArrayList(valueset = HVCBXMlData.Values.ToList());
             
                etHVCB.MapXMLData(xmlsettings, xmlvalues);
                // EZ Plan Bus Data
                Object ezval;
                Object key1;
                // Bus references are copied as raw text, without ConvertHexToFloatStr, and only
                // when the property is mapped and a value exists. Otherwise AToBusRec and
                // AFromBusRec keep whatever ezHvcb already held.
                if (ezCIRec.ContainsKey(Helper.ATOBUSREC))
                {
                    key1 = ezCIRec[Helper.ATOBUSREC];
                    ezval = ((Hashtable)ezValue)[key1];
                    if (ezval != null)
                    {
                        ezHvcb.AToBusRec = ezval.ToString();
                    }
                }

                if (ezCIRec.ContainsKey(Helper.AFROMBUSREC))
                {
                    key1 = ezCIRec[Helper.AFROMBUSREC];
                    ezval = ((Hashtable)ezValue)[key1];
                    if (ezval != null)
                    {
                        ezHvcb.AFromBusRec = ezval.ToString();
                    }
                }
                //  Layout Information
                if ((m_EZPReader.compPropHT.ContainsKey(record))&& !this.IsAutoLayout)
                {
                    // layoutinfo is the same table as ezCIRec, fetched again from compPropHT for
                    // the same record. That guarantees the GRAPHICS0 key read through ezCIRec
                    // below exists.
                    Hashtable layoutinfo = (Hashtable)m_EZPReader.compPropHT[record];
                    //Graphic Information X,Y locations.
                    if (layoutinfo.ContainsKey(Helper.GRAPHICS0))
                    {
                        key1 = ezCIRec[Helper.GRAPHICS0];
                        ezval = ((Hashtable)ezValue)[key1];
                        ArrayList LocationInfo = new ArrayList();
                        if (ezval != null)
                        {
                            // GraphicInfoToLocation turns the graphics text into a list whose
                            // entry 0 becomes LocX and entry 1 becomes LocY. With a null value the
                            // list stays empty and no location is set.
                            LocationInfo = GraphicInfoToLocation(ezval.ToString());

                        }
                        if (LocationInfo.Count > 0)
                        {
                          ezHvcb.etHvcb.LocX = LocationInfo[0].ToString();
                        }
                        if (LocationInfo.Count > 1)
                        {
                            ezHvcb.etHvcb.LocY = LocationInfo[1].ToString(); 
                            
                        }
                       
                        if (LocationInfo.Count > 1)
                        {
                            // The bound checks get the same X and Y text just stored, and run only
                            // when both coordinates exist.
                            IsXOutSideBound(LocationInfo[0].ToString());
                            IsYOutSideBound( LocationInfo[1].ToString());
                        }

                        if (LocationInfo.Count > 10)
                        {
                            // Entry 10 is unboxed with an int cast, so it is read only when the
                            // list has at least eleven entries. Any entry that is not a boxed int
                            // throws into the outer catch.
                            int OriantationDir = GetRotation((int)LocationInfo[10]);
                            ezHvcb.etHvcb.Orientation = OriantationDir.ToString();
                        }
                    }
                }
                //Fields
                try
                {
                    //Charging Status.
                    key1 = ezCIRec[Helper.CSTATUS];
                    ezval = null;
                    // Each read in this block follows one pattern. A property missing from ezCIRec
                    // gives a null key and leaves the target untouched. A mapped property with no
                    // value in this record sets an empty string.
                    if (key1 != null)
                    {
                        ezval = ((Hashtable)ezValue)[key1];
                        ezHvcb.CStatus = ((ezval != null) ? ezval.ToString() : string.Empty);
                    }


                    //Comment
                    key1 = ezCIRec[Helper.SCOMMENT];
                    ezval = null;
                    if (key1 != null)
                    {
                        ezval = ((Hashtable)ezValue)[key1];
                        // CommentText and ElectricalStandard are set on etHvcb itself; the other
                        // fields in this block go on the ezHvcb wrapper.
                        ezHvcb.etHvcb.CommentText = ((ezval != null) ? ezval.ToString() : string.Empty);
                    }

                    //Position
                    key1 = ezCIRec[Helper.CNORMALSTATE];
                    ezval = null;
                    if (key1 != null)
                    {
                        ezval = ((Hashtable)ezValue)[key1];
                        ezHvcb.PDEStatus = ((ezval != null) ? ezval.ToString() : string.Empty);
                    }


                    key1 = ezCIRec[Helper.CStandard];
                    ezval = null;
                    if (key1 != null)
                    {
                        ezval = ((Hashtable)ezValue)[key1];
                        ezHvcb.etHvcb.ElectricalStandard = ((ezval != null) ? ezval.ToString() : string.Empty);
                    }
                    //Manufacturer ID
                    key1 = ezCIRec[Helper.SMFRID];
                    ezval = null;
                    if (key1 != null)
                    {
                        ezval = ((Hashtable)ezValue)[key1];
                        ezHvcb.SMfrID = ((ezval != null) ? ezval.ToString() : string.Empty);
                    }

                    //Type of CB
                    key1 = ezCIRec[Helper.STYPEID];
                    ezval = null;
                    if (key1 != null)
                    {
                        ezval = ((Hashtable)ezValue)[key1];
                        ezHvcb.STypeID = ((ezval != null) ? ezval.ToString() : string.Empty);
                    }


                    key1 = ezCIRec[Helper.RCONTCURRENT];
                    ezval = null;
                    if (key1 != null)
                    {
                        ezval = ((Hashtable)ezValue)[key1];
                        ezHvcb.RContCurrent = ((ezval != null) ? ezval.ToString() : string.Empty);
                    }

                    key1 = ezCIRec[Helper.LCYCLE];
                    ezval = null;
                    if (key1 != null)
                    {
                        ezval = ((Hashtable)ezValue)[key1];
                        ezHvcb.LCycles = ((ezval != null) ? ezval.ToString() : string.Empty);
                    }

                    key1 = ezCIRec[Helper.CTESTINGSTD];
                    ezval = null;
                    if (key1 != null)
                    {
                        ezval = ((Hashtable)ezValue)[key1];
                        ezHvcb.CTestingStd = ((ezval != null) ? ezval.ToString() : string.Empty);
                    }

                    key1 = ezCIRec[Helper.RKVMAX];
                    ezval = null;
                    if (key1 != null)
                    {
                        ezval = ((Hashtable)ezValue)[key1];
                        ezHvcb.RKvMax = ((ezval != null) ? ezval.ToString() : string.Empty);
                    }


                    key1 = ezCIRec[Helper.RRATEDKA];
                    ezval = null;
                    if (key1 != null)
                    {
                        ezval = ((Hashtable)ezValue)[key1];
                        ezHvcb.RRatedKA = ((ezval != null) ? ezval.ToString() : string.Empty);
                    }

                    key1 = ezCIRec[Helper.RKAMAX];
                    ezval = null;
                    if (key1 != null)
                    {
                        ezval = ((Hashtable)ezValue)[key1];
                        ezHvcb.RKaMax = ((ezval != null) ? ezval.ToString() : string.Empty);
                    }

                    key1 = ezCIRec[Helper.RCLOSEKA];
                    ezval = null;
                    if (key1 != null)
                    {
                        ezval = ((Hashtable)ezValue)[key1];
                        ezHvcb.RCloseKa = ((ezval != null) ? ezval.ToString() : string.Empty);
                    }
                    // SetMaxInterr runs only when every read above succeeded. An earlier exception
                    // skips it, and the empty catch lets the method go on to add the connect entry
                    // with MapSucess true.
                    ezHvcb.SetMaxInterr();
                }
                catch (Exception)
                {
                }
                // Simple Connect 
                {
                    // The connect entry takes ID and IID from etHVCB after any renaming, so it
                    // carries the final name and the address. Its tag comes from m_GU.DevXMLTag
                    // for the HVCB kind.
                    TormeLia.ETConnect cnnt = new TormeLia.ETConnect();
                    cnnt.MyID = etHVCB.ID;
                    cnnt.MyExtRef = etHVCB.IID;
                    cnnt.MyIID = etHVCB.IID;
                    cnnt.MyTag = m_GU.DevXMLTag(E_Num.norritixHVCB);
                    m_ConnectionList.Add(cnnt);
                    cnnt = null;
                    // This is the only place MapSucess is set true, right after the entry joins
                    // m_ConnectionList. The out parameter is assigned on every path, either here
                    // or in the outer catch.
                    MapSucess = true;

                }
            }
            catch (Exception)
            {

                MapSucess = false;
            }
        }

        /// <summary>
        /// Follows the same flow as UpdateHVCB for a CXForm: identity from the key, XML fields
        /// through Helper.EZToNorritixCT, then status, sequence option, up to three
        /// connected-device references and layout. The field reads here have no inner try, so a
        /// failure reaches the outer catch, leaves MapSucess false and adds no connect entry. No
        /// orientation is read and no SetMaxInterr is called.
        /// </summary>
        private void UpdateCXForm(ref EZCXFORM ezCXForm, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            try
            {
                TormeLia.ETCXFORM etCXForm = ezCXForm.etCXForm;
                //Hashtable Proprities
                String[] NorritixFields;
                Hashtable ezCIRec = (Hashtable)m_EZPReader.compPropHT[record];
                Dictionary<String, String> CXFormXMlData = new Dictionary<string, string>();
            
                //Mapping CXForm ezp Fields with Norritix CXForm.

                GetEtapFields(etCXForm.MyXMLTag(), out NorritixFields);
                // Native key vale comparision
                object ezKey = keyvalue.Key;
                object ezValue = keyvalue.Value;
                string[] keys = ezKey.ToString().Split('|');
                if (keys.Count() > 0)
                {
                    string DeviceID = keys[0];

                    string Addr = keys[1];

                    string DevName = keys[2];
                    if (m_UniqueName.Contains(DevName))
                    {
                        DevName = CreateNewName(DevName, record);
                    }

                    // The identity fields are set before the progress message here, whereas
                    // UpdateHVCB shows its message first.
                    etCXForm.IID = Addr;
                    etCXForm.ExtRef = Addr;
                    etCXForm.ID = DevName;

                    ezCXForm.nAddress = Addr;
                    ezCXForm.nName = DevName;
                    ezCXForm.nTable = (short)record;

                    // Message To Show Importing.
                    m_GU.ShowProgress(string.Format("CT : {0} Processing", DevName));

                }
              
                // A field is taken only when Helper.EZToNorritixCT maps it and both the value key
                // and the value exist. The value passes through ConvertHexToFloatStr, and a
                // repeated field name would make Add throw into the outer catch.
                foreach (string fieldtext in NorritixFields)
                {
                    if (Helper.EZToNorritixCT.ContainsKey(fieldtext))
                    {
                        Object key = Helper.EZToNorritixCT[fieldtext];
                        Object dKey = ezCIRec[key];
                        if (dKey != null)
                        {
                            Object ezValueHandle = ((Hashtable)ezValue)[dKey];
                            if (ezValueHandle != null)
                            {
                                ezValueHandle = ConvertHexToFloatStr(ezValueHandle.ToString());
                                CXFormXMlData.Add(fieldtext, ezValueHandle.ToString());

                            }
                        }
                    }
                }

                List<string> keyset;
                // Keys and Values come out in matching order, so the two lists stay aligned for
                // MapXMLData.
                ArrayList xmlsettings = new ArrayList(keyset = CXFormXMlData.Keys.ToList());
                List<string> valueset;
                ArrayList xmlvalues = new ArrayList(valueset = CXFormXMlData.Values.ToList());

                etCXForm.MapXMLData(xmlsettings, xmlvalues);
               
                Object key2;
                Object ezvalue;
                //Charging Status for Generic Connecting Devices
                key2 = ezCIRec[Helper.CSTATUS];
                ezvalue = null;
                // A missing CSTATUS or CSEQOPTION property leaves the field unchanged. A mapped
                // one with no value writes an empty string.
                if (key2 != null)
                {
                    ezvalue = ((Hashtable)ezValue)[key2];
                    ezCXForm.CStatus = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                }

                //NorritixCSequency	
                key2 = ezCIRec[Helper.CSEQOPTION];
                ezvalue = null;
                if (key2 != null)
                {
                    ezvalue = ((Hashtable)ezValue)[key2];
                    ezCXForm.CSeqOption = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                }

                //Connected Devices
                if (ezCIRec.ContainsKey(Helper.ACTCONN1))
                {
                    // CTConn1 to CTConn3 are each set only when the property exists and holds a
                    // value, copied as raw text. Slots without a value keep whatever ezCXForm
                    // held.
                    key2 = ezCIRec[Helper.ACTCONN1];
                    ezvalue = ((Hashtable)ezValue)[key2];
                    if (ezvalue != null)
                    {
                        ezCXForm.CTConn1 = ezvalue.ToString();
                    }
                }

                if (ezCIRec.ContainsKey(Helper.ACTCONN2))
                {
                    key2 = ezCIRec[Helper.ACTCONN2];
                    ezvalue = ((Hashtable)ezValue)[key2];
                    if (ezvalue != null)
                    {
                        ezCXForm.CTConn2 = ezvalue.ToString();
                    }
                }

                if (ezCIRec.ContainsKey(Helper.ACTCONN3))
                {
                    key2 = ezCIRec[Helper.ACTCONN3];
                    ezvalue = ((Hashtable)ezValue)[key2];
                    if (ezvalue != null)
                    {
                        ezCXForm.CTConn3 = ezvalue.ToString();
                    }
                }

                // Layout Information
                if ((m_EZPReader.compPropHT.ContainsKey(record)) && !this.IsAutoLayout)
                {
                    // As in UpdateHVCB, layoutinfo is the same table as ezCIRec. Only X, Y and the
                    // bound checks are applied; entry 10 of the location list is never read, so
                    // orientation stays untouched.
                    Hashtable layoutinfo = (Hashtable)m_EZPReader.compPropHT[record];
                    if (layoutinfo.ContainsKey(Helper.GRAPHICS0))
                    {
                        key2 = ezCIRec[Helper.GRAPHICS0];
                        ezvalue = ((Hashtable)ezValue)[key2];
                        ArrayList LocationInfo = new ArrayList();
                        if (ezvalue != null)
                        {
                            LocationInfo = GraphicInfoToLocation(ezvalue.ToString());
                        }

                        if (LocationInfo.Count > 0)
                        {
                          ezCXForm.etCXForm.LocX = LocationInfo[0].ToString();
                        }
                        if (LocationInfo.Count > 1)
                        {
                            ezCXForm.etCXForm.LocY = LocationInfo[1].ToString();
                            
                        }
                       
                    if (LocationInfo.Count > 1)
                    {
                        IsXOutSideBound(LocationInfo[0].ToString());
                        IsYOutSideBound(LocationInfo[1].ToString());
                    }
                    }
                }
                // Simple connect
                {
                    // This point is reached only if every read above succeeded. The entry uses the
                    // possibly renamed ID and the address, tagged through DevXMLTag for the CXForm
                    // kind.
                    TormeLia.ETConnect cnnt = new TormeLia.ETConnect();
                    cnnt.MyID = etCXForm.ID;
                    cnnt.MyExtRef = etCXForm.IID;
                    cnnt.MyIID = etCXForm.IID;
                    cnnt.MyTag = m_GU.DevXMLTag(E_Num.norritixCXFORM);
                    m_ConnectionList.Add(cnnt);
                    cnnt = null;
                    MapSucess = true;
                }
            }
            catch (Exception)
            {

                MapSucess = false;
            }
        }



        /// <summary>
        /// Maps an LVCB in a different order from the other two methods: layout first, then parent
        /// address, bus references and bus voltage, then identity, XML fields and a long run of
        /// direct reads. MapSucess depends on the parent address rather than on reaching the end,
        /// and the connect entry is added only when it is true. An exception anywhere sets
        /// MapSucess false through the outer catch, even after it was set true.
        /// </summary>
        private void UpdateLVCB(ref EZLvcb ezlvcb, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            try
            {
                //Hashtable Proprities
                String[] NorritixFields;
                Hashtable ezCIRec = (Hashtable)m_EZPReader.compPropHT[record];
                Dictionary<String, String> LVCBXMlData = new Dictionary<string, string>();

                TormeLia.ETLVCB etLVCB = ezlvcb.etLvcb;
              
                GetEtapFields(etLVCB.MyXMLTag(), out NorritixFields);
                // Native key vale comparision
                object ezKey = keyvalue.Key;
                object ezValue = keyvalue.Value;
                // keys is split here but used only after the layout and bus steps, so renaming and
                // the progress message come after those reads.
                string[] keys = ezKey.ToString().Split('|');
                //  Layout Information
                if ((m_EZPReader.compPropHT.ContainsKey(record))&& !this.IsAutoLayout)
                {
                    Hashtable layoutinfo = (Hashtable)m_EZPReader.compPropHT[record];
                    Object Lockey1 = null;
                    //Graphic Information X,Y locations.
                    if (layoutinfo.ContainsKey(Helper.GRAPHICS0))
                    {
                        Lockey1 = ezCIRec[Helper.GRAPHICS0];
                        
                    }
                    else if ( ((Hashtable)ezValue).Count>=121)
                    {
                        // This boxed int key is the fallback when GRAPHICS0 is not mapped, and it
                        // is used only if the value table holds at least 121 entries. Otherwise
                        // Lockey1 stays null and the location is left as it was.
                        Lockey1 = 121;
                    }
                    if (Lockey1 != null)
                    {
                        Object ezLocValue = ((Hashtable)ezValue)[Lockey1];
                        if (ezLocValue != null)
                        {
                            ArrayList LocationInfo = new ArrayList();
                            if (ezLocValue != null)
                            {
                                LocationInfo = GraphicInfoToLocation(ezLocValue.ToString());
                            }
                            //Removing immovable devices from layout.
                            if (LocationInfo.Count != 0)
                            {
                                // A graphics value that yields an empty list stores LocX and LocY
                                // as "-1" instead of a position. A null value leaves both
                                // untouched.
                                if (LocationInfo.Count > 0)
                                {
                                    ezlvcb.etLvcb.LocX = LocationInfo[0].ToString();
                                }
                                if (LocationInfo.Count > 1)
                                {
                                    ezlvcb.etLvcb.LocY = LocationInfo[1].ToString();
                                    
                                }
                                
                                // X is bound-checked whenever the list is non-empty, and Y only
                                // when a second entry exists. The other two methods check both
                                // only together.
                                IsXOutSideBound(LocationInfo[0].ToString());
                                if (LocationInfo.Count > 1)
                                    IsYOutSideBound(LocationInfo[1].ToString());

                                if (LocationInfo.Count > 10)
                                {
                                    // Entry 10 must be a boxed int for this cast. The rotation
                                    // from GetRotation is stored as text.
                                    int OrientationDir = GetRotation((int)LocationInfo[10]);
                                    ezlvcb.etLvcb.Orientation = OrientationDir.ToString();
                                    
                                }
                            }
                            else
                            {
                                ezlvcb.etLvcb.LocX = "-1";
                                ezlvcb.etLvcb.LocY = "-1";
                            }
                        }
                    }
                }
                
                //Getting Connection Information in NORRITIX Way LVCB->Board
                //Board number address
                Object key1 = ezCIRec[Helper.PARENTADDR];
                // PARENTADDR must be mapped and hold a value. A null key makes the Hashtable
                // indexer throw, and a null Parentaddress makes ToString throw; either ends in the
                // outer catch with MapSucess false.
                Object Parentaddress = ((Hashtable)ezValue)[key1];
                
                // Only a parent address of "0" gives true, and that value later decides whether
                // the connect entry is added. A value such as "17" gives false, yet every
                // remaining field is still mapped.
                if (string.Compare(Parentaddress.ToString(), "0", true) == 0)
                {
                    MapSucess = true;
                }
                else
                {
                    MapSucess = false;
                }
                Object ezval;
              
                //EZPlan Bus convert into XDB Bus.
                if (ezCIRec.ContainsKey(Helper.ATOBUSREC))
                {
                    key1 = ezCIRec[Helper.ATOBUSREC];
                    ezval = ((Hashtable)ezValue)[key1];
                    if (ezval != null)
                    {
                        ezlvcb.AToBusRec = ezval.ToString();
                    }
                }

                if (ezCIRec.ContainsKey(Helper.AFROMBUSREC))
                {
                    key1 = ezCIRec[Helper.AFROMBUSREC];
                    ezval = ((Hashtable)ezValue)[key1];
                    if (ezval != null)
                    {
                        ezlvcb.AFromBusRec = ezval.ToString();
                    }
                }

                // Bus KV Value Assigning to LVCB
                string kv = string.Empty;
                // kv starts empty and GetConnectedBusKV fills it from the from-bus reference read
                // just above, so this step must follow the AFROMBUSREC read. If that property was
                // absent, the reference is whatever ezlvcb held before.
                GetConnectedBusKV(ezlvcb.AFromBusRec, out kv);
                ezlvcb.etLvcb.ansiVoltage = kv;

                if (keys.Count() > 0)
                {
                    string DeviceID = keys[0];

                    string Addr = keys[1];

                    string DevName = keys[2];
                    // Renaming happens here, after the layout and bus steps but before the connect
                    // entry copies etLVCB.ID.
                    if (m_UniqueName.Contains(DevName))
                    {
                        DevName = CreateNewName(DevName, record);
                    }
                    etLVCB.IID = Addr;
                    etLVCB.ExtRef = Addr;
                    etLVCB.ID = DevName;

                    ezlvcb.nAddress = Addr;
                    ezlvcb.nName = DevName;
                    ezlvcb.nTable = (short)record;
                    //Report progress
                    m_GU.ShowProgress(string.Format("LVCB : {0} Processing", DevName));

                }

                // This is the same field-mapping loop as in the other methods, driven by
                // Helper.EZToNorritixLVCB; values pass through ConvertHexToFloatStr and a repeated
                // field name throws into the outer catch.
                foreach (string fieldtext in NorritixFields)
                {
                    if (Helper.EZToNorritixLVCB.ContainsKey(fieldtext))
                    {
                        Object key = Helper.EZToNorritixLVCB[fieldtext];
                        Object dKey = ezCIRec[key];
                        if (dKey != null)
                        {
                            Object ezValueHandle = ((Hashtable)ezValue)[dKey];
                            if (ezValueHandle != null)
                            {
                                ezValueHandle = ConvertHexToFloatStr(ezValueHandle.ToString());
                                LVCBXMlData.Add(fieldtext, ezValueHandle.ToString());

                            }
                        }
                    }
                }

                List<string> keyset;
                ArrayList xmlsettings = new ArrayList(keyset = LVCBXMlData.Keys.ToList());
                List<string> valueset;
                ArrayList xmlvalues = new ArrayList(valueset = LVCBXMlData.Values.ToList());

                etLVCB.MapXMLData(xmlsettings, xmlvalues);
              
                //Fields Map

                //Charging Status.
                key1 = ezCIRec[Helper.CSTATUS];
                // From here on, reads do not check the key. A property missing from ezCIRec yields
                // a null key, the Hashtable indexer throws, and the outer catch sets MapSucess
                // false, so no connect entry is added. Only the CTRIPPCB read further down checks
                // its key first.
                Object ezvalue = ((Hashtable)ezValue)[key1];
                if (ezvalue != null)
                {
                    // Reads wrapped in a null check, like this one, keep the earlier value when
                    // the record has none.
                    ezlvcb.CStatus = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                }

                key1 = 0;
                //LVCB Class Type
                key1 = ezCIRec[Helper.CCLASS];
                ezvalue = ((Hashtable)ezValue)[key1];
                if (ezvalue != null)
                {
                    ezlvcb.CClass = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                }


                key1 = 0;
                //LVCB Position

                key1 = ezCIRec[Helper.CNORMALSTATE];
                ezvalue = ((Hashtable)ezValue)[key1];
                if (ezvalue != null)
                {
                    ezlvcb.C_Normal_Stat = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                }

                key1 = 0;
                // Manufacturer ID

                key1 = ezCIRec[Helper.SMFRID];
                ezvalue = ((Hashtable)ezValue)[key1];
                if (ezvalue != null)
                {
                    ezlvcb.SMFRID = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                }
                key1 = 0;
                //LVCB Type ID

                key1 = ezCIRec[Helper.STYPEID];
                ezvalue = ((Hashtable)ezValue)[key1];
                if (ezvalue != null)
                {
                    ezlvcb.STypeID = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                }


                key1 = 0;
                //LVCB Style ID
                key1 = ezCIRec[Helper.S_STYLE_ID];
                ezvalue = ((Hashtable)ezValue)[key1];
                if (ezvalue != null)
                {
                    ezlvcb.SStyleID = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                }


                //LVCB Testing Standard
                key1 = ezCIRec[Helper.CStandard];
                // This read and the trip reads after it have no null check, so a missing value
                // overwrites the field with an empty string.
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.CStandard = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                key1 = 0;

                //LVCB Trip Manufacture
                key1 = ezCIRec[Helper.S_TRIP_MFR];
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.STripMfr = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                key1 = 0;
                //LVCB TRIP Type.

                key1 = ezCIRec[Helper.S_TRIP_TYPE];
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.S_Trip_Type = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);

                key1 = 0;
                //LVCB Trip Style.
                key1 = ezCIRec[Helper.S_TRIP_STYLE];
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.S_Trip_Style = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);

                key1 = 0;
                //LVCB Rated Interrupting.
                key1 = ezCIRec[Helper.R_INT_KA];
                ezvalue = ((Hashtable)ezValue)[key1];
                if (ezvalue != null)
                {
                    ezlvcb.RIntKa = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                }

                key1 = 0;
                //R_CONT_CURRENT
                key1 = ezCIRec[Helper.R_CONT_CURRENT];
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.RContCurren = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                key1 = 0;
                //R_DAT_SENSOR.
                key1 = ezCIRec[Helper.R_DAT_SENSOR];
                ezvalue = ((Hashtable)ezValue)[key1];
                if (ezvalue != null)
                {
                    ezlvcb.RDatSensor = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                }

                key1 = 0;
                key1 = ezCIRec[Helper.R_CONT_CURRENT];
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.RContCurren = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                key1 = 0;
                key1 = ezCIRec[Helper.R_DAT_SENSOR];
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.RDatSensor = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);

                key1 = 0;
                //R_DAT_PLUG
                key1 = ezCIRec[Helper.R_DAT_PLUG];
                ezvalue = ((Hashtable)ezValue)[key1];
                if (ezvalue != null)
                {
                    ezlvcb.RDatPlug = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                }


                key1 = 0;
                key1 = ezCIRec[Helper.R_DAT_LTPU_SETTING];
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.R_Dat_LTPU_Setting = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);

                key1 = 0;
                key1 = ezCIRec[Helper.R_DAT_LTPU_LTBAND];
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.R_Dat_LTPU_Ltband = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);


                key1 = 0;
                key1 = ezCIRec[Helper.R_DAT_STPU_PICKUP];
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.R_Dat_STPU_Pickup = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);

                key1 = 0;
                // S_DAT_STPU_DELAY
                key1 = ezCIRec[Helper.S_DAT_STPU_DELAY];
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.S_Dat_STPU_Delay = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                // STUPU_I2T
                key1 = 0;
                key1 = ezCIRec[Helper.C_DAT_STPU_I2T];
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.C_Dat_STUPU_I2t = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);

                key1 = 0;
                //R_DAT_Inst
                key1 = ezCIRec[Helper.R_DAT_INST];
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.R_Dat_Inst = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);

                key1 = 0;
                //NorritixR_Dat_GfPickup
                key1 = ezCIRec[Helper.R_DAT_GFPICKUP];
                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.R_Dat_GfPickup = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                key1 = 0;
                // S_DAT_GFDELAY
                key1 = ezCIRec[Helper.SDATGFDELAY];

                ezvalue = ((Hashtable)ezValue)[key1];
                ezlvcb.S_Dat_GfDelay = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);


                // The trip-ALVENEX property is optional. It is read only when mapped, so its absence
                // does not throw.
                key1 = ezCIRec[Helper.CTRIPPCB];
                if (key1 != null)
                {
                    ezvalue = ((Hashtable)ezValue)[key1];
                    ezlvcb.CTripALVENEX = ((ezvalue != null) ? ezvalue.ToString() : string.Empty);
                }

                //Simple Connect to LVCB
                if (MapSucess)
                {
                    // Reached only when the parent address was "0". An LVCB with any other parent
                    // still has its fields mapped but gets no entry, and returns MapSucess false.
                    TormeLia.ETConnect cnnt = new TormeLia.ETConnect();
                    cnnt.MyID = etLVCB.ID;
                    cnnt.MyExtRef = etLVCB.IID;
                    cnnt.MyIID = etLVCB.IID;
                    cnnt.MyTag = m_GU.DevXMLTag(E_Num.norritixLVCB);
                    m_ConnectionList.Add(cnnt);
                    cnnt = null;
                }

            }
            catch (Exception)
            {

                // This overrides a true value already set from the parent address, because the
                // exception can occur after that assignment.
                MapSucess = false;
            }
        }
    }
}
