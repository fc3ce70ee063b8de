/*
 * Holds lookup data for the report analyzer form and maps each OutageTypes value to a display
 * label. OutageTypeNames builds that map lazily on the first read of Names and hands back the same
 * dictionary on every later read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MelteRix
{
    public partial class CCAReportAnalyzer : Form
    {
        private static Dictionary<StudyIDRowData, string> m_StudyIDRowNames = null;

        /// <summary>
        /// Four load type labels in fixed order, "None" at index 0 through "Global" at index 3.
        /// </summary>
        private static string[] LoadTypeString = { "None", "Bus Minimum", "Bus Maximum", "Global" };

        /// <summary>
        /// Bundles a set of data rows with the two outage numbers that go with them.
        /// </summary>
        public struct OutageStruct
        {
            public DataRow[] dr;
            public int outage1;
            public int outage2;
        }

        private delegate void showMessageDelegate(string message);
    }

    public class OutageTypeNames
    {
        static OutageTypeNames()
        {
        }

        public static Dictionary<OutageTypes, string> m_Names = null;
        public static Dictionary<OutageTypes, string> Names
        {
            get
            {
                // The dictionary is built only while m_Names is still null, so later reads return
                // the same instance. Unknown is mapped to an empty string rather than left out, so
                // looking it up does not throw.
                if (m_Names == null)
                {
                    m_Names = new Dictionary<OutageTypes, string>();
                    m_Names.Add(OutageTypes.Bus, "Bus");
                    m_Names.Add(OutageTypes.Generator, "Syn Gen");
                    m_Names.Add(OutageTypes.WindTurbine, "Wind Turbine");
                    m_Names.Add(OutageTypes.Utility, "Power Grid");
                    m_Names.Add(OutageTypes.Line, "Line");
                    m_Names.Add(OutageTypes.Cable, "Cable");
                    m_Names.Add(OutageTypes.Impedance, "Impedance");
                    m_Names.Add(OutageTypes.PD, "PD");
                    m_Names.Add(OutageTypes.Transformer, "Transformer");
                    m_Names.Add(OutageTypes.Reactor, "Reactor");
                    m_Names.Add(OutageTypes.PV, "PV Array");
                    m_Names.Add(OutageTypes.Unknown, "");
                }
                return m_Names;
            }
        }
    }
}
