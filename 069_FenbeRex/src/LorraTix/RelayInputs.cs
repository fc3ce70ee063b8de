using RenvaRex;

namespace LorraTix
{
	/// <summary>
	/// A CT that feeds a relay input: the CT (cqi), its primary (cqj) and secondary (b) amps.
	/// Phase, Ground and SensitiveGround name the relay's current input slots.
	/// </summary>
	public class CurrentInput
	{
		public const int Phase = 0;
		public const int Ground = 1;
		public const int SensitiveGround = 2;

		public DBID cqi;
		public float cqj;
		public float b;

		public CurrentInput(DBID CT, float PrimaryAmps, float SecondaryAmps)
		{
			cqi = CT;
			cqj = PrimaryAmps;
			b = SecondaryAmps;
		}
	}

	/// <summary>
	/// A PT that feeds a relay voltage input: the PT (cqm), its primary (cqn) and secondary (b) volts.
	/// </summary>
	public class VoltageInput
	{
		public DBID cqm;
		public float cqn;
		public float b;

		public VoltageInput(DBID PT, float PrimaryVolts, float SecondaryVolts)
		{
			cqm = PT;
			cqn = PrimaryVolts;
			b = SecondaryVolts;
		}
	}
}
