using FenbeRex;

namespace LorraTix
{
	public partial class CGenDecrementCurveElement
	{
		/// <summary>The load condition before the fault: 0 no load, 1 full load.</summary>
		internal int m_iOpCo;

		/// <summary>The load condition before the fault as its option.</summary>
		internal LoadConditionOption PreFaultLoadCondition
		{
			get { return (LoadConditionOption)m_iOpCo; }
			set { m_iOpCo = (int)value; }
		}
	}
}
