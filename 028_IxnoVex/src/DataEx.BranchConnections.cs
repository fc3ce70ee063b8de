/*
 * Builds CONNECT XML strings for EZPower branch devices: two-winding and zigzag transformers,
 * current limiting reactors, cables and bus ways. Each handler resolves the device's From and To
 * sides to a component by record number through m_ComponentToClass. It fills an EZConnection with
 * the device as source and that component as target, settles pins through IsConnectionAllowed,
 * GetPinDev and VerifyToPinBusConnection, and appends the string to the device's connectionXML.
 * Cables and bus ways also set a rotation from the two locations. Bus ways consult VerifyCanAdd,
 * whose static rotatedElementPinUsed map keeps pin choices between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms; //common dialogs
using TalviRix;
using Syncfusion.XlsIO;
using Excel = Microsoft.Office.Interop.Excel;

namespace IxnoVex
{
    /// <summary>
    /// this is a class corresponding to the ETAP DataEx class (the ETAP GUI calls an instance of the DataEx class)
    /// </summary>
    public partial class DataEx
    {
        /// <summary>
        /// gets the regulated bus connection for a particular EZPower winding while reading EZPower
        /// </summary>
        /// <param name="ezXForm2w">the ezpower winding</param>
        /// <returns>the regulated bus XML string to be added to the <PROPERTIES> tag of the device</returns>
        private string GetRegBusForTransformer2W(EZXFORM2W ezXForm2w)
        {
            // get the setting for which winding is controlling: 1 - ."From"(we will call it primary i.e. Bus1), 2 - "To"(we will call it secondary i.e. bus2)  
            // get the bus ID for the controlling winding
            string busConnID = string.Empty;

            // C_Ctrl_Side_Ltc1 chooses the bus: "1" reads the From bus record and "2" reads the To
            // bus record. Any other value, null included, matches neither branch, because
            // string.Compare ranks null below any string instead of throwing. In that case the
            // method returns the empty string.
            if (string.Compare(ezXForm2w.C_Ctrl_Side_Ltc1, "1") == 0)
            {
                uint busrecno = 0;

                // A record of "0" is not parsed and busrecno stays 0. A value that fails to parse
                // also leaves 0, because uint.TryParse sets its out value to 0 on failure. Either
                // way the lookup below uses the key "0".
                if (string.Compare("0", ezXForm2w.AFromBusRec) != 0)
                {
                    uint.TryParse(ezXForm2w.AFromBusRec, out busrecno);
                }

                // Parsing and then calling ToString normalises the key, so "0012" becomes 12 and
                // is looked up as "12". The text is not used as it was written.
                if (m_ComponentToClass.ContainsKey(busrecno.ToString()))
                {
                    IDevice conn = (IDevice)m_ComponentToClass[busrecno.ToString()];
                    // The bus name (nName) is returned, not its address. The caller stores this
                    // text directly as a regulated bus ID.
                    busConnID = conn.nName;
                }
            }
            else if (string.Compare(ezXForm2w.C_Ctrl_Side_Ltc1, "2") == 0)
            {
                // This is the same lookup as the From branch, but it starts from the To bus
                // record.
                uint busrecno = 0;

                if (string.Compare("0", ezXForm2w.AToBusRec) != 0)
                {
                    uint.TryParse(ezXForm2w.AToBusRec, out busrecno);
                }

                if (m_ComponentToClass.ContainsKey(busrecno.ToString()))
                {
                    IDevice conn = (IDevice)m_ComponentToClass[busrecno.ToString()];
                    busConnID = conn.nName;
                }
            }

            // Stays empty when the control side is not "1" or "2", or when the parsed record
            // number has no entry in m_ComponentToClass.
            return busConnID;
        }



        /// <summary>
        /// handles the 2 winding transformer connections, generates the XML string for connections to be added to the
        /// <ElementConnections> tag while saving the file
        /// </summary>
        /// <param name="ezXForm2w">ezpower transformer 2w</param>
        private void Handle2WindingTrans1(EZXFORM2W ezXForm2w)
        {
            Hashtable hTable = (Hashtable)m_EZPReader.compPropHT[ezXForm2w.nTable];

            // The To side is handled first and the From side second. Each side runs as its own
            // block with a fresh EZConnection, and busrecno is reset between them. A side whose
            // record does not resolve adds nothing, so a transformer can end up with zero, one or
            // two CONNECT strings.
            uint busrecno = 0;
            int pinNum = 0;

            //three cases :  1. component has a breaker connected
            //               2. component has a fuse connected
            //               3. no breakers and fuses - component connected to bus

            // ToBrkr consideration 

            if (string.Compare("0", ezXForm2w.AToBrkr) != 0)
            {
                // A non-"0" breaker record takes priority over the bus record, so the connection
                // goes to the breaker rather than the bus behind it. When both are "0", busrecno
                // stays 0.
                uint.TryParse(ezXForm2w.AToBrkr, out busrecno);
            }
            else if (string.Compare("0", ezXForm2w.AToBusRec) != 0)
            {
                uint.TryParse(ezXForm2w.AToBusRec, out busrecno);
            }

           

            // No match means no string is produced for the To side; processing simply continues
            // with the From side.
            if (m_ComponentToClass.ContainsKey(busrecno.ToString()))
            {
                int componentIID = 0;
                IDevice conn = (IDevice)m_ComponentToClass[busrecno.ToString()];
                // The S fields describe the transformer itself and the T fields describe the
                // component found on this side. Both the IID and the ExtRef on each end are taken
                // from the same nAddress value.
                EZConnection dataStruct = new EZConnection();

                int.TryParse(ezXForm2w.nAddress, out componentIID);

                dataStruct.SID = ezXForm2w.nName;
                dataStruct.SIID = ezXForm2w.nAddress;  // confusion ? not sure
                dataStruct.SExtRef = ezXForm2w.nAddress;
                // The element tag comes from Helper.EZToEtapDevHash, keyed by the device's nTable
                // cast to EZPRecord. This tag text becomes FromElement or ToElement in the output.
                dataStruct.STag = Helper.EZToEtapDevHash[(EZPRecord)ezXForm2w.nTable].ToString();
                dataStruct.SPin = 0;
                dataStruct.TID = conn.nName;
                dataStruct.TIID = conn.nAddress;  // confusion ? not sure
                dataStruct.TExtRef = conn.nAddress;
                dataStruct.TTag = Helper.EZToEtapDevHash[(EZPRecord)conn.nTable].ToString();
                dataStruct.TPin = 0;

                int pinNum2;
                bool canConnect = false;

                // A bus target is always accepted, with pin 1. Any other target is checked by
                // IsConnectionAllowed, with the target passed as the first device, and that call
                // also yields the target pin.
                if (conn.nTable == (int)EZPRecord.BUS)
                {
                    pinNum2 = 1;
                    canConnect = true;
                }
                else
                {
                    canConnect = IsConnectionAllowed(dataStruct.TExtRef, (EZPRecord)conn.nTable, (EZPRecord)ezXForm2w.nTable, dataStruct.SExtRef, out pinNum2);
                }

                // pinNum2 is definitely assigned on both branches: it is set directly for a bus
                // and through the out parameter otherwise.
                dataStruct.TPin = pinNum2;

                // This second check runs from the transformer's side and gives the source pin. Its
                // result gates the output together with canConnect.
                bool canConnect2 = IsConnectionAllowed(dataStruct.SExtRef, (EZPRecord)ezXForm2w.nTable, (EZPRecord)conn.nTable, dataStruct.TExtRef, out pinNum);

                dataStruct.SPin = pinNum;

                // GetPinDev always overwrites pinNum and pinNum2 through its out parameters. The
                // two EZConnection pins are replaced only when it returns true; otherwise they
                // keep the values from the checks above.
                if (GetPinDev(ezXForm2w, conn, out pinNum, out pinNum2))
                {
                    dataStruct.SPin = pinNum;
                    dataStruct.TPin = pinNum2;
                }

                // A string is added only when both directions pass. If either IsConnectionAllowed
                // check fails, this side is silently dropped.
                if (canConnect) //able to connect this way
                {
                    if (canConnect2)
                    {
                        // For a target tagged exactly "BUS", the pin from VerifyToPinBusConnection
                        // replaces whatever TPin was chosen above, including a pin set by
                        // GetPinDev.
                        if (dataStruct.TTag == "BUS")
                        {
                            int busPin;
                            VerifyToPinBusConnection(dataStruct.TIID, out busPin);
                            dataStruct.TPin = busPin;
                        }

                        // Produces a self-closing CONNECT element. For example, STag "XFORM2W",
                        // address "15", SPin 0 and a BUS target at address "3" with pin 1 give
                        // FromElement="XFORM2W" FromExtRef="15" FromIID="15" FromPin="0", then the
                        // To attributes with "3" and 1.
                        string connectStr = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", dataStruct.STag, dataStruct.SExtRef, dataStruct.SIID, dataStruct.SPin, dataStruct.TTag, dataStruct.TExtRef, dataStruct.TIID, dataStruct.TPin);

                        // Strings accumulate on the device's own connectionXML list, in the order
                        // To side then From side.
                        ezXForm2w.connectionXML.Add(connectStr);

                    }

                }




            }

            // FromBrkr Consideration
            busrecno = 0;

            //three cases :  1. component has a breaker connected
            //               2. component has a fuse connected
            //               3. no breakers and fuses - component connected to bus

            // FromBrkr consideration 

            if (string.Compare("0", ezXForm2w.AFromBrkr) != 0)
            {
                uint.TryParse(ezXForm2w.AFromBrkr, out busrecno);
            }
            else if (string.Compare("0", ezXForm2w.AFromBusRec) != 0)
            {
                uint.TryParse(ezXForm2w.AFromBusRec, out busrecno);
            }



            if (m_ComponentToClass.ContainsKey(busrecno.ToString()))
            {
                int componentIID = 0;
                IDevice conn = (IDevice)m_ComponentToClass[busrecno.ToString()];
                EZConnection dataStruct = new EZConnection();

                int.TryParse(ezXForm2w.nAddress, out componentIID);

                dataStruct.SID = ezXForm2w.nName;
                dataStruct.SIID = ezXForm2w.nAddress;  // confusion ? not sure
                dataStruct.SExtRef = ezXForm2w.nAddress;
                dataStruct.STag = Helper.EZToEtapDevHash[(EZPRecord)ezXForm2w.nTable].ToString();
                dataStruct.SPin = 0;
                dataStruct.TID = conn.nName;
                dataStruct.TIID = conn.nAddress;  // confusion ? not sure
                dataStruct.TExtRef = conn.nAddress;
                dataStruct.TTag = Helper.EZToEtapDevHash[(EZPRecord)conn.nTable].ToString();
                dataStruct.TPin = 0;

                int pinNum2;
                bool canConnect = false;

                if (conn.nTable == (int)EZPRecord.BUS)
                {
                    pinNum2 = 1;
                    canConnect = true;
                }
                else
                {
                    canConnect = IsConnectionAllowed(dataStruct.TExtRef, (EZPRecord)ezXForm2w.nTable, (EZPRecord)conn.nTable, dataStruct.SExtRef, out pinNum2);
                }

                dataStruct.TPin = pinNum2;

                // The source pin check runs in the same form as on the To side, with the
                // transformer as the first device.
                bool canConnect2 = IsConnectionAllowed(dataStruct.SExtRef, (EZPRecord)ezXForm2w.nTable, (EZPRecord)conn.nTable, dataStruct.TExtRef, out pinNum);
                dataStruct.SPin = pinNum;


                // As on the To side, GetPinDev's pins win only when it returns true.
                if (GetPinDev(ezXForm2w, conn, out pinNum, out pinNum2))
                {
                    dataStruct.SPin = pinNum;
                    dataStruct.TPin = pinNum2;
                }


                if (canConnect) //able to connect this way
                {
                    if (canConnect2)
                    {
                        if (dataStruct.TTag == "BUS")
                        {
                            int busPin;
                            VerifyToPinBusConnection(dataStruct.TIID, out busPin);
                            dataStruct.TPin = busPin;
                        }

                        string connectStr = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", dataStruct.STag, dataStruct.SExtRef, dataStruct.SIID, dataStruct.SPin, dataStruct.TTag, dataStruct.TExtRef, dataStruct.TIID, dataStruct.TPin);

                        ezXForm2w.connectionXML.Add(connectStr);

                    }

                }




            }


            // properties update
            busrecno = 0;

            // C_Wind_Choice_Ltc1 picks which property is filled, while GetRegBusForTransformer2W
            // picks the bus from C_Ctrl_Side_Ltc1. For example, a choice of "2" with a control
            // side of "1" stores the From bus name in SecondaryRegBusID. Any other choice value
            // leaves both properties untouched.
            if (string.Compare(ezXForm2w.C_Wind_Choice_Ltc1, "1") == 0)
            {
                ezXForm2w.etXForm2w.PrimaryRegBusID = GetRegBusForTransformer2W(ezXForm2w);
            }
            else if (string.Compare(ezXForm2w.C_Wind_Choice_Ltc1, "2") == 0)
            {
                ezXForm2w.etXForm2w.SecondaryRegBusID = GetRegBusForTransformer2W(ezXForm2w);
            }


        }

        /// <summary>
        /// Handle the connections for the current limiting reactor, ETAP limits reactors to a single from connection 
        /// and EZPower does not
        /// </summary>
        /// <param name="ezCLReactor">the ezpower current limiting reactor</param>
        private void HandleCLReactor1(EZCLREACTOR ezCLReactor)
        {
            Hashtable hTable = (Hashtable)m_EZPReader.compPropHT[ezCLReactor.nTable];

            // Follows the same To-then-From pattern, gating and pin rules as the two-winding
            // transformer handler, but without any regulated bus update. Each resolved side that
            // passes both checks adds one CONNECT string to the reactor's connectionXML.
            uint busrecno = 0;
            int pinNum = 0;

            //three cases :  1. component has a breaker connected
            //               2. component has a fuse connected
            //               3. no breakers and fuses - component connected to bus

            // ToBrkr consideration 

            if (string.Compare("0", ezCLReactor.AToBrkr) != 0)
            {
                // A breaker record is preferred over the bus record; "0" in both leaves busrecno
                // at 0.
                uint.TryParse(ezCLReactor.AToBrkr, out busrecno);
            }
            else if (string.Compare("0", ezCLReactor.AToBusRec) != 0)
            {
                uint.TryParse(ezCLReactor.AToBusRec, out busrecno);
            }

            

            // A To record that does not resolve produces nothing for that side.
            if (m_ComponentToClass.ContainsKey(busrecno.ToString()))
            {
                int componentIID = 0;
                IDevice conn = (IDevice)m_ComponentToClass[busrecno.ToString()];
                EZConnection dataStruct = new EZConnection();

                int.TryParse(ezCLReactor.nAddress, out componentIID);

                dataStruct.SID = ezCLReactor.nName;
                dataStruct.SIID = ezCLReactor.nAddress;  // confusion ? not sure
                dataStruct.SExtRef = ezCLReactor.nAddress;
                dataStruct.STag = Helper.EZToEtapDevHash[(EZPRecord)ezCLReactor.nTable].ToString();
                dataStruct.SPin = 0;
                dataStruct.TID = conn.nName;
                dataStruct.TIID = conn.nAddress;  // confusion ? not sure
                dataStruct.TExtRef = conn.nAddress;
                dataStruct.TTag = Helper.EZToEtapDevHash[(EZPRecord)conn.nTable].ToString();
                dataStruct.TPin = 0;

                int pinNum2;

                bool canConnect = false;

                // A bus target gets pin 1 without any check. Other targets must pass
                // IsConnectionAllowed, which also yields their pin.
                if (conn.nTable == (int)EZPRecord.BUS)
                {
                    pinNum2 = 1;
                    canConnect = true;
                }
                else
                {
                    canConnect = IsConnectionAllowed(dataStruct.TExtRef, (EZPRecord)conn.nTable, (EZPRecord)ezCLReactor.nTable, dataStruct.SExtRef, out pinNum2);
                }

                dataStruct.TPin = pinNum2;



                // The reactor-side check supplies SPin and must also succeed before anything is
                // written.
                bool canConnect2 = IsConnectionAllowed(dataStruct.SExtRef, (EZPRecord)ezCLReactor.nTable, (EZPRecord)conn.nTable, dataStruct.TExtRef, out pinNum);

                dataStruct.SPin = pinNum;

                // When GetPinDev returns true, its pins override the ones from both checks.
                if (GetPinDev(ezCLReactor, conn, out pinNum, out pinNum2))
                {
                    dataStruct.SPin = pinNum;
                    dataStruct.TPin = pinNum2;
                }

                if (canConnect) //able to connect this way
                {
                    if (canConnect2)
                    {
                        // A BUS target's pin is finally taken from VerifyToPinBusConnection.
                        if (dataStruct.TTag == "BUS")
                        {
                            int busPin;
                            VerifyToPinBusConnection(dataStruct.TIID, out busPin);
                            dataStruct.TPin = busPin;
                        }

                        string connectStr = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", dataStruct.STag, dataStruct.SExtRef, dataStruct.SIID, dataStruct.SPin, dataStruct.TTag, dataStruct.TExtRef, dataStruct.TIID, dataStruct.TPin);
                        ezCLReactor.connectionXML.Add(connectStr);
                    }
                }

            }

            

            // FromBrkr Consideration
            busrecno = 0;

            //three cases :  1. component has a breaker connected
            //               2. component has a fuse connected
            //               3. no breakers and fuses - component connected to bus

            // FromBrkr consideration 

            if (string.Compare("0", ezCLReactor.AFromBrkr) != 0)
            {
                uint.TryParse(ezCLReactor.AFromBrkr, out busrecno);
            }
            else if (string.Compare("0", ezCLReactor.AFromBusRec) != 0)
            {
                // The From side uses the same breaker-first rule before the lookup.
                uint.TryParse(ezCLReactor.AFromBusRec, out busrecno);
            }

           

            if (m_ComponentToClass.ContainsKey(busrecno.ToString()))
            {
                int componentIID = 0;
                IDevice conn = (IDevice)m_ComponentToClass[busrecno.ToString()];
                EZConnection dataStruct = new EZConnection();

                int.TryParse(ezCLReactor.nAddress, out componentIID);

                dataStruct.SID = ezCLReactor.nName;
                dataStruct.SIID = ezCLReactor.nAddress;  // confusion ? not sure
                dataStruct.SExtRef = ezCLReactor.nAddress;
                dataStruct.STag = Helper.EZToEtapDevHash[(EZPRecord)ezCLReactor.nTable].ToString();
                dataStruct.SPin = 0;
                dataStruct.TID = conn.nName;
                dataStruct.TIID = conn.nAddress;  // confusion ? not sure
                dataStruct.TExtRef = conn.nAddress;
                dataStruct.TTag = Helper.EZToEtapDevHash[(EZPRecord)conn.nTable].ToString();
                dataStruct.TPin = 0;

                int pinNum2;

                bool canConnect = false;

                if (conn.nTable == (int)EZPRecord.BUS)
                {
                    pinNum2 = 1;
                    canConnect = true;
                }
                else
                {
                    canConnect = IsConnectionAllowed(dataStruct.TExtRef, (EZPRecord)ezCLReactor.nTable, (EZPRecord)conn.nTable, dataStruct.SExtRef, out pinNum2);
                }



                dataStruct.TPin = pinNum2;


                // The source-side pin check on the From side uses the same argument order as on
                // the To side.
                bool canConnect2 = IsConnectionAllowed(dataStruct.SExtRef, (EZPRecord)ezCLReactor.nTable, (EZPRecord)conn.nTable, dataStruct.TExtRef, out pinNum);

                dataStruct.SPin = pinNum;


                if (GetPinDev(ezCLReactor, conn, out pinNum, out pinNum2))
                {
                    dataStruct.SPin = pinNum;
                    dataStruct.TPin = pinNum2;
                }


                // Both checks must pass for the From connection to be written.
                if (canConnect) //able to connect this way
                {
                    if (canConnect2)
                    {
                        if (dataStruct.TTag == "BUS")
                        {
                            int busPin;
                            VerifyToPinBusConnection(dataStruct.TIID, out busPin);
                            dataStruct.TPin = busPin;
                        }

                        string connectStr = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", dataStruct.STag, dataStruct.SExtRef, dataStruct.SIID, dataStruct.SPin, dataStruct.TTag, dataStruct.TExtRef, dataStruct.TIID, dataStruct.TPin);

                        ezCLReactor.connectionXML.Add(connectStr);



                    }

                }

            }


        }


        /// <summary>
        /// Handles the connections of the zigzag transformer
        /// </summary>
        /// <param name="ezXForm2w">the ezpower transformer</param>
        private void HandleZigZagTransConnections(EZXFORM2W ezXForm2w)
        {
            Hashtable hTable = (Hashtable)m_EZPReader.compPropHT[ezXForm2w.nTable];

            // Differs from the two-winding handler in three ways. The target tag comes from
            // GetXmlTag, a target is accepted without checking when GetComponentWithBus returns
            // true for its table, and GetPinDev is never consulted, so pins come only from
            // IsConnectionAllowed and VerifyToPinBusConnection. No regulated bus property is set.
            uint busrecno = 0;
            int pinNum = 0;

            //three cases :  1. component has a breaker connected
            //               2. component has a fuse connected
            //               3. no breakers and fuses - component connected to bus

            // ToBrkr consideration 

            if (string.Compare("0", ezXForm2w.AToBrkr) != 0)
            {
                // A breaker record takes priority over the bus record; when both are "0", the
                // lookup key is "0".
                uint.TryParse(ezXForm2w.AToBrkr, out busrecno);
            }
            else if (string.Compare("0", ezXForm2w.AToBusRec) != 0)
            {
                uint.TryParse(ezXForm2w.AToBusRec, out busrecno);
            }

            

            if (m_ComponentToClass.ContainsKey(busrecno.ToString()))
            {
                int componentIID = 0;
                IDevice conn = (IDevice)m_ComponentToClass[busrecno.ToString()];
                EZConnection dataStruct = new EZConnection();

                int.TryParse(ezXForm2w.nAddress, out componentIID);

                dataStruct.SID = ezXForm2w.nName;
                dataStruct.SIID = ezXForm2w.nAddress;  // confusion ? not sure
                dataStruct.SExtRef = ezXForm2w.nAddress;
                dataStruct.STag = Helper.EZToEtapDevHash[(EZPRecord)ezXForm2w.nTable].ToString();
                dataStruct.SPin = 0;
                dataStruct.TID = conn.nName;
                dataStruct.TIID = conn.nAddress;  // confusion ? not sure
                dataStruct.TExtRef = conn.nAddress;
                // The target tag is produced by GetXmlTag from the table type rather than from
                // Helper.EZToEtapDevHash. The "BUS" comparison below depends on this text.
                dataStruct.TTag = GetXmlTag((EZPRecord)conn.nTable); 
                dataStruct.TPin = 0;

                int pinNum2;
                bool canConnect = false;

                // Targets whose table makes GetComponentWithBus true get pin 1 and skip the check.
                // This is broader than the plain BUS table test used by the two-winding handler.
                if (GetComponentWithBus((EZPRecord)conn.nTable))
                {
                    pinNum2 = 1;
                    canConnect = true;
                }
                else
                {
                    canConnect = IsConnectionAllowed(dataStruct.TExtRef, (EZPRecord)conn.nTable, (EZPRecord)ezXForm2w.nTable, dataStruct.SExtRef, out pinNum2);
                }
                


                dataStruct.TPin = pinNum2;


                // The zigzag-side check gives SPin. The string is written only when this check and
                // canConnect both pass.
                bool canConnect2 = IsConnectionAllowed(dataStruct.SExtRef, (EZPRecord)ezXForm2w.nTable, (EZPRecord)conn.nTable, dataStruct.TExtRef, out pinNum);

                dataStruct.SPin = pinNum;


                // With no GetPinDev step here, the pins written are exactly those chosen above,
                // except for a BUS target's pin.
                if (canConnect) //able to connect this way
                {
                    if (canConnect2)
                    {
                        if (dataStruct.TTag == "BUS")
                        {
                            int busPin;
                            VerifyToPinBusConnection(dataStruct.TIID, out busPin);
                            dataStruct.TPin = busPin;
                        }

                        string connectStr = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", dataStruct.STag, dataStruct.SExtRef, dataStruct.SIID, dataStruct.SPin, dataStruct.TTag, dataStruct.TExtRef, dataStruct.TIID, dataStruct.TPin);
                        ezXForm2w.connectionXML.Add(connectStr);
                    }

                }




            }

            // FromBrkr Consideration
            busrecno = 0;

            //three cases :  1. component has a breaker connected
            //               2. component has a fuse connected
            //               3. no breakers and fuses - component connected to bus

            // FromBrkr consideration 

            if (string.Compare("0", ezXForm2w.AFromBrkr) != 0)
            {
                uint.TryParse(ezXForm2w.AFromBrkr, out busrecno);
            }
            else if (string.Compare("0", ezXForm2w.AFromBusRec) != 0)
            {
                uint.TryParse(ezXForm2w.AFromBusRec, out busrecno);
            }


            // The From side repeats the lookup. A record that does not resolve adds nothing.
            if (m_ComponentToClass.ContainsKey(busrecno.ToString()))
            {
                int componentIID = 0;
                IDevice conn = (IDevice)m_ComponentToClass[busrecno.ToString()];
                EZConnection dataStruct = new EZConnection();

                int.TryParse(ezXForm2w.nAddress, out componentIID);

                dataStruct.SID = ezXForm2w.nName;
                dataStruct.SIID = ezXForm2w.nAddress;  // confusion ? not sure
                dataStruct.SExtRef = ezXForm2w.nAddress;
                dataStruct.STag = Helper.EZToEtapDevHash[(EZPRecord)ezXForm2w.nTable].ToString();
                dataStruct.SPin = 0;
                dataStruct.TID = conn.nName;
                dataStruct.TIID = conn.nAddress;  // confusion ? not sure
                dataStruct.TExtRef = conn.nAddress;
                dataStruct.TTag = GetXmlTag((EZPRecord)conn.nTable);
                dataStruct.TPin = 0;

                int pinNum2;

                bool canConnect = false;

                // As on the To side, targets that GetComponentWithBus accepts get pin 1 without a
                // check.
                if (GetComponentWithBus((EZPRecord)conn.nTable))
                {
                    pinNum2 = 1;
                    canConnect = true;
                }
                else
                {
                    canConnect = IsConnectionAllowed(dataStruct.TExtRef, (EZPRecord)ezXForm2w.nTable, (EZPRecord)conn.nTable, dataStruct.SExtRef, out pinNum2);
                }

               
                dataStruct.TPin = pinNum2;

                bool canConnect2 = IsConnectionAllowed(dataStruct.SExtRef, (EZPRecord)ezXForm2w.nTable, (EZPRecord)conn.nTable, dataStruct.TExtRef, out pinNum);

                dataStruct.SPin = pinNum;

                // Both checks gate the From connection, as on the To side.
                if (canConnect) //able to connect this way
                {
                    if (canConnect2)
                    {
                        if (dataStruct.TTag == "BUS")
                        {
                            int busPin;
                            VerifyToPinBusConnection(dataStruct.TIID, out busPin);
                            dataStruct.TPin = busPin;
                        }

                        string connectStr = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", dataStruct.STag, dataStruct.SExtRef, dataStruct.SIID, dataStruct.SPin, dataStruct.TTag, dataStruct.TExtRef, dataStruct.TIID, dataStruct.TPin);
                        ezXForm2w.connectionXML.Add(connectStr);

                    }

                }




            }


         
        }

        /// <summary>
        /// Handles the From side first, then the To side. Unlike the transformer and reactor
        /// handlers, it ignores the results of IsConnectionAllowed and keeps only the pins, so a
        /// CONNECT string is written for every side whose record resolves. Only the From side sets
        /// the cable's rotation.
        /// </summary>
        private void HandleCableConnections1(EZCable ezCable)
        {
            Hashtable hTable = (Hashtable)m_EZPReader.compPropHT[ezCable.nTable];

            uint busrecno = 0;
            int pinNum = 0;

            //three cases :  1. component has a breaker connected
            //               2. component has a fuse connected
            //               3. no breakers and fuses - component connected to bus

            // FromBrkr consideration 

            if (string.Compare("0", ezCable.AFromBrkr) != 0)
            {
                // A breaker record wins over the bus record. If both are "0", the key "0" is
                // looked up.
                uint.TryParse(ezCable.AFromBrkr, out busrecno);
            }
            else if (string.Compare("0", ezCable.AFromBusRec) != 0)
            {
                uint.TryParse(ezCable.AFromBusRec, out busrecno);
            }



            // No match for the From record skips both the connection and the rotation step.
            if (m_ComponentToClass.ContainsKey(busrecno.ToString()))
            {
                int componentIID = 0;
                IDevice conn = (IDevice)m_ComponentToClass[busrecno.ToString()];
                EZConnection dataStruct = new EZConnection();

                int.TryParse(ezCable.nAddress, out componentIID);

                dataStruct.SID = ezCable.nName;
                dataStruct.SIID = ezCable.nAddress;  // confusion ? not sure
                dataStruct.SExtRef = ezCable.nAddress;
                dataStruct.STag = Helper.EZToEtapDevHash[(EZPRecord)ezCable.nTable].ToString();
                dataStruct.SPin = 0;
                dataStruct.TID = conn.nName;
                dataStruct.TIID = conn.nAddress;  // confusion ? not sure
                dataStruct.TExtRef = conn.nAddress;
                dataStruct.TTag = GetXmlTag((EZPRecord)conn.nTable);

                dataStruct.TPin = 0;
                int pinNum2;

               
                // A target that GetComponentWithBus accepts gets pin 1. Any other target's pin
                // comes from IsConnectionAllowed, whose return value is discarded here.
                if (GetComponentWithBus((EZPRecord)conn.nTable))
                {
                    pinNum2 = 1;
                   
                }
                else
                {
                    IsConnectionAllowed(dataStruct.TExtRef, (EZPRecord)ezCable.nTable, (EZPRecord)conn.nTable, dataStruct.SExtRef, out pinNum2);
                }
                dataStruct.TPin = pinNum2;


                // The target's table is passed through GetEZPRecord before the source-side pin
                // check. Again, only the out pin is used.
                IsConnectionAllowed(dataStruct.SExtRef, (EZPRecord)ezCable.nTable, GetEZPRecord((EZPRecord)conn.nTable), dataStruct.TExtRef, out pinNum);

                dataStruct.SPin = pinNum;

                string x = string.Empty;
                string y = string.Empty;

                // Reads the target's coordinates as text. They are then reused for the cable's own
                // coordinates below.
                conn.GetXY(out x, out y);

                Location LocFrom;
                LocFrom.x = Convert.ToDouble(x);
                LocFrom.y = Convert.ToDouble(y);

                ezCable.GetXY(out x, out y);

                Location LocTo;
                LocTo.x = Convert.ToDouble(x);
                LocTo.y = Convert.ToDouble(y);

                // The cable's location is passed first and the target's second, together with the
                // source pin from IsConnectionAllowed. The rotation is therefore decided before
                // GetPinDev can change that pin.
                string ret = RotateIfNecessary(LocTo, LocFrom, pinNum);

                // Only the From side changes the cable's rotation; the To side keeps whatever this
                // call set.
                ezCable.SetRotation(ret);


                // GetPinDev's pins replace the computed ones only when it returns true.
                if (GetPinDev(ezCable, conn, out pinNum, out pinNum2))
                {
                    dataStruct.SPin = pinNum;
                    dataStruct.TPin = pinNum2;
                }

                int busPin;
                // A BUS target's pin is replaced by the one from VerifyToPinBusConnection. busPin
                // is declared outside the if block but only used inside it.
                if (dataStruct.TTag == "BUS")
                {
                    
                    VerifyToPinBusConnection(dataStruct.TIID, out busPin);
                    dataStruct.TPin = busPin;

                }


                // Written without any allowed-connection gate, so every resolved From side
                // produces one string.
                string connectStr = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", dataStruct.STag, dataStruct.SExtRef, dataStruct.SIID, dataStruct.SPin, dataStruct.TTag, dataStruct.TExtRef, dataStruct.TIID, dataStruct.TPin);
                ezCable.connectionXML.Add(connectStr);
            }



            // ToBrkr Consideration
            busrecno = 0;

            //three cases :  1. component has a breaker connected
            //               2. component has a fuse connected
            //               3. no breakers and fuses - component connected to bus

            // ToBrkr consideration 

            if (string.Compare("0", ezCable.AToBrkr) != 0)
            {
                // The To side uses the same breaker-first selection before its lookup.
                uint.TryParse(ezCable.AToBrkr, out busrecno);
            }
            else if (string.Compare("0", ezCable.AToBusRec) != 0)
            {
                uint.TryParse(ezCable.AToBusRec, out busrecno);
            }



            // This block mirrors the From side, except that it has no rotation step.
            if (m_ComponentToClass.ContainsKey(busrecno.ToString()))
            {
                int componentIID = 0;
                IDevice conn = (IDevice)m_ComponentToClass[busrecno.ToString()];
                EZConnection dataStruct = new EZConnection();

                int.TryParse(ezCable.nAddress, out componentIID);

                dataStruct.SID = ezCable.nName;
                dataStruct.SIID = ezCable.nAddress;  // confusion ? not sure
                dataStruct.SExtRef = ezCable.nAddress;
                dataStruct.STag = Helper.EZToEtapDevHash[(EZPRecord)ezCable.nTable].ToString();
                dataStruct.SPin = 0;
                dataStruct.TID = conn.nName;
                dataStruct.TIID = conn.nAddress;  // confusion ? not sure
                dataStruct.TExtRef = conn.nAddress;
                dataStruct.TTag = GetXmlTag((EZPRecord)conn.nTable);

                dataStruct.TPin = 0;
                int pinNum2;

                

                if (GetComponentWithBus((EZPRecord)conn.nTable))
                {
                    pinNum2 = 1;
                }
                else
                {
                    // The cable's pin is looked up with the target passed first. The return value
                    // is ignored.
                    IsConnectionAllowed(dataStruct.TExtRef, (EZPRecord)conn.nTable, (EZPRecord)ezCable.nTable, dataStruct.SExtRef, out pinNum2);
                }
                dataStruct.TPin = pinNum2;


                // As on the From side, GetEZPRecord maps the target table for the source pin
                // check.
                IsConnectionAllowed(dataStruct.SExtRef, (EZPRecord)ezCable.nTable, GetEZPRecord((EZPRecord)conn.nTable), dataStruct.TExtRef, out pinNum);

                dataStruct.SPin = pinNum;

                // GetPinDev overrides both pins only when it returns true.
                if (GetPinDev(ezCable, conn, out pinNum, out pinNum2))
                {
                    dataStruct.SPin = pinNum;
                    dataStruct.TPin = pinNum2;
                }


                int busPin;
                if (dataStruct.TTag == "BUS")
                {

                    VerifyToPinBusConnection(dataStruct.TIID, out busPin);
                    dataStruct.TPin = busPin;

                }


                // Every resolved To side produces one string, added after the From side's string.
                string connectStr = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", dataStruct.STag, dataStruct.SExtRef, dataStruct.SIID, dataStruct.SPin, dataStruct.TTag, dataStruct.TExtRef, dataStruct.TIID, dataStruct.TPin);
                ezCable.connectionXML.Add(connectStr);



            }
        }



        /// <summary>
        /// Like the cable handler, the From side runs first and its connection check results are
        /// ignored. The differences are that rotation uses the pin chosen before GetPinDev, that
        /// VerifyCanAdd can adjust or suppress the connection, and that the To side's source pin is
        /// flipped when it matches the From side's pin.
        /// </summary>
        private void HandleBusWayConnections1(EZBusWay ezCable)
        {
            Hashtable hTable = (Hashtable)m_EZPReader.compPropHT[(EZPRecord)ezCable.nTable];

            // -1 marks that no From connection was resolved. Since SPin values compared below are
            // expected to be 0 or 1, the To side's flip then does not trigger.
            int prev_From_Pin = -1;
            uint busrecno = 0;
            int pinNum = 0;

            //three cases :  1. component has a breaker connected
            //               2. component has a fuse connected
            //               3. no breakers and fuses - component connected to bus

            // FromBrkr consideration 

            if (string.Compare("0", ezCable.AFromBrkr) != 0)
            {
                // The breaker record is preferred; when both records are "0", the key "0" is used.
                uint.TryParse(ezCable.AFromBrkr, out busrecno);
            }
            else if (string.Compare("0", ezCable.AFromBusRec) != 0)
            {
                uint.TryParse(ezCable.AFromBusRec, out busrecno);
            }



            if (m_ComponentToClass.ContainsKey(busrecno.ToString()))
            {
                int componentIID = 0;
                IDevice conn = (IDevice)m_ComponentToClass[busrecno.ToString()];
                EZConnection dataStruct = new EZConnection();

                int.TryParse(ezCable.nAddress, out componentIID);

                dataStruct.SID = ezCable.nName;
                dataStruct.SIID = ezCable.nAddress;  // confusion ? not sure
                dataStruct.SExtRef = ezCable.nAddress;
                dataStruct.STag = Helper.EZToEtapDevHash[(EZPRecord)ezCable.nTable].ToString();
                dataStruct.SPin = 0;
                dataStruct.TID = conn.nName;
                dataStruct.TIID = conn.nAddress;  // confusion ? not sure
                dataStruct.TExtRef = conn.nAddress;
                dataStruct.TTag = GetXmlTag((EZPRecord)conn.nTable);

                dataStruct.TPin = 0;
                int pinNum2;


                // A target that GetComponentWithBus accepts gets pin 1. Other targets get their
                // pin from IsConnectionAllowed.
                if (GetComponentWithBus((EZPRecord)conn.nTable))
                {
                    pinNum2 = 1;
                   
                }
                else
                {
                    IsConnectionAllowed(dataStruct.TExtRef, (EZPRecord)ezCable.nTable, (EZPRecord)conn.nTable, dataStruct.SExtRef, out pinNum2);
                }
                dataStruct.TPin = pinNum2;


                IsConnectionAllowed(dataStruct.SExtRef, (EZPRecord)ezCable.nTable, (EZPRecord)conn.nTable, dataStruct.TExtRef, out pinNum);
                dataStruct.SPin = pinNum;
                // The pin from IsConnectionAllowed is kept before GetPinDev can replace pinNum.
                // This keeps the rotation below tied to the allowed pin rather than the overridden
                // one.
                int allowedFromPin = pinNum;

                if (GetPinDev(ezCable, conn, out pinNum, out pinNum2))
                {
                    dataStruct.SPin = pinNum;
                    dataStruct.TPin = pinNum2;
                }

                string x = string.Empty;
                string y = string.Empty;

                conn.GetXY(out x, out y);

                Location LocFrom;
                LocFrom.x = Convert.ToDouble(x);
                LocFrom.y = Convert.ToDouble(y);

                ezCable.GetXY(out x, out y);

                Location LocTo;
                LocTo.x = Convert.ToDouble(x);
                LocTo.y = Convert.ToDouble(y);

                // The rotation is computed from the bus way's location, the target's location and
                // allowedFromPin, and is applied to the bus way.
                string ret = RotateIfNecessary(LocTo, LocFrom, allowedFromPin);

                ezCable.SetRotation(ret);


                // Starts as true, so any target other than BUS or LVCB is always written.
                bool toAddToXML = true;

                // For a BUS target, TPin comes from VerifyToPinBusConnection. VerifyCanAdd's pin
                // then replaces SPin, but its true or false result is ignored, so the string is
                // still written.
                if (dataStruct.TTag == "BUS")
                {

                    int busPin;
                    VerifyToPinBusConnection(dataStruct.TIID, out busPin);
                    dataStruct.TPin = busPin;
                    VerifyCanAdd(dataStruct, out busPin);
                    dataStruct.SPin = busPin;

                    

                }
                else if (dataStruct.TTag == "LVCB")
                {
                    int busPin;
                    // For an LVCB target, VerifyCanAdd's result alone decides whether the string
                    // is written. Its pin is discarded and SPin is left unchanged.
                    toAddToXML = VerifyCanAdd(dataStruct, out busPin);
                }

                if(toAddToXML)
                { 
                    string connectStr = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", dataStruct.STag, dataStruct.SExtRef, dataStruct.SIID, dataStruct.SPin, dataStruct.TTag, dataStruct.TExtRef, dataStruct.TIID, dataStruct.TPin);
                    ezCable.connectionXML.Add(connectStr);
                }

                // Recorded whenever the From record resolves, even if the string was suppressed.
                // The To side compares against this value.
                prev_From_Pin = dataStruct.SPin;
            }



            // TobBrkr Consideration
            busrecno = 0;

            //three cases :  1. component has a breaker connected
            //               2. component has a fuse connected
            //               3. no breakers and fuses - component connected to bus

            // ToBrkr consideration 

            if (string.Compare("0", ezCable.AToBrkr) != 0)
            {
                // The To side applies the same breaker-first selection.
                uint.TryParse(ezCable.AToBrkr, out busrecno);
            }
            else if (string.Compare("0", ezCable.AToBusRec) != 0)
            {
                uint.TryParse(ezCable.AToBusRec, out busrecno);
            }



            // The To side repeats the From side's pin, BUS and LVCB rules, but has no rotation
            // step.
            if (m_ComponentToClass.ContainsKey(busrecno.ToString()))
            {
                int componentIID = 0;
                IDevice conn = (IDevice)m_ComponentToClass[busrecno.ToString()];
                EZConnection dataStruct = new EZConnection();

                int.TryParse(ezCable.nAddress, out componentIID);

                dataStruct.SID = ezCable.nName;
                dataStruct.SIID = ezCable.nAddress;  // confusion ? not sure
                dataStruct.SExtRef = ezCable.nAddress;
                dataStruct.STag = Helper.EZToEtapDevHash[(EZPRecord)ezCable.nTable].ToString();
                dataStruct.SPin = 0;
                dataStruct.TID = conn.nName;
                dataStruct.TIID = conn.nAddress;  // confusion ? not sure
                dataStruct.TExtRef = conn.nAddress;
                dataStruct.TTag = GetXmlTag((EZPRecord)conn.nTable);

                dataStruct.TPin = 0;
                int pinNum2;

                if (GetComponentWithBus((EZPRecord)conn.nTable))
                {
                    pinNum2 = 1;
                }
                else
                {
                    // The target is passed first to get its pin. The return value is not used.
                    IsConnectionAllowed(dataStruct.TExtRef, (EZPRecord)conn.nTable, (EZPRecord)ezCable.nTable, dataStruct.SExtRef, out pinNum2);
                }
                dataStruct.TPin = pinNum2;


                IsConnectionAllowed(dataStruct.SExtRef, (EZPRecord)ezCable.nTable, (EZPRecord)conn.nTable, dataStruct.TExtRef, out pinNum);
                dataStruct.SPin = pinNum;

                // GetPinDev's pins apply only when it returns true.
                if (GetPinDev(ezCable, conn, out pinNum, out pinNum2))
                {
                    dataStruct.SPin = pinNum;
                    dataStruct.TPin = pinNum2;
                }


                bool toAddToXML = true;

                if (dataStruct.TTag == "BUS")
                {

                    int busPin;
                    VerifyToPinBusConnection(dataStruct.TIID, out busPin);
                    dataStruct.TPin = busPin;
                    // For a BUS target, VerifyCanAdd's pin becomes SPin and its result is ignored,
                    // as on the From side.
                    VerifyCanAdd(dataStruct, out busPin);
                    dataStruct.SPin = busPin;
                }
                else if (dataStruct.TTag == "LVCB")
                {
                    int busPin;
                    // For an LVCB target, the string is skipped when VerifyCanAdd returns false.
                    toAddToXML = VerifyCanAdd(dataStruct, out busPin);
                }

                if(toAddToXML)
                { 
                    // this code used since in some cases (Example 20.EZP) wherein there are 2 parallel connections from the cable to the breaker - ETAP doesn't support that connection,
                    // instead ETAP creates an additional bus node where both connections are attached - the second connecting constructor doesn't create a new bus node from where
                    // the connection is going to start, hence this code

                    if (prev_From_Pin == dataStruct.SPin)
                    {
                        // Moves the To connection onto the other end. For example, a From SPin of
                        // 0 with a To SPin of 0 writes the To side as 1, and 1 becomes 0.
                        dataStruct.SPin = 1 - dataStruct.SPin;
                    }

                    string connectStr = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", dataStruct.STag, dataStruct.SExtRef, dataStruct.SIID, dataStruct.SPin, dataStruct.TTag, dataStruct.TExtRef, dataStruct.TIID, dataStruct.TPin);
                    ezCable.connectionXML.Add(connectStr);
                }
            }


        }


        /// <summary>
        /// this is the method which checks whether there have been any pin swapping events already done on the device in order to connect to
        /// other parts of the graph - it is only needed to ensure that in the event of rotation we use the appropriate new value of pin number
        /// </summary>
        /// <param name="conn">connection whose pin is under consideration of swapping</param>
        /// <param name="pinNum">the int by reference to make sure that this new number is used when making the connection XML method is called</param>
        public static bool VerifyCanAdd(EZConnection conn, out int pinNum)
        {
            // Defaults to the connection's own source pin. The three outcomes are the unchanged
            // pin with true, a flipped pin with true, or false.
            pinNum = conn.SPin;

            // rotatedElementPinUsed is static, since this static method reads it. Its entries are
            // keyed by source IID and persist across calls and across DataEx instances.
            if (rotatedElementPinUsed.TryGetValue(conn.SIID, out HashSet<EZConnection> connectionsVerified))
            {
                //check if this connection is already in the list
                List<EZConnection> existing = connectionsVerified.Where(c => c.SIID == conn.TIID || c.TIID == conn.TIID).ToList();

                //if this connection uses this pin, return the BUS, the other side of the connection use the next pin
                if (existing.Count > 0)
                {
                    // Among connections that touch this target, any that also touch this source
                    // mark the source and target pair as already present. In that case the method
                    // returns false and pinNum stays SPin.
                    var existingErrors = existing.Where(c => c.SIID == conn.SIID || c.TIID == conn.SIID).ToList();
                    if (existingErrors != null && existingErrors.Count > 0)
                    {
                        return false;
                    }

                    // existing[0] is the first match in the HashSet's enumeration order, which is
                    // not defined. When several connections match, which one decides the pin can
                    // vary.
                    if(existing[0].TIID==conn.SIID)
                    {
                        // Takes the opposite end of the recorded connection. For example, a
                        // recorded TPin of 1 gives pinNum 0.
                        pinNum = 1 - existing[0].TPin;
                    }
                    else if (existing[0].SIID == conn.SIID)
                    {
                        pinNum = 1 - existing[0].SPin;
                    }
                }
                else
                {
                    // When nothing touches the target, the method looks for any recorded
                    // connection that touches this source instead.
                    existing = connectionsVerified.Where(c => c.SIID == conn.SIID || c.TIID == conn.SIID).ToList();

                    if (existing.Count > 0)
                    {
                        if (existing[0].TIID == conn.SIID)
                        {
                            // This uses the same flip as above: 0 becomes 1 and 1 becomes 0.
                            pinNum = 1 - existing[0].TPin;
                        }
                        else if (existing[0].SIID == conn.SIID)
                        {
                            pinNum = 1 - existing[0].SPin;
                        }
                    }
                }


            }
            else 
            {
                // The first call for a source IID stores that connection and keeps its own SPin.
                // Later calls with the same source only read this set; they never add to it.
                rotatedElementPinUsed.Add(conn.SIID, new HashSet<EZConnection>() { conn });
            }

            

            // Reached whenever the duplicate check above did not fire, including on a source's
            // first call.
            return true;
        }
    }
}
