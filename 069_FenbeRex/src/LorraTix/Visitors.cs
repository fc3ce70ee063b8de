// Visitors of the Auto-Evaluation: the base that keeps the rule book and study parameters and
// gathers the protective devices it is shown, the classification of a zone's protective devices
// into overload and short-circuit devices, and the collection of one path's devices.
using System;
using System.Collections.Generic;
using FenbeRex;

namespace LorraTix
{
    /// <summary>Base of the zone and device visitors: the rules, the study and the devices met.</summary>
    public class BaseAutoStarVisitor : FenbeRex.IElementVisitor
    {
        protected AutoStarRules m_Rules;
        protected AutoStarEvaluateParameters m_StudyPrm;
        protected List<CGraphElement> m_Pds = new List<CGraphElement>();

        public BaseAutoStarVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
        {
            m_Rules = Rules;
            m_StudyPrm = StudyPrm;
        }

        internal AutoStarRules Rules { get { return m_Rules; } }
        internal AutoStarEvaluateParameters StudyPrm { get { return m_StudyPrm; } }
        internal List<CGraphElement> Pds { get { return m_Pds; } }

        /// <summary>A protective device of the path is kept for classification.</summary>
        protected void AddPd(CGraphElement Pd)
        {
            if (Pd != null && !m_Pds.Contains(Pd))
                m_Pds.Add(Pd);
        }

        public override void VisitLVCB(ThermalMagneticTripElement Breaker) { AddPd(Breaker); }
        public override void VisitLVCB(ElectroMechanicalTrip Breaker) { AddPd(Breaker); }
        public override void VisitOLH(COverloadHeater Heater) { AddPd(Heater); }
        public override void VisitFuse(CFuse Fuse) { AddPd(Fuse); }
        public override void VisitRelay(CRelay Relay) { AddPd(Relay); }
        public override void VisitRelay(CUniversalRelay Relay) { AddPd(Relay); }
        public override void VisitRelay(COverloadRelay50 Relay) { AddPd(Relay); }
        public override void VisitRelay(COverloadRelayJam Relay) { AddPd(Relay); }
        public override void VisitRelay(InlineOLR Relay) { AddPd(Relay); }
        public override void VisitRelay(InlineOverloadRelay Relay) { AddPd(Relay); }
        public override void VisitRelay(OverloadSubElement Relay) { AddPd(Relay); }
    }

    /// <summary>The protective devices of one path of a zone, split into overload, short-circuit
    /// and overload-and-short-circuit devices.</summary>
    public class PathPdCollection
    {
        readonly int m_Index;
        readonly AutoPathSourceDirection m_Direction;
        readonly bool m_IsTie;
        readonly List<CGraphElement> m_ProtectiveDevices;
        public List<CGraphElement> OverLoadPdList = new List<CGraphElement>();
        public List<CGraphElement> ShortCircuitPdList = new List<CGraphElement>();
        public List<CGraphElement> OverloadShortCircuitPdList = new List<CGraphElement>();

        public PathPdCollection(int Index, List<CGraphElement> Pds, AutoPathSourceDirection Direction, bool IsTie)
        {
            m_Index = Index;
            m_ProtectiveDevices = Pds ?? new List<CGraphElement>();
            m_Direction = Direction;
            m_IsTie = IsTie;
        }

        /// <summary>The devices of a zone taken as one path of no direction.</summary>
        public PathPdCollection(List<CGraphElement> Pds)
            : this(0, Pds, AutoPathSourceDirection.Unknown, false)
        {
        }

        public int Index { get { return m_Index; } }

        /// <summary>Every device of the path, in path order.</summary>
        public List<CGraphElement> ProtectiveDevices()
        {
            return m_ProtectiveDevices;
        }
        public AutoPathSourceDirection PdDirection { get { return m_Direction; } }

        public AutoPathSourceDirection SourceDirection()
        {
            return m_Direction;
        }

