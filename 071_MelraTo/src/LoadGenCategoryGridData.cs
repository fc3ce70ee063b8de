/*
 * Describes a category grid by plain data: column settings, and cells grouped into rows and
 * collections of rows. Both copyable classes share a pattern: a parameterless constructor sets
 * defaults, a copy constructor calls Assign, and Assign copies each field and returns this. Column
 * equality looks only at the type and columnIndex, which is what List lookups on the column list
 * use.
 */
using System.Collections.Generic;

namespace MelraTo
{
	public class CLoadGenCategoryGridColumn
	{
		public int columnIndex;
		public string columnHeader;
		public int columnWidth;
		public bool columnReadOnly;
		public bool columnAllowText;
		public bool columnIntegerOnly;
		public bool columnAllowNegative;
		public float columnMinValue;
		public float columnMaxValue;
		public byte columnDecLen;
		
		/// <summary>
		/// With null, Assign copies nothing, so the fields keep type defaults (columnIndex 0, null
		/// header) instead of the parameterless constructor's values.
		/// </summary>
		public CLoadGenCategoryGridColumn(CLoadGenCategoryGridColumn another)
		{
			Assign(another);
		}
		
		/// <summary>
		/// -1 lies outside any valid column index, and the min and max default to the widest float
		/// range.
		/// </summary>
		public CLoadGenCategoryGridColumn()
		{
			columnIndex = -1;
			columnHeader = string.Empty;
			columnWidth = 100;
			columnReadOnly = false;
			columnAllowText = true;
			columnIntegerOnly = false;
			columnAllowNegative = true;
			columnMinValue = float.MinValue;
			columnMaxValue = float.MaxValue;
			columnDecLen = 0;
		}
		
		public CLoadGenCategoryGridColumn Assign(CLoadGenCategoryGridColumn rhv)
		{
			if (rhv != null)
			{
				columnIndex = rhv.columnIndex;
				columnHeader = rhv.columnHeader;
				columnWidth = rhv.columnWidth;
				columnReadOnly = rhv.columnReadOnly;
				columnAllowText = rhv.columnAllowText;
				columnIntegerOnly = rhv.columnIntegerOnly;
				columnAllowNegative = rhv.columnAllowNegative;
				columnMinValue = rhv.columnMinValue;
				columnMaxValue = rhv.columnMaxValue;
				columnDecLen = rhv.columnDecLen;
			}
			return this;
		}
		
		/// <summary>
		/// Only the exact type and columnIndex count; two columns with index 2 but different
		/// headers are equal, so Contains or Remove on the list would match either.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj != null && GetType() == obj.GetType())
			{
				CLoadGenCategoryGridColumn other = obj as CLoadGenCategoryGridColumn;
				if (other != null && other.columnIndex == columnIndex)
				{
					return true;
				}
				return false;
			}
			return false;
		}
	}
	
	public class LoadGenCategoryGridColumnList : List<CLoadGenCategoryGridColumn>
	{
		public LoadGenCategoryGridColumnList()
		{
		}
	}
	
	public class CLoadGenCategoryGridCellData
	{
		public int columnIndex;
		public object value;
		
		public CLoadGenCategoryGridCellData(CLoadGenCategoryGridCellData another)
		{
			Assign(another);
		}
		
		public CLoadGenCategoryGridCellData(int column, object val)
		{
			columnIndex = column;
			value = val;
		}
		
		public CLoadGenCategoryGridCellData()
		{
			columnIndex = -1;
			value = null;
		}
		
		/// <summary>
		/// value is copied by reference, so a reference-type value ends up shared by both cells.
		/// </summary>
		public CLoadGenCategoryGridCellData Assign(CLoadGenCategoryGridCellData rhv)
		{
			if (rhv != null)
			{
				columnIndex = rhv.columnIndex;
				value = rhv.value;
			}
			return this;
		}
	}
	
	public class LoadGenCategoryGridRowData : List<CLoadGenCategoryGridCellData>
	{
		public LoadGenCategoryGridRowData()
		{
		}
	}
	
	public class LoadGenCategoryGridRowDataCollection : List<LoadGenCategoryGridRowData>
	{
		public LoadGenCategoryGridRowDataCollection()
		{
		}
	}
}
