/*
 * Stores per-layer display settings (index, show flag, transparency, zoom level and print flag)
 * for XML serialization, plus a list type that holds one layer per index. The list copies deeply,
 * compares position by position, and fills or tops up to 18 layers whose index is their position.
 * It can also find a layer by its Index value and overwrite that layer's settings in place.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace QuadeVex
{
	public class OLVLayer
	{
		[XmlAttribute("Index")]
		public OLVLayerIndexEnum Index { get;set;}
		[XmlAttribute("Show")]
		public bool Show { get; set; }
		[XmlAttribute("Transparency")]
		public float Transparency { get; set; }
		[XmlAttribute("ZoomLevel")]
		public int ZoomLevel { get; set; }
		[XmlAttribute("Print")]
		public bool Print { get; set; }

		public OLVLayer()
		{
			Show		= true;
			Transparency	= 0.0f;
			ZoomLevel	= 17;
			Print		= true;
		}
		public OLVLayer(OLVLayerIndexEnum index) : this()
		{
			Index = index;
		}
		/// <summary>
		/// Does not chain to the parameterless constructor; assign overwrites every field anyway.
		/// </summary>
		public OLVLayer(OLVLayer other)
		{
			assign(other);
		}

		internal void assign(OLVLayer other)
		{
			Index		= other.Index;
			Show		= other.Show;
			Transparency	= other.Transparency;
			ZoomLevel	= other.ZoomLevel;
			Print		= other.Print;
		}
		internal bool EqualsTo(OLVLayer other)
		{
			if (Index != other.Index) return false;
			if (Show != other.Show) return false;
			if (Transparency != other.Transparency) return false;
			if (ZoomLevel != other.ZoomLevel) return false;
			if (Print != other.Print) return false;
			return true;
		}
		internal OLVLayer Clone()
		{
			OLVLayer olvLayer = new OLVLayer(this);
			return olvLayer;
		}
	}

	public class OLVLayerList : System.Collections.CollectionBase
	{
		public OLVLayerList()
		{
		}
		public OLVLayerList(OLVLayerList other)
		{
			foreach (object o in other)
				Add(new OLVLayer(o as OLVLayer));
		}
		public int Add(OLVLayer value)
		{
			return (List.Add(value));
		}
		public OLVLayer this[int index]
		{
			get { return (OLVLayer)(List[index]);}
			set { ((OLVLayer)List[index]).assign(value); }
		}
		internal bool EqualsTo(OLVLayerList other)
		{
			if (Count != other.Count)
				return false;
			for (int i = 0; i < Count; i++)
			{
				OLVLayer otherLayer = other[i];
				OLVLayer myLayer = this[i];
				if (!otherLayer.EqualsTo(myLayer))
					return false;
			}
			return true;
		}
		internal void FillByDefault()
		{
			for (int i = 0; i < 18; i ++)
			{
				OLVLayer olvLayer	= new OLVLayer((OLVLayerIndexEnum)i);
				Add(olvLayer);
			}
		}
		internal void Validate()
		{
			// Adds layers for positions Count to 17 with default settings; an empty list ends up
			// the same as after FillByDefault, and a list of 18 or more is left as is.
			for (int i = Count; i < 18; i ++)
			{
				OLVLayer olvLayer	= new OLVLayer((OLVLayerIndexEnum)i);
				Add(olvLayer);
			}
		}
		internal OLVLayer FindByIndex(OLVLayerIndexEnum index)
		{
			int i;
			for (i = 0; i < Count; i ++)
				if (this[i].Index == index)
					return this[i];
			return null;
		}
		/// <summary>
		/// Does nothing when no layer has that Index; otherwise every setting is copied, and the
		/// Index copied is the one that matched.
		/// </summary>
		public void Update(OLVLayer olvLayer)
		{
			OLVLayer theLayer = FindByIndex(olvLayer.Index);
			if (theLayer != null)
				theLayer.assign(olvLayer);
		}
	}
}
