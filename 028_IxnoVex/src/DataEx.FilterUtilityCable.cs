/*
 * Maps one parsed device record onto its target object for shunt capacitors, harmonic filters,
 * utilities and cables. Each method gets a DictionaryEntry whose key packs address, device ID and
 * name, and whose value is the device's own property table. Every field is looked up in two steps:
 * m_EZPReader.compPropHT gives, per record type, a table from Helper field constants to property
 * keys, and those keys then index the device's table. Mapped values go into a dictionary that is
 * passed to the target's MapXMLData as parallel key and value lists, while bus, breaker, status
 * and similar fields are set directly on the wrapper. On its normal path each method appends an
 * ETConnect entry to the shared m_ConnectionList and reports the outcome through MapSucess.
 */
using TormeLia;
using TELTERIX;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxnoVex
{
    public partial class DataEx
    {
        /// <summary>
        /// Fills ezShunt and its etCapacitor from one record. Naming, bus and breaker links,
        /// location, mapped fields, bus kV, status and comment are set in that order, then SetPFKVA
        /// runs and a connection entry is queued. Any exception anywhere in the body skips the
        /// remaining steps, including the connection entry, and sets MapSucess to false.
        /// </summary>
        private void UpdateEZShuntCapacitor(ref EZShunt ezShunt, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            try
            {
                #region Etap Fields
                // Fields Are analysed here
                string[] etapfields;
                // Field map for this record type: it maps a Helper field constant to the key under
                // which that field's value sits in propHT, the device's own table read from
                // keyvalue.Value below.
                Hashtable hashtable = (Hashtable)m_EZPReader.compPropHT[record];
                Dictionary<string, string> dict = new Dictionary<string, string>();

                GetEtapFields(ezShunt.etCapacitor.MyXMLTag(), out etapfields);
                object key = keyvalue.Key;
                Hashtable propHT = (Hashtable)keyvalue.Value;
                // The entry key is read as "address|deviceID|name", and at least three parts are
                // required. For example, "A1|D17|CAP-3" gives Address "A1", DeviceID "D17" and
                // Name "CAP-3".
                string[] values = key.ToString().Split('|');
                string DeviceID = string.Empty, Address = string.Empty;

                if (values.Count() > 0)
                {
                    Address = values[0];
                    DeviceID = values[1];
                    string Name = values[2];

                    // A name already in m_UniqueName is replaced by CreateNewName, called here
                    // with EZPRecord.RECORD2 whatever this record's type is.
                    if (m_UniqueName.Contains(Name))
                        Name = CreateNewName(Name,EZPRecord.RECORD2);

                    m_GU.ShowProgress(string.Format("Util : {0} Processing", Name));
                    ezShunt.etCapacitor.IID = DeviceID;
                    ezShunt.etCapacitor.ExtRef = DeviceID;
                    ezShunt.etCapacitor.ID = Name;
                    ezShunt.nAddress = DeviceID;
                    ezShunt.nName = Name;
                    // nTable keeps the record type as its numeric value, narrowed to short.
                    ezShunt.nTable = (short)record;
                }


                // RECORD10 rows hold their connection under ATOBRKR/ATOBUSREC. Every other record
                // type uses ABRKR1/ABUSCONN1, but both branches fill the same AToBrkr and
                // AToBusRec fields.
                if (record == EZPRecord.RECORD10)
                {
                    if (hashtable.ContainsKey(Helper.ATOBRKR))
                    {
                        object breakerId = hashtable[Helper.ATOBRKR];
                        // Second step of the lookup: the field-map entry is a key into propHT, and
                        // that gives the actual breaker value. A missing value leaves AToBrkr
                        // unchanged.
                        object b1 = propHT[breakerId];
                        if (b1 != null)
                            ezShunt.AToBrkr = b1.ToString();
                    }

                    if (hashtable.ContainsKey(Helper.ATOBUSREC))
                    {
                        object busRecord = hashtable[Helper.ATOBUSREC];

                        object b2 = propHT[busRecord];


                        if (b2 != null)
                            ezShunt.AToBusRec = b2.ToString();
                    }
                }

                else
                {
                    if (hashtable.ContainsKey(Helper.ABRKR1))
                    {
                        object breakerId = hashtable[Helper.ABRKR1];
                        object b1 = propHT[breakerId];
                        if (b1 != null)
                            ezShunt.AToBrkr = b1.ToString();
                    }

                    if (hashtable.ContainsKey(Helper.ABUSCONN1))
                    {
                        object busRecord = hashtable[Helper.ABUSCONN1];

                        object b2 = propHT[busRecord];


                        if (b2 != null)
                            ezShunt.AToBusRec = b2.ToString();
                    }
                }
                // Position is read only when the field map exists and auto layout is off. With
                // auto layout on, LocX and LocY are not set here.
                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    Hashtable ht = (Hashtable)m_EZPReader.compPropHT[record];

                    if (ht.ContainsKey(Helper.GRAPHICS0))
                    {
                        object Graphic0 = hashtable[Helper.GRAPHICS0];
                        object gh0 = propHT[Graphic0];
                        ArrayList arData = new ArrayList();
                        // arData stays empty if the graphic property is absent. The count checks
                        // below then skip both coordinates, and a single-entry result sets only
                        // LocX.
                        if (gh0 != null)
                            arData = GraphicInfoToLocation(gh0.ToString());
                        if(arData.Count>0)
                        ezShunt.etCapacitor.LocX = arData[0].ToString();
                        if(arData.Count>1)
                        ezShunt.etCapacitor.LocY = arData[1].ToString();
                    }
                }

                // Each target field the capacitor's XML tag defines is translated through
                // Helper.EZToEtapHarmonic. Fields with no entry there, or with no value in this
                // device, are left out of dict.
                foreach (string etap in etapfields)
                   {
                    // With no translation map, the loop stops at once and MapXMLData gets empty
                    // lists.
                    if (Helper.EZToEtapHarmonic == null)
                        break;

                    if (Helper.EZToEtapHarmonic.ContainsKey(etap))
                    {
                        object ezField = Helper.EZToEtapHarmonic[etap];
                        object ezValue = hashtable[ezField];
                        if (ezValue != null && propHT[ezValue] != null)
                        {
                            object value = propHT[ezValue];
                            value = ConvertHexToFloatStr(value.ToString());
                            // Values pass through ConvertHexToFloatStr before storing. Because
                            // Dictionary.Add throws on a repeated key, a field listed twice in
                            // etapfields aborts the whole method through the outer catch.
                            dict.Add(etap, value.ToString());
                        }
                    }
                }


                // Dictionary.Keys and Dictionary.Values enumerate in the same order, so index i of
                // both lists refers to the same field when MapXMLData pairs them.
                ArrayList arreyKeys = new ArrayList(dict.Keys.ToList());
                ArrayList arreyValues = new ArrayList(dict.Values.ToList());
                ezShunt.etCapacitor.MapXMLData(arreyKeys, arreyValues);

                // Get the bus Kv from To Bus Record and update the Capable field
                GetConnectedBusKV(ezShunt.AToBusRec, out string Kv);
                // The kV comes from the bus record that was resolved into AToBusRec earlier. A
                // record with no bus link passes whatever AToBusRec already held.
                ezShunt.KV = Kv;

                // Update Status:
                object keyStatus = hashtable[Helper.CSTATUS];
                // Status ends up as an empty string, not null, when the device has no value for
                // it.
                object b3 = propHT[keyStatus];
                ezShunt.C_Status = b3 != null ? b3.ToString() : string.Empty;


                // Comment
                keyStatus = hashtable[Helper.SCOMMENT];
                // The comment is touched only when the field map defines SCOMMENT; otherwise
                // CommentText keeps its previous value.
                if (keyStatus != null)
                {
                    b3 = propHT[keyStatus];
                    ezShunt.etCapacitor.CommentText = b3 != null ? b3.ToString() : string.Empty;
                }

                // Runs only after KV, status, comment and the mapped XML fields above have been
                // assigned.
                ezShunt.SetPFKVA();



                // Update Connection State:
                ETConnect connect = new ETConnect();
                // The connection entry reuses the final, possibly renamed ID, and carries the
                // device ID as both external reference and internal ID.
                connect.MyID = ezShunt.etCapacitor.ID;
                connect.MyExtRef = ezShunt.etCapacitor.IID;
                connect.MyIID = ezShunt.etCapacitor.IID;
                connect.MyTag = m_GU.DevXMLTag(E_Num.norritixCAPACITOR);
                m_ConnectionList.Add(connect);
                connect = null;
                // Set only once every step has completed. Any earlier exception goes to the catch
                // instead.
                MapSucess = true;

                #endregion Etap Fields
            }
            catch (Exception)
            {
                // Covers every step above. Fields assigned before the failure stay on ezShunt, but
                // no connection entry is added.
                MapSucess = false;
            }
        }


        /// <summary>
        /// Fills ezFilter and its etFilter the same way as the capacitor path: name, bus and
        /// breaker links, location, fields mapped through Helper.EZToEtapHarmonic, and status, then
        /// a connection entry. No bus kV, comment or SetPFKVA step is done. Any exception sets
        /// MapSucess to false and skips the rest.
        /// </summary>
        private void UpdateHarmonic(ref EZHarmFilter ezFilter, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {

            try
            {

                #region Etap Fields
                string[] etapfields;
                // Shortcut used for naming, field mapping and the connection entry; the location
                // block below writes through ezFilter.etFilter instead.
                TormeLia.ETHARMFILTER harmFilter = ezFilter.etFilter;
                Hashtable hashtable = (Hashtable)m_EZPReader.compPropHT[record];
                Dictionary<string, string> dict = new Dictionary<string, string>();

                GetEtapFields(harmFilter.MyXMLTag(), out etapfields);
                object key = keyvalue.Key;
                Hashtable propHT = (Hashtable)keyvalue.Value;
                string[] values = key.ToString().Split('|');
                string DeviceID = string.Empty, Address = string.Empty;

                if (values.Count() > 0)
                {
                    Address = values[0];
                    DeviceID = values[1];
                    string Name = values[2];

                    if (m_UniqueName.Contains(Name))
                        Name = CreateNewName(Name, EZPRecord.RECORD2);

                    m_GU.ShowProgress(string.Format("Util : {0} Processing", Name));
                    harmFilter.IID = DeviceID;
                    harmFilter.ExtRef = DeviceID;
                    harmFilter.ID = Name;
                    ezFilter.nAddress = DeviceID;
                    ezFilter.nName = Name;
                    ezFilter.nTable = (short)record;
                }


                // The same record-type split as the capacitor path: RECORD10 reads
                // ATOBRKR/ATOBUSREC, and all other types read ABRKR1/ABUSCONN1.
                if (record == EZPRecord.RECORD10)
                {
                    if (hashtable.ContainsKey(Helper.ATOBRKR))
                    {
                        object breakerId = hashtable[Helper.ATOBRKR];
                        object b1 = propHT[breakerId];
                        if (b1 != null)
                            ezFilter.AToBrkr = b1.ToString();
                    }

                    if (hashtable.ContainsKey(Helper.ATOBUSREC))
                    {
                        object busRecord = hashtable[Helper.ATOBUSREC];

                        object b2 = propHT[busRecord];


                        if (b2 != null)
                            ezFilter.AToBusRec = b2.ToString();
                    }
                }

                else
                {
                    if (hashtable.ContainsKey(Helper.ABRKR1))
                    {
                        object breakerId = hashtable[Helper.ABRKR1];
                        object b1 = propHT[breakerId];
                        if (b1 != null)
                            ezFilter.AToBrkr = b1.ToString();
                    }

                    if (hashtable.ContainsKey(Helper.ABUSCONN1))
                    {
                        object busRecord = hashtable[Helper.ABUSCONN1];

                        object b2 = propHT[busRecord];


                        if (b2 != null)
                            ezFilter.AToBusRec = b2.ToString();
                    }
                }

                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    Hashtable ht = (Hashtable)m_EZPReader.compPropHT[record];

                    if (ht.ContainsKey(Helper.GRAPHICS0))
                    {
                        object Graphic0 = hashtable[Helper.GRAPHICS0];
                        object gh0 = propHT[Graphic0];
                        ArrayList arData = new ArrayList();
                        if (gh0 != null)
                            arData = GraphicInfoToLocation(gh0.ToString());
                        if(arData.Count>0)
                        ezFilter.etFilter.LocX = arData[0].ToString();
                        if(arData.Count>1)
                        ezFilter.etFilter.LocY = arData[1].ToString();
                    }
                }

                // Only fields that have an entry in Helper.EZToEtapHarmonic and a value on this
                // device reach dict. A null map ends the loop immediately.
                foreach (string etap in etapfields)
                {

                    if (Helper.EZToEtapHarmonic == null)
                        break;

                    if (Helper.EZToEtapHarmonic.ContainsKey(etap))
                    {
                        object ezField = Helper.EZToEtapHarmonic[etap];
                        object ezValue = hashtable[ezField];
                        if (ezValue != null && propHT[ezValue] != null)
                        {
                            object value = propHT[ezValue];
                            value = ConvertHexToFloatStr(value.ToString());
                            // A duplicate field name makes Add throw, and the outer catch then
                            // ends the method with MapSucess false.
                            dict.Add(etap, value.ToString());
                        }
                    }
                }


                ArrayList arreyKeys = new ArrayList(dict.Keys.ToList());
                ArrayList arreyValues = new ArrayList(dict.Values.ToList());
                // The two lists are built from the same dictionary, so their orders match pair by
                // pair.
                harmFilter.MapXMLData(arreyKeys, arreyValues);

                //Update Status
                object keyStatus = hashtable[Helper.CSTATUS];
                // Missing status becomes an empty string.
                object b3 = propHT[keyStatus];
                ezFilter.C_Status = b3 != null ? b3.ToString() : string.Empty;

                // Update Connection State:
                ETConnect connect = new ETConnect();
                // The connection uses the filter's final ID and its device ID, tagged for the
                // harmonic filter device type.
                connect.MyID = harmFilter.ID;
                connect.MyExtRef = harmFilter.IID;
                connect.MyIID = harmFilter.IID;
                connect.MyTag = m_GU.DevXMLTag(E_Num.norritixHARMFILTER);
                m_ConnectionList.Add(connect);
                connect = null;
                MapSucess = true;
                #endregion
            }
            catch (Exception)
            {
                // Reached by any failure in the body. Nothing is queued in m_ConnectionList for
                // this device.
                MapSucess = false;
            }
        }

        /// <summary>
        /// Fills ezUtil and its etUtil. Unlike the other methods, it reads the location in its own
        /// guarded block first, ignores record type when reading bus and breaker links, and guards
        /// each mapped field and the extra fields separately. A bad field therefore does not stop
        /// the connection entry from being added.
        /// </summary>
        private void UpdateUtil(ref EZUtil ezUtil, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            // Alias for ezUtil.etUtil, used for naming, field mapping and the connection.
            ETUTIL util = ezUtil.etUtil;
            #region Etap Fields
            string[] etapfields;
            Hashtable hashtable = (Hashtable)m_EZPReader.compPropHT[record];
            Dictionary<string, string> dict = new Dictionary<string, string>();

            GetEtapFields(util.MyXMLTag(), out etapfields);
            object key = keyvalue.Key;
            Hashtable propHT = (Hashtable)keyvalue.Value;
            string[] values = key.ToString().Split('|');
            string DeviceID = string.Empty, Address = string.Empty;

            object value;
            // The location step has its own empty catch, so a failed position read leaves LocX and
            // LocY unset but lets the rest of the mapping continue.
            try
            {
                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    Hashtable ht = (Hashtable)m_EZPReader.compPropHT[record];

                    if (ht.ContainsKey(Helper.GRAPHICS0))
                    {
                        object Graphic0 = hashtable[Helper.GRAPHICS0];
                        value = propHT[Graphic0];
                        ArrayList arData = new ArrayList();
                        if (value != null)
                            arData = GraphicInfoToLocation(value.ToString());
                        if (arData.Count >= 1)
                        {
                            // The coordinates are unboxed as int. A non-int entry throws and drops
                            // the whole location step.
                            int x = (int)arData[0];
                            int y = (int)arData[1];

                            // The coordinates are checked against the bounds before they are
                            // stored as strings.
                            IsXOutSideBound(x.ToString());
                            IsYOutSideBound(y.ToString());

                            ezUtil.etUtil.LocX = x.ToString();
                            ezUtil.etUtil.LocY = y.ToString();
                        }
                    }
                }
            }
            catch
            {
            }

            // Main mapping block. Only exceptions not caught by the inner guards reach its catch
            // and set MapSucess to false.
            try
            {
                if (values.Count() > 0)
                {
                    Address = values[0];
                    DeviceID = values[1];
                    string Name = values[2];

                    // Renaming calls CreateNewName with EZPRecord.RECORD2, as the capacitor and
                    // filter paths do.
                    if (m_UniqueName.Contains(Name))
                        Name = CreateNewName(Name,EZPRecord.RECORD2);


                    util.IID = DeviceID;
                    util.ExtRef = DeviceID;
                    util.ID = Name;
                    ezUtil.nAddress = DeviceID;
                    ezUtil.nName = Name;
                    ezUtil.nTable = (short)record;

                    m_GU.ShowProgress(string.Format("Util : {0} Processing", Name));
                }


                // The utility always reads ATOBUSREC and ATOBRKR, with no RECORD10 branch.
                if (hashtable.ContainsKey(Helper.ATOBUSREC))
                {
                    object busRecord = hashtable[Helper.ATOBUSREC];
                    value = propHT[busRecord];

                    if (value != null)
                       ezUtil.AToBusRec = value.ToString();
                }
                
                if (hashtable.ContainsKey(Helper.ATOBRKR))
                {
                    object breakerId = hashtable[Helper.ATOBRKR];
                    value = propHT[breakerId];
                    if (value != null)
                        ezUtil.AToBrkr = value.ToString();
                }


                foreach (string etap in etapfields)
                {
                    // A per-field guard: a failed lookup, conversion or duplicate Add drops only
                    // that field, and the loop goes on.
                    try
                    {
                        if (Helper.EZToEtapUtil.ContainsKey(etap))
                        {
                            object ezField = Helper.EZToEtapUtil[etap];
                            object ezValue = hashtable[ezField];
                            if (ezValue != null)
                            {
                                value = propHT[ezValue];
                                if (value != null)
                                {
                                    value = ConvertHexToFloatStr(value.ToString());
                                    dict.Add(etap, value.ToString());
                                }
                            }

                        }
                    }
                    catch
                    {
                    }
                }


                ArrayList arreyKeys = new ArrayList(dict.Keys.ToList());
                ArrayList arreyValues = new ArrayList(dict.Values.ToList());
                // dict.Keys and dict.Values share their order, so the parallel lists line up for
                // MapXMLData.
                util.MapXMLData(arreyKeys, arreyValues);

                // Update Other Fields :
                try
                {
                    // Extra utility fields outside the XML mapping. Each is set only when the
                    // field map defines it and, for most of them, when the device has a value. The
                    // first exception abandons the remaining fields in this block.
                    object key1 = hashtable[Helper.R3PHASEMVA];
                    object b1 = null;
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        if (b1 != null)
                            ezUtil.r_3phase_mva =  b1.ToString();
                    }

                    // Of these fields, only the kV value passes through ConvertHexToFloatStr; the
                    // others are stored as their raw string form.
                    key1= hashtable[Helper.RKv];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        if (b1 != null)
                            ezUtil.etUtil.KV = ConvertHexToFloatStr(b1.ToString());
                    }

                    key1 = hashtable[Helper.RMW];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        if (b1 != null)
                            ezUtil.RMW = b1.ToString();
                    }

                    key1 = hashtable[Helper.RMVAR];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        if (b1 != null)
                            ezUtil.RMVar = b1.ToString();
                    }

                    key1 = hashtable[Helper.RSLGMVA];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        if (b1 != null)
                            ezUtil.r_slg_mva = b1.ToString();
                    }
                    key1 = hashtable[Helper.R3PHASEXRRATIO];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        if (b1 != null)
                            ezUtil.r_3phase_x_r_ratio = b1.ToString();
                    }


                    key1 = hashtable[Helper.RMVABASE];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        if (b1 != null)
                            ezUtil.RMVABase = b1.ToString();
                    }

                    key1 = hashtable[Helper.RSLGXRRATIO];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        if (b1 != null)
                            ezUtil.r_slg_x_r_ratio = b1.ToString();
                    }

          
                    key1 = hashtable[Helper.CGENMODEL];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        if (b1 != null)
                            ezUtil.CGenModel = b1.ToString();
                    }

                    // Comment, status, control kV and var limits become empty strings when the
                    // field map defines them but the device has no value.
                    key1 = hashtable[Helper.SCOMMENT];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        ezUtil.etUtil.CommentText = b1 != null? b1.ToString() : string.Empty;
                    }

                    key1 = hashtable[Helper.CSTATUS];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        ezUtil.CStatus = (b1 != null) ? b1.ToString() : string.Empty;
                    }

                    key1 = hashtable[Helper.RCTRLKVPU];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        ezUtil.RCtrlKVPU = (b1 != null) ? b1.ToString() : string.Empty;
                    }
                    key1 = hashtable[Helper.RMVARMIN];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        ezUtil.RMarMin = (b1 != null) ? b1.ToString() : string.Empty;
                    }
                    key1 = hashtable[Helper.RMVARMAX];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        ezUtil.RMarMax = (b1 != null) ? b1.ToString() : string.Empty;
                    }
                    // Copied from this class's FBaseMVA field, not read from the record. It is
                    // skipped if an earlier field in this block threw.
                    ezUtil.FBaseMVA = FBaseMVA;

                    key1 = hashtable[Helper.CFAULTDUTYUNIT];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        ezUtil.c_fault_duty_unit = (b1 != null) ? b1.ToString() : string.Empty;
                    }

                }
                catch
                {
                }

                // Update Connection State:
                ETConnect connect = new ETConnect();
                // Added even if the location or extra-field blocks failed, because their catches
                // are local.
                connect.MyID = util.ID;
                connect.MyExtRef = util.IID;
                connect.MyIID = util.IID;
                connect.MyTag = m_GU.DevXMLTag(E_Num.norritixUTIL);
                m_ConnectionList.Add(connect);
                connect = null;
                // True whenever the main block finishes, even if some fields were silently
                // skipped.
                MapSucess = true;
            }
            catch (Exception)
            {
                MapSucess = false;
            }
            #endregion Etap Fields


        }
        /// <summary>
        /// Fills ezCable and its etCable. It reads links at both the to and from ends, a location
        /// from entries 2 and 3 of the graphic data, fields mapped through Helper.EZToEtapCable,
        /// then cable-specific extras in their own guarded block. The connection entry follows.
        /// Only failures outside the inner guards set MapSucess to false.
        /// </summary>
        private void UpdateCable(ref EZCable ezCable, EZPRecord EZPRecord, DictionaryEntry keyvalue, out bool MapSucess)
        {
            try
            {
                #region Etap Fields
                string[] etapfields;
                TormeLia.ETCABLE cable = ezCable.etCable;
                Hashtable hashtable = (Hashtable)m_EZPReader.compPropHT[EZPRecord];
                Dictionary<string, string> dict = new Dictionary<string, string>();

                GetEtapFields(cable.MyXMLTag(), out etapfields);
                object key = keyvalue.Key;
                Hashtable propHT = (Hashtable)keyvalue.Value;
                string[] values = key.ToString().Split('|');
                string DeviceID = string.Empty, Address = string.Empty;

                if (values.Count() > 0)
                {
                    Address = values[0];
                    DeviceID = values[1];
                    string Name = values[2];

                    // Unlike the other device paths, renaming passes the cable's own record type
                    // to CreateNewName.
                    if (m_UniqueName.Contains(Name))
                        Name = CreateNewName(Name,EZPRecord);

                    m_GU.ShowProgress(string.Format("Util : {0} Processing", Name));
                    cable.IID = DeviceID;
                    cable.ExtRef = DeviceID;
                    cable.ID = Name;
                    ezCable.nAddress = DeviceID;
                    ezCable.nName = Name;
                    ezCable.nTable = (short)EZPRecord;
                }
                // Both ends of the cable are read: the to-bus and to-breaker, then the from-bus
                // and from-breaker. Each is set only when defined and present.
                if (hashtable.ContainsKey(Helper.ATOBUSREC))
                {
                    object busRecord = hashtable[Helper.ATOBUSREC];
                    object b1 = propHT[busRecord];

                    if (b1 != null)
                        ezCable.AToBusRec = b1.ToString();
                }
                if (hashtable.ContainsKey(Helper.ATOBRKR))
                {
                    object breaker = hashtable[Helper.ATOBRKR];
                    object b2 = propHT[breaker];
                    if (b2 != null)
                        ezCable.AToBrkr = b2.ToString();
                }
                if (hashtable.ContainsKey(Helper.AFROMBUSREC))
                {
                    object busRecord = hashtable[Helper.AFROMBUSREC];

                    object b3 = propHT[busRecord];


                    if (b3 != null)
                        ezCable.AFromBusRec = b3.ToString();
                }
                if (hashtable.ContainsKey(Helper.AFROMBRKR))
                {
                    object breaker = hashtable[Helper.AFROMBRKR];
                    object b4 = propHT[breaker];
                    if (b4 != null)
                        ezCable.AFromBrkr = b4.ToString();
                }

                // Cables take LocX and LocY from entries 2 and 3 of GraphicInfoToLocation's
                // result, not entries 0 and 1. For a result of four entries, the third and fourth
                // give the position.
                if (m_EZPReader.compPropHT.ContainsKey(EZPRecord) && !IsAutoLayout)
                {
                    Hashtable ht = (Hashtable)m_EZPReader.compPropHT[EZPRecord];

                    if (ht.ContainsKey(Helper.GRAPHICS0))
                    {
                        object Graphic0 = hashtable[Helper.GRAPHICS0];
                        object gh0 = propHT[Graphic0];
                        ArrayList arData = new ArrayList();
                        if (gh0 != null)
                            arData = GraphicInfoToLocation(gh0.ToString());
                        if(arData.Count > 2)
                        ezCable.etCable.LocX = arData[2].ToString();
                        if(arData.Count > 3)
                        ezCable.etCable.LocY = arData[3].ToString();
                        // Bounds are checked only when both coordinates exist.
                        if (arData.Count > 3)
                        {
                            IsXOutSideBound(arData[2].ToString());
                            IsYOutSideBound(arData[3].ToString());
                        }
                    }
                }
                // The translation goes through Helper.EZToEtapCable. Each field has its own try,
                // so a bad value or duplicate key drops just that field.
                foreach (string etap in etapfields)
                {
                    if (Helper.EZToEtapCable.ContainsKey(etap))
                    {
                        try
                        {
                            object ezField = Helper.EZToEtapCable[etap];
                            object ezValue = hashtable[ezField];
                            if (ezValue != null)
                            {
                                object value = propHT[ezValue];
                                if (value != null)
                                {
                                    value = ConvertHexToFloatStr(value.ToString());
                                    dict.Add(etap, value.ToString());
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }


                ArrayList arreyKeys = new ArrayList(dict.Keys.ToList());
                ArrayList arreyValues = new ArrayList(dict.Values.ToList());
                // Keys and values come from the same dictionary, so they pair up in order.
                cable.MapXMLData(arreyKeys, arreyValues);

                // Extra cable fields. The first exception ends this block, leaves the later fields
                // unset, and is swallowed without touching MapSucess.
                try
                {
                    // Update Other Fields :


                    object key1 = hashtable[Helper.CSTATUS];
                    object b1 = null;
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        ezCable.CStatus =  b1 != null ? b1.ToString() : string.Empty;
                    }

                    // C_Raceway_Type
                    key1 = hashtable[Helper.C_RACEWAY_TYPE];
                    // Raceway type, impedance unit and the two library impedance values are read
                    // without a null check on the device value, so a missing value ends this block
                    // here.
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        ezCable.C_Raceway_Type = b1.ToString();
                    }

                    key1 = hashtable[Helper.CIMPEDUNIT];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        ezCable.CImpedUnit = b1.ToString();
                    }

                    // The allowable-ampacity option is always set to "1", whatever the record
                    // holds.
                    ezCable.etCable.AllowableAmpOpt = "1";

                    key1 = hashtable[Helper.RX1];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        ezCable.LLibPosValue = b1.ToString();
                    }
                    key1 = hashtable[Helper.RX0];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        ezCable.LLibZeroValue = b1.ToString();
                    }

                    // The converted harmonic current rating becomes both the user-defined and the
                    // allowable ampacity.
                    key1 = hashtable[Helper.RHARMCURRATINGCALC];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        if (b1 != null)
                        {
                            ezCable.etCable.AmpacityUserDef = ConvertHexToFloatStr(b1.ToString());
                            ezCable.etCable.AmpacityAllowable = ezCable.etCable.AmpacityUserDef;
                        }

                    }

                    // Keeps only the text before the first space of CabSize, as it stands after
                    // MapXMLData. For example, "4/0 AWG" becomes "4/0". A value with no inner
                    // space, such as "500", is left unchanged.
                    if (!string.IsNullOrEmpty(ezCable.etCable.CabSize))
                    {
                        int StringPos = ezCable.etCable.CabSize.Trim().LastIndexOf(' ');

                        // The space test uses the trimmed string, but the cut uses the untrimmed
                        // one's first space.
                        if (StringPos != -1)
                            ezCable.etCable.CabSize =  ezCable.etCable.CabSize.Substring(0, ezCable.etCable.CabSize.IndexOf(' '));
                    }

                    // The capacitive reactance values are likewise read without a null check.
                    key1 = hashtable[Helper.R_XC];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        ezCable.YPosValue = b1.ToString();
                    }
                    key1 = hashtable[Helper.R_XC0];
                    if (key1 != null)
                    {
                        b1 = propHT[key1];
                        ezCable.YZeroValue = b1.ToString();
                    }
                }
                catch
                {
                }

                // Update Connection State:
                ETConnect connect = new ETConnect();
                // The entry is queued even if the extra-field block failed, since that block
                // catches its own errors.
                connect.MyID = cable.ID;
                connect.MyExtRef = cable.IID;
                connect.MyIID = cable.IID;
                connect.MyTag = m_GU.DevXMLTag(E_Num.norritixCABLE);
                m_ConnectionList.Add(connect);
                connect = null;
                MapSucess = true;
                #endregion Etap Fields
            }
            catch (Exception)
            {
                // Reached only by failures outside the inner guards, such as a short entry key or
                // a missing field map. No connection entry is added then.
                MapSucess = false;
            }
        }
    }
}
