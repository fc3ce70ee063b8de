/*
 * Implements a DateTime-valued tag that asks the host for its data once per Reset and converts the
 * host's FILETIME into a DateTime. GetValue_DateTime keeps a new reading only when its quality is
 * OK or no worse than the stored one. Otherwise it keeps the old value and lowers quality toward
 * last-known. Val, the implicit conversion and MakeSureEvaluated all go through it, and each call
 * folds quality and timestamp into the host.
 */
using System;
using RenvaRex;
using ObsaNo;

namespace EvroLix
{

	public class CTag_DateTime : CTag
	{
		public CTag_DateTime(string ID, DBID dbid, string VarName ) : base(ID, dbid, VarName)
		{
		}
		
		public override void Reset()
		{
			m_HaveValue = false;
			m_Value = new DateTime();
		}

		public override bool MakeSureEvaluated()
		{
			GetValue_DateTime();
			return true;
		}
		

		protected bool m_HaveValue;
		protected DateTime m_Value = new DateTime();


		// body of MakeSureEvaluated()
		protected unsafe DateTime GetValue_DateTime()
		{
			if( !m_HaveValue && m_Callbacks != null)
			{
				// m_HaveValue is set even when nothing resolves, so a failed lookup is not retried
				// until Reset.
				ILSData* pTagData = m_Callbacks.ResolveTag( this, TagType.DateTime, false );
				if( (IntPtr) pTagData != IntPtr.Zero )
				{
					if( FensaRa.ILSData.IsQualityOK(pTagData->opcQuality) || FensaRa.ILSData.CompareQualities(pTagData->opcQuality, m_opcQuality) >= 0)
					{
						uint dwLow = pTagData->valSoETime.dwLowDateTime;
						// The high half is widened before shifting and then OR'd with the unsigned
						// low half. Example: high 1 and low 0 give 4294967296.
						Int64 iValSoETime = ((Int64)pTagData->valSoETime.dwHighDateTime << 32) | dwLow;
						m_Value = DateTime.FromFileTimeUtc( iValSoETime );

						m_opcQuality = pTagData->opcQuality;
						m_Timestamp = pTagData->observationTime;
					}
					else
					{
						// The previous value is kept, and quality becomes the worse of last-known
						// and the current quality.
						m_opcQuality = FensaRa.ILSData.WorstQuality( FensaRa.ILSData.OPC_QUALITY_LAST_KNOWN, m_opcQuality );
					}
				}
				m_HaveValue = true;
			}
			// This runs on every read, including cached ones, so each use of the value reports its
			// quality again.
			if( m_Callbacks != null )
				m_Callbacks.FoldInQuality( m_opcQuality, m_Timestamp );
			return m_Value;
		}

		#region Implicit Conversions ***************************************************

			public CTag_DateTime Tag
			{
				get { return this; }
			}
								
			public DateTime Val
			{	
				get { return GetValue_DateTime(); }
			}

			public static implicit operator DateTime( CTag_DateTime t )
			{
				return t.Val;
			}			

		#endregion Implicit Conversions ***************************************************
	}
	
}
