/*
 * Builds DXF entity text for diagram connections and OLV data blocks and appends it to the shared
 * ms_EntBuilder buffer. Each public method assembles its entities in a local StringBuilder. Every
 * group code and every value sits on its own line, ended by vbNewLine. Failures are logged through
 * m_DXF.LogMsg rather than thrown to the caller. Connections become LWPOLYLINE entities whose
 * vertices pass through ApplyScale, and InsertCustomConnection splices a small rectangular marker
 * into one segment through Mid and DrawEquipCable. InsertDataBlockOLV first measures every entry
 * string, then emits each entry part through InsertDatabBlockString, and may add a closed border
 * polyline and a dashed LINE connector.
 */
using System;
using System.Text;
using System.Globalization;
using NORRITIX_Graphics;

namespace GALVAVIO
{

	/*
	 * This portion of Module is written to generate DXF for
	 * Connections and DataBlocks
	 * this technique helps us to use this module while we are 
	 * writing this model for specific section.
	 */
	public partial class DXFStruct
	{
		/// <summary>
		/// Inserts the connection as a polyline entity.
		/// </summary>
		/// <param name="con"></param>
		public void InsertConnection(NORRITIX_Connect1 con)
		{
			// The entity is built in sTmp and copied to ms_EntBuilder only at the end of the try.
			// A failure anywhere, such as a null Style or Points, therefore leaves no partial
			// entity in the output; the exception is only logged.
			StringBuilder sTmp = new StringBuilder();
			long i;
			string X, Y;
			string strm_ErrMsg = "";
			try
			{
				// Common entity header: code 0 starts the entity, 5 carries a new handle read from
				// NewHandle, 330 the owner handle "1F", 100 the AcDbEntity subclass marker and 8
				// the layer, here "0".
				sTmp.AppendFormat("{0}{1}", "0", vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_LWPOLYLINE, vbNewLine); //Entity type
				sTmp.AppendFormat("{0}{1}", "5", vbNewLine);
				sTmp.AppendFormat("{0}{1}", NewHandle, vbNewLine);
				sTmp.AppendFormat("{0}{1}", "330", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "1F", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "100", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "8", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "0", vbNewLine);// Layer
				string lineType;
				// Style is trimmed and upper-cased with a fixed en-US culture, so the result does
				// not depend on the machine locale. "SOLID" becomes BYLAYER and "DASH" is renamed
				// "DASHED". Any name missing from m_Linetype is logged and replaced by BYLAYER.
				// For example " dash " becomes "DASHED" and is written as is when m_Linetype holds
				// it.
				if (con.Style.Trim().ToUpper(new CultureInfo("en-US", false)) != "SOLID")
				{
					lineType = con.Style.Trim().ToUpper(new CultureInfo("en-US", false));
					if (lineType == "DASH") lineType = "DASHED";
					if (Array.IndexOf(m_Linetype, lineType) < 0)
					{
						strm_ErrMsg = string.Format("Incorrect Linetype '{0}'; replaced with BYLAYER", lineType);
						strm_ErrMsg = string.Format("{0}InsertConnection: {1}", mk_ModName, strm_ErrMsg);
						m_DXF.LogMsg(strm_ErrMsg);
						lineType = "BYLAYER";
					}
					sTmp.AppendFormat("{0}{1}", "6", vbNewLine);
					sTmp.AppendFormat("{0}{1}", lineType, vbNewLine);
					//Linetype
				}
				else
				{
					sTmp.AppendFormat("{0}{1}", "6", vbNewLine);
					sTmp.AppendFormat("BYLAYER{0}", vbNewLine);
					//Linetype
				}
				sTmp.AppendFormat("{0}{1}", mk_62, vbNewLine);
				// ACADColor converts the connection color, and m_GU.CXmlString turns the result
				// into the text written under the color code.
				sTmp.AppendFormat("{0}{1}", m_GU.CXmlString(ACADColor(con.Color)), vbNewLine);//Color index
				sTmp.AppendFormat("{0}{1}", "100", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "AcDbPolyline", vbNewLine);
				// The vertex count under mk_90 is taken from con.NumOfPoints, not from the array,
				// followed by 0 after mk_70 and a constant width of 0 under code 43.
				sTmp.AppendFormat("{0}{1}", mk_90, vbNewLine);
				sTmp.AppendFormat("{0}{1}", m_GU.CXmlString(con.NumOfPoints), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_70, vbNewLine);
				sTmp.AppendFormat("{0}{1}", "0", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "43", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "0", vbNewLine);
				NORRITIX_Point1[] P = con.Points;
				// The count check only logs; execution continues, the count already written stays
				// con.NumOfPoints, and the loop below writes one vertex per element of P.
				if (P.Length != con.NumOfPoints)
				{
					strm_ErrMsg = "Internal error: con.NumOfPoints is not equal to P.Length";
					strm_ErrMsg = string.Format("{0}InsertConnection: {1}", mk_ModName, strm_ErrMsg);
					m_DXF.LogMsg(strm_ErrMsg);
				}
				// Each point becomes an X/Y pair under mk_10 and mk_20. Both coordinates pass
				// through ApplyScale, and Y gets false as the second argument, as every Y value
				// does in this file.
				for (i = 0; i < P.Length; i++)
				{
					X = ApplyScale(P[i].X);
					Y = ApplyScale(P[i].Y, false);
					sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
					sTmp.AppendFormat("{0}{1}", X, vbNewLine);
					sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
					sTmp.AppendFormat("{0}{1}", Y, vbNewLine);
				}
				ms_EntBuilder.Append(sTmp.ToString());
			}
			catch (Exception e)
			{
				// A message already set in the try, such as a linetype or count warning, takes
				// precedence over the exception text here.
				if (strm_ErrMsg.Length == 0) strm_ErrMsg = string.Format("{0}: {1}", e.Source, e.Message);
				strm_ErrMsg = string.Format("{0}InsertConnection: {1}", mk_ModName, strm_ErrMsg);
				m_DXF.LogMsg(strm_ErrMsg);
			}
		}

