/*
 * Splits raw network data lines into fields for DataEx, taking them from the main lines
 * (m_DataLines), a sequence file (m_DataLinesSeq) or a dynamics file (m_DataLinesDyr). ProcessSeq
 * first cuts the sequence lines into nine ArrayLists, one per section. FindLine then searches one
 * of those lists, or the dynamics lines, for a record by bus and ID and stores where it is in a
 * shared line counter. GetDataArray, through ReadLineSeq or ReadLineDyr, reads the record at that
 * counter, splits it while protecting quoted text, spots section terminators and builds a "name =
 * value" description from the version's attribute enums. FindBus and GetBusType resolve a bus
 * against the m_dtBus table, ProcessArgs reads the command line to set the version and frequency,
 * and Helper converts PSSEVersionEnum to and from its version text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using TormeLia;
using TELTERIX;


namespace ObmeVio
{
    public partial class DataEx : System.Windows.Forms.Form
    {
        #region Private Methods

        /// <summary>
        /// CheckAttribs Method
        /// </summary>
        /// <remarks></remarks>
        private bool CheckAttribs(int PresentAttribs, int SectionNum, string dataline)
        {
            // Decides whether a split line has enough fields for its section. It returns true at
            // once for a fixed set of section numbers, and otherwise compares PresentAttribs with
            // the expected count in m_ExpAttribs. retVal is set back to true whenever that
            // comparison fails, so for V29, V30 and V32 the result is always true. It is false
            // only when VersionEnum is none of these three, for example NULL. The dataline
            // argument is not read.
            bool retVal = false;
            int expAttribs;

            if (VersionEnum == PSSEVersionEnum.V29)
            {
                // In V29 and V30, sections 10, 11, 12 and 14 to 20 skip the count comparison.
                // Section 13 is still compared.
                if (SectionNum == 10 || SectionNum == 11 || SectionNum == 12 || SectionNum == 14
                    || SectionNum == 15 || SectionNum == 16 || SectionNum == 17 || SectionNum == 18 ||
                    SectionNum == 19 || SectionNum == 20)
                {
                    return true;
                }

                // m_ExpAttribs is indexed directly by section number, so SectionNum has to lie
                // within its bounds whenever this line is reached.
                expAttribs = m_ExpAttribs[SectionNum];
                retVal = PresentAttribs >= expAttribs;
                if (!retVal)
                {
                    retVal = true;
                }
            }
            else if (VersionEnum == PSSEVersionEnum.V30)
            {

                if (SectionNum == 10 || SectionNum == 11 || SectionNum == 12 || SectionNum == 14
                    || SectionNum == 15 || SectionNum == 16 || SectionNum == 17 || SectionNum == 18 ||
                    SectionNum == 19 || SectionNum == 20)
                {
                    return true;
                }

                expAttribs = m_ExpAttribs[SectionNum];
                retVal = PresentAttribs >= expAttribs;
                if (!retVal)
                {
                    retVal = true;
                }
            }
            else if (VersionEnum == PSSEVersionEnum.V32)
            {

                // The V32 list runs from 11 to 20 and includes 13, while section 10 goes on to the
                // m_ExpAttribs comparison.
                if (SectionNum == 11 || SectionNum == 12 || SectionNum == 13 || SectionNum == 14
                    || SectionNum == 15 || SectionNum == 16 || SectionNum == 17 || SectionNum == 18 ||
                    SectionNum == 19 || SectionNum == 20)
                {
                    return true;
                }

                expAttribs = m_ExpAttribs[SectionNum];
                retVal = PresentAttribs >= expAttribs;
                if (!retVal)
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Reads the next dataline from the specified file.
        /// FileNum.Positive = The main data file.
        /// FileNum.GenPos = 'Seq' file, Positive Sequence Generation Data Section.
        /// FileNum.GenNeg = 'Seq' file, Negative Sequence Generation Data Section.
        /// FileNum.GenZero = 'Seq' file, Zero Sequence Generation Data Section.
        /// FileNum.ShuntNeg = 'Seq' file, Negative Sequence Fixed Shunt Data Section.
        /// FileNum.ShuntZero = 'Seq' file, Zero Sequence Fixed Shunt Data Section.
        /// FileNum.BranchZero = 'Seq' file, Zero Sequence Branch Data Section.
        /// FileNum.BranchM = 'Seq' file, Zero Sequence Mutual Branch Data Section.
        /// FileNum.XFMRZero = 'Seq' file, Zero Sequence Transformer Data Section.
        /// FileNum.SwithedZero = 'Seq' file, Zero Sequence Switched Shunt Data Section.
        /// FileNum.GenDyr = 'Dyr' file.
        /// </summary>
        /// <param name="fileNum"></param>
        /// <returns></returns>
        private string[] GetDataArray(FileNum fileNum, int SectionNum, out bool AttribsOK, out string dataline,
            out string rowdata)
        {
            // Reads one line from the source chosen by fileNum and returns its fields, or null at
            // the end of the data or at a section terminator. Three results go back to the caller:
            // the raw line in rowdata, a readable "name = value" text in dataline, and AttribsOK
            // from CheckAttribs. For sequence and dynamics sources, FindLine must be called first
            // to set the counter that ReadLineSeq or ReadLineDyr reads from.
            Regex regex;
            string[] dataArray = null;
            string delimiter;
            string splitTerm;

            AttribsOK = false;

            // The main file is read sequentially. The sequence sections are the FileNum values
            // strictly between Positive (0) and GenDyr (10), so the ordering of that enum matters
            // here.
            if (fileNum == FileNum.Positive)
            {
                dataline = ReadLine();
            }
            else if (fileNum > FileNum.Positive && fileNum < FileNum.GenDyr && m_DataLinesSeq != null)
            {
                dataline = ReadLineSeq(fileNum);
            }
            else if (fileNum == FileNum.GenDyr && m_DataLinesDyr != null)
            {
                dataline = ReadLineDyr();
            }
            else
            {
                // A sequence or dynamics request made before those line arrays are loaded ends up
                // here, and the method returns null with AttribsOK still false.
                dataline = null;
            }
            rowdata = dataline;
            if (dataline == null)
            {
                return null;
            }

            // rowdata preserves the unmodified data line
            regex = new Regex("((\"[^\"]*\")|('[^']*'))");
            var matches = regex.Matches(dataline);
            string[] quoted = null;
            if (matches.Count > 0)
            {
                quoted = new string[matches.Count];
                int Index = 0;
                foreach (Match match in matches)
                {
                    quoted[Index] = match.Value;
                    Index++;
                }
            }
            // With space delimiting, the split pattern " +" treats any run of spaces as one
            // separator. The single space in delimiter is used only to test whether a quoted run
            // contains the separator.
            if (m_UseCommaDel)
            {
                delimiter = splitTerm = ",";
            }
            else
            {
                delimiter = " ";
                splitTerm = " +";
            }

            // The sequence and dynamics files carry their own comma settings (m_CommaSeq,
            // m_CommaDyr), and these override the main-file setting m_UseCommaDel.
            if (fileNum > FileNum.Positive && fileNum < FileNum.GenDyr && m_DataLinesSeq != null)
            {
                if (m_CommaSeq)
                {
                    delimiter = splitTerm = ",";
                }
                else
                {
                    delimiter = " ";
                    splitTerm = " +";
                }
            }
            else if (fileNum == FileNum.GenDyr && m_DataLinesDyr != null)
            {
                if (m_CommaDyr)
                {
                    delimiter = splitTerm = ",";
                }
                else
                {
                    delimiter = " ";
                    splitTerm = " +";
                }
            }

            // Each quoted run that contains the delimiter is swapped for a placeholder tagged with
            // its index, so the split cannot cut it in two. Example: 101 'MAIN BUS' 138.0 with
            // spaces becomes 101 _*qt*_0 138.0. A quoted run with no delimiter inside is left as
            // it is.
            if (quoted != null)
            {
                for (int i = 0; i <= quoted.Length - 1; i++)
                {
                    if (quoted[i].IndexOf(delimiter) >= 0)
                    {
                        dataline = dataline.Replace(quoted[i], "_*qt*_" + i);
                    }
                }
            }

            regex = new Regex(splitTerm);
            // Trimming first keeps leading or trailing separators from producing empty first or
            // last fields.
            dataArray = regex.Split(dataline.Trim());

            // Puts each protected quoted run back into the field that holds its placeholder. The
            // search uses the same index i that was used to build the placeholder.
            if (quoted != null)
            {
                for (int i = 0; i <= quoted.Length - 1; i++)
                {
                    if (quoted[i].IndexOf(delimiter) >= 0)
                    {
                        // Added as some data lines returned -1
                        int index = Array.IndexOf(dataArray, "_*qt*_" + i + ",");

                        // The search with the trailing comma covers space splitting of a line that
                        // also has commas, where 101, 'A B', 5 yields the field "_*qt*_0,". If
                        // that search fails, the bare placeholder is tried next.
                        if (index == -1)
                        {
                            index = Array.IndexOf(dataArray, "_*qt*_" + i);
                        }

                        // this is why there was a comma at the end of last token in the rare cases where this symptom was seen
                        if (index == -1)
                        {
                            // If both searches fail, the whole line is split again on commas and
                            // the placeholder is matched after trimming. This replaces dataArray
                            // for all later steps.
                            regex = new Regex(",");
                            dataArray = regex.Split(dataline.Trim());
                            index = Array.FindIndex(dataArray, s => s.Trim() == "_*qt*_" + i);
                        }

                        // The field receives the original quoted text, quotes included, and not
                        // the placeholder.
                        dataArray[index] = quoted[i];
                    }
                }
            }

            // A line that splits into one field is treated as a terminator if that field starts
            // with "0", so "0" and "0 / END OF BUS DATA" (under comma splitting) both return null.
            // A single field such as "0.5" also returns null.
            if (dataArray.Length == 1)
            {
                if (dataArray[0].Trim().Replace(" ", "").StartsWith("0") || dataArray[0].Trim().Replace(" ", "").StartsWith("0/"))
                {
                    return null;
                }
                if (dataArray[0].Trim() == "0")
                {
                    return null;
                }
            }
            else
            {
                // A multi-field line is a terminator when its first field, with spaces removed,
                // begins with "0/", or when the first two fields are "0" and "/".
                if (dataArray[0].Trim().Replace(" ", "").StartsWith("0/") || (dataArray[0] == "0" && dataArray[1] == "/"))
                {
                    if (m_XmlLog.Type3P_ID != RDFSects29.CaseIdentification.ToString()) // show error only if not in case identidfication
                    {
                        // Only the second field is searched for the fixed-shunt marker. When it is
                        // found and the version is not V32, the user sees a message and
                        // Environment.Exit ends the whole process. If Type3P_ID is the
                        // case-identification section, the terminator line is not dropped and goes
                        // on to be processed like data.
                        if (dataArray[1].Contains("FIXED SHUNT DATA") && VersionEnum != PSSEVersionEnum.V32)
                        {
                            MessageBox.Show("PSSE Versions 29 and 30 Are Not Supported For Fixed Shunt Data. Choose PSSE 32",
                                "Wrong RAW PSSE version");
                            Environment.Exit(0);
                        }
                        // but ignore this line.
                        return null;
                    }
                }
            }
            // The field count is passed to CheckAttribs, along with dataline, which may still
            // contain placeholders.
            AttribsOK = CheckAttribs(dataArray.Length, SectionNum, dataline);

            if (AttribsOK)
            {
                // Each field is trimmed and paired with its attribute name, one pair per line,
                // separated by ETCommonProps.NEW_LINE_SEP.
                var dataDescription = new StringBuilder();
                for (int i = 0; i <= dataArray.Length - 1; i++)
                {
                    dataArray[i] = dataArray[i].Trim();
                    string attribName = AttribName(SectionNum, i);
                    // An empty name ends the loop, and fields after that point are left untrimmed.
                    // Casting an index past an enum's last member yields its digits rather than an
                    // empty string: for BusV29, index 11 gives "NumOfAttribs" and index 12 gives
                    // "12". So only sections whose names come back empty stop the loop early.
                    if (attribName == string.Empty)
                    {
                        break;
                    }
                    dataDescription.AppendFormat("{0} = {1}{2}", attribName, dataArray[i], ETCommonProps.NEW_LINE_SEP);
                }
                dataline = dataDescription.ToString();
            }
            else
            {
                // set data line = unmangled data line.
                dataline = new StringBuilder(dataline).ToString();
            }
            // Quoted fields come back with their quote characters still on them.
            return dataArray;
        }

        /// <summary>
        /// Load the Sequence Data into Array Lists
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool ProcessSeq()
        {
            // Splits the sequence-file lines into nine ArrayLists, in a fixed order: positive,
            // negative and zero sequence generator data, then negative and zero sequence shunt
            // data, then zero sequence branch, mutual branch, transformer and switched-shunt data.
            // The terminator of one section marks the start of the next. Every call returns true.
            string dataline = null;
            bool fin = true;

            // The counter is advanced before the first read, so the line at the current
            // m_LineNumSeq is skipped.
            m_LineNumSeq += 1;

            // New lists are created on every call, so running it again drops whatever earlier runs
            // collected.
            m_GenPos = new ArrayList();
            m_GenNeg = new ArrayList();
            m_GenZero = new ArrayList();
            m_ShuntNeg = new ArrayList();
            m_ShuntZero = new ArrayList();
            m_BranchZero = new ArrayList();
            m_BranchMZero = new ArrayList();
            m_XFMRZero = new ArrayList();
            m_SwitchedZero = new ArrayList();

            // Positive Sequence Generator Data
            while (fin)
            {
                // Reading and advancing happen in the same step. Tabs become spaces so that the
                // terminator test and later space splitting see ordinary separators.
                dataline = m_DataLinesSeq[m_LineNumSeq++];
                dataline = dataline.Replace("\t", " ");
                // A line ends its section if it starts with "0" or with " 0". The first test
                // short-circuits, so a line that is just "0" is accepted. Any other line must have
                // at least two characters, and each section must end with such a line, because
                // nothing checks for the end of m_DataLinesSeq.
                if (dataline.Substring(0, 1) == "0" || dataline.Substring(0, 2) == " 0")
                {
                    fin = false;
                    break;
                }
                m_GenPos.Add(dataline);
            }


            // Negative Sequence Generator Data
            fin = true;
            // Each of the following loops starts on the line right after the previous section's
            // terminator and uses the same terminator rule.
            while (fin)
            {
                dataline = m_DataLinesSeq[m_LineNumSeq++];
                dataline = dataline.Replace("\t", " ");
                if (dataline.Substring(0, 1) == "0" || dataline.Substring(0, 2) == " 0")
                {
                    fin = false;
                    break;
                }
                m_GenNeg.Add(dataline);
            }

            // Zero Sequence Generator Data
            fin = true;
            while (fin)
            {
                dataline = m_DataLinesSeq[m_LineNumSeq++];
                dataline = dataline.Replace("\t", " ");
                if (dataline.Substring(0, 1) == "0" || dataline.Substring(0, 2) == " 0")
                {
                    fin = false;
                    break;
                }
                m_GenZero.Add(dataline);
            }

            // Negative Sequence Shunt Data
            fin = true;
            while (fin)
            {
                dataline = m_DataLinesSeq[m_LineNumSeq++];
                dataline = dataline.Replace("\t", " ");
                if (dataline.Substring(0, 1) == "0" || dataline.Substring(0, 2) == " 0")
                {
                    fin = false;
                    break;
                }
                m_ShuntNeg.Add(dataline);
            }

            // Zero Sequence Shunt Data
            fin = true;
            while (fin)
            {
                dataline = m_DataLinesSeq[m_LineNumSeq++];
                dataline = dataline.Replace("\t", " ");
                if (dataline.Substring(0, 1) == "0" || dataline.Substring(0, 2) == " 0")
                {
                    fin = false;
                    break;
                }
                m_ShuntZero.Add(dataline);
            }

            // Zero Sequence Branch Data
            fin = true;
            while (fin)
            {
                dataline = m_DataLinesSeq[m_LineNumSeq++];
                dataline = dataline.Replace("\t", " ");
                if (dataline.Substring(0, 1) == "0" || dataline.Substring(0, 2) == " 0")
                {
                    fin = false;
                    break;
                }
                m_BranchZero.Add(dataline);
            }

            // Zero Sequence M Branch Data
            fin = true;
            while (fin)
            {
                dataline = m_DataLinesSeq[m_LineNumSeq++];
                dataline = dataline.Replace("\t", " ");
                if (dataline.Substring(0, 1) == "0" || dataline.Substring(0, 2) == " 0")
                {
                    fin = false;
                    break;
                }
                m_BranchMZero.Add(dataline);
            }

            // Zero Sequence Transformer Data
            fin = true;
            while (fin)
            {
                dataline = m_DataLinesSeq[m_LineNumSeq++];
                dataline = dataline.Replace("\t", " ");
                if (dataline.Substring(0, 1) == "0" || dataline.Substring(0, 2) == " 0")
                {
                    fin = false;
                    break;
                }
                m_XFMRZero.Add(dataline);
            }

            // Zero Sequence Switched Shunt Data
            fin = true;
            while (fin)
            {
                dataline = m_DataLinesSeq[m_LineNumSeq++];
                dataline = dataline.Replace("\t", " ");
                if (dataline.Substring(0, 1) == "0" || dataline.Substring(0, 2) == " 0")
                {
                    fin = false;
                    break;
                }
                m_SwitchedZero.Add(dataline);
            }
            // The true result does not depend on what was read.
            return true;
        }

        /// <summary>
        /// AttribName Method
        /// </summary>
        /// <remarks></remarks>
        private string AttribName(int SectionNum, int AttribNum)
        {
            // V30 uses the V29 name tables and V32 has its own. Any other version returns an empty
            // name, which makes GetDataArray stop building its description at the first field.
            switch (VersionEnum)
            {
                case PSSEVersionEnum.V29:
                case PSSEVersionEnum.V30:
                    return AttribNameComment29(SectionNum, AttribNum);
                case PSSEVersionEnum.V32:
                    return AttribNameComment32(SectionNum, AttribNum);
                default:
                    return String.Empty;
            }
        }

        private string AttribNameComment29(int SectionNum, int AttribNum)
        {
            // Each section with a field layout casts the field index to that section's enum and
            // returns the member name, so index 0 of ByBus returns "I". Sections without a layout
            // return an empty name.
            switch (SectionNum)
            {
                case (int)RDFSects29.CaseIdentification:
                    return string.Empty;
                case (int)RDFSects29.ByBus:
                    return ((BusV29)AttribNum).ToString();
                case (int)RDFSects29.Title:
                    return string.Empty;
                case (int)RDFSects29.Owner:
                    return string.Empty;
                case (int)RDFSects29.ByGenerator:
                    return ((GenV29)AttribNum).ToString();
                case (int)RDFSects29.Facts:
                    return string.Empty;
                case (int)RDFSects29.ByLoad:
                    return ((LoadV29)AttribNum).ToString();
                case (int)RDFSects29.AreaInterchange:
                    return string.Empty;
                case (int)RDFSects29.MultiSectionLine:
                    return string.Empty;
                case (int)RDFSects29.NTB:
                    return ((NTBV29)AttribNum).ToString();
                case (int)RDFSects29.Zone:
                    return string.Empty;
                case (int)RDFSects29.SwitchedShunt:
                    // In this shared table, only switched-shunt data uses a different layout for
                    // V30 (SwitchedShuntV30) than for V29.
                    if (versionEnum == PSSEVersionEnum.V30)
                    {
                        return ((SwitchedShuntV30)AttribNum).ToString();
                    }
                    else
                    {
                        return ((SwitchedShuntV29)AttribNum).ToString();
                    }
                case (int)RDFSects29.SixtyOneCodes:
                    return ((Xform1V29)AttribNum).ToString();
                case (int)RDFSects29.SevenCodes:
                    return ((Xform2V29)AttribNum).ToString();
                case (int)RDFSects29.Winding:
                    return ((Xform3V29)AttribNum).ToString();
                case (int)RDFSects29.VoltageControlBus:
                    return ((Xform4V29)AttribNum).ToString();
                case (int)RDFSects29.DCNeutralBus:
                    return ((Xform5V29)AttribNum).ToString();
                case (int)RDFSects29.DCConverter:
                    return string.Empty;
                case (int)RDFSects29.InductionMachine:
                    return string.Empty;
                case (int)RDFSects29.Substation:
                    return string.Empty;
                case (int)RDFSects29.NegativeSequence:
                    return string.Empty;
                default:
                    return String.Empty;
            }
        }

        private string AttribNameComment32(int SectionNum, int AttribNum)
        {
            // Unlike the V29 table, this one has a ByFixedShunt section. The transformer and DC
            // sections reuse the Xform1V29 to Xform5V29 enums.
            switch (SectionNum)
            {
                case (int)Header32.CaseIdentification:
                    return string.Empty;
                case (int)Header32.ByBus:
                    return ((BusV32)AttribNum).ToString();
                case (int)Header32.Title:
                    return string.Empty;
                case (int)Header32.Owner:
                    return string.Empty;
                case (int)Header32.ByGenerator:
                    return ((GenV32)AttribNum).ToString();
                case (int)Header32.Facts:
                    return string.Empty;
                case (int)Header32.ByFixedShunt:
                    return ((FixedBusShuntV32)AttribNum).ToString();
                case (int)Header32.ByLoad:
                    return ((LoadV32)AttribNum).ToString();
                case (int)Header32.AreaInterchange:
                    return string.Empty;
                case (int)Header32.MultiSectionLine:
                    return string.Empty;
                case (int)Header32.NTB:
                    return ((NTBV32)AttribNum).ToString();
                case (int)Header32.Zone:
                    return string.Empty;
                case (int)Header32.SwitchedShunt:
                    return ((SwitchedShuntV32)AttribNum).ToString();
                case (int)Header32.SixtyOneCodes:
                    return ((Xform1V29)AttribNum).ToString();
                case (int)Header32.SevenCodes:
                    return ((Xform2V29)AttribNum).ToString();
                case (int)Header32.Winding:
                    return ((Xform3V29)AttribNum).ToString();
                case (int)Header32.VoltageControlBus:
                    return ((Xform4V29)AttribNum).ToString();
                case (int)Header32.DCNeutralBus:
                    return ((Xform5V29)AttribNum).ToString();
                case (int)Header32.DCConverter:
                    return string.Empty;
                case (int)Header32.InductionMachine:
                    return string.Empty;
                case (int)Header32.Substation:
                    return string.Empty;
                case (int)Header32.NegativeSequence:
                    return string.Empty;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// ReadLine Method
        /// </summary>
        /// <remarks></remarks>
        private string ReadLine()
        {
            // Returns the next main-file line and advances m_LineNum. Past the last line it
            // returns null and leaves the counter unchanged.
            if (m_LineNum >= m_DataLines.Length)
            {
                return null;
            }
            else
            {
                return m_DataLines[m_LineNum++];
            }
        }

        /// <summary>
        /// Reads the next dataline from the specified file.
        /// FileNum.GenPos = 'Seq' file, Positive Sequence Generation Data Section.
        /// FileNum.GenNeg = 'Seq' file, Negative Sequence Generation Data Section.
        /// FileNum.GenZero = 'Seq' file, Zero Sequence Generation Data Section.
        /// FileNum.ShuntNeg = 'Seq' file, Negative Sequence Fixed Shunt Data Section.
        /// FileNum.ShuntZero = 'Seq' file, Zero Sequence Fixed Shunt Data Section.
        /// FileNum.BranchZero = 'Seq' file, Zero Sequence Branch Data Section.
        /// FileNum.BranchM = 'Seq' file, Zero Sequence Mutual Branch Data Section.
        /// FileNum.XFMRZero = 'Seq' file, Zero Sequence Transformer Data Section.
        /// FileNum.SwithedZero = 'Seq' file, Zero Sequence Switched Shunt Data Section.
        /// </summary>
        /// <param name="fileNum"></param>
        /// <returns></returns>
        private string ReadLineSeq(FileNum fileNum)
        {
            // Returns the line at the section's current counter without advancing it. FindLine
            // sets the counter, so each read gives back the record FindLine last located, and
            // repeated calls return the same line. BranchM is the exception: it scans forward for
            // the next match.
            string strLine, frmBus, toBus, id;
            Regex regex;
            string[] dataArray = null;
            string findTerm;
            int i;

            switch (fileNum)
            {
                case FileNum.GenPos:
                    if (m_LineNumPos >= m_GenPos.Count)
                    {
                        return null;
                    }
                    else
                    {
                        return (string)m_GenPos[m_LineNumPos];
                    }
                case FileNum.GenNeg:
                    if (m_LineNumNeg >= m_GenNeg.Count)
                    {
                        return null;
                    }
                    else
                    {
                        return (string)m_GenNeg[m_LineNumNeg];
                    }
                case FileNum.GenZero:
                    if (m_LineNumZero >= m_GenZero.Count)
                    {
                        return null;
                    }
                    else
                    {
                        return (string)m_GenZero[m_LineNumZero];
                    }
                // ShuntNeg, ShuntZero, BranchZero, XFMRZero and SwithedZero all index with
                // m_LineNumZero, the counter that FindLine sets for those sections and for
                // GenZero.
                case FileNum.ShuntNeg:
                    if (m_LineNumZero >= m_ShuntNeg.Count)
                    {
                        return null;
                    }
                    else
                    {
                        return (string)m_ShuntNeg[m_LineNumZero];
                    }
                case FileNum.ShuntZero:
                    if (m_LineNumZero >= m_ShuntZero.Count)
                    {
                        return null;
                    }
                    else
                    {
                        return (string)m_ShuntZero[m_LineNumZero];
                    }
                case FileNum.BranchZero:
                    if (m_LineNumZero >= m_BranchZero.Count)
                    {
                        return null;
                    }
                    else
                    {
                        return (string)m_BranchZero[m_LineNumZero];
                    }
                case FileNum.BranchM:
                    // Mutual-branch lines are split the same way as the rest of the sequence file.
                    if (m_CommaSeq)
                    {
                        findTerm = ",";
                    }
                    else
                    {
                        findTerm = " +";
                    }
                    // The scan resumes after m_TheEnd, the last line matched, so successive calls
                    // move through every mutual-branch line that involves the branch m_FrmBus,
                    // m_ToBus, m_Branch.
                    for (i = m_TheEnd + 1; i < m_BranchMZero.Count; i++)
                    {
                        strLine = (string)m_BranchMZero[i];
                        regex = new Regex(findTerm);
                        dataArray = regex.Split(strLine.Trim());

                        // A mutual-branch line needs more than five fields, because it names two
                        // branches, each as from-bus, to-bus and ID. The current branch may match
                        // either the first triple (fields 0 to 2) or the second (fields 3 to 5).
                        if (dataArray.Length > 5)
                        {
                            frmBus = dataArray[0].Trim();
                            toBus = dataArray[1].Trim();
                            id = dataArray[2].Trim();
                            if (frmBus == m_FrmBus && toBus == m_ToBus && id == m_Branch)
                            {
                                // Storing the index lets the next call continue after this line.
                                m_TheEnd = i;
                                return (string)m_BranchMZero[i];
                            }
                            frmBus = dataArray[3].Trim();
                            toBus = dataArray[4].Trim();
                            id = dataArray[5].Trim();
                            if (frmBus == m_FrmBus && toBus == m_ToBus && id == m_Branch)
                            {
                                m_TheEnd = i;
                                return (string)m_BranchMZero[i];
                            }
                        }
                    }
                    // When no further line matches, null comes back and m_TheEnd stays unchanged.
                    return null;

                case FileNum.XFMRZero:
                    if (m_LineNumZero >= m_XFMRZero.Count)
                    {
                        return null;
                    }
                    else
                    {
                        return (string)m_XFMRZero[m_LineNumZero];
                    }
                case FileNum.SwithedZero:
                    if (m_LineNumZero >= m_SwitchedZero.Count)
                    {
                        return null;
                    }
                    else
                    {
                        return (string)m_SwitchedZero[m_LineNumZero];
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Finds dataline in data files with the specified Keys.
        /// FileNum.GenPos = 'Seq' file, Positive Sequence Generation Data Section.
        /// FileNum.GenNeg = 'Seq' file, Negative Sequence Generation Data Section.
        /// FileNum.GenZero = 'Seq' file, Zero Sequence Generation Data Section.
        /// FileNum.ShuntNeg = 'Seq' file, Negative Sequence Fixed Shunt Data Section.
        /// FileNum.ShuntZero = 'Seq' file, Zero Sequence Fixed Shunt Data Section.
        /// FileNum.BranchZero = 'Seq' file, Zero Sequence Branch Data Section.
        /// FileNum.BranchM = 'Seq' file, Zero Sequence Mutual Branch Data Section.
        /// FileNum.XFMRZero = 'Seq' file, Zero Sequence Transformer Data Section.
        /// FileNum.SwithedZero = 'Seq' file, Zero Sequence Switched Shunt Data Section.
        /// FileNum.GenDyr = 'Dyr' file, 
        /// </summary>
        /// <param name="fromBus"></param>
        /// <param name="toBus"></param>
        /// <param name="ID"></param>
        /// <param name="fileNum"></param>
        /// <returns></returns>
        private int FindLine(string fromBus, string toBus, string ID, FileNum fileNum)
        {
            // Finds the record for a device in the chosen section and stores its index in that
            // section's counter (m_LineNumPos, m_LineNumNeg, m_LineNumZero or m_LineNumDyr) so
            // that the next GetDataArray call reads it. It returns 0 when found and -1 otherwise.
            // Generator and shunt sections match bus and ID in fields 0 and 1, and branch-like
            // sections match both buses and the ID in fields 0 to 2.
            string strLine, frmBus, toBus1, id;
            Regex regex;
            string[] dataArray = null;
            string findTerm;
            int i, SubStrLen;

            // A leading minus is removed from toBus, so "-202" is compared as "202".
            if (toBus != "")
            {
                if (toBus.Substring(0, 1) == "-")
                {
                    SubStrLen = toBus.Length;
                    toBus = toBus.Substring(1, SubStrLen - 1);
                }
            }

            // Sequence-file records are split on commas or on runs of spaces, following
            // m_CommaSeq.
            if (m_CommaSeq)
            {
                findTerm = ",";
            }
            else
            {
                findTerm = " +";
            }

            switch (fileNum)
            {
                case FileNum.GenPos:
                    // Each section first checks its current counter against the list size, so an
                    // out-of-range counter left from earlier returns -1 before any search is made.
                    if (m_LineNumPos >= m_GenPos.Count)
                    {
                        return -1;
                    }
                    else
                    {
                        for (i = 0; i < m_GenPos.Count; i++)
                        {
                            strLine = (string)m_GenPos[i];
                            // With space delimiting, the first split uses a comma or quote
                            // followed by spaces as the separator.
                            if (!m_CommaSeq)
                            {
                                regex = new Regex(@"[,']" + findTerm);
                            }
                            else
                            {
                                regex = new Regex(findTerm);
                            }
                            dataArray = regex.Split(strLine.Trim());
                            if (dataArray.Length > 1)
                            {
                                // A line that does not yield four fields is split again with the
                                // other delimiter. findTerm keeps that other delimiter for the
                                // rest of the loop, so later lines start from it.
                                if (dataArray.Length != 4)
                                {
                                    if (m_CommaSeq)
                                    {
                                        findTerm = " +";
                                    }
                                    else
                                    {
                                        findTerm = ",";
                                    }
                                    regex = new Regex(findTerm);
                                    dataArray = regex.Split(strLine.Trim());
                                }
                                frmBus = dataArray[0].Trim();
                                toBus1 = dataArray[1].Trim();
                                // Field 1 of a generator line is compared with ID, not with toBus.
                                // Both sides are compared as text, so "101" will not match " 101"
                                // before trimming, or a differently quoted ID.
                                if (frmBus == fromBus && toBus1 == ID)
                                {
                                    m_LineNumPos = i;
                                    return 0;
                                }
                            }
                        }
                        return -1;
                    }
                case FileNum.GenNeg:
                    if (m_LineNumNeg >= m_GenNeg.Count)
                    {
                        return -1;
                    }
                    else
                    {
                        // Negative and zero sequence generator lines use the same bus-and-ID match
                        // as above, but with a single split and no fallback.
                        for (i = 0; i < m_GenNeg.Count; i++)
                        {
                            strLine = (string)m_GenNeg[i];
                            regex = new Regex(findTerm);
                            dataArray = regex.Split(strLine.Trim());
                            if (dataArray.Length > 1)
                            {
                                frmBus = dataArray[0].Trim();
                                toBus1 = dataArray[1].Trim();
                                if (frmBus == fromBus && toBus1 == ID)
                                {
                                    m_LineNumNeg = i;
                                    return 0;
                                }
                            }
                        }
                        return -1;
                    }
                case FileNum.GenZero:
                    if (m_LineNumZero >= m_GenZero.Count)
                    {
                        return -1;
                    }
                    else
                    {
                        for (i = 0; i < m_GenZero.Count; i++)
                        {
                            strLine = (string)m_GenZero[i];
                            regex = new Regex(findTerm);
                            dataArray = regex.Split(strLine.Trim());
                            if (dataArray.Length > 1)
                            {
                                frmBus = dataArray[0].Trim();
                                toBus1 = dataArray[1].Trim();
                                if (frmBus == fromBus && toBus1 == ID)
                                {
                                    m_LineNumZero = i;
                                    return 0;
                                }
                            }
                        }
                        return -1;
                    }
                // Both shunt sections store their match in m_LineNumZero, which moves the position
                // used for all zero-counter sections.
                case FileNum.ShuntNeg:
                    if (m_LineNumZero >= m_ShuntNeg.Count)
                    {
                        return -1;
                    }
                    else
                    {
                        for (i = 0; i < m_ShuntNeg.Count; i++)
                        {
                            strLine = (string)m_ShuntNeg[i];
                            regex = new Regex(findTerm);
                            dataArray = regex.Split(strLine.Trim());
                            if (dataArray.Length > 1)
                            {
                                frmBus = dataArray[0].Trim();
                                toBus1 = dataArray[1].Trim();
                                if (frmBus == fromBus && toBus1 == ID)
                                {
                                    m_LineNumZero = i;
                                    return 0;
                                }
                            }
                        }
                        return -1;
                    }
                case FileNum.ShuntZero:
                    if (m_LineNumZero >= m_ShuntZero.Count)
                    {
                        return -1;
                    }
                    else
                    {
                        for (i = 0; i < m_ShuntZero.Count; i++)
                        {
                            strLine = (string)m_ShuntZero[i];
                            regex = new Regex(findTerm);
                            dataArray = regex.Split(strLine.Trim());
                            if (dataArray.Length > 1)
                            {
                                frmBus = dataArray[0].Trim();
                                toBus1 = dataArray[1].Trim();
                                if (frmBus == fromBus && toBus1 == ID)
                                {
                                    m_LineNumZero = i;
                                    return 0;
                                }
                            }
                        }
                        return -1;
                    }
                case FileNum.BranchZero:
                    if (m_LineNumZero >= m_BranchZero.Count)
                    {
                        return -1;
                    }
                    else
                    {
                        for (i = 0; i < m_BranchZero.Count; i++)
                        {
                            strLine = (string)m_BranchZero[i];
                            regex = new Regex(findTerm);
                            dataArray = regex.Split(strLine.Trim());
                            if (dataArray.Length > 2)
                            {
                                frmBus = dataArray[0].Trim();
                                toBus1 = dataArray[1].Trim();
                                id = dataArray[2].Trim();
                                if (frmBus == fromBus && toBus1 == toBus && id == ID)
                                {
                                    m_LineNumZero = i;
                                    return 0;
                                }
                                if (frmBus == toBus && toBus1 == fromBus && id == ID)
                                {
                                    m_LineNumZero = i;
                                    return 0;
                                }
                            }
                        }
                        return -1;
                    }
                case FileNum.XFMRZero:
                    if (m_LineNumZero >= m_XFMRZero.Count)
                    {
                        return -1;
                    }
                    else
                    {
                        for (i = 0; i < m_XFMRZero.Count; i++)
                        {
                            strLine = (string)m_XFMRZero[i];
                            regex = new Regex(findTerm);
                            dataArray = regex.Split(strLine.Trim());
                            if (dataArray.Length > 2)
                            {
                                frmBus = dataArray[0].Trim();
                                toBus1 = dataArray[1].Trim();
                                id = dataArray[2].Trim();
                                if (frmBus == fromBus && toBus1 == toBus && id == ID)
                                {
                                    m_LineNumZero = i;
                                    return 0;
                                }
                                if (frmBus == toBus && toBus1 == fromBus && id == ID)
                                {
                                    m_LineNumZero = i;
                                    return 0;
                                }
                            }
                        }
                        return -1;
                    }
                case FileNum.SwithedZero:
                    if (m_LineNumZero >= m_SwitchedZero.Count)
                    {
                        return -1;
                    }
                    else
                    {
                        for (i = 0; i < m_SwitchedZero.Count; i++)
                        {
                            strLine = (string)m_SwitchedZero[i];
                            regex = new Regex(findTerm);
                            dataArray = regex.Split(strLine.Trim());
                            if (dataArray.Length > 2)
                            {
                                frmBus = dataArray[0].Trim();
                                toBus1 = dataArray[1].Trim();
                                id = dataArray[2].Trim();
                                if (frmBus == fromBus && toBus1 == toBus && id == ID)
                                {
                                    m_LineNumZero = i;
                                    return 0;
                                }
                                if (frmBus == toBus && toBus1 == fromBus && id == ID)
                                {
                                    m_LineNumZero = i;
                                    return 0;
                                }
                            }
                        }
                        return -1;
                    }
                case FileNum.GenDyr:
                    // The guard compares the current dynamics counter with the array length before
                    // the whole array is scanned from the start.
                    if (m_LineNumDyr >= m_DataLinesDyr.Length)
                    {
                        return -1;
                    }
                    // Dynamics lines start with the delimiter given by m_CommaDyr, separate from
                    // the sequence-file setting.
                    if (m_CommaDyr)
                    {
                        findTerm = ",";
                    }
                    else
                    {
                        findTerm = " +";
                    }
                    for (i = 0; i < m_DataLinesDyr.Length; i++)
                    {
                        strLine = m_DataLinesDyr[i];
                        regex = new Regex(findTerm);
                        dataArray = regex.Split(strLine.Trim());
                        // Blank lines and lines whose first field is a lone "/" are skipped before
                        // any matching, so a blank line does not change the delimiter.
                        if (dataArray[0] == "/" || strLine.Trim() == "")
                        {
                            continue;
                        }
                        // Work around to handle 3P cases where data is present in one coma and varies in the other cases taking that into considerations as well
                        if (dataArray.Length == 4 || dataArray.Length == 1)
                        {
                            // A line that splits into four fields or one field is split again with
                            // the other delimiter. m_CommaDyr is flipped as well, so the change
                            // lasts for later lines and for later calls that read m_CommaDyr.
                            if (m_CommaDyr)
                            {
                                findTerm = " +";
                                m_CommaDyr = false;
                            }
                            else
                            {
                                findTerm = ",";
                                m_CommaDyr = true;
                            }
                            regex = new Regex(findTerm);
                            dataArray = regex.Split(strLine.Trim());
                        }
                        // Missing fields become empty strings, so short lines cannot match a
                        // non-empty bus or model.
                        if (dataArray.Length > 0)
                        {
                            frmBus = dataArray[0].Trim();
                        }
                        else
                        {
                            frmBus = "";
                        }
                        if (dataArray.Length > 1)
                        {
                            toBus1 = dataArray[1].Trim();
                        }
                        else
                        {
                            toBus1 = "";
                        }
                        // With space delimiting, field 2 is quoted to match the form of ID. A
                        // single character gets a trailing space, so 1 becomes '1 ' and 12 becomes
                        // '12'. With commas, the field is kept as written.
                        if (dataArray.Length > 3)
                        {
                            if (findTerm == " +")
                            {
                                if (dataArray[2].Trim().Length == 1)
                                {
                                    id = "'" + dataArray[2].Trim() + " '";
                                }
                                else
                                {
                                    id = "'" + dataArray[2].Trim() + "'";
                                }
                            }
                            else
                            {
                                id = dataArray[2].Trim();
                            }
                        }
                        else
                        {
                            id = "";
                        }
                        // If ID is quoted and id has no quote at either end, id is wrapped in
                        // quotes too, so '1' can match a field written as 1.
                        if (id != "" && (ID[0] == '\'' && ID[ID.Length - 1] == '\'') && id[0] != '\'' && id[id.Length - 1] != '\'')
                        {
                            id = "'" + id + "'";
                        }
                        // if the src ./dyr element is a generator and id, fbus are same as the rdf ele, pick the datalinedyr(line num)
                        if (frmBus == fromBus && id == ID.Trim())
                        {
                            // Passing "Dyr" as toBus selects the dynamics search. Among lines with
                            // the same bus and ID, only a GENROU or GENSAL model line, written
                            // with quotes, is accepted.
                            if (toBus == "Dyr")
                            {
                                if (toBus1 == "'GENROU'" || toBus1 == "'GENSAL'")
                                {
                                    m_LineNumDyr = i;
                                    return 0;
                                }
                            }
                        }
                    }

                    // -1 means no generator model line matched, and m_LineNumDyr is left where it
                    // was.
                    return -1;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// ReadLineDyr Method
        /// </summary>
        /// <remarks></remarks>
        private string ReadLineDyr()
        {
            // Starts from the line FindLine chose and joins the following lines until the text
            // contains "/". Lines are joined with no separator, so a continuation line's own
            // leading spaces or comma are what keep its first value apart. m_LineNumDyr is not
            // advanced.
            var sLine = m_DataLinesDyr[m_LineNumDyr];
            var lineNum = m_LineNumDyr + 1;
            while (!sLine.Contains("/"))
            {
                var sNextLine = m_DataLinesDyr[lineNum++];
                sLine += sNextLine;
            }

            return sLine;
        }

        /// <summary>
        /// FindBus Method
        /// </summary>
        /// <remarks></remarks>
        private string FindBus(string BusID, out string kV, out string BusType)
        {
            // Looks up a bus in m_dtBus and returns its ID column, with the base kV and a bus-type
            // code through out parameters. If no row is found, all three come back empty.
            BusID = RemoveFirstMinusSign(BusID.Trim());
            kV = string.Empty;
            BusType = string.Empty;
            string findTerm;
            // A non-numeric bus is matched on the ID column and a numeric bus on the column named
            // after BusV29.I. Both use a quoted DataTable filter such as I = '101'.
            if (!m_GU.IsXmlNumber(BusID))
            {
                findTerm = string.Format("ID = '{0}'", BusID);
            }
            else
            {
                findTerm = string.Format("{0} = '{1}'", BusV29.I.ToString(), BusID);
            }
            // Select returns every matching row, and the row count decides among not found,
            // ambiguous and unique.
            DataRow[] rows = m_dtBus.Select(findTerm);
            if (rows.Length == 0)
            {
                // A missing bus is logged with message 6 through AddItemNode, and the method
                // returns an empty string.
                m_XmlLog.AddItemNode(m_3PMsgs[6].Name, "Description", string.Format("Bus with {0} not found in the bus list.", findTerm));
                return string.Empty;
            }
            else if (rows.Length > 1)
            {
                // Duplicates are logged with message 7 through Add3PItemNode. The first row
                // returned by Select is then used as though it were the only one.
                m_XmlLog.Add3PItemNode(m_3PMsgs[7].Name, "Description", string.Format("More than one bus exists with {0} in the bus list.", findTerm));
                kV = rows[0][BusV29.BASKV.ToString()].ToString();
                var IDE = rows[0][BusV29.IDE.ToString()].ToString();
                BusType = GetBusType(IDE, BusID);
                return rows[0]["ID"].ToString();
            }
            else
            {
                kV = rows[0][BusV29.BASKV.ToString()].ToString();
                var IDE = rows[0][BusV29.IDE.ToString()].ToString();
                BusType = GetBusType(IDE, BusID);
                return rows[0]["ID"].ToString();
            }
        }

        /// <summary>
        /// FindBus Method
        /// </summary>
        /// <remarks></remarks>
        private string FindBus(string BusID, out string kV)
        {
            // Convenience overload for callers that need only the kV. The bus type is looked up
            // and thrown away.
            string tmp;
            return FindBus(BusID, out kV, out tmp);
        }
        private string RemoveFirstMinusSign(string BusID)
        {
            // Only one leading minus is removed, so "-12" becomes "12" and "--12" becomes "-12".
            var BusIDRetVal = BusID;

            // Remove '-' first character from BusID for AREA Buses
            if (BusIDRetVal.IndexOf("-") == 0)
            {
                BusIDRetVal = BusIDRetVal.Substring(1);
            }
            return BusIDRetVal;
        }

        private string GetBusType(string IDE, string BusID)
        {
            // Cuts IDE at the first decimal point, so "2.0" is read as 2, before the value is
            // converted with m_GU.CInt.
            if (IDE.IndexOf('.') != -1)
            {
                // If IDE Contains decimal values
                IDE = IDE.Substring(0, IDE.IndexOf('.'));
            }

            // Convert IDE to Integer
            var iIDE = m_GU.CInt(IDE);

            // IDE 1 and 4 map to PQ_Bus, 2 to PV_Bus and 3 to Swing. The result is the enum's
            // integer value written out by XmlConvert.
            switch (iIDE)
            {
                case 1:    // Load Bus
                    return XmlConvert.ToString((int)BusTypes.PQ_Bus);
                case 2:    // Generator Bus
                    return XmlConvert.ToString((int)BusTypes.PV_Bus);
                case 3:   // Swing Bus
                    return XmlConvert.ToString((int)BusTypes.Swing);
                case 4:  // Isolated Bus
                    return XmlConvert.ToString((int)BusTypes.PQ_Bus);
                default:
                    // Any other value, including 0 or a value that failed to convert, is logged
                    // with message 9 and treated as a PQ bus.
                    m_XmlLog.Add3PItemNode(m_3PMsgs[9].Name, "Description", string.Format("Bus Type (IDE) is {0} for the bus {1}.", IDE, BusID));
                    return XmlConvert.ToString((int)BusTypes.PQ_Bus);
            }
        }

        /// <summary>
        /// WriteFilterFile Method
        /// </summary>
        /// <remarks></remarks>
        private void WriteFilterFile()
        {
            // Hands the data and filter paths from m_GU to ETFilterUtils, which writes the filter
            // file.
            ETFilterUtils GFU = new ETFilterUtils();
            GFU.DataFilePath = m_GU.DataName;
            GFU.FilterFilePath = m_GU.FilterName;
            GFU.GenerateFilterFile();
            GFU = null;
        }

        #endregion

        #region Public method

        #region General Methods

        public void ProcessArgs()
        {
            try
            {
                string[] args;
                // The command-line arguments are passed to m_GU first, because RDFVersion is read
                // back from m_GU.VersionArgument.
                args = Environment.GetCommandLineArgs();

                m_GU.ProcessArgs(args);

                RDFVersion = m_GU.VersionArgument;

                // versionEnum is set here, and SetVersionEnum computes it again from RDFVersion
                // before it sets the threshold.
                versionEnum = Helper.GetVersionEnum(RDFVersion);
                SetVersionEnum();
                SetFrequency(args);
            }
            catch (MissingFieldException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// SetVersionEnum Method
        /// </summary>
        /// <remarks></remarks>
        private void SetVersionEnum()
        {
            // Sets the version and, from it, the default threshold in txtTHRSHZ.
            versionEnum = Helper.GetVersionEnum(RDFVersion);

            // V29 and V30 get 0.0005. Every other value, including NULL for an unrecognised
            // version, gets 0.000001.
            if (VersionEnum == PSSEVersionEnum.V29 || versionEnum == PSSEVersionEnum.V30)
            {
                txtTHRSHZ.Text = "0.0005";
            }
            else
            {
                txtTHRSHZ.Text = "0.000001";
            }
        }

        void SetFrequency(string[] args)
        {
            // Any argument beginning with -y or -Y sets EtapFreq to the rest of the argument, so
            // "-y60" gives "60". If several are given, the last one wins.
            foreach (var arg in args)
            {
                if (arg.IndexOf("-y") == 0 || arg.IndexOf("-Y") == 0)
                {
                    EtapFreq = arg.Substring(2);
                }
            }
        }

        private void btnHelp_Click(System.Object sender, System.EventArgs e)
        {
            // The form's Tag must hold a hexadecimal number. It is parsed as a UInt64 and passed,
            // with the window handle, to NortaNo.NORRITIXHelp.
            string hlpCntrID = this.Tag.ToString();
            NortaNo.NORRITIXHelp(this.Handle, Convert.ToUInt64(hlpCntrID, 16));
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Converts between PSSEVersionEnum and its version text.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// NULL maps to the empty string, so looking up an empty version text gives NULL.
        /// </summary>
        static System.Collections.Generic.Dictionary<PSSEVersionEnum, string> m_PSSEVerDict =
        new Dictionary<PSSEVersionEnum, string> {
         { PSSEVersionEnum.NULL, ""},
         { PSSEVersionEnum.V29, "29"},
         { PSSEVersionEnum.V30, "30"},
         { PSSEVersionEnum.V32, "32"}
        };

        public static Dictionary<PSSEVersionEnum, string> PSSEVerDict
        {
            get
            {
                return m_PSSEVerDict;
            }
        }

        /// <summary>
        /// Holds a single entry, BusV29.I mapped to an empty string.
        /// </summary>
        static Dictionary<BusV29, string> m_BusPSSEToEtapProp =
        new Dictionary<BusV29, string> {
          { BusV29.I, ""},

        };


        #region Methods

        /// <summary>
        /// Returns "29", "30" or "32" for the known versions, and an empty string for NULL or any
        /// value not in the dictionary.
        /// </summary>
        public static string GetVersion(PSSEVersionEnum version)
        {
            if (PSSEVerDict.ContainsKey(version))
                return PSSEVerDict[version];
            else
                return string.Empty;
        }

        /// <summary>
        /// Reverse lookup: "32" gives V32. Text that matches no value, such as "33" or "v32", gives
        /// NULL, and the match is case- and format-sensitive.
        /// </summary>
        public static PSSEVersionEnum GetVersionEnum(string version)
        {
            if (PSSEVerDict.ContainsValue(version))
                return PSSEVerDict.FindKeyFromValue(version);
            else
                return PSSEVersionEnum.NULL;
        }

        #endregion
    }

    /// <summary>
    /// Small extension helpers for dictionaries and strings.
    /// </summary>
    public static class IDictionaryExtensions
    {
        /// <summary>
        /// Reverse lookup: the first key whose value equals value, or the key type's default.
        /// </summary>
        public static TKey FindKeyFromValue<TKey, TValue>(this IDictionary<TKey, TValue> dict, TValue value)
        {
            // Linear scan in the dictionary's enumeration order. When several keys share a value,
            // the first one enumerated is returned.
            foreach (KeyValuePair<TKey, TValue> pair in dict)
                if (EqualityComparer<TValue>.Default.Equals(pair.Value, value))
                    return pair.Key;
            return default(TKey);
        }

        public static bool ContainsCaseInsensitive(this string source, string value)
        {
            // Case-insensitive containment using the current culture, so the result can change
            // with the thread's culture settings.
            var index = source.IndexOf(value, StringComparison.CurrentCultureIgnoreCase);
            var retVal = index != -1 ? true : false;
            return retVal;
        }
    }

    #region Enums

    /// <summary>
    /// Field order of a version 29/30 bus record. NumOfAttribs comes last and so equals the field
    /// count, 11. The member names are also used as m_dtBus column names in FindBus.
    /// </summary>
    public enum BusV29
    {
        I, NAME, BASKV, IDE, GL, BL, AREA, ZONE, VM, VA, OWNER, NumOfAttribs
    }

    /// <summary>
    /// The version 32 bus layout drops GL and BL and moves AREA, ZONE and OWNER ahead of VM and VA.
    /// NumOfAttribs is 9.
    /// </summary>
    public enum BusV32
    {
        I, NAME, BASKV, IDE, AREA, ZONE, OWNER, VM, VA, NumOfAttribs
    }

    /// <summary>
    /// 26 generator fields, ending with four owner and fraction pairs (O1/F1 to O4/F4).
    /// NumOfAttribs is 26.
    /// </summary>
    public enum GenV29
    {
        I, ID, PG, QG, QT, QB, VS, IREG, MBASE, ZR, ZX, RT, XT, GTAP, STAT, RMPCT, PT, PB,
        O1, F1, O2, F2, O3, F3, O4, F4, NumOfAttribs
    }

    /// <summary>
    /// Version 32 fixed-shunt fields, used by the ByFixedShunt section. NumOfAttribs is 5.
    /// </summary>
    public enum FixedBusShuntV32
    {
        I, ID, STATUS, GL, BL, NumOfAttribs
    }
    /// <summary>
    /// Selects the data source in GetDataArray, ReadLineSeq and FindLine. Values 1 to 9 are treated
    /// as a range of sequence sections, so any new sequence member must lie between Positive and
    /// GenDyr.
    /// </summary>
    public enum FileNum
    {
        Positive = 0,
        GenPos = 1,
        GenNeg = 2,
        GenZero = 3,
        ShuntNeg = 4,
        ShuntZero = 5,
        BranchZero = 6,
        BranchM = 7,
        XFMRZero = 8,
        SwithedZero = 9,
        GenDyr = 10
    }

    #endregion
}
