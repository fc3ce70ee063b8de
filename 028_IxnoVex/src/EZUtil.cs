/*
 * Models a one-pin utility source and converts its raw short-circuit and voltage data into the
 * fields of an ETUTIL object, whose PDERowExchange text GetETXml returns. Most setters convert
 * their input with ConvertHexToFloat on assignment and store the converted, sometimes scaled,
 * text. Assigning c_fault_duty_unit is the trigger: it reads the stored short-circuit values,
 * etUtil.KV and the base MVA. It then fills the sequence impedances and the three-phase and
 * single-phase duty through CalcUtilPosZeroSeqImp or CalcMvaSc. All those inputs have to be set
 * before c_fault_duty_unit.
 */
using TormeLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVex
{
    public class EZUtil : EZFunctions, IDevice, IOnePinDev
    {
        public ETUTIL etUtil;
        public EZConnection etConnect;
        public string AToBusRec, AToBrkr;

        public List<string> connectionXML;

        public EZUtil() : base()
        {
            nParent = false;
            etUtil = new ETUTIL();
            etConnect = new EZConnection();
            connectionXML = new List<string>();
        }
        private string m_CStatus;

        public string CStatus
        {
            get { return m_CStatus; }
            set {
                m_CStatus = value;
                SetCStatus();
            }
        }
        void SetCStatus()
        {
            etUtil.InService = GetInService(m_CStatus);
        }
        public string GetETXml()
        {
            return etUtil.PDERowExchange;
        }

        private string m_c_fault_duty_unit;

        /// <summary>
        /// This value is not converted on assignment; it must be plain integer text from 0 to 3 to
        /// choose a calculation.
        /// </summary>
        public string c_fault_duty_unit
        {
            get { return m_c_fault_duty_unit; }
            set { 
                m_c_fault_duty_unit = value;
                SetCFaultDutyUnit();
            }
        }

        private string m_r_3phase_mva;

        public string r_3phase_mva
        {
            get { return m_r_3phase_mva; }
            set { 
                m_r_3phase_mva = value;
                // The converted value replaces the raw text. SetCFaultDutyUnit reads this field
                // only when c_fault_duty_unit is assigned, so setting it afterwards leaves etUtil
                // unchanged until c_fault_duty_unit is assigned again.
                m_r_3phase_mva = ConvertHexToFloat(m_r_3phase_mva).ToString();
            }
        }

        private string m_r_slg_mva;

        public string r_slg_mva
        {
            get { return m_r_slg_mva; }
            set { 
                m_r_slg_mva = value;
                m_r_slg_mva = ConvertHexToFloat(m_r_slg_mva).ToString();
            }
        }

        private string m_r_3phase_x_r_ratio;

        public string r_3phase_x_r_ratio
        {
            get { return m_r_3phase_x_r_ratio; }
            set {
                m_r_3phase_x_r_ratio = value;
                m_r_3phase_x_r_ratio = ConvertHexToFloat(m_r_3phase_x_r_ratio).ToString();
            }
        }

        private string m_r_slg_x_r_ratio;

        public string r_slg_x_r_ratio
        {
            get { return m_r_slg_x_r_ratio; }
            set {
                m_r_slg_x_r_ratio = value;
                m_r_slg_x_r_ratio = ConvertHexToFloat(m_r_slg_x_r_ratio).ToString();
            }
        }

        private string m_RMVABase;

        public string RMVABase
        {
            get { return m_RMVABase; }
            set { 
                m_RMVABase = value;
                // Only the duty unit 3 path reads this value, copying it into FBaseMVA.
                m_RMVABase = ConvertHexToFloat(m_RMVABase).ToString();
            }
        }

        private string m_CGenModel;

        public string CGenModel
        {
            get { return m_CGenModel; }
            set { 
                m_CGenModel = value;
                SetTypeOfUtility();
            }
        }

        /// <summary>
        /// The converted value goes through float.ToString and back through int.TryParse, so only
        /// whole numbers pick a type. Values 0, 1 and 2 map to themselves, and any other whole
        /// number, such as 5 or -1, maps to "3". A fraction such as 1.5 fails to parse and leaves
        /// TypeOfUtility as it was. m_CGenModel keeps the converted text either way.
        /// </summary>
        void SetTypeOfUtility()
        {
            float floatVal = ConvertHexToFloat(m_CGenModel);
            m_CGenModel = floatVal.ToString();
            int intVal = -1;
            if (int.TryParse(m_CGenModel, out intVal))
            {
                switch (intVal)
                {
                    case 0:
                        etUtil.TypeOfUtility = "0";
                        break;
                    case 1:
                        etUtil.TypeOfUtility = "1";
                        break;
                    case 2:
                        etUtil.TypeOfUtility = "2";
                        break;
                    default:
                        etUtil.TypeOfUtility = "3";
                        break;
                }
            }
    
        }

        private string m_RMW;

        public string RMW
        {
            get { return m_RMW; }
            set {
                m_RMW = value;
                SetMW();
            }
        }

        void SetMW()
        {
            // The converted value times 1000 goes both into m_RMW and into etUtil.MW, so RMW reads
            // back scaled: a converted 2.5 gives "2500".
            float floatVal = ConvertHexToFloat(m_RMW)*1000;
            m_RMW = floatVal.ToString();
            etUtil.MW = m_RMW;
        }

        private string m_RMVar;

        public string RMVar
        {
            get { return m_RMVar; }
            set {
                m_RMVar = value;
                SetMVar();
            }
        }
        void SetMVar()
        {
            float floatVal = ConvertHexToFloat(m_RMVar) * 1000;
            m_RMVar = floatVal.ToString();
            etUtil.Mvar = m_RMVar;
        }

        private string m_RCtrlKVPU;

        public string RCtrlKVPU
        {
            get { return m_RCtrlKVPU; }
            set {
                m_RCtrlKVPU = value;
                SetCtrlKVPU();
            }
        }

        void SetCtrlKVPU()
        {
            // The converted value is multiplied by 100: a converted 1.02 becomes "102" in both
            // m_RCtrlKVPU and etUtil.VoltageMagnitude.
            float floatVal = ConvertHexToFloat(m_RCtrlKVPU) * 100;
            m_RCtrlKVPU = floatVal.ToString();
            etUtil.VoltageMagnitude = m_RCtrlKVPU;
        }

        private string m_RMarMin;

        public string RMarMin
        {
            get { return m_RMarMin; }
            set { 
                m_RMarMin = value;
                SetRMarMin();
            }
        }

        void SetRMarMin()
        {
            // MinQ and MaxQ both take the converted value times 100, and the scaled text also
            // replaces the backing field.
            float floatVal = ConvertHexToFloat(m_RMarMin) * 100;
            m_RMarMin = floatVal.ToString();
            etUtil.MinQ = m_RMarMin;
        }

        private string m_RMarMax;

        public string RMarMax
        {
            get { return m_RMarMax; }
            set {
                m_RMarMax = value;
                SetRMarMax();
            }
        }

        void SetRMarMax()
        {
            float floatVal = ConvertHexToFloat(m_RMarMax)*100;
            m_RMarMax = floatVal.ToString();
            etUtil.MaxQ = m_RMarMax;
        }


        /// <summary>
        /// MWButton receives the raw text whatever it is, and the rest runs only when that text is
        /// an integer. Units 0 and 1 first copy the stored values into the MVA or kA fields, and
        /// then CalcUtilPosZeroSeqImp overwrites ThreePhase and OnePhase. Units 2 and 3 parse the
        /// four stored values as R and X pairs. Any other integer changes nothing beyond MWButton.
        /// </summary>
        void SetCFaultDutyUnit()
        {
            etUtil.MWButton = c_fault_duty_unit;

            int intVal = -1;
            if (int.TryParse(c_fault_duty_unit, out intVal))
            {
                switch (intVal)
                {
                    case 0:
                        etUtil.ThreePhase = r_3phase_mva;
                        etUtil.OnePhase = r_slg_mva;
                        etUtil.ThreePhaseXoverR = r_3phase_x_r_ratio;
                        etUtil.OnePhaseXoverR = r_slg_x_r_ratio;
                        CalcUtilPosZeroSeqImp(intVal, etUtil.ThreePhase, etUtil.OnePhase, r_3phase_x_r_ratio, r_slg_x_r_ratio);
                        break;
                    case 1:
                        etUtil.kAsc3p = r_3phase_mva;
                        etUtil.kAsc1p = r_slg_mva;
                        etUtil.ThreePhaseXoverR = r_3phase_x_r_ratio;
                        etUtil.OnePhaseXoverR = r_slg_x_r_ratio;
                        CalcUtilPosZeroSeqImp(intVal, etUtil.kAsc3p, etUtil.kAsc1p, r_3phase_x_r_ratio, r_slg_x_r_ratio);
                        break;
                    case 2:
                        {
                            float posR, posX, zeroR, zeroX;
                            // float.TryParse always assigns its out value, so these -1 starting
                            // values are overwritten: an unparseable field becomes 0.
                            posR = -1;
                            posX = -1;
                            zeroR = -1;
                            zeroX = -1;
                            // For this unit, r_3phase_mva and r_3phase_x_r_ratio are read as
                            // positive sequence R and X, and r_slg_mva and r_slg_x_r_ratio as zero
                            // sequence R and X.
                            float.TryParse(r_3phase_mva, out posR);
                            float.TryParse(r_3phase_x_r_ratio, out posX);
                            float.TryParse(r_slg_mva, out zeroR);
                            float.TryParse(r_slg_x_r_ratio, out zeroX);
                            CalcMvaSc(intVal, posR, posX, zeroR, zeroX);
                            break;
                        }
                    case 3:
                        {
                            float posR, posX, zeroR, zeroX;
                            posR = -1;
                            posX = -1;
                            zeroR = -1;
                            zeroX = -1;
                            float.TryParse(r_3phase_mva, out posR);
                            float.TryParse(r_3phase_x_r_ratio, out posX);
                            float.TryParse(r_slg_mva, out zeroR);
                            float.TryParse(r_slg_x_r_ratio, out zeroX);
                            CalcMvaSc(intVal, posR, posX, zeroR, zeroX);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Turns short-circuit duty and X/R ratios into sequence impedances, with Z = 100 / MVA,
        /// stored times 100. Only dutyUnit 0 and 1 do anything. Unit 1 also needs etUtil.KV.
        /// </summary>
        void CalcUtilPosZeroSeqImp(int dutyUnit, string _3ph, string _1ph, string _3phX_R, string _1phX_R)
        {
            float x_r = ConvertStrToFloat(_3phX_R);
            float x_r1ph = ConvertStrToFloat(_1phX_R);
            double _3phase = ConvertStrToFloat(_3ph);
            double _1phase = ConvertStrToFloat(_1ph);
            float KV = ConvertStrToFloat(etUtil.KV);
            double Z, R, X;
            double x_rzero;
            double tempRoot, ZV;
            double zeroR;



            if (dutyUnit == 0)//0 - 3ph,1ph MVASc duty units indicates the values r_3phase_mva,r_slg_mva are in MVASc units  
            {
                // Z is split into R and X so that X/R equals x_r. For example, 1000 MVA with x_r
                // 10 gives Z 0.1, R ≈ 0.00995 and X ≈ 0.0995, stored as PosR ≈ 0.995 and PosX ≈
                // 9.95. The negative sequence copies the positive sequence.
                Z = 100 / _3phase;
                R = Z * Math.Cos(Math.Atan(x_r));
                X = Z * Math.Sin(Math.Atan(x_r));

                etUtil.PosR = (R * 100).ToString();
                etUtil.PosX = (X * 100).ToString();
                etUtil.NegR = etUtil.PosR;
                etUtil.NegX = etUtil.PosX;

                x_rzero = 100 / _1phase;

                // ZV takes the plus branch, (-4(X + R/x_r1ph) + √tempRoot) / (2(1/x_r1ph² + 1)).
                // Zero sequence R is ZV / x_r1ph, so ZeroX/ZeroR equals the single-phase X/R. A
                // negative tempRoot makes Math.Sqrt return NaN, and that NaN is written out.
                tempRoot = 4 * (8 * X * R / x_r1ph - 4 * Math.Pow(X, 2) / Math.Pow(x_r1ph, 2) - 4 * Math.Pow(R, 2)
                    + (x_rzero * (1 / Math.Pow(x_r1ph, 2) + 1)));
                ZV = (-4 * (X + (R / x_r1ph)) + Math.Sqrt(tempRoot)) / (2 * (1 / Math.Pow(x_r1ph, 2) + 1));

                zeroR = ZV / x_r1ph;

                etUtil.ZeroR = (zeroR * 100).ToString();
                etUtil.ZeroX = (ZV * 100).ToString();

                // These overwrite, scaled by 1000, the values SetCFaultDutyUnit copied in just
                // before.
                etUtil.ThreePhase = (_3phase * 1000).ToString();
                etUtil.OnePhase = (_1phase * 1000).ToString();
            }
            else if (dutyUnit == 1)//1 - 3ph,1ph KA duty units indicates the values r_3phase_mva,r_slg_mva are in KA units

            {
                // kA becomes MVA through √3 × kV × kA, so 10 kA at 13.8 kV gives about 239 MVA.
                // The remaining steps match unit 0.
                _3phase = Math.Sqrt(3) * KV * _3phase;
                _1phase = Math.Sqrt(3) * KV * _1phase;

                Z = 100 / _3phase;
                R = Z * Math.Cos(Math.Atan(x_r));
                X = Z * Math.Sin(Math.Atan(x_r));

                etUtil.PosR = (R * 100).ToString();
                etUtil.PosX = (X * 100).ToString();
                etUtil.NegR = etUtil.PosR;
                etUtil.NegX = etUtil.PosX;

                x_rzero = 100 / _1phase;

                tempRoot = 4 * (8 * X * R / x_r1ph - 4 * Math.Pow(X, 2) / Math.Pow(x_r1ph, 2) - 4 * Math.Pow(R, 2)
                    + (x_rzero * (1 / Math.Pow(x_r1ph, 2) + 1)));
                ZV = (-4 * (X + (R / x_r1ph)) + Math.Sqrt(tempRoot)) / (2 * (1 / Math.Pow(x_r1ph, 2) + 1));

                zeroR = ZV / x_r1ph;

                etUtil.ZeroR = (zeroR * 100).ToString();
                etUtil.ZeroX = (ZV * 100).ToString();

                etUtil.ThreePhase = (_3phase * 1000).ToString();
                etUtil.OnePhase = (_1phase * 1000).ToString();
            }
        }

        /// <summary>
        /// Handles duty units 2 and 3, where the inputs are R and X values rather than MVA; other
        /// units do nothing. It writes the sequence impedances times 100, both X/R ratios, and the
        /// three-phase and single-phase duty times 1000.
        /// </summary>
        void CalcMvaSc(int dutyUnit, float _posR, float _posX, float _zeroR, float _zeroX)
        {
            double _3phase = 0.0;
            double mvaA, mvaV, tempMvaA, tempMVaV;
            double CmvaA, CmvaV;
            double pmvaZero;
            float pmvaPoz = 0.0f, PPos, ZPos, PZero, ZZero;
            float KV = 0.0f;

            KV = ConvertStrToFloat(etUtil.KV);

            if (dutyUnit == 2)//2 - positive,zero seq MVA duty units indicates the values r_3phase_mva,r_slg_mva are in MVA units
            {
                mvaA = Math.Sqrt((_posR * _posR) + (_posX * _posX));
                // Unit 2 divides |Z| by the base impedance kV² / FBaseMVA and rescales it by 100 /
                // FBaseMVA, so FBaseMVA must be set beforehand. At its initial -1, or any value ≤
                // 0, pmvaPoz stays 0, mvaA becomes zero and _3phase becomes infinite. For example,
                // R 0.1, X 1, 13.8 kV and FBaseMVA 100 give mvaA ≈ 0.528, _3phase ≈ 189.5 and PosR
                // ≈ 5.25.
                pmvaZero = Math.Pow(KV, 2) / FBaseMVA;
                mvaA = mvaA / pmvaZero;
                if (FBaseMVA > 0)
                {
                    pmvaPoz = 100 / FBaseMVA;
                }
                mvaA = mvaA * pmvaPoz;
                _3phase = 100 / mvaA;
                PPos = (float)(mvaA * Math.Cos(Math.Atan(_posX / _posR)));
                ZPos = (float)(mvaA * Math.Sin(Math.Atan(_posX / _posR)));
                etUtil.PosR = (PPos * 100).ToString();
                etUtil.PosX = (ZPos * 100).ToString();
                etUtil.NegR = etUtil.PosR;
                etUtil.NegX = etUtil.PosX;
                
                etUtil.ThreePhaseXoverR = (_posX / _posR).ToString();
                etUtil.OnePhaseXoverR = (_zeroX / _zeroR).ToString();

                mvaV = 0;
                mvaV = Math.Sqrt((_zeroR * _zeroR) + (_zeroX * _zeroX));
                // The zero sequence uses a base of kV² / (3 × FBaseMVA). The single-phase duty is
                // 300 / |2Z1 + Z0|, with R and X parts summed separately.
                pmvaZero = Math.Pow(KV, 2) / (3 * FBaseMVA);
                mvaV = mvaV / pmvaZero;
                mvaV = mvaV * pmvaPoz;
                PZero = (float)(mvaV * Math.Cos(Math.Atan(_zeroX / _zeroR)));
                ZZero = (float)(mvaV * Math.Sin(Math.Atan(_zeroX / _zeroR)));
                tempMVaV = (2 * PPos + PZero);
                tempMvaA = (2 * ZPos + ZZero);
                CmvaV = Math.Sqrt((tempMVaV * tempMVaV) + (tempMvaA * tempMvaA));
                CmvaA = 300 / CmvaV;
                etUtil.ZeroR = (PZero * 100).ToString();
                etUtil.ZeroX = (ZZero * 100).ToString();

                etUtil.ThreePhase = (_3phase * 1000).ToString();
                etUtil.OnePhase = (CmvaA * 1000).ToString();
            }
            else if (dutyUnit == 3)//3 - base MVA duty units indicates the values r_3phase_mva,r_slg_mva are in per unit on FBaseMVA
            {
                mvaA = Math.Sqrt((_posR * _posR) + (_posX * _posX));
                // Unit 3 overwrites the public FBaseMVA from RMVABase, and a later unit 2 call
                // keeps using that value. Inputs are taken as per unit on that base and multiplied
                // by 100 / base; with base 50, a posR of 0.01 becomes 0.02 and PosR "2".
                FBaseMVA = ConvertStrToFloat(RMVABase);
                if (FBaseMVA > 0)
                {
                    pmvaPoz = 100 / FBaseMVA;
                }
                mvaA = mvaA * pmvaPoz;
                _3phase = 100 / mvaA;
                PPos = (float)_posR * pmvaPoz;
                ZPos = (float)_posX * pmvaPoz;
                etUtil.PosR = (PPos * 100).ToString();
                etUtil.PosX = (ZPos * 100).ToString();
                etUtil.NegR = etUtil.PosR;
                etUtil.NegX = etUtil.PosX;
                etUtil.ThreePhaseXoverR = (_posX/_posR).ToString();
                etUtil.OnePhaseXoverR = (_zeroX/_zeroR).ToString();
                
                mvaV = 0;
                mvaV = Math.Sqrt((_zeroR * _zeroR) + (_zeroX * _zeroX));
                mvaV = mvaV * pmvaPoz;
                // Here the single-phase duty uses magnitudes, 3 × 100 / (2|Z1| + |Z0|), instead of
                // the component sums used by unit 2.
                tempMVaV = (2 * mvaA + mvaV);
                CmvaV = 100 / tempMVaV;
                PZero = (float)_zeroR * pmvaPoz;
                ZZero = (float)_zeroX * pmvaPoz;
                etUtil.ZeroR = (PZero * 100).ToString();
                etUtil.ZeroX = (ZZero * 100).ToString();

                etUtil.ThreePhase = (_3phase * 1000).ToString();
                etUtil.OnePhase = (CmvaV * 3 * 1000).ToString();
            }
        }

        private int Pins = 1;
        /// <summary>
        /// Base MVA read by CalcMvaSc. It stays -1 until a caller or the unit 3 path sets it.
        /// </summary>
        public float FBaseMVA = -1.0f;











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
        /// Strings are removed when they hold devTo in quotes at index 2 or later and nAddress
        /// after index 0. The loop runs over a ToList copy.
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
        /// A failed or zero parse of AToBrkr falls back to AToBusRec, and the result is 0 when
        /// neither parses.
        /// </summary>
        public int GetOnePinDev()
        {
            int result;
            int.TryParse(AToBrkr, out result);
            if (result == 0)
                int.TryParse(AToBusRec, out result);

            return result;
        }

        public void UpdateXY(int x, int y)
        {
            etUtil.LocX = x.ToString();
            etUtil.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = etUtil.LocX;
            y = etUtil.LocY;
        }

        public void SetOrientation(string val)
        {
            etUtil.Orientation = val;
        }

        /// <summary>
        /// Calls made through an IDevice reference reach this explicit implementation, and calls on
        /// an EZUtil reference reach the public UpdateXY above. Both write the same fields.
        /// </summary>
        void IDevice.UpdateXY(int x, int y)
        {
            etUtil.LocX = x.ToString();
            etUtil.LocY = y.ToString();
        }

        public void AddXMlConnStr(string xmlConnString)
        {
        }

        public int GetPins()
        {
            return Pins;
        }
    }
}
