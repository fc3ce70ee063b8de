/*
 * Walks the elements of a protection zone. For the element that can be damaged, it records which
 * damage rule applies and builds the matching protective-device classification visitor, while
 * collecting protective devices into direction-tagged lists. Callers bracket each path with
 * StartPdList and StopPds. A composite visitor copies those lists when it is built, so only paths
 * started before the damage element is visited reach it. When protection processing is off and
 * coordination processing is on, each visit that builds a visitor builds a coordination-only one
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenbeRex;

namespace LorraTix
{
    public partial class ZoneClassificationVisitor : BaseAutoStarVisitor
    {
        /// <summary>
        /// m_Directions, m_PdLists and m_Ties are parallel lists. StartPdList appends to all three,
        /// so index i in each describes the same path.
        /// </summary>
        protected List<AutoPathSourceDirection> m_Directions = new List<AutoPathSourceDirection>();
        protected CGraphElement m_DamageElement;
        protected AutoStarRuleBase m_DamageRule;
        protected PdClassificationVisitor m_PdVisitor;
        /// <summary>
        /// The device list the base constructor created. StopPds points m_Pds back at it, so
        /// devices visited outside any path land there.
        /// </summary>
        protected List<CGraphElement> m_OriginalPds;
        protected List<List<CGraphElement> > m_PdLists = new List<List<CGraphElement> >();
        /// <summary>
        /// The bus visitor built with the HV transformer rule. Its EvaluatingPDUsingXFormRules flag
        /// decides whether the next bus visit rebuilds both bus visitors.
        /// </summary>
        protected PdClassificationVisitor m_BusXFormPdVisitor;
        protected AutoStarRuleBase m_XFormDamageRule;
        protected List<bool> m_Ties = new List<bool>();

        public ZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
            : base(Rules, StudyPrm)
        {
            // Captured before any StartPdList replaces m_Pds, so StopPds can return to it.
            m_OriginalPds = m_Pds;
        }

        internal int GetPdListCount()
        {
            return m_PdLists.Count;
        }
        internal List<CGraphElement> GetPdList(int i)
        {
            // An index past the end returns null instead of throwing.
            if (i < m_PdLists.Count)
            {
                return m_PdLists[i];
            }
            return null;
        }
        /// <summary>
        /// Unlike GetPdList, this method and GetIsTie index directly, so callers keep i below
        /// GetPdListCount, as the composite constructor does.
        /// </summary>
        internal AutoPathSourceDirection GetPdListDirection(int i)
        {
            return m_Directions[i];
        }

        internal bool GetIsTie(int i)
        {
            return m_Ties[i];
        }
        internal void StopPds()
        {
            m_Pds = m_OriginalPds;
        }
        /// <summary>
        /// The new list is stored by reference. Devices visited after this call, up to StopPds,
        /// still appear in m_PdLists.
        /// </summary>
        internal void StartPdList(AutoPathSourceDirection Direction, bool IsTie)
        {
            m_Pds = new List<CGraphElement>();
            m_PdLists.Add(m_Pds);
            m_Directions.Add(Direction);
            m_Ties.Add(IsTie);
        }
        internal void StartPdList(AutoPathSourceDirection Direction)
        {
            StartPdList(Direction, false);
        }
        /// <summary>
        /// A transmission-line cable becomes the damage element, with the line rule and a branch
        /// visitor built for it. Unlike the other element visits here, it does not call the base
        /// visit first.
        /// </summary>
        public override void VisitCable(CTLineCable Cable)
        {
            m_DamageElement = Cable;
            if (null != m_Rules)
            {
                m_DamageRule = m_Rules.lineRuleProps;
                if (!m_StudyPrm.ProtectionProcessing && m_StudyPrm.CoordinationProcessing)
                {
                    m_PdVisitor = new CoordinationOnlyPdClassificationVisitor(this, m_DamageRule);
                }
                else
                {
                    m_PdVisitor = new BranchPdClassificationVisitor(this, m_DamageRule, Cable);
                }
            }
        }

        /// <summary>
        /// Plain zones ignore loads, bus ducts and motors, so these never become the damage element
        /// here. LoadZoneClassificationVisitor overrides these visits.
        /// </summary>
        public override void VisitLoad(CLumpedLoad Load)
        {
            ;
        }

        public override void VisitLoad(CStaticLoad Load)
        {
            ;
        }

        public override void VisitBusDuct(CBusDuct Load)
        {
            ;
        }

        public override void VisitMotor(CInductionMotor Motor)
        {
            ;
        }

        public override void VisitMotor(CSynchronousMotor Motor)
        {
            ;
        }

        /// <summary>
        /// The generator becomes the damage element with the generator rule and a source visitor,
        /// which ends on the first downstream path.
        /// </summary>
        public override void VisitGenerator(CGenerator Generator)
        {
            base.VisitGenerator(Generator);
            m_DamageElement = Generator;
            if (null != m_Rules)
            {
                m_DamageRule = m_Rules.genRuleProps;
                if (!m_StudyPrm.ProtectionProcessing && m_StudyPrm.CoordinationProcessing)
                {
                    m_PdVisitor = new CoordinationOnlyPdClassificationVisitor(this, m_DamageRule);
                }
                else
                {
                    m_PdVisitor = new SourcePdClassificationVisitor(this, m_DamageRule);
                }
            }
        }

        /// <summary>
        /// The bus sets both the bus rule and the HV transformer rule.
        /// </summary>
        public override void VisitBus(CBus Bus)
        {
            base.VisitBus(Bus);
            m_DamageElement = Bus;
            if (null != m_Rules)
            {
                m_DamageRule = m_Rules.busRuleProps;
                m_XFormDamageRule = m_Rules.transformerHVRuleProps;
                if (!m_StudyPrm.ProtectionProcessing && m_StudyPrm.CoordinationProcessing)
                {
                    m_PdVisitor = new CoordinationOnlyPdClassificationVisitor(this, m_DamageRule);
                }
                else if ((null != m_BusXFormPdVisitor && !m_BusXFormPdVisitor.EvaluatingPDUsingXFormRules) || (null == m_PdVisitor))
                {
                    m_PdVisitor = new BusPdClassificationVisitor(this, m_DamageRule);
                    m_BusXFormPdVisitor = new BusPdClassificationVisitor(this, m_XFormDamageRule);
                }
            }
        }

        public override void VisitCable(CCableDamageCurve Cable)
        {
            // Same rule and visitor choice as the transmission-line cable, but using the cable
            // rule and after the base visit.
            base.VisitCable(Cable);
            m_DamageElement = Cable;
            if (null != m_Rules)
            {
                m_DamageRule = m_Rules.cableRuleProps;
                if (!m_StudyPrm.ProtectionProcessing && m_StudyPrm.CoordinationProcessing)
                {
                    m_PdVisitor = new CoordinationOnlyPdClassificationVisitor(this, m_DamageRule);
                }
                else
                {
                    m_PdVisitor = new BranchPdClassificationVisitor(this, m_DamageRule, Cable);
                }
            }
        }

        public override void VisitTransformer(CTransformer Transformer)
        {
            base.VisitTransformer(Transformer);
            // Only a transformer visited while no damage element is set becomes the damage element
            // and is added to the current device list. Any later transformer only gets the base
            // visit.
            if (null == m_DamageElement)
            {
                m_DamageElement = Transformer;
                m_Pds.Add(Transformer);
                if (null != m_Rules)
                {
                    // The HV rule's LVLimit selects the kV threshold: 1 gives 1.0, and any other
                    // value gives 0.6. If any winding exceeds the threshold, the HV rule applies;
                    // with PrimkV 4.16 against 0.6, the HV rule is chosen. The LV rule applies
                    // only when all three windings are at or below it, as with 0.48/0.48/0 against
                    // 0.6.
                    float m_LVLimit = (m_Rules.transformerHVRuleProps.LVLimit == 1) ? 1.0f : 0.6f;
                    if (((m_LVLimit < Transformer.PrimkV) || (m_LVLimit < Transformer.SeckV) || (m_LVLimit < Transformer.TerkV)))
                        m_DamageRule = m_Rules.transformerHVRuleProps;
                    else m_DamageRule = m_Rules.transformerLVRuleProps;
                    if (!m_StudyPrm.ProtectionProcessing && m_StudyPrm.CoordinationProcessing)
                    {
                        m_PdVisitor = new CoordinationOnlyPdClassificationVisitor(this, m_DamageRule);
                    }
                    else
                    {
                        m_PdVisitor = new BranchPdClassificationVisitor(this, m_DamageRule, Transformer);
                    }
                }
            }
        }

        /// <summary>
        /// Slot 0 of the message takes ZoneDeviceDescription, so a subclass that overrides only the
        /// description still gets a matching message.
        /// </summary>
        virtual internal string ZoneNoCurve { get { return String.Format(ResourceText.GetText("LordelinGr_0_has_incomplete_missing_data"), ZoneDeviceDescription); } }
        virtual internal string ZoneDeviceDescription { get { return ResourceText.GetText("LordelinGr_Device"); } }

        internal GeneralRule GeneralRule { get { return m_Rules.GeneralRuleProps; } }

        internal AutoStarRuleBase DamageRule { get { return m_DamageRule; } }
        internal AutoStarRuleBase XFormDamageRule { get { return m_XFormDamageRule; } }

        internal CGraphElement DamageElement { set { m_DamageElement = value; } get { return m_DamageElement; } }

        internal PdClassificationVisitor PdVisitor { set { m_PdVisitor = value; } get { return m_PdVisitor; } }

        internal PdClassificationVisitor BusXFormPdVisitor { set { m_BusXFormPdVisitor = value; } get { return m_BusXFormPdVisitor; } }
        internal CoordinationRule CoordinationRule
        {
            get { return this.m_Rules.coRuleProps; }
        }

        /// <summary>
        /// For ground faults, the damage element is marked as ground before any check runs. A
        /// checked zone with a missing or disabled damage element is reported as a warning and
        /// fails.
        /// </summary>
        virtual internal bool ValidateDamageElement(AutoStarGroupZone Zone, ValueFormatter Graph, AutoStarReportDB ReportDB)
        {
            if ((null != DamageElement) && (CoordinationFaultEnum.Ground == Graph.FaultType))
            {
                DamageElement.Properties.IsGround = true;
            }
            // A checked zone with no damage element gets a warning and fails validation. When the
            // zone is unchecked, the later branches are skipped for a missing DamageElement.
            if ((null == DamageElement) && Zone.Element.Checked)
            {
                GeneralResult r = new GeneralResult(Zone, RuleResultStatus.Warning, ZoneNoCurve);
                Graph.ValidateError(r, Zone.ZoneElement.Dbid, (int)ZoneType.Pd, ReportDB);
                return false;
            }
            else if ((null != DamageElement) && !(DamageElement.Enabled) && Zone.Element.Checked)
            {
                GeneralResult r = new GeneralResult(Zone, DamageElement, RuleResultStatus.Warning, ZoneNoCurve);
                Graph.ValidateError(r, Zone.ZoneElement.Dbid, (int)ZoneType.Pd, ReportDB);
                return false;
            }
            else if ((null != DamageElement) && (Zone.Element.ElementType == ElementType.Transformer) && (!((CTransformer)DamageElement).PlotDamage))
            {
                GeneralResult r = new GeneralResult(Zone, RuleResultStatus.Warning, ZoneNoCurve);
                Graph.ValidateError(r, Zone.ZoneElement.Dbid, (int)ZoneType.Pd, ReportDB);
            }
            return true;
        }

        /// <summary>
        /// Reports an alert when no PD visitor was built, yet always returns true, so zone
        /// validation continues. The two-argument overload returns false in the same case.
        /// </summary>
        virtual internal bool ValidateProtection(AutoStarGroupZone Zone, ValueFormatter Graph, AutoStarReportDB ReportDB)
        {
            if ((null == PdVisitor))
            {
                GeneralResult r = new GeneralResult(Zone, RuleResultStatus.Alert, ZoneEvaluationVisitor.AlertMessage[(ZoneEvaluationVisitor.AlertCode)36]);
                Graph.ValidateError(r, Zone.ZoneElement.Dbid, (int)ZoneType.Pd, ReportDB);
            }
            return true;
        }

        /// <summary>
        /// Does not report anything. It fails only for a checked zone with no damage element,
        /// before the ground flag is set, and accepts disabled damage elements and transformers
        /// with PlotDamage off.
        /// </summary>
        virtual internal bool ValidateDamageElement(AutoStarGroupZone Zone, ValueFormatter Graph)
        {
            if ((null == DamageElement) && Zone.Element.Checked)
            {
                return false;
            }

            if ((null != DamageElement) && (CoordinationFaultEnum.Ground == Graph.FaultType))
            {
                DamageElement.Properties.IsGround = true;
            }
            return true;
        }

        virtual internal bool ValidateProtection(AutoStarGroupZone Zone, ValueFormatter Graph)
        {
            return (null != PdVisitor);
        }
    }

    /// <summary>
    /// Base for end-device zones. A load or source zone creates the nested classification it
    /// exposes when it meets a damage-curve cable.
    /// </summary>
    public class EndPointClassificationVisitor : ZoneClassificationVisitor
    {
        protected ZoneClassificationVisitor m_EquipmentCableClassification;
        public EndPointClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
            : base(Rules, StudyPrm)
        {
            m_Pds = m_OriginalPds;
        }

        internal ZoneClassificationVisitor EquipmentCableClassification { get { return m_EquipmentCableClassification; } }
    }

    public class LoadZoneClassificationVisitor : EndPointClassificationVisitor
    {
        public LoadZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
            : base(Rules, StudyPrm)
        {
            m_Pds = m_OriginalPds;
        }

        /// <summary>
        /// Lumped loads, static loads and bus ducts first run the plain-zone visit and then set the
        /// damage element, rule and visitor.
        /// </summary>
        public override void VisitLoad(CLumpedLoad Load)
        {
            base.VisitLoad(Load);
            VisitLumpStaticLoad(Load);
        }

        public override void VisitLoad(CStaticLoad Load)
        {
            base.VisitLoad(Load);
            VisitStaticLoad(Load);
        }

        public override void VisitBusDuct(CBusDuct Load)
        {
            base.VisitBusDuct(Load);
            VisitLumpStaticLoad(Load);
        }

        /// <summary>
        /// Lumped loads and bus ducts use the lumped static load rule and a load visitor, which
        /// ends on the first upstream path.
        /// </summary>
        void VisitLumpStaticLoad(CGraphElement Load)
        {
            m_DamageElement = Load;
            if (null != m_Rules)
            {
                m_DamageRule = m_Rules.lumpedStaticLoadProps;
                if (!m_StudyPrm.ProtectionProcessing && m_StudyPrm.CoordinationProcessing)
                {
                    m_PdVisitor = new CoordinationOnlyPdClassificationVisitor(this, m_DamageRule);
                }
                else
                {
                    m_PdVisitor = new LoadPdClassificationVisitor(this, m_DamageRule);
                }
            }
        }

        /// <summary>
        /// Static loads use the same rule but get a static load visitor. That visitor switches off
        /// the devices it finds until EnableRelays is called.
        /// </summary>
        void VisitStaticLoad(CGraphElement Load)
        {
            m_DamageElement = Load;
            if (null != m_Rules)
            {
                m_DamageRule = m_Rules.lumpedStaticLoadProps;
                if (!m_StudyPrm.ProtectionProcessing && m_StudyPrm.CoordinationProcessing)
                {
                    m_PdVisitor = new CoordinationOnlyPdClassificationVisitor(this, m_DamageRule);
                }
                else
                {
                    m_PdVisitor = new StaticLoadPdClassificationVisitor(this, m_DamageRule);
                }
            }
        }
        /// <summary>
        /// Sets the motor as the damage element after the base motor visit. The callers then choose
        /// the rule and visitor.
        /// </summary>
        protected override void VisitMotorBase(MotorStartingElement Motor)
        {
            base.VisitMotorBase(Motor);
            m_DamageElement = Motor;
        }

        /// <summary>
        /// Induction and synchronous motors differ only in the rule they select.
        /// </summary>
        public override void VisitMotor(CInductionMotor Motor)
        {
            VisitMotorBase(Motor);
            if (null != m_Rules)
            {
                m_DamageRule = m_Rules.motorInductionRuleProps;
                if (!m_StudyPrm.ProtectionProcessing && m_StudyPrm.CoordinationProcessing)
                {
                    m_PdVisitor = new CoordinationOnlyPdClassificationVisitor(this, m_DamageRule);
                }
                else
                {
                    m_PdVisitor = new LoadPdClassificationVisitor(this, m_DamageRule);
                }
            }
        }

        public override void VisitMotor(CSynchronousMotor Motor)
        {
            VisitMotorBase(Motor);
            if (null != m_Rules)
            {
                m_DamageRule = m_Rules.motorSyncRuleProps;
                if (!m_StudyPrm.ProtectionProcessing && m_StudyPrm.CoordinationProcessing)
                {
                    m_PdVisitor = new CoordinationOnlyPdClassificationVisitor(this, m_DamageRule);
                }
                else
                {
                    m_PdVisitor = new LoadPdClassificationVisitor(this, m_DamageRule);
                }
            }
        }

        /// <summary>
        /// Stator damage and thermal limit curves set nothing here, so they do not replace the
        /// motor's rule or visitor.
        /// </summary>
        public override void VisitMotor(CStatorDamageCurve DamageCurve)
        {
        }

        public override void VisitMotor(CThermalLimitElement DamageCurve)
        {
            ;
        }

        /// <summary>
        /// In a load zone a damage-curve cable does not become the damage element. It only creates,
        /// on first sight, a fresh nested ZoneClassificationVisitor, exposed as
        /// EquipmentCableClassification.
        /// </summary>
        public override void VisitCable(CCableDamageCurve Cable)
        {
            if (null == m_EquipmentCableClassification)
            {
                m_EquipmentCableClassification = new ZoneClassificationVisitor(m_Rules, m_StudyPrm);
            }
        }

        internal override string ZoneDeviceDescription { get { return ResourceText.GetText("LordelinGr_load_device"); } }
    }

    public class BranchZoneClassificationVisitor : ZoneClassificationVisitor
    {
        public BranchZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
            : base(Rules, StudyPrm)
        {
            m_Pds = m_OriginalPds;
        }

        /// <summary>
        /// The branch, transformer, cable-line, utility and generator messages have no description
        /// slot; they are formatted with no arguments.
        /// </summary>
        internal override string ZoneNoCurve { get { return String.Format(ResourceText.GetText("LordelinGr_Incomplete_missing_data_cannot_plot_cable_line_dam")); } }
        internal override string ZoneDeviceDescription { get { return ResourceText.GetText("LordelinGr_Branch_device"); } }
    }

    public class TransformerZoneClassificationVisitor : BranchZoneClassificationVisitor
    {
        public TransformerZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
            : base(Rules, StudyPrm)
        {
            m_Pds = m_OriginalPds;
        }

        internal override string ZoneNoCurve { get { return String.Format(ResourceText.GetText("LordelinGr_Incomplete_missing_transformer_damage_curve_Damage_curve_is_not_evaluated")); } }
        internal override string ZoneDeviceDescription { get { return ResourceText.GetText("LordelinGr_Transformer"); } }
    }

    public class CableLineZoneClassificationVisitor : BranchZoneClassificationVisitor
    {
        public CableLineZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
            : base(Rules, StudyPrm)
        {
            m_Pds = m_OriginalPds;
        }

        internal override string ZoneNoCurve { get { return String.Format(ResourceText.GetText("LordelinGr_Incomplete_or_missing_cable_line_damage_curve_Damage_curve_is_not_evaluated")); } }
        internal override string ZoneDeviceDescription { get { return ResourceText.GetText("LordelinGr_Cable_Line"); } }
    }

    /// <summary>
    /// Source zones keep the plain generator and bus visits. A damage-curve cable only creates the
    /// nested cable classification, as in load zones.
    /// </summary>
    public class SourceZoneClassificationVisitor : EndPointClassificationVisitor
    {
        public SourceZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
            : base(Rules, StudyPrm)
        {
            m_Pds = m_OriginalPds;
        }

        internal override string ZoneNoCurve { get { return ResourceText.GetText("LordelinGr_Incomplete_missing_source_device_curve"); } }

        public override void VisitCable(CCableDamageCurve Cable)
        {
            if (null == m_EquipmentCableClassification)
            {
                m_EquipmentCableClassification = new ZoneClassificationVisitor(m_Rules, m_StudyPrm);
            }
        }

        internal override string ZoneDeviceDescription { get { return ResourceText.GetText("LordelinGr_source_device"); } }
    }

    /// <summary>
    /// Utility and generator zones change only the missing-data message and the device description.
    /// </summary>
    public class UtilityZoneClassificationVisitor : SourceZoneClassificationVisitor
    {
        public UtilityZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
            : base(Rules, StudyPrm)
        {
            m_Pds = m_OriginalPds;
        }

        internal override string ZoneNoCurve { get { return String.Format(ResourceText.GetText("LordelinGr_Incomplete_or_missing_utility_damage_curve_Damage_curve_is_not_evaluated")); } }
        internal override string ZoneDeviceDescription { get { return ResourceText.GetText("LordelinGr_Utility"); } }
    }

    public class GeneratorZoneClassificationVisitor : SourceZoneClassificationVisitor
    {
        public GeneratorZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
            : base(Rules, StudyPrm)
        {
            m_Pds = m_OriginalPds;
        }

        internal override string ZoneNoCurve { get { return String.Format(ResourceText.GetText("LordelinGr_Incomplete_missing_generator_decrement_curve")); } }
        internal override string ZoneDeviceDescription { get { return ResourceText.GetText("LordelinGr_Generator"); } }
    }
}
