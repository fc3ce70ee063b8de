/*
 * Reads and writes the XML files that belong to one project folder: "<project>.scenarios.xml" for
 * scenarios, "<project>.macros.xml" for macros, and a temporary wizard file. It also keeps two
 * timestamped text logs and renames arc-flash study cases. Scenario files go through ScenarioSet,
 * with paths made relative on save and absolute on load. Macro and wizard lists live in a DataSet
 * table named "List", one row per <List> element under a <Macro> or <Wizard> element keyed by its
 * ID attribute. Wizard edits act on the temp copy that CreateWizardTempFile makes and
 * CommitWizardTempFile writes back. Within this class the static studyNameMap is created only by
 * the two arc-flash rename methods, and MakeKeyUnique and GetRenamedStudyCase read it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Collections;
using QuasaRia;

namespace FenbeRex
{
    /// <summary>
    /// Instance state is the parent host and the two log writers; the path, XML and naming helpers
    /// otherwise work directly on files. Errors are reported in several ways: some methods return
    /// null on success and an exception message on failure, the wizard temp-file methods return
    /// string.Empty on success, the scenario save/load methods show a MessageBox, and the rest let
    /// exceptions propagate.
    /// </summary>
    public class StudyFileManager
    {
        /// <summary>
        /// Assigned by both OpenLog and OpenAuditLog, so it holds whichever stream was opened last.
        /// Each log's StreamWriter keeps its own reference to the stream it wraps.
        /// </summary>
        private FileStream m_fileStream;
        /// <summary>
        /// Writer for the log fed by LogInfo, LogDetail, LogSubDetail and LogScenario. Null means
        /// no log is open, and those methods then write nothing.
        /// </summary>
        private StreamWriter m_logFileWriter_Macro;
        /// <summary>
        /// Host passed to the constructor. LogScenario uses it to turn a scenario mode into display
        /// text, and LookupRenamedStudyCase uses it to ask for an already generated study name.
        /// </summary>
        private ScenarioHost mWriter_parent;
        /// <summary>
        /// Writer for the audit log used by LogAudit, including the rename messages from the
        /// arc-flash methods. Null means audit output is dropped.
        /// </summary>
        private StreamWriter m_logFileWriter_Wizard;
        /// <summary>
        /// Maps each original study case name, suffixed by MakeKeyUnique when needed, to the short
        /// name generated for it. It is static, so every instance shares it, and each arc-flash
        /// rename pass replaces it with a new empty map.
        /// </summary>
        public static Dictionary<string, string> studyNameMap;

        /// <summary>
        /// Stores only the parent. Both logs start closed, so logging calls do nothing until
        /// OpenLog or OpenAuditLog succeeds.
        /// </summary>
        public StudyFileManager(ScenarioHost parent)
        {
            mWriter_parent = parent;
            m_logFileWriter_Macro = null;
            m_logFileWriter_Wizard = null;
        }

        /// <summary>
        /// Only the exact strings "True" (bool.TrueString) and "true" give true. "TRUE", " true",
        /// "1", an empty string and null all give false, and none of them throws, because the ==
        /// comparisons handle null.
        /// </summary>
        public static bool ParseBool(string stringValue)
        {
            bool bRes = (stringValue == bool.TrueString) ? true : false;
            if (!bRes)
            {
                bRes = (stringValue == "true") ? true : false;
            }

            return bRes;
        }

        /// <summary>
        /// Appends one backslash unless the path already ends with one, so "C:\a" becomes "C:\a\".
        /// Forward slashes are not considered: "C:/a" becomes "C:/a\".
        /// </summary>
        public static string EnsureTrailingBackslash(string Path)
        {
            if (!Path.EndsWith("\\"))
            {
                Path += "\\";
            }

            return Path;
        }

        /// <summary>
        /// Removes at most one trailing backslash, so "C:\a\\" becomes "C:\a\". Callers rely on the
        /// other helpers to produce single separators.
        /// </summary>
        public static string TrimTrailingBackslash(string Path)
        {
            if (Path.EndsWith("\\"))
            {
                Path = Path.Substring(0, Path.Length - 1);
            }

            return Path;
        }

        // Remove quotes, turn slashes into backslashes and drop "\.\" segments and the trailing backslash
        public static string NormalizePath(string Path)
        {
            // Worked trace for "\"C:/proj/./data/\"": quotes are removed, slashes become
            // backslashes giving "C:\proj\.\data\", and "\.\" collapses to give "C:\proj\data\".
            // The trailing backslash is added before the Replace so that a final "\." segment is
            // also caught: "C:\a\." becomes "C:\a\.\" and then "C:\a\".
            Path = EnsureTrailingBackslash(Path.Replace("\"", "").Replace("/", "\\")).Replace("\\.\\", "\\");
            // Callers receive paths without a trailing separator, so later code can add exactly
            // one where needed.
            Path = TrimTrailingBackslash(Path);
            return Path;
        }

        // Make ExcelFilePath Relative TO scenariosFilePath
        // if ExcelFilePath has no common parent folder with the scenario path (below the drive), 
        // do not make the Excel path relative 
        public static string MakeRelativePath(string ExcelFilePath, string scenariosFilePath)
        {
            // Both inputs are normalized first, so quoting, slash direction and "." segments do
            // not affect the prefix tests below.
            ExcelFilePath = NormalizePath(ExcelFilePath);
            scenariosFilePath = NormalizePath(scenariosFilePath);

            // With no base folder nothing can be relative, so the normalized absolute path is
            // returned.
            if (scenariosFilePath == "")
            {
                return ExcelFilePath;
            }

            // The comparison ignores case, as Windows paths do. A file path equal to the base
            // folder becomes ".".
            if (string.Compare(ExcelFilePath, scenariosFilePath, true) == 0)
            {
                return ".";
            }

            // This one should be the most common
            scenariosFilePath = EnsureTrailingBackslash(scenariosFilePath);
            // The base here has a trailing backslash, so "C:\proj2\x" is not treated as inside
            // "C:\proj". Example: file "C:\proj\data\a.xls" with base "C:\proj" matches "C:\proj\"
            // and returns ".\data\a.xls".
            if ((ExcelFilePath.Length >= scenariosFilePath.Length) && (string.Compare(ExcelFilePath.Substring(0, scenariosFilePath.Length), scenariosFilePath, true) == 0))
            {
                return ".\\" + ExcelFilePath.Substring(scenariosFilePath.Length);
            }

            // upPart gains one "..\" for each folder level the loop climbs. scenariosPart always
            // keeps its trailing backslash, so the prefix tests compare whole folder names.
            string upPart = "";
            string scenariosPart = scenariosFilePath;
            // The loop stops before the drive root. A length of 3 or less is a root such as "C:\".
            while (scenariosPart.Length > 3)
            {
                // First loop would match the last \
                int iLastSlash = scenariosPart.LastIndexOf("\\", scenariosPart.Length - 2);
                // Searching from Length - 2 skips the trailing backslash and finds the parent
                // separator. A separator below index 4, such as index 2 in "C:\", means the parent
                // is the drive itself, which is never used as a common folder. Example: base
                // "C:\proj\scen\" finds index 7, so the parent is "C:\proj\". For "C:\proj\" the
                // next search finds index 2 and the loop stops.
                if (iLastSlash < 4)
                {
                    break;
                }

                // Cuts the base back to its parent, keeping the trailing backslash for the prefix
                // test below.
                scenariosPart = scenariosPart.Substring(0, iLastSlash + 1);
                upPart += "..\\";

                // Worked example: base "C:\proj\scen" and file "C:\proj\data\a.xls". After one
                // climb the parent is "C:\proj\" and upPart is "..\", so the result is
                // "..\data\a.xls".
                if ((ExcelFilePath.Length >= scenariosPart.Length) && (string.Compare(ExcelFilePath.Substring(0, scenariosPart.Length), scenariosPart, true) == 0))
                {
                    return TrimTrailingBackslash(upPart + ExcelFilePath.Substring(scenariosPart.Length));
                }
            }

            // Reached when the paths share no folder below the drive, for example "C:\other\a.xls"
            // against "C:\proj\scen". The normalized absolute path is returned, as the header
            // comment states.
            return ExcelFilePath;
        }

        // return Absolute Path FROM basePath+mlaisPath
        public static string ResolvePath(string mlaisPath, string basePath)
        {
            // If either argument is empty, mlaisPath is returned untouched. That keeps empty paths
            // empty and leaves already absolute values alone when there is no base.
            string Result = mlaisPath;
            if ((mlaisPath != "") && (basePath != ""))
            {
                // Path.Combine returns mlaisPath itself when it is rooted, and GetFullPath then
                // resolves "." and ".." segments. Example: base "C:\proj\scen" with
                // "..\data\a.xls" gives "C:\proj\data\a.xls", the reverse of the MakeRelativePath
                // example.
                Result = System.IO.Path.GetFullPath(System.IO.Path.Combine(basePath, mlaisPath));
            }
            return Result;
        }

        /// <summary>
        /// Writes a new ScenarioSet that holds only scenarioEntry, without loading what the file
        /// already contains. UpdateScenario is the variant that loads the existing set first. Any
        /// exception is shown in a MessageBox and the method returns false.
        /// </summary>
        public bool SaveScenario(string folderpath, string projectName, string studyCaseName, Scenario scenarioEntry)
        {
            try
            {
                // Paths are made relative to the same folder that LoadScenario later passes to
                // MakePathsAbsolute. Moving the project folder therefore keeps relative references
                // working.
                scenarioEntry.MakePathsRelative(folderpath);

                // Every scenario method derives the file name the same way: "C:\p" with project
                // "Plant" gives "C:\p\Plant.scenarios.xml".
                string scenariosFilePath = folderpath + "\\" + projectName + ".scenarios.xml";

                ScenarioSet ss = new ScenarioSet();
                ss.Add(scenarioEntry);
                ss.SaveToFile(scenariosFilePath);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads the existing set, adds the entry and saves it again. Exceptions are shown in a
        /// MessageBox and then swallowed, and with a void return the caller cannot tell whether the
        /// save happened.
        /// </summary>
        public void UpdateScenario(string folderpath, string projectName, string studyCaseName, Scenario scenarioEntry)
        {
            try
            {
                scenarioEntry.MakePathsRelative(folderpath);

                string scenariosFilePath = folderpath + "\\" + projectName + ".scenarios.xml";

                ScenarioSet ss = ScenarioSet.LoadFromFile(scenariosFilePath);
                ss.Add(scenarioEntry);
                ss.SaveToFile(scenariosFilePath);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        // Return the value of the attribute or element selected by xPath
        private string GetNodeText(System.Xml.XmlNode nodeActual, string xPath)
        {
            string sRes = "";

            if ((nodeActual != null) && (xPath.Length > 0))
            {
                XmlNode tmpNode = nodeActual.SelectSingleNode(xPath);
                if (tmpNode != null)
                {
                    switch (tmpNode.NodeType)
                    {
                        case XmlNodeType.Attribute:
                            sRes = tmpNode.Value;
                            break;

                        case XmlNodeType.Element:
                            sRes = tmpNode.InnerText;
                            break;
                    }
                }
            }

            return sRes;
        }

        /// <summary>
        /// Returns null when the file holds no scenario with that name. Any exception is shown in a
        /// MessageBox and also gives null, so callers must check for null.
        /// </summary>
        public Scenario LoadScenario(string folderpath, string projectname, string scenarioName)
        {
            Scenario resScenario = null;

            try
            {
                string scenariosFilePath = folderpath + "\\" + projectname + ".scenarios.xml";

                ScenarioSet ss = ScenarioSet.LoadFromFile(scenariosFilePath);
                resScenario = ss.FindByName(scenarioName);

                if (resScenario != null)
                {
                    // Converts the stored relative paths back against folderpath, reversing what
                    // SaveScenario and UpdateScenario did.
                    resScenario.MakePathsAbsolute(folderpath);
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            return resScenario;
        }

        /// <summary>
        /// Changes every scenario whose Revision equals OldName with a case-sensitive comparison.
        /// The file is saved even when no scenario matched. Load and save exceptions propagate to
        /// the caller.
        /// </summary>
        public void ReplaceRevision(string projectScenarioFilePath, string OldName, string NewName)
        {
            ScenarioSet ss = ScenarioSet.LoadFromFile(projectScenarioFilePath);

            foreach (Scenario scenario in ss.Items)
            {
                if (scenario.Revision.Equals(OldName))
                {
                    scenario.Revision = NewName;
                }
            }

            ss.SaveToFile(projectScenarioFilePath);
        }

        // Save document, return the exception message if any
        private static string SaveDocument(XmlDocument doc, string filePath)
        {
            string resErr = null;
            try
            {
                doc.Save(filePath);
            }
            catch (Exception exc)
            {
                resErr = exc.Message;
            }
            return resErr;
        }


        // Load document, return the exception message if any
        private static string LoadDocument(string filePath, out XmlDocument doc, out XmlNode rootNode)
        {
            string resErr = null;
            doc = null;
            rootNode = null;

            try
            {
                doc = new XmlDocument();
                doc.Load(filePath);

                rootNode = doc.DocumentElement;
                if (rootNode == null)
                {
                    resErr = string.Format(ResourceStrings.GetResourceString("LordelinSc_0_is_not_a_valid_XML_document"), filePath);
                }
            }
            catch (Exception exc)
            {
                resErr = exc.Message;
            }

            return resErr;
        }
        /// <summary>
        /// Removes the first Scenario element whose ID attribute equals the given name exactly. The
        /// method returns null both when it deletes and when no scenario matches; it returns a
        /// message only when loading or saving fails, including when the file does not exist.
        /// </summary>
        public string DeleteScenario(string folderpath, string projectName, string scenario)
        {
            string resErr = null;
            string xmlPath = folderpath + "\\" + projectName + ".scenarios.xml";
            XmlDocument doc = null;
            XmlNode rootNode = null;

            resErr = LoadDocument(xmlPath, out doc, out rootNode);
            if (string.IsNullOrEmpty(resErr))
            {
                // For scenario "Base" the query is ./Scenario[@ID="Base"], which matches only
                // direct children of the root element.
                string xquery = "./Scenario[@ID=\"" + scenario + "\"]";

                XmlNode node = rootNode.SelectSingleNode(xquery);
                if (node != null)
                {
                    rootNode.RemoveChild(node);
                    resErr = SaveDocument(doc, xmlPath);
                }
            }
            return resErr;
        }

        /// <summary>
        /// Returns the IDs joined by "\n" with a trailing newline, for example "Base\nPeak\n". It
        /// returns "" when the file is missing or has no scenarios. XML parse errors are not caught
        /// and propagate.
        /// </summary>
        public string GetScenarioIds(string folderpath, string proyectname)
        {
            string res = "";

            // Define the XQuery expressions to perform queries 
            string xquery = "./Scenario/@ID";

            string xmlPath = folderpath + "\\" + proyectname + ".scenarios.xml";

            if ( !System.IO.File.Exists(xmlPath))
            {
                return res;
            }

            // Load xml file to perform the queries
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);

            XmlNode rootNode = doc.DocumentElement;
            if (rootNode != null)
            {
                XmlNodeList nodeList = null;

                // Select all Scenarios with individual attribute data
                nodeList = rootNode.SelectNodes(xquery);
                foreach (System.Xml.XmlNode node in nodeList)
                {
                    // The @ID query already returns attribute nodes, and this test keeps any other
                    // node type out of the result.
                    if (node.NodeType == XmlNodeType.Attribute)
                    {
                        res += node.Value;
                        res += "\n";
                    }
                }
            }

            return res;
        }

        //Edit scenario name
        public string RenameScenario(string folderpath, string proyectname, string melnetorText, string txtScenarioName)
        {
            string resErr = null;
            string filepath = folderpath + "\\" + proyectname + ".scenarios.xml";

            try
            {
                // Load xml file to perform the queries
                XmlDocument doc = new XmlDocument();
                doc.Load(filepath);

                XmlNode rootNode = doc.DocumentElement;

                string xquery = "./Scenario[@ID=\"" + melnetorText + "\"]";

                XmlNode node = rootNode.SelectSingleNode(xquery);

                if (node == null)
                {
                    resErr = string.Format(ResourceStrings.GetResourceString("LordelinSc_Scenario_0_not_found_in_1"), melnetorText, filepath);
                }
                else
                {
                    // The ID attribute is selected again from the matched element, so the
                    // attribute node itself can be edited and the rest of the element stays
                    // untouched.
                    xquery = "./@ID";
                    XmlNode node2 = node.SelectSingleNode(xquery);
                    XmlAttribute attr = (XmlAttribute)node2;
                    if (attr == null)
                    {
                        resErr = string.Format(ResourceStrings.GetResourceString("LordelinSc_Secnario_0_not_valid_in_1"), melnetorText, filepath);
                    }
                    else
                    {
                        attr.Value = txtScenarioName;
                        resErr = SaveDocument(doc, filepath);
                    }
                }
            }
            catch (Exception exc)
            {
                resErr = exc.Message;
            }

            return resErr;
        }

        // Read scenario names from XML, if Study mode=="STUDY_SHORTCIRCUIT ANSI 3-Phase 30 Cycle" remove associated node
        public string RemoveLegacyScenarios(string folderpath, string projectname)
        {
            string resErr = null;
            string XMLFilePath = folderpath + "\\" + projectname + ".scenarios.xml";

            if (System.IO.File.Exists(XMLFilePath))
            {
                // Load xml file to perform the queries
                XmlDocument doc;
                XmlNode rootNode;

                resErr = LoadDocument(XMLFilePath, out doc, out rootNode);
                if (string.IsNullOrEmpty(resErr))
                {
                    ArrayList scenariosArray = new ArrayList();
                    string xquery = "./Scenario/@ID";

                    XmlNodeList nodeList = rootNode.SelectNodes(xquery);
                    foreach (System.Xml.XmlNode node in nodeList)
                    {
                        if (node.NodeType == XmlNodeType.Attribute)
                        {
                            scenariosArray.Add(node.Value); // Instead of deleting a node while iterating the node list, first create a list of Scenario names
                        }
                    }
                    {
                        bool bChaged = false;
                        // Each pass selects the first remaining Scenario with that ID. If an ID
                        // occurs twice it appears twice in the list, so both elements are visited.
                        foreach (string sScenario in scenariosArray)
                        {
                            xquery = "./Scenario[@ID=\"" + sScenario + "\"]";

                            XmlNode node = rootNode.SelectSingleNode(xquery);
                            if (node != null)
                            {
                                // Mode is read as element text, trimmed and upper-cased, so
                                // differences in surrounding spaces or letter case still match the
                                // constant.
                                string sMode = GetNodeText(node, "./Mode").Trim().ToUpper();
                                if (sMode == "STUDY_SHORTCIRCUIT ANSI 3-PHASE 30 CYCLE")
                                {
                                    rootNode.RemoveChild(node);
                                    // References to the removed scenario in the project's macros
                                    // become an empty item marked inactive; see RenameMacroItem.
                                    // If the document is then saved, its result replaces the
                                    // message returned here.
                                    resErr = this.RenameMacroItem(folderpath, projectname, sScenario, "");
                                    bChaged = true;
                                }
                            }
                        }

                        if (bChaged)
                        {
                            resErr = SaveDocument(doc, XMLFilePath);
                        }
                    }
                }
            }
            return resErr;
        }

        /// <summary>
        /// Builds "&lt;project&gt;.macros.xml" in the folder and returns the same
        /// newline-terminated ID list that GetMacroIdsFromFile produces.
        /// </summary>
        public string GetMacroIds(string folderpath, string proyectname)
        {
            string xmlPath = folderpath + "\\" + proyectname + ".macros.xml";
            return this.GetMacroIdsFromFile(xmlPath);
        }

        // Read macro names from XML
        public string GetMacroIdsFromFile(string macrosFilePath)
        {
            string res = "";

            // Define the XQuery expressions to perform queries 
            string xquery = "./Macro/@ID";

            if (!System.IO.File.Exists(macrosFilePath))
            {
                return res;
            }

            // Load xml file to perform the queries
            XmlDocument doc = new XmlDocument();
            doc.Load(macrosFilePath);

            XmlNode rootNode = doc.DocumentElement;
            if (rootNode != null)
            {
                XmlNodeList nodeList = null;

                // Select all Macros with individual attribute data
                nodeList = rootNode.SelectNodes(xquery);
                foreach (System.Xml.XmlNode node in nodeList)
                {
                    if (node.NodeType == XmlNodeType.Attribute)
                    {
                        res += node.Value;
                        res += "\n";
                    }
                }
            }

            return res;
        }
        /// <summary>
        /// Reads the temp wizard file, not the standard one. It returns "" until
        /// CreateWizardTempFile or SaveWizard has created that file, and again after
        /// CommitWizardTempFile deletes it.
        /// </summary>
        public string GetWizardIds(string folderpath)
        {
            string res = "";

            // Define the XQuery expressions to perform queries 
            string xquery = "./Wizard/@ID";

            string xmlPath = this.GetWizardTempFilePath(folderpath);

            if (!System.IO.File.Exists(xmlPath))
            {
                return res;
            }

            // Load xml file to perform the queries
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);

            XmlNode rootNode = doc.DocumentElement;
            if (rootNode != null)
            {
                XmlNodeList nodeList = null;

                // Select all wizards with individual attribute data
                nodeList = rootNode.SelectNodes(xquery);
                foreach (System.Xml.XmlNode node in nodeList)
                {
                    if (node.NodeType == XmlNodeType.Attribute)
                    {
                        res += node.Value;
                        res += "\n";
                    }
                }
            }

            return res;
        }
        /// <summary>
        /// Turns one &lt;List&gt; element into a row of dt. Each child element is optional, and a
        /// row is added only if at least one of them was found. Missing children leave their column
        /// DBNull. Returns whether a row was added.
        /// </summary>
        public bool ReadListRow(XmlNode node, ref DataTable dt)
        {
            bool res = false;
            bool newList = false;

            DataRow newRow = dt.NewRow();

            XmlNode ordinalNode = node.SelectSingleNode("./Ordinal");
            if (ordinalNode != null)
            {
                string strOrdinalNode = ordinalNode.InnerText;
                // int.Parse throws for text that is not an integer, such as "" or "1.5". The
                // exception leaves this method and LoadMacroList, which do not catch it.
                newRow["Ordinal"] = int.Parse(strOrdinalNode);
                newList = true;
            }

            XmlNode itemNode = node.SelectSingleNode("./Item");
            if (itemNode != null)
            {
                string strItemNode = itemNode.InnerText;
                newRow["Item"] = (string)strItemNode;
                newList = true;
            }

            XmlNode activeNode = node.SelectSingleNode("./Active");
            if (activeNode != null)
            {
                // Uses the same rule as ParseBool: only "True" or "true" count as true. This
                // accepts both "true", which WriteMacroRow writes through XmlConvert, and "False"
                // or "True" as written with bool.FalseString.
                bool bActiveNode = (activeNode.InnerText == bool.TrueString) ? true : false;
                if (!bActiveNode)
                {
                    bActiveNode = (activeNode.InnerText == "true") ? true : false;
                }

                newRow["Active"] = bActiveNode;
                newList = true;
            }

            XmlNode pauseNode = node.SelectSingleNode("./Pause");
            if (pauseNode != null)
            {
                bool bpauseNode = (pauseNode.InnerText == bool.TrueString) ? true : false;
                if (!bpauseNode)
                {
                    bpauseNode = (pauseNode.InnerText == "true") ? true : false;
                }

                newRow["Pause"] = bpauseNode;
                newList = true;
            }
            // If the element has none of the four children, the new row is discarded and no empty
            // row enters the table.
            if (newList)
            {
                dt.Rows.Add(newRow);
                res = true;
            }

            return res;
        }

        /// <summary>
        /// Appends rows to the existing "List" table and never clears it. Calling ResetListTable
        /// first avoids duplicate rows when the same DataSet is reused. It returns true only if at
        /// least one row was added, and false if the file, the macro or the table is missing.
        /// </summary>
        public bool LoadMacroList(string folderpath, string proyectname, string macroname, ref DataSet ds)
        {
            bool res = false;
            string macrosFilePath = folderpath + "\\" + proyectname + ".macros.xml";

            if ( !System.IO.File.Exists(macrosFilePath))
            {
                return false;
            }

            // Load xml file to perform the queries
            XmlDocument doc = new XmlDocument();
            doc.Load(macrosFilePath);

            XmlNode rootNode = doc.DocumentElement;
            if (rootNode != null)
            {
                string xquery = "./Macro[@ID=\"" + macroname + "\"]";

                XmlNode macroNode = rootNode.SelectSingleNode(xquery);
                if (macroNode != null)
                {
                    DataTable curTable = ds.Tables["List"];
                    if (curTable != null)
                    {
                        XmlNodeList macroNodeList = macroNode.SelectNodes("./List");
                        foreach (System.Xml.XmlNode node in macroNodeList)
                        {
                            // Every List element is read. The result stays true once any element
                            // has produced a row.
                            if (this.ReadListRow(node, ref curTable))
                            {
                                res = true;
                            }
                        }
                    }
                }
            }
            // Marks all rows as Unchanged, so later edits show up as modifications relative to the
            // loaded data. The early return for a missing file skips this call.
            ds.AcceptChanges();
            return res;
        }

        // Save a Macro data row into an open XML Writer
        private bool WriteMacroRow(DataRow rowEntry, ref XmlTextWriter writer)
        {
            writer.WriteStartElement("List");

            writer.WriteElementString("Ordinal", XmlConvert.ToString((int)rowEntry["Ordinal"]));

            if (rowEntry["Item"] == DBNull.Value)
            {
                writer.WriteElementString("Item", "");
            }
            else
            {
                writer.WriteElementString("Item", (string)rowEntry["Item"]);
            }

            writer.WriteElementString("Active", XmlConvert.ToString((bool)rowEntry["Active"]));
            writer.WriteElementString("Pause", XmlConvert.ToString((bool)rowEntry["Pause"]));
            writer.WriteEndElement();

            return true;
        }

        // Serialize a Macro DataTable into a XmlElement object
        // It uses an internal StringWriter and XmlTextWriter
        private bool WriteMacroTable(ref System.Xml.XmlElement en, DataTable dt)
        {
            System.IO.StringWriter stringWriter = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xmlTextWriter = new System.Xml.XmlTextWriter(stringWriter);

            foreach (DataRow row in dt.Rows)
            {
                this.WriteMacroRow(row, ref xmlTextWriter);
            }

            xmlTextWriter.Flush();
            xmlTextWriter.Close();
            {
                String strDatasetXML = stringWriter.ToString();
                en.InnerXml = strDatasetXML;
                return true;
            }
        }

        // Save a Macro DataSet into an external XML File
        public string SaveMacro(string folderpath, string proyectname, string macroname, DataSet macroDataSet)
        {
            string resErr = null;

            // Macro XML Data File will be "Project.macros.xml"
            string filename = folderpath + "\\" + proyectname + ".macros.xml";

            if (!System.IO.File.Exists(filename))
            {
                // This creation step is outside any try, so a missing folder or an access error
                // throws to the caller instead of being returned as a message.
                XmlTextWriter writerable = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
                writerable.Formatting = Formatting.Indented;

                writerable.WriteStartDocument();
                writerable.WriteStartElement("Macros");
                writerable.WriteComment("ETAP macro list");
                writerable.WriteEndElement();
                writerable.WriteEndDocument();
                writerable.Flush();
                writerable.Close();
            }

            XmlDocument doc = null;
            XmlNode rootNode = null;

            resErr = LoadDocument(filename, out doc, out rootNode);
            if (string.IsNullOrEmpty(resErr))
            {
                string xquery = "./Macro[@ID=\"" + macroname + "\"]";

                XmlNode macroNode = rootNode.SelectSingleNode(xquery);

                // In case this macro already exists remove it
                if (macroNode != null)
                {
                    // The old element is removed and the new one appended at the end, so saving an
                    // existing macro moves it to the last position in the file.
                    rootNode.RemoveChild(macroNode);
                }

                // Create the new Macro element node
                XmlNode newMacroNode = doc.CreateNode(XmlNodeType.Element, "Macro", "");

                // Append it to the doc and save it
                XmlElement macroEl = (XmlElement)rootNode.AppendChild(newMacroNode);

                macroEl.SetAttribute("ID", macroname);

                DataTable dt = macroDataSet.Tables["List"];
                // The && skips the write and the save when the "List" table is missing.
                if (dt != null && this.WriteMacroTable(ref macroEl, dt))
                {
                    resErr = SaveDocument(doc, filename);
                }
            }
            return resErr;
        }

        // Remove Macro from a XML file
        public string DeleteMacro(string folderpath, string proyectname, string macroname)
        {
            string resErr = null;
            string filename = folderpath + "\\" + proyectname + ".macros.xml";
            XmlDocument doc = null;
            XmlNode rootNode = null;

            resErr = LoadDocument(filename, out doc, out rootNode);
            if (string.IsNullOrEmpty(resErr))
            {
                // Look for a MacroID
                string xquery = "./Macro[@ID=\"" + macroname + "\"]";

                XmlNode macroNode = rootNode.SelectSingleNode(xquery);

                // In case this macro already exists remove it
                if (macroNode != null)
                {
                    rootNode.RemoveChild(macroNode);
                    resErr = SaveDocument(doc, filename);
                }
            }
            return resErr;
        }

        // Init a Macro DataSet
        public void CreateMacroDataSet(ref DataSet macroDataSet)
        {
            //
            // Allocate a new DataSet and tables to handle all macro data
            //
            macroDataSet = new DataSet("MacroDataSet");
            macroDataSet.Namespace = "LORDELINMacro";

            DataTable macroSet = new DataTable("List");

            DataColumn curColumn = new DataColumn("Ordinal", System.Type.GetType("System.Int32"));
            DataColumn curColumn2 = new DataColumn("Item");
            DataColumn curColumn3 = new DataColumn("Active", System.Type.GetType("System.Boolean"));
            DataColumn curColumn4 = new DataColumn("Pause", System.Type.GetType("System.Boolean"));

            macroSet.Columns.Add(curColumn);
            macroSet.Columns.Add(curColumn2);
            macroSet.Columns.Add(curColumn3);
            macroSet.Columns.Add(curColumn4);

            macroDataSet.Tables.Add(macroSet);
        }

        // Clear and reset a Macro DataSet
        public void ResetListTable(ref DataSet macroDataSet, ref DataTable macroSet)
        {
            //
            // Allocate a new DataSet and tables to handle all macro data
            //
            macroDataSet.Tables["List"].Clear();
            macroDataSet.Tables["List"].Dispose();
            macroDataSet.Tables.RemoveAt(0);

            DataTable macroSetTemp = new DataTable("List");

            DataColumn curColumn = new DataColumn("Ordinal", System.Type.GetType("System.Int32"));
            DataColumn curColumn2 = new DataColumn("Item");
            DataColumn curColumn3 = new DataColumn("Active", System.Type.GetType("System.Boolean"));
            DataColumn curColumn4 = new DataColumn("Pause", System.Type.GetType("System.Boolean"));

            macroSetTemp.Columns.Add(curColumn);
            macroSetTemp.Columns.Add(curColumn2);
            macroSetTemp.Columns.Add(curColumn3);
            macroSetTemp.Columns.Add(curColumn4);

            macroDataSet.Tables.Add(macroSetTemp);

            macroSet = macroDataSet.Tables["List"];
        }

        /// <summary>
        /// Searches every &lt;List&gt; element at any depth (".//List"), which covers all macros,
        /// and replaces an Item equal to oldItem. An empty newItem also sets Active to "False",
        /// which ReadListRow reads as false. Returns null when the file is missing or nothing
        /// changed, otherwise the save result.
        /// </summary>
        public string RenameMacroItem(string foldername, string proyectname, string oldItem, string newItem)
        {
            string resErr = null;
            string macrosFilePath = foldername + "\\" + proyectname + ".macros.xml";
            if (System.IO.File.Exists(macrosFilePath))
            {
                XmlDocument doc;
                XmlNode rootNode;

                resErr = LoadDocument(macrosFilePath, out doc, out rootNode);
                if (string.IsNullOrEmpty(resErr))
                {
                    XmlNodeList macroNodeList = rootNode.SelectNodes(".//List");
                    bool bChanged = false;
                    // Each <List> matching oldItem is changed, so one call updates that item
                    // everywhere it appears.
                    foreach (System.Xml.XmlNode node in macroNodeList)
                    {
                        XmlNode item = node.SelectSingleNode("./Item");
                        if (item.InnerText == oldItem)
                        {
                            item.InnerText = newItem;
                            if (newItem == "")
                            {
                                item = node.SelectSingleNode("./Active");
                                item.InnerText = bool.FalseString;
                            }
                            bChanged = true;
                        }
                    }
                    if (bChanged)
                    {
                        resErr = SaveDocument(doc, macrosFilePath);
                    }
                }
            }
            return resErr;
        }

        // Rename macro
        public string RenameMacro(string folderpath, string proyectname, string melnetorText, string txtName)
        {
            string resErr = null;

            string macrosFilePath = folderpath + "\\" + proyectname + ".macros.xml";

            try
            {
                // Load xml file to perform the queries
                XmlDocument doc = new XmlDocument();
                doc.Load(macrosFilePath);

                XmlNode rootNode = doc.DocumentElement;

                string xquery = "./Macro[@ID=\"" + melnetorText + "\"]";

                XmlNode node = rootNode.SelectSingleNode(xquery);

                if (node == null)
                {
                    resErr = string.Format(ResourceStrings.GetResourceString("LordelinSc_Macro_0_not_found_in_1"), melnetorText, macrosFilePath);
                }
                else
                {
                    xquery = "./@ID";
                    XmlNode node2 = node.SelectSingleNode(xquery);
                    XmlAttribute attr = (XmlAttribute)node2;
                    if (attr == null)
                    {
                        resErr = string.Format(ResourceStrings.GetResourceString("LordelinSc_Macro_0_not_valid_in_1"), melnetorText, macrosFilePath);
                    }
                    else
                    {
                        attr.Value = txtName;
                        resErr = SaveDocument(doc, macrosFilePath);
                    }
                }
            }
            catch (Exception exc)
            {
                resErr = exc.Message;
            }
            return resErr;
        }

        // Returns the file name (full path) for the Etap wizard XML file managed by the API
        // User cannot edit/duplicate/delete it
        private string GetWizardTempFilePath(string folderPath)
        {
            return (System.IO.Path.Combine(folderPath, "Etap.wizard.temp.xml"));
        }

        // Returns the file name (full path) for the Etap wizard standard XML file.
        // User can edit it, will be copied to Etap.wizard.temp.xml on project open
        private string GetWizardFilePath(string folderPath)
        {
            return (System.IO.Path.Combine(folderPath, "Etap.wizard.xml"));
        }
        // Copies  Etap.wizard.xml to Etap.wizard.temp.xml
        // Returns an empty string on success, exception message on any error
        public string CreateWizardTempFile(string folderPath)
        {
            string sResErr = string.Empty;
            try
            {
                string etapXMLFilePath = GetWizardFilePath(folderPath);
                string tmpXMLFilePath = GetWizardTempFilePath(folderPath);
                FileAttributes attributes;

                File.Copy(etapXMLFilePath, tmpXMLFilePath, true);
                attributes = File.GetAttributes(tmpXMLFilePath);
                if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    // Clears only the ReadOnly bit and keeps the other attributes as they were.
                    attributes &= ~FileAttributes.ReadOnly;
                    File.SetAttributes(tmpXMLFilePath, attributes);
                }
            }
            catch (Exception e)
            {
                sResErr = e.Message;
            }

            return sResErr;
        }

        // Copies Etap.wizard.temp.xml back to Etap.wizard.xml and deletes Etap.wizard.temp.xml
        // Returns an empty string on success, exception message on any error
        public string CommitWizardTempFile(string folderPath)
        {
            string sResErr = string.Empty;
            try
            {
                string etapXMLFilePath = GetWizardFilePath(folderPath);
                string tmpXMLFilePath = GetWizardTempFilePath(folderPath);

                File.Copy(tmpXMLFilePath, etapXMLFilePath, true);
                System.IO.File.Delete(tmpXMLFilePath);
            }
            catch (Exception e)
            {
                sResErr = e.Message;
            }
            return sResErr;
        }

        /// <summary>
        /// The columns are added in the order Ordinal, Path, Project, Item, Active, Pause, Browse.
        /// Browse is neither read by ReadWizardRow nor written by WriteWizardRow, so it never
        /// reaches the file.
        /// </summary>
        private DataTable CreateWizardTable()
        {
            //Allocate a new DataSet and tables to handle all data
            DataTable wizards = new DataTable("List");
            DataColumn curColumn0 = new DataColumn("Ordinal", System.Type.GetType("System.Int32"));
            DataColumn curColumn1 = new DataColumn("Path");
            DataColumn curColumn2 = new DataColumn("Item");
            DataColumn curColumn3 = new DataColumn("Active", System.Type.GetType("System.Boolean"));
            DataColumn curColumn4 = new DataColumn("Pause", System.Type.GetType("System.Boolean"));
            DataColumn curColumn5 = new DataColumn("Browse");
            DataColumn curColumn6 = new DataColumn("Project");

            wizards.Columns.Add(curColumn0);
            wizards.Columns.Add(curColumn1);
            wizards.Columns.Add(curColumn6);
            wizards.Columns.Add(curColumn2);
            wizards.Columns.Add(curColumn3);
            wizards.Columns.Add(curColumn4);
            wizards.Columns.Add(curColumn5);

            return wizards;
        }
        /// <summary>
        /// Unlike CreateMacroDataSet, this returns a new DataSet instead of filling a ref
        /// parameter, and it sets no name or namespace.
        /// </summary>
        public DataSet CreateWizardDataSet()
        {
            DataSet wizardDataSet = new DataSet();
            DataTable wizardsTable = this.CreateWizardTable();
            wizardDataSet.Tables.Add(wizardsTable);
            return wizardDataSet;
        }

        // Clear and reset a Wizard DataSet
        public void ResetWizardTable(ref DataSet wizardsDataSet, ref DataTable wizardsDataTable)
        {
            wizardsDataSet.Tables["List"].Clear();
            wizardsDataSet.Tables["List"].Dispose();
            wizardsDataSet.Tables.RemoveAt(0);

            DataTable wizardsTableTemp = this.CreateWizardTable();

            wizardsDataSet.Tables.Add(wizardsTableTemp);

            wizardsDataTable = wizardsDataSet.Tables["List"];
        }

        /// <summary>
        /// Works like ReadListRow with two extra optional string children, Path and Project. A row
        /// is added if any of the six children is present. Browse is always left DBNull.
        /// </summary>
        public bool ReadWizardRow(XmlNode node, ref DataTable dt)
        {
            bool res = false;
            bool newList = false;

            DataRow newRow = dt.NewRow();

            XmlNode ordinalNode = node.SelectSingleNode("./Ordinal");
            if (ordinalNode != null)
            {
                string strOrdinalNode = ordinalNode.InnerText;
                newRow["Ordinal"] = int.Parse(strOrdinalNode);
                newList = true;
            }

            XmlNode pathNode = node.SelectSingleNode("./Path");
            if (pathNode != null)
            {
                string strPathNode = pathNode.InnerText;
                newRow["Path"] = strPathNode;
                newList = true;
            }

            XmlNode projectNode = node.SelectSingleNode("./Project");
            if (projectNode != null)
            {
                string strProjectNode = projectNode.InnerText;
                newRow["Project"] = strProjectNode;
                newList = true;
            }

            XmlNode itemNode = node.SelectSingleNode("./Item");
            if (itemNode != null)
            {
                string strItemNode = itemNode.InnerText;
                newRow["Item"] = (string)strItemNode;
                newList = true;
            }

            XmlNode activeNode = node.SelectSingleNode("./Active");
            if (activeNode != null)
            {
                bool bActiveNode = (activeNode.InnerText == bool.TrueString) ? true : false;
                if (!bActiveNode)
                {
                    bActiveNode = (activeNode.InnerText == "true") ? true : false;
                }

                newRow["Active"] = bActiveNode;
                newList = true;
            }

            XmlNode pauseNode = node.SelectSingleNode("./Pause");
            if (pauseNode != null)
            {
                bool bPauseNode = (pauseNode.InnerText == bool.TrueString) ? true : false;
                if (!bPauseNode)
                {
                    bPauseNode = (pauseNode.InnerText == "true") ? true : false;
                }

                newRow["Pause"] = bPauseNode;
                newList = true;
            }
            if (newList)
            {
                dt.Rows.Add(newRow);
                res = true;
            }

            return res;
        }

        // Get Wizard script from name
        // Fills the DataSet from the wizard XML file data of wizardName (returns false if wizardName is not found)
        public bool LoadWizardList(string folderpath, string wizardName, ref DataSet ds)
        {
            bool res = false;

            string wizardsFilePath = this.GetWizardTempFilePath(folderpath);
            if (!System.IO.File.Exists(wizardsFilePath))
            {
                return false;
            }
            // Load xml file to perform the queries
            XmlDocument doc = new XmlDocument();
            doc.Load(wizardsFilePath);

            XmlNode rootNode = doc.DocumentElement;

            if (rootNode != null)
            {
                string xquery = "./Wizard[@ID=\"" + wizardName + "\"]";

                XmlNode wizardNode = rootNode.SelectSingleNode(xquery);
                if (wizardNode != null)
                {
                    DataTable curTable = ds.Tables["List"];
                    if (curTable != null)
                    {
                        XmlNodeList wizardNodeList = wizardNode.SelectNodes("./List");
                        foreach (System.Xml.XmlNode node in wizardNodeList)
                        {
                            if (this.ReadWizardRow(node, ref curTable))
                            {
                                res = true;
                            }
                        }
                    }
                }
            }
            ds.AcceptChanges();

            return res;
        }

        /// <summary>
        /// Example: (1, "C:\w", "Plant", "Case1", true, false) becomes a &lt;List&gt; element with
        /// Ordinal, Path, Project, Item, Active and Pause children in that order. DBNull in any of
        /// the three string columns is written as an empty element.
        /// </summary>
        private bool WriteWizardRow(DataRow row, ref XmlTextWriter writer)
        {
            writer.WriteStartElement("List");

            writer.WriteElementString("Ordinal", XmlConvert.ToString((int)row["Ordinal"]));

            if (row["Path"] == DBNull.Value)
            {
                writer.WriteElementString("Path", "");
            }
            else
            {
                writer.WriteElementString("Path", (string)row["Path"]);
            }

            if (row["Project"] == DBNull.Value)
            {
                writer.WriteElementString("Project", "");
            }
            else
            {
                writer.WriteElementString("Project", (string)row["Project"]);
            }

            if (row["Item"] == DBNull.Value)
            {
                writer.WriteElementString("Item", "");
            }
            else
            {
                writer.WriteElementString("Item", (string)row["Item"]);
            }

            writer.WriteElementString("Active", XmlConvert.ToString((bool)row["Active"]));
            writer.WriteElementString("Pause", XmlConvert.ToString((bool)row["Pause"]));
            writer.WriteEndElement();

            return true;
        }

        /// <summary>
        /// Uses the same fragment-and-InnerXml approach as WriteMacroTable, and always returns
        /// true.
        /// </summary>
        private bool WriteWizardTable(ref System.Xml.XmlElement en, DataTable dt)
        {
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter);

            foreach (DataRow row in dt.Rows)
            {
                this.WriteWizardRow(row, ref xmlTextWriter);
            }

            xmlTextWriter.Flush();
            xmlTextWriter.Close();

            String strDatasetXML = stringWriter.ToString();
            en.InnerXml = strDatasetXML;

            return true;
        }
        /// <summary>
        /// Creates the folder and an empty temp wizard file when needed, then replaces or adds the
        /// named wizard and saves. Returns null on success, a resource message when the document
        /// has no root, or a save message. Exceptions from creating or loading the file propagate.
        /// </summary>
        public string SaveWizard(string folderpath, string wizardname, ref DataTable wizards)
        {
            string resErr = null;

            // Define the XQuery expressions to perform queries 
            string xquery = "./Wizard[@ID=\"" + wizardname + "\"]";

            string xmlPath = this.GetWizardTempFilePath(folderpath);
            if (!System.IO.File.Exists(xmlPath))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(folderpath);
                // The folder is created here because the XmlTextWriter constructor below cannot
                // create a file in a folder that does not exist.
                if (!dirInfo.Exists)
                {
                    dirInfo.Create();
                }

                XmlTextWriter writerable = new XmlTextWriter(xmlPath, System.Text.Encoding.UTF8);
                writerable.Formatting = Formatting.Indented;

                writerable.WriteStartDocument();
                writerable.WriteStartElement("Wizards");
                writerable.WriteComment("ETAP wizard list");
                writerable.WriteEndElement();
                writerable.WriteEndDocument();
                writerable.Flush();
                writerable.Close();
            }

            // Load xml file to perform the queries
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);

            XmlNode rootNode = doc.DocumentElement;
            if (rootNode == null)
            {
                resErr = string.Format(ResourceStrings.GetResourceString("LordelinSc_Wizard_file_0_is_not_valid"), xmlPath);
                return resErr;
            }

            XmlNode wizardNode = rootNode.SelectSingleNode(xquery);

            // In case we already have a wizard with the same ID remove it
            if (wizardNode != null)
            {
                // A wizard saved again is removed and then appended, so it moves to the end of the
                // file.
                rootNode.RemoveChild(wizardNode);
            }

            XmlNode newWizardNode = doc.CreateNode(XmlNodeType.Element, "Wizard", "");

            XmlElement wizardEl = (XmlElement)rootNode.AppendChild(newWizardNode);

            wizardEl.SetAttribute("ID", wizardname);

            if (this.WriteWizardTable(ref wizardEl, wizards))
            {
                resErr = SaveDocument(doc, xmlPath);
            }

            return resErr;
        }
        /// <summary>
        /// Removes the first Wizard with the matching ID from the temp file. Returns null when
        /// nothing matched or the delete succeeded, and the load message when the temp file is
        /// missing or cannot be read.
        /// </summary>
        public string DeleteWizard(string folderpath, string wizardname)
        {
            string resErr = null;
            string filename = this.GetWizardTempFilePath(folderpath);
            XmlDocument doc = null;
            XmlNode rootNode = null;

            resErr = LoadDocument(filename, out doc, out rootNode);
            if (string.IsNullOrEmpty(resErr))
            {
                string xquery = "./Wizard[@ID=\"" + wizardname + "\"]";
                XmlNode wizardNode = rootNode.SelectSingleNode(xquery);
                if (wizardNode != null)
                {
                    rootNode.RemoveChild(wizardNode);
                    resErr = SaveDocument(doc, filename);
                }
            }
            return resErr;
        }
        /// <summary>
        /// Changes the ID of the first Wizard named strOld in the temp file to strNew. Returns null
        /// on success or a formatted or exception message, and catches all exceptions.
        /// </summary>
        public string RenameWizard(string folderpath, string strOld, string strNew)
        {
            string resErr = null;

            string filename = GetWizardTempFilePath(folderpath);

            try
            {
                // Load xml file to perform the queries
                XmlDocument doc = new XmlDocument();
                doc.Load(filename);

                XmlNode rootNode = doc.DocumentElement;

                string xquery = "./Wizard[@ID=\"" + strOld + "\"]";

                XmlNode node = rootNode.SelectSingleNode(xquery);

                if (node == null)
                {
                    resErr = string.Format(ResourceStrings.GetResourceString("LordelinSc_Wizard_0_not_found_in_1"), strOld, filename);
                }
                else
                {
                    xquery = "./@ID";
                    XmlNode node2 = node.SelectSingleNode(xquery);
                    XmlAttribute attr = (XmlAttribute)node2;
                    if (attr == null)
                    {
                        resErr = string.Format(ResourceStrings.GetResourceString("LordelinSc_Macro_0_not_valid_in_1"), strOld, filename);
                    }
                    else
                    {
                        attr.Value = strNew;
                        resErr = SaveDocument(doc, filename);
                    }
                }
            }
            catch (Exception exc)
            {
                resErr = exc.Message;
            }
            return resErr;
        }

        /// <summary>
        /// A node changes only when its Path, Project and Item texts all equal the given values,
        /// compared exactly and in that order. An empty new name also sets Active to "False".
        /// Returns true only when the node changed.
        /// </summary>
        private bool RenameWizardNodeItem(XmlNode node, string path, string projectName, string itemName, string itemNewName)
        {
            bool resChanges = false;
            XmlNode item = node.SelectSingleNode("./Path");
            if (item != null && item.InnerText == path)
            {
                item = node.SelectSingleNode("./Project");
                if (item != null && item.InnerText == projectName)
                {
                    item = node.SelectSingleNode("./Item");
                    if (item != null && item.InnerText == itemName)
                    {
                        item.InnerText = itemNewName; // Change macro/wizard item on this node
                        if (itemNewName == "")
                        {
                            item = node.SelectSingleNode("./Active");
                            item.InnerText = bool.FalseString;
                        }
                        return true;
                    }
                }
            }
            return resChanges;

        }

        /// <summary>
        /// Updates every &lt;List&gt; entry in the temp wizard file that refers to the given path,
        /// project and item. Returns null when the file is missing or nothing changed, otherwise
        /// the load or save result.
        /// </summary>
        public string UpdateWizardItem(string folderpath, string path, string projectName, string wizardname, string wizardNewName)
        {
            string resErr = null;

            string filename = GetWizardTempFilePath(folderpath);
            if (System.IO.File.Exists(filename))
            {
                XmlDocument doc;
                XmlNode rootNode;

                resErr = LoadDocument(filename, out doc, out rootNode);
                if (string.IsNullOrEmpty(resErr))
                {
                    XmlNodeList wizardNodeList = rootNode.SelectNodes(".//List");
                    bool bChanged = false;
                    foreach (System.Xml.XmlNode node in wizardNodeList)
                    {
                        // The call sits on the right of |=, so it runs for every node even after
                        // an earlier match. A || form would stop updating after the first change.
                        bChanged |= this.RenameWizardNodeItem(node, path, projectName, wizardname, wizardNewName);
                    }
                    if (bChanged)
                    {
                        resErr = SaveDocument(doc, filename);
                    }
                }
            }
            return resErr;
        }
        /// <summary>
        /// directoryName is passed to FileStream as the file to create; FileMode.Create truncates
        /// an existing file. Any open error is swallowed, leaving the writer null, so later logging
        /// calls do nothing. The method returns true in every case.
        /// </summary>
        public bool OpenLog(string directoryName)
        {
            // close current log if exists
            if (m_logFileWriter_Macro != null)
            {
                // The previous log is flushed and closed first, so reopening never leaves two
                // writers open on this field.
                m_logFileWriter_Macro.Flush();
                m_logFileWriter_Macro.Close();
            }
            m_logFileWriter_Macro = null;

            try
            {
                m_fileStream = new FileStream(directoryName, FileMode.Create, FileAccess.ReadWrite);
                m_logFileWriter_Macro = new StreamWriter(m_fileStream);
            }
            catch
            {
            }

            return true;
        }
        /// <summary>
        /// LogInfo, LogDetail and LogSubDetail differ only in the spaces after the timestamp (one,
        /// three and five), which gives three indentation levels. Each line is flushed right away
        /// so it reaches the file even if the process ends without CloseLog.
        /// </summary>
        public bool LogInfo(string logMessage)
        {
            if (m_logFileWriter_Macro != null)
            {
                DateTime dt = DateTime.Now;
                m_logFileWriter_Macro.WriteLine("{0} {1}", dt.ToString(), logMessage);
                m_logFileWriter_Macro.Flush();
            }

            return true;
        }
        public bool LogDetail(string logMessage)
        {
            if (m_logFileWriter_Macro != null)
            {
                DateTime dt = DateTime.Now;
                m_logFileWriter_Macro.WriteLine("{0}   {1}", dt.ToString(), logMessage);
                m_logFileWriter_Macro.Flush();
            }

            return true;
        }
        public bool LogSubDetail(string logMessage)
        {
            if (m_logFileWriter_Macro != null)
            {
                DateTime dt = DateTime.Now;
                m_logFileWriter_Macro.WriteLine("{0}     {1}", dt.ToString(), logMessage);
                m_logFileWriter_Macro.Flush();
            }
            return true;
        }


        // Writes a single line with the Scenario attributes
        public bool LogScenario(string projectName, Scenario scenario)
        {
            if (m_logFileWriter_Macro != null)
            {
                string curTime = System.DateTime.Now.ToString();
                m_logFileWriter_Macro.WriteLine(ResourceStrings.GetResourceString("Scenario1"), curTime, projectName);

                if (scenario != null)
                {
                    string modeDesc = scenario.Mode;

                    m_logFileWriter_Macro.WriteLine(ResourceStrings.GetResourceString("System_Study_Mode"), curTime, scenario.System, mWriter_parent.GetModeFromStudyType(modeDesc));
                    m_logFileWriter_Macro.WriteLine(ResourceStrings.GetResourceString("Presentation_Study_case"), curTime, scenario.Presentation, scenario.StudyCase);
                    m_logFileWriter_Macro.WriteLine(ResourceStrings.GetResourceString("Revision_Data_Study_Type"), curTime, scenario.Revision, scenario.ActionTool);
                    m_logFileWriter_Macro.WriteLine(ResourceStrings.GetResourceString("Config_Status_Output_Report"), curTime, scenario.Config, scenario.Output);
                }
                else
                {
                    m_logFileWriter_Macro.WriteLine(ResourceStrings.GetResourceString("Unable_to_parse_the_scenario_file"), curTime);
                }

                m_logFileWriter_Macro.Flush();
            }

            return true;
        }
        
        /// <summary>
        /// Setting the field to null makes later logging calls no-ops and lets OpenLog skip the
        /// close step. Closing the StreamWriter also closes the stream it wraps.
        /// </summary>
        public bool CloseLog()
        {
            // close current log if exists
            if (m_logFileWriter_Macro != null)
            {
                m_logFileWriter_Macro.Flush();
                m_logFileWriter_Macro.Close();
                m_logFileWriter_Macro = null;
            }

            return true;
        }
        /// <summary>
        /// Works like OpenLog for the audit writer. It also assigns m_fileStream, swallows open
        /// errors and always returns true.
        /// </summary>
        public bool OpenAuditLog(string directoryName)
        {
            // close current log if exists
            if (m_logFileWriter_Wizard != null)
            {
                m_logFileWriter_Wizard.Flush();
                m_logFileWriter_Wizard.Close();
            }
            m_logFileWriter_Wizard = null;

            try
            {
                m_fileStream = new FileStream(directoryName, FileMode.Create, FileAccess.ReadWrite);
                m_logFileWriter_Wizard = new StreamWriter(m_fileStream);
            }
            catch
            {
            }

            return true;
        }
        /// <summary>
        /// Writes one timestamped line and flushes it. The arc-flash rename methods send their
        /// rename and failure messages here.
        /// </summary>
        public bool LogAudit(string logMessage)
        {
            if (m_logFileWriter_Wizard != null)
            {
                DateTime dt = DateTime.Now;
                m_logFileWriter_Wizard.WriteLine("{0} {1}", dt.ToString(), logMessage);
                m_logFileWriter_Wizard.Flush();
            }

            return true;
        }

        /// <summary>
        /// Flushes and closes the audit writer and sets it to null, so later LogAudit calls write
        /// nothing.
        /// </summary>
        public bool CloseAuditLog()
        {
            // close current log if exists
            if (m_logFileWriter_Wizard != null)
            {
                m_logFileWriter_Wizard.Flush();
                m_logFileWriter_Wizard.Close();
                m_logFileWriter_Wizard = null;
            }

            return true;
        }

        /// <summary>
        /// A linear scan with case-sensitive ordinal equality. For strings it gives the same result
        /// as arrayList.Contains(item).
        /// </summary>
        public bool ContainsName(List<string> arrayList, string item)
        {
            bool foundit = false;
            foreach (string s in arrayList)
            {
                if (s == item)
                {
                    foundit = true;
                    break;
                }
            }
            return foundit;
        }
        /// <summary>
        /// Asks the parent for a name generated earlier for this study case. The callers treat ""
        /// as meaning no name is known.
        /// </summary>
        public string LookupRenamedStudyCase(string itemold)
        {
            return mWriter_parent.GetGeneratedAfdcafStudyName(itemold);
        }

        // To determine name of a data like Case, in the worst case string length remaining = 12 - prefix size(2)
        // passed prefix shoul not be more than 11 characters. If more than 12 characters given as prefix, unexpected values are returned
        // Passed 'data' can be more than 12 characters
        public string GenerateUniqueName(List<string> Caselist, string prefix, string data)
        {
            string itemname, data1;
            string output = "";
            int length = 0, N;

            data1 = prefix + data;
            if (data1.Length > 12)
            {
                // length is how much the stem gets shortened, capped at 10. Example: prefix "A_"
                // and data "LongStudyCase" (13 chars) give data1 of 15 chars, so length = min(15 -
                // 12 + 2, 10) = 5, and 12 - 5 = 7 chars of data are kept.
                length = Math.Min(data1.Length - 12 + 2, 10);
            }
            // Continuing the example: itemname is "A_" + "LongStu" = "A_LongStu". For a short name
            // such as "A_Case1", data1 is used whole.
            if (data1.Length > 11)
            {
                itemname = prefix + data.Substring(0, 12 - length);
            }
            else
            {
                itemname = data1.Substring(0);
            }
            // The format "{1:0}" appends one digit, giving "A_LongStu0" through "A_LongStu9" in
            // the example.
            for (N = 0; N < 10; N++)
            {
                output = string.Format("{0}{1:0}", itemname, N);
                if (!ContainsName(Caselist, output))
                    return output;
            }
            // The second stem skips data's first character: in the example data.Substring(1, 7) =
            // "ongStud", so the candidates are "A_0ongStud" through "A_9ongStud".
            if (data1.Length > 11)
            {
                itemname = data.Substring(1, 12 - length);
            }
            else
            {
                itemname = data.Substring(1);
            }
            for (N = 0; N < 10; N++)
            {
                output = string.Format("{0}{1:0}{2}", prefix, N, itemname);
                if (!ContainsName(Caselist, output))
                    return output;
            }
            // The third stem is two characters shorter to leave room for two digits: 12 - 5 - 2 =
            // 5 gives "A_LongS".
            if (data1.Length > 10)
            {
                itemname = prefix + data.Substring(0, 12 - length - 2);
            }
            else
            {
                itemname = data1.Substring(0);
            }
            // The format "{1:00}" always writes two digits, giving "A_LongS00" through
            // "A_LongS99".
            for (N = 0; N < 100; N++)
            {
                output = string.Format("{0}{1:00}", itemname,N);
                if (!ContainsName(Caselist, output))
                    return output;
            }
            // The last stem skips data's first two characters: data.Substring(2, 7) = "ngStudy",
            // giving "A_00ngStudy" through "A_99ngStudy".
            if (data1.Length > 10)
            {
                itemname = data.Substring(2, 12 - length);
            }
            else
            {
                itemname = data.Substring(2);
            }
            for (N = 0; N < 100; N++)
            {
                output = string.Format("{0}{1:00}{2}", prefix, N, itemname);
                if (!ContainsName(Caselist, output))
                    return output;
            }
            // An empty result tells the callers that no free name was found. They log a message
            // and leave the scenario's study case unchanged.
            return "";
        }

        /// <summary>
        /// A linear search of studyNameMap for an exact key match. It returns the mapped short
        /// name, or "" when the key is absent, which is the same result as a TryGetValue lookup
        /// with a "" default.
        /// </summary>
        public string GetRenamedStudyCase(string studyCaseKey)
        {

            string skey = "";

            foreach (KeyValuePair<string, string> row in studyNameMap)
            {
                if (row.Key.Equals(studyCaseKey))
                {
                    skey = row.Value;
                    break;
                }
            }
            return skey;
        }
        /// <summary>
        /// For each arc-flash scenario, prefixes the study case with "A_" (AC) or "D_" (DC),
        /// shortening the name when the result would exceed 12 characters. Every scenario also has
        /// an .mdb deviation report name switched to .sdf. The file is saved once if anything
        /// changed. Returns false only when the file is missing. The prefix is added even to names
        /// that already start with it; RenamePrefixedArcFlashScenarios skips those.
        /// </summary>
        public bool RenameArcFlashScenarios(string filepath)
        {
            if (!System.IO.File.Exists(filepath))
            {
                return false;
            }

            ScenarioSet sc_set = ScenarioSet.LoadFromFile(filepath);

            bool bChanged = false;
            Scenario[] sc_arr = sc_set.Items;
            // The loop is bounded by GetItemsCount and indexes the Items array.
            int sc_count = sc_set.GetItemsCount();
            Scenario sc;

            const string ArcFlashANSI = "Study_ShortCircuit ANSI Arc-Flash";
            const string ArcFlashIEC = "Study_ShortCircuit IEC Arc-Flash";

            const string ArcFlashDC = "Study_DCShortCircuit Arc-Flash";

            List<string> arrayAFAC = new List<string>();
            List<string> arrayAFDC = new List<string>();

            // A new map per pass means keys from an earlier file or pass cannot affect
            // MakeKeyUnique here.
            studyNameMap = new Dictionary<string, string>();
            studyNameMap.Clear();

            for (int i = 0; i < sc_count; i++)
            {
                sc = sc_arr[i];
                // Mode is compared with the upper-cased constant using case-sensitive ==, so only
                // a stored Mode already in upper case matches.
                if (sc.Mode == ArcFlashANSI.ToUpper() || sc.Mode == ArcFlashIEC.ToUpper()) // exact match
                {
                    string prefix_AFAC = "A_";
                    string data = sc.StudyCase;
                    // data becomes a key not yet in studyNameMap, so the Add below cannot throw on
                    // a duplicate key. Example: with "LongStudyCase" already mapped, a second
                    // scenario with the same study case gets the key "LongStudyCase1".
                    this.MakeKeyUnique(ref data);

                    string proposed_AFAC_Name = prefix_AFAC + sc.StudyCase;

                    string str = proposed_AFAC_Name;
                    // Names of 12 characters or fewer are used as "A_" + StudyCase without further
                    // checks. For example "Base" becomes "A_Base".
                    if (12 < str.Length)
                    {
                        // A name the parent already generated for this study case is reused. This
                        // keeps scenarios that share a study case on the same short name. Such
                        // names are not recorded in studyNameMap.
                        string sKey = this.LookupRenamedStudyCase(sc.StudyCase);
                        if (sKey.Equals(""))
                        {
                            // Uniqueness is checked only against the AC names assigned earlier in
                            // this pass. The generated name comes from data, which may carry a
                            // MakeKeyUnique suffix.
                            string strtemp = this.GenerateUniqueName(arrayAFAC, prefix_AFAC, data);
                            str = strtemp;
                            studyNameMap.Add(data, str);// Add in Dictionary this study case
                        }
                        else
                        {
                            str = sKey;
                        }
                    }
                    // Any matched arc-flash scenario marks the set as changed, even if its name
                    // could not be generated.
                    bChanged = true;
                    if (str.Length == 0)
                    {
                        string sMessage = string.Format("ETAP could not find a suitable name for the ArcFlash scenario. Prefixed name = {0}. Please resolve the issue manually.", sc.StudyCase);
                        LogAudit(sMessage);
                    }
                    else
                    {
                        // Add the new AF case study name ("A_xxx" or "A_xx~1...99") to the 'used study case list'
                        arrayAFAC.Add(str);

                        // The new name is also added to arrayAFAC just above, so later
                        // GenerateUniqueName calls in this pass avoid it.
                        sc.StudyCase = str;
                        string sMessage = "Scenario ID:'" + sc.ID + "', old AF study name='" + data + "', new AF study name in scenario '" + str + "'";
                        LogAudit(sMessage);
                    }
                }
                else if (sc.Mode == ArcFlashDC.ToUpper()) //Differentiate AC ARC Flash from DC Arc Flash
                {
                    // The DC branch repeats the AC steps with the "D_" prefix and its own list of
                    // used names. AC and DC names are therefore checked for uniqueness separately.
                    string prefix_DC_AF = "D_";
                    string data = sc.StudyCase;
                    this.MakeKeyUnique(ref data);

                    string proposed_DC_AF_Name = prefix_DC_AF + sc.StudyCase;

                    string str = proposed_DC_AF_Name;
                    if (12 < str.Length)
                    {
                        string sKey = this.LookupRenamedStudyCase(sc.StudyCase);
                        if (sKey.Equals(""))
                        {
                            string strtemp = this.GenerateUniqueName(arrayAFDC, prefix_DC_AF, data);
                            str = strtemp;
                            studyNameMap.Add(data, str);// Add in Dictionary this study case
                        }
                        else
                        {
                            str = sKey;
                        }
                    }
                    bChanged = true;
                    if (str.Length == 0)
                    {
                        string sMessage = string.Format("ETAP could not find a suitable name for the DCArcFlash scenario. Prefixed name = {0}. Please resolve the issue manually.", sc.StudyCase);
                        LogAudit(sMessage);
                    }
                    else
                    {
                        // Add the new DCAF case study name "D_xxx" or "D_xx~1...99" to the 'used study case list'
                        arrayAFDC.Add(str);

                        sc.StudyCase = str;
                        string sMessage = "Scenario ID:'" + sc.ID + "', old DCAF study name='" + data + "', new DCAF study name in scenario '" + str + "'";
                        LogAudit(sMessage);
                    }
                }

                // Applies to every scenario, not only arc-flash ones. EndsWith decides whether to
                // act, but Replace rewrites every ".mdb" in the string. Example: "C:\r\dev.mdb"
                // becomes "C:\r\dev.sdf".
                if (sc.Compare_deviationReportFile.EndsWith(".mdb"))
                {
                    string curSDFPath = sc.Compare_deviationReportFile;
                    curSDFPath = curSDFPath.Replace(".mdb", ".sdf");
                    sc.Compare_deviationReportFile = curSDFPath;

                    bChanged = true;
                }
            }

            if (bChanged)
            {
                // Nothing is written when no scenario qualified, so the file's timestamp stays the
                // same.
                sc_set.SaveToFile(filepath);
            }

            return true;
        }
        /// <summary>
        /// The same renaming as RenameArcFlashScenarios, except that study cases already starting
        /// with "A_" or "D_" are skipped and deviation report names are not touched.
        /// Already-prefixed names are not added to the used-name lists, so generated names are
        /// checked only against names assigned in this pass.
        /// </summary>
        public bool RenamePrefixedArcFlashScenarios(string filepath)
        {
            if (!System.IO.File.Exists(filepath))
            {
                return false;
            }

            ScenarioSet sc_set = ScenarioSet.LoadFromFile(filepath);

            bool bChanged = false;
            Scenario[] sc_arr = sc_set.Items;
            int sc_count = sc_set.GetItemsCount();
            Scenario sc;

            const string ArcFlashANSI = "Study_ShortCircuit ANSI Arc-Flash";
            const string ArcFlashIEC = "Study_ShortCircuit IEC Arc-Flash";
            const string ArcFlashDC = "Study_DCShortCircuit Arc-Flash";

            List<string> arrayAFAC = new List<string>();
            List<string> arrayAFDC = new List<string>();
            studyNameMap = new Dictionary<string, string>();
            studyNameMap.Clear();

            for (int i = 0; i < sc_count; i++)
            {
                sc = sc_arr[i];
                if (sc.Mode == ArcFlashANSI.ToUpper() || sc.Mode == ArcFlashIEC.ToUpper()) // exact match
                {
                    // StartsWith here is case-sensitive, so "a_Case" does not count as prefixed
                    // and becomes "A_a_Case".
                    if (!sc.StudyCase.StartsWith("A_"))
                    {
                        string prefix_AFAC = "A_";
                        string data = sc.StudyCase;
                        this.MakeKeyUnique(ref data);
                        string str = prefix_AFAC + sc.StudyCase;
                        if (12 < str.Length)
                        {
                            string sKey = this.LookupRenamedStudyCase(sc.StudyCase);
                            if (sKey.Equals(""))
                            {
                                string strtemp = this.GenerateUniqueName(arrayAFAC, prefix_AFAC, data);
                                str = strtemp;
                                studyNameMap.Add(data, str);// Add in Dictionary this study case
                            }
                            else
                            {
                                str = sKey;
                            }
                        }
                        bChanged = true;
                        if (str.Length == 0)
                        {
                            string sMessage = string.Format("ETAP could not find a suitable name for the ArcFlash scenario. Prefixed name = {0}. Please resolve the issue manually.", sc.StudyCase);
                            LogAudit(sMessage);
                        }
                        else
                        {
                            // Add the new AF case study name ("A_xxx" or "A_xx~1...99") to the 'used study case list'
                            arrayAFAC.Add(str);

                            sc.StudyCase = str;
                            string sMessage = "Scenario ID:'" + sc.ID + "', old AF study name='" + data + "', new AF study name in scenario '" + str + "'";
                            LogAudit(sMessage);
                        }
                    }
                }
                else if (sc.Mode == ArcFlashDC.ToUpper()) //Differentiate AC ARC Flash from DC Arc Flash
                {
                    if (!sc.StudyCase.StartsWith("D_"))
                    {
                        string prefix_DC_AF = "D_";
                        string data = sc.StudyCase;
                        this.MakeKeyUnique(ref data);

                        // In this DC branch bChanged is set before the name is computed. The AC
                        // branch sets it after. Both set it for every scenario that reaches this
                        // point.
                        bChanged = true;

                        string str = prefix_DC_AF + sc.StudyCase;
                        if (12 < str.Length)
                        {
                            string sKey = this.LookupRenamedStudyCase(sc.StudyCase);
                            if (sKey.Equals(""))
                            {
                                string strtemp = this.GenerateUniqueName(arrayAFDC, prefix_DC_AF, data);
                                str = strtemp;
                                studyNameMap.Add(data, str);// Add in Dictionary this study case
                            }
                            else
                            {
                                str = sKey;
                            }
                        }
                        if (str.Length == 0)
                        {
                            string sMessage = string.Format("ETAP could not find a suitable name for the DCArcFlash scenario. Prefixed name = {0}. Please resolve the issue manually.", sc.StudyCase);
                            LogAudit(sMessage);
                        }
                        else
                        {
                            // Add the new DCAF case study name ("D_xxx" or "D_xx~1...99") to the 'used study case list'
                            arrayAFDC.Add(str);

                            sc.StudyCase = str;
                            string sMessage = "Scenario ID:'" + sc.ID + "', old DCAF study name='" + data + "', new DCAF study name scenario name '" + str + "'";
                            LogAudit(sMessage);
                        }
                    }
                }
            }
            if (bChanged)
            {
                sc_set.SaveToFile(filepath);
            }

            return true;
        }

        /// <summary>
        /// Appends the smallest counter that makes name a new key, removing the previous counter
        /// before trying the next. Example: with "Case" and "Case1" present, "Case" becomes "Case1"
        /// (present), the "1" is removed, and "Case2" is free. It reads studyNameMap, so one of the
        /// arc-flash rename methods must have created the map first.
        /// </summary>
        public void MakeKeyUnique(ref string name)
        {
            int n = 0;
            while (studyNameMap.ContainsKey(name))
            {
                if (n != 0)
                {
                    // LastIndexOf finds the counter appended in the previous step at the end, even
                    // when the name itself contains the same digits. For example "Case11" loses
                    // only its final "1".
                    name = name.Remove(name.LastIndexOf(n.ToString()));
                }

                name += ++n;
            }
        }
    }
}
