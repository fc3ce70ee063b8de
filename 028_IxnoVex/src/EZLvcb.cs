/*
 * Wraps an ETLVCB record for a low-voltage breaker and maps string fields onto it. CStatus,
 * C_Normal_Stat, CStandard, CClass, RIntKa and RDatPlug write into etLvcb as soon as they are set.
 * The other trip settings are only stored, most after passing through the private
 * ConvertHexToFloat overload, which keeps the base conversion's result as text. Coordinates and
 * orientation are text on etLvcb, bus endpoints are parsed on demand, and RemoveXMLConnStr drops
 * connection strings by quoted target and nAddress.
 */
namespace IxnoVex
{
    using TormeLia;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public class EZLvcb : EZFunctions, IProtDev, IDevice
    {
        #region Constructor	

        public ETLVCB etLvcb;

        /// <summary>
        /// Orientation starts empty so GetOrientation yields 0 before any SetRotation; the lists
        /// must exist before the connection methods run.
        /// </summary>
        public EZLvcb()
        {
            nParent = false;
            etLvcb = new ETLVCB();

            etConnections = new List<EZConnection>();
            connectionXML = new List<string>();

            etConnect1 = new EZConnection();
            etConnect2 = new EZConnection();

            etLvcb.Orientation = string.Empty;
        }
        #endregion

        #region "Read XML"
        public string GetETXml()
        {
            return etLvcb.PDERowExchange;
        }

        #endregion

        #region "Connections"
        public string AToBusRec;
        public string AFromBusRec;
        List<EZConnection> etConnections;
        public EZConnection etConnect1;
        public EZConnection etConnect2;

        private int Pins = 2;
        public int GetPins()
        {
            return Pins;
        }

        /// <summary>
        /// int.TryParse sets retVal to 0 for null, empty or non-numeric AToBusRec, so the -1
        /// initial value is never returned; GetFromDev matches this for AFromBusRec.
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
        /// Works on a ToList copy so removal from connectionXML does not disturb the loop. For
        /// devTo 3, an entry goes only if the quoted "3" starts at index 2 or later and nAddress
        /// occurs past index 0. nAddress must be non-null, or IndexOf throws.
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

        #region "Position"
        public void UpdateXY(int x, int y)
        {
            etLvcb.LocX = x.ToString();
            etLvcb.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = etLvcb.LocX;
            y = etLvcb.LocY;
        }
        public void SetRotation( string val)
        {
            etLvcb.Orientation = val;
        }

        /// <summary>
        /// Empty Orientation returns 0; non-numeric text makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public int GetOrientation()
        {
            if (etLvcb.Orientation == string.Empty)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(etLvcb.Orientation);
            }
        }
        #endregion

        #region "LVCB_API"
        public string TripDeviceFunction { get; set; }

        private string m_CStatus;
        public string CStatus
        {
            get
            {
                return m_CStatus;
            }

            set
            {
                // InService is recomputed on every assignment through the inherited GetInService.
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
                m_C_Normal_Stat = value;
                SetLVCBPDEStatus();
            }
        }

        private string m_CStandard;
        public string CStandard
        {
            get
            {
                return m_CStandard;
            }

            set
            {
                // The code is copied into ElectricalStandard as given, with no range check.
                m_CStandard = value;
                SetStandard();
            }
        }

        private string stripMfr;
        public string STripMfr
        {
            get
            {
                return stripMfr;
            }

            set
            {
                stripMfr = value;
            }
        }
        private string m_S_Trip_Type;
        public string S_Trip_Type
        {
            get
            {
                return m_S_Trip_Type;
            }

            set
            {
                m_S_Trip_Type = value;
            }
        }

        private string m_S_Trip_Style;
        public string S_Trip_Style
        {
            get
            {
                return m_S_Trip_Style;
            }

            set
            {
                m_S_Trip_Style = value;
            }
        }

        private string rIntKa;
        public string RIntKa
        {
            get
            {
                return rIntKa;
            }

            set
            {
                rIntKa = value;
                SetRintKA();
            }
        }

        /// <summary>
        /// The out overload overwrites rIntKa with converted text before the copy, so the getter
        /// and ansiInterrupting both hold the converted value; only the ANSI field is written.
        /// </summary>
        private void SetRintKA()
        {
            ConvertHexToFloat(rIntKa, out rIntKa);
            this.etLvcb.ansiInterrupting = this.rIntKa;
        }

        private string rContCurren;
        public string RContCurren
        {
            get
            {
                return rContCurren;
            }

            set
            {
                // Stored in converted form only; no etLvcb field is written.
                rContCurren = value;
                ConvertHexToFloat(rContCurren, out rContCurren);
            }
        }

        private string rDatSensor;
        public string RDatSensor
        {
            get
            {
                return rDatSensor;
            }

            set
            {
                rDatSensor = value;
                ConvertHexToFloat(rDatSensor, out rDatSensor);
            }
        }

        private string rDatPlug;
        public string RDatPlug
        {
            get
            {
                return rDatPlug;
            }

            set
            {
                rDatPlug = value;
                SetRDatPlug();
            }
        }

        /// <summary>
        /// ansiCurrent and iecCurrent both get the same converted value, whatever CStandard is.
        /// </summary>
        private void SetRDatPlug()
        {

            ConvertHexToFloat(rDatPlug, out rDatPlug);
            etLvcb.ansiCurrent = rDatPlug;
            etLvcb.iecCurrent = rDatPlug;
        }

