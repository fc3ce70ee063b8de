/*
 * Holds one protective-device rule for a high-voltage transformer. It stores two descriptive
 * strings and five numeric limits for primary and secondary breakers and fuses, each exposed as an
 * XML attribute. Copy and Clone extend the ProtectiveDeviceRule base so that a copy carries both
 * the base state and these fields. The verification overrides keep the two string fields out of
 * the base class's verification tracking.
 */
using System;

using System.Xml;
using System.Xml.Serialization;

namespace LorraTix
{
	[Serializable()]
	public class HVTransformerProtectiveDeviceRule : ProtectiveDeviceRule
	{
		/// <summary>
		/// Descriptive text fields. The verification overrides below answer false for these two
		/// names without consulting the base class.
		/// </summary>
		private string m_LocationLimit;
		private string m_TransRatedImpedance;
		/// <summary>
		/// The numeric limits start at zero, so a rule built with the parameterless constructor
		/// holds zeros until values are assigned. XmlSerializer builds rules this way.
		/// </summary>
		private float m_PrimBreaker = 0;
		private float m_PrimFuse = 0;
		private float m_SecndGreater600VBreaker = 0;
		private float m_SecndGreater600VFuse = 0;
		private float m_SecndLess600VBreakerFuse = 0;

		public HVTransformerProtectiveDeviceRule()
			: base()
		{
		}
		public HVTransformerProtectiveDeviceRule(string LocationLimit, string TransRatedImpedance, float PrimBreaker, float PrimFuse, float SecndGreater600VBreaker, float SecndGreater600VFuse, float SecndLess600VBreakerFuse)
			: base()
		{
			m_LocationLimit = LocationLimit;
			m_TransRatedImpedance = TransRatedImpedance;
			m_PrimBreaker = PrimBreaker;
			m_PrimFuse = PrimFuse;
			m_SecndGreater600VBreaker = SecndGreater600VBreaker;
			m_SecndGreater600VFuse = SecndGreater600VFuse;
			m_SecndLess600VBreakerFuse = SecndLess600VBreakerFuse;
		}
		public HVTransformerProtectiveDeviceRule(string LocationLimit, string TransRatedImpedance, float PrimBreaker, float PrimFuse)
			: base()
		{
			m_LocationLimit = LocationLimit;
			m_TransRatedImpedance = TransRatedImpedance;
			m_PrimBreaker = PrimBreaker;
			m_PrimFuse = PrimFuse;
			m_SecndGreater600VBreaker = SecndGreater600VBreaker;
			m_SecndGreater600VFuse = SecndGreater600VFuse;
			m_SecndLess600VBreakerFuse = SecndLess600VBreakerFuse;
		}
		/// <summary>
		/// Copies the base state first, then assigns every field of this class through its
		/// property. Clone relies on this method to produce a complete copy.
		/// </summary>
		internal void Copy(HVTransformerProtectiveDeviceRule Other)
		{
			base.Copy(Other);
			this.LocationLimit = Other.LocationLimit;
			this.TransRatedImpedance = Other.TransRatedImpedance;
			this.PrimBreaker = Other.PrimBreaker;
			this.PrimFuse = Other.PrimFuse;
			this.SecndGreater600VBreaker = Other.SecndGreater600VBreaker;
			this.SecndGreater600VFuse = Other.SecndGreater600VFuse;
			this.SecndLess600VBreakerFuse = Other.SecndLess600VBreakerFuse;
		}
		/// <summary>
		/// Dispatches on the runtime type. An HV rule takes the full copy above, while any other
		/// rule copies only the base fields and leaves these unchanged.
		/// </summary>
		internal override void Copy(ProtectiveDeviceRule Other)
		{
			if (Other is HVTransformerProtectiveDeviceRule)
				this.Copy(Other as HVTransformerProtectiveDeviceRule);
			else
				base.Copy(Other);
		}

		/// <summary>
		/// Builds an empty instance and fills it through Copy, so a field that Copy does not assign
		/// is lost in the clone.
		/// </summary>
		internal override ProtectiveDeviceRule Clone()
		{
			HVTransformerProtectiveDeviceRule Rule = new HVTransformerProtectiveDeviceRule();
			Rule.Copy(this);
			return Rule;
		}

		/// <summary>
		/// LocationLimit and TransRatedImpedance always report false here; every other field name
		/// is answered by the base class.
		/// </summary>
		internal override bool IsNeedsToBeVerified(string sfield)
		{
			if ("LocationLimit" == sfield || "TransRatedImpedance" == sfield)
				return false;
			return base.IsNeedsToBeVerified(sfield);
		}
		/// <summary>
		/// Setting the flag for either string field is refused with false and never reaches the
		/// base; other names are passed on.
		/// </summary>
		internal override bool SetNeedsToBeVerified(string sfield)
		{
			if ("LocationLimit" == sfield || "TransRatedImpedance" == sfield)
				return false;
			return base.SetNeedsToBeVerified(sfield);
		}

		[XmlAttribute("LocationLimit")]
		public string LocationLimit
		{
			get { return m_LocationLimit; }
			set { m_LocationLimit = value; }
		}

		[XmlAttribute("TransRatedImpedance")]
		public string TransRatedImpedance
		{
			get { return m_TransRatedImpedance; }
			set { m_TransRatedImpedance = value; }
		}

		[XmlAttribute("PrimBreaker")]
		public float PrimBreaker
		{
			get { return m_PrimBreaker; }
			set { m_PrimBreaker = value; }
		}

		[XmlAttribute("PrimFuse")]
		public float PrimFuse
		{
			get { return m_PrimFuse; }
			set { m_PrimFuse = value; }
		}

		[XmlAttribute("SecndGreater600VBreaker")]
		public float SecndGreater600VBreaker
		{
			get { return m_SecndGreater600VBreaker; }
			set { m_SecndGreater600VBreaker = value; }
		}

		[XmlAttribute("SecndGreater600VFuse")]
		public float SecndGreater600VFuse
		{
			get { return m_SecndGreater600VFuse; }
			set { m_SecndGreater600VFuse = value; }
		}

		[XmlAttribute("SecndLess600VBreakerFuse")]
		public float SecndLess600VBreakerFuse
		{
			get { return m_SecndLess600VBreakerFuse; }
			set { m_SecndLess600VBreakerFuse = value; }
		}
	}
}
