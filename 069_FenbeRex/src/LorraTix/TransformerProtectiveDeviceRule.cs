/*
 * Checks whether a protective device's pickup current lies inside a window derived from a
 * transformer's rated currents. The rule stores minimum, suggested and maximum percentages in two
 * sets: the Other set is used when the source direction is Downstream, and the Primary set
 * otherwise. Base selects which transformer current the percentage applies to. The Params overload
 * of EvaluatePdPickup may first overwrite the maxima from a computed limit, then calls the
 * detailed overload. That overload converts percentages to amps through GetMinimum and GetMaximum,
 * scales them by voltage, compares the device pickup and builds a result through MakeResult. Rules
 * can also be loaded from a DataRow, copied, cloned and XML-serialized.
 */
using System;

using System.Data;
using System.Xml;
using System.Xml.Serialization;

using LorraTix;

using FenbeRex;


namespace LorraTix
{
	[Serializable()]
	public class TransformerProtectiveDeviceRule : ProtectiveDeviceRule
	{
		/// <summary>
		/// Percent settings. The Primary set applies unless the direction is Downstream, when the
		/// Other set applies. The Params overload of EvaluatePdPickup may overwrite the minimums
		/// and maximums on this instance.
		/// </summary>
		protected float m_PrimaryMinimum = 0;
		protected float m_PrimarySuggested = 0;
		protected float m_PrimaryMaximum = 0;
		protected float m_OtherMinimum = 0;
		protected float m_OtherSuggested = 0;
		protected float m_OtherMaximum = 0;
		/// <summary>
		/// Selects which transformer current the percentages multiply in GetMinimum and GetMaximum.
		/// An Inrush value also makes downstream evaluation return null.
		/// </summary>
		protected SettingAsPercentTypeTransformer m_Base;

		public TransformerProtectiveDeviceRule()
		{ }

		/// <summary>
		/// Passes the evaluation flags and device type to the base; the percentages are stored as
		/// given, without conversion.
		/// </summary>
		public TransformerProtectiveDeviceRule(bool CheckedEvaluateDevice, bool CheckedEvaluateLimit, ProtectionDeviceType DeviceType,
											float PriMinimum, float PriSuggested, float PriMaximum, float OtherMinimum, float OtherSuggested, float OtherMaximum,
											SettingAsPercentTypeTransformer Base
											)
			: base(CheckedEvaluateDevice, CheckedEvaluateLimit, DeviceType)
		{
			m_PrimaryMinimum = PriMinimum;
			m_PrimarySuggested = PriSuggested;
			m_PrimaryMaximum = PriMaximum;
			m_OtherMinimum = OtherMinimum;
			m_OtherSuggested = OtherSuggested;
			m_OtherMaximum = OtherMaximum;
			m_Base = Base;
		}

		/// <summary>
		/// Copies the base state first, then every field of this class including Base. Clone
		/// depends on this list being complete.
		/// </summary>
		internal void Copy(TransformerProtectiveDeviceRule Other)
		{
			base.Copy(Other);
			this.PrimaryMinimum = Other.PrimaryMinimum;
			this.PrimarySuggested = Other.PrimarySuggested;
			this.PrimaryMaximum = Other.PrimaryMaximum;
			this.OtherMinimum = Other.OtherMinimum;
			this.OtherSuggested = Other.OtherSuggested;
			this.OtherMaximum = Other.OtherMaximum;
			this.Base = Other.Base;
		}

		/// <summary>
		/// Runtime-type dispatch: another transformer rule gets the full copy, while any other rule
		/// gets only the base fields.
		/// </summary>
		internal override void Copy(ProtectiveDeviceRule Other)
		{
			if (Other is TransformerProtectiveDeviceRule)
				this.Copy(Other as TransformerProtectiveDeviceRule);
			else
				base.Copy(Other);
		}

		/// <summary>
		/// Builds an empty instance and fills it through Copy, so any field not assigned there
		/// keeps its default in the clone.
		/// </summary>
		internal override ProtectiveDeviceRule Clone()
		{
			TransformerProtectiveDeviceRule Rule = new TransformerProtectiveDeviceRule();
			Rule.Copy(this);
			return Rule;
		}

