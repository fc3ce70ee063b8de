namespace FenbeRex
{
	public abstract partial class ProtectionCoordinationElement
	{
		/// <summary>The scale factor of the trip's curves (ScaleFactor); 1 leaves them unscaled.</summary>
		protected float curveScaleFactor = 1f;
	}
}
