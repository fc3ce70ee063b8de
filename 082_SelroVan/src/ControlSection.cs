/*
 * Defines typed .NET configuration sections for the program. One section holds console entries
 * keyed by console number, one holds four integer timing settings, and one holds per-tag open and
 * close message texts and priorities keyed by a tag string. Each section reaches its child element
 * or collection through the ConfigurationSection indexer, and its overrides call straight through
 * to the base, so System.Configuration does the XML reading and writing. A generic collection base
 * supplies element creation and key lookup for the tag collection, while the console collection
 * implements the same hooks by hand. TagChangeMessageSection.GetTags turns the loaded tags into a
 * dictionary, filling unset fields from a default entry whose tag is empty.
 */
using System;
using System.Configuration;
using System.Xml.XPath;

namespace SelroVan
{
    // ConsoleConfigElement inherits from ConfigurationElement
    public class ConsoleConfigElement : ConfigurationElement
    {
        /// <summary>
        /// Builds an entry in code, for example to pass to ConsoleCollection.Add; the console
        /// number given here becomes the entry's collection key.
        /// </summary>
        public ConsoleConfigElement(int consoleNum, string areas, string zones, string regions)
        {
            Console = consoleNum;
            Areas = areas;
            Zones = zones;
            Regions = regions;
        }
        
        /// <summary>
        /// ConsoleCollection.CreateNewElement uses this parameterless form; it stores the same
        /// values as the DefaultValue settings on the properties below.
        /// </summary>
        public ConsoleConfigElement()
        {
            Console = 0;
            Areas = "-1";
            Zones = "-1";
            Regions = "-1";
        }

        /// <summary>
        /// Marked as the key, so this number is what ConsoleCollection.GetElementKey returns and
        /// what lookups and removals by key match against.
        /// </summary>
        [ConfigurationProperty("console", DefaultValue = 0, IsRequired = true, IsKey = true)]
        public int Console 
        {
            get { return (int)this["console"]; }
            set { this["console"] = value; }
        }

        /// <summary>
        /// Areas, zones and regions are kept as raw strings; nothing in this class parses or checks
        /// them, and all three are required attributes when read from the file.
        /// </summary>
        [ConfigurationProperty("areas", DefaultValue = "-1", IsRequired = true)]
        public string Areas
        {
            get { return (string)this["areas"]; }
            set { this["areas"] = value; }
        }

        [ConfigurationProperty("zones", DefaultValue = "-1", IsRequired = true)]
        public string Zones
        {
            get { return (string)this["zones"]; }
            set { this["zones"] = value; }
        }

        [ConfigurationProperty("regions", DefaultValue = "-1", IsRequired = true)]
        public string Regions
        {
            get { return (string)this["regions"]; }
            set { this["regions"] = value; }
        }

        /// <summary>
        /// These three overrides only call the base implementation, so reading, writing and change
        /// tracking follow the library's defaults.
        /// </summary>
        protected override void DeserializeElement(System.Xml.XmlReader reader, bool serializeCollectionKey)
        {
	        base.DeserializeElement(reader, serializeCollectionKey);
        }

        protected override bool SerializeElement(System.Xml.XmlWriter writer, bool serializeCollectionKey)
        {
            bool retval = base.SerializeElement(writer, serializeCollectionKey);
            return retval;
        }

        protected override bool IsModified()
        {
	        bool retval = base.IsModified();
	        return retval;
        }

    }   //  End class ConsoleConfigElement
    
    //////////////////////////////////////////////////////////////////
    // Generic ConfingElementCollection
    public abstract class ConfigurationElementCollection< K, V > : ConfigurationElementCollection where V : ConfigurationElement , new()
    {
        /// <summary>
        /// Its name matches the library's non-generic ConfigurationElementCollection, but the arity
        /// differs, so the base in the declaration resolves to the library type. K is the key type
        /// and V the element type.
        /// </summary>
        public ConfigurationElementCollection()
        {
        }

        /// <summary>
        /// Subclasses choose the map kind and the XML element name that holds each entry.
        /// </summary>
        public abstract override ConfigurationElementCollectionType CollectionType { get; }
        protected abstract override string ElementName { get; }


