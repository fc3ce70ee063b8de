/*
 * Describes configuration entries for a property grid and presents each one as an editable value.
 * ETAPConfigList is the XML-serialized list of ConfigEntry records. TalreRixDescriptor joins one
 * ConfigEntry with a TalreRixData instance and its owning TalreRix so that a single value can be
 * shown and edited. LordelinBooleanConverter lets integer strings convert to booleans. Edits made
 * through a descriptor stay in the descriptor and are reported to the owner with AddChange under
 * the entry's name; they are not written into the data object.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalreRix
{

	/// <summary>
	/// Summary description for xmlConfigDescriptionFile.
	/// </summary>
	[XmlRootAttribute(ElementName="ETAPConfigList", DataType="string", IsNullable=true)]	
	public class ETAPConfigList
	{
		/// <summary>
		/// Deserialized from a ConfigList element; each Entry child becomes one ConfigEntry.
		/// </summary>
		[XmlArray("ConfigList"), XmlArrayItem("Entry", typeof(ConfigEntry))]
		public ArrayList m_List = new ArrayList();

		public ETAPConfigList()
		{
		}

		internal ETAPConfigList Clone()
		{
			ETAPConfigList configlist = new ETAPConfigList();
			configlist.Copy(this);
			return configlist;
		}

		internal virtual void Copy( ETAPConfigList Other)
		{
			// ArrayList.Clone is shallow, so the copy gets its own list but shares the ConfigEntry
			// objects with Other, and changing an entry through one list shows through the other.
			m_List = Other.m_List.Clone() as ArrayList;
		}
	}

	public class ConfigEntry : IComparable
	{
        [XmlAttribute("Name")]
		public String m_Name = string.Empty;

        [XmlAttribute("Alias")]
		public String m_Alias = string.Empty;

        [XmlAttribute("Section")]
		public String m_Section = string.Empty;

        [XmlAttribute("Description")]
        public String m_Description = string.Empty;

		public ConfigEntry()
		{
		}

		internal ConfigEntry Clone()
		{
			ConfigEntry ce = new ConfigEntry();
			ce.Copy(this);
			return ce;
		}

		/// <summary>
		/// Copies all four serialized fields; strings are immutable, so the copy does not change
		/// when Other does.
		/// </summary>
		internal virtual void Copy(ConfigEntry Other)
		{
			m_Name = Other.m_Name;
			m_Alias = Other.m_Alias;
			m_Section = Other.m_Section;
			m_Description = Other.m_Description;
		}

		/// <summary>
		/// Second name for m_Alias; XmlIgnore keeps it from being written as a duplicate attribute.
		/// </summary>
		[XmlIgnore]
        public string m_Var { get { return m_Alias; } set { m_Alias = value; } }
		#region Interface IComparable Implementation

		/// <summary>
		/// Orders entries by m_Name using culture-sensitive string comparison; a null argument or
		/// any other type throws ArgumentException.
		/// </summary>
		public int CompareTo(Object obj)
		{
			if (  obj is ConfigEntry )
			{
				ConfigEntry oce = (ConfigEntry)obj;
				return this.m_Name.CompareTo( oce.m_Name );
			}

			throw new ArgumentException("object is not a ConfigEntry");
		}
		#endregion

	}

	/// <summary>
    /// Although it is structured for use in the property grid it can be used anywhere.
    /// </summary>
    public class TalreRixDescriptor : PropertyDescriptor
    {
        protected TalreRix m_Owner;
        protected TalreRixData m_Data;          // Instance Data
		protected ConfigEntry m_Entry;			// Describe the value from XML file
        protected object m_Value;               // The current value that may be different than that in TalreRixData
		protected string m_Description = string.Empty;

        internal TalreRixDescriptor(TalreRix _Owner, TalreRixData _Data, ConfigEntry _Entry): 
            base(_Entry.m_Name, null) 
        { 
            m_Owner = _Owner;
            m_Data = _Data;
			m_Entry = _Entry;
			
			// Descriptions store line breaks as the XML escape _x000A_, and these become real
			// newline characters for display.
			m_Description = _Entry.m_Description.Replace("_x000A_","\x000A");
			
            // Snapshot of the data value at construction; later edits change only m_Value and the
            // owner's pending changes.
            m_Value = m_Data.Value;
        }

        public override string Category { get{ return m_Entry.m_Section; } }
        public override Type ComponentType { get { return typeof(TalreRix); } }
        public override string Description { get { return m_Description; } }
        public override string DisplayName { get { return m_Entry.m_Alias; } }
        /// <summary>
        /// Read-only whenever the data marks itself as not user editable.
        /// </summary>
        public override bool IsReadOnly { get { return !m_Data.UserEditable;} }
        public override Type PropertyType { get { return m_Data.Type; } } 

        public override bool CanResetValue(object component)
        {
            // Reset is offered only when the edited value differs from the data default by Equals.
            return !this.m_Value.Equals(m_Data.Default);
        }

        public override object GetValue(object component)
        {
            return m_Value;
        }

        public override void ResetValue(object component)
        {
			this.m_Value = this.m_Data.Default;
			
            // The owner records the default as a pending change, so a reset goes through the same
            // path as any other edit.
            m_Owner.AddChange(m_Entry.m_Name, m_Value);
        }

        public override void SetValue(object component, object value)
        {
			this.m_Value = value;
            m_Owner.AddChange(m_Entry.m_Name, m_Value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            // With false, the grid never marks the value as modified.
            return false;
        }

		public override TypeConverter Converter { get {return m_Data.Converter; } }

        /// <summary>
        /// A null EditorType falls back to the default editor lookup. Otherwise a new editor is
        /// created on every call, and the true argument allows a non-public parameterless
        /// constructor.
        /// </summary>
        public override object GetEditor(Type editorBaseType)
        {
            object retval = null;
            Type editorType = m_Data.EditorType;
            if (null == editorType)
            {
                retval = base.GetEditor(editorBaseType);
            }
            else
            {
                retval = Activator.CreateInstance(editorType, true);							
            }

            return retval;
        }
	}


	/// <summary>
    /// Although it is structured for use in the property grid it can be used anywhere.
	/// </summary>
    public class LordelinBooleanConverter : BooleanConverter
	{
		/// <summary>
		/// A string holding an integer maps to false for 0 and true otherwise, so "0" gives false
		/// and "-3" gives true; any other value, including "True", goes to BooleanConverter.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value)
		{
			int n = 0;
			if ( value.GetType() == typeof(String) &&
				 Int32.TryParse((string)value, out n))
			{
				return (n == 0) ? (false) : (true);
			}

			return base.ConvertFrom (context, culture, value);
		}
	}
}
