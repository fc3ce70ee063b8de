/*
 * Models a thermal-magnetic breaker trip as a composite graph element that owns a thermal pickup
 * curve, a magnetic pickup with its smoothing, delay and delay-points curves, and a
 * circuit-breaker override group. The constructor creates and wires every child. Setting
 * properties such as ThermalTrip, MagneticTrip or their names pushes the value into the matching
 * child, recalculates the data points and raises change events to listeners and to the owner
 * breaker. Scale factors, label string visibility and the joined drawing path are derived from the
 * two main curves. Static defaults, including a ten-entry colour sequence, are created lazily and
 * shared by every instance.
 */
using RenvaRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace LorraTix
{
	public partial class ThermalMagneticTripElement : FenbeRex.ProtectiveDeviceElement
	{
		/// <summary>
		/// Builds an element from the global default properties for this device name, with no
		/// explicit label properties and a phase fault type.
		/// </summary>
		public ThermalMagneticTripElement()
			: this(CGraphProperties.DefaultGraphElementProperty(LorraTix.ThermalMagneticTripElement.s_DeviceName), null, CoordinationFaultEnum.Phase)
		{
		}
		/// <summary>
		/// Uses the owning breaker's properties, and then records that breaker as the owner once
		/// the main constructor has built the children.
		/// </summary>
		public ThermalMagneticTripElement(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType)
			: this(OwnerElement.Properties, null, TripFaultType)
		{
			this.OwnerElement = OwnerElement;
		}
		/// <summary>
		/// Picks the properties for the given fault type before the base constructor runs. Each
		/// child curve needs a reference to this element, and the two smoothing curves also need
		/// the curves they join, so the pickup, delay, override and override curve must exist
		/// before their smoothing objects are built. When LabelProperties is null, the label
		/// properties held in the element's own properties are used.
		/// </summary>
		public ThermalMagneticTripElement(CGraphElementProperties Properties, CLabelProperties LabelProperties, CoordinationFaultEnum TripFaultType) : base(FenbeRex.ITripDevice.SelectFaultProperties(Properties, TripFaultType), TripFaultType)
		{
			this.m_Thermal = new FenbeRex.FixedTripParent(this);
			this.m_MagneticPickup = new FenbeRex.TmAdjustedPdCurve(this);
			this.m_MagneticDelay = new FenbeRex.MagneticDelayCurve(this);
			this.m_MagneticDelayPoints = new FenbeRex.MagneticDelayPointsCurve(this);
			this.m_MagneticSmoothing = new FenbeRex.MagneticSmoothingCurve(this, this.m_MagneticPickup, this.m_MagneticDelay);
			// A minimum radius of 0 is the starting value; SetMagneticSmoothing can later replace
			// both radii.
			this.m_MagneticSmoothing.SetMinimumRadius(0f);
			this.m_CBOverride = new FenbeRex.CircuitBreakerOverride(this);
			this.m_CBOverrideCurve = new FenbeRex.OverrideTripCurve((FenbeRex.CompositeGraphElement)this, this.m_CBOverride);
			this.m_CBOverrideSmoothing = new FenbeRex.OverrideSmoothing(this, this.m_CBOverride, this.m_CBOverrideCurve, this.Properties);
			// Registers every child with the composite base so that they take part in its shared
			// handling.
			base.AddChildren(new FenbeRex.TripCurvePair[]
			{
				this.m_Thermal,
				this.m_MagneticPickup,
				this.m_MagneticSmoothing,
				this.m_MagneticDelay,
				this.m_MagneticDelayPoints,
				this.m_CBOverride,
				this.m_CBOverrideSmoothing,
				this.m_CBOverrideCurve
			});
			this.m_Properties.m_ElementType = base.GetType();
			if (LabelProperties == null)
			{
				LabelProperties = this.Properties.m_LabelProperties;
			}
			base.Label = new FenbeRex.ThermalMagneticTripLabel(this, LabelProperties);
			// The element and each of its eight children get the same TM type.
			this.m_AutoStarPdType = ProtectionDeviceType.TM;
			this.m_Thermal.AutoStarPdType = ProtectionDeviceType.TM;
			this.m_MagneticPickup.AutoStarPdType = ProtectionDeviceType.TM;
			this.m_MagneticSmoothing.AutoStarPdType = ProtectionDeviceType.TM;
			this.m_MagneticDelay.AutoStarPdType = ProtectionDeviceType.TM;
			this.m_MagneticDelayPoints.AutoStarPdType = ProtectionDeviceType.TM;
			this.m_CBOverride.AutoStarPdType = ProtectionDeviceType.TM;
			this.m_CBOverrideCurve.AutoStarPdType = ProtectionDeviceType.TM;
			this.m_CBOverrideSmoothing.AutoStarPdType = ProtectionDeviceType.TM;
		}
		protected override void InitializeComponent()
		{
			base.InitializeComponent();
		}
		/// <summary>
		/// The properties are cloned and their DBID is reset to the default, so the clone does not
		/// carry the source's database identity. The new element is built from those properties,
		/// then Copy brings over the settings and SetOwner attaches it to the same owner.
		/// </summary>
		internal override object Clone()
		{
			CGraphElementProperties Properties = (CGraphElementProperties)this.Properties.Clone();
			Properties.m_DBID = CGraphElement.DefaultDBID;
			LorraTix.ThermalMagneticTripElement clone = new LorraTix.ThermalMagneticTripElement(Properties, Properties.m_LabelProperties, this.m_TripFaultType);
			clone.Copy(this);
			clone.SetOwner(this.OwnerElement);
			return clone;
		}
		/// <summary>
		/// StartSettingValues and EndSettingValues bracket the whole copy, so these field and child
		/// updates happen as one batch. Each child copies from its counterpart on Other; the
		/// availability flags are set directly, without going through the setters that would also
		/// change the children's Available flags.
		/// </summary>
		internal void Copy(LorraTix.ThermalMagneticTripElement Other)
		{
			this.StartSettingValues();
			base.CopyFrom((FenbeRex.ElementCopyBase)Other);
			this.m_ThermalAvailable = Other.m_ThermalAvailable;
			this.m_Thermal.CopyFrom(Other.m_Thermal);
			this.m_MagneticAvailable = Other.m_MagneticAvailable;
			this.m_MagneticPickup.CopyFrom(Other.m_MagneticPickup);
			this.m_MagneticSmoothing.CopyFrom((FenbeRex.SmoothingElementBase)Other.m_MagneticSmoothing);
			this.m_MagneticDelay.CopyFrom(Other.m_MagneticDelay);
			this.m_MagneticDelayPoints.CopyFrom((FenbeRex.TripPointsCurve)Other.m_MagneticDelayPoints);
			this.m_GroundTripAmps = Other.m_GroundTripAmps;
			this.m_GroundDelay = Other.m_GroundDelay;
			this.m_HasGFI = Other.m_HasGFI;
			this.m_TCCID = Other.m_TCCID;
			this.m_TCCRevision = Other.m_TCCRevision;
			this.m_TCCNotes = Other.m_TCCNotes;
			((FenbeRex.IOverrideCopyable)this.m_CBOverride).CopyOverrideFrom(Other.m_CBOverride);
			this.m_CBOverrideCurve.CopyFrom(Other.m_CBOverrideCurve);
			this.m_CBOverrideSmoothing.CopyFrom(Other.m_CBOverrideSmoothing);
			this.EndSettingValues();
		}
		/// <summary>
		/// Uses the full element copy only when Other is the same kind of trip; any other element
		/// falls back to the base copy.
		/// </summary>
		internal override void Copy(CGraphElement Other)
		{
			if (Other is LorraTix.ThermalMagneticTripElement)
			{
				this.Copy((LorraTix.ThermalMagneticTripElement)Other);
				return;
			}
			base.Copy(Other);
		}
		/// <summary>
		/// Returns TMAdjusted only when the current type is TMFixed and magnetic is available;
		/// every other case, including the TM type set in the constructor, gives TMFixed. The
		/// setter writes the base AutoStarPdType directly and does not use this mapping.
		/// </summary>
		public ProtectionDeviceType AutoStarPdTypeForDamagCurve
		{
			get
			{
				if (this.AutoStarPdType == ProtectionDeviceType.TMFixed && this.m_MagneticAvailable)
				{
					return ProtectionDeviceType.TMAdjusted;
				}
				return ProtectionDeviceType.TMFixed;
			}
			set
			{
				base.AutoStarPdType = value;
			}
		}
		/// <summary>
		/// In AutoStar graph mode thermal amps come first. If thermal is not available, the
		/// magnetic amps are used when the magnetic pickup has a discrete or continuous selection.
		/// Otherwise the result is the Trip value. Outside that mode the base amps are returned.
		/// </summary>
		public override float Amps
		{
			get
			{
				if (base.AutoStarGraphMode)
				{
					if (this.ThermalAvailable)
					{
						return this.ThermalTripAmps;
					}
					if (this.m_MagneticPickup.DiscreteSelection || this.m_MagneticPickup.ContinuousSelection)
					{
						return this.MagneticTripAmps;
					}
					return this.Trip;
				}
				else
				{
					return base.Amps;
				}
			}
		}
		public override void Accept(FenbeRex.IElementVisitor V)
		{
			V.VisitLVCB(this);
		}
		/// <summary>
		/// Returns false when there is no host. Otherwise the host decides and returns whether
		/// library data was applied.
		/// </summary>
		internal override bool ApplyLibraryData(FenbeRex.IOneLineHost StarOwner)
		{
			bool flag = false;
			if (StarOwner != null)
			{
				flag = StarOwner.ApplyLibraryData(this);
			}
			return flag;
		}
		/// <summary>
		/// Before the base handling runs, thermal and then magnetic are checked in turn. A part
		/// that is available and enabled but not valid for the specified range is made unavailable
		/// and reports a failure with a resource text. Making magnetic unavailable also turns off
		/// its delay and delay-points curves.
		/// </summary>
		internal override bool ApplyOLElementData(FenbeRex.IOneLineHost StarOwner)
		{
			if (this.m_ThermalAvailable && CGraphElement.PresentAndEnabledFlag(this.m_Thermal) && !this.m_Thermal.IsValidForSpecifiedRange())
			{
				this.ThermalAvailable = false;
				this.m_Thermal.ApplyFailure(FenbeRex.ResourceText.GetText("OtiGr_thermal_not_valid_for_specified_range"), this);
			}
			if (this.m_MagneticAvailable && CGraphElement.PresentAndEnabledFlag(this.m_MagneticPickup) && !this.m_MagneticPickup.IsValidForSpecifiedRange())
			{
				this.MagneticAvailable = false;
				this.m_MagneticPickup.ApplyFailure(FenbeRex.ResourceText.GetText("OtiGr_magnetic_not_valid_for_specified_range"), this);
			}
			return base.ApplyOLElementData(StarOwner);
		}
		/// <summary>
		/// Upgrades older label settings by version. Labels below 5.03015 get every display tag
		/// forced on. Labels below 5.03023 have their legacy formats replaced by the defaults.
		/// Labels from 5.03023 up to and including 12.5023 have their previous formats replaced
		/// instead.
		/// </summary>
		internal override void ApplyPropertyChanges()
		{
			if (this.m_Properties != null && this.m_Properties.m_LabelProperties != null)
			{
				if (5.03015f > this.m_Properties.m_LabelProperties.m_Version)
				{
					this.m_Properties.m_LabelProperties.m_ForcedProperties.SetFormatText(FenbeRex.LabelElement.AllDisplayTags);
				}
				if (5.03023f > this.m_Properties.m_LabelProperties.m_Version)
				{
					this.m_Properties.m_LabelProperties.ReplaceFormats(FenbeRex.ThermalMagneticTripLabel.LegacyFormats(), FenbeRex.ThermalMagneticTripLabel.DefaultFormats());
				}
				else
				{
					if (12.5023f >= this.m_Properties.m_LabelProperties.m_Version)
					{
						this.m_Properties.m_LabelProperties.ReplaceFormats(FenbeRex.ThermalMagneticTripLabel.PreviousFormats(), FenbeRex.ThermalMagneticTripLabel.DefaultFormats());
					}
				}
			}
			base.ApplyPropertyChanges();
		}
		/// <summary>
		/// Starts from UnknownValue. If the thermal curve is present and enabled, its amps are
		/// used. If the magnetic pickup is too, the running value and the magnetic amps are
		/// combined through LowestValidLogFloat.
		/// </summary>
		internal override float CableIn
		{
			get
			{
				float num = CGraphElement.UnknownValue;
				if (CGraphElement.PresentAndEnabled(this.m_Thermal))
				{
					num = this.ThermalTripAmps;
				}
				if (CGraphElement.PresentAndEnabled(this.m_MagneticPickup))
				{
					num = CMathLib.LowestValidLogFloat(num, this.MagneticTripAmps);
				}
				return num;
			}
		}
		/// <summary>
		/// Works like CableIn, but the thermal part contributes Trip rather than ThermalTripAmps.
		/// When HasGFI is set, the ground trip amps are also combined in through
		/// LowestValidLogFloat.
		/// </summary>
		internal override float CableGFI
		{
			get
			{
				float num = CGraphElement.UnknownValue;
				if (CGraphElement.PresentAndEnabled(this.m_Thermal))
				{
					num = this.Trip;
				}
				if (CGraphElement.PresentAndEnabled(this.m_MagneticPickup))
				{
					num = CMathLib.LowestValidLogFloat(num, this.MagneticTripAmps);
				}
				if (this.HasGFI)
				{
					num = CMathLib.LowestValidLogFloat(num, this.GroundTripAmps);
				}
				return num;
			}
		}
		/// <summary>
		/// When a blocker is present, the blocker is marked as blocked and no points are
		/// calculated. Otherwise the base calculation runs, and then, if label updates are allowed,
		/// each label string group is turned on or off.
		/// </summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			FenbeRex.ElementBlocker blocker = this.Blocker;
			if (blocker == null)
			{
				base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
				if (base.AllowLabelUpdate())
				{
					this.m_Label.EnableStrings(LorraTix.ThermalMagneticTripElement.s_ThermalProperties, this.ShowThermal);
					// When magnetic is not available, MagneticTripName returns the Fixed resource
					// text. The comparison therefore keeps the magnetic strings visible for a
					// fixed magnetic trip even when ShowMagnetic is false.
					this.m_Label.EnableStrings(LorraTix.ThermalMagneticTripElement.s_MagneticProperties, this.ShowMagnetic || FenbeRex.ResourceText.GetText("OtiGr_Fixed") == this.MagneticTripName);
					this.m_Label.EnableStrings("CBOverrideTrip", this.CBOverrideAvailable);
					this.m_Label.EnableStrings("OverrideLabel", this.CBOverrideAvailable);
					// The shift factor text is shown only when the factor is not equal to 1.
					this.m_Label.EnableStrings("ShiftFactor", !CMathLib.FloatEqual(this.ShiftFactor, 1f));
					this.m_Label.UpdateStrings();
					return;
				}
			}
			else
			{
				blocker.SetBlocked(true);
			}
		}
		internal override CGraphElement CurveTop
		{
			get
			{
				return this;
			}
		}
		/// <summary>
		/// A null argument leaves the current properties in place. Properties that were made for
		/// another element type have their format text reset to this device's defaults and are then
		/// marked as belonging to this type, so the reset happens only once.
		/// </summary>
		internal override void ResetProperties(CGraphElementProperties OtherProps)
		{
			if (OtherProps != null)
			{
				this.m_Properties = OtherProps;
				if (OtherProps.m_ElementType != base.GetType())
				{
					OtherProps.ResetFormatText(LorraTix.ThermalMagneticTripElement.s_DefaultProperty.m_LabelProperties.m_FormatText);
					OtherProps.m_ElementType = base.GetType();
				}
			}
		}
		/// <summary>
		/// Uses the global or programmed defaults when there is no graph or the graph has no load
		/// key. Otherwise saved graph properties are used, matched by this element's DBID.
		/// DefaultTripProperties follows the same rule.
		/// </summary>
		internal override CGraphElementProperties DefaultProperties()
		{
			if (this.Graph == null || string.IsNullOrEmpty(this.Graph.GetGraphPropertiesLoadKey()))
			{
				return LorraTix.ThermalMagneticTripElement.GetDefaultProperties();
			}
			return LorraTix.ThermalMagneticTripElement.GetSavedProperties(this.Graph.GetSavedGraphProperties(), this);
		}
		internal override string DeviceName()
		{
			return LorraTix.ThermalMagneticTripElement.s_DeviceName;
		}
		internal override CGraphElementProperties DefaultTripProperties()
		{
			if (this.Graph == null || string.IsNullOrEmpty(this.Graph.GetGraphPropertiesLoadKey()))
			{
				return LorraTix.ThermalMagneticTripElement.GetDefaultProperties();
			}
			return LorraTix.ThermalMagneticTripElement.GetSavedProperties(this.Graph.GetSavedGraphProperties(), this);
		}
		/// <summary>
		/// A global entry registered under the device name takes precedence over the built-in
		/// defaults.
		/// </summary>
		internal static CGraphElementProperties GetDefaultProperties()
		{
			CGraphElementProperties defaultPropertiesByDeviceName = CGraphProperties.FindGlobalElementProperty(LorraTix.ThermalMagneticTripElement.s_DeviceName);
			if (defaultPropertiesByDeviceName != null)
			{
				return defaultPropertiesByDeviceName;
			}
			return LorraTix.ThermalMagneticTripElement.GetProgrammedDefaultProperties();
		}
		/// <summary>
		/// Falls back to the defaults when the saved set is null, has no element table, or holds no
		/// entry for the element's DBID.
		/// </summary>
		internal static CGraphElementProperties GetSavedProperties(CGraphProperties props, LorraTix.ThermalMagneticTripElement element)
		{
			DBID dBID = element.DBID;
			if (props != null && props.m_GraphElementProps != null && props.m_GraphElementProps.ContainsID(dBID))
			{
				return props.m_GraphElementProps.GetByID(dBID);
			}
			return LorraTix.ThermalMagneticTripElement.GetDefaultProperties();
		}
		/// <summary>
		/// Produces "Name.FaultTypeName", where the fault type enum's integer value selects the
		/// entry in FaultTypeNames.
		/// </summary>
		internal override string GetIndexPathBackup()
		{
			return string.Format("{0}.{1}", this.m_Name, FenbeRex.ValueFormatter.FaultTypeNames[(int)this.m_TripFaultType]);
		}
		/// <summary>
		/// Operating time is taken from the topmost element when that element is a CLVCB; in every
		/// other case it is 0.
		/// </summary>
		internal override float GetOperatingTime(int Index1, int Index2)
		{
			LorraTix.CLVCB cLVCB = this.VeryTop as LorraTix.CLVCB;
			if (cLVCB != null)
			{
				return cLVCB.GetOperatingTime(Index1, Index2);
			}
			return 0f;
		}
		/// <summary>
		/// Builds the shared defaults only on the first call, while s_DefaultProperty is still
		/// null; later calls return the same instance. That instance holds ten colour, line and
		/// fill entries, and label properties with the default label formats whose default flag is
		/// cleared.
		/// </summary>
		internal static CGraphElementProperties GetProgrammedDefaultProperties()
		{
			if (LorraTix.ThermalMagneticTripElement.s_DefaultProperty == null)
			{
				LorraTix.ThermalMagneticTripElement.s_ColorSequence = new CGraphElementColorsTableEntry(LorraTix.ThermalMagneticTripElement.s_DeviceName, new CGraphElementColorFillProperty[]
				{
					new CGraphElementColorFillProperty(Color.Black, LORDELINLineStyleEnum.Solid, 1f, Color.Black, Color.LightGray, System.Drawing.Drawing2D.HatchStyle.Percent20),
					new CGraphElementColorFillProperty(Color.Teal, LORDELINLineStyleEnum.Solid, 1f, Color.Teal, Color.OldLace, System.Drawing.Drawing2D.HatchStyle.Percent20),
					new CGraphElementColorFillProperty(Color.DarkRed, LORDELINLineStyleEnum.Solid, 1f, Color.Navy, Color.IndianRed, System.Drawing.Drawing2D.HatchStyle.Percent20),
					new CGraphElementColorFillProperty(Color.Gray, LORDELINLineStyleEnum.Solid, 1f, Color.Maroon, Color.LightGray, System.Drawing.Drawing2D.HatchStyle.Percent20),
					new CGraphElementColorFillProperty(Color.Black, LORDELINLineStyleEnum.Solid, 1f, Color.DarkGreen, Color.LightGreen, System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal),
					new CGraphElementColorFillProperty(Color.Cyan, LORDELINLineStyleEnum.Solid, 1f, Color.Navy, Color.Aqua, System.Drawing.Drawing2D.HatchStyle.Percent25),
					new CGraphElementColorFillProperty(Color.Blue, LORDELINLineStyleEnum.Solid, 1f, Color.Blue, Color.White, System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal),
					new CGraphElementColorFillProperty(Color.Fuchsia, LORDELINLineStyleEnum.Solid, 1f, Color.Navy, Color.Fuchsia, System.Drawing.Drawing2D.HatchStyle.Percent25),
					new CGraphElementColorFillProperty(Color.OliveDrab, LORDELINLineStyleEnum.Solid, 1f, Color.DarkSlateGray, Color.OliveDrab, System.Drawing.Drawing2D.HatchStyle.Percent20),
					new CGraphElementColorFillProperty(Color.OrangeRed, LORDELINLineStyleEnum.Solid, 1f, Color.Navy, Color.OrangeRed, System.Drawing.Drawing2D.HatchStyle.Percent20)
				});
				LorraTix.ThermalMagneticTripElement.s_DefaultProperty = new CGraphElementProperties(LorraTix.ThermalMagneticTripElement.s_DeviceName, LorraTix.ThermalMagneticTripElement.s_DeviceDisplayName, LorraTix.ThermalMagneticTripElement.s_ColorSequence, typeof(LorraTix.ThermalMagneticTripElement));
				CGraphElementProperties labels = new CGraphElementProperties(LorraTix.ThermalMagneticTripElement.s_DeviceName, LorraTix.ThermalMagneticTripElement.s_DeviceDisplayName, LorraTix.ThermalMagneticTripElement.s_ColorSequence, FenbeRex.ThermalMagneticTripLabel.DefaultFormats(), typeof(LorraTix.ThermalMagneticTripElement));
				labels.SetDefaultFlag(false);
				LorraTix.ThermalMagneticTripElement.s_DefaultProperty.SetLabelElementProperties(labels);
			}
			return LorraTix.ThermalMagneticTripElement.s_DefaultProperty;
		}
		/// <summary>
		/// Describes the settings tab for this device type, with its device settings table built
		/// from this type's own members.
		/// </summary>
		internal static SettingsTabSubtype GetSettings()
		{
			return new SettingsTabSubtype
			{
				TabName = "LVCB_TM|MCP",
				ClassName = "CTM",
				DeviceSettingsTable = LorraTix.SettingsProperty.BuildFromType(typeof(LorraTix.ThermalMagneticTripElement))
			};
		}
		internal override string GetTripCondition()
		{
			return string.Empty;
		}
		internal float GroundDelay
		{
			get
			{
				return this.m_GroundDelay;
			}
			set
			{
				this.m_GroundDelay = value;
			}
		}
		internal float GroundTripAmps
		{
			get
			{
				return this.m_GroundTripAmps;
			}
			set
			{
				this.m_GroundTripAmps = value;
			}
		}
		public bool HasGFI
		{
			get
			{
				return this.m_HasGFI;
			}
			set
			{
				this.m_HasGFI = value;
			}
		}
		public FenbeRex.TmAdjustedPdCurve Magnetic
		{
			get
			{
				return this.m_MagneticPickup;
			}
		}
		internal bool MagneticAvailable
		{
			get
			{
				return this.m_MagneticAvailable;
			}
			set
			{
				this.m_MagneticAvailable = value;
				this.m_MagneticPickup.Available = value;
				this.m_MagneticDelay.Available = value;
				this.m_MagneticDelayPoints.Available = value;
			}
		}
		/// <summary>
		/// The getter reads the magnetic pickup value. The setter does nothing in
		/// discrete-selection mode, where MagneticTripName must be used instead. Otherwise it
		/// stores the value, recalculates the points, raises change events for both the value and
		/// the name, and, when notification is allowed, tells the owner as well.
		/// </summary>
		public float MagneticTrip
		{
			get
			{
				return this.m_MagneticPickup.GetPickup();
			}
			set
			{
				if (!this.m_MagneticPickup.DiscreteSelection)
				{
					this.m_MagneticPickup.SetPickup(value);
					this.CalculateDataPoints(base.StdOffset, true);
					base.RaisePropertyValueChangedEvent("MagneticTrip", this.MagneticTrip);
					base.RaisePropertyValueChangedEvent("MagneticTripName", this.MagneticTripName);
					if (base.NotifyOK())
					{
						base.NotifyOwnerPropertyValueChanged("ThermalMagMagTrip", this.MagneticTrip);
					}
				}
			}
		}
		/// <summary>
		/// Same mode rule as the MagneticTrip setter, but it stores the pickup without
		/// recalculating or raising events.
		/// </summary>
		internal void SetMagneticTrip(float Value)
		{
			if (!this.m_MagneticPickup.DiscreteSelection)
			{
				this.m_MagneticPickup.SetPickupSilently(Value);
			}
		}
		/// <summary>
		/// When the pickup is enabled and its range is valid, a thermal multiplier other than Amps
		/// means the pickup is a multiple of Trip. For example, a pickup of 10 with Trip 100 gives
		/// 1000. With an Amps multiplier the pickup is returned as it is. All other cases give
		/// UnknownValue.
		/// </summary>
		[FenbeRex.Editable()]
		public float MagneticTripAmps
		{
			get
			{
				if (this.m_MagneticPickup.Enabled && this.m_MagneticPickup.ValidRange)
				{
					if (((FenbeRex.TripPickupCurve)this.m_Thermal).Multiplier() != MultiplierEnum.Amps)
					{
						return this.m_MagneticPickup.GetPickup() * this.Trip;
					}
					return this.m_MagneticPickup.GetPickup();
				}
				else
				{
					return CGraphElement.UnknownValue;
				}
			}
		}
		internal float MagneticTripMax
		{
			get
			{
				return this.m_MagneticPickup.GetPickupMax();
			}
		}
		/// <summary>
		/// In continuous mode a positive pickup is shown as that value rounded through
		/// RoundToSignificant to 4 digits. Otherwise the selected name is shown, and an unavailable
		/// magnetic part shows the Fixed text. The setter acts only on a non-empty name in discrete
		/// mode and then recalculates and notifies like MagneticTrip.
		/// </summary>
		[FenbeRex.Editable()]
		public string MagneticTripName
		{
			get
			{
				if (this.MagneticAvailable)
				{
					if (this.m_MagneticPickup.ContinuousSelection)
					{
						float num = this.m_MagneticPickup.GetPickup();
						if (0f < num)
						{
							return FenbeRex.ValueFormatter.RoundToSignificant(num, 4).ToString();
						}
					}
					return this.m_MagneticPickup.GetSelectedName();
				}
				return FenbeRex.ResourceText.GetText("OtiGr_Fixed");
			}
			set
			{
				if (0 < value.Length && this.m_MagneticPickup.DiscreteSelection)
				{
					this.m_MagneticPickup.SetSelectedName(value);
					this.CalculateDataPoints(base.StdOffset, true);
					base.RaisePropertyValueChangedEvent("MagneticTripName", this.MagneticTripName);
					if (base.NotifyOK())
					{
						base.NotifyOwnerPropertyValueChanged("ThermalMagMagTrip_Label", this.MagneticTripName);
					}
				}
			}
		}
		/// <summary>
		/// A unit is returned only for available continuous magnetic settings. It follows the
		/// thermal curve's multiplier, and any other multiplier gives an empty string.
		/// </summary>
		[FenbeRex.Editable()]
		public string MagneticTripUnit
		{
			get
			{
				if (this.MagneticAvailable && this.m_MagneticPickup.ContinuousSelection)
				{
					switch (((FenbeRex.TripPickupCurve)this.m_Thermal).Multiplier())
					{
					case MultiplierEnum.Amps:
						return FenbeRex.ResourceText.GetText("OtiGr_Amps");
					case MultiplierEnum.Multiples:
						return FenbeRex.ResourceText.GetText("OtiGr_X");
					}
				}
				return string.Empty;
			}
		}
		/// <summary>
		/// The value first taken from Amps is always replaced. The magnetic pickup answers when it
		/// has a selection mode, and the thermal curve answers otherwise. NextGreaterPickup and
		/// NextLowerPickup follow the same rule.
		/// </summary>
		public override float NearestPickup(float Value)
		{
			float num = this.Amps;
			if (this.m_MagneticPickup.DiscreteSelection || this.m_MagneticPickup.ContinuousSelection)
			{
				num = this.m_MagneticPickup.NearestPickup(Value);
			}
			else
			{
				num = this.m_Thermal.NearestPickup(Value);
			}
			return num;
		}
		public override float NextGreaterPickup()
		{
			float num = this.Amps;
			if (this.m_MagneticPickup.DiscreteSelection || this.m_MagneticPickup.ContinuousSelection)
			{
				num = this.m_MagneticPickup.NextGreaterPickup();
			}
			else
			{
				num = this.m_Thermal.NextGreaterPickup();
			}
			return num;
		}
		public override float NextLowerPickup()
		{
			float num = this.Amps;
			if (this.m_MagneticPickup.DiscreteSelection || this.m_MagneticPickup.ContinuousSelection)
			{
				num = this.m_MagneticPickup.NextLowerPickup();
			}
			else
			{
				num = this.m_Thermal.NextLowerPickup();
			}
			return num;
		}
		/// <summary>
		/// Only the magnetic pickup has dependent curves here, so a disable flag on it is passed on
		/// to its smoothing, delay and delay-points curves. Any other pickup is ignored.
		/// </summary>
		internal override void SetDisabledByRelated(CGraphElement Pickup, FenbeRex.DisableFlag Flag)
		{
			if (Pickup == this.m_MagneticPickup)
			{
				this.m_MagneticSmoothing.SetDisabledBy(Flag);
				this.m_MagneticDelay.SetDisabledBy(Flag);
				this.m_MagneticDelayPoints.SetDisabledBy(Flag);
			}
		}
		internal override void ClearDisabledByRelated(CGraphElement Pickup, FenbeRex.DisableFlag Flag)
		{
			if (Pickup == this.m_MagneticPickup)
			{
				this.m_MagneticSmoothing.ClearDisabledBy(Flag);
				this.m_MagneticDelay.ClearDisabledBy(Flag);
				this.m_MagneticDelayPoints.ClearDisabledBy(Flag);
			}
		}
		/// <summary>
		/// Adds the curves that depend on the given pickup to the integrated shape: the magnetic
		/// group for the magnetic pickup, and the override smoothing and override curve for the
		/// circuit-breaker override.
		/// </summary>
		internal override void AddToIntegratedCurveRelated(CGraphElement Pickup, IntegratedShape Shape)
		{
			if (Pickup == this.m_MagneticPickup)
			{
				this.m_MagneticSmoothing.AddToIntegratedCurve(Shape);
				this.m_MagneticDelay.AddToIntegratedCurve(Shape);
				this.m_MagneticDelayPoints.AddToIntegratedCurve(Shape);
				return;
			}
			if (Pickup == this.m_CBOverride)
			{
				this.m_CBOverrideSmoothing.AddToIntegratedCurve(Shape);
				this.m_CBOverrideCurve.AddToIntegratedCurve(Shape);
			}
		}
		/// <summary>
		/// Clears the flag on every child through the base call and then again directly on the
		/// thermal and magnetic pickups. SetDisabledBy does the same in the setting direction.
		/// </summary>
		internal override void ClearDisabledBy(FenbeRex.DisableFlag Flag)
		{
			base.ClearDisabledByAll(Flag);
			if (this.m_Thermal != null)
			{
				this.m_Thermal.ClearDisabledBy(Flag);
			}
			if (this.m_MagneticPickup != null)
			{
				this.m_MagneticPickup.ClearDisabledBy(Flag);
			}
		}
		public override void SetDisabledBy(FenbeRex.DisableFlag Flag)
		{
			base.SetDisabledByAll(Flag);
			if (this.m_Thermal != null)
			{
				this.m_Thermal.SetDisabledBy(Flag);
			}
			if (this.m_MagneticPickup != null)
			{
				this.m_MagneticPickup.SetDisabledBy(Flag);
			}
		}
		/// <summary>
		/// Adds to the list only the thermal and magnetic pickups that are present and enabled.
		/// </summary>
		internal override void GetAutoStarTripElements(ArrayList List)
		{
			if (CGraphElement.PresentAndEnabledFlag(this.m_Thermal))
			{
				List.Add(this.m_Thermal);
			}
			if (CGraphElement.PresentAndEnabledFlag(this.m_MagneticPickup))
			{
				List.Add(this.m_MagneticPickup);
			}
		}
		/// <summary>
		/// Defines the magnetic clearing band by one point and a slope on the delay curve, and
		/// switches the delay-points curve off. SetClearingBandPoints does the opposite, so
		/// whichever of the two is called last decides which form is drawn.
		/// </summary>
		public void SetClearingBand(PointF MaximumClearingTime, float Slope)
		{
			this.m_MagneticDelay.SetClearingBand(MaximumClearingTime, Slope);
			this.m_MagneticDelayPoints.Available = false;
		}
		public void SetClearingBand(float Current, float MaximumClearingTime, float Slope)
		{
			this.SetClearingBand(new PointF(Current, MaximumClearingTime), Slope);
		}
		/// <summary>
		/// Both lists are sorted in place with the PointF comparer before use, so the caller's
		/// lists are reordered. The smoothing and slope-delay curves are switched off in favour of
		/// the point form.
		/// </summary>
		public void SetClearingBandPoints(ArrayList MinimumValues, ArrayList MaximumValues)
		{
			MinimumValues.Sort(CGraphElement.s_PointFComparer);
			MaximumValues.Sort(CGraphElement.s_PointFComparer);
			this.m_MagneticDelayPoints.SetMinimumPoints(MinimumValues);
			this.m_MagneticDelayPoints.SetMaximumPoints(MaximumValues);
			this.m_MagneticSmoothing.Available = false;
			this.m_MagneticDelay.Available = false;
		}
		/// <summary>
		/// Clearing the valid values afterwards leaves the fixed band as the only magnetic
		/// definition.
		/// </summary>
		public void SetFixedMagneticTripBand(float MinimumValue, float MaximumValue)
		{
			this.m_MagneticPickup.SetFixedMinimum(MinimumValue);
			this.m_MagneticPickup.SetFixedMaximum(MaximumValue);
			this.ValidMagneticTripValues = null;
		}
		/// <summary>
		/// Resolves the multiplier once and applies it to the thermal curve and to each magnetic
		/// curve, so all of them read their values in the same unit. The integer overload below
		/// does the same.
		/// </summary>
		public void SetMultiplier(string Multiplier)
		{
			MultiplierEnum multiplier = LorraTix.ElectroMechanicalTrip.GetMultiplier(Multiplier);
			((FenbeRex.TripPickupCurve)this.m_Thermal).SetMultiplier(multiplier);
			((FenbeRex.TripPickupCurve)this.m_MagneticPickup).SetMultiplier(multiplier);
			((FenbeRex.TripPickupCurve)this.m_MagneticDelay).SetMultiplier(multiplier);
			((FenbeRex.TripPickupCurve)this.m_MagneticDelayPoints).SetMultiplier(multiplier);
		}
		public void SetMultiplier(int Multiplier)
		{
			MultiplierEnum multiplier = LorraTix.ElectroMechanicalTrip.GetMultiplier(Multiplier);
			((FenbeRex.TripPickupCurve)this.m_Thermal).SetMultiplier(multiplier);
			((FenbeRex.TripPickupCurve)this.m_MagneticPickup).SetMultiplier(multiplier);
			((FenbeRex.TripPickupCurve)this.m_MagneticDelay).SetMultiplier(multiplier);
			((FenbeRex.TripPickupCurve)this.m_MagneticDelayPoints).SetMultiplier(multiplier);
		}
		public void SetMagneticAvailable(bool Available)
		{
			this.MagneticAvailable = Available;
		}
		public void SetMagneticSmoothing(float RadiusMin, float RadiusMax)
		{
			this.m_MagneticSmoothing.SetMinimumRadius(RadiusMin);
			this.m_MagneticSmoothing.SetMaximumRadius(RadiusMax);
		}
		public void SetThermalAvailable(bool Available)
		{
			this.ThermalAvailable = Available;
		}
		public void SetThermalPoints(ArrayList MinimumValues, ArrayList MaximumValues)
		{
			MinimumValues.Sort(CGraphElement.s_PointFComparer);
			MaximumValues.Sort(CGraphElement.s_PointFComparer);
			this.m_Thermal.SetMinimumPoints(MinimumValues);
			this.m_Thermal.SetMaximumPoints(MaximumValues);
		}
		/// <summary>
		/// The list is copied into a typed array, so every element must be an IFloatSetting or the
		/// copy throws. A null list clears the valid values.
		/// </summary>
		public void SetValidMagneticTripValues(ArrayList Values)
		{
			if (Values != null)
			{
				FenbeRex.IFloatSetting[] array = new FenbeRex.IFloatSetting[Values.Count];
				Values.CopyTo(array);
				this.ValidMagneticTripValues = array;
				return;
			}
			this.ValidMagneticTripValues = null;
		}
		/// <summary>
		/// Static accessors used by the on-graph selection. Each one casts the clicked curve to a
		/// TripPickupCurve and forwards the value to its owning trip element.
		/// </summary>
		protected static object GetMagneticTrip(CGraphElement e)
		{
			return ((FenbeRex.TripPickupCurve)e).OwnerTrip().MagneticTrip;
		}
		protected static void SetMagneticTrip(CGraphElement e, object Value)
		{
			((FenbeRex.TripPickupCurve)e).OwnerTrip().MagneticTrip = (float)Value;
		}
		protected static object GetMagneticTripName(CGraphElement e)
		{
			return ((FenbeRex.TripPickupCurve)e).OwnerTrip().MagneticTripName;
		}
		protected static void SetMagneticTripName(CGraphElement e, object Value)
		{
			((FenbeRex.TripPickupCurve)e).OwnerTrip().MagneticTripName = (string)Value;
		}
		/// <summary>
		/// Takes the magnetic pickup's size handle and sets its Y to 200; an empty location is
		/// returned unchanged.
		/// </summary>
		protected static Point GetMagneticTripHandleLocation(CGraphElement e, Point ptClick)
		{
			LorraTix.ThermalMagneticTripElement element = ((FenbeRex.TripPickupCurve)e).OwnerTrip();
			Point result = element.m_MagneticPickup.CalculateSizeHandleLocation();
			if (!result.IsEmpty)
			{
				result.Y = 200;
			}
			return result;
		}
		protected static object GetThermalTripName(CGraphElement e)
		{
			return ((FenbeRex.TripPickupCurve)e).OwnerTrip().ThermalTripName;
		}
		protected static void SetThermalTripName(CGraphElement e, object Value)
		{
			((FenbeRex.TripPickupCurve)e).OwnerTrip().ThermalTripName = (string)Value;
		}
		protected static Point GetThermalTripHandleLocation(CGraphElement e, Point ptClick)
		{
			LorraTix.ThermalMagneticTripElement element = ((FenbeRex.TripPickupCurve)e).OwnerTrip();
			Point result = element.m_Thermal.CalculateSizeHandleLocation();
			return result;
		}
		/// <summary>
		/// Discrete pickups are edited by name and continuous ones by numeric value, so the
		/// matching getter and setter pair is passed on with the list of valid values.
		/// </summary>
		internal void StartSelectMagneticPickup()
		{
			if (this.m_MagneticPickup.DiscreteSelection)
			{
				base.SetNamedSelections(this.m_MagneticPickup.GetValidTripValues(), this.m_MagneticPickup, new FenbeRex.GraphElementValueGetter(LorraTix.ThermalMagneticTripElement.GetMagneticTripName), new FenbeRex.GraphElementValueSetter(LorraTix.ThermalMagneticTripElement.SetMagneticTripName), new FenbeRex.GraphElementClickHandler(LorraTix.ThermalMagneticTripElement.GetMagneticTripHandleLocation));
				return;
			}
			base.SetNamedSelections(this.m_MagneticPickup.GetValidTripValues(), this.m_MagneticPickup, new FenbeRex.GraphElementValueGetter(LorraTix.ThermalMagneticTripElement.GetMagneticTrip), new FenbeRex.GraphElementValueSetter(LorraTix.ThermalMagneticTripElement.SetMagneticTrip), new FenbeRex.GraphElementClickHandler(LorraTix.ThermalMagneticTripElement.GetMagneticTripHandleLocation));
		}
		internal void StartSelectThermalPickup()
		{
			base.SetDiscreteSelection(this.m_Thermal.GetValidTripValues(), this.m_Thermal, new FenbeRex.GraphElementValueGetter(LorraTix.ThermalMagneticTripElement.GetThermalTripName), new FenbeRex.GraphElementValueSetter(LorraTix.ThermalMagneticTripElement.SetThermalTripName), new FenbeRex.GraphElementClickHandler(LorraTix.ThermalMagneticTripElement.GetThermalTripHandleLocation));
		}
		/// <summary>
		/// Showing or hiding magnetic changes only the pickup and slope-delay curves. The smoothing
		/// and delay-points curves keep their own enabled state.
		/// </summary>
		public bool ShowMagnetic
		{
			get
			{
				return this.m_MagneticPickup.Enabled;
			}
			set
			{
				this.m_MagneticPickup.Enabled = value;
				this.m_MagneticDelay.Enabled = value;
			}
		}
		public bool ShowThermal
		{
			get
			{
				return this.m_Thermal.Enabled;
			}
			set
			{
				this.m_Thermal.Enabled = value;
			}
		}
		public FenbeRex.FixedTripParent Thermal
		{
			get
			{
				return this.m_Thermal;
			}
		}
		/// <summary>
		/// The availability flag is kept in step with the thermal curve's own Available flag.
		/// </summary>
		public bool ThermalAvailable
		{
			get
			{
				return this.m_ThermalAvailable;
			}
			set
			{
				this.m_ThermalAvailable = value;
				this.m_Thermal.Available = value;
			}
		}
		/// <summary>
		/// Setting the trip updates the thermal curve, recalculates the points, raises events for
		/// the value and the name, and notifies the owner when allowed.
		/// </summary>
		public float ThermalTrip
		{
			get
			{
				return this.m_Thermal.GetTrip();
			}
			set
			{
				this.m_Thermal.SetTrip(value);
				this.CalculateDataPoints(base.StdOffset, true);
				base.RaisePropertyValueChangedEvent("ThermalTrip", this.ThermalTrip);
				base.RaisePropertyValueChangedEvent("ThermalTripName", this.ThermalTripName);
				if (base.NotifyOK())
				{
					base.NotifyOwnerPropertyValueChanged("ThermalMagThermalTrip", this.ThermalTrip);
				}
			}
		}
		/// <summary>
		/// With a valid range and an Amps multiplier the result is Trip times ScaleFactor; for
		/// example Trip 100 and ScaleFactor 1.5 give 150. With any other multiplier it is
		/// ScaleFactor alone. An invalid range gives Trip, and a disabled curve gives UnknownValue.
		/// </summary>
		[FenbeRex.Editable()]
		public float ThermalTripAmps
		{
			get
			{
				if (this.m_Thermal.Enabled)
				{
					if (this.m_Thermal.ValidRange)
					{
						if (((FenbeRex.TripPickupCurve)this.m_Thermal).Multiplier() == MultiplierEnum.Amps)
						{
							return this.Trip * this.ScaleFactor;
						}
						return this.ScaleFactor;
					}
					else
					{
						return this.Trip;
					}
				}
				else
				{
					return CGraphElement.UnknownValue;
				}
			}
		}
		[FenbeRex.Editable()]
		public string ThermalTripName
		{
			get
			{
				return this.m_Thermal.GetSelectedName();
			}
			// Unlike the magnetic name, this setter has no mode or empty-string check, and the
			// owner is notified with the numeric ThermalTrip rather than the name.
			set
			{
				this.m_Thermal.SetSelectedName(value);
				this.CalculateDataPoints(base.StdOffset, true);
				base.RaisePropertyValueChangedEvent("ThermalTripName", this.ThermalTripName);
				if (base.NotifyOK())
				{
					base.NotifyOwnerPropertyValueChanged("ThermalMagThermalTrip", this.ThermalTrip);
				}
			}
		}
		/// <summary>
		/// Only continuous thermal settings have a unit: " Amps" for the Amps multiplier and "%"
		/// for Multiples.
		/// </summary>
		[FenbeRex.Editable()]
		public string ThermalTripUnit
		{
			get
			{
				if (this.m_Thermal.ContinuousSelection)
				{
					switch (((FenbeRex.TripPickupCurve)this.m_Thermal).Multiplier())
					{
					case MultiplierEnum.Amps:
						return " Amps";
					case MultiplierEnum.Multiples:
						return "%";
					}
				}
				return string.Empty;
			}
		}
		/// <summary>
		/// An empty array stands in for a missing thermal curve; ThermalMaximumData uses the same
		/// fallback.
		/// </summary>
		public PointF[] ThermalMinimumData
		{
			get
			{
				if (this.m_Thermal != null)
				{
					return this.m_Thermal.MinimumData();
				}
				return new PointF[0];
			}
		}
		public PointF[] ThermalMaximumData
		{
			get
			{
				if (this.m_Thermal != null)
				{
					return ((FenbeRex.TripPointsCurve)this.m_Thermal).MaximumData();
				}
				return new PointF[0];
			}
		}
		[FenbeRex.Editable()]
		public string TMID
		{
			get
			{
				return this.SizeID;
			}
		}
		/// <summary>
		/// Reuses the existing list when there is one, clearing it and refilling it from the values
		/// in order. A null argument removes the list. Each entry is unboxed as a float, so other
		/// element types throw.
		/// </summary>
		public void SetThermalTripList(ArrayList TripListValues)
		{
			if (TripListValues != null)
			{
				if (this.ThermalTripList == null)
				{
					this.m_ThermalTripList = new List<float>();
				}
				this.m_ThermalTripList.Clear();
				foreach (float item in TripListValues)
				{
					this.m_ThermalTripList.Add(item);
				}
				return;
			}
			this.m_ThermalTripList = null;
		}
		[FenbeRex.PropertyFlag()]
		public List<float> ThermalTripList
		{
			get
			{
				return this.m_ThermalTripList;
			}
		}
		/// <summary>
		/// Works on the phase-fault properties only. Labels below 5.03023 have their legacy formats
		/// replaced and the method returns at once. Labels below 12.5022 have their previous
		/// formats replaced. Changed becomes true if any replacement reports a change and is never
		/// reset to false.
		/// </summary>
		internal static void UpdateDefaultProperty(CGraphElementProperties Props, ref bool Changed)
		{
			if (Props != null)
			{
				CGraphElementProperties phaseProps = FenbeRex.ITripDevice.SelectFaultProperties(Props, CoordinationFaultEnum.Phase);
				if (phaseProps != null && phaseProps.m_LabelProperties != null)
				{
					if (5.03023f > phaseProps.m_LabelProperties.m_Version)
					{
						Changed |= phaseProps.m_LabelProperties.ReplaceFormats(FenbeRex.ThermalMagneticTripLabel.LegacyFormats(), FenbeRex.ThermalMagneticTripLabel.DefaultFormats());
						return;
					}
					if (12.5022f > phaseProps.m_LabelProperties.m_Version)
					{
						Changed |= phaseProps.m_LabelProperties.ReplaceFormats(FenbeRex.ThermalMagneticTripLabel.PreviousFormats(), FenbeRex.ThermalMagneticTripLabel.DefaultFormats());
					}
				}
			}
		}
		/// <summary>
		/// The label takes its values from Element only in standard calculation mode and only when
		/// Element is a thermal-magnetic trip.
		/// </summary>
		internal override void UpdateLabelValues(CGraphElement Element)
		{
			if (this.m_Label != null && Element is LorraTix.ThermalMagneticTripElement && this.m_Label.IsStandardCalculationMode())
			{
				this.m_Label.SetSettingOwner(Element);
			}
		}
		/// <summary>
		/// Joins the first and second curve paths into one outline. When bDescend is set the child
		/// paths are rebuilt first. The first path is reversed when its start lies at a smaller X
		/// or Y than its end. Afterwards pointF is always the last point of the path as added and
		/// pointF2 is its first point. For example, (10,50)→(40,80) is reversed, which gives pointF
		/// (10,50) and pointF2 (40,80).
		/// </summary>
		internal override void UpdatePath(Size ptOffset, bool bDescend)
		{
			this.m_Path.Reset();
			if (bDescend)
			{
				this.FirstCurve.UpdatePath(ptOffset, bDescend);
				this.SecondCurve.UpdatePath(ptOffset, bDescend);
			}
			// A path counts only when it has at least two points, so a single point adds nothing
			// to the outline.
			bool hasFirst = 1 < this.FirstCurve.Path.PointCount;
			bool hasSecond = 1 < this.SecondCurve.Path.PointCount;
			PointF[] firstPoints = null;
			PointF[] secondPoints = null;
			PointF pointF = PointF.Empty;
			PointF pointF2 = PointF.Empty;
			if (hasFirst)
			{
				firstPoints = this.FirstCurve.Path.PathPoints;
				pointF = firstPoints[0];
				pointF2 = firstPoints[firstPoints.Length - 1];
				if (pointF.X < pointF2.X || pointF.Y < pointF2.Y)
				{
					this.FirstCurve.Path.Reverse();
				}
				else
				{
					pointF = pointF2;
					pointF2 = firstPoints[0];
				}
				this.m_Path.AddPath(this.FirstCurve.Path, true);
				if (hasSecond)
				{
					secondPoints = this.SecondCurve.Path.PathPoints;
					PointF pointF3 = secondPoints[0];
					// When the second curve starts at a smaller rounded Y and a different X, a
					// vertical segment from the first curve's end closes the gap before the second
					// path is joined on.
					if (Math.Round((double)pointF3.Y) < Math.Round((double)pointF.Y) && !CMathLib.FloatEqual(pointF3.X, pointF.X))
					{
						this.m_Path.AddLine(pointF, new PointF(pointF.X, pointF3.Y));
					}
				}
			}
			if (hasSecond)
			{
				this.m_Path.AddPath(this.SecondCurve.Path, true);
				if (hasFirst)
				{
					PointF pointF4 = secondPoints[secondPoints.Length - 1];
					// When the second curve ends at a smaller rounded Y than the first curve's
					// start and lies to its right, a vertical segment drops from that end to the
					// start's Y.
					if (Math.Round((double)pointF4.Y) < Math.Round((double)pointF2.Y) && !CMathLib.FloatLE(pointF4.X, pointF2.X))
					{
						this.m_Path.AddLine(pointF4, new PointF(pointF4.X, pointF2.Y));
					}
				}
			}
			// The selection path and size handles are derived from the finished path, so they must
			// be refreshed last.
			this.UpdateSelectPath();
			this.UpdateSizeHandleLocations(ptOffset);
		}
		/// <summary>
		/// The thermal scale factor takes precedence for the element. The magnetic pickup's factor
		/// is always copied to its smoothing, delay and delay-points curves, but it becomes the
		/// element's factor only when thermal is disabled.
		/// </summary>
		protected override void UpdateScaleFactors()
		{
			float trip = this.Trip;
			bool flag = true;
			if (this.m_Thermal.Enabled)
			{
				this.m_Thermal.UpdateScaleFactor();
				this.ScaleFactor = this.m_Thermal.ScaleFactor;
				flag = false;
			}
			if (this.m_MagneticPickup.Enabled)
			{
				this.m_MagneticPickup.UpdateScaleFactor();
				float num = this.m_MagneticPickup.ScaleFactor;
				this.m_MagneticSmoothing.ScaleFactor = num;
				this.m_MagneticDelay.ScaleFactor = num;
				this.m_MagneticDelayPoints.ScaleFactor = num;
				if (flag)
				{
					this.ScaleFactor = num;
				}
			}
		}
		/// <summary>
		/// After the valid values are stored, the first entry is selected through the name in
		/// discrete mode or through its nominal value in continuous mode, so that recalculation and
		/// events follow.
		/// </summary>
		internal FenbeRex.IFloatSetting[] ValidMagneticTripValues
		{
			set
			{
				this.m_MagneticPickup.SetValidTripValues(value);
				if (this.m_MagneticPickup.DiscreteSelection)
				{
					this.MagneticTripName = value[0].Name;
					return;
				}
				if (this.m_MagneticPickup.ContinuousSelection)
				{
					this.MagneticTrip = value[0].NominalValue;
				}
			}
		}
		/// <summary>
		/// The first listed value becomes the thermal trip, when there is one.
		/// </summary>
		internal FenbeRex.IDiscreteSetting ValidThermalTripValues
		{
			set
			{
				this.m_Thermal.SetValidTripValues(value);
				if (value != null && value.Values.Length > 0)
				{
					this.ThermalTrip = value.Values[0];
				}
			}
		}
		[FenbeRex.Editable()]
		public string TCCID
		{
			get
			{
				return this.m_TCCID;
			}
			set
			{
				this.m_TCCID = value;
			}
		}
		[FenbeRex.Editable()]
		public string TCCRevision
		{
			get
			{
				return this.m_TCCRevision;
			}
			set
			{
				this.m_TCCRevision = value;
			}
		}
		[FenbeRex.Editable()]
		public string TCCNotes
		{
			get
			{
				return this.m_TCCNotes;
			}
			set
			{
				this.m_TCCNotes = value;
			}
		}
		public override string GetDefaultTabForMismatchedkVWarningMessage()
		{
			return FenbeRex.ResourceText.GetText("OtiGr_Edit_tab_TCC_kA");
		}
		/// <summary>
		/// The override trip amps are divided by 1000 before formatting, so 25000 becomes 25. The
		/// result is empty when no override is available.
		/// </summary>
		[FenbeRex.Editable()]
		public string CBOverrideTrip
		{
			get
			{
				if (this.m_CBOverride != null && this.CBOverrideAvailable)
				{
					return FenbeRex.ValueFormatter.FormatValue(this.m_CBOverride.GetTripAmps() / 1000f);
				}
				return string.Empty;
			}
		}
		/// <summary>
		/// Falls back to "CB Override" when no label text is set.
		/// </summary>
		[FenbeRex.Editable()]
		public string OverrideLabel
		{
			get
			{
				if (string.IsNullOrEmpty(this.m_CBOverrideLabel))
				{
					return "CB Override";
				}
				return this.m_CBOverrideLabel;
			}
		}
		/// <summary>
		/// Acts only when the chain end's Y is at least the start's Y. If the previous band's last
		/// point has the same Y as the line's chain start, the start X and end Y snap to that
		/// point. Otherwise the band's last data point Y is used, provided the band has more than
		/// one point.
		/// </summary>
		internal override void VerifyCBOverridePoints(FenbeRex.CBOverrideLine Line, ref PointF ChainStartpoint, ref PointF ChainEndpoint)
		{
			if (CMathLib.FloatGE(ChainEndpoint.Y, ChainStartpoint.Y))
			{
				FenbeRex.CurveElement2 d = Line.PreviousBand;
				bool flag = false;
				float y = 0f;
				if (d != null)
				{
					PointF pointF = Line.ChainStart;
					if (CMathLib.FloatEqual(pointF.Y, d.GetLastPoint().Y))
					{
						ChainStartpoint.X = d.GetLastPoint().X;
						ChainEndpoint.Y = d.GetLastPoint().Y;
						y = ChainEndpoint.Y;
						flag = true;
					}
					else
					{
						if (1 < d.DataPoints.Length)
						{
							y = d.DataPoints[d.DataPoints.Length - 1].Y;
							flag = true;
						}
					}
				}
				// Every line point whose Y is at or beyond the chain end's Y is set to that level,
				// so no point passes it.
				if (flag && Line.DataPoints != null && 0 < Line.DataPoints.Length)
				{
					for (int i = 0; i < Line.DataPoints.Length; i++)
					{
						if (CMathLib.FloatGE(Line.DataPoints[i].Y, ChainEndpoint.Y))
						{
							Line.DataPoints[i].Y = y;
						}
					}
				}
			}
		}
		internal static readonly string s_DeviceName = "Thermal Magnetic Trip";
		internal static readonly string s_DeviceDisplayName = FenbeRex.ResourceText.GetText("Thermal_Magnetic_Trip");
		/// <summary>
		/// Label string groups that CalculateDataPoints shows or hides together with thermal
		/// visibility; the magnetic group below works the same way.
		/// </summary>
		private static readonly string[] s_ThermalProperties = new string[]
		{
			"ThermalTripName",
			"ThermalTripUnit"
		};
		private static readonly string[] s_MagneticProperties = new string[]
		{
			"MagneticTripName",
			"MagneticTripUnit"
		};
		/// <summary>
		/// Created on first use by GetProgrammedDefaultProperties and shared by every instance
		/// afterwards.
		/// </summary>
		internal static CGraphElementColorsTableEntry s_ColorSequence = null;
		protected static CGraphElementProperties s_DefaultProperty = null;
		protected FenbeRex.FixedTripParent m_Thermal;
		internal FenbeRex.TmAdjustedPdCurve m_MagneticPickup;
		protected FenbeRex.MagneticSmoothingCurve m_MagneticSmoothing;
		protected FenbeRex.MagneticDelayCurve m_MagneticDelay;
		protected FenbeRex.MagneticDelayPointsCurve m_MagneticDelayPoints;
		protected float m_GroundTripAmps;
		protected float m_GroundDelay;
		protected bool m_HasGFI;
		protected string m_TCCID;
		protected string m_TCCRevision;
		protected string m_TCCNotes;
		protected List<float> m_ThermalTripList;
		/// <summary>
		/// Both parts start out available; ApplyOLElementData or the setters can switch them off.
		/// </summary>
		protected bool m_ThermalAvailable = true;
		protected bool m_MagneticAvailable = true;
	}
}
