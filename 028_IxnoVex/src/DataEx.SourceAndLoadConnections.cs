/*
 * Builds CONNECT element strings that join each parsed component to the element it is wired to,
 * choosing a pin number for each end. Two methods read a raw record (a '|'-separated key of type,
 * address and name, plus a property table) and append their elements to the shared
 * m_ConnectionXmlList. The numbered "1" handlers and HandleCapacitor read built component objects
 * and append to that object's own connectionXML list. Every handler finds its target through
 * m_ComponentToClass or m_EZPReader.IsCompHT, and most pick pins with IsConnectionAllowed from
 * both sides. The object handlers also set the source's orientation through GetRotation, so both
 * components' coordinates must already be loaded.
 */
using System;
using System.Collections;
using System.Linq;

using TormeLia;


namespace IxnoVex
{
    public partial class DataEx
    {

        /// <summary>
        /// Emits up to three CXFORM connection elements, one for each of the ACTCONN1..3 properties
        /// whose value names a component that m_EZPReader.IsCompHT can find. The key is read as
        /// "type|address|name": for "12|345|Gen1" the type is 12, MyIID and MyExtRef are "345" and
        /// MyID is "Gen1". All three targets share the conn.To1* fields, so after the call conn
        /// describes the last target found. A Nothing target adds an element only at the third
        /// connection point; any other target adds one only when IsConnectionAllowed accepts it
        /// from this record's side.
        /// </summary>
        private void HandleCXFormConnections(DictionaryEntry entryDict, ETConnect conn)
        {

            // Position 0 holds the numeric record type, position 1 the address used as both IID
            // and ExtRef, and position 2 the name.
            string[] words = entryDict.Key.ToString().Split('|');

            int numWords = words.Count();

            // Split returns at least one element, so the guard below passes and TryParse assigns
            // type, giving 0 when words[0] is not numeric.
            int type = -1;

            if(numWords > 0)
            {

                int.TryParse(words[0], out type);

                // The type is cast to short and then to EZPRecord to look up this record's tag in
                // the hash, so the hash must hold an entry for that type.
                conn.MyTag      = Helper.EZToNorritixDevHash[(EZPRecord)(short)type].ToString();
                conn.MyID       = words[2];
                conn.MyIID      = words[1];
                // The address serves as both instance id and external reference, so FromIID and
                // FromExtRef carry the same text.
                conn.MyExtRef   = words[1];
                conn.MyPin      = 0;

            }

            // The first field is parsed again, this time with short.Parse, which throws instead of
            // returning 0 for non-numeric text. The result selects the property table for this
            // record type.
            Hashtable compHT    = (Hashtable) m_EZPReader.compPropHT[(EZPRecord)short.Parse(words[0])];


            // The property table maps each generic ACTCONN key to the key under which this record
            // type stores that connection in its entry table.
            object prop1        = compHT[Helper.ACTCONN1];
            object prop2        = compHT[Helper.ACTCONN2];
            object prop3        = compHT[Helper.ACTCONN3];


            // The entry table holds this record's values. The three lookups give the addresses of
            // the connected components, and each must be present because ToString is called on it
            // directly below.
            Hashtable entryHT   = (Hashtable) entryDict.Value;

            object object1      = entryHT[prop1];
            object object2      = entryHT[prop2];
            object object3      = entryHT[prop3];

            DictionaryEntry outDict1 = new DictionaryEntry();

            // IsCompHT finds a component by its address text and returns that component's record
            // in outDict1. When nothing matches, this connection point is skipped.
            if (m_EZPReader.IsCompHT(object1.ToString(), out outDict1))
            {

                // To1IID and To1ExtRef are overwritten for each of the three points, so at any
                // moment they describe only the point being handled.
                conn.To1IID     = object1.ToString();
                conn.To1ExtRef  = object1.ToString();
            
              
                // The target's key is split the same way as this record's key, and only its type
                // field is used.
                string[] arr1 = outDict1.Key.ToString().Split('|');
                
                if(arr1.Count() > 0)
                {

                    int type1 = -1;
                    int.TryParse(arr1[0],out type1);

                    // To1Tag becomes the ToElement name, looked up in the same hash as MyTag.
                    conn.To1Tag = Helper.EZToNorritixDevHash[(EZPRecord)(short)type1].ToString();

                    // These defaults stand when no branch below changes them; the CompXfmrTctrl
                    // branch just keeps toPin at 1.
                    int toPin  = 1;
                    int fromPin = 0;


                    // Target-side pin: a CompXfmrTctrl target uses pin 1 and a Nothing target uses
                    // pin 0. Any other target asks IsConnectionAllowed with the target as first
                    // party, and only the pin it returns is kept.
                    if((short)type1 == (short)EZPRecord.CompXfmrTctrl)
                    {
                        toPin = 1;
                    }
                    else if((short)type1 == (short)EZPRecord.Nothing)
                    {
                        toPin  = 0;
                    }
                    else
                    {
                        IsConnectionAllowed(conn.To1ExtRef, (EZPRecord)(short)type1, (EZPRecord)(short)type, conn.MyExtRef, out toPin);
                    }

                    // Source-side pin: a Nothing target sets FromPin 2 and writes no element at
                    // this point. Any other target is checked from this record's side, and the
                    // element is written only when that check returns true.
                    if ((short)type1 == (short)EZPRecord.Nothing)
                    {
                        fromPin = 2;
                    }
                    else
                    {
                        bool ret = IsConnectionAllowed(conn.MyExtRef, (EZPRecord)(short)type, (EZPRecord)(short)type1, conn.To1ExtRef, out fromPin);
                        if (ret == true)
                        {
                            // FromElement is the fixed text CXFORM, not MyTag. The eight
                            // placeholders fill the From and To attributes in order.
                            string connectElement = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ", "CXFORM", conn.MyExtRef, conn.MyIID, fromPin, conn.To1Tag, conn.To1ExtRef, conn.To1IID, toPin);

                            // Elements from both raw-record handlers collect in the shared
                            // m_ConnectionXmlList rather than on a component object.
                            m_ConnectionXmlList.Add(connectElement);
                        }
                    }
                    
                }
           
            }

            DictionaryEntry outDict2 = new DictionaryEntry();

            // The second connection point goes through the same steps as the first, and again
            // writes nothing for a Nothing target.
            if (m_EZPReader.IsCompHT(object2.ToString(), out outDict2))
            {

                // This replaces the To1 values left by the first point.
                conn.To1IID     = object2.ToString();
                conn.To1ExtRef  = object2.ToString();
            
                string[] arr1 = outDict2.Key.ToString().Split('|');
                
                if(arr1.Count() > 0)
                {

                    int type1 = -1;
                    int.TryParse(arr1[0],out type1);

                    conn.To1Tag = Helper.EZToNorritixDevHash[(EZPRecord)(short)type1].ToString();

                    int toPin  = 1;
                    int fromPin = 0;

                    // The same three-way target-pin choice as for the first point.
                    if((short)type1 == (short)EZPRecord.CompXfmrTctrl)
                    {
                        toPin = 1;
                    }
                    else if((short)type1 == (short)EZPRecord.Nothing)
                    {
                        toPin = 0;
                    }
                    else
                    {
                        IsConnectionAllowed(conn.To1ExtRef, (EZPRecord)(short)type1, (EZPRecord)(short)type, conn.MyExtRef, out toPin);
                    }
                    
                    // The same source-side rule as for the first point.
                    if ((short)type1 == (short)EZPRecord.Nothing)
                    {
                        fromPin = 2;
                    }
                    else
                    {
                        bool ret = IsConnectionAllowed(conn.MyExtRef, (EZPRecord)(short)type, (EZPRecord)(short)type1, conn.To1ExtRef, out fromPin);
                        if (ret == true)
                        {

                            string connectElement = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ", "CXFORM", conn.MyExtRef, conn.MyIID, fromPin, conn.To1Tag, conn.To1ExtRef, conn.To1IID, toPin);

                            m_ConnectionXmlList.Add(connectElement);
                        }
                    }
                    
                }           
            }

            DictionaryEntry outDict3 = new DictionaryEntry();

            // The third connection point uses the same steps, except that a Nothing target still
            // produces an element.
            if (m_EZPReader.IsCompHT(object3.ToString(), out outDict3))
            {
                conn.To1IID = object3.ToString();
                conn.To1ExtRef = object3.ToString();
            
                string[] arr1 = outDict3.Key.ToString().Split('|');
                if (arr1.Count() > 0)
                {
                    int type1 = -1;
                    int.TryParse(arr1[0], out type1);

                    conn.To1Tag = Helper.EZToNorritixDevHash[(EZPRecord)(short)type1].ToString();

                    int toPin = 1;

                    int fromPin = 0;


                    // The target-pin choice is unchanged from the first two points.
                    if ((short)type1 == (short)EZPRecord.CompXfmrTctrl)
                    {
                        toPin = 1;
                    }
                    else if ((short)type1 == (short)EZPRecord.Nothing)
                    {
                        toPin = 0;
                    }
                    else
                    {
                        IsConnectionAllowed(conn.To1ExtRef, (EZPRecord)(short)type1, (EZPRecord)(short)type, conn.MyExtRef, out toPin);
                    }

                    if ((short)type1 == (short)EZPRecord.Nothing)
                    {
                        // A Nothing target is written here with FromPin 2 and the ToPin 0 set
                        // above, with no IsConnectionAllowed check.
                        fromPin = 2;
                        string connectElement = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ", "CXFORM", conn.MyExtRef, conn.MyIID, fromPin, conn.To1Tag, conn.To1ExtRef, conn.To1IID, toPin);

                        m_ConnectionXmlList.Add(connectElement);
                    }
                    else
                    {
                        // Other targets need the source-side check to pass before an element is
                        // written, as at the first two points.
                        bool ret = IsConnectionAllowed(conn.MyExtRef, (EZPRecord)(short)type, (EZPRecord)(short)type1, conn.To1ExtRef, out fromPin);
                        if (ret == true)
                        {
                            string connectElement = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ", "CXFORM", conn.MyExtRef, conn.MyIID, fromPin, conn.To1Tag, conn.To1ExtRef, conn.To1IID, toPin);

                            m_ConnectionXmlList.Add(connectElement);
                        }
                    }

                }
            }

 
        }

