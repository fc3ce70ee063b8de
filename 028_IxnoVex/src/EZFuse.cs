/*
 * Wraps an ETFUSE record for a two-pin fuse and keeps it in step with string fields set from
 * outside. Setting CStatus or C_Normal_Stat at once pushes a derived value into etFuse through the
 * inherited GetInService and SetPDEStatus helpers. S_MAX_KV and R_EXT_TRIP_AMPS are stored only
 * after passing through ConvertHexToFloat. Position and rotation live as text on etFuse, and bus
 * endpoints as AToBusRec and AFromBusRec, which are parsed on demand. connectionXML holds
 * connection strings that RemoveXMLConnStr filters by target and by nAddress.
 */
namespace IxnoVex
{
    using TormeLia;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    [Serializable]
    public class EZFuse : EZFunctions, IProtDev, IDevice
    {
        #region Constructor

        public ETFUSE etFuse;
        List<EZConnection> etConnections;

        public string AToBusRec;
        public string AFromBusRec;
        public EZConnection etConnect1;
        public EZConnection etConnect2;
        
        #region TCC
        public string Std { get; set; }
        public string Acdc { get; set; }
        public string TCCMel { get; set; }
        public string TCCClg { get; set; }
        #endregion
#endregion
        
        #region "Connections"

        private int Pins = 2;
        public int GetPins()
        {
            return Pins;
        }
        #endregion

        /// <summary>
        /// Orientation starts empty, so GetOrientation returns 0 until SetRotation is called.
        /// connectionXML must exist before GetXMLConnStr or RemoveXMLConnStr is used.
        /// </summary>
        public EZFuse()
        {
            nParent = false;
            etFuse = new ETFUSE();
            etFuse.Orientation = string.Empty;
            etConnections = new List<EZConnection>();
            connectionXML = new List<string>();

            etConnect1 = new EZConnection();
            etConnect2 = new EZConnection();
        }

        #region "Read XML"
        /// <summary>
        /// SetLibHeader is called each time, before PDERowExchange is read; keep that order if
        /// either call moves.
        /// </summary>
        public string GetETXml()
        {
            etFuse.SetLibHeader();            
            return etFuse.PDERowExchange;
        }

        #endregion

        #region Connections
        /// <summary>
        /// int.TryParse sets retVal to 0 when AToBusRec is null, empty or not an integer, so
        /// callers get 0, not -1, in those cases; "17" gives 17. GetFromDev works the same way on
        /// AFromBusRec.
        /// </summary>
        public int GetToDev()
        {
            int retVal = -1;
            int.TryParse(AToBusRec, out retVal);
            return retVal;
        }
        public int GetFromDev()
        {
            int retVal = -1;
            int.TryParse(AFromBusRec, out retVal);
            return retVal;
        }

        public bool nParent { get; set; }

        public int nTable { get; set; }

        public string nAddress { get; set; }

        public string nName { get; set; }

        public List<string> connectionXML;
        public List<string> GetXMLConnStr()
        {
            return connectionXML;
        }

        /// <summary>
        /// Iterates a ToList snapshot so that removing from connectionXML inside the loop does not
        /// break the enumeration. For devTo 12 it looks for the quoted text "12", and it drops a
        /// string only when that match starts at index 2 or later and nAddress occurs after index
        /// 0. nAddress must be non-null, since String.IndexOf throws on a null argument.
        /// </summary>
        public void RemoveXMLConnStr(int devTo)
        {
            foreach (string p in connectionXML.ToList())
            {
                var strTo = "\"" + devTo.ToString() + "\"";
                var toIndex = p.IndexOf(strTo);
                var fromindex = p.IndexOf(nAddress);
                if (toIndex > 1 && fromindex > 0)
                {
                    connectionXML.Remove(p);
                }
            }
        }
        #endregion

        #region Position
        public void UpdateXY(int x, int y)
        {
            etFuse.LocX = x.ToString();
            etFuse.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = etFuse.LocX;
            y = etFuse.LocY;
        }

        /// <summary>
        /// Empty Orientation means 0. Any other text goes through Convert.ToInt32, which throws
        /// FormatException for non-numeric text such as "90deg".
        /// </summary>
        public int GetOrientation()
        {
            if (etFuse.Orientation == string.Empty)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(etFuse.Orientation);
            }
        }

        public void SetRotation( string v)
        {
            etFuse.Orientation = v;
        }

        #endregion

        #region "Fuse_Api"
        private string m_CStatus;
        public string CStatus
        {
            get
            {
                return m_CStatus;
            }

            set
            {
                // Each assignment recomputes etFuse.InService, so the stored status and InService
                // change together.
                m_CStatus = value;
                SetService();
            }
        }

        private string m_C_Normal_Stat;
        public string C_Normal_Stat
        {
            get
            {
                return m_C_Normal_Stat;
            }

            set
            {
                // Each assignment rewrites etFuse.PdeStatus from the new value via the inherited
                // SetPDEStatus.
                m_C_Normal_Stat = value;
                SetFusePDEStatus();
            }
        }

        private string m_S_Mfr_ID;
        public string S_Mfr_ID
        {
            get
            {
                return m_S_Mfr_ID;
            }

            set
            {
                m_S_Mfr_ID = value;
            }
        }

        private string m_S_TYPE_ID;
        public string S_TYPE_ID
        {
            get
            {
                return m_S_TYPE_ID;
            }

            set
            {
                m_S_TYPE_ID = value;
            }
        }

        private string m_S_STYLE_ID;
        public string S_STYLE_ID
        {
            get
            {
                return m_S_STYLE_ID;
            }

            set
            {
                m_S_STYLE_ID = value;
            }
        }

        private string m_S_MAX_KV;
        public string S_MAX_KV
        {
            get
            {
                return m_S_MAX_KV;
            }

            set
            {
                // The assigned text is replaced by the converted result, so the getter returns
                // converted text; assigning that value back converts it a second time.
                m_S_MAX_KV = value;
                m_S_MAX_KV = ConvertHexToFloat(m_S_MAX_KV).ToString();
            }
        }

        private string m_SCoordSize;
        public string SCoordSize
        {
            get
            {
                return m_SCoordSize;
            }

            set
            {
                m_SCoordSize = value;
            }
        }

        private string m_R_EXT_TRIP_AMPS;
        public string R_EXT_TRIP_AMPS
        {
            get
            {
                return m_R_EXT_TRIP_AMPS;
            }

            set
            {
                // Same as S_MAX_KV: only the converted text is kept.
                m_R_EXT_TRIP_AMPS = value;
                m_R_EXT_TRIP_AMPS = ConvertHexToFloat(m_R_EXT_TRIP_AMPS).ToString();
            }
        }

        private void SetService()
        {
            etFuse.InService = GetInService(m_CStatus);
        }

        private void SetFusePDEStatus()
        {
            etFuse.PdeStatus = SetPDEStatus(m_C_Normal_Stat);
        }

        #endregion

        public void AddXMlConnStr(string xmlConnString)
        {
        }
    }
}
