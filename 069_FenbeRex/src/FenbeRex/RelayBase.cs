using System;
using System.Collections;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// Base of the distance relay characteristics of the R-X diagram (ArcRelay, LineRelay): a
	/// group of zone elements, one a zone, built from the relay's zone data; each zone scales the
	/// relay's pickup by its own reach percent along the relay's gradient angle.
	/// </summary>
	public abstract class RelayBase : GraphElementGroup
	{
		/// <summary>The instantaneous trip setting the zones show.</summary>
		protected internal class InstantaneousTms
		{
			public bool Status;
		}

		protected float m_Xlt;
		protected float m_Ylt;
		protected RelayDirectionEnum cur_RelayType = RelayDirectionEnum.Forward;
		protected ArcStyle m_ArcStyle;
		protected LineStyle2 m_LineStyle;
		protected ZoneData[] m_Zones;
		/// <summary>The zone elements, in zone order: the group's own children.</summary>
		protected ArrayList m_Equation;
		protected InstantaneousTms m_InstTMS;
		protected float m_Pickup = 1.0f;
		protected float m_GradientRAD = (float)(Math.PI / 2);

		public RelayBase()
			: this(CGraphProperties.DefaultGraphElementProperty("Distance Relay"))
		{
		}

		public RelayBase(CGraphElementProperties Properties)
			: base(Properties)
		{
			m_Equation = childElements;
		}

		/// <summary>The zone reaches of the relay; setting them rebuilds the zone elements.</summary>
		internal virtual ZoneData[] Zones
		{
			get { return m_Zones; }
			set
			{
				m_Zones = value;
				UpdateParameters();
			}
		}

		/// <summary>Recomputes every zone element from the zone data.</summary>
		protected abstract void UpdateParameters();

		/// <summary>The relay's reach at 100 percent, in ohms.</summary>
		public float Pickup
		{
			get { return m_Pickup; }
			set
			{
				m_Pickup = value;
				if (null != m_Zones)
					UpdateParameters();
			}
		}

		/// <summary>The characteristic angle in radians.</summary>
		public float GradientRAD
		{
			get { return m_GradientRAD; }
			set
			{
				m_GradientRAD = value;
				if (null != m_Zones)
					UpdateParameters();
			}
		}

		/// <summary>The characteristic angle in degrees.</summary>
		public float GradientDegrees
		{
			get { return (float)CMathLib.Rad2Deg(m_GradientRAD); }
			set { GradientRAD = (float)CMathLib.Deg2Rad(value); }
		}

		/// <summary>Whether the instantaneous trip is on; null while it is not set.</summary>
		internal bool InstantaneousTrip
		{
			get { return null != m_InstTMS && m_InstTMS.Status; }
			set
			{
				if (null == m_InstTMS)
					m_InstTMS = new InstantaneousTms();
				m_InstTMS.Status = value;
				if (null != m_Zones)
					UpdateParameters();
			}
		}
	}
}
