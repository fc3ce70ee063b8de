/*
 * Maps EZPower records for motor control centres, synchronous generators and shunt elements onto
 * ETAP objects. Each Update method takes a DictionaryEntry. Its key is a '|' separated text of
 * global variable, address and name, and its value is a Hashtable of the component's raw field
 * values. m_EZPReader.compPropHT[record] gives, for the record type, a table from Helper property
 * names to keys of that field table, so a field is read as compFieldsDict[compProp[name]].
 * Generators and shunt static loads are also added to m_ConnectionList as ETConnect entries. A
 * shunt's kV is copied from the connected bus or MCC already stored in m_ComponentToClass, so it
 * reflects whatever NominalkV that entry holds when the shunt is mapped.
 */
using TELTERIX;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TormeLia;

namespace IxnoVex
{
    /// <summary>
    /// This class handles the mapping of Key feilds in EZP, to ETAP
    /// </summary>
    public partial class DataEx
    {
        /// <summary>
        /// Fills the MCC's bus and its two lumped loads, one for the &gt;50hp group and one for the
        /// &lt;50hp group, from a single record. Layout and setup run under the outer try, so only
        /// a failure there sets MapSucess to false. The naming block and the property block each
        /// have their own empty catch, so a failure in them stops that block but the method still
        /// reports success.
        /// </summary>
        private void UpdatePanelMCC(ref EZMCC ezMCC, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            try
            {
                ETBUS etap = ezMCC.ezBus.etBus;
                ETLUMPEDLOAD MCC_Load_GT50 = ezMCC.ezLumpLoad1.etLoad;
                ETLUMPEDLOAD MCC_Load_LT50 = ezMCC.ezLumpLoad2.etLoad;
                string[] etapFields;
                // Hashtable's indexer returns null for a missing key. Each null check below on a
                // compProp lookup therefore means the record type has no such property, and that
                // field is left unchanged.
                Hashtable compProp = m_EZPReader.compPropHT[record] as Hashtable;
                // get etap device properties
                object key = keyvalue.Key;
                Hashtable compFieldsDict = keyvalue.Value as Hashtable;

                //'|' this is filler, not compliant with etap.
                // break the key to get the etap related information
                string[] str = key.ToString().Split('|');

                string strData = string.Empty;
                string strMask = string.Empty;

                // File positions are used only when the record type has a property table and auto
                // layout is off. With auto layout the bus and loads keep the positions they
                // already have.
                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    Hashtable fieldsDict = m_EZPReader.compPropHT[record] as Hashtable;

                    if (fieldsDict.ContainsKey(Helper.GRAPHICS0))
                    {
                        object graphicOne = compProp[Helper.GRAPHICS0];
                        object value;
                        value = compFieldsDict[graphicOne];
                        ArrayList locations = new ArrayList();
                        if (value != null)
                        {
                            // In the returned list, indexes 0 and 1 are the position, indexes 2
                            // and 3 go to the bound checks, and index 8 is the length. Each index
                            // is read only when the list is long enough, so a short or empty list
                            // leaves those properties unset.
                            locations = GraphicInfoToLocation(value.ToString());
                        }
                        if (locations.Count > 0)
                        {
                            // The bus and both lumped loads get the same X. SetEZPX is given the
                            // bus X, and SetEZPY is given the bus Y below.
                            etap.LocX = locations[0].ToString();
                            // now here we need to get the relative position x and y
                            // this will be used to load ezpower graphics in etap
                            SetEZPX(etap.LocX);
                            MCC_Load_GT50.LocX = locations[0].ToString();
                            MCC_Load_LT50.LocX = locations[0].ToString();
                        }
                        if (locations.Count > 1)
                        {
                            etap.LocY = locations[1].ToString();
                            MCC_Load_GT50.LocY = locations[1].ToString();
                            MCC_Load_LT50.LocY = locations[1].ToString();
                            SetEZPY(etap.LocY);
                        }
                        // check position of the device is inside the one line or not
                        if (!IsAutoLayout)
                        {
                            string posx = string.Empty;
                            if (locations.Count > 2)
                            {
                                posx = locations[2].ToString();
                            }
                            string posy = string.Empty;
                            if (locations.Count > 3)
                            {
                                posy = locations[3].ToString();
                            }
                            // If the list has fewer than three or four entries, an empty string is
                            // passed to the bound check.
                            IsXOutSideBound(posx);
                            IsYOutSideBound(posy);
                        }
                        // ezp PowerDisp has a 100 pixels per inch
                        // etap uses the 72 pixels per inch
                        // this shouldn't be a problem, as we are just creating graphics in
                        // EZP. the graphics are irrelevant to analysis.
                        if (locations.Count > 8)
                        {
                            // For example, a width of 140 gives 140 * 5 / 7 = 100 in integer
                            // arithmetic, so the fraction is dropped. If the text does not parse
                            // or parses to 0, TryParse leaves 0 and the raw text is copied
                            // unchanged.
                            int width = 0;
                            int.TryParse(locations[8].ToString(), out width);
                            if (width == 0)
                            {
                                etap.Len = locations[8].ToString();
                            }
                            else
                            {
                                width = width * 5 / 7;
                                etap.Len = width.ToString();
                            }
                        }
                    }
                }

                #region introMapping
                try
                {
                    Dictionary<string, string> mappingdict = new Dictionary<string, string>();
                    // GetEtapFields fills etapFields from the bus's XML tag. This runs inside the
                    // naming try, so a failure here also skips the naming.
                    GetEtapFields(etap.MyXMLTag(), out etapFields);

                    // Split always returns at least one element, so this test passes for any key.
                    // A key with fewer than three parts throws at str[1] or str[2]. The empty
                    // catch then leaves every name and address below unset, while the property
                    // block still runs.
                    if (str.Count() > 0)
                    {
                        // value used as global variable
                        string globalVar = str[0];
                        // address contains the address given to the device in EZPower
                        string address = str[1];
                        // name is the device name in EZPower
                        string name = str[2];
                        if (m_UniqueName.Contains(name))
                        {
                            // On a clash with m_UniqueName, the name comes from CreateNewName
                            // called with RECORD2. Every object below uses the new name.
                            name = CreateNewName(name, EZPRecord.RECORD2);
                        }
                        // The MCC wrapper keeps the record type as its table, but its bus always
                        // gets table 2. The bus uses the EZPower address as both IID and ExtRef,
                        // and the possibly renamed name as ID.
                        ezMCC.nAddress = address;
                        ezMCC.nName = name;
                        ezMCC.nTable = (short)record;
                        // update the etap object
                        ezMCC.ezBus.nAddress = address;
                        ezMCC.ezBus.nName = name;
                        ezMCC.ezBus.nTable = 2;
                        ezMCC.ezBus.etBus.IID = address;
                        ezMCC.ezBus.etBus.ExtRef = address;
                        ezMCC.ezBus.etBus.ID = ezMCC.ezBus.nName;

                        // update the Load models.
                        ezMCC.ezLumpLoad1.nAddress = GetRandomNum(address).ToString();
                        // The load names are built from the panel name, so a panel named MCC1
                        // gives MCC1>50hp and MCC1<50hp.
                        ezMCC.ezLumpLoad1.nName = string.Format("{0}>50hp", name);
                        ezMCC.ezLumpLoad1.nTable = 9;
                        // For the first load, nAddress and IID come from two separate GetRandomNum
                        // calls that both pass the address. ExtRef copies the IID.
                        ezMCC.ezLumpLoad1.etLoad.IID = GetRandomNum(address).ToString();
                        ezMCC.ezLumpLoad1.etLoad.ExtRef = ezMCC.ezLumpLoad1.etLoad.IID;
                        ezMCC.ezLumpLoad1.etLoad.ID = ezMCC.ezLumpLoad1.nName;

                        // For the second load, GetRandomNum gets null, and both IID and ExtRef
                        // copy the nAddress it produced.
                        ezMCC.ezLumpLoad2.nAddress = GetRandomNum(null).ToString();
                        ezMCC.ezLumpLoad2.nName = string.Format("{0}<50hp", name);
                        ezMCC.ezLumpLoad2.nTable = 9;
                        ezMCC.ezLumpLoad2.etLoad.IID = ezMCC.ezLumpLoad2.nAddress;
                        ezMCC.ezLumpLoad2.etLoad.ExtRef = ezMCC.ezLumpLoad2.etLoad.IID;
                        ezMCC.ezLumpLoad2.etLoad.ID = ezMCC.ezLumpLoad2.nName;

                        m_GU.ShowProgress(string.Format("MCC Panel : {0} Processing", name));
                    }
                }
                catch { }
                #endregion // introMapping

                try
                {
                    // for the bus the rating type is autoselect
                    ezMCC.ezBus.etBus.RatingType = "1";

                    // maximum symmetrical rating
                    object atpObject = compProp[Helper.RMCCRBUSRATING];
                    object value = null;
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        // One converted value is written to both the symmetrical and the
                        // asymmetrical rating.
                        string strValue = ConvertHexToString(value);
                        ezMCC.ezBus.etBus.SymmRMS = strValue;
                        ezMCC.ezBus.etBus.AsymmRMS = strValue;
                    }


                    // Motor Control Center rating voltage is equivalent to ETAP load model nominal KV
                    atpObject = compProp[Helper.RBASEKV];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        string strValue = ConvertHexToString(value);
                        ezMCC.ezLumpLoad1.etLoad.KV = strValue;
                        ezMCC.ezLumpLoad2.etLoad.KV = strValue;
                        ezMCC.ezBus.etBus.NominalkV = strValue;
                    }

