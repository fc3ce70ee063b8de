/*
 * Stores per-symbol display settings (index, apply flag, zoom level and print flag) as XML
 * attributes, with a list type that copies deeply and compares element by element in order. The
 * parameterless constructor sets the defaults that the index constructor builds on. The copy
 * constructor skips them because assign overwrites all four values.
 */
using System;
using System.Xml.Serialization;
using System.Collections;

namespace QuadeVex
{
	public class OLVSymbol
	{
		[XmlAttribute("Index")]
		public OLVSymbolIndexEnum Index { get; set; }
		[XmlAttribute("Apply")]
		public bool Apply { get; set; }
		[XmlAttribute("ZoomLevel")]
		public int ZoomLevel { get; set; }
		[XmlAttribute("Print")]
		public bool Print { get; set; }

		public OLVSymbol()
		{
			Apply		= true;
			ZoomLevel	= 17;
			Print		= true;
		}
		public OLVSymbol(OLVSymbolIndexEnum index) : this()
		{
			Index = index;
		}
		public OLVSymbol(OLVSymbol other)
		{
			assign(other);
		}
		internal void assign(OLVSymbol other)
		{
			Index		= other.Index;
			Apply		= other.Apply;
			ZoomLevel	= other.ZoomLevel;
			Print		= other.Print;
		}
		internal bool EqualsTo(OLVSymbol other)
		{
			// Two symbols are equal only if all four stored values match.
			if (Index != other.Index) return false;
			if (Apply != other.Apply) return false;
			if (ZoomLevel != other.ZoomLevel) return false;
			if (Print != other.Print) return false;
			return true;
		}
		internal OLVSymbol Clone()
		{
			OLVSymbol olvSymbol = new OLVSymbol(this);
			return olvSymbol;
		}
	}

	public class OLVSymbolList : System.Collections.CollectionBase
	{
		public OLVSymbolList()
		{
		}
		public OLVSymbolList(OLVSymbolList other)
		{
			foreach (object o in other)
				Add(new OLVSymbol(o as OLVSymbol));
		}
		public int Add(OLVSymbol value)
		{
			return (List.Add(value));
		}
		public OLVSymbol this[int index]
		{
			get { return (OLVSymbol)(List[index]);}
			set { ((OLVSymbol)List[index]).assign(value); }
		}
		internal bool EqualsTo(OLVSymbolList other)
		{
			if (Count != other.Count)
				return false;
			for (int i = 0; i < Count; i++)
			{
				OLVSymbol otherSymbol = other[i];
				OLVSymbol mySymbol = this[i];
				if (!otherSymbol.EqualsTo(mySymbol))
					return false;
			}
			return true;
		}
		internal void FillByDefault()
		{
			for (int i = 0; i < 11; i ++)
			{
				OLVSymbol olvSymbol	= new OLVSymbol((OLVSymbolIndexEnum)i);
				Add(olvSymbol);
			}
		}
		internal void Validate()
		{
			// Tops the list up to 11 symbols, each new one indexed by its position; for example, a
			// list of 8 gains indices 8, 9 and 10, and an empty list matches FillByDefault's
			// result.
			for (int i = Count; i < 11; i ++)
			{
				OLVSymbol olvSymbol	= new OLVSymbol((OLVSymbolIndexEnum)i);
				Add(olvSymbol);
			}
		}
	}
}
