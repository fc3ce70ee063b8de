namespace FenbeRex
{
	public abstract partial class ProtectionCoordinationElement
	{
		/// <summary>
		/// True when only the lowest (minimum) trip curve is kept: keep-lowest-curve is active.
		/// </summary>
		internal bool UseMinimumCurve
		{
			get { return IsKeepLowestCurveActive(); }
		}

		/// <summary>Handle of the short-time pickup (SimpleSizedElement): starts its selection.</summary>
		internal void ene()
		{
			StartSelectShortTimePickup();
		}

		/// <summary>Handle of the short-time band (ShortTimeI2tElement): starts its selection.</summary>
		internal void eng()
		{
			StartSelectShortTimeBand();
		}
	}
}
