using RenvaRex;

namespace LorraTix
{
	/// <summary>
	/// A CT that feeds a relay input: the CT (CTId), its primary and secondary amps.
	/// Phase, Ground and SensitiveGround name the relay's current input slots.
	/// </summary>
	public class CurrentInput
	{
		public const int Phase = 0;
		public const int Ground = 1;
		public const int SensitiveGround = 2;

		public DBID CTId;
		public float PrimaryAmps;
		public float SecondaryAmps;

		public CurrentInput(DBID CT, float PrimaryAmps, float SecondaryAmps)
		{
			CTId = CT;
			this.PrimaryAmps = PrimaryAmps;
			this.SecondaryAmps = SecondaryAmps;
		}
	}

	/// <summary>
	/// A PT that feeds a relay voltage input: the PT (PTId), its primary and secondary volts.
	/// </summary>
	public class VoltageInput
	{
		public DBID PTId;
		public float PrimaryVolts;
		public float SecondaryVolts;

		public VoltageInput(DBID PT, float PrimaryVolts, float SecondaryVolts)
		{
			PTId = PT;
			this.PrimaryVolts = PrimaryVolts;
			this.SecondaryVolts = SecondaryVolts;
		}
	}
}
