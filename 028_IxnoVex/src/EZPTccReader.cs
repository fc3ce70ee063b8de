using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using TormeLia;
using TELTERIX;

namespace IxnoVex
{
    /// <summary>
    /// One TCC (time-current plot) of the .dez project: its name and the addresses of the devices plotted on it
    /// (the keys of the import's component table), with the shift factor of each.
    /// </summary>
    public class EZPTcc
    {
        public string Name { get; set; }
        public List<KeyValuePair<string, string>> Devices { get; } = new List<KeyValuePair<string, string>>();
    }

    /// <summary>
    /// Reads the TCCs from the project's EZP.t file: an XML part holding
    /// &lt;TCCS&gt;&lt;TCC NAME=".."&gt;&lt;DEVICE ADDRESS=".." SHIFT=".."/&gt;..&lt;/TCC&gt;&lt;/TCCS&gt;.
    /// </summary>
    public class EZPTccReader
    {
        private readonly string m_FilePath;

        public EZPTccReader(string filePath)
        {
            m_FilePath = filePath;
        }

        /// <summary>
        /// False when the file is absent or holds no readable TCC part; true with the TCCs otherwise.
        /// </summary>
        public bool GetTCCXMLCompundFileReader(out List<EZPTcc> tccs)
        {
            tccs = new List<EZPTcc>();
            if (string.IsNullOrEmpty(m_FilePath) || !File.Exists(m_FilePath)) return false;
            string text = File.ReadAllText(m_FilePath);
            int start = text.IndexOf("<TCCS", StringComparison.OrdinalIgnoreCase);
            int end = text.LastIndexOf("</TCCS>", StringComparison.OrdinalIgnoreCase);
            if (start < 0 || end < start) return false;
            var doc = new XmlDocument();
            try
            {
                doc.LoadXml(text.Substring(start, end - start + "</TCCS>".Length));
            }
            catch (XmlException)
            {
                return false;
            }
            foreach (XmlElement tccNode in doc.DocumentElement.SelectNodes("TCC"))
            {
                var tcc = new EZPTcc { Name = tccNode.GetAttribute("NAME") };
                foreach (XmlElement dev in tccNode.SelectNodes("DEVICE"))
                {
                    string shift = dev.GetAttribute("SHIFT");
                    tcc.Devices.Add(new KeyValuePair<string, string>(dev.GetAttribute("ADDRESS"), shift.Length == 0 ? "1" : shift));
                }
                tccs.Add(tcc);
            }
            return tccs.Count > 0;
        }
    }

    /// <summary>
    /// Turns the project's TCCs into STAR view commands: one STARVIEW row per TCC with a device-table row for each
    /// plotted device that the import created (found in the component-to-class table).
    /// </summary>
    public class TCCEZPToEtap
    {
        private readonly List<EZPTcc> m_Tccs;
        private readonly Hashtable m_ComponentToClass;

        public TCCEZPToEtap(List<EZPTcc> tccs, Hashtable componentToClass)
        {
            m_Tccs = tccs ?? new List<EZPTcc>();
            m_ComponentToClass = componentToClass ?? new Hashtable();
        }

        public StringBuilder GetEZPToEtapTCC()
        {
            var sb = new StringBuilder();
            foreach (EZPTcc tcc in m_Tccs)
            {
                var star = new SolviRa();
                star.ID = tcc.Name;
                star.PdeAction = PdeActionType.VShapes.ToString();
                bool any = false;
                foreach (var dev in tcc.Devices)
                {
                    IDevice device = m_ComponentToClass[dev.Key] as IDevice;
                    if (device == null || string.IsNullOrEmpty(device.nName)) continue;
                    star.SelectList = device.nName;
                    star.AddDevicesTableRow(device.nName, dev.Value, true, true, true);
                    any = true;
                }
                if (any) sb.Append(star.PDERow);
            }
            return sb;
        }
    }
}
