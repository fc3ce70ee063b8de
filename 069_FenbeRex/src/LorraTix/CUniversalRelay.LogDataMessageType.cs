using System;
using RenvaRex;
using FenbeRex;

namespace LorraTix
{
	/// <summary>The codes of the messages a relay logs while it reads its host data.</summary>
	public enum LogDataMessageType
	{
		LDM_None = 0,
		/// <summary>A residual ground is set but its phase curve is hidden.</summary>
		LDM_GroundReferenceNotUsed = 1,
	}

	public partial class CUniversalRelay
	{
		/// <summary>The attribute name of a PT's connection (0 line to ground, 1 line to line) in the host.</summary>
		internal static readonly string s_PTConnectionKey = "Connection";

		/// <summary>Logs a coded message (the code as a number) at the given edit path.</summary>
		public void LogTemporaryMessage(LogDataMessageType Code, string Msg, string EditPath)
		{
			LogTemporaryMessage((int)Code, Msg, EditPath);
		}

		/// <summary>The connection of the PT the sub-function reads: the single input PT, else the phase PT.</summary>
		internal PTConnectionEnum GetPTConnection(URSubFunctionEnum SubFunction)
		{
			DBID pt = (1 == PTInputs) ? m_PTInputDBID : m_PTPhaseDBID;
			float value = GetProjectValue(pt, s_PTConnectionKey, (float)PTConnectionEnum.LineToGround);
			return (int)Math.Round(value) == (int)PTConnectionEnum.LineToLine ? PTConnectionEnum.LineToLine : PTConnectionEnum.LineToGround;
		}

		/// <summary>No PT is wired to the relay, so the curves that need no voltage run without one.</summary>
		internal bool IsVoltageInputOptional()
		{
			return 0 == PTInputs;
		}

		/// <summary>
		/// True when the sub-function's overcurrent levels use no voltage: none is directional (67)
		/// or shows a voltage-restrained 51 curve.
		/// </summary>
		internal bool IsPTExcluded(URSubFunctionEnum SubFunction)
		{
			for (int i = 0; i < m_Relays.Length && i < 5; i++)
			{
				CCompositeRelay composite = m_Relays[i] as CCompositeRelay;
				if (null == composite || composite.SubFunction != SubFunction)
					continue;
				for (int j = 0; j < MaxOCLevels; j++)
				{
					CRelay level = composite.OCRelays(j);
					if (null != level && (level.Relay67 || level.Show51VR))
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Stamps the relay's host id on its sub-relays and fault arrows, which a copy brings over
		/// with the source relay's id.
		/// </summary>
		internal void StampSubRelayIds(DBID Id)
		{
			if (null != m_Relays)
				foreach (RelayElement relay in m_Relays)
					if (null != relay)
						relay.DBID = Id;
			if (null != m_FaultArrows)
				foreach (CFaultArrow arrow in m_FaultArrows)
					if (null != arrow)
						arrow.DBID = Id;
		}
	}
}
