/*
 * Turns one two-winding transformer's raw field values into a TormeLia.ETXFORM2W record, which
 * GetETXml returns as its PDERowExchange text. Most property setters pass the incoming text
 * through the base class's ConvertHexToFloat and store the float text, and some also write derived
 * fields into etXForm2w at once. The public Set... methods derive grounding type, grounding
 * amperes and rating from several stored fields, so they only give full results once those fields
 * are assigned. Several setters read other members, so assignment order matters. Connection
 * strings and breaker or bus numbers are kept alongside the record for linking the device to its
 * neighbours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;

namespace IxnoVex
{
    public class EZXFORM2W : EZFunctions, IDevice, ITwoPinDev
    {
        /// <summary>
        /// Holds connection strings for this device; AddXMlConnStr skips null or empty input, and
        /// RemoveXMLConnStr removes entries that mention both a given device number and nAddress.
        /// </summary>
        public List<string> connectionXML;
        /// <summary>
        /// Receives every derived value; it is created in the constructor, so members that write to
        /// it work from construction on.
        /// </summary>
        public TormeLia.ETXFORM2W etXForm2w;
        /// <summary>
        /// These four hold numeric text read by GetToPinDev and GetFromPinDev, where a non-zero
        /// breaker number wins over the bus number.
        /// </summary>
        public string AToBusRec;
        public string AToBrkr;
        public string AFromBusRec;
        public string AFromBrkr;

        #region Private Member Declaration
        private string m_CStatus;
        private string m_R_From_Tap_KV;
        private string m_RFromTapKv;
        private string m_RToTapKv;
        private string m_R_Mva;
        private string m_C_Wind_Choice_Ltc1;
        private string m_C_Ctrl_Side_Ltc1;
        private string m_R_Step_Size_LTC1;
        private string m_R_To_Nom_Kv;
        private string m_R_From_Nom_Kv;
        private string m_R_Tap_Kv_Max_Ltc1;
        private string m_R_Tap_Kv_Min_Ltc1;
        private string m_C_Ctrl_Type_Ltc1;
        private string m_R__Ctrl_Value_Ltc1;
        private string m_C_Unit;
        private string m_C_Temp;
        private string m_C_Class;
        private string m_R_Gnd_R_Conn2;
        private string m_R_Gnd_Jx_Conn2;
        private string m_R_Gnd_R_Conn1;
        private string m_R_Gnd_Jx_Conn1;
        private string m_CType;
        private string m_RRatingKV;
        private string m_RRatingUser;
        private string m_CRatingUser;
        private string m_RatingCalc;
        private string m_RImpedRN;
        private string m_RImpedXN;
        private string m_CPrimaryConnCode;
        private string m_RGndRConn1;
        private string m_RGndjxConn1;
        private string m_CSecondaryConnCode;
        private string m_RGndRConn2;
        private string m_RGndJXConn2;
        private string m_RSecondaryTapKV;
        private string m_RAmpDisp1;
        private string m_RAmpDisp2;
        private string m_RPrimaryNomKV;
        private string m_RSecondaryNomKV;
        #endregion

        #region Enum
        public enum CTypeSubType
        {
            LIQUIDFILL = 0,
            DRY,
            OTHER,
            SEALED,
            NONFALMLIQUIED,
            NONVENTILATED
        }
        #endregion
        public string GetETXml()
        {
            return etXForm2w.PDERowExchange;
        }

        public string CStatus
        {
            get { return m_CStatus; }
            set { m_CStatus = value; SetService(); }
        }

        public string R_From_Tap_KV
        {
            get { return m_R_From_Tap_KV; }
            set
            {
                m_R_From_Tap_KV = value;
                // The raw value is replaced by its converted float text, so the getter returns the
                // converted value and SetPrimPerTap works on it.
                m_R_From_Tap_KV = ConvertHexToFloat(m_R_From_Tap_KV).ToString();
                SetPrimPerTap();
            }
        }
        /// <summary>
        /// Computes the primary percent tap from the tap kV and R_From_Nom_Kv. R_From_Nom_Kv must
        /// therefore be assigned before R_From_Tap_KV, or the percentage is computed without it.
        /// </summary>
        private void SetPrimPerTap()
        {
            m_R_From_Nom_Kv = ConvertHexToFloat(m_R_From_Nom_Kv).ToString();
            etXForm2w.PrimPercentTap = GetPercentageBasedSec(m_R_From_Tap_KV, R_From_Nom_Kv);
        }
        
        public string RFromTapKv
        {
            get { return m_RFromTapKv; }
            set
            {
                m_RFromTapKv = value;
                SetPrimPercentTap();
            }
        }
        public string RToTapKv
        {
            get { return m_RToTapKv; }
            set
            {
                m_RToTapKv = value;
                SetSecPercentTap();
            }
        }
        /// <summary>
        /// Percent tap is (tap kV - secondary kV) * 100 / secondary kV; for example, tap 13.8 with
        /// SeckV 13.2 gives 0.6 * 100 / 13.2 ≈ 4.545. etXForm2w.SeckV must be set before RToTapKv
        /// is assigned. A SeckV of zero gives float infinity or NaN text rather than an exception.
        /// </summary>
        private void SetSecPercentTap()
        {
            float nominalTapKV = ConvertHexToFloat(m_RToTapKv);
            float toKv = ConvertStrToFloat(etXForm2w.SeckV);
            float percentTap = ((nominalTapKV - toKv) * 100) / toKv ;
            etXForm2w.SecPercentTap = percentTap.ToString();
            // Stored only after the percentage is computed, so the getter returns the converted
            // float text instead of the raw input.
            m_RToTapKv = nominalTapKV.ToString();
        }
        public string R_Mva
        {
            get { return m_R_Mva; }
            set
            {
                m_R_Mva = value;
                SetAnsiMVA();
            }
        }
        /// <summary>
        /// The converted value is stored back as float text and multiplied by 1000 for AnsiMVA; for
        /// example, 2.5 becomes "2500". ZBaseMVA is copied from AnsiMVA, so both always match after
        /// this runs.
        /// </summary>
        private void SetAnsiMVA()
        {
            float ansiMva = ConvertHexToFloat(m_R_Mva);
            m_R_Mva = ansiMva.ToString();
            etXForm2w.AnsiMVA = (ansiMva * 1000).ToString();
            etXForm2w.ZBaseMVA = etXForm2w.AnsiMVA;
        }

        public string C_Wind_Choice_Ltc1
        {
            get { return m_C_Wind_Choice_Ltc1; }
            set
            {
                m_C_Wind_Choice_Ltc1 = value;
                // SetPropFunction reads the step size, tap min and max, nominal kV, control type
                // and control value. Those properties must be assigned first, and C_Ctrl_Type_Ltc1
                // must be non-null when the choice is "1" or "2" because it is trimmed.
                SetPropFunction();
            }
        }
        public string C_Ctrl_Side_Ltc1
        {
            get { return m_C_Ctrl_Side_Ltc1; }
            set { m_C_Ctrl_Side_Ltc1 = value; }
        }
        public string R_Step_Size_LTC1
        {
            get { return m_R_Step_Size_LTC1; }
            set { m_R_Step_Size_LTC1 = value;
            m_R_Step_Size_LTC1 = ConvertHexToFloat(m_R_Step_Size_LTC1).ToString();
            }
        }
        public string R_To_Nom_Kv
        {
            get { return m_R_To_Nom_Kv; }
            set { m_R_To_Nom_Kv = value;
            m_R_To_Nom_Kv = ConvertHexToFloat(m_R_To_Nom_Kv).ToString();
            }
        }
        public string R_From_Nom_Kv
        {
            get { return m_R_From_Nom_Kv; }
            set { m_R_From_Nom_Kv = value; SetRFromNomKV(); }
        }
        private void SetRFromNomKV()
        {
            m_R_From_Nom_Kv = ConvertHexToFloat(m_R_From_Nom_Kv).ToString();
        }
        public string R_Tap_Kv_Max_Ltc1
        {
            get { return m_R_Tap_Kv_Max_Ltc1; }
            set { m_R_Tap_Kv_Max_Ltc1 = value;
            m_R_Tap_Kv_Max_Ltc1 = ConvertHexToFloat(m_R_Tap_Kv_Max_Ltc1).ToString();
            }
        }
        public string R_Tap_Kv_Min_Ltc1
        {
            get { return m_R_Tap_Kv_Min_Ltc1; }
            set { m_R_Tap_Kv_Min_Ltc1 = value;
            m_R_Tap_Kv_Min_Ltc1 = ConvertHexToFloat(m_R_Tap_Kv_Min_Ltc1).ToString();
            }
        }
        public string C_Ctrl_Type_Ltc1
        {
            get { return m_C_Ctrl_Type_Ltc1; }
            set { m_C_Ctrl_Type_Ltc1 = value; }
        }
        public string R__Ctrl_Value_Ltc1
        {
            get { return m_R__Ctrl_Value_Ltc1; }
            set { m_R__Ctrl_Value_Ltc1 = value;
            m_R__Ctrl_Value_Ltc1 = ConvertHexToFloat(m_R__Ctrl_Value_Ltc1).ToString();
            }
        }

        public string C_Unit
        {
            get { return m_C_Unit; }
            // Changing the unit immediately recomputes XFMRStandard.
            set { m_C_Unit = value; SetXFormStd(); }
        }
        public string C_Temp
        {
            get { return m_C_Temp; }
            // Setting either C_Temp or C_Class reruns SetTemp, which splits m_C_Temp. C_Temp
            // therefore has to be assigned before C_Class, or Split is called on null.
            set { m_C_Temp = value; SetTemp(); }
        }
        public string C_Class
        {
            get { return m_C_Class; }
            set { m_C_Class = value; SetTemp(); }
        }
        public string R_Gnd_R_Conn2
        {
            get { return m_R_Gnd_R_Conn2; }
            set
            {
                m_R_Gnd_R_Conn2 = value;
                m_R_Gnd_R_Conn2 = ConvertHexToFloat(m_R_Gnd_R_Conn2).ToString();
            }
        }
        public string R_Gnd_Jx_Conn2
        {
            get { return m_R_Gnd_Jx_Conn2; }
            set
            {
                m_R_Gnd_Jx_Conn2 = value;
            }
        }
        public string R_Gnd_R_Conn1
        {
            get { return m_R_Gnd_R_Conn1; }
            set
            {
                m_R_Gnd_R_Conn1 = value;
                m_R_Gnd_R_Conn1 = ConvertHexToFloat(m_R_Gnd_R_Conn1).ToString();
            }
        }
        public string R_Gnd_Jx_Conn1
        {
            get { return m_R_Gnd_Jx_Conn1; }
            set
            {
                m_R_Gnd_Jx_Conn1 = value;
            }
        }
        public string CType
        {
            get { return m_CType; }
            set { m_CType = value; SetCType(); }
        }
        /// <summary>
        /// The converted code must parse as a whole number for the switch to run. Float text such
        /// as "65.5" fails Int32.TryParse and leaves both type names unchanged.
        /// </summary>
        private void SetCType()
        {
            m_CType = ConvertHexToFloat(m_CType).ToString();
            int intVar = -1;
            bool result = Int32.TryParse(m_CType, out intVar);
            if (result)
            {
                switch (intVar)
                {
                    case 65:
                        etXForm2w.XFMRTypeName = XfmrType[CTypeSubType.LIQUIDFILL].ToString();
                        etXForm2w.XFMRSubTypeName = XfmrType[CTypeSubType.OTHER].ToString();
                        break;

                    case 66:
                        etXForm2w.XFMRTypeName = XfmrType[CTypeSubType.DRY].ToString();
                        etXForm2w.XFMRSubTypeName = XfmrType[CTypeSubType.SEALED].ToString();
                        break;

                    case 67:
                        etXForm2w.XFMRTypeName = XfmrType[CTypeSubType.LIQUIDFILL].ToString();
                        etXForm2w.XFMRSubTypeName = XfmrType[CTypeSubType.NONFALMLIQUIED].ToString();
                        break;

                    case 70:
                        etXForm2w.XFMRTypeName = XfmrType[CTypeSubType.DRY].ToString();
                        etXForm2w.XFMRSubTypeName = XfmrType[CTypeSubType.OTHER].ToString();
                        break;

                    case 68:
                        etXForm2w.XFMRTypeName = XfmrType[CTypeSubType.DRY].ToString();
                        etXForm2w.XFMRSubTypeName = XfmrType[CTypeSubType.NONVENTILATED].ToString();
                        break;

                    case 69:
                        etXForm2w.XFMRTypeName = XfmrType[CTypeSubType.DRY].ToString();
                        etXForm2w.XFMRSubTypeName = XfmrType[CTypeSubType.OTHER].ToString();
                        break;

                    // Any other whole-number code falls back to liquid-fill with the "Other"
                    // subtype.
                    default:
                        etXForm2w.XFMRTypeName = XfmrType[CTypeSubType.LIQUIDFILL].ToString();
                        etXForm2w.XFMRSubTypeName = XfmrType[CTypeSubType.OTHER].ToString();
                        break;
                }
            }
        }

        public string RRatingKV
        {
            get { return m_RRatingKV; }
            set { m_RRatingKV = value; }
        }
        public string RRatingUser
        {
            get { return m_RRatingUser; }
            set { m_RRatingUser = value; }
        }
        public string CRatingUser
        {
            get { return m_CRatingUser; }
            set { m_CRatingUser = value; }
        }
        public string RatingCalc
        {
            get { return m_RatingCalc; }
            set { m_RatingCalc = value; }
        }
        /// <summary>
        /// AnsiMVA becomes kV * rating * √3. With CRatingUser 0 the rating is RatingCalc, and with
        /// 1 it is RRatingUser; for example, 0.48 kV * 100 * 1.732 ≈ 83.14. Any other or unparsable
        /// CRatingUser leaves AnsiMVA unchanged. A failed float.TryParse sets its output to 0, so
        /// the -1 initial values never survive.
        /// </summary>
        public void SetAnsiMVAZigZag()
        {
            float CRating = -1, RRating = -1;
            float.TryParse(m_RRatingUser, out RRating);
            bool isParsable = float.TryParse(m_CRatingUser, out CRating);
            if (isParsable)
            {
                float RatingKV = -1, RatingCalc = -1;
                float.TryParse(m_RRatingKV, out RatingKV);
                float.TryParse(m_RatingCalc, out RatingCalc);

                if (CRating == 0)
                {
                    etXForm2w.AnsiMVA = (RatingKV * RatingCalc * Math.Sqrt(3)).ToString();
                }
                else if (CRating == 1)
                {
                    etXForm2w.AnsiMVA = (RatingKV * RRating * Math.Sqrt(3)).ToString();
                }
            }
        }

        public string RImpedRN
        {
            get { return m_RImpedRN; }
            set { m_RImpedRN = value; }
        }
        public string RImpedXN
        {
            get { return m_RImpedXN; }
            set { m_RImpedXN = value; }
        }
        /// <summary>
        /// Classifies grounding by the ratio of neutral R to X. Both zero gives "1". R &gt; 10X
        /// gives "2" (for example, R=50, X=2). 10R &lt; X gives "3" (for example, R=1, X=20).
        /// Anything in between, such as R=5, X=5, also gives "2". Unparsable values count as 0.
        /// </summary>
        public void SetPrimGroundingTypeZigZag()
        {
            float RImpedRN = -1, RImpedXN = -1;
            float.TryParse(m_RImpedRN, out RImpedRN);
            float.TryParse(m_RImpedXN, out RImpedXN);

            if (RImpedRN == 0 && RImpedXN == 0)
            {
                etXForm2w.PrimGroundingType = "1";//Solid
            }
            else if (RImpedRN > (10 * RImpedXN))
            {
                etXForm2w.PrimGroundingType = "2";//Resister
            }
            else if ((10 * RImpedRN) < RImpedXN)
            {
                etXForm2w.PrimGroundingType = "3";//Reactor
            }
            else
            {
                etXForm2w.PrimGroundingType = "2";//Resister
            }
        }
        /// <summary>
        /// Current is kV * 1000 / (√3 * √(R² + X²)). For example, R=3, X=4 gives a magnitude of 5
        /// and ZTot ≈ 8.66, so 4.16 kV gives 4160 / 8.66 ≈ 480.4. When both R and X are zero,
        /// PrimGroundingAmpers1 is left unchanged.
        /// </summary>
        public void SetPrimGroindingAmpers1ZigZag()
        {
            float RImpedRN = -1, RImpedXN = -1,RRatingKV=1;
            float.TryParse(m_RImpedRN, out RImpedRN);
            float.TryParse(m_RImpedXN, out RImpedXN);
            float.TryParse(m_RRatingKV, out RRatingKV);
            if (!(RImpedRN == 0 && RImpedXN == 0))
            {

                double Rsqr = Math.Sqrt((RImpedRN * RImpedRN) + (RImpedXN * RImpedXN));
                double ZTot = Math.Sqrt(3) * Rsqr;
                if (ZTot != 0)
                {
                    double A_Disp_RateValue = ((RRatingKV *1000) / (ZTot));
                    etXForm2w.PrimGroundingAmpers1 = A_Disp_RateValue.ToString();
                }
            }

        }
        /// <summary>
        /// Maps subtype enum values to display text. Entries are stored as object, so lookups box
        /// the enum key and the results need ToString.
        /// </summary>
        private Hashtable XfmrType = new Hashtable { { CTypeSubType.LIQUIDFILL,"Liquid-Fill"}, 
        { CTypeSubType.DRY,"Dry" }, { CTypeSubType.OTHER,"Other" },{CTypeSubType.SEALED,"Sealed"},{CTypeSubType.NONFALMLIQUIED,"Non-Flam Liquid"},{CTypeSubType.NONVENTILATED,"Non-Ventilated"}};

        public string DummyBusID = string.Empty;

        public EZXFORM2W()
        {
            connectionXML = new List<string>();
            etXForm2w = new TormeLia.ETXFORM2W();
        }

        #region IDevice Members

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

        #endregion

        #region ITwoPinDev

        private int Pins = 2;

        public List<string> GetXMLConnStr()
        {
            return connectionXML;
        }

        /// <summary>
        /// Iterates over a ToList copy so that entries can be removed from connectionXML during the
        /// loop without invalidating the enumerator. An entry is removed when the quoted device
        /// number appears past index 1 and nAddress appears past index 0. Every matching entry
        /// goes, and nAddress must be non-null for IndexOf.
        /// </summary>
        public void RemoveXMLConnStr(int devTo)
        {
            foreach (string connXMLStr in connectionXML.ToList())
            {
                string todready = "\"" + devTo.ToString() + "\"";
                int fromBusIP = connXMLStr.IndexOf(todready);
                int xMLIP = connXMLStr.IndexOf(nAddress);
                if (fromBusIP > 1 && xMLIP > 0)
                {
                    connectionXML.Remove(connXMLStr);
                }
            }
        }
        #endregion
        #region IEtapDevice Members
        public void UpdateXY(int x, int y)
        {
        }

        /// <summary>
        /// Returns the location already stored in the record, not values kept by this class.
        /// </summary>
        public void GetXY(out string x, out string y)
        {
            x = etXForm2w.LocX;
            y = etXForm2w.LocY;
        }

        #endregion

        /// <summary>
        /// A value with no slash, such as "65", fills all three fields. "65/55" gives Temperature
        /// and Temp2 "65" and Temp1 "55". Any parts after the second are ignored.
        /// </summary>
        private void SetTemp()
        {
            string[] Tempdata = m_C_Temp.Split(new char[] { '/' });
            if (Tempdata.Count() == 1)
            {
                etXForm2w.Temperature = Tempdata[0];
                etXForm2w.Temp1 = Tempdata[0];
                etXForm2w.Temp2 = Tempdata[0];
            }
            else
            {
                etXForm2w.Temperature = Tempdata[0];
                etXForm2w.Temp1 = Tempdata[1];
                etXForm2w.Temp2 = Tempdata[0];
            }
        }
        /// <summary>
        /// The match is exact and case-sensitive. Only "Metric" selects "1"; "US", any other text
        /// and null all give "0".
        /// </summary>
        private void SetXFormStd()
        {
            if (m_C_Unit == "US")
            {
                etXForm2w.XFMRStandard = "0";
            }
            else if (m_C_Unit == "Metric")
            {
                etXForm2w.XFMRStandard = "1";
            }
            else
            {
                etXForm2w.XFMRStandard = "0";
            }
        }
        /// <summary>
        /// Choice "1" fills the primary LTC fields against R_From_Nom_Kv, and "2" fills the
        /// secondary ones against R_To_Nom_Kv. Each sets its own checkbox on and the other off. "0"
        /// clears both checkboxes, and any other value changes nothing. The regulated voltage is
        /// copied only when the control type trims to "0".
        /// </summary>
        private void SetPropFunction()
        {
            if (C_Wind_Choice_Ltc1 == "1")
            {
                etXForm2w.PrimCheckBox = "1";
                etXForm2w.SecCheckBox = "0";
                etXForm2w.PrimaryStepPercentTap = m_R_Step_Size_LTC1;
                etXForm2w.PrimaryMinPercentTap = GetPercentageBasedSec(R_Tap_Kv_Min_Ltc1, R_From_Nom_Kv);

                etXForm2w.PrimaryMaxPercentTap = GetPercentageBasedSec(R_Tap_Kv_Max_Ltc1, R_From_Nom_Kv);

                if (C_Ctrl_Type_Ltc1.Trim() == "0")//V
                {
                    etXForm2w.PrimaryRegVolPercent = R__Ctrl_Value_Ltc1;
                }
            }
            else if (C_Wind_Choice_Ltc1 == "2")
            {
                etXForm2w.PrimCheckBox = "0";
                etXForm2w.SecCheckBox = "1";
                etXForm2w.SecondaryStepPercentTap = m_R_Step_Size_LTC1;
                etXForm2w.SecondaryMinPercentTap = GetPercentageBasedSec(R_Tap_Kv_Min_Ltc1, R_To_Nom_Kv);

                etXForm2w.SecondaryMaxPercentTap = GetPercentageBasedSec(R_Tap_Kv_Max_Ltc1, R_To_Nom_Kv);

                if (C_Ctrl_Type_Ltc1.Trim() == "0")//V
                {
                    etXForm2w.SecondaryRegVolPercent = R__Ctrl_Value_Ltc1;
                }
            }
            else if (C_Wind_Choice_Ltc1 == "0")
            {
                etXForm2w.PrimCheckBox = "0";
                etXForm2w.SecCheckBox = "0";
            }
        }
        /// <summary>
        /// Parses as a whole number, so "1.5" or empty text counts as 0 and gives "0"; "3" gives
        /// "300".
        /// </summary>
        private string MultiplyBy100(string value)
        {
            string retVal = string.Empty;
            int result = 0;
            Int32.TryParse(value, out result);
            retVal = (result * 100).ToString();
            return retVal;
        }
        /// <summary>
        /// Returns (v1 - v2) * 100 / v1 as text; for example, 13.8 and 13.2 give about 4.35. If v1
        /// is zero or unparsable, the result is "0" instead of dividing by zero.
        /// </summary>
        private string GetPercentage(string value1, string value2)
        {
            string retVal = string.Empty;
            float result = 0;
            float.TryParse(value1, out result);
            float result2 = 0;
            float.TryParse(value2, out result2);
            float percent = 0;
            if (result != 0)
                percent = ((result - result2) * 100) / result;
            retVal = percent.ToString();
            return retVal;
        }
        /// <summary>
        /// The in-service flag comes from the base class's GetInService applied to the raw status
        /// text.
        /// </summary>
        private void SetService()
        {
            etXForm2w.InService = GetInService(m_CStatus);
        }
        private void SetPrimPercentTap()
        {
        }
        /// <summary>
        /// Writes the given step size straight to the primary or secondary field for choice "1" or
        /// "2", and ignores other choices. cWindChoice must be non-null.
        /// </summary>
        public void SetPrimSecStepPerTap(string cWindChoice, string rStepSize)
        {
            if (cWindChoice.CompareTo("1") == 0)
            {
                etXForm2w.PrimaryStepPercentTap = rStepSize;
            }
            else if (cWindChoice.CompareTo("2") == 0)
            {
                etXForm2w.SecondaryStepPercentTap = rStepSize;
            }
        }

        #region IEtapDevice Members
        /// <summary>
        /// A breaker number of 0 falls back to the bus number, and unparsable text also counts as
        /// 0, so the -1 start value is never returned. For example, a breaker "0" with bus "17"
        /// returns 17, and a breaker "5" returns 5 without reading the bus.
        /// </summary>
        public int GetToPinDev()
        {
            int iToDevice = -1;
            int.TryParse(AToBrkr, out iToDevice);
            if (iToDevice == 0)
            {
                int.TryParse(AToBusRec, out iToDevice);
            }
            return iToDevice;
        }

        /// <summary>
        /// Mirrors GetToPinDev for the from side: a non-zero breaker number wins, otherwise the bus
        /// number is returned, and unparsable text becomes 0.
        /// </summary>
        public int GetFromPinDev()
        {
            int iFromDevice = -1;
            int.TryParse(AFromBrkr, out iFromDevice);
            if (iFromDevice == 0)
            {
                int.TryParse(AFromBusRec, out iFromDevice);
            }
            return iFromDevice;
        }

        /// <summary>
        /// Null or empty strings are dropped so that RemoveXMLConnStr never scans empty entries.
        /// </summary>
        public void AddXMlConnStr(string xmlConnString)
        {
            if (String.IsNullOrEmpty(xmlConnString))
            {
                return;
            }
            connectionXML.Add(xmlConnString);
        }


        #endregion
        /// <summary>
        /// Stores the given text as the record's orientation without conversion.
        /// </summary>
        public void SetRotation(string val)
        {
            etXForm2w.Orientation = val;
        }

        public string CPrimaryConnCode
        {
            get { return m_CPrimaryConnCode; }
            set { m_CPrimaryConnCode = value;
            // Stored as converted float text; SetPrimGroundingType later needs it to parse as a
            // whole number such as "2".
            m_CPrimaryConnCode = ConvertHexToFloat(m_CPrimaryConnCode).ToString();
            }
        }
        public string RGndRConn1
        {
            get { return m_RGndRConn1; }
            set
            {
                m_RGndRConn1 = value;
                m_RGndRConn1 = ConvertHexToFloat(m_RGndRConn1).ToString();
            }
        }
        public string RGndjxConn1
        {
            get { return m_RGndjxConn1; }
            set
            {
                m_RGndjxConn1 = value;
                m_RGndjxConn1 = ConvertHexToFloat(m_RGndjxConn1).ToString();
            }
        }

        /// <summary>
        /// Reads RGndRConn1 and RGndjxConn1, not the R_Gnd_*_Conn1 pair. Code 0 sets only the
        /// connection button and leaves the grounding type as it was. Code 1 sets type "0". Code 2
        /// applies the same 10:1 R-to-X ratio test as the zig-zag method, using GroundingTypeDict.
        /// Other codes change nothing.
        /// </summary>
        public void SetPrimGroundingType()
        {
            int intVar = -1;
            Int32.TryParse(m_CPrimaryConnCode, out intVar);
            float RConn1 = -1, JXConn1 = -1;
            float.TryParse(RGndjxConn1, out JXConn1);
            float.TryParse(m_RGndRConn1, out RConn1);
            if (intVar == 0)//Ungrounded
            {
                etXForm2w.PrimConnectionButton = "1";
            }
            else if (intVar == 1)//Open
            {
                etXForm2w.PrimConnectionButton = "0";
                etXForm2w.PrimGroundingType = "0";
            }
            else if (intVar == 2) //Grounded
            {
                etXForm2w.PrimConnectionButton = "0";
                if (JXConn1 == 0 && RConn1 == 0)
                {
                    etXForm2w.PrimGroundingType = GroundingTypeDict[EZFunctions.GroundingType.SOLID];
                }
                else if (RConn1 > (10 * JXConn1))
                {
                    etXForm2w.PrimGroundingType = GroundingTypeDict[EZFunctions.GroundingType.RESISTOR];
                }
                else if ((10 * RConn1) < JXConn1)
                {
                    etXForm2w.PrimGroundingType = GroundingTypeDict[EZFunctions.GroundingType.REACTOR];
                }
                else
                {
                    etXForm2w.PrimGroundingType = GroundingTypeDict[EZFunctions.GroundingType.RESISTOR];
                }
            }
        }

        /// <summary>
        /// Always returns 2, the value Pins is initialised to and never reassigned in this class.
        /// </summary>
        public int GetPins()
        {
            return Pins;
        }

        public string CSecondaryConnCode
        {
            get { return m_CSecondaryConnCode; }
            set { m_CSecondaryConnCode = value;
            m_CSecondaryConnCode = ConvertHexToFloat(m_CSecondaryConnCode).ToString();
            }
        }
        public string RGndRConn2
        {
            get { return m_RGndRConn2; }
            set
            {
                m_RGndRConn2 = value;
                m_RGndRConn2 = ConvertHexToFloat(m_RGndRConn2).ToString();
            }
        }
        public string RGndJXConn2
        {
            get { return m_RGndJXConn2; }
            set
            {
                m_RGndJXConn2 = value;
                m_RGndJXConn2 = ConvertHexToFloat(m_RGndJXConn2).ToString();
            }
        }
        public string RSecondaryTapKV
        {
            get { return m_RSecondaryTapKV; }
            set
            {
                m_RSecondaryTapKV = value;
                m_RSecondaryTapKV = ConvertHexToFloat(m_RSecondaryTapKV).ToString();
            }
        }

        /// <summary>
        /// The secondary counterpart of SetPrimGroundingType, reading CSecondaryConnCode,
        /// RGndRConn2 and RGndJXConn2. The same codes and ratio rules apply; for example, R=0 and
        /// X=0 with code 2 gives the solid type.
        /// </summary>
        public void SetSecGroundingType()
        {
            int intVar = -1;
            Int32.TryParse(m_CSecondaryConnCode, out intVar);
            float RConn2 = -1, JXConn2 = -1;
            float.TryParse(m_RGndRConn2, out RConn2);
            float.TryParse(m_RGndJXConn2, out JXConn2);
            if (intVar == 0)//Ungrounded
            {
                etXForm2w.SecConnectionButton = "1";
            }
            else if (intVar == 1)//Open
            {
                etXForm2w.SecConnectionButton = "0";
                etXForm2w.SecGroundingType = "0";
            }
            else if (intVar == 2) //Grounded
            {
                etXForm2w.SecConnectionButton = "0";
                if (JXConn2 == 0 && RConn2 == 0)
                {
                    etXForm2w.SecGroundingType = GroundingTypeDict[EZFunctions.GroundingType.SOLID];
                }
                else if (RConn2 > (10 * JXConn2))
                {
                    etXForm2w.SecGroundingType = GroundingTypeDict[EZFunctions.GroundingType.RESISTOR];
                }
                else if ((10 * RConn2) < JXConn2)
                {
                    etXForm2w.SecGroundingType = GroundingTypeDict[EZFunctions.GroundingType.REACTOR];
                }
                else
                {
                    etXForm2w.SecGroundingType = GroundingTypeDict[EZFunctions.GroundingType.RESISTOR];
                }
            }
        }

        public string RAmpDisp1
        {
            get { return m_RAmpDisp1; }
            set
            {
                m_RAmpDisp1 = value;
                m_RAmpDisp1 = ConvertHexToFloat(m_RAmpDisp1).ToString();
            }
        }
        public string RAmpDisp2
        {
            get { return m_RAmpDisp2; }
            set
            {
                m_RAmpDisp2 = value;
                m_RAmpDisp2 = ConvertHexToFloat(m_RAmpDisp2).ToString();
            }
        }
        public string RPrimaryNomKV
        {
            get { return m_RPrimaryNomKV; }
            set
            {
                m_RPrimaryNomKV = value;
                m_RPrimaryNomKV = ConvertHexToFloat(m_RPrimaryNomKV).ToString();
            }
        }
        public string RSecondaryNomKV
        {
            get { return m_RSecondaryNomKV; }
            set
            {
                m_RSecondaryNomKV = value;
                m_RSecondaryNomKV = ConvertHexToFloat(m_RSecondaryNomKV).ToString();
            }
        }

        /// <summary>
        /// A positive whole-number display value is copied as is. Otherwise, if either shunt R or X
        /// is positive, the base class's SetGroundingAmp1 computes the current from RPrimaryNomKV,
        /// R and X. Display values hold float text, so "12.5" fails integer parsing and takes the
        /// computed branch. If nothing applies, the field is left unchanged.
        /// </summary>
        public void SetPrimGroundingAmp1()
        {
            int dispVal = -1;
            int.TryParse(m_RAmpDisp1, out dispVal);
            float shuntRes = -1, shuntReact = -1, nomkV = -1;
            float.TryParse(m_RGndRConn1, out shuntRes);
            float.TryParse(m_RGndjxConn1, out shuntReact);
            float.TryParse(RPrimaryNomKV, out nomkV);
            if (dispVal > 0)
            {
                etXForm2w.PrimGroundingAmpers1 = m_RAmpDisp1;
            }
            else if (shuntRes > 0 || shuntReact > 0)
            {
                float VZero = SetGroundingAmp1(nomkV, shuntRes, shuntReact);
                etXForm2w.PrimGroundingAmpers1 = VZero.ToString();
            }

        }
        /// <summary>
        /// The secondary counterpart of SetPrimGroundingAmp1, using RAmpDisp2, RGndRConn2,
        /// RGndJXConn2 and RSecondaryNomKV, with the same precedence: the display value first, then
        /// the computed current, otherwise no change.
        /// </summary>
        public void SetSecGroundingAmp1()
        {
            int dispVal = -1;
            int.TryParse(m_RAmpDisp2, out dispVal);
            float shuntRes = -1, shuntReact = -1, nomkV = -1;
            float.TryParse(m_RGndRConn2, out shuntRes);
            float.TryParse(m_RGndJXConn2, out shuntReact);
            float.TryParse(m_RSecondaryNomKV, out nomkV);
            if (dispVal > 0)
            {
                etXForm2w.SecGroundingAmpers1 = m_RAmpDisp2;
            }
            else if (shuntRes > 0 || shuntReact > 0)
            {
                float VZero = SetGroundingAmp1(nomkV, shuntRes, shuntReact);
                etXForm2w.SecGroundingAmpers1 = VZero.ToString();
            }
        }
    }
}
