using System.Drawing;

namespace LorraTix
{
	public partial class CRelay51
	{
		/// <summary>
		/// The centre of the size handle at Index as it stands on the graph; empty when the curve
		/// has no such handle or it is not placed (the callers then fall back to the computed spot).
		/// </summary>
		internal Point SizeHandleCentre(int Index)
		{
			if (null == m_SizeHandles || Index < 0 || Index >= m_SizeHandles.Length || null == m_SizeHandles[Index])
				return Point.Empty;
			FenbeRex.SizeHandleControl handle = m_SizeHandles[Index];
			if (handle.Location.IsEmpty)
				return Point.Empty;
			return new Point(handle.Location.X + handle.Width / 2, handle.Location.Y + handle.Height / 2);
		}

		/// <summary>
		/// Brings stored 51 defaults up to date: labels laid out before 6.01002 (the last change of
		/// the relay's label lines) get the 51 setting lines they lack. Changed is set when a line
		/// was added.
		/// </summary>
		internal static void Upgrade51LabelLines(CGraphElementProperties Props, ref bool Changed)
		{
			UpgradeLabelLines(Props, FenbeRex.Relay51PropertyFactory.d(), ref Changed);
		}

		/// <summary>Adds the missing Lines (shown) to a sub-element label older than 6.01002.</summary>
		internal static void UpgradeLabelLines(CGraphElementProperties Props, string[] Lines, ref bool Changed)
		{
			if (null != Props && null != Props.m_LabelProperties && 6.01002f > Props.m_LabelProperties.m_Version)
				Changed = Changed | Props.m_LabelProperties.Union(Lines, Lines);
		}
	}

	public partial class CRelay51VR
	{
		/// <summary>The share of the pickup left at the operating voltage (1 with full voltage).</summary>
		protected float m_RestraintFactor = 1f;

		/// <summary>
		/// Takes the relay's operating voltage (kV): the pickup falls in proportion to the voltage
		/// against the restraint setting, from 100 % at full voltage down to 25 % of the pickup.
		/// </summary>
		internal void ApplyOperatingkV(float OperatingkV)
		{
			CRelay owner = OwnerRelay as CRelay;
			float restraintkV = null == owner ? UnknownValue : owner.Relay51VRPrimarykV;
			float ratio = (0f < restraintkV && 0f <= OperatingkV) ? OperatingkV / restraintkV : 1f;
			m_RestraintFactor = System.Math.Max(0.25f, System.Math.Min(1f, ratio));
		}

		/// <summary>The restrained pickup in amps: the 51 pickup times the restraint share.</summary>
		internal override float GetPickupAmps()
		{
			return base.GetPickupAmps() * m_RestraintFactor;
		}
	}

	public partial class CRelay51ST
	{
		/// <summary>The short-time element's stored defaults get the short-time setting lines they lack.</summary>
		internal static void UpdateDefaultProperty(CGraphElementProperties Props, ref bool Changed)
		{
			UpgradeLabelLines(Props, FenbeRex.Relay51PropertyFactory.f(), ref Changed);
		}
	}

	public partial class CRelay50
	{
		/// <summary>The stored 50 defaults get the 50 setting lines they lack.</summary>
		internal static void Upgrade50LabelLines(CGraphElementProperties Props, ref bool Changed)
		{
			CRelay51.UpgradeLabelLines(Props, FenbeRex.Relay50PropertyFactory.d(), ref Changed);
		}
	}
}