        /// <summary>
        /// Connects a generator object to the breaker or bus it names and records the element on
        /// the generator's own connectionXML list. The breaker field wins over the bus field: with
        /// AToBrkr "0" and AToBusRec "57" the target key is "57". The element is written only when
        /// both the target-side and source-side checks pass. When GetPinDev returns true, its two
        /// pins replace both pins chosen before it.
        /// </summary>
        private void HandleGeneratorConnection1(EZSyncGen ezSyncGen)
        {

            Hashtable compHT    = (Hashtable) m_EZPReader.compPropHT[ezSyncGen.nTable];

            // toType stays 0 when both fields are "0". Non-numeric or null text also gives 0,
            // because TryParse sets its out value to 0 on failure, and the lookup below then uses
            // the key "0".
            int toType = 0;

            // string.Compare against "0" treats null as different from "0", so a null breaker
            // field is still taken and parsed to 0.
            if (string.Compare("0", ezSyncGen.AToBrkr) != 0)
            {
                int.TryParse(ezSyncGen.AToBrkr, out toType);
            }
            else if (string.Compare("0", ezSyncGen.AToBusRec) != 0)
            {
                int.TryParse(ezSyncGen.AToBusRec, out toType);
            }

            // m_ComponentToClass is keyed by address text. When no component is found, nothing is
            // written and the orientation is left unchanged.
            if(m_ComponentToClass.ContainsKey(toType.ToString()))
            {

                int fromType = 0;

                IDevice dev         = (IDevice)m_ComponentToClass[toType.ToString()];

                EZConnection conn   = new EZConnection();

                // fromType is parsed from the generator's own nAddress, giving 0 for non-numeric
                // text. It is passed to both IsConnectionAllowed calls below.
                int.TryParse(ezSyncGen.nAddress, out fromType);

                // S* fields describe the generator as source and T* fields describe the found
                // device as target. IID and ExtRef both take the address.
                conn.SID        = ezSyncGen.nName;
                conn.SIID       = ezSyncGen.nAddress;
                conn.SExtRef    = ezSyncGen.nAddress;
                conn.STag       = Helper.EZToNorritixDevHash[(EZPRecord)ezSyncGen.nTable].ToString();
                conn.SPin       = 0;
                                    
                conn.TID        = dev.nName;
                conn.TIID       = dev.nAddress;
                conn.TExtRef    = dev.nAddress;
                // The target tag comes from GetXmlTag and the source tag from the hash; the target
                // tag is compared with "BUS" further down.
                conn.TTag       = GetXmlTag((EZPRecord)dev.nTable);
                conn.TPin       = 0;

                int pin         = 0;

                bool ret        = false;

                // A target type accepted by GetComponentWithBus connects on pin 1 without asking
                // IsConnectionAllowed. Otherwise that call supplies both the target pin and the
                // verdict ret.
                if (GetComponentWithBus((EZPRecord)dev.nTable))
                {
                    pin         = 1;
                    ret         = true;
                }
                else
                {
                    ret = IsConnectionAllowed(conn.TExtRef, (EZPRecord)(short)fromType, (EZPRecord)(short)ezSyncGen.nTable, conn.SExtRef, out pin);
                }

                conn.TPin       = pin;
      
                string x = string.Empty;
                string y = string.Empty;

                dev.GetXY(out x, out y);

                Location fromLoc;
                fromLoc.x       = Convert.ToDouble(x);
                fromLoc.y       = Convert.ToDouble(y);

                // The same x and y variables are reused, so the device coordinates must be
                // converted before this call overwrites them.
                ezSyncGen.GetXY(out x, out y);

                Location toLoc;
                toLoc.x         = Convert.ToDouble(x);
                toLoc.y         = Convert.ToDouble(y);

                // The device position goes first and the generator position second. The flag is
                // true here and in HandleUtilityConnection1 and false in the other object
                // handlers.
                int rot         = GetRotation(fromLoc.x, fromLoc.y, toLoc.x, toLoc.y, true);

                // The orientation is stored as text on the generator before the checks below, so
                // it stays set even when no element is written.
                ezSyncGen.SetOrientation(rot.ToString());

                int frPin= 0;

                // The source-side check uses the generator as first party; its pin becomes SPin
                // and its verdict becomes res.
                bool res = IsConnectionAllowed(conn.SExtRef, (EZPRecord)(short)ezSyncGen.nTable, (EZPRecord)(short)fromType, conn.TExtRef, out frPin);
                conn.SPin           = frPin;

                // Because GetPinDev runs last, its pins take precedence over both
                // IsConnectionAllowed and the pin-1 shortcut whenever it returns true.
                if(GetPinDev(ezSyncGen,dev,out frPin, out pin))
                {
                    conn.SPin       = frPin;
                    conn.TPin       = pin;
                }

                if(ret == true)
                {
                    if(res == true)
                    {
                        // For a BUS target, VerifyToPinBusConnection derives the target pin from
                        // the bus IID and replaces whatever pin was chosen before.
                        if(conn.TTag == "BUS")
                        {
                            int outval2;  

                            VerifyToPinBusConnection(conn.TIID, out outval2);
                            conn.TPin =  outval2;                        
                        }
                        

                        string currentString = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ", conn.STag, conn.SExtRef, conn.SIID, conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);

                        // The element goes on the generator's own list, not into
                        // m_ConnectionXmlList.
                        ezSyncGen.connectionXML.Add(currentString);
                    }

                }
                
            }
 
        }

