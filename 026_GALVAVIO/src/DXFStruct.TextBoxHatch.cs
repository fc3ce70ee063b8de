/*
 * Writes the DXF text of a solid-fill HATCH entity that paints a box background, and offers a
 * one-argument block insert that forwards to a fuller overload. The hatch routine writes each DXF
 * group code and its value on separate lines into a local StringBuilder. It writes a fixed header
 * first, then one boundary path chosen by the border style: a four-vertex closed polyline for
 * rectangles and polylines, or a single full ellipse edge. The fill colour is the background
 * colour passed through ACADColor and m_GU.CXmlString. The text goes into the shared ms_EntBuilder
 * only after it is fully built, so an exception leaves that buffer untouched and is only logged.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Globalization;
using NORRITIX_Graphics;

namespace GALVAVIO
{
    public partial class DXFStruct
    {
        /// <summary>
        /// Parameters after BkColor are already-formatted coordinate strings, written as given with
        /// no parsing or culture conversion here. For the polyline styles, V1 to V4 are the four
        /// corners in outline order. For ELLIPSE, V1 is the centre, V2 is the major-axis endpoint
        /// relative to the centre and V3_10 is the minor-to-major ratio; V3_20 and the V4 values
        /// are not written.
        /// </summary>
        private void InsertHatchToFillTextBox(string BorderStyle, long BkColor, string V1_10,
            string V1_20, string V2_10, string V2_20, string V3_10, string V3_20, string V4_10, string V4_20)
        {
            StringBuilder SThe = new StringBuilder();
            string GetErr = "";

            try
            {
                // Group code 0 starts a new entity, and every later pair follows the same pattern
                // of a code line and then a value line.
                SThe.AppendFormat("{0}{1}", "0", vbNewLine);
                SThe.AppendFormat("{0}{1}", "HATCH", vbNewLine);
                SThe.AppendFormat("{0}{1}", "5", vbNewLine);
                SThe.AppendFormat("{0}{1}", NewHandle, vbNewLine);
                SThe.AppendFormat("{0}{1}", "330", vbNewLine);
                // Owner handle 330 is the fixed value 1F for every hatch written here, and the
                // layer in group 8 is 0.
                SThe.AppendFormat("{0}{1}", "1F", vbNewLine);
                SThe.AppendFormat("{0}{1}", "100", vbNewLine);
                SThe.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);
                SThe.AppendFormat("{0}{1}", "8", vbNewLine);
                SThe.AppendFormat("{0}{1}", "0", vbNewLine);
                SThe.AppendFormat("{0}{1}", "100", vbNewLine);
                SThe.AppendFormat("{0}{1}", "AcDbHatch", vbNewLine);
                // The elevation point is written as zero and the extrusion that follows is 0, 0,
                // 1, so the hatch lies flat in the XY plane.
                SThe.AppendFormat("{0}{1}", mk_10, vbNewLine);
                SThe.AppendFormat("{0}{1}", "0.0", vbNewLine);
                SThe.AppendFormat("{0}{1}", mk_20, vbNewLine);
                SThe.AppendFormat("{0}{1}", "0.0", vbNewLine);
                SThe.AppendFormat("{0}{1}", "30", vbNewLine);
                SThe.AppendFormat("{0}{1}", "0.0", vbNewLine);
                SThe.AppendFormat("{0}{1}", "210", vbNewLine);
                SThe.AppendFormat("{0}{1}", "0.0", vbNewLine);
                SThe.AppendFormat("{0}{1}", "220", vbNewLine);
                SThe.AppendFormat("{0}{1}", "0.0", vbNewLine);
                SThe.AppendFormat("{0}{1}", "230", vbNewLine);
                SThe.AppendFormat("{0}{1}", "1.0", vbNewLine);
                // The pattern name SOLID together with a fill flag of 1 gives a solid fill rather
                // than a line pattern.
                SThe.AppendFormat("{0}{1}", "2", vbNewLine);
                SThe.AppendFormat("{0}{1}", "SOLID", vbNewLine);
                SThe.AppendFormat("{0}{1}", mk_70, vbNewLine);
                SThe.AppendFormat("{0}{1}", "1", vbNewLine);
                SThe.AppendFormat("{0}{1}", mk_62, vbNewLine);
                SThe.AppendFormat("{0}{1}", m_GU.CXmlString(ACADColor(BkColor)), vbNewLine);
                // 71 = 0 makes the hatch non-associative, and 91 = 1 declares exactly one boundary
                // path, which the switch below must supply.
                SThe.AppendFormat("{0}{1}", "71", vbNewLine);
                SThe.AppendFormat("{0}{1}", "0", vbNewLine);
                SThe.AppendFormat("{0}{1}", "91", vbNewLine);
                SThe.AppendFormat("{0}{1}", "1", vbNewLine);

                // Trimming and upper-casing with a fixed en-US culture, user overrides off, makes
                // matching independent of the machine's culture, so " ellipse " becomes ELLIPSE. A
                // style that matches no case adds no path, and only the header is appended.
                switch (BorderStyle.Trim().ToUpper(new CultureInfo("en-US", false)))
                {
                    case "RECTANGLE":
                    case "ROUNDRECTANGLE":
                    case mk_LWPOLYLINE:
                        // 92 = 7 flags the path as external, polyline and derived. 72 = 0 means no
                        // bulge values follow, 73 = 1 closes the loop, and 93 = 4 announces four
                        // vertices, which must equal the number of coordinate pairs written below.
                        SThe.AppendFormat("{0}{1}", "92", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "7", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "72", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "0", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "73", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "1", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "93", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "4", vbNewLine);
                        SThe.AppendFormat("{0}{1}", mk_10, vbNewLine);
                        SThe.AppendFormat("{0}{1}", V1_10, vbNewLine);
                        SThe.AppendFormat("{0}{1}", mk_20, vbNewLine);
                        SThe.AppendFormat("{0}{1}", V1_20, vbNewLine);
                        SThe.AppendFormat("{0}{1}", mk_10, vbNewLine);
                        SThe.AppendFormat("{0}{1}", V2_10, vbNewLine);
                        SThe.AppendFormat("{0}{1}", mk_20, vbNewLine);
                        SThe.AppendFormat("{0}{1}", V2_20, vbNewLine);
                        SThe.AppendFormat("{0}{1}", mk_10, vbNewLine);
                        SThe.AppendFormat("{0}{1}", V3_10, vbNewLine);
                        SThe.AppendFormat("{0}{1}", mk_20, vbNewLine);
                        SThe.AppendFormat("{0}{1}", V3_20, vbNewLine);
                        SThe.AppendFormat("{0}{1}", mk_10, vbNewLine);
                        SThe.AppendFormat("{0}{1}", V4_10, vbNewLine);
                        SThe.AppendFormat("{0}{1}", mk_20, vbNewLine);
                        SThe.AppendFormat("{0}{1}", V4_20, vbNewLine);
                        // This trailer is shared with the ellipse branch: no source objects, hatch
                        // style 0, predefined pattern type 1, then the group 47 value and no seed
                        // points.
                        SThe.AppendFormat("{0}{1}", "97", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "0", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "75", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "0", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "76", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "1", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "47", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "0.0044723933529609", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "98", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "0", vbNewLine);
                        break;
                    case "ELLIPSE":
                        // 92 = 1 marks an external, edge-based path, 93 = 1 gives it one edge, and
                        // 72 = 3 makes that edge an elliptic arc.
                        SThe.AppendFormat("{0}{1}", "92", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "1", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "93", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "1", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "72", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "3", vbNewLine);
                        SThe.AppendFormat("{0}{1}", mk_10, vbNewLine);
                        SThe.AppendFormat("{0}{1}", V1_10, vbNewLine);
                        SThe.AppendFormat("{0}{1}", mk_20, vbNewLine);
                        SThe.AppendFormat("{0}{1}", V1_20, vbNewLine);
                        SThe.AppendFormat("{0}{1}", "11", vbNewLine);
                        SThe.AppendFormat("{0}{1}", V2_10, vbNewLine);
                        SThe.AppendFormat("{0}{1}", "21", vbNewLine);
                        SThe.AppendFormat("{0}{1}", V2_20, vbNewLine);
                        SThe.AppendFormat("{0}{1}", "40", vbNewLine);
                        SThe.AppendFormat("{0}{1}", V3_10, vbNewLine);
                        // A start angle of 0, an end angle of 360 and the counterclockwise flag 73
                        // = 1 make the arc a full closed ellipse, so one edge is enough to close
                        // the boundary.
                        SThe.AppendFormat("{0}{1}", "50", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "0", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "51", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "360", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "73", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "1", vbNewLine);
                        // Like the polyline branch, this one declares zero source boundary
                        // objects, so the loop is not associative, in step with 71 = 0 in the
                        // header.
                        SThe.AppendFormat("{0}{1}", "97", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "0", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "75", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "0", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "76", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "1", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "98", vbNewLine);
                        SThe.AppendFormat("{0}{1}", "0", vbNewLine);
                        break;
                }

                // Appending once, at the very end, keeps ms_EntBuilder free of half-written
                // entities if any step above throws.
                ms_EntBuilder.Append(SThe.ToString());
            }
            catch (Exception exc)
            {
                // Errors, including a null BorderStyle, are logged with the exception's Source and
                // Message after mk_ModName and the InsertTextBox label. They are not rethrown, so
                // the caller carries on without the hatch.
                if (GetErr.Length == 0)
                    GetErr = string.Format("{0}: {1}", exc.Source, exc.Message);
                GetErr = string.Format("{0}InsertTextBox: {1}", mk_ModName, GetErr);
                m_DXF.LogMsg(GetErr);
            }
        }

        // *********************************************************************
        // This routine inserts block reference in the Entity section.
        // *********************************************************************
        public void InsertBlock(NORRITIX_GDev1 Dev)
        {
            // Forwards to the two-argument overload with false as the second argument.
            InsertBlock(Dev, false);
        }
    }
}
