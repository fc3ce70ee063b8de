/*
 * Collection types for graph elements kept in z order, plus a fault study record and a paint
 * argument subclass. ZOrderedElementList moves, sorts and renumbers its elements so that list
 * position and the z order stored in each element's Properties stay in step. All its instances
 * sort with one shared static ZOrderComparer. GraphElementList removes the elements associated
 * with a given element.
 */
using RenvaRex;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
	public partial class FaultStudy
	{
        internal float FaultCurrentPh;
        internal float FaultCurrentGrd;
        internal float FaultBasekV;
        internal string FaultString;
        internal string FaultBus;
        internal string FaultConnector1;
        internal string FaultConnector2;
        internal string StudyDataRev;
        internal string StudyConfig;
        internal string StudyDate;

        public FaultStudy()
        {
            // -1 and empty strings mark values that are not set.
            FaultCurrentPh = -1f;
            FaultCurrentGrd = -1f;
            FaultBasekV = -1f;
            FaultString = String.Empty;
            FaultBus = String.Empty;
            FaultConnector1 = String.Empty;
            FaultConnector2 = String.Empty;
            StudyDataRev = String.Empty;
            StudyConfig = String.Empty;
            StudyDate = String.Empty;

            // faultTypeCode holds the fault type and lives in the other part of this partial class.
            faultTypeCode = -1;
        }

		public FaultStudy(float FaultCurrentPh, float FaultCurrentGrd, float FaultBasekV, int FaultType, string FaultString, 
			string FaultBus, string FaultConnector1, string FaultConnector2, string StudyDataRev, string StudyConfig, string StudyDate)
		{
			this.FaultCurrentPh = FaultCurrentPh; this.FaultCurrentGrd = FaultCurrentGrd; this.FaultBasekV = FaultBasekV; faultTypeCode = FaultType;
			this.FaultString = FaultString; this.FaultBus = FaultBus; this.FaultConnector1 = FaultConnector1; this.FaultConnector2 = FaultConnector2;
			this.StudyDataRev = StudyDataRev; this.StudyConfig = StudyConfig; this.StudyDate = StudyDate;
		}
	}

    /// <summary>
    /// Sort function
    /// </summary>
    public class ZOrderComparer : System.Collections.IComparer
    {
        #region IComparer Members

        /// <summary>
        /// Null, non-element or property-less arguments throw ArgumentException with a localized
        /// message. The result is the z-order difference, so 3 against 7 gives -4 and x sorts
        /// first.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (x == null)
            {
                throw new ArgumentException(ResourceText.GetText("First_argument_is_null"));
            }
            if (y == null)
            {
                throw new ArgumentException(ResourceText.GetText("Second_argument_is_null"));
            }
            if (!(x is CGraphElement))
            {
                throw new ArgumentException(ResourceText.GetText("First_argument_is_not_a_CGraphElement"));
            }
            if (!(y is CGraphElement))
            {
                throw new ArgumentException(ResourceText.GetText("Second_argument_is_not_a_CGraphElement"));
            }

            CGraphElement GEx = x as CGraphElement;
            if (GEx.Properties == null)
            {
                throw new ArgumentException(ResourceText.GetText("First_argument_has_no_Properties"));
            }
            CGraphElement GEy = y as CGraphElement;
            if (GEy.Properties == null)
            {
                throw new ArgumentException(ResourceText.GetText("Second_argument_has_no_Properties"));
            }

            int xCur = GetZOrder(GEx);
            int yCur = GetZOrder(GEy);

            return xCur - yCur; // ascending
        }

        #endregion


        protected int GetZOrder(CGraphElement ge)
        {
            int iccp = ge.Properties.GetZOrder();
            return iccp;
        }

    }

    /// <summary>
    /// List of graph elements that can remove associated records.
    /// </summary>
	public class GraphElementList : ArrayList
	{

		/// <summary>
		/// Elements are gathered first and removed afterwards, because removing from the ArrayList
		/// while enumerating it would throw. The loop casts every item to CGraphElement, so the
		/// list must hold only elements. A null or non-element Item removes nothing.
		/// </summary>
		public void RemoveAssociated(object Item)
		{
            CGraphElement Element = Item as CGraphElement;
			if (null != Element)
			{
                DBID ElementDBID = Element.DBID;
                ArrayList SFARemoveList = new ArrayList(); //we want to remove the associated Fuse Melasting and Fuse Clearing records too
                foreach (CGraphElement ce in this)
                {
                    if (ce.IsAssociatedWith(ElementDBID))
                    {
                        SFARemoveList.Add(ce);
                    }
                }
                foreach (CGraphElement ce in SFARemoveList)
                {
                    base.Remove(ce);
                }

			}
		}
	}

    /// <summary>
    /// encapsulates the ArrayList, constructs the Sorter, provides basic override for Sort
    /// </summary>
	public class ZOrderedElementList : GraphElementList
	{
		public ZOrderedElementList()
		{
			// The first list constructed creates the shared comparer; later ones reuse it.
			if (null == DefaultComparer)
			{ 
				DefaultComparer = new ZOrderComparer( );
			}
		}
        public static ZOrderComparer DefaultComparer;

		/// <summary>
		/// Moving the element to the end gives it the highest index, which RenumberZOrder then
		/// writes as its z order; an element not yet in the list is simply appended.
		/// </summary>
		public void BringToFront(CGraphElement Element)
		{
			this.Remove(Element);
			this.Add(Element);
			this.RenumberZOrder();
		}

		/// <summary>
		/// Inserting at index 0 puts the element behind all others once the list is renumbered.
		/// </summary>
		public void SendToBack(CGraphElement Element)
		{
			this.Remove(Element);
			this.Insert(0,Element);
			this.RenumberZOrder();
		}

		/// <summary>
		/// Writes each z-order curve's list index as its z order; other elements keep their stored
		/// value. After BringToFront(A) on [A, B, C], the list is [B, C, A] and the curves get 0, 1
		/// and 2.
		/// </summary>
		protected void RenumberZOrder()
		{
			// call after adding or removing Droppable elements. Index != ZOrder for Droppables.
			for (int i = 0; i < this.Count; ++i)
			{
				CGraphElement c = this[i] as CGraphElement;
				if ((null != c) && c.IsZOrderCurve() && (c.Properties != null))
				{
					c.Properties.SetZOrderValue(i);
				}
			}
		}

		/// <summary>
		/// Sorting is skipped while the first element's owner is loading a file, so stored z orders
		/// are left as read. Otherwise the elements are sorted ascending and renumbered, which
		/// turns z orders 5, 2 and 9 into 0, 1 and 2 when all three are curves.
		/// </summary>
		public override void Sort()
		{
			if (this.Count > 0)
			{
				CGraphElement c = this[0] as CGraphElement;
				if ((null != c.Owner) && (false != c.Owner.FileLoading))
				{
					return;
				}
			}
			base.Sort(DefaultComparer);
			this.RenumberZOrder();
		}
	}

    public class WindowTccPaintEventArgs : TccPaintEventArgs
    {
        public WindowTccPaintEventArgs(IntPtr dcArg, System.Drawing.Rectangle vr) : base( dcArg, vr )
        {
        }
    }
}
