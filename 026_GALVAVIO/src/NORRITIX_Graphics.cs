using System;
using System.Collections.Generic;
using System.Xml;
using TELTERIX;

namespace NORRITIX_Graphics
{
	/// <summary>
	/// Graphics object model of the one-line diagram XML, read by GenerateDXF and DXFStruct. Each
	/// class takes its values from one XML element through SetProps: attributes of the same name,
	/// ANNOTATE, DatablockOLV and POINT child elements. A missing attribute reads as its default,
	/// so no property is ever null.
	/// </summary>
	internal static class NORRITIX_GraphicsXml
	{
		internal static string Attr(XmlNode node, string name, string defValue)
		{
			if (node == null || node.Attributes == null) return defValue;
			XmlAttribute attr = node.Attributes[name];
			return (attr == null) ? defValue : attr.Value;
		}

		internal static string Attr(XmlNode node, string name)
		{
			return Attr(node, name, "");
		}

		/// <summary>
		/// Annotations of an element, or null when it has none (callers test for null).
		/// </summary>
		internal static NORRITIX_Annotate1[] Annotates(NortaNo gu, XmlNode node)
		{
			XmlNodeList nodes = node.SelectNodes("ANNOTATE");
			if (nodes.Count == 0) return null;
			NORRITIX_Annotate1[] anns = new NORRITIX_Annotate1[nodes.Count];
			for (int i = 0; i < nodes.Count; i++)
			{
				anns[i] = new NORRITIX_Annotate1(gu);
				anns[i].SetProps(nodes[i]);
			}
			return anns;
		}

		internal static NORRITIX_Point1[] Points(XmlNode node)
		{
			XmlNodeList nodes = node.SelectNodes("POINT");
			NORRITIX_Point1[] pts = new NORRITIX_Point1[nodes.Count];
			for (int i = 0; i < nodes.Count; i++)
			{
				pts[i] = new NORRITIX_Point1(Attr(nodes[i], "X", "0"), Attr(nodes[i], "Y", "0"));
			}
			return pts;
		}

		/// <summary>
		/// The NumOfPoints attribute when given, else the number of POINT children.
		/// </summary>
		internal static int NumOfPoints(XmlNode node, int count)
		{
			int num;
			return int.TryParse(Attr(node, "NumOfPoints"), out num) ? num : count;
		}
	}

	public class NORRITIX_Point1
	{
		private string ms_X, ms_Y;

		public NORRITIX_Point1(string x, string y)
		{
			ms_X = x;
			ms_Y = y;
		}

		public string X { get { return ms_X; } }
		public string Y { get { return ms_Y; } }
	}

	/// <summary>
	/// A device of the layout; DevType is its element name, Name its ID.
	/// </summary>
	public class NORRITIX_GDev1
	{
		protected NortaNo m_GU;

		public NORRITIX_GDev1(NortaNo gu)
		{
			m_GU = gu;
			SetProps(null);
		}

		public string DevType, Name, IID, ParentType, EquipmentCable, MetafileName;
		public string LocX, LocY, LocL, LocT, LocR, LocB;
		public string Orientation, Mirrored, PolarityReversed, SymbolSize, Color, Hidden;
		public string BorderStyle, BorderColor, BorderBkColor, BorderWeight;
		public int NumOfPoints;
		public NORRITIX_Point1[] Points;
		public NORRITIX_Annotate1[] Annotates;
		public List<NORRITIX_DatablockOLV> DataBlockOLV;

