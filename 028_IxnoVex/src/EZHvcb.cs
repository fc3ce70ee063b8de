/*
 * Wraps an ETHVCB record for a two-pin breaker and maps string fields onto it. Some setters write
 * through at once: CStatus to InService, PDEStatus to PdeStatus, SMfrID and STypeID to ANSI or IEC
 * fields chosen by ElectricalStandard, RContCurrent to Contin and Normal, LCycles to Cycles,
 * CTestingStd to Test. The rating setters only store converted text. SetMaxInterr and SetHVCbProps
 * later copy those ratings into etHvcb, so both must run after the ratings and ElectricalStandard
 * are in place. SerializeClass appends this object's XML form to CommentText.
 */
namespace IxnoVex
{
    using TormeLia;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    public class EZHvcb : EZFunctions, IProtDev, IDevice
    {
        public ETHVCB etHvcb;
        List<EZConnection> etConnections;
        public string AToBusRec;
        public string AFromBusRec;
        public EZConnection etConnect1;
        public EZConnection etConnect2;
        public List<string> connectionXML;
        private int Pins = 2;

        #region "LVCB_API"

        public int GetPins()
        {
            return Pins;
        }

        private string m_CStatus;
        private string m_PDEStatus;
        private string m_SMfrID;
        private string m_STypeID;
        private string m_RContCurrent;
        private string m_LCycles;
        private string m_CTestingStd;
        private string m_RKaMax;
        private string m_RCloseKa;
        private string m_RKvMax;
        private string m_RIntKA;
        private string m_RRatedKA;
        private string m_RAmpDisp1;
        private string m_RAmpDisp2;

        /// <summary>
        /// Returns PDERowExchange as it stands, without first calling anything on etHvcb.
        /// </summary>
        public string GetETXml()
        {
            return etHvcb.PDERowExchange;
        }

        #endregion "LVCB_API"

        #region Constructor

        /// <summary>
        /// Orientation starts empty, so GetOrientation returns 0 until SetRotation is called.
        /// </summary>
        public EZHvcb()
        {
            nParent = false;
            etHvcb = new ETHVCB();

            etConnections = new List<EZConnection>();
            connectionXML = new List<string>();

            etConnect1 = new EZConnection();
            etConnect2 = new EZConnection();

            etHvcb.Orientation = string.Empty;
        }

        #endregion Constructor

        #region "Connections"

        /// <summary>
        /// int.TryParse sets retVal to 0 when AToBusRec is null, empty or non-numeric, so such
        /// input yields 0 rather than -1; GetFromDev behaves the same on AFromBusRec.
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

        public List<string> GetXMLConnStr()
        {
            return connectionXML;
        }

        /// <summary>
        /// Loops over a ToList snapshot so that entries can be removed from connectionXML mid-loop.
        /// A string is dropped when the quoted devTo (for 5, the text "5" in quotes) starts at
        /// index 2 or later and nAddress appears after index 0. A null nAddress makes IndexOf
        /// throw.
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

        #endregion "Connections"

        #region "Position"

        public void UpdateXY(int x, int y)
        {
            etHvcb.LocX = x.ToString();
            etHvcb.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = etHvcb.LocX;
            y = etHvcb.LocY;
        }

        /// <summary>
        /// Empty text gives 0; other text must be an integer, or Convert.ToInt32 throws
        /// FormatException.
        /// </summary>
        public int GetOrientation()
        {
            if (etHvcb.Orientation == string.Empty)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(etHvcb.Orientation);
            }
        }

        public void SetRotation(string val)
        {
            etHvcb.Orientation = val;
        }

        #endregion "Position"
        #region Properties

        public string CStatus
        {
            get
            {
                return m_CStatus;

            }

            set
            {
                // Every assignment recomputes etHvcb.InService from the new status.
                m_CStatus = value;
                SetService();
            }
        }

        private void SetService()
        {
            etHvcb.InService = GetInService(m_CStatus);
        }

        public string PDEStatus
        {
            get
            {
                return m_PDEStatus;

            }

            set
            {
                // The stored value is replaced by what the inherited SetPDEStatus returns, so the
                // getter yields the converted status rather than the assigned one.
                m_PDEStatus = value;
                SetPDEStatus();
            }
        }

        /// <summary>
        /// This parameterless overload calls the inherited one-argument SetPDEStatus; C# picks
        /// between them by argument count.
        /// </summary>
        private void SetPDEStatus()
        {
            m_PDEStatus = SetPDEStatus(m_PDEStatus);
            etHvcb.PdeStatus = m_PDEStatus;
        }

