using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using GarneBex.Converts;
using TalviRix;
using GarneBex.Core;


namespace ZENREREL.CIMFactory
{
    public abstract class ObjFactoryRef
    {
        /// <summary>
        /// Keys of cimToNorritix are CIM names and values are tool names; the result is keyed by CIM
        /// name. Example: entry ("r", " R1 ") with tool property "R1"="0.5" yields "r"="0.5". Tool
        /// names missing from norritixProp are dropped.
        /// </summary>
        public Dictionary<string, string> NorritixToCIMPropChange(Hashtable cimToNorritix, Dictionary<string, string> norritixProp)
        {
            Dictionary<string, string> dictNew = new Dictionary<string, string>();
            foreach (DictionaryEntry de in cimToNorritix)
            {
                if (de.Key == null) continue;

                // A null value throws here. Two CIM keys are distinct in a Hashtable, so Add
                // cannot collide.
                if (norritixProp.ContainsKey(de.Value.ToString().Trim()))
                    dictNew.Add(de.Key.ToString(), norritixProp[de.Value.ToString().Trim()]);
            }
            return dictNew;
        }

        public object CastPropValue(PropertyInfo propInfo, string value)
        {
            // Null or empty input yields an empty string, not null or a default of the target
            // type.
            if(propInfo == null || String.IsNullOrEmpty(value))
                return String.Empty;

            if (propInfo.PropertyType.IsEnum)
            {
                Type GasPhaseType = propInfo.PropertyType;
                // Matches member names case-sensitively; otherwise the text is parsed ignoring
                // case or as a numeric value.
                if (Enum.IsDefined(GasPhaseType, value))
                    return Enum.Parse(GasPhaseType, value);
                else
                    return Enum.Parse(GasPhaseType, value, true);
            }
            else if (propInfo.PropertyType == typeof(bool))
            {
                // Exact, case-sensitive match; "true" or "0" give false.
                return value == "1" || value == "True" || value == "on" || value == "checked";
            }
            else
                return Convert.ChangeType(value, propInfo.PropertyType);
        }

        public StringDictionary GetStrDict(Hashtable hashtable)
        {
            StringDictionary strDict = new StringDictionary();
            foreach (DictionaryEntry de in hashtable)
            {
                // StringDictionary lowercases keys and throws on a key that differs only in case.
                strDict.Add(de.Key.ToString(), de.Value.ToString());
            }
            return strDict;
        }
    }
}
