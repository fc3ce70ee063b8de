/*
 * Describes the text style for a result parameter: font name, size, and bold, italic and underline
 * flags, with a copy constructor and a field-by-field Equals.
 */
using System;
using System.Xml.Serialization;

namespace QuadeVex
{
	[Serializable()]
	public class ResultParameterFont
	{
		public static string Name = "ResultParameterFont";

		/// <summary>
		/// The fontName initializer reads this value at construction, so changing this static
		/// affects only instances created afterwards.
		/// </summary>
		public static string defaultFontName = "Times New Roman";

		protected string fontName = defaultFontName;

		protected int fontSize = 8;

		protected bool fontBold = false;

		protected bool fontItalic = false;

		protected	bool fontUnderline = false;

		public ResultParameterFont()
		{
		}
		/// <summary>
		/// Throws on a null source; all five values are plain copies, so the new instance is
		/// independent of RPF.
		/// </summary>
		public ResultParameterFont(ResultParameterFont RPF)
		{
			fontName = RPF.fontName;
			fontSize = RPF.fontSize;
			fontBold = RPF.fontBold;
			fontItalic = RPF.fontItalic;
			fontUnderline = RPF.fontUnderline;
		}

		#region Accessors
		public string FontName
		{
			get{return fontName;}
			set{fontName = value;}
		}

		public int FontSize
		{
			get{return fontSize;}
			set{fontSize = value;}
		}

		public bool FontBold
		{
			get{return fontBold;}
			set{fontBold = value;}
		}

		public bool FontItalic
		{
			get{return fontItalic;}
			set{fontItalic = value;}
		}

		public bool FontUnderline
		{
			get{return fontUnderline;}
			set{fontUnderline = value;}
		}
		#endregion
		# region Equals
		/// <summary>
		/// Font names are compared with string ==, which is ordinal and case-sensitive, so "Arial"
		/// and "arial" differ; a null argument returns false.
		/// </summary>
		public bool Equals(ResultParameterFont rp)
		{
			bool bIsEqual = false;
			if(rp!=null)
			{
				// compare each individual idem of the object
				bIsEqual = (fontName == rp.fontName &&
					fontSize == rp.fontSize &&
					fontBold == rp.fontBold &&
					fontItalic == rp.fontItalic &&
					fontUnderline == rp.fontUnderline);
			}
			return bIsEqual;
		}
		#endregion
	}
}
