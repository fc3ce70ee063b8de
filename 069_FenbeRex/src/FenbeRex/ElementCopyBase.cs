using LorraTix;

namespace FenbeRex
{
	public abstract partial class ElementCopyBase
	{
		/// <summary>
		/// The scale in amps of a multiplier kind, as the device's curves (MultiplierElement)
		/// read it from their parent; a kind the device has not scales by 1.
		/// </summary>
		internal virtual float GetMultiplier(MultiplierEnum MultEnum)
		{
			return 1;
		}
	}
}