        public bool IsTiedPath()
        {
            return m_IsTie;
        }

        /// <summary>The devices of the path that are neither overload nor short-circuit devices.</summary>
        public List<CGraphElement> OtherProtectiveDevices()
        {
            List<CGraphElement> others = new List<CGraphElement>();
            foreach (CGraphElement pd in m_ProtectiveDevices)
            {
                if (!OverLoadPdList.Contains(pd) && !ShortCircuitPdList.Contains(pd) && !OverloadShortCircuitPdList.Contains(pd))
                    others.Add(pd);
            }
            return others;
        }

        /// <summary>A device that protects against overload and short circuit alike.</summary>
        public void AddOlScPd(IAutoStarPdCurve Pd)
        {
            CGraphElement el = Pd as CGraphElement;
            if (el == null)
                return;
            OverloadShortCircuitPdList.Add(el);
            OverLoadPdList.Add(el);
            ShortCircuitPdList.Add(el);
        }

        static List<IAutoStarPdCurve> Curves(IEnumerable<CGraphElement> Pds, ICollection<IAutoStarPdCurve> Except)
        {
            List<IAutoStarPdCurve> curves = new List<IAutoStarPdCurve>();
            foreach (CGraphElement el in Pds)
            {
                IAutoStarPdCurve pd = el as IAutoStarPdCurve;
                if (pd != null && !curves.Contains(pd) && (Except == null || !Except.Contains(pd)))
                    curves.Add(pd);
            }
            return curves;
        }

        /// <summary>The overload devices of the path.</summary>
        public List<IAutoStarPdCurve> OverloadCurves()
        {
            return Curves(OverLoadPdList, null);
        }

        /// <summary>The short-circuit devices of the path that OverloadCurves() does not hold.</summary>
        public List<IAutoStarPdCurve> ShortCircuitCurves()
        {
            return Curves(ShortCircuitPdList, OverloadCurves());
        }

        /// <summary>The overload devices when the path leads to the source, else none.</summary>
        public List<IAutoStarPdCurve> GetSources()
        {
            return m_Direction == AutoPathSourceDirection.Upstream ? OverloadCurves() : new List<IAutoStarPdCurve>();
        }

        /// <summary>The overload devices when the path leads to the loads, else none.</summary>
        public List<IAutoStarPdCurve> GetLoads()
        {
            return m_Direction == AutoPathSourceDirection.Downstream ? OverloadCurves() : new List<IAutoStarPdCurve>();
        }

        /// <summary>The overload devices of a path that leads neither way (the branch's own devices).</summary>
        public List<IAutoStarPdCurve> GetBranch()
        {
            return m_Direction != AutoPathSourceDirection.Upstream && m_Direction != AutoPathSourceDirection.Downstream
                ? OverloadCurves() : new List<IAutoStarPdCurve>();
        }

        public void Clear()
        {
            OverLoadPdList.Clear();
            ShortCircuitPdList.Clear();
            OverloadShortCircuitPdList.Clear();
        }
    }

    /// <summary>Classifies the protective devices a zone visitor gathered, path by path, and finds
    /// the rule of each device in the damage element's rule.</summary>
    public class PdClassificationVisitor : BaseAutoStarVisitor
    {
        protected ZoneClassificationVisitor m_ZoneVisitor;
        protected AutoStarRuleBase m_ZoneRule;
        protected PathPdCollection m_PdCollection;
        protected List<IAutoStarPdCurve> m_OlSc = new List<IAutoStarPdCurve>();
        protected List<CGraphElement> m_ProcessedPds = new List<CGraphElement>();
        protected List<CGraphElement> m_DisabledElements = new List<CGraphElement>();
        bool m_EvaluatingPDUsingXFormRules;
        /// <summary>The rule found for each device, kept once looked up.</summary>
        protected Dictionary<IAutoStarPdCurve, ProtectiveDeviceRule> m_RuleDictionary = new Dictionary<IAutoStarPdCurve, ProtectiveDeviceRule>();