        public string SMfrID
        {
            get
            {
                return m_SMfrID;
            }

            set
            {
                m_SMfrID = value;
                SetANSIMfr();
            }
        }

        /// <summary>
        /// ElectricalStandard "0" routes the id to ansiMFR, and any other value, including null,
        /// routes it to iecMFR; MFRName is written in both cases. ElectricalStandard must be set
        /// before SMfrID, or the id lands in the other field.
        /// </summary>
        private void SetANSIMfr()
        {
            if(this.etHvcb.ElectricalStandard == "0")
            {
                this.etHvcb.ansiMFR = m_SMfrID;
            }
            else
            {
                etHvcb.iecMFR = m_SMfrID;
            }
            etHvcb.MFRName = m_SMfrID;
        }

        public string STypeID
        {
            get
            {
                return m_STypeID;
            }

            set
            {
                m_STypeID = value;
                SetSTypeID();
            }
        }

        /// <summary>
        /// Uses the same ANSI/IEC split as SetANSIMfr, for the type class. It also rewrites MFRName
        /// from m_SMfrID, which is still null if SMfrID has not been set yet.
        /// </summary>
        private void SetSTypeID()
        {
            if (this.etHvcb.ElectricalStandard == "0")
            {
                this.etHvcb.ansiTypeClass = m_STypeID;
            }
            else
            {
                etHvcb.iecTypeClass = m_STypeID;
            }
            etHvcb.MFRName = m_SMfrID;
        }

        public string RContCurrent
        {
            get
            {
                return m_RContCurrent;
            }

            set
            {
                this.m_RContCurrent = value;
                SetRContCurrent();
            }
        }

        /// <summary>
        /// m_RContCurrent keeps the raw text; only Contin and Normal receive the converted value.
        /// SetHVCbProps later overwrites Normal, and for standards other than "0" also clears
        /// Contin.
        /// </summary>
        private void SetRContCurrent()
        {
            var val = ConvertHexToFloat(m_RContCurrent);
            this.etHvcb.Contin = val.ToString();
            this.etHvcb.Normal = this.etHvcb.Contin;
        }

        public string LCycles
        {
            get
            {
                return m_LCycles;
            }

            set
            {
                m_LCycles = value;
                SetLCycles();
            }
        }

        /// <summary>
        /// Maps the converted value to a Cycles code: 2 gives "3", 8 gives "2", 5 gives "1", 3
        /// gives "0", and anything else gives "1". For example, input that converts to 8 sets
        /// Cycles to "2". The checks use exact float equality.
        /// </summary>
        private void SetLCycles()
        {
            var v = ConvertHexToFloat(m_LCycles);
            int val = -1;
            int.TryParse(m_LCycles, out val);
            if (v == 2)
            {
                this.etHvcb.Cycles = 3.ToString();
            }
            else if(v == 8)
            {
                this.etHvcb.Cycles = 2.ToString();
            }
            else if(v == 5)
            {
                this.etHvcb.Cycles = 1.ToString();
            }
            else if(v == 3)
            {
                this.etHvcb.Cycles = 0.ToString();
            }
            else
            {
                this.etHvcb.Cycles = 1.ToString();
            }
        }

        public string CTestingStd
        {
            get
            {
                return m_CTestingStd;
            }

            set
            {
                m_CTestingStd = value;
                SetTestingSTD();
            }
        }

        /// <summary>
        /// Only the integers 0, 1 and 2 change Test: 0 and 1 give "1", and 2 gives "0". Other
        /// numbers and non-numeric text leave Test unchanged, because the switch sits inside the
        /// TryParse check.
        /// </summary>
        private void SetTestingSTD()
        {
            int tstd = -1;
            if (int.TryParse(m_CTestingStd, out tstd))
            {
                switch (tstd)
                {
                    case 0:
                        etHvcb.Test = 1.ToString();
                        break;
                    case 1:
                        etHvcb.Test = 1.ToString();
                        break;
                    case 2:
                        etHvcb.Test = 0.ToString();
                        break;
                    default:
                        break;
                }
            }

        }

        public string RKaMax
        {
            get
            {
                return m_RKaMax;
            }

            set
            {
                // Like every R* setter that follows, this keeps only the converted text, so the
                // getter never returns the raw input.
                this.m_RKaMax = value;
                m_RKaMax = ConvertHexToFloat(m_RKaMax).ToString();
            }
        }

        public string RCloseKa
        {
            get
            {
                return m_RCloseKa;
            }

            set
            {
                this.m_RCloseKa = value;
                m_RCloseKa = ConvertHexToFloat(m_RCloseKa).ToString();
            }
        }

