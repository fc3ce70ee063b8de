/*
 * Builds lookup tables of device types and their properties from the TalviRix, BelneVo and
 * CalneTor assemblies by reflection, for use by the mapping screens. Element names come from
 * HashSet<T> properties of PDE.Components or from Display-typed array properties of DeviceProp.
 * Each name is turned back into a type by swapping "Bus" inside the assembly-qualified name of
 * TalviRix.Bus, then instantiated so its properties, Alias attributes and unit attributes can be
 * read. GetEtapProps rebuilds a caller-owned filter dictionary of hidden property positions, which
 * GetEtapPropsAliases and AliasList later read. The remaining static helpers map names to
 * subtypes, do parenthesis arithmetic on formula text and estimate an autocomplete popup position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Grouping;
using TalviRix;
using BelneVo;
using Syncfusion.Windows.Forms.Grid;
using System.IO;
using Syncfusion.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using CalneTor;
using ETAPUnitType = TalviRix.NORRITIXUnitType;
using System.Reflection;

namespace Universal_DataX_Mapping
{
    public static class Helper
    {
        public static string ETAPDir;

        #region TalviRix Device NameLookUp
        /// <summary>
        /// Maps the XmlElement name of each HashSet&lt;T&gt; property on a fresh PDE's LayOut to
        /// the short TalviRix name of T, sorted by element name. A property with no
        /// XmlElementAttribute is keyed by the empty string, so at most one such property is kept.
        /// When several properties share an element name, only the first one is kept.
        /// </summary>
        public static SortedDictionary<string, string> TalviRixNameLookUp()
        {
            SortedDictionary<string, string> lookUpTalviRix = new SortedDictionary<string, string>();
            TalviRix.PDE pde = new TalviRix.PDE();
            Type type = pde.LayOut.GetType();
            PropertyInfo[] props = type.GetProperties();

            foreach (PropertyInfo field in props)
            {

                // "HashSet`1" is the CLR name of the one-parameter generic HashSet, so non-generic
                // and other collection properties are skipped.
                if (field.PropertyType.Name.Equals("HashSet`1"))
                {
                    object[] attr = field.GetCustomAttributes(false);
                    string str = string.Empty;
                    // If a property carries several XmlElementAttributes, the last one's
                    // ElementName is the one used.
                    foreach (object attribute in attr)
                    {
                        if (attribute as System.Xml.Serialization.XmlElementAttribute != null)
                            str = ((XmlElementAttribute)attribute).ElementName;
                    }

                    // PropertyInfo.ToString() has the form "Type[Arg] Name". The text between the
                    // first '[' and the last ']' is the generic argument, so only its short name
                    // is kept when it lives in the TalviRix namespace.
                    string fieldString = field.ToString();
                    int first = fieldString.IndexOf('[');
                    int last = fieldString.LastIndexOf(']');
                    if (last > first && first != -1 && last != -1)
                    {
                        string strNew = fieldString.Substring(first + 1, last - first - 1);
                        if (strNew != null && strNew.Length > 1 && strNew.IndexOf("TalviRix", StringComparison.Ordinal) != -1)
                        {
                            // For example, the generic argument "TalviRix.Bus" splits into
                            // ["TalviRix", "Bus"], and "Bus" becomes the value. If the argument is
                            // not in TalviRix, the value stays the whole PropertyInfo text.
                            String[] sArray = strNew.Split('.');
                            if (sArray != null && sArray.Count() > 1 && sArray[0].Equals("TalviRix"))
                                fieldString = sArray[1];
                        }
                    }

                    if (!lookUpTalviRix.ContainsKey(str))
                        lookUpTalviRix.Add(str, fieldString);
                   
                }

            }
            return lookUpTalviRix;
        }

        /// <summary>
        /// Flattens a device's properties into name -&gt; type-text pairs and adds the properties
        /// of related types found in the MultiSpeak assembly. A name already present is never
        /// overwritten, so whichever occurrence is reached first, top level or nested, keeps its
        /// type text.
        /// </summary>
        public static Dictionary<string, string> PropList<T>(T device)
        {
            Dictionary<string, string> props = new Dictionary<string, string>();
            var type = device.GetType();
            PropertyInfo[] fields = type.GetProperties();

            foreach (PropertyInfo field in fields)
            {
                // PropertyInfo.ToString() gives "TypeText Name", so s[0] is the type and s[1] the
                // name. For example, "System.String Name" yields the key Name with the value
                // System.String. Properties typed object, object[], XmlAttribute or XmlAttribute[]
                // are left out.
                string[] s = field.ToString().Split(' ');
                if (!props.ContainsKey(s[1]) && !IsObject(s[0]))
                    props.Add(s[1], s[0]);
                // The lookup passes the type's short Name, so it only finds a type in that
                // assembly whose full name equals that short name.
                GetNestedProperties(field.PropertyType.Name, ref props);

                if (field.PropertyType.IsArray)
                {
                    // Array properties also pull in the types named by their XmlElement
                    // attributes. The nested call is then repeated with the array type name, whose
                    // "[]" suffix GetNestedProperties trims.
                    GetArrayProperty(field, ref props);
                    GetNestedProperties(field.PropertyType.Name, ref props);
                }

            }
            return props;
        }

        /// <summary>
        /// Adds properties from the types that an array property's XmlElementAttributes point to,
        /// and recurses through GetNestedProperties. Each recursive step here or in
        /// GetNestedProperties either adds a new key first or only scans without recursing, so the
        /// recursion stops once no new property names turn up.
        /// </summary>
        private static void GetArrayProperty(PropertyInfo field, ref Dictionary<string, string> temp)
        {
            if (field.PropertyType.IsArray)
            {
                object[] attr = field.GetCustomAttributes(false);

                foreach (var at in attr)
                {
                    string pName = "";
                    if (at.GetType().IsSubclassOf(typeof(MultiSpeak)))
                    {
                        pName = at.GetType().Name;
                    }
                    else if (at.GetType().Equals(typeof(XmlElementAttribute)))
                    {
                        // All XmlElementAttributes on the field are reread for each matching
                        // attribute in the outer loop. The ContainsKey guards keep the repeats
                        // from adding duplicates.
                        Attribute[] attrs = Attribute.GetCustomAttributes(field, typeof(XmlElementAttribute));
                        var attPropertys = attrs
                        .Select(attribute => attribute as XmlElementAttribute)
                        .Cast<XmlElementAttribute>()
                        .ToArray();
                        

                        foreach (XmlElementAttribute attProp in attPropertys)
                        {
                            Type getType;
                            if (attProp.Type != null)
                            {
                                // The attribute's Type is tried first by full name, then the
                                // ElementName. Assembly.GetType returns null when the name is not
                                // a type in the MultiSpeak assembly.
                                getType = typeof(MultiSpeak).Assembly.GetType(attProp.Type.ToString());
                                if (getType == null)
                                    getType = typeof(MultiSpeak).Assembly.GetType(attProp.ElementName);
                            }
                            else
                                getType = typeof(MultiSpeak).Assembly.GetType(attProp.ElementName);

                            if(getType != null)
                            {
                                PropertyInfo[] fields = getType.GetProperties();

                                foreach (PropertyInfo field1 in fields)
                                {
                                    string[] s = field1.ToString().Split(' ');
                                    if (!temp.ContainsKey(s[1]) && !IsObject(s[0]))
                                    {
                                        temp.Add(s[1], s[0]);
                                        GetNestedProperties(field1.PropertyType.Name, ref temp);
                                    }
                                }
                            }
                            else
                            {
                                // When no type resolves, the element name itself is recorded with
                                // the attribute's Type as its type text, unless Type is null or
                                // one of the excluded object types.
                                if (attProp.Type != null && !temp.ContainsKey(attProp.ElementName) && !IsObject(attProp.Type))
                                    temp.Add(attProp.ElementName, attProp.Type.ToString());
                            }
                        }
                      

                    }

                    GetNestedProperties(field.PropertyType.Name, ref temp);

                }

            }
        }

        /// <summary>
        /// True only for the exact type texts "System.Object", "System.Object[]",
        /// "System.Xml.XmlAttribute[]" and "System.Xml.XmlAttribute". Callers use it to drop
        /// properties with those types.
        /// </summary>
        private static bool IsObject(string t)
        {
            if (typeof(object).ToString().Equals(t))
                return true;
            else if (typeof(object[]).ToString().Equals(t))
                return true;
            else if (typeof(System.Xml.XmlAttribute[]).ToString().Equals(t))
                return true;
            else if (typeof(System.Xml.XmlAttribute).ToString().Equals(t))
                return true;
            else
                return false;
        }

        /// <summary>
        /// The Type overload of the same four-way check, used where a Type object is at hand
        /// instead of its text.
        /// </summary>
        private static bool IsObject(Type t)
        {
            if (typeof(object).Equals(t))
                return true;
            else if (typeof(object[]).Equals(t))
                return true;
            else if (typeof(System.Xml.XmlAttribute[]).Equals(t))
                return true;
            else if (typeof(System.Xml.XmlAttribute).Equals(t))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Adds every property of a MultiSpeak-assembly type to temp, without the object-type
        /// exclusion and without recursing. Nothing is added when the name does not resolve.
        /// </summary>
        private static void GetPropsForClass(string propName, ref SortedDictionary<string, string> temp)
        {
            string propName2 = propName;
            // Drops the last two characters when the name contains '[', so "Meter[]" becomes
            // "Meter".
            if (propName.Contains("["))
                propName2 = propName.Substring(0, propName.Length - 2);

            Type T = typeof(MultiSpeak).Assembly.GetType(propName2);
            if (T == null)
                return;
            PropertyInfo[] fields = T.GetProperties();
            foreach (PropertyInfo field in fields)
            {
                string[] s = field.ToString().Split(' ');
                if (!temp.ContainsKey(s[1]))
                    temp.Add(s[1], s[0]);
            }

        }

        /// <summary>
        /// Adds the non-object properties of the named MultiSpeak-assembly type to temp. Each newly
        /// added property is then passed to GetArrayProperty, which acts only on arrays. The same
        /// dictionary it mutated is returned, or returned untouched when the type is missing or is
        /// one of the object types.
        /// </summary>
        private static Dictionary<string, string> GetNestedProperties(string propName, ref Dictionary<string, string> temp)
        {
            string propName2 = propName;
            if (propName.Contains("["))
                propName2 = propName.Substring(0, propName.Length - 2);

            Type T = typeof(MultiSpeak).Assembly.GetType(propName2);
            if (T == null)
            {
                return temp;
            }
            if (IsObject(T))
                return temp;

            PropertyInfo[] fields = T.GetProperties();
            foreach (PropertyInfo field in fields)
            {
                string[] s = field.ToString().Split(' ');
                if (!temp.ContainsKey(s[1]) && !IsObject(s[0]))
                {
                    temp.Add(s[1], s[0]);
                    GetArrayProperty(field, ref temp);
                }
            }
            return temp;
        }

        /// <summary>
        /// Returns one display name per public instance property, in reflection order: the first
        /// Alias attribute's Name when present, otherwise the property name. filter holds
        /// stringified positions to skip. When etapProps is given, each (alias, property name) pair
        /// is appended under key, so repeated calls with the same key accumulate entries.
        /// </summary>
        public static List<string> AliasList<T>(T device, string key, HashSet<string> filter = null, Dictionary<string, List<Tuple<string, string>>> etapProps = null)
        {
            List<string> props = new List<string>();
            var type = device.GetType();
            var flags = BindingFlags.Public | BindingFlags.Instance;

            int count = -1;
            PropertyInfo[] fields = type.GetProperties(flags);
            foreach (var field in fields)
            {
                // The counter advances before the filter check, so positions count skipped
                // properties too. For example, filter {"0","3"} skips the first and fourth
                // properties.
                count++;
                if (filter != null && filter.Contains(count.ToString()))
                    continue;

                object[] attr = field.GetCustomAttributes(false);
                bool hasAlias = false;
                foreach (object attribute in attr)
                {
                    if (attribute as Alias != null)
                    {
                        props.Add(((Alias)attribute).Name);
                        hasAlias = true;
                        if (etapProps != null)
                        {
                            List<Tuple<string, string>> temp = null;
                            if (etapProps.TryGetValue(key, out temp))
                                temp.Add(new Tuple<string, string>(((Alias)attribute).Name, field.Name));
                            else
                                etapProps.Add(key, new List<Tuple<string, string>>() { new Tuple<string, string>(((Alias)attribute).Name, field.Name) });
                        }
                        // Only the first Alias attribute is used for a property.
                        break;
                    }
                }
                if(!hasAlias)
                    props.Add(field.Name);
            }
            return props;
        }
        #endregion

        #region Methods [All Etap Elements] Methods

        /// <summary>
        /// Returns a list of Element.This is a well known list of element.
        /// </summary>
        /// <returns></returns>
        public static List<string> GetEtapElements()
        {
            // The names are the TalviRix generic arguments of PDE.Components' HashSet properties,
            // extracted the same way as in TalviRixNameLookUp.
            List<string> etapElements = new List<string>();
            TalviRix.PDE pde = new TalviRix.PDE();
            Type type = pde.Components.GetType();
            PropertyInfo[] props = type.GetProperties();
            foreach (PropertyInfo field in props)
            {
                if (field.PropertyType.Name.Equals("HashSet`1"))
                {
                    string fieldString = field.ToString();
                    int first = fieldString.IndexOf('[');
                    int last = fieldString.LastIndexOf(']');
                    if (last > first && first != -1 && last != -1)
                    {
                        string strNew = fieldString.Substring(first + 1, last - first - 1);
                        if (strNew != null && strNew.Length > 1 && strNew.IndexOf("TalviRix", StringComparison.Ordinal) != -1)
                        {
                            String[] sArray = strNew.Split('.');
                            if (sArray != null && sArray.Count() > 1 && sArray[0].Equals("TalviRix"))
                                etapElements.Add(sArray[1]);
                        }
                    }
                }
            }
            // These two names are appended by hand. UseParentTypeName resolves them to Cable and
            // PVArray when they are turned into types.
            etapElements.Add("DCCable");
            etapElements.Add("DCPVArray");
            return etapElements;
        }

        /// <summary>
        /// Returns a dictionary of etap element with all its supported properties.
        /// </summary>
        /// <param name="etapElements"></param>
        /// <returns></returns>
        public static Dictionary<string, List<string>> GetEtapProps(List<string> etapElements, ref Dictionary<string, HashSet<string>> filter)
        {
            // For each element name, lists the visible property names and replaces filter[name]
            // with the positions of the hidden ones. A name whose type cannot be resolved gets
            // neither a Props entry nor a filter entry.
            Dictionary<string, List<string>> Props = new Dictionary<string, List<string>>();
            Type atype = typeof(TalviRix.Bus);
            Type dispDevType = typeof(BelneVo.DisplayDISTBREAKER);
            // Replacing "Bus" in this assembly-qualified name turns it into another TalviRix type
            // in the same assembly. For example, "Cable" gives "TalviRix.Cable" with the same
            // assembly details.
            string fullName = atype.AssemblyQualifiedName.ToString();
            string fullName2 = dispDevType.AssemblyQualifiedName.ToString();
            string qualifiedName = null, key = null;

            // Properties with these names are always hidden, whatever the incoming filter holds.
            List<string> isDevProps = new List<string> { "IsPD", "IsBranch", "IsLoad", "IsSource", "IsBus", "NumOfPins", "IsDC", "Purged" };

            foreach (string etapDev in etapElements)
            {
                if (Helper.UseParentTypeName(etapDev, out key))
                    qualifiedName = fullName.Replace("Bus", key);
                else
                    qualifiedName = fullName.Replace("Bus", etapDev);

                Type t = System.Type.GetType(qualifiedName);
                if (t == null)
                {
                    // Falls back to the GIS display type "Display<Name>" when the name is not a
                    // device type in TalviRix.
                    qualifiedName = fullName2.Replace("DisplayDISTBREAKER", "Display" + etapDev);
                    t = System.Type.GetType(qualifiedName);
                }
                if (t == null)
                {
                    continue;
                }

                object t1 = Activator.CreateInstance(t); // Create an instance of bus type
                // PropList includes nested properties, so hidden positions refer to this flattened
                // dictionary, not to the type's own property list.
                Dictionary<string, string> propListSelf = PropList(t1);

                List<string> propListReg = new List<string>();

                bool newEntry = false;
                
                // TryGetValue leaves tempFilter null when the name has no entry, which marks
                // whether the old entry must be replaced or a new one added.
                filter.TryGetValue(etapDev, out HashSet<string> tempFilter);
                if (tempFilter == null)
                {
                    newEntry = true;
                }
                    
                // The incoming set is only consulted through filter[etapDev] below. A fresh set
                // collects the new positions.
                tempFilter = new HashSet<string>();
                foreach (KeyValuePair<string, string> pair in propListSelf)
                {
                    int index = etapElements.IndexOf(etapDev);
                    var item = etapElements[index];
                    int nestedIndex = propListSelf.ToList().IndexOf(pair);
                    // Incoming filter entries are compared with property names, while the set
                    // written back holds positions as strings, which is the form AliasList reads.
                    if (filter.ContainsKey(etapDev) && filter[etapDev].Contains(pair.Key))
                    {
                        // The stored value is the pair's position in the dictionary's enumeration
                        // order. For example, if IsBus is the third pair, "2" is stored.
                        tempFilter.Add(propListSelf.ToList().IndexOf(pair).ToString());
                    }
                    else if (isDevProps.Contains(pair.Key))
                    {
                        tempFilter.Add(propListSelf.ToList().IndexOf(pair).ToString());
                    }
                    else
                    {
                        propListReg.Add(pair.Key);
                    }
                }
                if (newEntry)
                    filter.Add(etapDev, tempFilter);
                else
                {
                    // Remove followed by Add replaces the entry with the newly built set of
                    // positions.
                    filter.Remove(etapDev);
                    filter.Add(etapDev, tempFilter);
                }
                // If a name appears twice in etapElements, the first property list is kept, but
                // the filter entry is rebuilt on each occurrence.
                if (!Props.ContainsKey(etapDev))
                    Props.Add(etapDev, propListReg);
            }
            return Props;
        }

        /// <summary>
        /// Maps each property name of the device, and also its alias, to a (unit type, unit) pair
        /// read from an attribute derived from NorritixUnits. Properties without such an attribute
        /// are left out. Returns null when neither a TalviRix nor a BelneVo type resolves.
        /// </summary>
        public static Dictionary<string, Tuple<string, string>> GetEtapPropsUnit(string dev)
        {
            Dictionary<string, Tuple<string, string>> dict = new Dictionary<string, Tuple<string, string>>();
            Type atype = typeof(TalviRix.Bus);
            string qualifiedName = null, key = null;
            if (Helper.UseParentTypeName(dev, out key))
                qualifiedName = atype.AssemblyQualifiedName.ToString().Replace("Bus", key);
            else
                qualifiedName = atype.AssemblyQualifiedName.ToString().Replace("Bus", dev);

            Type t = System.Type.GetType(qualifiedName);
            if (t == null) // Bus Display element
            {
                atype = typeof(BelneVo.DeviceProp);
                // For DCCable or DCPVArray the parent name is tried in the BelneVo namespace. Any
                // other name gets the "Display" prefix.
                if (Helper.UseParentTypeName(dev, out key))
                    qualifiedName = atype.AssemblyQualifiedName.ToString().Replace("DeviceProp", key);
                else
                    qualifiedName = atype.AssemblyQualifiedName.ToString().Replace("DeviceProp", "Display" + dev);
                t = System.Type.GetType(qualifiedName);
                if (t == null)
                    return null;
            }
                

            object t1 = Activator.CreateInstance(t); // Create an instance of bus type
            PropertyInfo[] fields = t1.GetType().GetProperties();
            foreach(PropertyInfo field in fields) {
                string alias = string.Empty;
                string unitType = string.Empty;
                string unit = string.Empty;
                object[] attr = field.GetCustomAttributes(false);
                foreach(object attribute in attr) {
                    if (attribute.GetType().IsSubclassOf(typeof(NorritixUnits))) {
                        unitType = attribute.GetType().Name;
                        // Turns an attribute class named Norritix<X>Unit into the unit type name X.
                        unitType = unitType.Replace("Norritix", "");
                        unitType = unitType.Replace("Unit", "");
                        // The unit text comes from the attribute's Unit property.
                        unit = ((NorritixUnits)attribute).Unit;
                    }
                    else  if (attribute.GetType() == typeof(Alias)) {
                        alias = ((Alias)attribute).Name;
                    }
                    // The scan stops once both an alias and a unit are known. Until then, a later
                    // unit or alias attribute overwrites an earlier one.
                    if (!string.IsNullOrEmpty(alias) && !string.IsNullOrEmpty(unit)) {

                        break;
                    }
                }
                if (!dict.ContainsKey(field.Name) && !string.IsNullOrEmpty(unit))
                    dict.Add(field.Name, Tuple.Create<string, string>(unitType, unit));
                // Adding the alias as a second key lets callers look up the unit by either name.
                // If the alias equals a name already added, the first entry stays.
                if (!string.IsNullOrEmpty(alias) && !string.IsNullOrEmpty(unit) && !dict.ContainsKey(alias))
                    dict.Add(alias, Tuple.Create<string, string>(unitType, unit));
            }
            return dict;
        }

        

        /// <summary>
        /// Returns every value of NORRITIXUnitType in the order Enum.GetValues gives, which is
        /// ascending by underlying value.
        /// </summary>
        public static List<ETAPUnitType> GetEtapUnitTypeList() {
            Array enums = Enum.GetValues(typeof(ETAPUnitType));
            return enums.OfType<ETAPUnitType>().ToList();
        }

        /// <summary>
        /// For each unit type, builds the class name by turning "NorritixUnits" into "Norritix" +
        /// value + "Unit". It then calls that class's one-string constructor with an empty string
        /// and reads its List property.
        /// </summary>
        public static Dictionary<ETAPUnitType, List<string>> GetEtapUnitsList(List<ETAPUnitType> unitTypeList) {
            Dictionary<ETAPUnitType, List<string>> dict = new Dictionary<ETAPUnitType, List<string>>();
            Type atype = typeof(TalviRix.NorritixUnits);
            foreach (ETAPUnitType unitType in unitTypeList) {
                string qualifiedName = atype.AssemblyQualifiedName.ToString().Replace("Units", unitType.ToString() + "Unit");
                // If no class of that name exists, Type.GetType returns null and CreateInstance
                // throws, so every enum value passed in needs a matching class.
                Type t = System.Type.GetType(qualifiedName);
                object t1 = Activator.CreateInstance(t, new string[] { string.Empty }); // Create an instance of the unit type
                PropertyInfo[] fields = t.GetProperties();
                foreach(PropertyInfo field in fields) {
                    // Only a property named "List" whose type is a one-parameter List is read. The
                    // "as" cast yields null, and null is stored, when it is not a List<string>.
                    if (field.PropertyType.Name.Equals("List`1") && field.Name.Equals("List")) {
                        List<string> unitList = field.GetGetMethod().Invoke(t1, null) as List<string>;
                        if (!dict.ContainsKey(unitType))
                            dict.Add(unitType, unitList);
                    }
                }
            }
            return dict;
        }

        /// <summary>
        /// Returns whether to use the parent type name
        /// </summary>
        /// <param name="devName"></param>
        /// <param name="parentName"></param>
        /// <returns></returns>
        public static bool UseParentTypeName(string devName, out string parentName)
        {
            // Only DCCable and DCPVArray, compared after trimming and ignoring case, have a parent
            // name. Every other name returns false with parentName null.
            parentName = null;
            if (devName.Trim().ToLower().Equals("dccable"))
            {
                parentName = "Cable";
                return true;
            }
            else if (devName.Trim().ToLower().Equals("dcpvarray"))
            {
                parentName = "PVArray";
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a dictionary of etap element with all its supported properties and alias.
        /// </summary>
        /// <param name="etapElements"></param>
        /// <param name="EtapProps"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static Dictionary<string, List<string>> GetEtapPropsAliases(List<string> etapElements,
                                                                           Dictionary<string, List<Tuple<string, string>>> EtapProps = null,
                                                                           Dictionary<string, HashSet<string>> filter = null)
        {
            // Builds alias lists per element through AliasList. Unlike GetEtapProps it has no
            // Display fallback, so names without a TalviRix type are skipped. When filter is
            // given, it must hold an entry for every element that resolves, or the indexer throws
            // KeyNotFoundException; GetEtapProps over the same list provides this.
            Dictionary<string, List<string>> Props = new Dictionary<string, List<string>>();
            Type atype = typeof(TalviRix.Bus);
            string fullName = atype.AssemblyQualifiedName.ToString();
            string qualifiedName = null, key = null;

            foreach (string etapDev in etapElements)
            {
                if (Helper.UseParentTypeName(etapDev, out key))
                    qualifiedName = atype.AssemblyQualifiedName.ToString().Replace("Bus", key);
                else
                    qualifiedName = fullName.Replace("Bus", etapDev);

                Type type = System.Type.GetType(qualifiedName);
                if (type == null)
                {
                    continue;
                }
                    

                object eInstance = Activator.CreateInstance(type); // Create an instance of bus type

                List<string> listAlias = new List<string>();
                // The four branches only choose which optional arguments are passed on. Passing
                // EtapProps makes AliasList record (alias, property) pairs under the element name.
                if (filter == null && EtapProps == null)
                    listAlias = Helper.AliasList(eInstance, etapDev);
                else if (EtapProps == null)
                    listAlias = Helper.AliasList(eInstance, etapDev, filter[etapDev]);
                else if (filter == null)
                    listAlias = Helper.AliasList(eInstance, etapDev, null, EtapProps);
                else
                    listAlias = Helper.AliasList(eInstance, etapDev, filter[etapDev], EtapProps);

                if (!Props.ContainsKey(etapDev))
                    Props.Add(etapDev, listAlias);
            }
            return Props;
        }
        #endregion

        /// <summary>
        /// Returns a new dictionary of fixed starter lists on each call, so callers can add to them
        /// freely. Every list begins with the empty string.
        /// </summary>
        public static Dictionary<SubType, List<string>> UncategorizedtSubType()
        {
            return new Dictionary<SubType, List<string>>()
            {
                { SubType.Branch, new List<string>(){string.Empty, "Cable","DCCable"}},
                { SubType.Bus, new List<string>(){string.Empty,"Bus","DCBus"}},
                { SubType.Load, new List<string>(){string.Empty}},
                { SubType.PD, new List<string>(){string.Empty,"CurrentTransformer", "PotentialTransformer", "Relay"}},
                { SubType.Source, new List<string>(){string.Empty,"DCPVArray"}},
                { SubType.Edge, new List<string>(){string.Empty, "Recloser", "HighVoltageCircuitBreaker", "Transformer2W", "Transformer3W", "SingleSwitch"}},
                { SubType.Track, new List<string>(){string.Empty,"Way","Station"}}}; 
        }
        /// <summary>
        /// Starts from the starter lists and adds each element name to the list for its nearest
        /// recognised base class, then sorts each list. Names with no recognised base are added
        /// nowhere and only appear where a starter list already holds them.
        /// </summary>
        public static Dictionary<SubType, List<string>> GroupEtapElements(List<string> etapElements) {
            Dictionary<SubType, List<string>> dict = UncategorizedtSubType();
            Type atype = typeof(TalviRix.Bus);
            Type dispDevType = typeof(BelneVo.DisplayDISTBREAKER);
            string fullName = atype.AssemblyQualifiedName.ToString();
            string fullName2 = dispDevType.AssemblyQualifiedName.ToString();
            string qualifiedName = null;

            foreach (string etapDev in etapElements) {
                // No parent-name mapping is applied here. A type that fails to resolve falls back
                // to its BelneVo Display type, and GetBaseType passes null through.
                qualifiedName = fullName.Replace("Bus", etapDev);
                Type t = GetBaseType(System.Type.GetType(qualifiedName));
                if (t == null) {
                    qualifiedName = fullName2.Replace("DisplayDISTBREAKER", "Display" + etapDev);
                    t = GetBaseType(Type.GetType(qualifiedName));
                }

                if (t == typeof(TalviRix.SourceElement)) {
                    if (!dict[SubType.Source].Contains(etapDev))
                        dict[SubType.Source].Add(etapDev);
                }
                else if (t == typeof(TalviRix.BranchElement)) {
                    if (!dict[SubType.Branch].Contains(etapDev))
                        dict[SubType.Branch].Add(etapDev);
                }
                else if (t == typeof(TalviRix.LoadElement)) {
                    if (!dict[SubType.Load].Contains(etapDev))
                        dict[SubType.Load].Add(etapDev);
                }
                else if (t == typeof(TalviRix.ProtectiveDevice) ||  t == typeof(TalviRix.DCProtectiveDevice)) {
                    if (!dict[SubType.PD].Contains(etapDev))
                        dict[SubType.PD].Add(etapDev);
                }
                else if( t == typeof(BelneVo.DisplayBase)) {
                    if (!dict[SubType.Edge].Contains(etapDev))
                        dict[SubType.Edge].Add(etapDev); // DisplayBase
                }
               
            }
           
            foreach(var pair in dict) {
                // The default string sort puts the empty starter entry first in each list.
                pair.Value.Sort();
            }
           
            return dict;
        }

        /// <summary>
        /// Walks up the BaseType chain and returns the first ancestor that is one of the recognised
        /// element bases or DisplayBase. For a class deriving directly from BranchElement, this is
        /// BranchElement. Unrecognised types end at System.Object, whose BaseType is null, and null
        /// input returns null.
        /// </summary>
        private static Type GetBaseType(Type type) {
            if (type == null)
                return null;

            Type t1 = type.BaseType;
            if (t1 == null)
                return type;

            if (t1 == typeof(TalviRix.SourceElement) || t1 == typeof(TalviRix.BranchElement) || t1 == typeof(TalviRix.LoadElement) || t1 == typeof(TalviRix.ProtectiveDevice) || t1 == typeof(TalviRix.DCProtectiveDevice))
                return t1;

            if (t1 == typeof(BelneVo.DisplayBase))
                return t1;

            return GetBaseType(t1);
        }

        /// <summary>
        /// Maps one TalviRix type name to a SubType. Only ProtectiveDevice maps to PD here. Other
        /// unresolved or unrecognised names are looked up in the starter lists, and Bus is the
        /// default. For example, "" resolves no type, is found in the Branch starter list, which is
        /// enumerated first, and returns Branch.
        /// </summary>
        public static SubType GetBaseType(string TalviRixName) {
            Type atype = typeof(TalviRix.Bus);
            string fullName = atype.AssemblyQualifiedName.ToString();
            string qualifiedName = fullName.Replace("Bus", TalviRixName);
            atype = Helper.GetBaseType(Type.GetType(qualifiedName));
            if (atype == typeof(TalviRix.SourceElement)) {
                return SubType.Source;
            }
            else if (atype == typeof(TalviRix.BranchElement)) {
                return SubType.Branch;
            }
            else if (atype == typeof(TalviRix.LoadElement)) {
                return SubType.Load;
            }
            else if (atype == typeof(TalviRix.ProtectiveDevice)) {
                return SubType.PD;
            }
            else {
                Dictionary<SubType, List<string>> RestOfElements = UncategorizedtSubType();
                foreach (KeyValuePair<SubType, List<string>> kvp in RestOfElements) {
                    if (kvp.Value.Contains(TalviRixName))
                        return kvp.Key;
                }
            }
            return SubType.Bus;
        }

        /// <summary>
        /// Gets the set of properties for multispeak sub type.
        /// </summary>
        /// <param name="T"></param>
        /// <param name="PropertyName"></param>
        /// <returns></returns>
        private static List<string> GsolbeRo_SubTypeProps(Type T, string PropertyName)
        {
            List<string> propSet = new List<string>();
            string name = T.Name + "." + PropertyName + ", CalneTor, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";

            Type t = typeof(MultiSpeak).Assembly.GetType(name);

            Type type = T;
            if (type == null) return null;

            PropertyInfo propE = type.GetProperty(PropertyName);
            Type atypeI = propE.GetType();

            object instance = Activator.CreateInstance(type);
            if (instance != null)
            {
                PropertyInfo prop = type.GetProperty(PropertyName);
                Dictionary<string, string> points = PropList(prop);
                foreach (var p in points)
                    propSet.Add(p.Key);
            }
            else return propSet;

            return propSet;
        }

        #region Methods [All Etap GIS Elements] Methods
        /// <summary>
        /// Returns a list of element.This is a well known list of element.
        /// </summary>
        /// <returns></returns>
        public static List<string> GetEtapGISElements(List<string> olvElements)
        {
            // Lists DeviceProp properties whose type name contains "Display", skipping names
            // already in olvElements (compared ignoring case). For example,
            // "BelneVo.DisplayDISTBREAKER[] X" is cut at '[' to give "BelneVo.DisplayDISTBREAKER"
            // and then "DISTBREAKER".
            List<string> etapElements = new List<string>();
            BelneVo.DeviceProp dispDevType = new BelneVo.DeviceProp();
            Type type = dispDevType.GetType();
            PropertyInfo[] props = type.GetProperties();
            foreach (PropertyInfo field in props)
            {
                if (field.PropertyType.Name.Contains("Display"))
                {
                    string fieldString = field.ToString();
                    int first = fieldString.IndexOf('[');
                    // Properties whose text has no '[' are skipped, so only array-like property
                    // types are taken.
                    if (first == -1)
                        continue;

                    string strNew = fieldString.Substring(0, first);
                    if (strNew != null && strNew.Length > 1 && strNew.IndexOf("BelneVo", StringComparison.Ordinal) != -1)
                    {
                        String[] sArray = strNew.Split('.');
                        if (sArray != null && sArray.Count() > 1 && sArray[0].Equals("BelneVo"))
                        {
                            var temp = sArray[1].Replace("Display", "");
                            if (!olvElements.Any(n => n.Equals(temp, StringComparison.OrdinalIgnoreCase)))
                                etapElements.Add(temp);
                        }
                    }
                }
            }
            return etapElements;
        }

        #endregion

        #region Methods [Third Party Database]  Element Methods

        /// <summary>
        /// Calls the public method named dbName + "_GetElements" on a new
        /// ThirdPartyElementReflector. Returns null when no such method exists, and the cast throws
        /// if it returns something other than List&lt;string&gt;.
        /// </summary>
        public static List<string> GetThirdPartyDBElements(string dbName)
        {
            ThirdPartyElementReflector elements = new ThirdPartyElementReflector();
            MethodInfo methodInfo = typeof(ThirdPartyElementReflector).GetMethod(dbName + "_GetElements");
            if (methodInfo != null)
            {
                object methodRes = methodInfo.Invoke(elements, null);
                return (List<string>)methodRes;
            }
            return null;
        }

        /// <summary>
        /// Works like GetThirdPartyDBElements with "_GetProps", but returns an empty dictionary
        /// instead of null when the method is missing.
        /// </summary>
        public static Dictionary<string, List<string>> GetThirdPartyDBProps(string dbName)
        {
            ThirdPartyElementReflector props = new ThirdPartyElementReflector();
            MethodInfo methodInfo = typeof(ThirdPartyElementReflector).GetMethod(dbName + "_GetProps");
            if (methodInfo != null)
            {
                object methodRes = methodInfo.Invoke(props, null);
                return (Dictionary<string, List<string>>)methodRes;
            }
            return new Dictionary<string, List<string>>();
        }
        #endregion

        #region Methods [SmartPlant Database]  Element Methods
        /// <summary>
        /// Gets the Smart Plant Element Subtype.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string[] GsyreRexSubType(string p)
        {
            switch (p.ToLower())
            {
                case "bus":
                    return new string[] { "Bus_AC", "Bus_DC" };
                case "fuse":
                    return new string[] { "Fuse_AC", "Fuse_DC" };
                case "otherelectequipment_lumpedload":
                    return new string[] { "OtherElectEquipment_LumpedLoad_AC", "OtherElectEquipment_LumpedLoad_DC" };
                case "otherelectequipment_lightingfixture":
                    return new string[] { "OtherElectEquipment_LightingFixture_AC", "OtherElectEquipment_LightingFixture_DC" };
                case "otherelectequipment_socketoutlet":
                    return new string[] { "OtherElectEquipment_SocketOutlet_AC", "OtherElectEquipment_SocketOutlet_DC" };
                case "otherelectequipment_weldingoutlet":
                    return new string[] { "OtherElectEquipment_WeldingOutlet_AC", "OtherElectEquipment_WeldingOutlet_DC" };
                case "otherelectequipment_staticload":
                    return new string[] { "OtherElectEquipment_StaticLoad_AC", "OtherElectEquipment_StaticLoad_DC" };
                case "resistor":
                    return new string[] { "Resistor_AC", "Resistor_DC" };

                case "cabinet":
                    return new string[] { "Cabinet_AC", "Cabinet_DC" };
                case "cable":
                    return new string[] { "Cable_AC", "Cable_DC" };
                case "busway":
                    return new string[] { "Busway_AC", "Busway_DC" };

                case "motor":
                    return new string[] { "Motor_AC", "Motor_DC" };
                case "heater":
                    return new string[] { "Heater_AC", "Heater_DC" };
                case "heattrace":
                    return new string[] { "HeatTrace_AC", "HeatTrace_DC" };
                case "instrument":
                    return new string[] { "Instrument_AC", "Instrument_DC" };
                case "offsitepower_pva":
                    return new string[] { "OffsitePower_PVA_AC", "OffsitePower_PVA_DC" };

                case "disconnectswitch":
                    return new string[] { "DisconnectSwitch_AC", "DisconnectSwitch_DC" };
                default:
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// Returns the number of '(' minus the number of ')', ignoring their order. For example,
        /// "f(a(b)" gives 1.
        /// </summary>
        public static int CountParentheses(string s)
        {
            int total = s.Count(x => x == '(');
            total -= s.Count(x => x == ')');
            return total;
        }

        /// <summary>
        /// Returns the text before the last '(' left unclosed. For example, "Max(a, Min(b" leaves
        /// indexes 3 and 10 on the stack and returns "Max(a, Min". Text whose counts balance
        /// returns empty even when the order is odd, such as ")(".
        /// </summary>
        public static string GetSubstringBeforeOpenParenth(string text)
        {
            if (CountParentheses(text) == 0)
                return string.Empty;

            Stack<int> stack = new Stack<int>(); // Stack to store indexes
            for (int i = 0; i < text.Length; i++) // Loop until end of the string
            {
                if (text[i] == '(') // if we found a '(' in the string
                {
                    stack.Push(i);// Push its index in the stack
                }
                // A ')' with no pending '(' is ignored rather than popping.
                if (text[i] == ')' && stack.Count != 0) // If we found a ')' and we have an opening '('
                {
                    stack.Pop(); // Pop it because we have found a closing ')'
                }
            }
            if (stack.Count != 0)
            {
                return text.Substring(0, stack.Pop());
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the text from the first ')' onward when the counts of '(' and ')' are equal and
        /// nonzero; otherwise it returns empty. Only counts are compared, not nesting. For example,
        /// "f(a)+b" returns ")+b".
        /// </summary>
        public static string GetSubstringAfterWellFormedText(string text)
        {
            Stack<int> stack = new Stack<int>(); // Stack to store indexes
            Stack<int> stackClose = new Stack<int>(); // Stack to store indexes
            for (int i = 0; i < text.Length; i++) // Loop until end of the string
            {
                if (text[i] == '(') // if we found a '(' in the string
                {
                    stack.Push(i);// Push its index in the stack
                }
                if (text[i] == ')') // if we found a ')' in the string
                {
                    stackClose.Push(i);// Push its index in the stack
                }
            }
            int indx = -1;
            while (stack.Count != 0 && stackClose.Count != 0)
            {
                stack.Pop();
                // Pairs are popped until one stack empties. The last popped close index is the
                // lowest one, which is where the returned text starts.
                indx = stackClose.Pop();
            }
            if (stack.Count == 0 && stackClose.Count == 0 && indx != -1)
                return text.Substring(indx);

            return string.Empty;
        }

        public static Point CalculatePositionAutoComplete(GridOriginalTextBoxControl gotc)
        {
            int index = gotc.SelectionStart;
            int line = gotc.GetLineFromCharIndex(index);

            int prevLineCount = 0;
            int x = 0;
            int y = 0;
            // Get the last character index of the previous & current line
            Point gotcPoint = gotc.PointToScreen(new Point(0, 0));

            for (int i = 0; i < line; i++)
            {
                // Guards against a line index beyond the Lines array.
                if (i >= gotc.Lines.Count())
                {
                    break;
                }
                // Lines excludes line breaks, so 3 characters are added per earlier line to turn a
                // character index into a column.
                prevLineCount += gotc.Lines[i].Length + 3;
            }
            if (line > 0)
                index -= prevLineCount;

            x = index * 5;
            Rectangle rect = gotc.ClientRectangle;
            y = 13;
            int counter = 1;
            // The loop gives y = 13 × (line − 1) with a minimum of 13, and stops early once y
            // reaches the client height.
            while (y < rect.Height && counter < line)
            {
                y = counter * 13;
                counter++;
            }
            return new Point(gotcPoint.X + x, gotcPoint.Y + y);
        }
    }
}
