/*
 * Turns device XML nodes into a sorted DataView and builds the Excel side of a device export:
 * per-device worksheet names and a contents sheet with hyperlinks. setDeviceTable flattens each
 * device element, adding sub-node attributes, cable data and CONNECT_ attributes from
 * getConnectionXML or getConnectionforEqCable, then infers m_dvDevice from the combined XML.
 * setPropTagsAndIndex and setUniqueWorksheetNames read m_dvDevice. addContents needs both
 * m_dvDevice and the ID-to-sheet-name map from setUniqueWorksheetNames, so it must run after them.
 * Both connection helpers overwrite the RowFilter on the shared m_dvConnections and leave it set.
 */
namespace TorraLix
{
    using Infragistics.Win.UltraWinGrid;
    using Microsoft.Win32;
    using System;
    using ETDataX;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using TormeLia;
    using TELTERIX;
    using Excel = Microsoft.Office.Interop.Excel;
    using Microsoft.Office.Interop.Excel;

    public partial class ExcelMachine : DataEx
    {
        private int setDeviceTable(XmlNodeList devNodes, string devType)
        {
            // The root tag is the device tag plus "s", e.g. devType "MOTOR" gives <MOTORs>. The
            // closing tag is appended only when at least one device was added.
            StringBuilder sb = new StringBuilder(string.Format("<{0}s>", devType));
            string xpath;
            string elementXml;
            string attributesXml;
            string connectionXml;
            string[] subNodeNames;
            bool checkModelType;
            string attributeText;
            XmlNode subNode;
            XmlNode attribute;
            XmlNodeList cableNodes;
            XmlNode cableNode;
            IEnumerator enumerator;
            string validEquipmentCable;
            StringReader textReader = null;
            DataSet dataSet = null;
            XmlNode oldChild = null;
            ETCableAccess eA = null;
            string outerXml = null;
            // elementStart is the text "<devType " that opens each element. Every Replace on it
            // below inserts attributes right after the tag name, so they land on the device
            // element itself.
            string elementStart = string.Format("<{0} ", devType);
            int deviceCount = 0;
			// 'Model', 'Load' may not exist
			// 'Load' has incorrect value
			// LoadTorqueType="2"
            foreach (XmlNode node in devNodes)
            {
                // Devices whose parent node is DUMPSTERS are skipped and not counted.
                if (node.ParentNode.Name != "DUMPSTERS")
                {
                    deviceCount++;
                    subNode = null;
                    subNodeNames = new string[] { "Model", "Load", "StartDev" };
                    checkModelType = true;
                    foreach (string subNodeName in subNodeNames)
                    {
                        xpath = string.Format("./{0}", subNodeName);
                        subNode = node.SelectSingleNode(xpath);
                        // When the Model sub-node is missing but a ModelType attribute exists, the
                        // later ModelType rules are skipped, and a ModelType of "5" is reset to
                        // "0".
                        if ((subNode == null) && (subNodeName.Equals("Model") && (node.Attributes["ModelType"] != null)))
                        {
                            checkModelType = false;
                            if (node.Attributes["ModelType"].Value == "5")
                            {
                                node.Attributes["ModelType"].Value = "0";
                            }
                        }
                        // Only a missing Load sub-node with LoadTorqueType "2" falls through to
                        // reset that value to "0"; every other case continues.
                        if (((subNode != null) || !subNodeName.Equals("Load")) || ((node.Attributes["LoadTorqueType"] == null) || !node.Attributes["LoadTorqueType"].Value.Equals("2")))
                        {
                            continue;
                        }
                        node.Attributes["LoadTorqueType"].Value = "0";
                    }
                    // Runs when a Model sub-node exists or ModelType is absent. With ModelCKTType
                    // "5", a ModelType of "2" becomes "5". A ModelType of "0" or "5" also becomes
                    // "5" and copies CharacLibApp and CharacLibID into ModelLibApp and ModelLibID.
                    if (checkModelType)
                    {
                        string modelType = (node.Attributes["ModelType"] != null) ? node.Attributes["ModelType"].Value : string.Empty;
                        string modelCktType = (node.Attributes["ModelCKTType"] != null) ? node.Attributes["ModelCKTType"].Value : string.Empty;
                        if ((!modelType.Equals(string.Empty) && !modelCktType.Equals(string.Empty)) && (modelCktType.Equals("5") && modelType.Equals("2")))
                        {
                            node.Attributes["ModelType"].Value = "5";
                        }
                        else if ((!modelType.Equals(string.Empty) && !modelCktType.Equals(string.Empty)) && (modelCktType.Equals("5") && (modelType.Equals("0") || modelType.Equals("5"))))
                        {
                            node.Attributes["ModelType"].Value = "5";
                            node.Attributes["ModelLibApp"].Value = node.Attributes["CharacLibApp"].Value;
                            node.Attributes["ModelLibID"].Value = node.Attributes["CharacLibID"].Value;
                        }
                    }
                    // The edits above change the node in memory, so its OuterXml already carries
                    // the normalised values.
                    elementXml = node.OuterXml;
                    // If GetCableAccessXML returns text not starting with "Error", that text is
                    // inserted right after the CableAccess attribute, which is located by the
                    // attribute's own OuterXml text.
                    oldChild = node.Attributes.GetNamedItem("CableAccess");
                    if (oldChild != null)
                    {
                        eA = new ETCableAccess();
                        outerXml = eA.GetCableAccessXML(oldChild.Value);
                        if (!outerXml.StartsWith("Error"))
                        {
                            elementXml = elementXml.Replace(" " + oldChild.OuterXml, string.Format(" {0} {1}", oldChild.OuterXml, outerXml));
                        }
                    }
                    // Each child of a Model, Load or StartDev sub-node becomes dotted attributes
                    // on the device start tag. For example, <Model><Rating kW="5"/></Model> adds
                    // Model.Rating.kW="5".
                    foreach (string subNodeName in subNodeNames)
                    {
                        xpath = string.Format("./{0}", subNodeName);
                        subNode = node.SelectSingleNode(xpath);
                        if (subNode != null)
                        {
                            foreach (XmlNode childNode in subNode.ChildNodes)
                            {
                                attributesXml = string.Empty;
                                foreach (XmlNode childAttribute in childNode.Attributes)
                                {
                                    attributeText = string.Format("{0}.{1}.{2}", subNodeName, childNode.Name, childAttribute.OuterXml);
                                    attributesXml = string.Format("{0} {1}", attributesXml, attributeText);
                                }
                                elementXml = elementXml.Replace(elementStart, string.Format("{0}{1} ", elementStart, attributesXml));
                            }
                        }
                    }
                    // Wire devices get no CONNECT_ attributes. An equipment cable with a
                    // ParentName takes its connection from its parent's connection rows rather
                    // than its own.
                    if (devType != m_GU.DevXMLTag(E_Num.Wire))
                    {
                        if ((node.Attributes["ParentName"] != null) && ((node.Attributes["EquipmentCable"] != null) && (node.Attributes["EquipmentCable"].Value == "1")))
                        {
                            connectionXml = getConnectionforEqCable(node.Attributes["ParentName"].Value);
                        }
                        else
                        {
                            connectionXml = getConnectionXML(elementXml, node);
                        }
                        elementXml = elementXml.Replace(elementStart, string.Format("{0}{1} ", elementStart, connectionXml));
                    }
                    // For a load flagged ValidEquipmentCable="1", CABLE nodes are searched
                    // document-wide through the // XPath. The loop stops at the cable whose
                    // ParentName matches the load's ID case-insensitively and whose ParentIID
                    // equals the load's IID.
                    if (m_GU.IsLoad(devType) && (node.Attributes.GetNamedItem("ValidEquipmentCable") != null))
                    {
                        validEquipmentCable = node.Attributes["ValidEquipmentCable"].Value;
                        if (validEquipmentCable == "1")
                        {
                            cableNodes = node.ParentNode.SelectNodes("//CABLE");
                            cableNode = null;
                            enumerator = cableNodes.GetEnumerator();
                            string parentName = string.Empty;
                            string parentIID = string.Empty;
                            string[] cableAccess = null;
                            while (enumerator.MoveNext())
                            {
                                cableNode = (XmlNode)enumerator.Current;
                                if (cableNode.Name == "CABLE")
                                {
                                    attribute = cableNode.Attributes.GetNamedItem("ParentName");
                                    if (attribute != null)
                                    {
                                        parentName = attribute.Value.ToLower();
                                    }
                                    attribute = cableNode.Attributes.GetNamedItem("ParentIID");
                                    if (attribute != null)
                                    {
                                        parentIID = attribute.Value;
                                    }
                                    attribute = cableNode.Attributes.GetNamedItem("CableAccess");
                                    if (attribute != null)
                                    {
                                        cableAccess = attribute.Value.Split(new char[] { '|' });
                                    }
                                    if (node.Attributes.GetNamedItem("ID").Value.ToLower().Equals(parentName) && node.Attributes.GetNamedItem("IID").Value.Equals(parentIID))
                                    {
                                        break;
                                    }
                                }
                            }
                            if ((cableNode != null) && (cableAccess != null))
                            {
                                attributesXml = string.Empty;
                                // CableAccess is a '|'-separated list: item 0 feeds Source, 1
                                // Insulation, 4 Conductor, 5 CondPerCable and 6 Installation. A
                                // list too short for an item yields an empty value. The spaces
                                // around '=' are still valid XML attribute syntax.
                                attributesXml += "Cable.Source = \"" + ((cableAccess.Length > 0) ? cableAccess[0] : string.Empty) + "\" ";
                                attributesXml += "Cable.Insulation = \"" + ((cableAccess.Length > 1) ? cableAccess[1] : string.Empty) + "\" ";
                                attributesXml += "Cable.Installation = \"" + ((cableAccess.Length > 6) ? cableAccess[6] : string.Empty) + "\" ";
                                attributesXml += "Cable.Conductor = \"" + ((cableAccess.Length > 4) ? cableAccess[4] : string.Empty) + "\" ";
                                attributesXml += "Cable.NumberOfWires = \"" + cableNode.Attributes.GetNamedItem("NumberOfWires").Value + "\" ";
                                attributesXml += "Cable.CabSize = \"" + cableNode.Attributes.GetNamedItem("CabSize").Value + "\" ";
                                attributesXml += "Cable.LengthValue = \"" + cableNode.Attributes.GetNamedItem("LengthValue").Value + "\" ";
                                attributesXml += "Cable.PhaseValue = \"" + cableNode.Attributes.GetNamedItem("PhaseValue").Value + "\" ";
                                attributesXml += "Cable.LengthUnit = \"" + cableNode.Attributes.GetNamedItem("CableLengthUnit").Value + "\" ";
                                attributesXml += "Cable.CalcStandard = \"" + cableNode.Attributes.GetNamedItem("CalcStandard").Value + "\" ";
                                attributesXml += "Cable.Ta = \"" + cableNode.Attributes.GetNamedItem("Ta").Value + "\" ";
                                attributesXml += "Cable.Tc = \"" + cableNode.Attributes.GetNamedItem("Tc").Value + "\" ";
                                attributesXml += "Cable.AmpacityBase = \"" + cableNode.Attributes.GetNamedItem("AmpacityBase").Value + "\" ";
                                attributesXml += "Cable.AmpacityDerated = \"" + cableNode.Attributes.GetNamedItem("AmpacityDerated").Value + "\" ";
                                attributesXml += "Cable.RacewayType = \"" + cableNode.Attributes.GetNamedItem("RacewayType").Value + "\" ";
                                attributesXml += "Cable.TrayDepth = \"" + cableNode.Attributes.GetNamedItem("TrayDepth").Value + "\" ";
                                attributesXml += "Cable.TrayWidth = \"" + cableNode.Attributes.GetNamedItem("TrayWidth").Value + "\" ";
                                attributesXml += "Cable.FillPercentage = \"" + cableNode.Attributes.GetNamedItem("FillPercentage").Value + "\" ";
                                attributesXml += "Cable.CableODValue = \"" + cableNode.Attributes.GetNamedItem("CableODValue").Value + "\" ";
                                attributesXml += "DesignMF = \"" + cableNode.Attributes.GetNamedItem("DesignMF").Value + "\" ";
                                // CondPerCable keeps only the text before the first '/', e.g.
                                // "3/C" gives "3".
                                attributesXml += "Cable.CondPerCable = \"" + ((cableAccess.Length > 5) ? cableAccess[5].Substring(0, cableAccess[5].IndexOf("/")) : string.Empty) + "\" ";
                                elementXml = elementXml.Replace(elementStart, string.Format("{0}{1} ", elementStart, attributesXml));
                            }
                        }
                    }
                    sb.Append(elementXml);
                }
            }
            // With no devices counted, m_dvDevice is left unchanged and 0 is returned.
            if (deviceCount == 0)
            {
                return deviceCount;
            }
            sb.AppendFormat("</{0}s>", devType);
            textReader = new StringReader(sb.ToString());
            dataSet = new DataSet();
            // InferSchema builds tables from the element shapes, and Tables[0] is taken as the
            // device table. Its view is sorted by ID, which sets the order of every later pass
            // over m_dvDevice.
            dataSet.ReadXml(textReader, XmlReadMode.InferSchema);
            m_dvDevice = new DataView(dataSet.Tables[0]);
            m_dvDevice.Sort = "[ID] ASC";
            return deviceCount;
        }

