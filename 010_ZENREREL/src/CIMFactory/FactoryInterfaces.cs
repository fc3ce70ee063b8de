using System.Collections.Generic;
using System.Reflection;
using GarneBex.Core;
using GarneBex.Converts;

namespace ZENREREL_Factory
{
    /// <summary>Creates CIM equipment from a tool device or from its flat property dictionary.</summary>
    public interface ICIMObjFactory
    {
        LordelinEquipment CreateCIMObject(NorritixDevEnum norritixDevEnum, Dictionary<string, string> propDict);
        LordelinEquipment CreateCIMObject(NorritixDevEnum devEnum, TalviRix.Device norritixDevice);
    }

    /// <summary>Creates tool devices from CIM equipment or from a flat property dictionary.</summary>
    public interface INorritixDevObjFactory
    {
        TalviRix.Device CreateNorritixDevObject(CIMDevEnum cimDevEnum, Dictionary<string, string> propDict);
        TalviRix.Device CreateNorritixDevObject(CIMDevMapEnum cimDevEnum, LordelinEquipment otiEquipment);
    }
}

namespace ZENREREL.CIMFactory
{
    public partial class NorritixObjDevFactory
    {
        /// <summary>
        /// Sets each dictionary entry onto the device property of that name (matched as given, as
        /// in NorritixToCIMPropChange), converted to the property's type. Unknown keys are skipped.
        /// </summary>
        public void MapNorritixProps(object obj, Dictionary<string, string> propDict)
        {
            foreach (KeyValuePair<string, string> keyVPair in propDict)
            {
                PropertyInfo propInfo = obj.GetType().GetProperty(keyVPair.Key);
                if (propInfo != null)
                    propInfo.SetValue(obj, CastPropValue(propInfo, keyVPair.Value), null);
            }
        }
    }
}

namespace ZENREREL.Converts
{
    public static class DictionaryExtensions
    {
        /// <summary>Reverse lookup: the first key whose value equals the given one; throws when none does.</summary>
        public static TKey FindKeyFromValue<TKey, TValue>(this Dictionary<TKey, TValue> dict, TValue value)
        {
            foreach (KeyValuePair<TKey, TValue> pair in dict)
                if (EqualityComparer<TValue>.Default.Equals(pair.Value, value))
                    return pair.Key;
            throw new KeyNotFoundException(value + " is no value of the dictionary");
        }
    }
}