        private string m_R_Dat_LTPU_Setting;
        public string R_Dat_LTPU_Setting
        {
            get
            {
                return m_R_Dat_LTPU_Setting;
            }

            set
            {
                // Like RDatSensor and the inst and ground-fault pickups below, this is converted
                // in place and written nowhere else.
                m_R_Dat_LTPU_Setting = value;
                ConvertHexToFloat(m_R_Dat_LTPU_Setting, out m_R_Dat_LTPU_Setting);
            }
        }

        private string m_R_Dat_LTPU_Ltband;
        public string R_Dat_LTPU_Ltband
        {
            get
            {
                return m_R_Dat_LTPU_Ltband;
            }

            set
            {
                m_R_Dat_LTPU_Ltband = value;
                ConvertHexToFloat(m_R_Dat_LTPU_Ltband, out m_R_Dat_LTPU_Ltband);
            }
        }

        private string m_R_Dat_STPU_Pickup;
        public string R_Dat_STPU_Pickup
        {
            get
            {
                return m_R_Dat_STPU_Pickup;
            }

            set
            {
                m_R_Dat_STPU_Pickup = value;
                ConvertHexToFloat(m_R_Dat_STPU_Pickup, out m_R_Dat_STPU_Pickup);
            }
        }

        private string m_S_Dat_STPU_Delay;
        public string S_Dat_STPU_Delay
        {
            get
            {
                return m_S_Dat_STPU_Delay;
            }

            set
            {
                // The delay and I2t selections are stored as given, without conversion or any
                // write to etLvcb.
                m_S_Dat_STPU_Delay = value;
            }
        }

        private string m_C_Dat_STUPU_I2t;
        public string C_Dat_STUPU_I2t
        {
            get
            {
                return m_C_Dat_STUPU_I2t;
            }

            set
            {
                m_C_Dat_STUPU_I2t = value;
            }
        }

        private string m_R_Dat_Inst;
        public string R_Dat_Inst
        {
            get
            {
                return m_R_Dat_Inst;
            }

            set
            {
                m_R_Dat_Inst = value;
                ConvertHexToFloat(m_R_Dat_Inst, out m_R_Dat_Inst);
            }
        }

        private string m_R_Dat_GfPickup;
        public string R_Dat_GfPickup
        {
            get
            {
                return m_R_Dat_GfPickup;
            }

            set
            {
                m_R_Dat_GfPickup = value;
                ConvertHexToFloat(m_R_Dat_GfPickup, out m_R_Dat_GfPickup);
            }
        }

        private string m_S_Dat_GfDelay;
        public string S_Dat_GfDelay
        {
            get
            {
                return m_S_Dat_GfDelay;
            }

            set
            {
                m_S_Dat_GfDelay = value;
            }
        }

        private string m_CTripALVENEX;
        public string CTripALVENEX
        {
            get
            {
                return m_CTripALVENEX;
            }

            set
            {
                m_CTripALVENEX = value;
            }
        }

        private string m_SMFRID;
        public string SMFRID
        {
            get
            {
                return m_SMFRID;
            }

            set
            {
                // The manufacturer, type and style ids are only stored here.
                m_SMFRID = value;
            }
        }

        private string m_STypeID;
        public string STypeID
        {
            get
            {
                return m_STypeID;
            }

            set
            {
                m_STypeID = value;
            }
        }

        private string m_SStyleID;
        public string SStyleID
        {
            get
            {
                return m_SStyleID;
            }

            set
            {
                m_SStyleID = value;
            }
        }

        private string m_CClass;
        public string CClass
        {
            get
            {
                return m_CClass;
            }

            set
            {
                m_CClass = value;
                SetTypeOfBreaker();
            }
        }

        /// <summary>
        /// int.TryParse sets cClass to 0 when m_CClass is null or non-numeric, so such input takes
        /// case 0 and sets TypeOfBreaker to "1". Numbers outside 0 to 2 leave TypeOfBreaker
        /// unchanged.
        /// </summary>
        private void SetTypeOfBreaker()
        {
            int cClass = -1;
            int.TryParse(m_CClass, out cClass);
            switch (cClass)
            {
                case 0:
                    etLvcb.TypeOfBreaker = 1.ToString(); // LVCB IEC is checked
                    break;

                case 1:
                    etLvcb.TypeOfBreaker = 2.ToString(); // LVCB Both are checked
                    break;

                case 2:
                    etLvcb.TypeOfBreaker = 0.ToString(); // LVCB ANSI is checked
                    break;

                default:
                    break;
            }
        }

        private void SetService()
        {
            etLvcb.InService = GetInService(m_CStatus);
        }

        /// <summary>
        /// Each assignment to C_Normal_Stat rewrites PdeStatus from the inherited SetPDEStatus.
        /// </summary>
        private void SetLVCBPDEStatus()
        {
            etLvcb.PdeStatus = SetPDEStatus(m_C_Normal_Stat);
        }

        private void SetStandard()
        {
            //0-ANSI
            //1-IEC
            etLvcb.ElectricalStandard = m_CStandard;
        }

        /// <summary>
        /// Wraps the inherited one-argument ConvertHexToFloat so that a setter can convert a field
        /// in place by passing it as both input and out target.
        /// </summary>
        private void ConvertHexToFloat(string hexValue, out string floatValue)
        {
            floatValue = ConvertHexToFloat(hexValue).ToString();
        }
        #endregion

        public void AddXMlConnStr(string xmlConnString)
        {
        }

    }
}
