namespace FensaRa
{
	/// <summary>
	/// Boolean value with an OPC quality code (missing from the first commit; written from its
	/// callers in the load-shedding logic).
	/// </summary>
	public class OBoolean : OBase
	{
		protected bool m_Value;

		public OBoolean()
		{
		}

		public OBoolean(bool Value)
		{
			m_Value = Value;
		}

		public OBoolean(bool Value, ushort OPCQuality) : base(OPCQuality)
		{
			m_Value = Value;
		}

		public OBoolean(bool Value, OBase Other) : base(Other)
		{
			m_Value = Value;
		}

		public override void Reset()
		{
			base.Reset();
			m_Value = false;
		}

		public override string ToString()
		{
			return m_Value.ToString();
		}

		public static implicit operator OBoolean(bool Arg)
		{
			return new OBoolean(Arg);
		}

		public static explicit operator bool(OBoolean Arg)
		{
			return Arg.m_Value;
		}
	}
}
