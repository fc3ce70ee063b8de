/*
 * Holds the drawing settings for a chart grid: pen style, colour and width for major and minor
 * lines, tics per decade, whether grid lines are drawn on top and whether the plot is kept square.
 * Binary serialization writes all of these, and the constructor reads them back according to the
 * stored version. Colours are kept as name strings and converted on each accessor call.
 */
using System;
using System.Text;

using System.Xml;
using System.Xml.Serialization;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using System.Security.Permissions;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using System.Windows.Forms;

using System.Drawing;
using Syncfusion.Windows.Forms.Tools;
using Grouping = Syncfusion.Grouping;
using System.Data.SqlServerCe;


namespace LorraTix
{

	[Serializable]
	public partial class CGridProperties: CComponentProperties
	{
		#region Instance Variables...
		[XmlAttribute("MajorPenStyle")]
		public LORDELINLineStyleEnum m_MajorPenStyle = LORDELINLineStyleEnum.Solid;

		[XmlAttribute("MajorPenColor")]
		public string m_MajorPenColor = Color.MediumSeaGreen.Name;

	
		[XmlAttribute("MajorPenLineWidth")]
		public float m_MajorPenLineWidth = 0.5f;
		[XmlAttribute("MinorPenLineWidth")]
		public float m_MinorPenLineWidth = 0.25f;
		[XmlAttribute("MinorPenStyle")]
		public LORDELINLineStyleEnum m_MinorPenStyle = LORDELINLineStyleEnum.Solid;

		[XmlAttribute("MinorPenColor")]
		public string m_MinorPenColor = Color.MediumSeaGreen.Name;

		[XmlAttribute("TicksPerDecade")]
		public int m_TicksPerDecade = 10;

		[XmlAttribute("DrawGridLinesOnTop")]
		public bool m_DrawGridLinesOnTop = false;

		[XmlAttribute("KeepSquare")]
		public bool m_KeepSquare = false;
		#endregion
		#region Constructors...
		public CGridProperties():base()
			{
			m_BackColor.b(Color.Ivory);
			}
		/// <summary>
		/// Below 0.1 nothing here is read; the line widths are read only from 0.6 on, and otherwise
		/// the field defaults 0.5 and 0.25 are kept.
		/// </summary>
		protected CGridProperties(SerializationInfo si, StreamingContext context): base(si, context)
		{
			if(m_Version >= 0.1f)
			{ 
				m_MajorPenStyle = (LORDELINLineStyleEnum) si.GetValue("MajorPenStyle", typeof(LORDELINLineStyleEnum));
				m_MajorPenColor = si.GetString("MajorPenColor");
				m_MinorPenStyle = (LORDELINLineStyleEnum) si.GetValue("MinorPenStyle", typeof(LORDELINLineStyleEnum));
				m_MinorPenColor = si.GetString("MinorPenColor");
				m_DrawGridLinesOnTop = si.GetBoolean("DrawGridLinesOnTop");
				m_KeepSquare = si.GetBoolean("KeepSquare");
				if(m_Version >= 0.5f)
				{
					m_TicksPerDecade = si.GetInt32("TicksPerDecade");
					if(m_Version >= 0.6f)
					{
						m_MajorPenLineWidth = si.GetSingle("MajorPenLineWidth");
						m_MinorPenLineWidth = si.GetSingle("MinorPenLineWidth");
					}
				}
				else
				{
					// Below 0.5 no tics-per-decade value is stored, so it is derived: 10 when
					// either DrawMinorGridX or DrawMinorGridY is true, otherwise 1. Because of the
					// short-circuit ||, DrawMinorGridY is read only when DrawMinorGridX is false.
					bool bDrawMinorGridX = si.GetBoolean("DrawMinorGridX");
					if(bDrawMinorGridX || si.GetBoolean("DrawMinorGridY"))
					{
						m_TicksPerDecade = 10;
					}
					else
					{
						m_TicksPerDecade = 1;
					}
				}
			}
		}

		/// <summary>
		/// Writes every current field, including the line widths and TicksPerDecade, but never the
		/// DrawMinorGridX and DrawMinorGridY keys that the constructor reads for old data.
		/// </summary>
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
		public override void GetObjectData(SerializationInfo si, StreamingContext context)
		{
			base.GetObjectData(si, context);
			si.AddValue("MajorPenStyle", m_MajorPenStyle);
			si.AddValue("MajorPenColor", m_MajorPenColor);
			si.AddValue("MinorPenStyle", m_MinorPenStyle);
			si.AddValue("MinorPenColor", m_MinorPenColor);
			si.AddValue("TicksPerDecade", m_TicksPerDecade);
			si.AddValue("DrawGridLinesOnTop", m_DrawGridLinesOnTop);
			si.AddValue("KeepSquare", m_KeepSquare);
			si.AddValue("MajorPenLineWidth", m_MajorPenLineWidth);
			si.AddValue("MinorPenLineWidth", m_MinorPenLineWidth);
		}
		#endregion
		#region Public Functions...
		/// <summary>
		/// CopyFrom leaves the line widths untouched, so Clone copies them itself; other callers of
		/// CopyFrom keep their own widths.
		/// </summary>
		internal Object Clone()
		{
			CGridProperties result = new CGridProperties();
			result.CopyFrom(this);
			result.m_MajorPenLineWidth = m_MajorPenLineWidth;
			result.m_MinorPenLineWidth = m_MinorPenLineWidth;
			return result;
		}
		internal void Convert(CGridProperties pBase, CGridProperties pOverride, ref bool bRecalc)
		{
			base.Convert(pBase, pOverride, ref bRecalc);
		}
		/// <summary>
		/// Unlike the axis copy, there is no self-reference check here; copying onto itself just
		/// reassigns the same values.
		/// </summary>
		internal void CopyFrom(CGridProperties Other)
		{
			base.Copy(Other);
			m_MajorPenStyle = Other.m_MajorPenStyle;
			m_MajorPenColor = Other.m_MajorPenColor;
			m_MinorPenStyle = Other.m_MinorPenStyle;
			m_MinorPenColor = Other.m_MinorPenColor;
	
			m_TicksPerDecade = Other.m_TicksPerDecade;
			m_DrawGridLinesOnTop = Other.m_DrawGridLinesOnTop;
			m_KeepSquare = Other.m_KeepSquare;
		}
		#endregion
		#region Properties...
		internal Color MajorPenColor() 
		{
			return Color.FromName(m_MajorPenColor);
		}
		internal void MajorPenColor(Color c)
		{
			m_MajorPenColor = c.Name;
		}

		internal Color MinorPenColor() 
		{
			return Color.FromName(m_MinorPenColor);
		}
		internal void MinorPenColor(Color c)
		{
			m_MinorPenColor = c.Name;
		}

		#endregion
	}
}
