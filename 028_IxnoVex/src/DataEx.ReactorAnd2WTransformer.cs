/*
 * Fills reactor and two-winding transformer objects from one parsed record. The record's key is
 * pipe-separated text holding a type, an ID and a name, and its value is a Hashtable of raw field
 * values keyed by field index. For each device, m_EZPReader.compPropHT[record] turns field names
 * into those indices. A Helper name map picks which target XML tags get values, and the collected
 * tag/value pairs go to MapXMLData before extra properties are copied one by one. Both updaters
 * rename duplicates through m_UniqueName, take positions only when IsAutoLayout is off, append an
 * ETConnect to the shared m_ConnectionList and report through MapSucess. GetMidLocation, Distance
 * and CalcZ are geometric and impedance helpers, and CalcZ feeds the reactor impedances.
 */
namespace IxnoVex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public partial class DataEx
    {
        #region Methods

        /// <summary>
        /// Writes the result back into locA; locB is only read. With non-negative coordinates the
        /// result is the midpoint, taken as the smaller coordinate plus half the gap. For example,
        /// A(10,20) and B(30,60) give x = 10 + |30-10|/2 = 20 and y = 20 + |60-20|/2 = 40. The gap
        /// is measured between absolute coordinate values, so the result equals the midpoint only
        /// when both points have non-negative coordinates.
        /// </summary>
        void GetMidLocation(ref Location locA, Location locB, bool isOnePinDev = false)
        {
            // A one-pin device has no second end, so locA is just moved 10 units in y and locB is
            // ignored.
            if (isOnePinDev)
            {
                locA.y = locA.y + 10;
                return;
            }

            // The original coordinates are held aside so that both differences are taken from the
            // input values while locA is being overwritten.
            double tempx = locA.x;
            double tempy = locA.y;
            // minX and minY anchor the result at the lower of the two coordinates on each axis.
            double minX = (locA.x < locB.x) ? locA.x : locB.x;
            double minY = (locA.y < locB.y) ? locA.y : locB.y;
            locA.x = minX + Math.Abs((Math.Abs(locB.x) - Math.Abs(tempx)) / 2);
            locA.y = minY + Math.Abs((Math.Abs(locB.y) - Math.Abs(tempy)) / 2);
        }

        /// <summary>
        /// Returns the distance as text, or an empty string when any coordinate is null or empty.
        /// Each string is parsed as uint, and a value that fails to parse counts as 0. So
        /// ("0","0","3","4") gives "5", and ("abc","0","3","4") is measured from x = 0 and also
        /// gives "5".
        /// </summary>
        private void Distance(string x1, string y1, string x2, string y2, out string lenString)
        {
            if (string.IsNullOrEmpty(x1) || string.IsNullOrEmpty(y1) || string.IsNullOrEmpty(x2) || string.IsNullOrEmpty(y2))
            {
                lenString = string.Empty;
                return;
            }

            uint tempX1; uint.TryParse(x1, out tempX1);
            uint tempY1; uint.TryParse(y1, out tempY1);
            uint tempX2; uint.TryParse(x2, out tempX2);
            uint tempY2; uint.TryParse(y2, out tempY2);
            double lenValue;
            this.Distance(tempX1, tempY1, tempX2, tempY2, out lenValue);
            // The double is formatted with the current culture's default format.
            lenString = lenValue.ToString();
        }

        /// <summary>
        /// Computes sqrt(a² + b²) with the differences, squares and their sum held as uint, widened
        /// to double only for Math.Sqrt. For example, (0,0) to (3,4) gives 9 + 16 = 25 and len = 5.
        /// </summary>
        private void Distance(uint x1, uint y1, uint x2, uint y2, out double len)
        {
            len = 0;
            uint a = x2 - x1;
            uint b = y2 - y1;
            uint aSqr = a * a;
            uint bSqr = b * b;
            len = Math.Sqrt(aSqr + bSqr);
        }

        /// <summary>
        /// Calculates the impedance from the reactance and the X/R ratio
        /// Z = sqrt[(X/(X/R))^2 + X^2]
        /// </summary>
        double CalcZ(double z, double ratio)
        {
            // Either input at zero yields 0 instead of a division by zero. The reactor code relies
            // on this when the X/R value was missing or failed to parse.
            if (z == 0 || ratio == 0)
                return 0;

            // Example: z = 10 and ratio = 5 give sqrt((10/5)² + 10²) = sqrt(4 + 100) ≈ 10.198.
            return Math.Sqrt(Math.Pow(z / ratio, 2) + Math.Pow(z, 2));
        }

        /// <summary>
        /// Update the CL Reactor component
        /// </summary>
        private void UpdateCLReactor(ref EZCLREACTOR ezCLReactor, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            // Any exception thrown below lands in the outer catch, which sets MapSucess to false.
            // Properties already assigned on ezCLReactor stay as they are, and no connection entry
            // is added in that case.
            try
            {
                // Extract the tags xml from reactor ETAP
                string[] etapXMLTag;
                // compPropEZP maps the field names of this record type to the field indices used
                // as keys in the record's value table. A record type absent from compPropHT yields
                // null here, and a later lookup through it then throws into the outer catch.
                Hashtable compPropEZP = (Hashtable)this.m_EZPReader.compPropHT[record];
                TormeLia.ETREACTOR etReactor = ezCLReactor.etReactor;
                Dictionary<string, string> etapvalues = new Dictionary<string, string>();

                // etapXMLTag receives the list of XML tags the reactor object exposes, and the
                // mapping loop below walks that list.
                GetEtapFields(etReactor.MyXMLTag(), out etapXMLTag);
                // extract the value for Key
                object OBid = keyvalue.Key;
                Hashtable hstable = (Hashtable)keyvalue.Value;
                // The key text is expected as type|ID|name. The ID becomes both IID and ExtRef,
                // and the name becomes the device ID.
                string[] arrayID = OBid.ToString().Split('|');
                if (arrayID.Count() > 0)
                {
                    string typeName = arrayID[0];
                    string ID = arrayID[1];
                    string Name = arrayID[2];
                    // A name already in m_UniqueName is passed through CreateNewName, together
                    // with the record, before it is used.
                    if (m_UniqueName.Contains(Name))
                    {
                        Name = CreateNewName(Name, record);
                    }
                    // Progress text is shown through m_GU before the device's fields are mapped.
                    m_GU.ShowProgress(String.Format("Transformer2 : {0} Processing", Name));
                    etReactor.IID = ID;
                    etReactor.ExtRef = ID;
                    etReactor.ID = Name;
                    ezCLReactor.nAddress = ID;
                    ezCLReactor.nName = Name;
                    // nTable records, cast to short, which record type the device came from.
                    ezCLReactor.nTable = (short)record;
                }

                //Extract the value for each key pair value
                foreach (string tag in etapXMLTag)
                {
                    // Only tags present in Helper.EZToEtapReactor are filled. The map gives the
                    // source field name, compProp turns it into a field index, and the raw value
                    // at that index is converted from hex to float text. Tags whose field index or
                    // value is missing are left out of the mapping.
                    if (Helper.EZToEtapReactor.ContainsKey(tag))
                    {
                        // retrieve the EZ value later needs to be converted to float and stored in ETAP Equivalent XML Tags..
                        // Extract the equivalent EZ tag from EZP
                        object outvalue = Helper.EZToEtapReactor[tag];
                        Hashtable compProp = (Hashtable)this.m_EZPReader.compPropHT[record];
                        object fieldidx = compProp[outvalue];
                        if (fieldidx != null)
                        {
                            // Extract the value for fieldidx from Key Value pair
                            // we will get the information based on the the fieldindex of the hex 
                            object etValue = hstable[fieldidx];
                            // A tag that appears twice in etapXMLTag makes Add throw, which ends
                            // the whole update through the outer catch.
                            if (etValue != null)
                            {
                                etValue = ConvertHexToFloatStr(etValue.ToString());
                                // Store the ETAP XML Device String tag, EZ value 
                                etapvalues.Add(tag, etValue.ToString());
                            }
                        }
                    }
                }

                // Dictionary Keys and Values enumerate in the same order, so the two lists stay
                // paired index by index when passed to MapXMLData.
                ArrayList xmltag = new ArrayList(etapvalues.Keys.ToList());
                ArrayList vals = new ArrayList(etapvalues.Values.ToList());
                etReactor.MapXMLData(xmltag, vals);

                // Add the extra missing one 
                object value;
                //BusRecIDA
                if (compPropEZP.ContainsKey(Helper.ATOBUSREC))
                {
                    // Bus and breaker references on both ends are copied as raw, unconverted text.
                    // Each is set only when its field name is known for this record type and the
                    // record holds a value.
                    object ATOBusRec = compPropEZP[Helper.ATOBUSREC];
                    value = hstable[ATOBusRec];
                    if (value != null)
                    {
                        ezCLReactor.AToBusRec = value.ToString();
                    }
                }
                //BreakerIDA
                if (compPropEZP.ContainsKey(Helper.ATOBRKR))
                {
                    object ATOBrkr = compPropEZP[Helper.ATOBRKR];
                    value = hstable[ATOBrkr];
                    if (value != null)
                    {
                        ezCLReactor.AToBrkr = value.ToString();
                    }
                }
                //BusRecIDB
                if (compPropEZP.ContainsKey(Helper.AFROMBUSREC))
                {
                    object AFromBusRec = compPropEZP[Helper.AFROMBUSREC];
                    value = hstable[AFromBusRec];
                    if (value != null)
                    {
                        ezCLReactor.AFromBusRec = value.ToString();
                    }
                }
                //BreakerIDB

                if (compPropEZP.ContainsKey(Helper.AFROMBRKR))
                {
                    object AFromBrkr = compPropEZP[Helper.AFROMBRKR];
                    value = hstable[AFromBrkr];
                    if (value != null)
                    {
                        ezCLReactor.AFromBrkr = value.ToString();
                    }
                }
                //Ratio
                if (compPropEZP.ContainsKey(Helper.RXRRATIO))
                {
                    // The same X/R text goes to both the zero and the positive sequence. If the
                    // hex conversion returns an empty string, "0" is stored instead.
                    object rRatio = compPropEZP[Helper.RXRRATIO];
                    value = hstable[rRatio];
                    if (value != null)
                    {
                        value = ConvertHexToFloatStr(value.ToString());
                        if (!string.IsNullOrEmpty(value.ToString()))
                        {
                            ezCLReactor.etReactor.XRZero = value.ToString();
                            ezCLReactor.etReactor.XRPos = value.ToString();
                        }
                        else
                        {
                            ezCLReactor.etReactor.XRZero = "0";
                            ezCLReactor.etReactor.XRPos = "0";
                        }
                    }
                }

                //ZZero
                if (compPropEZP.ContainsKey(Helper.RX0))
                {
                    // This step must run after the X/R block, because it reads XRZero back from
                    // the reactor. If no X/R was stored or it fails to parse, xrzero is 0 and
                    // CalcZ gives 0. A reactance of 10 with an X/R of 5 gives a ZZero of about
                    // 10.198.
                    object rX0 = compPropEZP[Helper.RX0];
                    value = hstable[rX0];
                    if (value != null)
                    {
                        // The reactance is converted straight to a number for the calculation,
                        // while the ratio is read back as text and parsed.
                        double zss = ConvertHexToFloat(value.ToString());
                        double xrzero;
                        double.TryParse(ezCLReactor.etReactor.XRZero, out xrzero);
                        ezCLReactor.etReactor.ZZero = CalcZ(zss, xrzero).ToString();
                    }
                }
                //ZPos
                if (compPropEZP.ContainsKey(Helper.RX1))
                {
                    // The positive sequence mirrors the zero-sequence step, using RX1 and XRPos.
                    object rX1 = compPropEZP[Helper.RX1];
                    value = hstable[rX1];
                    if (value != null)
                    {
                        double zss = ConvertHexToFloat(value.ToString());
                        double xrpos;
                        double.TryParse(ezCLReactor.etReactor.XRPos, out xrpos);
                        ezCLReactor.etReactor.ZPos = CalcZ(zss, xrpos).ToString();
                    }
                }

                // Graphics
                // Set the location X, Y
                if (m_EZPReader.compPropHT.ContainsKey(record) && (!this.IsAutoLayout))
                {
                    // Position comes from the GRAPHICS0 field and is copied only when automatic
                    // layout is off. The first entry of the list from GraphicInfoToLocation
                    // becomes LocX and the second becomes LocY. A missing value gives an empty
                    // list and leaves both unchanged.
                    Hashtable bustable = (Hashtable)m_EZPReader.compPropHT[record];
                    if (bustable.ContainsKey(Helper.GRAPHICS0))
                    {
                        object graphicsId = compPropEZP[Helper.GRAPHICS0];
                        value = hstable[graphicsId];
                        ArrayList loc = new ArrayList();
                        if (value != null)
                        {
                            loc = GraphicInfoToLocation(value.ToString());
                        }
                        if (loc.Count > 0)
                        {
                            ((TormeLia.ETCommonProps)ezCLReactor.etReactor).LocX = loc[0].ToString();
                        }
                        if (loc.Count > 1)
                        {
                            ((TormeLia.ETCommonProps)ezCLReactor.etReactor).LocY = loc[1].ToString();
                        }
                    }
                }

                // Each mapped reactor is registered in m_ConnectionList under its name, external
                // reference and IID, tagged with the device XML tag obtained from m_GU.
                TormeLia.ETConnect conn = new TormeLia.ETConnect();
                conn.MyID = etReactor.ID;
                conn.MyExtRef = etReactor.IID;
                conn.MyIID = etReactor.IID;
                conn.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixXFORM2W);
                m_ConnectionList.Add(conn);
                conn = null;
                // Success is reported only after the connection entry has been added.
                MapSucess = true;
            }
            catch (Exception ex)
            {
                MapSucess = false;
            }
        }

        private void Update2XFormer(ref EZXFORM2W ezXForm2w, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            // Bus/breaker references, graphics, the kV conversion and the extra-property block
            // each sit in their own try with an empty catch, so a failure there only skips that
            // group. The outer catch, which sets MapSucess to false, covers the remaining steps,
            // such as naming and XML mapping.
            try
            {
                // Extract the tags xml from transformer ETAP
                string[] etapXMLTag;
                // This is the field-name-to-index table for this record type, shared by every
                // lookup below; hstable holds the raw values keyed by those indices.
                Hashtable compPropEZP = (Hashtable)this.m_EZPReader.compPropHT[record];
                TormeLia.ETXFORM2W etXForm2w = ezXForm2w.etXForm2w;

                Dictionary<string, string> etapvalues = new Dictionary<string, string>();

                GetEtapFields(etXForm2w.MyXMLTag(), out etapXMLTag);
                // extract the value for Key
                object OBid = keyvalue.Key;
                Hashtable hstable = (Hashtable)keyvalue.Value;
                string[] arrayID = OBid.ToString().Split('|');
                #region Extract the BusRec IDA B  and Breaker ID A IDB
                //BusRecIDA
                try
                {
                    // Bus and breaker identifiers are copied as raw text, each only when its field
                    // name is known and the record holds a value.
                    if (compPropEZP.ContainsKey(Helper.ATOBUSREC))
                    {
                        object busid = compPropEZP[Helper.ATOBUSREC];
                        object value = hstable[busid];
                        if (value != null)
                        {
                            ezXForm2w.AToBusRec = value.ToString();
                        }
                    }
                    //BreakerIDA
                    if (compPropEZP.ContainsKey(Helper.ATOBRKR))
                    {
                        object ATOBrkr = compPropEZP[Helper.ATOBRKR];
                        object value = hstable[ATOBrkr];
                        if (value != null)
                        {
                            ezXForm2w.AToBrkr = value.ToString();
                        }
                    }
                    //BusRecIDB
                    if (compPropEZP.ContainsKey(Helper.AFROMBUSREC))
                    {
                        object AFromBusRec = compPropEZP[Helper.AFROMBUSREC];
                        object value = hstable[AFromBusRec];
                        if (value != null)
                        {
                            ezXForm2w.AFromBusRec = value.ToString();
                        }
                    }
                    //BreakerIDB
                    if (compPropEZP.ContainsKey(Helper.AFROMBRKR))
                    {
                        object AFromBrkr = compPropEZP[Helper.AFROMBRKR];
                        object value = hstable[AFromBrkr];
                        if (value != null)
                        {
                            ezXForm2w.AFromBrkr = value.ToString();
                        }
                    }
                }
                catch
                {
                }
                #endregion

                // Graphics
                // Set the location X, Y
                try
                {
                    // Location is taken from GRAPHICS0 only when automatic layout is off. One list
                    // entry sets LocX only, and two entries set both LocX and LocY.
                    if (m_EZPReader.compPropHT.ContainsKey(record) && (!this.IsAutoLayout))
                    {
                        Hashtable bustable = (Hashtable)m_EZPReader.compPropHT[record];
                        if (bustable.ContainsKey(Helper.GRAPHICS0))
                        {
                            object graphicsId = compPropEZP[Helper.GRAPHICS0];
                            object value = hstable[graphicsId];
                            ArrayList loc = new ArrayList();
                            if (value != null)
                            {
                                loc = GraphicInfoToLocation(value.ToString());
                            }
                            if (loc.Count > 0)
                            {
                                ((TormeLia.ETCommonProps)ezXForm2w.etXForm2w).LocX = loc[0].ToString();
                            }
                            if (loc.Count > 1)
                            {
                                ((TormeLia.ETCommonProps)ezXForm2w.etXForm2w).LocY = loc[1].ToString();
                            }
                        }
                    }
                }
                catch
                {
                }

                #region Extract the table ID table Name and Table Address
                // Name handling matches the reactor case. The key splits into type|ID|name, and a
                // name already in m_UniqueName goes through CreateNewName before it becomes the
                // device ID.
                if (arrayID.Count() > 0)
                {
                    string typeName = arrayID[0];
                    string ID = arrayID[1];
                    string Name = arrayID[2];
                    if (m_UniqueName.Contains(Name))
                    {
                        Name = CreateNewName(Name, record);
                    }
                    m_GU.ShowProgress(String.Format("Transformer2 : {0} Processing", Name));
                    etXForm2w.IID = ID;
                    etXForm2w.ExtRef = ID;
                    etXForm2w.ID = Name;
                    ezXForm2w.nAddress = ID;
                    ezXForm2w.nName = Name;
                    ezXForm2w.nTable = (short)record;
                }
                #endregion
                //Extract the value for each key pair value
                foreach (string tag in etapXMLTag)
                {
                    // This is the same tag mapping as for reactors, but through
                    // Helper.EZToEtapXFormer2W. Values are hex-converted, and a duplicate tag
                    // makes Add throw into the outer catch.
                    if (Helper.EZToEtapXFormer2W.ContainsKey(tag))
                    {
                        // retrieve the EZ value later needs to be converted to float and stored in ETAP Equivalent XML Tags..
                        // Extract the equivalent EZ tag from EZP
                        object outvalue = Helper.EZToEtapXFormer2W[tag];
                        Hashtable compProp = (Hashtable)this.m_EZPReader.compPropHT[record];
                        object fieldidx = compProp[outvalue];
                        if (fieldidx != null)
                        {
                            // Extract the value for fieldidx from Key Value pair
                            // we will get the information based on the the fieldindex of the hex 
                            object etValue = hstable[fieldidx];
                            if (etValue != null)
                            {
                                etValue = ConvertHexToFloatStr(etValue.ToString());
                                // Store the ETAP XML Device String tag, EZ value 
                                etapvalues.Add(tag, etValue.ToString());
                            }
                        }
                    }
                }
                // The keys and values lists follow the dictionary's shared enumeration order, so
                // tag i pairs with value i in MapXMLData.
                ArrayList xmltag = new ArrayList(etapvalues.Keys.ToList());
                ArrayList vals = new ArrayList(etapvalues.Values.ToList());
                etXForm2w.MapXMLData(xmltag, vals);
                // Add the extra missing one 
                try
                {
                    // Whatever PrimkV and SeckV hold after MapXMLData is passed through
                    // ConvertHexToFloatStr again. The empty catch leaves them as they were if that
                    // throws.
                    etXForm2w.PrimkV = ConvertHexToFloatStr(etXForm2w.PrimkV);
                    etXForm2w.SeckV = ConvertHexToFloatStr(etXForm2w.SeckV);
                }
                catch
                {
                }

                #region

                // Each property below is read the same way: the field name becomes an index
                // through compPropEZP, and the raw value comes from hstable, stored as text or as
                // an empty string when absent. Hashtable throws on a null key, so a field name
                // unknown to this record type stops the block at any unguarded lookup. When that
                // happens, every later property and Set call in the block is skipped.
                try
                {
                    // Set the standard Unit
                    object fieldidx = compPropEZP[Helper.C_UNIT];
                    object etValue0 = hstable[fieldidx];
                    ezXForm2w.C_Unit = etValue0 != null ? etValue0.ToString() : string.Empty;
                    fieldidx = 0;
                    //Set the positive and zero sequence X/R
                    fieldidx = compPropEZP[Helper.RXRRATIO];
                    // The X/R ratio is hex-converted and applied to both the positive-sequence and
                    // the zero-sequence X/R.
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        if (etValue0 != null)
                        {
                            string valueStr = ConvertHexToFloatStr(etValue0.ToString());
                            ezXForm2w.etXForm2w.AnsiPosXR = valueStr;
                            ezXForm2w.etXForm2w.AnsiZeroXoverR = valueStr;
                        }
                    }
                    fieldidx = compPropEZP[Helper.CSTATUS];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.CStatus = etValue0 != null ? etValue0.ToString() : string.Empty;

                    fieldidx = compPropEZP[Helper.CUNIT];
                    etValue0 = hstable[fieldidx];
                    // XFMRStandard gets the raw CUNIT text here. It is set again near the end of
                    // the block, from the hex-converted value, when CUNIT has a value.
                    ezXForm2w.etXForm2w.XFMRStandard = etValue0 != null ? etValue0.ToString() : string.Empty;

                    fieldidx = compPropEZP[Helper.RSTEPSIZELTC1];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.R_Step_Size_LTC1 = etValue0 != null ? etValue0.ToString() : string.Empty;

                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.R_CTRL_VALUE_LTC1];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.R__Ctrl_Value_Ltc1 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.RFROMNOMKV];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.R_From_Nom_Kv = etValue0 != null ? etValue0.ToString() : string.Empty;
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.RTONOMKV];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.R_To_Nom_Kv = etValue0 != null ? etValue0.ToString() : string.Empty;
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.R_TAP_KV_MIN_LTC1];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.R_Tap_Kv_Min_Ltc1 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.R_TAP_KV_MAX_LTC1];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.R_Tap_Kv_Max_Ltc1 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.C_CTRL_TYPE_LTC1];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.C_Ctrl_Type_Ltc1 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    fieldidx = 0;
                    etValue0 = null;
                    fieldidx = compPropEZP[Helper.RTOTAPKV];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.RToTapKv = etValue0 != null ? etValue0.ToString() : string.Empty;
                    fieldidx = 0;
                    etValue0 = null;
                    fieldidx = compPropEZP[Helper.RMVA];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.R_Mva = etValue0 != null ? etValue0.ToString() : string.Empty;
                    fieldidx = 0;
                    etValue0 = null;
                    // C_Unit is read again from the same field as at the start of the block, so it
                    // receives the same text.
                    fieldidx = compPropEZP[Helper.C_UNIT];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.C_Unit = etValue0 != null ? etValue0.ToString() : string.Empty;
                    fieldidx = 0;
                    etValue0 = null;
                    fieldidx = compPropEZP[Helper.C_TEMP];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.C_Temp = etValue0 != null ? etValue0.ToString() : string.Empty;
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.RFROMTAPKV];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.R_From_Tap_KV = etValue0 != null ? etValue0.ToString() : string.Empty;
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.R_GND_JX_CONN2];
                    object etValue4 = hstable[fieldidx];
                    // The ground reactance fields named with underscores are hex-converted, while
                    // the matching resistance fields are stored raw.
                    ezXForm2w.R_Gnd_Jx_Conn2 = etValue4 != null ? ConvertHexToFloatStr(etValue4.ToString()) : string.Empty;
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.R_GND_R_CONN2];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.R_Gnd_R_Conn2 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.R_GND_JX_CONN1];
                    object etValue6 = hstable[fieldidx];
                    ezXForm2w.R_Gnd_Jx_Conn1 = etValue6 != null ? ConvertHexToFloatStr(etValue6.ToString()) : string.Empty;
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.R_GND_R_CONN1];
                    etValue0 = hstable[fieldidx];
                    ezXForm2w.R_Gnd_R_Conn1 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    // From here on, each field index is checked for null first, so a field unknown
                    // to this record type is skipped instead of ending the block.
                    fieldidx = compPropEZP[Helper.CTYPE];
                    etValue0 = null;
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.CType = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.CWINDCHOICELTC1];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.C_Wind_Choice_Ltc1 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.CCTRLSIDELTC1];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.C_Ctrl_Side_Ltc1 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.CFROMCONNCODE];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.CPrimaryConnCode = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.RGNDRCONN1];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.RGndRConn1 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.RGNDJXCONN1];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.RGndjxConn1 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.RGNDRCONN2];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.RGndRConn2 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.CTOCONNCODE];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.CSecondaryConnCode = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.RGNDJXCONN2];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.RGndJXConn2 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }
                    // SetPrimGroundingType runs only after the primary connection code and the
                    // ground fields above are filled. It is skipped if any earlier unguarded
                    // lookup threw.
                    ezXForm2w.SetPrimGroundingType();
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.RAMPDISP1];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.RAmpDisp1 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }

                    //PrimarykV
                    fieldidx = 0;
                    // The nominal kV on each side is also copied raw into separate primary and
                    // secondary properties, besides R_From_Nom_Kv and R_To_Nom_Kv set earlier from
                    // the same fields.
                    fieldidx = compPropEZP[Helper.RFROMNOMKV];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.RPrimaryNomKV = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }
                    //SecondarykV
                    fieldidx = compPropEZP[Helper.RTONOMKV];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.RSecondaryNomKV = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }
                    fieldidx = 0;
                    fieldidx = compPropEZP[Helper.RAMPDISP2];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.RAmpDisp2 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }
                    fieldidx = 0;
                    // RAmpDisp1 is read a second time from the same field, so it receives the same
                    // text as before.
                    fieldidx = compPropEZP[Helper.RAMPDISP1];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        ezXForm2w.RAmpDisp1 = etValue0 != null ? etValue0.ToString() : string.Empty;
                    }

                    fieldidx = compPropEZP[Helper.CUNIT];
                    if (fieldidx != null)
                    {
                        etValue0 = hstable[fieldidx];
                        if (etValue0 != null)
                        {
                            ezXForm2w.etXForm2w.XFMRStandard = ConvertHexToFloatStr(etValue0.ToString());
                        }
                    }
                    // The remaining grounding setters run last, after every field in the block has
                    // been filled.
                    ezXForm2w.SetSecGroundingAmp1();
                    ezXForm2w.SetPrimGroundingAmp1();
                    ezXForm2w.SetSecGroundingType();
                    #endregion

                }
                catch
                {

                    // continue processing for the rest of the transformer attribute
                }

                // The transformer is registered in m_ConnectionList in the same form as the
                // reactor, using the resolved name and ID.
                TormeLia.ETConnect conn = new TormeLia.ETConnect();
                conn.MyID = etXForm2w.ID;
                conn.MyExtRef = etXForm2w.IID;
                conn.MyIID = etXForm2w.IID;
                conn.MyTag = m_GU.DevXMLTag(TELTERIX.E_Num.norritixXFORM2W);
                m_ConnectionList.Add(conn);
                conn = null;
                MapSucess = true;
            }
            catch (Exception ex)
            {
                // A failure outside the inner try blocks reports false. Partial values stay on
                // ezXForm2w, and no connection entry is added.
                MapSucess = false;
            }
        }
        #endregion
    }
}
