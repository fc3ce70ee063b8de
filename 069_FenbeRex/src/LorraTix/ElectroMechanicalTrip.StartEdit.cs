using System.Drawing;
using FenbeRex;

namespace LorraTix
{
	public partial class ElectroMechanicalTrip
	{
		/// <summary>
		/// Starts dragging a setting of one of the trip's elements from Anchor: one copy of the
		/// trip is the selection size, its counterpart of Element takes Element's value, and
		/// moving changes that value through Getter and Setter (as a continuous selection does).
		/// </summary>
		internal void StartEdit(PointF Anchor, CGraphElement Element, GraphElementValueGetter Getter, GraphElementValueSetter Setter, GraphElementClickHandler HitTestPoint)
		{
			if (!(Element is TripCurvePair))
			{
				return;
			}
			ValueGetter = Getter;
			ValueSetter = Setter;
			SelectedElement = (TripCurvePair)Element;
			int nIndex = Elements.IndexOf(Element);
			CompositeGraphElement size = (CompositeGraphElement)Clone();
			size.nCurrentSize = 0;
			size.Label = null;
			SelectionSizes = new CGraphElement[] { size };
			if (0 <= nIndex)
			{
				CGraphElement item = (CGraphElement)size.Elements[nIndex];
				Setter(item, Getter(Element));
				size.CalculateDataPoints(StdOffset, true);
				size.m_ptFastHitTest = HitTestPoint(item, Point.Round(Anchor));
			}
			m_nCurrentSize = 0;
			nCurrentSize = nTrySize = m_nCurrentSize;
			Moving = true;
		}

		/// <summary>Starts dragging a band of points from its first point.</summary>
		internal void StartEdit(PointF[] Anchors, CGraphElement Element, GraphElementValueGetter Getter, GraphElementValueSetter Setter, GraphElementClickHandler HitTestPoint)
		{
			if (null == Anchors || 0 == Anchors.Length)
			{
				return;
			}
			StartEdit(Anchors[0], Element, Getter, Setter, HitTestPoint);
		}
	}
}
