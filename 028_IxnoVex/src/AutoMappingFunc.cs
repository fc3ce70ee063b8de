using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;

namespace IxnoVex
{
    /// <summary>
    /// This class provides basic functionality for sort of trivial functions like String.Remove and extra
    /// So From EZ => then to ETAP
    /// </summary>
    public class AutoMappingFunc
    {
        /// <summary>
        /// Returns string '0' or '1' basically false or true
        /// </summary>
        /// <param name="avail"></param>
        /// <returns></returns>
        public string TrueFalseValue(bool avail)
        {
            short returnValue = 0;
            if (avail)
                returnValue = 1;
            // Gives "1" for true and "0" for false, never "True" or "False".
            return returnValue.ToString();
        }
        #region Public static methods

        /// <summary>
        /// Converts the System.Collections.Specialized.StringCollection
        /// To List<String> helper method
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        public static List<string> ConvertCollectionToStringList(StringCollection collection)
        {
            //To convert a StringCollection object into a System.Collections.Generic.List<string>
            List<string> stringList = collection.OfType<string>().ToList();
            return stringList;
        }
        /// <summary>
        /// Routine assumes EZ to ETAP move
        /// </summary>
        /// <param name="list"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public string GetNearestValueFromList(List<string> list, string target)
        {
            string returnValue = string.Empty;
            string initval = target;
            float temp = -1f;
            //does it have a numeral to convert
            if (float.TryParse(target, out temp))
            {
                // Normalises the form before the exact lookup, e.g. "15.00" becomes "15", so it
                // matches a list entry of "15".
                target = temp.ToString();
            }
            //check to see if it's already there
            if (list.Contains(target))
            {
                returnValue = target;
            }
            else
            {
                bool aTemp = false;
                // aTemp is false if any one entry fails to parse, and then the whole list is
                // handled as text by substring search.
                List<float> tempList = StringListToFloatList(list, out aTemp);
                if(aTemp)
                { 
                    float val = -1f;
                    if(float.TryParse(initval, out val))
                    {
                        if(tempList.Contains(val))
                        {
                            // An exact numeric match returns the list entry's own text.
                            returnValue = list[tempList.IndexOf(val)];
                        }
                        else
                        {
                            returnValue = GetNearestFloatInList(tempList, val).ToString();
                        }
                    }
                }
                else
                { 
                    foreach(var chk in list)
                    {
                        // First entry containing the target wins; list order decides, e.g. target
                        // "5" picks "15A" when it comes before "5A".
                        if(chk.Contains(initval))
                        {
                            returnValue = chk;
                            break;
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Converts a list of strings into a list of
        /// Floats where there is possibilities of Fault or Division by Zero ect.
        /// </summary>
        /// <param name="lists"></param>
        /// <returns></returns>
        public List<float> StringListToFloatList(List<string> lists, out bool IsConvertable)
        { 
            IsConvertable = true;
            List<float> aVal = new List<float>();
            float temp;
            foreach(var val in lists)
            {
                temp = -1f;
                
                // An entry that fails to parse is still added as 0 by TryParse, keeping the
                // indexes aligned with the input list.
                if (!float.TryParse(val, out temp))
                {
                    IsConvertable = false;
                }

                aVal.Add(temp);
            }

            return aVal;
        }
        /// <summary>
        /// Find the float value in a list closest to that of the target
        /// </summary>
        /// <param name="floatlist"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public float GetNearestFloatInList(List<float> floatlist, float target)
        {
            float floatreturn;
            if (floatlist.Count > 0)
            {
                // Ties go to the earlier element since OrderBy is a stable sort, e.g. target 15 in
                // [10, 20] gives 10.
                floatreturn = floatlist
                    .Select(n => new { 
                        n,
                        distance = Math.Abs(n - target)
                        })
                    .OrderBy(p => p.distance)
                    .FirstOrDefault().n;

                return floatreturn;
            }
            // An empty list gives 0 rather than throwing.
            return 0f;
        }

        #endregion public
    }
}
