namespace LorraTix
{
	public partial class CRelay
	{
		/// <summary>
		/// The amps a range multiplier rests on: the 51 pickup, the 49 pickup or the full load
		/// amps; -1 when the relay has none of it (or for another base).
		/// </summary>
		internal float RangeBaseAmps(RelayBaseEnum Base)
		{
			switch (Base)
			{
				case RelayBaseEnum.x51Pickup:
					return Get51Pickup();
				case RelayBaseEnum.x49Pickup:
					return Get49Pickup();
				case RelayBaseEnum.xFLA:
					return CMathLib.ValidLogFloat(FullLoadAmps) ? FullLoadAmps : -1.0f;
			}
			return -1.0f;
		}

		/// <summary>The relay is only calculated, not drawn.</summary>
		internal bool IsCalculationOnly()
		{
			return CalculationOnly;
		}
	}
}
