/*
 * Builds DXF text for a drawing and writes the finished DXF file. Each annotation becomes an MTEXT
 * entity that is appended to the shared ms_EntBuilder, and an arrow is added after it when the
 * annotation has one. Data-block strings become MTEXT entities written into a builder the caller
 * passes in. PublishETAPDXF then writes the whole file in a fixed order: the first template, a
 * handle, the second template with the block table records and block definitions spliced in, the
 * collected entities, and the closing template. Entities must therefore be inserted before
 * publishing. Every Y coordinate passes through ApplyScale, which flips it about 5000, and all
 * text passes through GetHexCodeString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;
using System.Resources; 
using System.Windows.Forms;
using System.Linq;
using TELTERIX;
using NORRITIX_Graphics;

namespace GALVAVIO
{
    #region DXFStruct Class Definition
    public partial class DXFStruct
    {

        /// <summary>
        /// Appends one MTEXT entity for a data-block string to sTmp rather than to ms_EntBuilder.
        /// The attachment point and the X shift are chosen from format.Justification unless the
        /// entry is compressed.
        /// </summary>
        private void InsertDatabBlockString(DatablockOLVFormatStruct format, StringBuilder sTmp, ref DatablockBoundary boundary )
        {
            // The X position is shifted from format.XPos according to the justification. The Y
            // position is used as given and only flipped later.
            double  newX = format.XPos;
            // The colour is fixed at index 255 for every data-block string, whatever the format
            // says.
            int ColorIndex = 255 ;
            // Attachment point 4 (middle left in DXF group 71) is used for compressed entries and
            // for any justification other than 0 and 2.
            int Justification = 4 ;

            // When Compressed is 1, the switch is skipped, so the text keeps attachment 4 and the
            // unshifted XPos.
            if (format.Compressed != 1)
            {
                switch (format.Justification )
                {
                    // Left-aligned entries get attachment 5 and move half the column offset. For
                    // example, XPos 100 with OffSetX 40 gives an X of 120.
                    case 0:  //DB_TEXT_ALIGN_LEFT
                        Justification = 5 ;
                        newX = newX + format.OffSetX / 2;
                        break;
                    // Right-aligned entries get attachment 6. The X shift depends on whether the
                    // entry is an alias.
                    case 2:  //DB_TEXT_ALIGN_RIGHT
                        Justification = 6 ;
                        // Aliases move by the full offset (100 + 40 = 140); other entries move by
                        // half (120).
                        if (format.IsAlias )
                            newX = newX + format.OffSetX;
                        else
                            newX = newX + format.OffSetX / 2;
                        break; 
                    // Every other justification value nudges the text one unit right of XPos.
                    default:
                        Justification = 4 ;
                        newX = newX + 1;
                        break;
                }
            }

            // The Y value is flipped to 5000 - YPos, so a YPos of 1200 lands at 3800.
            string strY = ApplyScale(format.YPos, false);
            string strX = ApplyScale(newX);

            // The MTEXT entity header is a pair of lines, a group code and then its value, and it
            // is followed by a new handle from NewHandle.
            sTmp.AppendFormat("{0}{1}", "0", vbNewLine);
            sTmp.AppendFormat("{0}{1}", "MTEXT", vbNewLine);
            sTmp.AppendFormat("{0}{1}", "5", vbNewLine);
            sTmp.AppendFormat("{0}{1}", NewHandle, vbNewLine);
            // Group 330 holds the owner handle, written here as the fixed value 1F.
            sTmp.AppendFormat("{0}{1}", "330", vbNewLine);
            sTmp.AppendFormat("{0}{1}", "1F", vbNewLine);
            sTmp.AppendFormat("{0}{1}", "100", vbNewLine);
            sTmp.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);
            // The entity goes on layer 0.
            sTmp.AppendFormat("{0}{1}", "8", vbNewLine);
            sTmp.AppendFormat("{0}{1}", "0", vbNewLine);
            sTmp.AppendFormat("{0}{1}", "100", vbNewLine);
            sTmp.AppendFormat("{0}{1}", "AcDbMText", vbNewLine);
            // The insertion point uses the group codes held in mk_10 and mk_20, and Z is always
            // 0.0.
            sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
            sTmp.AppendFormat("{0}{1}", strX, vbNewLine);
            sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
            sTmp.AppendFormat("{0}{1}", strY, vbNewLine); 
            sTmp.AppendFormat("{0}{1}", "30", vbNewLine);
            sTmp.AppendFormat("{0}{1}", "0.0", vbNewLine);

            // The text height (group 40) is the format's font size, passed through CXmlString.
            sTmp.AppendFormat("{0}{1}", "40", vbNewLine);
            sTmp.AppendFormat("{0}{1}", m_GU.CXmlString (format.FontSize),vbNewLine);
            // The attachment point chosen above is written as group 71.
            sTmp.AppendFormat("{0}{1}", "71" , vbNewLine);
            sTmp.AppendFormat("{0}{1}", Justification.ToString() , vbNewLine);
            // Drawing direction (group 72) 5 means "by style".
            sTmp.AppendFormat("{0}{1}", "72", vbNewLine);
            sTmp.AppendFormat("{0}{1}", "5", vbNewLine);
            // Group 1 carries the text itself. It opens an inline format block with the font,
            // which falls back to Courier New when empty, then the bold and italic flags.
            sTmp.AppendFormat("{0}{1}", "1", vbNewLine);
            sTmp.AppendFormat("{0}{1}", "{\\f", (string.IsNullOrEmpty (format.Font)) ? "Courier New" : format.Font);
            sTmp.AppendFormat("{0}{1}", "|b", format.Bold);
            sTmp.AppendFormat("{0}{1}", "|i", format.Italic);
            string stmp = format.Value;
            // Ends the format codes with colour and paragraph settings, then the hex-encoded
            // value, and closes the brace opened by the font code.
            sTmp.AppendFormat("{0}{1};{2}{3}{4}", "|c0|p49;\\C", m_GU.CXmlString(ACADColor (ColorIndex)) , GetHexCodeString (ref stmp) , "}", vbNewLine);
        }

        /// <summary>
        /// Writes the DXF file to ms_ETAPDXFPath, replacing any existing file. Returns true only
        /// when every write finishes. Any failure is logged and returns false.
        /// </summary>
        public bool PublishETAPDXF()
        {
            bool bFunStatus = false;
            String LogStr = string.Empty;

            try
            {
                System.IO.StreamWriter sr;

                // A blank path throws with its own message, so the catch block logs that text
                // instead of the exception's source and message. A null path also ends in the
                // catch block, through the NullReferenceException that Trim raises.
                if (ms_ETAPDXFPath.Trim().Length == 0)
                {
                    LogStr = "Path for ETAP DXF file is not set.";
                    throw new Exception(LogStr);
                }

                // The false argument makes the writer overwrite the file rather than append to it.
                sr = new StreamWriter(ms_ETAPDXFPath, false);

                // The section order matters. The header template comes first, then the handle
                // value on its own line, then the tables and blocks, then the entities, then the
                // closing template.
                sr.WriteLine(m_DXF.gs_Template1);
                sr.WriteLine(NewHandle) ; 
                // Splicing the block tables into template 2 can throw on a bad insertion index.
                // That exception is caught and logged by this method's catch block.
                string template = AddUsedBlocksToTemplate2() ;  

                sr.WriteLine(template);
                template = null; 

                // All entities collected by the insert methods are written at once, without a
                // trailing newline, so template 3 follows directly after them.
                sr.Write(ms_EntBuilder.ToString());
                sr.WriteLine(m_DXF.gs_Template3.Trim());

                // The writer is flushed and closed before the success flag is set.
                sr.Flush();
                sr.Close();

                bFunStatus = true;
            }
            catch (Exception ex)
            {
                // Access and security failures, typically a file held open elsewhere, show a
                // message box before they are logged.
                if (ex.GetType().Equals(Type.GetType("System.UnauthorizedAccessException")) 
                    || ex.GetType().Equals (Type.GetType ("System.Security.SecurityException")) 
                    )  
                {
                    LogStr = string.Format("The file {0} is already open. {1}Unable to write to it.", ms_ETAPDXFPath, vbNewLine);
                    MessageBox.Show(LogStr, "ETAP To DXF Converter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // When no message was set yet, the exception's source and message are logged
                // instead.
                if (LogStr.Trim().Length == 0)
                {
                    LogStr = string.Format("{0}: {1}", ex.Source, ex.Message);
                }
                // The module name prefix and the method name are added to the log line.
                LogStr = string.Format("{0}PublishETAPDXF: {1}", mk_ModName, LogStr);
                m_DXF.LogMsg(LogStr);
                bFunStatus = false;
            }
            finally
            {
            }

            return bFunStatus;
        }



        /// <summary>
        /// Returns template 2 cut at two insertion points, with the block table records placed at
        /// the first and the block definitions at the second. Each piece is trimmed, and the pieces
        /// are joined with newlines.
        /// </summary>
        private string AddUsedBlocksToTemplate2()
        {
            // Both insertion points are character indexes into gs_Template2. Convert.ToInt32
            // throws if a value does not fit in an int.
            int TableIns = Convert.ToInt32 (getInsPointForBlockTableRecords());
            int RecordsIns = Convert.ToInt32 (getInsPointForBlockRecords()) ;

            System.Text.StringBuilder sTemp; 
            sTemp = new StringBuilder(); 

            // The first piece is the template text before TableIns. The character at TableIns is
            // not copied.
            sTemp.Append(m_DXF.gs_Template2.Substring(0, TableIns).Trim());

            sTemp.Append(vbNewLine);
            // An empty or whitespace-only records builder adds nothing, not even a newline.
            if (m_blockTableRecords.ToString().Trim().Length > 0)
            {
                sTemp.Append(m_blockTableRecords.ToString().Trim());
                sTemp.Append(vbNewLine);
            }

            // The middle piece is the template text between the two insertion points. Substring
            // throws if RecordsIns lies before TableIns or past the end of the template.
            sTemp.Append(m_DXF.gs_Template2.Substring(TableIns + 1, (RecordsIns - TableIns + 1)).Trim());
            sTemp.Append(vbNewLine); 


            if (m_blockDefintions.ToString().Trim().Length > 0)
            {
                sTemp.Append(m_blockDefintions.ToString().Trim());
                sTemp.Append(vbNewLine);
            }

            // The rest of the template, after RecordsIns, is appended last.
            sTemp.Append(m_DXF.gs_Template2.Substring(RecordsIns + 1).Trim());

            return sTemp.ToString(); 
        }

        /// <summary>
        /// Skips the text between "SkipFrom" and "SkipTo" values and returns 
        /// the assembled text 
        /// </summary>
        private StringBuilder AssembleTemplate2(
                long[] SkipFrom, 
                long[] SkipTo 
               )
        {
            // Both arrays are sorted in place and each on its own. Start i is paired with the i-th
            // smallest end, not with its original partner, and the caller's arrays are reordered.
            SortArray(SkipFrom);
            SortArray(SkipTo); 

            long x, Last = 0;
            long  iUB = SkipFrom.Length;
            long i = 0;

            StringBuilder Template2; 
            Template2 = new StringBuilder();

            Last  = 0 ;

            string tmp; 
            // Example: with SkipFrom {5, 20} and SkipTo {8, 25}, the loop copies characters 0–3
            // and then 8–18, and the tail copies from 25. Characters 4–7 and 19–24 are dropped.
            for(i = 0; i < iUB; i++)
            {
                // x is the number of characters to keep. It stops one before SkipFrom[i], and a
                // run of zero or fewer characters is skipped.
                x = SkipFrom[i] - Last - 1;
                if (x > 0)
                {
                    tmp = m_DXF.gs_Template2.Substring((int)Last, (int) x) ; 
                    Template2.Append(tmp);                            
                }
                // The next kept run starts at the skip end itself.
                Last = SkipTo[i];
            }
            // The tail starts at the largest skip end, so at least one pair is needed. With empty
            // arrays the index is -1, which throws IndexOutOfRangeException.
            Template2.Append(m_DXF.gs_Template2.Substring((int)SkipTo[iUB - 1]));

            return Template2;
        }


        /// <summary>
        /// Copies both lists into new long arrays, so the sort in the array overload does not
        /// reorder the lists.
        /// </summary>
        private StringBuilder AssembleTemplate2(ArrayList skipFrom, ArrayList skipTo)
        {
            // CopyTo needs every element of the list to be storable in a long[]; otherwise it
            // throws.
            long[] skipfrom = new long[skipFrom.Count];
            skipFrom.CopyTo (skipfrom, 0); 

            long[] skipto = new long[skipTo.Count];
            skipTo.CopyTo (skipto, 0);

            return AssembleTemplate2(skipfrom, skipto);
        }

        /// <summary>
        /// Sorts the array
        /// </summary>
        private void SortArray(long[] Ar)
            {
                // Sorts in ascending order in place. Each outer pass swaps the smallest remaining
                // value into Ar[i], taking about n²/2 comparisons.
                int  Dim0 = Ar.Length;
                int i = 0 ;
                int j = 0;
                long lTmp;
                for (i = 0; i < Dim0; i++)
                {
                    for (j = i + 1; j < Dim0; j++)
                    {
                        if (Ar[i] > Ar[j])
                        {
                            lTmp = Ar[i];
                            Ar[i] = Ar[j];
                            Ar[j] = lTmp;
                        }
                    }
                }

            }

        /// <summary>
        /// Converts a dimension to a DXF coordinate; Y values are flipped against an offset of 5000
        /// </summary>
        private string ApplyScale(string strDim, bool IsX)
        {
            // For Y, the text is parsed and returned as 5000 minus the value. For X, the text is
            // returned exactly as given, with no parsing or reformatting.
            string strTmp;

            try
            {
                // Example: "1200" becomes 3800, and "6000" becomes -1000.
                if (IsX == false)
                {
                    const int Offset = 5000;
                    double dTmp = Offset;
                    double dTmp2;
                    dTmp2 = m_GU.CXmlDouble((strDim)) ;
                    dTmp -= dTmp2;

                    strTmp = m_GU.CXmlString(dTmp);
                }
                else 
                {
                    // X values are passed through unchanged, so malformed X text is written to the
                    // file as it is.
                    strTmp = strDim;
                }
            }
            catch (System.Exception ex)
            {
                // A failure is logged and yields an empty string, which then appears in the file
                // as an empty coordinate value.
                string strEx;
                strEx = string .Format ("{0}: {1}" , ex.Source , ex.Message) ;
                strEx = string.Format("{0}ApplyScale: {1}", mk_ModName , strEx );
                m_DXF.LogMsg(strEx, false, true); 
                strTmp  = "";
            }

            return strTmp;
        }
        /// <summary>
        /// Treats the value as an X coordinate.
        /// </summary>
        private string ApplyScale (string strDim)
        {
            return ApplyScale (strDim , true );
        }

        /// <summary>
        /// Works like the string overload, but both X and Y are formatted through CXmlString. Only
        /// Y is flipped about 5000.
        /// </summary>
        private string ApplyScale(double dim, bool IsX)
        {
            string strTmp;

            try
            {
                if (IsX == false )
                    {
                        const int Offset = 5000;
                        double dTmp = Offset;
                        dTmp -= dim ;
                        strTmp = m_GU.CXmlString(dTmp);
                    }
                else 
                    {
                        // X values are formatted without any change to the number.
                        double dTmp = dim ; 
                        strTmp = m_GU.CXmlString(dTmp); 
                    }
             }
            catch (System.Exception ex)
            {
                string strEx;
                strEx = string.Format("{0}: {1}", ex.Source, ex.Message);
                strEx = string.Format("{0}ApplyScale: {1}", mk_ModName, strEx);
                m_DXF.LogMsg(strEx , false , true );
                strTmp = "";
            }

            return strTmp;
        }
        private string ApplyScale(double dim)
        {
            return ApplyScale(dim, true);
        }


        /// <summary>
        /// Turns a file name into an upper-case block name by dropping its last four characters.
        /// Any failure returns an empty string.
        /// </summary>
        private string GetBlockName(string FileName)
        {
            string strBlockName = "";
            string strLog = "" ;
            try
            {
                //get the block name from the file name
                if (FileName.Trim().Length <= 5)
                {
                    // A name of five or fewer non-blank characters is rejected before the cut. The
                    // message is logged by the catch block below.
                    strLog = string.Format ("GetBlockName: Invalid Block File Name {0}" , FileName) ;
                    throw new Exception(strLog ) ; 
                }

                // Example: "pump1.dxf" becomes "PUMP1". The en-US culture without user overrides
                // keeps the upper-casing the same on every machine.
                strBlockName = FileName.Substring(0, FileName.Length  - 4).Trim().ToUpper (new System.Globalization .CultureInfo ("en-US" , false)) ;
               
            }
            catch (System.Exception ex)
            {
                // Failures, including a null name, are logged and give an empty block name.
                strBlockName = "";
                if (strLog.Length == 0)
                {
                    strLog = string.Format("{0}: {1}", ex.Source, ex.Message);
                }
                strLog = string.Format("{0}GetBlockName: {1}", mk_ModName, strLog);
                m_DXF.LogMsg(strLog, false, true); 
            }

            return strBlockName;
        }

        /// <summary>
        /// Returns the height and then the width of the box spanned by two opposite corners. The
        /// corners may be given in either order, so (0,0) and (3,4) give {4, 3}.
        /// </summary>
        private double[] GetHW(double X1, double Y1, double X3, double Y3)
        {
            double[] HW = new double[2];
            HW[0] = Math.Abs(Y1 - Y3); //Height
            HW[1] = Math.Abs(X1 - X3); //Width

            return HW;
        }

        /// <summary>
        /// Converts unicode characters in a string into
        /// HTML code (hex) for string to be passed to ACAD
        /// </summary>
        private string GetHexCodeString(ref string val)
        {
            // Builds the encoded text one character at a time. The ref argument is only read, and
            // an empty input gives an empty result.
            string sOut = string.Empty;
            for (int i = 0; i < val.Length; i ++ )
            {
                char c = val[i];
                ulong nDec = (ulong)c;
                // Characters below 160 are kept as they are, so the \P breaks inserted earlier by
                // the annotation methods survive.
                if (nDec < 160)
                {
                   // A caret is written as its escape \U+005E instead of the literal character.
                   if ( c == '^')
                    {
                        sOut = string.Format("{0}{1}", sOut, @"\U+005E");
                    }
                   else
                       sOut = string.Format("{0}{1}", sOut, c);
                }
                else if (c == '\\' && i < val.Length - 1 && val[i + 1] == 'P')
                {
                    sOut = string.Format("{0}{1}", sOut, @"\P");
                    i++; 
                    continue ;
                }
                else
                {
                    // Other characters become \U+ followed by at least four upper-case hex digits,
                    // with leading spaces turned into zeros. For example, é (233) becomes "  E9",
                    // then \U+00E9.
                    string sTmp = string.Format("{0,4:X}", nDec);
                    sTmp = sTmp.Replace(' ', '0');
                    sOut = string.Format(@"{0}\U+{1}", sOut, sTmp);
                }
            }
            return sOut;
        }

        /// <summary>
        /// Inserts an annotation shape
        /// </summary>
        public void InsertAnnotate(NORRITIX_Annotate1 Ann)
        {
            // Builds one MTEXT entity for an annotation, and its arrow if it has one. Any failure
            // is logged and the annotation is skipped.
            double X1, Y1;
            double locL, locR, locT, locB;
            double dParentLocX, dParentLocY;

            StringBuilder sTemp = new StringBuilder();
            string strLog = "";

            try
            {
                // The box edges and the parent position come in as text and are parsed to doubles.
                locL = m_GU.CXmlDouble(Ann.LocL);
                locR = m_GU.CXmlDouble(Ann.LocR);
                locT = m_GU.CXmlDouble(Ann.LocT);
                locB = m_GU.CXmlDouble(Ann.LocB);

                dParentLocX = m_GU.CXmlDouble(Ann.ParentLocX);
                dParentLocY = m_GU.CXmlDouble(Ann.ParentLocY);

                // The box is normalised so that locL ≤ locR and locT ≤ locB. Top is the smaller Y
                // value, before the 5000 flip.
                if (locL > locR)
                {
                    double dTmp = locL;
                    locL = locR;
                    locR = dTmp;
                }
                if (locT > locB)
                {
                    double dTmp = locT;
                    locT = locB;
                    locB = dTmp;
                }

                // NoArrowL0 is passed to InsertArrow. It is set only when the arrow box reaches
                // past the text box's right edge while its left edge starts at or before that
                // edge.
                bool NoArrowL0 = false;
                if (Ann.Arrow.Trim().ToUpper(new System.Globalization.CultureInfo("en-US", false)) != "NONE")
                {
                    double ALeft, ARight, ATop, ABottom;
                    ALeft = m_GU.CXmlDouble(Ann.ArrowLocL);
                    ARight = m_GU.CXmlDouble(Ann.ArrowLocR);
                    ATop = m_GU.CXmlDouble(Ann.ArrowLocT);
                    ABottom = m_GU.CXmlDouble(Ann.ArrowLocB);
                    if (ALeft > ARight)
                    {
                        double dTmp = ALeft;
                        ALeft = ARight;
                        ARight = dTmp;
                    }
                    if (ATop > ABottom)
                    {
                        double dTmp = ATop;
                        ATop = ABottom;
                        ABottom = dTmp;
                    }

                    // When the arrow's right edge lies inside the text box, the box moves right
                    // just past it. For example, locL 100, locR 200 and ARight 120 give E = 21, so
                    // the box becomes 121–221.
                    if (ARight <= locR)
                    {
                        if (ARight >= locL)
                        {
                            double E = ARight - locL + 1;
                            locL = locL + E;
                            locR = locR + E;
                        }
                    }
                    else if (ALeft <= locR)
                    {
                        // An arrow box whose right edge lies past locR does not move the text. It
                        // sets the flag only when its left edge is at or before locR.
                        NoArrowL0 = true;
                    }
                }


                //put the rectangle in the center
                X1 = locL + System.Math.Abs(locL - locR) / 2;
                // Orientations without a case below keep this centre of the box as the anchor.
                Y1 = locT + System.Math.Abs(locT - locB) / 2;

                // Orientation 0 anchors at the top-left corner.
                if (m_GU.CXmlLong(Ann.lfOrientation) == 0)
                {
                    X1 = locL;
                    Y1 = locT;
                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 45)
                {
                    // Orientation 45 starts at the bottom-left corner and steps up and to the
                    // right along 45°.
                    X1 = locL;
                    Y1 = locB;

                    if (Ann.Value.Length > 0)
                    {
                        // The step is the box diagonal divided by the original text length. For
                        // example, a 30×40 box with a five-character value gives 50/5 = 10, so X
                        // grows and Y shrinks by about 7.07.
                        double ldistance = Math.Sqrt(Math.Abs(locL - locR) * Math.Abs(locL - locR) + Math.Abs(locT - locB) * Math.Abs(locT - locB));

                        Double dist = ldistance * ((double)(1) / Ann.Value.Length) * 1.0;

                        X1 = X1 + dist * Math.Cos(45 * Math.PI / 180);
                        Y1 = Y1 - dist * Math.Sin(45 * Math.PI / 180);
                    }


                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 90)
                {
                    // Orientation 90 centres horizontally. A parent at or below the box bottom
                    // anchors at the bottom; otherwise the anchor is the top plus one diagonal
                    // step.
                    X1 = locL + System.Math.Abs(locL - locR) / 2;
                    if (dParentLocY >= locB)
                    {
                        Y1 = locB;
                    }
                    else
                    {
                        Y1 = locT;
                        if (Ann.Value.Length > 0)
                        {
                            double ldistance = Math.Sqrt(Math.Abs(locL - locR) * Math.Abs(locL - locR) + Math.Abs(locT - locB) * Math.Abs(locT - locB));
                            Double dist = ldistance * ((double)(1) / Ann.Value.Length) * 1.0;

                            Y1 = Y1 + dist;
                        }
                    }
                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 270)
                {
                    // Orientation 270 centres horizontally. A parent at or above the box top
                    // anchors at the top; otherwise it anchors at the bottom.
                    X1 = locL + System.Math.Abs(locL - locR) / 2;
                    if (dParentLocY <= locT)
                    {
                        Y1 = locT;
                    }
                    else
                    {
                        Y1 = locB;
                    }

                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 315)
                {
                    // Orientation 315 starts at the top-left corner and steps down and to the
                    // right by the same diagonal step.
                    X1 = locL;
                    Y1 = locT;

                    if (Ann.Value.Length > 0)
                    {
                        double ldistance = Math.Sqrt(Math.Abs(locL - locR) * Math.Abs(locL - locR) + Math.Abs(locT - locB) * Math.Abs(locT - locB));

                        Double dist = ldistance * ((double)(1) / Ann.Value.Length) * 1.0;

                        X1 = X1 + dist * Math.Cos(45 * Math.PI / 180);
                        Y1 = Y1 + dist * Math.Sin(45 * Math.PI / 180);
                    }
                }

                // The font height comes from GetFontSize applied to lfHeight.
                double dFontSize = GetFontSize(Ann.lfHeight);

                // Line breaks become the MTEXT paragraph code \P. vbNewLine is replaced before
                // lone carriage returns, so a CR that is part of vbNewLine does not produce a
                // second break.
                string strTmp = Ann.Value.Replace(vbNewLine, @"\P");
                strTmp = strTmp.Replace("\r", @"\P");

                // The limit is checked after the \P replacement and before hex encoding, so the
                // encoded text can be longer than 250. A value that is too long throws, and no
                // text or arrow is written.
                if (strTmp.Length >= 250)
                {
                    strLog = string.Format("Annotation  - '{0}' length is greater than 250.", strTmp);
                    strLog = string.Format("{0}{1}{2}This will not be displayed.", strLog, vbNewLine, "\t");
                    throw new Exception(strLog);
                }

                // Encodes the value with GetHexCodeString before it is placed in the entity.
                string strVal = GetHexCodeString(ref strTmp);

                // The entity header, layer and owner match those written for data-block strings.
                sTemp.AppendFormat("{0}{1}", "0", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "MTEXT", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "5", vbNewLine);
                sTemp.AppendFormat("{0}{1}", NewHandle, vbNewLine);
                sTemp.AppendFormat("{0}{1}", "330", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "1F", vbNewLine);

                sTemp.AppendFormat("{0}{1}", "100", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "8", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "0", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "100", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "AcDbMText", vbNewLine);
                sTemp.AppendFormat("{0}{1}", mk_10, vbNewLine);
                // X is written as it is and Y is flipped about 5000.
                sTemp.AppendFormat("{0}{1}", ApplyScale(X1), vbNewLine);
                sTemp.AppendFormat("{0}{1}", mk_20, vbNewLine);
                sTemp.AppendFormat("{0}{1}", ApplyScale(Y1, false), vbNewLine); 
                sTemp.AppendFormat("{0}{1}", "30", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "0.0", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "40", vbNewLine);
                sTemp.AppendFormat("{0}{1}", m_GU.CXmlString(dFontSize), vbNewLine);
                // A reference rectangle width (group 41) of 0.0 means the text is not wrapped to a
                // width.
                sTemp.AppendFormat("{0}{1}", "41", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "0.0", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "71", vbNewLine);
                // The attachment point follows the anchor chosen above. 1 is top left, 4 middle
                // left, 6 middle right, and any other orientation gets 5, middle centre.
                if (m_GU.CXmlLong(Ann.lfOrientation) == 0)
                {
                    sTemp.AppendFormat("{0}{1}", "1", vbNewLine); //LeftTop
                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 45)
                {
                    sTemp.AppendFormat("{0}{1}", "4", vbNewLine);
                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 90)
                {
                    if (dParentLocY >= locB)
                    {
                        sTemp.AppendFormat("{0}{1}", "4", vbNewLine);
                    }
                    else
                    {
                        sTemp.AppendFormat("{0}{1}", "6", vbNewLine);
                    }
                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 270)
                {
                    if (dParentLocY <= locT)
                    {
                        sTemp.AppendFormat("{0}{1}", "4", vbNewLine);
                    }
                    else
                    {
                        sTemp.AppendFormat("{0}{1}", "6", vbNewLine);
                    }

                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 315)
                {
                    sTemp.AppendFormat("{0}{1}", "4", vbNewLine);
                }
                else
                {
                    sTemp.AppendFormat("{0}{1}", "5", vbNewLine);
                }


                // The drawing direction is "by style", as for data-block strings.
                sTemp.AppendFormat("{0}{1}", "72", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "5", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "1", vbNewLine);
                // Uses the face name when it is not blank, otherwise Courier New. A null face name
                // throws and skips the annotation.
                sTemp.AppendFormat("{0}{1}", "{\\f", (Ann.lfFaceName.Trim().Length == 0) ? "Courier New" : Ann.lfFaceName);
                sTemp.AppendFormat("{0}{1}", "|b", Ann.lfBold);
                sTemp.AppendFormat("{0}{1}", "|i", Ann.lfItalic);
                sTemp.AppendFormat("{0}{1};{2}{3}{4}", "|c0|p49;\\C", m_GU.CXmlString(ACADColor(Ann.Color)), strVal, "}", vbNewLine);
                // The raw orientation text is written as the rotation angle, group 50.
                sTemp.AppendFormat("{0}{1}", "50", vbNewLine);
                sTemp.AppendFormat("{0}{1}", Ann.lfOrientation, vbNewLine);

                // Line spacing style 2 (exact) with a factor of 1.0.
                sTemp.AppendFormat("{0}{1}", "73", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "2", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "44", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "1.0", vbNewLine);

                // The entity is added to ms_EntBuilder only once it is fully built, so a failure
                // earlier leaves the builder untouched.
                ms_EntBuilder.Append(sTemp.ToString());

                // The arrow is written after its text entity. A failure inside InsertArrow is
                // caught here too, but the text entity has already been added.
                if (Ann.Arrow.Trim().ToUpper(new System.Globalization.CultureInfo("en-US", false)) != "NONE")
                {
                    InsertArrow(Ann, NoArrowL0);
                }
            }
            catch (System.Exception ex)
            {
                // Thrown messages, such as the length limit, are logged as they are; other errors
                // log the exception's source and message.
                if (strLog.Length == 0)
                {
                    strLog = string.Format("{0}: {1}", ex.Source, ex.Message);
                }
                strLog = string.Format("{0}InsertAnnotate: {1}", mk_ModName, strLog);
                m_DXF.LogMsg(strLog, false, true);
            }
        }

        /// <summary>
        /// Inserts a custom annotation
        /// This is similar to InsertAnnotate except the default position is shifted right by 10 units
        /// </summary>
        public void InsertCustomAnnotate(NORRITIX_Annotate1 Ann)
        {
            // Follows the same steps as InsertAnnotate. The only difference is the default anchor.
            double X1, Y1;
            double locL, locR, locT, locB;
            double dParentLocX, dParentLocY;

            StringBuilder sTemp = new StringBuilder();
            string strLog = "";

            try
            {
                locL = m_GU.CXmlDouble(Ann.LocL);
                locR = m_GU.CXmlDouble(Ann.LocR);
                locT = m_GU.CXmlDouble(Ann.LocT);
                locB = m_GU.CXmlDouble(Ann.LocB);

                dParentLocX = m_GU.CXmlDouble(Ann.ParentLocX);
                dParentLocY = m_GU.CXmlDouble(Ann.ParentLocY);

                // Normalises the box and handles the arrow offset and flag exactly as
                // InsertAnnotate does.
                if (locL > locR)
                {
                    double dTmp = locL;
                    locL = locR;
                    locR = dTmp;
                }
                if (locT > locB)
                {
                    double dTmp = locT;
                    locT = locB;
                    locB = dTmp;
                }

                bool NoArrowL0 = false;
                if (Ann.Arrow.Trim().ToUpper(new System.Globalization.CultureInfo("en-US", false)) != "NONE")
                {
                    double ALeft, ARight, ATop, ABottom;
                    ALeft = m_GU.CXmlDouble(Ann.ArrowLocL);
                    ARight = m_GU.CXmlDouble(Ann.ArrowLocR);
                    ATop = m_GU.CXmlDouble(Ann.ArrowLocT);
                    ABottom = m_GU.CXmlDouble(Ann.ArrowLocB);
                    if (ALeft > ARight)
                    {
                        double dTmp = ALeft;
                        ALeft = ARight;
                        ARight = dTmp;
                    }
                    if (ATop > ABottom)
                    {
                        double dTmp = ATop;
                        ATop = ABottom;
                        ABottom = dTmp;
                    }

                    // Arrow boxes move or flag the text box exactly as in InsertAnnotate; see the
                    // worked example there.
                    if (ARight <= locR)
                    {
                        if (ARight >= locL)
                        {
                            double E = ARight - locL + 1;
                            locL = locL + E;
                            locR = locR + E;
                        }
                    }
                    else if (ALeft <= locR)
                    {
                        NoArrowL0 = true;
                    }
                }


                //put the rectangle in the center
                X1 = locL + System.Math.Abs(locL - locR) / 2 + (double)10;
                // The 10-unit right shift exists only in this default. Orientations 0, 45, 90, 270
                // and 315 overwrite X1 below, so they match InsertAnnotate.
                Y1 = locT + System.Math.Abs(locT - locB) / 2;

                // The anchor choice for each orientation, including the diagonal step, is the same
                // as in InsertAnnotate.
                if (m_GU.CXmlLong(Ann.lfOrientation) == 0)
                {
                    X1 = locL;
                    Y1 = locT;
                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 45)
                {
                    X1 = locL;
                    Y1 = locB;

                    if (Ann.Value.Length > 0)
                    {
                        double ldistance = Math.Sqrt(Math.Abs(locL - locR) * Math.Abs(locL - locR) + Math.Abs(locT - locB) * Math.Abs(locT - locB));

                        Double dist = ldistance * ((double)(1) / Ann.Value.Length) * 1.0;

                        X1 = X1 + dist * Math.Cos(45 * Math.PI / 180);
                        Y1 = Y1 - dist * Math.Sin(45 * Math.PI / 180);
                    }


                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 90)
                {
                    X1 = locL + System.Math.Abs(locL - locR) / 2;
                    if (dParentLocY >= locB)
                    {
                        Y1 = locB;
                    }
                    else
                    {
                        Y1 = locT;
                        if (Ann.Value.Length > 0)
                        {
                            double ldistance = Math.Sqrt(Math.Abs(locL - locR) * Math.Abs(locL - locR) + Math.Abs(locT - locB) * Math.Abs(locT - locB));
                            Double dist = ldistance * ((double)(1) / Ann.Value.Length) * 1.0;

                            Y1 = Y1 + dist;
                        }
                    }
                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 270)
                {
                    X1 = locL + System.Math.Abs(locL - locR) / 2;
                    if (dParentLocY <= locT)
                    {
                        Y1 = locT;
                    }
                    else
                    {
                        Y1 = locB;
                    }

                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 315)
                {
                    X1 = locL;
                    Y1 = locT;

                    if (Ann.Value.Length > 0)
                    {
                        double ldistance = Math.Sqrt(Math.Abs(locL - locR) * Math.Abs(locL - locR) + Math.Abs(locT - locB) * Math.Abs(locT - locB));

                        Double dist = ldistance * ((double)(1) / Ann.Value.Length) * 1.0;

                        X1 = X1 + dist * Math.Cos(45 * Math.PI / 180);
                        Y1 = Y1 + dist * Math.Sin(45 * Math.PI / 180);
                    }
                }

                // Font size, newline conversion and hex encoding follow the same steps as
                // InsertAnnotate.
                double dFontSize = GetFontSize(Ann.lfHeight);

                string strTmp = Ann.Value.Replace(vbNewLine, @"\P");
                strTmp = strTmp.Replace("\r", @"\P");

                // The same 250-character limit applies. A value that is too long throws before any
                // text is built.
                if (strTmp.Length >= 250)
                {
                    strLog = string.Format("Annotation  - '{0}' length is greater than 250.", strTmp);
                    strLog = string.Format("{0}{1}{2}This will not be displayed.", strLog, vbNewLine, "\t");
                    throw new Exception(strLog);
                }

                string strVal = GetHexCodeString(ref strTmp);

                sTemp.AppendFormat("{0}{1}", "0", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "MTEXT", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "5", vbNewLine);
                sTemp.AppendFormat("{0}{1}", NewHandle, vbNewLine);
                sTemp.AppendFormat("{0}{1}", "330", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "1F", vbNewLine);

                sTemp.AppendFormat("{0}{1}", "100", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "8", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "0", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "100", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "AcDbMText", vbNewLine);
                sTemp.AppendFormat("{0}{1}", mk_10, vbNewLine);
                sTemp.AppendFormat("{0}{1}", ApplyScale(X1), vbNewLine);
                sTemp.AppendFormat("{0}{1}", mk_20, vbNewLine);
                sTemp.AppendFormat("{0}{1}", ApplyScale(Y1, false), vbNewLine); 
                sTemp.AppendFormat("{0}{1}", "30", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "0.0", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "40", vbNewLine);
                sTemp.AppendFormat("{0}{1}", m_GU.CXmlString(dFontSize), vbNewLine);
                sTemp.AppendFormat("{0}{1}", "41", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "0.0", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "71", vbNewLine);
                // Attachment points follow the same rules as InsertAnnotate, with 5 for unlisted
                // orientations.
                if (m_GU.CXmlLong(Ann.lfOrientation) == 0)
                {
                    sTemp.AppendFormat("{0}{1}", "1", vbNewLine); //LeftTop
                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 45)
                {
                    sTemp.AppendFormat("{0}{1}", "4", vbNewLine);
                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 90)
                {
                    if (dParentLocY >= locB)
                    {
                        sTemp.AppendFormat("{0}{1}", "4", vbNewLine);
                    }
                    else
                    {
                        sTemp.AppendFormat("{0}{1}", "6", vbNewLine);
                    }
                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 270)
                {
                    if (dParentLocY <= locT)
                    {
                        sTemp.AppendFormat("{0}{1}", "4", vbNewLine);
                    }
                    else
                    {
                        sTemp.AppendFormat("{0}{1}", "6", vbNewLine);
                    }

                }
                else if (m_GU.CXmlLong(Ann.lfOrientation) == 315)
                {
                    sTemp.AppendFormat("{0}{1}", "4", vbNewLine);
                }
                else
                {
                    sTemp.AppendFormat("{0}{1}", "5", vbNewLine);
                }


                sTemp.AppendFormat("{0}{1}", "72", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "5", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "1", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "{\\f", (Ann.lfFaceName.Trim().Length == 0) ? "Courier New" : Ann.lfFaceName);
                sTemp.AppendFormat("{0}{1}", "|b", Ann.lfBold);
                sTemp.AppendFormat("{0}{1}", "|i", Ann.lfItalic);
                sTemp.AppendFormat("{0}{1};{2}{3}{4}", "|c0|p49;\\C", m_GU.CXmlString(ACADColor(Ann.Color)), strVal, "}", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "50", vbNewLine);
                sTemp.AppendFormat("{0}{1}", Ann.lfOrientation, vbNewLine);

                sTemp.AppendFormat("{0}{1}", "73", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "2", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "44", vbNewLine);
                sTemp.AppendFormat("{0}{1}", "1.0", vbNewLine);

                // The entity is appended to the shared builder only after it is complete.
                ms_EntBuilder.Append(sTemp.ToString());

                if (Ann.Arrow.Trim().ToUpper(new System.Globalization.CultureInfo("en-US", false)) != "NONE")
                {
                    InsertArrow(Ann, NoArrowL0);
                }
            }
            catch (System.Exception ex)
            {
                if (strLog.Length == 0)
                {
                    strLog = string.Format("{0}: {1}", ex.Source, ex.Message);
                }
                // Failures are logged under the InsertAnnotate name, so log lines from the two
                // methods look the same.
                strLog = string.Format("{0}InsertAnnotate: {1}", mk_ModName, strLog);
                m_DXF.LogMsg(strLog, false, true);
            }
        }
    }
    #endregion
}
