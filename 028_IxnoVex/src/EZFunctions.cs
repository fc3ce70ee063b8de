/*
 * Converts text fields into the strings and numbers that ETAP fields expect. The methods are
 * independent and share no state beyond three lookup tables, so they can be called in any order.
 * Numeric helpers parse with float.TryParse, so empty or unparsable input counts as zero rather
 * than throwing. Together they compute load current, apparent power, power factor and grounding
 * current, map grounding and status codes to ETAP text, and reinterpret "x"-prefixed hex as float
 * bits.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IxnoVex
{
    /// <summary>
    /// This is a generic class that can be used by all BrareTec objects
    /// to import, it contains a mapping that maps BrareTec values to the 
    /// corresponding ETAP values.
    /// </summary>
     [Serializable]
    public class EZFunctions
    {
        #region Enums

        /// <summary>
        /// The only valid values for ETAP checkboxes are checked(1) and unchecked(0). 
        /// This enum assigns the appropriate values based on a boolean value.
        /// Where 0-Unchecked and 1-Check
        /// </summary>
        public enum CheckBoxStat
        {
            /// <summary>
            /// Default enum numbering makes UNCHECKED 0 and CHECKED 1, so casting to int and
            /// calling ToString gives the "0" and "1" that checkboxes accept.
            /// </summary>
            UNCHECKED,
            CHECKED
        }

        /// <summary>
        /// Members number 0 to 3, matching the strings in GroundingTypeDict, so a cast or a
        /// dictionary lookup gives the same text.
        /// </summary>
        public enum GroundingType
        {
            OPEN,
            SOLID,
            RESISTOR,
            REACTOR
        }
        #endregion

        #region Enum Lookup Tables

        /// <summary>
        /// Each instance gets its own copy of these public, mutable tables, so changing one
        /// instance's table leaves the others alone.
        /// </summary>
        public Dictionary<GroundingType, string> GroundingTypeDict = new Dictionary<GroundingType, string>
        {
            {GroundingType.OPEN, "0"},
            {GroundingType.SOLID, "1"},
            {GroundingType.RESISTOR, "2"},
            {GroundingType.REACTOR, "3"},
        };
        public Dictionary<OCRFunction, string> OCRFunctionToStr = new Dictionary<OCRFunction, string>
        {
            {OCRFunction.Ph,"Ph"},{OCRFunction.Grd,"Grd"},{OCRFunction.Neu,"Neu"},{OCRFunction.Neg,"Neg"},{OCRFunction.SenG,"SenG"}
        };
        /// <summary>
        /// Maps the same OCRFunction keys to full words, whereas OCRFunctionToStr keeps the short
        /// forms.
        /// </summary>
        public Dictionary<OCRFunction, string> OCRFunctionToStrCB = new Dictionary<OCRFunction, string>
        {
            {OCRFunction.Ph,"Phase"},{OCRFunction.Grd,"Ground"},{OCRFunction.Neu,"Neutral"},{OCRFunction.Neg,"Negseq"},{OCRFunction.SenG,"Senground"}
        };
        
        #endregion

        public EZFunctions()
        {
        }

        #region calcMethods

        /// <summary>
        /// Returns (value1 - value2) * 100 / value2 as text, for example "110" and "100" give "10";
        /// a zero or unparsable input on either side gives "0".
        /// </summary>
        public string GetPercentageBasedSec(string value1, string value2)
        {
            var retVal = string.Empty;

            var fValue1 = 0f;
            float.TryParse(value1, out fValue1);

            var fValue2 = 0f;
            float.TryParse(value2, out fValue2);

            var fNewValue = 0f;
            if (fValue1 != 0 && fValue2 != 0)
            {
                fNewValue = (fValue1 - fValue2) * 100 / fValue2;
            }
            retVal = fNewValue.ToString();
            return retVal;
        }
        /// <summary>
        /// Current = sequare root(P2+Q2)/ (Sqrt3 * kv)
        /// </summary>
        /// <returns></returns>
        public float LoadAmpCalc(string rmw, string rmvar, string kv)
        {
            // Computes sqrt(P² + Q²) / (√3 · kV / 1000); for P = 3, Q = 4 and kV = 1 this is 5 /
            // 0.001732 ≈ 2886.75. An unparsable or zero kV returns 0 before dividing.
            var loadAmp = 0f;
            var kvF = 0f;
            if (float.TryParse(kv, out kvF))
            {
                if (kvF == 0)
                    return loadAmp;

                var P = 0f;
                var Q = 0f;
                float.TryParse(rmw, out P);
                float.TryParse(rmvar, out Q);
                // The squares are computed in float before the conversion to double, so precision
                // is that of float.
                var totMVA = Math.Sqrt( Convert.ToDouble((P * P) + (Q * Q)));

                var netMVALL = Math.Sqrt(3) * kvF / 1000;
                if (netMVALL != 0)
                {
                    loadAmp = (float)(totMVA / netMVALL);
                }
            }
            return loadAmp;

        }
        public string GetBoolValueFromStr(string boolstring)
        {
            // Only "1" or "true" in any letter case give "1"; null, empty and all other text give
            // "0".
            string returnCB = "0";
            if (string.IsNullOrEmpty(boolstring))
                return returnCB;

            if (boolstring.ToLower().Equals("1"))
            {
                return boolstring;
            }
            if (boolstring.ToLower().Equals("true"))
            {
                return "1";
            }
            return returnCB;
        }

        public float LoadMVA(string rmw, string rmvar)
        {
            var loadMVA = 0f;
            var totMVA = SqrtCalc(rmw, rmvar);
            // Divides the apparent power by three, so P = 3 and Q = 4 give 5 / 3 ≈ 1.667.
            loadMVA = (float)(totMVA / 3);
            return loadMVA;
        }

        public float LoadPF(string rmw, string rmvar)
        {
            var loadPF = 0f;
            var P = 0f;
            float.TryParse(rmw, out P);
            // Q here holds the apparent power sqrt(P² + Q²), not reactive power, so the ratio is
            // the power factor: 3 and 4 give 0.6. Both zero gives 0.
            var Q = (float)SqrtCalc(rmw, rmvar);
            if (Q != 0)
            {
                loadPF = P / Q;
            }
            return loadPF;
        }

        public float MultiplyString(string rmw, string rloadfact)
        {
            var P = 0f;
            float.TryParse(rmw, out P);
            var L = 0f;
            float.TryParse(rloadfact, out L);
            // An unparsable operand becomes zero, so the product is zero.
            return (P * L);
        }

        #region Doctors

        /// <summary>
        /// Shared by LoadMVA and LoadPF. Unparsable strings count as zero, so one valid value gives
        /// its absolute value.
        /// </summary>
        public double SqrtCalc(string rmw, string rmvar)
        {
            var P = 0f;
            float.TryParse(rmw, out P);
            var Q = 0f;
            float.TryParse(rmvar, out Q);
            var totMVA = Math.Sqrt( Convert.ToDouble((P * P) + (Q * Q)));
            return totMVA;
        }

        public float SetGroundingAmp1(float primNomKV, float gndConn1, float gndJxConn1)
        {
            // Current is kV·1000 / (√3 · |R + jX|); 13.8 kV with R = 3 and X = 4 gives 13800 /
            // (1.732 · 5) ≈ 1593.5.
            var AA = primNomKV * 1000;
            var BB = (gndConn1 * gndConn1) + (gndJxConn1 * gndJxConn1);
            var CC = (Math.Sqrt(3) * Math.Sqrt(BB));
            var gndAmp = (float)(AA / CC);
            return gndAmp;
        }

        public bool SetPrimGrounding(IGroundingProp groundDev)
        {
            // Stays false for codes other than 0, 1 and 2, and then nothing on groundDev is
            // written, so callers can tell whether any grounding data was set.
            bool groundingAttrSet = false;

            if (groundDev.CFromConnCodePrim == 0) //EP Open = 0
            {
                // Code 0 sets only the connection button and leaves PrimGroundingType as it was.
                groundDev.PrimConnectionButton = ((int)CheckBoxStat.CHECKED).ToString(); //Direct Set to 1 for Open in ETAP 
                groundingAttrSet = true;
            }
            else if (groundDev.CFromConnCodePrim == 1) //EP Close = 1
            {
                groundDev.PrimConnectionButton = ((int)CheckBoxStat.UNCHECKED).ToString();
                groundDev.PrimGroundingType = ((int)GroundingType.OPEN).ToString();
                groundingAttrSet = true;
            }
            else if (groundDev.CFromConnCodePrim == 2) //EP RConnection w/Rgrd = 2
            {
                groundDev.PrimConnectionButton = ((int)CheckBoxStat.UNCHECKED).ToString();

                // With code 2, zero resistance and zero reactance give solid grounding ("1"); any
                // nonzero value gives resistor grounding ("2").
                if ((groundDev.RGndJXConn1Prim == 0) && (groundDev.RGndRConn1Prim == 0))
                {
                    //Code for Zigzag to set it to Solid Groudning 
                    groundDev.PrimGroundingType = GroundingTypeDict[GroundingType.SOLID];

                }
                else
                {
                    //Code for Zigzag to set it to Resistance  Groudning 
                    groundDev.PrimGroundingType = GroundingTypeDict[GroundingType.RESISTOR];
                }
                groundingAttrSet = true;
            }
            return groundingAttrSet;


        }

        #endregion

        #endregion

        #region StatusFunctions

        public string GetInService(string statusValue)
        {
            // The null check must come first, because calling ToString on null would throw.
            if (statusValue==null)
                return false.ToString().ToLower();

            if (string.IsNullOrEmpty(statusValue.ToString()))
                return false.ToString().ToLower();

            // Only "1" counts as in service. The result is the lowercase text "true" or "false".
            if (String.Compare(statusValue.ToString(), "1", true) == 0)
                return true.ToString().ToLower();
            return false.ToString().ToLower();
        }

        /// <summary>
        /// Reverse if for SDD value 
        /// </summary>
        /// <param name="pdeStatus"></param>
        /// <returns></returns>
        public string SetPDEStatus(string pdeStatus)
        {
            
            // Only exactly "0" gives "Open"; null, empty and every other value give "Closed".
            if (pdeStatus == "0")
            {
                return "Open";
            }
            else
            {
                return "Closed";
            }
        }

        #endregion

        #region ObjectDecoders

        //Convert brareTec Hex field to Eta
        public float ConvertHexToFloat(string hexString)
        {
            if (string.IsNullOrEmpty(hexString)) 
                return 0f;

            var startString = hexString.Substring(0, 1);
            var convFloat = -1f;
            // With an "x" prefix, the remaining hex digits are read as the raw bit pattern of a
            // 32-bit float, not as a number. For example, "x3F800000" gives 1.0. GetBytes and
            // ToSingle use the same byte order, so the bits are kept. Invalid hex makes uint.Parse
            // throw.
            if (startString=="x")
            {
                hexString = hexString.Remove(0, 1);
                var number = uint.Parse(hexString,
                System.Globalization.NumberStyles.AllowHexSpecifier);
                var bytes = BitConverter.GetBytes(number);
                convFloat = BitConverter.ToSingle(bytes, 0);
                return convFloat;
            }
            // A failed TryParse resets convFloat to zero, so plain text that is not numeric
            // returns 0.
            if (float.TryParse(hexString, out convFloat))
            {
                return convFloat;
            }

            return convFloat;

        }

        /// <summary>
        /// Converts string to float
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public float ConvertStrToFloat(string strValue)
        {
            var convFloat = 0f;
            try
            {
                // TryParse reports failure through its result and sets the value to zero, so null
                // or bad text gives 0f. Parsing follows the current culture.
                float.TryParse(strValue, out convFloat);
            }
            catch
            {

            }
            return convFloat;
        }

        public int ConvertStrToInt(string strValue)
        {
            var convInt = 0;
            try
            {
                // Parsing as in ConvertStrToFloat: null, bad or out-of-range text gives 0.
                int.TryParse(strValue, out convInt);
            }
            catch
            {

            }
            return convInt; 
        }
        #endregion

    }
}
