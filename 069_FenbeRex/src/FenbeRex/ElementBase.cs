/*
 * Groups graph elements under one parent and forwards most work to the children it keeps in its
 * own ordered list: painting, label passes, hit testing, axis extents, naming and voltage. Each
 * pass filters children through PresentAndEnabled or PresentAndAvailable. It also drives size
 * selection. InitializeSelectionSizes clones the group and seeds the chosen child in each clone
 * with the selected element's value. OnMoving then feeds drag input to that child in the current
 * clone. The SizeSelected setter writes the picked clone's value back. Copying pairs children by
 * list position, so both groups must hold matching children in the same order.
 */
using System; using System.Collections; using LorraTix; 
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using FenbeRex;

namespace FenbeRex
{
	public partial class ElementBase : GraphElementGroup
	{
		/// <summary>
		/// Stored by InitializeSelectionSizes; SizeSelected uses this pair to move the chosen
		/// clone's child value back onto selectedElement, and copies the whole clone instead when
		/// either is null.
		/// </summary>
		internal GraphElementValueGetter elementValueGetter = null;
		internal GraphElementValueSetter elementValueSetter = null;
		/// <summary>
		/// The child being size-selected; its IndexOf position in this group is used to find the
		/// matching child inside each clone.
		/// </summary>
		internal CGraphElement selectedElement = null;

		/// <summary>
		/// Filled by Add alongside the base group's list; its order decides paint order and
		/// hit-test priority, and CopyFrom pairs children by index in it.
		/// </summary>
		protected ArrayList childElements2 = new ArrayList();

		public ElementBase(CGraphElementProperties Properties) : base(Properties)
		{
		}

		internal override void Add(CGraphElement NewElement)
		{
			base.Add(NewElement);
			childElements2.Add(NewElement);
		}

		/// <summary>
		/// Copies the handlers and selection target, leaves the copy out of size-selection mode,
		/// then copies each child from the child at the same index in Other. Other must hold at
		/// least as many children as this group, because its list is indexed with this group's
		/// count; extra children in Other are ignored.
		/// </summary>
		internal void CopyFrom(ElementBase Other)
		{
			base.Copy(Other);
			elementValueGetter = Other.elementValueGetter;
			elementValueSetter = Other.elementValueSetter;
			selectedElement = Other.selectedElement;
			m_SelectingSize = false;
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				CGraphElement sourceChild = Other.childElements2[i] as CGraphElement;
				if (child != null && sourceChild != null)
				{
					child.Copy(sourceChild);
				}
			}
		}
		/// <summary>
		/// Dispatches on the runtime type so that copying from another ElementBase also copies the
		/// per-child state and selection handlers.
		/// </summary>
		internal override void Copy(CGraphElement Other)
		{
			if (Other is ElementBase)
				CopyFrom((ElementBase)Other);
			else
				base.Copy(Other);
		}

		// creates the selection sizes for graph elements which do size selection
		internal void InitializeSelectionSizes(CGraphElement Element, GraphElementValueGetter Getter, GraphElementValueSetter Setter, GraphElementClickHandler ClickHandler)
		{
			elementValueGetter = Getter;
			elementValueSetter = Setter;
			selectedElement = Element;
			// With one size, the loop builds a single clone numbered 0, and m_nCurrentSize starts
			// at sizeCount - 1, which is 0.
			int sizeCount = 1;
			int selectedIndex = IndexOf(Element);
			ElementBase[] sizes = new ElementBase[sizeCount];

			int cloneIndex;
			for (cloneIndex = 0; cloneIndex < sizeCount; ++cloneIndex)
			{
				// The cast requires Clone to return an ElementBase for this type.
				sizes[cloneIndex] = (ElementBase)this.Clone();
				sizes[cloneIndex].nCurrentSize = cloneIndex;
			}

			this.SelectionSizes = sizes;
			// The group and the selected element share the same array, so either one reaches the
			// same clones.
			Element.SelectionSizes = sizes;
			m_nCurrentSize = sizeCount - 1;

			for (int i = 0; i < sizeCount; ++i)
			{
				ElementBase size = sizes[i];
				// The clone's child is found by the selected element's position in this group,
				// which relies on clones keeping child order.
				CGraphElement sizeChild = (size as GraphElementGroup).ChildAt(selectedIndex);
				Setter(sizeChild, Getter(Element));
				// The click handler is called with Point.Empty, and its result becomes the clone's
				// fast hit-test point.
				size.m_ptFastHitTest = ClickHandler(sizeChild, Point.Empty);
				size.SelectionSizes = sizes;
				// Outside continuous selection, the current size moves to the last clone whose
				// child value equals the element's value.
				if (!ContinuousSelection && CMathLib.Equal(Getter(sizeChild), Getter(Element)))
					m_nCurrentSize = i;
			}
			Moving = true;
			Element.nCurrentSize = m_nCurrentSize;
			Element.Moving = true;

			// The group, its element, the current size and the trial size all end on the same
			// index.
			nCurrentSize = nTrySize = m_nCurrentSize;
		}

