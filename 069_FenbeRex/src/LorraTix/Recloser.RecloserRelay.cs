namespace LorraTix
{
	public partial class RecloserRelay
	{
		/// <summary>The minimum response time of the relay's recloser level, in seconds (0 without one).</summary>
		internal float GetMRT()
		{
			return null == m_ParentLevel ? 0f : m_ParentLevel.MRTSeconds;
		}
	}

	public partial class RecloserCurve
	{
		/// <summary>The recloser relay this curve belongs to.</summary>
		internal RecloserRelay ParentRelay
		{
			get { return m_OwnerRelay as RecloserRelay; }
		}
	}

	public partial class RecloserHC
	{
		/// <summary>The recloser relay this high-current trip belongs to.</summary>
		internal RecloserRelay ParentRelay
		{
			get { return m_Settings as RecloserRelay; }
		}
	}
}