		public void SetProps(XmlNode node)
		{
			DevType = (node == null) ? "" : node.Name;
			Name = NORRITIX_GraphicsXml.Attr(node, "ID");
			IID = NORRITIX_GraphicsXml.Attr(node, "IID");
			ParentType = NORRITIX_GraphicsXml.Attr(node, "ParentType");
			EquipmentCable = NORRITIX_GraphicsXml.Attr(node, "EquipmentCable", "0");
			MetafileName = NORRITIX_GraphicsXml.Attr(node, "MetafileName");
			LocX = NORRITIX_GraphicsXml.Attr(node, "LocX", "0");
			LocY = NORRITIX_GraphicsXml.Attr(node, "LocY", "0");
			LocL = NORRITIX_GraphicsXml.Attr(node, "LocL", "0");
			LocT = NORRITIX_GraphicsXml.Attr(node, "LocT", "0");
			LocR = NORRITIX_GraphicsXml.Attr(node, "LocR", "0");
			LocB = NORRITIX_GraphicsXml.Attr(node, "LocB", "0");
			Orientation = NORRITIX_GraphicsXml.Attr(node, "Orientation", "0");
			Mirrored = NORRITIX_GraphicsXml.Attr(node, "Mirrored", "0");
			PolarityReversed = NORRITIX_GraphicsXml.Attr(node, "PolarityReversed", "0");
			SymbolSize = NORRITIX_GraphicsXml.Attr(node, "SymbolSize", "0");
			Color = NORRITIX_GraphicsXml.Attr(node, "Color", "0");
			Hidden = NORRITIX_GraphicsXml.Attr(node, "Hidden", "0");
			BorderStyle = NORRITIX_GraphicsXml.Attr(node, "BorderStyle");
			BorderColor = NORRITIX_GraphicsXml.Attr(node, "BorderColor", "0");
			BorderBkColor = NORRITIX_GraphicsXml.Attr(node, "BorderBkColor", "0");
			BorderWeight = NORRITIX_GraphicsXml.Attr(node, "BorderWeight", "0");
			Points = new NORRITIX_Point1[0];
			Annotates = null;
			DataBlockOLV = new List<NORRITIX_DatablockOLV>();
			if (node == null) return;
			Points = NORRITIX_GraphicsXml.Points(node);
			NumOfPoints = NORRITIX_GraphicsXml.NumOfPoints(node, Points.Length);
			Annotates = NORRITIX_GraphicsXml.Annotates(m_GU, node);
			foreach (XmlNode blockNode in node.SelectNodes("DatablockOLV"))
			{
				NORRITIX_DatablockOLV block = new NORRITIX_DatablockOLV();
				block.SetProps(blockNode);
				DataBlockOLV.Add(block);
			}
		}
	}

	/// <summary>
	/// A CONNECT element: a polyline between two devices of the layout.
	/// </summary>
	public class NORRITIX_Connect1
	{
		protected NortaNo m_GU;

		public NORRITIX_Connect1(NortaNo gu)
		{
			m_GU = gu;
			SetProps(null);
		}

		public string FromIID, ToIID, FromID, ToID, FromElement, ToElement, Hidden, Color, Style;
		public int NumOfPoints;
		public NORRITIX_Point1[] Points;
		public NORRITIX_Annotate1[] Annotates;

		public void SetProps(XmlNode node)
		{
			FromIID = NORRITIX_GraphicsXml.Attr(node, "FromIID");
			ToIID = NORRITIX_GraphicsXml.Attr(node, "ToIID");
			FromID = NORRITIX_GraphicsXml.Attr(node, "FromID");
			ToID = NORRITIX_GraphicsXml.Attr(node, "ToID");
			FromElement = NORRITIX_GraphicsXml.Attr(node, "FromElement");
			ToElement = NORRITIX_GraphicsXml.Attr(node, "ToElement");
			Hidden = NORRITIX_GraphicsXml.Attr(node, "Hidden", "0");
			Color = NORRITIX_GraphicsXml.Attr(node, "Color", "0");
			Style = NORRITIX_GraphicsXml.Attr(node, "Style", "Solid");
			Points = new NORRITIX_Point1[0];
			Annotates = null;
			if (node == null) return;
			Points = NORRITIX_GraphicsXml.Points(node);
			NumOfPoints = NORRITIX_GraphicsXml.NumOfPoints(node, Points.Length);
			Annotates = NORRITIX_GraphicsXml.Annotates(m_GU, node);
		}
	}

	/// <summary>
	/// An ANNOTATE element: text with its font, box and optional arrow. ParentLocX/Y are the
	/// LocX/LocY of the element that holds it.
	/// </summary>
	public class NORRITIX_Annotate1
	{
		protected NortaNo m_GU;

		public NORRITIX_Annotate1(NortaNo gu)
		{
			m_GU = gu;
			SetProps(null);
		}