        /// <summary>
        /// Connects a capacitor object to its breaker or bus using the same steps and pin order as
        /// HandleGeneratorConnection1. The bus field is read when the breaker field is "0" and the
        /// bus field is non-empty, and GetRotation gets false. After writing the element, the
        /// capacitor also keeps conn in etConnect; when no element is written, etConnect is left as
        /// it was.
        /// </summary>
        private void HandleCapacitor(EZCapacitor ezCapacitor)
        {
            Hashtable compHT    = (Hashtable) m_EZPReader.compPropHT[ezCapacitor.nTable];

            int toType = 0;

            // A breaker field of "0" falls through to the bus field.
            if (string.Compare("0", ezCapacitor.AToBrkr) != 0)
            {
                int.TryParse(ezCapacitor.AToBrkr, out toType);
            }
            else if (!string.IsNullOrEmpty(ezCapacitor.AToBusRec))
            {
                // A bus field of "0" is parsed to 0 here, which leads to the same key "0" as
                // skipping it.
                int.TryParse(ezCapacitor.AToBusRec, out toType);
            }

            // Only a target found under the parsed address produces a connection.
            if(m_ComponentToClass.ContainsKey(toType.ToString()))
            {

                int fromType = 0;

                IDevice dev         = (IDevice)m_ComponentToClass[toType.ToString()];

                EZConnection conn   = new EZConnection();

                // fromType comes from the capacitor's own address, as in the generator handler.
                int.TryParse(ezCapacitor.nAddress, out fromType);

                conn.SID        = ezCapacitor.nName;
                conn.SIID       = ezCapacitor.nAddress;
                conn.SExtRef    = ezCapacitor.nAddress;
                // The source tag is looked up by the capacitor's record type, so that type must be
                // in the hash.
                conn.STag       = Helper.EZToNorritixDevHash[(EZPRecord)ezCapacitor.nTable].ToString();
                conn.SPin       = 0;
                                    
                conn.TID        = dev.nName;
                conn.TIID       = dev.nAddress;
                conn.TExtRef    = dev.nAddress;
                conn.TTag       = GetXmlTag((EZPRecord)dev.nTable);
                conn.TPin       = 0;

                int pin         = 0;
                
                bool ret        = false;

                // A target type accepted by GetComponentWithBus is connected on pin 1 and counted
                // as allowed.
                if (GetComponentWithBus((EZPRecord)dev.nTable))
                {
                    pin         = 1;
                    ret         = true;
                }
                else
                {
                    // The target is the first party here, and the returned pin is the target pin.
                    ret = IsConnectionAllowed(conn.TExtRef, (EZPRecord)(short)fromType, (EZPRecord)(short)ezCapacitor.nTable, conn.SExtRef, out pin);
                }

                conn.TPin       = pin;
      
                string x = string.Empty;
                string y = string.Empty;

                // The device coordinates are read first and the capacitor's second, in the same
                // argument order as in the generator handler.
                dev.GetXY(out x, out y);

                Location fromLoc;
                fromLoc.x       = Convert.ToDouble(x);
                fromLoc.y       = Convert.ToDouble(y);

                ezCapacitor.GetXY(out x, out y);

                Location toLoc;
                toLoc.x         = Convert.ToDouble(x);
                toLoc.y         = Convert.ToDouble(y);

                // The false flag is shared with the lumped-load, induction-motor, shunt and filter
                // handlers.
                int rot         = GetRotation(fromLoc.x, fromLoc.y, toLoc.x, toLoc.y, false);

                ezCapacitor.SetOrientation(rot.ToString());

                int frPin = 0;

                // The source-side pin and verdict come from the check with the capacitor as first
                // party.
                bool res = IsConnectionAllowed(conn.SExtRef, (EZPRecord)(short)ezCapacitor.nTable, (EZPRecord)(short)fromType, conn.TExtRef, out frPin);
                conn.SPin           = frPin;

                // When GetPinDev returns true, its pins override both earlier choices.
                if(GetPinDev(ezCapacitor,dev,out frPin, out pin))
                {
                    conn.SPin       = frPin;
                    conn.TPin       = pin;
                }
 
                // Both verdicts must be true; a failed check drops the element but keeps the
                // orientation.
                if(ret == true)
                {
                    if(res == true)
                    {

                        // The BUS replacement happens before conn is stored, so etConnect holds
                        // the final target pin.
                        if(conn.TTag == "BUS")
                        {
                            int outval2;  

                            VerifyToPinBusConnection(conn.TIID, out outval2);
                            conn.TPin =  outval2;                        
                        }
                        

                        string currentString = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ", conn.STag, conn.SExtRef, conn.SIID, conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                        ezCapacitor.connectionXML.Add(currentString);
                        // etConnect is set only together with a written element, so it is left
                        // unchanged when the connection is dropped.
                        ezCapacitor.etConnect = conn;
                    }

                }
  
            }

        }

