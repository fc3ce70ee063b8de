using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using CalneTor;
using TalviRix;

namespace AvevaXMLImport
{
    /// <summary>
    /// Reads a plant-design XML export and turns it into the exchange model. Each child element of
    /// the root names a device class (Bus, Cable, Relay, ...) and its attributes name the device's
    /// properties; From and To give the IDs of the elements at pin 0 and pin 1. A link between two
    /// elements that are not buses gets a dummy bus between them. DC items are dropped before the
    /// model is written to &lt;dir&gt;\DataEx_AVEVA\&lt;name&gt;_pde.xml and handed to the main
    /// application.
    /// </summary>
    public class AvevaXMLParser
    {
        public string ProjectDir = string.Empty;
        public string ProjectName = string.Empty;
        public string AvevaXml = string.Empty;
        public int Handle;
        public string OutputPath = string.Empty;
        public string ErrorLogPath = string.Empty;

        private readonly AvevaErrorLogger logger = new AvevaErrorLogger();
        private PDE pde;
        private uint nextIID = 1;

        /// <summary>
        /// Reads the switches -d (project folder), -n (project name), -x (plant-design XML) and
        /// -h (window handle of the main application), each with its value attached.
        /// </summary>
        public void ProcessArgs(string[] args)
        {
            foreach (string s in args)
            {
                if (s.Length <= 2) continue;
                string sw = s.Substring(0, 2).ToLower();
                if (sw == "-d") ProjectDir = s.Substring(2);
                else if (sw == "-n") ProjectName = s.Substring(2);
                else if (sw == "-x") AvevaXml = s.Substring(2);
                else if (sw == "-h") Handle = int.Parse(s.Substring(2));
            }
            string folder = Path.Combine(ProjectDir, "DataEx_AVEVA");
            OutputPath = Path.Combine(folder, ProjectName + "_pde.xml");
            ErrorLogPath = Path.Combine(folder, ProjectName + "_ErrorLog.txt");
        }

        /// <summary>
        /// Imports, writes the exchange file and the error log, and hands the file on.
        /// </summary>
        public void Process()
        {
            if (!Import()) return;
            new Utils().SendDataToEtap(true, OutputPath, Handle);
        }

        /// <summary>
        /// Builds and writes the model; false when the plant-design file is missing or unreadable.
        /// </summary>
        public bool Import()
        {
            if (!File.Exists(AvevaXml))
            {
                logger.recordMisc("Plant-design XML not found: " + AvevaXml);
                WriteLog();
                return false;
            }
            XElement root;
            try { root = XDocument.Load(AvevaXml).Root; }
            catch (Exception e)
            {
                logger.recordMisc("Plant-design XML cannot be read: " + e.Message);
                WriteLog();
                return false;
            }

            pde = new PDE();
            pde.ProjectName = ProjectName;
            Dictionary<string, PropertyInfo> lists = typeof(LayOut).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(HashSet<>)
                    && p.GetCustomAttributes(typeof(XmlElementAttribute), false).Length > 0)
                .GroupBy(p => p.PropertyType.GetGenericArguments()[0].Name.ToLower())
                .ToDictionary(g => g.Key, g => g.First());