		public string Value, Color, LocL, LocT, LocR, LocB, ParentLocX, ParentLocY;
		public string lfHeight, lfFaceName, lfBold, lfItalic, lfOrientation;
		public string Arrow, ArrowColor, ArrowLocL, ArrowLocT, ArrowLocR, ArrowLocB;

		public void SetProps(XmlNode node)
		{
			XmlNode parent = (node == null) ? null : node.ParentNode;
			Value = NORRITIX_GraphicsXml.Attr(node, "Value");
			Color = NORRITIX_GraphicsXml.Attr(node, "Color", "0");
			LocL = NORRITIX_GraphicsXml.Attr(node, "LocL", "0");
			LocT = NORRITIX_GraphicsXml.Attr(node, "LocT", "0");
			LocR = NORRITIX_GraphicsXml.Attr(node, "LocR", "0");
			LocB = NORRITIX_GraphicsXml.Attr(node, "LocB", "0");
			ParentLocX = NORRITIX_GraphicsXml.Attr(parent, "LocX", "0");
			ParentLocY = NORRITIX_GraphicsXml.Attr(parent, "LocY", "0");
			lfHeight = NORRITIX_GraphicsXml.Attr(node, "lfHeight", "0");
			lfFaceName = NORRITIX_GraphicsXml.Attr(node, "lfFaceName");
			lfBold = NORRITIX_GraphicsXml.Attr(node, "lfBold", "0");
			lfItalic = NORRITIX_GraphicsXml.Attr(node, "lfItalic", "0");
			lfOrientation = NORRITIX_GraphicsXml.Attr(node, "lfOrientation", "0");
			Arrow = NORRITIX_GraphicsXml.Attr(node, "Arrow", "None");
			ArrowColor = NORRITIX_GraphicsXml.Attr(node, "ArrowColor", "0");
			ArrowLocL = NORRITIX_GraphicsXml.Attr(node, "ArrowLocL", "0");
			ArrowLocT = NORRITIX_GraphicsXml.Attr(node, "ArrowLocT", "0");
			ArrowLocR = NORRITIX_GraphicsXml.Attr(node, "ArrowLocR", "0");
			ArrowLocB = NORRITIX_GraphicsXml.Attr(node, "ArrowLocB", "0");
		}
	}

	/// <summary>
	/// A DatablockOLV element: a data block of Entries groups, each of Entry rows.
	/// </summary>
	public class NORRITIX_DatablockOLV
	{
		public string LocL, LocT, LocR, LocB, ZoomFactor, bCompressed, bShowBorder, bShowConnectionLine;
		public string ConnectorXStart, ConnectorYStart, ConnectorXEnd, ConnectorYEnd;
		public List<NORRITIX_DatablockOLVEntries> Entries = new List<NORRITIX_DatablockOLVEntries>();

		public void SetProps(XmlNode node)
		{
			LocL = NORRITIX_GraphicsXml.Attr(node, "LocL", "0");
			LocT = NORRITIX_GraphicsXml.Attr(node, "LocT", "0");
			LocR = NORRITIX_GraphicsXml.Attr(node, "LocR", "0");
			LocB = NORRITIX_GraphicsXml.Attr(node, "LocB", "0");
			ZoomFactor = NORRITIX_GraphicsXml.Attr(node, "ZoomFactor", "1");
			bCompressed = NORRITIX_GraphicsXml.Attr(node, "bCompressed", "0");
			bShowBorder = NORRITIX_GraphicsXml.Attr(node, "bShowBorder", "0");
			bShowConnectionLine = NORRITIX_GraphicsXml.Attr(node, "bShowConnectionLine", "0");
			ConnectorXStart = NORRITIX_GraphicsXml.Attr(node, "ConnectorXStart", "0");
			ConnectorYStart = NORRITIX_GraphicsXml.Attr(node, "ConnectorYStart", "0");
			ConnectorXEnd = NORRITIX_GraphicsXml.Attr(node, "ConnectorXEnd", "0");
			ConnectorYEnd = NORRITIX_GraphicsXml.Attr(node, "ConnectorYEnd", "0");
			Entries.Clear();
			foreach (XmlNode entriesNode in node.SelectNodes("Entries"))
			{
				NORRITIX_DatablockOLVEntries entries = new NORRITIX_DatablockOLVEntries();
				entries.SetProps(entriesNode);
				Entries.Add(entries);
			}
		}
	}