        /// <summary>
        /// Connects a lumped load object to its breaker or bus with the same steps and pin rules as
        /// HandleCapacitor. This includes the rotation flag false and keeping conn in etConnect
        /// once the element is written.
        /// </summary>
        private void HandleLumpedLoadConnection1(EZLumpedLoad ezLumpedLoad)
        {

             Hashtable compHT    = (Hashtable) m_EZPReader.compPropHT[ezLumpedLoad.nTable];

            int toType = 0;

            // The breaker field comes first. With AToBrkr "0" and AToBusRec "" nothing is parsed
            // and toType stays 0.
            if (string.Compare("0", ezLumpedLoad.AToBrkr) != 0)
            {
                int.TryParse(ezLumpedLoad.AToBrkr, out toType);
            }
            else if (!string.IsNullOrEmpty(ezLumpedLoad.AToBusRec))
            {
                int.TryParse(ezLumpedLoad.AToBusRec, out toType);
            }

            // The target lookup uses the decimal text of toType, for example "57".
            if(m_ComponentToClass.ContainsKey(toType.ToString()))
            {

                int fromType = 0;

                IDevice dev         = (IDevice)m_ComponentToClass[toType.ToString()];

                EZConnection conn   = new EZConnection();

                // fromType is parsed from the load's own address, giving 0 for text that is not a
                // number.
                int.TryParse(ezLumpedLoad.nAddress, out fromType);

                conn.SID        = ezLumpedLoad.nName;
                conn.SIID       = ezLumpedLoad.nAddress;
                conn.SExtRef    = ezLumpedLoad.nAddress;
                conn.STag       = Helper.EZToNorritixDevHash[(EZPRecord)ezLumpedLoad.nTable].ToString();
                conn.SPin       = 0;
                                    
                conn.TID        = dev.nName;
                conn.TIID       = dev.nAddress;
                conn.TExtRef    = dev.nAddress;
                conn.TTag       = GetXmlTag((EZPRecord)dev.nTable);
                conn.TPin       = 0;
                int pin         = 0;
                bool ret        = false;

                // A bus-bearing target type takes pin 1 without a target-side check.
                if (GetComponentWithBus((EZPRecord)dev.nTable))
                {
                    pin         = 1;
                    ret         = true;
                }
                else
                {
                    ret = IsConnectionAllowed(conn.TExtRef, (EZPRecord)(short)fromType, (EZPRecord)(short)ezLumpedLoad.nTable, conn.SExtRef, out pin);
                }

                conn.TPin       = pin;
      
                string x = string.Empty;
                string y = string.Empty;

                // Coordinates must be numeric text, or null, which converts to 0.
                dev.GetXY(out x, out y);

                Location fromLoc;
                fromLoc.x       = Convert.ToDouble(x);
                fromLoc.y       = Convert.ToDouble(y);

                ezLumpedLoad.GetXY(out x, out y);

                Location toLoc;
                toLoc.x         = Convert.ToDouble(x);
                toLoc.y         = Convert.ToDouble(y);

                // The device position comes first and the load position second, with the flag
                // false.
                int rot         = GetRotation(fromLoc.x, fromLoc.y, toLoc.x, toLoc.y, false);

                ezLumpedLoad.SetOrientation(rot.ToString());
                

                int frPin = 0;

                // The source-side check gives SPin and res.
                bool res = IsConnectionAllowed(conn.SExtRef, (EZPRecord)(short)ezLumpedLoad.nTable, (EZPRecord)(short)fromType, conn.TExtRef, out frPin);
                conn.SPin           = frPin;

                // A true result from GetPinDev replaces both pins.
                if(GetPinDev(ezLumpedLoad,dev,out frPin, out pin))
                {
                    conn.SPin       = frPin;
                    conn.TPin       = pin;
                }

                // Both verdicts gate the write, as in the capacitor handler.
                if(ret == true)
                {
                    if(res == true)
                    {

                        if(conn.TTag == "BUS")
                        {
                            int outval2;  

                            VerifyToPinBusConnection(conn.TIID, out outval2);
                            conn.TPin =  outval2;                        
                        }
                        

                        string currentString = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ", conn.STag, conn.SExtRef, conn.SIID, conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                        ezLumpedLoad.connectionXML.Add(currentString);
                        // The load keeps conn, including any BUS pin replacement, only when its
                        // element is written.
                        ezLumpedLoad.etConnect  = conn;
                    }

                }
  
            }

        }

