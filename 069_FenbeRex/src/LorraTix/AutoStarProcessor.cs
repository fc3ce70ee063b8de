/*
 * Runs a coordination study over a path of zones and writes the results to a report.
 * AutoStarPathElement holds each element's database id, name, type, kV base, CT ids and flags, and
 * orders and classifies elements by their ElementType value. AutoStarProcessor.Evaluate looks up
 * the rulebook, resets the report and writes its header, then sorts the path. It turns on energy
 * display for hidden buses, sizes the progress meter, and runs a phase pass and then a ground pass
 * through every zone. If either pass returns a negative result, the study is cancelled and the
 * report deleted; otherwise the report is closed and opened as an analysis view.
 */
using RenvaRex;
using System;
using System.Collections.Generic;
using System.Collections;
using LorraTix;
using FenbeRex;
using System.Windows.Forms;

namespace LorraTix
{
    /// <summary>
    /// A single element on the study path, ordered by element type through IComparable and compared
    /// for equality by Dbid.
    /// </summary>
    public class AutoStarPathElement : IComparable
    {
        protected DBID m_Dbid = null;
        protected string m_Name;
        protected ElementType m_ElementType;
        protected float m_kVBaseValue = -1;
        /// <summary>
        /// OtherData stays at -1 when the constructor without it is used; kVBaseValue is set by
        /// every constructor.
        /// </summary>
        protected float m_OtherData = -1;
        protected bool m_Checked = false;
        protected DBID m_PhaseCT = null;
        protected DBID m_GroundCT = null;
        AutoStarPathElement m_AttachedCompositeMotor = null;

        private bool m_IsOpenPd = false;
        protected bool m_IsSupported = false;
        /// <summary>
        /// Each constructor marks the element Checked. IsOpenPd is false unless the third
        /// constructor sets it, and PhaseCT, GroundCT and AttachedCompositeMotor start null until
        /// their setters are used.
        /// </summary>
        public AutoStarPathElement(DBID Dbid, string Name, ElementType EType, float kVBaseValue)
        {
            m_Dbid = Dbid;
            m_Name = Name;
            m_ElementType = EType;
            m_kVBaseValue = kVBaseValue;
            m_Checked = true;
        }

        public AutoStarPathElement(DBID Dbid, string Name, ElementType EType, float kVBaseValue, float OtherData)
        {
            m_Dbid = Dbid;
            m_Name = Name;
            m_ElementType = EType;
            m_kVBaseValue = kVBaseValue;
            m_OtherData = OtherData;
            m_Checked = true;
        }

        public AutoStarPathElement(DBID Dbid, string Name, ElementType EType, float kVBaseValue, float OtherData, bool OpenPd)
        {
            m_Dbid = Dbid;
            m_Name = Name;
            m_ElementType = EType;
            m_kVBaseValue = kVBaseValue;
            m_OtherData = OtherData;
            m_Checked = true;
            m_IsOpenPd = OpenPd;
        }

        public override string ToString()
        {
            return Name + " " + m_Dbid;
        }

        public DBID Dbid
        {
            get { return m_Dbid; }
        }

        public bool Checked
        {
            get { return m_Checked; }
            set { m_Checked = value; }
        }

        public ElementType ElementType
        {
            get { return m_ElementType; }
        }

        public bool IsDownstream
        {
            get 
            {
                // Element types ordered at or after Transformer count as downstream, so this depends on
                // the declaration order of ElementType.
                return (int)m_ElementType >= (int)ElementType.Transformer;
            }
        }

        public float OtherData
        {
            get { return m_OtherData; }
            set { m_OtherData = value; }
        }

        public string Name
        {
            get { return m_Name; }
        }

        public float kVBaseValue
        {
            get { return m_kVBaseValue; }
        }

        public DBID PhaseCT
        {
            get { return m_PhaseCT; }
            set { m_PhaseCT = value; }
        }


        public DBID GroundCT
        {
            get { return m_GroundCT; }
            set { m_GroundCT = value; }
        }

        public bool IsOpenPd
        {
            get { return m_IsOpenPd; }
            set { m_IsOpenPd = value; }
        }

	#region IComparable Members
        /// <summary>
        /// The result is the other element's type value minus this one's, so higher ElementType
        /// values sort first; for this=2 and other=5 the result is 3, which places this element
        /// after the other. A null or non-element argument throws ArgumentException.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            if (obj is AutoStarPathElement)
            {
                AutoStarPathElement other = obj as AutoStarPathElement;
                return (int)other.m_ElementType - (int)m_ElementType;
            }
            else
                throw new ArgumentException();
        }
	#endregion