        /// <summary>
        /// The library calls this for each child element it reads; new V() is why V carries the
        /// new() constraint.
        /// </summary>
        protected override ConfigurationElement CreateNewElement()
        {
            return new V();
        }

        /// <summary>
        /// Bridges the untyped library hook to the typed abstract overload; an element of any other
        /// type makes the cast throw InvalidCastException.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return GetElementKey( (V)element );
        }

        protected abstract K GetElementKey(V element);


        public void Add(V path)
        {
            BaseAdd(path);
        }

        public void Remove(K key)
        {
            BaseRemove(key);
        }

        /// <summary>
        /// Lookup by key goes through BaseGet(object), which returns null when no entry has that
        /// key.
        /// </summary>
        public new V this[ K key ]
        {
            get
            {
                return (V)BaseGet(key);
            }
        }

        /// <summary>
        /// Positional lookup, used by GetTags to walk the tags in collection order. When K is
        /// string the two indexers stay distinct, because an int argument binds to this one.
        /// </summary>
        public V this[ int index ]
        {
            get
            {
                return (V)BaseGet(index);
            }
        }

    }   // End  clas ConfigurationElementCollection


    //////////////////////////////////////////////////////////////////
    // Control Config Element collection

    public class ConsoleCollection : ConfigurationElementCollection
    {
        //Constructor matches base
        public ConsoleCollection(){}

        /// <summary>
        /// AddRemoveClearMap lets the consoles block in the file use add, remove and clear
        /// directives, whose tag names the properties below expose.
        /// </summary>
        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.AddRemoveClearMap; }
        }

        // must override base class to use our element class
        protected override ConfigurationElement CreateNewElement()
        {
            return new ConsoleConfigElement();
        }
        //Element Key
        protected override Object GetElementKey(ConfigurationElement element)
        {
            // The key is the console number boxed as an int, so Remove(int) and
            // Remove(ConsoleConfigElement) must supply an int to match an entry.
            return ((ConsoleConfigElement)element).Console;
        }

        //Element names must match element in .config file
        
        //Add
        public new String AddElementName{
            // Hides the base members so callers can read or change the directive names used when
            // this collection is read or written.
            get { return base.AddElementName; }
            set { base.AddElementName = value; }
        }
        //Clear
        public new String ClearElementName{
            get { return base.ClearElementName; }
            set { base.ClearElementName = value; }
        }

        /// <summary>
        /// Unlike the add and clear names, the remove name can only be read here.
        /// </summary>
        public new String RemoveElementName{
            get { return base.RemoveElementName; }
        }

        
        public new int Count{
            get { return base.Count; }
        }

        public ConsoleConfigElement this[int index]
        {
            get { return (ConsoleConfigElement)BaseGet(index); }
            set
            {
                // An existing entry at this position is removed first, so the new one takes its
                // index instead of pushing the old one along.
                if( BaseGet(index) != null )
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }

        }

        /// <summary>
        /// Returns -1 when the element is not in the collection, which Remove(ConsoleConfigElement)
        /// relies on.
        /// </summary>
        public int IndexOf(ConsoleConfigElement cons)
        {
            return BaseIndexOf(cons);
        }

        public void Add(ConsoleConfigElement cons)
        {
            BaseAdd(cons);
        }
        /// <summary>
        /// Calls made through BaseAdd(element), such as Add above, pass false for throwIfExists, so
        /// adding a console number that is already present does not raise an exception.
        /// </summary>
        protected override void BaseAdd(ConfigurationElement cons)
        {
            BaseAdd(cons, false);
        }

        /// <summary>
        /// Removes by key rather than by reference: the index check only confirms the element is
        /// present, and the entry is then removed by its console number.
        /// </summary>
        public void Remove(ConsoleConfigElement cons)
        {
            if (BaseIndexOf(cons) >= 0)
                BaseRemove(cons.Console);
        }

        /// <summary>
        /// RemoveAt takes a position, while Remove(int) below takes a console number. For example,
        /// with consoles 7 and 9 loaded, RemoveAt(1) drops console 9, but Remove(1) looks for
        /// console number 1.
        /// </summary>
        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        public void Remove(int cons)
        {
            BaseRemove(cons);
        }

        public void Clear()
        {
            BaseClear();
        }

    }   // End Class ConsoleCollection


    //////////////////////////////////////////////////////////////////
    // Control Config Section
    public class ControlSection : ConfigurationSection
    {
        public ControlSection()
        {
        }

        /// <summary>
        /// IsDefaultCollection is false, so the entries sit inside a consoles element rather than
        /// directly under the section element.
        /// </summary>
        [ConfigurationProperty("consoles", IsDefaultCollection = false)]
        public ConsoleCollection Consoles
        {
            get
            {
                // The base indexer returns the collection object built for this property as
                // object, hence the cast.
                ConsoleCollection consCollection = (ConsoleCollection)base["consoles"];
                return consCollection;
            }
        }

        /// <summary>
        /// Both overrides defer to the base, so this section is read and written with the library's
        /// default XML handling.
        /// </summary>
        protected override void DeserializeSection(System.Xml.XmlReader reader)
        {
            base.DeserializeSection(reader);
        }

        protected override string SerializeSection(ConfigurationElement parentElement, string name, ConfigurationSaveMode saveMode)
        {
            string xmlString = base.SerializeSection(parentElement, name, saveMode);
            return xmlString;
        }

    }   // End Class ControlSection


    //////////////////////////////////////////////////////////////////
    // Timer Config Element
    public class TimerConfigElement : ConfigurationElement
    {
        /// <summary>
        /// The arguments map in order to pmRoundTrip, pmTimeout, skaSend and kaTimeout; no range or
        /// ordering between them is checked.
        /// </summary>
        public TimerConfigElement(int rt, int to, int skas, int kato)
        {
            PMRoundTrip = rt;
            PMTimeout = to;
            SKASend = skas;
            KATimeout = kato;
        }

        /// <summary>
        /// Uses the same values as the DefaultValue attributes, so an element built in code matches
        /// the declared defaults.
        /// </summary>
        public TimerConfigElement()
        {
            PMRoundTrip = 2000;
            PMTimeout = 8000;
            SKASend = 6000;
            KATimeout = 3000;
        }

        [ConfigurationProperty("pmRoundTrip", DefaultValue = 2000, IsRequired = true)]
        public int PMRoundTrip
        {
            get { return (int)this["pmRoundTrip"]; }
            set { this["pmRoundTrip"] = value; }
        }

        [ConfigurationProperty("pmTimeout", DefaultValue = 8000, IsRequired = true)]
        public int PMTimeout
        {
            get { return (int)this["pmTimeout"]; }
            set { this["pmTimeout"] = value; }
        }

        [ConfigurationProperty("skaSend", DefaultValue = 6000, IsRequired = true)]
        public int SKASend
        {
            get { return (int)this["skaSend"]; }
            set { this["skaSend"] = value; }
        }

        [ConfigurationProperty("kaTimeout", DefaultValue = 3000, IsRequired = true)]
        public int KATimeout
        {
            get { return (int)this["kaTimeout"]; }
            set { this["kaTimeout"] = value; }
        }

        /// <summary>
        /// As in ConsoleConfigElement, these overrides add nothing beyond the base calls.
        /// </summary>
        protected override void DeserializeElement(System.Xml.XmlReader reader, bool serializeCollectionKey)
        {
            base.DeserializeElement(reader, serializeCollectionKey);
        }

        protected override bool SerializeElement(System.Xml.XmlWriter writer, bool serializeCollectionKey)
        {
            bool retval = base.SerializeElement(writer, serializeCollectionKey);
            return retval;
        }

        protected override bool IsModified()
        {
            bool retval = base.IsModified();
            return retval;
        }

    }   //  End class TimerConfigElement


    //////////////////////////////////////////////////////////////////
    // Timer Config Section
    public class TimerSection : ConfigurationSection
    {
        public TimerSection()
        {
        }

        /// <summary>
        /// A single nested pmTiming element rather than a collection, read through the section
        /// indexer like the other sections' children.
        /// </summary>
        [ConfigurationProperty("pmTiming")]
        public TimerConfigElement PMTiming
        {
            get
            {
                TimerConfigElement timingSection = (TimerConfigElement)base["pmTiming"];
                return timingSection;
            }
        }

        protected override void DeserializeSection(System.Xml.XmlReader reader)
        {
            base.DeserializeSection(reader);
        }

        protected override string SerializeSection(ConfigurationElement parentElement, string name, ConfigurationSaveMode saveMode)
        {
            string xmlString = base.SerializeSection(parentElement, name, saveMode);
            return xmlString;
        }

    }   // End Class TimerSection


    //////////////////////////////////////////////////////////////////
    // Tag Change Message Config Element
    public class TagChangeMessageElement : ConfigurationElement
    {
        /// <summary>
        /// The parameter names match the property names, so the this. qualifier is needed to assign
        /// the properties instead of the parameters.
        /// </summary>
        public TagChangeMessageElement(string dcs_tag, string open_message, string close_message, int open_priority, int close_priority)
        {
            this.dcs_tag = dcs_tag;
            this.open_message = open_message;
            this.close_message = close_message;
            this.open_priority = open_priority;
            this.close_priority = close_priority;
        }

        /// <summary>
        /// These nulls and -1 values, like the declared defaults, stand for unset fields: GetTags
        /// treats an empty message or a priority of zero or less as unset and fills it in.
        /// </summary>
        public TagChangeMessageElement()
        {
            dcs_tag = null;
            open_message = null;
            close_message = null;
            open_priority = -1;
            close_priority = -1;
        }

        /// <summary>
        /// The tag string is the collection key; an entry whose tag is empty serves as the default
        /// that GetTags applies to every other tag.
        /// </summary>
        [ConfigurationProperty("dcs_tag", DefaultValue = "", IsRequired = true, IsKey = true)]
        public string dcs_tag
        {
            get { return (string)this["dcs_tag"]; }
            set { this["dcs_tag"] = value; }
        }

        [ConfigurationProperty("open_message", DefaultValue = null, IsRequired = false)]
        public string open_message
        {
            get { return (string)this["open_message"]; }
            set { this["open_message"] = value; }
        }

        [ConfigurationProperty("close_message", DefaultValue = null, IsRequired = false)]
        public string close_message
        {
            get { return (string)this["close_message"]; }
            set { this["close_message"] = value; }
        }

        [ConfigurationProperty("open_priority", DefaultValue = -1, IsRequired = false)]
        public int open_priority
        {
            get { return (int)this["open_priority"]; }
            set { this["open_priority"] = value; }
        }

        [ConfigurationProperty("close_priority", DefaultValue = -1, IsRequired = false)]
        public int close_priority
        {
            get { return (int)this["close_priority"]; }
            set { this["close_priority"] = value; }
        }

        protected override void DeserializeElement(System.Xml.XmlReader reader, bool serializeCollectionKey)
        {
            base.DeserializeElement(reader, serializeCollectionKey);
        }

        protected override bool SerializeElement(System.Xml.XmlWriter writer, bool serializeCollectionKey)
        {
            bool retval = base.SerializeElement(writer, serializeCollectionKey);
            return retval;
        }

        protected override bool IsModified()
        {
            bool retval = base.IsModified();
            return retval;
        }
    }   //  End of class TagChangeMessageElement


    //////////////////////////////////////////////////////////////////
    // Tag Change Message Collection
    public class TagChangeMessageCollection : ConfigurationElementCollection<String, TagChangeMessageElement>
    {
        /// <summary>
        /// With BasicMap, each entry is its own child element named by ElementName, with no add,
        /// remove or clear directives.
        /// </summary>
        public override ConfigurationElementCollectionType CollectionType
        {
            get
            {
                return ConfigurationElementCollectionType.BasicMap;
            }
        }

        protected override string ElementName
        {
            get
            {
                return "tag";
            }
        }

        /// <summary>
        /// Each entry is keyed by its tag string, so the string indexer from the generic base finds
        /// it by tag.
        /// </summary>
        protected override string GetElementKey(TagChangeMessageElement element)
        {
            return element.dcs_tag;
        }
    }   //  End of class TagChangeMessageCollection

    //////////////////////////////////////////////////////////////////////
    //// Tag Change Message section
    public class TagChangeMessageSection : ConfigurationSection
    {
        public TagChangeMessageSection()
        {
        }

        [ConfigurationProperty("tags", IsDefaultCollection = false)]
        public TagChangeMessageCollection TagChangeMessages
        {
            get
            {
                TagChangeMessageCollection tagCollection = (TagChangeMessageCollection)base["tags"];
                return tagCollection;
            }
        }

        protected override void DeserializeSection(System.Xml.XmlReader reader)
        {
            base.DeserializeSection(reader);
        }

        protected override string SerializeSection(ConfigurationElement parentElement, string name, ConfigurationSaveMode saveMode)
        {
            string xmlString = base.SerializeSection(parentElement, name, saveMode);
            return xmlString;
        }

        /// <summary>
        /// Builds a lookup from tag to settings in two passes. The first picks the first entry with
        /// a null or empty tag as the default, or makes a fresh one, then gives any blank field a
        /// built-in text or a priority of 5. The second fills the blanks of every other entry from
        /// the default. The result always contains an empty-string key for the default. Elements
        /// from the collection are changed in place, not copied.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, TagChangeMessageElement> GetTags()
        {
            System.Collections.Generic.Dictionary<string, TagChangeMessageElement> dict =
                new System.Collections.Generic.Dictionary<string, TagChangeMessageElement>();

            TagChangeMessageCollection tcmCollection = TagChangeMessages;
            TagChangeMessageElement defaultElement = null;
            for (int index = 0; index < tcmCollection.Count; index++)
            {
                TagChangeMessageElement tcme = tcmCollection[index];
                if (String.IsNullOrEmpty(tcme.dcs_tag))
                {
                    defaultElement = tcme;
                    break;
                }
            }

            // make sure we have a default element
            if (defaultElement == null)
            {
                // The constructor leaves the tag null, and a Dictionary key cannot be null, so it
                // is set to empty before being stored below.
                defaultElement = new TagChangeMessageElement();
                defaultElement.dcs_tag = string.Empty;
            }

            // make sure there is a default message formats
            if (String.IsNullOrEmpty(defaultElement.open_message))
            {
                // The braces are composite-format placeholders filled by whatever code formats the
                // message later; these built-in texts use {0}, {1}, {2} and {4} but not {3}.
                defaultElement.open_message = "{1} {0} / {2} opened at {4}";
            }
            if (String.IsNullOrEmpty(defaultElement.close_message))
            {
                defaultElement.close_message = "{1} {0} / {2} closed at {4}";
            }
            // Zero and negative values both count as unset, so a -1 default becomes 5.
            if (defaultElement.open_priority <= 0)
            {
                defaultElement.open_priority = 5;
            }
            if (defaultElement.close_priority <= 0)
            {
                defaultElement.close_priority = 5;
            }

            // add the default element to our dictionary
            dict[defaultElement.dcs_tag] = defaultElement;

            // For example, if the default has open_priority 3 and a tag entry has no open_message
            // and open_priority -1, that entry ends up with the default's open text and priority
            // 3, while any close settings it already has stay as they are.
            for (int index = 0; index < tcmCollection.Count; index++)
            {
                TagChangeMessageElement tcme = tcmCollection[index];
                // Skipping empty tags stops a second blank-tag entry from replacing the default
                // chosen above.
                if (!String.IsNullOrEmpty(tcme.dcs_tag))
                {
                    if (String.IsNullOrEmpty(tcme.open_message))
                    {
                        tcme.open_message = defaultElement.open_message;
                    }
                    if (String.IsNullOrEmpty(tcme.close_message))
                    {
                        tcme.close_message = defaultElement.close_message;
                    }
                    if (tcme.open_priority <= 0)
                    {
                        tcme.open_priority = defaultElement.open_priority;
                    }
                    if( tcme.close_priority <= 0 )
                    {
                        tcme.close_priority = defaultElement.close_priority;
                    }
                    // Assigning through the indexer rather than calling Add means a repeated tag
                    // would overwrite the earlier entry instead of throwing, so the last one wins.
                    dict[tcme.dcs_tag] = tcme;
                }
            }

            return dict;
        }
    }   // End class TagChangeMessageSection

}   // End namespace SelroVan
