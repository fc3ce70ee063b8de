/*
 * Models a three-pin switching device whose drawing and service data live in an ETDOUBLESWITCH
 * object, and GetETXml hands out that object's PDERowExchange text. Assigning CStatus pushes a
 * derived in-service value into the switch object. Position and orientation calls write straight
 * through to the same object. Connection strings are kept in connectionXML and are read or pruned
 * through the IDevice methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TormeLia;

namespace IxnoVex
{
    public class EZATS : EZFunctions, IDevice
    {
        public ETDOUBLESWITCH etDoubleSwitch;
        public ETBUS etBusSrc1, etBusSrc2, etBusLoad;
        public string A_SRC1, A_SRC2, A_LOAD;

        private List<EZConnection> etConnections;

        public List<string> connectionXML;

        public int GetPins()
        {
            return Pins;
        }

        /// <summary>
        /// GetPins reports this value: 3 here, against 1 for the one-pin devices and 2 for EZUPS.
        /// </summary>
        private int Pins = 3;

        public EZATS() : base()
        {
            etDoubleSwitch = new ETDOUBLESWITCH();
            etBusSrc1 = new ETBUS();
            etBusSrc2 = new ETBUS();
            etBusLoad = new ETBUS();
            etConnections = new List<EZConnection>();
            connectionXML = new List<string>();
        }

        #region Fields

        private string m_CStatus;
        #endregion

        #region Properties
        public string CStatus
        {
            get { return m_CStatus; }
            // Every assignment, even of an unchanged value, recomputes etDoubleSwitch.InService
            // through GetInService.
            set
            {
                m_CStatus = value;
                SetService();
            }
        }

        public string GetETXml()
        {
            return etDoubleSwitch.PDERowExchange;
        }
        #endregion

        #region Methods
        void SetService()
        {
            etDoubleSwitch.InService = GetInService(m_CStatus);
        }
        #endregion





        public bool nParent
        {
            get;
            set;
        }

        public int nTable
        {
            get;
            set;
        }

        public string nAddress
        {
            get;
            set;
        }

        public string nName
        {
            get;
            set;
        }

        public List<string> GetXMLConnStr()
        {
            return connectionXML;
        }

        /// <summary>
        /// Removes every stored string that contains devTo in double quotes at index 2 or later and
        /// also contains nAddress after its first character. The quotes keep devTo 7 from matching
        /// "17". The loop walks a ToList copy so that removing from connectionXML does not break
        /// the enumeration. nAddress must be set first, because string.IndexOf throws on a null
        /// argument.
        /// </summary>
        public void RemoveXMLConnStr(int devTo)
        {
            foreach (var item in connectionXML.ToList())
            {
                var frstchr = "\"" + devTo.ToString() + "\"";
                var in1 = item.IndexOf(frstchr);
                var in2 = item.IndexOf(nAddress);
                if (in1 > 1 && in2 > 0)
                {
                    connectionXML.Remove(item);
                }
            }
        }

        /// <summary>
        /// Coordinates are stored as strings on the switch object, and GetXY returns them
        /// unchanged.
        /// </summary>
        public void UpdateXY(int x, int y)
        {
            etDoubleSwitch.LocX = x.ToString();
            etDoubleSwitch.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = etDoubleSwitch.LocX;
            y = etDoubleSwitch.LocY;
        }

        public void SetRotation(string val)
        {
            etDoubleSwitch.Orientation = val;
        }

        public void AddXMlConnStr(string xmlConnString)
        {
        }
    }
}
