/*
 * Turns an annotation object into DXF entity text: the textbox becomes an MTEXT entity and, unless
 * its Arrow value reads NONE, the arrowhead becomes an INSERT of a block named ARROW plus the
 * first letter of that value. Each entity is built as group-code/value line pairs in a local
 * StringBuilder and is appended to the shared ms_EntBuilder only when complete, so a failure
 * partway through adds nothing for that entity. Both methods read bounds through m_GU.CXmlDouble,
 * take a handle from NewHandle, and log exceptions through m_DXF.LogMsg rather than rethrowing.
 * InsertArrow relies on UpdateBlockRecords and getBlockHeightAndWidth to register and measure the
 * block before it writes anything.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Globalization;

using NORRITIX_Graphics;
using TELTERIX;

namespace GALVAVIO
{
    public partial class DXFStruct
    
    {
        //Public Methods
        public void InsertTextBoxAnnotate(NORRITIX_Graphics.NORRITIX_Annotate1 Ann)
        {
            System.Text.StringBuilder sbEnt = new System.Text.StringBuilder();
            string strResult = "";
            Double dTBCenterX, dTBCenterY, dTBLeft, dTBRight, dTBTop, dTBBottom;

            try
            {
                //'///////////////////////////////////////////////////////////
                //'Calculate the Center Coordinates for the Textbox
                //'///////////////////////////////////////////////////////////
                dTBLeft = m_GU.CXmlDouble(Ann.LocL);
                dTBRight = m_GU.CXmlDouble(Ann.LocR);
                dTBTop = m_GU.CXmlDouble(Ann.LocT);
                dTBBottom = m_GU.CXmlDouble(Ann.LocB);

                // Despite the variable names, the insertion point is the box's left/top corner,
                // not its middle; this matches attachment point 1 (top left) written under group
                // 71 below.
                dTBCenterX = dTBLeft;
                dTBCenterY = dTBTop;

                double sFontHeight = GetFontSize(Ann.lfHeight);

                // Line breaks become the MTEXT paragraph code \P, which the long-text branch below
                // also uses as its split point.
                string strVal = Ann.Value.Replace(vbNewLine, "\\P");
                // Any \r left after the first replacement is also turned into a paragraph break.
                strVal = strVal.Replace("\r", "\\P");    // Replace \\r with \\P 

                //Font Properties

                sbEnt.AppendFormat("{0}{1}", "0", vbNewLine);
                // Every DXF item is written as two lines, group code then value; the 0/MTEXT pair
                // starts the entity.
                sbEnt.AppendFormat("{0}{1}", "MTEXT", vbNewLine);

                // APPHANDLE                                           '"5"    'handle
                sbEnt.AppendFormat("{0}{1}", "5", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", NewHandle, vbNewLine);

                // OWNERHANDLE                                         '"330"  'soft-pointer ID/handle to owner
                sbEnt.AppendFormat("{0}{1}", "330", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "1F", vbNewLine);      // Block\Model Space

                // Subclass Marker 'AcDbEntity'                        '"100"  'subclass data marker (with derived class name)
                sbEnt.AppendFormat("{0}{1}", "100", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);


                // LAYERNAME                                            '"8"    'layer name
                sbEnt.AppendFormat("{0}{1}", "8", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "0", vbNewLine);

                // Subclass Marker 'AcDbMText'                          '"100"  'subclass data marker (with derived class name)
                sbEnt.AppendFormat("{0}{1}", "100", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "AcDbMText", vbNewLine);




                //first alignment (x) coordinate
                sbEnt.AppendFormat("{0}{1}", mk_10, vbNewLine);
                sbEnt.AppendFormat("{0}{1}", ApplyScale(dTBCenterX), vbNewLine);

                //second alignment (y) coordinate
                sbEnt.AppendFormat("{0}{1}", mk_20, vbNewLine);
                sbEnt.AppendFormat("{0}{1}", ApplyScale(dTBCenterY, false), vbNewLine);

                //third alignment (z) coordinate
                sbEnt.AppendFormat("{0}{1}", "30", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "0.0", vbNewLine);

                //set text height
                sbEnt.AppendFormat("{0}{1}", "40", vbNewLine);
                // Group 40 carries the text height that GetFontSize derives from lfHeight.
                sbEnt.AppendFormat("{0}{1}", m_GU.CXmlString(sFontHeight), vbNewLine);

                //set  text string width
                sbEnt.AppendFormat("{0}{1}", "41", vbNewLine);
                // Group 41 is the reference rectangle width; Abs keeps it positive whichever bound
                // is larger, e.g. left 120 and right 20 give 100.
                sbEnt.AppendFormat("{0}{1}", m_GU.CXmlString(Math.Abs(dTBLeft - dTBRight)), vbNewLine);





                //set attachment point
                sbEnt.AppendFormat("{0}{1}", "71", vbNewLine);
                // Attachment point 1 is top left, so the text hangs right and down from the
                // insertion point; drawing direction 5 below means by style.
                sbEnt.AppendFormat("{0}{1}", "1", vbNewLine);
                //set drawing direction
                sbEnt.AppendFormat("{0}{1}", "72", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "5", vbNewLine);






                //set Text Face
                if (strVal.Length < 250)
                {
                    sbEnt.AppendFormat("{0}{1}", "1", vbNewLine);
                    // The inline prefix sets the font face, falling back to Courier New when the
                    // name is blank or whitespace, then the bold and italic flags, then |c0|p49
                    // and the \C color from ACADColor; the closing brace ends the formatting
                    // group.
                    sbEnt.AppendFormat("{0}{1}", "{\\f", (Ann.lfFaceName.Trim().Length == 0 ? "Courier New" : Ann.lfFaceName));
                    sbEnt.AppendFormat("{0}{1}", "|b", Ann.lfBold);
                    sbEnt.AppendFormat("{0}{1}", "|i", Ann.lfItalic);
                    sbEnt.AppendFormat("{0}{1}{2}{3}{4}{5}", "|c0|p49;\\C", m_GU.CXmlString(ACADColor(Ann.Color)), ";", GetHexCodeString(ref strVal), "}", vbNewLine);
                }
                else // string too long
                {
                    // For longer strings we capture a section of the long string
                    // seperate it with "\\P" based on size check of 250 that is a 
                    // limit of autocad style notation.
                    sbEnt.AppendFormat("{0}{1}", "3", vbNewLine);
                    // The long form opens with a group 3 line whose value starts with the same
                    // font prefix; every later piece is another group 3 value, and only the text
                    // after the final \P goes out as group 1 with the closing brace.
                    sbEnt.AppendFormat("{0}{1}", "{\\f", (Ann.lfFaceName.Trim().Length == 0 ? "Courier New" : Ann.lfFaceName));
                    sbEnt.AppendFormat("{0}{1}", "|b", Ann.lfBold);
                    sbEnt.AppendFormat("{0}{1}", "|i", Ann.lfItalic);

                    // Appending \P when none exists guarantees the split below finds one, so the
                    // whole text becomes chunk1 and chunk2 is empty.
                    int iPos = strVal.IndexOf(@"\P");
                    if (iPos == -1)
                    {
                        strVal = string.Format("{0}{1}", strVal, @"\P");

                    }
                    iPos = strVal.IndexOf(@"\P");
                    // chunk1 is the first paragraph and chunk2 everything after its marker; the +2
                    // skips the two characters of \P.
                    string chunk1 = strVal.Substring(0, iPos);
                    string chunk2 = strVal.Substring(iPos + 2);

                    // A first paragraph under 250 characters goes on the prefixed line with its \P
                    // restored.
                    if (chunk1.Length < 250)
                    {
                        chunk1 = string.Format("{0}{1}", chunk1, @"\P");


                        sbEnt.AppendFormat("{0}{1}{2}{3}{4}", "|c0|p49;\\C", m_GU.CXmlString(ACADColor(Ann.Color)), ";", GetHexCodeString(ref chunk1), vbNewLine);
                    }
                    else
                    {
                        // A longer first paragraph is cut into 249-character pieces: the first on
                        // the prefixed line, the rest on their own group 3 lines, then a separate
                        // group 3 line carries the \P. Example: 600 characters give pieces of 249,
                        // 249 and 102.
                        string temp = chunk1.Substring(0, 249);
                        sbEnt.AppendFormat("{0}{1}{2}{3}{4}", "|c0|p49;\\C", m_GU.CXmlString(ACADColor(Ann.Color)), ";", GetHexCodeString(ref temp), vbNewLine);
                        string temp1 = chunk1.Substring(249);
                        while (temp1.Length > 249)
                        {
                            temp = temp1.Substring(0, 249);
                            sbEnt.AppendFormat("{0}{1}", "3", vbNewLine);
                            sbEnt.AppendFormat("{0}{1}", GetHexCodeString(ref temp), vbNewLine);
                            temp1 = temp1.Substring(249);
                        }
                        if (temp1.Length > 0)
                        {
                            sbEnt.AppendFormat("{0}{1}", "3", vbNewLine);
                            sbEnt.AppendFormat("{0}{1}", GetHexCodeString(ref temp1), vbNewLine);
                        }
                        sbEnt.AppendFormat("{0}{1}", "3", vbNewLine);
                        sbEnt.AppendFormat("{0}{1}", @"\P", vbNewLine);

                    }

                    // Each further paragraph is written the same way but without the prefix,
                    // ending with \P, until chunk2 has no marker left. Example: 100 characters,
                    // \P, 150 characters, \P, 40 characters (294 in all) puts the 100 on the
                    // prefixed line, the 150 on one group 3 line and the 40 on the final group 1
                    // line.
                    iPos = chunk2.IndexOf(@"\P");
                    while (iPos > -1)
                    {
                        chunk1 = chunk2.Substring(0, iPos);
                        chunk2 = chunk2.Substring(iPos + 2);
                        if (chunk1.Length < 250)
                        {
                            chunk1 = string.Format("{0}{1}", chunk1, @"\P");
                            sbEnt.AppendFormat("{0}{1}", "3", vbNewLine);
                            sbEnt.AppendFormat("{0}{1}", GetHexCodeString(ref chunk1), vbNewLine);
                        }
                        else
                        {
                            var cchunk = chunk1;
                            while (cchunk.Length > 249)
                            {
                                chunk1 = cchunk.Substring(0, 249);
                                sbEnt.AppendFormat("{0}{1}", "3", vbNewLine);
                                sbEnt.AppendFormat("{0}{1}", GetHexCodeString(ref chunk1), vbNewLine);
                                cchunk = cchunk.Substring(249);
                            }
                            if (cchunk.Length > 0)
                            {
                                sbEnt.AppendFormat("{0}{1}", "3", vbNewLine);
                                sbEnt.AppendFormat("{0}{1}", GetHexCodeString(ref cchunk), vbNewLine);
                            }
                            sbEnt.AppendFormat("{0}{1}", "3", vbNewLine);
                            sbEnt.AppendFormat("{0}{1}", @"\P", vbNewLine);
                        }
                        iPos = chunk2.IndexOf(@"\P");
                    }
                    // Text after the last \P is cut into 250-character group 3 pieces while it is
                    // longer than 250, leaving at most 250 for group 1; when the text ended with
                    // \P, or had none to begin with, chunk2 is empty and the group 1 line carries
                    // only the closing brace.
                    while (chunk2.Length > 250)
                    {
                        chunk1 = chunk2.Substring(0, 250);
                        sbEnt.AppendFormat("{0}{1}", "3", vbNewLine);
                        sbEnt.AppendFormat("{0}{1}", GetHexCodeString(ref chunk1), vbNewLine);
                        chunk2 = chunk2.Substring(250);
                    }
                    sbEnt.AppendFormat("{0}{1}", "1", vbNewLine);
                    sbEnt.AppendFormat("{0}{1}{2}", GetHexCodeString(ref chunk2), "}", vbNewLine);
                }

                // ROTATION                                             '"50"   'rotation angle
                sbEnt.AppendFormat("{0}{1}", "50", vbNewLine);
                // The rotation is written exactly as lfOrientation holds it, with no conversion.
                sbEnt.AppendFormat("{0}{1}", Ann.lfOrientation, vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "73", vbNewLine);
                // Group 73 value 2 selects exact line spacing, and group 44 sets the spacing
                // factor to 1.0.
                sbEnt.AppendFormat("{0}{1}", "2", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "44", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "1.0", vbNewLine);

                ms_EntBuilder.Append(sbEnt.ToString());   //exports Textbox annotation to ACAD format

                // The arrow is skipped only when Arrow reads NONE after trimming and en-US
                // upper-casing, so "none " also skips. The MTEXT is already appended at this point
                // and InsertArrow catches its own errors, so an arrow failure never removes the
                // textbox.
                if (Ann.Arrow.Trim().ToUpper(new System.Globalization.CultureInfo("en-US",false)) != "NONE")
                {
                    InsertArrow(Ann);
                }
            }
            catch (Exception excep)
            {
                // strResult is never set inside the try, so the logged message is always the
                // exception's Source and Message, prefixed with mk_ModName and the method name.
                if (strResult.Length == 0)
                {
                    strResult = string.Format("{0}: {1}", excep.Source, excep.Message);
                }
                strResult = string.Format("{0}InsertTextBoxAnnotate: {1}", mk_ModName, strResult);
                m_DXF.LogMsg(strResult, false, true);
            }
        }

        public void InsertArrow(NORRITIX_Graphics.NORRITIX_Annotate1 Ann)
        {
            // Passes false, so the stored arrow rectangle is used without reordering or shifting.
            InsertArrow(Ann, false);
        }

        /// <summary>
        /// Writes an INSERT entity that centres the ARROW block on the annotation's arrow
        /// rectangle, scaled so the block's measured size matches that rectangle.
        /// </summary>
        public void InsertArrow(NORRITIX_Graphics.NORRITIX_Annotate1 Ann, bool bAdjustPos)
        {
            StringBuilder sbEnt = new StringBuilder();
            string strBlkNam = "";
            string strResult = "";

            try
            {
                Double dArrowCenterX, dArrowCenterY, dArrowLeft, dArrowRight, dArrowTop, dArrowBottom;
                Double dScaleX, dScaleY;

                // The block name is ARROW plus the first character of Arrow, e.g. "Right" gives
                // ARROWR; an empty Arrow throws here and ends up in the log.
                strBlkNam = string.Format("ARROW{0}", Ann.Arrow.Substring(0, 1));

                // When UpdateBlockRecords reports false, the method returns without writing or
                // logging anything.
                if (UpdateBlockRecords(strBlkNam) == false)
                {
                    return;
                }

                double[] darrArrWH, darrBlkWH;
                // darrArrWH is the block's own size; index 1 feeds the X scale and index 0 the Y
                // scale below.
                int iBnd = identifyBlockBoundary(strBlkNam);
                darrArrWH = getBlockHeightAndWidth(strBlkNam, iBnd);
                // Both values being zero means the size could not be measured; the message set
                // here survives into the catch and is logged in place of the generic one.
                if ((darrArrWH[1] == 0 && darrArrWH[0] == 0))
                {
                    strResult = string.Format("Unable to calculate ACAD Block  {0} Height / Width", strBlkNam);
                    throw new Exception(strResult);
                }
                //'////////////////////////////////////////////////////////
                //'Calculate the Center Coordinates for the Arrowhead
                //'attached to the Textbox.
                //'////////////////////////////////////////////////////////
                dArrowLeft = m_GU.CXmlDouble(Ann.ArrowLocL);
                dArrowRight = m_GU.CXmlDouble(Ann.ArrowLocR);
                dArrowTop = m_GU.CXmlDouble(Ann.ArrowLocT);
                dArrowBottom = m_GU.CXmlDouble(Ann.ArrowLocB);

                // With bAdjustPos, both rectangles are first ordered so that left <= right and top
                // <= bottom, then an arrow that overlaps the textbox's right edge is pushed clear
                // of it.
                if (bAdjustPos)
                {
                    double temp;
                    if (dArrowLeft > dArrowRight)
                    {
                        temp = dArrowLeft;
                        dArrowLeft = dArrowRight;
                        dArrowRight = temp;
                    }
                    if (dArrowTop > dArrowBottom)
                    {
                        temp = dArrowTop;
                        dArrowTop = dArrowBottom;
                        dArrowBottom = temp;
                    }

                    double ddTBLeft = m_GU.CXmlDouble(Ann.LocL);
                    double ddTBRight = m_GU.CXmlDouble(Ann.LocR);
                    double ddTBTop = m_GU.CXmlDouble(Ann.LocT);
                    double ddTBBottom = m_GU.CXmlDouble(Ann.LocB);

                    if (ddTBLeft > ddTBRight)
                    {
                        double t1 = ddTBLeft;
                        ddTBLeft = ddTBRight;
                        ddTBRight = t1;
                    }

                    if (ddTBTop > ddTBBottom)
                    {
                        double t2 = ddTBTop;
                        ddTBTop = ddTBBottom;
                        ddTBBottom = t2;
                    }
                    // Example: a textbox right edge of 100 and an arrow spanning 90..110 give del
                    // 11, moving the arrow to 101..121, one unit past the edge. An arrow wholly
                    // inside the box or wholly to its right is left alone.
                    if (dArrowRight > ddTBRight && dArrowLeft <= ddTBRight)
                    {
                        double del = ddTBRight - dArrowLeft + 1;
                        dArrowLeft += del;
                        dArrowRight += del;
                    }
                }

                // darrBlkWH is the arrow rectangle's size in the same order; dividing it by the
                // block's own size gives the scale factors, e.g. a 40-wide rectangle and a 20-wide
                // block give an X scale of 2.
                darrBlkWH = GetHW(dArrowLeft, dArrowTop, dArrowRight, dArrowBottom);

                // The midpoint is correct whichever bound is larger, e.g. left 30 and right 10
                // give 10 + 10 = 20.
                dArrowCenterX = Math.Min(dArrowLeft, dArrowRight) + (Math.Abs(dArrowLeft - dArrowRight) / 2);
                dArrowCenterY = Math.Min(dArrowTop, dArrowBottom) + (Math.Abs(dArrowTop - dArrowBottom) / 2);

                //// scale_factor_X * Block_WIDTH = Arrow_WIDTH
                dScaleX = darrBlkWH[1] / darrArrWH[1];

                //// scale_factor_Y * Block_HEIGHT = Arrow_HEIGHT
                dScaleY = darrBlkWH[0] / darrArrWH[0];

                //'////////////////////////////////////////////////////////
                //'Create Block Attached to the textbox
                //'////////////////////////////////////////////////////////
                sbEnt.AppendFormat("{0}{1}", "0", vbNewLine);
                // The INSERT uses the same header pairs as the MTEXT, adds a color, and names the
                // block under group 2.
                sbEnt.AppendFormat("{0}{1}", "INSERT", vbNewLine);

                // Handle ID
                sbEnt.AppendFormat("{0}{1}", "5", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", NewHandle, vbNewLine);

                // OWNERHANDLE                                         '"330"  'soft-pointer ID/handle to owner
                sbEnt.AppendFormat("{0}{1}", "330", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "1F", vbNewLine);

                // Subclass Marker 'AcDbEntity'                        '"100"  'subclass data marker (with derived class name)
                sbEnt.AppendFormat("{0}{1}", "100", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);


                // LAYERNAME                                            '"8"    'layer name
                sbEnt.AppendFormat("{0}{1}", "8", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "0", vbNewLine);

                // Color Index 
                sbEnt.AppendFormat("{0}{1}", mk_62, vbNewLine);
                // The arrow takes its own ArrowColor, converted through ACADColor, rather than the
                // text color.
                sbEnt.AppendFormat("{0}{1}", m_GU.CXmlString(ACADColor(Ann.ArrowColor)), vbNewLine);

                // Subclass Marker 'AcDbBlockReference'                          '"100"  'subclass data marker (with derived class name)
                sbEnt.AppendFormat("{0}{1}", "100", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "AcDbBlockReference", vbNewLine);

                sbEnt.AppendFormat("{0}{1}", "2", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", strBlkNam, vbNewLine);

                //first alignment (x) coordinate
                sbEnt.AppendFormat("{0}{1}", mk_10, vbNewLine);
                // The insertion point is the rectangle centre computed above.
                sbEnt.AppendFormat("{0}{1}", ApplyScale(dArrowCenterX), vbNewLine);

                //second alignment (y) coordinate
                sbEnt.AppendFormat("{0}{1}", mk_20, vbNewLine);
                sbEnt.AppendFormat("{0}{1}", ApplyScale(dArrowCenterY, false), vbNewLine);

                //third alignment (z) coordinate
                sbEnt.AppendFormat("{0}{1}", "30", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "0.0", vbNewLine);

                //x scale
                sbEnt.AppendFormat("{0}{1}", "41", vbNewLine);
                // Groups 41 and 42 apply the computed scales; Z scale is fixed at 1.0 and rotation
                // is always 0, so any direction must come from the block itself.
                sbEnt.AppendFormat("{0}{1}", m_GU.CXmlString(dScaleX), vbNewLine);

                //y scale
                sbEnt.AppendFormat("{0}{1}", "42", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", m_GU.CXmlString(dScaleY), vbNewLine);

                //z scale
                sbEnt.AppendFormat("{0}{1}", "43", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "1.0", vbNewLine);

                //rotation angle
                sbEnt.AppendFormat("{0}{1}", "50", vbNewLine);
                sbEnt.AppendFormat("{0}{1}", "0", vbNewLine);
                // Appended only after every pair is built, so an exception above leaves
                // ms_EntBuilder untouched.
                ms_EntBuilder.Append(sbEnt.ToString());

            }
            catch (Exception excep)
            {
                //' collect all exceptions.
                if (strResult.Length == 0)
                {
                    // A message already set in strResult, such as the block-size error, is kept;
                    // otherwise the exception's Source and Message are used.
                    strResult = string.Format("{0}: {1}", excep.Source, excep.Message);
                }
                strResult = string.Format("{0}InsertArrow: {1}", mk_ModName, strResult);
                m_DXF.LogMsg(strResult, false, true);
            }
        }

        /// <summary>
        /// Packs the bytes in Windows COLORREF order, red in the low byte, green in the next and
        /// blue in bits 16-23; e.g. R 0x12, G 0x34, B 0x56 gives 0x563412.
        /// </summary>
        private long COLORREF(byte R, byte G, byte B)
        {
            long lngb = B;
            long lngg = G;
            long lngr = R;
            lngb <<= 16;
            lngg <<= 8;
            long COLORREF = lngb + lngg + lngr;
            return COLORREF;
        }

    }
}
