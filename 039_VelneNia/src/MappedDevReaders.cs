using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace VelneNia
{
    /// <summary>
    /// Reads the fuses of a saved mapping file (SaveMappingData.xml, written by MappingDevXml) back into pairs of
    /// the imported fuse and its library fuse, as MappedRelayDevReader does for the relays. A file saved for another
    /// project is not read.
    /// </summary>
    public class MappedFuseDevReader
    {
        private readonly string m_XmlPath;
        private readonly string m_ProjectName;
        private readonly Dictionary<PTWFuse, ETapFuse> m_FuseDict = new Dictionary<PTWFuse, ETapFuse>(new PTWFuseEqualityComparer());

        public Dictionary<PTWFuse, ETapFuse> FuseDict { get { return m_FuseDict; } }

        public MappedFuseDevReader(string xmlPath, string projectName)
        {
            m_XmlPath = xmlPath;
            m_ProjectName = projectName;
        }

        /// <summary>False when the file can't be read or belongs to another project.</summary>
        public bool ReadXmlToDict()
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(m_XmlPath))
                {
                    if (!MappedDevXml.IsProject(reader, m_ProjectName))
                    {
                        return false;
                    }
                    while (reader.ReadToFollowing("Fuse"))
                    {
                        PTWFuse ptw = new PTWFuse();
                        ETapFuse etap = new ETapFuse();
                        if (reader.ReadToFollowing("PTWFuse"))
                        {
                            MappedDevXml.SetProperties(reader, ptw);
                        }
                        if (reader.ReadToFollowing("ETAPFuse"))
                        {
                            MappedDevXml.SetProperties(reader, etap);
                            // Only the library properties the fuse keeps are taken.
                            if (reader.ReadToFollowing("FuseProperty"))
                            {
                                while (reader.MoveToNextAttribute())
                                {
                                    NORRITIXFuseXmlProp prop = Helper.NorritixFuseXmlProp_Dict.FindKeyFromValue<NORRITIXFuseXmlProp, string>(reader.Name);
                                    if (etap.FuseProperty.ContainsKey(prop))
                                    {
                                        etap.FuseProperty[prop] = new KeyValuePair<string, string>(reader.Name, reader.Value);
                                    }
                                }
                            }
                        }
                        // The library fuse is the imported fuse's mapping and carries its name, as auto-mapping gives it
                        // (a mapping edited in the grid is saved without one).
                        etap.DeviceID = ptw.PtwDevName;
                        if (!m_FuseDict.ContainsKey(ptw))
                        {
                            m_FuseDict.Add(ptw, etap);
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Reads the breakers of a saved mapping file back into pairs of the imported breaker and its library breaker
    /// with its trip-unit settings. A file saved for another project is not read.
    /// </summary>
    public class MappedLVCBDevReader
    {
        private readonly string m_XmlPath;
        private readonly string m_ProjectName;
        private readonly Dictionary<PTWLVCB, ETapLVCB> m_LVCBDict = new Dictionary<PTWLVCB, ETapLVCB>(new PTWLVCBEqualityComparer());

        public Dictionary<PTWLVCB, ETapLVCB> LVCBDict { get { return m_LVCBDict; } }

        public MappedLVCBDevReader(string xmlPath, string projectName)
        {
            m_XmlPath = xmlPath;
            m_ProjectName = projectName;
        }

        /// <summary>False when the file can't be read or belongs to another project.</summary>
        public bool ReadXmlToDict()
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(m_XmlPath))
                {
                    if (!MappedDevXml.IsProject(reader, m_ProjectName))
                    {
                        return false;
                    }
                    while (reader.ReadToFollowing("LVCB"))
                    {
                        PTWLVCB ptw = new PTWLVCB();
                        ETapLVCB etap = new ETapLVCB();
                        if (reader.ReadToFollowing("PTWLVCB"))
                        {
                            MappedDevXml.SetProperties(reader, ptw);
                        }
                        if (reader.ReadToFollowing("ETAPLVCB"))
                        {
                            MappedDevXml.SetProperties(reader, etap);
                            if (reader.ReadToFollowing("TripProperty"))
                            {
                                while (reader.MoveToNextAttribute())
                                {
                                    NorritixLVCBXmlElem elem;
                                    if (Enum.TryParse(reader.Name, out elem))
                                    {
                                        etap.TripProperty[elem] = new KeyValuePair<string, string>(reader.Name, reader.Value);
                                    }
                                }
                            }
                        }
                        if (!m_LVCBDict.ContainsKey(ptw))
                        {
                            m_LVCBDict.Add(ptw, etap);
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>What the mapping-file readers share: the project check and attributes onto same-named properties.</summary>
    internal static class MappedDevXml
    {
        /// <summary>The Devices element names the project it was saved for (SKMProjectName).</summary>
        internal static bool IsProject(XmlReader reader, string projectName)
        {
            if (reader.ReadToFollowing("Devices") && reader.MoveToAttribute("SKMProjectName"))
            {
                return reader.Value == projectName;
            }
            return true;
        }

        /// <summary>Each attribute of the current element onto the property of that name; empty values are left out.</summary>
        internal static void SetProperties(XmlReader reader, object target)
        {
            var cast = new MappedRelayDevReader(null, null);
            while (reader.MoveToNextAttribute())
            {
                PropertyInfo prop = target.GetType().GetProperty(reader.Name);
                if (prop != null && prop.CanWrite && !string.IsNullOrEmpty(reader.Value))
                {
                    prop.SetValue(target, cast.CastPropValue(prop, reader.Value), null);
                }
            }
            reader.MoveToElement();
        }
    }
}
