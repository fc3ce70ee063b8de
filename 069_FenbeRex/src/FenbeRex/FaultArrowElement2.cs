/*
 * Declares an abstract curve element whose subclasses must implement fault-arrow selection per
 * subfunction.
 */
using LorraTix;

namespace FenbeRex
{
	public abstract class FaultArrowElement2 : IntegratedCurveElement
	{
		internal abstract void SelectFaultArrows(URSubFunctionEnum SubFunction, bool Value);

		public FaultArrowElement2(CGraphElementProperties Properties) : base(Properties)
		{
		}
	}
}