                    //Status represents In service field in ETAP
                    atpObject = compProp[Helper.CSTATUS];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        // There is no null check here. A present property with a missing value
                        // throws, the catch skips every later field in this block, and MapSucess
                        // still becomes true.
                        ezMCC.ezLumpLoad1.CStatus = value.ToString();
                        ezMCC.ezLumpLoad2.CStatus = value.ToString();
                        ezMCC.ezBus.CStatus = value.ToString();
                    }

                    atpObject = compProp[Helper.RVERTBUSRATING];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        string strValue = ConvertHexToString(value);
                        ezMCC.ezBus.etBus.ContinuousAmp = strValue;
                    }
                    // SCOMMENT from ezp file -> To Etap Comment
                    atpObject = compProp[Helper.SCOMMENT];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        // The same comment text is also copied to both lumped loads further down,
                        // so bus and loads share it.
                        ezMCC.ezBus.etBus.CommentText = value.ToString();
                    }



                    // MCC load group one lumped load properties


                    atpObject = compProp[Helper.RSUMMSCG50KVA];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        string strValue = ConvertHexToString(value);

                        double num;
                        // TryParse leaves 0 for text that does not parse, which gives an MVA of 0.
                        // For example, 200 gives 200 * 0.745699999, about 149.14.
                        double.TryParse(strValue, out num);
                        ezMCC.ezLumpLoad1.etLoad.MVA = (num * 0.745699999).ToString();
                    }
                    //// PF Average of load motor
                    atpObject = compProp[Helper.RSCG50PFAVG];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        // Power factor is the only field here converted with ConvertHexToStringMul
                        // and a factor of 100. The others use ConvertHexToString or
                        // ConvertHexToFloatStr.
                        string strValue = ConvertHexToStringMul(value, 100);
                        ezMCC.ezLumpLoad1.etLoad.PF = strValue;
                    }

                    // XR ratio average
                    atpObject = compProp[Helper.RSCG50XRAVG];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        if (value != null)
                        {
                            string strValue = ConvertHexToFloatStr(value.ToString());
                            ezMCC.ezLumpLoad1.etLoad.XOverR = strValue;
                        }
                    }

                    // % impedence
                    atpObject = compProp[Helper.RSCG50IMPED];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        string strValue = ConvertHexToString(value);
                        // For the first group, one percent impedance fills XP, XPP and XDP. The
                        // second group fills only XP and XPP.
                        ezMCC.ezLumpLoad1.etLoad.XP = strValue;
                        ezMCC.ezLumpLoad1.etLoad.XPP = strValue;
                        ezMCC.ezLumpLoad1.etLoad.XDP = strValue;
                    }

                    // total MVA
                    atpObject = compProp[Helper.RSUMMSCG50KVA];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        string strValue = ConvertHexToString(value);
                        if (strValue.Trim() == "0")
                        {
                            ezMCC.ezLumpLoad1.etLoad.InService = "false";
                        }
                    }

                    atpObject = compProp[Helper.SCOMMENT];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        ezMCC.ezLumpLoad1.etLoad.CommentText = value.ToString();
                    }

                    // These three settings are fixed for the first load and do not depend on the
                    // record.
                    ezMCC.ezLumpLoad1.etLoad.SCBitSet = "1";
                    ezMCC.ezLumpLoad1.etLoad.MTLoadPercent = "100";
                    ezMCC.ezLumpLoad1.etLoad.MVAButton = "1";

                    // MCC load group 2 lumped load properties
                    atpObject = compProp[Helper.RSUMMSCl50KVA];
                    if (atpObject != null)
                    {
                        object value1 = compFieldsDict[atpObject];
                        string strValue = ConvertHexToString(value1);
                        double num;
                        double.TryParse(strValue, out num);
                        ezMCC.ezLumpLoad2.etLoad.MVA = (num * 0.745699999).ToString();
                    }

                    atpObject = compProp[Helper.RSCL50XRAVG];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        if (value != null)
                        {
                            string strIntValue = ConvertHexToFloatStr(value.ToString());
                            ezMCC.ezLumpLoad2.etLoad.XOverR = strIntValue;
                        }
                    }

                    atpObject = compProp[Helper.RSCl50PFAVG];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        if (value != null)
                        {
                            // Unlike the first group, a missing power factor value is skipped here
                            // instead of reaching the converter.
                            ezMCC.ezLumpLoad2.etLoad.PF = ConvertHexToStringMul(value, 100);
                        }
                    }

                    atpObject = compProp[Helper.RSCL50IMPED];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        string strValue = ConvertHexToString(value);
                        ezMCC.ezLumpLoad2.etLoad.XP = strValue;
                        ezMCC.ezLumpLoad2.etLoad.XPP = strValue;
                    }

                    atpObject = compProp[Helper.RSUMMSCl50KVA];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        string strValue = ConvertHexToString(value);
                        if (strValue.Trim() == "0")
                        {
                            ezMCC.ezLumpLoad2.etLoad.InService = "false";
                        }
                    }

                    atpObject = compProp[Helper.SCOMMENT];
                    if (atpObject != null)
                    {
                        value = compFieldsDict[atpObject];
                        ezMCC.ezLumpLoad2.etLoad.CommentText = value.ToString();
                    }

                    // These three settings are fixed for the second load, the same as for the
                    // first.
                    ezMCC.ezLumpLoad2.etLoad.SCBitSet = "1";
                    ezMCC.ezLumpLoad2.etLoad.MTLoadPercent = "100";
                    ezMCC.ezLumpLoad2.etLoad.MVAButton = "1";
                }
                catch { }
                // This is reached even when both inner blocks stopped early, so true means only
                // that layout and setup ran without error.
                MapSucess = true;

            }
            catch
            {
                MapSucess = false;
            }
        }

        /// <summary>
        /// Fills the generator's ETSYNGEN object and wrapper fields, maps the generic fields
        /// through Helper.EZToEtapGen, and registers an ETConnect entry. MapSucess is decided
        /// before the try and only from the parent address. Every later failure is swallowed by the
        /// empty catch and leaves the flag as set.
        /// </summary>
        private void UpdateGenerator(ref EZSyncGen ezSyncGen, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            string[] etapFields;
            ETSYNGEN syngen = ezSyncGen.etSyncGen;
            // These lookups sit outside the try, so an exception thrown here reaches the caller
            // instead of being swallowed.
            Hashtable compProp = m_EZPReader.compPropHT[record] as Hashtable;
            Dictionary<string, string> mappingdict = new Dictionary<string, string>();
            GetEtapFields(syngen.MyXMLTag(), out etapFields);

            // get etap device properties
            object key = keyvalue.Key;
            Hashtable compFieldsDict = keyvalue.Value as Hashtable;

            //'|' this is filler, not compliant with etap.
            // break the key to get the etap related information
            string[] str = key.ToString().Split('|');

            string strData = string.Empty;
            string strMask = string.Empty;

            object value = compProp[Helper.PARENTADDR];
            object parentId = compFieldsDict[value];
            // Success depends only on the parent address. It is true only when the parent address
            // is "0", compared without case, or missing. Any later exception leaves this value as
            // it is.
            if (parentId == null || string.Compare(parentId.ToString(), "0", true) == 0)
            {
                MapSucess = true;
            }
            else
            {
                MapSucess = false;
            }

            #region introMapping


            // update the mapping dictionary
            try
            {
                // The key is split the same way as for the MCC. The same rename on a clash
                // applies, and the same failure on a short key: here the empty catch at the end
                // skips the whole rest of the method, including the connection entry.
                if (str.Count() > 0)
                {
                    // value used as global variable
                    string globalVar = str[0];
                    // address contains the address given to the device in EZPower
                    string address = str[1];
                    // name is the device name in EZPower
                    string name = str[2];
                    if (m_UniqueName.Contains(name))
                    {
                        name = CreateNewName(name, EZPRecord.RECORD2);
                    }
                    // The ETAP generator takes the EZPower address as IID and ExtRef, and the
                    // possibly renamed name as ID.
                    syngen.IID = address;
                    syngen.ID = name;
                    syngen.ExtRef = address;
                    ezSyncGen.nAddress = address;
                    ezSyncGen.nName = name;
                    ezSyncGen.nTable = (short)record;

                    // update status bar
                    m_GU.ShowProgress(string.Format("Generator : {0} Processing", name));
                }
                value = 0;
                // Connection fields are copied as raw text and stay unchanged when the property or
                // its value is missing. The reset of value to 0 just above has no effect on this.
                if (compProp.ContainsKey(Helper.ATOBUSREC))
                {
                    value = compProp[Helper.ATOBUSREC];
                    object obj = compFieldsDict[value];
                    if (obj != null)
                    {
                        ezSyncGen.AToBusRec = obj.ToString();
                    }
                }

                object value1;
                if (compProp.ContainsKey(Helper.ATOBRKR))
                {
                    value1 = compProp[Helper.ATOBRKR];
                    value = compFieldsDict[value1];
                    if (value != null)
                    {
                        ezSyncGen.AToBrkr = value.ToString();
                    }
                }
                Hashtable fieldsDict;
                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    fieldsDict = m_EZPReader.compPropHT[record] as Hashtable;

                    // Only the position is taken, with no length. Unlike the MCC, the bound checks
                    // get the X and Y themselves, index 0 and 1, not indexes 2 and 3.
                    if (fieldsDict.ContainsKey(Helper.GRAPHICS0))
                    {
                        value = compProp[Helper.GRAPHICS0];
                        if (value != null)
                        {
                            object value2 = compFieldsDict[value];
                            if (value2 != null)
                            {
                                ArrayList locations = new ArrayList();
                                if (value2 != null)
                                {
                                    locations = GraphicInfoToLocation(value2.ToString());
                                }
                                if (locations.Count > 0)
                                {
                                    ezSyncGen.etSyncGen.LocX = locations[0].ToString();
                                }
                                if (locations.Count > 1)
                                {
                                    ezSyncGen.etSyncGen.LocY = locations[1].ToString();
                                }
                                if (locations.Count > 0)
                                    IsXOutSideBound(locations[0].ToString());
                                if (locations.Count > 1)
                                    IsYOutSideBound(locations[1].ToString());
                            }
                        }
                    }
                }
                // For each ETAP field of the generator tag that has an entry in EZToEtapGen, the
                // value is found by a chain of lookups: Helper map, then compProp key, then
                // compFieldsDict value. It is then converted with ConvertHexToFloatStr. The try
                // inside the loop means a failing field, including a duplicate Add, drops only
                // that field.
                foreach (string etapFieldname in etapFields)
                {
                    if (!Helper.EZToEtapGen.ContainsKey(etapFieldname))
                    {
                        continue;
                    }
                    // get the eds attribute
                    try
                    {
                        value = Helper.EZToEtapGen[etapFieldname];
                        object value2 = compProp[value];
                        if (value2 != null)
                        {
                            object value3 = compFieldsDict[value2];
                            if (value3 != null)
                            {
                                value3 = ConvertHexToFloatStr(value3.ToString());
                                mappingdict.Add(etapFieldname, value3.ToString());
                            }
                        }
                    }
                    catch { }
                }

                #endregion // introMapping
                {
                    // Dictionary enumerates Keys and Values in the same order. The two lists
                    // therefore line up index by index when handed to MapXMLData.
                    ArrayList etapKeys = new ArrayList(mappingdict.Keys.ToList());
                    ArrayList etapValues = new ArrayList(mappingdict.Values.ToList());
                    syngen.MapXMLData(etapKeys, etapValues);
                }

                #region obtainGenRecDetails

                // generator control
                try
                {
                    // Most fields below are copied as raw text, or as an empty string when the
                    // value is missing. Only MW and the X/R ratio go through ConvertHexToFloatStr.
                    Object temp = compProp[Helper.CSTATUS];
                    Object chex = null;
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.CStatus = chex != null ? chex.ToString() : string.Empty;
                    }

                    temp = compProp[Helper.RMW];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        // There is no null check here. A missing MW value throws, and the catch
                        // skips every later field and both SetPrimGround calls. The connection
                        // entry below is still added.
                        ezSyncGen.RMW = ConvertHexToFloatStr(chex.ToString());
                    }

                    temp = compProp[Helper.RMVAR];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.RMVar = chex != null ? chex.ToString() : string.Empty;
                    }

                    // XR ratio
                    temp = compProp[Helper.RXRRATIO];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        if (chex != null)
                        {
                            string strIntValue = ConvertHexToFloatStr(chex.ToString());
                            // One X/R value fills XOverR, XOverR2 and XOverR0.
                            ezSyncGen.etSyncGen.XOverR = strIntValue;
                            ezSyncGen.etSyncGen.XOverR2 = strIntValue;
                            ezSyncGen.etSyncGen.XOverR0 = strIntValue;
                        }
                    }

                    temp = compProp[Helper.RMva];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.RMva = chex != null ? chex.ToString() : string.Empty;
                    }

                    temp = compProp[Helper.RPFACTOR];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.RPFactor = chex != null ? chex.ToString() : string.Empty;
                    }

                    temp = compProp[Helper.REFFICIENCY];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.REfficency = chex != null ? chex.ToString() : string.Empty;
                    }

                    // Voltage is equivalent of kv
                    temp = compProp[Helper.RMVAR];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.RKv = chex != null ? chex.ToString() : string.Empty;
                    }

                    temp = compProp[Helper.RCTRLKV];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.RCtrlKV = chex != null ? chex.ToString() : string.Empty;
                    }

                    // Mvar min
                    temp = compProp[Helper.RMVARMIN];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.RMvarMin = chex != null ? chex.ToString() : string.Empty;
                    }

                    // Mvar max
                    temp = compProp[Helper.RMVARMAX];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.RMvarMax = chex != null ? chex.ToString() : string.Empty;
                    }

                    temp = compProp[Helper.RGNDRCONN1];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.RGndRConn1 = chex != null ? chex.ToString() : string.Empty;
                    }

                    temp = compProp[Helper.RGNDJXCONN1];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.RGndJXConn1 = chex != null ? chex.ToString() : string.Empty;
                    }

                    temp = compProp[Helper.CGENMODEL];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.CGenModel = chex != null ? chex.ToString() : string.Empty;
                    }

                    temp = compProp[Helper.RAMPDISP];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.RAmpDisp = chex != null ? chex.ToString() : string.Empty;
                    }

                    temp = compProp[Helper.RKv];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        // This assignment runs after the one taken from RMVAR above. When the RKv
                        // property is present, its value is the one kept.
                        ezSyncGen.RKv = chex != null ? chex.ToString() : string.Empty;
                    }
                    // rotational speed
                    temp = compProp[Helper.LRPM];
                    chex = null;
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.RMP = chex != null ? chex.ToString() : string.Empty;
                    }

                    // Machine type
                    temp = compProp[Helper.CTYPE];
                    chex = null;
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.CType = chex != null ? chex.ToString() : string.Empty;
                    }

                    // CConnCode
                    temp = 0;
                    temp = compProp[Helper.CCONNCODE];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.CPrimaryConnCode = chex != null ? chex.ToString() : string.Empty;
                    }

                    // Primary Ground type
                    temp = 0;
                    temp = compProp[Helper.RGNDRCONN1];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.RGndRConn1 = chex != null ? chex.ToString() : string.Empty;
                    }

                    temp = 0;
                    temp = compProp[Helper.RGNDJXCONN1];
                    if (temp != null)
                    {
                        chex = compFieldsDict[temp];
                        ezSyncGen.RGndJXConn1 = chex != null ? chex.ToString() : string.Empty;
                    }

                    // SetPrimGroundType runs only after the connection code and the primary ground
                    // fields above have been assigned. SetPrimGroundAmpers1 follows it.
                    ezSyncGen.SetPrimGroundType();
                    temp = compProp[Helper.RAMPDISP1];
                    ezSyncGen.SetPrimGroundAmpers1();
                }
                catch { }

                #endregion // obtainGenRecDetails


                {
                    // The connection entry comes after the details block's own catch. It is added
                    // whenever the earlier steps succeeded, even if some generator details are
                    // missing.
                    ETConnect etapConn = new ETConnect();
                    etapConn.MyID = syngen.ID;
                    etapConn.MyExtRef = syngen.IID;
                    etapConn.MyIID = syngen.IID;
                    etapConn.MyTag = m_GU.DevXMLTag(E_Num.norritixSYNGEN);
                    m_ConnectionList.Add(etapConn);
                    etapConn = null;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Chooses the ETAP object for a shunt from the sign of its RJX value. A positive value
        /// becomes a static load, a negative one a capacitor, and zero a static load marked with
        /// status "0".
        /// </summary>
        private void UpdateShunt(ref EZShunt ezShunt, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            try
            {
                // The flag stays false when the RJX property or its value is missing. In that case
                // no ETAP object is built at all.
                MapSucess = false;
                ETCAPACITOR const_capac = ezShunt.etCapacitor;
                ETSTLOAD const_load = ezShunt.etSTLoad;
                Hashtable compProp = m_EZPReader.compPropHT[record] as Hashtable;
                Dictionary<string, string> mappingdict = new Dictionary<string, string>();


                // get etap device properties
                object key = keyvalue.Key;
                Hashtable compFieldsDict = keyvalue.Value as Hashtable;

                //'|' this is filler, not compliant with etap.
                // break the key to get the etap related information
                string[] str = key.ToString().Split('|');

                string strData = string.Empty;
                string strMask = string.Empty;

                object value = compProp[Helper.RJX];
                if (value != null)
                {
                    object RJX_check = compFieldsDict[value];
                    if (RJX_check != null)
                    {
                        ezShunt.RJX = RJX_check.ToString();
                        float rjx = 0;
                        // TryParse leaves 0 for text that does not parse, so such text takes the
                        // zero branch. For example, "3" gives a static load, "-2.5" a capacitor
                        // and "abc" the zero branch.
                        float.TryParse(ezShunt.RJX, out rjx);
                        if (rjx > 0)
                        {
                            // The new object is stored on ezShunt before the call because
                            // UpdateEZShuntLoad reads and fills ezShunt.etSTLoad. Afterwards the
                            // field is set again to the object created here.
                            const_load = new ETSTLOAD();
                            ezShunt.etSTLoad = const_load;
                            UpdateEZShuntLoad(ref ezShunt, record, keyvalue, out MapSucess);// fields dict
                            ezShunt.etSTLoad = const_load;
                        }
                        // if MVAR is negative, it is Capacitor
                        else if (rjx < 0)
                        {
                            const_capac = new ETCAPACITOR();
                            ezShunt.etCapacitor = const_capac;
                            UpdateEZShuntCapacitor(ref ezShunt, record, keyvalue, out MapSucess);// fields dict
                            ezShunt.etCapacitor = const_capac;
                        }
                        else
                        {
                            const_load = new ETSTLOAD();
                            ezShunt.etSTLoad = const_load;
                            UpdateEZShuntLoad(ref ezShunt, record, keyvalue, out MapSucess);// fields dict
                            ezShunt.etSTLoad = const_load;
                            // Status "0" is set after the helper, so it replaces any status the
                            // helper copied from CSTATUS. MapSucess is forced true whatever the
                            // helper reported.
                            ezShunt.C_Status = "0";
                            MapSucess = true;
                            return;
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
        /// Fills ezShunt.etSTLoad, which the caller must have set. Steps run in order: naming,
        /// connection, position, harmonic fields, bus kV, then status, comment and RR, with
        /// connection registration last. Any exception sends control to the catch, which sets
        /// MapSucess to false, so true means every step ran.
        /// </summary>
        private void UpdateEZShuntLoad(ref EZShunt ezShunt, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            try
            {
                string[] etapFields;
                Hashtable compProp = m_EZPReader.compPropHT[record] as Hashtable;
                Dictionary<string, string> mappingdict = new Dictionary<string, string>();
                GetEtapFields(ezShunt.etSTLoad.MyXMLTag(), out etapFields);

                // get etap device properties
                object key = keyvalue.Key;
                Hashtable compFieldsDict = keyvalue.Value as Hashtable;

                //'|' this is filler, not compliant with etap.
                // break the key to get the etap related information
                string[] str = key.ToString().Split('|');

                string strData = string.Empty;
                string strMask = string.Empty;

                // The key is split as in the other methods, and a key with fewer than three parts
                // throws into the catch.
                if (str.Count() > 0)
                {
                    // value used as global variable
                    string globalVar = str[0];
                    // address contains the address given to the device in EZPower
                    string address = str[1];
                    // name is the device name in EZPower
                    string name = str[2];
                    if (m_UniqueName.Contains(name))
                    {
                        name = CreateNewName(name, EZPRecord.RECORD2);
                    }
                    m_GU.ShowProgress(string.Format("Util : {0} Processing", name));
                    // update the etap object
                    ezShunt.etSTLoad.IID = address;
                    ezShunt.etSTLoad.ExtRef = address;
                    ezShunt.etSTLoad.ID = name;
                    ezShunt.nAddress = address;
                    ezShunt.nName = name;
                    ezShunt.nTable = (short)record;
                }
                #region connection
                object value1, value;
                // RECORD10 reads its breaker and bus from ATOBRKR and ATOBUSREC. Every other
                // record type reads them from ABRKR1 and ABUSCONN1. Both fill the same AToBrkr and
                // AToBusRec.
                if (record == EZPRecord.RECORD10)
                {
                    if (compProp.ContainsKey(Helper.ATOBRKR))
                    {
                        value1 = compProp[Helper.ATOBRKR];
                        value = compFieldsDict[value1];
                        if (value != null)
                        {
                            ezShunt.AToBrkr = value.ToString();
                        }
                    }
                    if (compProp.ContainsKey(Helper.ATOBUSREC))
                    {
                        object value2 = compProp[Helper.ATOBUSREC];
                        value = compFieldsDict[value2];
                        if (value != null)
                        {
                            ezShunt.AToBusRec = value.ToString();
                        }
                    }
                }
                else
                {
                    if (compProp.ContainsKey(Helper.ABRKR1))
                    {
                        value1 = compProp[Helper.ABRKR1];
                        value = compFieldsDict[value1];
                        if (value != null)
                        {
                            ezShunt.AToBrkr = value.ToString();
                        }
                    }
                    if (compProp.ContainsKey(Helper.ABUSCONN1))
                    {
                        value1 = compProp[Helper.ABUSCONN1];
                        value = compFieldsDict[value1];
                        if (value != null)
                        {
                            ezShunt.AToBusRec = value.ToString();
                        }
                    }
                }
                #endregion // connection
                Hashtable fieldsDict;
                // Only the position is set here. There is no bound check and no length.
                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    fieldsDict = m_EZPReader.compPropHT[record] as Hashtable;
                    if (fieldsDict.ContainsKey(Helper.GRAPHICS0))
                    {
                        value1 = compProp[Helper.GRAPHICS0];
                        value = compFieldsDict[value1];
                        ArrayList locations = new ArrayList();
                        if (value != null)
                        {
                            locations = GraphicInfoToLocation(value.ToString());
                        }
                        if (locations.Count > 0)
                        {
                            ezShunt.etSTLoad.LocX = locations[0].ToString();
                        }
                        if (locations.Count > 1)
                        {
                            ezShunt.etSTLoad.LocY = locations[1].ToString();
                        }
                    }
                }
                #region Harmonics
                // A null EZToEtapHarmonic stops the loop before any field is mapped. There is no
                // try inside this loop, so a duplicate Add or a failed conversion goes to the
                // method's catch. The load is then neither mapped nor registered.
                foreach (string etapFieldname in etapFields)
                {
                    if (Helper.EZToEtapHarmonic == null)
                    {
                        break;
                    }
                    if (!Helper.EZToEtapHarmonic.ContainsKey(etapFieldname))
                    {
                        continue;
                    }
                    // get the eds attribute
                    value1 = Helper.EZToEtapHarmonic[etapFieldname];
                    value = compProp[value1];
                    if (value != null && compFieldsDict[value] != null)
                    {
                        object value2 = compFieldsDict[value];
                        // A mapped field the record has no value for is skipped.
                        value2 = ConvertHexToFloatStr(value2.ToString());
                        mappingdict.Add(etapFieldname, value2.ToString());
                    }
                }
                #endregion // Harmonics
                // The lists are built from the same dictionary, so keys and values stay aligned
                // for MapXMLData.
                ArrayList etapKeys = new ArrayList(mappingdict.Keys.ToList());
                ArrayList etapValues = new ArrayList(mappingdict.Values.ToList());
                ezShunt.etSTLoad.MapXMLData(etapKeys, etapValues);

                #region Algorithms

                #region EZUtilShuntTools
                // map kv such that the bus to which it is connected.
                string elemKV;
                // This depends on AToBusRec having been set in the connection region above. kV
                // stays empty when no bus is recorded under that ID, or the entry is neither a bus
                // nor an MCC.
                GetConnectedBusKV(ezShunt.AToBusRec, out elemKV);
                ezShunt.KV = elemKV;

                #endregion // EZUtilShuntTools


                #region EZUtilShunt
                // Status, comment and RR are copied as raw text, with an empty string when the
                // value is missing.
                value = compProp[Helper.CSTATUS];
                if (value != null)
                {
                    object temp = compFieldsDict[value];
                    ezShunt.C_Status = temp != null ? temp.ToString() : string.Empty;
                }

                value = compProp[Helper.CSTATUS];
                if (value != null)
                {
                    object temp = compFieldsDict[value];
                    ezShunt.C_Status = temp != null ? temp.ToString() : string.Empty;
                }

                value = compProp[Helper.SCOMMENT];
                if (value != null)
                {
                    object temp = compFieldsDict[value];
                    ezShunt.SComment = temp != null ? temp.ToString() : string.Empty;
                }

                value = compProp[Helper.RR];
                if (value != null)
                {

                    object temp = compFieldsDict[value];
                    ezShunt.RR = temp != null ? temp.ToString() : string.Empty;
                }
                #endregion EZUtilShunt

                {
                    // The static load is registered under its ID and IID with the static-load XML
                    // tag. Success is set only here, after every earlier step.
                    ETConnect etapConn = new ETConnect();
                    etapConn.MyID = ezShunt.etSTLoad.ID;
                    etapConn.MyExtRef = ezShunt.etSTLoad.IID;
                    etapConn.MyIID = ezShunt.etSTLoad.IID;
                    etapConn.MyTag = m_GU.DevXMLTag(E_Num.norritixSTLOAD);
                    m_ConnectionList.Add(etapConn);
                    etapConn = null;
                    MapSucess = true;
                }
                #endregion // Algorithms
            }
            catch (Exception)
            {
                MapSucess = false;
            }
        }
        /// <summary>
        /// Looks up busID in m_ComponentToClass. If found, it copies NominalkV from the EZBus, or
        /// from the bus inside an EZMCC. It returns true whenever the ID is present, even if the
        /// entry is neither type; kv is then empty. For example, an ID that maps to an MCC whose
        /// bus NominalkV is "0.48" returns true with kv "0.48".
        /// </summary>
        private bool GetConnectedBusKV(string busID, out string kv)
        {
            bool bFound = false;
            kv = string.Empty;
            if (m_ComponentToClass.ContainsKey(busID) == true)
            {
                Hashtable fieldsDict = m_EZPReader.compPropHT[EZPRecord.RECORD2] as Hashtable;
                Dictionary<string, string> mappingdict = new Dictionary<string, string>();

                EZBus ezBus = m_ComponentToClass[busID] as EZBus;
                if (ezBus != null)
                {
                    kv = ezBus.etBus.NominalkV;
                }
                else
                {
                    EZMCC ezMCC = m_ComponentToClass[busID] as EZMCC;
                    if (ezMCC != null)
                    {
                        kv = ezMCC.ezBus.etBus.NominalkV;
                    }
                }
                bFound = true;
            }
            return bFound;
        }

    }
}
