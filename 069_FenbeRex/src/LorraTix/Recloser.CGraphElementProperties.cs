using System;
using FenbeRex;

namespace LorraTix
{
	public partial class CGraphElementProperties
	{
		/// <summary>
		/// Brings relay properties saved before 5.57022 to the sub-element layout: those files kept
		/// one set of settings for the whole relay, so every empty slot up to the 51, 50 and ST
		/// sub-elements gets a copy of them (with Children, the existing sub-elements are upgraded
		/// too). The version is left as read, so later version checks still apply.
		/// </summary>
		internal void UpgradeLegacyVersion(bool Children)
		{
			int last = Math.Max(CRelay.s_RelaySTIndex, Math.Max(CRelay.s_Relay51Index, CRelay.s_Relay50Index));
			for (int i = 0; i <= last; i++)
			{
				CGraphElementProperties child = GetChild(i);
				if (null == child)
				{
					child = (CGraphElementProperties)Clone();
					child.m_ChildProps = null;
					SetPropertyAt(child, i);
				}
				else if (Children)
				{
					child.UpgradeLegacyVersion(false);
				}
			}
		}
	}

	public partial class RecloserRelay
	{
		/// <summary>
		/// The time units of the relay's curve: a hydraulic control's curves are read in cycles,
		/// an electronic control's in seconds (the index of the recloser-type and time-type strings).
		/// </summary>
		internal RecloserLevel.RecloserUnitsEnum CurveUnits
		{
			get { return ControllerTypeEnum.Hydraulic == ControllerType ? RecloserLevel.RecloserUnitsEnum.Cycles : RecloserLevel.RecloserUnitsEnum.Seconds; }
		}
	}

	public partial class RecloserTotalRelay
	{
		/// <summary>A level counts when its clearing relay is available and enabled.</summary>
		internal static bool AvailableAndEnabled(RecloserLevel Level)
		{
			return null != Level && CGraphElement.AvailableAndEnabled(Level.RelayClearing);
		}

		/// <summary>A level counts when its clearing relay is present with its enabled flag set.</summary>
		internal static bool PresentAndEnabledFlag(RecloserLevel Level)
		{
			return null != Level && CGraphElement.PresentAndEnabledFlag(Level.RelayClearing);
		}
	}

	public partial class RecloserCoordinationRelay
	{
		/// <summary>
		/// Phase elements see every fault; ground and neutral elements only ground faults, so a
		/// ground coordination curve is hidden on a phase-fault plot.
		/// </summary>
		internal bool EnableForFaultType()
		{
			return CoordinationFaultEnum.Phase != AutoStarFaultType || URSubFunctionEnum.Phase == SubFunction;
		}
	}

	public partial class RecloserCoordinationCurve
	{
		/// <summary>
		/// The name of the curve the coordination curve was derived from (the level's own curve),
		/// before multipliers and adders are applied.
		/// </summary>
		internal string OriginalCurve
		{
			get
			{
				RecloserRelay level = ParentRelay;
				return null == level ? string.Empty : level.CurveName;
			}
		}

		/// <summary>
		/// The time multiplier (K factor) that keeps a downstream fuse coordinated with a fast
		/// recloser curve: the fuse is heated by every fast operation before the one it must
		/// survive, so the more operations, the larger the factor. Above the reference current
		/// the reclose interval cools the fuse less, which raises the factor by the current ratio's
		/// log (at most one step).
		/// </summary>
		internal static float CalculateKFactor(float Current, int Operations, float ReferenceCurrent)
		{
			float k;
			if (1 >= Operations)
				k = 1.25f;
			else if (2 == Operations)
				k = 1.8f;
			else
				k = 1.8f + 0.35f * (Operations - 2);
			if (CMathLib.ValidLogFloat(Current) && CMathLib.ValidLogFloat(ReferenceCurrent) && Current > ReferenceCurrent)
				k += (float)Math.Min(0.35, 0.35 * Math.Log10(Current / ReferenceCurrent));
			return k;
		}

		/// <summary>The K factor for a later TCC: the reference is the composite's first-TCC current.</summary>
		internal static float CalculateKFactor(float Current, int Operations, CompositeRecloserRelay Composite)
		{
			return CalculateKFactor(Current, Operations, null == Composite ? Current : Composite.CurrentValue);
		}
	}

	/// <summary>
	/// The high-current delay of a coordination relay with an electronic control: the delay is a
	/// definite time, so the clearing time is the delay plus the level's interrupt time.
	/// </summary>
	public class RecloserCoordinationElectronicHC : HcDelayElement
	{
		internal RecloserCoordinationElectronicHC(RecloserCoordinationRelay Parent, CGraphElementProperties Properties, RefreshRequestHandler DelayDelegate)
			: base(Parent, Properties, DelayDelegate)
		{
		}

		private float InterruptTime
		{
			get { return null == recloserLevel ? 0f : recloserLevel.InterruptTimeSeconds; }
		}

		internal override float ClearingTimeOfCurrentDelay(float Delay)
		{
			return Delay + InterruptTime;
		}

		internal override float CurrentDelayOfClearingTime(float ClearingTime)
		{
			return Math.Max(0f, ClearingTime - InterruptTime);
		}
	}

	/// <summary>
	/// The high-current part of a recloser's total clearing curve: the delay line of the total
	/// relay, from the summed settings the total relay holds.
	/// </summary>
	public class RecloserTotalClearingCurve : DelayCurveElement
	{
		internal RecloserTotalClearingCurve(RecloserTotalRelay Owner, CGraphElementProperties Properties)
			: base((CGraphElement)Owner, Properties, null)
		{
		}
	}
}
