/*
 * Holds an application's configuration values as TalreRixData objects, indexed twice: by Tag in
 * m_ConfigAppData and by Alias in m_ConfigIniData. Typed getters and setters read and write those
 * objects directly. Edit reads the XML descriptions on first use, builds a TalreRixDescriptor for
 * each described tag, shows the EditPreferences dialog, and gathers the edits in m_Changed through
 * AddChange. Apply writes pending changes into the data and notifies the IConfigCallback, and Save
 * writes values that differ from their defaults into the callback's ini file. PushValue and
 * PopValues set values for a while and then restore what they held before the first push.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.IO;
using System.Drawing;
using System.ComponentModel;

namespace TalreRix
{
    /// <summary>
    /// Summary description for TalreRix.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TalreRix : System.ComponentModel.Component, ICustomTypeDescriptor
	{
		#region Attributes (11)

        /// <summary>
        /// Help topic id passed to the callback by OnHelp.
        /// </summary>
        protected static readonly int ID_ETAP_Options = 13001;
        /// <summary>
        /// Static and shared by every instance; it maps an ARGB integer to a known Color and is
        /// built by the first constructor call. SetColor uses it to turn plain colors back into
        /// named ones.
        /// </summary>
        internal static Hashtable StandardColorsMap = null;
        /// <summary>
        /// The description file is looked up beside the executable.
        /// </summary>
        private static readonly string s_xmlFileName = Application.StartupPath + @"\ConfigDescriptions.xml";

		/// <summary>
		/// Both tables hold the same TalreRixData objects, so a value set through one index is
		/// visible through the other.
		/// </summary>
		protected Hashtable m_ConfigAppData = new Hashtable(521);  // New Configuration Data for the application
		protected Hashtable m_ConfigIniData = new Hashtable(521);  // New Configuration Data for the ini

        protected IConfigCallback m_Callback;          // the interface that handles some logic
		/// <summary>
		/// Built lazily by the first Edit. It stays null when the file is missing or fails to
		/// parse, so a later Edit tries to read it again.
		/// </summary>
		protected Hashtable m_ConfigTable;             // Config descriptions from the XML file
        /// <summary>
        /// Tag to pending value, filled by the descriptors through AddChange and emptied by Edit
        /// before it shows the dialog and by Apply.
        /// </summary>
        protected Hashtable m_Changed = new Hashtable();
        /// <summary>
        /// Tag to the value held before the first PushValue for that tag; PopValues restores these
        /// values.
        /// </summary>
        protected Hashtable m_Pushed = new Hashtable();
        protected Hashtable m_ReadData;

        /// <summary>
        /// Rebuilt by each Edit and returned by both GetProperties overloads, so a property grid
        /// shows exactly these descriptors.
        /// </summary>
        private PropertyDescriptorCollection m_propsCollection = new PropertyDescriptorCollection(null);

		#endregion Attributes

		#region Constructors (1)

        /// <summary>
        /// Tag or Alias values that repeat make Hashtable.Add throw, so Data must hold no
        /// duplicates. Items that are not TalreRixData are skipped.
        /// </summary>
        public TalreRix(ArrayList Data, IConfigCallback _Callback)
		{
			m_Callback = _Callback;

            // initialize the map with standard colors
            if (StandardColorsMap == null)
            {
                // The first instance builds the shared map, and later instances reuse it.
                InitStandardColorsMap();
            }

            if (null != Data)
            {
                for (int i = 0; i < Data.Count; ++i)
                {
                    TalreRixData cd = Data[i] as TalreRixData;
                    if (null != cd)
                    {
                        // Hashtable.Add throws ArgumentException on a repeated Tag or Alias, which
                        // ends construction.
                        m_ConfigAppData.Add(cd.Tag, cd);
                        m_ConfigIniData.Add(cd.Alias, cd);
                    }
                }
            }
         }

		#endregion Constructors

        #region Interface Implementation ICustomTypesDescription (12)

        #region Methods (12)

        /// <summary>
        /// Apart from properties, the type description reports no attributes, events, converter,
        /// editor or default member, so a grid bound to this object lists only m_propsCollection.
        /// </summary>
        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            return new AttributeCollection(null);
        }

        string ICustomTypeDescriptor.GetClassName()
        {
            return null;
        }

        string ICustomTypeDescriptor.GetComponentName()
        {
             return null;
        }

        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return null;
        }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return null; 
        }

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return null;
        }

        object ICustomTypeDescriptor.GetEditor(System.Type editorBaseType)
        {
            return null;
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
             return new EventDescriptorCollection(null);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(System.Attribute[] attributes)
        {
            return new EventDescriptorCollection(null);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            return m_propsCollection;
        }        

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(System.Attribute[] attributes)
        {            
            return m_propsCollection;
        }

        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every descriptor gets this instance as its component.
            return this;
        }
        #endregion Methods
        #endregion interface implementation

        #region Properties (1)

        internal Hashtable Changed
        {
            get { return m_Changed; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// For a known tag whose data has a ConverterType, the value passes through that converter
        /// when it can convert from the value's runtime type; for example, with a
        /// LordelinBooleanConverter the string "1" would be stored as true. Otherwise the value is
        /// stored as given. A later change to the same tag replaces the earlier one.
        /// </summary>
        internal void AddChange(string Tag, object Value)
        {

            object mapped = Value;
            if (m_ConfigAppData.ContainsKey(Tag))
            {
                TalreRixData ConfigData = m_ConfigAppData[Tag] as TalreRixData;
                if (null != ConfigData.ConverterType)
                {
                    if (ConfigData.Converter.CanConvertFrom(Value.GetType()))
                    {
                        mapped = ConfigData.Converter.ConvertFrom(Value);
                    }
                }
            }

            m_Changed[Tag] = mapped;
        }        

        public bool AddLateEntry(TalreRixData cd)
        {
            // Both keys are checked before either is added, so the two tables stay in step; on any
            // collision nothing changes and false is returned.
            if (m_ConfigAppData.ContainsKey(cd.Tag) || m_ConfigIniData.ContainsKey(cd.Alias))
            {
                return false;
            }

            m_ConfigAppData.Add(cd.Tag, cd);
            m_ConfigIniData.Add(cd.Alias, cd);
            return true;
        }

        /// <summary>
        /// Without a callback, pending changes are discarded without being applied. Any exception
        /// ends the loop silently, and the finally block still clears m_Changed.
        /// </summary>
        internal void Apply()
        {
            try
            {
                if (null != m_Callback)
                {
                    bool indicesChanged = false;
                    bool themeChanged = false;
                    IDictionaryEnumerator e = m_Changed.GetEnumerator();
                    while (e.MoveNext())
                    {
                        TalreRixData d = m_ConfigAppData[e.Key] as TalreRixData;

                        // The before and after strings let the code see whether ApplyChange
                        // altered the value it was given.
                        string before = d.Value.ToString();
                        d.Value = e.Value;
                        string after = d.Value.ToString();

                        m_Callback.ApplyChange(d.Key);

                        Boolean readOnlyException = false;
                        // A value that differs from the one just assigned means the callback
                        // changed it during ApplyChange.
                        if(after != d.Value.ToString())
                        {
                            readOnlyException = true;
                        }

                        // Makes sure the user gets only one warning to restart, no more.
                        if (d.Section == "ETAP App")
                        {
                            // For "ETAP App" entries whose value changed and was not altered by
                            // the callback, the pending value is assigned again after ApplyChange.
                            if (before != d.Value.ToString() && readOnlyException == false)
                            {
                                d.Value = e.Value;
                            }
                        }

                        // Only flags are set here, so each reload callback runs at most once,
                        // after OnUpdate, however many entries changed.
                        if (d.Tag == "LORDELINGraph Path")
                            indicesChanged = true;
                        else if (d.Tag == "Theme Path")
                            themeChanged = true;
                    }

                    // OnUpdate and the reload callbacks run only when at least one change was
                    // pending.
                    if (0 < m_Changed.Count)
                    {
                        m_Callback.OnUpdate();

                        if (indicesChanged)
                            m_Callback.OnReloadStarDefaults();

                        if (themeChanged)
                            m_Callback.OnReinitializeThemeManager();
                    }
                }
            }
            catch {}
            finally
            {
                m_Changed.Clear();
            }
        }

        /// <summary>
        /// Read the XML file from the directory where the exe resides and parse it.
        /// </summary>
        private void ReadConfigDescriptions()
        {            
            // A missing file leaves m_ConfigTable as it was.
            if(File.Exists(s_xmlFileName))
            {            
			    XmlSerializer xs = new XmlSerializer(typeof(ETAPConfigList));
                FileStream fs = new FileStream(s_xmlFileName, FileMode.Open, FileAccess.Read);
			    try
			    {	
				    XmlReaderSettings settings = new XmlReaderSettings();
				    // The reader rejects documents that contain a DTD and resolves no external
				    // resources.
				    settings.DtdProcessing = DtdProcessing.Prohibit;
				    settings.XmlResolver = null;
				    XmlReader reader = XmlReader.Create(fs, settings);
				    ETAPConfigList configlist = (ETAPConfigList) xs.Deserialize(reader);
				    if (null != configlist)
				    {
					    // Keyed by m_Name. A repeated name keeps the last entry, because the
					    // indexer overwrites instead of throwing.
					    m_ConfigTable = new Hashtable(configlist.m_List.Count);
					    foreach(ConfigEntry ce in configlist.m_List)
					    {   
						    m_ConfigTable[ce.m_Name] = ce;
					    }	 
				    }
			    }
			    catch(Exception E)
			    {
				    // On a parse failure the error is shown and the table is reset to null, so
				    // Edit skips the dialog.
				    MessageBox.Show(E.ToString());                    
				    m_ConfigTable = null;
			    }
			    fs.Close();
            }

        }

        public string GetDalvivanIniFileName()
        {
            string retval = m_Callback.GetDalvivanIniFileName();
            return retval;
        }

        public ArrayList Edit()
        {
            ArrayList retval = null;
            try
            {
                // The descriptions are read only once; after a successful read, m_ConfigTable is
                // reused for every Edit.
                bool readData = (null == m_ConfigTable);
                if (readData)
                {
                    ReadConfigDescriptions();
                }

                if (null != m_ConfigTable)
                {
                    // Old pending changes are dropped, so only edits made in this dialog count.
                    m_Changed.Clear();

                    m_propsCollection.Clear();
                    IDictionaryEnumerator e = m_ConfigTable.GetEnumerator();
                    while (e.MoveNext())
                    {
                        // Only descriptions whose Name matches a Tag in the data get a descriptor.
                        // Data without a description is not shown, and a description without data
                        // is ignored.
                        if (m_ConfigAppData.Contains(e.Key))
                        {
                            ConfigEntry ce = e.Value as ConfigEntry;
                            TalreRixData cd = m_ConfigAppData[e.Key] as TalreRixData;
                            m_propsCollection.Add(new TalreRixDescriptor(this, cd, ce));
                        }
                    }

                    // The dialog receives this instance; its edits reach m_Changed through the
                    // descriptors' SetValue and ResetValue.
                    EditPreferences ep = new EditPreferences(this);
                    if (DialogResult.OK == ep.ShowDialog())
                    {
                        // On OK, each changed value is written into its TalreRixData and that
                        // entry is returned. m_Changed is not cleared here, so a later Apply still
                        // sees these changes.
                        if (0 < m_Changed.Count)
                        {
                            retval = new ArrayList();
                            IDictionaryEnumerator ide = m_Changed.GetEnumerator();
                            while (ide.MoveNext())
                            {
                                TalreRixData cd = m_ConfigAppData[ide.Key] as TalreRixData;
                                cd.Value = ide.Value;
                                retval.Add(cd);
                            }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                Trace.WriteLine(E.Message);
            }

            // Null when the dialog is cancelled, nothing changed, no descriptions could be read,
            // or an exception was traced.
            return retval;
        }

        public TalreRixData GetConfigData(string EntryName)
        {
            // The Hashtable indexer yields null for a missing key, so an unknown name returns
            // null.
            TalreRixData configdata = m_ConfigAppData[EntryName] as TalreRixData;
            return configdata;
        }

        public static object GetEnumValue(string EnumTypeName, string EnumValue)
        {
            object result = null;
            try
            {
                // The name must be a full type name defined in this assembly. The parse ignores
                // case, and a missing type or an unparsable value gives null.
                System.Type typeToLookIn = typeof(TalreRix).Assembly.GetType(EnumTypeName);

                if (null != typeToLookIn)
                {
                    result = Enum.Parse(typeToLookIn, EnumValue, true);
                }
            }
            catch {}

            return result;
        }

        public string GetString(string EntryName)
        {
            TalreRixData cd = m_ConfigAppData[EntryName] as TalreRixData;
            if (null != cd)
            {
                string result = cd.Value.ToString();
                return result;
            }

            return string.Empty;
        }

        public TalreRixData SetString(string EntryName, string Value)
        {
            TalreRixData cd = m_ConfigAppData[EntryName] as TalreRixData;
            if (null != cd)
            {
                // Entries typed as strings take the text directly. Any other TypeName is treated
                // as an enum in this assembly, and text that does not parse falls back to the
                // entry's Default.
                if (cd.TypeName == "System.String")
                {
                    cd.Value = Value;
                }
                else
                {
                    object result = TalreRix.GetEnumValue(cd.TypeName, Value);
                    if (result == null)
						result = cd.Default;
					cd.Value = result;
                }                
            }

            // Null for an unknown name; otherwise the updated entry.
            return cd;
        }

        public int GetInt(string EntryName)
        {
            TalreRixData cd = m_ConfigAppData[EntryName] as TalreRixData;
            if (null != cd)
            {
                // A bool gives 0 or 1 and a Color gives its ARGB integer. Any other value must be
                // a boxed int, or the unboxing cast throws.
                if (cd.Type == typeof(bool))
                {
                    return ((bool)cd.Value == false) ? (0) : (1);
                }
                else if (cd.Type == typeof(Color))
                {
                    Color theColor = (Color)cd.Value;                    
                    return theColor.ToArgb();
                }
                return (int)cd.Value;
            }

            // An unknown name gives -1, which a stored value of -1 also gives.
            return -1;
        }

        public TalreRixData SetInt(string EntryName, int Value)
        {
            TalreRixData cd = m_ConfigAppData[EntryName] as TalreRixData;
            if (null != cd)
            {
                if (cd.Type == typeof(bool))
                {
                    // Any nonzero input stores true, for example 7 gives true and 0 gives false.
                    // Other entry types store the boxed int whatever their declared Type.
                    cd.Value = !Convert.ToBoolean(Value == 0);
                }
                else
                {
                    cd.Value = Value;
                }
            }

            return cd;
        }

        public float GetFloat(string EntryName)
        {
            TalreRixData cd = m_ConfigAppData[EntryName] as TalreRixData;
            // The value must be a boxed float; an unknown name gives -1.0f.
            if (null != cd)
                return (float)cd.Value;

            return -1.0f;
        }

        public TalreRixData SetFloat(string EntryName, float Value)
        {
            TalreRixData cd = m_ConfigAppData[EntryName] as TalreRixData;
            if (null != cd)
            {
                cd.Value = Value;
            }

            return cd;
        }

        public Color GetColor(string EntryName)
        {
            TalreRixData cd = m_ConfigAppData[EntryName] as TalreRixData;
            if (null == cd)
                return Color.White;

            // A stored int is read as an ARGB value, and any other stored type, like an unknown
            // name, gives White.
            if (cd.Value.GetType() == typeof(Color))
                return (Color)cd.Value;

            if (cd.Value.GetType() == typeof(int))
            {
                Color theColor = Color.FromArgb( (int)cd.Value );
                return theColor;
            }

            return Color.White;
        }

        public TalreRixData SetColor(string EntryName, Color Value)
        {
            TalreRixData cd = m_ConfigAppData[EntryName] as TalreRixData;
            if (null != cd)
            {
                // Unlike setting a Color to "LightBlue" to get ARGB(173,216,230)
                //   we want it converted back to "LightBlue". ETAP does a comparison on Name's to set the ToolStripRenderer's 
                //   ColorTable.              
                object result = StandardColorsMap[Value.ToArgb()];
                // When several known colors share one ARGB value, the map holds whichever of them
                // was enumerated last, so that name is stored.
                if (result != null)
                {                    
                    cd.Value = result;
                }
                else
                {
                    cd.Value = Value;
                }
            }

            return cd;
        }

        public TalreRixData SetColor(string EntryName, string ColorName)
        {
            TalreRixData cd = m_ConfigAppData[EntryName] as TalreRixData;
            if (null != cd)
                cd.Value = Color.FromName(ColorName);

            return cd;
        }

        public TalreRixData PushValue(string theKey, string theValue)
        {
            TalreRixData theTalreRixData = m_ConfigAppData[theKey] as TalreRixData;
            if (null != theTalreRixData)
            {
				// Only the first push records the original, so repeated pushes still let PopValues
				// restore the value held before the first push.
				if (!m_Pushed.ContainsKey(theKey))
				{
					m_Pushed[theKey] = theTalreRixData.Value;  
				}

				try
				{
					TypeConverter tc = theTalreRixData.Converter;
				
					// The text is converted by the entry's converter. If conversion fails, the
					// error is shown and the value stays unchanged.
					theTalreRixData.Value = tc.ConvertFromString(theValue);
				}
				catch (Exception E)
				{
					MessageBox.Show(E.ToString());                    
				}
            }

            return theTalreRixData;
        }

        public ArrayList PopValues()
        {
            ArrayList results = null;

            // Returns null when nothing was pushed. Otherwise it restores every pushed value,
            // returns the restored entries, and empties m_Pushed so a new push records fresh
            // originals.
            if (0 < m_Pushed.Count)
            {
                results = new ArrayList();

                IDictionaryEnumerator e = m_Pushed.GetEnumerator();
                while (e.MoveNext())
                {
                    TalreRixData theTalreRixData = m_ConfigAppData[e.Key] as TalreRixData;
                    if (null != theTalreRixData)
                    {
                        theTalreRixData.Value = e.Value; // this ensures the converter is used
                        results.Add(theTalreRixData);
                    }
                }

                m_Pushed.Clear();
            }

            return results;
        }

        /// <summary>
        /// Call this when the user selects F1 for options.
        /// </summary>
        internal void OnHelp()
        {
            try
            {
                if ( null != m_Callback)
                {
                    // Callback exceptions are swallowed, so a failing help request does nothing.
                    m_Callback.OnHelp(TalreRix.ID_ETAP_Options);
                }
            }
            catch {}
        }

        public void Save()
        {
            // Collects, keyed by Alias, each value that differs from its default. A Color is saved
            // by its Name, which is why SetColor keeps named known colors.
            Hashtable hash = new Hashtable();
            {
                IDictionaryEnumerator e = m_ConfigIniData.GetEnumerator();
                while (e.MoveNext())
                {
                    TalreRixData cd = e.Value as TalreRixData;
                    if (cd.Value != cd.Default)
                    {
                        if (cd.Type == typeof(Color))
                        {
                            hash[e.Key] = ((Color)cd.Value).Name;
                        }
                        else
                        {
                            hash[e.Key] = cd.Value;
                        }
                    }
                }
            }

            // Write the changed entries to the host's ini file, each under its own section.
            string iniFile = (null != m_Callback) ? m_Callback.GetDalvivanIniFileName() : null;
            if (string.IsNullOrEmpty(iniFile))
                return;
            // The whole file is read, edited in memory and written back, so lines this code does
            // not touch are kept.
            ArrayList lines = File.Exists(iniFile) ? new ArrayList(File.ReadAllLines(iniFile)) : new ArrayList();
            IDictionaryEnumerator he = hash.GetEnumerator();
            while (he.MoveNext())
            {
                TalreRixData cd = m_ConfigIniData[he.Key] as TalreRixData;
                // Each value goes under its entry's Section and uses the Alias as its key.
                SetIniValue(lines, cd.Section, (string)he.Key, Convert.ToString(he.Value));
            }
            File.WriteAllLines(iniFile, (string[])lines.ToArray(typeof(string)));

        }

        /// <summary>
        /// Replaces or adds key=value in the named section. Header and key matches ignore case and
        /// surrounding spaces. A missing section is appended at the end of the file along with the
        /// key.
        /// </summary>
        private static void SetIniValue(ArrayList lines, string section, string key, string value)
        {
            int i = 0, insertAt = -1;
            for (; i < lines.Count; ++i)
            {
                string line = ((string)lines[i]).Trim();
                if (line.StartsWith("["))
                {
                    // Reaching the next header after the target section ends the search, leaving i
                    // at that header.
                    if (insertAt >= 0)
                        break;
                    if (string.Compare(line, "[" + section + "]", true) == 0)
                        insertAt = i + 1;
                }
                else if (insertAt >= 0 && line.Contains("=") &&
                         string.Compare(line.Substring(0, line.IndexOf('=')).Trim(), key, true) == 0)
                {
                    // An existing key is rewritten in place, with the casing of the given key.
                    lines[i] = key + "=" + value;
                    return;
                }
            }
            if (insertAt < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                // after the section's last non-blank line
                while (i > insertAt && ((string)lines[i - 1]).Trim().Length == 0) --i;
                // For example, with lines "[A]", "x=1", "" and "[B]", adding y to A stops at "[B]"
                // with i=3, steps back over the blank line to 2, and inserts "y=v" there, directly
                // after "x=1".
                lines.Insert(i, key + "=" + value);
            }
        }

        private static void InitStandardColorsMap()
        {
            // init the standard colors here for our map
            KnownColor[] skc = (KnownColor[])Enum.GetValues(typeof(KnownColor));
            StandardColorsMap = new System.Collections.Hashtable();
            for (int i = 0; i < skc.Length; ++i)
            {
                Color c = Color.FromKnownColor(skc[i]);
                // Known colors with the same ARGB overwrite each other, so the later one in enum
                // order wins.
                StandardColorsMap[c.ToArgb()] = c;
            }
        }
        #endregion Methods
	}
}
