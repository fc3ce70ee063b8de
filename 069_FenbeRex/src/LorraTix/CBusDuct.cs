/*
 * Models a bus duct on the graph as an ElementBase whose child FLA marker is kept in step with the
 * duct's full-load amps. XML loading requires a nonzero PlotContAmp. It accepts full-load amps and
 * rated kV only when they are positive, and logs and fails otherwise. Before data updates, the
 * voltage is taken from the system voltage, the auto shift kV or the rated kV, then converted to
 * volts and pushed to all children. Default properties, including a colour table and the marker's
 * child properties, are built once and cached in static fields. Clone and Copy both go through
 * CopyFrom, which adds FLA and rated kV to the ElementBase copy.
 */
using RenvaRex;
using System; using System.Collections; 
using System.Drawing;
using FenbeRex;

namespace LorraTix
{
	public class CBusDuct : ElementBase
	{
		public const string Alias = "BusDuct";

		/// <summary>
		/// Both statics are filled on the first call to GetProgrammedDefaultProperties and reused
		/// after that.
		/// </summary>
		internal static CGraphElementColorsTableEntry DefaultColorsTable = null;
		protected static CGraphElementProperties s_DefaultProperty = null;

		protected float m_FLA;
		protected CBusDuctFLAMarker m_FLAMarker;
		internal static readonly string DefaultDeviceName = "Bus Duct";
		internal static readonly string IndexNameText = ResourceText.GetText(ResourceText.GetText("LordelinGr_Bus_Duct"));
		/// <summary>
		/// Positions into the element's child properties; FLA is slot 0, which the constructor and
		/// GetTripElements use.
		/// </summary>
		[Serializable]
		public enum ChildIndicies
		{
			FLA = 0,		// m_FLAMarker
		};

		public CBusDuct() : this(CGraphProperties.DefaultGraphElementProperty(DefaultDeviceName))
		{
		}
		public CBusDuct(CGraphProperties GraphProps)
			: this(GraphProps.GetDefaultGraphElementProperty(DefaultDeviceName))
		{
		}

		protected float m_RatedkV = UnknownValue,
			m_BasekV = UnknownValue;
		protected CoordinationFaultEnum m_FaultType = CoordinationFaultEnum.Undefined;
		/// <summary>
		/// The FLA marker takes its properties from child slot ChildIndicies.FLA of Properties,
		/// which the programmed defaults fill with the marker's own defaults.
		/// </summary>
		public CBusDuct(CGraphElementProperties Properties) : base(Properties)
		{
			InitializeComponent();
			m_Properties.m_ElementType = GetType();
			m_FLAMarker = new CBusDuctFLAMarker(m_Properties.GetChildProperties((int)ChildIndicies.FLA), this);
			m_AutoStarDamageElementType = DamageElementType.StaticLoad;
		}
		
		public override void Accept(IElementVisitor V)
		{
			V.VisitBusDuct(this);
		}