        /// <summary>
        /// Connects a utility object to its breaker or bus and records the element on its own
        /// connectionXML list. It differs from HandleCapacitor in two places. The pin-1 shortcut
        /// applies only when the target type is exactly CompXfmrTctrl, rather than any type
        /// GetComponentWithBus accepts. GetRotation gets true, as in HandleGeneratorConnection1.
        /// </summary>
        private void HandleUtilityConnection1(EZUtil ezUtil)
        {

            Hashtable compHT    = (Hashtable) m_EZPReader.compPropHT[ezUtil.nTable];

            int toType = 0;

            // The breaker field wins unless it is "0"; the bus field is read only when it is
            // non-empty.
            if (string.Compare("0", ezUtil.AToBrkr) != 0)
            {
                int.TryParse(ezUtil.AToBrkr, out toType);
            }
            else if (!string.IsNullOrEmpty(ezUtil.AToBusRec))
            {
                int.TryParse(ezUtil.AToBusRec, out toType);
            }

            // No matching address means no element and no orientation change.
            if(m_ComponentToClass.ContainsKey(toType.ToString()))
            {

                int fromType = 0;

                IDevice dev         = (IDevice)m_ComponentToClass[toType.ToString()];

                EZConnection conn   = new EZConnection();

                // fromType comes from the utility's own address.
                int.TryParse(ezUtil.nAddress, out fromType);

                conn.SID        = ezUtil.nName;
                conn.SIID       = ezUtil.nAddress;
                conn.SExtRef    = ezUtil.nAddress;
                // The source tag is looked up by the utility's record type.
                conn.STag       = Helper.EZToNorritixDevHash[(EZPRecord)ezUtil.nTable].ToString();
                conn.SPin       = 0;
                                    
                conn.TID        = dev.nName;
                conn.TIID       = dev.nAddress;
                conn.TExtRef    = dev.nAddress;
                conn.TTag       = GetXmlTag((EZPRecord)dev.nTable);
                conn.TPin       = 0;
                int pin         = 0;
                bool ret        = false;

                // Only a CompXfmrTctrl target skips IsConnectionAllowed and takes pin 1. Every
                // other target type goes through the check below.
                if (dev.nTable == (short)EZPRecord.CompXfmrTctrl)
                {
                    pin         = 1;
                    ret         = true;
                }
                else
                {
                    ret = IsConnectionAllowed(conn.TExtRef, (EZPRecord)(short)fromType, (EZPRecord)(short)ezUtil.nTable, conn.SExtRef, out pin);
                }
                // This target pin may still be replaced by GetPinDev or by the BUS check.
                conn.TPin       = pin;
      
                string x = string.Empty;
                string y = string.Empty;

                // The device coordinates are read before the utility's, so they become the first
                // pair.
                dev.GetXY(out x, out y);

                Location fromLoc;
                fromLoc.x       = Convert.ToDouble(x);
                fromLoc.y       = Convert.ToDouble(y);

                ezUtil.GetXY(out x, out y);

                Location toLoc;
                toLoc.x         = Convert.ToDouble(x);
                toLoc.y         = Convert.ToDouble(y);

                // The flag true matches the generator handler, not the load-side handlers.
                int rot         = GetRotation(fromLoc.x, fromLoc.y, toLoc.x, toLoc.y, true);

                   ezUtil.SetOrientation(rot.ToString());

                int frPin = 0;

                // The source-side check with the utility as first party gives SPin and res.
                bool res = IsConnectionAllowed(conn.SExtRef, (EZPRecord)(short)ezUtil.nTable, (EZPRecord)(short)fromType, conn.TExtRef, out frPin);
                conn.SPin           = frPin;

                // When GetPinDev returns true, both pins are overridden.
                if(GetPinDev(ezUtil,dev,out frPin, out pin))
                {
                    conn.SPin       = frPin;
                    conn.TPin       = pin;
                }
 
                // The element is written only if both checks passed. Unlike the capacitor and load
                // handlers, conn is not stored on the utility.
                if(ret == true)
                {
                    if(res == true)
                    {
                        // For a BUS target, the bus pin chosen from the IID replaces the earlier
                        // target pin.
                        if(conn.TTag == "BUS")
                        {
                            int outval2;  

                            VerifyToPinBusConnection(conn.TIID, out outval2);
                            conn.TPin =  outval2;                        
                        }
                        

                        string currentString = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ", conn.STag, conn.SExtRef, conn.SIID, conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                        ezUtil.connectionXML.Add(currentString);
                    }

                }
                
            }
        }

