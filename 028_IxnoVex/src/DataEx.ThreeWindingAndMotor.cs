/*
 * Copies one source record's properties into either a three-winding transformer wrapper or an
 * induction motor wrapper, then registers a connection entry for that device. Each method takes a
 * DictionaryEntry whose key is an "idx|id|name" string and whose value is a Hashtable of raw
 * property values. m_EZPReader.compPropHT[record] supplies a second Hashtable that turns each
 * Helper property constant into the key under which that property's value sits in the value table.
 * Both methods set names and IDs, bus and breaker references, optional layout coordinates, a batch
 * of XML attributes passed to MapXMLData, and a run of typed properties with Set... calls placed
 * between them. Each run ends by appending an ETConnect to the shared m_ConnectionList and
 * reporting through MapSucess whether the end was reached without an uncaught exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVex
{
    public partial class DataEx
    {
        /// <summary>
        /// Fills ezXForm3w and its etXForm3w from one record entry. Failures inside the
        /// user-defined property block are swallowed, so MapSucess can be true while later fields
        /// in that block stay unassigned. A failure anywhere else sets MapSucess false and skips
        /// adding the connection; examples are a missing property table for record, a key with too
        /// few parts or a repeated XML attribute name.
        /// </summary>
        private void Update3XFormer(ref EZXFORM3W ezXForm3w, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            try
            {
                string[] xForm3WGetEtapFields;
                TormeLia.ETXFORM3W etXFormer3w = ezXForm3w.etXForm3w;
                // Maps each Helper constant to its source key in PropVal. If record has no entry
                // the cast yields null, and the first ContainsKey call below throws, which ends in
                // MapSucess = false.
                Hashtable hssTable = (Hashtable)m_EZPReader.compPropHT[record];
                Dictionary<string, string> DictXFormerInfo = new Dictionary<string, string>();
                // GetEtapFields lists the attribute names for the transformer's XML tag; the loop
                // further down uses only those names that Helper.EZToEtapXFormer3W also contains.
                GetEtapFields(etXFormer3w.MyXMLTag(), out xForm3WGetEtapFields);
                // Id_Name carries the record's identity string and PropVal its raw values, indexed
                // by the source keys found in hssTable.
                object Id_Name = keyvalue.Key;
                Hashtable PropVal = (Hashtable)keyvalue.Value;
                // The key has the form idx|id|name; for example "4|T12|XF-A" splits into "4",
                // "T12" and "XF-A".
                string[] _nameList = Id_Name.ToString().Split('|');

                // vKy holds the source key and valueGet the raw value for the lookup in progress;
                // both are reused for every property in the block.
                object vKy, valueGet;

                #region XFormer from and to side Config and Mapping Code
                // Each bus and breaker reference is read in two steps: the constant gives the
                // source key, and that key gives the value in PropVal. Unlike the user-defined
                // block below, a missing value leaves the property as it was instead of writing an
                // empty string.
                if (hssTable.ContainsKey(Helper.APRIMBUSREC))
                {
                    vKy = hssTable[Helper.APRIMBUSREC];
                    valueGet = PropVal[vKy];
                    if (valueGet != null)
                        ezXForm3w.APriBusRec = valueGet.ToString();
                }
                if (hssTable.ContainsKey(Helper.APRIMBRKR))
                {
                    vKy = hssTable[Helper.APRIMBRKR];
                    valueGet = PropVal[vKy];
                    if (valueGet != null)
                        ezXForm3w.APrimBrkr = valueGet.ToString();
                }
                if (hssTable.ContainsKey(Helper.ASECBUSREC))
                {
                    vKy = hssTable[Helper.ASECBUSREC];
                    valueGet = PropVal[vKy];
                    if (valueGet != null)
                        ezXForm3w.ASecBusRec = valueGet.ToString();
                }
                if (hssTable.ContainsKey(Helper.ASECBRKR))
                {
                    vKy = hssTable[Helper.ASECBRKR];
                    valueGet = PropVal[vKy];
                    if (valueGet != null)
                        ezXForm3w.ASecBrkr = valueGet.ToString();
                }
                if (hssTable.ContainsKey(Helper.ATERBUSREC))
                {
                    vKy = hssTable[Helper.ATERBUSREC];
                    valueGet = PropVal[vKy];
                    if (valueGet != null)
                        ezXForm3w.ATerBusRec = valueGet.ToString();
                }
                if (hssTable.ContainsKey(Helper.ATERBRKR))
                {
                    vKy = hssTable[Helper.ATERBRKR];
                    valueGet = PropVal[vKy];
                    if (valueGet != null)
                        ezXForm3w.ATerBrkr = valueGet.ToString();
                }

                #endregion

                #region XFormer Graphics section Code

                // Coordinates are copied only when layout is not automatic; otherwise LocX and
                // LocY keep whatever values the device already had. hss is the same table as
                // hssTable, fetched again by record.
                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    Hashtable hss = (Hashtable)m_EZPReader.compPropHT[record];
                    if (hss.ContainsKey(Helper.GRAPHICS0))
                    {
                        object key1 = hssTable[Helper.GRAPHICS0];
                        valueGet = PropVal[key1];
                        ArrayList Grhpics0 = new ArrayList();
                        // GraphicInfoToLocation returns a list whose first item becomes LocX and
                        // whose second becomes LocY. With one item only LocX is set, and when the
                        // graphics value is null the list stays empty and neither coordinate
                        // changes.
                        if (valueGet != null)
                            Grhpics0 = GraphicInfoToLocation(valueGet.ToString());
                        if (Grhpics0.Count > 0)
                            ezXForm3w.etXForm3w.LocX = Grhpics0[0].ToString();
                        if (Grhpics0.Count > 1)
                            ezXForm3w.etXForm3w.LocY = Grhpics0[1].ToString();
                    }
                }
                #endregion


                // Indexes 1 and 2 need at least three '|'-separated parts. A key such as "4|T12"
                // throws IndexOutOfRangeException, which the outer catch turns into MapSucess =
                // false.
                if (_nameList.Count() > 0)
                {
                    string _idx = _nameList[0];
                    string _id = _nameList[1];
                    string _name = _nameList[2];
                    // A name already present in m_UniqueName is replaced by the result of
                    // CreateNewName(_name, record) before it is used as ID and nName.
                    if (m_UniqueName.Contains(_name))
                        _name = CreateNewName(_name, record);

                    m_GU.ShowProgress(string.Format("Transformer3 : {0} Processing", _name));
                    // The id part becomes IID and ExtRef of the device and nAddress of the
                    // wrapper, while the possibly renamed name becomes ID and nName. The
                    // connection built at the end copies ID and IID from these assignments.
                    etXFormer3w.IID = _id;
                    etXFormer3w.ExtRef = _id;
                    etXFormer3w.ID = _name;
                    etXFormer3w.ExtRef = _id;
                    ezXForm3w.nAddress = _id;
                    ezXForm3w.nName = _name;
                    // nTable stores record cast to short.
                    ezXForm3w.nTable = (short)record;
                }
                object key, value, val;
                // For each attribute name found in both lists, a two-step lookup yields a raw
                // value, which ConvertHexToFloatStr turns into a string before it is stored.
                // Dictionary.Add throws on a repeated attribute name; here that exception reaches
                // the outer catch and fails the whole mapping.
                foreach (string _EZAttr in xForm3WGetEtapFields)
                {
                    if (Helper.EZToEtapXFormer3W.ContainsKey(_EZAttr))
                    {
                        key = Helper.EZToEtapXFormer3W[_EZAttr];
                        value = hssTable[key];
                        // A null source key means the attribute has no mapping for this record, so
                        // it is left out of the batch rather than sent as empty.
                        if (value != null)
                        {
                            val = PropVal[value];
                            if (val != null)
                            {
                                val = ConvertHexToFloatStr(val.ToString());
                                DictXFormerInfo.Add(_EZAttr, val.ToString());
                            }
                        }
                    }
                }

                // Keys and Values of one Dictionary enumerate in matching order. Position n of the
                // name list therefore lines up with position n of the value list that MapXMLData
                // receives.
                ArrayList XMLAttributes1 = new ArrayList(DictXFormerInfo.Keys.ToList());
                ArrayList XMLAttributesValues1 = new ArrayList(DictXFormerInfo.Values.ToList());
                etXFormer3w.MapXMLData(XMLAttributes1, XMLAttributesValues1);


                #region User defined Properties Mapping Code

                // Exceptions in this block are swallowed: the first failing step stops the rest of
                // the block, but the method still adds the connection and reports success.
                try
                {
                    // Every field below follows one rule. If the constant has a source key, the
                    // property is set to the value's string, or to an empty string when PropVal
                    // holds nothing. If there is no source key, the property keeps its previous
                    // value. valueGet is reset to null before each lookup so that no earlier value
                    // carries over.
                    val = hssTable[Helper.CSTATUS];
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.CStatus = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RPRIMARYTAPKV];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RPrimaryTapKV = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RSECONDARYTAPKV];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RSecondaryTapKV = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RTERTIARYTAPKV];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RTernaryTapKV = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.CPRIMARYCONNCODE];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.CPrimaryConnCode = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RGNDRCONN1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RGndRConn1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RGNDJXCONN1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RGndjxConn1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RPRIMARYNOMKV];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RPrimaryNomKV = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RSECONDARYNOMKV];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RSecondaryNomKV = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RTERTIARYNOMKV];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RTertiaryNomKV = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    // The R and X values with suffixes 1 and 0 for the ZPS, ZPT and ZST groups are
                    // read one after another, each with the same set-or-empty rule.
                    val = hssTable[Helper.RZPSR1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RZPSR1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RZPSX1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RZPSX1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RZPSR0];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RZPSR0  = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RZPSX0];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RZPSX0 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RZPTR0];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RZPTR0 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RZPTR1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RZPTR1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RZPTX1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RZPTX1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RZPTX0];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RZPTX0 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RZSTR1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RZSTR1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RZSTX1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RZSTX1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RZSTX0];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RZSTX0 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RZSTR0];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RZSTR0 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    // This reuses the CPRIMARYCONNCODE source key read above for CPrimaryConnCode,
                    // so PrimConnectionButton ends up with the same string.
                    val = hssTable[Helper.CPRIMARYCONNCODE];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.PrimConnectionButton = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.C_CLASS];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.CClass = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.C_TEMP];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.CTemp = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RMVAADJCONN1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RMvaAdjConn1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RMVAADJCONN2];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RMvaAdjConn2 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RMVAADJCONN3];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RMvaAdjConn3 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    // The Ltc1 group reads winding choice, step size, maximum tap kV, control type
                    // and control value. The Ltc2 group after it reads the same kinds of value
                    // plus a minimum tap kV.
                    val = hssTable[Helper.CWINDCHOICEITC1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.CWindChoiceLtc1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RSTEPSIZELTC1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RStepSizeLtc1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RTAPKVMAXLTC1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RTapKVMaxLtc1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.CCTRLtYPELTC1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.CCtrlTypeLtc1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RCTRLVALUELTC1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RCtrlValueLtc1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.CWINDCHOICEITC2];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.CWindChoiceLtc2 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RSTEPSIZELTC2];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RStepSizeLtc2 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RTAPKVMINLTC2];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RTapKVMinLtc2 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RTAPKVMAXLTC2];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RTapKVMaxLtc2 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.CCTRLtYPELTC2];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.CCtrlTypeLtc2 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RCTRLVALUELTC2];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RCtrlValueLtc2 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }

                    // SetPrimGroundingType runs only after CPrimaryConnCode, RGndRConn1 and
                    // RGndjxConn1 have been assigned from this record. Moving it above those
                    // assignments would run it before they hold this record's values.
                    ezXForm3w.SetPrimGroundingType();
                    val = hssTable[Helper.CSECONDARYCONNCODE];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.CSecondaryConnCode = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RGNDRCONN2];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RGndRConn2 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RGNDJXCONN2];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RGndJXConn2 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    // Placed after the secondary connection code and grounding fields, in the same
                    // way as the primary call above.
                    ezXForm3w.SetSecGroundingType();
                    val = hssTable[Helper.CTERTIARYCONNCODE];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.CTertiaryConnCode = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RGNDRCONN3];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RGndRConn3 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RGNDJXCONN3];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RGndJXConn3 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    // Placed after the tertiary connection code and grounding fields, completing
                    // the primary, secondary and tertiary sequence.
                    ezXForm3w.SetTerGroundingType();
                    val = hssTable[Helper.RAMPDISP1];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RAmpDisp1 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    // SetPrimGroundingAmp1 follows the RAmpDisp1 assignment. The secondary and
                    // tertiary Amp1 calls below likewise come after RAmpDisp2 and RAmpDisp3 are
                    // read.
                    ezXForm3w.SetPrimGroundingAmp1();
                    val = hssTable[Helper.RAMPDISP2];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RAmpDisp2 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RGNDJXCONN2];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RGndJXConn2 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RSECONDARYNOMKV];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RSecondaryTapKV = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    ezXForm3w.SetSecGroundingAmp1();
                    val = hssTable[Helper.RAMPDISP3];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RAmpDisp3 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RGNDJXCONN3];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RGndJXConn3 = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RTERTIARYNOMKV];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RTernaryTapKV = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    ezXForm3w.SetTerGroundingAmp1();
                    // The MVA unit and the three winding MVA ratings come last; RTERTIARYMVA fills
                    // the property named RTerMva.
                    val = hssTable[Helper.CMVAUNIT];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.CMvaUnit = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RPRIMARYMVA];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RPrimaryMva = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RSECONDARYMVA];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RSecondaryMva = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                    val = hssTable[Helper.RTERTIARYMVA];
                    valueGet = null;
                    if (val != null)
                    {
                        valueGet = PropVal[val];
                        ezXForm3w.RTerMva = valueGet != null ? valueGet.ToString() : string.Empty;
                    }
                }
                catch (System.Exception)
                {
                }
                #endregion
                // The connection entry copies the final ID and IID of the device, so any renaming
                // above shows up in it. It is appended only when execution reaches this point, so
                // a caught failure earlier leaves m_ConnectionList without an entry for this
                // record. Setting conn to null afterwards does not affect the entry already in the
                // list.
                TormeLia.ETConnect conn = new TormeLia.ETConnect();
                conn.MyID = etXFormer3w.ID;
                conn.MyExtRef = etXFormer3w.IID;
                conn.MyIID = etXFormer3w.IID;
                // The tag comes from m_GU.DevXMLTag for the E_Num member used for this device
                // type.
                conn.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixXFORM3W);
                m_ConnectionList.Add(conn);
                conn = null;
                // This is set only after every unguarded step has succeeded; the catch below is
                // the only place it becomes false.
                MapSucess = true;
            }
            catch (System.Exception){ MapSucess = false; }
        }

        /// <summary>
        /// Fills ezIndMotor and its etIndMotor from one record entry in the same way as
        /// Update3XFormer, with three differences. Names are applied before the property table is
        /// first used. Failures in the XML batch are skipped one attribute at a time. The
        /// user-defined block has no inner catch, so any exception there sets MapSucess false and
        /// no connection entry is added.
        /// </summary>
        private void UpdateIndMotor(ref EZInductMotor ezIndMotor, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            try
            {
                TormeLia.ETINDMOTOR etIndMotor = ezIndMotor.etIndMotor;
                string[] generatorGetEtapFields;
                // This may be null when record has no property table. The first ContainsKey on it
                // then throws, after the name and ID fields have already been written.
                Hashtable hssTable = (Hashtable)m_EZPReader.compPropHT[record];
                Dictionary<string, string> DictMotorInfo = new Dictionary<string, string>();
                this.GetEtapFields(etIndMotor.MyXMLTag(), out generatorGetEtapFields);
                object Id_Name = keyvalue.Key;
                Hashtable PropVal = (Hashtable)keyvalue.Value;
                string[] _nameList = Id_Name.ToString().Split('|');

                // This uses the same idx|id|name key as the transformer. IID, ExtRef and nAddress
                // all receive the id part, and ID and nName receive the possibly renamed name.
                if (_nameList.Count() > 0)
                {
                    string _idx = _nameList[0];
                    string _id = _nameList[1];
                    string _name = _nameList[2];
                    if (m_UniqueName.Contains(_name))
                        _name = CreateNewName(_name, record);

                    m_GU.ShowProgress(string.Format("Induction Motor : {0} Processing", _name));
                    etIndMotor.IID = _id;
                    etIndMotor.ExtRef = _id;
                    etIndMotor.ID = _name;

                    ezIndMotor.nAddress = _id;
                    ezIndMotor.nName = _name;
                    ezIndMotor.nTable = (short)record;
                }
                object key, value, val;
                object vKy1, valueGet1;
                #region Induction Motor and from side Config and Mapping Code
                // Only the "to" side bus and breaker are read for the motor, and each is left
                // unchanged when PropVal holds no value.
                if (hssTable.ContainsKey(Helper.ATOBUSREC))
                {
                    vKy1 = hssTable[Helper.ATOBUSREC];
                    valueGet1 = PropVal[vKy1];
                    if (valueGet1 != null)
                        ezIndMotor.AToBusRec = valueGet1.ToString();
                }

                if (hssTable.ContainsKey(Helper.ATOBRKR))
                {
                    vKy1 = hssTable[Helper.ATOBRKR];
                    valueGet1 = PropVal[vKy1];
                    if (valueGet1 != null)
                        ezIndMotor.AToBrkr = valueGet1.ToString();
                }

                #endregion

                #region Induction Motor  Graphics section Code

                // The layout rule matches the transformer: coordinates are skipped under automatic
                // layout, and LocX and LocY are set only for as many items as
                // GraphicInfoToLocation returns.
                if (m_EZPReader.compPropHT.ContainsKey(record) && !IsAutoLayout)
                {
                    Hashtable hss = (Hashtable)m_EZPReader.compPropHT[record];
                    if (hss.ContainsKey(Helper.GRAPHICS0))
                    {
                        object key1 = hssTable[Helper.GRAPHICS0];
                        valueGet1 = PropVal[key1];
                        ArrayList Grhpics0 = new ArrayList();
                        if (valueGet1 != null)
                            Grhpics0 = GraphicInfoToLocation(valueGet1.ToString());
                        if (Grhpics0.Count > 0)
                            ezIndMotor.etIndMotor.LocX = Grhpics0[0].ToString();
                        if (Grhpics0.Count > 1)
                            ezIndMotor.etIndMotor.LocY = Grhpics0[1].ToString();
                    }
                }
                #endregion
                // Each attribute gets its own try block. A failing lookup or conversion, or a
                // repeated name that makes Dictionary.Add throw, drops only that attribute, and
                // the loop carries on with the rest.
                foreach (string _EZAttr in generatorGetEtapFields)
                {
                    if (Helper.EZToEtapInductMotor.ContainsKey(_EZAttr))
                    {
                        try
                        {
                            key = Helper.EZToEtapInductMotor[_EZAttr];
                            value = hssTable[key];
                            if (value != null)
                            {
                                val = PropVal[value];
                                if (val != null)
                                {
                                    val = ConvertHexToFloatStr(val.ToString());
                                    DictMotorInfo.Add(_EZAttr, val.ToString());
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // The name and value lists are parallel and stay aligned because Keys and Values
                // of the same Dictionary enumerate in the same order.
                ArrayList XMLAttributes1 = new ArrayList(DictMotorInfo.Keys.ToList());
                ArrayList XMLAttributesValues1 = new ArrayList(DictMotorInfo.Values.ToList());
                etIndMotor.MapXMLData(XMLAttributes1, XMLAttributesValues1);


                #region User defined Properties Mapping Code

                // CSTATUS is written straight to etIndMotor.InService rather than to a wrapper
                // property. Each field from here on is set to the value's string, or to an empty
                // string when PropVal lacks it. A field keeps its old value when the constant has
                // no source key.
                key = hssTable[Helper.CSTATUS];
                if (key != null)
                {
                    val = PropVal[key];
                    ezIndMotor.etIndMotor.InService = val != null ? val.ToString() : string.Empty;
                }
                key = hssTable[Helper.RPFACTOR];
                val = null;
                if (key != null)
                {
                    val = PropVal[key];
                    ezIndMotor.RPFactor = val != null ? val.ToString() : string.Empty;
                }
                key = hssTable[Helper.CSCANSICODE];
                val = null;
                if (key != null)
                {
                    val = PropVal[key];
                    ezIndMotor.CSCAnsiCode = val != null ? val.ToString() : string.Empty;
                }
                // RMSPF passes through ConvertHexToFloatStr before it is stored in PFlr; a missing
                // value is handed to that conversion as an empty string.
                key = hssTable[Helper.RMSPF];
                val = null;
                if (key != null)
                {
                    val = PropVal[key];
                    string amt = val != null ? val.ToString() : string.Empty;
                    ezIndMotor.etIndMotor.PFlr = ConvertHexToFloatStr(amt);
                }

                key = hssTable[Helper.C_CLASS];
                val = null;
                if (key != null)
                {
                    val = PropVal[key];
                    ezIndMotor.CClass = val != null ? val.ToString() : string.Empty;
                }
                key = hssTable[Helper.LRPM];
                val = null;
                if (key != null)
                {
                    val = PropVal[key];
                    ezIndMotor.LRPM = val != null ? val.ToString() : string.Empty;
                }
                key = hssTable[Helper.REFFICIENCY];
                val = null;
                if (key != null)
                {
                    val = PropVal[key];
                    ezIndMotor.REfficency = val != null ? val.ToString() : string.Empty;
                }
                key = hssTable[Helper.RFLA];
                val = null;
                if (key != null)
                {
                    val = PropVal[key];
                    ezIndMotor.RFla = val != null ? val.ToString() : string.Empty;
                }
                key = hssTable[Helper.RMOTORKVA];
                val = null;
                if (key != null)
                {
                    val = PropVal[key];
                    ezIndMotor.RMotorKva = val != null ? val.ToString() : string.Empty;
                }
                key = hssTable[Helper.RHP];
                val = null;
                if (key != null)
                {
                    val = PropVal[key];
                    ezIndMotor.RHp = val != null ? val.ToString() : string.Empty;
                }
                key = hssTable[Helper.CUNIT];
                val = null;
                if (key != null)
                {
                    val = PropVal[key];
                    ezIndMotor.CUnit = val != null ? val.ToString() : string.Empty;
                }
                key = hssTable[Helper.RKv];
                val = null;
                if (key != null)
                {
                    val = PropVal[key];
                    ezIndMotor.RKv = val != null ? val.ToString() : string.Empty;
                }
                // RDMDFACTOR is converted to a number and scaled by 100 before it becomes ContDF,
                // so a stored factor of 0.5 gives "50". Any exception here reaches the outer
                // catch.
                key = hssTable[Helper.RDMDFACTOR];
                val = null;
                if (key != null)
                {
                    val = PropVal[key];
                    string amt = val != null ? val.ToString() : string.Empty;
                    var convToFloat = ConvertHexToFloat(amt);
                    ezIndMotor.etIndMotor.ContDF = (convToFloat*100).ToString();
                }
                // SetInductionProperty runs once the fields above have been assigned from this
                // record, and before RXPPDV is assigned.
                ezIndMotor.SetInductionProperty();
                key = hssTable[Helper.RXPPDV];
                val = null;
                if (key != null)
                {
                    val = PropVal[key];
                    ezIndMotor.RXPPDV = val != null ? val.ToString() : string.Empty;
                }

                #endregion

                // This is built from the device's final ID and IID, as in the transformer method.
                // It is skipped whenever an earlier step threw, because the outer catch is reached
                // first.
                TormeLia.ETConnect conn = new TormeLia.ETConnect();
                conn.MyID = etIndMotor.ID;
                conn.MyExtRef = etIndMotor.IID;
                conn.MyIID = etIndMotor.IID;
                conn.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixINDMOTOR);
                m_ConnectionList.Add(conn);
                conn = null;
                // This is reached only when nothing above threw. An exception anywhere, including
                // in the user-defined block, goes to the catch and sets MapSucess false.
                MapSucess = true;
            }
            catch (System.Exception){ MapSucess = false; }
        }
    }
}
