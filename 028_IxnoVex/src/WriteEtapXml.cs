/*
 * Writes PDE export XML for ETAP to the path given at construction. CreateEtapXmlFile builds a
 * whole document itself through an XmlWriter that is kept in a field and closed by CloseXmlFile.
 * The other methods assign DataName, take the DataSW stream from the NortaNo object, and write
 * text fragments that close a COMPONENTS element and the PDE root without opening them. They then
 * flush and close the stream and call SetSWNull. Device XML comes from the IDevice values of a
 * Hashtable through GetETXml and GetXMLConnStr.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections;
using TELTERIX;
using System.Collections.Generic;

namespace IxnoVex
{
    public class WriteEtapXml
    {
        private String m_FilePath;
        public String FilePath
        {
            get { return m_FilePath; }
        }
        /// <summary>
        /// Shared by CreateEtapXmlFile1, CreateEtapXmlFileWithLayout and
        /// CreateEtapXmlFileAutoLayout. It is replaced by a wrapped copy of itself rather than
        /// emptied, so a later call on the same object starts from that text.
        /// </summary>
        StringBuilder m_sbComponentCmds = new StringBuilder();
        XmlWriter writer = null;
        NortaNo m_GU;
        public WriteEtapXml(string filePath, NortaNo genUtils)
        {
            m_FilePath = filePath;
            m_GU = genUtils;
        }
        ~WriteEtapXml()
        {
        }
        public void CloseXmlFile()
        {
            // The null check and the reset let this run more than once without closing the writer
            // twice.
            if (writer != null)
                writer.Close();
            writer = null;
        }
        public void CreateEtapXmlFile1(List<string> components )
        {
            foreach (string component in components)
            {
                m_sbComponentCmds.Append(component);
            }
            // These are assigned before DataSW is read. Flat and Layout are 1 here, as in the
            // auto-layout method, and 0 in the layout method.
            m_GU.DataName = FilePath;
            m_GU.Flat = 1;
            m_GU.Layout = 1;


            StreamWriter sw = m_GU.DataSW;

            // Components "<A/>" and "<B/>" give "<A/><B/></COMPONENTS><LAYOUT></LAYOUT>".
            m_sbComponentCmds = new StringBuilder( string.Format("{0}</COMPONENTS><LAYOUT></LAYOUT>",m_sbComponentCmds));

            sw.WriteLine(m_sbComponentCmds.ToString());

            sw.WriteLine(@"</PDE>");

            sw.Flush();
            sw.Close();
            sw = null;
            // Every stream-based method ends with Flush, Close and then SetSWNull, in this order.
            m_GU.SetSWNull();

        }
        public void CreateEtapXmlFile(List<string> components)
        {
            m_GU.ShowProgress("Creating ETAP XML file");
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // The writer is kept in a field so that CloseXmlFile can close it, and
            // XmlWriter.Create creates or overwrites the file at FilePath.
            writer = XmlWriter.Create(this.FilePath, settings);
            writer.WriteStartDocument();
            writer.WriteStartElement("PDE");
            writer.WriteAttributeString("Flat", "1");
            writer.WriteAttributeString("Layout", "1");
            writer.WriteAttributeString("PartialExported", "0");
            writer.WriteAttributeString("Merge", "0");

            // Under PDE the output order is LAYOUT, COMPONENTS, CONNECTIONS and STAR, and every
            // element except COMPONENTS is empty.
            writer.WriteStartElement("LAYOUT");
            writer.WriteEndElement();
            writer.WriteStartElement("COMPONENTS");
            foreach (string component in components)
            {
                // WriteRaw keeps markup as is, so each component becomes child elements of
                // COMPONENTS.
                writer.WriteRaw(component);
            }
            writer.WriteEndElement();

            //start connections
            writer.WriteStartElement("CONNECTIONS");
            writer.WriteEndElement();

            writer.WriteStartElement("STAR");
            writer.WriteEndElement();



            writer.WriteEndElement();
            writer.WriteEndDocument();
            this.CloseXmlFile();

        }
        /// <summary>
        /// Create ETAP export file with appropriate connection lines so that objects are placed in proper locations on ETAP
        /// </summary>
        public void CreateEtapXmlFileWithLayout(List<string> components, List<string> connections, Hashtable compToClass,StringBuilder tccBuilder)
        {
            StringBuilder connBuilder = new StringBuilder();
            // Connection strings come only from devices whose nTable is not 2, while the next loop
            // takes component XML from every device.
            foreach ( System.Collections.DictionaryEntry item in compToClass)
            {
                IDevice device = (IDevice)item.Value;
                if (device.nTable != 2)
                {
                    List<string> connStrs = device.GetXMLConnStr();

                    foreach (string str in connStrs)
                    {
                        connBuilder.Append(str);
                    }
                }
            }
            // Hashtable enumeration order is unspecified, so the device order in the output need
            // not match insertion order.
            foreach ( System.Collections.DictionaryEntry item in compToClass)
            {
                IDevice device = (IDevice)item.Value;
                m_sbComponentCmds.Append(device.GetETXml());
            }

            m_GU.DataName = FilePath;
            m_GU.Flat = 0;
            m_GU.Layout = 0;

            StreamWriter sw = m_GU.DataSW;

            // Here the device XML goes inside LAYOUT, after COMPONENTS is closed, so devices
            // "<X/>" and "<Y/>" give "</COMPONENTS><LAYOUT><X/><Y/></LAYOUT>".
            m_sbComponentCmds = new StringBuilder(string.Format("</COMPONENTS><LAYOUT>{0}</LAYOUT>", m_sbComponentCmds.ToString()));

            sw.WriteLine( m_sbComponentCmds.ToString() );

            //start connections
            connBuilder = new StringBuilder(string.Format("<CONNECTIONS>{0}</CONNECTIONS>",connBuilder.ToString() ));
            sw.WriteLine(connBuilder.ToString());
            
            
            
            string tccString = string.Format("<STAR>{0}</STAR>",tccBuilder.ToString());
            sw.WriteLine(tccString);

            sw.WriteLine(@"</PDE>");

            sw.Flush();
            sw.Close();
            sw = null;
            m_GU.SetSWNull();
        }
        
        /// <summary>
        /// Gives the same output shape as CreateEtapXmlFile1, but the component XML comes from the
        /// devices instead of the list, and CONNECTIONS and STAR follow the empty LAYOUT.
        /// </summary>
        public void CreateEtapXmlFileAutoLayout(List<string> components, List<string> connections, Hashtable compToClass, StringBuilder tccBuilder)
        {
            StringBuilder connBuilder = new StringBuilder();

            foreach (System.Collections.DictionaryEntry item in compToClass)
            {
                
                IDevice device = item.Value as IDevice;
                m_sbComponentCmds.Append(device.GetETXml());
            }

            foreach ( System.Collections.DictionaryEntry item in compToClass)
            {
                IDevice device = (IDevice)item.Value;
                
                if (device.nTable != 2)
                {
                    List<string> connStrs = device.GetXMLConnStr();

                    foreach (string str in connStrs)
                    {
                        connBuilder.Append(str);
                    }
                }
            }
            m_GU.DataName = FilePath;
            m_GU.Flat = 1;
            m_GU.Layout = 1;            
            
            StreamWriter sw = m_GU.DataSW;

            // The device XML stays before the closing COMPONENTS tag, whereas the layout method
            // moves it into LAYOUT.
            m_sbComponentCmds = new StringBuilder( string.Format("{0}</COMPONENTS><LAYOUT></LAYOUT>",m_sbComponentCmds));

            sw.WriteLine(m_sbComponentCmds.ToString());

            //start connections
            connBuilder = new StringBuilder(string.Format("<CONNECTIONS>{0}</CONNECTIONS>", connBuilder.ToString()));
            sw.WriteLine(connBuilder.ToString());

            string tccString = string.Format("<STAR>{0}</STAR>", tccBuilder.ToString());
            sw.WriteLine(tccString);
            sw.WriteLine(@"</PDE>");

            sw.Flush();
            sw.Close();
            sw = null;
            m_GU.SetSWNull();
        }
        /// <summary>
        /// Writes device XML grouped by type into Fuses, LVCBS and Relays under Devices. Flat and
        /// Layout are not assigned here, and m_sbComponentCmds is not used.
        /// </summary>
        public void CreateEtapPDXML( Hashtable compToClass)
        {
            StreamWriter sw;

            
            
            StringBuilder xmlRelays = new StringBuilder();
            StringBuilder xmlLVCBs = new StringBuilder();
            StringBuilder xmlFuses = new StringBuilder();            
            

            foreach (System.Collections.DictionaryEntry item in compToClass)
            {
                IDevice device = (IDevice)item.Value;
                // The three type checks are independent, so a device of more than one of these
                // types is appended to each matching group, and other devices are skipped.
                if (device is EZFuse)
                {
                    xmlFuses.Append(device.GetETXml());
                }
                if (device is EZLvcb)
                {
                    xmlLVCBs.Append(device.GetETXml());
                }
                if (device is EZUNIVERSALRELAY)
                {
                    xmlRelays.Append(device.GetETXml());
                }                                
            }
            m_GU.DataName = FilePath;
            sw = m_GU.DataSW;

            sw.WriteLine(string.Format("</COMPONENTS><Devices><Fuses>{0}</Fuses><LVCBS>{1}</LVCBS><Relays>{2}</Relays></Devices>", xmlFuses, xmlLVCBs, xmlRelays ));

            sw.WriteLine(@"</PDE>");

            
            sw.Flush();
            sw.Close();
            sw = null;
            m_GU.SetSWNull();
        }

        
    }
}