		/// <summary>
		/// Inserts the connection as a polyline entity with a cable marker at its first segment.
		/// </summary>
		/// <param name="con"></param>
		public void InsertCustomConnection(NORRITIX_Connect1 con)
		{
			// Same header, linetype and color handling as InsertConnection. It differs in the
			// vertex count and in replacing one early segment with a path that traces a small box.
			StringBuilder sTmp = new StringBuilder();
			long i;
			string X, Y;
			string strm_ErrMsg = "";
			try
			{
				sTmp.AppendFormat("{0}{1}", "0", vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_LWPOLYLINE, vbNewLine); //Entity type
				sTmp.AppendFormat("{0}{1}", "5", vbNewLine);
				sTmp.AppendFormat("{0}{1}", NewHandle, vbNewLine);
				sTmp.AppendFormat("{0}{1}", "330", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "1F", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "100", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "8", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "0", vbNewLine);// Layer
				string lineType;
				if (con.Style.Trim().ToUpper(new CultureInfo("en-US", false)) != "SOLID")
				{
					lineType = con.Style.Trim().ToUpper(new CultureInfo("en-US", false));
					if (lineType == "DASH") lineType = "DASHED";
					if (Array.IndexOf(m_Linetype, lineType) < 0)
					{
						strm_ErrMsg = string.Format("Incorrect Linetype '{0}'; replaced with BYLAYER", lineType);
						strm_ErrMsg = string.Format("{0}InsertConnection: {1}", mk_ModName, strm_ErrMsg);
						m_DXF.LogMsg(strm_ErrMsg);
						lineType = "BYLAYER";
					}
					sTmp.AppendFormat("{0}{1}", "6", vbNewLine);
					sTmp.AppendFormat("{0}{1}", lineType, vbNewLine);
					//Linetype
				}
				else
				{
					sTmp.AppendFormat("{0}{1}", "6", vbNewLine);
					sTmp.AppendFormat("BYLAYER{0}", vbNewLine);
					//Linetype
				}
				sTmp.AppendFormat("{0}{1}", mk_62, vbNewLine);
				sTmp.AppendFormat("{0}{1}", m_GU.CXmlString(ACADColor(con.Color)), vbNewLine);//Color index
				sTmp.AppendFormat("{0}{1}", "100", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "AcDbPolyline", vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_90, vbNewLine);
				// DrawEquipCable writes 11 vertices in place of the 2 endpoints of one segment,
				// and each branch below consumes exactly the points it covers, giving NumOfPoints
				// + 9. Example: 4 points with a vertical first segment give 11 vertices for points
				// 0 and 1 plus points 2 and 3, so 13 = 4 + 9.
				sTmp.AppendFormat("{0}{1}", m_GU.CXmlString(con.NumOfPoints + 9), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_70, vbNewLine);
				sTmp.AppendFormat("{0}{1}", "0", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "43", vbNewLine);
				sTmp.AppendFormat("{0}{1}", "0", vbNewLine);
				NORRITIX_Point1[] P = con.Points;
				if (P.Length != con.NumOfPoints)
				{
					strm_ErrMsg = "Internal error: con.NumOfPoints is not equal to P.Length";
					strm_ErrMsg = string.Format("{0}InsertConnection: {1}", mk_ModName, strm_ErrMsg);
					m_DXF.LogMsg(strm_ErrMsg);
				}
				for (i = 0; i < P.Length; i++)
				{
					X = ApplyScale(P[i].X);
					Y = ApplyScale(P[i].Y, false);
					// Only the first point starts the marker logic, and only when a second point
					// exists; a single-point connection falls through to the plain vertex branch.
					if (i == 0 && i + 1 < P.Length)
					{
						string nextX = ApplyScale(P[i + 1].X);
						string nextY = ApplyScale(P[i + 1].Y, false);
						// Mid and diff need the scaled strings to be whole numbers. Convert throws
						// FormatException on text like "12.5", and the catch then logs it and the
						// whole entity is dropped.
						long mid = Mid(Y, nextY);
						Int32 diff = Math.Abs(Convert.ToInt32(Y) - Convert.ToInt32(nextY));
						// A first segment whose Y ends differ by more than 4 gets a vertical
						// marker at the Y midpoint. Example: Y "100" and nextY "120" give diff 20;
						// Mid gives 110, and the box spans Y 108 to 112.
						if (diff != 0 && diff > 4)
						{
							sTmp = DrawEquipCable(mid, sTmp, true, X, Y, nextX, nextY); // true:- vertical cable
						}
						else if (diff != 0 && i + 2 < P.Length)
						{
							// Here Y differs by 1 to 4 and a third point exists. Point 0 is
							// written plainly, and the marker moves to the segment from point 1 to
							// point 2, centred on its X midpoint. This i++ plus the one after the
							// branches makes the loop resume at point 3.
							sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
							sTmp.AppendFormat("{0}{1}", X, vbNewLine);
							sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
							sTmp.AppendFormat("{0}{1}", Y, vbNewLine);
							i++;
							X = ApplyScale(P[i].X);
							Y = ApplyScale(P[i].Y, false);
							nextX = ApplyScale(P[i + 1].X);
							nextY = ApplyScale(P[i + 1].Y, false);
							mid = Mid(X, nextX);
							sTmp = DrawEquipCable(mid, sTmp, false, X, Y, nextX, nextY); // false:- Horizontal cable
						}
						else
						{
							// Otherwise, for a level first segment or a small Y step with only two
							// points, the marker goes on the first segment at its X midpoint.
							mid = Mid(X, nextX);
							Int64 h = Convert.ToInt64(ApplyScale(P[i + 1].Y, false));
							sTmp = DrawEquipCable(mid, sTmp, false, X, Y, nextX, nextY); // false:- Horizontal cable
						}
						// Skips the endpoint that DrawEquipCable already wrote, so it is not
						// emitted twice.
						i++;
					}
					else
					{
						sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
						sTmp.AppendFormat("{0}{1}", X, vbNewLine);
						sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
						sTmp.AppendFormat("{0}{1}", Y, vbNewLine);
					}
				}
				ms_EntBuilder.Append(sTmp.ToString());
			}
			catch (Exception e)
			{
				if (strm_ErrMsg.Length == 0) strm_ErrMsg = string.Format("{0}: {1}", e.Source, e.Message);
				strm_ErrMsg = string.Format("{0}InsertConnection: {1}", mk_ModName, strm_ErrMsg);
				m_DXF.LogMsg(strm_ErrMsg);
			}
		}

