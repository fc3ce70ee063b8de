using System;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using LorraTix;
using RenvaRex;

namespace FenbeRex
{
    /// <summary>
    /// The graph base, shared part: the application-wide graph defaults (read from and written
    /// to the defaults file beside the program), the colour list of the property dialogs, the
    /// names of the fault types, and the short formatting helpers the elements call.
    /// </summary>
    public partial class ValueFormatter
    {
        /// <summary>File of the application-wide graph defaults.</summary>
        internal static string m_DefaultFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GraphDefaults.xml");

        /// <summary>The application-wide graph defaults (null until read).</summary>
        internal static CGraphProperties m_GraphProperties;

        /// <summary>The defaults the property dialog edits when no graph is open.</summary>
        internal static CGraphProperties DefaultProperties = CGraphProperties.Create();

        /// <summary>The properties of the project's open graph, whose element defaults win.</summary>
        internal static CGraphProperties ActiveProject;

        /// <summary>Called after the defaults were changed in the property dialog.</summary>
        public static VoidHandler PropertiesChanged;

        /// <summary>No base voltage: the graph takes the one of its reference bus.</summary>
        internal static readonly float DefaultVoltage = CGraphElement.UnknownValue;

        /// <summary>Lowest value of a linear axis, and the axis base when nothing gives one.</summary>
        internal static readonly float DefaultGlobalNonLogMin = 0f;

        /// <summary>Names of the fault types by CoordinationFaultEnum index (element paths).</summary>
        internal static readonly string[] FaultTypeNames = { CoordinationFaultEnum.Phase.ToString(), CoordinationFaultEnum.Ground.ToString() };
        internal static readonly string[] FaultIndexNames = FaultTypeNames;

        /// <summary>Local id space of the elements the project doesn't know (revisions, cursors).</summary>
        internal static uint LocalIdSpace
        {
            get { return DBID.DefaultDBID.gid; }
        }

        /// <summary>Random numbers for the help and access text indices.</summary>
        internal static readonly Random s_Random = new Random();

        /// <summary>The colours offered for curves, fills and text.</summary>
        internal static readonly Color[] ColorList =
        {
            Color.Black, Color.Red, Color.Blue, Color.Green, Color.Magenta, Color.DarkCyan, Color.Orange, Color.Brown,
            Color.Purple, Color.Olive, Color.Navy, Color.Maroon, Color.Teal, Color.Gray, Color.DarkGreen, Color.White,
        };

        internal static readonly Brush[] ColorBrushes = Array.ConvertAll(ColorList, c => (Brush)new SolidBrush(c));

        // Short formatting helpers: a plain number, an amps value, a time, a kV value.
        internal static string a(float value) { return FormatNumber(value); }
        internal static string b(float value) { return FormatAmps(value); }
        internal static string e(float value) { return FormatTime(value); }
        internal static string f(float value) { return FormatkV(value); }

        /// <summary>
        /// Reads the application-wide graph defaults from their file; a missing or unreadable file
        /// gives new defaults.
        /// </summary>
        internal static void ReadFile()
        {
            CGraphProperties read = null;
            if (File.Exists(m_DefaultFileName))
            {
                try
                {
                    using (FileStream stream = new FileStream(m_DefaultFileName, FileMode.Open, FileAccess.Read))
                    {
                        read = (CGraphProperties)new XmlSerializer(typeof(CGraphProperties)).Deserialize(stream);
                    }
                }
                catch (InvalidOperationException)
                {
                    read = null;
                }
            }
            m_GraphProperties = read ?? CGraphProperties.Create();
        }

        /// <summary>
        /// Gives Properties the application-wide element defaults (properties and colours).
        /// </summary>
        internal static void GraphDefaults(ref CGraphProperties Properties)
        {
            if (null == Properties)
            {
                Properties = CGraphProperties.Create();
            }
            if (null == m_GraphProperties)
            {
                ReadFile();
            }
            Properties.m_GraphElementProps = m_GraphProperties.m_GraphElementProps;
            Properties.m_GraphElementColorProps = m_GraphProperties.m_GraphElementColorProps;
        }

        internal static void LoadNorritixGlobalSettings(ref CGraphProperties Properties)
        {
            GraphDefaults(ref Properties);
        }

        /// <summary>
        /// Base value of the axes: the graph's base voltage.
        /// </summary>
        internal float GraphBase()
        {
            return GetBaseVoltage();
        }

        /// <summary>
        /// Base voltage (volts) of the graph's current axis, or DefaultVoltage when it has none.
        /// </summary>
        public float GetBaseVoltage()
        {
            float value = null == m_GraphProps ? 0 : m_GraphProps.m_XAxisProps.BaseValue();
            return 0 < value ? value : DefaultVoltage;
        }
    }
}
