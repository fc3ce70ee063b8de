/*
 * Evaluates protection for one zone as an element visitor, built from the zone and a
 * ZoneClassificationVisitor that supplies the damage rule and the protective-device classifier,
 * plus an optional report database. VisitLoad hands a static load to VisitBaseLoad. Ground-fault
 * graphs go to ground pickup evaluation. Otherwise the damage element is refreshed,
 * SetThroughFaultCurrent decides whether evaluation goes on, missing-device alerts are written, an
 * upstream integrated curve is built and pickup/FLA evaluation runs. Results go out through the
 * element's Output with m_ReportDB, and their statuses feed m_Status through UpdateStatus. A
 * lazily built static table gives every AlertCode a message, and the scaling helpers convert amps
 * between an element's kV and the graph's base kV.
 */
using RenvaRex;
using System.Collections.Generic;
using System.Windows.Forms;

using LorraTix;
using FenbeRex;
using BrivoLor;

namespace LorraTix
{
    public partial class ZoneEvaluationVisitor : global::FenbeRex.IElementVisitor
    {
        /// <summary>
        /// Zone under evaluation; set by both constructors and used as the owner of the
        /// GeneralResult entries that VisitBaseLoad writes.
        /// </summary>
        protected AutoStarGroupZone m_Zone;        

        // For use only by this class and derived classes
        protected RuleResultStatus m_Status = RuleResultStatus.Unknown; 

        /// <summary>
        /// Both start as empty curves so they are never null. VisitBaseLoad replaces
        /// m_IntegUpstream with the curve built from the processed devices before pickup
        /// evaluation.
        /// </summary>
        private IntegratedShape m_IntegDownstream = new IntegratedShape();
        private IntegratedShape m_IntegUpstream = new IntegratedShape();

        /// <summary>
        /// Lists of integrated curves, one per side, each starting empty.
        /// </summary>
        private List<IntegratedShape> m_IntegDownstreamList = new List<IntegratedShape>();
        private List<IntegratedShape> m_IntegUpstreamList = new List<IntegratedShape>();

        /// <summary>
        /// Public and static, so one dictionary is shared by every instance and zone evaluated in
        /// the process, not rebuilt for each visitor. Entries keyed by zone name persist between
        /// evaluations unless some caller removes them.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, bool> xfmrZones = new System.Collections.Generic.Dictionary<string, bool>();
        /// <summary>
        /// Defaults to true for a new visitor.
        /// </summary>
        private bool m_ClearStartingCurve = true;
        /// <summary>
        /// Source of the rule (DamageRule) and of the device classifier (PdVisitor) that VisitLoad
        /// casts to their static-load types.
        /// </summary>
        protected ZoneClassificationVisitor m_ZoneVisitor;
        /// <summary>
        /// Left null by the two-argument constructor. VisitBaseLoad passes it to every Output call
        /// and calls a member on it directly when evaluation is skipped for missing fault current.
        /// </summary>
        protected AutoStarReportDB m_ReportDB;
        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        protected float m_LowVoltageSystemLimit;

        /// <summary>
        /// Set of zone names with the default string comparer, so the check is ordinal and
        /// case-sensitive and adding a name twice keeps one entry.
        /// </summary>
        private System.Collections.Generic.HashSet<string> m_SkippedZoneForCoordination = new System.Collections.Generic.HashSet<string>();
        /// <summary>
        /// Starts true, so the flag reads as passed until something sets it false.
        /// </summary>
        private bool m_MotorDamagePassed = true;

        /// <summary>
        /// Uses the element type's own equality, which is reference equality unless
        /// AutoStarPathElement overrides Equals and GetHashCode, so each bus object is recorded
        /// once.
        /// </summary>
        private System.Collections.Generic.HashSet<AutoStarPathElement> ProcessedBuses = new HashSet<AutoStarPathElement>();
        /// <summary>
        /// Bus records kept per visitor; the LVCB failure list below is protected so derived
        /// visitors can read and append to it.
        /// </summary>
        private System.Collections.Generic.List<BusInfo2> m_BusInfoList = new System.Collections.Generic.List<BusInfo2>();
        protected System.Collections.Generic.List<BusResult> busLVCBCheckFailResults = new System.Collections.Generic.List<BusResult>();
        /// <summary>
        /// Keyed by graph element, so each element holds at most one saved property set; adding an
        /// element that is already present with Add would throw.
        /// </summary>
        private System.Collections.Generic.Dictionary<CGraphElement, CGraphElementProperties> ResetPhaseList 
                                = new System.Collections.Generic.Dictionary<CGraphElement, CGraphElementProperties>();
        /// <summary>
        /// Leaves m_ReportDB null. Loads visited through this instance then get a null report
        /// database in Output, and the skip branch of VisitBaseLoad dereferences it.
        /// </summary>
        public ZoneEvaluationVisitor(AutoStarGroupZone Zone, ZoneClassificationVisitor ZoneVisitor)
        {
            m_Zone = Zone;
            m_ZoneVisitor = ZoneVisitor;
        }

        /// <summary>
        /// Same as the two-argument form, but also sets the report database that every result is
        /// written to.
        /// </summary>
        public ZoneEvaluationVisitor(AutoStarGroupZone Zone, ZoneClassificationVisitor ZoneVisitor, AutoStarReportDB ReportDB)
        {
            m_Zone = Zone;
            m_ZoneVisitor = ZoneVisitor;
            m_ReportDB = ReportDB;
        }

