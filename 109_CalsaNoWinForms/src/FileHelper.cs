using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace CalsaNo.WinForms
{
    /// <summary>
    /// Saves, opens and logs trace messages as CSV (one GetCommaDelimitedValues record a message)
    /// or XML (TraceMessages root holding TraceMessage nodes).
    /// </summary>
    public class FileHelper
    {
        public delegate void DataSavedEventHandler(string sender, EventArgs e);
        public delegate void DataOpenedEventHandler(TraceMessage sender, EventArgs e);

        public event DataSavedEventHandler DataSaved;
        public event DataOpenedEventHandler DataOpened;

        private const string RootName = "TraceMessages";

        private string _Path = string.Empty;
        private List<TraceMessage> _TraceMessages = new List<TraceMessage>();
        private TraceMessage _TraceMessage = null;

        public string Path { get { return _Path; } set { _Path = value; } }
        public List<TraceMessage> TraceMessages { get { return _TraceMessages; } set { _TraceMessages = value; } }
        public TraceMessage TraceMessage { get { return _TraceMessage; } set { _TraceMessage = value; } }

        public void SaveListToCSV()
        {
            using (StreamWriter writer = new StreamWriter(_Path, false, Encoding.UTF8))
            {
                for (int i = 0; i < _TraceMessages.Count; i++)
                {
                    writer.WriteLine(_TraceMessages[i].GetCommaDelimitedValues());
                    OnDataSaved(i + 1);
                }
            }
        }

        public void SaveListToXML()
        {
            XmlDocument dom = new XmlDocument();
            XmlElement root = dom.CreateElement(RootName);
            dom.AppendChild(root);
            for (int i = 0; i < _TraceMessages.Count; i++)
            {
                root.AppendChild(_TraceMessages[i].GetXMLNode(dom));
                OnDataSaved(i + 1);
            }
            dom.Save(_Path);
        }

        /// <summary>
        /// A record may span lines (a multi-line message or callstack); it ends at a line that
        /// closes the tenth quoted field.
        /// </summary>
        public void OpenCSV()
        {
            using (StreamReader reader = new StreamReader(_Path, Encoding.UTF8))
            {
                string line;
                StringBuilder record = new StringBuilder();
                while ((line = reader.ReadLine()) != null)
                {
                    if (record.Length > 0)
                        record.Append("\n");
                    record.Append(line);
                    string text = record.ToString();
                    if (!text.EndsWith("\"") || CountSeparators(text) < 9)
                        continue;
                    TraceMessage message = new TraceMessage();
                    message.FillFromCommaDelimited(text);
                    OnDataOpened(message);
                    record.Length = 0;
                }
            }
        }

        public void OpenXML()
        {
            XmlDocument dom = new XmlDocument();
            dom.Load(_Path);
            foreach (XmlNode node in dom.DocumentElement.SelectNodes("TraceMessage"))
            {
                TraceMessage message = new TraceMessage();
                message.FillFromXML(node.OuterXml);
                OnDataOpened(message);
            }
        }

        public void LogMessageToCSV()
        {
            File.AppendAllText(_Path, _TraceMessage.GetCommaDelimitedValues() + Environment.NewLine, Encoding.UTF8);
        }

        public void LogMessageToXML()
        {
            XmlDocument dom = new XmlDocument();
            if (File.Exists(_Path))
                dom.Load(_Path);
            else
                dom.AppendChild(dom.CreateElement(RootName));
            dom.DocumentElement.AppendChild(_TraceMessage.GetXMLNode(dom));
            dom.Save(_Path);
        }

        private static int CountSeparators(string text)
        {
            int count = 0;
            for (int i = text.IndexOf("\","); i >= 0; i = text.IndexOf("\",", i + 2))
                count++;
            return count;
        }

        private void OnDataSaved(int saved)
        {
            if (DataSaved != null)
                DataSaved(string.Format("{0} of {1}", saved, _TraceMessages.Count), EventArgs.Empty);
        }

        private void OnDataOpened(TraceMessage message)
        {
            if (DataOpened != null)
                DataOpened(message, EventArgs.Empty);
        }
    }
}