		/// <summary>
		/// Reads columns 3 to 9 after the base class has read the row. The order interleaves
		/// primary and other values for minimum, then suggested, then maximum, followed by Base.
		/// Each cast unboxes, so a column holding a boxed value of another type, such as a double,
		/// throws InvalidCastException.
		/// </summary>
		public override void Initialize(DataRow Row)
		{
			base.Initialize(Row);

			this.m_PrimaryMinimum = (float)Row[3];
			this.m_OtherMinimum = (float)Row[4];
			this.m_PrimarySuggested = (float)Row[5];
			this.m_OtherSuggested = (float)Row[6];
			this.m_PrimaryMaximum = (float)Row[7];
			this.m_OtherMaximum = (float)Row[8];
			this.m_Base = (SettingAsPercentTypeTransformer)Row[9];
		}

		/// <summary>
		/// Multiplies the transformer's kA value by the stored percentage as is, without dividing
		/// by 100. For example, PrimarykA 2 with PrimaryMinimum 125 gives 250.
		/// </summary>
		internal float GetMinimumPrimaryAmps(CTransformer Transformer)
		{
			return Transformer.PrimarykA * m_PrimaryMinimum;
		}

		internal float GetMinimumSecondaryAmps(CTransformer Transformer)
		{
			return Transformer.SecondarykA * m_PrimaryMinimum;
		}

		/// <summary>
		/// This overload is chosen by the static argument type and reads TertiarykA instead of
		/// SecondarykA.
		/// </summary>
		internal float GetMinimumSecondaryAmps(CTransformer3w Transformer)
		{
			return Transformer.TertiarykA * m_PrimaryMinimum;
		}

		/// <summary>
		/// The suggested and maximum getters below follow the same pattern, each using its own
		/// stored percentage.
		/// </summary>
		internal float GetSuggestedPrimaryAmps(CTransformer Transformer)
		{
			return Transformer.PrimarykA * m_PrimarySuggested;
		}

		internal float GetSuggestedSecondaryAmps(CTransformer Transformer)
		{
			return Transformer.SecondarykA * m_PrimarySuggested;
		}

		internal float GetSuggestedSecondaryAmps(CTransformer3w Transformer)
		{
			return Transformer.TertiarykA * m_PrimarySuggested;
		}

		internal float GetMaximumPrimaryAmps(CTransformer Transformer)
		{
			return Transformer.PrimarykA * m_PrimaryMaximum;
		}

		internal float GetMaximumSecondaryAmps(CTransformer Transformer)
		{
			return Transformer.SecondarykA * m_PrimaryMaximum;
		}

		internal float GetMaximumSecondaryAmps(CTransformer3w Transformer)
		{
			return Transformer.TertiarykA * m_PrimaryMaximum;
		}

		[XmlAttribute("PrimaryMinimum")]
		public float PrimaryMinimum
		{
			get { return m_PrimaryMinimum; }
			set { m_PrimaryMinimum = value; }
		}

		[XmlAttribute("PrimarySuggested")]
		public float PrimarySuggested
		{
			get { return m_PrimarySuggested; }
			set { m_PrimarySuggested = value; }
		}

		[XmlAttribute("PrimaryMaximum")]
		public float PrimaryMaximum
		{
			get { return m_PrimaryMaximum; }
			set { m_PrimaryMaximum = value; }
		}

		[XmlAttribute("OtherMinimum")]
		public float OtherMinimum
		{
			get { return m_OtherMinimum; }
			set { m_OtherMinimum = value; }
		}

		[XmlAttribute("OtherSuggested")]
		public float OtherSuggested
		{
			get { return m_OtherSuggested; }
			set { m_OtherSuggested = value; }
		}

		[XmlAttribute("OtherMaximum")]
		public float OtherMaximum
		{
			get { return m_OtherMaximum; }
			set { m_OtherMaximum = value; }
		}

		[XmlAttribute("Base")]
		public SettingAsPercentTypeTransformer Base
		{
			get { return m_Base; }
			set { m_Base = value; }
		}

