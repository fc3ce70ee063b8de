/*
 * Converts imported records into device objects for lumped loads, capacitors and panels. Each
 * update method receives a record type and a DictionaryEntry. The entry's key is a '|'-separated
 * string of entity id, address and name, and its value is a Hashtable of raw values.
 * m_EZPReader.compPropHT[record] maps property names to keys in that Hashtable, so every value is
 * read in two steps. Fields listed by GetEtapFields for the target's XML tag are matched through
 * Helper's per-type maps and passed to MapXMLData as parallel key and value lists; extra
 * properties, locations and fixed defaults are then set directly. The lumped-load, capacitor and
 * ETPANEL paths each append an ETConnect entry to the shared m_ConnectionList, and each method
 * reports the outcome of the work inside its try block through MapSucess.
 */
using TormeLia;
using IxnoVex;
using TELTERIX;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVex
{
    #region ----------ETEditor Data Creation and Update------------

    public partial class DataEx
    {
        /// <summary>
        /// Every field is read in two steps: keyPair, the property table for this record type, maps
        /// a property name to a column key, and kvalue, the record's values, maps that key to the
        /// raw value. A missing step leaves the target field as it was. The statements before the
        /// try block are not inside it, so an exception there reaches the caller instead of setting
        /// MapSucess.
        /// </summary>
        private void UpdateLumpedLoad(ref EZLumpedLoad ezLumpedLoad, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            // Converts one imported lumped-load record into the device held by ezLumpedLoad.
            // MapSucess is false when the parent address value is the literal "-1". Any
            // exception inside the try block is swallowed and sets MapSucess to false.
            String[] dalvivan;
            ETLUMPEDLOAD lumpeload = ezLumpedLoad.etLoad;

            Hashtable keyPair = (Hashtable)m_EZPReader.compPropHT[record];
            Dictionary<String, String> EtapEZDict = new Dictionary<string, string>();
            // dalvivan receives the field names for the lumped load's XML tag; only names that
            // also appear in Helper.EZToEtapLoad are read below.
            GetEtapFields(lumpeload.MyXMLTag(), out dalvivan);
            object key = keyvalue.Key;
            Hashtable kvalue = (Hashtable)keyvalue.Value;
            // The key holds entity id, address and name separated by '|'; for example
            // "E1|1234|LOAD-1" gives address 1234 and name LOAD-1. A key with fewer than three
            // parts throws at the index inside the try, which ends with MapSucess false.
            string[] split = key.ToString().Split('|');
            String entityid = String.Empty, ntable = String.Empty;

            // The "-1" default is overwritten on the next line. If the record has no PARENTADDR
            // entry, parentID becomes null and no parent value is read.
            Object parentID = "-1";
            parentID = keyPair[Helper.PARENTADDR];
            Object parentValue = parentID != null ? kvalue[parentID] : null;
            MapSucess = true;
            // The comparison ignores case. A -1 parent only clears the flag: the method still
            // fills the device and adds its connection entry below.
            if (parentValue != null && String.Compare(parentValue.ToString(), "-1", true) == 0)
            {
                MapSucess = false;
            }

            try
            {
                if (split.Count() > 0)
                {
                    //EZP Key Fields 
                    entityid = split[0];
                    var add = split[1];
                    var name = split[2];
                    // A name already present in m_UniqueName is replaced by CreateNewName before
                    // it reaches ID and nName, so the connection entry below also carries the
                    // replaced name.
                    if (m_UniqueName.Contains(name)) name = CreateNewName(name, record);
                    m_GU.ShowProgress(String.Format("Lumped Load : {0} Processing", name));
                    // The address serves as IID, ExtRef and the wrapper's nAddress, so all three
                    // hold the same text for a lumped load.
                    lumpeload.IID = add;
                    lumpeload.ExtRef = add;
                    lumpeload.ID = name;
                    ezLumpedLoad.nAddress = add;
                    ezLumpedLoad.nName = name;
                    ezLumpedLoad.nTable = (short)record;
                }

                foreach (String etap in dalvivan)
                {
                    // Fields in dalvivan that the lumped-load map does not list are never passed
                    // to MapXMLData.
                    if (Helper.EZToEtapLoad.ContainsKey(etap))
                    {
                        object ezKey = Helper.EZToEtapLoad[etap];
                        Object addr = keyPair[ezKey];
                        if (addr != null)
                        {
                            Object value = kvalue[addr];

                            // A mapped field whose value is missing is skipped. Add would
                            // throw if dalvivan listed the same field twice.
                            if (value != null)
                                EtapEZDict.Add(etap, value.ToString());
                        }
                    }
                }
                // Keys and Values of an unmodified Dictionary enumerate in the same order, so the
                // ith entry of keys pairs with the ith entry of values when MapXMLData receives
                // them.
                ArrayList keys = new ArrayList(EtapEZDict.Keys.ToList());
                ArrayList values = new ArrayList(EtapEZDict.Values.ToList());
                // MapXMLData runs before the direct assignments below. If a mapped field targets
                // the same property as LocX, LocY, KV or the fixed defaults, the later assignment
                // wins.
                lumpeload.MapXMLData(keys, values);

                {
                    {
                        Object feederID, feederValue;
                        //Feeder ID
                        if (keyPair.ContainsKey(Helper.ATOBUSREC))
                        {
                            feederID = keyPair[Helper.ATOBUSREC];
                            feederValue = kvalue[feederID];
                            if (feederValue != null)
                                ezLumpedLoad.AToBusRec = feederValue.ToString();
                        }

                        if (keyPair.ContainsKey(Helper.ATOBRKR))
                        {
                            feederID = keyPair[Helper.ATOBRKR];
                            feederValue = kvalue[feederID];
                            if (feederValue != null)
                                ezLumpedLoad.AToBrkr = feederValue.ToString();
                        }


                        // keyPair already holds compPropHT[record], so subPanelCompProp is the
                        // same table. Positions from the record are applied only when IsAutoLayout
                        // is false.
                        if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                        {
                            Hashtable subPanelCompProp = (Hashtable)m_EZPReader.compPropHT[record];

                            if (subPanelCompProp.ContainsKey(Helper.GRAPHICS0))
                            {
                                Object graphicsID = keyPair[Helper.GRAPHICS0];
                                Object graphicsvalue = kvalue[graphicsID];

                                ArrayList locations = new ArrayList();
                                // locations stays empty when the record has no graphics value, and
                                // then neither coordinate is set.
                                if (graphicsvalue != null)
                                    locations = GraphicInfoToLocation(graphicsvalue.ToString());

                                if (locations.Count > 0)
                                    ezLumpedLoad.etLoad.LocX = locations[0].ToString();
                                // Y is copied only when a second location is present.
                                if (locations.Count > 1)
                                    ezLumpedLoad.etLoad.LocY = locations[1].ToString();
                            }

                        }

                        // These defaults are written after mapping, so any mapped value for
                        // LoadPercent0 or ModelType is replaced.
                        ezLumpedLoad.etLoad.LoadPercent0 = "100";
                        ezLumpedLoad.etLoad.ModelType = "Unbalanced";

                        {
                            string kv = "";
                            // GetConnectedBusKV is given AToBusRec, so this call must follow the
                            // feeder reads above. KV receives whatever kv holds after the call,
                            // which starts as an empty string.
                            GetConnectedBusKV(ezLumpedLoad.AToBusRec, out kv);
                            ezLumpedLoad.etLoad.KV = kv;

                        }

                        {
                            // The eight R fields follow one pattern. If the property is absent
                            // from keyPair, the field is untouched. If the property is present but
                            // the record has no value, the field becomes an empty string.
                            // Otherwise the field receives the value's text unconverted, unlike
                            // the mapped capacitor fields.
                            Object lumploadFactorID = keyPair[Helper.RLOADFACTOR];
                            {
                                Object lumploadFactorvalue = null;
                                if (lumploadFactorID != null)
                                {
                                    lumploadFactorvalue = kvalue[lumploadFactorID];
                                    ezLumpedLoad.RLoadFactor = lumploadFactorvalue != null ? lumploadFactorvalue.ToString() : string.Empty;
                                }
                                lumploadFactorID = keyPair[Helper.RLOADFACTORI];
                                lumploadFactorvalue = null;
                                if (lumploadFactorID != null)
                                {
                                    lumploadFactorvalue = kvalue[lumploadFactorID];
                                    ezLumpedLoad.RLoadFactorI = lumploadFactorvalue != null ? lumploadFactorvalue.ToString() : string.Empty;
                                }

                                lumploadFactorID = keyPair[Helper.RLOADFACTORZ];
                                lumploadFactorvalue = null;
                                if (lumploadFactorID != null)
                                {
                                    lumploadFactorvalue = kvalue[lumploadFactorID];
                                    ezLumpedLoad.RLoadFactorZ = lumploadFactorvalue != null ? lumploadFactorvalue.ToString() : string.Empty;
                                }
                                lumploadFactorID = keyPair[Helper.RMW];
                                lumploadFactorvalue = null;
                                if (lumploadFactorID != null)
                                {
                                    lumploadFactorvalue = kvalue[lumploadFactorID];
                                    ezLumpedLoad.RMW = lumploadFactorvalue != null ? lumploadFactorvalue.ToString() : string.Empty;
                                }
                                lumploadFactorID = keyPair[Helper.RMVAR];
                                lumploadFactorvalue = null;
                                if (lumploadFactorID != null)
                                {
                                    lumploadFactorvalue = kvalue[lumploadFactorID];
                                    ezLumpedLoad.RMVAR = lumploadFactorvalue != null ? lumploadFactorvalue.ToString() : string.Empty;
                                }

                                lumploadFactorID = keyPair[Helper.RMWI];
                                lumploadFactorvalue = null;
                                if (lumploadFactorID != null)
                                {
                                    lumploadFactorvalue = kvalue[lumploadFactorID];
                                    ezLumpedLoad.RMWI = lumploadFactorvalue != null ? lumploadFactorvalue.ToString() : string.Empty;
                                }
                                lumploadFactorID = keyPair[Helper.RMVARI];
                                lumploadFactorvalue = null;
                                if (lumploadFactorID != null)
                                {
                                    lumploadFactorvalue = kvalue[lumploadFactorID];
                                    ezLumpedLoad.RMVARI = lumploadFactorvalue != null ? lumploadFactorvalue.ToString() : string.Empty;
                                }
                                lumploadFactorID = keyPair[Helper.RMWZ];
                                lumploadFactorvalue = null;
                                if (lumploadFactorID != null)
                                {
                                    lumploadFactorvalue = kvalue[lumploadFactorID];
                                    ezLumpedLoad.RMWZ = lumploadFactorvalue != null ? lumploadFactorvalue.ToString() : string.Empty;
                                }
                                lumploadFactorID = keyPair[Helper.RMVARZ];
                                lumploadFactorvalue = null;
                                if (lumploadFactorID != null)
                                {
                                    lumploadFactorvalue = kvalue[lumploadFactorID];
                                    ezLumpedLoad.RMVARZ = lumploadFactorvalue != null ? lumploadFactorvalue.ToString() : string.Empty;
                                }
                            }
                            // SetLumpLoad runs after every R field above has been assigned;
                            // calling it earlier would run it before this record's factors are in
                            // place.
                            ezLumpedLoad.SetLumpLoad();
                            {

                                // One entry is added per call that gets this far. The list is
                                // shared with the capacitor and ETPANEL paths, which add entries
                                // the same way under their own device tags.
                                ETConnect connectData = new ETConnect();
                                connectData.MyID = lumpeload.ID;
                                connectData.MyExtRef = lumpeload.IID;
                                connectData.MyIID = lumpeload.IID;
                                connectData.MyTag = m_GU.DevXMLTag(E_Num.norritixLUMPEDLOAD);
                                m_ConnectionList.Add(connectData);
                                connectData = null;
                            }
                        }
                    }
                }
            }
            catch (Exception) { MapSucess = false; }
        }

        /// <summary>
        /// Follows the lumped-load flow, but every statement is inside the try. Any failure,
        /// including a malformed key, therefore ends with MapSucess false. There is no parent
        /// check, fixed default, KV lookup or SetLumpLoad call.
        /// </summary>
        private void UpdateCapacitor(ref EZCapacitor ezCapacitor, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {

            try
            {
                String[] dalvivan;
                ETCAPACITOR etapElement = ezCapacitor.etCapacitor;

                Hashtable keyPair = (Hashtable)m_EZPReader.compPropHT[record];
                Dictionary<String, String> EtapEZDict = new Dictionary<string, string>();
                // Field names come from the capacitor's XML tag and are matched through
                // Helper.EZToEtapCapacitor.
                GetEtapFields(etapElement.MyXMLTag(), out dalvivan);
                object key = keyvalue.Key;
                Hashtable kvalue = (Hashtable)keyvalue.Value;
                // The key uses the same entity|address|name layout as the lumped-load path, and
                // duplicate names are replaced the same way.
                string[] split = key.ToString().Split('|');
                String entityid = String.Empty, ntable = String.Empty;

                if (split.Count() > 0)
                {
                    //EZP Key Fields 
                    entityid = split[0];
                    var add = split[1];
                    var name = split[2];
                    if (m_UniqueName.Contains(name)) name = CreateNewName(name, record);
                    m_GU.ShowProgress(String.Format("Capacitor : {0} Processing", name));
                    etapElement.IID = add;
                    etapElement.ExtRef = add;
                    etapElement.ID = name;
                    ezCapacitor.nAddress = add;
                    ezCapacitor.nName = name;
                    ezCapacitor.nTable = (short)record;
                }

                foreach (String etap in dalvivan)
                {
                    if (Helper.EZToEtapCapacitor.ContainsKey(etap))
                    {
                        object ezKey = Helper.EZToEtapCapacitor[etap];
                        Object addr = keyPair[ezKey];
                        if (addr != null)
                        {
                            Object value = kvalue[addr];
                            // Null values are skipped here, as in the load and panel paths. Each
                            // value present is converted from its hex form to a float string
                            // before mapping.
                            if (value != null)
                            {
                                value = ConvertHexToFloatStr(value.ToString());
                                EtapEZDict.Add(etap, value.ToString());
                            }
                        }
                    }
                }
                ArrayList keys = new ArrayList(EtapEZDict.Keys.ToList());
                ArrayList values = new ArrayList(EtapEZDict.Values.ToList());
                etapElement.MapXMLData(keys, values);

                {
                    {
                        Object feederID, feederValue;
                        //Feeder ID
                        if (keyPair.ContainsKey(Helper.ATOBUSREC))
                        {
                            feederID = keyPair[Helper.ATOBUSREC];
                            feederValue = kvalue[feederID];
                            if (feederValue != null)
                                ezCapacitor.AToBusRec = feederValue.ToString();
                        }

                        if (keyPair.ContainsKey(Helper.ATOBRKR))
                        {
                            feederID = keyPair[Helper.ATOBRKR];
                            feederValue = kvalue[feederID];
                            if (feederValue != null)
                                ezCapacitor.AToBrkr = feederValue.ToString();
                        }


                        // Location handling matches the lumped-load path and is skipped under auto
                        // layout.
                        if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                        {
                            Hashtable subPanelCompProp = (Hashtable)m_EZPReader.compPropHT[record];

                            if (subPanelCompProp.ContainsKey(Helper.GRAPHICS0))
                            {
                                Object graphicsID = keyPair[Helper.GRAPHICS0];
                                Object graphicsvalue = kvalue[graphicsID];

                                ArrayList locations = new ArrayList();
                                if (graphicsvalue != null)
                                    locations = GraphicInfoToLocation(graphicsvalue.ToString());

                                if (locations.Count > 0)
                                    ezCapacitor.etCapacitor.LocX = locations[0].ToString();
                                // As with loads, Y is copied only when a second location is
                                // present.
                                if (locations.Count > 1)
                                    ezCapacitor.etCapacitor.LocY = locations[1].ToString();
                            }

                        }


                        {
                            // CStatus and R_Cap_MVar are copied as raw text, without the hex
                            // conversion applied to the mapped fields. An absent property leaves
                            // the field unchanged, and a missing value gives an empty string.
                            Object tempID = keyPair[Helper.CSTATUS];
                            {
                                Object tempvalue = null;
                                if (tempID != null)
                                {
                                    tempvalue = kvalue[tempID];
                                    ezCapacitor.CStatus = tempvalue != null ? tempvalue.ToString() : string.Empty;
                                }
                                // tempvalue is not reset here, but it is reassigned before use
                                // whenever tempID is not null, so the CStatus value cannot reach
                                // R_Cap_MVar.
                                tempID = keyPair[Helper.RCAPMVAR];
                                if (tempID != null)
                                {
                                    tempvalue = kvalue[tempID];
                                    ezCapacitor.R_Cap_MVar = tempvalue != null ? tempvalue.ToString() : string.Empty;
                                }
                                {
                                    // Reaching this block is the only way MapSucess becomes true;
                                    // an exception anywhere earlier skips both the connection
                                    // entry and the success flag.
                                    ETConnect connectData = new ETConnect();
                                    connectData.MyID = etapElement.ID;
                                    connectData.MyExtRef = etapElement.IID;
                                    connectData.MyIID = etapElement.IID;
                                    connectData.MyTag = m_GU.DevXMLTag(E_Num.norritixCAPACITOR);
                                    m_ConnectionList.Add(connectData);
                                    connectData = null;
                                    MapSucess = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                MapSucess = false;
            }
        }

        /// <summary>
        /// Builds a panel as a composite: the panel wrapper, a bus (ezBus) and a lumped load
        /// (ezLumpLoad1) that share the panel's name and position. Unlike the other paths, it adds
        /// no connection entry and sets the bus and load fields directly from named properties
        /// instead of through MapXMLData.
        /// </summary>
        private void UpdatePanel(ref EZPanel ezMCC, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            // MapSucess stays false until the end. The nested try blocks swallow their own
            // failures, so only an exception outside them, such as in the location code, leaves it
            // false.
            MapSucess = false;
            try
            {
                ETBUS etapBus = ezMCC.ezBus.etBus;
                ETLUMPEDLOAD etaplumpedlod = ezMCC.ezLumpLoad1.etLoad;
                string[] mccDalvivan;
                Hashtable mccCompProp = (Hashtable)m_EZPReader.compPropHT[record];

                //Keys
                object key = keyvalue.Key;
                //Values
                Hashtable kvalue = (Hashtable)keyvalue.Value;

                string[] mccsplit = key.ToString().Split('|');
                String mccentityid = String.Empty, mccntable = String.Empty;

                // Positions from the record's graphics value are applied only when IsAutoLayout is
                // false, and the bus and the embedded load receive the same X and Y.
                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    Hashtable panelCompProp = (Hashtable)m_EZPReader.compPropHT[record];

                    if (panelCompProp.ContainsKey(Helper.GRAPHICS0))
                    {
                        Object graphicsID = mccCompProp[Helper.GRAPHICS0];
                        Object graphicsvalue = kvalue[graphicsID];


                        ArrayList locations = new ArrayList();
                        if (graphicsvalue != null)
                            locations = GraphicInfoToLocation(graphicsvalue.ToString());

                        // Locations are read by index: 0 is X, 1 is Y, 2 is width, 3 is height and
                        // 8 is the bus length. A shorter list leaves the later values unset.
                        if (locations.Count > 0)
                        {
                            ezMCC.ezBus.etBus.LocX = locations[0].ToString();
                            // SetEZPX and SetEZPY are passed the bus coordinate strings just
                            // stored.
                            SetEZPX(ezMCC.ezBus.etBus.LocX);
                            if (!IsAutoLayout)
                                ezMCC.ezLumpLoad1.etLoad.LocX = locations[0].ToString();
                        }

                        if (locations.Count > 1)
                        {
                            ezMCC.ezBus.etBus.LocY = locations[1].ToString();
                            if (!IsAutoLayout)
                                ezMCC.ezLumpLoad1.etLoad.LocY = locations[1].ToString();
                            SetEZPY(ezMCC.ezBus.etBus.LocY);
                        }
                        if (!IsAutoLayout)
                        {
                            string width = string.Empty;
                            // Width and height are read only when present, before the bound
                            // checks run.
                            if (locations.Count > 2)
                            {
                                width = locations[2].ToString();
                            }
                            string height = string.Empty;
                            if (locations.Count > 3)
                            {
                                height = locations[3].ToString();
                            }
                            // Both bound checks run even when width or height is missing; in that
                            // case they receive an empty string.
                            IsXOutSideBound(width);
                            IsYOutSideBound(height);
                        }

                        if (locations.Count > 8)
                        {
                            int pos = 0;
                            // A value that fails to parse leaves pos at 0, so the raw text is
                            // copied as the length. A parsed non-zero value is scaled by 5/7 with
                            // integer division: 14 gives 70 / 7 = 10, and 10 gives 50 / 7 = 7.
                            int.TryParse(locations[8].ToString(), out pos);
                            if (pos == 0)
                            {
                                ezMCC.ezBus.etBus.Len = locations[8].ToString();
                            }
                            else
                            {
                                pos = (pos * 5) / 7;
                                ezMCC.ezBus.etBus.Len = pos.ToString();
                            }
                        }
                    }
                }

                // Failures in this block are swallowed, and MapSucess is still set true
                // afterwards. A malformed key throws at the index here, which also skips the fixed
                // load defaults at the end of the block.
                try
                {
                    Dictionary<String, String> MCCDict = new Dictionary<string, string>();
                    GetEtapFields(etapBus.MyXMLTag(), out mccDalvivan);

                    if (mccsplit.Count() > 0)
                    {
                        //EZP MCC Key Fields 
                        mccentityid = mccsplit[0];
                        var add = mccsplit[1];
                        var name = mccsplit[2];
                        // A duplicate name is replaced using EZPRecord.RECORD2 rather than the
                        // incoming record type. The bus is tagged RECORD2, while the embedded load
                        // is tagged RECORD9.
                        if (m_UniqueName.Contains(name)) name = CreateNewName(name, EZPRecord.RECORD2);
                        ezMCC.nAddress = add;
                        ezMCC.nName = name;
                        ezMCC.nTable = (short)record;
                        ezMCC.ezBus.nAddress = add;
                        // The bus takes the name with a _bus suffix, so panel P1 gives bus P1_bus,
                        // and this suffixed name becomes the bus's ID. The embedded load keeps the
                        // plain panel name.
                        ezMCC.ezBus.nName = String.Format("{0}_bus", name);
                        ezMCC.ezBus.nTable = (short)EZPRecord.RECORD2;

                        // The bus reuses the panel address as IID and ExtRef.
                        ezMCC.ezBus.etBus.IID = add;
                        ezMCC.ezBus.etBus.ExtRef = add;
                        ezMCC.ezBus.etBus.ID = ezMCC.ezBus.nName;

                        // The embedded load does not reuse the panel address: nAddress and IID
                        // each come from a GetRandomNum call on it, and ExtRef is copied from IID.
                        ezMCC.ezLumpLoad1.nAddress = GetRandomNum(add).ToString();
                        ezMCC.ezLumpLoad1.nName = String.Format("{0}", name);
                        ezMCC.ezLumpLoad1.nTable = (short)EZPRecord.RECORD9;
                        ezMCC.ezLumpLoad1.etLoad.IID = GetRandomNum(add).ToString();
                        ezMCC.ezLumpLoad1.etLoad.ExtRef = ezMCC.ezLumpLoad1.etLoad.IID;
                        ezMCC.ezLumpLoad1.etLoad.ID = ezMCC.ezLumpLoad1.nName;

                        m_GU.ShowProgress(String.Format("Panel : {0} Processing", name));
                    }
                    {
                        Object tempID, tempValue;

                        try
                        {
                            // RatingType is fixed to 5, and the same converted panel rating is
                            // written to both SymmRMS and AsymmRMS.
                            ezMCC.ezBus.etBus.RatingType = "5";
                            tempID = mccCompProp[Helper.RPNLRATING];
                            tempValue = null;
                            if (tempID != null)
                            {
                                tempValue = kvalue[tempID];
                                var ttt = ConvertHexToString(tempValue);
                                ezMCC.ezBus.etBus.SymmRMS = ConvertHexToString(tempValue);
                                ezMCC.ezBus.etBus.AsymmRMS = ConvertHexToString(tempValue);
                            }
                            // The status is read twice in this block. The first read sets both the
                            // load's and the bus's CStatus. The second rewrites the bus's CStatus
                            // with the same raw text and also copies that text into the load's
                            // InService.
                            tempID = mccCompProp[Helper.CSTATUS];
                            if (tempID != null && kvalue[tempID] != null)
                            {
                                tempValue = kvalue[tempID];
                                ezMCC.ezLumpLoad1.CStatus = tempValue.ToString();
                                ezMCC.ezBus.CStatus = tempValue.ToString();
                            }

                            tempID = mccCompProp[Helper.RMAINBUSRATING];
                            if (tempID != null)
                            {
                                tempValue = kvalue[tempID];
                                ezMCC.ezBus.etBus.ContinuousAmp = ConvertHexToString(tempValue);
                            }
                            tempID = mccCompProp[Helper.CSTATUS];
                            if (tempID != null && kvalue[tempID] != null)
                            {
                                tempValue = kvalue[tempID];
                                string val = ConvertHexToString(tempValue);
                                ezMCC.ezBus.CStatus = tempValue.ToString();
                                ezMCC.ezLumpLoad1.etLoad.InService = tempValue.ToString();
                            }
                            // The comment text is copied unchanged to both the embedded load and
                            // the bus.
                            tempID = mccCompProp[Helper.SCOMMENT];
                            if (tempID != null && kvalue[tempID] != null)
                            {
                                tempValue = kvalue[tempID];
                                ezMCC.ezLumpLoad1.etLoad.CommentText = (tempValue.ToString());
                                ezMCC.ezBus.etBus.CommentText = (tempValue.ToString());
                            }
                        }
                        catch
                        {
                        }
                        // This second block runs even if the first one threw, so a failed rating
                        // or status read does not stop the voltage and phase data from loading.
                        try
                        {
                            // One converted base kV value feeds both the load's KV and the bus's
                            // NominalkV.
                            tempID = mccCompProp[Helper.RBASEKV];
                            if (tempID != null)
                            {
                                tempValue = kvalue[tempID];
                                var val = ConvertHexToString(tempValue);
                                ezMCC.ezLumpLoad1.etLoad.KV = val;
                                ezMCC.ezBus.etBus.NominalkV = val;
                            }

                            // Each phase's VA is converted with ConvertHexToString and 1000, and
                            // each power factor with ConvertHexToStringMul and 100. Phases A, B
                            // and C are handled identically, and each read is skipped when its
                            // property is absent.
                            tempID = mccCompProp[Helper.RSUMMCONNAVA];
                            if (tempID != null)
                            {
                                tempValue = kvalue[tempID];
                                ezMCC.ezLumpLoad1.etLoad.PhaseA_MVA = ConvertHexToString(tempValue, 1000);
                            }

                            tempID = mccCompProp[Helper.RSUMMCONNAPF];
                            if (tempID != null)
                            {
                                tempValue = kvalue[tempID];
                                ezMCC.ezLumpLoad1.etLoad.PhaseA_PF = ConvertHexToStringMul(tempValue, 100);
                            }

                            tempID = mccCompProp[Helper.RSUMMCONNBVA];
                            if (tempID != null)
                            {
                                tempValue = kvalue[tempID];
                                ezMCC.ezLumpLoad1.etLoad.PhaseB_MVA = ConvertHexToString(tempValue, 1000);
                            }

                            tempID = mccCompProp[Helper.RSUMMCONNBPF];
                            if (tempID != null)
                            {
                                tempValue = kvalue[tempID];
                                ezMCC.ezLumpLoad1.etLoad.PhaseB_PF = ConvertHexToStringMul(tempValue, 100);
                            }

                            tempID = mccCompProp[Helper.RSUMMCONNCVA];
                            if (tempID != null)
                            {
                                tempValue = kvalue[tempID];
                                ezMCC.ezLumpLoad1.etLoad.PhaseC_MVA = ConvertHexToString(tempValue, 1000);
                            }

                            tempID = mccCompProp[Helper.RSUMMCONNCPF];
                            if (tempID != null)
                            {
                                tempValue = kvalue[tempID];
                                ezMCC.ezLumpLoad1.etLoad.PhaseC_PF = ConvertHexToStringMul(tempValue, 100);
                            }
                            // A summed W value that converts to 0 forces the load's InService to
                            // false; any other value leaves InService as it was.
                            tempID = mccCompProp[Helper.RSUMMCONNW];
                            if (tempID != null)
                            {
                                tempValue = kvalue[tempID];
                                var val = ConvertHexToString(tempValue);
                                var dd1 = val;
                                if (dd1.Trim() == "0")
                                {
                                    ezMCC.ezLumpLoad1.etLoad.InService = "false";
                                }
                            }
                        }
                        catch
                        {
                        }

                        // These load defaults are written after both inner try blocks, so they
                        // apply even when a read there failed. They are skipped if the key parsing
                        // above threw.
                        ezMCC.ezLumpLoad1.etLoad.ModelType = "Unbalanced";
                        ezMCC.ezLumpLoad1.etLoad.MotorLoadPercent = "0";
                        ezMCC.ezLumpLoad1.etLoad.StaticLoadPercent = "100";
                        ezMCC.ezLumpLoad1.etLoad.MVAButton = "1";
                    }
                }
                catch
                {
                }

                // Reached whenever nothing outside the inner try blocks threw, whichever inner
                // reads failed.
                MapSucess = true;
            }
            catch { MapSucess = false; }
        }

        /// <summary>
        /// Maps a panel directly onto an ETPANEL without a wrapper: only IID, ExtRef, ID and the
        /// mapped fields are set, then one connection entry is added. MapSucess is true only if
        /// every step reaches that entry.
        /// </summary>
        private void UpdatePanel(ref ETPANEL etapElement, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            try
            {
                String[] dalvivan;
                Dictionary<String, String> EtapEZDict = new Dictionary<string, string>();
                GetEtapFields(etapElement.MyXMLTag(), out dalvivan);
                object key = keyvalue.Key;
                Hashtable kvalue = (Hashtable)keyvalue.Value;
                string[] split = key.ToString().Split('|');
                String entityid = String.Empty, ntable = String.Empty;

                // The key uses the same entity|address|name layout as the other paths. No
                // nAddress, nName or nTable are stored because there is no wrapper object.
                if (split.Count() > 0)
                {
                    //EZP Key Fields 
                    entityid = split[0];
                    var add = split[1];
                    var name = split[2];
                    if (m_UniqueName.Contains(name)) name = CreateNewName(name, record);
                    m_GU.ShowProgress(String.Format("Panel : {0} Processing", name));

                    etapElement.IID = add;
                    etapElement.ExtRef = add;
                    etapElement.ID = name;
                }

                foreach (String etap in dalvivan)
                {
                    if (Helper.EZToEtapPanel.ContainsKey(etap))
                    {
                        object ezKey = Helper.EZToEtapPanel[etap];
                        // The property table is fetched again for each matched field and is always
                        // the same table for this record. If the record type has no table, this
                        // lookup fails and the catch sets MapSucess false.
                        Hashtable compProp = (Hashtable)m_EZPReader.compPropHT[record];
                        Object addr = compProp[ezKey];
                        if (addr != null)
                        {
                            Object value = kvalue[addr];

                            // As in the load path, a null value is skipped.
                            if (value != null)
                                EtapEZDict.Add(etap, value.ToString());
                        }
                    }
                }
                ArrayList keys = new ArrayList(EtapEZDict.Keys.ToList());
                ArrayList values = new ArrayList(EtapEZDict.Values.ToList());
                etapElement.MapXMLData(keys, values);

                {
                    {
                        ETConnect connectData = new ETConnect();
                        connectData.MyID = etapElement.ID;
                        connectData.MyExtRef = etapElement.IID;
                        connectData.MyIID = etapElement.IID;
                        // The tag comes from the panel device type, which sets these entries apart
                        // from the lumped-load and capacitor entries in the shared list.
                        connectData.MyTag = m_GU.DevXMLTag(E_Num.norritixPANEL);
                        m_ConnectionList.Add(connectData);
                        connectData = null;
                        MapSucess = true;
                    }
                }
            }
            catch (Exception)
            {
                MapSucess = false;
            }

        }

    }
    #endregion
}