		/// <summary>
		/// Returns the integer midpoint of two numeric strings: the smaller value plus half the
		/// absolute difference, with integer division truncating. Mid("7", "2") = 2 + 5 / 2 = 4,
		/// and swapping the arguments gives the same result. Both strings must parse as Int64, or
		/// Convert throws.
		/// </summary>
		private long Mid(string p1, string p2)
		{
			long lngFirst, lngSecond, mid;
			lngFirst = Convert.ToInt64(p1);
			lngSecond = Convert.ToInt64(p2);
			mid = (lngFirst > lngSecond ? lngSecond : lngFirst) + Math.Abs(lngFirst - lngSecond) / 2;
			return mid;
		}

		/// <summary>
		/// Draws the equip cable based.
		/// </summary>
		/// <param name="mid">The mid.</param>
		/// <param name="sTmp">The Stored Value.</param>
		/// <param name="vertical">if set to <c>true</c> [vertical].</param>
		/// <param name="startX">The start X.</param>
		/// <param name="startY">The start Y.</param>
		/// <param name="endX">The end X.</param>
		/// <param name="endY">The end Y.</param>
		/// <returns>Stored Value</returns>
		private StringBuilder DrawEquipCable(long mid, StringBuilder sTmp, bool vertical, string startX, string startY, string endX, string endY)
		{
			// Appends to the given builder and returns that same instance: the start point, nine
			// marker vertices, then the end point. width is the half-size of the box across the
			// line and height its half-size along it, so the box is 2 units across and 4 along,
			// centred on mid.
			int width = 1;
			int height = 2;
			sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
			sTmp.AppendFormat("{0}{1}", startX, vbNewLine);
			sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
			sTmp.AppendFormat("{0}{1}", startY, vbNewLine);

			// Vertical: the path runs from the start along the line's X to mid-2, goes around the
			// rectangle x-1..x+1 by mid-2..mid+2, and retraces its right side. It rejoins the line
			// at mid+2 and then goes to the end. With startX "50" and mid 110 the corners are
			// (51,108), (51,112), (49,112) and (49,108).
			if (vertical)
			{
				// startX is parsed only for the arithmetic; the unchanged string is written
				// wherever the path sits on the line itself.
				long x = Convert.ToInt64(startX);
				// y axis and x axis value replace
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", startX, vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid - height).ToString(), vbNewLine);// mid value
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (x + width).ToString(), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid - height).ToString(), vbNewLine);//mid value
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (x + width).ToString(), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid + height).ToString(), vbNewLine);// mid value
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (x - width).ToString(), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid + height).ToString(), vbNewLine);// mid value
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (x - width).ToString(), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid - height).ToString(), vbNewLine);// mid value
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", startX, vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid - height).ToString(), vbNewLine);// mid value
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (x + width).ToString(), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid - height).ToString(), vbNewLine);// mid value
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (x + width).ToString(), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid + height).ToString(), vbNewLine);// mid value
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", startX, vbNewLine).ToString();
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid + height).ToString(), vbNewLine);// mid value
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", endX, vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", endY, vbNewLine);


			}
			else
			{
				// Horizontal: the same shape turned a quarter. The box spans mid-2..mid+2 in X and
				// y-1..y+1 in Y. The path enters it at the line's Y on the mid+2 side and leaves
				// on the mid-2 side before going to the end.
				long y = Convert.ToInt64(startY);
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid + height).ToString(), vbNewLine);//mid value
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", startY, vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid + height).ToString(), vbNewLine); // mid value
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (y + width).ToString(), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid - height).ToString(), vbNewLine);// mid value
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (y + width).ToString(), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid - height).ToString(), vbNewLine);// mid value
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (y - width).ToString(), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid + height).ToString(), vbNewLine);// mid value
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (y - width).ToString(), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid + height).ToString(), vbNewLine);// mid value
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", startY, vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid + height).ToString(), vbNewLine);//mid value
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (y + width).ToString(), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid - height).ToString(), vbNewLine);// mid value
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (y + width).ToString(), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", (mid - height).ToString(), vbNewLine); // mid value
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", startY.ToString(), vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
				sTmp.AppendFormat("{0}{1}", endX, vbNewLine);
				sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
				sTmp.AppendFormat("{0}{1}", endY, vbNewLine);
			}
			return sTmp;

		}

		/// <summary>
		/// Writes a data block as text strings, plus an optional border and connector line. Unlike
		/// the connection methods, sTmp is appended after the catch, so anything written before an
		/// exception still reaches the output. The scaling and parsing done before the try are not
		/// covered by the catch.
		/// </summary>
		public void InsertDataBlockOLV(NORRITIX_DatablockOLV block)
		{
			StringBuilder sTmp = new StringBuilder();
			string strm_ErrMsg = "";
			string identifier;
			string boundaryMinX;
			string boundaryMinY;
			string boundaryMaxX;
			string boundaryMaxY;
			int tmpColor;

			// identifier is a scaled zero used as the border's constant width under code 43.
			// tmpColor 255 is the color passed to ACADColor for both the border and the connector.
			identifier = ApplyScale(0.0);
			tmpColor = 255;
			// Boundary edges are scaled like vertices and parsed back to doubles with the
			// invariant culture; a failed parse leaves that edge at 0. minY comes from LocT and
			// maxY from LocB. The struct goes by ref to InsertDatabBlockString, so the border
			// drawn at the end uses whatever values it holds after all strings are written.
			DatablockBoundary boundary = default(DatablockBoundary);
			boundaryMinX = ApplyScale(block.LocL);
			double.TryParse(boundaryMinX, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out boundary.minX);
			boundaryMinY = ApplyScale(block.LocT, false);
			double.TryParse(boundaryMinY, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out boundary.minY);
			boundaryMaxX = ApplyScale(block.LocR);
			double.TryParse(boundaryMaxX, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out boundary.maxX);
			boundaryMaxY = ApplyScale(block.LocB, false);
			double.TryParse(boundaryMaxY, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out boundary.maxY);
			DatablockOLVFormatStruct DataBlockInfo = new DatablockOLVFormatStruct();

			try
			{
				string val;
				int tmpVal;

				// With no entry groups, only the empty builder is appended.
				if (block.Entries != null && block.Entries.Count > 0)
				{
					// These two parses use the current culture. ZoomFactor is then mapped onto the
					// DBLOCK_MIN_ZOOM_SCALE..DBLOCK_MAX_ZOOM_SCALE range: a zoom equal to the
					// minimum gives 0 and one equal to the maximum gives 1. A failed parse starts
					// from 0.
					int.TryParse(block.bCompressed, out DataBlockInfo.Compressed);
					double.TryParse(block.ZoomFactor, out DataBlockInfo.ZoomFactor);
					DataBlockInfo.ZoomFactor = (DataBlockInfo.ZoomFactor - DBLOCK_MIN_ZOOM_SCALE) / (DBLOCK_MAX_ZOOM_SCALE - DBLOCK_MIN_ZOOM_SCALE);

					// The maxima start at int.MinValue so the first measured length always
					// replaces them. They are trimmed lengths over every entry of every group, so
					// each column offset below is sized for the longest string in the whole block.
					int aliasMaxLength = int.MinValue, valueMaxLength = int.MinValue,
					unitMaxLength = int.MinValue, textMaxLength = int.MinValue;

					#region Calculate Entry Max Length

					foreach (NORRITIX_DatablockOLVEntries entries in block.Entries)
					{
						foreach (NORRITIX_DatablockOLVEntry entry in entries.Entry)
						{
							val = entry.Alias.Trim(); tmpVal = val.Length;
							if (tmpVal > aliasMaxLength) aliasMaxLength = tmpVal;

							val = entry.Value.Trim(); tmpVal = val.Length;
							if (tmpVal > valueMaxLength) valueMaxLength = tmpVal;

							val = entry.Unit.Trim(); tmpVal = val.Length;
							if (tmpVal > unitMaxLength) unitMaxLength = tmpVal;

							val = entry.Text.Trim(); tmpVal = val.Length;
							if (tmpVal > textMaxLength) textMaxLength = tmpVal;
						}//foreach
					}//foreach

					#endregion

					NORRITIX_DatablockOLVEntryFormat entryFormat;
					foreach (NORRITIX_DatablockOLVEntries entries in block.Entries)
					{
						foreach (NORRITIX_DatablockOLVEntry entry in entries.Entry)
						{
							// break leaves only the current group's inner loop. An entry without a
							// format skips itself and the rest of that group, while the next group
							// is still processed.
							if (entry.Format == null || entry.Format.Length == 0)
								break;

							entryFormat = entry.Format[0];
							// tmpVal holds the alias X position as an int, or 0 if it does not
							// parse, and is reused in all four OffSetX formulas. OffSetX = |minX -
							// aliasX| + fontSize * maxLength + 2. With minX 10, AliasXPos "4",
							// GetFontSize giving 3 and aliasMaxLength 5, it is 6 + 15 + 2 = 23,
							// truncated to int.
							int.TryParse(entryFormat.AliasXPos, out tmpVal);
							DataBlockInfo.OffSetX = (int)(Math.Abs(boundary.minX - tmpVal) + ((GetFontSize(entryFormat.AliasFSize) * aliasMaxLength) + 2));

							double.TryParse(entryFormat.OriginY, out DataBlockInfo.YPos);
							double.TryParse(entryFormat.SpaceCharacterWidth, out DataBlockInfo.SpaceCharacterWidth);

							// The Has flags record which parts the entry holds. The Is flags are
							// cleared so that exactly one of them is true during each
							// InsertDatabBlockString call below.
							DataBlockInfo.HasAlias = !(string.IsNullOrEmpty(entry.Alias.Trim()));
							DataBlockInfo.HasValue = !(string.IsNullOrEmpty(entry.Value.Trim()));
							DataBlockInfo.HasUnit = !(string.IsNullOrEmpty(entry.Unit.Trim()));
							DataBlockInfo.HasText = !(string.IsNullOrEmpty(entry.Text.Trim()));

							DataBlockInfo.IsAlias = false;
							DataBlockInfo.IsValue = false;
							DataBlockInfo.IsUnit = false;
							DataBlockInfo.IsText = false;

							DataBlockInfo.Value = entry.Alias.Trim();
							if (DataBlockInfo.HasAlias)
							{
								double.TryParse(entryFormat.AliasXPos, out DataBlockInfo.XPos);
								int.TryParse(entryFormat.AliasFAlign, out DataBlockInfo.Justification);
								DataBlockInfo.Font = entryFormat.AliasFont;
								double tempDouble;
								double.TryParse(entryFormat.AliasFSize, out tempDouble);
								// Font size scales with the normalised zoom and adds 0.5;
								// GetFontSize giving 3 at zoom 0.5 yields 2.0.
								DataBlockInfo.FontSize = ((GetFontSize(entryFormat.AliasFSize) * DataBlockInfo.ZoomFactor) + 0.5);
								DataBlockInfo.Bold = entryFormat.AliasFBold;
								DataBlockInfo.Italic = entryFormat.AliasFItalic;
								// In compressed mode the alias gets a trailing colon, and further
								// down the unit X position is shifted by 1.0.
								if (DataBlockInfo.Compressed == 1)
								{
									DataBlockInfo.Value = DataBlockInfo.Value + ":";
								}
								DataBlockInfo.IsAlias = true;
								InsertDatabBlockString(DataBlockInfo, sTmp, ref boundary);
								DataBlockInfo.IsAlias = false;
							}

							// Value is assigned before the HasValue check but is written only when
							// the entry has a value. OffSetX is recomputed from the value column
							// width.
							DataBlockInfo.Value = entry.Value.Trim();
							DataBlockInfo.OffSetX = (int)(Math.Abs(boundary.minX - tmpVal) + ((GetFontSize(entryFormat.ValueFSize) * valueMaxLength) + 2));
							if (DataBlockInfo.HasValue)
							{
								double.TryParse(entryFormat.ValueXPos, out DataBlockInfo.XPos);
								int.TryParse(entryFormat.ValueFAlign, out DataBlockInfo.Justification);
								DataBlockInfo.Font = entryFormat.ValueFont;
								double tempDouble = 0.0F;
								double.TryParse(entryFormat.ValueFSize, out tempDouble);
								DataBlockInfo.FontSize = ((GetFontSize(entryFormat.ValueFSize) * DataBlockInfo.ZoomFactor) + 0.5);
								DataBlockInfo.Bold = entryFormat.ValueFBold;
								DataBlockInfo.Italic = entryFormat.ValueFItalic;
								DataBlockInfo.IsValue = true;
								InsertDatabBlockString(DataBlockInfo, sTmp, ref boundary);
								DataBlockInfo.IsValue = false;
							}

							DataBlockInfo.OffSetX = (int)(Math.Abs(boundary.minX - tmpVal) + ((GetFontSize(entryFormat.UnitFSize) * unitMaxLength) + 2));
							// The unit part is written whenever the entry has a value; HasUnit is
							// not consulted here.
							if (DataBlockInfo.HasValue)
							{
								double.TryParse(entryFormat.UnitXPos, out DataBlockInfo.XPos);
                                if (DataBlockInfo.Compressed == 1)
                                        DataBlockInfo.XPos = DataBlockInfo.XPos + 1.0F;

                                int.TryParse(entryFormat.UnitFAlign, out DataBlockInfo.Justification);
								DataBlockInfo.Font = entryFormat.UnitFont;
								double tempDouble;
								double.TryParse(entryFormat.UnitFSize, out tempDouble);
								DataBlockInfo.FontSize = ((GetFontSize(entryFormat.UnitFSize) * DataBlockInfo.ZoomFactor) + 0.5);
								DataBlockInfo.Bold = entryFormat.UnitFBold;
								DataBlockInfo.Italic = entryFormat.UnitFItalic;
								DataBlockInfo.Value = entry.Unit.Trim();
								DataBlockInfo.IsUnit = true;
								InsertDatabBlockString(DataBlockInfo, sTmp, ref boundary);
								DataBlockInfo.IsUnit = false;
							}

							DataBlockInfo.OffSetX = (int)(Math.Abs(boundary.minX - tmpVal) + ((GetFontSize(entryFormat.TextFSize) * textMaxLength) + 2));
							// The text part is written whenever the entry has an alias; HasText is
							// not consulted here.
							if (DataBlockInfo.HasAlias)
							{
								double.TryParse(entryFormat.TextXPos, out DataBlockInfo.XPos);
								int.TryParse(entryFormat.TextFAlign, out DataBlockInfo.Justification);
								DataBlockInfo.Font = entryFormat.TextFont;
								double tempDouble;
								double.TryParse(entryFormat.TextFSize, out tempDouble);
								DataBlockInfo.FontSize = ((GetFontSize(entryFormat.TextFSize) * DataBlockInfo.ZoomFactor) + 0.5);
								DataBlockInfo.Bold = entryFormat.TextFBold;
								DataBlockInfo.Italic = entryFormat.TextFItalic;
								DataBlockInfo.Value = entry.Text.Trim();
								DataBlockInfo.IsText = true;
								InsertDatabBlockString(DataBlockInfo, sTmp, ref boundary);
								DataBlockInfo.IsText = false;
							}
						}//foreach
					}//foreach
					// A border is drawn only when bShowBorder parses to 1. It is a four-vertex
					// LWPOLYLINE with 1 instead of 0 after mk_70, running minX/minY, maxX/minY,
					// maxX/maxY, minX/maxY. The doubles are formatted with the invariant culture,
					// so the decimal separator is a period whatever the machine locale.
					if (int.TryParse(block.bShowBorder, out tmpVal)
						&& 1 == tmpVal)
					{
						sTmp.AppendFormat("{0}{1}", "0", vbNewLine);
						sTmp.AppendFormat("{0}{1}", mk_LWPOLYLINE, vbNewLine); //Entity type
						sTmp.AppendFormat("{0}{1}", "5", vbNewLine);
						sTmp.AppendFormat("{0}{1}", NewHandle, vbNewLine);
						sTmp.AppendFormat("{0}{1}", "330", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "1F", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "100", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "8", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "0", vbNewLine);// Layer

						sTmp.AppendFormat("{0}{1}", mk_62, vbNewLine);
						sTmp.AppendFormat("{0}{1}", m_GU.CXmlString(ACADColor(tmpColor)), vbNewLine);//Color index
						sTmp.AppendFormat("{0}{1}", mk_60, vbNewLine);
						sTmp.AppendFormat("{0}{1}", "0", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "100", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "AcDbPolyline", vbNewLine);
						sTmp.AppendFormat("{0}{1}", mk_90, vbNewLine);
						sTmp.AppendFormat("{0}{1}", "4", vbNewLine);
						sTmp.AppendFormat("{0}{1}", mk_70, vbNewLine);
						sTmp.AppendFormat("{0}{1}", "1", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "43", vbNewLine);
						sTmp.AppendFormat("{0}{1}", identifier, vbNewLine);

						sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
						sTmp.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", boundary.minX, vbNewLine);
						sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
						sTmp.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", boundary.minY, vbNewLine);
						sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
						sTmp.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", boundary.maxX, vbNewLine);
						sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
						sTmp.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", boundary.minY, vbNewLine);
						sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
						sTmp.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", boundary.maxX, vbNewLine);
						sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
						sTmp.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", boundary.maxY, vbNewLine);
						sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
						sTmp.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", boundary.minX, vbNewLine);
						sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
						sTmp.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}", boundary.maxY, vbNewLine);
					}//if

					// A connector is drawn only when bShowConnectionLine parses to 1. It is a LINE
					// with the DASHED linetype: the start goes under mk_10, mk_20 and 30, the end
					// under 11, 21 and 31, both with Z 0.0, scaled from the block's Connector
					// coordinates.
					if (int.TryParse(block.bShowConnectionLine, out tmpVal)
						&& 1 == tmpVal)
					{
						sTmp.AppendFormat("{0}{1}", "0", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "LINE", vbNewLine); //Entity type
						sTmp.AppendFormat("{0}{1}", "5", vbNewLine);
						sTmp.AppendFormat("{0}{1}", NewHandle, vbNewLine);
						sTmp.AppendFormat("{0}{1}", "330", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "1F", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "100", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "AcDbEntity", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "8", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "0", vbNewLine);// Layer

						sTmp.AppendFormat("{0}{1}", "6", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "DASHED", vbNewLine);

						sTmp.AppendFormat("{0}{1}", mk_62, vbNewLine);
						sTmp.AppendFormat("{0}{1}", m_GU.CXmlString(ACADColor(tmpColor)), vbNewLine);//Color index
						sTmp.AppendFormat("{0}{1}", "100", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "AcDbLine", vbNewLine);

						sTmp.AppendFormat("{0}{1}", mk_10, vbNewLine);
						sTmp.AppendFormat("{0}{1}", ApplyScale(block.ConnectorXStart), vbNewLine);
						sTmp.AppendFormat("{0}{1}", mk_20, vbNewLine);
						sTmp.AppendFormat("{0}{1}", ApplyScale(block.ConnectorYStart, false), vbNewLine);
						sTmp.AppendFormat("{0}{1}", "30", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "0.0", vbNewLine);

						sTmp.AppendFormat("{0}{1}", "11", vbNewLine);
						sTmp.AppendFormat("{0}{1}", ApplyScale(block.ConnectorXEnd), vbNewLine);
						sTmp.AppendFormat("{0}{1}", "21", vbNewLine);
						sTmp.AppendFormat("{0}{1}", ApplyScale(block.ConnectorYEnd, false), vbNewLine);
						sTmp.AppendFormat("{0}{1}", "31", vbNewLine);
						sTmp.AppendFormat("{0}{1}", "0.0", vbNewLine);
					}//if
				}//if
			}
			catch (Exception e)
			{
				// The error is logged with the InsertBlock prefix, and execution continues to the
				// append below.
				if (strm_ErrMsg.Length == 0) strm_ErrMsg = string.Format("{0}: {1}", e.Source, e.Message);
				strm_ErrMsg = string.Format("{0}InsertBlock: {1}", mk_ModName, strm_ErrMsg);
				m_DXF.LogMsg(strm_ErrMsg);
			}
			// This append runs whether or not an exception was caught, so a partly built block is
			// still added to ms_EntBuilder.
			ms_EntBuilder.Append(sTmp.ToString());
		}
	}
}