        /// <summary>
        /// Connects an induction motor object to its breaker or bus with fewer checks than the
        /// other object handlers. IsConnectionAllowed is never called, and an element is written
        /// whenever the target is found. For targets that GetComponentWithBus does not accept,
        /// GetPinDev supplies both pins; for targets it accepts, both pins stay 0. A BUS tag still
        /// lets VerifyToPinBusConnection set the target pin.
        /// </summary>
        private void HandleInductMotorConnection1(EZInductMotor ezIndMotor)
        {

            Hashtable compHT    =  (Hashtable) m_EZPReader.compPropHT[ezIndMotor.nTable];

            int toType          = 0;


            // The breaker field is used unless it is "0"; then a non-empty bus field is parsed.
            if (string.Compare("0", ezIndMotor.AToBrkr) != 0)
            {
                int.TryParse(ezIndMotor.AToBrkr, out toType);
            }
            else if (!string.IsNullOrEmpty(ezIndMotor.AToBusRec))
            {
                int.TryParse(ezIndMotor.AToBusRec, out toType);
            }

            // A missing target leaves the motor without an element and without an orientation
            // change.
            if(m_ComponentToClass.ContainsKey(toType.ToString()))
            {

                int fromType = 0;

                IDevice dev         =  (IDevice) m_ComponentToClass[toType.ToString()];

                EZConnection conn   = new EZConnection();

                // fromType is parsed here but is not passed to any pin check in this method.
                int.TryParse(ezIndMotor.nAddress, out fromType);

                conn.SID        = ezIndMotor.nName;
                conn.SIID       = ezIndMotor.nAddress;
                conn.SExtRef    = ezIndMotor.nAddress;
                conn.STag       = Helper.EZToNorritixDevHash[(EZPRecord)ezIndMotor.nTable].ToString();
                conn.SPin       = 0;
                                    
                conn.TID        = dev.nName;
                conn.TIID       = dev.nAddress;
                conn.TExtRef    = dev.nAddress;
                conn.TTag       = GetXmlTag((EZPRecord)dev.nTable);
                conn.TPin       = 0;
  
                // Orientation is set before pins are chosen. Because no check can drop this
                // connection, it always matches a written element.
                string x        = string.Empty;
                string y        = string.Empty;

                dev.GetXY(out x, out y);

                Location fromLoc;
                fromLoc.x       = Convert.ToDouble(x);
                fromLoc.y       = Convert.ToDouble(y);

                ezIndMotor.GetXY(out x, out y);

                Location toLoc;
                toLoc.x         = Convert.ToDouble(x);
                toLoc.y         = Convert.ToDouble(y);

                // The device position comes first and the motor position second, with the flag
                // false.
                int rot         = GetRotation(fromLoc.x, fromLoc.y, toLoc.x, toLoc.y, false);

                ezIndMotor.SetOrientation(rot.ToString());

                // Both pins start at 0 and keep that value for targets accepted by
                // GetComponentWithBus.
                int pin         = 0;

                int frPin       = 0;

                // The return value of GetPinDev is not tested; its out values are taken as they
                // are.
                if (!GetComponentWithBus((EZPRecord)dev.nTable))
                {
                    // The out arguments are given here in the order (frPin, pin), as in the other
                    // handlers, so the first pin from GetPinDev becomes the source pin.
                    GetPinDev(ezIndMotor, dev, out frPin, out pin);

                }

                // Both pins come straight from GetPinDev or from the zero defaults.
                conn.TPin       = pin;
                conn.SPin       = frPin;

                // For a BUS target, the pin chosen from the bus IID replaces the zero or GetPinDev
                // pin.
                if(conn.TTag == "BUS")
                {
                    int outval2;  

                    VerifyToPinBusConnection(conn.TIID, out outval2);
                    conn.TPin =  outval2;
                }
                
                string currentString = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ", conn.STag, conn.SExtRef, conn.SIID, conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
               
                // The element goes on the motor's own list.
                ezIndMotor.connectionXML.Add(currentString);
            }

        }

