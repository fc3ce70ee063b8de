/*
 * Models a device made of one bus and two lumped loads, each attached to that bus. GetXMLConnStr
 * builds one CONNECT element per load from the names, addresses and tags of the loads and the bus,
 * and keeps them in connectionXML. RemoveXMLConnStr later filters that list by searching its text.
 * GetETXml joins the exchange rows of the bus and both loads, and GetXY reads the position from
 * the bus, so these calls rely on the members the constructor creates.
 */
using TormeLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxnoVex
{
    public class EZMCC : IDevice
    {
        /// <summary>
        /// Shared target of both connections; its tag, name and address fill the To side of each
        /// CONNECT string, and its location is the device position.
        /// </summary>
        public EZBus ezBus;
        public EZLumpedLoad ezLumpLoad1;
        public EZLumpedLoad ezLumpLoad2;
        /// <summary>
        /// GetXMLConnStr appends CONNECT strings here and returns this same list, not a new one.
        /// </summary>
        public List<string> connectionXML;

        private int m_nTable;
        public int nTable
        {
            get
            {
                return m_nTable;
            }
            set
            {
                m_nTable = value;
            }
        }

        private string m_nAddress;
        public string nAddress
        {
            get
            {
                return m_nAddress;
            }
            set
            {
                m_nAddress = value;
            }
        }

        private string m_nName;
        public string nName
        {
            get
            {
                return m_nName;
            }
            set
            {
                m_nName = value;
            }
        }

        public bool nParent { get; set; }
        /// <summary>
        /// Private and only set here, so GetPins returns -1 for every instance.
        /// </summary>
        private int Pins = -1;

        public EZMCC()
        {
            ezBus = new EZBus();
            ezLumpLoad1 = new EZLumpedLoad();
            ezLumpLoad2 = new EZLumpedLoad();
            connectionXML = new List<string>();
        }
        /// <summary>
        /// Creates a connection of this devices available sub elements to 
        /// an outer element. i.e. this panels sub bus to another's main bus etc.
        /// </summary>
        /// <returns></returns>
        public List<string> GetXMLConnStr()
        {
            int fromPin = 0;
            var ld = (IDevice)ezLumpLoad1;
          
            var csTo = new EZConnection();
            Int32.TryParse(ld.nAddress, out fromPin);
            csTo.SID = ld.nName;
            csTo.SIID = ld.nAddress;
            csTo.SExtRef = ld.nAddress;
            // The table index is cast to EZPRecord to look up the tag in Helper.EZToEtapDevHash;
            // the same lookup on the bus gives the To tag.
            csTo.STag = Helper.EZToEtapDevHash[(EZPRecord)ld.nTable].ToString();
            // Pin 0 on the load side and pin 1 on the bus side are fixed for both loads.
            csTo.SPin = 0;
            // check to device connecting to
            csTo.TID = ezBus.nName;
            csTo.TIID = ezBus.nAddress;
            csTo.TExtRef = ezBus.nAddress;
            csTo.TTag = Helper.EZToEtapDevHash[(EZPRecord)ezBus.nTable].ToString();
            csTo.TPin = 1;

            // Placeholders map in order: source tag, ExtRef, IID, pin, then target tag, ExtRef,
            // IID, pin; with a bus address of 5 the tail reads ToExtRef="5" ToIID="5" ToPin="1".
            var xmlfromStr = @"<CONNECT FromElement=""{0}"" " +
                             @" FromExtRef=""{1}"" " +
                             @"FromIID=""{2}"" " +
                             @"FromPin=""{3}"" " +
                             @" ToElement=""{4}"" " +
                             @"ToExtRef=""{5}"" " +
                             @"ToIID=""{6}"" " +
                             @"ToPin=""{7}"" /> ";

            string xlstrFrom = string.Format(xmlfromStr,
               csTo.STag.ToString(),
               csTo.SExtRef,  // <-- first
               csTo.SIID,
               csTo.SPin,
               csTo.TTag,
               csTo.TExtRef, // <-- last
               csTo.TIID,
               csTo.TPin);
            // Each call appends two strings, so a second call leaves four entries.
            connectionXML.Add(xlstrFrom);

            var ld2 = (IDevice)ezLumpLoad2;

            var csTo2 = new EZConnection();
            Int32.TryParse(ld2.nAddress, out fromPin);
            csTo2.SID = ld2.nName;
            csTo2.SIID = ld2.nAddress;
            csTo2.SExtRef = ld2.nAddress;
            csTo2.STag = Helper.EZToEtapDevHash[(EZPRecord)ld2.nTable].ToString();
            csTo2.SPin = 0;
            // check to device connecting to
            csTo2.TID = ezBus.nName;
            csTo2.TIID = ezBus.nAddress;
            csTo2.TExtRef = ezBus.nAddress;
            csTo2.TTag = Helper.EZToEtapDevHash[(EZPRecord)ezBus.nTable].ToString();
            csTo2.TPin = 1;

            var xmlfromStr2 = @"<CONNECT FromElement=""{0}"" " +
                              @" FromExtRef=""{1}"" " +
                              @"FromIID=""{2}"" " +
                              @"FromPin=""{3}"" " +
                              @" ToElement=""{4}"" " +
                              @"ToExtRef=""{5}"" " +
                              @"ToIID=""{6}"" " +
                              @"ToPin=""{7}"" /> ";

            string xlstrFrom2 = string.Format(xmlfromStr2,
               csTo2.STag.ToString(),
               csTo2.SExtRef,  // <-- first
               csTo2.SIID,
               csTo2.SPin,
               csTo2.TTag,
               csTo2.TExtRef, // <-- last
               csTo2.TIID,
               csTo2.TPin);

            connectionXML.Add(xlstrFrom2);
            return connectionXML;
        }

        public void GetBusLoadConn()
        {
        }
        public void RemoveXMLConnStr(int devTo)
        {
            int indx = 0;
            // Iterates over a copy so that entries can be removed from connectionXML during the
            // loop.
            foreach (var aConn in connectionXML.ToList())
            {
                // Looks for devTo as a quoted value, so devTo 12 matches the text "12" with its
                // quotes; a string is removed only when that match starts after position 1 and
                // this device's address is found after position 0.
                indx = aConn.IndexOf("\"" + devTo + "\"");
                var nAd = aConn.IndexOf(this.nAddress);
                if (indx > 1 && nAd > 0)
                {
                    connectionXML.Remove(aConn);
                }
            }
        }
        public void AddXMlConnStr(string xmlConnString)
        {
        }

        public void UpdateXY(int x, int y)
        {
        }
        public void GetXY(out string x, out string y)
        {
            x = ezBus.etBus.LocX;
            y = ezBus.etBus.LocY;
        }

        public void SetRotation(string val)
        {
        }
        public int GetPins()
        {
            return this.Pins;
        }

        /// <summary>
        /// Exchange rows are joined in a fixed order: bus first, then load 1, then load 2.
        /// </summary>
        public string GetETXml()
        {
            StringBuilder xmlStr = new StringBuilder();
            xmlStr.Append(ezBus.etBus.PDERowExchange);
            xmlStr.Append(ezLumpLoad1.etLoad.PDERowExchange);
            xmlStr.Append(ezLumpLoad2.etLoad.PDERowExchange);
            return xmlStr.ToString();
        }
    }
}
