/*
 * Supports converting records into elements with pins, names and property lists. The pin helpers
 * map a record type to 1, 2 or 3 pins through the Helper tables. GetComponentPin hands out
 * successive pin numbers per address from the m_CompPins map, so repeated connections to one
 * component land on different pins. The conversion helpers turn strings into floats, where each
 * string holds either a decimal number or an 'x'-prefixed hex bit pattern. The remaining helpers
 * build duplicate-avoiding device names and lists of property names read by reflection or from
 * ETCommonProps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using TormeLia;
using TalviRix;
using Microsoft.Office.Interop.Excel;
using System.Collections;
using System.Windows.Forms;

namespace IxnoVex
{
    public partial class DataEx
    {
        /// <summary>
        /// data structure to store x,y as key for hashtable
        /// </summary>
        private struct Location
        {
            public double x;
            public double y;
            /// <summary>
            /// == and != compare both coordinates exactly, while Equals and GetHashCode use the
            /// ValueType defaults rather than these operators, which matters when Location is a
            /// hashtable key.
            /// </summary>
            public static bool operator ==(Location a, Location b)
            {
                return a.x == b.x && a.y == b.y;
            }
            public static bool operator !=(Location a, Location b)
            {
                return a.x != b.x || a.y != b.y;
            }
            public override bool Equals(object obj)
            {
                return base.Equals(obj);
            }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            public override string ToString()
            {
                return base.ToString();
            }
        }
        /// <summary>
        /// Both maps are static, so their used-pin and used-connection sets, keyed by name, are
        /// shared by all DataEx instances.
        /// </summary>
        public static Dictionary<string, HashSet<int>> connectionBusPinUsed = new Dictionary<string, HashSet<int>>();
        public static Dictionary<string, HashSet<EZConnection>> rotatedElementPinUsed = new Dictionary<string, HashSet<EZConnection>>();
        /// <summary>
        /// check to see the max pin allowed for element
        /// </summary>
        /// <param name="ezpRec"></param>
        /// <returns></returns>
        private int MaxPinAllowed(EZPRecord ezpRec)
        {
            // Table membership is tested in the order single, two, three; RECORD2 is checked only
            // after that and gives 1, and any other record gives 0, unlike ComponentAllowedPins,
            // which defaults to 1.
            if (Helper.SinglePin.ContainsKey(ezpRec))
            {
                return 1;//not for bus
            }
            else if (Helper.TwoPin.ContainsKey(ezpRec))
            {
                return 2;
            }
            else if (Helper.ThreePin.ContainsKey(ezpRec))
            {
                return 3;
            }
            else if (ezpRec == EZPRecord.RECORD2)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        private bool GetComponentPin(uint nAddr, EZPRecord compRecord, out short compPin)
        {
            // Always returns true; the pin number comes back through compPin.
            bool bReturn = true;
            compPin = 0;
            //Only bus has multiple connections
            //so, choose the next available pin otherwise the pin would
            //be overridden in hashtable, which causes missing component
            if (compRecord == EZPRecord.RECORD2)
            {//For bus, just use a dummy pin
                compPin = 1;
                return true;
            }
            // m_CompPins stores the last pin handed out per address. The first call for an address
            // stores 0 and returns 0, and later calls step up by one until allowedVal - 1, then
            // keep returning that value. For a two-pin component, three calls give 0, 1, 1, and
            // the stored value ends at 1.
            if (m_CompPins.ContainsKey(nAddr))
            {
                object result = m_CompPins[nAddr];
                int pinVal = -1;
                // If the stored value's text does not parse, TryParse leaves pinVal at 0.
                int.TryParse(result.ToString(), out pinVal);
                int allowedVal = ComponentAllowedPins(compRecord);
                if (pinVal == allowedVal - 1)
                {
                    compPin = (short)pinVal;
                }
                else if (pinVal < allowedVal - 1)
                {
                    compPin = (short)(pinVal + 1);
                    m_CompPins[nAddr] = compPin;
                }
                else if (pinVal > allowedVal)
                {
                }
            }
            else
            {
                m_CompPins.Add(nAddr, 0);
            }
            return bReturn;
        }

        private int ComponentAllowedPins(EZPRecord compRecord)
        {
            if (Helper.SinglePin.ContainsKey(compRecord))
            {
                return 1;
            }
            else if (Helper.TwoPin.ContainsKey(compRecord))
            {
                return 2;
            }
            else if (Helper.ThreePin.ContainsKey(compRecord))
            {
                return 3;
            }
            else
            {
                // Records in none of the three tables are treated as having one pin.
                return 1;//default
            }
        }

        public string ConvertHexToFloatStr(string hexString, int div)
        {
            if (string.IsNullOrEmpty(hexString))
            {
                return string.Empty;
            }
            string strFirstChar = hexString.Substring(0, 1);
            float fval = -1f;
            // A leading lowercase 'x' marks the rest as the hex bit pattern of a 32-bit float. The
            // bits are turned into bytes and read back as a float in the same byte order, so
            // "x3F800000" gives 1, and with div 2 the result is "0.5". uint.Parse throws on
            // non-hex text or on more than eight digits.
            if (strFirstChar == (string)"x")//(as in 0x4174...)
            {
                //remove x (as in 0x4174...)
                hexString = hexString.Remove(0, 1);
                uint num = uint.Parse(hexString, System.Globalization.NumberStyles.AllowHexSpecifier);
                byte[] floatVals = BitConverter.GetBytes(num);
                fval = BitConverter.ToSingle(floatVals, 0);
                // A div of 0 skips the division and leaves the value unscaled.
                if (div != 0) fval /= div;
                return fval.ToString(); 
            }
            else
            {
                // Other text is parsed as a decimal float and reformatted with the current
                // culture; text that parses neither way is returned unchanged.
                if (float.TryParse(hexString, out fval))
                {
                    return fval.ToString();
                }
            }
            return hexString;
        }

        public string ConvertHexToFloatMul(string hexString, int mul)
        {
            if (string.IsNullOrEmpty(hexString))
            {
                return string.Empty;
            }
            string strFirstChar = hexString.Substring(0, 1);
            float fval = -1f;
            if (strFirstChar == (string)"x")//(as in 0x4174...)
            {
                //remove x (as in 0x4174...)
                hexString = hexString.Remove(0, 1);
                uint num = uint.Parse(hexString, System.Globalization.NumberStyles.AllowHexSpecifier);
                byte[] floatVals = BitConverter.GetBytes(num);
                fval = BitConverter.ToSingle(floatVals, 0);
                // There is no guard on mul: a factor of 0 yields 0, and any other factor scales
                // the decoded value.
                fval *= mul;
                return fval.ToString();
            }
            else
            {
                if (float.TryParse(hexString, out fval))
                {
                    return fval.ToString();
                }
            }
            return hexString;
        }

        /// <summary>
        /// Same decoding as the overloads above, with no scaling step.
        /// </summary>
        public string ConvertHexToFloatStr(string hexString)
        {
            if (string.IsNullOrEmpty(hexString))
            {
                return string.Empty;
            }
            string strFirstChar = hexString.Substring(0, 1);
            float fval = -1f;
            if (strFirstChar == (string)"x")//(as in 0x4174...)
            {
                //remove x (as in 0x4174...)
                hexString = hexString.Remove(0, 1);
                uint num = uint.Parse(hexString, System.Globalization.NumberStyles.AllowHexSpecifier);
                byte[] floatVals = BitConverter.GetBytes(num);
                fval = BitConverter.ToSingle(floatVals, 0);
                return fval.ToString();
            }
            else
            {
                if (float.TryParse(hexString, out fval))
                {
                    return fval.ToString();
                }
            }
            return hexString;
        }
        
        
        /// <summary>
        /// This numeric variant returns 0f for empty input and for text that is neither
        /// 'x'-prefixed nor a valid float, so a failed parse cannot be told apart from a real zero.
        /// </summary>
        public float ConvertHexToFloat(string hexString)
        {
            if (string.IsNullOrEmpty(hexString))
            {
                return 0f;
            }
            string strFirstChar = hexString.Substring(0, 1);
            float fval = -1f;
            if (strFirstChar == (string)"x")//(as in 0x4174...)
            {
                //remove x (as in 0x4174...)
                hexString = hexString.Remove(0, 1);
                uint num = uint.Parse(hexString, System.Globalization.NumberStyles.AllowHexSpecifier);
                byte[] floatVals = BitConverter.GetBytes(num);
                fval = BitConverter.ToSingle(floatVals, 0);
                return fval;
            }
            else
            {
                if (float.TryParse(hexString, out fval))
                {
                    return fval;
                }
            }
            return 0f;
        }
        
        /// <summary>
        /// to generate unique device IDs
        /// </summary>
        /// <param name="devName"></param>
        /// <param name="record"></param>
        /// <returns></returns>
        private string CreateNewName(string devName, EZPRecord record)
        {
            // A name already in m_UniqueName gets the original name repeated, plus the record's
            // Helper.EZToEtapDevHash value between underscores: "B1" with the value "Bus" becomes
            // "B1B1_Bus_". The new name is not added to m_UniqueName here.
            if (m_UniqueName.Contains(devName))
            {
                object value = Helper.EZToEtapDevHash[record];
                string tempName = devName;
                string sThisValue = tempName + devName + "_" + value.ToString() + "_";
                devName = sThisValue;
                return sThisValue;
            }
            else
            {
                return devName;
            }
        }

        private void ETBusDev(DictionaryEntry ezPowerHashValue)
        {
            object key = ezPowerHashValue.Key;
            object value = ezPowerHashValue.Value;
            ETBUS etapBusDev = new ETBUS();
        }

        private bool GetEtapBusProp(ETBUS etaBus, out string[] props)
        {
            int cnt = 0;
            // Lists the public property names of ETBUS via reflection, in the order GetProperties
            // returns them; always returns true.
            PropertyInfo[] propInfo = typeof(ETBUS).GetProperties();
            //well, one to many opereation between EZP and ETAP
            props = new string[propInfo.Count()];
            foreach (PropertyInfo info in propInfo)
            {
                props[cnt] = info.Name;
                cnt++;
            }
            return true;
        }

        private bool GetEtapFields(string etapElement, out string[] props)
        {
            string[] fields;
            string[] array = new string[]{
                                             etapElement
							                    };

            fields = array;
            int count;

            // The first PropNames.Length entries of XmlPropNames are copied, so Array.Copy throws
            // if XmlPropNames is shorter than PropNames.
            TormeLia.ETCommonProps kv = new TormeLia.ETCommonProps(etapElement);
            count = kv.PropNames.Length;

            //well, one to many opereation between EZP and ETAP
            props = new string[count];
            Array.Copy(kv.XmlPropNames, 0, props, 0, count);
            //sort them alphabetically
            Array.Sort<string>(props);
            List<string> newlist = new List<string>();
            for (int i = 0; i < count; i++)
            {
                // Every name that, once trimmed, equals the property name at index 33 is dropped
                // from the sorted list.
                string excludedName = kv.GetPropName(33);
                if (props[i].Trim() != excludedName)
                {
                    newlist.Add(props[i]);
                }
            }
            props = new string[newlist.Count + 1];
            int k = 0;
            foreach (string str in newlist)
            {
                props[k] = str;
                k++;
            }
            // The extra last slot holds a single space: sorted names A, B, X with X excluded give
            // A, B, " ". The method always returns true.
            props[props.Length - 1] = " ";
            return true;
        }
    }
}