        public string RKvMax
        {
            get
            {
                return m_RKvMax;
            }

            set
            {
                this.m_RKvMax = value;
                m_RKvMax = ConvertHexToFloat(m_RKvMax).ToString();
            }
        }
        public string RIntKA
        {
            get
            {
                return m_RIntKA;
            }

            set
            {
                this.m_RIntKA = value;
                m_RIntKA = ConvertHexToFloat(m_RIntKA).ToString();
            }
        }
        public string RRatedKA
        {
            get
            {
                return m_RRatedKA;
            }

            set
            {
                this.m_RRatedKA = value;
                m_RRatedKA = ConvertHexToFloat(m_RRatedKA).ToString();
            }
        }

        public string RAmpDisp1
        {
            get
            {
                return m_RAmpDisp1;
            }

            set
            {
                this.m_RAmpDisp1 = value;
                m_RAmpDisp1 = ConvertHexToFloat(m_RAmpDisp1).ToString();
            }
        }

        public string RAmpDisp2
        {
            get
            {
                return m_RAmpDisp2;
            }

            set
            {
                this.m_RAmpDisp2 = value;
                m_RAmpDisp2 = ConvertHexToFloat(m_RAmpDisp2).ToString();
            }
        }

        /// <summary>
        /// For ElectricalStandard "0", RKaMax parsing to 0 selects RCloseKa, and any other parsed
        /// value selects RKaMax itself; for example, RKaMax "0" with RCloseKa "40" gives "40". If
        /// RKaMax does not parse, MaxInterrupting is left untouched. Every other standard sets it
        /// to "0".
        /// </summary>
        public void SetMaxInterr()
        {
            if (this.etHvcb.ElectricalStandard == "0")
            {
                float maxKa = -1;
                if (float.TryParse(m_RKaMax, out maxKa))
                {
                    if (maxKa == 0)
                    {
                        this.etHvcb.MaxInterrupting = m_RCloseKa;
                    }
                    else
                    {
                        this.etHvcb.MaxInterrupting = m_RKaMax;
                    }
                }
            }
            else
            {
                this.etHvcb.MaxInterrupting = "0";
            }
        }

        /// <summary>
        /// XmlSerializer writes the public fields and properties of the runtime type, which needs
        /// the public parameterless constructor. The output is appended, so each call adds another
        /// copy to CommentText.
        /// </summary>
        public void SerializeClass()
        {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer s = new XmlSerializer(this.GetType());
            s.Serialize(writer, this);
            etHvcb.CommentText += writer.ToString();
        }

        #endregion Properties

        /// <summary>
        /// Must run after the rating setters, RContCurrent and ElectricalStandard. Under "0" it
        /// zeroes Breaking, Making, Normal and Rated, replacing the Normal value written by
        /// SetRContCurrent, and copies RCloseKa and RKvMax.
        /// </summary>
        public void SetHVCbProps()
        {
            if (etHvcb.ElectricalStandard == "0")
            {
                etHvcb.ansiLibModified = 1.ToString();
                etHvcb.iecLibModified = 1.ToString();
                etHvcb.CloseLatchCrest = this.RCloseKa;
                etHvcb.Breaking = "0";
                etHvcb.Making = "0";
                etHvcb.Normal = "0";
                etHvcb.Rated = "0";
                etHvcb.MaxkV = this.m_RKvMax;
            }
            else
            {
                etHvcb.ansiLibModified = 0.ToString();
                etHvcb.iecLibModified = 0.ToString();
                etHvcb.CloseLatchCrest = "0";
                etHvcb.Making = this.RCloseKa;
                // RContCurrent returns the raw assigned text, so it is converted here the same way
                // SetRContCurrent converts it. Contin is then set to "0".
                etHvcb.Normal = ConvertHexToFloat(this.RContCurrent).ToString();
                etHvcb.Contin = "0";
                etHvcb.MaxkV = "0";
                float ratedKa = -1;
                // float.TryParse leaves ratedKa at 0 on failure, so unparsable or non-positive
                // RRatedKA falls back to RIntKA; "0" gives Breaking = RIntKA, and "25" gives "25".
                float.TryParse(this.m_RRatedKA, out ratedKa);
                if (ratedKa > 0)
                {
                    etHvcb.Breaking = ratedKa.ToString();
                }
                else
                {
                    etHvcb.Breaking = this.RIntKA;
                }
            }
        }

        public void AddXMlConnStr(string xmlConnString)
        {
        }
    }
}
