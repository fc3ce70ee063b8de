using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneTor
{
    /// <summary>
    /// Base for an object from an exchange format that is mapped onto one equipment table. PropDict
    /// caches property values as strings, keyed by property name.
    /// </summary>
    public class MappedObject
    {
        protected string norritixTableName;

        /// <summary>
        /// Gets or sets the 3p object;
        /// </summary>
        public Object Object3P { set; get; }

        /// <summary>
        /// Gets or sets the set of possible subtypes for the object.
        /// </summary>
        public HashSet<String> Subtypes3PSet { set; get; }

        /// <summary>
        /// Gets or sets the dictionary associated with the object fields to its mapping.
        /// </summary>
        public Dictionary<String, String> FieldMapping { set; get; }

        /// <summary>
        /// Gets or sets the dictionary that contains the object properties as keys and their properties as value.
        /// </summary>
        public Dictionary<String, String> PropDict { set; get; }

        /// <summary>
        /// Gets or sets the norritix table name.
        /// </summary>
        public string NorritixTableName
        {
            get
            {
                return norritixTableName;
            }
            set
            {
                // The field is stored even when the name is unknown, so the getter always returns
                // what was last set.
                norritixTableName = value;
                // FieldMapping and PropDict only exist while the table name is a key of
                // Logic.typesDictionary. Setting an unknown name or null drops both, along with
                // any cached values.
                if (norritixTableName != null && Logic.typesDictionary.ContainsKey(norritixTableName))
                {
                    // Existing dictionaries are cleared rather than replaced, so anything holding
                    // a reference to them sees them empty after the table changes.
                    if (FieldMapping == null)
                        FieldMapping = new Dictionary<string, string>();
                    else
                        FieldMapping.Clear();

                    if (PropDict == null)
                        PropDict = new Dictionary<string, string>();
                    else
                        PropDict.Clear();
                }
                else
                {
                    FieldMapping = null;
                    PropDict = null;
                }
            }
        }

        /// <summary>
        /// Virtual method that gets the properties of an object with ms or spel implementations.
        /// </summary>
        /// <param name="propName">The name of the property.</param>
        /// <returns></returns>
        virtual public String GetPropValue(String propName)
        {
            // The base returns an empty string for every name. Derived classes give empty as the
            // "not found" answer too, so callers cannot tell a missing property from an empty
            // value.
            return String.Empty;
        }
    }

    /// <summary>
    /// Reads properties from a MultiSpeak object by reflection, first on the object itself and then
    /// on its listed subtype members.
    /// </summary>
    public class MSMappedObject : MappedObject
    {
        /// <summary>
        /// Gets the property of the multispeak object either from the PropDict or from the multispeak object or its subtypes.
        /// </summary>
        /// <param name="propName">The name of the property</param>
        /// <returns></returns>
        public override String GetPropValue(String propName)
        {
            // PropDict is null after a table name outside Logic.typesDictionary is set, so it is
            // recreated here and used as a plain cache.
            if (PropDict == null)
                PropDict = new Dictionary<string, string>();

            // Only non-null values are cached. A property that read as null is looked up again by
            // reflection on every call.
            if (!PropDict.ContainsKey(propName))
            {
                //first checking to see if its in the outer
                System.Reflection.PropertyInfo propInfo = Object3P.GetType().GetProperty(propName);
                if (propInfo != null)
                {
                    var value = propInfo.GetValue(Object3P, null);
                    if (value != null)
                    {
                        // This runs only when the key is absent, so Add cannot hit a duplicate key
                        // here.
                        PropDict.Add(propName, value.ToString());
                        return value.ToString();
                    }
                    else
                        return String.Empty;
                }
                else
                {
                    //go through the subtypes since its a normal object with properties
                    if (Subtypes3PSet == null)
                        return String.Empty;
                    // Only the first subtype name that exists as a property on Object3P is
                    // consulted. Whatever it yields, including null, ends the search, and later
                    // subtypes are never tried.
                    foreach (var item in Subtypes3PSet)
                    {
                        System.Reflection.PropertyInfo termProp = Object3P.GetType().GetProperty(item);
                        //the outer object may be null
                        if (termProp != null)
                        {
                            Type type = typeof(MultiSpeak).Assembly.GetType(item);
                            // This cast requires Object3P to be an mspObject whenever a subtype
                            // property matches.
                            object innerValue = GetValueFromNested(item, (mspObject)Object3P, propName);
                            //if object null then end
                            if (innerValue != null)
                            {
                                PropDict.Add(propName, innerValue.ToString());
                                return innerValue.ToString();
                            }
                            else
                                return String.Empty;
                        }
                    }
                }
            }
            else
                return PropDict[propName];
            // Reached when no subtype name matches a property on Object3P.
            return String.Empty;
        }

        /// <summary>
        /// Gets a MSP inner object by first finding the MSP Object then finding the property associated with the string.
        /// </summary>
        /// <param name="type">The type of the MSP object</param>
        /// <param name="r">The MSP object</param>
        /// <param name="wantedField">The property wanted</param>
        /// <returns></returns>
        public static object GetValueFromNested(string type, mspObject r, string wantedField)
        {
            // Only these four member names are handled. Any other subtype name falls to default
            // and yields null.
            switch (type)
            {
                case "mspOverCurrentDeviceList":
                    // The member is read by name from r. If the member's value is not an
                    // mspOverCurrentDeviceList, the cast gives null and no device is examined.
                    mspOverCurrentDeviceList overDevList = r.GetType().GetProperty(type).GetValue(r, null) as mspOverCurrentDeviceList;
                    // The first device that has the wanted property supplies the value, even when
                    // that value is null.
                    if (overDevList != null && overDevList.Items != null)
                        foreach (mspOverCurrentDevice overDev in overDevList.Items)
                        {
                            var prop = overDev.GetType().GetProperty(wantedField);
                            if (prop != null)
                            {
                                return prop.GetValue(overDev);
                            }
                        }
                    break;
                case "mspSwitchDeviceList":
                    mspSwitchDeviceList switchDevList = r.GetType().GetProperty(type).GetValue(r, null) as mspSwitchDeviceList;
                    if (switchDevList != null && switchDevList.Items != null)
                        foreach (mspSwitchingDevice switchDev in switchDevList.Items)
                        {
                            var prop = switchDev.GetType().GetProperty(wantedField);
                            if (prop != null)
                            {
                                return prop.GetValue(switchDev);
                            }
                        }
                    break;
                // For regulator and capacitor arrays only the first element is examined. If it
                // lacks the property, null is returned without looking at the rest.
                case "regulatorList":
                    regulator[] regList = r.GetType().GetProperty(type).GetValue(r, null) as regulator[];
                    if (regList == null)
                        return null;
                    foreach (regulator reg in regList)
                    {
                        var prop = reg.GetType().GetProperty(wantedField);
                        if (prop != null)
                        {
                            return prop.GetValue(reg);
                        }
                        else
                            return null;
                    }
                    break;
                case "capacitorList":
                    capacitor[] capList = r.GetType().GetProperty(type).GetValue(r, null) as capacitor[];
                    if (capList == null)
                        return null;
                    foreach (capacitor cap in capList)
                    {
                        var prop = cap.GetType().GetProperty(wantedField);
                        if (prop != null)
                        {
                            return prop.GetValue(cap);
                        }
                        else
                            return null;
                    }
                    break;
                default:
                    break;
            }
            return null;
        }
    }

    /// <summary>
    /// Only serves values already placed in PropDict. Nothing is read from the element itself here.
    /// </summary>
    public class SPELMappedObject : MappedObject
    {
        /// <summary>
        /// Gets the property of the SPEL Element.
        /// </summary>
        /// <param name="propName">The name of the property requested.</param>
        /// <returns></returns>
        public override string GetPropValue(string propName)
        {

                try
                {
                    // PropDict must have been created by setting a table name found in
                    // Logic.typesDictionary. Otherwise ContainsKey throws and the catch passes the
                    // exception on.
                    if (PropDict.ContainsKey(propName))
                        return PropDict[propName];
                    else
                        return String.Empty;
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }
}