        /// <summary>
        /// Returns a new, empty ArrayList on each call.
        /// </summary>
        internal ArrayList GetLandmarks(ValueFormatter Graph)
        {
            ArrayList landmarks = new ArrayList();
            return landmarks;
        }

        /// <summary>
        /// True when the type falls in any of three inclusive ElementType ranges, so the result
        /// depends on the enum's declaration order; a null element gives false.
        /// </summary>
        static internal bool IsPd(AutoStarPathElement Element)
        {
            if (Element != null)
            {
                return
                    (Element.ElementType >= ElementType.SourceRelay && Element.ElementType <= ElementType.SourcePd) ||
                    (Element.ElementType >= ElementType.LoadPd && Element.ElementType <= ElementType.LoadRelay) ||
                    (Element.ElementType >= ElementType.GroundCt && Element.ElementType <= ElementType.GroundRelay);
            }
            return false;
        }

        public bool IsSupported
        {
            get { return m_IsSupported; }
            set { m_IsSupported = value; }
        }
        /// <summary>
        /// Equality matches on Dbid, while GetHashCode below hashes Name.
        /// </summary>
        public override bool Equals(object obj)
        {
            AutoStarPathElement other = obj as AutoStarPathElement;
            return other != null && other.Dbid.Equals(this.Dbid);
        }

        public override int GetHashCode()
        {
            return this.Name.GetHashCode();
        }

