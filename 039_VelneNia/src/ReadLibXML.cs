/*
 * Scans an XML library file once, front to back, and copies the names of elements that match a set
 * of regular-expression patterns into shared dictionaries on DataExHelper, keyed by a running
 * count. LVCBDictionary handles breaker names and RelayDictionary handles relay names. Each class
 * opens its reader in the constructor and uses it up in ReadToDictionary. Within one element, the
 * patterns are tried in order and the first match alone adds the name.
 */
using DraleLix;
using System.Xml;
using System.Text.RegularExpressions;

namespace VelneNia
{
    public class LVCBDictionary
    {
        string filePath;
        XmlReader reader;
        /// <summary>
        /// IsMatch treats these as regular expressions searched anywhere in the name, not as
        /// wildcards. "Sst*" means "Ss" followed by zero or more "t", so any name containing "Ss"
        /// matches, "SstTrip" included.
        /// </summary>
        string elemPatternSST = "Sst*";
        string elemPatternMCP = "Mcp*";
        string elemPatternEM = "ElectroMech*";
        string elemPatternTM = "ThermalMag*";

        public LVCBDictionary(string path)
        {
            filePath = path;
            // The file is opened here, so a bad path fails at construction. The reader only moves
            // forward, so a second ReadToDictionary call finds nothing more to read.
            reader = XmlReader.Create(path);
        }

        public void ReadToDictionary()
        {
            // Keys restart at 0 on each call and follow document order. For example, the elements
            // Root, SstA, Filter and McpB give key 0 for "SstA" and key 1 for "McpB".
            int count = 0;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name != "Filter")
                    {
                        if (Regex.IsMatch(reader.Name, elemPatternSST))
                        {
                            DataExHelper.LVCBLibValues.Add(count, reader.Name);
                            // The continue moves on to the next node, so a name that fits several
                            // patterns is added once.
                            count++; continue;
                        }
                        if (Regex.IsMatch(reader.Name, elemPatternMCP))
                        {
                            DataExHelper.LVCBLibValues.Add(count, reader.Name);
                            count++; continue;
                        }
                        if (Regex.IsMatch(reader.Name, elemPatternEM))
                        {
                            DataExHelper.LVCBLibValues.Add(count, reader.Name);
                            count++; continue;
                        }
                        if (Regex.IsMatch(reader.Name, elemPatternTM))
                        {
                            DataExHelper.LVCBLibValues.Add(count, reader.Name);
                            count++; continue;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Collects relay element names into DataExHelper.RelayLibValues using ten patterns, in the
    /// same way LVCBDictionary does.
    /// </summary>
    public class RelayDictionary
    {
        string filePath;
        XmlReader reader;
        string elemPatternGrd = "Grd*";
        string elemPatternGround = "Ground*";
        string elemPatternNeu = "Neu*";
        string elemPatternNeg = "Neg*";
        string elemPatternSenG = "SenG*";
        string elemPatternSenground = "Senground*";
        string elemPatternInstantaneous = "Instantaneous*";
        string elemPatternJam = "Jam*";
        string elemPatternOCLevel1 = "OCLevel1*";
        string elemPatternPh = "Ph*";

        public RelayDictionary(string path)
        {
            filePath = path;
            reader = XmlReader.Create(path);
        }

        public void ReadToDictionary()
        {
            int count = 0;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name != "Filter")
                    {
                        // "Grd*" is "Gr" followed by any number of d's, so a name such as
                        // "Ground1" is already added by this first test.
                        if (Regex.IsMatch(reader.Name, elemPatternGrd))
                        {
                            DataExHelper.RelayLibValues.Add(count, reader.Name);
                            count++; continue;
                        }
                        if (Regex.IsMatch(reader.Name, elemPatternGround))
                        {
                            DataExHelper.RelayLibValues.Add(count, reader.Name);
                            count++; continue;
                        }
                        if (Regex.IsMatch(reader.Name, elemPatternNeu))
                        {
                            DataExHelper.RelayLibValues.Add(count, reader.Name);
                            count++; continue;
                        }
                        if (Regex.IsMatch(reader.Name, elemPatternNeg))
                        {
                            DataExHelper.RelayLibValues.Add(count, reader.Name);
                            count++; continue;
                        }
                        if (Regex.IsMatch(reader.Name, elemPatternSenG))
                        {
                            DataExHelper.RelayLibValues.Add(count, reader.Name);
                            count++; continue;
                        }
                        if (Regex.IsMatch(reader.Name, elemPatternSenground))
                        {
                            DataExHelper.RelayLibValues.Add(count, reader.Name);
                            count++; continue;
                        }
                        if (Regex.IsMatch(reader.Name, elemPatternInstantaneous))
                        {
                            DataExHelper.RelayLibValues.Add(count, reader.Name);
                            count++; continue;
                        }
                        if (Regex.IsMatch(reader.Name, elemPatternJam))
                        {
                            DataExHelper.RelayLibValues.Add(count, reader.Name);
                            count++; continue;
                        }
                        if (Regex.IsMatch(reader.Name, elemPatternOCLevel1))
                        {
                            DataExHelper.RelayLibValues.Add(count, reader.Name);
                            count++; continue;
                        }
                        // The patterns are tried in the listed order, and this one runs last, only
                        // for names no earlier pattern matched.
                        if (Regex.IsMatch(reader.Name, elemPatternPh))
                        {
                            DataExHelper.RelayLibValues.Add(count, reader.Name);
                            count++; continue;
                        }
                    }
                }
            }
        }
    }
}
