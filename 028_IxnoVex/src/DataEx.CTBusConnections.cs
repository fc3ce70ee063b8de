/*
 * Inserts a current-transformer element (EZCXFORM) between a bus and a neighbouring non-bus
 * device, writing CONNECT element strings into the transformer's connectionXML list. Each handler
 * reads a bus-side id and a component id from the first list in the dictionary. It looks both up
 * in m_ComponentToClass and the transformer in m_CTCompToClass, then branches on which end is not
 * a bus. The single-entry (CT1) handlers build two CONNECT strings themselves and drop the
 * replaced direct links with RemoveXMLConnStr. The multi-entry (CTn) handlers only find the device
 * beyond the non-bus end and pass the whole dictionary to CTArrayConnections. Two-pin and
 * three-pin variants differ only in the pin helpers and device interfaces they use, and
 * CTOnePinBus picks a one-pin handler by key count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalviRix;
using System.Collections;
using System.Windows.Forms;

namespace IxnoVex
{
    public partial class DataEx
    {

        /// <summary>
        /// This method processes the Type1 dev which has 1 primary winding and 1 secondary winding Connections for two pin devices.
        /// </summary>
        /// <param name="hashtb"></param>
        /// <param name="dev"></param>
        private void CT1TwoPinBusConn(Dictionary<object, List<string>> hashtb, string dev)
        {
            //Here the hashtable will have only one item.
            List<string> listBus = (List<string>) hashtb.Values.OfType<List<string>>().FirstOrDefault();

            //Bus Id
            int busId = 0;
            // Precondition: hashtb must hold at least one List<string> value with at least two
            // entries. An empty dictionary makes listBus null and the index throws. Entry 0 is
            // parsed as the bus-side id and entry 1 as the component id. A failed parse leaves 0,
            // which then becomes the lookup key "0".
            Int32.TryParse(listBus[0], out busId);

            //Component Id
            int compId = 0;
            Int32.TryParse(listBus[1], out compId);

            int transformerid = -1;
            // TryParse writes 0 on failure, so a non-numeric dev gives transformerid 0, not -1.
            // The value is only read at the end of the second branch, where it is passed to
            // Primembus.RemoveXMLConnStr.
            Int32.TryParse(dev, out transformerid);
            int fromPin = -1;
            int toPin = -1;

            // Both ends are looked up by the string form of the parsed ints, so a list entry "007"
            // is looked up as "7". Primembus is the entry named first in the list and toBus the
            // one named second.
            IDevice toBus = m_ComponentToClass[compId.ToString()] as IDevice;
            IDevice Primembus = m_ComponentToClass[busId.ToString()] as IDevice;

            // The transformer is found by the raw dev string rather than its parsed form. The
            // as-cast yields null for an entry of another class, and both branches below
            // dereference xformer.
            EZCXFORM xformer = m_CTCompToClass[dev] as EZCXFORM;

            // Starting pin pair for the bus-to-component direction. Each branch below calls
            // GetPinDev again with its own argument order before it reads fromPin or toPin.
            GetPinDev(Primembus, toBus, out fromPin, out toPin);
            ///Verify here wether the Bus is Fuse, because if the from device is fuse, Bus will be fuse's cfrom device.
            ///else if to device is fuse, then we need to make bus flow to the toZFormDev.
            ///const dev=2
            if (Primembus.nTable != (int)EZPRecord.eztBus)
            {
                //Here the ID does not contain the pin information.
                Device xfrmerDev = m_DevPinsDev[busId] as Device;
                // Case A: the first entry is not a bus, so it is treated as a two-pin device and
                // the transformer goes between it and whatever lies past its to pin. The as-cast
                // gives null for a device without ITwoPinDev, and the next call would then throw.
                // If both entries are buses, neither branch runs and no string is added.
                ITwoPinDev primaryFuse = Primembus as ITwoPinDev;
                int toPinDev = primaryFuse.GetToPinDev();
                // A to-pin device id of 0 means nothing is attached past the device. The method
                // then leaves without adding a connection string or removing any link.
                if (toPinDev == 0)
                {
                    return;
                }
                IDevice toZformerDev = null;
                fromPin = -1;
                toPin = -2;
                // Finds the device on the transformer's side of the two-pin device and overwrites
                // both pin variables through the out parameters. toZformerDev may come back null,
                // which selects the fallback path further down.
                GetPinDevFromTwoPinDev(primaryFuse, xformer, out toZformerDev, out fromPin, out toPin);
                IDevice toMinorBus = (m_ComponentToClass[toPinDev.ToString()] as IDevice);
                // toMinorBus is the found device from here on, so toMinorBus and toZformerDev are
                // null together or non-null together.
                toMinorBus = toZformerDev;

                //Here call the replace connection.
                EZConnection eZConnextPrim = new EZConnection();

                int transformeraddress = -1;
                Int32.TryParse(xformer.nAddress, out transformeraddress);

                eZConnextPrim.SID = xformer.nName;
                eZConnextPrim.SIID = xformer.nAddress;
                eZConnextPrim.SExtRef = xformer.nAddress;
                // The element tag comes from mapping the device's table number through
                // Helper.EZToEtapDevHash. Source ext ref and IID both take nAddress, so the two
                // attributes always carry the same text.
                eZConnextPrim.STag = (Helper.EZToEtapDevHash[(EZPRecord)xformer.nTable]).ToString();
                // Transformer pin 1 faces the non-bus two-pin device in both branches. Pin 0 is
                // used for the second string, which faces the device on the other side.
                eZConnextPrim.SPin = 1;

                // The target pin on Primembus is computed against the device behind it: toBus when
                // nothing was found past the two-pin device, otherwise the found device.
                if (toMinorBus == null)
                {
                    GetPinDev(toBus, Primembus, out fromPin, out toPin);
                }
                else
                {
                    GetPinDev(toMinorBus, Primembus, out fromPin, out toPin);                    
                }

                eZConnextPrim.TID = Primembus.nName;
                eZConnextPrim.TIID = Primembus.nAddress;
                eZConnextPrim.TExtRef = Primembus.nAddress;
                eZConnextPrim.TTag = (Helper.EZToEtapDevHash[(EZPRecord)Primembus.nTable]).ToString();

                eZConnextPrim.TPin = toPin;

                // Example: a transformer tagged X at address 12 wired to tag Y at address 30 with
                // toPin 2 gives <CONNECT FromElement="X" FromExtRef="12" FromIID="12" FromPin="1"
                // ToElement="Y" ToExtRef="30" ToIID="30" ToPin="2" />. This two-pin case A writes
                // TPin without the "BUS" check used in case B.
                string connectfromPrim = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ",
                    eZConnextPrim.STag, eZConnextPrim.SExtRef, eZConnextPrim.SIID, eZConnextPrim.SPin, eZConnextPrim.TTag, eZConnextPrim.TExtRef, eZConnextPrim.TIID, eZConnextPrim.TPin);

                xformer.connectionXML.Add(connectfromPrim);

                // With the transformer now wired to Primembus, Primembus drops its link to its
                // to-pin device id. The found device then drops its link back to busId, so the two
                // no longer join directly.
                Primembus.RemoveXMLConnStr(toPinDev);

                if (toMinorBus != null)
                {
                    toMinorBus.RemoveXMLConnStr(busId);
                }

                // Second string: transformer pin 0 to the device found past the two-pin device.
                // The target pin is the fromPin computed with that device as the first argument.
                if (toZformerDev != null)
                {
                    //Here call the replace connection.
                    transformeraddress = -1;
                    Int32.TryParse(xformer.nAddress, out transformeraddress);

                    eZConnextPrim.SID = xformer.nName;
                    eZConnextPrim.SIID = xformer.nAddress;
                    eZConnextPrim.SExtRef = xformer.nAddress;
                    eZConnextPrim.STag = (Helper.EZToEtapDevHash[(EZPRecord)xformer.nTable]).ToString();
                    eZConnextPrim.SPin = 0;

                    GetPinDev(toZformerDev, Primembus, out fromPin, out toPin);

                    // toMinorBus was set to toZformerDev above, so it is non-null inside this
                    // block.
                    eZConnextPrim.TID = toMinorBus.nName;
                    eZConnextPrim.TIID = toMinorBus.nAddress;
                    eZConnextPrim.TExtRef = toMinorBus.nAddress;
                    eZConnextPrim.TTag = (Helper.EZToEtapDevHash[(EZPRecord)toMinorBus.nTable]).ToString();

                    eZConnextPrim.TPin = fromPin;

                    connectfromPrim = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ",
                        eZConnextPrim.STag, eZConnextPrim.SExtRef, eZConnextPrim.SIID, eZConnextPrim.SPin, eZConnextPrim.TTag, eZConnextPrim.TExtRef, eZConnextPrim.TIID, eZConnextPrim.TPin);

                    xformer.connectionXML.Add(connectfromPrim);

                    return;
                }
                else
                {
                    transformeraddress = -1;
                    Int32.TryParse(xformer.nAddress, out transformeraddress);

                    eZConnextPrim.SID = xformer.nName;
                    eZConnextPrim.SIID = xformer.nAddress;
                    eZConnextPrim.SExtRef = xformer.nAddress;
                    eZConnextPrim.STag = (Helper.EZToEtapDevHash[(EZPRecord)xformer.nTable]).ToString();
                    eZConnextPrim.SPin = 0;

                    fromPin = 1;
                    // Fallback when no device was found: pin 0 goes to toBus, with toPin
                    // recomputed for Primembus to toBus. The out parameter replaces the 1 written
                    // on the line before.
                    GetPinDev(Primembus, toBus, out fromPin, out toPin);

                    eZConnextPrim.TID = toBus.nName;
                    eZConnextPrim.TIID = toBus.nAddress;
                    eZConnextPrim.TExtRef = toBus.nAddress;
                    eZConnextPrim.TTag = (Helper.EZToEtapDevHash[(EZPRecord)toBus.nTable]).ToString();

                    eZConnextPrim.TPin = toPin;

                    connectfromPrim = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ",
                        eZConnextPrim.STag, eZConnextPrim.SExtRef, eZConnextPrim.SIID, eZConnextPrim.SPin, eZConnextPrim.TTag, eZConnextPrim.TExtRef, eZConnextPrim.TIID, eZConnextPrim.TPin);

                    xformer.connectionXML.Add(connectfromPrim);
                    return;
                }
            }
            else if (toBus.nTable != (int)EZPRecord.eztBus)
            {
                //Here the ID does not contain the pin information.
                Device xfrmerDev = m_DevPinsDev[toBus] as Device;

                // Case B: the first entry is a bus but the second is not, so the second is treated
                // as the two-pin device. The transformer goes between it and the device before it.
                // It must implement ITwoPinDev, or the later call on sec_fuse throws.
                ITwoPinDev sec_fuse = toBus as ITwoPinDev;
                int from = sec_fuse.GetFromPinDev();
                IDevice fromDevice = (m_ComponentToClass[from.ToString()] as IDevice);
                IDevice fromZformerDev = null;
                fromPin = -1;
                toPin = -1;
                // fromZformerDev is the device on the transformer's side of the two-pin component,
                // or null. With null, the fallback below targets Primembus instead.
                GetPinDevFromTwoPinDev(sec_fuse, xformer, out fromZformerDev, out fromPin, out toPin);
                fromDevice = fromZformerDev;

                //Here call the replace connection.
                EZConnection eZConnextstidebus = new EZConnection();

                int transformeraddress = -1;
                Int32.TryParse(xformer.nAddress, out transformeraddress);

                eZConnextstidebus.SID = xformer.nName;
                eZConnextstidebus.SIID = xformer.nAddress;
                eZConnextstidebus.SExtRef = xformer.nAddress;
                eZConnextstidebus.STag = (Helper.EZToEtapDevHash[(EZPRecord)xformer.nTable]).ToString();
                eZConnextstidebus.SPin = 1;

                // The target pin on toBus is computed against whichever device will sit on the
                // other side: Primembus when nothing was found, otherwise the found device.
                if (fromDevice == null)
                {
                    GetPinDev(Primembus, toBus, out fromPin, out toPin);
                }
                else
                {
                    GetPinDev(fromDevice, toBus, out fromPin, out toPin);
                }

                eZConnextstidebus.TID = toBus.nName;
                eZConnextstidebus.TIID = toBus.nAddress;
                eZConnextstidebus.TExtRef = toBus.nAddress;
                eZConnextstidebus.TTag = (Helper.EZToEtapDevHash[(EZPRecord)toBus.nTable]).ToString();

                eZConnextstidebus.TPin = toPin;

               
                // When the target's mapped tag is exactly "BUS", the pin comes from
                // VerifyToPinBusConnection, keyed by the bus address string, and the GetPinDev
                // result is replaced.
                if (eZConnextstidebus.TTag == "BUS")
                {
                    int conn_fromPin;
                    VerifyToPinBusConnection(eZConnextstidebus.TIID, out conn_fromPin);
                    eZConnextstidebus.TPin = conn_fromPin;
                }
                string connecttoScndBus = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ",
                    eZConnextstidebus.STag, eZConnextstidebus.SExtRef, eZConnextstidebus.SIID, eZConnextstidebus.SPin, eZConnextstidebus.TTag, eZConnextstidebus.TExtRef, eZConnextstidebus.TIID, eZConnextstidebus.TPin);

                xformer.connectionXML.Add(connecttoScndBus);

                // toBus drops its link to busId now that the transformer sits between it and the
                // bus side.
                toBus.RemoveXMLConnStr(busId);

                if (fromZformerDev != null)
                {
                    int m_conn_toPin = 0;
                    // The found device's address is parsed to an int because RemoveXMLConnStr
                    // takes an int id. A non-numeric address gives 0, so the removal is then
                    // called with 0.
                    int.TryParse(fromDevice.nAddress, out m_conn_toPin);
                    toBus.RemoveXMLConnStr(m_conn_toPin);

                    transformeraddress = -1;
                    Int32.TryParse(xformer.nAddress, out transformeraddress);

                    eZConnextstidebus.SID = xformer.nName;
                    eZConnextstidebus.SIID = xformer.nAddress;
                    eZConnextstidebus.SExtRef = xformer.nAddress;
                    eZConnextstidebus.STag = (Helper.EZToEtapDevHash[(EZPRecord)xformer.nTable]).ToString();
                    eZConnextstidebus.SPin = 0;

                    // The pin on the found device is its fromPin relative to toBus, later subject
                    // to the same "BUS" override.
                    GetPinDev(fromZformerDev, toBus, out fromPin, out toPin);

                    eZConnextstidebus.TID = fromDevice.nName;
                    eZConnextstidebus.TIID = fromDevice.nAddress;
                    eZConnextstidebus.TExtRef = fromDevice.nAddress;
                    eZConnextstidebus.TTag = (Helper.EZToEtapDevHash[(EZPRecord)fromDevice.nTable]).ToString();

                    eZConnextstidebus.TPin = fromPin;
                    if (eZConnextstidebus.TTag == "BUS")
                    {
                        int conn_fromPin;
                        VerifyToPinBusConnection(eZConnextstidebus.TIID, out conn_fromPin);
                        eZConnextstidebus.TPin = conn_fromPin;
                    }

                    connecttoScndBus = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ",
                    eZConnextstidebus.STag, eZConnextstidebus.SExtRef, eZConnextstidebus.SIID, eZConnextstidebus.SPin, eZConnextstidebus.TTag, eZConnextstidebus.TExtRef, eZConnextstidebus.TIID, eZConnextstidebus.TPin);

                    xformer.connectionXML.Add(connecttoScndBus);
                    return;
                }
                else
                {
                    toBus.RemoveXMLConnStr(busId);

                    transformeraddress = -1;
                    Int32.TryParse(xformer.nAddress, out transformeraddress);

                    eZConnextstidebus.SID = xformer.nName;
                    eZConnextstidebus.SIID = xformer.nAddress;
                    eZConnextstidebus.SExtRef = xformer.nAddress;
                    eZConnextstidebus.STag = (Helper.EZToEtapDevHash[(EZPRecord)xformer.nTable]).ToString();
                    eZConnextstidebus.SPin = 0;

                    // Fallback when no device was found: pin 0 goes straight to Primembus, using
                    // the fromPin from Primembus to toBus. The out call replaces the 1 assigned
                    // here.
                    fromPin = 1;

                    GetPinDev(Primembus, toBus, out fromPin, out toPin);

                    eZConnextstidebus.TID = Primembus.nName;
                    eZConnextstidebus.TIID = Primembus.nAddress;
                    eZConnextstidebus.TExtRef = Primembus.nAddress;
                    eZConnextstidebus.TTag = (Helper.EZToEtapDevHash[(EZPRecord)Primembus.nTable]).ToString();

                    eZConnextstidebus.TPin = fromPin;
                     
                    if (eZConnextstidebus.TTag == "BUS")
                    {
                        int conn_fromPin;
                        VerifyToPinBusConnection(eZConnextstidebus.TIID, out conn_fromPin);
                        eZConnextstidebus.TPin = conn_fromPin;
                    }

                    connecttoScndBus = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ",
                    eZConnextstidebus.STag, eZConnextstidebus.SExtRef, eZConnextstidebus.SIID, eZConnextstidebus.SPin, eZConnextstidebus.TTag, eZConnextstidebus.TExtRef, eZConnextstidebus.TIID, eZConnextstidebus.TPin);

                    xformer.connectionXML.Add(connecttoScndBus);

                    // Primembus is given the id parsed from dev, whereas every other
                    // RemoveXMLConnStr call in this method passes a bus or device id.
                    Primembus.RemoveXMLConnStr(transformerid);

                    return;
                }
            }
        }


        /// <summary>
        /// This method processes the Type1 dev which has 1 primary winding and 1 secondary winding Connections for two pin devices.
        /// </summary>
        /// <param name="hashtb"></param>
        /// <param name="dev"></param>
        private void CTnTwoPinBusConn(Dictionary<object, List<string>> hashtb, string dev)
        {
            //Here the hashtable will have only one item.
            List<string> listBus = hashtb.Values.OfType<List<string>>().FirstOrDefault();

            //Bus Id
            int busId = 0;
            // Same input contract as CT1TwoPinBusConn: the first list supplies the bus-side id at
            // entry 0 and the component id at entry 1. Both must parse to keys present in
            // m_ComponentToClass.
            Int32.TryParse(listBus[0], out busId);

            //Component Id
            int compId = 0;
            Int32.TryParse(listBus[1], out compId);

            int transformerid = -1;
            Int32.TryParse(dev, out transformerid);
            int fromPin = 0;
            int toPin = 0;

            IDevice toBus = m_ComponentToClass[compId.ToString()] as IDevice;
            IDevice Primembus = m_ComponentToClass[busId.ToString()] as IDevice;

            // Transformer lookup by the raw dev string. Here it is only handed to the pin helper,
            // which picks the neighbour on the transformer's side.
            EZCXFORM xformer = m_CTCompToClass[dev] as EZCXFORM;

            ///Verify here wether the Bus is Fuse, because if the from device is fuse, Bus will be fuse's cfrom device.
            ///else if to device is fuse, then we need to make bus flow to the toZFormDev.
            ///const dev=2
            if (Primembus.nTable != (int)EZPRecord.eztBus)
            {
                // Case A: the first entry is not a bus and must implement ITwoPinDev. If both
                // entries are buses, neither branch runs and CTArrayConnections is not called.
                ITwoPinDev primaryFuse = Primembus as ITwoPinDev;
                IDevice toZformerDev = null;
                GetPinDevFromTwoPinDev(primaryFuse, xformer, out toZformerDev, out fromPin, out toPin);
                // When no neighbour is found past the two-pin device, toBus stands in, so the
                // second argument below is null only if toBus is.
                if (toZformerDev == null)
                {
                    toZformerDev = toBus;
                }
                // The whole dictionary is passed on, not just the first list, with the non-bus
                // device first and its neighbour second. The pin values found above are not
                // passed.
                CTArrayConnections(hashtb, Primembus, toZformerDev);
                return;
            }
            else if (toBus.nTable != (int)EZPRecord.eztBus)
            {
                //Here the ID does not contain the pin information.
                ITwoPinDev sec_fuse = toBus as ITwoPinDev;
                IDevice fromZformerDev = null;
                GetPinDevFromTwoPinDev(sec_fuse, xformer, out fromZformerDev, out fromPin, out toPin);
                if (fromZformerDev == null)
                {
                    fromZformerDev = Primembus;
                }
                string transformeradd = fromZformerDev.nAddress;
                // Argument order again puts the non-bus device first, here toBus, and its
                // neighbour second.
                CTArrayConnections(hashtb, toBus, fromZformerDev);
                return;
            }
        }

        /// <summary>
        /// This method processes the Type1 dev which has 1 primary winding and 1 secondary winding Connections for Three pin devices.
        /// </summary>
        /// <param name="hashtb"></param>
        /// <param name="dev"></param>
        private void CT1ThreePinBusConn(Dictionary<object, List<string>> hashtb, string dev)
        {
            //Here the hashtable will have only one item.
            List<string> listBus = (List<string>)hashtb.Values.OfType<List<string>>().FirstOrDefault();

            //Bus Id
            int busId = 0;
            // Same input contract as the two-pin handlers. The three-pin helpers used below take
            // one more out value, which this method only receives.
            Int32.TryParse(listBus[0], out busId);

            //Component Id
            int compId = 0;
            Int32.TryParse(listBus[1], out compId);

            int transformerid = -1;
            Int32.TryParse(dev, out transformerid);
            int fromPin = -1;
            int toPin = -1;
            int aulomaticConnFromPinDevId = -1;
            IDevice toBus = m_ComponentToClass[compId.ToString()] as IDevice;
            IDevice Primembus = m_ComponentToClass[busId.ToString()] as IDevice;

            EZCXFORM xformer = m_CTCompToClass[dev] as EZCXFORM;

            
            // Starting pin pair from the three-pin helper. Each branch recomputes the pins before
            // reading them.
            GetPinDevThreePin(Primembus, toBus, out fromPin, out toPin, out aulomaticConnFromPinDevId);
            ///Verify here wether the Bus is Fuse, because if the from device is fuse, Bus will be fuse's cfrom device.
            ///else if to device is fuse, then we need to make bus flow to the toZFormDev.
            ///const dev=2
            if (Primembus.nTable != (int)EZPRecord.eztBus)
            {
                //Here the ID does not contain the pin information.
                Device xfrmerDev = m_DevPinsDev[busId] as Device;
                // Case A for three-pin devices: the first entry must implement IThreePinDev. Its
                // primary pin device id plays the role of the two-pin to-pin id.
                IThreePinDev primaryFuse = Primembus as IThreePinDev;
                int toPinDev = primaryFuse.GetPrimPinDev();
                // A primary pin device id of 0 means nothing is attached on that side, so no
                // string is written and no link is removed.
                if (toPinDev == 0)
                {
                    return;
                }
                IDevice toZformerDev = null;
                fromPin = -1;
                toPin = -2;
                // Finds the neighbour on the transformer's side of the three-pin device. Null
                // selects the fallback to toBus further down.
                GetPinDevFromThreePinDev(primaryFuse, xformer, out toZformerDev, out fromPin, out toPin, out aulomaticConnFromPinDevId);
                IDevice toMinorBus = (m_ComponentToClass[toPinDev.ToString()] as IDevice);
                toMinorBus = toZformerDev;


               


                //Here call the replace connection.
                EZConnection eZConnextPrim = new EZConnection();

                int transformeraddress = -1;
                Int32.TryParse(xformer.nAddress, out transformeraddress);

                eZConnextPrim.SID = xformer.nName;
                eZConnextPrim.SIID = xformer.nAddress;
                eZConnextPrim.SExtRef = xformer.nAddress;
                eZConnextPrim.STag = (Helper.EZToEtapDevHash[(EZPRecord)xformer.nTable]).ToString();
                eZConnextPrim.SPin = 1;
                                
                // The target pin on Primembus is computed against toBus when no neighbour was
                // found, otherwise against the neighbour.
                if (toMinorBus == null)
                {
                    GetPinDevThreePin(toBus, Primembus, out fromPin, out toPin, out aulomaticConnFromPinDevId);
                }
                else
                {
                    GetPinDevThreePin(toMinorBus, Primembus, out fromPin, out toPin, out aulomaticConnFromPinDevId);
                }

                eZConnextPrim.TID = Primembus.nName;
                eZConnextPrim.TIID = Primembus.nAddress;
                eZConnextPrim.TExtRef = Primembus.nAddress;
                eZConnextPrim.TTag = (Helper.EZToEtapDevHash[(EZPRecord)Primembus.nTable]).ToString();
                eZConnextPrim.TPin = toPin;
                // Unlike the two-pin case A, every string in this method passes the "BUS" check. A
                // target mapped to "BUS" takes its pin from VerifyToPinBusConnection.
                if (eZConnextPrim.TTag == "BUS")
                {
                    int conn_fromPin;
                    VerifyToPinBusConnection(eZConnextPrim.TIID, out conn_fromPin);
                    eZConnextPrim.TPin = conn_fromPin;
                }

                string connectfromPrim = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ",
                    eZConnextPrim.STag, eZConnextPrim.SExtRef, eZConnextPrim.SIID, eZConnextPrim.SPin, eZConnextPrim.TTag, eZConnextPrim.TExtRef, eZConnextPrim.TIID, eZConnextPrim.TPin);

                xformer.connectionXML.Add(connectfromPrim);

                // Same unlinking as the two-pin case: the three-pin device drops its primary-side
                // device, and the neighbour drops its link back to busId.
                Primembus.RemoveXMLConnStr(toPinDev);

                if (toMinorBus != null)
                {
                    toMinorBus.RemoveXMLConnStr(busId);
                }

                // Second string: transformer pin 0 to the found neighbour, with its fromPin
                // relative to Primembus.
                if (toZformerDev != null)
                {
                    //Here call the replace connection.
                    transformeraddress = -1;
                    Int32.TryParse(xformer.nAddress, out transformeraddress);

                    eZConnextPrim.SID = xformer.nName;
                    eZConnextPrim.SIID = xformer.nAddress;
                    eZConnextPrim.SExtRef = xformer.nAddress;
                    eZConnextPrim.STag = (Helper.EZToEtapDevHash[(EZPRecord)xformer.nTable]).ToString();
                    eZConnextPrim.SPin = 0;

                    // Three-pin pins of the neighbour measured against Primembus. The fromPin
                    // result becomes the target pin below.
                    GetPinDevThreePin(toZformerDev, Primembus, out fromPin, out toPin, out aulomaticConnFromPinDevId);

                    eZConnextPrim.TID = toMinorBus.nName;
                    eZConnextPrim.TIID = toMinorBus.nAddress;
                    eZConnextPrim.TExtRef = toMinorBus.nAddress;
                    eZConnextPrim.TTag = (Helper.EZToEtapDevHash[(EZPRecord)toMinorBus.nTable]).ToString();

                    eZConnextPrim.TPin = fromPin;
                    if (eZConnextPrim.TTag == "BUS")
                    {
                        int conn_fromPin;
                        VerifyToPinBusConnection(eZConnextPrim.TIID, out conn_fromPin);
                        eZConnextPrim.TPin = conn_fromPin;
                    }

                    connectfromPrim = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ",
                        eZConnextPrim.STag, eZConnextPrim.SExtRef, eZConnextPrim.SIID, eZConnextPrim.SPin, eZConnextPrim.TTag, eZConnextPrim.TExtRef, eZConnextPrim.TIID, eZConnextPrim.TPin);

                    xformer.connectionXML.Add(connectfromPrim);

                    return;
                }
                else
                {
                    transformeraddress = -1;
                    Int32.TryParse(xformer.nAddress, out transformeraddress);

                    eZConnextPrim.SID = xformer.nName;
                    eZConnextPrim.SIID = xformer.nAddress;
                    eZConnextPrim.SExtRef = xformer.nAddress;
                    eZConnextPrim.STag = (Helper.EZToEtapDevHash[(EZPRecord)xformer.nTable]).ToString();
                    eZConnextPrim.SPin = 0;

                    fromPin = 1;
                    // Fallback when no neighbour was found: pin 0 goes to toBus, with toPin from
                    // Primembus to toBus.
                    GetPinDevThreePin(Primembus, toBus, out fromPin, out toPin, out aulomaticConnFromPinDevId);

                    eZConnextPrim.TID = toBus.nName;
                    eZConnextPrim.TIID = toBus.nAddress;
                    eZConnextPrim.TExtRef = toBus.nAddress;
                    eZConnextPrim.TTag = (Helper.EZToEtapDevHash[(EZPRecord)toBus.nTable]).ToString();

                    eZConnextPrim.TPin = toPin;
                    if (eZConnextPrim.TTag == "BUS")
                    {
                        int conn_fromPin;
                        VerifyToPinBusConnection(eZConnextPrim.TIID, out conn_fromPin);
                        eZConnextPrim.TPin = conn_fromPin;
                    }

                    connectfromPrim = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ",
                    eZConnextPrim.STag, eZConnextPrim.SExtRef, eZConnextPrim.SIID, eZConnextPrim.SPin, eZConnextPrim.TTag, eZConnextPrim.TExtRef, eZConnextPrim.TIID, eZConnextPrim.TPin);

                    xformer.connectionXML.Add(connectfromPrim);
                    return;
                }
            }
            else if (toBus.nTable != (int)EZPRecord.eztBus)
            {
                //Here the ID does not contain the pin information.
                Device toFuse = m_DevPinsDev[toBus] as Device;
                
                // Case B for three-pin devices: the second entry must implement IThreePinDev, and
                // the transformer is inserted on its secondary side.
                IThreePinDev sec_fuse = toBus as IThreePinDev;
                int secPin = sec_fuse.GetSecPinDev();
                IDevice fromsec_fuse_bus = (m_ComponentToClass[secPin.ToString()] as IDevice);
                IDevice fromsec_Fuse_bus = null;

                fromPin = -1;
                toPin = -1;
                // fromsec_Fuse_bus receives the neighbour and is copied into fromsec_fuse_bus on
                // the next line. From then on both names hold the same reference.
                GetPinDevFromThreePinDev(sec_fuse, xformer, out fromsec_Fuse_bus, out fromPin, out toPin, out aulomaticConnFromPinDevId);
                fromsec_fuse_bus = fromsec_Fuse_bus;

                //Here call the replace connection.
                EZConnection eZConnextstidebus = new EZConnection();

                int transformeraddress = -1;
                Int32.TryParse(xformer.nAddress, out transformeraddress);

                eZConnextstidebus.SID = xformer.nName;
                eZConnextstidebus.SIID = xformer.nAddress;
                eZConnextstidebus.SExtRef = xformer.nAddress;
                eZConnextstidebus.STag = (Helper.EZToEtapDevHash[(EZPRecord)xformer.nTable]).ToString();
                eZConnextstidebus.SPin = 1;

                // The target pin on toBus is computed against Primembus when no neighbour was
                // found, otherwise against the neighbour.
                if (fromsec_fuse_bus == null)
                {
                    GetPinDevThreePin(Primembus, toBus, out fromPin, out toPin, out aulomaticConnFromPinDevId);
                }
                else
                {
                    GetPinDevThreePin(fromsec_fuse_bus, toBus, out fromPin, out toPin, out aulomaticConnFromPinDevId);
                }

                eZConnextstidebus.TID = toBus.nName;
                eZConnextstidebus.TIID = toBus.nAddress;
                eZConnextstidebus.TExtRef = toBus.nAddress;
                eZConnextstidebus.TTag = (Helper.EZToEtapDevHash[(EZPRecord)toBus.nTable]).ToString();

                eZConnextstidebus.TPin = toPin;

                // A target mapped to the "BUS" tag gets its pin from VerifyToPinBusConnection
                // instead of the helper result.
                if (eZConnextstidebus.TTag == "BUS")
                {
                    int conn_fromPin;
                    VerifyToPinBusConnection(eZConnextstidebus.TIID, out conn_fromPin);
                    eZConnextstidebus.TPin = conn_fromPin;
                }

                string connecttoScndBus = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ",
                    eZConnextstidebus.STag, eZConnextstidebus.SExtRef, eZConnextstidebus.SIID, eZConnextstidebus.SPin, eZConnextstidebus.TTag, eZConnextstidebus.TExtRef, eZConnextstidebus.TIID, eZConnextstidebus.TPin);

                xformer.connectionXML.Add(connecttoScndBus);

                // toBus drops its link to busId now that the transformer sits between it and the
                // bus side.
                toBus.RemoveXMLConnStr(busId);

                if (fromsec_fuse_bus != null)
                {
                   

                    int m_conn_toPin = 0;
                    // The neighbour's address is parsed to the int id RemoveXMLConnStr takes. A
                    // non-numeric address parses to 0.
                    int.TryParse(fromsec_fuse_bus.nAddress, out m_conn_toPin);
                    toBus.RemoveXMLConnStr(m_conn_toPin);

                    transformeraddress = -1;
                    Int32.TryParse(xformer.nAddress, out transformeraddress);

                    eZConnextstidebus.SID = xformer.nName;
                    eZConnextstidebus.SIID = xformer.nAddress;
                    eZConnextstidebus.SExtRef = xformer.nAddress;
                    eZConnextstidebus.STag = (Helper.EZToEtapDevHash[(EZPRecord)xformer.nTable]).ToString();
                    eZConnextstidebus.SPin = 0;

                    // Pins of the neighbour relative to toBus. fromPin becomes the target pin of
                    // the second string.
                    GetPinDevThreePin(fromsec_Fuse_bus, toBus, out fromPin, out toPin, out aulomaticConnFromPinDevId);

                    eZConnextstidebus.TID = fromsec_fuse_bus.nName;
                    eZConnextstidebus.TIID = fromsec_fuse_bus.nAddress;
                    eZConnextstidebus.TExtRef = fromsec_fuse_bus.nAddress;
                    eZConnextstidebus.TTag = (Helper.EZToEtapDevHash[(EZPRecord)fromsec_fuse_bus.nTable]).ToString();

                    eZConnextstidebus.TPin = fromPin;

                    if (eZConnextstidebus.TTag == "BUS")
                    {
                        int conn_fromPin;
                        VerifyToPinBusConnection(eZConnextstidebus.TIID, out conn_fromPin);
                        eZConnextstidebus.TPin = conn_fromPin;
                    }

                    connecttoScndBus = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ",
                    eZConnextstidebus.STag, eZConnextstidebus.SExtRef, eZConnextstidebus.SIID, eZConnextstidebus.SPin, eZConnextstidebus.TTag, eZConnextstidebus.TExtRef, eZConnextstidebus.TIID, eZConnextstidebus.TPin);

                    xformer.connectionXML.Add(connecttoScndBus);
                    return;
                }
                else
                {
                    toBus.RemoveXMLConnStr(busId);

                    transformeraddress = -1;
                    Int32.TryParse(xformer.nAddress, out transformeraddress);

                    eZConnextstidebus.SID = xformer.nName;
                    eZConnextstidebus.SIID = xformer.nAddress;
                    eZConnextstidebus.SExtRef = xformer.nAddress;
                    eZConnextstidebus.STag = (Helper.EZToEtapDevHash[(EZPRecord)xformer.nTable]).ToString();
                    eZConnextstidebus.SPin = 0;

                    fromPin = 1;

                    // Fallback: pin 0 goes straight to Primembus, using fromPin from Primembus to
                    // toBus. The out call replaces the 1 assigned above.
                    GetPinDevThreePin(Primembus, toBus, out fromPin, out toPin, out aulomaticConnFromPinDevId);

                    eZConnextstidebus.TID = Primembus.nName;
                    eZConnextstidebus.TIID = Primembus.nAddress;
                    eZConnextstidebus.TExtRef = Primembus.nAddress;
                    eZConnextstidebus.TTag = (Helper.EZToEtapDevHash[(EZPRecord)Primembus.nTable]).ToString();

                    eZConnextstidebus.TPin = fromPin;

                    if (eZConnextstidebus.TTag == "BUS")
                    {
                        int conn_fromPin;
                        VerifyToPinBusConnection(eZConnextstidebus.TIID, out conn_fromPin);
                        eZConnextstidebus.TPin = conn_fromPin;
                    }

                    connecttoScndBus = string.Format(@"<CONNECT FromElement=""{0}""  FromExtRef=""{1}"" FromIID=""{2}"" FromPin=""{3}""  ToElement=""{4}"" ToExtRef=""{5}"" ToIID=""{6}"" ToPin=""{7}"" /> ",
                    eZConnextstidebus.STag, eZConnextstidebus.SExtRef, eZConnextstidebus.SIID, eZConnextstidebus.SPin, eZConnextstidebus.TTag, eZConnextstidebus.TExtRef, eZConnextstidebus.TIID, eZConnextstidebus.TPin);

                    xformer.connectionXML.Add(connecttoScndBus);

                    // As in the two-pin case B fallback, Primembus is given the id parsed from dev
                    // rather than a bus or device id.
                    Primembus.RemoveXMLConnStr(transformerid);

                    return;
                }
            }
        }


        /// <summary>
        /// This method processes the Type1 dev which has 1 primary winding and 1 secondary winding Connections for Three pin devices.
        /// </summary>
        /// <param name="hashtb"></param>
        /// <param name="dev"></param>
        private void CTnThreePinBusConn(Dictionary<object, List<string>> hashtb, string dev)
        {
            //Here the hashtable will have only one item.
            List<string> listBus = hashtb.Values.OfType<List<string>>().FirstOrDefault();

            //Bus Id
            int busId = 0;
            // Same input contract as the other handlers: the first list must have a parsable
            // bus-side id at entry 0 and component id at entry 1.
            Int32.TryParse(listBus[0], out busId);

            //Component Id
            int compId = 0;
            Int32.TryParse(listBus[1], out compId);

            int transformerid = -1;
            Int32.TryParse(dev, out transformerid);
            int fromPin = 0;
            int toPin = 0;
            int aulomaticConnFromPinDevId = 0;

            IDevice toBus = m_ComponentToClass[compId.ToString()] as IDevice;
            IDevice Primembus = m_ComponentToClass[busId.ToString()] as IDevice;

            // Transformer lookup by raw dev string, used only by the three-pin pin helper below.
            EZCXFORM xformer = m_CTCompToClass[dev] as EZCXFORM;

            ///Verify here wether the Bus is Fuse, because if the from device is fuse, Bus will be fuse's cfrom device.
            ///else if to device is fuse, then we need to make bus flow to the toZformDev.
            ///const dev=2
            if (Primembus.nTable != (int)EZPRecord.eztBus)
            {
                // Case A: the first entry must implement IThreePinDev. When both entries are
                // buses, nothing below runs.
                IThreePinDev primaryFuse = Primembus as IThreePinDev;
                IDevice toZformerDev = null;
                GetPinDevFromThreePinDev(primaryFuse, xformer, out toZformerDev, out fromPin, out toPin, out aulomaticConnFromPinDevId);
                // toBus stands in when no neighbour is found past the three-pin device.
                if (toZformerDev == null)
                {
                    toZformerDev = toBus;
                }
                // Hands the whole dictionary to CTArrayConnections with the non-bus device first
                // and its neighbour second. The pin outputs are dropped.
                CTArrayConnections(hashtb, Primembus, toZformerDev);
                return;
            }
            else if (toBus.nTable != (int)EZPRecord.eztBus)
            {
                //Here the ID does not contain the pin information.
                IThreePinDev sec_fuse = toBus as IThreePinDev;
                IDevice fromZformerDev = null;
                GetPinDevFromThreePinDev(sec_fuse, xformer, out fromZformerDev, out fromPin, out toPin, out aulomaticConnFromPinDevId);
                if (fromZformerDev == null)
                {
                    fromZformerDev = Primembus;
                }
                // Same argument order as case A: the non-bus device, here toBus, comes first.
                CTArrayConnections(hashtb, toBus, fromZformerDev);
                return;
            }
        }

        /// <summary>
        /// This method processes the Type2 and Type 3 of Connection from one Secondary bus to Primary bus
        /// </summary>
        /// <param name="hashtb"></param>
        /// <param name="dev"></param>
        private void CTOnePinBus(Dictionary<object, List<string>> hashtb, string dev)
        {
            // Dispatch by key count: one key goes to CT1OnePinBus, two or more to CTnOnePinBus. An
            // empty dictionary matches neither and nothing happens. For example, a dictionary with
            // three keys takes the second path.
            if (hashtb.Keys.Count == 1)
            {
                ///This is Type 1 
                this.CT1OnePinBus(hashtb, dev);
            }
            else if (hashtb.Keys.Count >= 2)
            {
                ///This is Type 2 and Type 3
                CTnOnePinBus(hashtb, dev);
            }
            
        }        
    }
}
