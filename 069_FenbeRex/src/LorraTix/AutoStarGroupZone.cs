/*
 * Groups a damage element's zone with neighbouring zones and evaluates it together with the
 * protective-device zones (AutoStarPdZone) attached to it. Merge folds another group zone's
 * elements into this zone's order and takes over its adjacency. Evaluate walks outward
 * breadth-first from this zone through neighbours found via each pd zone's AdjacentElementKey. On
 * the way it sorts pd zones into upstream, downstream and tie lists and runs EvaluateSingle once
 * per zone name, then calls Coordinate. While relays are evaluated, those without an explicit
 * phase CT are unchecked through DisabledRelays and later restored.
 */
using RenvaRex;
using System;
using System.Collections.Generic;
using System.Text;
using FenbeRex;
using System.Windows.Forms;
using System.Collections;

namespace LorraTix
{
    /// <summary>
    /// Provides the ability to form zones (composites of base zones) and to coordinate these zones separately.
    /// </summary>
    public class AutoStarGroupZone : AutoStarBaseZone
    {
        /// <summary>
        /// Set on the absorbed zone by MergeElements; Parent follows this link repeatedly to reach
        /// the zone that finally holds the merged elements.
        /// </summary>
        protected AutoStarGroupZone m_Parent;
        public bool bCoordinationDone;
        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers that add or remove entries
        /// change this zone's adjacency directly.
        /// </summary>
        public Dictionary<string, AutoStarGroupZone> AdjacentZones { get { return m_AdjacentZones; } }
        /// <summary>
        /// DBIDs of the elements of neighbouring zones. Filled directly by AddAdjacent(DBID) and,
        /// when a zone is merged, with that zone's element and its own set; IsAdjacent tests
        /// against it.
        /// </summary>
        protected HashSet<DBID> m_Adjacent = new HashSet<DBID>();
        /// <summary>
        /// Keyed by zone Name, so a second zone with the same name overwrites the first rather than
        /// adding an entry.
        /// </summary>
        protected Dictionary<string, AutoStarGroupZone> m_AdjacentZones = new Dictionary<string, AutoStarGroupZone>();
        /// <summary>
        /// Holds only the pd zones that were not open when added; evaluation, coordination and the
        /// lookup methods below all iterate this list.
        /// </summary>
        protected List<AutoStarPdZone> m_Connected = new List<AutoStarPdZone>();
        /// <summary>Initializes a new instance of a normal (single element) zone.</summary>
        public AutoStarGroupZone() { }
        /// <summary>Initializes a new instance of a normal (single element) zone.</summary>
        /// <param name="Element">The reference element.</param>
        /// <param name="Name">The zone name.</param>
        /// <param name="ZType">The zone enumeration.</param>
        public AutoStarGroupZone(AutoStarPathElement Element, string Name, ZoneType ZType)
            : base(Element, AutoStarBaseZone.DefaultName(Name), ZType) { }
        /// <summary>Adds a DBID to the adjacent DBID list.</summary>
        /// <param name="Dbid">The DBID to be added to the DBID list.</param>
        public void AddAdjacent(DBID Dbid) { m_Adjacent.Add(Dbid); }
        /// <summary>Adds a primary or protection zone to the zone.  The protection zones are sorted in proper order.
        /// When consolidating zones, the direction of the zones may be incorrect.  These need to be corrected.</summary>
        /// <param name="Zone">The primary or protection zone.</param>
        public virtual void AddConnected(AutoStarPdZone Zone)
        {
            // Open pd zones are left out of Connected, yet the code below still links them to this
            // zone and adds their elements.
            if (Zone != null && !Zone.IsOpen)
            {
                m_Connected.Add(Zone);
            }

            if (Zone != null)
            {
                // The pd zone records this group as its primary zone even when it is open.
                Zone.AddPrimaryZone(this);
                if (0 < Zone.Elements.Count)
                {
                    List<AutoStarPathElement> Elements = Zone.Elements;
                    // Downstream element lists are reversed on a copy, so the pd zone's own order
                    // stays unchanged. For example, downstream elements [A, B, C] reach Add as C,
                    // B, A. A single element needs no reversal.
                    if (Zone.Direction == AutoPathSourceDirection.Downstream && 1 < Elements.Count)
                    {
                        Elements = new List<AutoStarPathElement>(Elements);
                        Elements.Reverse();
                    }

                    foreach (AutoStarPathElement el in Elements)
                    {
                        Add(el, Zone.Direction);
                    }
                }
            }
        }
        /// <summary>Adds a secondary zone for a primary or protection zone.</summary>
        /// <param name="Zone">The zone to be added</param>
        public void AddSecondary(AutoStarPdZone Zone)
        {
            // Only the pd zone learns about this group; the zone is not put into Connected, so it
            // takes no part in this zone's evaluation.
            if (Zone != null)
            {
                Zone.AddSecondaryZone(this);
            }
        }
        /// <summary>Checks the zone to determination if it has the specified path element.</summary>
        /// <param name="El">The path element to checked.</param>
        /// <returns>True if the path element is contained in the zone, otherwise false.</returns>
        public bool Contains(DBID El) { return m_UniqueDbids.Contains(El); }
        /// <summary>Adds a zone to the adjacent zone list.</summary>
        /// <param name="ToZone">The zone to be added to the adjacent zone list.</param>
        protected void AddAdjacent(AutoStarGroupZone ToZone)
        {
            // Flattens adjacency: the merged zone and every zone it already listed become direct
            // neighbours here, keyed by name so repeats overwrite.
            if (ToZone != null)
            {
                m_AdjacentZones[ToZone.Name] = ToZone;
                foreach (string zone in ToZone.m_AdjacentZones.Keys)
                {
                    m_AdjacentZones[zone] = ToZone.m_AdjacentZones[zone];
                }
                if (ToZone.m_Element != null)
                {
                    // The merged zone's own element counts as adjacent as well, alongside
                    // everything that zone already had in its adjacent DBID set.
                    m_Adjacent.Add(ToZone.m_Element.Dbid);
                }
                m_Adjacent.UnionWith(ToZone.m_Adjacent);
            }
        }
        /// <summary>Checks the primary or protection zone in the list to determination if the path element is one of the elements in the zone.</summary>
        /// <param name="DbidList">The path element to be checked.</param>
        internal override void CheckElements(List<DBID> DbidList)
        {
            // After the base check, the same DBID list is passed to every connected pd zone, so pd
            // zone elements are checked along with the zone's own.
            base.CheckElements(DbidList);
            foreach (AutoStarPdZone zone in m_Connected)
            {
                zone.CheckElements(DbidList);
            }
        }
        /// <summary>Gets a list of connected primary or protection zones.</summary>
        public List<AutoStarPdZone> Connected { get { return m_Connected; } }
        /// <summary>Initiates the primary or protection zone coordination evaluation.</summary>
        /// <param name="Graph">The ETAP graph object.</param>
        /// <param name="Prm">Auto Star evaluation parameters</param>
        /// <param name="Rules">Auto Star rules.</param>
        /// <param name="ReportDB">The report database.</param>
        /// <returns>A value greater than 0 indicates success when no coordination rules are generated.</returns>
        private int Coordinate(ValueFormatter Graph, AutoStarEvaluateParameters Prm, AutoStarRules Rules, AutoStarReportDB ReportDB)
        {
            if (CoordinationFaultEnum.Undefined == Graph.FaultType)
            {
                // Relays without an explicit phase CT are disabled only while the fault type is
                // Undefined, and EnableRelays below restores them, on failure as well.
                FixRelaysForProtection(Prm);
            }

            // For ground faults, relays are moved into the pd zone that holds their ground CT.
            // This relies on UpstreamPdZones and DownstreamPdZones, which Evaluate fills before
            // calling this method.
            if (CoordinationFaultEnum.Ground == Graph.FaultType)
            {
                ReassignRelayLocation();
            }

            // Fresh visitors are built for each call, so no classification state carries over from
            // EvaluateSingle.
            ZoneClassificationVisitor Visitor = new ZoneClassificationVisitor(Rules, Prm);
            ZoneEvaluationVisitor ZoneVisitor = new ZoneEvaluationVisitor(this, Visitor, ReportDB);

            // On failure this returns before ClearCoordination, after restoring the relays
            // disabled above.
            if (ZoneVisitor.CoordinateZone(Graph) < 0)
            {
                EnableRelays();
                return -1;
            }

            // Coordination state is cleared only on the success path.
            ZoneVisitor.ClearCoordination();

            EnableRelays();

            return 1;
        }
        /// <summary>
        /// Pushes this zone's adjacency map out to each neighbour, except the neighbour's own name
        /// and this zone's name. Example: with neighbours B and C, B gains an entry for C and C
        /// gains one for B.
        /// </summary>
        internal void UpdateAllAdjacent()
        {
            foreach (AutoStarGroupZone Zone in m_AdjacentZones.Values)
            {
                foreach (string Name in m_AdjacentZones.Keys)
                {
                    if (Name != this.Name && Name != Zone.Name)
                    {
                        Zone.m_AdjacentZones[Name] = m_AdjacentZones[Name];
                    }
                }
            }
        }
        /// <summary>
        /// Set before any recursion starts, so each zone is extended at most once and mutual
        /// recursion between branch zones stops.
        /// </summary>
        private bool zonesExtended = false;
        /// <summary>
        /// For each non-tie pd zone whose adjacent element names a Branch zone, appends the
        /// elements of that branch's pd zones that run in the same direction. A chain of branches
        /// is therefore concatenated into one pd zone.
        /// </summary>
        internal void UpdateExtendedPdZones()
        {
            if (!zonesExtended)
            {
                zonesExtended = true;
                AutoStarGroupZone adjZone;
                foreach (AutoStarPdZone zone in m_Connected)
                {
                    if (zone.AdjacentElementKey != null && !zone.IsTie)
                    {
                        adjZone = null;
                        // A missing key leaves adjZone null and the pd zone unchanged.
                        this.AdjacentZones.TryGetValue(zone.AdjacentElementKey.elementName, out adjZone);
                        if (adjZone != null && adjZone.ZoneType == ZoneType.Branch)
                        {
                            foreach (AutoStarPdZone adjPdZone in adjZone.Connected)
                            {
                                if (adjPdZone != null)
                                {
                                    if (adjPdZone.Direction == zone.Direction)
                                    {
                                        // The neighbour is extended first, so the elements copied
                                        // here already include its own extensions further along
                                        // the chain.
                                        adjZone.UpdateExtendedPdZones();
                                        foreach (AutoStarPathElement el in adjPdZone)
                                        {
                                            zone.Add(el, zone.Direction);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds ground, load and source relays to Relays and maps every CT DBID to the pd zone that
        /// holds it. If a CT appears in more than one zone, the zone scanned last wins.
        /// </summary>
        private void GetRelaysAndCts(AutoStarPdZone pdz, List<AutoStarPathElement> Relays, Dictionary<DBID, AutoStarPdZone> CTs)
        {
            foreach (AutoStarPathElement el in pdz.Elements)
            {
                if (el.ElementType == ElementType.GroundRelay || el.ElementType == ElementType.LoadRelay || el.ElementType == ElementType.SourceRelay)
                {
                    Relays.Add(el);
                }
                if (el.ElementType == ElementType.SourceCt || el.ElementType == ElementType.LoadCt || el.ElementType == ElementType.GroundCt)
                {
                    CTs[el.Dbid] = pdz;
                }
            }
        }
        /// <summary>
        /// Relays whose ground CT lies in one of the collected pd zones are removed from the zone
        /// holding their phase CT and added to the ground CT's zone, in that zone's direction.
        /// Relays with no collected ground CT stay where they are.
        /// </summary>
        private void ReassignRelayLocation()
        {
            List<AutoStarPathElement> Relays = new List<AutoStarPathElement>();
            Dictionary<DBID, AutoStarPdZone> CTs = new Dictionary<DBID, AutoStarPdZone>();
            foreach (AutoStarPdZone pdz in UpstreamPdZones)
            {
                GetRelaysAndCts(pdz, Relays, CTs);
            }

            foreach (AutoStarPdZone pdz in DownstreamPdZones)
            {
                GetRelaysAndCts(pdz, Relays, CTs);
            }

            // If the phase CT and the ground CT sit in the same pd zone, the relay is removed and
            // then added back to that same zone.
            AutoStarPdZone pdzPhase, pdzGround;
            foreach (AutoStarPathElement el in Relays)
            {
                if (el.GroundCT != null && CTs.ContainsKey(el.GroundCT))
                {
                    if (el.PhaseCT != null && CTs.ContainsKey(el.PhaseCT))
                    {
                        pdzPhase = CTs[el.PhaseCT];
                        pdzPhase.RemoveElement(el);
                    }
                    pdzGround = CTs[el.GroundCT];
                    pdzGround.Add(el, pdzGround.Direction);
                }
            }
        }
        /// <summary>Evaluates the primary or protection zone using Auto Star rules, the Visitor pattern, and the
        /// comprehensive report database.</summary>
        /// <param name="Graph">The ETAP graph object.</param>
        /// <param name="ZoneVisitor">The zone evaluation visitor class.</param>
        /// <param name="ReportDB">The report database.</param>
        protected int Evaluate(ValueFormatter Graph, ZoneClassificationVisitor ZoneVisitor, AutoStarReportDB ReportDB)
        {
            // A null visitor does no work and yields 0.
            if (null != ZoneVisitor)
            {
                // Curves are gathered first so the visitor holds the pd lists before the
                // validations below read them.
                VisitGraphCurves(Graph, ZoneVisitor);

                // Skipped or unsupported elements get a fatal alert but return 0, so the caller
                // keeps going.
                if (m_SkippedElements.Contains(Element) || !Element.IsSupported)
                {
                    GeneralResult GenRes = new GeneralResult(this, RuleResultStatus.Unknown, ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.ElementNotEvaluated]);
                    Graph.LogAlert(GenRes, Element.Dbid, (int)ReportingTypeEnum.Fatal, ReportDB);
                    return 0;
                }

                // Checks for an upstream pd zone that is also connected to a panel. The first one
                // found logs a warning and evaluation stops with 0.
                if (ConnectedToPanel)
                {
                    foreach (AutoStarPdZone pdZone in m_Connected)
                    {
                        if (pdZone.Direction == AutoPathSourceDirection.Upstream && pdZone.ConnectedToPanel)
                        {
                            GeneralResult GenRes = new GeneralResult(this, RuleResultStatus.Warning, ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.DamagePanelOnZone_Recurse]);
                            Graph.LogAlert(GenRes, Element.Dbid, (int)ReportingTypeEnum.Fatal, ReportDB);
                            return 0;
                        }
                    }
                }

                // If either validation fails, nothing is evaluated and the method falls through to
                // return 0.
                if (ZoneVisitor.ValidateDamageElement(this, Graph, ReportDB) &&
                  ZoneVisitor.ValidateProtection(this, Graph, ReportDB))
                {
                    ZoneVisitor.PdVisitor.ProcessPds();

                    ZoneEvaluationVisitor ZoneWork = new ZoneEvaluationVisitor(this, ZoneVisitor, ReportDB);

                    // In coordination-only runs without protection support, disabled elements are
                    // reported and a dedicated status is returned; EvaluateSingle passes it up to
                    // its caller.
                    if (!ZoneVisitor.Protection && ZoneVisitor.Coordination)
                    {
                        ZoneWork.ReportDisabledElements(ZoneVisitor.PdVisitor);
                        return ZoneEvaluationVisitor.OUTPUT_GENERAL_NO_COORDINATION_PD_SUPPORT;
                    }

                    // The evaluator is told about a tap off only when HasUpstreamTapOff finds
                    // exactly one upstream pd zone.
                    ZoneWork.TapOff = HasUpstreamTapOff();

                    ZoneWork.Evaluate();

                    // Zone names the evaluator skipped are stored in the study parameters so a
                    // later coordination pass can use them.
                    foreach (string skippedZoneName in ZoneWork.SkippedCoordinationZones)
                    {
                        ZoneVisitor.StudyPrm.SkippedZoneForCoordination.Add(skippedZoneName);
                    }

                    // Results are keyed by damage element; a later zone with the same damage
                    // element replaces both entries.
                    ReportDB.SummaryMap[ZoneVisitor.DamageElement] = ZoneWork.Status;
                    ReportDB.ZoneMap[ZoneVisitor.DamageElement] = this;

                    ZoneVisitor.PdVisitor.ClearDisabledElements();

                    // A second evaluation pass runs when the bus-transformer visitor reports it is
                    // evaluating with transformer rules.
                    if (null != ZoneVisitor.BusXFormPdVisitor && ZoneVisitor.BusXFormPdVisitor.EvaluatingPDUsingXFormRules)
                    {
                        ZoneWork.Evaluate();
                    }
                }
            }

            return 0;
        }
        /// <summary>Initiates the process of processing the zone for comprehensive report or cooridnation report.</summary>
        /// <param name="Graph">The ETAP graph object.</param>
        /// <param name="ZoneVisitor">The zone evaluation visitor class.</param>
        /// <returns>True if processing was complete.</returns>
        public bool ProcessZone(ValueFormatter Graph, ZoneClassificationVisitor ZoneVisitor)
        {
            // Works like Evaluate but without a report database, alerts or the panel check, and
            // tells the caller only whether the pd lists were processed.
            if (null != ZoneVisitor)
            {
                VisitGraphCurves(Graph, ZoneVisitor);

                if (!m_SkippedElements.Contains(Element) && ZoneVisitor.ValidateDamageElement(this, Graph) &&
                  ZoneVisitor.ValidateProtection(this, Graph))
                {
                    ZoneVisitor.PdVisitor.ProcessPds();
                    return true;
                }
            }

            return false;
        }
        /// <summary>Requests the curve for the element.</summary>
        /// <param name="Graph">The ETAP graphical object.</param>
        /// <param name="AutoStarVisitor">The visitor class.</param>
        internal override void VisitGraphCurves(ValueFormatter Graph, ZoneClassificationVisitor AutoStarVisitor)
        {
            // A single name set is passed to every curve request, for the pd lists and for the
            // zone element alike.
            HashSet<string> Names = new HashSet<string>();
            foreach (AutoStarPdZone Zone in m_Connected)
            {
                if (null != Zone)
                {
                    // Each connected pd zone opens its own list on the visitor. A null entry still
                    // opens an Unknown-direction list, so lists line up with Connected.
                    AutoStarVisitor.StartPdList(Zone.Direction, Zone.IsTie);

                    List<AutoStarPathElement> Elements = Zone.GetPdList();
                    if (null != Elements)
                    {
                        VisitGraphCurves(Graph, AutoStarVisitor, Elements, Names);
                    }
                }
                else
                {
                    AutoStarVisitor.StartPdList(AutoPathSourceDirection.Unknown);
                }
            }

            // The pd lists are closed before the zone's own element curve is requested.
            AutoStarVisitor.StopPds();

            VisitGraphCurve(Graph, AutoStarVisitor, m_Element, Names);
        }
        /// <summary>
        /// Evaluates only this zone. Returns 1 normally, 0 or -1 for a loop with multiple sources,
        /// -1 when protection processing is not on the last event, or the no-coordination status.
        /// </summary>
        internal virtual int EvaluateSingle(ValueFormatter Graph, AutoStarEvaluateParameters Prm, AutoStarRules Rules, AutoStarReportDB ReportDB)
        {
            if (CoordinationFaultEnum.Ground != Graph.FaultType && Prm.ProtectionProcessing)
            {
                // An out-of-service element only logs an alert. Because Checked is false, the
                // evaluation below is skipped, but the LastEvent test still applies.
                if (!Element.Checked)
                {
                    GeneralResult GenRes = new GeneralResult(this, RuleResultStatus.Unknown, ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.BreakerOutofService]);
                    Graph.LogAlert(GenRes, Element.Dbid, (int)ReportingTypeEnum.Fatal, ReportDB);
                }
                else if (m_LoopMultSrc)
                {
                    GeneralResult GenRes = new GeneralResult(this, RuleResultStatus.Unknown, ZoneEvaluationVisitor.AlertMessage[ZoneEvaluationVisitor.AlertCode.SkipDamageActiveSource]);
                    Graph.LogAlert(GenRes, Element.Dbid, (int)ReportingTypeEnum.Fatal, ReportDB);

                    // A negative result makes Evaluate stop its walk and return -1 at once.
                    if (!Graph.LastEvent)
                    {
                        return -1;
                    }

                    return 0;
                }

                // Relays lacking CTs are unchecked only around this evaluation and are restored
                // straight after.
                FixRelaysForProtection(Prm);
                if (Element.Checked)
                {
                    ZoneClassificationVisitor Visitor = GetNewZoneClassificationVisitor(Rules, Prm);
                    Evaluate(Graph, Visitor, ReportDB);
                }
                EnableRelays();

                if (!Graph.LastEvent)
                {
                    return -1;
                }
            }
            else if ((CoordinationFaultEnum.Ground == Graph.FaultType && Prm.ProtectionProcessing && Element.Checked) ||
             (!Prm.ProtectionProcessing && Prm.CoordinationProcessing && Element.Checked))
            {
                ZoneClassificationVisitor Visitor = GetNewZoneClassificationVisitor(Rules, Prm);
                int evaluate_status = Evaluate(Graph, Visitor, ReportDB);
                if (ZoneEvaluationVisitor.OUTPUT_GENERAL_NO_COORDINATION_PD_SUPPORT == evaluate_status)
                {
                    return ZoneEvaluationVisitor.OUTPUT_GENERAL_NO_COORDINATION_PD_SUPPORT;
                }
            }

            return 1;
        }
        /// <summary>
        /// Overridable factory, so derived zones can supply a different classification visitor.
        /// </summary>
        internal virtual ZoneClassificationVisitor GetNewZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
        {
            return new ZoneClassificationVisitor(Rules, StudyPrm);
        }
        /// <summary>
        /// Collects downstream pd zones depth-first, following each one's DownstreamZone. Returns
        /// true if any non-empty pd zone was added at any depth, and false for a null list.
        /// </summary>
        internal bool GetDownstreamPdZones(List<AutoStarPdZone> Zones)
        {
            bool found = false;
            if (null != Zones)
            {
                foreach (AutoStarPdZone Pdz in m_Connected)
                {
                    if ((null != Pdz) && (AutoPathSourceDirection.Downstream == Pdz.Direction))
                    {
                        if (Pdz.Elements.Count > 0)
                        {
                            Zones.Add(Pdz);
                            found = true;
                        }
                        if (null != Pdz.DownstreamZone)
                        {
                            found |= Pdz.DownstreamZone.GetDownstreamPdZones(Zones);
                        }
                    }
                }
            }
            return found;
        }
        internal virtual CGraphElement GetUpstreamBranch()
        {
            return null;
        }
        /// <summary>
        /// Extends pd zones, evaluates this zone, then walks neighbouring zones breadth-first to
        /// gather pd zones and evaluate each neighbour once. Finally it coordinates and clears the
        /// gathered lists. Returns -1 on failure, 0 for a loop with multiple sources, else 1.
        /// </summary>
        internal override int Evaluate(ValueFormatter Graph, AutoStarEvaluateParameters Prm, AutoStarRules Rules, AutoStarReportDB ReportDB, HashSet<string> ProcessedElementIds)
        {
            UpdateExtendedPdZones();

            int evaluateStatus = EvaluateSingle(Graph, Prm, Rules, ReportDB);
            // The no-coordination status is exempt from the failure test even if it is negative.
            if (evaluateStatus < 0 && evaluateStatus != ZoneEvaluationVisitor.OUTPUT_GENERAL_NO_COORDINATION_PD_SUPPORT)
            {
                return -1;
            }

            ProcessedElementIds.Add(m_Element.Name);

            // The list works as a FIFO queue: the front is removed and new neighbours go to the
            // back, so zones are visited in breadth-first order.
            List<AutoStarGroupZone> zones = new List<AutoStarGroupZone>();

            zones.Add(this);
            while (0 < zones.Count)
            {
                AutoStarGroupZone curZone = zones[0];
                zones.RemoveAt(0);

                foreach (AutoStarPdZone pdz in curZone.Connected)
                {
                    // Null entries in Connected and AutoPathSourceDirection.Ground entries are
                    // filtered out.
                    if (null != pdz && AutoPathSourceDirection.Ground != pdz.Direction)
                    {
                        if (pdz.AdjacentElementKey != null)
                        {
                            AutoStarGroupZone adjZone = null;
                            // Neighbours are always looked up in the starting zone's
                            // AdjacentZones, not in curZone's. A zone may be queued more than once
                            // before it is processed, but the check below evaluates it only once.
                            this.AdjacentZones.TryGetValue(pdz.AdjacentElementKey.elementName, out adjZone);
                            if (adjZone != null && !adjZone.IsReduced() && !ProcessedElementIds.Contains(adjZone.ZoneElement.Name))
                            {
                                zones.Add(adjZone);
                            }
                        }

                        // When the starting zone is not a Bus, or the current zone is a Bus, every
                        // pd zone is sorted. Ties always go to TiePdZones, and closed ties also go
                        // to the downstream list when EnforcePickup is set.
                        if ((this.ZoneType != ZoneType.Bus || curZone.ZoneType == ZoneType.Bus))
                        {
                            if (pdz.IsTie)
                            {
                                if (Rules.coRuleProps.EnforcePickup && !pdz.IsOpen && !DownstreamPdZones.Contains(pdz))
                                {
                                    DownstreamPdZones.Add(pdz);
                                }
                                if (!TiePdZones.Contains(pdz))
                                {
                                    TiePdZones.Add(pdz);
                                }
                            }
                            else if (pdz.Direction == AutoPathSourceDirection.Upstream)
                            {
                                if (!UpstreamPdZones.Contains(pdz))
                                {
                                    UpstreamPdZones.Add(pdz);
                                }
                            }
                            else if (pdz.Direction == AutoPathSourceDirection.Downstream && !DownstreamPdZones.Contains(pdz))
                            {
                                DownstreamPdZones.Add(pdz);
                            }
                        }
                        else if (this.ZoneType == ZoneType.Bus && curZone.ZoneType == ZoneType.Branch)
                        {
                            if (pdz.AdjacentElementKey == null || !ProcessedElementIds.Contains(pdz.AdjacentElementKey.elementName))
                            {
                                if (pdz.Direction == AutoPathSourceDirection.Upstream)
                                {
                                    if (!UpstreamPdZones.Contains(pdz))
                                    {
                                        UpstreamPdZones.Add(pdz);
                                    }
                                }
                                else if (pdz.Direction == AutoPathSourceDirection.Downstream && !DownstreamPdZones.Contains(pdz))
                                {
                                    DownstreamPdZones.Add(pdz);
                                }
                            }
                        }
                    }
                }

                // The starting zone is already in the set, so only neighbours are evaluated here,
                // each once by name.
                if (!ProcessedElementIds.Contains(curZone.ZoneElement.Name))
                {
                    ProcessedElementIds.Add(curZone.ZoneElement.Name);

                    evaluateStatus = curZone.EvaluateSingle(Graph, Prm, Rules, ReportDB);
                    if (evaluateStatus < 0 && evaluateStatus != ZoneEvaluationVisitor.OUTPUT_GENERAL_NO_COORDINATION_PD_SUPPORT)
                    {
                        return -1;
                    }
                }
            }

            // With a loop of multiple sources, coordination is not attempted.
            if (m_LoopMultSrc)
            {
                return 0;
            }

            if (Coordinate(Graph, Prm, Rules, ReportDB) < 0)
            {
                return -1;
            }

            // The lists are emptied only after a successful coordination, so the next evaluation
            // starts from empty lists.
            UpstreamPdZones.Clear();
            DownstreamPdZones.Clear();
            TiePdZones.Clear();

            return 1;
        }
        /// <summary>Finds the primary or protection zone from a path element.</summary>
        /// <param name="El">The path element.</param>
        /// <returns>The primary or protection zone, if the element were found, otherwise null.</returns>
        public AutoStarPdZone FindPdZone(AutoStarPathElement El)
        {
            // Returns the first connected pd zone, in Connected order, that reports a connection
            // to the element.
            foreach (AutoStarPdZone Zone in m_Connected)
            {
                if (null != Zone && Zone.ConnectedTo(El))
                {
                    return Zone;
                }
            }
            return null;
        }
        /// <summary>Gets the downstream damage element.</summary>
        /// <returns>The downstream damage element.</returns>
        public override AutoStarPathElement GetDownstreamDamageElement()
        {
            // Returns the first non-null damage element from the downstream pd zones, in Connected
            // order.
            foreach (AutoStarPdZone Zone in m_Connected)
            {
                if (null != Zone && AutoPathSourceDirection.Downstream == Zone.Direction)
                {
                    AutoStarPathElement El = Zone.GetDownstreamDamageElement();
                    if (null != El)
                    {
                        return El;
                    }
                }
            }
            return null;
        }
        /// <summary>Gets the path element list at the specifid direction.</summary>
        /// <param name="Direction">The path direction.</param>
        /// <returns>The path element list.</returns>
        public virtual List<AutoStarPathElement> GetPdList(AutoPathSourceDirection Direction)
        {
            // Succeeds only when exactly one connected pd zone has the requested direction. None,
            // or two or more, yields null.
            AutoStarPdZone UpZone = null;
            foreach (AutoStarPdZone Zone in m_Connected)
            {
                if (null != Zone && Direction == Zone.Direction)
                {
                    if (null != UpZone)
                    {
                        return null;
                    }
                    UpZone = Zone;
                }
            }
            if (null != UpZone)
            {
                return UpZone.GetPdList();
            }
            return null;
        }
        /// <summary>Gets the upstream path element list.</summary>
        /// <returns>The upstream path element list.</returns>
        public virtual List<AutoStarPathElement> GetUpstreamPds()
        {
            // Same single-zone rule as GetPdList, fixed to Upstream: a second upstream pd zone
            // makes the result null.
            AutoStarPdZone UpZone = null;
            foreach (AutoStarPdZone Zone in m_Connected)
            {
                if (null != Zone && AutoPathSourceDirection.Upstream == Zone.Direction)
                {
                    if (null != UpZone)
                    {
                        return null;
                    }
                    UpZone = Zone;
                }
            }
            if (null != UpZone)
            {
                return UpZone.GetPdList();
            }
            return null;
        }
        /// <summary>Checks the downstream zone for a tap off.</summary>
        /// <returns>True if there is a tap off is found.</returns>
        public virtual bool HasDownstreamTapOff()
        {
            // Derived zones may override; the base class never reports a downstream tap off.
            return false;
        }
        /// <summary>Checkc the upstream zone for a tap off.</summary>
        /// <returns>True if the tap off is found.</returns>
        public override bool HasUpstreamTapOff()
        {
            // When more than one upstream pd zone exists, the result is false rather than
            // combining them.
            AutoStarPdZone UpZone = null;
            foreach (AutoStarPdZone Zone in m_Connected)
            {
                if (null != Zone && AutoPathSourceDirection.Upstream == Zone.Direction)
                {
                    if (null != UpZone)
                    {
                        return false;
                    }
                    UpZone = Zone;
                }
            }
            if (null != UpZone)
            {
                return UpZone.HasUpstreamTapOff();
            }
            return false;
        }
        /// <summary>
        /// True when either zone lists the other's element DBID, or when one zone's adjacent DBIDs
        /// contain the element of one of the other zone's adjacent zones. Example: A lists B's
        /// DBID, so A.IsAdjacent(B) and B.IsAdjacent(A) are both true.
        /// </summary>
        public bool IsAdjacent(AutoStarGroupZone Zone)
        {
            if (m_Adjacent.Contains(Zone.ZoneElement.Dbid) || Zone.m_Adjacent.Contains(this.ZoneElement.Dbid))
            {
                return true;
            }

            foreach (AutoStarGroupZone Z in m_AdjacentZones.Values)
            {
                if (Zone.m_Adjacent.Contains(Z.Element.Dbid))
                {
                    return true;
                }
            }
            foreach (AutoStarGroupZone Z in Zone.m_AdjacentZones.Values)
            {
                if (m_Adjacent.Contains(Z.Element.Dbid))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True when some upstream pd zone of this zone has an adjacent element named like GZ2's
        /// zone element, that is, GZ2 lies directly upstream.
        /// </summary>
        protected bool DirectlyConnectedDownstreamTo(AutoStarGroupZone GZ2)
        {
            foreach (AutoStarPdZone pdzone in Connected)
            {
                if (pdzone.Direction == AutoPathSourceDirection.Upstream &&
              pdzone.AdjacentElementKey != null &&
              pdzone.AdjacentElementKey.elementName == GZ2.ZoneElement.Name)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns false if this zone, or any of its neighbours, lies directly downstream of GZ2,
        /// or if this zone lies directly downstream of any of GZ2's neighbours; otherwise true,
        /// including for zones with no link at all.
        /// </summary>
        public bool ConnectedUpstreamTo(AutoStarGroupZone GZ2)
        {
            if (this.DirectlyConnectedDownstreamTo(GZ2))
            {
                return false;
            }

            foreach (AutoStarGroupZone zone in this.AdjacentZones.Values)
            {
                if (zone.DirectlyConnectedDownstreamTo(GZ2))
                {
                    return false;
                }
            }

            foreach (AutoStarGroupZone zone in GZ2.AdjacentZones.Values)
            {
                if (this.DirectlyConnectedDownstreamTo(zone))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// A zone counts as composite once any zone has been recorded as adjacent, for example
        /// through Merge.
        /// </summary>
        public bool IsComposite()
        {
            return (0 < m_AdjacentZones.Count);
        }
        /// <summary>
        /// Evaluate does not queue neighbours that report themselves reduced; the base class never
        /// does.
        /// </summary>
        internal virtual bool IsReduced()
        {
            return false;
        }
        /// <summary>
        /// Marks this zone when the name matches; otherwise marks only the first neighbour whose
        /// element has that name.
        /// </summary>
        internal override void MarkLoopMultSrcElement(string ZoneELementName)
        {
            if (Element.Name == ZoneELementName)
            {
                MarkLoopMultSrc();
            }
            else
            {
                foreach (AutoStarGroupZone az in m_AdjacentZones.Values)
                {
                    if (az.Element.Name == ZoneELementName)
                    {
                        az.MarkLoopMultSrc();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Merge order: elements are spliced in first, then adjacency is absorbed, then the merged
        /// zone's highlight labels are copied.
        /// </summary>
        internal virtual void Merge(AutoStarGroupZone Zone)
        {
            MergeElements(Zone);
            AddAdjacent(Zone);
            foreach (DBID dbid in Zone.ContLabelsToHighlight)
            {
                ContLabelsToHighlight.Add(dbid);
            }
        }
        /// <summary>
        /// Splices Zone's elements into this zone around the elements both share. Example: this [X,
        /// Y], Zone [a, X, b, Y, c] gives InsertBefore(X, a), InsertAfter(X, b), InsertAfter(b, c).
        /// Y is skipped because it is shared and non-shared elements had already followed X.
        /// </summary>
        protected virtual void MergeElements(AutoStarGroupZone Zone)
        {
            AutoStarPathElement El1st = null;
            List<AutoStarPathElement> Before1st = new List<AutoStarPathElement>();
            AutoStarPathElement El2nd = null;
            List<AutoStarPathElement> After1st = new List<AutoStarPathElement>();

            Zone.m_Parent = this;
            foreach (AutoStarPathElement el in Zone.Elements)
            {
                // While no non-shared element has followed a shared one, El2nd moves to the latest
                // shared element, so later elements are attached after it.
                if (m_UniqueDbids.Contains(el.Dbid))
                {
                    if (0 == After1st.Count)
                    {
                        El2nd = Find(el.Dbid);
                        if (null == El1st)
                        {
                            El1st = El2nd;
                        }
                    }
                    continue;
                }

                if (null == El1st)
                {
                    Before1st.Add(el);
                    continue;
                }

                After1st.Add(el);
            }

            if (null != El1st)
            {
                foreach (AutoStarPathElement el in Before1st)
                {
                    InsertBefore(El1st, el);
                }

                foreach (AutoStarPathElement el in After1st)
                {
                    InsertAfter(El2nd, el);
                    El2nd = el;
                }
            }
            else
            {
                // With no shared element, Zone's elements are simply added in their own order.
                foreach (AutoStarPathElement el in Zone.Elements)
                {
                    Add(el);
                }
            }
        }
        /// <summary>
        /// Follows m_Parent links to the outermost zone; a zone with no parent returns itself.
        /// </summary>
        internal AutoStarGroupZone Parent
        {
            get
            {
                if (null == m_Parent)
                {
                    return this;
                }
                return m_Parent.Parent;
            }
            set { m_Parent = value; }
        }
        /// <summary>
        /// Returns the smallest positive OtherData among elements matching the explicit DBIDs,
        /// using the first matching element per DBID. Example: values 0.05, 0 and 0.1 give 0.05; no
        /// positive match gives 0.
        /// </summary>
        internal float GetCBOperatingTime(ArrayList DBIDs)
        {
            float OperatingTimeInSeconds = float.MaxValue;
            foreach (DBID dbid in DBIDs)
            {
                if (false == dbid.IsExplicit()) continue;

                foreach (AutoStarPathElement el in m_Elements)
                {
                    if (el.Dbid.Equals(dbid))
                    {
                        if (0 < el.OtherData && el.OtherData < OperatingTimeInSeconds)
                        {
                            OperatingTimeInSeconds = el.OtherData;
                        }
                        break;
                    }
                }
            }
            if (OperatingTimeInSeconds == float.MaxValue)
            {
                OperatingTimeInSeconds = 0.0F;
            }

            return OperatingTimeInSeconds;
        }

        /// <summary>
        /// Returns the smallest Interrupting times 1000 among contactor elements matching non-empty
        /// interlock DBIDs, and sets Contactor to that contactor. Example: Interrupting 5 gives
        /// 5000. With no match it returns float.MaxValue and Contactor stays null.
        /// </summary>
        internal float GetContactorAmps(ArrayList Interlocks, ValueFormatter Graph, out CContactor Contactor)
        {
            float ContactorRating = float.MaxValue;
            Contactor = null;

            foreach (DBID dbid in Interlocks)
            {
                if (false == dbid.Equals(DBID.Empty))
                {
                    foreach (AutoStarPathElement el in m_Elements)
                    {
                        if (ElementType.LoadContactor == el.ElementType || ElementType.SourceContactor == el.ElementType)
                        {
                            if (el.Dbid.Equals(dbid))
                            {
                                CContactor cont = Graph.GetObject(el.Dbid) as CContactor;
                                if (null != cont && cont.Interrupting * 1000F < ContactorRating)
                                {
                                    ContactorRating = cont.Interrupting * 1000F;
                                    Contactor = cont;
                                }
                            }
                        }
                    }
                }
            }
            return ContactorRating;
        }

        /// <summary>
        /// Unchecks load and source relays that have no explicit phase CT, unless ground processing
        /// is on and the relay has an explicit ground CT. Each relay's prior Checked value is saved
        /// for EnableRelays; ground relays are not touched.
        /// </summary>
        protected void FixRelaysForProtection(AutoStarEvaluateParameters Prm)
        {
            foreach (AutoStarPdZone pdz in Connected)
            {
                foreach (AutoStarPathElement el in pdz)
                {
                    if (ElementType.LoadRelay == el.ElementType || ElementType.SourceRelay == el.ElementType)
                    {
                        if (null == el.PhaseCT || false == el.PhaseCT.IsExplicit())
                        {
                            if (false == Prm.GroundProcessing || null == el.GroundCT || false == el.GroundCT.IsExplicit())
                            {
                                DisabledRelays[el] = el.Checked;
                                el.Checked = false;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps each relay unchecked by FixRelaysForProtection to its Checked value beforehand;
        /// EnableRelays writes every stored value back.
        /// </summary>
        private Dictionary<AutoStarPathElement, bool> DisabledRelays = new Dictionary<AutoStarPathElement, bool>();
        protected void EnableRelays()
        {
            foreach (AutoStarPathElement el in DisabledRelays.Keys)
            {
                el.Checked = DisabledRelays[el];
            }
        }
        public bool m_bValidPdsForPhaseCoordination = true;
        public bool m_bValidPdsForGroundCoordination = true;

        /// <summary>
        /// Filled by Evaluate during its walk and read by ReassignRelayLocation during Coordinate;
        /// cleared at the end of a successful Evaluate.
        /// </summary>
        public List<AutoStarPdZone> UpstreamPdZones = new List<AutoStarPdZone>();
        public List<AutoStarPdZone> DownstreamPdZones = new List<AutoStarPdZone>();
        public List<AutoStarPdZone> TiePdZones = new List<AutoStarPdZone>();
        private HashSet<AutoStarGroupZone> m_SkippedZoneDueToMissingThroughFaultCurrentOptions = new HashSet<AutoStarGroupZone>();
        /// <summary>
        /// ElementPair does not override Equals or GetHashCode, so these dictionaries match keys by
        /// reference; Matches gives the field-based comparison.
        /// </summary>
        public Dictionary<ElementPair, ReportEntry> relay51v = new Dictionary<ElementPair, ReportEntry>();
        public Dictionary<ElementPair, ReportEntry> relay67 = new Dictionary<ElementPair, ReportEntry>();

        public class ElementPair
        {
            public CGraphElement Element { get; set; }
            public CGraphElement TopElement { get; set; }
            public ElementPair(CGraphElement el, CGraphElement topEl) { this.Element = el; this.TopElement = topEl; }

            /// <summary>
            /// Matches on element ID, IID and pd type, together with the very same TopElement
            /// instance.
            /// </summary>
            public bool Matches(ElementPair c2)
            {
                if (
             this.Element.ID == c2.Element.ID &&
             this.Element.IID == c2.Element.IID &&
             this.Element.AutoStarPdType == c2.Element.AutoStarPdType &&
             object.ReferenceEquals(this.TopElement, c2.TopElement)
             )
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Report text for an element, with flags for marking or hiding the entry.
        /// </summary>
        public class ReportEntry
        {
            public System.Text.StringBuilder Text { get; set; }
            public CGraphElement Element { get; set; }
            public bool Flagged { get; set; }
            public bool Hidden { get; set; }
        }
    }
}
