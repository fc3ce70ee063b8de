/*
 * Wraps an ETHARMFILTER record as a one-pin device and forwards position, orientation and
 * in-service status into that record. GetETXml exposes the record's PDERowExchange text.
 * Connections are kept as a list of strings that callers read through GetXMLConnStr and prune by
 * device id. AddXMlConnStr leaves that list unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TormeLia;

namespace IxnoVex
{
    public class EZHarmFilter : EZFunctions, IDevice, IOnePinDev
    {
        public ETHARMFILTER etFilter = null;
        public List<string> connectionXML;
        public string AToBusRec;
        public string AToBrkr;
        public int GetPins()
        {
            return this.Pins;
        } // GetPins method !
        public string GetETXml()
        {
            return etFilter.PDERowExchange;
        }
        private string m_C_Status;
        public string C_Status
        {
            get { return m_C_Status; }
            set
            {
                m_C_Status = value;
                // Each assignment to C_Status immediately rewrites etFilter.InService through
                // GetInService, so the record always follows the latest status.
                SetService(); // call the set function !
            }
        }

        private int Pins = 1;

        /// <summary>
        /// Basic constructor
        /// </summary>
        public EZHarmFilter()
        {
            nParent = false;
            etFilter = new ETHARMFILTER();
            connectionXML = new List<string>();
        }



        /// <summary>
        /// we need this property to find the parent voltage class. 
        /// </summary>
        /// <returns></returns>
        public int GetOnePinDev()
        {
            int onePinFromId;
            // A failed parse leaves 0, so a null, non-numeric or "0" AToBrkr falls back to
            // AToBusRec. The method returns 0 when neither field holds a nonzero integer.
            int.TryParse(AToBrkr, out onePinFromId);
            if (onePinFromId == 0)
            {
                int.TryParse(AToBusRec, out onePinFromId);
            }
            return onePinFromId;
        }// end 
        #region Interface Idevice

        public bool nParent { get; set; }

        public int nTable { get; set; }

        public string nAddress { get; set; }

        public string nName { get; set; }

        public List<string> GetXMLConnStr()
        {
            return connectionXML;
        }

        public void RemoveXMLConnStr(int devTo)
        {
            string devToIdText;
            int result1, result2;
            // Iterating over a ToList copy lets matching entries be removed from connectionXML
            // during the loop. An entry is dropped when the quoted id occurs past index 1 (devTo
            // 12 looks for "\"12\"") and nAddress occurs past index 0. nAddress must be non-null;
            // an empty nAddress matches at index 0 and removes nothing.
            foreach (var item in connectionXML.ToList<string>())
            {
                devToIdText = "\"" + devTo.ToString() + "\"";
                result1 = item.IndexOf(devToIdText);
                result2 = item.IndexOf(this.nAddress);
                if (result1 > 1 && result2 > 0)
                {
                    connectionXML.Remove(item);  // remove the conn string from the item
                }// end-if
            }// end foreach

        }// end function

        public void UpdateXY(int x, int y)  // newly added methode !
        {
            etFilter.LocX = x.ToString();
            etFilter.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = etFilter.LocX;
            y = etFilter.LocY;
        }

        public void SetOrientation(string val)
        {
            etFilter.Orientation = val;
        }

        #endregion

        private void SetService()
        {
            etFilter.InService = this.GetInService(m_C_Status);
        }

        public void AddXMlConnStr(string xmlConnString)
        {
            
        }
    }// end of the class !
}// end of the namespace
