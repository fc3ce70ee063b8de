/*
 * Wraps a TormeLia ETCXFORM for a three-pin transformer and translates status and sequence options
 * into etCXForm through property setters. Coordinates set by UpdateXY are stored on etCXForm and
 * read back by GetXY. Connection strings are added only through the explicit
 * IDevice.AddXMlConnStr, because the public method of the same name has an empty body.
 */
using TormeLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVex
{
    /// <summary>
    /// Establish ET Transformer connection
    /// Added all the properties translation for EZPower
    /// </summary>
    public class EZCXFORM : EZFunctions, IDevice
    {
        public ETCXFORM etCXForm;
        private int Pins = 3;
        private List<EZConnection> etConnections; 
        public string CTConn1;      //0 = delta, 1=wye, (7 = wye ground)  case in EZ
        public string CTConn2;      //0 = delta, 1=wye, (7 = wye ground)  case in EZ
        public string CTConn3;      //should always be wye
        public List<string> connectionXML;


        /// <summary>
        /// Establish ET Transfromer specific properties from EZPpower
        /// </summary>
        public string CStatus
        {
            get { return m_CStatus; }
            set { 
                m_CStatus = value;
                SetCStatus();
            }
        }
        private string m_CStatus;
        private void SetCStatus()
        {
            // GetInService, inherited from EZFunctions, maps the status text to the InService
            // value. This relies on the constructor having created etCXForm.
            string bInSer = GetInService(m_CStatus);
            etCXForm.InService = bInSer;
        }
        public EZCXFORM()
        {
            nParent = false;
            etCXForm = new ETCXFORM();
            etConnections = new List<EZConnection>();
            connectionXML = new List<string>();
        }
        public int GetPins()
        {
            return Pins;
        }
        public string GetETXml()
        {
            return etCXForm.PDERowExchange;
        }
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
            
            foreach (var item in connectionXML)
            {
                
            }
        }

        public void UpdateXY(int x, int y)
        {
            etCXForm.LocX = x.ToString();
            etCXForm.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = etCXForm.LocX;
            y = etCXForm.LocY;
        }

        public void SetRotation(string val)
        {
            etCXForm.Orientation = val;
        }

        /// <summary>
        /// Calls made through an EZCXFORM reference bind to this empty method. Only calls through
        /// an IDevice reference reach the explicit implementation below, which stores the string.
        /// </summary>
        public void AddXMlConnStr(string xmlConnString)
        {
        }

        //IDevice
        void IDevice.AddXMlConnStr(string xmlConnString)
        {
            if (string.IsNullOrEmpty(xmlConnString))
                return;
            connectionXML.Add(xmlConnString);
        }

        private string m_CSeqOption;
        public string CSeqOption
        {
            get { return m_CSeqOption; }
            set
            {
                m_CSeqOption = value;
                SetSeqType();
            }
        }
        private void SetSeqType()
        {
            float fVal = ConvertHexToFloat(m_CSeqOption);
            // The float is turned back into text and then parsed as an int, so only whole values
            // select a type. For example, 1.0 becomes "1" and sets Type "0", while 0.5 becomes
            // "0.5", fails the parse and leaves Type unchanged. CSeqOption's getter then returns
            // this converted text.
            m_CSeqOption = fVal.ToString();
            int nVal = -1;
            if(int.TryParse(m_CSeqOption, out nVal))
            {
                // Integers other than 0 and 1 leave etCXForm.Type as it was.
                switch(nVal)
                {
                    case 0:
                        etCXForm.Type = "1";  //1 asymetrical
                        break;
                    case 1:
                        etCXForm.Type = "0";  //0 symmetrical
                        break;
                }
            }
        }
    }
}