            // Devices first, links after, so a link may name a device further down the file.
            Dictionary<string, Device> byID = new Dictionary<string, Device>();
            Dictionary<Device, string> elementName = new Dictionary<Device, string>();
            List<KeyValuePair<Device, XElement>> linked = new List<KeyValuePair<Device, XElement>>();
            foreach (XElement e in root.Elements())
            {
                PropertyInfo list;
                if (!lists.TryGetValue(e.Name.LocalName.ToLower(), out list))
                {
                    logger.recordMisc("Element not supported: " + e.Name.LocalName);
                    continue;
                }
                Type type = list.PropertyType.GetGenericArguments()[0];
                Device d = (Device)Activator.CreateInstance(type);
                ArrayList names = new ArrayList(), values = new ArrayList();
                foreach (XAttribute a in e.Attributes())
                {
                    string n = a.Name.LocalName;
                    if (n == "From" || n == "To") continue;
                    if (type.GetProperty(n) == null || type.GetProperty(n).PropertyType != typeof(string))
                    {
                        logger.recordProperty(string.Format("{0} '{1}': property {2} is not known", e.Name.LocalName, (string)e.Attribute("ID"), n));
                        continue;
                    }
                    names.Add(n);
                    values.Add(a.Value);
                }
                pde.MapData(d, names, values, type.Name);
                d.IID = nextIID++;
                if (string.IsNullOrEmpty(d.ID)) d.ID = type.Name + d.IID;
                if (byID.ContainsKey(d.ID))
                {
                    logger.recordProperty(string.Format("{0} '{1}': ID is used twice", e.Name.LocalName, d.ID));
                    continue;
                }
                object set = list.GetValue(pde.LayOut, null);
                set.GetType().GetMethod("Add").Invoke(set, new object[] { d });
                byID.Add(d.ID, d);
                elementName.Add(d, ((XmlElementAttribute)list.GetCustomAttributes(typeof(XmlElementAttribute), false)[0]).ElementName);
                if (e.Attribute("From") != null || e.Attribute("To") != null)
                    linked.Add(new KeyValuePair<Device, XElement>(d, e));
            }

            foreach (KeyValuePair<Device, XElement> l in linked)
            {
                short pin = 0;
                foreach (string end in new[] { "From", "To" })
                {
                    string other = (string)l.Value.Attribute(end);
                    if (other == null) { pin++; continue; }
                    Device o;
                    if (!byID.TryGetValue(other, out o))
                    {
                        logger.recordConnection(string.Format("{0} '{1}': {2} element '{3}' not found", l.Value.Name.LocalName, l.Key.ID, end, other));
                        pin++;
                        continue;
                    }
                    if (o is Bus)
                    {
                        Connect(l.Key, elementName[l.Key], pin, o, elementName[o]);
                    }
                    else
                    {
                        // Two devices meet directly: a dummy bus joins them.
                        Bus dummy = new Bus();
                        dummy.IID = nextIID++;
                        dummy.ID = "Bus_" + l.Key.ID + "_" + o.ID;
                        pde.LayOut.BusList.Add(dummy);
                        Connect(l.Key, elementName[l.Key], pin, dummy, "BUS");
                        Connect(o, elementName[o], 0, dummy, "BUS");
                        logger.recordDummyBus(dummy.IID, l.Key.ID, o.ID);
                    }
                    pin++;
                }
            }

            Util.RemoveDC(pde);
            // The connections of removed items go with them.
            HashSet<long> kept = new HashSet<long>(lists.Values.Select(p => p.GetValue(pde.LayOut, null)).OfType<IEnumerable>().SelectMany(s => s.Cast<Device>()).Select(d => (long)d.IID));
            pde.Connections.ConnectList.RemoveWhere(c => !kept.Contains(c.FromIID) || !kept.Contains(c.ToIID));
            Directory.CreateDirectory(Path.GetDirectoryName(OutputPath));
            Utils.CreateEtapXml(OutputPath, pde);
            WriteLog();
            return true;
        }

        private void Connect(Device from, string fromElement, short fromPin, Device to, string toElement)
        {
            pde.Connections.ConnectList.Add(new TalviRix.Connect
            {
                FromElement = fromElement, FromID = from.ID, FromIID = from.IID, FromPin = fromPin,
                ToElement = toElement, ToID = to.ID, ToIID = to.IID, ToPin = 0
            });
        }

        private void WriteLog()
        {
            if (Path.GetDirectoryName(ErrorLogPath) != string.Empty)
                Directory.CreateDirectory(Path.GetDirectoryName(ErrorLogPath));
            logger.WriteErrorLog(ErrorLogPath);
        }
    }
}
