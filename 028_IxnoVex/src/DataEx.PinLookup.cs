/*
 * Works out which numbered pin of a network device faces a neighbouring device, and uses that to
 * write CONNECT strings that thread a chain of CTs between two devices. GetPinDev and
 * GetPinDevThreePin compare a device's pin neighbour addresses against the other device's parsed
 * address. They read those neighbours through IOnePinDev, ITwoPinDev, IProtDev or IThreePinDev,
 * and a pin of -1 means no match. GetMiddleDevFromOnePinDev, GetPinDevFromTwoPinDev and
 * GetPinDevFromThreePinDev look up neighbours in the shared m_ComponentToClass and m_DevPinsDev
 * tables, pick the one tied to both recorded ends of the current EZCXFORM, and delegate to those
 * pin lookups. CTArrayConnections walks an ordered CT key map, adds CT-to-CT and end-device-to-CT
 * strings through AddXMlConnStr and drops the direct first-to-last link. CTTwoPinBus and
 * CTThreePinBus route a map by its key count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVex
{
    public partial class DataEx
    {
        /// <summary>
        /// Finds the pin of dev1 that faces dev2 (pin1) and the pin of dev2 that faces dev1 (pin2),
        /// each 0-based, or -1 when nothing matches. The dev2 block, when it runs, overwrites
        /// bOutSuccess, so the return value reflects the last block that ran. If both pins are
        /// fixed by table type, neither switch runs and false is returned with both pins set.
        /// Example: a two-pin dev1 whose to-pin neighbour is 42, paired with a dev2 whose address
        /// is "42", gives pin1 = 1.
        /// </summary>
        private bool GetPinDev(IDevice dev1, IDevice dev2, out int pin1, out int pin2)
        {
            bool bOutSuccess = false;

            pin1 = -1; pin2 = -1;
            // A null device keeps address -1. int.TryParse sets its out value to 0 when the text
            // is not a number, so a non-numeric address becomes 0, not -1, and can match a
            // neighbour entry of 0.
            int nDev1Addr = -1; if (dev1 != null) { int.TryParse(dev1.nAddress, out nDev1Addr); }
            int nDev2Addr = -1; if (dev2 != null) { int.TryParse(dev2.nAddress, out nDev2Addr); }
            if (dev1 != null)
            {
                // Three-winding transformers and feeders get a fixed pin without looking at
                // neighbours: 1 on the dev1 side and 0 on the dev2 side. That fixed pin also skips
                // the matching switch below.
                if (dev1.nTable == (Int16)EZPRecord.ptTHREEWINDING_TX || dev1.nTable == (Int16)EZPRecord.ptFEEDER)
                    pin1 = 1;
            }
            if (dev2 != null)
            {
                if (dev2.nTable == (Int16)EZPRecord.ptTHREEWINDING_TX || dev2.nTable == (Int16)EZPRecord.ptFEEDER)
                    pin2 = 0;
            }

            if (dev1 != null && pin1 == -1)
            {
                int nPins = dev1.GetPins();
                // This switch has no default, so a dev1 reporting more than three pins leaves
                // bOutSuccess as it was.
                switch (nPins)
                {
                    case 0:
                        bOutSuccess = false;
                        break;
                    case 1:
                        // Assumes any device reporting one pin implements IOnePinDev, since the
                        // cast is used directly. Success is set only when the single neighbour is
                        // dev2.
                        IOnePinDev onePin = dev1 as IOnePinDev;
                        if (onePin.GetOnePinDev() == nDev2Addr) { pin1 = 0; bOutSuccess = true; }
                        break;
                    case 2:
                        // IProtDev takes priority: its from and to neighbours are used when
                        // present, otherwise the ITwoPinDev pin neighbours. Both stay -1 if
                        // neither interface applies.
                        IProtDev protDev = dev1 as IProtDev;
                        ITwoPinDev twoPinDev = dev1 as ITwoPinDev;

                        int nFromDev1 = -1, nToDev1 = -1;
                        if (protDev != null)
                        {
                            nFromDev1 = protDev.GetFromDev();
                            nToDev1 = protDev.GetToDev();
                        }
                        else if (twoPinDev != null)
                        {
                            nFromDev1 = twoPinDev.GetFromPinDev();
                            nToDev1 = twoPinDev.GetToPinDev();
                        }
                        // From maps to pin 0 and to maps to pin 1. If both neighbours equal dev2,
                        // the later test wins and pin1 is 1.
                        if (nFromDev1 == nDev2Addr) pin1 = 0;
                        if (nToDev1 == nDev2Addr) pin1 = 1;

                        // Fallback for two-pin devices with neither interface: a UPS is matched by
                        // comparing its trimmed A_BRK0 and A_BRK1 strings with dev2's address text
                        // rather than the parsed number. A match on A_BRK1 wins over A_BRK0.
                        if ((protDev == null) && (twoPinDev == null) && pin1 == -1)
                        {
                            EZUPS objUPS = dev1 as EZUPS;
                            if (objUPS != null)
                            {
                                if (objUPS.A_BRK0.Trim().Equals(dev2.nAddress.Trim()))
                                {
                                    pin1 = 0;
                                }
                                if (objUPS.A_BRK1.Trim().Equals(dev2.nAddress.Trim()))
                                {
                                    pin1 = 1;
                                }
                            }

                        }

                        // Success is reported even when no pin matched, so callers still need to
                        // check pin1 for -1.
                        bOutSuccess = true;
                        break;
                    case 3:
                        int npin1Dev1 = -1, npin2Dev1 = -1, npin3Dev1 = -1;
                        IThreePinDev threePinDev = dev1 as IThreePinDev;
                        if (threePinDev != null)
                        {
                            npin1Dev1 = threePinDev.GetPrimPinDev();
                            npin2Dev1 = threePinDev.GetSecPinDev();
                            npin3Dev1 = threePinDev.GetTerPinDev();
                        }

                        // Primary, secondary and tertiary neighbours map to pins 0, 1 and 2. They
                        // are tested in that order, so the last match wins.
                        if (npin1Dev1 == nDev2Addr) pin1 = 0;
                        if (npin2Dev1 == nDev2Addr) pin1 = 1;
                        if (npin3Dev1 == nDev2Addr) pin1 = 2;
                        bOutSuccess = true;
                        break;
                }
            }

            // Mirror of the dev1 block with the roles swapped: dev2's neighbours are compared
            // against dev1's address, and the result goes to pin2.
            if (dev2 != null && pin2 == -1)
            {
                int nPins = dev2.GetPins();
                switch (nPins)
                {
                    case 0:
                        bOutSuccess = false;
                        break;
                    case 1:
                        IOnePinDev onePin = dev2 as IOnePinDev;
                        // Unlike the dev1 side, success is set here whether or not the single
                        // neighbour matched.
                        if (onePin.GetOnePinDev() == nDev1Addr) pin2 = 0;
                        bOutSuccess = true;
                        break;
                    case 2:
                        IProtDev protDev = dev2 as IProtDev;
                        ITwoPinDev twoPinDev = dev2 as ITwoPinDev;

                        int nFromDev1 = -1, nToDev1 = -1;
                        if (protDev != null)
                        {
                            nFromDev1 = protDev.GetFromDev();
                            nToDev1 = protDev.GetToDev();
                        }
                        else if (twoPinDev != null)
                        {
                            nFromDev1 = twoPinDev.GetFromPinDev();
                            nToDev1 = twoPinDev.GetToPinDev();
                        }
                        if (nFromDev1 == nDev1Addr) pin2 = 0;
                        if (nToDev1 == nDev1Addr) pin2 = 1;

                        if ((protDev == null) && (twoPinDev == null) && pin2 == -1)
                        {
                            EZUPS objUPS = dev2 as EZUPS;
                            if (objUPS != null)
                            {
                                // This UPS comparison reads dev1's address text directly, so
                                // reaching it requires a non-null dev1.
                                if (objUPS.A_BRK0.Trim().Equals(dev1.nAddress.Trim()))
                                {
                                    pin2 = 0;
                                }
                                if (objUPS.A_BRK1.Trim().Equals(dev1.nAddress.Trim()))
                                {
                                    pin2 = 1;
                                }
                            }

                        }

                        bOutSuccess = true;
                        break;
                    case 3:
                        int npin1Dev1 = -1, npin2Dev1 = -1, npin3Dev1 = -1;
                        IThreePinDev threePinDev = dev2 as IThreePinDev;
                        if (threePinDev != null)
                        {
                            npin1Dev1 = threePinDev.GetPrimPinDev();
                            npin2Dev1 = threePinDev.GetSecPinDev();
                            npin3Dev1 = threePinDev.GetTerPinDev();
                        }

                        if (npin1Dev1 == nDev1Addr) pin2 = 0;
                        if (npin2Dev1 == nDev1Addr) pin2 = 1;
                        if (npin3Dev1 == nDev1Addr) pin2 = 2;
                        bOutSuccess = true;
                        break;
                    // Any pin count above three reports failure on this side.
                    default:
                        bOutSuccess = false;
                        break;
                }
            }

            return bOutSuccess;
        }

        /// <summary>
        /// Pin lookup for pairs that may involve three-pin devices, with up to three pin outputs.
        /// Unlike GetPinDev, it reads both devices without null checks, fixes only three-winding
        /// transformers (pin 1 on either side) and has no UPS fallback. The return value again
        /// reflects the last switch that ran.
        /// </summary>
        private bool GetPinDevThreePin(IDevice dev1, IDevice dev2, out int pin1, out int pin2, out int pin3)
        {
            bool bOutSuccess = false;

            pin1 = -1; pin2 = -1; pin3 = -1;
            int nDev1Addr = -1; int.TryParse(dev1.nAddress, out nDev1Addr);
            int nDev2Addr = -1; int.TryParse(dev2.nAddress, out nDev2Addr);
            if (dev1.nTable == (Int16)EZPRecord.ptTHREEWINDING_TX)
                pin1 = 1;
            if (dev2.nTable == (int)EZPRecord.ptTHREEWINDING_TX)
                pin2 = 1;

            if (pin1 == -1)
            {
                int nPins = dev1.GetPins();
                switch (nPins)
                {
                    case 0:
                        bOutSuccess = false;
                        break;
                    case 1:
                        IOnePinDev onePin = dev1 as IOnePinDev;
                        // As in GetPinDev, success on the one-pin path depends on the single
                        // neighbour being dev2.
                        if (onePin.GetOnePinDev() == nDev2Addr) { pin1 = 0; bOutSuccess = true; }
                        break;
                    case 2:
                        IProtDev protDev = dev1 as IProtDev;
                        ITwoPinDev twoPinDev = dev1 as ITwoPinDev;

                        int nFromDev1 = -1, nToDev1 = -1;
                        if (protDev != null)
                        {
                            nFromDev1 = protDev.GetFromDev();
                            nToDev1 = protDev.GetToDev();
                        }
                        else if (twoPinDev != null)
                        {
                            nFromDev1 = twoPinDev.GetFromPinDev();
                            nToDev1 = twoPinDev.GetToPinDev();
                        }
                        if (nFromDev1 == nDev2Addr) pin1 = 0;
                        if (nToDev1 == nDev2Addr) pin1 = 1;
                        bOutSuccess = true;
                        break;
                    case 3:
                        int npin1Dev1 = -1, npin2Dev1 = -1, npin3Dev1 = -1;
                        IThreePinDev threePinDev = dev1 as IThreePinDev;
                        if (threePinDev != null)
                        {
                            npin1Dev1 = threePinDev.GetPrimPinDev();
                            npin2Dev1 = threePinDev.GetSecPinDev();
                            npin3Dev1 = threePinDev.GetTerPinDev();
                        }


                        // In this case each match writes a different output: a primary match sets
                        // pin1 to 0, a secondary match sets pin2 to 1, and a tertiary match sets
                        // pin3 to 2. pin3 is set nowhere else in the method.
                        if (npin1Dev1 == nDev2Addr) pin1 = 0;
                        if (npin2Dev1 == nDev2Addr) pin2 = 1;
                        if (npin3Dev1 == nDev2Addr) pin3 = 2;
                        bOutSuccess = true;
                        break;
                }
            }

            // Runs only while pin2 is still -1. A secondary match in the dev1 three-pin case
            // above, or a three-winding dev2, therefore skips this block.
            if (pin2 == -1)
            {
                int nPins = dev2.GetPins();
                switch (nPins)
                {
                    case 0:
                        bOutSuccess = false;
                        break;
                    case 1:
                        IOnePinDev onePin = dev2 as IOnePinDev;
                        if (onePin.GetOnePinDev() == nDev1Addr) pin2 = 0;
                        bOutSuccess = true;
                        break;
                    case 2:
                        IProtDev protDev = dev2 as IProtDev;
                        ITwoPinDev twoPinDev = dev2 as ITwoPinDev;

                        int nFromDev1 = -1, nToDev1 = -1;
                        if (protDev != null)
                        {
                            nFromDev1 = protDev.GetFromDev();
                            nToDev1 = protDev.GetToDev();
                        }
                        else if (twoPinDev != null)
                        {
                            nFromDev1 = twoPinDev.GetFromPinDev();
                            nToDev1 = twoPinDev.GetToPinDev();
                        }
                        if (nFromDev1 == nDev1Addr) pin2 = 0;
                        if (nToDev1 == nDev1Addr) pin2 = 1;
                        bOutSuccess = true;
                        break;
                    case 3:
                        int npin1Dev1 = -1, npin2Dev1 = -1, npin3Dev1 = -1;
                        IThreePinDev threePinDev = dev2 as IThreePinDev;
                        if (threePinDev != null)
                        {
                            npin1Dev1 = threePinDev.GetPrimPinDev();
                            npin2Dev1 = threePinDev.GetSecPinDev();
                            npin3Dev1 = threePinDev.GetTerPinDev();
                        }


                        // On the dev2 side all three matches write pin2, as 0, 1 or 2, with the
                        // last match winning.
                        if (npin1Dev1 == nDev1Addr) pin2 = 0;
                        if (npin2Dev1 == nDev1Addr) pin2 = 1;
                        if (npin3Dev1 == nDev1Addr) pin2 = 2;
                        bOutSuccess = true;
                        break;
                    default:
                        bOutSuccess = false;
                        break;
                }
            }

            return bOutSuccess;
        }

        /// <summary>
        /// Resolves the device on the far side of a one-pin device and which of its pins face the
        /// current transformer's two recorded ends. The neighbour is fetched from
        /// m_ComponentToClass by the decimal text of its address. The method always returns true
        /// and leaves the pins at -1 when nothing matches.
        /// </summary>
        private bool GetMiddleDevFromOnePinDev(IOnePinDev onePin, EZCXFORM curDev, out IDevice commonDev, out int pin1, out int pin2)
        {
            bool bOutSuccess = true;
            commonDev = null;
            pin1 = -1;
            pin2 = -1;
            int nMiddleDevAddr = onePin.GetOnePinDev();

            IDevice midDev = m_ComponentToClass[nMiddleDevAddr.ToString()] as IDevice;

            int nCurDevAddr = 0;
            int.TryParse(curDev.nAddress, out nCurDevAddr);


            int nExistingEnd = -1;
            // CTConn2 and CTConn3 are read as the addresses of the existing end and the middle
            // end. A non-numeric value parses to 0.
            int.TryParse(curDev.CTConn2, out nExistingEnd);

            int nMiddleEnd = -1;
            int.TryParse(curDev.CTConn3, out nMiddleEnd);

            int nPins = midDev.GetPins();

            IProtDev protDev = midDev as IProtDev;
            // A protective device wired between the two ends gives pins 0 and 1 in the order of
            // its from/to wiring, and reversed wiring swaps them. Example: from = existing end and
            // to = middle end gives pin1 = 0, pin2 = 1.
            if (protDev != null && protDev.GetFromDev() == nExistingEnd && protDev.GetToDev() == nMiddleEnd)
            {
                commonDev = protDev;
                pin1 = 0;
                pin2 = 1;
            }
            else if (protDev != null && protDev.GetToDev() == nExistingEnd && protDev.GetFromDev() == nMiddleEnd)
            {
                commonDev = protDev;
                pin1 = 1;
                pin2 = 0;
            }
            else
            {
                // Any other neighbour is still returned as commonDev. When GetComponentWithBus
                // accepts its table type both pins are set to 1; otherwise they stay -1.
                commonDev = midDev;
                if (GetComponentWithBus((EZPRecord)midDev.nTable) == true)
                {
                    pin1 = 1;
                    pin2 = 1;
                }
            }



            return bOutSuccess;
        }

        /// <summary>
        /// Among the three devices on a three-pin device's pins, finds the one whose m_DevPinsDev
        /// entry holds both CTConn2 and CTConn3 of curDev, then fills the pins through
        /// GetPinDevThreePin. The checks run for primary, then secondary, then tertiary, so when
        /// several match the last one sets commonDev and the pins. Always returns true.
        /// </summary>
        private bool GetPinDevFromThreePinDev(IThreePinDev threePin, EZCXFORM curDev, out IDevice commonDev, out int pin1, out int pin2, out int pin3)
        {
            bool bOutSuccess = true;
            commonDev = null;
            pin1 = -1;
            pin2 = -1;
            pin3 = -1;
            int nMiddleDev1 = threePin.GetPrimPinDev();
            int nMiddleDev2 = threePin.GetSecPinDev();
            int nMiddleDev3 = threePin.GetTerPinDev();

            IDevice midDev1 = m_ComponentToClass[nMiddleDev1.ToString()] as IDevice;
            IDevice midDev2 = m_ComponentToClass[nMiddleDev2.ToString()] as IDevice;
            IDevice midDev3 = m_ComponentToClass[nMiddleDev3.ToString()] as IDevice;


            int nCurDevAddr = 0;
            int.TryParse(curDev.nAddress, out nCurDevAddr);


            int nExistingEnd = -1;
            int.TryParse(curDev.CTConn2, out nExistingEnd);

            int nMiddleEnd = -1;
            int.TryParse(curDev.CTConn3, out nMiddleEnd);

            // m_DevPinsDev is keyed by integer address, and each value is cast to a Hashtable of
            // that device's pin neighbours. ContainsValue compares the boxed int ends with Equals,
            // so only stored values of the same type and value match.
            if (m_DevPinsDev.ContainsKey(nMiddleDev1))
            {
                System.Collections.Hashtable hashtbPinDevs1 = (System.Collections.Hashtable)m_DevPinsDev[nMiddleDev1];
                if (hashtbPinDevs1.ContainsValue(nExistingEnd) && hashtbPinDevs1.ContainsValue(nMiddleEnd))
                {
                    commonDev = midDev1;
                    // The out arguments are reordered: midDev1's pin facing midDev2 lands in pin2,
                    // and midDev2's pin facing midDev1 lands in pin1.
                    GetPinDevThreePin(midDev1, midDev2, out pin2, out pin1, out pin3);
                }

            }

            if (m_DevPinsDev.ContainsKey(nMiddleDev2))
            {
                System.Collections.Hashtable hashtbPinDevs2 = (System.Collections.Hashtable)m_DevPinsDev[nMiddleDev2];
                if (hashtbPinDevs2.ContainsValue(nExistingEnd) && hashtbPinDevs2.ContainsValue(nMiddleEnd))
                {
                    commonDev = midDev2;
                    // Here the order is direct: midDev2's pin facing midDev1 goes to pin1 and
                    // midDev1's facing pin to pin2.
                    GetPinDevThreePin(midDev2, midDev1, out pin1, out pin2, out pin3);
                }
            }
            if (m_DevPinsDev.ContainsKey(nMiddleDev3))
            {
                System.Collections.Hashtable hashtbPinDevs2 = (System.Collections.Hashtable)m_DevPinsDev[nMiddleDev3];
                if (hashtbPinDevs2.ContainsValue(nExistingEnd) && hashtbPinDevs2.ContainsValue(nMiddleEnd))
                {
                    commonDev = midDev3;
                    // For the tertiary neighbour, its pin facing midDev2 goes to pin3, midDev2's
                    // facing pin to pin1, and the third output to pin2.
                    GetPinDevThreePin(midDev3, midDev2, out pin3, out pin1, out pin2);
                }
            }



            return bOutSuccess;
        }


        /// <summary>
        /// Two-pin counterpart of GetPinDevFromThreePinDev. It tests the to-pin neighbour, then the
        /// from-pin neighbour, against curDev's two ends in m_DevPinsDev and fills the pins through
        /// GetPinDev. A from-side match overrides a to-side one, and true is always returned.
        /// </summary>
        private bool GetPinDevFromTwoPinDev(ITwoPinDev twoPin, EZCXFORM curDev, out IDevice commonDev, out int pin1, out int pin2)
        {
            bool bOutSuccess = true;
            commonDev = null;
            pin1 = -1;
            pin2 = -1;
            int nMiddleDev1 = twoPin.GetToPinDev();
            int nMiddleDev2 = twoPin.GetFromPinDev();

            IDevice midDev1 = m_ComponentToClass[nMiddleDev1.ToString()] as IDevice;
            IDevice midDev2 = m_ComponentToClass[nMiddleDev2.ToString()] as IDevice;


            int nCurDevAddr = 0;
            int.TryParse(curDev.nAddress, out nCurDevAddr);


            int nExistingEnd = -1;
            int.TryParse(curDev.CTConn2, out nExistingEnd);

            int nMiddleEnd = -1;
            int.TryParse(curDev.CTConn3, out nMiddleEnd);

            if (m_DevPinsDev.ContainsKey(nMiddleDev1))
            {
                System.Collections.Hashtable hashtbPinDevs1 = (System.Collections.Hashtable)m_DevPinsDev[nMiddleDev1];
                if (hashtbPinDevs1.ContainsValue(nExistingEnd) && hashtbPinDevs1.ContainsValue(nMiddleEnd))
                {
                    commonDev = midDev1;
                    // The outputs are crossed so that pin1 holds the from-side neighbour's pin and
                    // pin2 the to-side neighbour's pin, the same assignment the direct call below
                    // produces.
                    GetPinDev(midDev1, midDev2, out pin2, out pin1);
                }

            }

            if (m_DevPinsDev.ContainsKey(nMiddleDev2))
            {
                System.Collections.Hashtable hashtbPinDevs2 = (System.Collections.Hashtable)m_DevPinsDev[nMiddleDev2];
                if (hashtbPinDevs2.ContainsValue(nExistingEnd) && hashtbPinDevs2.ContainsValue(nMiddleEnd))
                {
                    commonDev = midDev2;
                    GetPinDev(midDev2, midDev1, out pin1, out pin2);
                }
            }




            return bOutSuccess;
        }

        /// <summary>
        /// Converts the device's text coordinates from GetXY into a Location. A coordinate that
        /// does not parse becomes 0.
        /// </summary>
        private Location GetLocation(IDevice dev)
        {
            string xCoordinate, yCoordinate;

            dev.GetXY(out xCoordinate, out yCoordinate);
            double x, y;

            double.TryParse(xCoordinate, out x);
            double.TryParse(yCoordinate, out y);

            Location loc = new Location();
            loc.x = x;
            loc.y = y;
            return loc;
        }

        /// <summary>
        /// Inserts a chain of CTs between firstDev and lastDev by writing CONNECT strings. The CTs
        /// are the string keys of hashtb in enumeration order. The first CT is joined to firstDev,
        /// the last-key CT to lastDev, and consecutive CTs are joined pin 1 to pin 0. At least one
        /// string key is required, since mapKeys[0] on an empty list throws.
        /// </summary>
        private void CTArrayConnections(Dictionary<object, List<string>> hashtb, IDevice firstDev, IDevice lastDev)
        {

            int pin1 = -1;
            int pin2 = -1;

            var value = (hashtb.Values.OfType<List<string>>().FirstOrDefault());

            EZConnection conn = new EZConnection();
            int nFirstDev = -1;
            int ncounter = 0;
            string strConn;
            // Only string keys are kept, in the dictionary's enumeration order; that order decides
            // the order of the chain.
            List<string> mapKeys = hashtb.Keys.OfType<string>().ToList();

            List<string> mapValues = hashtb[mapKeys[0]];
            // When the first key's list has exactly two entries, the two end devices are ordered
            // by position so the one with the smaller y becomes firstDev. Equal locations, or a
            // firstDev already higher up, keep the given order.
            if (mapValues.Count == 2)//two CTs connected
            {
                //decide the firstDev and last device .irsspective to their X Y one well be the first Device
                bool IsSwap = false;
                Location firstCT = GetLocation(firstDev);
                Location lastCT = GetLocation(lastDev);
                if (firstCT != lastCT)
                {
                    if (firstCT.y > lastCT.y)
                        IsSwap = true;
                }

                if (IsSwap == true)
                {
                    IDevice dev = lastDev;
                    lastDev = firstDev;
                    firstDev = dev;
                }
            }



            // midDev is the CT of the last key and midFirstDev the CT of the first key; these
            // chain ends receive the end-device links.
            IDevice midDev = m_ComponentToClass[mapKeys[mapKeys.Count - 1]] as IDevice;

            IDevice midFirstDev = m_ComponentToClass[mapKeys[0]] as IDevice;
            int nFirstDevAddr = -1;
            // Both end addresses are parsed after the optional swap, so they follow the final
            // first/last roles.
            int.TryParse(firstDev.nAddress, out nFirstDevAddr);

            int nLastDevAddr = -1;
            int.TryParse(lastDev.nAddress, out nLastDevAddr);

            foreach (string key in mapKeys)
            {
                // Indexing the key list with ncounter picks the same key as the foreach variable,
                // since both walk the same list in the same order.
                string currentCTKey = hashtb.Keys.OfType<string>().ToList()[ncounter];
                int currentDevAddr = -1;
                int.TryParse(currentCTKey, out currentDevAddr);
                IDevice currentDev = m_ComponentToClass[currentCTKey] as IDevice;
                //Adding CT Conn here
                if (hashtb.Keys.Count == 2 && ncounter == 0)
                {
                    //very first CT
                    string first_CT_Key = hashtb.Keys.OfType<string>().ToList()[ncounter];
                    int first_CT_Address = -1;
                    int.TryParse(first_CT_Key, out first_CT_Address);

                    string second_CT_Key = hashtb.Keys.OfType<string>().ToList()[ncounter + 1];
                    int second_CT_Address = -1;
                    int.TryParse(second_CT_Key, out second_CT_Address);

                    IDevice first_CT_Device = m_ComponentToClass[first_CT_Key] as IDevice;
                    IDevice second_CT_Device = m_ComponentToClass[second_CT_Key] as IDevice;

                    if (currentDevAddr != first_CT_Address)
                    {
                        int.TryParse(currentDev.nAddress, out nFirstDev);
                        //first Ct to the second device

                        conn.SID = currentDev.nName;
                        conn.SIID = currentDev.nAddress; // get this from 'from element'                
                        conn.SExtRef = currentDev.nAddress;
                        conn.STag = Helper.EZToEtapDevHash[(EZPRecord)currentDev.nTable].ToString();
                        conn.SPin = 1;

                        conn.TID = first_CT_Device.nName;
                        conn.TIID = first_CT_Device.nAddress; // get this from 'from element'                
                        conn.TExtRef = first_CT_Device.nAddress;
                        conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)first_CT_Device.nTable].ToString();
                        conn.TPin = 0;

                        // Each link is emitted as one CONNECT element carrying the from and to
                        // tags, external references, IIDs and pins. Each tag is looked up in
                        // Helper.EZToEtapDevHash by the device's table type.
                        strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID, conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                        currentDev.AddXMlConnStr(strConn);

                    }
                    // A fresh EZConnection is created before the next link so no field carries
                    // over. With exactly two CTs, this joins the first CT's pin 1 to the second
                    // CT's pin 0 and stores the string on the first CT.
                    conn = new EZConnection();
                    nFirstDev = -1;
                    int.TryParse(first_CT_Device.nAddress, out nFirstDev);
                    //second Ct to the second device

                    conn.SID = first_CT_Device.nName;
                    conn.SIID = first_CT_Device.nAddress; // get this from 'from element'                
                    conn.SExtRef = first_CT_Device.nAddress;
                    conn.STag = Helper.EZToEtapDevHash[(EZPRecord)first_CT_Device.nTable].ToString();
                    conn.SPin = 1;

                    conn.TID = second_CT_Device.nName;
                    conn.TIID = second_CT_Device.nAddress; // get this from 'from element'                
                    conn.TExtRef = second_CT_Device.nAddress;
                    conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)second_CT_Device.nTable].ToString();
                    conn.TPin = 0;

                    strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID, conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                    first_CT_Device.AddXMlConnStr(strConn);


                }

                // For chains of three or more CTs, each pass that still has two CTs after the
                // current one links current to next and next to the one after, both pin 1 to pin
                // 0. Example with four CTs: pass 0 emits 0→1 and 1→2, pass 1 emits 1→2 and 2→3,
                // and passes 2 and 3 emit nothing here.
                if (ncounter < hashtb.Keys.Count - 2)
                {

                    string third_CT_Key = hashtb.Keys.OfType<string>().ToList()[ncounter + 1];
                    int third_CT_Address = -1;
                    int.TryParse(third_CT_Key, out third_CT_Address);

                    string fourth_CT_Key = hashtb.Keys.OfType<string>().ToList()[ncounter + 2];
                    int fourth_CT_Address = -1;
                    int.TryParse(fourth_CT_Key, out fourth_CT_Address);



                    IDevice third_CT_Device = m_ComponentToClass[third_CT_Key] as IDevice;
                    IDevice fourth_CT_Device = m_ComponentToClass[fourth_CT_Key] as IDevice;

                    //ct to Ct conns
                    int.TryParse(currentDev.nAddress, out nFirstDev);
                    //first Ct to the second device

                    conn.SID = currentDev.nName;
                    conn.SIID = currentDev.nAddress; // get this from 'from element'                
                    conn.SExtRef = currentDev.nAddress;
                    conn.STag = Helper.EZToEtapDevHash[(EZPRecord)currentDev.nTable].ToString();
                    conn.SPin = 1;

                    conn.TID = third_CT_Device.nName;
                    conn.TIID = third_CT_Device.nAddress; // get this from 'from element'                
                    conn.TExtRef = third_CT_Device.nAddress;
                    conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)third_CT_Device.nTable].ToString();
                    conn.TPin = 0;

                    strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID, conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                    // Each string is stored on the device at the from end of its link.
                    currentDev.AddXMlConnStr(strConn);


                    conn = new EZConnection();
                    nFirstDev = -1;
                    int.TryParse(third_CT_Device.nAddress, out nFirstDev);
                    //second Ct to the second device

                    conn.SID = third_CT_Device.nName;
                    conn.SIID = third_CT_Device.nAddress; // get this from 'from element'                
                    conn.SExtRef = third_CT_Device.nAddress;
                    conn.STag = Helper.EZToEtapDevHash[(EZPRecord)third_CT_Device.nTable].ToString();
                    conn.SPin = 1;

                    conn.TID = fourth_CT_Device.nName;
                    conn.TIID = fourth_CT_Device.nAddress; // get this from 'from element'                
                    conn.TExtRef = fourth_CT_Device.nAddress;
                    conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)fourth_CT_Device.nTable].ToString();
                    conn.TPin = 0;

                    strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID, conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                    third_CT_Device.AddXMlConnStr(strConn);

                }
                //firstCT - device conn
                if (ncounter == 0)
                {
                    // On the first pass, firstDev is linked to pin 0 of the first CT.
                    conn = new EZConnection();
                    nFirstDev = -1;
                    int.TryParse(firstDev.nAddress, out nFirstDev);

                    conn.SID = firstDev.nName;
                    conn.SIID = firstDev.nAddress; // get this from 'from element'                
                    conn.SExtRef = firstDev.nAddress;
                    conn.STag = Helper.EZToEtapDevHash[(EZPRecord)firstDev.nTable].ToString();
                    conn.SPin = 0;
                    // Asks GetPinDev which pin of firstDev faces lastDev, so the CT takes over the
                    // pin the direct link used. The preceding SPin of 0 is replaced by this
                    // result, which can be -1.
                    GetPinDev(firstDev, lastDev, out pin1, out pin2);

                    conn.SPin = pin1;

                    conn.TID = midFirstDev.nName;
                    conn.TIID = midFirstDev.nAddress; // get this from 'from element'                
                    conn.TExtRef = midFirstDev.nAddress;
                    conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)midFirstDev.nTable].ToString();
                    conn.TPin = 0;

                    strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID, conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                    // The string is stored on the first CT, and lastDev's address is passed to
                    // firstDev.RemoveXMLConnStr to drop the direct link.
                    currentDev.AddXMlConnStr(strConn);
                    firstDev.RemoveXMLConnStr(nLastDevAddr);
                }

                //lastCT - device conn
                if (ncounter == hashtb.Count - 2)
                {
                    // Runs when ncounter equals hashtb.Count - 2: at pass 0 for two CTs and pass 1
                    // for three, so with a single CT it never runs. hashtb.Count counts every key,
                    // string or not.
                    conn = new EZConnection();
                    nFirstDev = -1;
                    int.TryParse(lastDev.nAddress, out nFirstDev);

                    conn.SID = lastDev.nName;
                    conn.SIID = lastDev.nAddress; // get this from 'from element'                
                    conn.SExtRef = lastDev.nAddress;
                    conn.STag = Helper.EZToEtapDevHash[(EZPRecord)lastDev.nTable].ToString();
                    conn.SPin = 0;
                    // The same GetPinDev call is repeated, this time using pin2, lastDev's pin
                    // facing firstDev. That pin is joined to pin 1 of the last-key CT, and the
                    // string is stored on that CT.
                    GetPinDev(firstDev, lastDev, out pin1, out pin2);

                    conn.SPin = pin2;

                    conn.TID = midDev.nName;
                    conn.TIID = midDev.nAddress; // get this from 'from element'                
                    conn.TExtRef = midDev.nAddress;
                    conn.TTag = Helper.EZToEtapDevHash[(EZPRecord)midDev.nTable].ToString();
                    conn.TPin = 1;

                    strConn = string.Format("<CONNECT FromElement=\"{0}\"  FromExtRef=\"{1}\" FromIID=\"{2}\" FromPin=\"{3}\"  ToElement=\"{4}\" ToExtRef=\"{5}\" ToIID=\"{6}\" ToPin=\"{7}\" /> ", conn.STag, conn.SExtRef, conn.SIID, conn.SPin, conn.TTag, conn.TExtRef, conn.TIID, conn.TPin);
                    midDev.AddXMlConnStr(strConn);
                    // Passes firstDev's address, taken after any swap, to lastDev.RemoveXMLConnStr
                    // to drop the direct link from that side.
                    lastDev.RemoveXMLConnStr(nFirstDevAddr);
                }




                ncounter++;
            }
        }

        /// <summary>
        /// Routes a CT map to the single-CT or multi-CT two-pin bus builder by key count. An empty
        /// map does nothing.
        /// </summary>
        private void CTTwoPinBus(Dictionary<object, List<string>> hashtb, string dev)
        {


            if (hashtb.Keys.Count == 1)//single feeder which has both ends connected to the same bus
            {
                CT1TwoPinBusConn(hashtb, dev);
            }
            else if (hashtb.Keys.Count >= 2)
            {
                CTnTwoPinBusConn(hashtb, dev);
            }


        }

        /// <summary>
        /// Three-pin counterpart of CTTwoPinBus with the same key-count routing: one key, two or
        /// more keys, or nothing for an empty map.
        /// </summary>
        private void CTThreePinBus(Dictionary<object, List<string>> hashtb, string dev)
        {

            if (hashtb.Keys.Count == 1)//single feeder which has both ends connected to the same bus
            {
                CT1ThreePinBusConn(hashtb, dev);
            }
            else if (hashtb.Keys.Count >= 2)
            {
                CTnThreePinBusConn(hashtb, dev);
            }


        }



    }
}
