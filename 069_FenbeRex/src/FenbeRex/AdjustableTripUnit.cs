using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// A curve of a trip device that follows one adjustable setting of its parent element.
	/// </summary>
	public partial class AdjustableTripUnit : CurveElement2
	{
		protected CompositeGraphElement parentShape;
		protected CGraphElement parentElement;

		public AdjustableTripUnit(CompositeGraphElement ParentShape, CGraphElement ParentElement)
			: base(ParentShape.Properties)
		{
			parentShape = ParentShape;
			parentElement = ParentElement;
		}

		internal CGraphElement ParentElement { get { return parentElement; } }
	}
}
