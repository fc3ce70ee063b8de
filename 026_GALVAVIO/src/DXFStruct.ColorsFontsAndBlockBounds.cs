/*
 * Converts colour and font-height values into DXF terms and finds block boundaries and insertion
 * points in DXF text. setBlockLines fills two parallel arrays, m_blockLines and m_cleanBlockLines;
 * identifyBlockBoundary, isBoundary and getBlockBoundaryParams then search the trimmed,
 * upper-cased copy by line index. identifyBlockBoundary gathers every LWPOLYLINE position, filters
 * them with isBoundary and ranks them by the area from getBlockBoundaryParams, which the height,
 * width and center wrappers also reuse. The two insertion-point methods instead search the whole
 * DXF text through GetDXFCharPosNum. Methods with a try block log failures through m_DXF.LogMsg
 * and return 0, 1 or -1 rather than throwing.
 */
using System;
using System.Collections;
using System.Drawing;
using TELTERIX;

namespace GALVAVIO
{
    public partial class DXFStruct
    {

        /// <summary>
        /// Plain value struct with public fields and no behaviour, so a default instance has zero
        /// numbers, null strings and false flags until a caller assigns them.
        /// </summary>
        public struct DatablockOLVFormatStruct
        {
            public int Justification;
            public int Compressed;
            public double XPos;
            public double YPos;
            public double FontSize;
            public double SpaceCharacterWidth;
            public double ZoomFactor;
            public string Font;
            public string Italic;
            public string Bold;
            public string Value;
            public int OffSetX;
            public bool IsAlias;
            public bool IsValue;
            public bool IsUnit;
            public bool IsText;
            public bool HasAlias;
            public bool HasValue;
            public bool HasUnit;
            public bool HasText;
        }
        /// <summary>
        /// Keeps the extents as a separate maximum and minimum per axis; a default instance has all
        /// four at 0.0.
        /// </summary>
        public struct DatablockBoundary
        {
            public double maxX;
            public double minX;
            public double maxY;
            public double minY;
        }

        //Block Fields Information
        private enum BlockFields
        {
            /// <summary>
            /// Values run from zero, and NumOfFields is 3, equal to the count of members declared
            /// before it.
            /// </summary>
            BlockName = 0,
            MetaFileName = 1,
            Folder = 2,
            NumOfFields = 3
        }

        //Datablock Alignment
        private enum DATABLOCK_ALIGNMENT
        {
            DBLK_CENTER = 0,
            DBLK_LEFT = 1,
            DBLK_RIGHT = 2
        }

        //Insertion Point Tag
        private enum InsertLocTag
        {
            TopCen = 0,
            LeftCen = 1,
            RightCen = 2,
            BottomCen = 3
        }

        /// <summary>
        /// Values are used as indexes into the two-element array from GetHW: eHeightTag reads
        /// element 0 and eWidthTag element 1, as getBlockBoundaryParams does when it multiplies
        /// them into an area.
        /// </summary>
        private enum m_DimTag
        {
            eHeightTag=0,
            eWidthTag=1
        }

