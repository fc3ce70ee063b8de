/*
 * Walks a protection-device XML file forward-only for elements whose name DataExHelper gives for
 * the relay kind. One method lists each distinct function attribute once. The other collects, for
 * one chosen function, an SkmProtRelay per element with its name and the key-value pairs of its
 * nested Setting and Property elements. A new reader is opened and closed inside every call, so
 * calls are independent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace VelneNia
{
    static public class RelayProtXmlReader
    {
        static string xmlpath = string.Empty;
        /// <summary>
        /// Keeps first-seen order without repeats; a relay element with no function attribute adds
        /// null once.
        /// </summary>
        static public List<string> ReadFunctionProtRelay(string xml_path)
        {
            List<string> funcList = new List<string>();
            XmlReader mappingData = XmlReader.Create(xml_path);

            while (!mappingData.EOF)
            {
                if (mappingData.ReadToFollowing(GetRelayName()))
                {
                    string f = mappingData.GetAttribute("function");
                    if (!funcList.Contains(mappingData.GetAttribute("function")))
                    {
                        funcList.Add(mappingData.GetAttribute("function"));
                    }
                }
            }
            mappingData.Close();
            return funcList;
        }

        /// <summary>
        /// Returns the matches in document order; the list is empty when no relay element carries
        /// function_name.
        /// </summary>
        static public List<ISkmProtDevice> ReadProtRelay(string function_name, string xml_path)
        {
            List<ISkmProtDevice> skmRelByName = new List<ISkmProtDevice>();
            XmlReader mappingData = XmlReader.Create(xml_path);

            while (!mappingData.EOF)
            {
                if (mappingData.ReadToFollowing(GetRelayName()))
                {
                    string id = mappingData.GetAttribute("name");
                    string function = mappingData.GetAttribute("function");

                    // Ordinal, case-sensitive comparison. A missing function attribute gives null,
                    // which matches only when function_name is null too.
                    if (function == function_name)
                    {
                        SkmProtRelay skmr = new SkmProtRelay();
                        skmr.DeviceID = id;
                        skmr.FunctionName = function_name;
                        skmr.ProtFunction.name = function_name;
                        
                        // The inner reader sees only this relay element and its descendants.
                        XmlReader inner = mappingData.ReadSubtree();

                        while (inner.Read())
                        {
                            #region
                            if (inner.NodeType == XmlNodeType.Element)
                            {
                                if (inner.Name == "Setting")
                                {
                                    // The first attribute becomes the key and the second the
                                    // value, regardless of their names. A single attribute leaves
                                    // the reader in place and makes the value repeat the key, and
                                    // the first value for a key wins.
                                    inner.MoveToNextAttribute();
                                    string key = inner.Value;

                                    inner.MoveToNextAttribute();
                                    string setting = inner.Value;

                                    if (!skmr.ProtFunction.settings.ContainsKey(key))
                                    {
                                        skmr.ProtFunction.settings.Add(key, setting);
                                    }
                                }
                                // Property follows the same positional, first-wins read into the
                                // property map.
                                if (inner.Name == "Property")
                                {
                                    inner.MoveToNextAttribute();
                                    string key = inner.Value;

                                    inner.MoveToNextAttribute();
                                    string prop = inner.Value;

                                    if (!skmr.ProtFunction.property.ContainsKey(key))
                                    {
                                        skmr.ProtFunction.property.Add(key, prop);
                                    }
                                }
                            }
                            #endregion
                        }
                        skmRelByName.Add(skmr);
                        continue;
                    }
                }
            }
            mappingData.Close();
            return skmRelByName;
        }

        /// <summary>
        /// Element name lookup is routed through DataExHelper for the relay kind.
        /// </summary>
        static string GetRelayName()
        {
            return DataExHelper.GetProtDevName(ProtDevice.RELAY);
        }
    }
}