        /// <summary>
        /// Connects a shunt object to its breaker or bus. The source tag comes from whichever child
        /// is set: STLOAD when etSTLoad is non-null, otherwise CAPACITOR when etCapacitor is
        /// non-null, and an empty string when neither is. The pin steps follow HandleCapacitor,
        /// except that the source-side check passes the target's own record type, dev.nTable, in
        /// place of fromType.
        /// </summary>
        private void HandleShuntConnection1(EZShunt ezShunt)
        {

            Hashtable compHT    =  (Hashtable) m_EZPReader.compPropHT[(EZPRecord)ezShunt.nTable];

            int toType          = 0;


            // Both fields are compared with "0"; a null field is still parsed and gives 0.
            if (string.Compare("0", ezShunt.AToBrkr) != 0)
            {
                int.TryParse(ezShunt.AToBrkr, out toType);
            }
            else if (string.Compare("0", ezShunt.AToBusRec) != 0)
            {
                int.TryParse(ezShunt.AToBusRec, out toType);
            }

            string tag = string.Empty;

            // etSTLoad is tested first, so a shunt holding both children is tagged STLOAD.
            if(ezShunt.etSTLoad != null)
            {
                tag = "STLOAD";
            }
            else if(ezShunt.etCapacitor != null)
            {
                tag = "CAPACITOR";
            }


            // The lookup key is the decimal text of toType.
            if(m_ComponentToClass.ContainsKey(toType.ToString()))
            {

                int fromType = 0;

                IDevice dev         =  (IDevice) m_ComponentToClass[toType.ToString()];

                EZConnection conn   = new EZConnection();

                // fromType is taken from the shunt's own address and is used only in the
                // target-side check.
                int.TryParse(ezShunt.nAddress, out fromType);

                conn.SID        = ezShunt.nName;
                conn.SIID       = ezShunt.nAddress;
                conn.SExtRef    = ezShunt.nAddress;
                // The tag chosen above is used instead of the hash lookup that the other handlers
                // use.
                conn.STag       = tag;
                conn.SPin       = 0;
                                    
                conn.TID        = dev.nName;
                conn.TIID       = dev.nAddress;
                conn.TExtRef    = dev.nAddress;
                conn.TTag       = GetXmlTag((EZPRecord)dev.nTable);
                conn.TPin       = 0;
  
                int pin         = 0;

                bool ret        = false;

                // A bus-bearing target type takes pin 1 and counts as allowed.
                if (GetComponentWithBus((EZPRecord)dev.nTable))
                {
                    pin         = 1;
                    ret         = true;
                }
                else
                {
                    // The target-side check passes fromType as the target's type, as in the other
                    // object handlers.
                    ret         = IsConnectionAllowed(conn.TExtRef, (EZPRecord)(short)fromType, (EZPRecord)(short)ezShunt.nTable, conn.SExtRef, out pin);
     
                }

                conn.TPin       = pin;
      
                string x        = string.Empty;
                string y        = string.Empty;
            
                dev.GetXY(out x, out y);

                Location fromLoc;
                fromLoc.x       = Convert.ToDouble(x);
                fromLoc.y       = Convert.ToDouble(y);

                ezShunt.GetXY(out x, out y);

                Location toLoc;
                toLoc.x         = Convert.ToDouble(x);
                toLoc.y         = Convert.ToDouble(y);

                // The device position comes first and the shunt position second, with the flag
                // false.
                int rot         = GetRotation(fromLoc.x, fromLoc.y, toLoc.x, toLoc.y, false);

                ezShunt.SetOrientation(rot.ToString());

                int frPin = 0;

                // The third argument is dev.nTable, the target's record type, not the number
                // parsed from the shunt's address.
                bool res = IsConnectionAllowed(conn.SExtRef, (EZPRecord)(short)ezShunt.nTable, (EZPRecord)(short)dev.nTable, conn.TExtRef, out frPin);
                conn.SPin           = frPin;

                // When GetPinDev returns true, both pins are overridden.
                if(GetPinDev(ezShunt,dev,out frPin, out pin))
                {
                    conn.SPin       = frPin;
                    conn.TPin       = pin;
                }
 
                // Both verdicts must be true for the element to be written.
                if(ret == true)
                {
                    if(res == true)
                    {
                        // The bus pin replaces the target pin only for a BUS target.
                        if(conn.TTag == "BUS")
                        {
                            int outval2;  

                            VerifyToPinBusConnection(conn.TIID, out outval2);
                            conn.TPin =  outval2;                        
                        }
                        

                        string currentString = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ", conn.STag, conn.SExtRef, conn.SIID, conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                        // The element goes on the shunt's own list.
                        ezShunt.connectionXML.Add(currentString);
                    }

                }
                
            }
        }

        /// <summary>
        /// Connects the filter object to its breaker or bus, following HandleShuntConnection1 step
        /// for step. The source tag comes from the hash by the filter's record type instead of from
        /// a child object. Its source-side check also passes dev.nTable as the target type.
        /// </summary>
        private void HandleFilterConnection1(EZHarmFilter ezFilter)
        {
        
             Hashtable compHT   =  (Hashtable) m_EZPReader.compPropHT[(EZPRecord)ezFilter.nTable];

            int toType          = 0;


            // A breaker field other than "0" is taken; otherwise the bus field is used unless it
            // is "0".
            if (string.Compare("0", ezFilter.AToBrkr) != 0)
            {
                int.TryParse(ezFilter.AToBrkr, out toType);
            }
            else if (string.Compare("0", ezFilter.AToBusRec) != 0)
            {
                int.TryParse(ezFilter.AToBusRec, out toType);
            }

            // No target found means no element and no orientation change.
            if(m_ComponentToClass.ContainsKey(toType.ToString()))
            {

                int fromType = 0;

                IDevice dev         =  (IDevice) m_ComponentToClass[toType.ToString()];

                EZConnection conn   = new EZConnection();

                int.TryParse(ezFilter.nAddress, out fromType);

                conn.SID        = ezFilter.nName;
                conn.SIID       = ezFilter.nAddress;
                conn.SExtRef    = ezFilter.nAddress;
                // The source tag needs the filter's record type to be present in the hash.
                conn.STag       = Helper.EZToNorritixDevHash[(EZPRecord)ezFilter.nTable].ToString();
                conn.SPin       = 0;
                                    
                conn.TID        = dev.nName;
                conn.TIID       = dev.nAddress;
                conn.TExtRef    = dev.nAddress;
                conn.TTag       = GetXmlTag((EZPRecord)dev.nTable);
                conn.TPin       = 0;
  
                int pin         = 0;

                bool ret        = false;

                // Targets accepted by GetComponentWithBus take pin 1 without a target-side check.
                if(GetComponentWithBus((EZPRecord)dev.nTable))
                {
                    pin         = 1;
                    ret         = true;
                }
                else
                {
                    // Otherwise the target-side verdict and pin both come from
                    // IsConnectionAllowed.
                    ret = IsConnectionAllowed(conn.TExtRef, (EZPRecord)(short)fromType, (EZPRecord)(short)ezFilter.nTable, conn.SExtRef, out pin);
           
                }
                conn.TPin       = pin;
      
                string x = string.Empty;
                string y = string.Empty;

                dev.GetXY(out x, out y);

                Location fromLoc;
                fromLoc.x       = Convert.ToDouble(x);
                fromLoc.y       = Convert.ToDouble(y);

                ezFilter.GetXY(out x, out y);

                Location toLoc;
                toLoc.x         = Convert.ToDouble(x);
                toLoc.y         = Convert.ToDouble(y);

                // The device position comes first and the filter position second, with the flag
                // false.
                int rot         = GetRotation(fromLoc.x, fromLoc.y, toLoc.x, toLoc.y, false);

                ezFilter.SetOrientation(rot.ToString());
        
                int frPin = 0;

                // dev.nTable is passed as the target type, as in the shunt handler.
                bool res = IsConnectionAllowed(conn.SExtRef, (EZPRecord)(short)ezFilter.nTable, (EZPRecord)(short)dev.nTable, conn.TExtRef, out frPin);
                conn.SPin           = frPin;

                // A true result from GetPinDev overrides both pins.
                if(GetPinDev(ezFilter,dev,out frPin, out pin))
                {
                    conn.SPin       = frPin;
                    conn.TPin       = pin;
                }
 
                // Both checks must pass before the element is written.
                if(ret == true)
                {
                    if(res == true)
                    {
                        if(conn.TTag == "BUS")
                        {
                            int outval2;  

                            VerifyToPinBusConnection(conn.TIID, out outval2);
                            conn.TPin =  outval2;                        
                        }
                        

                        string currentString = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ", conn.STag, conn.SExtRef, conn.SIID, conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                        // The element goes on the filter's own list.
                        ezFilter.connectionXML.Add(currentString);
                    }

                }
                
            }
 
        }

