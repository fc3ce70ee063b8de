/*
 * Decodes the text fields of a three-winding transformer record and fills an ETXFORM3W object from
 * them. Most numeric setters store the incoming value, replace it with ConvertHexToFloat's result
 * as text, and some then recompute a derived value in etXForm3w: kVA, impedance magnitude and X/R,
 * percent tap, class name or temperature. Derived values read other private fields, so the order
 * of assignment matters: CMvaUnit before the MVA properties, and tap kV before nominal kV. The
 * grounding-type and grounding-amp methods are not called by any setter, so callers must run them
 * after their inputs are set. A list of connection strings and the breaker and bus record fields
 * support the device's three-pin wiring.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TormeLia;
using System.Windows.Forms;
using System.Data.OleDb;

namespace IxnoVex
{
    /// <summary>
    /// Holds decoded record values in private string fields and mirrors derived results into
    /// etXForm3w, which GetETXml and GetXY read back.
    /// </summary>
    public class EZXFORM3W : EZFunctions, IDevice, IThreePinDev, IGroundingProp
    {
        /// <summary>
        /// Connection strings for this device; AddXMlConnStr skips null or empty entries and
        /// RemoveXMLConnStr prunes the ones that name a given target device.
        /// </summary>
        public List<string> connectionXML;
        /// <summary>
        /// Target object written by the setters and Set methods below; it is created once in the
        /// constructor and never replaced in this class.
        /// </summary>
        public ETXFORM3W etXForm3w;
        /// <summary>
        /// Bus record and breaker texts per winding; GetPrimPinDev, GetSecPinDev and GetTerPinDev
        /// prefer the breaker value and use the bus record only when the breaker parses to 0.
        /// </summary>
        public string APriBusRec;
        public string ASecBusRec;
        public string ATerBusRec;
        public string APrimBrkr;
        public string ASecBrkr;
        public string ATerBrkr;
        #region Private Variables
        /// <summary>
        /// Backing fields keep text, and for decoded properties that text is the float result of
        /// ConvertHexToFloat, so later int or float parses see the decoded number.
        /// </summary>
        private string m_CStatus ;
        private string m_CFromConnCode ;
        private string m_RGndRConn1 ;
        private string m_RGndjxConn1 ;
        private string m_CWindChoiceLtc1 ;
        private string m_CWindChoiceLtc2 ;
        private string m_RStepSizeLtc1 ;
        private string m_RStepSizeLtc2 ;
        private string m_RPrimaryTapKV ;
        private string m_RSecondaryTapKV ;
        private string m_RTertiaryTapKV ;
        private string m_RPrimaryNomKV ;
        private string m_RSecondaryNomKV ;
        private string m_RTertiaryNomKV ;
        private string m_RTapKVMinLtc1 ;
        private string m_RTapKVMinLtc2 ;
        private string m_RTapKVMaxLtc1 ;
        private string m_RTapKVMaxLtc2 ;
        private string m_CCtrlTypeLtc1 ;
        private string m_CCtrlTypeLtc2 ;
        private string m_RCtrlValueLtc1 ;
        private string m_RCtrlValueLtc2 ;
        private string m_CMvaUnit ;
        private string m_RPrimaryMva ;
        private string m_RSecondaryMva ;
        private string m_RTerMva ;
        private string m_RZPSR1 ;
        private string m_RZPSX1 ;
        private string m_RZPSR0 ;
        private string m_RZPSX0 ;
        private string m_RZPTR1 ;
        private string m_RZPTX1 ;
        private string m_RZPTR0 ;
        private string m_RZPTX0 ;
        private string m_RZSTR1 ;
        private string m_RZSTX1 ;
        private string m_RZSTX0 ;
        private string m_RZSTR0 ;
        private string m_CClass ;
        private string m_CTemp ;
        private string m_RMvaAdjConn1 ;
        private string m_RMvaAdjConn2 ;
        private string m_RMvaAdjConn3 ;
        private string m_PrimGroundingType ;
        private string m_CPrimaryConnCode ;
        private string m_CSecondaryConnCode ;
        private string m_RGndRConn2 ;
        private string m_RGndJXConn2 ;
        private string m_CTertiaryConnCode ;
        private string m_RGndRConn3 ;
        private string m_RGndJXConn3;
        private string m_RAmpDisp1 ;
        private string m_RAmpDisp2 ;
        private string m_RAmpDisp3 ;
        /// <summary>
        /// Backing field for RTernaryTapKV, kept apart from m_RTertiaryTapKV; SetTerPerTap and
        /// SetTerGroundingAmp1 both read this field.
        /// </summary>
        private string m_RTernaryTapKV ;
        #endregion
        #region XFORM Implementation
        /// <summary>
        /// Returns the fixed pin count held in Pins.
        /// </summary>
        public int GetPins()
        {
            return Pins;
        }
        /// <summary>
        /// int.TryParse writes 0 when it fails, so a null or non-numeric breaker value acts like 0
        /// and falls through to the bus record. If the bus record also fails to parse, the result
        /// is 0, and the -1 starting value never reaches the caller.
        /// </summary>
        public int GetPrimPinDev()
        {
            int success = -1;
            int.TryParse(this.APrimBrkr, out success);
            if (success == 0)
            {
                int.TryParse(this.APriBusRec, out success);
            }
            return success;
        }
        /// <summary>
        /// Same breaker-then-bus-record fallback as GetPrimPinDev, applied to the secondary
        /// winding's fields.
        /// </summary>
        public int GetSecPinDev()
        {
            int success = -1;
            int.TryParse(this.ASecBrkr, out success);
            if (success == 0)
            {
                int.TryParse(this.ASecBusRec, out success);
            }
            return success;
        }
        /// <summary>
        /// Same fallback again, applied to the tertiary breaker and bus record.
        /// </summary>
        public int GetTerPinDev()
        {
            int success = -1;
            int.TryParse(this.ATerBrkr, out success);
            if (success == 0)
            {
                int.TryParse(this.ATerBusRec, out success);
            }
            return success;
        }
        /// <summary>
        /// Three pins, one per winding; nothing in this class changes the value.
        /// </summary>
        private int Pins = 3;
        #endregion
        #region XFORM3W constructor
        /// <summary>
        /// Creates the connection list and the target object that every derived setter writes into,
        /// so no setter can run before construction.
        /// </summary>
        public EZXFORM3W()
        {
            connectionXML = new List<string>();
            etXForm3w = new ETXFORM3W();
        }
        /// <summary>
        /// Passes this instance to the SetPrimGrounding overload that takes a device.
        /// </summary>
        public void SetPrimGrounding()
        {
            SetPrimGrounding(this);
        }
        #endregion
        /// <summary>
        /// Hands out the PDERowExchange text of the filled target object.
        /// </summary>
        public string GetETXml()
        {
            return etXForm3w.PDERowExchange;
        }
        public string CStatus
        { 
            get { return m_CStatus;}
            // Each assignment also refreshes etXForm3w.InService from the new status text through
            // GetInService.
            set { m_CStatus = value; SetService();} 
        }
        #region CStatus
        void SetService()
        {
            etXForm3w.InService = GetInService(m_CStatus);
        }
        #endregion
        /// <summary>
        /// Stored exactly as given, with no decoding; SetConnCodePrim parses it as an integer.
        /// </summary>
        public string CFromConnCode
        {
            get
            {
                return m_CFromConnCode;
            }

            set
            {
                m_CFromConnCode = value;
            }
        }
        public string RGndRConn1
        { 
            get { return m_RGndRConn1;}
            // Decoded value; SetPrimGroundingType reads it through RGndRConn1Prim, and
            // SetPrimGroundingAmp1 reads the field directly.
            set { m_RGndRConn1 = value; m_RGndRConn1 = ConvertHexToFloat(m_RGndRConn1).ToString(); } 
        }
        public string RGndjxConn1
        {
            get
            {
                return m_RGndjxConn1;
            }

            set
            {
                m_RGndjxConn1 = value;
                m_RGndjxConn1 = ConvertHexToFloat(m_RGndjxConn1).ToString();
            }
        }
        
        /// <summary>
        /// Winding choices for the two tap changers are stored without decoding and feed no derived
        /// value in this class.
        /// </summary>
        public string CWindChoiceLtc1
        { 
            get { return m_CWindChoiceLtc1;}
            set { m_CWindChoiceLtc1 = value; } 
        }
        public string CWindChoiceLtc2
        { 
            get { return m_CWindChoiceLtc2;}
            set { m_CWindChoiceLtc2 = value; } 
        }
        /// <summary>
        /// Step sizes are decoded but only stored; nothing here reads them back.
        /// </summary>
        public string RStepSizeLtc1
        { 
            get { return m_RStepSizeLtc1;}
            set { m_RStepSizeLtc1 = value; m_RStepSizeLtc1 = ConvertHexToFloat(m_RStepSizeLtc1).ToString()
            ; } 
        }
        public string RStepSizeLtc2
        { 
            get { return m_RStepSizeLtc2;}
            set { m_RStepSizeLtc2 = value; m_RStepSizeLtc2 = ConvertHexToFloat(m_RStepSizeLtc2).ToString(); } 
        }
        /// <summary>
        /// Setting the tap kV does not recompute PrimPercentTap; only the RPrimaryNomKV setter
        /// does, so the tap must be assigned first for the percentage to use it.
        /// </summary>
        public string RPrimaryTapKV
        {
            get
            {
                return m_RPrimaryTapKV;
            }

            set
            {
                m_RPrimaryTapKV = value;
                m_RPrimaryTapKV = ConvertHexToFloat(m_RPrimaryTapKV).ToString();
            }
        }
        public string RSecondaryTapKV
        {
            get
            {
                return m_RSecondaryTapKV;
            }

            set
            {
                m_RSecondaryTapKV = value;
                m_RSecondaryTapKV = ConvertHexToFloat(m_RSecondaryTapKV).ToString();
            }
        }
        public string RTertiaryTapKV
        {
            get
            {
                return m_RTertiaryTapKV;
            }

            set
            {
                m_RTertiaryTapKV = value;
                m_RTertiaryTapKV = ConvertHexToFloat(m_RTertiaryTapKV).ToString();
            }
        }

        /// <summary>
        /// The nominal kV setter is the trigger for the primary percent tap.
        /// </summary>
        public string RPrimaryNomKV
        {
            get
            {
                return m_RPrimaryNomKV;
            }

            set
            {
                m_RPrimaryNomKV = value;
                m_RPrimaryNomKV = ConvertHexToFloat(m_RPrimaryNomKV).ToString();
                // Runs after decoding, so GetPercentageBasedSec receives the decoded nominal value
                // together with whatever tap value is stored at this moment.
                SetPrimPerTap();
            }
        }
        /// <summary>
        /// Passes tap kV first and nominal kV second; an unset tap field is passed as null.
        /// </summary>
        void SetPrimPerTap()
        {
            etXForm3w.PrimPercentTap = GetPercentageBasedSec(m_RPrimaryTapKV, m_RPrimaryNomKV);
        }
        public string RSecondaryNomKV
        {
            get
            {
                return m_RSecondaryNomKV;
            }

            set
            {
                m_RSecondaryNomKV = value;
                m_RSecondaryNomKV = ConvertHexToFloat(m_RSecondaryNomKV).ToString();
                SetSecPerTap();
            }
        }
        /// <summary>
        /// Same as SetPrimPerTap for the secondary winding; RSecondaryTapKV must be set before
        /// RSecondaryNomKV.
        /// </summary>
        void SetSecPerTap()
        {
            etXForm3w.SecPercentTap = GetPercentageBasedSec(m_RSecondaryTapKV, m_RSecondaryNomKV);
        }

        public string RTertiaryNomKV
        {
            get
            {
                return m_RTertiaryNomKV;
            }

            set
            {
                m_RTertiaryNomKV = value;
                m_RTertiaryNomKV = ConvertHexToFloat(m_RTertiaryNomKV).ToString();
                SetTerPerTap();
            }
        }
        /// <summary>
        /// Reads m_RTernaryTapKV, the field set through RTernaryTapKV, so that property must be
        /// assigned before RTertiaryNomKV.
        /// </summary>
        void SetTerPerTap()
        {
            etXForm3w.TerPercentTap = GetPercentageBasedSec(m_RTernaryTapKV, m_RTertiaryNomKV);
        }

        /// <summary>
        /// Tap-changer kV limits are decoded and stored; no method here reads them.
        /// </summary>
        public string RTapKVMinLtc1
        { 
            get { return m_RTapKVMinLtc1;}
            set { m_RTapKVMinLtc1 = value; 
                  m_RTapKVMinLtc1 = ConvertHexToFloat(m_RTapKVMinLtc1).ToString();} 
        }
        public string RTapKVMinLtc2
        { 
            get { return m_RTapKVMinLtc2;}
            set { m_RTapKVMinLtc2 = value; 
                  m_RTapKVMinLtc2 = ConvertHexToFloat(m_RTapKVMinLtc2).ToString();} 
        }
        public string RTapKVMaxLtc1
        { 
            get { return m_RTapKVMaxLtc1;}
            set { m_RTapKVMaxLtc1 = value; 
                  m_RTapKVMaxLtc1 = ConvertHexToFloat(m_RTapKVMaxLtc1).ToString();} 
        }
        public string RTapKVMaxLtc2
        { 
            get { return m_RTapKVMaxLtc2;}
            set { m_RTapKVMaxLtc2 = value;
                  m_RTapKVMaxLtc2 = ConvertHexToFloat(m_RTapKVMaxLtc2).ToString();} 
        }
        
        /// <summary>
        /// Control types and values for the tap changers are only stored; no derived value depends
        /// on them.
        /// </summary>
        public string CCtrlTypeLtc1
        { 
            get { return m_CCtrlTypeLtc1;}
            set { m_CCtrlTypeLtc1 = value; } 
        }
        public string CCtrlTypeLtc2
        { 
            get { return m_CCtrlTypeLtc2;}
            set { m_CCtrlTypeLtc2 = value; 
                  m_CCtrlTypeLtc2 = ConvertHexToFloat(m_CCtrlTypeLtc2).ToString();} 
        }
        public string RCtrlValueLtc1
        { 
            get { return m_RCtrlValueLtc1;}
            set { m_RCtrlValueLtc1 = value; 
                  m_RCtrlValueLtc1 = ConvertHexToFloat(m_RCtrlValueLtc1).ToString();} 
        }
        public string RCtrlValueLtc2
        { 
            get { return m_RCtrlValueLtc2;}
            set { m_RCtrlValueLtc2 = value; } 
        }
        /// <summary>
        /// Decoded unit code; SetPrimKV, SetSecKV and SetTerKV need it to parse as a whole number,
        /// so it must be set before RPrimaryMva, RSecondaryMva and RTerMva.
        /// </summary>
        public string CMvaUnit
        { 
            get { return m_CMvaUnit;}
            set { m_CMvaUnit = value; 
                  m_CMvaUnit = ConvertHexToFloat(m_CMvaUnit).ToString();} 
        }
        /// <summary>
        /// After a successful conversion the getter returns the kVA text, not the raw or MVA value;
        /// for example, a decoded 25 reads back as "25000".
        /// </summary>
        public string RPrimaryMva
        {
            get
            {
                return m_RPrimaryMva;
            }

            set
            {
                m_RPrimaryMva = value;
                // The raw text is stored first because SetPrimKV decodes it from the field rather
                // than from value.
                SetPrimKV();
            }
        }
        /// <summary>
        /// Converts only when CMvaUnit parses as 0 or 1, and both cases multiply by 1000. With any
        /// other unit, or with CMvaUnit unset, the field keeps the undecoded text and PrimkVA stays
        /// unchanged.
        /// </summary>
        void SetPrimKV()
        {
            int success = -1;
            if (int.TryParse(m_CMvaUnit, out success))
            {
                if (success == 0)
                {
                    float mva = (ConvertHexToFloat(m_RPrimaryMva)) * 1000.0f;
                    m_RPrimaryMva = mva.ToString();
                    etXForm3w.PrimkVA = m_RPrimaryMva;
                }
                else if (success == 1)
                {
                    float mva = (ConvertHexToFloat(m_RPrimaryMva)) * 1000.0f;
                    m_RPrimaryMva = mva.ToString();
                    etXForm3w.PrimkVA = m_RPrimaryMva;
                }
            }
        }
        public string RSecondaryMva
        {
            get
            {
                return m_RSecondaryMva;
            }

            set
            {
                m_RSecondaryMva = value;
                SetSecKV();
            }
        }
        /// <summary>
        /// Unlike SetPrimKV, any unit that parses as an integer takes the multiply-by-1000 path;
        /// only a unit that fails to parse leaves the raw text in place.
        /// </summary>
        void SetSecKV()
        {
            int success = -1;
            if (int.TryParse(m_CMvaUnit, out success))
            {
                if (success == 0)
                {
                    float mva = (ConvertHexToFloat(m_RSecondaryMva)) * 1000.0f;
                    m_RSecondaryMva = mva.ToString();
                    etXForm3w.SeckVA = m_RSecondaryMva;
                }
                else
                {
                    // A decoded 12.5 becomes 12500 and is stored both in the field and in SeckVA.
                    float mva = (ConvertHexToFloat(m_RSecondaryMva)) * 1000.0f;
                    m_RSecondaryMva = mva.ToString();
                    etXForm3w.SeckVA = m_RSecondaryMva;
                }
            }
        }
        public string RTerMva
        {
            get
            {
                return m_RTerMva;
            }

            set
            {
                m_RTerMva = value;
                SetTerKV();
            }
        }
        /// <summary>
        /// Same rule as SetSecKV: any integer unit converts the tertiary value to kVA, and a
        /// non-integer or missing unit leaves it untouched.
        /// </summary>
        void SetTerKV()
        {
            int success = -1;
            if (int.TryParse(m_CMvaUnit, out success))
            {
                if (success == 0)
                {
                    float mva = (ConvertHexToFloat(m_RTerMva)) * 1000.0f;
                    m_RTerMva = mva.ToString();
                    etXForm3w.TerkVA = m_RTerMva;
                }
                else
                {
                    float mva = (ConvertHexToFloat(m_RTerMva)) * 1000.0f;
                    m_RTerMva = mva.ToString();
                    etXForm3w.TerkVA = m_RTerMva;
                }
            }
        }
        
        /// <summary>
        /// Both the R and X setters call SetPSPos, so the pair can be set in either order; the
        /// second assignment recomputes the result with both values present.
        /// </summary>
        public string RZPSR1
        { 
            get { return m_RZPSR1;}
            set { m_RZPSR1 = value; m_RZPSR1 = ConvertHexToFloat(m_RZPSR1).ToString(); SetPSPos();} 
        }
        public string RZPSX1
        { 
            get { return m_RZPSX1;}
            set { m_RZPSX1 = value; m_RZPSX1 = ConvertHexToFloat(m_RZPSX1).ToString(); SetPSPos();} 
        }
        /// <summary>
        /// Computes the impedance magnitude sqrt(R squared plus X squared) and the ratio X/R from
        /// the decoded positive-sequence primary-secondary values.
        /// </summary>
        public void SetPSPos()
        {
            // float.TryParse writes 0 on failure, so an unset component counts as 0 rather than
            // -1. The guard skips the update only when a component parses to exactly -1.
            float x1 = -1, x2 = -1;
            float.TryParse(m_RZPSR1, out x1);
            float.TryParse(m_RZPSX1, out x2);
            if (x1 != -1 && x2 != -1)
            {
                // For example, R = 3 and X = 4 give a magnitude of "5".
                etXForm3w.PSPosZ = Math.Sqrt(x1 * x1 + x2 * x2).ToString();
                // With R = 3 and X = 4 the ratio is about 1.33; when R is zero or negative, "99"
                // is stored instead of dividing.
                if(x1>0)
                {
                    etXForm3w.PSPosXoverR = (x2 / x1).ToString();
                }
                else
                {
                    etXForm3w.PSPosXoverR = "99";
                }
            }
        }
        /// <summary>
        /// Zero-sequence primary-secondary pair; either setter recomputes PSZeroZ and PSZeroXoverR.
        /// </summary>
        public string RZPSR0
        { 
            get { return m_RZPSR0;}
            set { m_RZPSR0 = value; m_RZPSR0 = ConvertHexToFloat(m_RZPSR0).ToString(); SetPSZero(); } 
        }
        public string RZPSX0
        { 
            get { return m_RZPSX0;}
            set { m_RZPSX0 = value; m_RZPSX0 = ConvertHexToFloat(m_RZPSX0).ToString(); SetPSZero(); } 
        }
        /// <summary>
        /// Same magnitude and X/R rule as SetPSPos, including "99" when R is not positive.
        /// </summary>
        public void SetPSZero()
        {
            float x1 = -1, x2 = -1;
            float.TryParse(m_RZPSR0, out x1);
            float.TryParse(m_RZPSX0, out x2);
            if (x1 != -1 && x2 != -1)
            {
                etXForm3w.PSZeroZ = Math.Sqrt(x1 * x1 + x2 * x2).ToString();
                if (x1 > 0)
                {
                    etXForm3w.PSZeroXoverR = (x2 / x1).ToString();
                }
                else
                {
                    etXForm3w.PSZeroXoverR = "99";
                }
            }
        }
        /// <summary>
        /// Positive-sequence primary-tertiary pair; either setter recomputes PTPosZ and
        /// PTPosXoverR.
        /// </summary>
        public string RZPTR1
        { 
            get { return m_RZPTR1;}
            set { m_RZPTR1 = value; m_RZPTR1 = ConvertHexToFloat(m_RZPTR1).ToString(); SetPTPos(); } 
        }
        public string RZPTX1
        { 
            get { return m_RZPTX1;}
            set { m_RZPTX1 = value; m_RZPTX1 = ConvertHexToFloat(m_RZPTX1).ToString(); SetPTPos(); } 
        }
        /// <summary>
        /// Same calculation as SetPSPos on the primary-tertiary values; R = 0 with X = 7 gives Z =
        /// "7" and X/R = "99".
        /// </summary>
        public void SetPTPos()
        {
            float x1 = -1, x2 = -1;
            float.TryParse(m_RZPTR1, out x1);
            float.TryParse(m_RZPTX1, out x2);
            if (x1 != -1 && x2 != -1)
            {
                etXForm3w.PTPosZ = Math.Sqrt(x1 * x1 + x2 * x2).ToString();
                if (x1 > 0)
                {
                    etXForm3w.PTPosXoverR = (x2 / x1).ToString();
                }
                else
                {
                    etXForm3w.PTPosXoverR = "99";
                }
            }
        }
        /// <summary>
        /// Zero-sequence primary-tertiary pair; either setter triggers SetPTZero.
        /// </summary>
        public string RZPTR0
        { 
            get { return m_RZPTR0;}
            set { m_RZPTR0 = value; m_RZPTR0 = ConvertHexToFloat(m_RZPTR0).ToString(); SetPTZero(); } 
        }
        public string RZPTX0
        { 
            get { return m_RZPTX0;}
            set { m_RZPTX0 = value; m_RZPTX0 = ConvertHexToFloat(m_RZPTX0).ToString(); SetPTZero(); } 
        }
        /// <summary>
        /// Same magnitude and X/R rule as the other impedance methods, written to PTZeroZ and
        /// PTZeroXoverR.
        /// </summary>
        public void SetPTZero()
        {
            float x1 = -1, x2 = -1;
            float.TryParse(m_RZPTR0, out x1);
            float.TryParse(m_RZPTX0, out x2);
            if (x1 != -1 && x2 != -1)
            {
                etXForm3w.PTZeroZ = Math.Sqrt(x1 * x1 + x2 * x2).ToString();
                if (x1 > 0)
                {
                    etXForm3w.PTZeroXoverR = (x2 / x1).ToString();
                }
                else
                {
                    etXForm3w.PTZeroXoverR = "99";
                }
            }
        }
        /// <summary>
        /// Positive-sequence secondary-tertiary pair; either setter triggers SetSTPos.
        /// </summary>
        public string RZSTR1
        { 
            get { return m_RZSTR1;}
            set { m_RZSTR1 = value; m_RZSTR1 = ConvertHexToFloat(m_RZSTR1).ToString(); SetSTPos();} 
        }
        public string RZSTX1
        { 
            get { return m_RZSTX1;}
            set { m_RZSTX1 = value; m_RZSTX1 = ConvertHexToFloat(m_RZSTX1).ToString(); SetSTPos();} 
        }
        /// <summary>
        /// Same rule, written to STPosZ and STPosXoverR.
        /// </summary>
        public void SetSTPos()
        {
            float x1 = -1, x2 = -1;
            float.TryParse(m_RZSTR1, out x1);
            float.TryParse(m_RZSTX1, out x2);
            if (x1 != -1 && x2 != -1)
            {
                etXForm3w.STPosZ = Math.Sqrt(x1 * x1 + x2 * x2).ToString();
                if (x1 > 0)
                {
                    etXForm3w.STPosXoverR = (x2 / x1).ToString();
                }
                else
                {
                    etXForm3w.STPosXoverR = "99";
                }
            }
        }
        /// <summary>
        /// Zero-sequence secondary-tertiary pair; either setter triggers SetSTZeroZ.
        /// </summary>
        public string RZSTX0
        { 
            get { return m_RZSTX0;}
            set { m_RZSTX0 = value; m_RZSTX0 = ConvertHexToFloat(m_RZSTX0).ToString(); SetSTZeroZ(); } 
        }
        public string RZSTR0
        { 
            get { return m_RZSTR0;}
            set { m_RZSTR0 = value; m_RZSTR0 = ConvertHexToFloat(m_RZSTR0).ToString(); SetSTZeroZ();} 
        }
        /// <summary>
        /// Same rule, written to STZeroZ and STZeroXoverR; until the second value arrives the
        /// missing one counts as 0.
        /// </summary>
        void SetSTZeroZ()
        {
            float x1 = -1, x2 = -1;
            float.TryParse(m_RZSTR0, out x1);
            float.TryParse(m_RZSTX0, out x2);
            if (x1 != -1 && x2 != -1)
            {
                etXForm3w.STZeroZ = Math.Sqrt(x1 * x1 + x2 * x2).ToString();
                if (x1 > 0)
                {
                    etXForm3w.STZeroXoverR = (x2 / x1).ToString();
                }
                else
                {
                    etXForm3w.STZeroXoverR = "99";
                }
            }
        }
        
        /// <summary>
        /// The class code is not decoded; it must arrive as integer text for SetCClass to map it.
        /// </summary>
        public string CClass
        { 
            get { return m_CClass;}
            set { m_CClass = value; SetCClass();} 
        }
        /// <summary>
        /// Maps codes 65 to 80 to a class name. Both 69 and 71 give "OA/FA", and 77 to 80 give
        /// "Other". Codes outside that range or non-numeric text leave ClassName unchanged.
        /// </summary>
        void SetCClass()
        {
            int success = -1;
            if (int.TryParse(m_CClass, out success))
            {
                // For example, CClass "68" sets ClassName to "OA" and "75" sets it to "FOA".
                switch (success)
                {
                    case 65:
                        etXForm3w.ClassName = "AA";
                        break;
                    case 66:
                        etXForm3w.ClassName = "AFA";
                        break;
                    case 67:
                        etXForm3w.ClassName = "AA/FA";
                        break;
                    case 68:
                        etXForm3w.ClassName = "OA";
                        break;
                    case 69:
                        etXForm3w.ClassName = "OA/FA";
                        break;
                    case 70:
                        etXForm3w.ClassName = "OA/FA/FA";
                        break;
                    case 71:
                        etXForm3w.ClassName = "OA/FA";
                        break;
                    case 72:
                        etXForm3w.ClassName = "OA/FOA/FOA";
                        break;
                    case 73:
                        etXForm3w.ClassName = "OW";
                        break;
                    case 74:
                        etXForm3w.ClassName = "OW/A";
                        break;
                    case 75:
                        etXForm3w.ClassName = "FOA";
                        break;
                    case 76:
                        etXForm3w.ClassName = "FOW";
                        break;
                    case 77:
                    case 78:
                    case 79:
                    case 80:
                        etXForm3w.ClassName = "Other";
                        break;
                }
            }
        }
        /// <summary>
        /// Like CClass, the temperature code is stored without decoding.
        /// </summary>
        public string CTemp
        { 
            get { return m_CTemp;}
            set { m_CTemp = value; SetCTemp();} 
        }
        /// <summary>
        /// Maps codes 65 to 74 to a temperature text. Codes 70 to 73 repeat the values of 65 to 68,
        /// and 74 gives "115". Any other code leaves Temperature unchanged.
        /// </summary>
        void SetCTemp()
        {
            int success = -1;
            if (int.TryParse(m_CTemp, out success))
            {
                switch (success)
                {
                    case 65:
                        etXForm3w.Temperature = "55";
                        break;
                    case 66:
                        etXForm3w.Temperature = "65";
                        break;
                    case 67:
                        etXForm3w.Temperature = "80";
                        break;
                    case 68:
                        etXForm3w.Temperature = "150";
                        break;
                    case 69:
                        etXForm3w.Temperature = "45";
                        break;
                    case 70:
                        etXForm3w.Temperature = "55";
                        break;
                    case 71:
                        etXForm3w.Temperature = "65";
                        break;
                    case 72:
                        etXForm3w.Temperature = "80";
                        break;
                    case 73:
                        etXForm3w.Temperature = "150";
                        break;
                    case 74:
                        etXForm3w.Temperature = "115";
                        break;
                }
            }
        }
        /// <summary>
        /// The getter returns the decoded MVA value, while the kVA figure goes only to etXForm3w,
        /// which differs from RPrimaryMva.
        /// </summary>
        public string RMvaAdjConn1
        {
            get { return m_RMvaAdjConn1; } 
            set { m_RMvaAdjConn1 = value; SetRMvaAdjConn1(); } 
        }
        /// <summary>
        /// Scales by 1000 whatever CMvaUnit holds, so this setter does not depend on assignment
        /// order.
        /// </summary>
        void SetRMvaAdjConn1()
        {
            float checkVal = ConvertHexToFloat(m_RMvaAdjConn1);
            m_RMvaAdjConn1 = checkVal.ToString();
            // For example, a decoded 30 stores "30" in the field and "30000" in PrimMaxkVA.
            float maxVal = checkVal*1000;
            etXForm3w.PrimMaxkVA = maxVal.ToString();
        }
        public string RMvaAdjConn2
        {
            get { return m_RMvaAdjConn2; }
            set { m_RMvaAdjConn2 = value; SetRMvaAdjConn2(); }
        }
        /// <summary>
        /// Same decode-and-scale as SetRMvaAdjConn1 for the secondary maximum kVA.
        /// </summary>
        void SetRMvaAdjConn2()
        {
            float checkVal = ConvertHexToFloat(m_RMvaAdjConn2);
            m_RMvaAdjConn2 = checkVal.ToString();
            float maxVal = checkVal*1000;
            etXForm3w.SecMaxkVA = maxVal.ToString();
        }
        public string RMvaAdjConn3
        {
            get { return m_RMvaAdjConn3; }
            set { m_RMvaAdjConn3 = value; SetRMvaAdjConn3(); }
        }
        /// <summary>
        /// Same decode-and-scale for the tertiary maximum kVA.
        /// </summary>
        void SetRMvaAdjConn3()
        {
            float checkVal = ConvertHexToFloat(m_RMvaAdjConn3);
            m_RMvaAdjConn3 = checkVal.ToString();
            float maxVal = checkVal * 1000;
            etXForm3w.TerMaxkVA = maxVal.ToString();
        }
       
        #region Unused XFORM imp (nParent, nTable, nAddress, nName)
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

        /// <summary>
        /// Despite the region label, RemoveXMLConnStr searches connection strings for this address,
        /// so it must be non-null there because string.IndexOf throws on a null argument.
        /// </summary>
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

        /// <summary>
        /// Returns the list itself rather than a copy, so changes made by callers change this
        /// device's connections.
        /// </summary>
        public List<string> GetXMLConnStr()
        {
            return connectionXML;
        }

        /// <summary>
        /// Removes every stored connection string that contains both the quoted target number and
        /// this device's nAddress.
        /// </summary>
        public void RemoveXMLConnStr(int devTo)
        {
            // Iterates over a snapshot from ToList so that removing from connectionXML inside the
            // loop does not break the enumeration.
            foreach (var strConn in connectionXML.ToList())
            {
                // For devTo 12 the search text is "12" wrapped in double quotes, which keeps 12
                // from matching inside 112.
                string strDevTo = "\"" + devTo.ToString()+"\"";
                int connDevTo = strConn.IndexOf(strDevTo);
                int devThis = strConn.IndexOf(nAddress);
                // The quoted target must start after index 1 and the address after index 0, so a
                // match at the very start of the string is not removed.
                if (connDevTo >1 && devThis > 0)
                {
                    connectionXML.Remove(strConn);
                }
            }
        }

        public void UpdateXY(int x, int y)
        {

        }
        /// <summary>
        /// Returns the stored location texts of the target object; UpdateXY does not change them.
        /// </summary>
        public void GetXY(out string x, out string y)
        {
            x = etXForm3w.LocX;
            y = etXForm3w.LocY;
        }
        /// <summary>
        /// Copies the rotation text into Orientation without checking it.
        /// </summary>
        public void SetRotation(string val)
        {
            etXForm3w.Orientation = val;
        }
        /// <summary>
        /// Null or empty strings are dropped, so the list holds only non-empty entries.
        /// </summary>
        public void AddXMlConnStr(string xmlConnString)
        {
            if (string.IsNullOrEmpty(xmlConnString))
            {
                return;
            }
            connectionXML.Add(xmlConnString);
        }
        #region ------------------Devive Check CONNECTION-------------------
        /// <summary>
        /// Recomputed on every read from the stored CFromConnCode text.
        /// </summary>
        public int CFromConnCodePrim
        {
            get { return SetConnCodePrim(); }
        }
        /// <summary>
        /// Returns -1 explicitly when the code is not integer text; an int.TryParse failure alone
        /// would give 0.
        /// </summary>
        private int SetConnCodePrim()
        {
            int result = -1;
            if (int.TryParse(this.m_CFromConnCode, out result))
            {
                return result;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Recomputed on every read from the decoded RGndRConn1 text.
        /// </summary>
        public float RGndRConn1Prim
        {
            get { return SetRGndRConn1Prim(); }
        }

        /// <summary>
        /// Both branches return res, and float.TryParse sets res to 0 on failure, so an unset
        /// resistance reads as 0, not -1.
        /// </summary>
        private float SetRGndRConn1Prim()
        {
            float res = -1.0f;
            if (float.TryParse(RGndRConn1, out res))
            {
                return res;
            }
            else
            {
                return res;
            }
        }
        public float RGndJXConn1Prim
        {
            get { return SetRGndLXConn1Prim(); }
        }

        /// <summary>
        /// Same as SetRGndRConn1Prim for the reactance; a missing value reads as 0.
        /// </summary>
        private float SetRGndLXConn1Prim()
        {
            float res = -1.0f;
            if (float.TryParse(RGndjxConn1, out res))
            {
                return res;
            }
            else
            {
                return res;
            }
        }
        #endregion--------------------------------------------------------
        /// <summary>
        /// Stored only; it is a separate value from etXForm3w.PrimGroundingType, which
        /// SetPrimGroundingType writes.
        /// </summary>
        public string PrimGroundingType { get { return m_PrimGroundingType; } set { m_PrimGroundingType = value; } }
        /// <summary>
        /// Decoded to float text; SetPrimGroundingType needs that text to parse as an integer.
        /// </summary>
        public string CPrimaryConnCode
        {
            get
            {
                return m_CPrimaryConnCode;
            }

            set
            {
                m_CPrimaryConnCode = value;
                m_CPrimaryConnCode = ConvertHexToFloat(m_CPrimaryConnCode).ToString();
            }
        }
        /// <summary>
        /// Sets the primary connection button and grounding type from the connection code; codes
        /// other than 0, 1 and 2 change nothing.
        /// </summary>
        public void SetPrimGroundingType()
        {
            int result = -1;
            // A failed parse leaves result at 0, so an unset or fractional code takes the
            // connected branch below.
            int.TryParse(m_CPrimaryConnCode, out result);
            if (result == 0)
            {
                etXForm3w.PrimConnectionButton = "1"; //connected
            }
            else if (result == 1)
            {
                // Code 1 clears the button and marks the winding as floating.
                etXForm3w.PrimConnectionButton = "0";
                etXForm3w.PrimGroundingType = "0"; //Floating
            }
            else if (result == 2)
            {
                etXForm3w.PrimConnectionButton = "0";
                // For code 2, both values 0 gives solid grounding; an unset resistance and
                // reactance both read as 0 and also land here.
                if (RGndJXConn1Prim == 0 && RGndRConn1Prim == 0)
                {
                    etXForm3w.PrimGroundingType = GroundingTypeDict[GroundingType.SOLID];
                }
                else if (RGndRConn1Prim > 10 * RGndJXConn1Prim)
                {
                    // Resistance more than ten times the reactance gives a resistor, for example R
                    // = 50 and X = 2, since 50 > 20.
                    etXForm3w.PrimGroundingType = GroundingTypeDict[GroundingType.RESISTOR];
                }
                else if ((RGndRConn1Prim * 10) < RGndJXConn1Prim)
                {
                    // Reactance more than ten times the resistance gives a reactor, for example R
                    // = 1 and X = 20, since 10 < 20.
                    etXForm3w.PrimGroundingType = GroundingTypeDict[GroundingType.REACTOR];
                }
                else
                {
                    // Values within a factor of ten of each other, such as R = 5 and X = 5, are
                    // also classed as resistor grounding.
                    etXForm3w.PrimGroundingType = GroundingTypeDict[GroundingType.RESISTOR];
                }
            }
        }
        #region --------- Secondary Devive Check CONNECTION-------------------
        /// <summary>
        /// Decoded connection code read by SetSecGroundingType.
        /// </summary>
        public string CSecondaryConnCode
        {
            get
            {
                return m_CSecondaryConnCode;
            }

            set
            {
                m_CSecondaryConnCode = value;
                m_CSecondaryConnCode = ConvertHexToFloat(m_CSecondaryConnCode).ToString();
               
            }
        }
        public string RGndRConn2
        {
            get
            {
                return m_RGndRConn2;
            }

            set
            {
                m_RGndRConn2 = value;
                m_RGndRConn2 = ConvertHexToFloat(m_RGndRConn2).ToString();
            }
        }
        public string RGndJXConn2
        {
            get
            {
                return m_RGndJXConn2;
            }

            set
            {
                m_RGndJXConn2 = value;
                m_RGndJXConn2 = ConvertHexToFloat(m_RGndJXConn2).ToString();
            }
        }
        /// <summary>
        /// Parses the fields directly rather than through helper properties, so unset resistance or
        /// reactance values count as 0 and an unset code counts as 0, the connected case.
        /// </summary>
        public void SetSecGroundingType()
        {
            int result = -1;
            int.TryParse(this.m_CSecondaryConnCode, out result);
            float rGndRes = -1.0f;
            float.TryParse(m_RGndRConn2, out rGndRes);
            float rGndLx = -1.0f;
            float.TryParse(m_RGndJXConn2, out rGndLx);
            
            if (result == 0)
            {
                etXForm3w.SecConnectionButton = "1"; //connected
                CheckBoxStat ck = CheckBoxStat.CHECKED;
                ck.ToString();
            }
            else if (result == 1)
            {
                etXForm3w.SecConnectionButton = "0"; //Disconnected
                etXForm3w.SecGroundingType = "0"; //Floating
            }
            else if (result == 2)
            {
                etXForm3w.SecConnectionButton = "0";
                // Same order of tests as the primary: both zero gives solid, then the resistor
                // test, then the reactor test, and resistor otherwise.
                if (rGndLx == 0 && rGndRes == 0)
                {
                    etXForm3w.SecGroundingType = GroundingTypeDict[GroundingType.SOLID];
                }
                else if (rGndRes > 10 * rGndLx)
                {
                    etXForm3w.SecGroundingType = GroundingTypeDict[GroundingType.RESISTOR];
                }
                else if ((rGndRes * 10) < rGndLx)
                {
                    etXForm3w.SecGroundingType = GroundingTypeDict[GroundingType.REACTOR];
                }
                else
                {
                    etXForm3w.SecGroundingType = GroundingTypeDict[GroundingType.RESISTOR];
                }
            }
        }
        #endregion
        #region ------------------Tertiary Devive Check CONNECTION-------------------
        /// <summary>
        /// Decoded connection code read by SetTerGroundingType.
        /// </summary>
        public string CTertiaryConnCode
        {
            get
            {
                return m_CTertiaryConnCode;
            }

            set
            {
                m_CTertiaryConnCode = value;
                m_CTertiaryConnCode = ConvertHexToFloat(m_CTertiaryConnCode).ToString();
            }
        }

        public string RGndRConn3
        {
            get
            {
                return m_RGndRConn3;
            }

            set
            {
                m_RGndRConn3 = value;
                m_RGndRConn3 = ConvertHexToFloat(m_RGndRConn3).ToString();
            }
        }
        public string RGndJXConn3
        {
            get
            {
                return m_RGndJXConn3;
            }

            set
            {
                m_RGndJXConn3 = value;
                m_RGndJXConn3 = ConvertHexToFloat(m_RGndJXConn3).ToString();
            }
        }
        /// <summary>
        /// Same decision table as SetSecGroundingType, applied to the tertiary code and the decoded
        /// RGndRConn3 and RGndJXConn3 values.
        /// </summary>
        public void SetTerGroundingType()
        {
            int result = -1;
            int.TryParse(this.m_CTertiaryConnCode, out result);
            float rGndRes = -1.0f;
            float.TryParse(m_RGndRConn3, out rGndRes);
            float rGndLx = -1.0f;
            float.TryParse(m_RGndJXConn3, out rGndLx);
            if (result == 0)
            {
                etXForm3w.TerConnectionButton = "1"; //connected
                CheckBoxStat ck = CheckBoxStat.CHECKED;
                ck.ToString();
            }
            else if (result == 1)
            {
                etXForm3w.TerConnectionButton = "0"; //Disconnected
                etXForm3w.TerGroundingType = "0"; //Floating
            }
            else if (result == 2)
            {
                etXForm3w.TerConnectionButton = "0";
                if (rGndLx == 0 && rGndRes == 0)
                {
                    etXForm3w.TerGroundingType = GroundingTypeDict[GroundingType.SOLID];
                }
                else if (rGndRes > 10 * rGndLx)
                {
                    etXForm3w.TerGroundingType = GroundingTypeDict[GroundingType.RESISTOR];
                }
                else if ((rGndRes * 10) < rGndLx)
                {
                    etXForm3w.TerGroundingType = GroundingTypeDict[GroundingType.REACTOR];
                }
                else
                {
                    etXForm3w.TerGroundingType = GroundingTypeDict[GroundingType.RESISTOR];
                }
            }
        }
        #endregion
        /// <summary>
        /// Displayed grounding amps are decoded to float text; the SetGroundingAmp methods read
        /// them with int.TryParse.
        /// </summary>
        public string RAmpDisp1
        {
            get { return m_RAmpDisp1; }
            set { m_RAmpDisp1 = value;
            m_RAmpDisp1 = ConvertHexToFloat(m_RAmpDisp1).ToString(); }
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
        /// <summary>
        /// Uses the stored amp value when it is positive; otherwise it computes one from the
        /// resistance, reactance and voltage when either impedance is positive. If neither holds,
        /// PrimGroundingAmpers1 is left unchanged.
        /// </summary>
        public void SetPrimGroundingAmp1()
        {
            int intAmps = -1;
            // int.TryParse rejects fractional text, so a decoded 12.5 reads as 0 and the computed
            // branch is used instead.
            int.TryParse(m_RAmpDisp1, out intAmps);
            float rGndRes = -1.0f;
            float.TryParse(m_RGndRConn1, out rGndRes);
            float rGndLx = -1.0f;
            float.TryParse(m_RGndjxConn1, out rGndLx);
            float intVoltage = -1.0f;
            // The primary calculation takes its voltage from the nominal kV property, and an unset
            // value passes 0.
            float.TryParse(this.RPrimaryNomKV, out intVoltage);
            if (intAmps > 0)
            {
                etXForm3w.PrimGroundingAmpers1 = m_RAmpDisp1;
            }
            else if (rGndRes > 0 || rGndLx > 0)
            {
                float vls = -1.0f;
                // SetGroundingAmp1 receives voltage, resistance and reactance in that order, and
                // its float result is stored as text.
                vls = SetGroundingAmp1(intVoltage, rGndRes, rGndLx);
                etXForm3w.PrimGroundingAmpers1 = vls.ToString();
            }
        }
        /// <summary>
        /// Same choice as SetPrimGroundingAmp1 for the secondary winding, using RAmpDisp2 and the
        /// secondary grounding values.
        /// </summary>
        public void SetSecGroundingAmp1()
        {
            int intAmps = -1;
            int.TryParse(this.m_RAmpDisp2, out intAmps);
            float rGndRes = -1.0f;
            float.TryParse(m_RGndRConn2, out rGndRes);
            float rGndLx = -1.0f;
            float.TryParse(m_RGndJXConn2, out rGndLx);
            float intVoltage = -1.0f;
            // The secondary calculation takes its voltage from the secondary tap kV field, not the
            // nominal kV.
            float.TryParse(this.m_RSecondaryTapKV, out intVoltage);
            if (intAmps > 0)
            {
                etXForm3w.SecGroundingAmpers1 = m_RAmpDisp2;
            }
            else if (rGndRes > 0 || rGndLx > 0)
            {
                float vls = -1.0f;
                vls = SetGroundingAmp1(intVoltage, rGndRes, rGndLx);
                etXForm3w.SecGroundingAmpers1 = vls.ToString();
            }
        }
        public string RAmpDisp3
        {
            get { return m_RAmpDisp3; }
            set { m_RAmpDisp3 = value; 
            m_RAmpDisp3 = ConvertHexToFloat(m_RAmpDisp3).ToString(); }
        }
        /// <summary>
        /// Decoded tap value used by SetTerPerTap and SetTerGroundingAmp1; it must be set before
        /// RTertiaryNomKV for the percent tap to include it.
        /// </summary>
        public string RTernaryTapKV
        {
            get
            {
                return m_RTernaryTapKV;
            }

            set
            {
                m_RTernaryTapKV = value;
                m_RTernaryTapKV = ConvertHexToFloat(m_RTernaryTapKV).ToString();
            }
        }
        /// <summary>
        /// Same choice for the tertiary winding, using RAmpDisp3 and the tertiary grounding values.
        /// </summary>
        public void SetTerGroundingAmp1()
        {
            int intAmps = -1;
            int.TryParse(this.m_RAmpDisp3, out intAmps);
            float rGndRes = -1.0f;
            float.TryParse(m_RGndRConn3, out rGndRes);
            float rGndLx = -1.0f;
            float.TryParse(m_RGndJXConn3, out rGndLx);
            float intVoltage = -1.0f;
            // The voltage comes from m_RTernaryTapKV, so an unset RTernaryTapKV passes 0 to
            // SetGroundingAmp1.
            float.TryParse(this.m_RTernaryTapKV, out intVoltage);
            if (intAmps > 0)
            {
                etXForm3w.TerGroundingAmpers1 = m_RAmpDisp3;
            }
            else if (rGndRes > 0 || rGndLx > 0)
            {
                float vls = -1.0f;
                vls = SetGroundingAmp1(intVoltage, rGndRes, rGndLx);
                etXForm3w.TerGroundingAmpers1 = vls.ToString();
            }
        }
        /// <summary>
        /// Auto-property that nothing in this class reads or writes; it is separate from
        /// etXForm3w.PrimConnectionButton.
        /// </summary>
        public string PrimConnectionButton { get; set; }
        private void SetPrimConnectionButton()
        {
        }
    }
}
