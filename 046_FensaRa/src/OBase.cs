namespace FensaRa
{
	/// <summary>
	/// Base class for all operator types. Implements OPC Quality - Status
	/// combination functionality.
	/// </summary>
	public abstract class OBase
	{
		protected ushort m_opcQuality;

		/// <summary>
		/// Quality passed straight through with no validation.
		/// </summary>
		protected OBase(ushort opcQuality)
		{
			m_opcQuality = opcQuality;
		}

		/// <summary>
		/// A null source falls back to the calculated-measurement default rather than throwing.
		/// </summary>
		protected OBase(OBase Other)
		{
			if (Other != null)
			{
				m_opcQuality = Other.m_opcQuality;
			}
			else     // default quality
			{
				m_opcQuality = ILSData.PSMS_CALC_MEASUREMENT;
			}
		}

		/// <summary>
		/// With both operands present the worse quality wins; with one null the other's quality is
		/// used; with both null the default applies.
		/// </summary>
		protected OBase(OBase Arg1, OBase Arg2)
		{
			if (Arg1 != null)
			{
				if (Arg2 != null)
				{
					CombineQuality(Arg1, Arg2);
				}
				else        // Arg2 is null so we take Arg1's 
				{
					m_opcQuality = Arg1.m_opcQuality;
				}
			}
			else if (Arg2 != null) // we know Arg1 was null
			{
				m_opcQuality = Arg2.m_opcQuality;
			}
			else                   // default quality
			{
				m_opcQuality = ILSData.PSMS_CALC_MEASUREMENT;
			}
		}

		protected OBase()
		{
			m_opcQuality = ILSData.PSMS_CALC_MEASUREMENT;
		}

		/// <summary>
		/// Read only method to retrieve an O type quality value.
		/// </summary>
		public ushort Quality()
		{
			return m_opcQuality;
		}

		/// <summary>
		/// Resets the OPC quality to its standard initial state.
		/// </summary>
		public virtual void Reset()
		{
			m_opcQuality = ILSData.PSMS_CALC_MEASUREMENT;
		}

		/// <summary>
		/// Combines status codes. The worst of the two
		/// conditions is chosen.
		/// </summary>
		protected void CombineQuality(OBase Arg1, OBase Arg2)
		{
			m_opcQuality = ILSData.WorstQuality(Arg1.m_opcQuality, Arg2.m_opcQuality);
		}

	}
}