        /// <summary>
        /// Finds the elements wired to one device and returns them as CONNECT_ attribute text. The
        /// excluded device tags are uppercased so they compare against the uppercased element names
        /// read from each connection row.
        /// </summary>
        private string getConnectionXML(string elementXML, XmlNode nodeDev)
        {
            string filterExpression;
            string fromID;
            string toID;
            string deviceID;
            string fromElement;
            string toElement;
            string pin;
            string[] connectedIDs;
            int pinIndex;
            try
            {
                if (m_dvConnections == null)
                {
                    return string.Empty;
                }
                E_Num[] excludedTypes = new E_Num[] { E_Num.OneWinding, E_Num.TwoWinding, E_Num.PTInductive, E_Num.FuseSingle, E_Num.FuseMulti, E_Num.Generator, E_Num.Indicator, E_Num.Lightning, E_Num.OneWindingReactor, E_Num.TwoWindingCapacitor, E_Num.TwoWindingReactor };
                string[] excludedTags = new string[excludedTypes.GetLength(0)];
                for (int i = 0; i <= excludedTypes.GetUpperBound(0); i++)
                {
                    excludedTags[i] = m_GU.DevXMLTag(excludedTypes[i]).ToUpper();
                }
                deviceID = nodeDev.Attributes["ID"].Value.Trim();
                // Rows are kept when their trimmed FromID or ToID equals the device ID. Single
                // quotes are doubled for the filter literal, so an ID O'B becomes 'O''B'.
                filterExpression = string.Format("TRIM([FromID]) = '{0}' OR TRIM([ToID]) = '{0}'", deviceID.Replace("'", "''"));
                m_dvConnections.RowFilter = filterExpression;
                connectedIDs = new string[] { string.Empty, string.Empty, string.Empty };
                foreach (DataRowView view in m_dvConnections)
                {
                    fromID = m_GU.stringReader(view["FromID"]).Trim();
                    toID = m_GU.stringReader(view["ToID"]).Trim();
                    toID = m_GU.CXML(toID);
                    fromID = m_GU.CXML(fromID);
                    fromElement = m_GU.stringReader(view["FromElement"]).Trim().ToUpper();
                    toElement = m_GU.stringReader(view["ToElement"]).Trim().ToUpper();
                    fromElement = m_GU.CXML(fromElement);
                    toElement = m_GU.CXML(toElement);
                    // Each reportable row fills the slot given by the device's pin with the ID at
                    // the other end. As From, the device uses FromPin and stores ToID; as To, it
                    // uses ToPin and stores FromID. connectedIDs has three slots, so pins must be
                    // 0 to 2. Any other pin throws, and the catch shows a message and returns an
                    // empty string.
                    if (isReportableConnection(excludedTags, fromElement, toElement))
                    {
                        if (string.Compare(fromID, m_GU.CXML(deviceID), true) == 0)
                        {
                            pin = m_GU.stringReader(view["FromPin"]);
                            pinIndex = m_GU.CInt(pin);
                            connectedIDs[pinIndex] = m_GU.stringReader(view["ToID"]);
                        }
                        if (string.Compare(toID, m_GU.CXML(deviceID), true) == 0)
                        {
                            pin = m_GU.stringReader(view["ToPin"]);
                            pinIndex = m_GU.CInt(pin);
                            connectedIDs[pinIndex] = m_GU.stringReader(view["FromID"]);
                        }
                    }
                }
                // One-terminal devices report slot 0 only, three-terminal devices all three slots,
                // and all others slots 0 and 1. For example, pin 0 to B1 and pin 1 to B2 gives
                // CONNECT_FromElement = 'B1' CONNECT_ToElement1 = 'B2'.
                if (m_GU.IsOneTermDev(nodeDev.Name))
                {
                    return string.Format("CONNECT_FromElement = '{0}'", m_GU.CXML(connectedIDs[0]));
                }
                if (m_GU.IsThreeTermDev(nodeDev.Name))
                {
                    return string.Format("CONNECT_FromElement = '{0}' CONNECT_ToElement1 = '{1}' CONNECT_ToElement2 = '{2}'", new object[] { m_GU.CXML(connectedIDs[0]), m_GU.CXML(connectedIDs[1]), m_GU.CXML(connectedIDs[2]) });
                }
                return string.Format("CONNECT_FromElement = '{0}' CONNECT_ToElement1 = '{1}'", m_GU.CXML(connectedIDs[0]), m_GU.CXML(connectedIDs[1]));
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "getConnectionXML", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return string.Empty;
            }
        }