        public PdClassificationVisitor(ZoneClassificationVisitor Other, AutoStarRuleBase ZoneRule)
            : base(Other.Rules, Other.StudyPrm)
        {
            m_ZoneVisitor = Other;
            m_ZoneRule = ZoneRule;
            m_Pds = Other.Pds;
            m_PdCollection = new PathPdCollection(0, m_Pds, AutoPathSourceDirection.Unknown, false);
        }

        public AutoPathSourceDirection Direction
        {
            get { return m_PdCollection != null ? m_PdCollection.PdDirection : AutoPathSourceDirection.Unknown; }
        }

        public bool EvaluatingPDUsingXFormRules
        {
            get { return m_EvaluatingPDUsingXFormRules; }
            set { m_EvaluatingPDUsingXFormRules = value; }
        }

        public List<CGraphElement> ProcessedPds { get { return m_ProcessedPds; } }
        public List<CGraphElement> DisabledElements { get { return m_DisabledElements; } }

        /// <summary>Sorts each in-service device of the current path: one with a rule in the zone
        /// rule is an overload and short-circuit device; disabled devices are kept aside.</summary>
        public virtual void ProcessPds()
        {
            if (m_PdCollection == null)
                return;
            m_PdCollection.Clear();
            m_OlSc.Clear();
            foreach (CGraphElement el in m_Pds)
            {
                IAutoStarPdCurve pd = el as IAutoStarPdCurve;
                if (pd == null)
                    continue;
                if (!el.Enabled)
                {
                    if (!m_DisabledElements.Contains(el))
                        m_DisabledElements.Add(el);
                    continue;
                }
                AddOlScPd(pd);
            }
        }

        /// <summary>A device counts for overload and for short circuit alike.</summary>
        protected virtual void AddOlScPd(IAutoStarPdCurve Pd)
        {
            m_OlSc.Add(Pd);
            if (!m_ProcessedPds.Contains(Pd as CGraphElement))
                m_ProcessedPds.Add(Pd as CGraphElement);
            m_PdCollection.AddOlScPd(Pd);
        }

        internal virtual void ClearDisabledElements()
        {
            m_DisabledElements.Clear();
        }

        public virtual void EnableRelays()
        {
        }

        /// <summary>The rule of the device's type in the zone rule (phase or ground by the fault).</summary>
        public ProtectiveDeviceRule LookupPdRule(IAutoStarPdCurve Pd)
        {
            if (m_ZoneRule == null || Pd == null)
                return null;
            ProtectiveDeviceRule rule;
            if (m_RuleDictionary.TryGetValue(Pd, out rule))
                return rule;
            CGraphElement el = Pd as CGraphElement;
            if (el != null && el.Graph != null && el.Graph.FaultType == CoordinationFaultEnum.Ground)
                rule = m_ZoneRule.GetGroundProtectionRule(Pd.AutoStarPdType);
            else
                rule = m_ZoneRule.GetProtectionRule(Pd.AutoStarPdType);
            if (rule != null)
                m_RuleDictionary[Pd] = rule;
            return rule;
        }

        /// <summary>Takes over the rules another visitor found (its own entries win).</summary>
        public void MergeRuleDictionary(PdClassificationVisitor Other)
        {
            if (Other == null || Other == this)
                return;
            foreach (KeyValuePair<IAutoStarPdCurve, ProtectiveDeviceRule> entry in Other.m_RuleDictionary)
            {
                m_RuleDictionary[entry.Key] = entry.Value;
            }
        }
    }

    /// <summary>Coordination only: every device takes part, none is checked against a pickup rule.</summary>
    public class CoordinationOnlyPdClassificationVisitor : CompositePdClassificationVisitor
    {
        public CoordinationOnlyPdClassificationVisitor(ZoneClassificationVisitor Other, AutoStarRuleBase ZoneRule)
            : base(Other, ZoneRule)
        {
        }
    }
}
