/*
 * Reads and writes per-scenario comparison settings kept in XML files named after the scenario,
 * each with an MDBCompareOptions root holding Scenario elements keyed by an ID attribute. Saving
 * passes a string array to OutputOptionXML, which has NewCompareXmlDoc build the Scenario element
 * in memory and then replaces any Scenario with the same ID in the file. Loading goes through
 * GetScenarioContent, which reads each option with GetXMLValue, resolves stored paths against the
 * settings file's folder with GetAbsolutePath, and joins the values one per line with
 * FormatOptionContent. The first eight lines of that text follow the same order as content[1] to
 * content[8] when saving.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;


namespace MDBCompare
{
    /// <summary>
    /// Holds no fields, so its instance methods can be called on any instance in any order.
    /// </summary>
    public class MDBCompareHelper
    {
        public MDBCompareHelper()
        {

        }

        /// <summary>
        /// Returns relpath unchanged when either argument is empty; a basepath ending in a
        /// backslash is treated as a folder and kept whole.
        /// </summary>
        static public string GetAbsolutePath(string relpath, string basepath)
        {
            string result = relpath;
            // With basepath "C:\proj\a.xml" and relpath "..\out\r.txt", the text after the last
            // backslash (or slash) is cut, giving "C:\proj", and the result is "C:\out\r.txt". A rooted
            // relpath replaces the base in Path.Combine.
            if (relpath != "" && basepath != "")
            {
                //get rid of filename of basepath
                if (!basepath.EndsWith("\\"))
                {
                    int lastpos = basepath.LastIndexOfAny(new[] { '\\', '/' });
                    // A separator at index 0 is not cut, because lastpos must be above zero; with
                    // no separator at all the whole basepath is used as the folder.
                    if (lastpos > 0)
                    {
                        basepath = basepath.Substring(0, lastpos);
                    }
                }
                result = Path.GetFullPath(Path.Combine(basepath, relpath));
            }
            return result;
        }

        /// <summary>
        /// content must hold at least nine entries: content[0] becomes the Scenario ID attribute
        /// and content[1] to content[8] the eight option elements in the order written below, so
        /// fewer entries throw IndexOutOfRangeException.
        /// </summary>
        public XmlDocument NewCompareXmlDoc(string scenarioName, string[] content)
        {
            // save the XMLoptions
            int i = 0; //i is a counter to help to pull information from content[]
            XmlDocument options = new System.Xml.XmlDocument();
            MemoryStream memstream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(memstream, System.Text.Encoding.UTF8);
            writer.Formatting = Formatting.Indented;

            writer.WriteStartDocument();
            writer.WriteStartElement("MDBCompareOptions");

            // write out the selected scenario
            writer.WriteStartElement("Scenario");
            writer.WriteAttributeString("ID", content[i++]);

            writer.WriteElementString("Compare_skipRecordsThatPass", content[i++]);
            writer.WriteElementString("Compare_skipDates", content[i++]);
            writer.WriteElementString("Compare_skipProjInfo", content[i++]); ;
            writer.WriteElementString("Compare_autoOpen", content[i++]);
            writer.WriteElementString("Compare_percentDev", content[i++]);
            writer.WriteElementString("Compare_globalSummaryFile", content[i++]);
            writer.WriteElementString("Compare_remarks", content[i++]);
            writer.WriteElementString("Compare_commandLine", content[i++]);



            // close this scenario
            writer.WriteEndElement();

            writer.WriteEndElement();
            writer.WriteEndDocument();

            // still have not really wrote out to the file
            writer.Flush();

            // Flush leaves the stream positioned at its end; without rewinding, Load would start
            // reading at the end and find no XML.
            memstream.Position = 0;

            options.Load(memstream);

            // Closing the writer also closes memstream, which is done only after Load has read
            // everything from it.
            writer.Close();

            return options;
        }

        /// <summary>
        /// Creates the settings file with an empty root when it is missing, then writes the
        /// Scenario built from content into it.
        /// </summary>
        public void OutputOptionXML(string projPath, string scenarioName, string[] content)
        {
            // save the XMLoptions
            string target = projPath + "\\" + scenarioName + ".DBCompare.xml";

            // does the file to hold the list of scenarioes exist
            // if no create an empty XML doc
            if (!System.IO.File.Exists(target))
            {
                XmlTextWriter writer = new XmlTextWriter(target, System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;

                writer.WriteStartDocument();

                writer.WriteStartElement("MDBCompareOptions");
                writer.WriteComment("MDB Compare options for scenario list");
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
            }


            // Matches a Scenario child of the root whose ID attribute equals scenarioName.
            string selectPath = "./Scenario[@ID=\"" + scenarioName + "\"]";


            // here we process the options
            // then test if we are supposed to save them
            // add them to the file

            XmlDocument options = this.NewCompareXmlDoc(scenarioName, content);

            XmlNode root = options.DocumentElement;

            // The built document carries content[0] as its ID, so if that differs from
            // scenarioName nothing matches and the method returns, leaving the file as it was or
            // as the empty skeleton just created.
            XmlNode node = root.SelectSingleNode(selectPath);


            if (node == null)
                return;

            // else write out to the file
            XmlDocument scenarios = new XmlDocument();
            // With no resolver, loading the file fetches no external resources it refers to.
            scenarios.XmlResolver = null;
            scenarios.Load(target);
            XmlNode mainroot = null;

            XmlNode sroot = scenarios.DocumentElement;
            mainroot = sroot.SelectSingleNode(selectPath);
            if (mainroot != null)
            {
                // Only the first Scenario with this ID is removed, and the replacement is appended
                // after the rest, so a re-saved scenario moves to the last position.
                sroot.RemoveChild(mainroot);
            }

            // A node belongs to the document that made it, so it must be deep-copied into
            // scenarios with ImportNode before AppendChild can take it.
            XmlNode newnode = scenarios.ImportNode(node, true);
            if (newnode != null)
            {
                sroot.AppendChild(newnode);
                scenarios.Save(target);
            }
        }

        /// <summary>
        /// Joins the twelve values after id with "\n" between them and none at the end, giving
        /// twelve lines; id itself is not included, and a null value appends nothing, leaving its
        /// line empty.
        /// </summary>
        public string FormatOptionContent(string id, string OnlyShowFail, string NoDates, string NoProjectInfo, string AutoSummary, string PercentDev, string ComparisonSummaryPath, string Remarks, string CommandLine, string compare_deviationReportFile, string NewFilePath, string Compare_benchmark, string InstructionFilePath)
        {
            StringBuilder retstring = new StringBuilder();

            retstring.Append(OnlyShowFail);
            retstring.Append("\n");

            retstring.Append(NoDates);
            retstring.Append("\n");

            retstring.Append(NoProjectInfo);
            retstring.Append("\n");

            retstring.Append(AutoSummary);
            retstring.Append("\n");

            retstring.Append(PercentDev);
            retstring.Append("\n");

            retstring.Append(ComparisonSummaryPath);
            retstring.Append("\n");


            retstring.Append(Remarks);
            retstring.Append("\n");

            retstring.Append(CommandLine);
            retstring.Append("\n");

            retstring.Append(compare_deviationReportFile);
            retstring.Append("\n");

            retstring.Append(NewFilePath);
            retstring.Append("\n");

            retstring.Append(Compare_benchmark);
            retstring.Append("\n");

            retstring.Append(InstructionFilePath);
            return retstring.ToString();

        }

        /// <summary>
        /// Returns "" when node is null, xPath is empty, nothing matches, or the match is neither
        /// an element nor an attribute; an element yields the joined text of all its descendants.
        /// </summary>
        private string GetXMLValue(XmlNode node, string xPath)
        {
            string ret = "";
            if (node != null && xPath.Length > 0)
            {
                XmlNode selnode = node.SelectSingleNode(xPath);
                if (selnode != null)
                {
                    switch (selnode.NodeType)
                    {
                        case XmlNodeType.Element:
                            ret = selnode.InnerText;
                            break;

                        case XmlNodeType.Attribute:
                            ret = selnode.Value;
                            break;
                    }
                }
            }
            return ret;

        }

        /// <summary>
        /// When isFilename is true, projectpath is taken as the settings file itself and
        /// scenarioName is used only to pick the Scenario.
        /// </summary>
        public string GetScenarioContent(string projectpath, string scenarioName, bool isFilename)
        {
            string target;

            if (!isFilename)
                target = projectpath + "\\" + scenarioName + ".DBCompare.xml";
            else
                target = projectpath;

            // Stays empty, so the method returns "" when the file is missing, the scenario is not
            // found or its ID is empty.
            StringBuilder ret = new StringBuilder();
            // does the file to hold the list of scenarioes exist
            if (File.Exists(target))
            {
                string selectPath = "./Scenario[@ID=\"" + scenarioName + "\"]";

                XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.Load(target);

                XmlNode node = null;

                //Select the options note in XML docment
                XmlNode root = doc.DocumentElement;

                node = root.SelectSingleNode(selectPath);

                if (node != null)
                {

                    string id = GetXMLValue(node, "@ID");
                    if (id.Length < 1)
                    {
                        return ret.ToString();
                    }
                    // Compare_deviationReportFile, NewFilePath, Compare_benchmark and
                    // InstructionFilePath are not among the elements NewCompareXmlDoc writes; when
                    // absent they read as "" and GetAbsolutePath leaves them "", so the result
                    // still has twelve lines.
                    string compare_deviationReportFile = GetXMLValue(node, "./Compare_deviationReportFile");
                    // The settings file path is used as the base; GetAbsolutePath
                    // drops the file name first.
                    compare_deviationReportFile = MDBCompareHelper.GetAbsolutePath(compare_deviationReportFile, target);
                    string combinedReportFile = GetXMLValue(node, "./Compare_globalSummaryFile");
                    combinedReportFile = MDBCompareHelper.GetAbsolutePath(combinedReportFile, target);
                    string Compare_skipRecordsThatPass = GetXMLValue(node, "./Compare_skipRecordsThatPass");
                    string Compare_percentDev = GetXMLValue(node, "./Compare_percentDev");
                    string Compare_skipProjInfo = GetXMLValue(node, "./Compare_skipProjInfo");
                    string Compare_remarks = GetXMLValue(node, "./Compare_remarks");
                    string Compare_commandLine = GetXMLValue(node, "./Compare_commandLine");
                    string Compare_skipDates = GetXMLValue(node, "./Compare_skipDates");
                    string Compare_autoOpen = GetXMLValue(node, "./Compare_autoOpen");

                    string newFilePath = GetXMLValue(node, "./NewFilePath");
                    newFilePath = MDBCompareHelper.GetAbsolutePath(newFilePath, target);

                    string Compare_benchmark = GetXMLValue(node, "./Compare_benchmark");
                    // A blank Compare_benchmark falls back to the CompareFilePath element, whose
                    // value is then resolved the same way.
                    if (Compare_benchmark == null || Compare_benchmark.Trim() == "")
                        Compare_benchmark = GetXMLValue(node, "./CompareFilePath");
                    Compare_benchmark = MDBCompareHelper.GetAbsolutePath(Compare_benchmark, target);

                    string InstructionFilePath = GetXMLValue(node, "./InstructionFilePath");
                    InstructionFilePath = MDBCompareHelper.GetAbsolutePath(InstructionFilePath, target);

                    // Passing target as the base makes a stored "..\out\r.txt" resolve against the
                    // folder that holds the settings file, not the current directory.
                    return FormatOptionContent(id, Compare_skipRecordsThatPass, Compare_skipDates, Compare_skipProjInfo, Compare_autoOpen, Compare_percentDev, combinedReportFile, Compare_remarks, Compare_commandLine, compare_deviationReportFile, newFilePath, Compare_benchmark, InstructionFilePath);

                }
            }
            return ret.ToString();
        }
    }
}