        public AutoStarPathElement AttachedCompositeMotor
        {
            get { return m_AttachedCompositeMotor; }
            set { m_AttachedCompositeMotor = value; }
        }
    }

    /// <summary>
    /// Evaluate stores the graph, parameters and path in fields, and CancelStudy reads m_ReportDB
    /// and m_Prm from them, so CancelStudy must only run after Evaluate has created the report.
    /// </summary>
    public class AutoStarProcessor
    {
        AutoStarReportDB m_ReportDB;
        ValueFormatter m_Graph;
        AutoStarEvaluateParameters m_Prm;
        AutoStarPath m_Path;
        public void Evaluate(ValueFormatter Graph, AutoStarEvaluateParameters Prm, AutoStarPath Path, int SymbolTheme)
        {
            m_Graph = Graph;
            m_Prm = Prm;
            m_Path = Path;
			
			// When no rulebook matches the key and name, nothing is written: AutoDisplay is turned
			// off and an error box is shown instead.
			AutoStarRules Rules = AutoStarRuleHelper.GetRule(Prm.RulebookKey, Prm.RulebookName);
			if (Rules != null)
			{
				m_ReportDB = new AutoStarReportDB(Prm.OutputReport, Prm.Standard);
				m_ReportDB.Reset();
				HeaderTable Ht = new HeaderTable(Graph, Prm);
				Ht.Write(m_ReportDB);
				// The path is sorted before any zone is walked, so the display, counting and
				// evaluation loops all see zones in sorted order.
				Path.Sort();

				//--------------------------------------------------
				// Show Any Nodes Along the Path that are hidden
				//--------------------------------------------------
				int totalsteps = 0;
				foreach (AutoStarGroupZone Zone in Path)
				{
					foreach (AutoStarPathElement Element in Zone.Elements)
					{
						if (Element.ElementType == ElementType.Node)
						{
							// The zone's own element is skipped, and a node bus gets available
							// energy shown only when it currently shows neither available nor
							// calculated energy.
							if (Element.Dbid != Zone.Element.Dbid)
							{
								CBus Bus = Graph.a(Element.Dbid) as CBus;
								if (Bus != null && (!Bus.ShowAvailableEnergy) && (!Bus.ShowCalculatedEnergy))
									Graph.ShowBusAvailableEnergy(Bus, true);
							}
						}
					}
				}
				//--------------------------------------------------
				// Handle tracking of items for the progress meter
				//--------------------------------------------------
				if (Prm.ProtectionProcessing)
					totalsteps += Path.Zones.Count;
				// Protection adds one step per zone and one per adjacent zone. Coordination adds
				// Connected.Count - 1 per mid zone, or twice that when phase and ground are both
				// on. For example, one mid zone with 4 connected items, no adjacent zones, and all
				// options on gives 1 + 3 + 3 = 7 steps.
				foreach (AutoStarGroupZone Zone in Path)
				{
					if (Prm.CoordinationProcessing)
					{
						if (Zone is AutoStarMidZone)
						{
							totalsteps += Zone.Connected.Count - 1;
							if (Prm.PhaseProcessing && Prm.GroundProcessing)
								totalsteps += Zone.Connected.Count - 1;
						}
					}
					// A null or empty AdjacentZones collection contributes no steps; its Values
					// are walked like a dictionary's.
					if (Zone.AdjacentZones != null && Zone.AdjacentZones.Count > 0)
					{
						if (Prm.ProtectionProcessing)
							totalsteps += Zone.AdjacentZones.Count;
						if (Prm.CoordinationProcessing)
						{
							foreach (AutoStarGroupZone AdjZone in Zone.AdjacentZones.Values)
							{
								if (AdjZone is AutoStarMidZone)
								{
									totalsteps += AdjZone.Connected.Count - 1;
									if (Prm.PhaseProcessing && Prm.GroundProcessing)
										totalsteps += AdjZone.Connected.Count - 1;
								}
							}
						}
					}
				}

				//--------------------------------------------------
				// Start Progress Dialog
				//--------------------------------------------------
				Graph.StartProgressMeter(0, 100, totalsteps);
				
				//--------------------------------------------------
				// Check fusing for PHASE or "GROUND" mis-coordination
				//--------------------------------------------------
				if (Prm.PhaseProcessing && EvaluatePhaseOrGround(Graph, Prm, Path, m_ReportDB, Rules, CoordinationFaultEnum.Phase) < 0)
				{
					// A negative result from the phase pass cancels the study before the ground
					// pass runs.
					CancelStudy();
					return;
				}

				if (Prm.GroundProcessing && EvaluatePhaseOrGround(Graph, Prm, Path, m_ReportDB, Rules, CoordinationFaultEnum.Ground) < 0)
				{
					CancelStudy();
					return;
				}
				// EvaluatePhaseOrGround leaves FaultType set to the last mode it ran, so it is put
				// back to Phase here.
				Graph.FaultType = CoordinationFaultEnum.Phase;

				//--------------------------------------------------
				// Write overall summary
				//--------------------------------------------------
				if (m_ReportDB.IsOpen)
				{
					// The report is only closed and displayed if it is still open; Succeeded then
					// takes the result of opening the analysis view.
					m_ReportDB.Close();
                    AutoStarReportForm arGen;
                    arGen = new AutoStarReportForm(Prm.OutputReport, Prm, SymbolTheme);
					//--------------------------------------------------
					// Write Index then Data Pages
					//--------------------------------------------------
                    Prm.Succeeded = arGen.OpenAsAnalysisView(Prm, Graph);
				}
				else
				{
					// With no open report there is nothing to display.
					Prm.AutoDisplay = false;
				}
			}
			else
			{
				Prm.AutoDisplay = false;
				System.Windows.Forms.MessageBox.Show(ResourceText.GetText("LordelinGr_Invalid_Rule_Selected_in_Study_Case_Stopping_Evaluation"), ResourceText.GetText("LordelinGr_Evaluation_Failed"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
        }

        /// <summary>
        /// Deletes the partly written report and clears both Succeeded and AutoDisplay so no result
        /// is shown.
        /// </summary>
        public void CancelStudy()
        {
            m_ReportDB.DeleteReport();
            m_Prm.Succeeded = false;
            m_Prm.AutoDisplay = false;
        }

        //--------------------------------------------------
        // Evaluate Phase or Ground Coordination
        //--------------------------------------------------
        public int EvaluatePhaseOrGround(ValueFormatter Graph, AutoStarEvaluateParameters Prm, AutoStarPath Path, AutoStarReportDB ReportDB, AutoStarRules Rules, CoordinationFaultEnum mode)
        {
            Graph.FaultType = mode;
            // One bus-name set is shared by all zones in a single pass and created fresh for each
            // mode, so phase and ground passes do not see each other's names.
            HashSet<string> busNames = new HashSet<string>();
            foreach (AutoStarGroupZone Zone in Path)
            {
                // The first zone that returns a negative value stops the pass with -1, and the
                // remaining zones are not evaluated.
                if (Zone.Evaluate(Graph, Prm, Rules, ReportDB, busNames) < 0)
                    return -1;

                if (mode == CoordinationFaultEnum.Phase)
                {
                    // Summaries are created after each zone only in phase mode; the ground pass
                    // writes none.
                    ReportDB.CreateSummaries(mode);
                }
            }
            // Reaching this point means every zone completed without a negative result.
            return 1;
        }
    }
}
