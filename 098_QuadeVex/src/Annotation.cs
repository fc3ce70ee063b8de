/*
 * Holds one annotation's display settings (an index, an RGB font colour, font size, face and
 * style, transparency, a zoom level and a print flag) as XML attributes for XmlSerializer. The
 * constructors chain so that defaults are set first and then overridden: the four-argument
 * constructor calls the colour constructor, which calls the parameterless one. assign copies all
 * ten stored values, and the copy constructor and Clone are built on it. A field added later must
 * therefore also go into assign and EqualsTo.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;

namespace QuadeVex
{
	public class Annotation
	{	
		[XmlAttribute("Index")]
		public AnnotationIndexEnum Index{get;set;}
		[XmlAttribute("R")]
		public int R {get;set;}
		[XmlAttribute("G")]
		public int G {get;set;}
		[XmlAttribute("B")]
		public int B {get;set;}
		[XmlAttribute("FontSize")]
		public float FontSize {  get; set; }
		[XmlAttribute("FontFace")]
		public string FontFace{get;set;}
		[XmlAttribute("FontStyle")]
		public AnnotationFontStyle FontStyle { get; set; }
		[XmlAttribute("Transparency")]
		public float Transparency{get;set;}
		[XmlAttribute("ZoomLevel")]
		public int ZoomLevel{get;set;}
		[XmlAttribute("Print")]
		public bool Print{get;set;}
		/// <summary>
		/// Derived from R, G and B with alpha 255 and never serialized; Color.FromArgb throws if a
		/// stored component lies outside 0–255.
		/// </summary>
		[XmlIgnore]
		public Color FontColor { get { return Color.FromArgb(R,G,B); } }

		public Annotation()
		{
			R               = 0;
			G               = 0;
			B               = 0;
			FontSize		= 8.0f;
			FontFace		= "Courier New";
			FontStyle		= AnnotationFontStyle.Regular;
			Transparency	= 0.0f;
			ZoomLevel		= 19;
			Print			= true;
		}
		public Annotation(AnnotationIndexEnum index, Color color, string fontFace, AnnotationFontStyle fontStyle) : this(index, color)
		{
			FontFace		= fontFace;
			FontStyle		= fontStyle;
		}
		public Annotation(AnnotationIndexEnum index, Color color) : this()
		{
			Index			= index;
			R               = color.R;
			G               = color.G;
			B               = color.B;
		}
		public Annotation(Annotation other)
		{
			assign(other);
		}

		internal void assign(Annotation other)
		{
			Index			= other.Index;
			R				= other.R;
			G				= other.G;
			B				= other.B;
			FontSize		= other.FontSize;
			FontFace		= other.FontFace;
			FontStyle		= other.FontStyle;
			Transparency	= other.Transparency;
			ZoomLevel		= other.ZoomLevel;
			Print			= other.Print;
		}
		internal bool EqualsTo(Annotation other)
		{
			if (Index != other.Index) return false;
			if (R != other.R) return false;
			if (G != other.G) return false;
			if (B != other.B) return false;
			// Floats are compared exactly, so 8.0 and 8.0000001 count as different.
			if (FontSize != other.FontSize) return false;
			if (FontFace != other.FontFace) return false;
			if (FontStyle != other.FontStyle) return false;
			if (Transparency != other.Transparency) return false;
			if (ZoomLevel != other.ZoomLevel) return false;
			if (Print != other.Print) return false;
			return true;
		}
		internal Annotation Clone()
		{
			Annotation annotation = new Annotation(this);
			return annotation;
		}
	}
}
