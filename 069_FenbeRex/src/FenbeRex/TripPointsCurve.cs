using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// Point curves owned by a group that is not a composite shape (a relay level, whose 50
	/// element's delay is given as points): the curves hang on the group's properties, and
	/// Parent stays null because no composite owns them.
	/// </summary>
	public abstract partial class TripPickupCurve
	{
		protected TripPickupCurve(GraphElementGroup Owner, CGraphElementProperties Properties)
			: base(Properties)
		{
			m_Owner = Owner as CompositeGraphElement;
		}
	}

	public abstract partial class TripPointsCurve
	{
		protected TripPointsCurve(GraphElementGroup Owner, CGraphElementProperties Properties)
			: base(Owner, Properties)
		{
			m_MinimumCurve = new AdjustableTripUnit(Owner, this);
			m_MaximumCurve = new AdjustableTripUnit(Owner, this);
		}
	}

	public partial class AdjustableTripUnit
	{
		public AdjustableTripUnit(GraphElementGroup ParentShape, CGraphElement ParentElement)
			: base(ParentShape.Properties)
		{
			parentShape = ParentShape as CompositeGraphElement;
			parentElement = ParentElement;
		}
	}
}
