/*
 * Models a device made of one bus and one lumped load connected to it. GetXMLConnStr builds a
 * single CONNECT element from the load to the bus and appends it to connectionXML. For a BUS
 * target it asks DataEx for the pin numbers, and for an LVCB target DataEx decides whether the
 * element is added. RemoveXMLConnStr drops stored strings by searching their text, and GetETXml
 * and GetXY read from the bus and load that the constructor creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TormeLia;
namespace IxnoVex
{
    public class EZPanel : IDevice
    {
        public EZBus ezBus;
        public EZLumpedLoad ezLumpLoad1;
        /// <summary>
        /// Holds every CONNECT string built so far; GetXMLConnStr returns this same list.
        /// </summary>
        public List<string> connectionXML;
        /// <summary>
        /// virtual table index
        /// </summary>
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
        /// <summary>
        /// virtual table address/ID
        /// </summary>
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
        /// <summary>
        /// virtual name ID  
        /// </summary>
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
        /// Private and never assigned after this, so GetPins returns -1 for every instance.
        /// </summary>
        private int Pins = -1;

        public EZPanel()
        {
            ezBus = new EZBus();
            ezLumpLoad1 = new EZLumpedLoad();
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

            IDevice ld = (IDevice)ezLumpLoad1;

            var csTo = new EZConnection();
            Int32.TryParse(ld.nAddress, out fromPin);
            csTo.SID = ld.nName;
            csTo.SIID = ld.nAddress;
            csTo.SExtRef = ld.nAddress;
            // Tags come from Helper.EZToEtapDevHash, keyed by the table index cast to EZPRecord;
            // the target tag chooses the branch below.
            csTo.STag = Helper.EZToEtapDevHash[(EZPRecord)ld.nTable].ToString();
            csTo.SPin = 0;
            // check to device connecting to
            csTo.TID = ezBus.nName;
            csTo.TIID = ezBus.nAddress;
            csTo.TExtRef = ezBus.nAddress;
            csTo.TTag = Helper.EZToEtapDevHash[(EZPRecord)ezBus.nTable].ToString();
            csTo.TPin = 1;

            // Stays true unless the LVCB branch sets it; for a BUS target the VerifyCanAdd call
            // only supplies the source pin, and any other tag keeps pins 0 and 1.
            bool canAdd = true;
            if (csTo.TTag == "BUS")
            {
                int temp;
                // Both DataEx calls write their result through temp, replacing the default To pin
                // 1 and then the From pin 0.
                DataEx.VerifyToPinBusConnection(csTo.TIID, out temp);
                csTo.TPin = temp;
                DataEx.VerifyCanAdd(csTo, out temp);
                csTo.SPin = temp;
            }
            else if (csTo.TTag == "LVCB")
            { 
                int temp;
                canAdd = DataEx.VerifyCanAdd(csTo, out temp);
            }

            if (canAdd)
            {
                // Placeholders 0 to 3 describe the load side and 4 to 7 the bus side, each in the
                // order tag, ExtRef, IID, pin.
                var xmlStr = @"<CONNECT FromElement=""{0}"" " +
                                 @" FromExtRef=""{1}"" " +
                                 @"FromIID=""{2}"" " +
                                 @"FromPin=""{3}"" " +
                                 @" ToElement=""{4}"" " +
                                 @"ToExtRef=""{5}"" " +
                                 @"ToIID=""{6}"" " +
                                 @"ToPin=""{7}"" /> ";

                string xlstr = string.Format(xmlStr,
                   csTo.STag.ToString(),
                   csTo.SExtRef,  // <-- first
                   csTo.SIID,
                   csTo.SPin,
                   csTo.TTag,
                   csTo.TExtRef, // <-- last
                   csTo.TIID,
                   csTo.TPin);

                // Each call appends again, so the list can hold the same connection more than
                // once.
                connectionXML.Add(xlstr);
            }

            return connectionXML;
        }
        public void GetBusLoadConn()
        { 
        }
        /// <summary>
        /// remove connectionStr of OuterDev to this device
        /// </summary>
        /// <param name="devTo"></param>
        public void RemoveXMLConnStr(int devTo)
        {
            int indx = 0;
            // Loops over a copy because matching entries are removed from connectionXML inside the
            // loop.
            foreach (var aConn in connectionXML.ToList())
            {
                // A string is removed only when devTo in quotes appears past position 1 and this
                // device's address appears past position 0; with devTo 7 the search text is "7"
                // including its quotes.
                indx = aConn.IndexOf("\"" + devTo + "\"");
                var nAd = aConn.IndexOf(this.nAddress);
                if(indx >1 && nAd >0)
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

        public string GetETXml()
        {
            // The output is the bus exchange row followed by the load row.
            StringBuilder xmlStr = new StringBuilder();
            xmlStr.Append(ezBus.etBus.PDERowExchange);
            xmlStr.Append(ezLumpLoad1.etLoad.PDERowExchange);
            return xmlStr.ToString();
        }
    }
}