		/// <summary>
		/// Precondition: Params.DamageCurve must be a CTransformer and Params.ParentRule a
		/// TransformerRule. Otherwise the as-casts yield null and the member accesses below throw
		/// NullReferenceException.
		/// </summary>
		public override ProtectionResult EvaluatePdPickup(EvaluationParams Params, ref FlaResult flaParams)
		{
			bool bUseFromFuse = false;
			CTransformer Transformer = Params.DamageCurve as CTransformer;
			TransformerRule ZoneRule = Params.ParentRule as TransformerRule;
			// Params.Level is read as the damaged side. Its label comes from the shared dictionary
			// unless Params.Detail supplies a non-empty override.
			TransformerDamageSide ConnectionType = (TransformerDamageSide)Params.Level;
			string Location = s_TransformerBaseDictionary[ConnectionType];
			if (!String.IsNullOrEmpty(Params.Detail))
				Location = Params.Detail;
			// Max-limit handling applies only when the zone rule asks for it and the device type
			// is in the NEC device list.
			if (ZoneRule.UseMaxLimit)
			{
				if (TransformerRule.NECDevices().Contains(Params.PickupCurve.AutoStarPdType))
				{
					// Both fuse types count as a fuse for the limit calculation.
					bool bPriumaryFuse = Params.PickupCurve.AutoStarPdType == ProtectionDeviceType.Fuse ||
						Params.PickupCurve.AutoStarPdType == ProtectionDeviceType.FuseCL;
					string MaxLimitLocation = "";
					// Params.Amps is divided by 1000 before the call, so 400 becomes 0.4. A
					// non-empty MaxLimitLocation returned by reference causes a warning to be
					// written to the report.
					float fNetPickupkA = Transformer.CalcMaxPickupLimit(ZoneRule, Params.SourceDirection, (TransformerDamageSide)Params.Level, 
								Params.IsEvaluated, Params.IsFlagged, bPriumaryFuse, Params.Amps / 1000f, ref MaxLimitLocation);
					if (MaxLimitLocation != string.Empty)
					{
						GeneralResult result = new GeneralResult(Params.GroupZone, Transformer, RuleResultStatus.Warning, string.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)123], MaxLimitLocation));
                        Transformer.Output(result, 4, Params.ReportDatabase);
					}
					// An invalid result carries a sentinel: -2, -3 and -4 each end evaluation at
					// once with a fixed result. Any other invalid value removes the upper bound
					// instead.
					if (!CMathLib.ValidLogFloat(fNetPickupkA))
					{
						if (fNetPickupkA == -2f)
						{
							ProtectionResult Result = new TransformerResult(Transformer, Params.PickupCurve, Location, "PickupLimit", RuleResultStatus.Warning, ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)108]);
							return Result;
						}
						else if (fNetPickupkA == -3f)
						{
							ProtectionResult Result = new TransformerResult(Transformer, Params.PickupCurve, Location, "PickupLimit", RuleResultStatus.Warning, ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)21]);
							return Result;
						}
						else if (fNetPickupkA == -4f)
						{
							ProtectionResult Result = new TransformerResult(Transformer, Params.PickupCurve, Location, "PickupLimit", RuleResultStatus.Alert, ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)109]);
							return Result;
						}
						// These setters change this rule instance, so the widened or tightened
						// maxima remain for any later evaluation of the same object.
						PrimaryMaximum = float.MaxValue;
						OtherMaximum = float.MaxValue;
					}
					else
					{
						bUseFromFuse = true;
						// A valid limit becomes both maxima. Any minimum above it is reset to 1
						// and a warning is written; for example, a limit of 0.8 with
						// PrimaryMinimum 125 sets PrimaryMinimum to 1.
						PrimaryMaximum = fNetPickupkA;
						OtherMaximum = fNetPickupkA;
						bool bChanged = false;
						if (PrimaryMinimum > fNetPickupkA)
						{
							PrimaryMinimum = 1;
							bChanged = true;
						}
						if (OtherMinimum > fNetPickupkA)
						{
							OtherMinimum = 1;
							bChanged = true;
						}
						if (bChanged)
						{
							GeneralResult result = new GeneralResult(Params.GroupZone, Transformer, RuleResultStatus.Warning, string.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)30]));
                            Transformer.Output(result, 4, Params.ReportDatabase);
						}
					}
				}
			}
			// bUseFromFuse is passed as DisplayNECMessage, so the NEC-style message is chosen only
			// when a valid limit was applied. No bus and a factor of 1.0 are passed.
			return EvaluatePdPickup(Params.PickupCurve, Params.ParentRule.AllowNext, ConnectionType, Transformer, Location, 
									Params.SourceDirection, bUseFromFuse, null, 1.0f, ref flaParams, ZoneRule.UseMaxLimit);
		}

		/// <summary>
		/// Returns null when no check applies: an inrush base with downstream direction, an invalid
		/// pickup, or an invalid minimum or maximum.
		/// </summary>
		public virtual ProtectionResult EvaluatePdPickup(IAutoStarPdCurve Pd, bool AllowNextHigher, 
			TransformerDamageSide ConnectionType, CTransformer Transformer, string Location, AutoPathSourceDirection Direction, 
			bool DisplayNECMessage, CBus Bus, float Percent, ref FlaResult flaParams, bool UseMaxLimit)
		{
			ProtectionResult Result = null;
			SettingAsPercentTypeTransformer SettingBAse = Base;
			if (SettingBAse == SettingAsPercentTypeTransformer.Inrush && Direction == AutoPathSourceDirection.Downstream)
				return null;		// no inrush for "other"
			float SettingPercent = 0;
			float SettingPercentMax = 0;

			string SettingName = SettingBAse.ToString();
			float PdPickupkA = ScaleAmps(Pd.Amps, Pd);
			if (!CMathLib.ValidLogFloat(PdPickupkA))
				return null;

			// The out percentages are the raw settings chosen by direction and appear in the
			// messages. flaParams.Value receives the maximum one.
			float MinAmps = GetMinimum(Transformer, SettingBAse, ConnectionType, Direction, out SettingPercent);
			float MaxAmps = GetMaximum(Transformer, SettingBAse, ConnectionType, Direction, out SettingPercentMax);
			if (!CMathLib.ValidLogFloat(MinAmps) || !CMathLib.ValidLogFloat(MaxAmps))
				return null;
			// The window bounds are scaled at the transformer's nominal kV and multiplied by
			// Percent. The Saved copies keep these values for the range tests further down.
			float ExpectedStart = ScaleAmpsFromNominalkV(MinAmps, Transformer, Transformer.NominalkV) * Percent;
			float ExpectedFinish = ScaleAmpsFromNominalkV(MaxAmps, Transformer, Transformer.NominalkV) * Percent;
			float SavedStart = ExpectedStart;
			float SavedFinish = ExpectedFinish;
			float SavedPicup = PdPickupkA;
			float SavedPicupEnd = PdPickupkA;
			// For a three-winding transformer the bounds are recomputed at the fault side's kV and
			// scaled by PrimkV over AutoStarPrimkV. The formatted strings and the next-lower
			// trigger use these recomputed values, while the range tests still use the Saved
			// copies.
			if (Transformer is CTransformer3w)
			{
				ExpectedStart = ScaleAmpsFromNominalkV(MinAmps, Transformer, Transformer.GetNominalkV(Transformer.FaultSide)) * Percent * Transformer.PrimkV / Transformer.AutoStarPrimkV;
				ExpectedFinish = ScaleAmpsFromNominalkV(MaxAmps, Transformer, Transformer.GetNominalkV(Transformer.FaultSide)) * Percent * Transformer.PrimkV / Transformer.AutoStarPrimkV;
			}
			flaParams.Value = SettingPercentMax;
			bool bUsedNextHigher = false;
			// When the pickup exceeds the upper bound and next-higher use is allowed, the device's
			// next lower pickup is tried. SavedPicupEnd keeps the original pickup for the
			// below-minimum test and the messages.
			if (AllowNextHigher && !CMathLib.FloatLE(PdPickupkA, ExpectedFinish) && !ProtectiveDeviceRule.SkipUseNextLower(Pd))
			{
				PdPickupkA = ScaleAmpsFromNominalkV(Pd.NextLowerPickup(), Transformer, Transformer.GetNominalkV(Transformer.FaultSide));
				SavedPicup = ScaleAmps(Pd.NextLowerPickup(), Pd);
				// If the next lower pickup is not a valid value, both pickups revert to the
				// original and bUsedNextHigher stays false.
				if (!CMathLib.ValidLogFloat(PdPickupkA))
				{
					PdPickupkA = SavedPicupEnd;
					SavedPicup = SavedPicupEnd;
				}
				else
					bUsedNextHigher = true;
			}
			bool bBus = Bus != null;
			CGraphElement DamgeElement = bBus ? (CGraphElement)Bus : (CGraphElement)Transformer;
			string StarkA = string.Empty;
			string StarkB = string.Empty;
			// StarkA and StarkB are the formatted lower and upper bounds. When the device's
			// reference kV differs from the damaged side's nominal kV, the unscaled MinAmps or
			// MaxAmps and that kV are appended.
			if (Transformer is CTransformer3w)
			{
				StarkA = string.Format(ZoneEvaluationVisitor.s_FmtAmps, 
								ValueFormatter.FormatNumber(UnScaleAmpsToNominalkV(ExpectedStart, Transformer, Transformer.GetNominalkV(Transformer.FaultSide))));
				if (!CMathLib.FloatEqual(Pd.ThroughFaultReferencekV, Transformer.GetNominalkV(ConnectionType)))
				{
					StarkA = string.Format(ZoneEvaluationVisitor.s_FmtConvertedAmps, StarkA, ValueFormatter.FormatNumber(MinAmps), ValueFormatter.FormatKilovolts(Transformer.GetNominalkV(ConnectionType)));
				}
				StarkB = string.Format(ZoneEvaluationVisitor.s_FmtAmps, 
								ValueFormatter.FormatNumber(UnScaleAmpsToNominalkV(ExpectedFinish, Transformer, Transformer.GetNominalkV(Transformer.FaultSide))));
				if (!CMathLib.FloatEqual(Pd.ThroughFaultReferencekV, Transformer.GetNominalkV(ConnectionType)))
				{
					StarkB = string.Format(ZoneEvaluationVisitor.s_FmtConvertedAmps, StarkB, ValueFormatter.FormatNumber(MaxAmps), ValueFormatter.FormatKilovolts(Transformer.GetNominalkV(ConnectionType)));
				}
			}
			else
			{
				StarkA = string.Format(ZoneEvaluationVisitor.s_FmtAmps, ValueFormatter.FormatNumber(UnscaleAmps(ExpectedStart, Pd)));
				if (!CMathLib.FloatEqual(Pd.ThroughFaultReferencekV, Transformer.GetNominalkV(ConnectionType)))
				{
					StarkA = string.Format(ZoneEvaluationVisitor.s_FmtConvertedAmps, StarkA, ValueFormatter.FormatNumber(MinAmps), ValueFormatter.FormatKilovolts(Transformer.GetNominalkV(ConnectionType)));
				}
				StarkB = string.Format(ZoneEvaluationVisitor.s_FmtAmps, ValueFormatter.FormatNumber(UnscaleAmps(ExpectedFinish, Pd)));
				if (!CMathLib.FloatEqual(Pd.ThroughFaultReferencekV, Transformer.GetNominalkV(ConnectionType)))
				{
					StarkB = string.Format(ZoneEvaluationVisitor.s_FmtConvertedAmps, StarkB, ValueFormatter.FormatNumber(MaxAmps), ValueFormatter.FormatKilovolts(Transformer.GetNominalkV(ConnectionType)));
				}
			}
			// Outcomes are checked in order. An original pickup below the lower bound is an alert;
			// otherwise a pickup (the next lower one if used) outside the window is an alert;
			// otherwise the check passes, reported as a warning if the next lower pickup was
			// needed.
			if (!CMathLib.FloatGE(SavedPicupEnd, SavedStart))
			{
				Result = MakeResult(bBus, DamgeElement, Pd, Location, ResourceText.GetText("LordelinGr_PickupLimit"), RuleResultStatus.Alert,
					string.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)4],
					ProtectiveDeviceRule.PickupDescription(Pd), ValueFormatter.FormatNumber(UnscaleAmps(SavedPicupEnd, Pd)),
					StarkA, SettingName, SettingPercent));
			}
			else if (!CMathLib.ValueInRange(SavedPicup, SavedStart, SavedFinish))
			{
				// DisplayNECMessage selects message 22, which omits the setting name, over message
				// 5. Only this branch sets flaParams.IsSet.
				string Message = string.Empty;
				if (DisplayNECMessage)
				{
					Message = string.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)22],
									   ProtectiveDeviceRule.PickupDescription(Pd), ValueFormatter.FormatNumber(UnscaleAmps(SavedPicupEnd, Pd)),
									   StarkB, SettingPercentMax);
				}
				else
				{
					Message = string.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)5],
									   ProtectiveDeviceRule.PickupDescription(Pd), ValueFormatter.FormatNumber(UnscaleAmps(SavedPicupEnd, Pd)),
									   StarkB, SettingName, SettingPercentMax);
				}
				flaParams.IsSet = true;
				Result = MakeResult(bBus, DamgeElement, Pd, Location, ResourceText.GetText("LordelinGr_PickupLimit"), RuleResultStatus.Alert, Message);
			}
			else
			{
				if (bUsedNextHigher)
				{
					Result = MakeResult(bBus, DamgeElement, Pd, Location, ResourceText.GetText("LordelinGr_PickupLimit"), RuleResultStatus.Warning,
						string.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)65],
						ProtectiveDeviceRule.PickupDescription(Pd), ValueFormatter.FormatNumber(UnscaleAmps(SavedPicupEnd, Pd)),
						StarkB, SettingName, SettingPercentMax));
				}
				else if (UseMaxLimit)
				{
					// With a max limit only the upper bound and maximum percentage are reported;
					// otherwise both bounds and both percentages appear.
					Result = MakeResult(bBus, DamgeElement, Pd, Location, ResourceText.GetText("LordelinGr_PickupLimit"), RuleResultStatus.Passed,
					string.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)23],
					ProtectiveDeviceRule.PickupDescription(Pd), ValueFormatter.FormatNumber(UnscaleAmps(SavedPicupEnd, Pd)),
					StarkB, ValueFormatter.FormatNumber(SettingPercentMax)
					));
				}
				else
				{
					Result = MakeResult(bBus, DamgeElement, Pd, Location, ResourceText.GetText("LordelinGr_PickupLimit"), RuleResultStatus.Passed,
					string.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)8],
					ProtectiveDeviceRule.PickupDescription(Pd), ValueFormatter.FormatNumber(UnscaleAmps(SavedPicupEnd, Pd)),
					StarkA, SettingName, ValueFormatter.FormatNumber(SettingPercent),
					StarkB, ValueFormatter.FormatNumber(SettingPercentMax)
					));
				}
			}
			return Result;
		}

		/// <summary>
		/// Chooses the result type from the Bus flag; callers pass the bus as the damaged element
		/// when one exists, otherwise the transformer.
		/// </summary>
		protected ProtectionResult MakeResult(bool Bus, CGraphElement DamgeElement, IAutoStarPdCurve Pd, string Location, string Column, RuleResultStatus Status, string Message)
		{
			ProtectionResult Result = null;
			if (Bus)
				Result = new BusResult(DamgeElement, Pd, Location, Column, Status, Message);
			else
				Result = new TransformerResult(DamgeElement, Pd, Location, Column, Status, Message);
			return Result;
		}

        /// <summary>
        /// Get the minimum, in Amps, for this rule
        /// </summary>
        /// <param name="SettingPercent">The percent setting of the rule</param>
		private float GetMinimum(CTransformer Transformer, SettingAsPercentTypeTransformer TransformerBase, TransformerDamageSide ConnectionType, AutoPathSourceDirection Direction, out float SettingPercent)
		{
			// Starts at 100 and is returned unchanged if ConnectionType matches none of the three
			// sides.
			float fTransformerSetting = 100;
			// The percentage is chosen by direction, then applied to the side's current selected
			// by Base. Derated and plain variants read the same property; for example, 125 percent
			// of a PrimaryFLA of 400 gives 500.
			SettingPercent = m_PrimaryMinimum;
			if (AutoPathSourceDirection.Downstream == Direction)
				SettingPercent = m_OtherMinimum;
			switch (ConnectionType)
			{
				case TransformerDamageSide.Primary:
					switch (TransformerBase)
					{
						case SettingAsPercentTypeTransformer.BaseDeratedFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.PrimaryFLA;
							break;
						case SettingAsPercentTypeTransformer.BaseFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.PrimaryFLA;
							break;
						// Inrush reads the side's inrush current instead of an FLA value.
						case SettingAsPercentTypeTransformer.Inrush:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.PrimInrushCurrent;
							break;
						case SettingAsPercentTypeTransformer.MaximumDeratedFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.PrimMaxFLA;
							break;
						case SettingAsPercentTypeTransformer.MaximumFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.PrimMaxFLA;
							break;
						// Base values not listed fall back to the side's FLA.
						default:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.PrimaryFLA;
							break;
					}
					break;
				case TransformerDamageSide.Secondary:
					switch (TransformerBase)
					{
						case SettingAsPercentTypeTransformer.BaseDeratedFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.SecondaryFLA;
							break;
						case SettingAsPercentTypeTransformer.BaseFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.SecondaryFLA;
							break;
						case SettingAsPercentTypeTransformer.Inrush:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.SecInrushCurrent;
							break;
						case SettingAsPercentTypeTransformer.MaximumDeratedFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.SecMaxFLA;
							break;
						case SettingAsPercentTypeTransformer.MaximumFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.SecMaxFLA;
							break;
						default:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.SecondaryFLA;
							break;
					}
					break;
				case TransformerDamageSide.Tertiary:
					switch (TransformerBase)
					{
						case SettingAsPercentTypeTransformer.BaseDeratedFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.TertiaryFLA;
							break;
						case SettingAsPercentTypeTransformer.BaseFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.TertiaryFLA;
							break;
						case SettingAsPercentTypeTransformer.Inrush:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.TerInrushCurrent;
							break;
						case SettingAsPercentTypeTransformer.MaximumDeratedFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.TerMaxFLA;
							break;
						case SettingAsPercentTypeTransformer.MaximumFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.TerMaxFLA;
							break;
						default:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.TertiaryFLA;
							break;
					}
					break;
			}
			return fTransformerSetting;
		}

        /// <summary>
        /// Get the maximum, in Amps, for this rule
        /// </summary>
        /// <param name="SettingPercent">The percent setting of the rule</param>
		private float GetMaximum(CTransformer Transformer, SettingAsPercentTypeTransformer TransformerBase, TransformerDamageSide ConnectionType, AutoPathSourceDirection Direction, out float SettingPercent)
		{
			// Same computation as GetMinimum but using the maximum percentages, and unmatched
			// sides also return 100. For example, 250 percent of a SecondaryFLA of 1000 gives
			// 2500.
			float fTransformerSetting = 100;
			SettingPercent = m_PrimaryMaximum;
			if (AutoPathSourceDirection.Downstream == Direction)
				SettingPercent = m_OtherMaximum;
			switch (ConnectionType)
			{
				case TransformerDamageSide.Primary:
					switch (TransformerBase)
					{
						case SettingAsPercentTypeTransformer.BaseDeratedFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.PrimaryFLA;
							break;
						case SettingAsPercentTypeTransformer.BaseFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.PrimaryFLA;
							break;
						case SettingAsPercentTypeTransformer.Inrush:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.PrimInrushCurrent;
							break;
						case SettingAsPercentTypeTransformer.MaximumDeratedFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.PrimMaxFLA;
							break;
						case SettingAsPercentTypeTransformer.MaximumFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.PrimMaxFLA;
							break;
						default:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.PrimaryFLA;
							break;
					}
					break;
				case TransformerDamageSide.Secondary:
					switch (TransformerBase)
					{
						case SettingAsPercentTypeTransformer.BaseDeratedFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.SecondaryFLA;
							break;
						case SettingAsPercentTypeTransformer.BaseFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.SecondaryFLA;
							break;
						case SettingAsPercentTypeTransformer.Inrush:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.SecInrushCurrent;
							break;
						case SettingAsPercentTypeTransformer.MaximumDeratedFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.SecMaxFLA;
							break;
						case SettingAsPercentTypeTransformer.MaximumFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.SecMaxFLA;
							break;
						default:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.SecondaryFLA;
							break;
					}
					break;
				case TransformerDamageSide.Tertiary:
					switch (TransformerBase)
					{
						case SettingAsPercentTypeTransformer.BaseDeratedFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.TertiaryFLA;
							break;
						case SettingAsPercentTypeTransformer.BaseFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.TertiaryFLA;
							break;
						case SettingAsPercentTypeTransformer.Inrush:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.TerInrushCurrent;
							break;
						case SettingAsPercentTypeTransformer.MaximumDeratedFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.TerMaxFLA;
							break;
						case SettingAsPercentTypeTransformer.MaximumFLA:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.TerMaxFLA;
							break;
						default:
							fTransformerSetting = (SettingPercent / 100.0f) * Transformer.TertiaryFLA;
							break;
					}
					break;
			}
			return fTransformerSetting;
		}
	}
}