		internal override bool ApplyRequiredAttributes(Hashtable Attrs, out bool bNeedLibData)
		{
			float fTempValue = UnknownValue;
			bNeedLibData = false;
			// A missing or zero PlotContAmp rejects the element before the base attributes are
			// checked.
			if (!ProcessXMLAttribute("PlotContAmp",Attrs,ref fTempValue) || fTempValue == 0)
			{
				return false;
			}
			if (!base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
				return false;
			if (!Temporary)
				Attrs.Remove("BasekV");		// because we have no per-element editing control for this

			fTempValue = UnknownValue;
			// ContinuousAmp and KV are optional, but when present a value of zero or less logs a
			// message and fails the load.
			if (ProcessXMLAttribute("ContinuousAmp", Attrs, ref fTempValue))
            {
                if (fTempValue <= 0)
                {
                    Log(ResourceText.GetText("LordelinGr_Full_load_amps_is_not_specified"),
                             string.Format(s_XmlFormatEditTab,
                                           ResourceText.GetText(ResourceText.GetText("LordelinGr_LordelinGr_Protection"))));
                    return false;
                }
				FLA = fTempValue;
            }
			if (ProcessXMLAttribute("KV", Attrs, ref fTempValue))
			{
				if (fTempValue <= 0)
				{
					Log(ResourceText.GetText("LordelinGr_Static_Load_Rated_kV_is_not_specified"),
						string.Format(s_XmlFormatEditTab,
							ResourceText.GetText(ResourceText.GetText("LordelinGr_LordelinGr_Protection"))));
					return false;
				}
				KV = fTempValue;
			}
			return true;
		}
		internal override void ApplyDataUpdates()
		{
			// The voltage is pushed to the children before the base data update runs.
			UpdateVoltage();
			base.ApplyDataUpdates();
		}
		/// <summary>
		/// Returns the host's result, or false with no host; short-circuit values are refreshed in
		/// both cases.
		/// </summary>
		internal override bool ApplyOLElementData(IOneLineHost StarOwner)
		{
			bool bSuccess = false;
			if (StarOwner != null)
				bSuccess = StarOwner.ApplyOLElementData(this);
			UpdateShortCircuitValues();
			return bSuccess;
		}
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			base.CalculateDataPoints(ptOffset, bUpdateChainLimits);

			if (AllowLabelUpdate())
			{
				// Each label is told when the shift factor is different.
				m_Label.SetTagStatus("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1.0f));
				m_Label.UpdateStrings();
			}
		}

		[Editable]
		public override float BasekV { get { return m_BasekV; } set { m_BasekV = value; } }

		internal override object Clone()
		{
			// The cloned properties get DefaultDBID instead of the source's identifier, and the
			// duct's state is then copied over.
			CGraphElementProperties Props = (CGraphElementProperties)Properties.Clone();
			Props.m_DBID = DefaultDBID;
			CBusDuct dct = new CBusDuct(Props);
			dct.CopyFrom(this);
			return dct;
		}
		internal override void Copy(CGraphElement Other)
		{
			if (Other is CBusDuct)
				CopyFrom((CBusDuct)Other);
			else
				base.Copy(Other);
		}
		/// <summary>
		/// Beyond the ElementBase state, only FLA and rated kV are copied; FLA goes through its
		/// setter so the marker follows.
		/// </summary>
		internal void CopyFrom(CBusDuct c)
		{
			base.CopyFrom(c);
			FLA = c.FLA;
			m_RatedkV = c.m_RatedkV;
		}
		internal override string DeviceName()
		{
			return DefaultDeviceName;
		}
		internal override CoordinationFaultEnum FaultType { get { return m_FaultType; } set { m_FaultType = value;} }
		[Editable]
		public string FullLoadAmps
		{
			get { return ValueFormatter.LFormat(FLA); }
		}
		[Editable]
		public virtual float FLA
		{
			get { return m_FLA; }
			set { 
				m_FLA = value;
				// Keeps the marker's FLA equal to the duct's.
				m_FLAMarker.FLA = value;
			}
		}
		public static CGraphElementProperties GetDefaultProperties()
		{
			CGraphElementProperties gep = CGraphProperties.FindGlobalElementProperty(DefaultDeviceName);
			if (gep != null)
				return gep;
			return GetProgrammedDefaultProperties();
		}
		/// <summary>
		/// Uses the base plot voltage when it is a valid log value, then the rated kV, and
		/// otherwise returns UnknownValue.
		/// </summary>
		internal override float GetPlotkV(out DBID BusDbid)
		{
			float fValue = BaseGetPlotkV(out BusDbid);
			if (CMathLib.ValidLogFloat(fValue))
				return fValue;
			if (CMathLib.ValidLogFloat(m_RatedkV))
				return m_RatedkV;
			return UnknownValue;
		}
		public static CGraphElementProperties GetProgrammedDefaultProperties()
		{
			if (s_DefaultProperty == null)
			{
				DefaultColorsTable = new CGraphElementColorsTableEntry(DefaultDeviceName,
					new CGraphElementColorFillProperty[]{
						new CGraphElementColorFillProperty(System.Drawing.Color.Blue, LORDELINLineStyleEnum.Solid, 1.0f),
						new CGraphElementColorFillProperty(System.Drawing.Color.Green, LORDELINLineStyleEnum.Solid, 1.0f),
						new CGraphElementColorFillProperty(System.Drawing.Color.Black, LORDELINLineStyleEnum.Solid, 1.0f),
						new CGraphElementColorFillProperty(System.Drawing.Color.Brown, LORDELINLineStyleEnum.Solid, 1.0f),
						new CGraphElementColorFillProperty(System.Drawing.Color.Gold, LORDELINLineStyleEnum.Solid, 1.0f),
						new CGraphElementColorFillProperty(System.Drawing.Color.Red, LORDELINLineStyleEnum.Solid, 1.0f),
						new CGraphElementColorFillProperty(System.Drawing.Color.Aqua, LORDELINLineStyleEnum.Solid, 1.0f),
						new CGraphElementColorFillProperty(System.Drawing.Color.DarkMagenta, LORDELINLineStyleEnum.Solid, 1.0f),
						new CGraphElementColorFillProperty(System.Drawing.Color.Teal, LORDELINLineStyleEnum.Solid, 1.0f),
						new CGraphElementColorFillProperty(System.Drawing.Color.Orange, LORDELINLineStyleEnum.Solid, 1.0f),
				});

				s_DefaultProperty = new CGraphElementProperties(DefaultDeviceName, IndexNameText, DefaultColorsTable, typeof(CBusDuct));
				s_DefaultProperty.m_SkipLevel = false;
				// The marker's defaults are cloned before being attached, so the duct's property
				// tree holds its own copy.
				CGraphElementProperties FLAProps = CBusDuctFLAMarker.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
				s_DefaultProperty.AddChildProperties(FLAProps);
				s_DefaultProperty.SetEditPosition(false);	// false for all
				s_DefaultProperty.m_UserAdjustable = false;
			}
			
			return s_DefaultProperty;
		}
		internal override ArrayList GetTripElements(int Index1, int Index2, DBID cdDBID)
		{
			ArrayList Elements = new ArrayList();// (Index1 < 0) ? our local tripping elements : children's trip elements
			// A negative Index1 and index 0 both return the marker's trip elements; any other
			// index returns an empty list.
			if (0 > Index1)
			{
				m_FLAMarker.GetTripElements(Elements);
			}
			else
			{
				int ChildIdx = Index1;
				if (ChildIdx == (int)ChildIndicies.FLA)
				{
					m_FLAMarker.GetTripElements(Elements);
				}
			}
			return Elements;
		}
		internal override string IndexName { get { return IndexNameText; } }
		public float KV
		{
			get { return m_RatedkV; }
			set { m_RatedkV = value; }
		}
		[Editable]
		public override float ScaleFactor
		{
			get { return base.ScaleFactor; }
			set { base.ScaleFactor = value; }
		}

		/// <summary>
		/// The kV comes from GetVoltage and is replaced by AutoShiftkV in auto star mode when that
		/// value is valid. A value of zero or less falls back to the rated kV, and a message is
		/// logged when that is not positive either. A valid kV is scaled to volts, so 13.8 kV
		/// becomes 13800 V; otherwise UnknownValue reaches the group and its children.
		/// </summary>
		protected void UpdateVoltage()
		{
			float kV = GetVoltage();

			if (AutoStarGraphMode && CMathLib.ValidLogFloat(AutoShiftkV))
                kV = AutoShiftkV;

			if (0 >= kV)
			{
				kV = m_RatedkV;
				if (0 >= kV)
				{
	 				LogTemporaryMessage(ResourceText.GetText("LordelinGr_using_machine_rated_kV_as_Reference_kV"),
						string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Protection")));
				}
			}
			float RawVoltage = UnknownValue;
			if (CMathLib.ValidLogFloat(kV))
				RawVoltage = kV * 1000.0f;
			SetRawVoltageWithChildren(RawVoltage);
		}
		internal override void UpdateShortCircuitValues()
		{
			if (!Temporary)
				BasekV = GetProjectValue(DBID, "BasekV", -1f);
		}
		public override string GetDefaultTabForMismatchedkVWarningMessage()
		{
			return ResourceText.GetText("LordelinGr_Edit_tab_Info");
		}
		internal override string EditPath { get { return string.Format(s_XmlFormatEditTab, ResourceText.GetText(ResourceText.GetText("LordelinGr_LordelinGr_Protection"))); } }
	}
}
