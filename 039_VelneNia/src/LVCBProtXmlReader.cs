/*
 * Reads a protection-device XML file forward-only, looking for elements whose name DataExHelper
 * gives for the LVCB kind. One method gathers the distinct values of their function attribute. The
 * other turns each element with a chosen function into an SkmProtLVCB holding the device name and
 * the key-value pairs found in its nested Setting and Property elements. Every call creates and
 * closes its own reader, so nothing is shared between calls and their order does not matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace VelneNia
{
    static public class LVCBProtXmlReader
    {
        static string xmlpath = string.Empty;
        /// <summary>
        /// The result keeps first-seen order with no repeats, and a missing function attribute
        /// contributes null once. The list is empty when the file has no LVCB elements.
        /// </summary>
        static public List<string> ReadFunctionProtLVCB(string xml_path)
        {
            List<string> funcList = new List<string>();
            XmlReader mappingData = XmlReader.Create(xml_path);

            // ReadToFollowing advances from the current element, so adjacent LVCB elements are each
            // seen. Document order decides which devices are seen.
            while (!mappingData.EOF)
            {
                if (mappingData.ReadToFollowing(GetLVCBName()))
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
        /// Builds one SkmProtLVCB per element whose function attribute equals function_name under
        /// ordinal comparison, so a difference in case does not match; other elements are passed
        /// over.
        /// </summary>
        static public List<ISkmProtDevice> ReadProtLVCB(string function_name, string xml_path)
        {
            List<ISkmProtDevice> skmRelByName = new List<ISkmProtDevice>();
            XmlReader mappingData = XmlReader.Create(xml_path);

            while (!mappingData.EOF)
            {
                if (mappingData.ReadToFollowing(GetLVCBName()))
                {
                    string id = mappingData.GetAttribute("name");
                    string function = mappingData.GetAttribute("function");

                    if (function == function_name)
                    {
                        SkmProtLVCB skmr = new SkmProtLVCB();
                        skmr.DeviceID = id;
                        skmr.FunctionName = function_name;
                        skmr.ProtFunction.name = function_name;

                        // The subtree reader stops at this element's end tag, so only its own
                        // descendants feed the maps.
                        XmlReader inner = mappingData.ReadSubtree();

                        while (inner.Read())
                        {
                            #region
                            if (inner.NodeType == XmlNodeType.Element)
                            {
                                if (inner.Name == "Setting")
                                {
                                    // Key and value come from the first and second attributes in
                                    // order, not by attribute name: <Setting a="Delay" b="0.1"/>
                                    // adds Delay with value 0.1. If the key is already present,
                                    // the later value is dropped.
                                    inner.MoveToNextAttribute();
                                    string key = inner.Value;

                                    inner.MoveToNextAttribute();
                                    string setting = inner.Value;

                                    if (!skmr.ProtFunction.settings.ContainsKey(key))
                                    {
                                        skmr.ProtFunction.settings.Add(key, setting);
                                    }
                                }
                                // Property elements go through the same positional key-value read
                                // and first-wins rule, into the property map.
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
        /// Resolves the LVCB element name through DataExHelper each time a search starts.
        /// </summary>
        static string GetLVCBName()
        {
            return DataExHelper.GetProtDevName(ProtDevice.LVCB);
        }
    }
}