	public class NORRITIX_DatablockOLVEntries
	{
		public NORRITIX_DatablockOLVEntry[] Entry = new NORRITIX_DatablockOLVEntry[0];

		public void SetProps(XmlNode node)
		{
			XmlNodeList nodes = node.SelectNodes("Entry");
			Entry = new NORRITIX_DatablockOLVEntry[nodes.Count];
			for (int i = 0; i < nodes.Count; i++)
			{
				Entry[i] = new NORRITIX_DatablockOLVEntry();
				Entry[i].SetProps(nodes[i]);
			}
		}
	}

	public class NORRITIX_DatablockOLVEntry
	{
		public string Alias, Value, Unit, Text;
		public NORRITIX_DatablockOLVEntryFormat[] Format;

		public void SetProps(XmlNode node)
		{
			Alias = NORRITIX_GraphicsXml.Attr(node, "Alias");
			Value = NORRITIX_GraphicsXml.Attr(node, "Value");
			Unit = NORRITIX_GraphicsXml.Attr(node, "Unit");
			Text = NORRITIX_GraphicsXml.Attr(node, "Text");
			XmlNodeList nodes = node.SelectNodes("Format");
			Format = new NORRITIX_DatablockOLVEntryFormat[nodes.Count];
			for (int i = 0; i < nodes.Count; i++)
			{
				Format[i] = new NORRITIX_DatablockOLVEntryFormat();
				Format[i].SetProps(nodes[i]);
			}
		}
	}

	/// <summary>
	/// Column positions and fonts of the four columns (Alias, Value, Unit, Text) of an entry.
	/// </summary>
	public class NORRITIX_DatablockOLVEntryFormat
	{
		public string OriginY, SpaceCharacterWidth;
		public string AliasXPos, AliasFont, AliasFSize, AliasFAlign, AliasFBold, AliasFItalic;
		public string ValueXPos, ValueFont, ValueFSize, ValueFAlign, ValueFBold, ValueFItalic;
		public string UnitXPos, UnitFont, UnitFSize, UnitFAlign, UnitFBold, UnitFItalic;
		public string TextXPos, TextFont, TextFSize, TextFAlign, TextFBold, TextFItalic;

		public void SetProps(XmlNode node)
		{
			OriginY = NORRITIX_GraphicsXml.Attr(node, "OriginY", "0");
			SpaceCharacterWidth = NORRITIX_GraphicsXml.Attr(node, "SpaceCharacterWidth", "0");
			foreach (string col in new string[] { "Alias", "Value", "Unit", "Text" })
			{
				string xPos = NORRITIX_GraphicsXml.Attr(node, col + "XPos", "0");
				string font = NORRITIX_GraphicsXml.Attr(node, col + "Font");
				string fSize = NORRITIX_GraphicsXml.Attr(node, col + "FSize", "0");
				string fAlign = NORRITIX_GraphicsXml.Attr(node, col + "FAlign", "0");
				string fBold = NORRITIX_GraphicsXml.Attr(node, col + "FBold", "0");
				string fItalic = NORRITIX_GraphicsXml.Attr(node, col + "FItalic", "0");
				switch (col)
				{
					case "Alias": AliasXPos = xPos; AliasFont = font; AliasFSize = fSize; AliasFAlign = fAlign; AliasFBold = fBold; AliasFItalic = fItalic; break;
					case "Value": ValueXPos = xPos; ValueFont = font; ValueFSize = fSize; ValueFAlign = fAlign; ValueFBold = fBold; ValueFItalic = fItalic; break;
					case "Unit": UnitXPos = xPos; UnitFont = font; UnitFSize = fSize; UnitFAlign = fAlign; UnitFBold = fBold; UnitFItalic = fItalic; break;
					default: TextXPos = xPos; TextFont = font; TextFSize = fSize; TextFAlign = fAlign; TextFBold = fBold; TextFItalic = fItalic; break;
				}
			}
		}
	}
}
