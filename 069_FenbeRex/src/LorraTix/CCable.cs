using System.Drawing;
using FenbeRex;
using RenvaRex;

namespace LorraTix
{
	/// <summary>
	/// A cable: its damage curves, ampacity tick mark, short-circuit protection arrow and R-X
	/// branch, with the ratings the host gives (conductors per phase, allowable ampacity, the
	/// short-circuit protective device).
	/// </summary>
	public partial class CCable : ElementBase
	{
		internal static readonly string s_DeviceName = "Cable";
		internal static readonly string s_DeviceDisplayName = ResourceText.GetText("LordelinGr_Cable");
		internal static CGraphElementColorsTableEntry s_ColorSequence = null;
		protected static CGraphElementProperties s_DefaultProperty = null;

		protected int m_ConductorsPerPhase = 1;
		protected float m_AmpacityAllowable = UnknownValue;
		protected string m_SCProtectionName = string.Empty;
		protected string m_SCProtectionOpt = string.Empty;
		protected DBID m_SCProtectionDBID;
		protected bool m_DeviceBritishStandard;
		protected CGraphElement m_PhaseCurve;
		protected CCableAmpacityTickMark m_AmpacityTick;

		public CCable()
			: this(GetDefaultProperties())
		{
		}

		public CCable(CGraphElementProperties Properties)
			: base(Properties)
		{
			m_Properties.m_ElementType = GetType();
			// Slot 0 holds the phase damage curve's properties; the tick mark adds itself to this cable.
			m_PhaseCurve = new CCableDamageCurvePhase(Properties.ely(0));
			Add(m_PhaseCurve);
			m_AmpacityTick = new CCableAmpacityTickMark(CCableAmpacityTickMark.GetTickDefaultProperties(), this);
		}

		/// <summary>
		/// The host gives the cable its one-line data (conductors per phase, allowable ampacity) and
		/// the phase damage curve the same cable's size, conductor and insulation.
		/// </summary>
		internal override bool ApplyOLElementData(IOneLineHost StarOwner)
		{
			bool bSuccess = false;
			if (StarOwner != null)
			{
				bSuccess = StarOwner.ApplyOLElementData(this);
				m_PhaseCurve.Name = Name;
				m_PhaseCurve.DBID = DBID;
				bSuccess |= StarOwner.ApplyOLElementData(m_PhaseCurve);
				((CCableDamageCurvePhase)m_PhaseCurve).ConductorsPerPhase = m_ConductorsPerPhase;
				m_AmpacityTick.Enabled = AmpacityAllowable > 0;
				if (m_AmpacityTick.AllowLabelUpdate())
					m_AmpacityTick.Label.UpdateStrings(); // the marker's label shows the ampacity given
				if (bSuccess)
					OnLayoutChanged();
			}
			return bSuccess;
		}

		internal static CGraphElementProperties GetDefaultProperties()
		{
			CGraphElementProperties props = CGraphProperties.FindGlobalElementProperty(s_DeviceName);
			if (null != props)
				return props;
			return GetProgrammedDefaultProperties();
		}

		internal static CGraphElementProperties GetProgrammedDefaultProperties()
		{
			if (null == s_DefaultProperty)
			{
				s_ColorSequence = new CGraphElementColorsTableEntry(s_DeviceName, new CGraphElementColorFillProperty[] {
					new CGraphElementColorFillProperty(Color.Red),
					new CGraphElementColorFillProperty(Color.Maroon),
					new CGraphElementColorFillProperty(Color.OrangeRed),
					new CGraphElementColorFillProperty(Color.Brown)
				});
				s_DefaultProperty = new CGraphElementProperties(s_DeviceName, s_DeviceDisplayName, s_ColorSequence, new string[0], typeof(CCable));
				s_DefaultProperty.ReplaceOrAddChild(new CGraphElementProperties(CTransmissionLine.CableDeviceNames[0], CTransmissionLine.CableDisplayNames[0], s_ColorSequence, new string[0], typeof(CCableDamageCurvePhase)));
			}
			return s_DefaultProperty;
		}

		[Editable]
		public int ConductorsPerPhase
		{
			get { return m_ConductorsPerPhase; }
			set { m_ConductorsPerPhase = value; }
		}

		[Editable]
		public float AmpacityAllowable
		{
			get { return m_AmpacityAllowable; }
			set { m_AmpacityAllowable = value; }
		}

		[Editable]
		public string SCProtectionName
		{
			get { return m_SCProtectionName; }
			set { m_SCProtectionName = value ?? string.Empty; }
		}

		[Editable]
		public string SCProtectionOpt
		{
			get { return m_SCProtectionOpt; }
			set { m_SCProtectionOpt = value ?? string.Empty; }
		}

		public DBID SCProtectionDBID
		{
			get { return m_SCProtectionDBID; }
			set { m_SCProtectionDBID = value; }
		}

		public bool DeviceBritishStandard
		{
			get { return m_DeviceBritishStandard; }
			set { m_DeviceBritishStandard = value; }
		}

		/// <summary>The phase conductor's damage curve.</summary>
		internal CGraphElement PhaseCurve
		{
			get { return m_PhaseCurve; }
			set { m_PhaseCurve = value; }
		}
	}
}
