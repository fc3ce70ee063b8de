using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// The motor and relay base values every graph element carries (full load amps, service
	/// factor, locked rotor current, the relay's base current and its cable protection currents).
	/// A relay sets them on itself and hands them to its sub elements; an element without them
	/// reports UnknownValue.
	/// </summary>
	public abstract partial class CGraphElement
	{
		/// <summary>The base current setting of a relay: its range name and value.</summary>
		internal class IBaseInfo
		{
			internal string BaseRangeName = string.Empty;
			internal float BaseCurrentValue = UnknownValue;
		}

		internal IBaseInfo m_IBaseInfo = new IBaseInfo();
		protected string m_IBaseAmps = string.Empty;
		protected float m_IBasePrimaryAmps = UnknownValue;
		protected float m_FullLoadAmps = UnknownValue;
		protected float m_LRC = UnknownValue;
		protected float m_SF = UnknownValue;

		[Editable]
		public virtual float FullLoadAmps
		{
			get { return m_FullLoadAmps; }
			set { m_FullLoadAmps = value; }
		}

		/// <summary>Locked rotor current, in percent of full load amps.</summary>
		[Editable]
		public virtual float LRC
		{
			get { return m_LRC; }
			set { m_LRC = value; }
		}

		/// <summary>Service factor of the protected motor.</summary>
		[Editable]
		public virtual float SF
		{
			get { return m_SF; }
			set { m_SF = value; }
		}

		[Editable]
		public virtual string IBaseAmps
		{
			get { return m_IBaseAmps; }
			set { m_IBaseAmps = value ?? string.Empty; }
		}

		[Editable]
		public virtual string IBaseRange
		{
			get { return m_IBaseInfo.BaseRangeName; }
			set { m_IBaseInfo.BaseRangeName = value ?? string.Empty; }
		}

		[Editable]
		public virtual float IBaseSetting
		{
			get { return m_IBaseInfo.BaseCurrentValue; }
			set { m_IBaseInfo.BaseCurrentValue = value; }
		}

		public virtual float IBasePrimaryAmps
		{
			get { return m_IBasePrimaryAmps; }
			set { m_IBasePrimaryAmps = value; }
		}
	}
}
