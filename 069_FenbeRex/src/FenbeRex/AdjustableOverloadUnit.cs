using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// A curve of a trip device's overload (long-time) part that follows its parent element.
	/// </summary>
	public class AdjustableOverloadUnit : GraphFaultElement
	{
		protected CompositeGraphElement parentShape;
		protected CGraphElement parentElement;

		public AdjustableOverloadUnit(CompositeGraphElement ParentShape, CGraphElement ParentElement)
			: base(ParentShape.Properties)
		{
			parentShape = ParentShape;
			parentElement = ParentElement;
		}

		internal CGraphElement ParentElement { get { return parentElement; } }

		/// <summary>A trip curve, not a plain vertical fault line.</summary>
		internal override bool IsFaultLine { get { return false; } }

		internal virtual CompositeGraphElement Parent { get { return parentShape; } }
	}
}
