using TormeLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVex
{
    public class EZLumpedLoad : EZFunctions, IDevice, IOnePinDev
    {
        public ETLUMPEDLOAD etLoad;
        public EZConnection etConnect;
        public string AToBusRec, AToBrkr;
        public List<string> connectionXML;
        public int GetPins()
        {
            return Pins;
        }
        public string GetETXml()
        {
            return etLoad.PDERowExchange;
        }
        private int Pins = 1;

        public EZLumpedLoad() : base()
        {
            nParent = false;
            etLoad = new ETLUMPEDLOAD();
            etConnect = new EZConnection();
            connectionXML = new List<string>();
        }


        #region Fields

        private string m_CStatus;
        private string m_RLoadFactor;
        private string m_RLoadFactorI;
        private string m_RLoadFactorZ;
        private string m_RMW;
        private string m_RMVAR;
        private string m_RMWI;
        private string m_RMVARI;
        private string m_RMWZ;
        private string m_RMVARZ;
        #endregion

        #region Properties
        public string CStatus
        {
            get { return m_CStatus; }
            set
            {
                m_CStatus = value;
                SetService();
            }
        }

        public string RLoadFactor 
        { 
            get { return m_RLoadFactor; }
            set 
            {
                // The raw text is replaced at once by its converted value divided by 100, so the
                // field holds a fraction: a converted 80 becomes "0.8". The getter returns that
                // fraction, not what was assigned.
                m_RLoadFactor = value;
                m_RLoadFactor = (ConvertHexToFloat(m_RLoadFactor) / 100).ToString();
            } 
        }

        public string RLoadFactorI 
        { 
            get { return m_RLoadFactorI; }
            set
            {
                m_RLoadFactorI = value;
                m_RLoadFactorI = (ConvertHexToFloat(m_RLoadFactorI) / 100).ToString();
            } 
        }

        public string RLoadFactorZ 
        { 
            get { return m_RLoadFactorZ; }
            set
            {
                m_RLoadFactorZ = value;
                m_RLoadFactorZ = (ConvertHexToFloat(m_RLoadFactorZ) / 100).ToString();
            } 
        }

        public string RMW 
        { 
            get { return m_RMW; }
            set
            {
                m_RMW = value;
                // This value is stored converted but not scaled; SetTotalMWMVAR weights it by
                // RLoadFactor.
                m_RMW = ConvertHexToFloat(m_RMW).ToString();
            } 
        }
        
        public string RMVAR 
        {
            get { return m_RMVAR; }
            set
            {
                m_RMVAR = value;
                m_RMVAR = ConvertHexToFloat(m_RMVAR).ToString();
            } 
        }
        
        public string RMWI 
        {
            get { return m_RMWI; }
            set
            {
                m_RMWI = value;
                m_RMWI = ConvertHexToFloat(m_RMWI).ToString();
            } 
        }

        public string RMVARI 
        { 
            get { return m_RMVARI; }
            set
            {
                m_RMVARI = value;
                m_RMVARI = ConvertHexToFloat(m_RMVARI).ToString();
            } 
        }

        public string RMWZ 
        { 
            get { return m_RMWZ; }
            set
            {
                m_RMWZ = value;
                m_RMWZ = ConvertHexToFloat(m_RMWZ).ToString();
            } 
        }

        public string RMVARZ 
        {
            get { return m_RMVARZ; }
            set
            {
                m_RMVARZ = value;
                m_RMVARZ = ConvertHexToFloat(m_RMVARZ).ToString();
            } 
        }
        #endregion

        #region Methods

        void SetService()
        {
            etLoad.InService = GetInService(m_CStatus);
        }

        public void SetPhaseAmp()
        {
            float ampCalc = LoadAmpCalc(this.RMW, this.RMVAR, etLoad.KV);
            etLoad.PhaseA_Amp = ampCalc.ToString();
            etLoad.PhaseB_Amp = ampCalc.ToString();
            etLoad.PhaseC_Amp = ampCalc.ToString();
        }

        /// <summary>
        /// Unlike SetLumpLoad, this method does not multiply the MVA by 1000.
        /// </summary>
        public void SetPhaseMVA()
        {
            float ampMvaCalc = LoadMVA(this.RMW, this.RMVAR);
            etLoad.PhaseA_MVA = ampMvaCalc.ToString();
            etLoad.PhaseB_MVA = ampMvaCalc.ToString();
            etLoad.PhaseC_MVA = ampMvaCalc.ToString();
        }

        /// <summary>
        /// Power factor is written unscaled here, while SetLumpLoad writes it multiplied by 100.
        /// </summary>
        public void SetPhasePF()
        {
            float ampPFCalc = LoadPF(this.RMW, this.RMVAR);
            etLoad.PhaseA_PF = ampPFCalc.ToString();
            etLoad.PhaseB_PF = ampPFCalc.ToString();
            etLoad.PhaseC_PF = ampPFCalc.ToString();
        }

        /// <summary>
        /// Weights each part by its own load factor and adds the parts. For example, RMW 2 with
        /// RLoadFactor 0.8, RMWI 1 with RLoadFactorI 0.5, and RMWZ 0.5 with RLoadFactorZ 1 give
        /// totalMW 1.6 + 0.5 + 0.5 = 2.6. Mvar uses the same factors, so each part's MW and Mvar
        /// are scaled together.
        /// </summary>
        public void SetTotalMWMVAR(out float totalMW, out float totalMvar)
        {
            float mul1 = MultiplyString(this.m_RMW, this.m_RLoadFactor);
            float mul2 = MultiplyString(this.m_RMWI, this.m_RLoadFactorI);
            float mul3 = MultiplyString(this.m_RMWZ, this.m_RLoadFactorZ);
            totalMW = mul1 + mul2 + mul3;

            mul1 = MultiplyString(this.m_RMVAR, this.m_RLoadFactor);
            mul2 = MultiplyString(this.m_RMVARI, this.m_RLoadFactorI);
            mul3 = MultiplyString(this.m_RMVARZ, this.m_RLoadFactorZ);
            totalMvar = mul1 + mul2 + mul3;
        }

        public void SetLumpLoad()
        {
            float totalMW = 0.0f;
            float totalMvar = 0.0f;
            SetTotalMWMVAR(out totalMW, out totalMvar);

            // The totals are turned back into strings because LoadMVA, LoadAmpCalc and LoadPF take
            // string arguments.
            float ampMvaCalc = LoadMVA(totalMW.ToString(), totalMvar.ToString());
            // MVA is multiplied by 1000 before it is stored for each phase, while the amps in the
            // next step are stored as computed.
            ampMvaCalc *= 1000;
            etLoad.PhaseA_MVA = ampMvaCalc.ToString();
            etLoad.PhaseB_MVA = ampMvaCalc.ToString();
            etLoad.PhaseC_MVA = ampMvaCalc.ToString();

            ampMvaCalc = LoadAmpCalc(totalMW.ToString(), totalMvar.ToString(), etLoad.KV);
            etLoad.PhaseA_Amp = ampMvaCalc.ToString();
            etLoad.PhaseB_Amp = ampMvaCalc.ToString();
            etLoad.PhaseC_Amp = ampMvaCalc.ToString();

            ampMvaCalc = LoadPF(totalMW.ToString(), totalMvar.ToString());
            // Power factor is stored multiplied by 100.
            ampMvaCalc *= 100;
            etLoad.PhaseA_PF = ampMvaCalc.ToString();
            etLoad.PhaseB_PF = ampMvaCalc.ToString();
            etLoad.PhaseC_PF = ampMvaCalc.ToString();

            float m_RMWHexVal = 0.0f, m_RMWZHexVal = 0.0f;
            float m_RLoadFactorHexVal = 0.0f, m_RLoadFactorZHexVal = 0.0f;
            // float.TryParse leaves 0 when a field is null or not a number, so a missing part
            // counts as zero in the shares below.
            float.TryParse(m_RMW, out m_RMWHexVal);
            float.TryParse(m_RMWZ, out m_RMWZHexVal);
            float.TryParse(m_RLoadFactor, out m_RLoadFactorHexVal);
            float.TryParse(m_RLoadFactorZ, out m_RLoadFactorZHexVal);
            float motorLoadPercent = (m_RMWHexVal * m_RLoadFactorHexVal / totalMW) * 100;
            float staticLoadPercent = (m_RMWZHexVal * m_RLoadFactorZHexVal / totalMW) * 100;
            etLoad.MotorLoadPercent = motorLoadPercent.ToString();
            etLoad.StaticLoadPercent = staticLoadPercent.ToString();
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
        /// Removes strings that hold devTo in double quotes at index 2 or later and nAddress after
        /// the first character. Iterating a ToList copy allows removal during the loop.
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
            etLoad.LocX = x.ToString();
            etLoad.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = etLoad.LocX;
            y = etLoad.LocY;
        }

        public void SetOrientation(string val)
        {
            etLoad.Orientation = val;
        }

        /// <summary>
        /// A failed or zero parse of AToBrkr falls back to AToBusRec, and 0 comes back when neither
        /// parses.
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
