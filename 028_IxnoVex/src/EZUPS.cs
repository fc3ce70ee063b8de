/*
 * Models a two-pin device whose data is kept in an ETUPS object, and GetETXml returns that
 * object's PDERowExchange text. Setting CStatus refreshes etUPS.InService through GetInService.
 * UpdateXY, GetXY and SetRotation read or write position and orientation on etUPS directly. The
 * four A_ strings are public fields filled by callers. connectionXML holds connection strings,
 * which RemoveXMLConnStr prunes by quoted device number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TormeLia;

namespace IxnoVex
{
    public class EZUPS : EZFunctions, IDevice
    {
        public List<string> connectionXML;
        public ETUPS etUPS;
        public string A_BUS0, A_BUS1, A_BRK0, A_BRK1;

        public int GetPins()
        {
            return Pins;
        }
        public string GetETXml()
        {
            return etUPS.PDERowExchange;
        }

        private int Pins = 2;

        public EZUPS() : base()
        {
            connectionXML = new List<string>();
            etUPS = new ETUPS();
        }

        #region Fields

        private string m_CStatus;
        #endregion

        #region Properties
        public string CStatus
        {
            get { return m_CStatus; }
            set
            {
                m_CStatus = value;
                // Each assignment recomputes etUPS.InService, which works because the constructor
                // creates etUPS before any property can be set.
                SetService();
            }
        }
        #endregion

        #region Methods
        void SetService()
        {
            etUPS.InService = GetInService(m_CStatus);
        }
        #endregion





        public int nTable
        {
            get;
            set;
        }

        public bool nParent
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
        /// A string is removed when it holds devTo in double quotes at index 2 or later and
        /// nAddress after its first character. The loop runs over a ToList copy, so removing from
        /// connectionXML does not break the enumeration. A null nAddress makes IndexOf throw.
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

        public void UpdateXY(int x, int y)
        {
            etUPS.LocX = x.ToString();
            etUPS.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = etUPS.LocX;
            y = etUPS.LocY;
        }

        public void SetRotation(string val)
        {
            etUPS.Orientation = val;
        }

        public void AddXMlConnStr(string xmlConnString)
        {
        }
    }
}
