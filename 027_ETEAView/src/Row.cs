/*
 * Holds the display state of one row in an expandable list: its label, position, whether it is a
 * top row, whether it is expanded and visible, and the indexes of its child rows.
 */
using System;
using System.Collections;


namespace ETEAView
{
	/// <summary>
	/// Summary description for Row.
	/// </summary>
	internal class Row
	{
		private bool isTopRow;
		private bool isExpanded = true;
		private bool isVisible = true;
		/// <summary>
		/// The list reference is read-only, but callers add child indexes to it directly.
		/// </summary>
		private ArrayList childrenIndexes = new ArrayList();
		private string label = "";
		/// <summary>
		/// Stays -1 until a caller assigns a position.
		/// </summary>
		private int index = -1;
		/// <summary>
		/// Set separately and not kept in step with ChildrenIndexes.Count by this class.
		/// </summary>
		private int numberofChildren;
		private OperationParams paramsOp;

		public Row()
		{
		}

		public int NumberofChildren
		{
			get{return numberofChildren;}
			set{numberofChildren = value;}
		}
		
		public OperationParams ParamsOp
		{
			get{return paramsOp;}
			set{paramsOp = value;}
		}

		public bool IsTopRow
		{
			get{return isTopRow;}
			set{isTopRow = value;}
		}

		public bool IsExpanded
		{
			get{return isExpanded;}
			set{isExpanded = value;}
		}

		public bool IsVisible
		{
			get{return isVisible;}
			set{isVisible = value;}
		}

		public ArrayList ChildrenIndexes
		{
			get{return childrenIndexes;}
		}

		public string Label
		{
			get { return label; }
			set { label = value; }
		}

		public int Index
		{
			get { return index; }
			set { index = value; }
		}
	}
}