        /// <summary>
        /// Maps a numeric colour to a colour index by exact match against a fixed table, with
        /// ColorRefToIndex as the fallback for anything not listed. Several inputs share one
        /// result, so the mapping cannot be reversed. A return of 0 means failure: either the
        /// fallback found nothing or an exception was caught.
        /// </summary>
        private long ACADColor(long NORRITIXColor)
        {
            long retVal;
            string strMsg;
            try
            {
                // Input 0 maps to 250, not 0, so a result of 0 can only come from the default
                // branch or the catch block.
                switch (NORRITIXColor)
                {
                    case 0:
                        { retVal = 250; break; } //black
                    case 33023:
                        { retVal = 30; break; } //Orange
                    case 65535:
                        { retVal = 50; break; } //Yellow
                    case 32896:
                        { retVal = 54; break; }
                    case 32768:
                        { retVal = 94; break; } //Dark Green
                    case 12632256:
                        { retVal = 254; break; } //Grey 
                    case 16777215:
                        { retVal = 7; break; } //White
                    case 255:
                        {retVal = 20;break;} // Red
                    case 128:
                        {retVal = 14;break;} //Dark Red
                    case 65407:
                        {retVal = 71;break;}
                    case 8421376:
                        {retVal = 122;break;}
                    case 15570276:
                        {retVal = 140;break;}
                    case 6053069:
                        {retVal = 32;break;}
                    case 2237106:
                        {retVal = 14;break;} //Firebrick
                    case 9498256:
                        {retVal = 101;break;}
                    case 6333684:
                        {retVal = 40;break;}
                    case 8519755:
                        {retVal = 204;break;}
                    case 8388352:
                        {retVal = 100;break;}
                    case 16748574:
                        {retVal = 150;break;}
                    case 13688896:
                        {retVal = 120;break;}
                    case 14524637:
                        {retVal = 221;break;}
                    case 5275647: 
                        {retVal = 21;break;}
                    case 3329330:
                        {retVal = 112;break;}
                    case 3937500:
                        {retVal = 240;break;}
                    case 14481663:
                        {retVal = 7;break;}
                    case 16760576:
                        {retVal = 140;break;}
                    case 8388608:
                        { retVal = 182; break; }
                    case 16711935:
                        {retVal = 210;break;}//magenta
                    case 10156544:
                        { retVal = 100; break; }
                    case 139:
                        { retVal = 24; break; }
                    case 17919:
                        { retVal = 20; break; }
                    case 25600:
                        { retVal = 96; break; }
                    case 36095:
                        { retVal = 30; break; }
                    case 42495:
                        { retVal = 40; break; }
                    case 55295:
                        { retVal = 41; break; }
                    case 64636:
                        { retVal = 91; break; }
                    case 755384:
                        { retVal = 42; break; }
                    case 1262987:
                        { retVal = 34; break; }
                    case 1993170:
                        { retVal = 23; break; }
                    case 2139610:
                        { retVal = 40; break; }
                    case 2263842:
                        { retVal = 114; break; }
                    case 2330219:
                        { retVal = 64; break; }
                    case 2763429:
                        { retVal = 24; break; }
                    case 2970272:
                        { retVal = 32; break; }
                    case 3107669:
                        { retVal = 64; break; }
                    case 3145645:
                        { retVal = 81; break; }
                    case 3329434:
                        { retVal = 62; break; }
                    case 4163021:
                        { retVal = 42; break; }
                    case 4678655:
                        { retVal = 30; break; }
                    case 5197615:
                        { retVal = 95; break; }
                    case 5737262:
                        { retVal = 84; break; }
                    case 6908265:
                        { retVal = 252; break; }
                    case 7059389:
                        { retVal = 52; break; }
                    case 7346457:
                        { retVal = 182; break; }
                    case 7451452:
                        { retVal = 112; break; }
                    case 7504122:
                        { retVal = 30; break; }
                    case 8034025:
                        { retVal = 21; break; }
                    case 8036607:
                        { retVal = 21; break; }
                    case 8388736:
                        { retVal = 214; break; }
                    case 8421504:
                        { retVal = 253; break; }
                    case 8421616:
                        { retVal = 241; break; }
                    case 8721863:
                        { retVal = 230; break; }
                    case 8894686:
                        { retVal = 40; break; }
                    case 9109504:
                        { retVal = 162; break; }
                    case 9109643:
                        { retVal = 212; break; }
                    case 9125192:
                        { retVal = 192; break; }
                    case 9145088:
                        { retVal = 132; break; }
                    case 9157775:
                        { retVal = 122; break; }
                    case 9221330:
                        { retVal = 41; break; }
                    case 9234160:
                        { retVal = 41; break; }
                    case 9408444:
                        { retVal = 33; break; }
                    case 9470064:
                        { retVal = 8; break; }
                    case 9639167:
                        { retVal = 220; break; }
                    case 9662683:
                        { retVal = 223; break; }
                    case 10025880:
                        { retVal = 71; break; }
                    case 10061943:
                        { retVal = 253; break; }
                    case 10526303:
                        { retVal = 132; break; }
                    case 11119017:
                        { retVal = 255; break; }
                    case 11186720:
                        { retVal = 132; break; }
                    case 11193702:
                        { retVal = 122; break; }
                    case 11200750:
                        { retVal = 41; break; }
                    case 11394815:
                        { retVal = 41; break; }
                    case 11788021:
                        { retVal = 41; break; }
                    case 11823615:
                        { retVal = 231; break; }
                    case 11829830:
                        { retVal = 151; break; }
                    case 11920639:
                        { retVal = 41; break; }
                    case 12180223:
                        { retVal = 41; break; }
                    case 12695295:
                        { retVal = 231; break; }
                    case 12903679:
                        { retVal = 41; break; }
                    case 13353215:
                        { retVal = 231; break; }
                    case 13382297:
                        { retVal = 200; break; }
                    case 13422920:
                        { retVal = 121; break; }
                    case 13434880:
                        { retVal = 180; break; }
                    case 13458026:
                        { retVal = 190; break; }
                    case 13495295:
                        { retVal = 41; break; }
                    case 13499135:
                        { retVal = 41; break; }
                    case 13749760:
                        { retVal = 130; break; }
                    case 13826810:
                        { retVal = 51; break; }
                    case 13828244:
                        { retVal = 190; break; }
                    case 13850042:
                        { retVal = 201; break; }
                    case 13882323:
                        { retVal = 9; break; }
                    case 13959039:
                        { retVal = 120; break; }
                    case 14020607:
                        { retVal = 31; break; }
                    case 14053594:
                        { retVal = 211; break; }
                    case 14150650:
                        { retVal = 31; break; }
                    case 14204888:
                        { retVal = 201; break; }
                    case 14381203:
                        { retVal = 181; break; }
                    case 14474460:
                        { retVal = 255; break; }
                    case 14480885:
                        { retVal = 51; break; }
                    case 14599344:
                        { retVal = 254; break; }
                    case 14745599:
                        { retVal = 51; break; }
                    case 14772545:
                        { retVal = 150; break; }
                    case 14804223:
                        { retVal = 221; break; }
                    case 14822282:
                        { retVal = 190; break; }
                    case 15128749:
                        { retVal = 141; break; }
                    case 15130800:
                        { retVal = 141; break; }
                    case 15134970:
                        { retVal = 41; break; }
                    case 15136253:
                        { retVal = 7; break; }
                    case 15453831:
                        { retVal = 151; break; }
                    case 15624315:
                        { retVal = 171; break; }
                    case 15631086:
                        { retVal = 211; break; }
                    case 15658671:
                        { retVal = 121; break; }
                    case 15660543:
                        { retVal = 7; break; }
                    case 15792895:
                        { retVal = 7; break; }
                    case 15794160:
                        { retVal = 7; break; }
                    case 15794175:
                        { retVal = 7; break; }
                    case 16118015:
                        { retVal = 7; break; }
                    case 16119285:
                        { retVal = 7; break; }
                    case 16436871:
                        { retVal = 141; break; }
                    case 16443110:
                        { retVal = 191; break; }
                    case 16448255:
                        { retVal = 7; break; }
                    case 16449525:
                        { retVal = 7; break; }
                    case 16711680:
                        { retVal = 180; break; }
                    case 16775408:
                        { retVal = 7; break; }
                    case 16775416:
                        { retVal = 7; break; }
                    case 16776960:
                        { retVal = 130; break; }
                    case 16777184:
                        { retVal = 131; break; }
                    case 16777200:
                        { retVal = 7; break; }
                    default:
                        {

                            // Only values missing from the table reach this branch, and the result
                            // depends entirely on ColorRefToIndex.
                            retVal = 0;
                            retVal = ColorRefToIndex(NORRITIXColor);
                            // A zero from the fallback is logged with the input value and then
                            // passed back unchanged, so callers still see 0.
                            if (retVal == 0)
                            {
                                strMsg = string.Format("ACADColor: Unable to determine ACAD Color for NORRITIX Color {0}",NORRITIXColor);
                                strMsg = string.Format("{0}{1}", mk_ModName, strMsg);
                                m_DXF.LogMsg(strMsg, false, true);
                            }
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged with its source and message and becomes a 0 result, the
                // same value the fallback uses for an unknown colour.
                strMsg = string.Format("{0}: {1}", e.Source, e.Message);
                strMsg = string.Format("{0}ACADColor: {1}", mk_ModName, strMsg);
                m_DXF.LogMsg(strMsg, false, true);
                retVal = 0;
            }
            return retVal;
        }
        /// <summary>
        /// Overload for colours held as text. It converts the text with m_GU.CXmlLong and passes
        /// the number to the numeric overload, so table hits, fallback and logging all happen
        /// there.
        /// </summary>
        private long ACADColor(string strNORRITIXColor)
        {
            long retVal = 0;
            try
            {
                long COLOR = m_GU.CXmlLong(strNORRITIXColor);
                retVal = ACADColor(COLOR);
            }
            catch (Exception e)
            {
                // Errors here come from the conversion step, because the numeric overload catches
                // its own. They are logged through the single-argument LogMsg form and return 0.
                string strMsg = string.Format("{0}: {1}", e.Source, e.Message);
                strMsg = string.Format("{0}ACADColor: {1}", mk_ModName, strMsg);
                m_DXF.LogMsg(strMsg);
                retVal = 0;
            }
            return retVal;
        }
        /// <summary>
        /// Converts a font height to a text size. Its absolute value is scaled by 100 over
        /// ml_PixelsPerInch and then divided by 8. For example, lfHeight -20 with ml_PixelsPerInch
        /// 100 gives 20*100/100 = 20, then 20/8 = 2.5. The sign is dropped, so 20 and -20 give the
        /// same size.
        /// </summary>
        private double GetFontSize(long lfHeight)
        {
            double retVal = 1;
            string strMsg = "";
            try
            {
                // A height of 0 is replaced by 11 before scaling, so the result is never zero.
                if (lfHeight == 0)
                {
                    lfHeight = 11;
                }
                retVal = Math.Abs(lfHeight) * 100 / ml_PixelsPerInch;
                retVal = retVal / 8; // convert measurement unit from mm to number in AutoCad
            }
            catch (Exception e)
            {
                // strMsg is still empty at this point, so the message is always built from the
                // exception source and text.
                if (strMsg.Length == 0)
                {
                    strMsg = string.Format("{0}: {1}", e.Source, e.Message);
                }
                strMsg = string.Format("{0}GetFontSize: {1}", mk_ModName, strMsg);
                m_DXF.LogMsg(strMsg, false, true);
                // Failure returns 1, the same value retVal starts with.
                retVal = 1;
            }

            return retVal;
        }
        /// <summary>
        /// Text overload: the height is converted with m_GU.CXmlLong and handled by the numeric
        /// overload, including its 0-to-11 substitution.
        /// </summary>
        private double GetFontSize(string lfHeight)
        {
            double retVal = 0;
            string strMsg = "";
            try
            {
                retVal = GetFontSize(m_GU.CXmlLong(lfHeight));
            }
            catch (Exception e)
            {
                if (strMsg.Length == 0)
                {
                    strMsg = string.Format("{0}: {1}", e.Source, e.Message);
                }
                strMsg = string.Format("{0}GetFontSize: {1}", mk_ModName, strMsg);
                m_DXF.LogMsg(strMsg, false, true);
                // retVal starts at 0 here, but a conversion failure still returns 1, matching the
                // numeric overload's fallback.
                retVal = 1;
            }

            return retVal;
        }

        /// <summary>
        /// Must run before identifyBlockBoundary, isBoundary or getBlockBoundaryParams, because
        /// those search m_cleanBlockLines by index and read values from neighbouring entries.
        /// </summary>
        private void setBlockLines(string blockText)
        {
            // Splits on carriage return only, so each piece after the first still starts with its
            // line feed. m_blockLines keeps these raw pieces, with the same indexes as the cleaned
            // copy.
            this.m_blockLines = blockText.Split(System.Convert.ToChar("\r"));
            m_cleanBlockLines = new string[m_blockLines.Length];
            for (int i = 0; i < m_blockLines.Length; i++)
            {
                // Trimming removes the line feed and surrounding spaces, and upper-casing makes
                // the searches for group codes and entity names exact whole-line matches. Index i
                // here always matches index i in m_blockLines.
                m_cleanBlockLines[i] = m_blockLines[i].Trim().ToUpper();
            }
        }
        /// <summary>
        /// Returns the line index in m_cleanBlockLines of the LWPOLYLINE chosen as the block
        /// outline, or -1 on failure. With one LWPOLYLINE it is used regardless of shape. With
        /// several, the largest-area closed four-vertex one wins, and the first is the fallback.
        /// With none, the method logs and returns -1.
        /// </summary>
        private int identifyBlockBoundary(string blockName)
        {
            string strErrMsg = string.Empty;
            try
            {
                int pos = -1;
                int polylinePos = -1;
                
                // Collects the index of every line equal to mk_LWPOLYLINE. Each search starts one
                // past the last hit, beginning at index 0, and the loop ends once IndexOf returns
                // -1.
                ArrayList lwPolylineArrayList = new ArrayList();
                do
                {
                    pos = Array.IndexOf(m_cleanBlockLines, mk_LWPOLYLINE, pos + 1);
                    if (pos >= 0)
                    {
                        lwPolylineArrayList.Add(pos);
                    }
                } while (pos > 0);
                lwPolylineArrayList.TrimToSize();
                int[] pLineIndex = new int[lwPolylineArrayList.Count];
                lwPolylineArrayList.CopyTo(pLineIndex,0);

                // A single polyline is returned even when isBoundary rejects it; the only
                // consequence is a logged warning.
                if (pLineIndex.Length == 1)
                {
                    if (!isBoundary(pLineIndex[0]))
                    {
                       strErrMsg =string.Format("'{0}' has one LWPOLYLINE which is not a closed 4 vertices LWPOLYLINE . The generated DXF file would have scale problem for this block.",blockName);
                       strErrMsg = string.Format("{0}identifyBlockBoundary: {1}", mk_ModName, strErrMsg);
                       m_DXF.LogMsg(strErrMsg);
                    }
                    return pLineIndex[0];
                }
                else if (pLineIndex.Length > 1)
                {
                    // For example, qualifying polylines with areas 6 and 12 leave areaConadidate
                    // at 12 and polylinePos at the second index. A polyline that fails isBoundary
                    // is never measured.
                    double area =0 ;
                    double areaConadidate = 0;
                    for (int i = 0; i < pLineIndex.Length;i++ )
                    {
                        if (isBoundary(pLineIndex[i] ))
                        {
                            area = getBlockBoundaryArea(blockName, pLineIndex[i]);
                            // The zero test lets the first qualifying polyline in even when
                            // getBlockBoundaryParams returned 0 for it. Ties keep the earlier
                            // polyline, because only a strictly larger area replaces it.
                            if (areaConadidate == 0 || areaConadidate < area)
                            {
                                areaConadidate = area;
                                polylinePos = pLineIndex[i];
                            }
                        }
                    }
                    // polylinePos stays -1 only if no polyline passed isBoundary.
                    if (polylinePos == -1)
                    {
                        strErrMsg = string.Format("'{0}' has multiple LWPOLYLINE but none of them is closed 4 vertices LWPOLYLINE. The first one would be used as bounary but the generated DXF file may have scale problem for this block. ", blockName);
                        strErrMsg = string.Format("{0}identifyBlockBoundary: {1}", mk_ModName, strErrMsg);
                        m_DXF.LogMsg(strErrMsg);
                        polylinePos = pLineIndex[0];
                    }
                    // When no candidate qualifies the first LWPOLYLINE is returned, as the message
                    // says.
                    return polylinePos;
                }
                else
                {
                    // The message is set before the throw, so the catch block keeps it rather than
                    // using the exception text, and only prefixes mk_ModName.
                    strErrMsg = string.Format("There are no closed LWPOLYLINEs with 4 vertices in the definition of block '{0}'. Unable to determine block boundary.",blockName);
                    throw new Exception(strErrMsg);
                }

            }
            catch (Exception e)
            {
                if (strErrMsg.Length == 0)
                {
                    strErrMsg = string.Format("{0}: {1}", e.Source, e.Message);
                }
                strErrMsg = string.Format("{0}identifyBlockBoundary: {1}", mk_ModName, strErrMsg);
                m_DXF.LogMsg(strErrMsg);

                // -1 tells callers that no boundary line index is available.
                return -1;
 
            }

        }
        /// <summary>
        /// Tests whether a polyline looks like a closed rectangle. The first mk_90 line at or after
        /// linePos must be followed by the value 4, and the first mk_70 line at or after linePos by
        /// exactly 1. A flag value with other bits set, or either code missing, returns false.
        /// </summary>
        private bool isBoundary(int linePos)
        {
            // The search is not limited to this polyline's own lines, so the first matching code
            // line anywhere after linePos is used. The value is read from the next line, pos + 1.
            int pos = Array.IndexOf(m_cleanBlockLines, mk_90, linePos);
            long numOfVerticesValue;
            if (pos > 0)
            {
                //Group Code 90: Number of vertices 
                numOfVerticesValue = m_GU.CXmlLong(m_cleanBlockLines[pos + 1]);
            }
            else
            {
                return false;
            }
            if (numOfVerticesValue != 4)
            {
                return false;
            }
 
            // This search starts again from linePos rather than from the group 90 match, so the
            // order of codes 90 and 70 in the polyline does not matter.
            pos = Array.IndexOf(m_cleanBlockLines, mk_70, linePos);
            long closingValue;
            if (pos > 0)
            {
                //Group Code 70 Flag: Polyline Flag ( bit-coded value ).
                closingValue = m_GU.CXmlLong(m_cleanBlockLines[pos + 1]);
            }
            else
            {
                return false;
            }
            if (closingValue != 1)
            {
                //The polyline is not closed 
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs the full boundary calculation and returns only the height/width pair. On failure
        /// both entries are 0.
        /// </summary>
        private double[] getBlockHeightAndWidth(string blockName, int linePos)
        {
            double[] center;
            double[] height_width;
            getBlockBoundaryParams(blockName, linePos, out height_width, out center);
            return height_width;
        }
        /// <summary>
        /// Returns only the midpoint of vertices 0 and 2 from the shared calculation, or {0, 0} on
        /// failure. Each wrapper rescans the lines, so calling two of them repeats the work.
        /// </summary>
        private double[] getBlockCenter(string blockName, int linePos)
        {
            double[] center;
            double[] height_width;
            getBlockBoundaryParams(blockName, linePos, out height_width, out center);
            return center;
        }
        /// <summary>
        /// Returns the area used by identifyBlockBoundary to rank candidates; 0 means the vertices
        /// could not be read.
        /// </summary>
        private double getBlockBoundaryArea(string blockName, int linePos)
        {
            double[] center;
            double[] height_width;
            return getBlockBoundaryParams(blockName, linePos, out height_width, out center);
        }
        /// <summary>
        /// Get Height and Width
        /// </summary>
        private double getBlockBoundaryParams(string blockName, int linePos, out double[] HeightWidth, out double[] center)
        {
            // Reads four vertices after linePos and derives size, area and center from vertices 0
            // and 2, which are opposite corners of a four-vertex outline. For example, vertex 0 at
            // (0,0) and vertex 2 at (10,4) give center (5,2). The area is the product of the two
            // entries returned by GetHW.
            double[] xBoundary;
            double[] yBoundary;
            double boundaryArea;

            string strMissingFieldName = string.Empty;
            try
            {   //Get x and y boundary values first
                xBoundary = new double[4];
                yBoundary = new double[4];
                center = new double[2];
                int pos = linePos;

                // Each pass searches from the previous mk_10 match, so the four x codes are read
                // in order.
                for (int i = 0; i <= 3; i++)
                {
                    pos = Array.IndexOf(m_cleanBlockLines, mk_10, pos + 1);
                    if (pos > 0)
                    {
                        xBoundary[i] = m_GU.CXmlDouble(m_cleanBlockLines[pos + 1]);
                        // X is taken from the line after code 10 and y from three lines after it,
                        // which relies on the layout code 10, x value, code 20, y value.
                        yBoundary[i] = m_GU.CXmlDouble(m_cleanBlockLines[pos + 3]);
                    }
                    else
                    {
                        // Only the last missing vertex number is kept in the message. The loop
                        // carries on so all four positions are tried before the throw below.
                        strMissingFieldName = string.Format("representing x for point number {0}",i);
                    }
                }
                if (strMissingFieldName.Length > 0)
                {
                    strMissingFieldName = string.Format("Block - '{0}', line {1} was not found in the dxf template.", blockName, strMissingFieldName);
                    throw new Exception(strMissingFieldName);
                }
 
                // Vertices 1 and 3 are read but not used for size or center.
                HeightWidth = GetHW(xBoundary[0], yBoundary[0], xBoundary[2], yBoundary[2]);
                boundaryArea = HeightWidth[(int)m_DimTag.eHeightTag] * HeightWidth[(int)m_DimTag.eWidthTag];
                center[0] = (xBoundary[0] + xBoundary[2]) / 2;
                center[1] = (yBoundary[0] + yBoundary[2]) / 2;
                return boundaryArea;
            }
            catch (Exception e)
            {
                // On any failure both out arrays are replaced with zeros and the return is 0, so
                // the wrappers never get a null array.
                HeightWidth = new double[2];
                center = new double[2];
                for (int i = 0; i < 2; i++)
                {
                    HeightWidth[i] = 0;
                    center[i] = 0;
                }
                if (strMissingFieldName.Length == 0)
                {
                    strMissingFieldName = string.Format("{0}: {1}", e.Source, e.Message);
                }
                strMissingFieldName = string.Format("{0}getBlockBoundaryParams: {1}", mk_ModName, strMissingFieldName);
                m_DXF.LogMsg(strMissingFieldName);

                return 0;
            }
        }
        /// <summary>
        /// Returns a character position in the DXF text just past the table that holds the last
        /// block record, so new block table records can be inserted there. Returns -1 if an
        /// exception is caught.
        /// </summary>
        private long getInsPointForBlockTableRecords()
        {
            long lpPos;
            long lastBlockTablePos = 0;
            string strErrMsg = string.Empty;
            try
            {
                lastBlockTablePos = 0;
                // Searches begin at position 1. If mk_TABLES is not found, the loop never runs and
                // lastBlockTablePos stays 0.
                lpPos = GetDXFCharPosNum(mk_TABLES, 1);
                // Each pass remembers the latest hit and then looks for the next mk_BLOCK_RECORD
                // after it, so the loop ends with the position of the last one.
                while (lpPos > 0)
                {
                    lastBlockTablePos = lpPos;
                    lpPos = GetDXFCharPosNum(mk_BLOCK_RECORD, lpPos + 1);
                }

                // The first mk_ENDTAB after the last block record is the end of the table that
                // holds it.
                lpPos = GetDXFCharPosNum(mk_ENDTAB, lastBlockTablePos);
                // The third argument changes how GetDXFCharPosNum searches for the line break
                // after mk_ENDTAB, and the position it returns is used as the insertion point.
                long insertPos = GetDXFCharPosNum("\n", lpPos, false);
                return insertPos;
            }
            catch (Exception e)
            {
                if (strErrMsg.Length == 0)
                {
                    strErrMsg = string.Format("{0}: {1}", e.Source, e.Message);
                }

                strErrMsg = string.Format("{0}getInsPointForBlockTableRecords: {1}", mk_ModName, strErrMsg);
                m_DXF.LogMsg(strErrMsg);
                return -1;
            }
 
        }
        /// <summary>
        /// Same search pattern as getInsPointForBlockTableRecords, applied to the blocks section:
        /// the last mk_BLOCK, then the following mk_ENDSEC, then the line break. Returns -1 if an
        /// exception is caught.
        /// </summary>
        private long getInsPointForBlockRecords()
        {
            long lpPos;
            long lastBlockPos = 0;
            string strErrMsg = string.Empty;
            try
            {
                lastBlockPos = 0;
                // If mk_BLOCKS is missing, lastBlockPos stays 0 and mk_ENDSEC is searched for from
                // the start of the text.
                lpPos = GetDXFCharPosNum(mk_BLOCKS, 1);
                while (lpPos > 0)
                {
                    lastBlockPos = lpPos;
                    lpPos = GetDXFCharPosNum(mk_BLOCK, lpPos + 1);
                }

                // Starting from the last block found, the first mk_ENDSEC ends the blocks section.
                lpPos = GetDXFCharPosNum(mk_ENDSEC, lastBlockPos);
                long insertPos = GetDXFCharPosNum("\n", lpPos, false);
                return insertPos;
            }
            catch (Exception e)
            {
                if (strErrMsg.Length == 0)
                {
                    strErrMsg = string.Format("{0}: {1}", e.Source, e.Message);
                }
 
                strErrMsg = string.Format("{0}getInsPointForBlockRecords: {1}", mk_ModName, strErrMsg);
                m_DXF.LogMsg(strErrMsg);
                return -1;
            }
 
        }

    }

}
