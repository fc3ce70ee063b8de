/*
 * Provides the AC and DC low-voltage breaker graph elements built on CLVCB. Before handing stored
 * properties to base.ApplyProperties, each breaker rewrites generic trip-device element types into
 * its voltage-specific classes. Its TripType setter swaps in the default properties for the chosen
 * trip kind, keeping the same DBID, and creates new phase (and, for solid-state, ground) trip
 * devices. It then copies back the extra children and the fault arrow properties. The DC breaker
 * also fans single edited short-circuit values into several fields, builds four fault arrows, and
 * caches its lazily built default properties in a static field.
 */
using RenvaRex;
using System;
using System.Drawing;
using System.Windows.Forms;

using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// An AC LV circuit breaker.
	/// </summary>
	public class AcCircuitBreaker : CLVCB
	{
		public AcCircuitBreaker(): base(LVCBVoltageEnum.AC)
		{
		}

		public AcCircuitBreaker(CGraphElementProperties Properties): base(Properties, LVCBVoltageEnum.AC)
		{
		}

		#region Startup

		/// <summary>
		/// Builds a new breaker on the given properties, then copies this instance's state into it
		/// with CopyFrom.
		/// </summary>
		internal override object Clone(CGraphElementProperties Props)
		{
			AcCircuitBreaker retval = new AcCircuitBreaker(Props);
			retval.CopyFrom(this);
			return retval;
		}

		/// <summary>
		/// Maps each generic trip-device type to its AC counterpart; any other type, and a null
		/// argument, is left unchanged.
		/// </summary>
		private static void ConvertLVSSTMaintenanceProperties(CGraphElementProperties Props)
		{
			if (Props != null)
			{
				if (Props.m_ElementType == typeof(ElectroMechanicalTrip))
					Props.m_ElementType = typeof(CACEM);
				else if (Props.m_ElementType == typeof(CLVSST))
					Props.m_ElementType = typeof(CACLVSST);
				else if (Props.m_ElementType == typeof(CMCP))
					Props.m_ElementType = typeof(CoordinatedProtectionElement);
				else if (Props.m_ElementType == typeof(ThermalMagneticTripElement))
					Props.m_ElementType = typeof(CACTM);
				else if (Props.m_ElementType == typeof(LVSSTMaintenance))
					Props.m_ElementType = typeof(LVSSTACMaintenance);
			}
		}

		/// <summary>
		/// The rewrite must run before base.ApplyProperties so the base sees AC types. Only the
		/// top-level CLVCB type and the direct children are converted; deeper descendants are not
		/// visited.
		/// </summary>
		internal override void ApplyProperties(CGraphElementProperties Props)
		{
			if (Props != null)
			{
				if (Props.m_ElementType == typeof(CLVCB))
					Props.m_ElementType = typeof(AcCircuitBreaker);
				if (Props.m_ChildProps != null)
				{
					foreach (CGraphElementProperties p in Props.m_ChildProps)
					{
						ConvertLVSSTMaintenanceProperties(p);
					}
				}
			}

			base.ApplyProperties(Props);
		}

		#endregion

		#region Property overrides

		public override CLVCB.CBTripTypeEnum TripType
		{
			set
			{
				// Assigning the current value is a no-op, so properties and trip devices are not
				// rebuilt needlessly.
				if (value != m_TripType)
				{
					// The DBID and the old property set are captured before the switch so the new
					// defaults keep the same id and the old children can be copied back
					// afterwards.
					DBID id = this.DBID;
					CGraphElementProperties CurProps = this.m_Properties;
					switch(value)
					{
						case CLVCB.CBTripTypeEnum.SolidStateTrip:
							this.m_Properties = Owner.GetGraphProperties().GetDefaultGraphElementProperty(CLVSST.s_DeviceName);
							this.m_Properties.DBID = id;
							this.PhTripDevice = new CACLVSST(this, CoordinationFaultEnum.Phase);
							this.GrdTripDevice = new CACLVSST(this, CoordinationFaultEnum.Ground);
							AddMaintenanceElement(new LVSSTACMaintenance(this, CLVSST.Maints.ShortTime));
							AppendMaintenanceElement(new LVSSTACMaintenance(this, CLVSST.Maints.Instantaneous));
							break;
						case CLVCB.CBTripTypeEnum.ThermalMagnetic:
							this.m_Properties = Owner.GetGraphProperties().GetDefaultGraphElementProperty(ThermalMagneticTripElement.s_DeviceName);
							this.m_Properties.DBID = id;
							this.PhTripDevice = new CACTM(this, CoordinationFaultEnum.Phase);
							this.GrdTripDevice = null;
							break;
						case CLVCB.CBTripTypeEnum.ElectroMechanical:
							this.m_Properties = Owner.GetGraphProperties().GetDefaultGraphElementProperty(ElectroMechanicalTrip.s_DeviceName);
							this.m_Properties.DBID = id;
							this.PhTripDevice = new CACEM(this, CoordinationFaultEnum.Phase);
							this.GrdTripDevice = null;
							break;
						case CLVCB.CBTripTypeEnum.MotorCircuitProtector:
							this.m_Properties = Owner.GetGraphProperties().GetDefaultGraphElementProperty(CMCP.s_DeviceName);
							this.m_Properties.DBID = id;
							this.PhTripDevice = new CoordinatedProtectionElement(this, CoordinationFaultEnum.Phase);
							this.GrdTripDevice = null;
							break;
						// An unlisted trip type keeps the current properties and only clears both
						// trip devices.
						default:
							this.PhTripDevice = null;
							this.GrdTripDevice = null;
							break;
					}
					// The loop below copies old children from the new set's child count up to the
					// old count minus the fault arrows. For example, with 2 new children, 6 old
					// children and 4 arrows, only old index 2 is copied. In the default case the
					// sets are the same, so the range is empty.
					this.m_TripType = value;

					// Restore any sub-elements that do not pertain to CBs.
					for(int i=this.m_Properties.ChildCount; i<CurProps.ChildCount - this.m_FaultArrows.Length; i++)
						this.m_Properties.AddChild(CurProps.GetChild(i));
					// Fault arrow properties are appended only when a new property set replaced
					// the old one; otherwise they are already present.
					if (this.m_Properties != CurProps)
						for(int i=0; i<this.m_FaultArrows.Length; i++)
							this.m_Properties.AddChild(this.m_FaultArrows[i].Properties);
				}
			}
			get{return this.m_TripType;}
		}

		#endregion
	}

	/// <summary>
	/// A DC LV circuit breaker.
	/// </summary>
	public class DcCircuitBreaker : CLVCB
	{
		/// <summary>
		/// Starts from the global default properties registered under the DC device name.
		/// </summary>
		public DcCircuitBreaker() : this(CGraphProperties.DefaultGraphElementProperty(DcDeviceName))
		{
		}

		public DcCircuitBreaker(CGraphElementProperties Properties) : base(Properties, LVCBVoltageEnum.DC)
		{
		}

		internal override string DeviceName() { return DcDeviceName;}

		#region Properties

		/// <summary>
		/// Follows the same steps as the AC setter, but solid-state uses DcVoltageSource for both
		/// phase and ground, and the other kinds use the DC device classes.
		/// </summary>
		public override CLVCB.CBTripTypeEnum TripType
		{
			set
			{
				if (value != m_TripType)
				{
					DBID id = this.DBID;
					CGraphElementProperties CurProps = this.m_Properties;
					switch(value)
					{
						case CBTripTypeEnum.SolidStateTrip:
							this.m_Properties = Owner.GetGraphProperties().GetDefaultGraphElementProperty(CLVSST.s_DeviceName);
							this.m_Properties.DBID = id;
							this.PhTripDevice = new DcVoltageSource(this, CoordinationFaultEnum.Phase);
							this.GrdTripDevice = new DcVoltageSource(this, CoordinationFaultEnum.Ground);
							AddMaintenanceElement(new LVSSTDCMaintenance(this, CLVSST.Maints.ShortTime));
							AppendMaintenanceElement(new LVSSTDCMaintenance(this, CLVSST.Maints.Instantaneous));
							break;
						case CBTripTypeEnum.ThermalMagnetic:
							this.m_Properties = Owner.GetGraphProperties().GetDefaultGraphElementProperty(ThermalMagneticTripElement.s_DeviceName);
							this.m_Properties.DBID = id;
							this.PhTripDevice = new DcCtmElement(this, CoordinationFaultEnum.Phase);
							this.GrdTripDevice = null;
							break;
						case CBTripTypeEnum.ElectroMechanical:
							this.m_Properties = Owner.GetGraphProperties().GetDefaultGraphElementProperty(ElectroMechanicalTrip.s_DeviceName);
							this.m_Properties.DBID = id;
							this.PhTripDevice = new CDCEM(this, CoordinationFaultEnum.Phase);
							this.GrdTripDevice = null;
							break;
						case CBTripTypeEnum.MotorCircuitProtector:
							this.m_Properties = Owner.GetGraphProperties().GetDefaultGraphElementProperty(CMCP.s_DeviceName);
							this.m_Properties.DBID = id;
							this.PhTripDevice = new CoordinatedProtectionElement(this, CoordinationFaultEnum.Phase);
							this.GrdTripDevice = null;
							break;
						default:
							this.PhTripDevice = null;
							this.GrdTripDevice = null;
							break;
					}
					this.m_TripType = value;

					// Restore any sub-elements that do not pertain to CBs.
					for(int i=this.m_Properties.ChildCount; i<CurProps.ChildCount - this.m_FaultArrows.Length; i++)
						this.m_Properties.AddChild(CurProps.GetChild(i));
					if (this.m_Properties != CurProps)
						for(int i=0; i<this.m_FaultArrows.Length; i++)
							this.m_Properties.AddChild(this.m_FaultArrows[i].Properties);
				}
			}
			get{return this.m_TripType;}
		}

		[Editable]
		public float BaseV
		{
			// Voltage is held in kV; for example, BasekV 0.48 reads back as 480. The setter also
			// records the value as RawVoltage.
			get { return 1000 * BasekV; }
			set
			{
				RawVoltage = value;
				BasekV = value / 1000f;
			}
		}

		/// <summary>
		/// Finds the first fault arrow child in the defaults and in this breaker's own properties
		/// and returns the index difference. For example, default index 2 and own index 4 give 2.
		/// It returns 0 when the defaults are null or either list has no arrow.
		/// </summary>
		internal override int FaultArrowDefaultPropertyOffset(CGraphElementProperties DefaultProps)
		{
			if(DefaultProps != null)
			{
				int nFAIndex = -1;
				for (int i=0; i<DefaultProps.ChildCount; i++)
				{
					Type CT = DefaultProps.GetChild(i).m_ElementType;
					if (CT == typeof(FenbeRex.FaultArrowElement) || CT == typeof(CFaultArrow))
					{
						nFAIndex = i;
						break;
					}
				}
				int nFaIndexVSPC = -1;
				for (int i=0; i<Properties.ChildCount; i++)
				{
					Type CT = Properties.GetChild(i).m_ElementType;
					if (CT == typeof(FenbeRex.FaultArrowElement) || CT == typeof(CFaultArrow))
					{
						nFaIndexVSPC = i;
						break;
					}
				}
				if (0 <= nFAIndex && 0 <= nFaIndexVSPC)
					return(nFaIndexVSPC - nFAIndex);
			}
			return 0;
		}

		[Editable]
		public bool FaultArrow
		{
			// Reading reports only the first arrow and gives false when there are none; writing
			// sets every arrow.
			get{return 0<m_FaultArrows.Length && m_FaultArrows[0].Enabled;}
			set {for(int i=0; i<m_FaultArrows.Length; i++) m_FaultArrows[i].Enabled = value;}
		}

		[Editable]
		public float TotalFaultkA
		{
			// Reads only the asymmetrical phase total, but a write puts the same value into all
			// six total fields, including the minimums.
			get {return this.m_TotalAsymPhasekA;}
			set 
			{
				this.m_TotalAsymPhasekA = value;
				this.m_TotalAsymLGkA = value;
				this.m_TotalSymPhasekA = value;
				this.m_TotalSymLGkA = value;
				this.m_TotalSymPhasekAMin = value;
				this.m_TotalSymLGkAMin = value;
			}
		}

		[Editable]
		public float UDBaseV
		{
			// The raw value is always stored, but the kV copy changes only when ValidLogFloat
			// accepts the value; otherwise it keeps its previous value.
			get {return this.m_UDBaseV;}
			set 
			{
				m_UDBaseV = value;
				if (CMathLib.ValidLogFloat(value))
					this.m_UDBasekV = value/1000f;
			}
		}

		[Editable]
		public float UDFaultkA
		{
			// Reads the phase value; a write sets phase and ground alike.
			get {return this.m_UDPhasekA;}
			set
			{
				this.m_UDGroundkA = value;
				this.m_UDPhasekA = value;
			}
		}


		[Editable]
		public float UDFaultkAMin
		{
			// Same pairing as UDFaultkA, for the minimum values.
			get {return this.m_UDPhasekAMin;}
			set
			{
				this.m_UDGroundkAMin = value;
				this.m_UDPhasekAMin = value;
			}
		}


		internal override void UpdateShortCircuitValues()
		{
			// Temporary breakers skip the project lookup. Values are assigned through BaseV and
			// TotalFaultkA so each fans out into its dependent fields, with -1 passed as the
			// lookup fallback.
			if (!Temporary)
			{
				BaseV = GetProjectValue(DBID, "BaseV", -1f);
				TotalFaultkA = GetProjectValue(DBID, "TotalFaultkA", -1f);
			}
		}

		[Editable]
		public override string FaultCalculationType
		{
			get
			{ 
				// The displayed text depends only on SystemCalculated.
				if (this.SystemCalculated)
					return ResourceText.GetText("LordelinGr_Calc");
				else
					return ResourceText.GetText("LordelinGr_UD");
			}
		}


		#endregion

		#region Startup

		/// <summary>
		/// Serves as the lookup key for the global properties and as the name of the cached default
		/// set.
		/// </summary>
		internal static readonly string DcDeviceName = "DC Circuit Breaker";
		internal static readonly string s_DeviceNameLoc = ResourceText.GetText("LordelinGr_DC_Circuit_Breaker");
		/// <summary>
		/// Filled on the first CreateDefaultProperties call and reused afterwards.
		/// </summary>
		internal static CGraphElementProperties defaultProperties = null;

		internal override void InitializeSubElements()
		{
			// The phase arrow uses child 2, the fault arrow entry in the default layout. The other
			// three arrows share one cloned property object, falling back to a clone of child 2
			// when the arrow defaults cannot be cast.
			this.m_FaultArrowPh = new FaultArrowElement(this, this.GetChildProperties(2), "Fault", CoordinationFaultEnum.Phase, 0);
			CGraphElementProperties GEP = FaultArrowElement.GetDefaultProperties().Clone() as CGraphElementProperties;
			if (GEP == null)
				GEP = this.GetChildProperties(2).Clone() as CGraphElementProperties;
			this.m_FaultArrowLG = new FaultArrowElement(this, GEP, "Fault", CoordinationFaultEnum.Ground, FaultArrowKind.Ground);
			this.m_FaultArrowPhMin = new FaultArrowElement(this, GEP, "Fault", CoordinationFaultEnum.Phase, 0, 0);
			this.m_FaultArrowLGMin = new FaultArrowElement(this, GEP, "Fault", CoordinationFaultEnum.Ground, FaultArrowKind.Ground, 0);
			// Order is phase, ground, phase minimum, ground minimum; the two minimum arrows get a
			// selection index offset of 1.
			this.m_FaultArrows = new CFaultArrow[] {m_FaultArrowPh, m_FaultArrowLG, m_FaultArrowPhMin, m_FaultArrowLGMin};
			this.m_FaultArrowPhMin.SelectionIndexOffset = 1;
			this.m_FaultArrowLGMin.SelectionIndexOffset = 1;
		}

		internal override CGraphElementProperties DefaultProperties()
		{
			// Without a graph or a load key, falls back to the global or built defaults; otherwise
			// looks up what the graph saved.
			if (this.Graph == null || string.IsNullOrEmpty(this.Graph.GetGraphPropertiesLoadKey()))
				return GetDefaultProperties();
			return LoadDefaultProperty(this.Graph.GetSavedGraphProperties(), this);
		}


		/// <summary>The properties the graph saved for Element; the defaults when it saved none.</summary>
		internal static CGraphElementProperties LoadDefaultProperty(CGraphProperties SavedProperties, CGraphElement Element)
		{
			CGraphElementProperties saved = CMotorCurveElement.FindSavedProperties(SavedProperties, Element);
			return saved ?? GetDefaultProperties();
		}

		internal static CGraphElementProperties GetDefaultProperties()
		{
			// A globally registered set wins; only when none exists is the cached set built or
			// reused.
			CGraphElementProperties retval = CGraphProperties.FindGlobalElementProperty(DcDeviceName);
			if (retval != null)
				return retval;
			return CreateDefaultProperties();
		}

		internal static CGraphElementProperties CreateDefaultProperties()
		{
			if (defaultProperties == null)
			{
				// Child layout: 0 is the phase trip device, 1 is the ground trip device (hidden
				// and not user-adjustable), and 2 is the fault arrow, the index other methods
				// read.
				defaultProperties = new CGraphElementProperties(DcDeviceName, s_DeviceNameLoc, Color.Blue, Color.Ivory, new string [] {}, typeof(CLVCB));
				defaultProperties.m_UserAdjustable = false;
				CGraphElementProperties p1 = defaultProperties.Clone() as CGraphElementProperties;
				p1.DBID = "Trip device - Phase";
				p1.Title = ResourceText.GetText("Trip_device_Phase");
				p1.DrawShellClone = false;
				p1.m_SkipLevel = true;
				CGraphElementProperties p2 = defaultProperties.Clone() as CGraphElementProperties;
				p2.Visible = false;
				p2.m_UserAdjustable = false;
				p2.DBID = "Trip device - Ground";
				p2.Title = ResourceText.GetText("Trip_device_Ground");
				p2.m_SkipLevel = true;
				defaultProperties.AddChild(p1);
				defaultProperties.AddChild(p2);

				p1 = FaultArrowElement.GetDefaultProperties().Clone() as CGraphElementProperties;
				p1.DrawShellClone = false;
				p1.DBID = "Fault Arrow";
				p1.Title = ResourceText.GetText("Fault");
				defaultProperties.AddChild(p1);
			}
			return defaultProperties;
		}

		internal static void UpgradeLegacyProperties(CGraphElementProperties p, ref bool bRet)
		{
			// Applies only to properties saved below version 12.502; child 2 is expected to be the
			// fault arrow.
			if (p != null && 12.502f > p.m_Version)
			{
				CGraphElementProperties pProtLevel = p.GetChild(2);
				FaultArrowElement.MigrateLegacyArrowFlags(pProtLevel, ref bRet);
			}
		}

		internal override object Clone(CGraphElementProperties Props)
		{
			DcCircuitBreaker retval = new DcCircuitBreaker(Props);
			retval.CopyFrom(this);
			return retval;
		}

		/// <summary>
		/// Like the AC mapping but with DC classes. It also turns CFaultArrow into
		/// FaultArrowElement, refreshing its label templates, and turns CLVCB into
		/// DcCircuitBreaker.
		/// </summary>
		private static void ConvertLVSSTMaintenanceProperties(CGraphElementProperties Props)
		{
			if (Props != null)
			{
				if (Props.m_ElementType == typeof(ElectroMechanicalTrip))
					Props.m_ElementType = typeof(CDCEM);
				else if (Props.m_ElementType == typeof(CLVSST))
					Props.m_ElementType = typeof(DcVoltageSource);
				else if (Props.m_ElementType == typeof(CMCP))
					Props.m_ElementType = typeof(CoordinatedProtectionElement);
				else if (Props.m_ElementType == typeof(ThermalMagneticTripElement))
					Props.m_ElementType = typeof(DcCtmElement);
				else if (Props.m_ElementType == typeof(LVSSTMaintenance))
					Props.m_ElementType = typeof(LVSSTDCMaintenance);
				else if (Props.m_ElementType == typeof(CFaultArrow))
				{
					Props.m_ElementType = typeof(FaultArrowElement);
					Props.m_LabelProperties.Update(ArrowLabel.GetAllTemplates(), FaultLabelValues.GetDefaultValues());
				}
				else if (Props.m_ElementType == typeof(CLVCB))
					Props.m_ElementType = typeof(DcCircuitBreaker);		// ours
			}
		}

		internal override void ApplyProperties(CGraphElementProperties Props)
		{
			if (Props != null)
			{
				// Unlike the AC breaker, the top-level properties go through the same converter as
				// the children.
				ConvertLVSSTMaintenanceProperties(Props);
				if (Props.m_ChildProps != null)
				{
					// Replace any DC trip device types.
					foreach (CGraphElementProperties p in Props.m_ChildProps)
					{
						ConvertLVSSTMaintenanceProperties(p);
					}
				}
			}

			base.ApplyProperties(Props);
		}

		public override void SetPhaseGroup(IOneLineHost OwnerCallBack)
		{
			// OwnerCallBack is not used. Both phase arrows must exist, which holds only after
			// InitializeSubElements; then their fault ids are cleared, and the ground arrows are
			// left untouched.
			if (null == m_FaultArrowPh || null == m_FaultArrowPhMin)
				return;

			m_FaultArrowPh.SetFaultId(string.Empty);
			m_FaultArrowPhMin.SetFaultId(string.Empty);
		}

		#endregion
	}
}
