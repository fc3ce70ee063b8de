/*
 * Holds a ushort quality for derived types, set from a given code, copied from one other instance
 * or combined from two through ILSData.WorstQuality; a null source, the parameterless constructor
 * and Reset all fall back to ILSData.PSMS_CALC_MEASUREMENT.
 */
namespace FensaRa
{
	public abstract class OBase
	{
		public ushort Quality()
		{
			return m_opcQuality;
		}

		public virtual void Reset()
		{
			m_opcQuality = ILSData.PSMS_CALC_MEASUREMENT;
		}

		protected void CombineQuality( OBase Arg1, OBase Arg2 )
		{
			m_opcQuality = ILSData.WorstQuality(Arg1.m_opcQuality,Arg2.m_opcQuality);
		}

		protected ushort m_opcQuality;

		protected OBase( ushort opcQuality )
		{
			m_opcQuality = opcQuality;
		}

		protected OBase( OBase Other )
		{
			if( Other != null )
				m_opcQuality = Other.m_opcQuality;
			else
				m_opcQuality = ILSData.PSMS_CALC_MEASUREMENT;
		}

		/// <summary>
		/// When only one argument is null, the other one's quality is copied without combining.
		/// </summary>
		protected OBase( OBase Arg1, OBase Arg2 )
		{
			if( Arg1 != null )
				if( Arg2 != null )
					CombineQuality( Arg1,Arg2 );
				else
					m_opcQuality = Arg1.m_opcQuality;
			else
			if( Arg2 != null )
				m_opcQuality = Arg2.m_opcQuality;
			else
				m_opcQuality = ILSData.PSMS_CALC_MEASUREMENT;
		}

		protected OBase()
		{
			m_opcQuality = ILSData.PSMS_CALC_MEASUREMENT;
		}
	}
}