		/// <summary>
		/// Returns at the first present and enabled child; an empty list gives false.
		/// </summary>
		internal bool AnyChildPresentAndEnabled()
		{
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (CGraphElement.PresentAndEnabled(child))
					return true;
			}
			return false;
		}

		internal bool AnyChildPresentAndEnabledFlag()
		{
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (CGraphElement.PresentAndEnabledFlag(child))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// True when some child other than Except is present and enabled; Except itself is never counted.
		/// </summary>
		internal bool AnyOtherChildEnabled(CGraphElement Except)
		{
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (Except != child && CGraphElement.PresentAndEnabled(child))
					return true;
			}
			return false;
		}
		/// <summary>
		/// Same as AnyOtherChildEnabled, but uses the flag-based test.
		/// </summary>
		internal bool AnyOtherChildEnabledFlag(CGraphElement Except)
		{
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (Except != child && CGraphElement.PresentAndEnabledFlag(child))
					return true;
			}
			return false;
		}
		public override float BasekV	{ get { return base.BasekV; }	set { base.BasekV = value; } }

		/// <summary>
		/// An empty string or this group's own index selects the group itself. Otherwise the first
		/// child whose index matches is returned, and null when none does.
		/// </summary>
		internal override CGraphElement GetItem(string Index)
		{
			if (Index.Length == 0 || Index == GetIndex().ToString())
				return this;
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (child != null && Index == child.GetIndex())
					return child;
			}
			return null;
		}
		/// <summary>
		/// Collects children that are present and available, whether or not they are enabled.
		/// </summary>
		internal override void GetElementCurves(ArrayList List)
		{
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (CGraphElement.PresentAndAvailable(child))
					List.Add(child);
			}
		}
		/// <summary>
		/// countBefore allows for entries the caller already put in List. If size selection is
		/// active and no enabled child was added, the base group's curves are used so the list is
		/// not left without them.
		/// </summary>
		internal override void GetEnabledCurves(ArrayList List)
		{
			int countBefore = List.Count;
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (CGraphElement.PresentAndEnabled(child))
					List.Add(child);
			}

			if (m_SelectingSize && List.Count == countBefore)
			{
				base.GetEnabledCurves(List);
			}
		}
		/// <summary>
		/// Children are tried in list order and the first hit wins, so an earlier-added child
		/// covers later ones at the same point.
		/// </summary>
		public override IGraphElement HitTest(Point pt)
		{
			IGraphElement hit = null;
			for (int i = 0; i < childElements2.Count && hit == null; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (CGraphElement.PresentAndEnabled(child))
					hit = child.HitTest(pt);
			}
			return hit;
		}
		internal override void LogInvisibleCurves()
		{
			if (!Available)
				return;

			// When the graph has an explicit non-positive log scale, no child is asked to log its
			// invisible curves.
			if (Graph != null && Graph.HasExplicitNonPositiveLogScale())
				return;

			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (CGraphElement.PresentAndAvailable(child))
					child.LogInvisibleCurves();
			}
		}
		/// <summary>
		/// Starts at UnknownValue. Normally only valid log values strictly above the running result
		/// replace it, for example children at 5 and 20 give 20. In Rx-only mode Math.Max takes
		/// every child value without the validity check.
		/// </summary>
		internal override float MaximumXValue
		{
			get
			{
				float result = CGraphElement.UnknownValue;
				for (int i = 0; i < childElements2.Count; ++i)
				{
					CGraphElement child = childElements2[i] as CGraphElement;
					if (CGraphElement.PresentAndAvailable(child))
					{
						float childValue = child.MaximumXValue;
						if (!IsRxElementOnly())
						{
							if (CMathLib.ValidLogFloat(childValue) && !CMathLib.FloatLE(childValue, result))
								result = childValue;
						}
						else
							result = Math.Max(childValue, result);
					}
				}
				return result;
			}
		}
		/// <summary>
		/// Starts at float.MaxValue, so the first accepted child value wins, and it returns
		/// UnknownValue when no child qualified. In Rx-only mode, values at or below -10000 are
		/// skipped, so children at 3 and -99999 give 3.
		/// </summary>
		internal override float MinimumXValue
		{
			get
			{
				float result = float.MaxValue;
				for (int i = 0; i < childElements2.Count; ++i)
				{
					CGraphElement child = childElements2[i] as CGraphElement;
					if (CGraphElement.PresentAndAvailable(child))
					{
						float childValue = child.MinimumXValue;
						if (!IsRxElementOnly())
						{
							if (CMathLib.ValidLogFloat(childValue) && CMathLib.FloatLE(childValue, result))
								result = childValue;
						}
						// bogus -99999.0 value in rx relay marquee resize setting.
						else if (childValue > -10000.0)
							result = Math.Min(childValue, result);
					}
				}
				if (result == float.MaxValue)
					result = CGraphElement.UnknownValue;
				return result;
			}
		}
		/// <summary>
		/// Same rule as MaximumXValue, applied to each child's maximum Y.
		/// </summary>
		internal override float MaximumYValue
		{
			get
			{
				float result = CGraphElement.UnknownValue;
				for (int i = 0; i < childElements2.Count; ++i)
				{
					CGraphElement child = childElements2[i] as CGraphElement;
					if (CGraphElement.PresentAndAvailable(child))
					{
						float childValue = child.MaximumYValue;
						if (!IsRxElementOnly())
						{
							if (CMathLib.ValidLogFloat(childValue) && !CMathLib.FloatLE(childValue, result))
								result = childValue;
						}
						else
							result = Math.Max(childValue, result);
					}
				}
				return result;
			}
		}
		/// <summary>
		/// Same rule as MinimumXValue, applied to each child's minimum Y, including the -10000
		/// cutoff in Rx-only mode.
		/// </summary>
		internal override float MinimumYValue
		{
			get
			{
				float result = float.MaxValue;
				for (int i = 0; i < childElements2.Count; ++i)
				{
					CGraphElement child = childElements2[i] as CGraphElement;
					if (CGraphElement.PresentAndAvailable(child))
					{
						float childValue = child.MinimumYValue;
						if (!IsRxElementOnly())
						{
							if (CMathLib.ValidLogFloat(childValue) && CMathLib.FloatLE(childValue, result))
								result = childValue;
						}
						// bogus -99999.0 value in rx relay marquee resize setting.
						else if (childValue > -10000.0)
							result = Math.Min(childValue, result);
					}
				}
				if (result == float.MaxValue)
					result = CGraphElement.UnknownValue;
				return result;
			}
		}

		[PropertyFlag]
		public override string Name
		{
			get { return base.Name; }
			set {
				// Every non-null child takes the group's name, whatever its present or enabled
				// state.
				base.Name = value;
				for (int i = 0; i < childElements2.Count; ++i)
				{
					CGraphElement child = childElements2[i] as CGraphElement;
					if (child != null)
						child.Name = value;
				}
			}
		}
		/// <summary>
		/// Returns the result from the first enabled child that is moving its label, or -1 when no
		/// child is.
		/// </summary>
		internal override int OnLabelMoving(System.Drawing.PointF pt)
		{
			// Only one of these should be moving
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (CGraphElement.PresentAndEnabled(child) && child.LabelMoving)
					return child.OnLabelMoving(pt);
			}
			return -1;
		}
		public override void OnLayoutChanged()
		{
			if (SkipCalculation)
				return;
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (CGraphElement.PresentAndEnabled(child))
					child.OnLayoutChanged();
			}
		}
		/// <summary>
		/// The group paints first and children follow in list order, so later children are drawn
		/// over earlier ones.
		/// </summary>
		public override void OnPaint(Size ptOffset, Graphics g)
		{
			BaseOnPaint(ptOffset, g);
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (CGraphElement.PresentAndAvailable(child))
					child.OnPaint(ptOffset, g);
			}
		}
		public override void OnPaintLabel(Size ptOffset, Graphics g, LabelDisplayOrder Order)
		{
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (CGraphElement.PresentAndAvailable(child))
					child.OnPaintLabel(ptOffset, g, Order);
			}
		}
		public override void OnPaintLabelBackground(Size ptOffset, Graphics g, LabelDisplayOrder Order)
		{
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (CGraphElement.PresentAndAvailable(child))
					child.OnPaintLabelBackground(ptOffset, g, Order);
			}
		}

		// Gathers the labels of the child elements for the label collision detection.
		internal override void GatherLabels(List<LabelZone>[] Zones, Region[] ImmovableObjects,
			Graphics graphics, bool ResetLabels)
		{
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (CGraphElement.PresentAndAvailable(child))
					child.GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);
			}
		}
		public override void OnPaintLabelForeground(Size ptOffset, Graphics g, LabelDisplayOrder Order, Graphics measure)
		{
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (CGraphElement.PresentAndAvailable(child))
					child.OnPaintLabelForeground(ptOffset, g, Order, measure);
			}
		}
		/// <summary>
		/// During size selection the point goes to the selected child inside the current clone, and
		/// the size index read on entry is returned. When a label is moving, that label's result is
		/// returned. Otherwise only the current size index comes back.
		/// </summary>
		public override int OnMoving(PointF pt)
		{
			int sizeIndex = nCurrentSize;
			if (m_SelectingSize)
			{
				if (SelectionSizes != null && selectedElement != null)
				{
					int selectedIndex = IndexOf(selectedElement);
					CGraphElement sizeChild = (SelectionSizes[m_nCurrentSize] as GraphElementGroup).ChildAt(selectedIndex);
					sizeChild.OnMoving(pt);
				}
			}
			else if (LabelMoving)
			{
				return OnLabelMoving(pt);
			}
			return sizeIndex;
		}
		internal override SelectionState SelectionDrawState
		{
			get { return base.SelectionDrawState; }
			set
			{
				// The new state goes to the group and to each present and available child.
				base.SelectionDrawState = value;
				for (int i = 0; i < childElements2.Count; ++i)
				{
					CGraphElement child = childElements2[i] as CGraphElement;
					if (CGraphElement.PresentAndAvailable(child))
						child.SelectionDrawState = value;
				}
			}
		}
		public override float ShiftFactor { get { return base.ShiftFactor; }	
			set { 
				base.ShiftFactor = value; 
				// Every listed child gets the factor, with no present, enabled or null check.
				foreach(CGraphElement element in childElements2)
					element.ShiftFactor = value;
			}
		}
		/// <summary>
		/// Any value is stored, but data changes only when it indexes an existing clone. The
		/// clone's child value is then copied onto selectedElement, or the whole clone is copied
		/// when no handlers were set, followed by OnDataChanged. For example, index 2 with one
		/// clone changes no data. In every case, the group ends neither moving nor selected, and
		/// selectedElement ends selected but not moving.
		/// </summary>
		internal override int SizeSelected
		{
			set {
				m_nCurrentSize = value;
				if (m_SelectionSizes != null && m_nCurrentSize < m_SelectionSizes.Length)
				{
					if (elementValueGetter != null && elementValueSetter != null)
					{
						int selectedIndex = IndexOf(selectedElement);
						CGraphElement sizeChild = (SelectionSizes[m_nCurrentSize] as GraphElementGroup).ChildAt(selectedIndex);
						elementValueSetter(selectedElement, elementValueGetter(sizeChild));
					}
					else
						Copy(m_SelectionSizes[m_nCurrentSize]); // for simplicity's sake
					OnDataChanged();
				}
				Moving = false;
				Selected = false;

				if (selectedElement != null)
				{
					selectedElement.Moving = false;
					selectedElement.Selected = true;
				}
			}
		}
		internal override void UpdatePath(System.Drawing.Size ptOffset, bool bDescend)
		{
			base.UpdatePath(ptOffset, bDescend);
			// The selection path is rebuilt after the base path, so it reflects the updated
			// offset.
			UpdateSelectPath();
		}
		/// <summary>
		/// Sets the same raw voltage on the group and on each non-null child;
		/// CBusDuct.UpdateVoltage passes volts or UnknownValue here.
		/// </summary>
		internal void SetRawVoltageWithChildren(float Volts)
		{
			RawVoltage = Volts;
			for (int i = 0; i < childElements2.Count; ++i)
			{
				CGraphElement child = childElements2[i] as CGraphElement;
				if (child != null)
					child.RawVoltage = Volts;
			}
		}

		internal override LabelElement Label { get { return base.Label; }
			set { 
				base.Label = value;
				// Only clearing the label reaches the children; a non-null label is set on the
				// group alone.
				if (value == null)
					foreach (CGraphElement element in childElements2)
						if (element != null)
							element.Label = value;
			}
		}
	}
}
