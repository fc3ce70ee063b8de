namespace LorraTix
{
	/// <summary>The overload relay's instantaneous trip, set through the relay (an inline OLR sets it so).</summary>
	public partial class COverloadRelay
	{
		/// <summary>The instantaneous trip is shown.</summary>
		public bool ShowInstantaneous
		{
			get { return null != m_Relay50 && m_Relay50.ShowCurve; }
			set { if (null != m_Relay50) m_Relay50.ShowCurve = value; }
		}

		/// <summary>The instantaneous trip's delay.</summary>
		public float Delay
		{
			get { return null == m_Relay50 ? UnknownValue : m_Relay50.Delay; }
			set { if (null != m_Relay50) m_Relay50.Delay = value; }
		}

		/// <summary>The instantaneous trip's pickup.</summary>
		public float Instantaneous
		{
			get { return null == m_Relay50 ? UnknownValue : m_Relay50.Instantaneous; }
			set { if (null != m_Relay50) m_Relay50.Instantaneous = value; }
		}
	}
}
