namespace FenbeRex
{
	public abstract partial class ProtectionCoordinationElement
	{
		/// <summary>The scale factor of the trip's curves (ScaleFactor); 1 leaves them unscaled.</summary>
		protected float bki = 1f;
	}
}