        /// <summary>
        /// Emits one INDMOTOR element for a raw motor record, joining it to the component named by
        /// its breaker field or, failing that, its bus field. The key is read as in
        /// HandleCXFormConnections. A CompXfmrTctrl target gets pin 1 on both ends. Other targets
        /// get their pins from IsConnectionAllowed called from each side, and the element is
        /// written whatever those calls return. A BUS target has its pin replaced by
        /// VerifyToPinBusConnection.
        /// </summary>
        private void HandleInductMotorConnection(DictionaryEntry entryDict, ETConnect conn)
        {
            // The key is read as "type|address|name", so it must have at least three fields.
            string[] words      = entryDict.Key.ToString().Split('|');

            int numWords        = words.Count();

            int type            = -1;

            if(numWords > 0)
            {

                // TryParse gives 0 for a non-numeric type; short.Parse below throws in that case.
                int.TryParse(words[0], out type);

                conn.MyTag      = Helper.EZToNorritixDevHash[(EZPRecord)(short)type].ToString();
                conn.MyID       = words[2];
                conn.MyIID      = words[1];
                conn.MyExtRef   = words[1];
                conn.MyPin      = 0;
            }

            // This fetches the property table that maps generic field keys to this record type's
            // entry keys.
            Hashtable compHT    = (Hashtable) m_EZPReader.compPropHT[(EZPRecord)short.Parse(words[0])];

           // prop1 is the entry key of the bus field and prop2 the entry key of the breaker field.
           object prop1         = compHT[Helper.ATOBUSREC];
           object prop2         = compHT[Helper.ATOBRKR];
        
           Hashtable entryHT    = (Hashtable) entryDict.Value;

           // The breaker value is taken first. It is replaced by the bus value when it is missing,
           // equals "0" (compared ignoring case) or is empty. For breaker "0" and bus "57",
           // object1 ends as "57".
           object object1       = entryHT[prop2];

           if(object1 != null)
           {

                if(string.Compare(object1.ToString(),"0",true) == 0)
                {
                    object1 = entryHT[prop1];
                }

                // This test runs on whichever value is now held, so an empty breaker value also
                // falls back. Reading an empty bus value again leaves it as it is.
                if(object1 != null && string.IsNullOrEmpty(object1.ToString()))
                {
                    object1 = entryHT[prop1];
                }
           }
           else
           {
                object1 = entryHT[prop1];
           }


            // With neither field present there is no target. conn keeps only its My* fields and
            // nothing is written.
            if(object1 == null)
            {
                return;
            }            

            DictionaryEntry outDict = new DictionaryEntry();

            // IsCompHT resolves the address to the target's record; an unknown address also writes
            // nothing.
            if(m_EZPReader.IsCompHT(object1.ToString(), out outDict))
            {

                // The address text serves as both ToIID and ToExtRef.
                conn.To1IID     = object1.ToString();
                conn.To1ExtRef  = object1.ToString();
            
                string[] arr1 = outDict.Key.ToString().Split('|');

                if(arr1.Count() > 0)
                {

                    int type1 = -1;
                    int.TryParse(arr1[0],out type1);

                    // The target's type field selects the ToElement name from the hash.
                    conn.To1Tag = Helper.EZToNorritixDevHash[(EZPRecord)(short)type1].ToString();

                    // Target-side pin: 1 for CompXfmrTctrl, otherwise the pin from
                    // IsConnectionAllowed with the target as first party.
                    int toPin = 1;

                    if((short)type1 == (short)EZPRecord.CompXfmrTctrl)
                    {
                        toPin  = 1;
                    }
                    else
                    {
                         IsConnectionAllowed(conn.To1ExtRef, (EZPRecord)(short)type1, (EZPRecord)(short)type, conn.MyExtRef, out toPin);
                    }

                    // Source-side pin: 1 for CompXfmrTctrl, otherwise the pin from
                    // IsConnectionAllowed with this motor as first party.
                    int fromPin = 0;

                    if((short)type1 == (short)EZPRecord.CompXfmrTctrl)
                    {
                        fromPin  = 1;
                    }
                    else
                    {
                        IsConnectionAllowed(conn.MyExtRef, (EZPRecord)(short)type, (EZPRecord)(short)type1, conn.To1ExtRef, out fromPin);
                    }                  

                    // The bus replacement is the only change to toPin after this point; fromPin
                    // keeps its earlier value.
                    if(conn.To1Tag == "BUS")
                    {
                        int outval2;  

                        VerifyToPinBusConnection(conn.To1IID, out outval2);
                        toPin =  outval2;
                    }
                  
                    // FromElement is the fixed text INDMOTOR, and the address fills both
                    // FromExtRef and FromIID.
                    string connectElement = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ", "INDMOTOR", conn.MyExtRef, conn.MyIID, fromPin, conn.To1Tag, conn.To1ExtRef, conn.To1IID, toPin);

                    // The element joins the CXFORM elements in the shared m_ConnectionXmlList.
                    m_ConnectionXmlList.Add(connectElement);
                    
                }
                
                

            }
        }


    }


}
