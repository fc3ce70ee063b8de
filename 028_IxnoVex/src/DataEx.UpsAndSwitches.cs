/*
 * Builds device objects for UPS units, single switches and double switches from records loaded by
 * m_EZPReader. Each update method splits the record key into table, address and name, gives a
 * clashing name a new one through CreateNewName, and passes the mapped property values to the
 * device through MapXMLData. It then copies connection addresses, location, status and computed
 * values onto the wrapper object and adds an ETConnect entry to m_ConnectionList.
 * UpdateSingleSwitch stores the keys of switches that have a parent in m_ParentIDDict, grouped by
 * parent address. UpdateDoubleSwitch later reads that dictionary to build its child buses and
 * CONNECT strings, so a child appears under a double switch only if it was stored before that
 * switch is processed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TormeLia;
using Syncfusion.XlsIO;

using Excel = Microsoft.Office.Interop.Excel;

namespace IxnoVex
{
    public partial class DataEx
    {
        #region Updating DataClasses
        /// <summary>
        /// Fills ezUPS from one record; keyvalue.Key is the "table|address|name" string and
        /// keyvalue.Value is the Hashtable of property id to raw value. MapSucess is true only when
        /// the whole body runs; any exception sets it false and leaves ezUPS partly filled, with no
        /// ETConnect added.
        /// </summary>
        private void UpdateUPS(ref EZUPS ezUPS, EZPRecord record, DictionaryEntry keyvalue, out Boolean MapSucess)
        {
            try
            {
                string[] nameArray;
                // compPropHash maps a property name to the id under which its value sits in
                // propHash; every value below is read by this two-step lookup.
                Hashtable compPropHash = (Hashtable)m_EZPReader.compPropHT[record];
                TormeLia.ETUPS upsDevice = ezUPS.etUPS as TormeLia.ETUPS;
                Dictionary<string, string> fieldDict = new Dictionary<string, string>();
                // nameArray holds the device fields for its XML tag; only fields that also have an
                // entry in Helper.EZToEtapUPS get a value.
                GetEtapFields(upsDevice.MyXMLTag(), out nameArray);

                object key = keyvalue.Key;
                Hashtable propHash = (Hashtable)keyvalue.Value;
                // Example: the key "5|1023|UPS-1" gives table "5", address "1023" and name
                // "UPS-1"; the address becomes both IID and ExtRef and the name becomes the ID.
                string[] addressArr = key.ToString().Split('|');
                if (addressArr.Count() > 0)
                {
                    string addressTable = addressArr[0];
                    string nAdd = addressArr[1];
                    string nName = addressArr[2];
                    // If the name is already in m_UniqueName, CreateNewName supplies a replacement
                    // so two devices do not share an ID.
                    if (m_UniqueName.Contains(nName))
                    {
                        nName = CreateNewName(nName, record);
                    }
                    m_GU.ShowProgress(String.Format("LVCB : {0} Processing", nName));
                    upsDevice.IID = nAdd;
                    upsDevice.ExtRef = nAdd;
                    upsDevice.ID = nName;

                    ezUPS.nAddress = nAdd;
                    ezUPS.nName = nName;
                    // The record enum is stored as its short table number, which
                    // UpdateDoubleSwitch later casts back to EZPRecord for tag lookups.
                    ezUPS.nTable = (short)(record);
                }


                // A field is skipped when it has no mapping, no property id or no value, so
                // fieldDict holds only values that are present. A field repeated in nameArray
                // makes Add throw, which ends the method with MapSucess false.
                foreach (var field in nameArray)
                {
                    if (Helper.EZToEtapUPS.ContainsKey(field))
                    {
                        var propText = Helper.EZToEtapUPS[field];
                        var propID = compPropHash[propText];
                        if (propID != null)
                        {
                            object dataValue = propHash[propID];
                            if (dataValue != null)
                            {
                                fieldDict.Add(field, dataValue.ToString());
                            }
                        }
                    }
                }
                // Keys and Values of an unchanged Dictionary enumerate in matching order, so the
                // i-th name in nameKeyArray pairs with the i-th value passed to MapXMLData.
                List<string> nameKeyList = fieldDict.Keys.ToList();
                ArrayList nameKeyArray = new ArrayList(nameKeyList);

                List<string> valueKeyList = fieldDict.Values.ToList();
                ArrayList valueKeyArray = new ArrayList(valueKeyList);
                upsDevice.MapXMLData(nameKeyArray, valueKeyArray);

                #region Connection
                // Bus and breaker references are kept as raw text; A_BUS0 and A_BUS1 later set the
                // output and input kV. A property that is absent or has no value leaves the field
                // unchanged.
                if (compPropHash.ContainsKey(Helper.ABUS0))
                {
                    var propId = compPropHash[Helper.ABUS0];
                    var data = propHash[propId];
                    if (data != null)
                    {
                        ezUPS.A_BUS0 = data.ToString();
                    }
                }

                if (compPropHash.ContainsKey(Helper.ABUS1))
                {
                    var propId = compPropHash[Helper.ABUS1];
                    var data = propHash[propId];
                    if (data != null)
                    {
                        ezUPS.A_BUS1 = data.ToString();
                    }
                }

                if (compPropHash.ContainsKey(Helper.ABRK0))
                {
                    var propId = compPropHash[Helper.ABRK0];
                    var data = propHash[propId];
                    if (data != null)
                    {
                        ezUPS.A_BRK0 = data.ToString();
                    }
                }

                if (compPropHash.ContainsKey(Helper.ABRK1))
                {
                    var propId = compPropHash[Helper.ABRK1];
                    var data = propHash[propId];
                    if (data != null)
                    {
                        ezUPS.A_BRK1 = data.ToString();
                    }
                }
                #endregion
                #region Graphics
                // Location is read only when auto layout is off. compPropHash1 is the same table
                // as compPropHash, so the GRAPHICS0 check and the id lookup agree.
                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    Hashtable compPropHash1 = (Hashtable)m_EZPReader.compPropHT[record];
                    if (compPropHash1.ContainsKey(Helper.GRAPHICS0))
                    {
                        var propId = compPropHash[Helper.GRAPHICS0];
                        var data = propHash[propId];
                        ArrayList locationArray = new ArrayList();
                        if (data != null)
                        {
                            locationArray = GraphicInfoToLocation(data.ToString());

                        }
                        // Entry 0 of the parsed graphics list is X and entry 1 is Y; a shorter
                        // list leaves LocX or LocY unchanged, and each bound check runs only when
                        // its coordinate exists.
                        if (locationArray.Count > 0)
                        {
                            ezUPS.etUPS.LocX = locationArray[0].ToString();
                        }
                        if (locationArray.Count > 1)
                        {
                            ezUPS.etUPS.LocY = locationArray[1].ToString();
                        }
                        if (locationArray.Count > 0)
                            IsXOutSideBound(locationArray[0].ToString());
                        if (locationArray.Count > 1)
                            IsYOutSideBound(locationArray[1].ToString());
                    }

                }

                #endregion
                #region ComputedField
                // The RPCTEFF value is converted by ConvertHexToString into PercentEFF.
                var computedID = compPropHash[Helper.RPCTEFF];
                if (computedID != null)
                {
                    object data = propHash[computedID];
                    string value = ConvertHexToString(data);
                    ezUPS.etUPS.PercentEFF = value;
                }

                // The single RINPUTPF value feeds two fields: kW through ConvertHexToFloatStr, and
                // PercentPF through ConvertHexToStringMul with a factor of 100.
                computedID = compPropHash[Helper.RINPUTPF];
                if (computedID != null)
                { 
                    object data = propHash[computedID];
                    if (data != null)
                    {
                        ezUPS.etUPS.kW = ConvertHexToFloatStr(data.ToString());
                        string value = ConvertHexToStringMul(data, 100);
                        ezUPS.etUPS.PercentPF = value;
                    }
                }

                // The status value is copied as plain text.
                computedID = compPropHash[Helper.CSTATUS];
                if (computedID != null)
                {
                    object data = propHash[computedID];
                    ezUPS.CStatus = data.ToString();
                }
                #endregion

                // These defaults are set for every UPS whatever the record holds. The kV lookups
                // must follow the Connection region, because that region sets A_BUS0 and A_BUS1.
                ezUPS.etUPS.BypassSwitch = "0";
                ezUPS.etUPS.BypassSwitchLF = "0";
                ezUPS.etUPS.UPSLoadBase = "1";
                ezUPS.etUPS.kVA = "1";
                string busKV;
                GetConnectedBusKV(ezUPS.A_BUS0, out busKV);
                ezUPS.etUPS.OutputkV = busKV;
                GetConnectedBusKV(ezUPS.A_BUS1, out busKV);
                ezUPS.etUPS.InputkV = busKV;

                // Registers the UPS's ID, IID, ExtRef and XML tag for later connection building;
                // this is reached only if every earlier step succeeded.
                ETConnect connect = new ETConnect();
                connect.MyID = ezUPS.etUPS.ID;
                connect.MyExtRef = ezUPS.etUPS.IID;
                connect.MyIID = ezUPS.etUPS.IID;
                connect.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixUPS);
                m_ConnectionList.Add(connect);
                connect = null;
                MapSucess = true;
            }

            catch (Exception e)
            {
                MapSucess = false;
            }
        }

        /// <summary>
        /// Returns the lowest pin number not yet used on the bus with this iid and marks it used in
        /// the static connectionBusPinUsed, which is shared by all instances and is not cleared
        /// here.
        /// </summary>
        public static void VerifyToPinBusConnection(string iid, out int pinNum)
        {            
            // Example: for a set of {0, 1}, Add fails for 0 and 1 and succeeds for 2, so pinNum is
            // 2; for {0, 2} the result is 1.
            pinNum = 0;
            if (connectionBusPinUsed.TryGetValue(iid, out HashSet<Int32> value))
            {
                while (!value.Add(pinNum)) pinNum++;
               return;
            }
            // The first request for an iid gets pin 0 and creates its set holding 0.
            connectionBusPinUsed.Add(iid, new HashSet<int>() { pinNum });
        }
        /// <summary>
        /// MapSucess is decided before the try, from the parent address alone. A switch with no
        /// parent gets true. A switch with a parent gets false, and its key is stored under the
        /// parent number. Exceptions inside the try are swallowed and do not change MapSucess.
        /// </summary>
        private void UpdateSingleSwitch(ref EZSingleSwitch ezSwitch, EZPRecord record, DictionaryEntry keyvalue, out Boolean MapSucess)
        {
            string[] nameArray;
            Hashtable compPropHash = (Hashtable)m_EZPReader.compPropHT[record];
            TormeLia.ETSINGLESWITCH singleSwitch = ezSwitch.etSwitch as TormeLia.ETSINGLESWITCH;
            Dictionary<string, string> fieldDict = new Dictionary<string, string>();
            GetEtapFields(singleSwitch.MyXMLTag(), out nameArray);

            object key = keyvalue.Key;
            Hashtable propHash = (Hashtable)keyvalue.Value;
            string[] addressArr = key.ToString().Split('|');
            var paretnAddId = compPropHash[Helper.PARENTADDR];
            var paretnAddVal = propHash[paretnAddId];
            // A parent address of "0", or a record lacking the value, means the switch stands alone and
            // maps directly.
            if (paretnAddVal == null || String.Compare(paretnAddVal.ToString(), "0", true) == 0)
            {
                MapSucess = true;
            }
            else
            {
                // The key of a child switch is added to m_ParentIDDict under the parent's numeric
                // address, which UpdateDoubleSwitch later matches against its own address.
                // Example: a parent value "1023" adds this key to the list at 1023, creating the
                // list on first use. A parent value that does not parse as UInt32 leaves MapSucess
                // false and stores nothing.
                MapSucess = false;
                uint parentIdNumber = 0;
                if (UInt32.TryParse(paretnAddVal.ToString(), out parentIdNumber))
                {
                    if (m_ParentIDDict.ContainsKey(parentIdNumber))
                    {
                        var someList = m_ParentIDDict[parentIdNumber];
                        someList.Add(key.ToString());
                    }
                    else
                    {
                        List<String> someList = new List<String>();
                        someList.Add(key.ToString());
                        m_ParentIDDict.Add(parentIdNumber, someList);
                    }
                }

            }
            try
            {
                if (addressArr.Count() > 0)
                {
                    string addressTable = addressArr[0];
                    string nAdd = addressArr[1];
                    string nName = addressArr[2];
                    if (m_UniqueName.Contains(nName))
                    {
                        nName = CreateNewName(nName, record);
                    }
                    m_GU.ShowProgress(String.Format("Single Switch : {0} Processing", nName));
                    singleSwitch.IID = nAdd;
                    singleSwitch.ExtRef = nAdd;
                    singleSwitch.ID = nName;

                    ezSwitch.nAddress = nAdd;
                    ezSwitch.nName = nName;
                    ezSwitch.nTable = (short)(record);
                }


                foreach (var field in nameArray)
                {
                    if (Helper.EZToEtapSingleSwitch.ContainsKey(field))
                    {
                        var propText = Helper.EZToEtapSingleSwitch[field];
                        var propID = compPropHash[propText];
                        if (propID != null)
                        {
                            object dataValue = propHash[propID];
                            if (dataValue != null)
                            {
                                // Unlike the UPS mapping, each value here goes through
                                // ConvertHexToFloatStr before it is stored.
                                dataValue = ConvertHexToFloatStr(dataValue.ToString());
                                fieldDict.Add(field, dataValue.ToString());
                            }

                        }
                    }
                }
                List<string> nameKeyList = fieldDict.Keys.ToList();
                ArrayList nameKeyArray = new ArrayList(nameKeyList);

                List<string> valueKeyList = fieldDict.Values.ToList();
                ArrayList valueKeyArray = new ArrayList(valueKeyList);
                singleSwitch.MapXMLData(nameKeyArray, valueKeyArray);

                #region Connection
                // The to-bus and from-bus records are kept as raw text for later connection
                // building; a missing value leaves the field unchanged.
                if (compPropHash.ContainsKey(Helper.ATOBUSREC))
                {
                    var propId = compPropHash[Helper.ATOBUSREC];
                    var data = propHash[propId];
                    if (data != null)
                    {
                        ezSwitch.AToBusRec = data.ToString();
                    }
                }

                if (compPropHash.ContainsKey(Helper.AFROMBUSREC))
                {
                    var propId = compPropHash[Helper.AFROMBUSREC];
                    var data = propHash[propId];
                    if (data != null)
                    {
                        ezSwitch.AFromBusRec = data.ToString();
                    }
                }
                #endregion
                // Location is handled as for the UPS, but here the whole block is skipped when the
                // graphics value is null.
                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    Hashtable compPropHash1 = (Hashtable)m_EZPReader.compPropHT[record];
                    if (compPropHash1.ContainsKey(Helper.GRAPHICS0))
                    {
                        var propId = compPropHash[Helper.GRAPHICS0];
                        var data = propHash[propId];
                        if (data != null)
                        {
                            ArrayList locationArray = new ArrayList();
                            if (data != null)
                            {
                                locationArray = GraphicInfoToLocation(data.ToString());

                            }
                            if (locationArray.Count > 0)
                            {
                                ezSwitch.etSwitch.LocX = locationArray[0].ToString();
                            }
                            if (locationArray.Count > 1)
                            {
                                ezSwitch.etSwitch.LocY = locationArray[1].ToString();
                            }
                            if (locationArray.Count > 0)
                                IsXOutSideBound(locationArray[0].ToString());
                            if (locationArray.Count > 1)
                                IsYOutSideBound(locationArray[1].ToString());
                            // An eleventh entry in the graphics list supplies the rotation. The
                            // (int) cast needs that element to be a boxed int; otherwise the cast
                            // throws and the empty catch ends the method quietly.
                            if (locationArray.Count > 10)
                            {
                                int val = GetRotation((int)locationArray[10]);
                                ezSwitch.etSwitch.Orientation = val.ToString();
                            }
                        }

                    }

                }
                // A status property whose value is missing is stored as an empty string rather
                // than left unchanged.
                var cStatus = compPropHash[Helper.CSTATUS];
                if (cStatus != null)
                {
                    var data = propHash[cStatus];
                    ezSwitch.CStatus = data == null ? string.Empty : data.ToString();
                }

                // C_Normal_Stat follows the same rule as CStatus: an empty string when the value
                // is missing.
                cStatus = compPropHash[Helper.C_Normal_Stat];
                if (cStatus != null)
                {
                    var data = propHash[cStatus];
                    ezSwitch.C_Normal_Stat = data == null ? string.Empty : data.ToString();
                }
                // Adds this switch to m_ConnectionList with its ID, IID, ExtRef and XML tag, as
                // UpdateUPS does.
                ETConnect connect = new ETConnect();
                connect.MyID = ezSwitch.etSwitch.ID;
                connect.MyExtRef = ezSwitch.etSwitch.IID;
                connect.MyIID = ezSwitch.etSwitch.IID;
                connect.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixSINGLESWITCH);
                m_ConnectionList.Add(connect);
                connect = null;
            }
            catch (Exception e)
            {
            }

        }


        /// <summary>
        /// Works in three stages. First, identity, location and source/load addresses are set
        /// outside the main try. Second, the field mapping and status are set inside it, which
        /// decides MapSucess. Third, whatever MapSucess is, child buses stored under this switch's
        /// address are built and linked by CONNECT strings.
        /// </summary>
        private void UpdateDoubleSwitch(ref EZATS ezATS, EZPRecord record, DictionaryEntry keyvalue, out Boolean MapSucess)
        {
            string[] nameArray;
            TormeLia.ETDOUBLESWITCH dtSwitch = ezATS.etDoubleSwitch as TormeLia.ETDOUBLESWITCH;
            Hashtable compPropHash = (Hashtable)m_EZPReader.compPropHT[record];
            Dictionary<string, string> fieldDict = new Dictionary<string, string>();
            GetEtapFields(dtSwitch.MyXMLTag(), out nameArray);
            string nName;
            string nAdd;

            object key = keyvalue.Key;
            Hashtable propHash = (Hashtable)keyvalue.Value;
            string[] addressArr = key.ToString().Split('|');
            if (addressArr.Count() > 0)
            {
                string addressTable = addressArr[0];
                nAdd = addressArr[1];
                nName = addressArr[2];
                if (m_UniqueName.Contains(nName))
                {
                    nName = CreateNewName(nName, record);
                }
                m_GU.ShowProgress(String.Format("Single Switch : {0} Processing", nName));
                dtSwitch.IID = nAdd;
                dtSwitch.ExtRef = nAdd;
                dtSwitch.ID = nName;

                ezATS.nAddress = nAdd;
                ezATS.nName = nName;
                ezATS.nTable = (short)(record);
            }

            // Location errors are caught and ignored here, so a bad graphics value does not stop
            // the remaining mapping.
            if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
            {
                try
                {
                    Hashtable compPropHash1 = (Hashtable)m_EZPReader.compPropHT[record];

                    if (compPropHash1.ContainsKey(Helper.GRAPHICS0))
                    {
                        var propId = compPropHash[Helper.GRAPHICS0];
                        var data = propHash[propId];
                        ArrayList locationArray = new ArrayList();
                        if (data != null)
                        {
                            locationArray = GraphicInfoToLocation(data.ToString());

                        }
                        if (locationArray.Count > 0)
                        {
                            ezATS.etDoubleSwitch.LocX = locationArray[0].ToString();
                        }
                        if (locationArray.Count > 1)
                        {
                            ezATS.etDoubleSwitch.LocY = locationArray[1].ToString();
                        }
                        if (locationArray.Count > 0)
                            IsXOutSideBound(locationArray[0].ToString());
                        if (locationArray.Count > 1)
                            IsYOutSideBound(locationArray[1].ToString());

                    }
                }
                catch
                {

                }
            }
            // Orientation is set to "180" for every double switch, after the location step and
            // independent of it.
            ezATS.etDoubleSwitch.Orientation = "180";

            // A_SRC1, A_SRC2 and A_LOAD hold addresses that are compared with each child bus's
            // address to choose switch pin 0, 1 or 2.
            if (compPropHash.ContainsKey(Helper.ASRC1))
            {
                var propId = compPropHash[Helper.ASRC1];
                var data = propHash[propId];
                if (data != null)
                {
                    ezATS.A_SRC1 = data.ToString();
                }
            }
            if (compPropHash.ContainsKey(Helper.ASRC2))
            {
                var propId = compPropHash[Helper.ASRC2];
                var data = propHash[propId];
                if (data != null)
                {
                    ezATS.A_SRC2 = data.ToString();
                }
            }

            if (compPropHash.ContainsKey(Helper.ALOAD))
            {
                var propId = compPropHash[Helper.ALOAD];
                var data = propHash[propId];
                if (data != null)
                {
                    ezATS.A_LOAD = data.ToString();
                }
            }

            try
            {
                foreach (var field in nameArray)
                {
                    // If the mapping table is null the loop stops and MapXMLData receives empty
                    // lists.
                    if (Helper.EZToEtapDTSwitch == null) break;
                    if (Helper.EZToEtapDTSwitch.ContainsKey(field))
                    {
                        // Each field has its own try, so a failing conversion or a repeated field
                        // drops only that field.
                        try
                        {
                            var propText = Helper.EZToEtapDTSwitch[field];
                            var propID = compPropHash[propText];
                            if (propID != null)
                            {
                                object dataValue = propHash[propID];
                                if (dataValue != null)
                                {
                                    dataValue = ConvertHexToFloatStr(dataValue.ToString());
                                    fieldDict.Add(field, dataValue.ToString());
                                }

                            }
                        }
                        catch
                        {
                        }
                    }
                }
                List<string> nameKeyList = fieldDict.Keys.ToList();
                ArrayList nameKeyArray = new ArrayList(nameKeyList);

                List<string> valueKeyList = fieldDict.Values.ToList();
                ArrayList valueKeyArray = new ArrayList(valueKeyList);
                dtSwitch.MapXMLData(nameKeyArray, valueKeyArray);
                #region
                // A status with no value becomes an empty string.
                var propID1 = compPropHash[Helper.CSTATUS];
                var statusData = propHash[propID1];
                ezATS.CStatus = statusData == null ? string.Empty : statusData.ToString();
                // When C_CONN_TYPE is mapped, its value picks the position; a null value makes
                // ToString throw, which sets MapSucess false below.
                propID1 = compPropHash[Helper.C_CONN_TYPE];
                if (propID1 != null)
                {
                    var data = propHash[propID1];
                    // After trimming, exactly "0" selects POSITIONA; any other text, such as "1"
                    // or " 2 ", selects POSITIONB.
                    if (data.ToString().Trim().CompareTo("0") == 0)
                    {
                        ezATS.etDoubleSwitch.PdeStatus = Helper.POSITIONA;
                    }
                    else
                    {
                        ezATS.etDoubleSwitch.PdeStatus = Helper.POSITIONB;
                    }
                }
                #endregion


                ETConnect connect = new ETConnect();
                connect.MyID = dtSwitch.ID;
                connect.MyExtRef = dtSwitch.IID;
                connect.MyIID = dtSwitch.IID;
                connect.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixDOUBLESWITCH);
                m_ConnectionList.Add(connect);
                connect = null;
                MapSucess = true;
            }
            catch (Exception e)
            {
                MapSucess = false;
            }

            #region connection

            // This switch's own address is the key its children were stored under; a failed parse
            // yields 0, which UpdateSingleSwitch never uses as a key, since a parent of "0" is not
            // stored.
            uint parentId = 0;
            UInt32.TryParse(addressArr[1].ToString(), out parentId);
            // Only stored child keys still present in compHT are processed, and only those whose
            // table part parses to 2 are built as buses; keys for any other table are ignored.
            if (m_ParentIDDict.ContainsKey(parentId))
            {
                List<string> childIIDs = m_ParentIDDict[parentId];

                foreach (var aKey in childIIDs)
                {
                    if (m_EZPReader.compHT.ContainsKey(aKey))
                    {
                        Boolean componentMappingSucess = false;
                        Hashtable nHashtable = (Hashtable)m_EZPReader.compHT[aKey];
                        DictionaryEntry keyvalue1 = new DictionaryEntry(aKey, nHashtable);
                        string[] addressArr1 = keyvalue1.Key.ToString().Split('|');
                        if (addressArr1.Count() > 0)
                        {
                            int intVal = -1;
                            int.TryParse(addressArr1[0], out intVal);
                            if (intVal != -1)
                            {
                                switch (intVal)
                                {
                                    case (2):
                                        {
                                            var busObject = new EZBus();
                                            // The child is filled by UpdateBus and then renamed
                                            // from the switch name plus its own address. Example:
                                            // switch "ATS-1" and bus address "88" give
                                            // "BUS-ATS-188".
                                            UpdateBus(ref busObject, (EZPRecord)Convert.ToInt16(intVal), keyvalue1, false, out componentMappingSucess);
                                            busObject.nName = "BUS-" + ezATS.nName + busObject.nAddress;
                                            busObject.etBus.ID = busObject.nName;
                                            busObject.etBus.Node = "1";
                                            busObject.etBus.Len = String.Empty;

                                            Hashtable nHashtable1 = (Hashtable)m_EZPReader.compPropHT[ezATS.nTable];
                                            int nBusAdd = 0;
                                            int.TryParse(busObject.nAddress, out nBusAdd);
                                            int nATSAdd = 0;
                                            IDevice curOBj = busObject;

                                            // The connection runs from the switch (source, tag
                                            // from EZToEtapDevHash for its table) to the bus
                                            // (target, tag from GetXmlTag); the target pin starts
                                            // at 1.
                                            EZConnection connection = new EZConnection();
                                            int.TryParse(ezATS.nAddress, out nATSAdd);
                                            # region connection
                                            connection.SID = ezATS.nName;
                                            connection.SIID = ezATS.nAddress;
                                            connection.SExtRef = ezATS.nAddress;
                                            connection.STag = Helper.EZToEtapDevHash[(EZPRecord)ezATS.nTable].ToString();
                                            connection.SPin = 0;

                                            connection.TID = curOBj.nName;
                                            connection.TIID = curOBj.nAddress;
                                            connection.TExtRef = curOBj.nAddress;
                                            connection.TTag = GetXmlTag((EZPRecord)curOBj.nTable);
                                            connection.TPin = 0;
                                            int sPin = 1;
                                            connection.TPin = sPin;

                                            int pinNum = 0;
                                            int newX;
                                            int newY;
                                            // A switch location that does not parse as an integer
                                            // counts as 0 when placing the bus.
                                            int atsX = 0;
                                            int atsY = 0;
                                            int.TryParse(ezATS.etDoubleSwitch.LocX, out atsX);
                                            int.TryParse(ezATS.etDoubleSwitch.LocY, out atsY);



                                            // The bus address decides the switch pin and the bus
                                            // position. A_SRC1 gives pin 0 at (x, y+10), A_SRC2
                                            // gives pin 1 at (x+5, y-10), and A_LOAD gives pin 2
                                            // at (x-5, y-10). Example: with the switch at (100,
                                            // 200), an A_SRC2 bus goes to (105, 190). A bus that
                                            // matches none of the three gets no CONNECT string and
                                            // is not recorded.
                                            if (busObject.nAddress == ezATS.A_SRC1)
                                            {
                                                pinNum = 0;
                                                connection.SPin = 0;
                                                busObject.etBus.LocX = atsX.ToString();
                                                busObject.etBus.LocY = (atsY + 10).ToString();
                                                // When the target tag is "BUS",
                                                // VerifyToPinBusConnection gives it the next free
                                                // pin, so several links to one bus get 0, 1, 2 and
                                                // so on; any other tag keeps pin 1.
                                                if (connection.TTag == "BUS")
                                                {
                                                    VerifyToPinBusConnection(connection.TIID, out newX);
                                                    connection.TPin = newX;
                                                }
                                                // Placeholders 0–3 come from the switch side and 4–7
                                                // from the bus side; each string is added to
                                                // ezATS.connectionXML.
                                                string commandv1 = "<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ";
                                                string commandv = string.Format(commandv1, connection.STag, connection.SExtRef, connection.SIID, connection.SPin, connection.TTag, connection.TExtRef, connection.TIID, connection.TPin);
                                                ezATS.connectionXML.Add(commandv);
                                                // m_ComponentToClass is keyed by the bus address; a
                                                // repeated address is overwritten, so the latest bus
                                                // object is kept.
                                                if (!m_ComponentToClass.ContainsKey(addressArr1[1]))
                                                    m_ComponentToClass.Add(addressArr1[1], busObject);
                                                else
                                                    m_ComponentToClass[addressArr1[1]] = busObject;
                                            }
                                            else
                                            if (busObject.nAddress == ezATS.A_SRC2)

                                            {
                                                // Same steps as the A_SRC1 branch, with switch pin 1
                                                // and the bus placed right of and above the switch.
                                                pinNum = 1;
                                                connection.SPin = 1;
                                                busObject.etBus.LocX = (atsX + 5).ToString();
                                                busObject.etBus.LocY = (atsY - 10).ToString();
                                                if (connection.TTag == "BUS")
                                                {
                                                    VerifyToPinBusConnection(connection.TIID, out newY);
                                                    connection.TPin = newY;
                                                }
                                                string commandv = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", connection.STag, connection.SExtRef, connection.SIID, connection.SPin, connection.TTag, connection.TExtRef, connection.TIID, connection.TPin);
                                                ezATS.connectionXML.Add(commandv);
                                                if (!m_ComponentToClass.ContainsKey(addressArr1[1]))
                                                    m_ComponentToClass.Add(addressArr1[1], busObject);
                                                else
                                                    m_ComponentToClass[addressArr1[1]] = busObject;
                                            }
                                            else
                                            if (busObject.nAddress == ezATS.A_LOAD)
                                            {
                                                // Same steps with switch pin 2, placing the bus left
                                                // of and above the switch.
                                                pinNum = 2;

                                                connection.SPin = 2;
                                                busObject.etBus.LocX = (atsX - 5).ToString();
                                                busObject.etBus.LocY = (atsY - 10).ToString();
                                                if (connection.TTag == "BUS")
                                                {
                                                    VerifyToPinBusConnection(connection.TIID, out newY);
                                                    connection.TPin = newY;
                                                }
                                                string commandv1 = "<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ";
                                                string commandv = string.Format(commandv1, connection.STag, connection.SExtRef, connection.SIID, connection.SPin, connection.TTag, connection.TExtRef, connection.TIID, connection.TPin);
                                                ezATS.connectionXML.Add(commandv);
                                                if (!m_ComponentToClass.ContainsKey(addressArr1[1]))
                                                    m_ComponentToClass.Add(addressArr1[1], busObject);
                                                else
                                                    m_ComponentToClass[addressArr1[1]] = busObject;
                                            }
                                            // This runs after the CONNECT string is built, so it
                                            // changes only the local connection object and not the
                                            // emitted XML.
                                            connection.SPin = pinNum;
                                            #endregion
                                        }

                                        break;
                                    default:
                                        break;

                                }
                            }
                        }

                    }
                }

            }

            #endregion
        }
        #endregion   
    }
}
