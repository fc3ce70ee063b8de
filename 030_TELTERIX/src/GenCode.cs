/*
 * Generates per-device resource text and C# class text from an XML filter, and later patches them
 * with new properties. DevClassCode splits each device's child names into those shared by every
 * device and the rest, and writes a resource file and a class file for each device plus one pair
 * for the shared set. CreateListOfNewProps compares the latest filter with the old one and writes
 * a DL_ file per device, listing child names that are new. AddProps must run after it: it consumes
 * those DL_ files, backs up and extends each device's resource and class files, then moves each
 * DL_ file aside.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace TELTERIX
{
    /// <summary>
    /// Summary description for GenCode.
    /// </summary>
    public class GenCode
    {
        /// <summary>
        /// mk_FilterPath feeds DevClassCode and is the baseline in CreateListOfNewProps;
        /// mk_LatestFilterPath is read only by CreateListOfNewProps.
        /// </summary>
        private const string mk_FilterPath = @"D:\SS_PDE\Filter\Filter042104.xml";	//Old Filter
        private const string mk_LatestFilterPath = @"D:\SS_PDE\Filter\Filter110204.xml";
        /// <summary>
        /// Ends in a dot, so the device name is appended straight after it, e.g. device Bus gives
        /// prefix + "Bus.txt" and prefix + "Bus_CLS.txt".
        /// </summary>
        private const string mk_FilePath = @"D:\CEDAR\PDE\TormeLia\TormeLia."; //Path where the source and res files are present
        /// <summary>
        /// Holds a folder path ending in a backslash; CreateListOfNewProps and AddProps each assign
        /// it before use and append file names directly.
        /// </summary>
        private string m_DifferenceLog;	//Log of the differences when number of common props are reported

        /// <summary>
        /// Needs at least one matching device, since GetCommonPropNames reads the first one; every
        /// output file is overwritten, not appended.
        /// </summary>
        public void DevClassCode()
        {
            XmlDocument xOldFilter = new XmlDocument();
            xOldFilter.Load(mk_FilterPath);

            XmlElement Root = xOldFilter.DocumentElement;
            // Keeps only top-level elements that have both an ID child and a UserField1 child;
            // other root children are ignored.
            XmlNodeList DevList = Root.SelectNodes("*[ID and UserField1]");

            int PropCount, NumOfDevs, i, j, n, nCP;
            string DevName, PropName;

            //Filter the common properties as indicated by the common filter
            string sCommonProps = GetCommonPropNames(DevList);

            // Split on an empty string yields one empty entry, so nCP is at least 1 even when no
            // name is shared.
            string[] aCommonProps = sCommonProps.Split(new char[] { ',' });
            nCP = aCommonProps.GetUpperBound(0) + 1; //Num of common props

            NumOfDevs = DevList.Count;
            for (n = 0; n < NumOfDevs; n++)
            {
                XmlNode xDev = DevList.Item(n);
                PropCount = xDev.ChildNodes.Count;
                string[] aProps;
                // One slot per child that is not a common name: a device with 12 children and 5
                // common names gets 7 slots, filled in document order below.
                aProps = new string[PropCount - nCP];
                DevName = xDev.Name;

                j = 0;
                for (i = 0; i < PropCount; i++)
                {
                    PropName = xDev.ChildNodes.Item(i).Name;
                    // Matching ignores case, so a child named Id counts as the common name ID.
                    if (!IsCommonProp(PropName, aCommonProps))
                    {
                        aProps[j] = PropName;
                        j++;
                    }
                }

                // The same aProps order feeds both files, so TAG_i in the resource file and the
                // i-th PNum member in the class text name the same property.
                CreateResFile(DevName, aProps);
                CreateClassFile(DevName, aProps);
            }

            //Call create files for Common Props
            DevName = "ComProps";
            // The shared names get their own pair of files under the fixed name ComProps, written
            // after every device.
            CreateResFile(DevName, aCommonProps);
            CreateClassFile(DevName, aCommonProps);

        }

        /// <summary>
        /// Writes a count line, then a TAG_i block and a NAME_i block holding identical names,
        /// numbered from 0 in array order; AddItemsToResFile later searches for exactly this count
        /// line and the last TAG_ and NAME_ lines.
        /// </summary>
        private void CreateResFile(string sName, string[] Props)
        {
            StreamWriter srRes;
            int i;
            int PropCount = Props.GetUpperBound(0) + 1;

            // false overwrites any existing file of that name.
            srRes = new StreamWriter(mk_FilePath + sName + ".txt", false);
            srRes.WriteLine(";Properties");
            srRes.WriteLine("NumOfProps = {0}", PropCount);
            // Prefixing NewLine leaves a blank line before each section header.
            srRes.WriteLine(srRes.NewLine + ";XMLTAGS");
            for (i = 0; i < PropCount; i++)
            {
                srRes.WriteLine("TAG_{0} = {1}", i, Props[i]);
            }
            srRes.WriteLine(srRes.NewLine + ";NAMES");
            for (i = 0; i < PropCount; i++)
            {
                srRes.WriteLine("NAME_{0} = {1}", i, Props[i]);
            }
            srRes.Close();
            srRes = null;
        }

        /// <summary>
        /// Emits C# source as text: a class deriving from ETCommonProps, a PNum enum of the names
        /// plus _Num, and one string property per name that reads and writes m_Props at that enum
        /// member's index.
        /// </summary>
        private void CreateClassFile(string sName, string[] Props)
        {
            StreamWriter srRes;
            string str, strRow;
            int i;
            int PropCount = Props.GetUpperBound(0) + 1;

            srRes = new StreamWriter(mk_FilePath + sName + "_CLS.txt", false);
            srRes.WriteLine("{\n/// <summary></summary>");
            srRes.WriteLine("\npublic class ET{0} : ETCommonProps", sName);
            srRes.WriteLine("{\n/// <summary>");
            srRes.WriteLine("/// Initialize {0} Data Here\n", sName);
            srRes.WriteLine("/// </summary>");
            srRes.WriteLine("public ET{0}()", sName);
            srRes.WriteLine("{\n");
            srRes.WriteLine("InitProps(\"{0}\");", sName);
            srRes.WriteLine("}");
            srRes.WriteLine("private enum PNum");
            srRes.WriteLine("{");
            for (i = 0; i < PropCount; i++)
            {
                strRow = "/// <summary></summary>\n" + Props[i] + "_Num";
                // Only the first member gets an explicit 0 and the rest count up implicitly, so
                // member i equals index i; the last has no trailing comma. With a single property
                // the first branch wins and the comma stays, which C# accepts.
                if (i == 0)
                {
                    str = strRow + " = 0,";
                }
                else
                {
                    if (i == PropCount - 1)
                        str = strRow;
                    else
                        str = strRow + ",";
                }
                srRes.WriteLine(str);
            }
            srRes.WriteLine("}//PNum\n");
            for (i = 0; i < PropCount; i++)
            {
                str = Props[i];
                srRes.WriteLine("/// <summary>");
                srRes.WriteLine("/// {0}", str);
                srRes.WriteLine("/// </summary>");
                srRes.WriteLine("public string {0}", str);
                srRes.WriteLine("{");
                // Write rather than WriteLine keeps each accessor on one line, e.g. get{return
                // m_Props[(int)PNum.X_Num].Val;}.
                srRes.Write("get{return m_Props[(int)PNum.");
                srRes.Write(str);
                srRes.WriteLine("_Num].Val;}");
                srRes.Write("set{m_Props[(int)PNum.");
                srRes.Write(str);
                srRes.WriteLine("_Num].Val = value;}");
                srRes.WriteLine("}\n");
            }
            srRes.WriteLine("/// <summary>");
            srRes.WriteLine("/// Destructor");
            srRes.WriteLine("/// </summary>");
            // The destructor is written as an empty stub holding only a placeholder comment.
            srRes.WriteLine("~ET{0}()", sName);
            srRes.WriteLine("{\n");
            srRes.WriteLine("//Do nothing presently");
            srRes.WriteLine("}\n");

            srRes.Write("}//Class ");
            srRes.WriteLine(sName);
            srRes.Close();
            srRes = null;
        }

        /// <summary>
        /// Linear search that uppercases both sides; returns true at the first match and false when
        /// the list is empty.
        /// </summary>
        private bool IsCommonProp(string PropName, string[] PropList)
        {
            int n;
            bool IsComProp = false;

            n = PropList.GetUpperBound(0) + 1;
            for (int i = 0; i < n; i++)
            {
                if (PropName.ToUpper().CompareTo(PropList[i].ToUpper()) == 0)
                {
                    IsComProp = true;
                    break;
                }
            }

            return IsComProp;
        }

        /// <summary>
        /// The schema guys made a mess with properties specially in the early days, thus a set of common properties across all devices that
        /// have the same form needs to be determined. Go through every device and filter out those properties that are not present commonly across all devices
        /// </summary>
        /// <param name="DevList">The list of devices read from the XML</param>
        /// <returns>A string of comma separated string with the names the XML property names that are commmon to all devices</returns>
        private string GetCommonPropNames(XmlNodeList DevList)
        {
            // Candidates come only from the first device, so a name missing there is never common
            // even if every other device has it.
            XmlNode xFirst;
            XmlNodeList xOtherDevs;
            int PropCount, NumOfDevs;

            string aCommonProps = "";
            string PropName;

            //Get the properties of the first device
            xFirst = DevList.Item(0);

            // DevList must hold at least one node; Item(0) returns null on an empty list and
            // reading its ChildNodes would then throw.
            PropCount = xFirst.ChildNodes.Count;
            NumOfDevs = DevList.Count;
            for (int i = 0; i < PropCount; i++)
            {
                xOtherDevs = null;
                PropName = xFirst.ChildNodes.Item(i).Name;

                //go through every device and check if the property, xFirst.ChildNodes.Item(i), is present in the device
                for (int j = 1; j < NumOfDevs; j++)
                {
                    XmlNode xcDev = DevList.Item(j);
                    // SelectNodes with a bare name matches direct children of exactly that name,
                    // case-sensitive, unlike IsCommonProp.
                    xOtherDevs = xcDev.SelectNodes(PropName);

                    if (xOtherDevs.Count == 0)
                    {
                        //If property not found in one device AND THAT'S IT, dont look any further, it's no more common
                        //  throw it away
                        break;
                    }
                }
                // xOtherDevs stays null only with a single device, so every name counts; otherwise
                // a non-zero count means no device missed the name. Example: with three devices
                // and B missing from the second, the loop breaks at j = 1 with count 0, so B is
                // dropped.
                if (xOtherDevs == null || xOtherDevs.Count != 0)
                    aCommonProps += (aCommonProps.Length == 0 ? "" : ",") + xFirst.ChildNodes.Item(i).Name;
            }
            return aCommonProps;
        }

        //This function can be called to lookup for the child nodes of every device in the latest filter and create a named
        //  file that has a list of properties in new filter that do not exist in the old filter. The new filter is compared to
        //  the old filer (not the other way round). Thus devices that exist in the old filter but not the new filter will pass
        //  silently
        public void CreateListOfNewProps()
        {
            /***USER VARIABLE******/
            m_DifferenceLog = @"D:\SS_PDE\Filter\";
            /***********************/

            #region Code to read old new filters and log differences
            XmlDocument xOldFilter = new XmlDocument();
            // The loop below walks the old filter's devices, so a device present only in the
            // latest filter is never reported.
            xOldFilter.Load(mk_FilterPath);
            XmlNodeList xOD = xOldFilter.DocumentElement.SelectNodes("*");

            XmlDocument xNewFilter = new XmlDocument();
            xNewFilter.Load(mk_LatestFilterPath);
            XmlNodeList xND = xNewFilter.DocumentElement.SelectNodes("//*");

            foreach (XmlNode xND_Node in xOD)
            {
                // Despite their names, xND_Node is a device from the old filter and xOD_Node is
                // its same-named match under the latest filter's root.
                string sLog = "DevTag=" + xND_Node.Name;

                // SelectSingleNode returns the first same-named child, so only that one is
                // compared when names repeat.
                XmlNode xOD_Node = xNewFilter.DocumentElement.SelectSingleNode(xND_Node.Name);
                if (xOD_Node == null)   //Device not present in new filter
                    continue;
                else
                {
                    foreach (XmlNode xOD_PropNode in xOD_Node.ChildNodes)
                    {
                        XmlNode xOD_Temp = null;
                        // Names starting with # are text, whitespace or comment nodes, not
                        // properties, and are skipped.
                        if (!xOD_PropNode.Name.StartsWith("#"))
                        {
                            // Each new name is logged twice as "tag,name": AddItemsToResFile takes
                            // the first field for TAG_ and the second for NAME_, and
                            // AddItemsToClassFile takes the first.
                            xOD_Temp = xND_Node.SelectSingleNode(xOD_PropNode.Name);

                            //log the new prop in new filter that is not present in old filter.
                            if (xOD_Temp == null)
                                sLog += "\r\n" + xOD_PropNode.Name + "," + xOD_PropNode.Name;
                        }
                    }

                    // The header holds no line break, so any break means at least one new name; a
                    // device with none gets no file.
                    if (sLog.IndexOf("\r\n") > 0)
                    {
                        // The DL_ prefix is what AddProps searches for, and the DevTag= header
                        // line gives it the target file names; an existing file is overwritten.
                        StreamWriter sw = new StreamWriter(m_DifferenceLog + "DL_" + xND_Node.Name + ".txt", false);
                        // The extra break leaves a trailing blank line, which both Add methods
                        // skip.
                        sw.WriteLine(sLog + "\r\n");
                        sw.Flush();
                        sw.Close();
                        sw = null;
                    }
                }
            }
            #endregion
        }

        //This is a short term implementation where the .txt and the .cs files to which common properties is to be added are placed
        //  in the directory D:\CEDAR\PDE\TormeLia and the differentce log files are placed in D:\SS_PDE\Filter
        public void AddProps()
        {
            // Answering No aborts before any folder or file is touched.
            DialogResult Res = MessageBox.Show("Are you sure that the difference log files (prefixed with 'DL_') in the directory D:\\SS_PDE\\Filter have the list of all new properties?",
                "AddProps", MessageBoxButtons.YesNo);

            if (Res == DialogResult.No)
            {
                MessageBox.Show("Run the method CreateListOfNewProps to update the list of new properties before running this program. Aborting program execution.");
                return;
            }

            // Slashes are stripped from the short date so it can sit in a folder name; the result
            // depends on the current culture's date format.
            string sResBackup = string.Format(@"D:\CEDAR\PDE\TormeLia\AddPropsBackup_{0}\ResourceFiles", DateTime.Now.ToShortDateString().Replace("/", ""));
            string sClassBackup = string.Format(@"D:\CEDAR\PDE\TormeLia\AddPropsBackup_{0}\ClassFiles", DateTime.Now.ToShortDateString().Replace("/", ""));
            string sDLBackup = string.Format(@"D:\SS_PDE\Filter\AddPropsProcessed_{0}", DateTime.Now.ToShortDateString().Replace("/", ""));
            // CreateDirectory also builds missing parents, so the dated backup folder that later
            // receives the log exists once these calls succeed.
            if (!Directory.Exists(sResBackup))
                Directory.CreateDirectory(sResBackup);
            if (!Directory.Exists(sClassBackup))
                Directory.CreateDirectory(sClassBackup);
            if (!Directory.Exists(sDLBackup))
                Directory.CreateDirectory(sDLBackup);

            m_DifferenceLog = @"D:\SS_PDE\Filter\";
            string sResFile, sClassFile;

            StringBuilder log = new StringBuilder(string.Format("Created on Date: {0} Time: {1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString()));

            // DL* picks every file in the folder whose name starts with DL, handled in the order
            // GetFiles returns.
            string[] sDLFiles = Directory.GetFiles(m_DifferenceLog, "DL*");
            foreach (string sDLFile in sDLFiles)
            {
                log.Append("\r\nProcessing File: ");
                log.Append(sDLFile);
                StreamReader srDL = new StreamReader(sDLFile);

                string sRow = srDL.ReadLine();
                // An empty file is logged, skipped and left in place, so it is seen again on the
                // next run.
                if (sRow == null)
                {
                    log.Append("\r\n\tFile is blank");
                    continue;
                }
                // The device name is the first line minus DevTag=, so a header DevTag=Bus targets
                // ETBus.txt and ETBus.cs.
                sResFile = string.Format(@"D:\CEDAR\PDE\TormeLia\ET{0}.txt", sRow.Replace("DevTag=", "").Trim());
                sClassFile = string.Format(@"D:\CEDAR\PDE\TormeLia\ET{0}.cs", sRow.Replace("DevTag=", "").Trim());

                // Only the class file is checked here; a missing resource file is caught inside
                // AddItemsToResFile, which logs and returns, and the class file is still updated.
                if (!File.Exists(sClassFile))
                {
                    log.Append(string.Format("\r\n\tClass File {0} does not exist.", sClassFile));
                    continue;
                }

                //Process the Res File
                AddItemsToResFile(sResFile, sResBackup, log, srDL);
                // AddItemsToResFile read srDL to its end, so it is closed and reopened for a
                // second pass over the same rows.
                srDL.Close();

                //Re-initialize the stream reader and Process the Class File
                srDL = new StreamReader(sDLFile);
                sRow = srDL.ReadLine(); //Ignore the "Device Name" Row

                if (sRow == null)
                {
                    log.Append("\r\n\tFile is blank");
                    continue;
                }
                AddItemsToClassFile(sClassFile, sClassBackup, log, srDL);
                srDL.Close();

                // Moving the processed DL_ file into the dated folder keeps a later run from
                // applying the same rows twice; File.Move throws if that folder already holds a
                // file of the same name.
                File.Move(sDLFile, string.Format(@"{0}\{1}", sDLBackup, Path.GetFileName(sDLFile)));
            }

            // Append log to the log file
            StreamWriter logsw = new StreamWriter(string.Format(@"D:\CEDAR\PDE\TormeLia\AddPropsBackup_{0}\AddProps_Log.txt", DateTime.Now.ToShortDateString().Replace("/", "")), true);
            // The log is opened for appending, so runs on the same day accumulate in one file.
            logsw.WriteLine(log.ToString());
            logsw.Flush();
            logsw.Close();
            MessageBox.Show(string.Format(@"Success. Please see the log file D:\CEDAR\PDE\TormeLia\AddPropsBackup_{0}\AddProps_Log.txt", DateTime.Now.ToShortDateString().Replace("/", "")));
        }

        private void AddItemsToResFile(string ResFile, string sResBackup, StringBuilder log, StreamReader srDL)
        {
            // Appends TAG_ and NAME_ lines for each remaining row of srDL after the last existing
            // ones, numbering on from the old count, and rewrites the count line.
            log.Append("\r\n\tStarting Resource File Update...");
            string Row;
            StringBuilder sbTag = new StringBuilder(string.Format("\r\n;//[Sam]+++ {0} Modified Using TELTERIX - GenCode - AddProps\r\n", DateTime.Now.ToShortDateString()));
            StringBuilder sbName = new StringBuilder(string.Format("\r\n;//[Sam]+++ {0} Modified Using TELTERIX - GenCode - AddProps\r\n", DateTime.Now.ToShortDateString()));

            // Returns before reading srDL, and AddProps then carries on with the class file.
            if (!File.Exists(ResFile))
            {
                log.AppendFormat("\r\n\tUnable to find resource file {0}. Cancelling update.", ResFile);
                return;
            }

            StreamReader srResFile = new StreamReader(ResFile);
            string sResFileContents = srResFile.ReadToEnd();
            srResFile.Close();
            StreamWriter srUpdatedResFile;

            //Get the string name of the property
            int Start = sResFileContents.IndexOf("NumOfProps = ");
            // Example: a line "NumOfProps = 12" followed by \r\n yields 12; the file must contain
            // this text and use \r\n line ends, or these lookups throw.
            int End = sResFileContents.IndexOf("\r\n", Start);
            Start += "NumOfProps = ".Length;
            int NumOfProps = Convert.ToInt32(sResFileContents.Substring(Start, End - Start));
            log.Append("\r\n\tNum of exisitng props = ");
            log.Append(NumOfProps);
            int NewNumOfPros = NumOfProps;

            Row = srDL.ReadLine();
            while (Row != null)
            {
                // Blank rows, such as the trailing one CreateListOfNewProps writes, are skipped
                // without taking a number.
                if (Row.Trim().Length == 0)
                {
                    Row = srDL.ReadLine();
                    continue;
                }
                // Each row needs a comma, field 0 becoming the tag and field 1 the name. With 12
                // existing props, rows Foo,Foo and Bar,Bar become TAG_12, TAG_13 and NAME_12,
                // NAME_13, leaving NewNumOfPros at 14.
                sbTag.Append(string.Format("TAG_{0} = {1}\r\n", NewNumOfPros, Row.Split(new char[] { ',' }).GetValue(0)));
                sbName.Append(string.Format("NAME_{0} = {1}\r\n", NewNumOfPros, Row.Split(new char[] { ',' }).GetValue(1)));
                NewNumOfPros++;
                Row = srDL.ReadLine();
            }

            sbTag.Append(string.Format(";//+++[Sam] {0}\r\n\r\n", DateTime.Now.ToShortDateString()));
            sbName.Append(string.Format(";//+++[Sam] {0}\r\n\r\n", DateTime.Now.ToShortDateString()));

            // Replaces the old count text with a marker line plus the new count, 12 to 14 in the
            // example.
            sResFileContents = sResFileContents.Replace(string.Format("NumOfProps = {0}", NumOfProps), string.Format("\r\n;//[Sam] {0} Modified Using TELTERIX - GenCode - AddProps\r\nNumOfProps = {1}", DateTime.Now.ToShortDateString(), NewNumOfPros));

            // The tag block goes right after the line of the last existing tag, TAG_11 in the
            // example, with End + 2 stepping over \r\n; the inserted text has no NAME_ lines, so
            // the next search still lands in the names section.
            Start = sResFileContents.IndexOf(string.Format("TAG_{0}", NumOfProps - 1));
            End = sResFileContents.IndexOf("\r\n", Start);
            sResFileContents = string.Format("{0}{1}{2}", sResFileContents.Substring(0, End + 2), sbTag, sResFileContents.Substring(End + 2));

            Start = sResFileContents.IndexOf(string.Format("NAME_{0}", NumOfProps - 1));
            End = sResFileContents.IndexOf("\r\n", Start);
            sResFileContents = string.Format("{0}{1}{2}", sResFileContents.Substring(0, End + 2), sbName, sResFileContents.Substring(End + 2));

            //Copy old resource file to backup location
            File.Copy(ResFile, string.Format(@"{0}\{1}", sResBackup, Path.GetFileName(ResFile)));

            //Now write back the contents into the file
            srUpdatedResFile = new StreamWriter(ResFile, false);
            // Overwrites the original only after the backup copy above; that copy throws if
            // today's backup folder already holds a file of this name, so the rewrite is not
            // reached.
            srUpdatedResFile.WriteLine(sResFileContents);
            srUpdatedResFile.Flush();
            srUpdatedResFile.Close();

            // The log records the exact text blocks that were inserted.
            log.Append("\r\n\tAdded Following Tags:");
            log.Append("\r\n\t\t");
            log.Append(sbTag.ToString());
            log.Append("\r\n\tAdded Following Names:");
            log.Append("\r\n\t\t");
            log.Append(sbName.ToString());
        }

        private void AddItemsToClassFile(string ClassFile, string sClassBackup, StringBuilder log, StreamReader srDL)
        {
            // Adds a _Num enum member and a string property for each remaining row of srDL, using
            // only the first field of each row.
            log.Append("\r\n\tStarting class File Update...");
            string Row, sEnumerator, sPropName, sFirstHalfOfClass, sName;
            StreamReader srExistingClassFile;
            StreamWriter srUpdatedClassFile;
            StringBuilder sbEnums = new StringBuilder(string.Format("\r\n\t\t//[Sam]+++ {0} Modified Using TELTERIX - GenCode - AddProps\r\n", DateTime.Now.ToShortDateString()));
            StringBuilder sbProps = new StringBuilder(string.Format("\r\n\t\t#region New Cedar Props\r\n\t\t//[Sam]+++ {0} Modified Using TELTERIX - GenCode - AddProps\r\n", DateTime.Now.ToShortDateString()));

            //Get the Name of the enum class
            srExistingClassFile = new StreamReader(ClassFile);
            string sExistingClassFileContents = srExistingClassFile.ReadToEnd();
            srExistingClassFile.Close();
            int Start;
            Start = sExistingClassFileContents.IndexOf("public enum");
            int End = sExistingClassFileContents.IndexOf("\r\n", Start);
            // Takes the rest of the first line containing public enum, e.g. "public enum PNum"
            // gives PNum, to qualify the generated accessors.
            sName = sExistingClassFileContents.Substring(Start + "public enum".Length, End - Start - "public enum".Length).Trim();

            //Generate the required code
            Row = srDL.ReadLine();
            while (Row != null)
            {
                if (Row.Trim().Length == 0)
                {
                    Row = srDL.ReadLine();
                    continue;
                }
                sPropName = Row.Split(new char[] { ',' }).GetValue(0).ToString();

                sbEnums.Append("\t\t/// <summary></summary>\r\n");
                // Each new member ends in a comma and has no explicit value, so it continues the
                // numbering: after members 0 to 11, Foo_Num becomes 12, the same index as TAG_12
                // in the resource file.
                sbEnums.Append(string.Format("\t\t{0}_Num,\r\n", sPropName));
                sbProps.Append("\t\t/// <summary>\r\n");
                sbProps.Append(string.Format("\t\t/// {0}\r\n", sPropName));
                sbProps.Append("\t\t/// </summary>\r\n");
                sbProps.Append(string.Format("\t\tpublic string {0}\r\n", sPropName));
                sbProps.Append("\t\t{\r\n");
                sbProps.Append("\t\t\tget{return m_Props[(int)");
                sbProps.Append(string.Format("{0}.", sName));
                sbProps.Append(sPropName);
                sbProps.Append("_Num].Val;}\r\n");
                sbProps.Append("\t\t\tset{m_Props[(int)");
                sbProps.Append(string.Format("{0}.", sName));
                sbProps.Append(sPropName);
                sbProps.Append("_Num].Val = value;}\r\n");
                sbProps.Append("\t\t}\r\n\r\n");

                Row = srDL.ReadLine();
            }

            sbEnums.Append(string.Format("\t\t//+++[Sam] {0}\r\n\r\n", DateTime.Now.ToShortDateString()));
            sbProps.Append(string.Format("\t\t//+++[Sam] {0}\r\n\r\n#endregion New Cedar Props\r\n", DateTime.Now.ToShortDateString()));

            //Parse and write the read contents to the file
            Start = sExistingClassFileContents.IndexOf("Add more distinct properties here");

            sFirstHalfOfClass = sExistingClassFileContents.Substring(0, Start);

            // The enum block goes after the line holding the last comma before the text "Add more
            // distinct properties here", which the class file must contain; that comma is expected
            // to end the last enum member.
            End = sFirstHalfOfClass.LastIndexOf(",");

            End = sExistingClassFileContents.IndexOf("\r\n", End);	//move the end past the ","
            sExistingClassFileContents = string.Format("{0}{1}{2}", sExistingClassFileContents.Substring(0, End + 2), sbEnums, sExistingClassFileContents.Substring(End + 2));

            // Runs on the text after the enum insertion: the last occurrence of set must be the
            // last property's setter, and the first } on the following lines is taken as that
            // property's end, after which the new properties are placed.
            Start = sExistingClassFileContents.LastIndexOf("set");
            Start = sExistingClassFileContents.IndexOf("\r\n", Start);	//move the start pas the set{...} code above
            Start = sExistingClassFileContents.IndexOf("}", Start);
            End = sExistingClassFileContents.IndexOf("\r\n", Start);	//move the end past the	"}"
            sExistingClassFileContents = string.Format("{0}{1}{2}", sExistingClassFileContents.Substring(0, End + 2), sbProps, sExistingClassFileContents.Substring(End + 2));

            //Copy old class file to backup location
            File.Copy(ClassFile, string.Format(@"{0}\{1}", sClassBackup, Path.GetFileName(ClassFile)));

            //Now write back the contents into the file
            srUpdatedClassFile = new StreamWriter(ClassFile, false);
            // As with the resource file, the original is copied to the backup folder before being
            // overwritten.
            srUpdatedClassFile.WriteLine(sExistingClassFileContents);
            srUpdatedClassFile.Flush();
            srUpdatedClassFile.Close();

            log.Append("\r\n\tAdded Following Enums:");
            log.Append("\r\n\t\t");
            log.Append(sbEnums.ToString());
            log.Append("\r\n\tAdded Following Property Definitions:");
            log.Append("\r\n\t\t");
            log.Append(sbProps.ToString());
        }
    }
}
