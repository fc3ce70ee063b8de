/*
 * Scans a protection-device XML file with forward-only XmlReader passes for elements whose name
 * DataExHelper gives for the fuse kind. One method collects the distinct function attribute
 * values. The other builds an SkmProtFuse for each element whose function matches the one asked
 * for, filling its settings and property maps from nested Setting and Property elements. Each call
 * opens its own reader on the given path and closes it before returning, so the methods share no
 * state and may run in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace VelneNia
{
    static public class FuseProtXmlReader
    {
        static string xmlpath = string.Empty;
        /// <summary>
        /// Returns function names in first-seen document order, each once; an element lacking the
        /// function attribute adds a single null entry. When ReadToFollowing finds no further
        /// element, it leaves the reader at end of file, which ends the loop.
        /// </summary>
        static public List<string> ReadFunctionProtFuse(string xml_path)
        {
            List<string> funcList = new List<string>();
            XmlReader mappingData = XmlReader.Create(xml_path);

            while (!mappingData.EOF)
            {
                if (mappingData.ReadToFollowing(GetFuseName()))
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
        /// Returns one device per matching element in document order, or an empty list when none
        /// match. DeviceID is the element's name attribute and is null when that attribute is
        /// absent.
        /// </summary>
        static public List<ISkmProtDevice> ReadProtFuse(string function_name, string xml_path)
        {
            List<ISkmProtDevice> skmRelByName = new List<ISkmProtDevice>();
            XmlReader mappingData = XmlReader.Create(xml_path);

            while (!mappingData.EOF)
            {
                if (mappingData.ReadToFollowing(GetFuseName()))
                {
                    string id = mappingData.GetAttribute("name");
                    string function = mappingData.GetAttribute("function");

                    if (function == function_name)
                    {
                        SkmProtFuse skmr = new SkmProtFuse();
                        skmr.DeviceID = id;
                        skmr.FunctionName = function_name;
                        skmr.ProtFunction.name = function_name;

                        // ReadSubtree confines the inner loop to this element and its descendants,
                        // so Setting and Property elements of later devices are not picked up
                        // here.
                        XmlReader inner = mappingData.ReadSubtree();

                        while (inner.Read())
                        {
                            if (inner.NodeType == XmlNodeType.Element)
                            {
                                if (inner.Name == "Setting")
                                {
                                    // Setting is read by position: the first attribute is the key
                                    // and the second the value, whatever they are called, so
                                    // <Setting k="Pickup" v="2"/> stores Pickup mapped to 2. With
                                    // a single attribute the second move fails and leaves the
                                    // reader in place, so the value equals the key. A repeated key
                                    // keeps its first value.
                                    inner.MoveToNextAttribute();
                                    string key = inner.Value;

                                    inner.MoveToNextAttribute();
                                    string setting = inner.Value;
                                    if (!skmr.ProtFunction.settings.ContainsKey(key))
                                    {
                                        skmr.ProtFunction.settings.Add(key, setting);
                                    }
                                }
                                // Property uses the same positional attribute read and first-wins
                                // rule, and fills the property map.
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
                        }
                        skmRelByName.Add(skmr);
                        continue;
                    }
                }
            }
            mappingData.Close();
            return skmRelByName;
        }

        static string GetFuseName()
        {
            return DataExHelper.GetProtDevName(ProtDevice.FUSE);
        }
    }
}
