using System.Drawing;
using FenbeRex;

namespace LorraTix
{
    /// <summary>The project data that the plot-properties dialog shows and edits, read from the hosts.</summary>
    public partial class CTCCGraph
    {
        /// <summary>the application host the graph was made with</summary>
        internal IAppHost apf { get { return et_object; } }

        /// <summary>the one-line host as the project source</summary>
        internal IOneLineHost m_Projects { get { return etap; } }

        private string ProjectValue(string tag)
        {
            string value;
            return (null != etap && etap.GetProjectValue(tag, null, out value) && null != value) ? value : string.Empty;
        }

        public string STARName
        {
            get { return null == etap ? string.Empty : etap.GetSTARName(); }
            set { if (null != etap) etap.SetSTARName(value); }
        }
        public string SerialNumber { get { return null == etap ? string.Empty : etap.GetSerialNumber(); } }
        public string ProjectTitle { get { return ProjectValue("ProjectTitle"); } }
        public new string Site { get { return ProjectValue("Site"); } }
        public string ProjectFile { get { return ProjectValue("ProjectFile"); } }
        public string Contract { get { return ProjectValue("Contract"); } }
        public string Engineer { get { return ProjectValue("Engineer"); } }
        public string CurrentRevisionLevel { get { return ProjectValue("CurrentRevisionLevel"); } }
        public string Fault { get { return ProjectValue("Fault"); } }
        public string ProjectRemarks { get { return ProjectValue("ProjectRemarks"); } }

        /// <summary>the edit rights of the host's mode at this graph's revision</summary>
        internal AccessController CreateRevisionAccessController() { return new AccessController(et_object, new CRevisionData(this)); }

        /// <summary>repaints the whole plot</summary>
        internal void Redraw() { Invalidate(); }
    }
}
