using System;
using System.Collections;
using System.Drawing;

namespace MelraTo
{
	/// <summary>
	/// A caption drawn over the column headers FirstColumnIndex..LastColumnIndex.
	/// </summary>
	public class CDataGridViewMultiHeader
	{
		public CDataGridViewMultiHeader(string text, int firstColumnIndex, int lastColumnIndex, Color backColor)
			: this(text, firstColumnIndex, lastColumnIndex, backColor, false)
		{
		}

		public CDataGridViewMultiHeader(string text, int firstColumnIndex, int lastColumnIndex, Color backColor, bool mergeCell)
		{
			Text = text;
			FirstColumnIndex = Math.Min(firstColumnIndex, lastColumnIndex);
			LastColumnIndex = Math.Max(firstColumnIndex, lastColumnIndex);
			BackColor = backColor;
			MergeCell = mergeCell;
		}

		public string Text { get; set; }
		public int FirstColumnIndex { get; set; }
		public int LastColumnIndex { get; set; }
		public Color BackColor { get; set; }
		/// <summary>True: the caption takes the whole header height of its columns.</summary>
		public bool MergeCell { get; set; }
	}

	public class CDataGridViewMultiHeaderCollection : CollectionBase
	{
		public CDataGridViewMultiHeader this[int index]
		{
			get { return (CDataGridViewMultiHeader)List[index]; }
			set { List[index] = value; }
		}

		public int Add(CDataGridViewMultiHeader header) { return List.Add(header); }
		public int IndexOf(CDataGridViewMultiHeader header) { return List.IndexOf(header); }
		public void Insert(int index, CDataGridViewMultiHeader header) { List.Insert(index, header); }
		public void Remove(CDataGridViewMultiHeader header) { List.Remove(header); }
		public bool Contains(CDataGridViewMultiHeader header) { return List.Contains(header); }
	}
}
