/*
 * Checks a protective device's pickup setting against percentage limits tied to a load, a motor or
 * a cable, and reports the outcome as a result object. Each of the three rule classes keeps its
 * percentages in protected fields, copies itself through a type-checked Copy that Clone reuses,
 * loads from a DataRow, writes an object array row, and exposes XML-attributed properties.
 * Evaluation enters through the EvaluatePdPickup override taking EvaluationParams, which unpacks
 * it into an overload. That overload converts percentages to amps, scales pickup and limits with
 * ScaleAmps, returns null on invalid values, and picks a status and message. The load and motor
 * evaluations also record the maximum percentage and an exceeded flag in flaParams for the caller.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LorraTix
{
    [Serializable()]
    public class LoadProtectiveDeviceRule : ProtectiveDeviceRule
    {
        /// <summary>
        /// Minimum, suggested and maximum pickup limits are stored as percentages of the load
        /// quantity chosen by m_Base; for example, 125 with an FLA base means 125 percent of the
        /// load's full-load amps.
        /// </summary>
        protected float m_Minimum;
        protected float m_Maximum;
        protected float m_Suggested;
        /// <summary>
        /// Selects whether the percentages multiply the load's FLA or its LRCAmps; any other value
        /// makes the Get methods return -1.
        /// </summary>
        protected SettingAsPercentTypeLoad m_Base;
        #region constructors
        public LoadProtectiveDeviceRule()
            : base()
        {
        }
        public LoadProtectiveDeviceRule(bool IsCheckedEvaluateDevice, bool IsCheckedEvaluateLimit,
                                        ProtectionDeviceType DeviceType,
                                        float Minimum, float Maximum, float Suggested,
                                        SettingAsPercentTypeLoad Base)
            : base(IsCheckedEvaluateDevice, IsCheckedEvaluateLimit, DeviceType)
        {
            m_Minimum = Minimum;
            m_Maximum = Maximum;
            m_Suggested = Suggested;
            m_Base = Base;
        }
        #endregion
        /// <summary>
        /// Copies the base-class state first, then the four limit members through their properties,
        /// so afterwards this rule holds the same limits and base as Other.
        /// </summary>
        internal void Copy(LoadProtectiveDeviceRule Other)
        {
            base.Copy(Other);
            Minimum = Other.Minimum;
            Suggested = Other.Suggested;
            Maximum = Other.Maximum;
            Base = Other.Base;
        }
        /// <summary>
        /// Dispatches on the runtime type: only another LoadProtectiveDeviceRule supplies limit
        /// values, while any other rule type copies just the base-class state and leaves this
        /// rule's limits as they were.
        /// </summary>
        internal override void Copy(ProtectiveDeviceRule Other)
        {
            if (Other is LoadProtectiveDeviceRule)
                Copy(Other as LoadProtectiveDeviceRule);
            else
                base.Copy(Other);
        }
        /// <summary>
        /// Builds a separate rule by copying into a fresh default instance, so callers can change
        /// the clone's limits without touching this one.
        /// </summary>
        internal override ProtectiveDeviceRule Clone()
        {
            LoadProtectiveDeviceRule Clone = new LoadProtectiveDeviceRule();
            Clone.Copy(this);
            return Clone;
        }
        /// <summary>
        /// Reads the base columns, then minimum, suggested and maximum from columns 2, 3 and 4 in
        /// that order. Each cast unboxes, so those cells must hold boxed float values or an
        /// InvalidCastException is thrown. Base is not read here and keeps its current value.
        /// </summary>
        public override void Initialize(System.Data.DataRow Row)
        {
            base.Initialize(Row);
            m_Minimum = (float)(Row[2]);
            m_Suggested = (float)(Row[3]);
            m_Maximum = (float)(Row[4]);
        }
        /// <summary>
        /// Lays out six columns: the two evaluation flags, the display name looked up for the
        /// device type, then minimum, maximum and suggested. The DeviceNames lookup needs an entry
        /// for m_DeviceType.
        /// </summary>
        public override object[] ToArray()
        {
            object[] Row = new object[6];
            Row[0] = m_IsCheckedEvaluateDevice;
            Row[1] = m_IsCheckedEvaluateLimit;
            Row[2] = AutoStarDefaultData.DeviceNames[m_DeviceType];
            Row[3] = m_Minimum;
            Row[4] = m_Maximum;
            Row[5] = m_Suggested;
            return Row;
        }
        #region public fields
        /// <summary>The minimum allowed setting.</summary>
        [XmlAttributeAttribute("Minimum")]
        public float Minimum
        {
            get { return m_Minimum; }
            set { m_Minimum = value; }
        }
        /// <summary>
        /// Converts the minimum percentage into amps on the chosen base: with m_Minimum 125, Base
        /// FLA and Load.FLA 40, it returns 125 / 100 * 40 = 50 and sets SettingPercent to 125. A
        /// null Load, or a Base other than FLA or LRC, returns -1 and reports 100 percent, so the
        /// caller still has a percentage to print.
        /// </summary>
        public float GetMinimum(FenbeRex.IFlaSettable Load, out float SettingPercent)
        {
            if (Load != null)
            {
                if (Base == SettingAsPercentTypeLoad.FLA)
                {
                    SettingPercent = m_Minimum;
                    return m_Minimum / 100 * Load.FLA;
                }
                else if (Base == SettingAsPercentTypeLoad.LRC)
                {
                    SettingPercent = m_Minimum;
                    return m_Minimum / 100 * Load.LRCAmps;
                }
            }
            SettingPercent = 100;
            return -1;
        }
        /// <summary>
        /// Same conversion as GetMinimum, applied to m_Maximum; for example, 300 percent on an LRC
        /// base with LRCAmps 120 gives 360 amps.
        /// </summary>
        public float GetMaximum(FenbeRex.IFlaSettable Load, out float SettingPercent)
        {
            if (Load != null)
            {
                if (Base == SettingAsPercentTypeLoad.FLA)
                {
                    SettingPercent = m_Maximum;
                    return m_Maximum / 100 * Load.FLA;
                }
                else if (Base == SettingAsPercentTypeLoad.LRC)
                {
                    SettingPercent = m_Maximum;
                    return m_Maximum / 100 * Load.LRCAmps;
                }
            }
            SettingPercent = 100;
            return -1;
        }
        /// <summary>
        /// Returns the suggested percentage converted to amps on the same base as the limits, or -1
        /// when Load is null or Base matches neither branch. No percentage is reported here.
        /// </summary>
        public float GetSuggested(FenbeRex.IFlaSettable Load)
        {
            if (Load != null)
            {
                if (Base == SettingAsPercentTypeLoad.FLA)
                    return m_Suggested / 100 * Load.FLA;
                else if (Base == SettingAsPercentTypeLoad.LRC)
                    return m_Suggested / 100 * Load.LRCAmps;
            }
            return -1;
        }
        /// <summary>
        /// Adapts the generic evaluation call: the damage curve is treated as the load, and the
        /// parent rule's AllowNext decides whether the next lower pickup may be tried. If
        /// DamageCurve is not an IFlaSettable, the cast yields null and the limit getters fall back
        /// to -1.
        /// </summary>
        public override ProtectionResult EvaluatePdPickup(FenbeRex.EvaluationParams Params, ref FenbeRex.FlaResult flaParams)
        {
            return EvaluatePdPickup(Params.PickupCurve, Params.DamageCurve as FenbeRex.IFlaSettable, Params.ReportDatabase, Params.ParentRule.AllowNext, ref flaParams);
        }
        /// <summary> Evaluates the pickup of a Pd Curve vs. Load PickupLimit Rule </summary>
        /// <param name="Pd"> Protection Device as IAutoStarPdCurve</param>
        /// <param name="Load"> Load as FenbeRex.IFlaSettable</param>
        /// <param name="ReportDB"> AutoStar Report Database </param>
        /// <returns> ProtectionResult or null if the result is not usefull or undefine </returns>
        public ProtectionResult EvaluatePdPickup(IAutoStarPdCurve Pd, FenbeRex.IFlaSettable Load, AutoStarReportDB ReportDB, bool AllowNextHigher, ref FenbeRex.FlaResult flaParams)
        {
            ProtectionResult Result = null;
            float MinSettingPercent = 100;
            float MaxSettingPercent = 100;
            String BaseLable = Base.ToString();
            // find pickup setting in amps (0 if pickup unused)
            float PickupAmps = ScaleAmps(Pd.Amps, Pd);
            // A pickup value that fails the logarithmic-scale validity test produces no result at
            // all, rather than an alert.
            if (!CMathLib.ValidLogFloat(PickupAmps))
                return null;

            // find rule limits
            float MinRuleAmps = ScaleAmps(GetMinimum(Load, out MinSettingPercent), Load);
            float MaxRuleAmps = ScaleAmps(GetMaximum(Load, out MaxSettingPercent), Load);
            // The maximum percentage is written into flaParams before the validity check, so the
            // caller receives it even when this method returns null.
            flaParams.Value = MaxSettingPercent;
            if (!CMathLib.ValidLogFloat(MinRuleAmps) || !CMathLib.ValidLogFloat(MaxRuleAmps))
                return null;

            // Keeps the device's actual pickup for the minimum test and for every message, because
            // PickupAmps may be replaced below.
            float OriginalSettingAmps = PickupAmps;
            bool UsedNextLowerCutoff = false;
            // The next lower pickup is tried only when next settings are allowed, the pickup
            // exceeds the maximum, and SkipUseNextLower does not exclude the device. If that lower
            // value is invalid, the original is restored and the flag stays false, so the result
            // falls through to the normal alert.
            if (AllowNextHigher && !CMathLib.FloatLE(PickupAmps, MaxRuleAmps) && !SkipUseNextLower(Pd))
            {
                PickupAmps = ScaleAmps(Pd.NextLowerPickup(), Pd);
                if (!CMathLib.ValidLogFloat(PickupAmps))
                    PickupAmps = OriginalSettingAmps;
                else
                    UsedNextLowerCutoff = true;
            }

            // Limit texts show amps unscaled back to the load's basis. When the device's reference
            // kV differs from the load's, the text is extended with the scaled amps and the load's
            // reference kV, so both views appear.
            float ReferenceVoltage = Load.ThroughFaultReferencekV;
            string sMin = String.Format(ZoneEvaluationVisitor.s_FmtAmps, FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(MinRuleAmps, Load)));
            if (!CMathLib.FloatEqual(Pd.ThroughFaultReferencekV, ReferenceVoltage))
                sMin = String.Format(ZoneEvaluationVisitor.s_FmtConvertedAmps, sMin, FenbeRex.ValueFormatter.FormatNumber(MinRuleAmps),
                            FenbeRex.ValueFormatter.FormatKv(ReferenceVoltage));
            string sMax = String.Format(ZoneEvaluationVisitor.s_FmtAmps, FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(MaxRuleAmps, Load)));
            if (!CMathLib.FloatEqual(Pd.ThroughFaultReferencekV, ReferenceVoltage))
                sMax = String.Format(ZoneEvaluationVisitor.s_FmtConvertedAmps, sMax, FenbeRex.ValueFormatter.FormatNumber(MaxRuleAmps),
                            FenbeRex.ValueFormatter.FormatKv(ReferenceVoltage));
            // Outcomes are tested in a fixed order. The minimum test uses the original pickup, so
            // a low setting alerts even if a next-lower value was chosen; the range test uses the
            // possibly replaced pickup. Example: with minimum 40, maximum 50 and pickup 55, a next
            // lower value of 48 gives a Warning, while a next lower value of 52 stays out of range
            // and gives an Alert.
            if (!CMathLib.FloatGE(OriginalSettingAmps, MinRuleAmps))
            { // pickup lower than minimum rule limit
                Result = new LoadResult(Load.Top, Pd,
                        "PickupLimit", RuleResultStatus.Alert,
                        String.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)4], //Pickup is less than the minimum required setting
                            PickupDescription(Pd), FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(OriginalSettingAmps, Pd)),
                            sMin, BaseLable, MinSettingPercent));
            }
            else if (!CMathLib.ValueInRange(PickupAmps, MinRuleAmps, MaxRuleAmps))
            {// pickup not in minimum-maximum allowed range
                Result = new LoadResult(Load.Top, Pd, "PickupLimit",
                    RuleResultStatus.Alert,
                    String.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)5], // Pickup is greater than the maximum required setting
                            PickupDescription(Pd), FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(OriginalSettingAmps, Pd)),
                            sMax, BaseLable, MaxSettingPercent));
                // Tells the caller that the pickup exceeded the maximum; it pairs with the
                // percentage stored in flaParams.Value earlier.
                flaParams.IsSet = true;
            }
            else if (UsedNextLowerCutoff)
            {
                // Reached only when the original pickup exceeded the maximum but the next lower
                // setting fits the range, so the device gets a Warning rather than a Passed
                // status.
                Result = new LoadResult(Load.Top, Pd, "PickupLimit",
                    RuleResultStatus.Warning,
                    String.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)65],
                            PickupDescription(Pd), FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(OriginalSettingAmps, Pd)),
                            sMax, BaseLable, MaxSettingPercent));
            }
            else
            { // pickup in range
                // The passed message carries both limits with their percentages, whereas each
                // alert quotes only the limit that was crossed.
                Result = new LoadResult(Load.Top, Pd, "PickupLimit", RuleResultStatus.Passed,
                        String.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)8],
                            PickupDescription(Pd), FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(OriginalSettingAmps, Pd)),
                            sMin, BaseLable, FenbeRex.ValueFormatter.FormatNumber(MinSettingPercent), sMax, FenbeRex.ValueFormatter.FormatNumber(MaxSettingPercent)));
            }
            return Result;
        }

        #endregion
        #region properties
        /// <summary>The maximum allowed pickup setting.</summary>
        [XmlAttributeAttribute("Maximum")]
        public float Maximum
        {
            get { return m_Maximum; }
            set { m_Maximum = value; }
        }
        /// <summary>The suggested pickup setting.</summary>
        [XmlAttributeAttribute("Suggested")]
        public float Suggested
        {
            get { return m_Suggested; }
            set { m_Suggested = value; }
        }
        /// <summary>How the Minimum and Maximum fields are intrepreted.</summary>
        [XmlAttributeAttribute("Base")]
        public SettingAsPercentTypeLoad Base
        {
            get { return m_Base; }
            set { m_Base = value; }
        }
        #endregion
    }
    [Serializable()]
    public class MotorProtectiveDeviceRule : ProtectiveDeviceRule
    {
        /// <summary>
        /// Minimum, suggested and maximum limits are stored as percentages of the motor's full-load
        /// or locked-rotor amps, as chosen by m_Base.
        /// </summary>
        protected float m_Minimum;
        protected float m_Maximum;
        protected float m_Suggested;
        protected SettingAsPercentTypeMotor m_Base;
        #region constructors
        public MotorProtectiveDeviceRule()
            : base()
        {
        }
        public MotorProtectiveDeviceRule(bool IsCheckedEvaluateDevice, bool IsCheckedEvaluateLimit,
                                         ProtectionDeviceType DeviceType,
                                         float Minimum, float Maximum, float Suggested,
                                         SettingAsPercentTypeMotor Base)
            : base(IsCheckedEvaluateDevice, IsCheckedEvaluateLimit, DeviceType)
        {
            m_Minimum = Minimum;
            m_Maximum = Maximum;
            m_Suggested = Suggested;
            m_Base = Base;
        }
        #endregion
        /// <summary>
        /// Copies the base-class state, then the limits and base through the properties; Clone
        /// relies on this to produce the working copy that the evaluation override adjusts.
        /// </summary>
        internal void Copy(MotorProtectiveDeviceRule Other)
        {
            base.Copy(Other);
            Minimum = Other.Minimum;
            Maximum = Other.Maximum;
            Suggested = Other.Suggested;
            Base = Other.Base;
        }
        /// <summary>
        /// Accepts any rule but copies motor limits only from another MotorProtectiveDeviceRule;
        /// other types contribute just the base-class state.
        /// </summary>
        internal override void Copy(ProtectiveDeviceRule Other)
        {
            if (Other is MotorProtectiveDeviceRule)
                Copy(Other as MotorProtectiveDeviceRule);
            else
                base.Copy(Other);
        }
        /// <summary>
        /// Gives the evaluation override a separate rule whose Minimum and Maximum can be
        /// overridden without altering this configured rule.
        /// </summary>
        internal override ProtectiveDeviceRule Clone()
        {
            MotorProtectiveDeviceRule Clone = new MotorProtectiveDeviceRule();
            Clone.Copy(this);
            return Clone;
        }
        /// <summary>
        /// Unlike the load rule, this also restores Base by parsing the text in column 5;
        /// Enum.Parse throws if the text names no member of SettingAsPercentTypeMotor. Columns 2 to
        /// 4 are unboxed as floats in the order minimum, suggested, maximum.
        /// </summary>
        public override void Initialize(System.Data.DataRow Row)
        {
            base.Initialize(Row);
            m_Minimum = (float)(Row[2]);
            m_Suggested = (float)(Row[3]);
            m_Maximum = (float)(Row[4]);
            m_Base = (SettingAsPercentTypeMotor)Enum.Parse(typeof(SettingAsPercentTypeMotor), Row[5].ToString());
        }
        /// <summary>
        /// Writes seven columns: the flags, the device display name, then minimum, maximum and
        /// suggested, with the Base enum value itself in column 6.
        /// </summary>
        public override object[] ToArray()
        {
            object[] Row = new object[7];
            Row[0] = m_IsCheckedEvaluateDevice;
            Row[1] = m_IsCheckedEvaluateLimit;
            Row[2] = AutoStarDefaultData.DeviceNames[m_DeviceType];
            Row[3] = m_Minimum;
            Row[4] = m_Maximum;
            Row[5] = m_Suggested;
            Row[6] = m_Base;
            return Row;
        }
        #region public fields
        /// <summary>The minimum allowed setting.</summary>
        [XmlAttributeAttribute("Minimum")]
        public float Minimum
        {
            get { return m_Minimum; }
            set { m_Minimum = value; }
        }
        /// <summary>
        /// Converts the minimum percentage to amps using the motor's GetFullLoadAmps or
        /// GetLockRotorAmps; for example, 115 percent of 80 full-load amps gives 92. A null motor
        /// or an unmatched base yields -1, with 100 percent reported.
        /// </summary>
        public float GetMinimum(FenbeRex.MotorStartingElement Motor, out float SettingPercent)
        {
            if (Motor != null)
            {
                if (m_Base == SettingAsPercentTypeMotor.FLA)
                {
                    SettingPercent = m_Minimum;
                    return m_Minimum / 100 * Motor.GetFullLoadAmps();
                }
                else if (m_Base == SettingAsPercentTypeMotor.LRC)
                {
                    SettingPercent = m_Minimum;
                    return m_Minimum / 100 * Motor.GetLockRotorAmps();
                }
            }
            SettingPercent = 100;
            return -1;
        }
        /// <summary>
        /// Maximum counterpart of GetMinimum; for example, 250 percent on an LRC base with 600
        /// locked-rotor amps returns 1500.
        /// </summary>
        public float GetMaximum(FenbeRex.MotorStartingElement Motor, out float SettingPercent)
        {
            if (Motor != null)
            {
                if (m_Base == SettingAsPercentTypeMotor.FLA)
                {
                    SettingPercent = m_Maximum;
                    return m_Maximum / 100 * Motor.GetFullLoadAmps();
                }
                else if (m_Base == SettingAsPercentTypeMotor.LRC)
                {
                    SettingPercent = m_Maximum;
                    return m_Maximum / 100 * Motor.GetLockRotorAmps();
                }
            }
            SettingPercent = 100;
            return -1;
        }
        /// <summary>
        /// Returns the suggested value in amps on the same base, or -1 when the motor is null or
        /// the base matches neither branch.
        /// </summary>
        public float GetSuggested(FenbeRex.MotorStartingElement Motor)
        {
            if (Motor != null)
            {
                if (m_Base == SettingAsPercentTypeMotor.FLA)
                    return m_Suggested / 100 * Motor.GetFullLoadAmps();
                else if (m_Base == SettingAsPercentTypeMotor.LRC)
                    return m_Suggested / 100 * Motor.GetLockRotorAmps();
            }
            return -1;
        }

        /// <summary> Evaluates the pickup of a Pd Curve vs. Motor PickupLimit Rule </summary>
        /// <param name="Params">Evaluation parameters</param>
        /// <param name="flaParams">FLA result of the zone</param>
        /// <returns>ProtectionResult or null if the result is not usefull or undefine</returns>
        public override ProtectionResult EvaluatePdPickup(FenbeRex.EvaluationParams Params, ref FenbeRex.FlaResult flaParams)
        {
            //now we compare Max to LoadRepetitiveMaxOL. If LRMaxOL is smaller then we will use LRMaxOL as the
            //score rule instead of the regular Max rule.  Set up the score rule to pass through later.
            float ruleMax = this.Maximum;
            // evalRule starts as this rule and is replaced by a clone only when an overload limit
            // applies, so the stored settings are not modified here. The parent rule cast is used
            // directly below, so Params.ParentRule must be a MotorRuleBase.
            MotorProtectiveDeviceRule evalRule = this;
            MotorRuleBase aRule = Params.ParentRule as MotorRuleBase;
            // The overload limit replaces the regular maximum only when the parent enables it and
            // the pickup device type is listed in NECDevices; otherwise ruleMax stays at
            // this.Maximum.
            if (aRule.UseMaxLimits && MotorRuleBase.NECDevices.Contains(Params.PickupCurve.AutoStarPdType))
            {
                ruleMax = aRule.GetMaximumOveloadLimit(Params.DamageCurve as FenbeRex.MotorStartingElement);
                // An invalid overload limit ends the evaluation with no result, instead of falling
                // back to the regular maximum.
                if (CMathLib.ValidLogFloat(ruleMax))
                {
                    evalRule = (MotorProtectiveDeviceRule)this.Clone();
                    // When the configured minimum would sit above the new maximum, the clone's
                    // minimum is lowered and a Warning is written to the report through the damage
                    // curve's Output, so the range check can still pass. Example: minimum 120 with
                    // an overload limit of 115 becomes minimum 1 and maximum 115.
                    if (evalRule.Minimum > ruleMax)
                    {
                        evalRule.Minimum = 1; // the minimum must not exceed the maximum, so it is forced down
                        GeneralResult gr = new GeneralResult(Params.GroupZone, Params.DamageCurve as FenbeRex.MotorStartingElement,
                                   RuleResultStatus.Warning, ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)122]);
                        Params.DamageCurve.Output(gr, 4, Params.ReportDatabase);
                    }
                    evalRule.Maximum = ruleMax;
                }
                else
                    return null;
            }
            // Calls the detailed overload on evalRule, which carries the substituted maximum. It
            // also passes UseMaxLimits and ruleMax so the messages can show the overload limit.
            return evalRule.EvaluatePdPickup(Params.PickupCurve, Params.DamageCurve as FenbeRex.MotorStartingElement, Params.ParentRule.AllowNext, Params.ReportDatabase, ref flaParams, aRule.UseMaxLimits, ruleMax);
        }
        /// <summary> Evaluates the pickup of a Pd Curve vs. Motor PickupLimit Rule </summary>
        /// <param name="Pd">Protection Device as IAutoStarPdCurve</param>
        /// <param name="Motor">Motor as FenbeRex.MotorStartingElement</param>
        /// <param name="ReportDB">AutoStar Report Database</param>
        /// <returns>ProtectionResult or null if the result is not usefull or undefine</returns>
        public ProtectionResult EvaluatePdPickup(IAutoStarPdCurve Pd, FenbeRex.MotorStartingElement Motor, bool AllowNextPickup, AutoStarReportDB ReportDB,
                                                 ref FenbeRex.FlaResult flaParams, bool UseMaxLimits, float maxRuleLimit)
        {
            ProtectionResult Result = null;
            float MinSettingPercent = 100;
            float MaxSettingPercent = 100;
            String BaseLable = m_Base.ToString();

            // find pickup setting in amps (0 if pickup unused)
            float PickupAmps = ScaleAmps(Pd.Amps, Pd);
            // A pickup value that fails the validity test gives no result.
            if (!CMathLib.ValidLogFloat(PickupAmps))
                return null;

            // find rule limits
            float MinRuleAmps = ScaleAmps(GetMinimum(Motor, out MinSettingPercent), Motor);
            float MaxRuleAmps = ScaleAmps(GetMaximum(Motor, out MaxSettingPercent), Motor);
            // Here the maximum percentage reaches flaParams only after both limits prove valid, so
            // a null return leaves flaParams.Value untouched by this method.
            if (!CMathLib.ValidLogFloat(MinRuleAmps) || !CMathLib.ValidLogFloat(MaxRuleAmps))
                return null;
            flaParams.Value = MaxSettingPercent;

            // The original pickup is kept for the minimum test and for all messages, because
            // PickupAmps may be swapped for the next lower setting below.
            float OriginalSettingAmps = PickupAmps;
            bool UsedNextLowerCutoff = false;
            // Same next-lower attempt as the load rule: it runs only for an over-maximum pickup
            // when allowed and not skipped, and reverts to the original if the lower value is
            // invalid.
            if (AllowNextPickup && !CMathLib.FloatLE(PickupAmps, MaxRuleAmps) && !SkipUseNextLower(Pd))
            {
                PickupAmps = ScaleAmps(Pd.NextLowerPickup(), Pd);
                if (!CMathLib.ValidLogFloat(PickupAmps))
                    PickupAmps = OriginalSettingAmps;
                else
                    UsedNextLowerCutoff = true;
            }

            float ReferenceVoltage = Motor.ThroughFaultReferencekV;
            string sMin = String.Format(ZoneEvaluationVisitor.s_FmtAmps, FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(MinRuleAmps, Motor)));
            if (!CMathLib.FloatEqual(Pd.ThroughFaultReferencekV, ReferenceVoltage))
                sMin = String.Format(ZoneEvaluationVisitor.s_FmtConvertedAmps, sMin, FenbeRex.ValueFormatter.FormatNumber(MinRuleAmps),
                            FenbeRex.ValueFormatter.FormatKv(ReferenceVoltage));

            // With UseMaxLimits on, the over-maximum and warning messages print maxRuleLimit in
            // place of the maximum percentage.
            float MaxSettingAmpsToShow = MaxSettingPercent;
            if (UseMaxLimits)
                MaxSettingAmpsToShow = maxRuleLimit; //just so the user doesn't get confused, we will show the new max value in the AlertMessage which is actually the LRMax value.

            string sMax = String.Format(ZoneEvaluationVisitor.s_FmtAmps, FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(MaxRuleAmps, Motor)));
            if (!CMathLib.FloatEqual(Pd.ThroughFaultReferencekV, ReferenceVoltage))
                sMax = String.Format(ZoneEvaluationVisitor.s_FmtConvertedAmps, sMax, FenbeRex.ValueFormatter.FormatNumber(MaxRuleAmps),
                            FenbeRex.ValueFormatter.FormatKv(ReferenceVoltage));

            // The decision order matches the load rule, with one more branch: after the minimum,
            // range and next-lower checks, a pickup in range produces a Passed result whose
            // message depends on UseMaxLimits.
            if (!CMathLib.FloatGE(OriginalSettingAmps, MinRuleAmps))
            { // pickup lower than minimum rule limit
                Result = new MotorResult(Motor, Pd,
                        "PickupLimit", RuleResultStatus.Alert,
                        String.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)4], //Pickup is less than the minimum required setting
                            PickupDescription(Pd), FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(OriginalSettingAmps, Pd)),
                            sMin, BaseLable, MinSettingPercent));
            }
            else if (!CMathLib.ValueInRange(PickupAmps, MinRuleAmps, MaxRuleAmps))
            {// pickup not in minimum-maximum allowed range
                Result = new MotorResult(Motor, Pd, "PickupLimit",
                    RuleResultStatus.Alert,
                    String.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)5], // Pickup is greater than the maximum required setting
                            PickupDescription(Pd), FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(OriginalSettingAmps, Pd)),
                            sMax, BaseLable, MaxSettingAmpsToShow));
                // Marks the maximum as exceeded for the caller, alongside the percentage already
                // stored in flaParams.Value.
                flaParams.IsSet = true;
            }
            else if (UsedNextLowerCutoff)
            {
                Result = new MotorResult(Motor, Pd, "PickupLimit",
                    RuleResultStatus.Warning,
                    String.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)65],
                            PickupDescription(Pd), FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(OriginalSettingAmps, Pd)),
                            sMax, BaseLable, MaxSettingAmpsToShow));
            }
            else if (!UseMaxLimits)
            { // pickup in range
                // With regular limits, the passed message lists both limits with their
                // percentages.
                Result = new MotorResult(Motor, Pd, "PickupLimit", RuleResultStatus.Passed,
                        String.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)8],
                            PickupDescription(Pd), FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(OriginalSettingAmps, Pd)),
                            sMin, BaseLable, FenbeRex.ValueFormatter.FormatNumber(MinSettingPercent), sMax, FenbeRex.ValueFormatter.FormatNumber(MaxSettingPercent)));
            }
            else
            {
                // With overload limits, the passed message uses a separate text and prints the
                // maximum as MaxRuleAmps formatted directly, not unscaled to the motor's basis as
                // sMax is.
                Result = new MotorResult(Motor, Pd, "PickupLimit", RuleResultStatus.Passed,
                        String.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)25], // Pickup is less than the maximum required setting
                            PickupDescription(Pd), FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(OriginalSettingAmps, Pd)),
                            sMin, FenbeRex.ValueFormatter.FormatNumber(MaxRuleAmps)));
            }
            return Result;
        }
        #endregion
        #region properties
        /// <summary>The maximum allowed pickup setting.</summary>
        [XmlAttributeAttribute("Maximum")]
        public float Maximum
        {
            get { return m_Maximum; }
            set { m_Maximum = value; }
        }
        /// <summary>The suggested pickup setting.</summary>
        [XmlAttributeAttribute("Suggested")]
        public float Suggested
        {
            get { return m_Suggested; }
            set { m_Suggested = value; }
        }
        /// <summary>How the Minimum and Maximum fields are intrepreted.</summary>
        [XmlAttributeAttribute("Base")]
        public SettingAsPercentTypeMotor Base
        {
            get { return m_Base; }
            set { m_Base = value; }
        }
        #endregion
    }
    [Serializable()]
    public class CableProtectiveDeviceRule : ProtectiveDeviceRule
    {
        /// <summary>
        /// Suggested and maximum limits are stored as percentages of the cable's allowable
        /// ampacity, kept separately for low-voltage and high-voltage cables.
        /// </summary>
        protected float m_SuggestedLV;
        protected float m_MaximumLV;
        protected float m_SuggestedHV;
        protected float m_MaximumHV;
        #region constructors
        public CableProtectiveDeviceRule() : base()
        {
        }
        public CableProtectiveDeviceRule(bool IsCheckedEvaluateDevice, bool IsCheckedEvaluateLimit,
                                         ProtectionDeviceType DeviceType,
                                         float SuggestedLV, float MaximumLV, float SuggestedHV, float MaximumHV)
            : base(IsCheckedEvaluateDevice, IsCheckedEvaluateLimit, DeviceType)
        {
            m_SuggestedLV = SuggestedLV;
            m_MaximumLV = MaximumLV;
            m_SuggestedHV = SuggestedHV;
            m_MaximumHV = MaximumHV;
        }
        /// <summary>
        /// Builds a new rule from another rule's flags, device type and four limits, read straight
        /// from its protected fields.
        /// </summary>
        public CableProtectiveDeviceRule(CableProtectiveDeviceRule Other)
            : base(Other.m_IsCheckedEvaluateDevice, Other.m_IsCheckedEvaluateLimit, Other.m_DeviceType)
        {
            m_SuggestedLV = Other.m_SuggestedLV;
            m_MaximumLV = Other.m_MaximumLV;
            m_SuggestedHV = Other.m_SuggestedHV;
            m_MaximumHV = Other.m_MaximumHV;
        }
        #endregion
        /// <summary>
        /// Copies the base-class state, then all four percentages through their properties.
        /// </summary>
        internal void Copy(CableProtectiveDeviceRule Other)
        {
            base.Copy(Other);
            SuggestedLV = Other.SuggestedLV;
            MaximumLV = Other.MaximumLV;
            SuggestedHV = Other.SuggestedHV;
            MaximumHV = Other.MaximumHV;
        }
        /// <summary>
        /// Only another CableProtectiveDeviceRule supplies the four percentages; any other rule
        /// type copies just the base-class state.
        /// </summary>
        internal override void Copy(ProtectiveDeviceRule Other)
        {
            if (Other is CableProtectiveDeviceRule)
                Copy(Other as CableProtectiveDeviceRule);
            else
                base.Copy(Other);
        }
        /// <summary>
        /// Clones by copying into a fresh default instance, so the copy's limits can change
        /// independently.
        /// </summary>
        internal override ProtectiveDeviceRule Clone()
        {
            CableProtectiveDeviceRule Clone = new CableProtectiveDeviceRule();
            Clone.Copy(this);
            return Clone;
        }
        /// <summary>
        /// Reads the base columns, then suggested LV, maximum LV, suggested HV and maximum HV from
        /// columns 2 to 5; each cell must hold a boxed float.
        /// </summary>
        public override void Initialize(System.Data.DataRow Row)
        {
            base.Initialize(Row);
            m_SuggestedLV = (float)(Row[2]);
            m_MaximumLV = (float)(Row[3]);
            m_SuggestedHV = (float)(Row[4]);
            m_MaximumHV = (float)(Row[5]);
        }
        /// <summary>
        /// Writes seven columns: the flags, the device display name, then the four percentages in
        /// the same order Initialize reads them.
        /// </summary>
        public override object[] ToArray()
        {
            object[] Row = new object[7];
            Row[0] = this.m_IsCheckedEvaluateDevice;
            Row[1] = this.m_IsCheckedEvaluateLimit;
            Row[2] = AutoStarDefaultData.DeviceNames[this.m_DeviceType];
            Row[3] = this.m_SuggestedLV;
            Row[4] = this.m_MaximumLV;
            Row[5] = this.m_SuggestedHV;
            Row[6] = this.m_MaximumHV;
            return Row;
        }
        /// <summary>Compute the suggested value of this cable.</summary>
        public float GetSuggested(FenbeRex.CableElement Cable, SettingAsPercentTypeCable Base, float LVlimit)
        {
            // Chooses the LV percentage when the cable's ScalingkV is at or below LVlimit,
            // otherwise the HV percentage, and applies it to AmpacityAllowable; for example, 80
            // percent of 400 amps returns 320. The Base argument does not affect the result, and a
            // null cable returns -1.
            if (Cable != null)
            {//change for NEC calcs.  SuggestedLV and HV look to be the same...
                float Volts = this.m_SuggestedHV;
                if (CMathLib.FloatLE(Cable.ScalingkV, LVlimit))
                    Volts = this.m_SuggestedLV;
                return Volts / 100 * Cable.AmpacityAllowable;
            }
            return -1;
        }
        /// <summary>Compute the maximum value of this cable.</summary>
        public float GetMaximum(FenbeRex.CableElement Cable, SettingAsPercentTypeCable Base, float LVlimit, out float SettingPercent, out float LimitAtMaxFaultLocation)
        {
            // LimitAtMaxFaultLocation is zeroed first so it is assigned on the null-cable path
            // too. LVlimit is divided by 1000 before being compared with ScalingkV: with LVlimit
            // 600 the threshold is 0.6, so a cable at 0.48 uses MaximumLV and one at 4.16 uses
            // MaximumHV. The chosen percentage is returned both as SettingPercent and as
            // LimitAtMaxFaultLocation.
            LimitAtMaxFaultLocation = 0;
            if (Cable != null)
            {//change for NEC calcs
                LimitAtMaxFaultLocation = this.m_MaximumHV;
                if (CMathLib.FloatLE(Cable.ScalingkV, (LVlimit / 1000)))
                    LimitAtMaxFaultLocation = this.m_MaximumLV;
                SettingPercent = LimitAtMaxFaultLocation;
                return LimitAtMaxFaultLocation / 100 * Cable.AmpacityAllowable;
            }
            SettingPercent = 100;
            return -1;
        }

        /// <summary> Evaluates the pickup of a Pd Curve vs. Cable PickupLimit Rule </summary>
        /// <remarks>Temperature (Conductor Temperature) does not have a pickup rule to evaluate</remarks>
        /// <param name="Params">Evaluation parameters</param>
        /// <param name="flaParams">FLA result of the zone</param>
        /// <returns>ProtectionResult or null if the result is not usefull or undefine</returns>
        public override ProtectionResult EvaluatePdPickup(FenbeRex.EvaluationParams Params, ref FenbeRex.FlaResult flaParams)
        {
            // Unpacks the parameters: the parent must be a CableLineRuleBase, whose BaseSetting
            // supplies the setting type. Params.Amps is passed as the LV limit and Params.Caption
            // as the direction label. flaParams is not touched on this path.
            CableLineRuleBase aRule = Params.ParentRule as CableLineRuleBase;
            return EvaluatePdPickup(Params.PickupCurve, Params.ParentRule.AllowNext, Params.DamageCurve as FenbeRex.CableElement,
                aRule.BaseSetting, Params.Caption, Params.ReportDatabase, Params.Amps, aRule.UseMaximumLimits);
        }

        /// <summary> Evaluates the pickup of a Pd Curve vs. Cable PickupLimit Rule </summary>
        /// <remarks>Temperature (Conductor Temperature) does not have a pickup rule to evaluate</remarks>
        /// <param name="Pd">Protection Device as IAutoStarPdCurve</param>
        /// <param name="Cable">Cable as FenbeRex.CableElement</param>
        /// <param name="Base">Base of setting value</param>
        /// <param name="ReportDB">AutoStar Report Database</param>
        /// <returns>ProtectionResult or null if the result is not usefull or undefine</returns>
        public ProtectionResult EvaluatePdPickup(IAutoStarPdCurve Pd, bool UseNextStdSetting, FenbeRex.CableElement Cable,
            int Base, string Direction, AutoStarReportDB ReportDB, float LVlimit, bool UseMaximumLimits)
        {
            ProtectionResult Result = null;
            // The integer base is cast to the enum; its display label comes from DropDownNames
            // when an entry exists, otherwise the enum name is shown.
            SettingAsPercentTypeCable SettingType = (SettingAsPercentTypeCable)Base;
            float MaxSettingPercent = 100;
            String BaseLable = SettingType.ToString();
            if (AutoStarDefaultData.DropDownNames.ContainsKey(SettingType.ToString()))
                BaseLable = AutoStarDefaultData.DropDownNames[SettingType.ToString()];
            // find pickup setting in amps (0 if pickup unused)
            float PickupAmps = ScaleAmps(Pd.Amps, Pd);
            // A pickup value that fails the validity test gives no result.
            if (!CMathLib.ValidLogFloat(PickupAmps))
                return null;

            // find rule maximum limit
            float LimitAtMaxFaultLocation;
            // Only a maximum limit is evaluated for cables; if the scaled maximum is invalid,
            // evaluation ends with null.
            float MaxRuleAmps = ScaleAmps(this.GetMaximum(Cable, SettingType, LVlimit, out MaxSettingPercent, out LimitAtMaxFaultLocation), Cable);
            if (!CMathLib.ValidLogFloat(MaxRuleAmps))
                return null;

            float OriginalSettingAmps = PickupAmps; // the setting to use when we cannot reach a setting that does not exceed the limit
            // As in the other rules, sMax shows amps on the cable's basis and adds the scaled amps
            // and the cable's reference kV when the device's reference kV differs.
            float ReferenceVoltage = Cable.ThroughFaultReferencekV;
            string sMax = String.Format(ZoneEvaluationVisitor.s_FmtAmps, FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(MaxRuleAmps, Cable)));
            if (!CMathLib.FloatEqual(Pd.ThroughFaultReferencekV, ReferenceVoltage))
                sMax = String.Format(ZoneEvaluationVisitor.s_FmtConvertedAmps, sMax, FenbeRex.ValueFormatter.FormatNumber(MaxRuleAmps),
                            FenbeRex.ValueFormatter.FormatKv(ReferenceVoltage));

            // A pickup above the maximum always alerts. The code 7 message is used only when
            // maximum limits are on, the cable's kV is above LVlimit / 1000, and the device is not
            // OLRInst, OCRIOC or MCP; every other over-maximum case uses code 5. There is no
            // next-lower attempt, so the original pickup is the value compared.
            if (!CMathLib.FloatLE(PickupAmps, MaxRuleAmps))
            {// pickup not in maximum allowed range
                if (UseMaximumLimits && !CMathLib.FloatLE(Cable.GetKv(), (LVlimit / 1000))
                    && Pd.AutoStarPdType != ProtectionDeviceType.OLRInst
                    && Pd.AutoStarPdType != ProtectionDeviceType.OCRIOC
                    && Pd.AutoStarPdType != ProtectionDeviceType.MCP)
                {
                    Result = new CableResult(Cable, Pd, Direction, "PickupLimit", RuleResultStatus.Alert,
                            String.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)7],
                                PickupDescription(Pd), FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(OriginalSettingAmps, Pd)), sMax, BaseLable, MaxSettingPercent));
                }
                else
                {
                    Result = new CableResult(Cable, Pd, Direction, "PickupLimit", RuleResultStatus.Alert,
                            String.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)5],
                                PickupDescription(Pd), FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(OriginalSettingAmps, Pd)), sMax, BaseLable, MaxSettingPercent));
                }
            }
            else if (!UseMaximumLimits)
            {
                // A pickup within the maximum passes; the message text is chosen by whether
                // maximum limits are in use.
                Result = new CableResult(Cable, Pd, Direction, "PickupLimit", RuleResultStatus.Passed,
                    String.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)131], // Pickup is less than the maximum required setting
                        PickupDescription(Pd), FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(OriginalSettingAmps, Pd)), sMax, MaxSettingPercent));
            }
            else
            { // pickup in range
                Result = new CableResult(Cable, Pd, Direction, "PickupLimit", RuleResultStatus.Passed,
                        String.Format(ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)130],// Pickup is less than the maximum required setting
                            PickupDescription(Pd), FenbeRex.ValueFormatter.FormatNumber(UnscaleAmps(OriginalSettingAmps, Pd)), sMax, MaxSettingPercent));
            }
            return Result;
        }
        #region public properties
        /// <summary>
        /// These percentages are serialized as XML attributes; GetSuggested and GetMaximum choose
        /// between the LV and HV pairs by comparing the cable's voltage with the LV limit.
        /// </summary>
        [XmlAttributeAttribute("SuggestedLV")]
        public float SuggestedLV
        {
            get { return m_SuggestedLV; }
            set { m_SuggestedLV = value; }
        }
        [XmlAttributeAttribute("MaximumLV")]
        public float MaximumLV
        {
            get { return m_MaximumLV; }
            set { m_MaximumLV = value; }
        }
        [XmlAttributeAttribute("SuggestedHV")]
        public float SuggestedHV
        {
            get { return m_SuggestedHV; }
            set { m_SuggestedHV = value; }
        }
        [XmlAttributeAttribute("MaximumHV")]
        public float MaximumHV
        {
            get { return m_MaximumHV; }
            set { m_MaximumHV = value; }
        }
        #endregion
    }
}
