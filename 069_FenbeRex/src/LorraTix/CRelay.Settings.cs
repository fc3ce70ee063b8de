using System.Collections;

namespace LorraTix
{
	public partial class CRelay
	{
		/// <summary>
		/// The relay's enabled curves (its 51, 50 and short-time curves when they show
		/// independently, otherwise the relay itself), as the curves a combined curve draws from.
		/// </summary>
		internal ArrayList Settings
		{
			get
			{
				ArrayList list = new ArrayList();
				GetEnabledCurves(list);
				return list;
			}
		}
	}
}
