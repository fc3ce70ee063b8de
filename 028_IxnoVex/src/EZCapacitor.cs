/*
 * Models a one-pin capacitor whose data lives in an ETCAPACITOR object, and GetETXml returns that
 * object's PDERowExchange text. Property setters translate values as they arrive: CStatus becomes
 * the in-service flag, and R_Cap_MVar becomes kvar per bank. GetOnePinDev picks the attached
 * element number and prefers AToBrkr over AToBusRec. The connection-string methods prune
 * connectionXML by quoted device number.
 */
using TormeLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVex
{
    public class EZCapacitor : EZFunctions, IDevice, IOnePinDev
    {
        public ETCAPACITOR etCapacitor;
        public EZConnection etConnect;
        public string AToBusRec, AToBrkr;
        public List<string> connectionXML;

        public EZCapacitor() : base()
        {
            nParent = false;
            etCapacitor = new ETCAPACITOR();
            etConnect = new EZConnection();
            connectionXML = new List<string>();
        }
        public int GetPins()
        {
            return Pins;
        }
        public string GetETXml()
        {
            return etCapacitor.PDERowExchange;
        }

        private string m_CStatus;

        public string CStatus
        {
            get { return m_CStatus; }
            set
            {
                m_CStatus = value;
                SetService();
            }
        }

        private string m_R_Cap_MVar;

        public string R_Cap_MVar
        {
            get { return m_R_Cap_MVar; }
            set
            {
                // Unlike the EZLumpedLoad and EZUtil setters, this one keeps the raw input, so the
                // getter returns it unconverted. Only the converted and scaled copy reaches
                // etCapacitor.
                m_R_Cap_MVar = value;
                SetKVarperBank();
            }
        }

        void SetService()
        {
            etCapacitor.InService = GetInService(m_CStatus);
        }
        void SetKVarperBank()
        {
            float fhexval = ConvertHexToFloat(m_R_Cap_MVar);
            // The converted value is multiplied by 1000; for example, a converted 1.2 makes
            // KvarPerBank "1200".
            etCapacitor.KvarPerBank = (fhexval*1000).ToString();
        }
        private int Pins = 1;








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
        /// Uses the same match rule as the other devices: devTo in quotes at index 2 or later, and
        /// nAddress past index 0. A null nAddress makes IndexOf throw.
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
            etCapacitor.LocX = x.ToString();
            etCapacitor.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = etCapacitor.LocX;
            y = etCapacitor.LocY;
        }

        public void SetOrientation(string val)
        {
            etCapacitor.Orientation = val;
        }

        /// <summary>
        /// int.TryParse writes 0 when it fails, so a null, non-numeric or "0" AToBrkr falls back to
        /// AToBusRec. If neither parses, the result is 0. For example, AToBrkr null and AToBusRec
        /// "12" give 12.
        /// </summary>
        public int GetOnePinDev()
        {
            int result;
            int.TryParse(AToBrkr, out result);
            if (result == 0)
                int.TryParse(AToBusRec, out result);

            return result;
        }

        public void AddXMlConnStr(string xmlConnString)
        {
        }
    }
}