        /// <summary>
        /// Plain read/write access to m_Status with no checks, so a caller can overwrite a status
        /// that UpdateStatus has built up.
        /// </summary>
        public RuleResultStatus Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                m_Status = value;
            }
        }

        // Static member functions 
        internal static System.Collections.Generic.Dictionary<AlertCode, string> AlertMessage
        {
            // Built on first read and cached in a static field, so all instances share one table.
            // Dictionary.Add throws if a code is added twice, so each code may appear only once in
            // the list below. A second listing of a code would make the first access fail.
            get
            {
                if (m_AlertMessage == null)
                {
                    // The field is assigned before it is filled. A later read sees whatever
                    // entries were added by then.
                    m_AlertMessage = new System.Collections.Generic.Dictionary<AlertCode, string>();
                    m_AlertMessage.Add(AlertCode.ElementNotEvaluated, ResourceText.GetText("LordelinGr_Element_type_is_not_supported_and_skipped_in_evaluation"));
                    m_AlertMessage.Add(AlertCode.NoSourceSideMainOrFeeder, ResourceText.GetText("LordelinGr_No_valid_protective_device_found_on_source_side"));
                    m_AlertMessage.Add(AlertCode.NoLoadSideMainOrFeeder, ResourceText.GetText("LordelinGr_No_valid_protective_device_found_on_load_side"));
                    m_AlertMessage.Add(AlertCode.NoInterruptingDevice, ResourceText.GetText("LordelinGr_No_valid_0_protective_device_found_within_the_zone"));
                    m_AlertMessage.Add(AlertCode.PickUpBelowMin, ResourceText.GetText("LordelinGr_0_1_A_below_min_limit_of_2_3_x_4"));
                    m_AlertMessage.Add(AlertCode.PickUpAboveMax, ResourceText.GetText("LordelinGr_0_1_A_above_max_limit_of_2_3_x_4"));
                    m_AlertMessage.Add(AlertCode.PickUpAboveMaxPreferenceOnly, "Not used!");
                    m_AlertMessage.Add(AlertCode.NotUsed146, "Not used!");
                    m_AlertMessage.Add(AlertCode.NotUsed147, "Not used!");
                    m_AlertMessage.Add(AlertCode.PickUpAboveMaxInBRB, ResourceText.GetText("LordelinGr_0_1_A_above_NEC_max_limit_of_2_3_x_4"));
                    m_AlertMessage.Add(AlertCode.PickUpBelowAndNextTapAboveMinInBRB, ResourceText.GetText(""));
                    m_AlertMessage.Add(AlertCode.NotUsed9, "Not used!");
                    m_AlertMessage.Add(AlertCode.PickUpBetweenFlaAndMax, ResourceText.GetText("LordelinGr_0_1_A_is_within_2_FLA_and_3_FLA_x_4"));
                    m_AlertMessage.Add(AlertCode.PickUpIsCloseToInrushPoint, ResourceText.GetText("LordelinGr_Trip_curve_is_too_close_to_the_inrush_point_curve"));
                    m_AlertMessage.Add(AlertCode.PickUpCrossesInrushPoint, ResourceText.GetText("LordelinGr_Trip_curve_crosses_the_inrush_point_curve"));
                    m_AlertMessage.Add(AlertCode.PickUpClearOfInrushPoint, ResourceText.GetText("LordelinGr_Trip_curve_is_clear_of_Inrush_Point_Curve"));
                    m_AlertMessage.Add(AlertCode.PickUpIsCloseToDamageCurve, ResourceText.GetText("LordelinGr_Trip_curve_is_too_close_to_the_damage_curve"));
                    m_AlertMessage.Add(AlertCode.PickUpCrossesDamageCurve, ResourceText.GetText("LordelinGr_Trip_curve_crosses_the_damage_curve"));
                    m_AlertMessage.Add(AlertCode.PickUpProtectsDamageCurve, ResourceText.GetText("LordelinGr_Trip_curve_protects_the_damage_curve"));
                    m_AlertMessage.Add(AlertCode.PickUpIsCloseToSDDamageCurve, ResourceText.GetText("LordelinGr_Trip_curve_is_too_close_to_the_stator_damage_curve"));
                    m_AlertMessage.Add(AlertCode.PickUpCrossesSDDamageCurve, ResourceText.GetText("LordelinGr_Trip_curve_crosses_or_does_not_protect_the_stator_damage_curve"));
                    m_AlertMessage.Add(AlertCode.MoreThanSixDevicesOnLoadSide, ResourceText.GetText("LordelinGr_More_than_six_feeders_found_on_load_side_Exceeds_NEC_450_3_limit"));
                    m_AlertMessage.Add(AlertCode.PickUpBelowLocationMin, ResourceText.GetText(""));
                    m_AlertMessage.Add(AlertCode.PickUpAboveLocationMax, ResourceText.GetText(""));
                    m_AlertMessage.Add(AlertCode.NotUsed24, "Not used!");
                    m_AlertMessage.Add(AlertCode.PickUpWithinMaxOverloadLimit, ResourceText.GetText("LordelinGr_0_1_A_is_within_max_overload_limit_of_2_FLA_x_3"));
                    m_AlertMessage.Add(AlertCode.SumPickUpAboveNecMax, ResourceText.GetText("LordelinGr_Sum_of_pickups_0_A_above_NEC_450_3_max_limit_1_FLA_x_2"));
                    m_AlertMessage.Add(AlertCode.NotUsed27, "Not used!");
                    m_AlertMessage.Add(AlertCode.SumPickUpAboveMax, ResourceText.GetText("LordelinGr_Sum_of_pickups_0_A_above_max_limit_of_1_FLA_x_2"));
                    m_AlertMessage.Add(AlertCode.NotUsed29, "Not used!");
                    m_AlertMessage.Add(AlertCode.SumPickUpAboveMaxRequirement, ResourceText.GetText("LordelinGr_Sum_of_downstream_device_ratings_exceeds_0_of_the"));
                    m_AlertMessage.Add(AlertCode.NoCoordinationPdSupport, ResourceText.GetText("LordelinGr_Not_evaluated_Load_side_protection_is_not_required_based_on_NEC_450_3"));
                    m_AlertMessage.Add(AlertCode.SettingsLocationHigherThanRules, ResourceText.GetText("LordelinGr_Min_Limit_value_for_Source_or_Load_in_Rule_Book_is_larger_than_Max_Only_Max_value_used_for_evaluatio"));
                    m_AlertMessage.Add(AlertCode.PickUpBetweenFlaAndAmpacity, ResourceText.GetText("LordelinGr_0_1_A_is_within_2_Ampacity"));
                    m_AlertMessage.Add(AlertCode.PickUpAboveAmpacity, ResourceText.GetText("LordelinGr_0_1_A_is_set_above_2_Ampacity"));
                    m_AlertMessage.Add(AlertCode.NotUsed151, "Not used!");
                    m_AlertMessage.Add(AlertCode.NoValidPdInZone, ResourceText.GetText("LordelinGr_No_valid_protective_device_found_within_the_zone"));
                    m_AlertMessage.Add(AlertCode.PickUpBelowLumpedLrc, ResourceText.GetText("LordelinGr_0_1_A_below_the_Lumped_LRC_2"));
                    m_AlertMessage.Add(AlertCode.PickUpAboveLumpedLrc, ResourceText.GetText("LordelinGr_0_1_A_above_the_Lumped_LRC_2"));
                    m_AlertMessage.Add(AlertCode.TripIsCloseToLrc, ResourceText.GetText("LordelinGr_Trip_curve_is_too_close_to_the_LRC_curve"));
                    m_AlertMessage.Add(AlertCode.NoValidOverloadPdInZone, ResourceText.GetText("LordelinGr_No_valid_overload_protective_device_found_within_t"));
                    m_AlertMessage.Add(AlertCode.TripCrossesStartingCurve, ResourceText.GetText("LordelinGr_Trip_curve_crosses_the_starting_curve"));
                    m_AlertMessage.Add(AlertCode.TripIsCloseToAccelerationTime, ResourceText.GetText("LordelinGr_Trip_curve_is_too_close_to_the_acceleration_time"));
                    m_AlertMessage.Add(AlertCode.TripCrossesZeroDecrementOutsideAccelerationTime, ResourceText.GetText("LordelinGr_Trip_curve_crosses_the_0_decrement_curve_outside_t"));
                    m_AlertMessage.Add(AlertCode.NoPdOfTypeInZone, ResourceText.GetText("LordelinGr_No_0_protective_device_found_within_the_zone"));
                    m_AlertMessage.Add(AlertCode.InstantaneousShouldBeDisabled, ResourceText.GetText("LordelinGr_Instantaneous_setting_should_be_disabled"));
                    m_AlertMessage.Add(AlertCode.PickupLimitsCannotBeEvaluated, ResourceText.GetText("LordelinGr_Pickup_limits_cannot_be_evaluated"));
                    m_AlertMessage.Add(AlertCode.NotUsed52, "Not used!");
                    m_AlertMessage.Add(AlertCode.NotUsed53, "Not used!");
                    m_AlertMessage.Add(AlertCode.NoInterruptingDeviceInZone, ResourceText.GetText("LordelinGr_Interrupting_device_not_found_within_the_zone"));
                    m_AlertMessage.Add(AlertCode.RelayAboveContactorInterruptingAmps, ResourceText.GetText("LordelinGr_Relay_operates_above_the_contactor_interrupting_am"));
                    m_AlertMessage.Add(AlertCode.AmpacityNotSpecified, ResourceText.GetText("LordelinGr_Allowable_ampacity_not_specified"));
                    m_AlertMessage.Add(AlertCode.MainAndTiePickUpNotEnforced, ResourceText.GetText("LordelinGr_Main_and_Tie_pickup_coordination_not_enforced"));
                    m_AlertMessage.Add(AlertCode.CoordinatedWithinAmpRange, ResourceText.GetText("LordelinGr_Devices_are_coordinated_between_amp_range_of_0_A_to_1_A_2_kV"));
                    m_AlertMessage.Add(AlertCode.MisCoordinated, ResourceText.GetText("LordelinGr_Miscoordination_0_starting_at_I_1_A_Min_Req_Time_Gap_2_sec_Plot_Ref_kV_3"));
                    m_AlertMessage.Add(AlertCode.MisCoordinatedOverlap, ResourceText.GetText("LordelinGr_Miscoordination_0_downstream_trip_curve_is_above_and_right_of_upstream"));
                    m_AlertMessage.Add(AlertCode.MisCoordinatedNotClearByMarginAt, ResourceText.GetText("LordelinGr_Miscoordination_0_the_time_gap_is_smaller_than_1_sec_margin_at_I_2_A_Plot_Ref_kV_3"));
                    m_AlertMessage.Add(AlertCode.CoordinationSkippedDueToOnlyLoadSelection, ResourceText.GetText("LordelinGr_Coordination_is_skipped_due_to_only_selection_of_load_zone_s"));
                    m_AlertMessage.Add(AlertCode.CoordinationSkippedDueToOnlySourceSelection, ResourceText.GetText("LordelinGr_Coordination_is_skipped_due_to_only_selection_of_source_zone_s"));
                    m_AlertMessage.Add(AlertCode.GroundFaultsAsCoordinationOnly, ResourceText.GetText("LordelinGr_Ground_fault_is_used_only_for_Coordination_Evaluation"));
                    m_AlertMessage.Add(AlertCode.PickUpCrossesZeroDecrementOutsideT1, ResourceText.GetText("LordelinGr_Trip_curve_crosses_the_0_decrement_curve_outside_t1"));
                    m_AlertMessage.Add(AlertCode.PickUpDoesNotCrossZeroDecrement, ResourceText.GetText("LordelinGr_Trip_curve_does_not_cross_the_0_decrement_curve_in"));
                    m_AlertMessage.Add(AlertCode.TripProtectsExcitationDamagePoint, ResourceText.GetText("LordelinGr_Trip_curve_protects_Excitation_Damage_Point"));
                    m_AlertMessage.Add(AlertCode.GroundSourceSideUngroundedNotEvaluated, ResourceText.GetText("LordelinGr_Ground_protection_not_evaluated_for_source_side_un"));
                    m_AlertMessage.Add(AlertCode.GroundLoadSideUngroundedNotEvaluated, ResourceText.GetText("LordelinGr_Ground_protection_not_evaluated_for_load_side_ungr"));
                    m_AlertMessage.Add(AlertCode.GroundUngroundedNotEvaluated, ResourceText.GetText("LordelinGr_Ground_protection_not_evaluated_ungrounded"));
                    m_AlertMessage.Add(AlertCode.GroundProtectionNotEvaluated, ResourceText.GetText("LordelinGr_Ground_protection_not_evaluated"));
                    m_AlertMessage.Add(AlertCode.GroundProtectionNoSourceSideDevice, ResourceText.GetText("LordelinGr_No_ground_protection_elements_on_the_source_side"));
                    m_AlertMessage.Add(AlertCode.GroundProtectionNoLoadSideDevice, ResourceText.GetText("LordelinGr_No_ground_protection_elements_on_the_load_side"));
                    m_AlertMessage.Add(AlertCode.GroundProtectionNoDevice, ResourceText.GetText("LordelinGr_No_ground_protection_elements_in_the_zone"));
                    m_AlertMessage.Add(AlertCode.BusContinuousAmpIsProtectedByMainOnly, ResourceText.GetText("LordelinGr_Bus_Continuous_Amp_is_protected_by_Main"));
                    m_AlertMessage.Add(AlertCode.BusIsProtectedByMainOnly, ResourceText.GetText("LordelinGr_Bus_is_protected_by_Main_s"));
                    m_AlertMessage.Add(AlertCode.BusIsProtectedByTie, ResourceText.GetText("LordelinGr_Bus_is_protected_by_Tie"));
                    m_AlertMessage.Add(AlertCode.BusContinuousAmpIsProtectedByFeederOnly, ResourceText.GetText("LordelinGr_Bus_Continuous_Amp_is_protected_by_Feeder_s"));
                    m_AlertMessage.Add(AlertCode.BusIsProtectedByMainAndTieOnly, ResourceText.GetText("LordelinGr_Bus_is_protected_by_Main_and_Tie"));
                    m_AlertMessage.Add(AlertCode.LVCBRatingGreater_BusCA, ResourceText.GetText("LordelinGr_LVCB_rating_sensor_amps_is_greater_than_the_bus_co"));
                    m_AlertMessage.Add(AlertCode.FailedBecauseNoSourceSideProtection, ResourceText.GetText("LordelinGr_Failed_due_to_unavailability_of_source_side_protec"));
                    m_AlertMessage.Add(AlertCode.DamageCurveIsEvaluatedBasedOnNoFaultFFLA, ResourceText.GetText("LordelinGr_Transformer_damage_curve_is_evaluated_based_on_0_f"));
                    m_AlertMessage.Add(AlertCode.NextSettingsRatingCondition, ResourceText.GetText("LordelinGr_0_1_A_is_set_to_next_setting_rating_above_max_limit_of_2_3_x_4"));
                    m_AlertMessage.Add(AlertCode.RelayPickupNotEvaluated, ResourceText.GetText("LordelinGr_Pickup_settings_not_evaluated"));
                    m_AlertMessage.Add(AlertCode.NextSettingsRatingAboveAmpacity, ResourceText.GetText("LordelinGr_0_1_A_is_set_to_next_setting_rating_above_2_A_Ampacity"));
                    m_AlertMessage.Add(AlertCode.CableUnderutilized, ResourceText.GetText("LordelinGr_Cable_is_underutilized_due_to_0_1_A_2_Ampacity_x_3"));
                    m_AlertMessage.Add(AlertCode.TripClearOfAccelerationTime, ResourceText.GetText("LordelinGr_Trip_curve_is_clear_of_acceleration_time"));
                    m_AlertMessage.Add(AlertCode.ProtectionDoesNotClearZeroDecrement, ResourceText.GetText("LordelinGr_Protection_curve_does_not_clear_the_0_decrement_cu"));
                    m_AlertMessage.Add(AlertCode.NotUsed66, "Not used!");
                    m_AlertMessage.Add(AlertCode.NotConsideredByRuleSetting, ResourceText.GetText("LordelinGr_Not_considered_for_evaluation_because_of_rule_sett"));
                    m_AlertMessage.Add(AlertCode.DamageCurveShiftDoesNotApply, ResourceText.GetText("LordelinGr_Transformer_damage_curve_shift_does_not_apply"));
                    m_AlertMessage.Add(AlertCode.DamageCurveShiftIgnoredPerEditor, ResourceText.GetText("LordelinGr_Transformer_damage_curve_shift_ignored_per_Editor"));
                    m_AlertMessage.Add(AlertCode.TripIsCloseToOverloadCurve, ResourceText.GetText("LordelinGr_Trip_curve_is_too_close_to_the_overload_curve"));
                    m_AlertMessage.Add(AlertCode.TripCrossesOverloadCurve, ResourceText.GetText("LordelinGr_Trip_curve_crosses_the_overload_curve"));
                    m_AlertMessage.Add(AlertCode.NegSeqTripCrossesDamageCurve, ResourceText.GetText("LordelinGr_Neq_Seq_Trip_curve_crosses_or_does_not_protect_the"));
                    m_AlertMessage.Add(AlertCode.NegSeqTripIsCloseToDamageCurve, ResourceText.GetText("LordelinGr_Neg_Seq_Trip_curve_is_too_close_to_the_damage_curv"));
                    m_AlertMessage.Add(AlertCode.TripDoesNotProtectExcitationDamage, ResourceText.GetText("LordelinGr_Trip_curve_does_not_protect_the_excitation_damage"));
                    m_AlertMessage.Add(AlertCode.TripIsCloseToExcitationDamagePoint, ResourceText.GetText("LordelinGr_Trip_curve_is_too_close_to_excitation_damage_point"));
                    m_AlertMessage.Add(AlertCode.MissingNegSeqDamageCurve, ResourceText.GetText("LordelinGr_Incomplete_missing_thermal_capability_negative_sequence_damage_curve_Damage_curve_is_not_evaluated"));
                    m_AlertMessage.Add(AlertCode.MissingForcedExcitationCurrent, ResourceText.GetText("LordelinGr_Incomplete_or_missing_forced_compound_excitation_current_Damage_point_is_not_evaluated"));
                    m_AlertMessage.Add(AlertCode.MissingMotorStartingCurve, ResourceText.GetText("LordelinGr_Incomplete_missing_motor_starting_curve_Starting_curve_is_not_evaluated"));
                    m_AlertMessage.Add(AlertCode.MissingThermalLimitDamageCurve, ResourceText.GetText("LordelinGr_Incomplete_missing_thermal_limit_damage_curve_Damage_curve_is_not_evaluated"));
                    m_AlertMessage.Add(AlertCode.MissingStatorDamageCurve, ResourceText.GetText("LordelinGr_Incomplete_or_missing_stator_damage_curve_Damage_curve_is_not_evaluated"));
                    m_AlertMessage.Add(AlertCode.ClippingCurrentBeyondLastPoint, ResourceText.GetText("LordelinGr_Clipping_current_is_beyond_last_specified_point_of"));
                    m_AlertMessage.Add(AlertCode.ClippingCurrentNotSpecified, ResourceText.GetText("LordelinGr_Clipping_current_not_specified_or_disabled"));
                    m_AlertMessage.Add(AlertCode.MainTripCrossesTotal, ResourceText.GetText("LordelinGr_Main_protective_device_trip_curve_crosses_the_tota"));
                    m_AlertMessage.Add(AlertCode.NotWithinCoordinationRange, ResourceText.GetText("LordelinGr_0_not_within_coordination_range_and_skipped_in_evaluation"));
                    m_AlertMessage.Add(AlertCode.BusAmpAndLocationIsSkipped, ResourceText.GetText("LordelinGr_The_Bus_Continuous_Amps_is_zero_or_Bus_Type_is_set_to_Other_Continuous_Amps_is_not_evaluated"));
                    m_AlertMessage.Add(AlertCode.MainIsCheckedForBus, ResourceText.GetText("LordelinGr_No_valid_protective_device_found_as_Main_s"));
                    m_AlertMessage.Add(AlertCode.FeederIsCheckedForBus, ResourceText.GetText("LordelinGr_No_valid_protective_device_found_as_Feeder_s"));
                    m_AlertMessage.Add(AlertCode.MainAndFeederIsCheckedForBus, ResourceText.GetText("LordelinGr_No_valid_protective_device_found_as_Main_s_or_Feed"));
                    m_AlertMessage.Add(AlertCode.MainAndTieIsCheckedForBus, ResourceText.GetText("LordelinGr_No_valid_protective_device_found_as_Main_s_or_Feed"));
                    m_AlertMessage.Add(AlertCode.BusProtectionIsNotCorrect, ResourceText.GetText("LordelinGr_Bus_is_not_protected_by_main_s_or_feeder_s"));
                    m_AlertMessage.Add(AlertCode.BusMayNotBeProtected, ResourceText.GetText("LordelinGr_Bus_may_not_be_protected"));
                    m_AlertMessage.Add(AlertCode.SelectedZoneIsPartOfLoop, ResourceText.GetText("LordelinGr_Selected_zone_is_part_of_a_loop_or_connected_to_mu"));
                    m_AlertMessage.Add(AlertCode.MisCoordinatedInstantaneousRatio, ResourceText.GetText("LordelinGr_Miscoordination_the_instantaneous_current_ratio_is_smaller_than_0_at_Plot_Ref_kV_1"));
                    m_AlertMessage.Add(AlertCode.CoordSkippedTransformerImpedanceAboveNECRange, ResourceText.GetText("LordelinGr_Not_Evaluated_Transformer_impedance_is_above_NEC_450_3_applicable_range"));
                    m_AlertMessage.Add(AlertCode.NoValidLoadSidePDForSubModule, ResourceText.GetText("LordelinGr_No_valid_protective_device_found_for_some_of_load_side_feeder_s"));
                    m_AlertMessage.Add(AlertCode.NotEvaluateLimitingConditionApplies, ResourceText.GetText("LordelinGr_Not_considered_for_limit_evaluation_based_on_rule_setting"));
                    m_AlertMessage.Add(AlertCode.MissingGeneratorDecrementCurve, ResourceText.GetText("LordelinGr_Incomplete_missing_generator_decrement_curve_Pickup_evaluation_ignored_the_SC_Decrement_based_device"));
                    m_AlertMessage.Add(AlertCode.ElectroMechanical_Relay_No_Definition, ResourceText.GetText("LordelinGr_Relay_type_not_defined_Electro_mechanical_margin_was_used"));
                    m_AlertMessage.Add(AlertCode.NegSequenceDamageCurveExcludedInEvaluationFor3PHFault, ResourceText.GetText("LordelinGr_Negative_sequence_damage_curve_is_ignored_in_evaluation_for_3PH_Fault"));
                    m_AlertMessage.Add(AlertCode.SKIP_EVAL_DUE_TO_SELECTION, ResourceText.GetText("LordelinGr_Subject_of_zone_is_not_selected_and_protection_evaluation_is_ignored"));
                    m_AlertMessage.Add(AlertCode.PickUpBelowFla, ResourceText.GetText("LordelinGr_0_1_A_below_the_FLA_2"));
                    m_AlertMessage.Add(AlertCode.PickUpBelowFlaAtKv, ResourceText.GetText("LordelinGr_0_1_A_below_the_FLA_2_A_3_A_4_kV"));
                    m_AlertMessage.Add(AlertCode.PickUpBelowFlaDeviceCurveAbove, ResourceText.GetText("LordelinGr_0_1_A_below_the_FLA_2_but_device_curve_is_above"));
                    m_AlertMessage.Add(AlertCode.NextSettingsRatingConditionWithAmpFLA, ResourceText.GetText("LordelinGr_0_1_A_is_set_to_next_setting_rating_above_max_limit_of_2_A_3_x_4"));
                    m_AlertMessage.Add(AlertCode.ZeroSequenceFaultCurrentIsZero, ResourceText.GetText("LordelinGr_L_G_fault_coordination_is_not_possible_Zero_sequence_fault_current_is_zero"));
                    m_AlertMessage.Add(AlertCode.NoZeroSequenceFaultCurrent, ResourceText.GetText("LordelinGr_No_zero_sequence_fault_current_for_0_Ground_curves_not_evaluated"));
                    m_AlertMessage.Add(AlertCode.NoShortCircuitProtectionOnSource, ResourceText.GetText("LordelinGr_Short_Circuit_protection_not_found_on_the_Source_Side"));
                    m_AlertMessage.Add(AlertCode.NoOverloadProtection, ResourceText.GetText("LordelinGr_Overload_protection_not_found_on_either_side"));
                    m_AlertMessage.Add(AlertCode.MinLimitLargerThanMax, ResourceText.GetText("LordelinGr_Min_Limit_value_in_Rule_Book_is_larger_than_Max_Only_Max_value_used_for_evaluation"));
                    m_AlertMessage.Add(AlertCode.TransformerOverloadWorstCase, ResourceText.GetText("LordelinGr_Transformer_overload_Pickup_FLA_is_evaluated_based_on_0_NEC_Max_Limit_worst_case"));
                    m_AlertMessage.Add(AlertCode.NoValidPdForSomeFeeders, ResourceText.GetText("LordelinGr_No_valid_protective_device_found_for_some_of_Feeder_s"));
                    m_AlertMessage.Add(AlertCode.BusContinuousAmpsNotProtected, ResourceText.GetText("LordelinGr_Bus_Continuous_Amps_is_not_protected_by_Main_s_Tie_s_or_Feeder_s"));
                    m_AlertMessage.Add(AlertCode.NoValidPdForSomeLoadSideFeeders, ResourceText.GetText("LordelinGr_No_valid_protective_device_found_for_some_of_load_side_feeder_s"));
                    m_AlertMessage.Add(AlertCode.PickUpBelowAmpacityDeviceCurveAbove, ResourceText.GetText("LordelinGr_0_1_A_below_the_Ampacity_2_but_device_curve_is_above"));
                    m_AlertMessage.Add(AlertCode.NextSettingRatingAboveAmpacityLimit, ResourceText.GetText("LordelinGr_0_1_A_is_set_to_next_setting_rating_above_2_Ampacity"));
                    m_AlertMessage.Add(AlertCode.PickUpWithinNecMaxAmpacity, ResourceText.GetText("LordelinGr_0_1_A_is_within_NEC_max_limit_of_2_Ampacity_x_3"));
                    m_AlertMessage.Add(AlertCode.PickUpWithinMaxAmpacity, ResourceText.GetText("LordelinGr_0_1_A_is_within_max_limit_of_2_Ampacity_x_3"));
                    m_AlertMessage.Add(AlertCode.NotUsed132, "Not used!");
                    m_AlertMessage.Add(AlertCode.NotUsed134, "Not used!");
                    m_AlertMessage.Add(AlertCode.PickUpEqualsAmpacityDeviceCurveAbove, ResourceText.GetText("LordelinGr_0_equals_the_Ampacity_1_but_device_curve_is_above"));
                    m_AlertMessage.Add(AlertCode.ExcitationDamagePointProtected, ResourceText.GetText("LordelinGr_Trip_curve_protects_Excitation_Damage_Point"));
                    m_AlertMessage.Add(AlertCode.TripClearsLrc, ResourceText.GetText("LordelinGr_Trip_curve_clears_the_LRC"));
                    m_AlertMessage.Add(AlertCode.SumPickUpBelowNecMax, ResourceText.GetText("LordelinGr_Sum_of_pickups_0_A_below_NEC_450_3_max_limit_of_1_FLA_x_2"));
                    m_AlertMessage.Add(AlertCode.SumPickUpBelowLowestMax, ResourceText.GetText("LordelinGr_Sum_of_pickups_0_A_below_lowest_max_limit_of_1_FLA_x_2"));
                    m_AlertMessage.Add(AlertCode.FaultCurrentNotAvailableSelectedElement, ResourceText.GetText("LordelinGr_Through_fault_current_not_available_for_selected_element_Evaluation_Skipped"));
                    m_AlertMessage.Add(AlertCode.NoValidPdAsMainOrTie, ResourceText.GetText("LordelinGr_No_valid_protective_device_found_as_the_Main_s_or_Tie_s"));
                    m_AlertMessage.Add(AlertCode.NoValidPdAsMainTieOrFeeder, ResourceText.GetText("LordelinGr_No_valid_protective_device_found_as_the_Main_s_Tie_s_or_Feeder_s"));
                    m_AlertMessage.Add(AlertCode.TripCurveCoveredOrClipped, ResourceText.GetText("LordelinGr_Trip_curve_0_is_covered_by_other_protective_functions_or_clipped_by_fault_current_Evaluation_skipped"));
                    m_AlertMessage.Add(AlertCode.Function51VNotSupported, ResourceText.GetText("LordelinGr_51V_0_function_is_not_supported_and_skipped_in_evaluation"));
                    m_AlertMessage.Add(AlertCode.Function67NotSupported, ResourceText.GetText("LordelinGr_67_0_function_is_not_supported_and_skipped_in_evaluation"));
                    m_AlertMessage.Add(AlertCode.NoUpstreamOrDownstreamForCoordination, ResourceText.GetText("LordelinGr_Valid_upstream_or_downstream_protective_device_not_found_for_coordination"));
                    m_AlertMessage.Add(AlertCode.Function51VOfDeviceNotSupported, ResourceText.GetText("LordelinGr_51V_0_function_of_1_is_not_supported_and_skipped_in_evaluation"));
                    m_AlertMessage.Add(AlertCode.Function67OfDeviceNotSupported, ResourceText.GetText("LordelinGr_67_0_function_of_1_is_not_supported_and_skipped_in_evaluation"));
                    m_AlertMessage.Add(AlertCode.ProtectionSkippedNoFault, ResourceText.GetText("LordelinGr_Protection_evaluation_skipped_missing_fault_current_due_to_Option_preferences_settings"));
                    m_AlertMessage.Add(AlertCode.CoordinationSkippedNoFault, ResourceText.GetText("LordelinGr_Coordination_evaluation_skipped_missing_fault_current_due_to_Option_preferences_settings"));
                    // the findings the list above leaves out read as their code's name
                    foreach (AlertCode code in System.Enum.GetValues(typeof(AlertCode)))
                        if (!m_AlertMessage.ContainsKey(code)) m_AlertMessage.Add(code, code.ToString());
                }
                // After the first build every AlertCode value has an entry, because the loop above
                // fills any gap with the code's name. Indexer lookups such as
                // AlertMessage[AlertCode.NoValidPdInZone] therefore never throw
                // KeyNotFoundException.
                return m_AlertMessage;
            }

        }

        /// <summary>
        /// Looked up once, when the type is initialized, and reused by every instance.
        /// </summary>
        private static readonly string FaultOnLoadSideFmt = ResourceText.GetText("FaultOnLoadSide");
        /// <summary>
        /// Five private static values copied from Graph members when the type is initialized. Later
        /// changes to those members are not seen here.
        /// </summary>
        static uint Unknown = Graph.uk, Right = Graph.br, Left = Graph.bf, Above = Graph.bv, Below = Graph.bx;

        // These are static so coordination visitors have access to them.
        internal static string s_FmtAmps = "{0:#,#} A" + ResourceText.GetText("Amperes");
        /// <summary>
        /// Same number format as s_FmtAmps, followed by a space and the resource text.
        /// </summary>
        internal static string s_FmtConvertedAmps = "{0:#,#} " + ResourceText.GetText("Amperes");
        /// <summary>
        /// Static and not readonly, so any code in the assembly can change it for every instance.
        /// </summary>
        internal static int OUTPUT_GENERAL_NO_COORDINATION_PD_SUPPORT = 9999;

        /// <summary>
        /// Per-zone rule slots, all null until something assigns them. The shown visit path reads
        /// the rule from m_ZoneVisitor.DamageRule instead.
        /// </summary>
        private MotorRuleBase m_MotorZoneRule = null;
        /// <summary>
        /// Not initialized, so it stays null until assigned; lookups before then throw
        /// NullReferenceException.
        /// </summary>
        private System.Collections.Generic.Dictionary<DBID, string> m_LocationNameByPdMap;
        private int LastCurve;
        private int DamageCurveCount;
        protected GeneratorRule m_GeneratorZoneRule = null;
        protected TransformerRule m_TransformerZoneRule = null;
        protected BusRule m_BusZoneRule = null;
        protected CableLineRuleBase m_CableZoneRule = null;
        private CoordinationRule m_CoordinationRule = null;
        private bool m_TapOff = false;

        /// <summary>
        /// Forwards to the CGraphElement overload. The argument must really be a CGraphElement:
        /// otherwise the as-cast yields null and reading XAxis in the target throws
        /// NullReferenceException.
        /// </summary>
        public float ScaleAmpsToGraph(float Amps, IFlaSettable CurrentBaseElement)
        {
            // An as-cast never throws; on a type mismatch it yields null, and the failure shows up
            // one call later.
            CGraphElement graphElement = CurrentBaseElement as CGraphElement;
            return ScaleAmpsToGraph(Amps, graphElement);
        }

        /// <summary>
        /// Same forwarding as the IFlaSettable overload, with the same requirement that the object
        /// is a CGraphElement.
        /// </summary>
        public float ScaleAmpsToGraph(float Amps, IAutoStarPdCurve CurrentBaseElement)
        {
            CGraphElement graphElement = CurrentBaseElement as CGraphElement;
            return ScaleAmpsToGraph(Amps, graphElement);
        }

        /// <summary>
        /// Converts amps at the element's reference kV to amps at the graph's base kV, which is
        /// stored in volts, as amps times kvRef divided by base kV. For example, 100 A with kvRef
        /// 0.48 on a graph based at 13800 V gives 100 × 0.48 / 13.8 ≈ 3.48 A.
        /// UnscaleAmpsToElementKV is the exact inverse.
        /// </summary>
        public float ScaleAmpsToGraph(float Amps, CGraphElement CurrentBaseElement)
        {
            // Divide by 1000 to bring the axis base into the same kV units as AutoStarMessagekV
            // before taking the ratio. If the axis base is 0, the float division gives infinity or
            // NaN instead of throwing.
            float baseKV = CurrentBaseElement.XAxis.GraphBaseKV / 1000.0f;
            float kvRef = CurrentBaseElement.AutoStarMessagekV;
            float amps = Amps * kvRef / baseKV;

            return amps;
        }

        /// <summary>
        /// Forwards to the CGraphElement overload. A non-CGraphElement argument becomes null and
        /// throws on XAxis.
        /// </summary>
        public float UnscaleAmpsToElementKV(float ScaledAmps, IFlaSettable Element)
        {
            CGraphElement graphElement = Element as CGraphElement;
            return UnscaleAmpsToElementKV(ScaledAmps, graphElement);
        }

        /// <summary>
        /// Same forwarding and the same CGraphElement requirement as the other interface overload.
        /// </summary>
        public float UnscaleAmpsToElementKV(float ScaledAmps, IAutoStarPdCurve Element)
        {
            CGraphElement graphElement = Element as CGraphElement;
            return UnscaleAmpsToElementKV(ScaledAmps, graphElement);
        }

        /// <summary>
        /// Inverse of ScaleAmpsToGraph: multiplies by base kV and divides by the element's
        /// reference kV. With the same numbers, 3.48 A × 13.8 / 0.48 ≈ 100 A. A reference kV of 0
        /// gives infinity or NaN, since the float division does not throw.
        /// </summary>
        public float UnscaleAmpsToElementKV(float ScaledAmps, CGraphElement Element)
        {
            float baseKV = Element.XAxis.GraphBaseKV / 1000.0f;
            float kvRef = Element.AutoStarMessagekV;
            float amps = ScaledAmps * baseKV / kvRef;

            return amps;
        }

        // Scale from an element's nominal KV to the global adjusted voltage 
        public float ScaleAmpsFromElementNominalKV(float UnScaledAmps, CGraphElement Element, float ElNominalkV)
        {
            float baseKV = Element.XAxis.GraphBaseKV / 1000.0f;
            float amps = UnScaledAmps * ElNominalkV / baseKV;

            return amps;
        }

        // Unscale from global adjusted voltage to element's nominal KV
        public float UnscaleAmpsToElementNominalKV(float ScaledAmps, CGraphElement Element, float ElNominalkV)
        {
            float baseKV = Element.XAxis.GraphBaseKV / 1000.0f;
            float amps = ScaledAmps * baseKV / ElNominalkV;

            return amps;
        }

        /// <summary>
        /// Both casts must succeed for any evaluation to run. If either the rule or the classifier
        /// is of another type, the load is passed over silently and no result is written. The bool
        /// that VisitBaseLoad returns is discarded here.
        /// </summary>
        public override void VisitLoad(CStaticLoad Load)
        {
            LumpedStaticLoadRule staticLoadRule = m_ZoneVisitor.DamageRule as LumpedStaticLoadRule;
            StaticLoadPdClassificationVisitor staticloadPdVisitor = m_ZoneVisitor.PdVisitor as StaticLoadPdClassificationVisitor;
            if (staticLoadRule != null && staticloadPdVisitor != null)
            {
                VisitBaseLoad(staticLoadRule, staticloadPdVisitor, Load);
            }
            // Runs whenever the classifier is the static-load type, even when the rule cast failed
            // and nothing was evaluated. Relays are therefore re-enabled after every visit of such
            // a load.
            if (staticloadPdVisitor != null)
            {
                staticloadPdVisitor.EnableRelays();
            }
        }

        /// <summary>
        /// Returns false only when SetThroughFaultCurrent declines and the load is recorded as
        /// skipped. Ground-fault graphs, loads with no devices and fully evaluated loads all return
        /// true. Load.Top is the graph element that supplies the fault type and the graph, and the
        /// code dereferences it without a null check.
        /// </summary>
        private bool VisitBaseLoad(LumpedStaticLoadRule LoadZoneRule, CompositePdClassificationVisitor PdVisitor, IFlaSettable Load)
        {
            CGraphElement graphElement = Load.Top;

            // Ground-fault graphs take only the ground pickup path. The damage-element updates,
            // the alerts and the integrated curve below are not run for them.
            if (graphElement.FaultType == CoordinationFaultEnum.Ground)
            {
                EvaluateGroundPickups(PdVisitor);
            }
            else
            {
                // These two updates run before SetThroughFaultCurrent is called. They still take
                // effect when that call then declines and the load is skipped.
                UpdateDamageElReferencekV(graphElement);
                UpdateDamageElThroughFaultCurrent(graphElement);

                // Everything that evaluates devices is gated on this call. A false result takes
                // the warning branch and nothing about pickups is written.
                if (SetThroughFaultCurrent(PdVisitor.ProcessedPds, graphElement, graphElement.Graph))
                {
                    // No processed devices at all: one NoValidPdInZone alert is written and the
                    // method returns. Building a curve or checking pickups would have nothing to
                    // work on. This early return does not pass the alert to UpdateStatus.
                    if (PdVisitor.ProcessedPds.Count == 0)
                    {
                        GeneralResult mdGeneral = new GeneralResult(m_Zone, Load as CGraphElement, RuleResultStatus.Alert, AlertMessage[AlertCode.NoValidPdInZone]);
                        Load.Output(mdGeneral, 4, m_ReportDB);
                        return true;
                    }

                    // Devices exist, but the two counts for argument 0 add up to zero, so none of
                    // them counts as overload protection. Each device in list 0 then gets the
                    // alert below.
                    if ((PdVisitor.GetOlScCount(0) + PdVisitor.GetOverloadCount(0)) == 0)
                    {
                        // Each iteration writes the same two alerts, tagged PickupLimit and FLA.
                        // Three devices in list 0 produce six report entries, and an empty list
                        // produces none.
                        foreach (CGraphElement pd in PdVisitor.GetPdList(0))
                        {
                            LoadResult pickupResult = new LoadResult(Load as CGraphElement, null, "PickupLimit", RuleResultStatus.Alert,
                                                    AlertMessage[AlertCode.NoValidOverloadPdInZone]);
                            Load.Output(pickupResult, 4, m_ReportDB);
                            pickupResult = new LoadResult(Load as CGraphElement, null, "FLA", RuleResultStatus.Alert,
                                                    AlertMessage[AlertCode.NoValidOverloadPdInZone]);
                            Load.Output(pickupResult, 4, m_ReportDB);

                            // Only the FLA result's status is passed to UpdateStatus. It is Alert,
                            // the same as the PickupLimit result, so the zone status is raised the
                            // same way.
                            UpdateStatus(pickupResult.Status);
                        }
                    }

                    // Rebuilds the upstream curve from the processed devices on every visit,
                    // overwriting the curve left by the previous load.
                    m_IntegUpstream = BuildIntegratedCurve(PdVisitor.ProcessedPds, PdVisitor, " ");
                    // The as-cast passes null if the top element is not a damage curve. The damage
                    // rule and report database come along so PickUpAndFLAEvaluation has all its
                    // inputs in one object.
                    EvaluationParams vis = new EvaluationParams(graphElement as IAutoStarDamageCurve, m_ZoneVisitor.DamageRule, m_Zone, m_ReportDB);
                    PickUpAndFLAEvaluation(PdVisitor, vis);
                }
                else
                {
                    // Fault current was not set, so the load is reported with a Warning. The
                    // warning enters the zone status, and the load's ID is added to the report's
                    // skipped list so later stages can see it was not evaluated.
                    GeneralResult mdGeneral = new GeneralResult(m_Zone, Load as CGraphElement, RuleResultStatus.Warning, AlertMessage[AlertCode.ProtectionSkippedNoFault]);
                    Load.Output(mdGeneral, 4, m_ReportDB);
                    UpdateStatus(mdGeneral.Status);
                    m_ReportDB.DamageElementSkippedforEvaluationDueToSettings.Add((Load as CGraphElement).ID);
                    return false;
                }
            }



            return true;
        }

        /// <summary>
        /// A bus duct produces no result and leaves m_Status unchanged.
        /// </summary>
        public override void VisitBusDuct(CBusDuct Load)
        {
            // Not implemented
        }
    }
}
