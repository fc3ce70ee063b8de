using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace TalreRix
{
    /// <summary>
    /// One configuration setting: identity, display name, section, type, default and current value,
    /// plus the converter or editor a property grid uses.
    /// </summary>
    public class TalreRixData
    {
        public TalreRixData(int _Key, string _Tag, string _Section, string _TypeName, object _Default, bool _UserEditable)
        {
            m_nKey = _Key; m_sTag = _Tag; m_sAlias = _Tag;
            // wop and star work with single character for alias
            // these single chars are not valid w/in the .net prop grid
            // so if we get a single charactor, prepend "User"
            if (1 == m_sAlias.Length)
            {
                // Only a one-character alias that is a digit gets the prefix, so "5" becomes
                // "User5"; any other single character is kept as it is.
                if (m_sAlias.IndexOfAny("0123456789".ToCharArray()) == 0)
                    m_sAlias = String.Format("User{0}", m_sAlias);
            }
            // Type names that match no branch below keep the name they were given.
            m_sSection = _Section; m_sTypeName = _TypeName;

            // some configuration settings are configured for handling by
            // non-Microsoft standard classes
            if (_TypeName == "TalreRixData.NetworkPins")
            {
                // Each named setting type is stored under a standard .NET type, so Type.GetType
                // can resolve it, and is shown through its own converter.
                m_sTypeName = "System.Int32";
                this.m_ConverterType = typeof(global::TalreRix.NetworkPinsConverter);
            }
            else if (_TypeName == "TalreRixData.IECMeshMethod")
            {
                m_sTypeName = "System.Int32";
                m_ConverterType = typeof(global::TalreRix.IECMeshMethodConverter);
            }
            else if (_TypeName == "TalreRixData.AutoStarEvaluationSymbolTheme")
            {
                m_sTypeName = "System.Int32";
                m_ConverterType = typeof(global::TalreRix.AutoStarEvaluationSymbolThemeConverter);
            }
            else if (_TypeName == "TalreRixData.EnglishMetric")
            {
                // EnglishMetric is an enum for value 0 or 1 but the editor uses descriptions
                // viable values for description are English and Metric.
                m_sTypeName = "System.String";
                m_ConverterType = typeof(global::TalreRix.EnglishMetricConverter);
            }
            else if (_TypeName == "TalreRixData.FileLocation")
            {
                /// wop allow user to specify where libraries are automatically saved
                /// BrowseForFolders is not cool so we'll code up a converter 
                /// for string to select from list of options that do sensible things
                /// once selected
                m_sTypeName = "System.String";
                m_ConverterType = typeof(global::TalreRix.FileLocationConverter);
            }
            else if (_TypeName == "TalreRixData.ReportFormat")
            {
                m_sTypeName = "System.String";
                m_ConverterType = typeof(global::TalreRix.ReportFormatConverter);
            }
            else if (_TypeName == "TalreRixData.Typeface")
            {
                m_sTypeName = "System.String";
                m_ConverterType = typeof(global::TalreRix.TypefaceConverter);
            }
            else if (_TypeName == "TalreRixData.FileBrowse")     // aka with browse
            {
                m_sTypeName = "System.String";
                // These two branches set an editor instead of a converter, so Converter falls back
                // to the default converter for System.String.
                m_EditorType = typeof(System.Windows.Forms.Design.FileNameEditor);
            }
            else if (_TypeName == "TalreRixData.DirBrowse")     // aka with browse
            {
                m_sTypeName = "System.String";
                m_EditorType = typeof(System.Windows.Forms.Design.FolderNameEditor);
            }
            else if (_TypeName == "TalreRixData.AutoStarBusLevel")
            {
                m_sTypeName = "System.Int32";
                m_ConverterType = typeof(global::TalreRix.AutoStarBusLevel);
            }
            else if (_TypeName == "TalreRixData.AutoStarBusLevelsAwayForThroughFault")
            {
                m_sTypeName = "System.Int32";
                m_ConverterType = typeof(global::TalreRix.AutoStarBusLevelsAwayForThroughFault);
            }
            else if (_TypeName == "TalreRixData.AutoStarMaxNumberOfUpstreamContributingBranches")
            {
                m_sTypeName = "System.Int32";
                m_ConverterType = typeof(global::TalreRix.AutoStarMaxNumberOfUpstreamContributingBranches);
            }
            // For Bool 
            else if (_TypeName == "System.Boolean")
            {
                /// wop need to override because otherwise boolean with false as default
                /// becomes blank
                m_ConverterType = typeof(global::TalreRix.LordelinBooleanConverter);
            }

            else if (_TypeName == "TalreRixData.UseETAPCableLibraryBaseAmpacityForNECStandard")
            {
                m_sTypeName = "System.Int32";
                m_ConverterType = typeof(UseETAPCableLibraryBaseAmpacityForNECStandard);
            }
            else if (_TypeName.StartsWith("Lordelin"))       // all other LORDELIN types must be integers
            {
                m_sTypeName = "System.String";       // we know that the default is an int w/ other
                // instrcutions on how to edit it.
            }

            // some configuration settings have type names belonging to the
            // TalreRixData assembly.
            m_Type = System.Type.GetType(m_sTypeName);
            // Type.GetType returns null for a name it cannot resolve; the default value's runtime
            // type is used then. If the default is also null, Type stays null.
            if (m_Type == null && _Default != null)
            {
                m_Type = _Default.GetType();
            }

            // The current value starts as the default.
            m_Default = _Default; m_Value = _Default; m_bUserEditable = _UserEditable;
        }// Constructor

        // (START) Public member data

        public Type ConverterType { get { return m_ConverterType; } }
        public Type EditorType { get { return m_EditorType; } }
        /// <summary>
        /// A new converter instance is built on every read: the explicit converter type if one was
        /// set, otherwise the standard converter for Type.
        /// </summary>
        public TypeConverter Converter
        {
            get
            {
                TypeConverter converter = null;
                Type converterType = this.ConverterType;
                if (converterType == null)
                {
                    converter = TypeDescriptor.GetConverter(this.Type);
                }
                else
                {
                    // Passing true lets a non-public parameterless constructor be used. The "as"
                    // cast yields null when the type is not a TypeConverter.
                    converter = Activator.CreateInstance(converterType, true) as TypeConverter;
                }
                return converter;
            }
        }// Converter
        public int Key { get { return m_nKey; } }
        public string Tag { get { return m_sTag; } }
        /// <summary>
        /// Alias and Section can be changed after construction; Key and Tag cannot.
        /// </summary>
        public string Alias { get { return m_sAlias; } set { m_sAlias = value; } }
        public string Section { get { return m_sSection; } set { m_sSection = value; } }
        public string TypeName { get { return m_sTypeName; } }
        public Type Type { get { return m_Type; } }
        public object Default { get { return m_Default; } }
        public object Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        public bool Persist { get { return m_bPersist; } }
        public bool UserEditable { get { return m_bUserEditable; } }
        // (END) Public member data

        private static Color s_Black = Color.FromArgb(0, 0, 0);
        // (START) Private member data
        private Type m_ConverterType = null;
        private Type m_EditorType = null;
        private int m_nKey = -1; private string m_sTag = string.Empty; private string m_sAlias = string.Empty;
        private string m_sSection = string.Empty; private string m_sTypeName = string.Empty; 
        private Type m_Type = null; 
        private object m_Default = null; private object m_Value = null;
        private bool m_bPersist = false; 
        private bool m_bUserEditable = true;
        // (END) Private member data

    }// TalreRixData
}// TalreRix namespace