        /// <summary>
        /// A connection is dropped when either end's tag is in the excluded list, starts with "GR",
        /// or equals "PROXY". All checks compare exact uppercase text, so callers must pass
        /// uppercased tags.
        /// </summary>
        private bool isReportableConnection(string[] notValidElementTags, string fromTag, string toTag)
        {
            if (notValidElementTags.Contains<string>(fromTag) || notValidElementTags.Contains<string>(toTag))
            {
                return false;
            }
            if (fromTag.StartsWith("GR") || toTag.StartsWith("GR"))
            {
                return false;
            }
            if ((fromTag == "PROXY") || (toTag == "PROXY"))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds m_htpropTag_propIndex, which maps each property tag in column 1 of m_arOutData to
        /// its row index when m_dvDevice has a column of that name. It also returns arBlankVals,
        /// shaped like m_arOutData with the same lower bounds.
        /// </summary>
        private void setPropTagsAndIndex(out object[,] arBlankVals)
        {
            try
            {
                this.m_htpropTag_propIndex = new Hashtable();
                string key;
                StringBuilder builder = new StringBuilder(string.Empty);
                int[] lengths = new int[2];
                int[] lowerBounds = new int[2];
                lowerBounds[0] = this.m_arOutData.GetLowerBound(0);
                lowerBounds[1] = this.m_arOutData.GetLowerBound(1);
                lengths[0] = this.m_arOutData.GetLength(0);
                lengths[1] = this.m_arOutData.GetLength(1);
                arBlankVals = (object[,]) Array.CreateInstance(typeof(object), lengths, lowerBounds);
                // Rows run from 1 to the row count, so m_arOutData is expected to be 1-based, as
                // Excel range arrays are. Only columns 1 and 2 of arBlankVals are set to null.
                for (long i = 1L; i <= this.m_arOutData.GetLength(0); i += 1L)
                {
                    arBlankVals[i, 1] = null;
                    arBlankVals[i, 2] = null;
                    key = m_GU.stringReader(this.m_arOutData[i, 1]);
                    if (this.m_dvDevice.Table.Columns.Contains(key))
                    {
                        // Hashtable.Add throws on a repeated tag. The catch then sets arBlankVals
                        // to null and shows the message.
                        this.m_htpropTag_propIndex.Add(key, i);
                    }
                    else
                    {
                        // Tags with no matching device column are each indented 20 spaces, one per
                        // line, and logged together as properties not exported.
                        builder.AppendFormat("{0}\r\n", key.PadLeft(key.Length + 20, ' '));
                    }
                }
                if (builder.Length != 0)
                {
                    this.m_XmlLog.AddItemNode(this.m_XLDataEMs[(int)XLDataEMs.PropertiesNotExportedFrolordeLin].Name, "All Items", "NotExported Properties", builder.ToString());
                }
            }
            catch (Exception exception)
            {
                arBlankVals = null;
                MessageBox.Show(exception.Message, "setPropTagsAndIndex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Fills the contents sheet with one row per device and links each row to cell A1 of that
        /// device's sheet. Each row is copied from the template row at the contents data address,
        /// with the template sheet name swapped for the device's sheet. It depends on
        /// m_htetapID_wsName from setUniqueWorksheetNames.
        /// </summary>
        private void addContents()
        {
            Excel.Worksheet worksheet = null;
            Excel.Range range = null;
            Excel.Range range2 = null;
            try
            {
                worksheet = (Excel.Worksheet)m_XLSheets[m_ContentsWSName];
                // Offsets 8 and 9 from m_ExportParamStartRow match
                // ExportParams.ContentsDataAddress and ExportParams.ContentsHyperlinkCol, and the
                // value sits in column 2.
                string contentsDataAddress = m_GU.stringReader(m_arInData[m_ExportParamStartRow + 8, 2]);
                string hyperlinkColumn = m_GU.stringReader(m_arInData[m_ExportParamStartRow + 9, 2]);
                range2 = (Excel.Range)worksheet.get_Range(contentsDataAddress, Type.Missing);
                object[,] inData = (object[,])range2.Formula;
                ReleaseMem(range2);
                RangeDimensions rows = new RangeDimensions();
                getRowAndColFromRange(contentsDataAddress, ref rows);
                // The output range starts at the template's start row and spans one row per mapped
                // device, e.g. start row 5 with 10 devices gives rows 5 to 14.
                rows.EndRow = (rows.StartRow + this.m_htetapID_wsName.Count) - 1;
                string contentsRange = getRangeFromRowAndCol(rows);
                object[,] contentsData = new object[this.m_dvDevice.Count, (rows.EndColumn - rows.StartColumn) + 1];
                int rowIndex = 0;
                string deviceID = string.Empty;
                foreach (DataRowView view in this.m_dvDevice)
                {
                    if (!(view["ID"].ToString() == ""))
                    {
                        deviceID = view["ID"].ToString();
                        if (deviceID.StartsWith(" ="))
                        {
                            deviceID = deviceID.Remove(0, 1);
                        }
                        object wsNameValue = this.m_htetapID_wsName[deviceID];
                        string sheetName;
                        // When workSheetNamesDict has an entry, that name replaces the mapped
                        // name. The result is then quoted for a formula reference with inner
                        // quotes doubled, so O'B becomes 'O''B'.
                        if (!workSheetNamesDict.TryGetValue(wsNameValue.ToString(), out sheetName))
                        {
                            sheetName = wsNameValue.ToString();
                        }
                        if (sheetName.Contains("'"))
                        {
                            sheetName = sheetName.Replace("'", "''");
                        }
                        sheetName = string.Format("'{0}'", sheetName);
                        long column = inData.GetLowerBound(1);
                        while (column <= inData.GetUpperBound(1))
                        {
                            // Each template cell's formula text comes from the first row of
                            // inData. Column c goes to index c-1, which assumes the 1-based array
                            // Excel returns.
                            string strCellValue = m_GU.stringReader(inData[inData.GetLowerBound(0), column]);
                            strCellValue = strCellValue.Replace(m_ExportTemplateWSName, sheetName);
                            contentsData[rowIndex, ((int)column) - 1] = strCellValue;
                            column++;
                        }
                        long columnInNumbers = getColNum(hyperlinkColumn);
                        range = (Excel.Range)worksheet.get_Range(string.Format("{0}{1}", hyperlinkColumn, rowIndex + rows.StartRow), Type.Missing);
                        // The link sits in the hyperlink column on this device's row and targets
                        // A1 of the quoted sheet. Its display text is the contentsData entry
                        // indexed by the hyperlink column's number.
                        range.Hyperlinks.Add(range, string.Empty, string.Format("{0}!A1", sheetName), string.Empty, contentsData[rowIndex, columnInNumbers]);
                        ReleaseMem(range);
                        rowIndex++;
                        m_GU.Increment();
                    }
                }
                // Formats are copied from the template range and pasted over the whole output
                // range before any values are written, so every row takes the template's look.
                range2 = (Excel.Range)worksheet.get_Range(contentsDataAddress, Type.Missing);
                range2.Copy(Type.Missing);
                range = (Excel.Range)worksheet.get_Range(contentsRange, Type.Missing);
                range.PasteSpecial(XlPasteType.xlPasteFormats, XlPasteSpecialOperation.xlPasteSpecialOperationNone, false, false);
                for (int i = 0; i < contentsData.GetLength(0); i++)
                {
                    for (int j = 0; j < contentsData.GetLength(1); j++)
                    {
                        contentsData[i, j].ToString();
                        try
                        {
                            // A cell that rejects its value gets the fixed error text instead, and
                            // the loop goes on to the next cell.
                            range.Cells[i + 1, j + 1] = contentsData[i, j];
                            continue;
                        }
                        catch (Exception)
                        {
                            contentsData[i, j].ToString();
                            range.Cells[i + 1, j + 1] = "LORDELIN PDE Error!";
                            continue;
                        }
                    }
                    m_GU.Increment();
                }
                ReleaseMem(range);
                ReleaseMem(range2);
                // On success the contents sheet is activated, progress is hidden and Excel is made
                // visible. Any earlier failure shows a support message and calls AbortProcess.
                worksheet.Activate();
                ReleaseMem(worksheet);
                m_GU.HideProgress();
                this.m_XLApp.Visible = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid Process, Please contact LORDELIN for further support", "addContents", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                AbortProcess();
            }
        }

		/// <summary>
		/// Advances the counter count by at least one, skipping the seven listed codes, and returns
		/// the character for the new value. count keeps its value between calls, so each call
		/// yields a different character.
		/// </summary>
		private char GetValidChar()
        {
			do
			{
				count++;
			}
			while (count == 91 || count == 92 || count == 93 || count == 42 || count == 63 || count == 47 || count == 58);

			return Convert.ToChar(count);
        }

		/// <summary>
		/// Every Replace below calls GetValidChar even when the character is absent, so each name
		/// advances count seven times. Each forbidden character gets its own replacement character.
		/// </summary>
		private string getValidExcelWSName(string name)
        {
			string originalName = name;
			char apostrophe = '\'';
			string strHistory = "History";

			name = name.Replace('\\', GetValidChar());
			name = name.Replace('/', GetValidChar());
			name = name.Replace('?', GetValidChar());
			name = name.Replace('*', GetValidChar());
			name = name.Replace('[', GetValidChar());
			name = name.Replace(']', GetValidChar());
			name = name.Replace(':', GetValidChar());

			// first, the name can not contain the word “History”...
			if (name.ToLower().Contains("history") && name.Length == strHistory.Length)
            {
                // concatenate a letter to the name after it is reassigned a valid string
                name = originalName + "_";
            }
			// it can not end with apostrophe.
			if (name[name.Length - 1].Equals(apostrophe))
			{
				name += "_";
			}
			// A name that starts with "=" after leading spaces gets a leading underscore, e.g.
			// "=A" becomes "_=A".
			if (name.TrimStart().StartsWith("="))
			{
				name = "_" + name;
			}

			return name;
		}

        /// <summary>
        /// Builds m_htetapID_wsName (device ID to sheet name) and m_htwsName_norritixID (sheet name
        /// to device ID) from the rows of m_dvDevice that have a non-empty ID. Every ID whose sheet
        /// name had to change is logged and announced.
        /// </summary>
        private void setUniqueWorksheetNames()
        {
            string wsName;
            string deviceID;
            long prefix;
            bool hasDuplicate;
            int renamedCount;
            StringBuilder builder = new StringBuilder();
            builder.AppendLine();
            try
            {
                this.m_htetapID_wsName = new Hashtable();
                this.m_htwsName_norritixID = new Hashtable();
                hasDuplicate = false;
                renamedCount = 0;
                foreach (DataRowView view in this.m_dvDevice)
                {
                    if (!(view["ID"].ToString() == ""))
                    {
                        deviceID = view["ID"].ToString();
                        wsName = getValidExcelWSName(deviceID);
                        if (!deviceID.Equals(wsName))
                        {
                            // Each log line pads the trimmed original ID to 45 characters before
                            // the new name, so the two columns line up.
                            builder.AppendLine("\t  " + deviceID.Trim().PadRight(0x2d) + wsName.Trim());
                            renamedCount++;
                        }
                        // Duplicates are only flagged here; a repeated name keeps the last device
                        // in the name-to-ID map, and the prefixing below makes the names unique.
                        if (this.m_htetapID_wsName.ContainsValue(wsName) || (((wsName == this.m_ExportMetaDataWSName) || (wsName == this.m_ExportTemplateWSName)) || (wsName == this.m_FormulaHelperWSName)) || (wsName == this.m_ContentsWSName))
                        {
                            hasDuplicate = true;
                        }
                        // Hashtable.Add throws on a repeated device ID. The empty catch below then
                        // leaves both maps as filled so far.
                        this.m_htetapID_wsName.Add(deviceID, wsName);
                        this.m_htwsName_norritixID[wsName] = deviceID;
                    }
                }
                if (renamedCount > 0)
                {
                    this.m_XmlLog.AddItemNode(this.m_XLDataEMs[(int)XLDataEMs.RenamedWorksheet].Name, "Modified", "Equipment ID: \t Excel Sheet Name: \n", builder.ToString());
                    // The resource text has its [bullet] marker replaced, and {0} receives the
                    // count of renamed sheets.
                    string msg = string.Format(m_RM.GetString("MSG_RenamedWorksheet").Replace("[bullet]", "•"), renamedCount);
                    MessageBox.Show(msg, "Load Ticket", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (hasDuplicate)
                {
                    prefix = 1L;
                    // Keys are copied first because setting a Hashtable value while enumerating
                    // its keys throws. Every name gets a running prefix, not just the repeated
                    // ones, e.g. P-101 becomes 1.P-101. The result is cut to 31 characters,
                    // Excel's sheet-name limit, and numbering follows the Hashtable's enumeration
                    // order.
                    foreach (object key in new ArrayList(this.m_htetapID_wsName.Keys))
                    {
                        wsName = string.Format("{0}.{1}", prefix.ToString(), this.m_htetapID_wsName[key]);
                        this.m_htetapID_wsName[key] = wsName.Substring(0, (wsName.Length > 0x1f) ? 0x1f : wsName.Length);
                        prefix++;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns CONNECT_ text for an equipment cable from its parent's connection rows. The loop
        /// overwrites fromID and toID on each row, so only the last filtered row counts.
        /// </summary>
        private string getConnectionforEqCable(string parentName)
        {
            string filterExpression;
            string toID = "";
            string fromID = "";
            if (m_dvConnections == null)
            {
                return string.Empty;
            }
            filterExpression = string.Format("TRIM([FromID]) = '{0}' OR TRIM([ToID]) = '{0}'", parentName.Replace("'", "''"));
            m_dvConnections.RowFilter = filterExpression;

			try
			{
				foreach (DataRowView view in this.m_dvConnections)
				{
					fromID = m_GU.stringReader(view["FromID"]).Trim();
					toID = m_GU.stringReader(view["ToID"]).Trim();
					toID = m_GU.CXML(toID);
					fromID = m_GU.CXML(fromID);
				}

				// If that row starts at the parent, the ends are swapped so the parent is the To
				// end. For example, From P1 To B2 with parent P1 gives CONNECT_FromElement = 'B2'
				// CONNECT_ToElement1 = 'P1'. With no rows, both values are empty.
				if (fromID.Equals(parentName))
				{
					fromID = toID;
					toID = parentName;
				}

				return string.Format("CONNECT_FromElement = '{0}' CONNECT_ToElement1 = '{1}'", fromID, toID);
			}
			catch
			{               
				return string.Empty;
			}
		}
    }
}
