/*
 * Defines two pickup-limit rules that check a protective device's pickup current against a band
 * set as percentages of a reference current: one for buses, where the caller supplies the
 * reference, and one for generators, where it comes from the generator's full-load amps or its
 * short-circuit decrement curve. Each rule stores minimum, suggested and maximum percents. It
 * loads them from columns 3 to 5 of a DataRow after the base class reads the first columns, and it
 * can be copied, cloned and XML-serialized through its public properties. Evaluation turns the
 * percents into amp limits, returns null for unusable values, formats the limits for messages, and
 * otherwise returns one result whose status is Alert, Warning or Passed. Both rules can consider
 * the device's next lower standard pickup when the present one is above the maximum.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data;

using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// Pickup rule for buses; its percents apply to a base current that the caller of
    /// EvaluatePdPickup passes in, not one read from the bus.
    /// </summary>
    [System .Serializable ()]
    public class BusProtectiveDeviceRule : ProtectiveDeviceRule
    {
        /// <summary>
        /// Lower limit as a percent of the base; the three fields share these percent units, and
        /// nothing here enforces Minimum &lt;= Suggested &lt;= Maximum.
        /// </summary>
        protected float m_Minimum; // Percent Setting
        protected float m_Suggested; // Percent Setting
        protected float m_Maximum; // Percent Setting

        /// <summary>
        /// Leaves all three percents at 0; XmlSerializer and Clone need a parameterless
        /// constructor, and Clone fills the fields afterwards through Copy.
        /// </summary>
        public  BusProtectiveDeviceRule()
        {
            // Serializer
        }
        /// <summary>
        /// Passes the two flags and the device type to the base rule and stores the percents as
        /// given.
        /// </summary>
        public  BusProtectiveDeviceRule(bool CheckedEvaluateDevice, bool CheckedEvaluateLimit, ProtectionDeviceType DeviceType, float Minimum, float Suggested, float Maximum): base( CheckedEvaluateDevice, CheckedEvaluateLimit, DeviceType)
        {
            m_Minimum = Minimum;
            m_Suggested = Suggested;
            m_Maximum = Maximum;
        }

        /// <summary>
        /// base.Copy calls the base implementation directly rather than the virtual override below,
        /// so dispatch does not loop back here; the three percents are then copied through the
        /// properties.
        /// </summary>
        internal void Copy(BusProtectiveDeviceRule Other)
        {
            base .Copy((ProtectiveDeviceRule )Other);

            this.Minimum = Other.Minimum;
            this.Suggested = Other.Suggested;
            this.Maximum = Other.Maximum;
        }
        /// <summary>
        /// Virtual entry point: a bus-rule source gets the full copy through the typed overload,
        /// while any other rule type copies only the shared base state and leaves this rule's
        /// percents unchanged.
        /// </summary>
        internal override void Copy(ProtectiveDeviceRule Other)
        {
            if (Other is BusProtectiveDeviceRule)
            {
                Copy(Other as BusProtectiveDeviceRule);
            }
            else
            {
                base.Copy(Other);
            }
        }

        /// <summary>
        /// Overload resolution binds Copy(this) to the BusProtectiveDeviceRule overload because
        /// this has that static type, so the clone also gets the percents.
        /// </summary>
        internal override ProtectiveDeviceRule Clone()
        {
            BusProtectiveDeviceRule TempRule = new BusProtectiveDeviceRule();
            TempRule.Copy(this);
            return TempRule;
        }

        /// <summary>
        /// The base class reads the leading columns; columns 3 to 5 are unboxed straight to float,
        /// so each must hold a boxed float, and a boxed double or DBNull throws
        /// InvalidCastException.
        /// </summary>
        public override void Initialize(DataRow Row)
        {
            base.Initialize(Row);
            m_Minimum = (float )Row[3];
            m_Suggested = (float )Row[4];
            m_Maximum = (float )Row[5];
        }
        public override object[] ToArray()
        {
            // Row layout mirrors Initialize: the two flags, the display name looked up by device
            // type in AutoStarDefaultData.DeviceNames, then the minimum, suggested and maximum
            // percents at positions 3 to 5.
            object[] Data = { m_IsCheckedEvaluateDevice,

                    m_IsCheckedEvaluateLimit,
                    AutoStarDefaultData.DeviceNames[m_DeviceType],
                    m_Minimum, 
                    m_Suggested, 
                    m_Maximum} ;

            return Data;
        }

        internal float GetMinimumAmps(CBus Bus)
        {
            return m_Minimum;
        }
        internal float GetSuggestedAmps(CBus Bus)
        {
            return m_Suggested;
        }
        internal float GetMaxumumAmps(CBus Bus)
        {
            return m_Maximum;
        }

        /// <summary>
        /// XmlSerializer writes the three percents as attributes with these names; the setters
        /// store values without validation.
        /// </summary>
        [XmlAttribute("Minimum")]
        public float Minimum
        {
            get
            {
                return m_Minimum;
            }
            set
            {
                m_Minimum = value;
            
            }
        }
      
        [XmlAttribute("Maximum")]
        public float Maximum
        {
            get
            {
                return m_Maximum;
            }
            set
            {
                m_Maximum = value;
            
            }
        }
        
        [XmlAttribute("Suggested")]
        public float Suggested
        {
            get
            {
                return m_Suggested;
            }
            set
            {
                m_Suggested = value;

            }
        }


        /// <summary>
        /// Each limit is CalculatedBase times its percent over 100, scaled with the bus, then
        /// multiplied by PercentMainSetting. For example, a base of 1000 with 80 and 125 percent
        /// and a factor of 1 gives 800 and 1250 before scaling. Returns null when the pickup or
        /// either limit fails ValidLogFloat; otherwise it returns a BusResult.
        /// </summary>
        public ProtectionResult EvaluatePdPickup(IAutoStarPdCurve Pd, bool UseNextStdSetting,  CBus Bus, string Location, float CalculatedBase, float PercentMainSetting)
        {
            ProtectionResult Item = null;
            float MinimumPercentSetting = 100.0f;
            float MaximumPercentSetting = 100.0f;
            // Never assigned again, so every message built below receives an empty base text.
            String Base = string.Empty; // Use this to indicate the Ref. kV or Tap setting as the base
            float PdPickup = ScaleAmps(Pd.Amps, Pd);
            if ( ! CMathLib.ValidLogFloat(PdPickup))
                return null;

            float Minimum = ScaleAmps(GetMinimum(Bus, CalculatedBase, out MinimumPercentSetting), Bus) * PercentMainSetting ;
            float Maximum = ScaleAmps(GetMaximum(Bus, CalculatedBase, out MaximumPercentSetting), Bus) * PercentMainSetting ;

            if (!CMathLib.ValidLogFloat(Minimum) || !CMathLib.ValidLogFloat(Maximum))
                return null;

            // Keeps the device's present pickup. The lowered setting may replace PdPickup below,
            // but the messages and the below-minimum test still use this value.
            float EvalTempPdPickup = PdPickup;

            bool UsedNextStdSettingSwitch = false;
            // The next lower standard pickup is tried only when the caller allows it, the present
            // pickup exceeds Maximum, and SkipUseNextLower does not exclude the device; an invalid
            // lower value restores the original and leaves the flag false.
            if (UseNextStdSetting && !CMathLib.FloatLE(PdPickup, Maximum) && !SkipUseNextLower(Pd))
            {
                PdPickup = ScaleAmps(Pd.NextLowerPickup(), Pd);
                if (!CMathLib.ValidLogFloat(PdPickup))
                {
                    PdPickup = EvalTempPdPickup;
                }
                else
                {
                    UsedNextStdSettingSwitch = true;
                }  
            }

            float ThroughFaultReferencekV = Bus.ThroughFaultReferencekV;
            // Limits are shown in the bus's own units via UnscaleAmps; when the device and bus
            // through-fault reference kV differ, the text is wrapped to also show the scaled amps
            // and the bus kV.
            string Fmt = string.Format(ZoneEvaluationVisitor.s_FmtAmps,
                                  ValueFormatter.FormatActual(UnscaleAmps(Minimum, Bus)));

            if (!CMathLib.FloatEqual(Pd.ThroughFaultReferencekV,
                                     ThroughFaultReferencekV))
            {
                Fmt = string.Format(ZoneEvaluationVisitor.s_FmtConvertedAmps,
                                    Fmt,
                                    ValueFormatter.FormatActual(Minimum),
                                    ValueFormatter.FormatKv(ThroughFaultReferencekV));
            }

            string Fmt1 = string.Format(ZoneEvaluationVisitor.s_FmtAmps,
                                              ValueFormatter.FormatActual(UnscaleAmps(Maximum, Bus)));

            if (!CMathLib.FloatEqual(Pd.ThroughFaultReferencekV,
                                     ThroughFaultReferencekV))
            {
                Fmt1 = string.Format(ZoneEvaluationVisitor.s_FmtConvertedAmps,
                                     Fmt1,
                                     ValueFormatter.FormatActual(Maximum),
                                     ValueFormatter.FormatKv(ThroughFaultReferencekV));
            }

            // Order matters: the original pickup below Minimum is tested first, then PdPickup,
            // which may be the lowered value, is tested against the whole band. With limits 800
            // and 1250, a pickup of 700 is an Alert below minimum, 1300 with a next lower setting
            // of 1200 is a Warning, 1300 without lowering is an Alert above maximum, and 1000
            // passes.
            if (!CMathLib.FloatGE(EvalTempPdPickup, Minimum))
            {
                Item = new BusResult(Bus, Pd, Location, "PickupLimit", RuleResultStatus.Alert,
                        string.Format(ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.PickUpBelowMin],
                                      ProtectiveDeviceRule.PickupDescription(Pd),
                                      ValueFormatter.FormatActual(UnscaleAmps(EvalTempPdPickup, Pd)),
                                      Fmt,
                                      Base,
                                      MinimumPercentSetting));
            }
            else if (!CMathLib.ValueInRange(PdPickup, Minimum, Maximum))
            {
                Item = new BusResult(Bus, Pd, Location, "PickupLimit", RuleResultStatus.Alert,
                        string.Format(ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.PickUpAboveMax],
                                      ProtectiveDeviceRule.PickupDescription(Pd),
                                      ValueFormatter.FormatActual(UnscaleAmps(EvalTempPdPickup, Pd)),
                                      Fmt1,
                                      Base,
                                      MaximumPercentSetting));
            }
            else if (UsedNextStdSettingSwitch)
            {
               // Reached only when the lowered setting fits in the band; the message still reports
               // the original pickup together with the maximum percent.
               Item = new BusResult(Bus, Pd, Location, "PickupLimit", RuleResultStatus.Warning,
                        string.Format(ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.NextSettingsRatingCondition],
                                      ProtectiveDeviceRule.PickupDescription(Pd),
                                      ValueFormatter.FormatActual(UnscaleAmps(EvalTempPdPickup, Pd)),
                                      Fmt,
                                      Base,
                                      MaximumPercentSetting));
            }
            else
            {
                // The Passed message is the only one here that carries both limit texts and both
                // percents.
                Item = new BusResult(Bus, Pd, Location, "PickupLimit", RuleResultStatus.Passed,
                        string.Format(ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.Passed],
                                      ProtectiveDeviceRule.PickupDescription(Pd),
                                      ValueFormatter.FormatActual(UnscaleAmps(EvalTempPdPickup, Pd)),
                                      Fmt,
                                      Base,
                                      ValueFormatter.FormatActual(MinimumPercentSetting),
                                      Fmt1,
                                      ValueFormatter.FormatActual(MaximumPercentSetting)));
            }

            return Item;
        }

        /// <summary>
        /// Returns CalculatedBase scaled by the maximum percent, e.g. 1000 at 125 percent gives
        /// 1250, and hands the percent back for the messages.
        /// </summary>
        private float GetMaximum(CBus Bus,  float CalculatedBase, out float SettingPercent)
        {
            SettingPercent = m_Maximum;
            return CalculatedBase * m_Maximum / 100.0f;
        }
        /// <summary>
        /// Same as GetMaximum with the minimum percent: 1000 at 80 percent gives 800.
        /// </summary>
        private float GetMinimum(CBus Bus,  float CalculatedBase, out float SettingPercent)
        {
            SettingPercent = m_Minimum;
            return CalculatedBase * m_Minimum / 100.0f; 
        }

    }
    /// <summary>
    /// Pickup rule for generators; it adds a Base choice that decides whether the percents apply to
    /// full-load amps or to the first point of a decrement curve.
    /// </summary>
    public class GeneratorProtectiveDeviceRule : ProtectiveDeviceRule
    {
        protected float m_Minimum; // Percent Setting
        protected float m_Suggested; // Percent Setting
        protected float m_Maximum; // Percent Setting
        /// <summary>
        /// Selects the reference current used by GetMinimum and GetMaximum and named in the
        /// messages; Initialize reads it from column 6 by name.
        /// </summary>
        protected SettingAsPercentTypeGenerator m_Base;

        /// <summary>
        /// Leaves the percents at 0 and Base at its enum default; XmlSerializer and Clone need this
        /// constructor.
        /// </summary>
        public GeneratorProtectiveDeviceRule()
        {
            // Serializer
        }

        public GeneratorProtectiveDeviceRule(bool CheckedEvaluateDevice,
                       bool CheckedEvaluateLimit, 
                       ProtectionDeviceType DeviceType, 
                       float Minimum,
                       float Suggested,
                       float Maximum,
                       SettingAsPercentTypeGenerator Base):base(CheckedEvaluateDevice, CheckedEvaluateLimit,DeviceType)
        {
            m_Minimum = Minimum;
            m_Suggested = Suggested;
            m_Maximum = Maximum;
            m_Base = Base;
        }

        /// <summary>
        /// Same pattern as the bus rule: the shared state first through a direct base call, then
        /// the percents and Base.
        /// </summary>
        internal void Copy(GeneratorProtectiveDeviceRule Other)
        {
            base.Copy((ProtectiveDeviceRule )Other);

            this .Minimum  = Other.Minimum;
            this.Suggested = Other.Suggested;
            this.Maximum = Other.Maximum;
            this.Base = Other.Base;
        }
        /// <summary>
        /// Only a generator-rule source supplies percents and Base; other rule types copy only the
        /// shared state.
        /// </summary>
        internal override void Copy(ProtectiveDeviceRule Other)
        {
            if ( Other is GeneratorProtectiveDeviceRule )
            {
                Copy(Other as GeneratorProtectiveDeviceRule );
            }
            else
            {
                base .Copy(Other);
            }
        }

        /// <summary>
        /// Copy(this) binds to the generator overload, so Base is cloned along with the percents.
        /// </summary>
        internal override ProtectiveDeviceRule Clone()
        {
            GeneratorProtectiveDeviceRule TempRule = new GeneratorProtectiveDeviceRule();
            TempRule.Copy(this);
            return TempRule;
        }

        /// <summary>
        /// Column 6 is turned into text and parsed by Enum.Parse, so it may hold the enum name or
        /// its numeric text, and anything else throws ArgumentException. Columns 3 to 5 must be
        /// boxed floats.
        /// </summary>
        public override void Initialize(DataRow Row)
        {
            base.Initialize(Row);
            m_Minimum = (float )Row[3];
            m_Suggested = (float )Row[4];
            m_Maximum = (float )Row[5];
            m_Base = (SettingAsPercentTypeGenerator )System.Enum.Parse( typeof(SettingAsPercentTypeGenerator ), Row[6].ToString());
        }

        /// <summary>
        /// Returns the minimum limit in amps and reports the percent used. With Base FLA the limit
        /// is that percent of Generator.FLA, e.g. 80 percent of 500 A gives 400 A. A null
        /// generator, another Base value, or a decrement base with neither curve enabled returns
        /// -1.
        /// </summary>
        public float GetMinimum(CGenerator Generator, out float SettingPercent)
        {
            if (Generator != null)
            {
                if (Base == SettingAsPercentTypeGenerator.FLA)
                {
                    SettingPercent = m_Minimum;
                    return m_Minimum / 100.0f * Generator.FLA;
                }
                else if (Base == SettingAsPercentTypeGenerator.SCDecrement)
                {
                    SettingPercent = m_Minimum;
                    
                    // The total decrement curve takes precedence over the AC decrement curve; the
                    // first point X of the first enabled one is the base. Example: 80% of an X of
                    // 5000 A gives 4000 A.
                    if (Generator.GenTotalDecrementCurveElement.Enabled)
                    {
                        return (m_Minimum / 100.0f) * ((CurveElement2)Generator.GenTotalDecrementCurveElement).FirstPoint.X;
                    }
                    if (Generator.GenACDecrementCurveElement.Enabled)
                    {
                        return (m_Minimum / 100.0f) * ((CurveElement2)Generator.GenACDecrementCurveElement).FirstPoint.X;
                    }

                }

            }
            // Fallback for every path that found no reference current; it also overwrites the
            // percent already set on the decrement path.
            SettingPercent = 100.0f;
            return -1;
        }

        /// <summary>
        /// Makes the same reference choice as GetMinimum, but the Base argument decides it instead
        /// of the stored Base property, and no percent is reported; -1 means no reference was
        /// found.
        /// </summary>
        public float GetSuggested(CGenerator Generator, SettingAsPercentTypeGenerator Base)
        {
            if (Generator != null)
            {
                if (Base == SettingAsPercentTypeGenerator.FLA) 
                {
                    return m_Suggested / 100.0f * Generator.FLA;
                }
                if (Base == SettingAsPercentTypeGenerator.SCDecrement)
                {
                    
                    if (Generator.GenTotalDecrementCurveElement.Enabled)
                    {
                        return (m_Suggested / 100.0f) * ((CurveElement2)Generator.GenTotalDecrementCurveElement).FirstPoint.X;
                    }
                    if (Generator.GenACDecrementCurveElement.Enabled)
                    {
                        return (m_Suggested / 100.0f) * ((CurveElement2)Generator.GenACDecrementCurveElement).FirstPoint.X;
                    }
                }


            }
            return -1;
        }

        /// <summary>
        /// Mirror of GetMinimum for the maximum percent, including the -1 result with the percent
        /// reset to 100.
        /// </summary>
        public float GetMaximum(CGenerator Generator, out float SettingPercent)
        {
            if (Generator != null)
            {
                if (Base == SettingAsPercentTypeGenerator.FLA)
                {
                    SettingPercent = m_Maximum;
                    return m_Maximum / 100.0f * Generator.FLA;
                }
                else if (Base == SettingAsPercentTypeGenerator.SCDecrement)
                {
                    SettingPercent = m_Maximum;

                    if (Generator.GenTotalDecrementCurveElement.Enabled)
                    {
                        return (m_Maximum / 100.0f) * ((CurveElement2)Generator.GenTotalDecrementCurveElement).FirstPoint.X;
                    }
                    if (Generator.GenACDecrementCurveElement.Enabled)
                    {
                        return (m_Maximum / 100.0f) * ((CurveElement2)Generator.GenACDecrementCurveElement).FirstPoint.X;
                    }
                }

            }
            SettingPercent = 100.0f;
            return -1;
        }

        /// <summary>
        /// Unpacks the shared evaluation parameters. DamageCurve becomes null when it is not a
        /// CGenerator, and AllowNext on the parent rule decides whether the next lower standard
        /// pickup may be considered.
        /// </summary>
        public override ProtectionResult EvaluatePdPickup(EvaluationParams Params, ref FlaResult flaParams)
        {
            return EvaluatePdPickup(Params.PickupCurve, Params.ParentRule.AllowNext, Params.DamageCurve as CGenerator, Params.ReportDatabase, ref flaParams);
        }

        /// <summary>
        /// Returns null when the pickup or either limit fails ValidLogFloat or a limit is negative;
        /// otherwise it returns one GeneratorResult. flaParams is written through the ref: Value
        /// gets the maximum percent once both limits are valid, and IsSet becomes true on the
        /// above-maximum alerts that do not come from the listed device types.
        /// </summary>
        public ProtectionResult EvaluatePdPickup(IAutoStarPdCurve Pd,
                                                 bool UseNextStdSetting, 
                                                 CGenerator Generator,
                                                 AutoStarReportDB ReportDB, ref FlaResult flaParams)
        {
            ProtectionResult Item = null;
            float MinimumPercentSetting = 100.0f;
            float MaximumPercentSetting = 100.0f;
            // Messages report the base by its enum name, unlike the bus rule's empty base text.
            String Base = this.Base.ToString();
            float PdPickup = ScaleAmps (Pd.Amps, Pd);

            if (!CMathLib.ValidLogFloat(PdPickup))
                return null;

            float Minimum = ScaleAmps(GetMinimum(Generator, out MinimumPercentSetting), Generator);
            float Maximum = ScaleAmps(GetMaximum(Generator, out MaximumPercentSetting), Generator);

            if (!CMathLib.ValidLogFloat(Minimum) || !CMathLib.ValidLogFloat (Maximum	))
                return null;
  
            // Written before the negative check, so a caller sees 100 here when GetMaximum found
            // no reference current.
            flaParams.Value = MaximumPercentSetting;
            // A negative limit, as the -1 no-reference result from GetMinimum or GetMaximum is
            // before scaling, stops evaluation with null.
            if (0>Minimum || 0>Maximum)
                return null;
            
        
            float ThroughFaultReferencekV = Generator.ThroughFaultReferencekV;
            string Fmt = string.Format(ZoneEvaluationVisitor.s_FmtAmps,
                                       ValueFormatter.FormatActual(UnscaleAmps(Minimum,
                                                                              Generator)));

            if (!CMathLib.FloatEqual(Pd.ThroughFaultReferencekV,
                                     ThroughFaultReferencekV))
            {
                Fmt = string.Format(ZoneEvaluationVisitor.s_FmtConvertedAmps,
                                    Fmt,
                                    ValueFormatter.FormatActual(Minimum),
                                    ValueFormatter.FormatKv(ThroughFaultReferencekV));
            }

            string Fmt1 = string.Format(ZoneEvaluationVisitor.s_FmtAmps,
                                              ValueFormatter.FormatActual(UnscaleAmps(Maximum, Generator)));

            if (!CMathLib.FloatEqual(Pd.ThroughFaultReferencekV,
                                     ThroughFaultReferencekV))
            {
                Fmt1 = string.Format(ZoneEvaluationVisitor.s_FmtConvertedAmps,
                                     Fmt1,
                                     ValueFormatter.FormatActual(Maximum),
                                     ValueFormatter.FormatKv(ThroughFaultReferencekV));
            }

            // Unlike the bus rule, PdPickup is never replaced: the present pickup is tested
            // against both limits, and the next lower setting is only consulted inside the
            // above-maximum branch. The below-minimum message shows the plain unscaled minimum
            // rather than Fmt.
            if (!CMathLib.FloatGE(PdPickup, Minimum))
            {
                Item = new GeneratorResult(Generator, Pd, "PickupLimit", RuleResultStatus.Alert,
                                    string.Format(ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.PickUpBelowMin],
                                                  PickupDescription(Pd),
                                                  ValueFormatter.FormatActual(UnscaleAmps(PdPickup, Pd)),
                                                  ValueFormatter.FormatActual(UnscaleAmps(Minimum, Generator)),
                                                  Base, 
                                                  MinimumPercentSetting));
            }
            else if (! CMathLib.FloatLE(PdPickup, Maximum))
            {
                // Without permission to try a lower setting, an above-maximum pickup is an Alert;
                // the inner test repeats the branch condition, so IsSet is always raised here.
                if (!UseNextStdSetting)
                {
                    Item = new GeneratorResult(Generator, Pd, "PickupLimit", RuleResultStatus.Alert,
                                        string.Format(ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.PickUpAboveMax],
                                                      PickupDescription(Pd),
                                                      ValueFormatter.FormatActual(UnscaleAmps(PdPickup, Pd)),
                                                      Fmt1,
                                                      Base,
                                                      MaximumPercentSetting));
                    if (!CMathLib.FloatLE(PdPickup, Maximum))
                    {
                        flaParams.IsSet = true;
                    }
                }
                else
                {
                    // These five device types never get the next-lower check: they receive the
                    // above-maximum Alert, and flaParams.IsSet is left as it was.
                    if (((IAutoStarPdCurve)Pd).AutoStarPdType == ProtectionDeviceType.SSTST ||
                        ((IAutoStarPdCurve)Pd).AutoStarPdType == ProtectionDeviceType.SSTInst ||
                        ((IAutoStarPdCurve)Pd).AutoStarPdType == ProtectionDeviceType.TMAdjusted ||
                        ((IAutoStarPdCurve)Pd).AutoStarPdType == ProtectionDeviceType.EMST ||
                        ((IAutoStarPdCurve)Pd).AutoStarPdType == ProtectionDeviceType.EMInst)
                    {
                    Item = new GeneratorResult(Generator, Pd, "PickupLimit", RuleResultStatus.Alert,
                                        string.Format(ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.PickUpAboveMax],
                                                      PickupDescription(Pd),
                                                      ValueFormatter.FormatActual(UnscaleAmps(PdPickup, Pd)),
                                                      Fmt1,
                                                      Base,
                                                      MaximumPercentSetting));
                    }
                    else
                    {
                        // Used on generators if we need to try the next standard byt we still fail the failsafe test
                        float NextStdPickup = ScaleAmps(Pd.NextLowerPickup(), Pd);
                        // The lowered pickup must fall inside both limits. With limits of 400 and
                        // 600 A and a present pickup of 650 A, a next setting of 550 A gives a
                        // Warning, while 350 A gives an Alert and raises IsSet; the message shows
                        // the present pickup either way.
                        if (CMathLib.FloatGE(NextStdPickup, Minimum) && CMathLib.FloatLE(NextStdPickup, Maximum))
                        {
                            Item = new GeneratorResult(Generator, Pd, "PickupLimit", RuleResultStatus.Warning,
                                                string.Format(ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.LowerValueInOverloadPassesFailSafeCheck],
                                                              PickupDescription(Pd),
                                                              ValueFormatter.FormatActual(UnscaleAmps(PdPickup, Pd)),
                                                              ValueFormatter.FormatActual(UnscaleAmps(Maximum, Generator)),
                                                              Base,
                                                              MaximumPercentSetting));

                                }
                        else
                        {
                            Item = new GeneratorResult(Generator, Pd, "PickupLimit", RuleResultStatus.Alert,
                                                string.Format(ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.PickUpAboveMax],
                                                              PickupDescription(Pd),
                                                              ValueFormatter.FormatActual(UnscaleAmps(PdPickup, Pd)),
                                                              Fmt1,
                                                              Base,
                                                              MaximumPercentSetting));
                            flaParams.IsSet = true;
                        }
                    }
                }
            }
            // Item is still null only when the pickup lies within both limits, so this builds the
            // Passed result.
            if (Item == null)
            {
                Item = new GeneratorResult(Generator, Pd, "PickupLimit", RuleResultStatus.Passed,
                                    string.Format(ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.Passed],
                                                  PickupDescription(Pd),
                                                  ValueFormatter.FormatActual(UnscaleAmps(PdPickup, Pd)),
                                                  Fmt,
                                                  Base,
                                                  ValueFormatter.FormatActual(MinimumPercentSetting),
                                                  Fmt1,
                                                  ValueFormatter.FormatActual(MaximumPercentSetting)));
            }
            return Item;
        }


        /// <summary>
        /// XmlSerializer writes the percents and Base as attributes, the enum by its name; the
        /// setters do no validation.
        /// </summary>
        [XmlAttribute("Minimum")]
        public float Minimum
        {
            get
            {
                return m_Minimum;
            }
            set
            {
                m_Minimum = value;
             
            }
        }

        [XmlAttribute("Suggested")]
        public float Suggested
        {
            get
            {
                return m_Suggested;
            }
            set
            {
                m_Suggested = value;

            }
        }
      
        [XmlAttribute("Maximum")]
        public float Maximum
        {
            get
            {
                return m_Maximum;
            }
            set
            {
                m_Maximum = value;
            
            }
        }

        [XmlAttribute("Base")]
        public SettingAsPercentTypeGenerator Base
        {
            get
            {
                return m_Base;
            }
            set
            {
                m_Base = value;

            }
        }
 
 
    }
      
}
