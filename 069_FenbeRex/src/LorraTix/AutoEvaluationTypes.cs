// Small Auto-Evaluation types: the report category a result is logged in, the saved result, the
// coordination range of a device pair, the bus paths of a bus zone, the outcome of a curve
// violation search and the host callbacks the rule helper keeps.
using System;
using System.Collections.Generic;
using RenvaRex;

namespace FenbeRex
{
    /// <summary>The alert-log category a result is logged in (an int for the host's log).</summary>
    public struct ReportCategory
    {
        readonly int m_Value;

        public ReportCategory(int Value)
        {
            m_Value = Value;
        }

        public static implicit operator ReportCategory(int Value)
        {
            return new ReportCategory(Value);
        }

        public static implicit operator ReportCategory(uint Value)
        {
            return new ReportCategory((int)Value);
        }

        public static implicit operator int(ReportCategory Category)
        {
            return Category.m_Value;
        }

        public override string ToString()
        {
            return m_Value.ToString();
        }
    }
}

namespace LorraTix
{
    public partial struct AutoStarReportSave
    {
        private FenbeRex.IReportItem result;
        private FenbeRex.ReportCategory category;
    }

    /// <summary>The current range in which an upstream and a downstream device are compared, with
    /// the kind of finding (Code) and the devices' keys into the coordination rules.</summary>
    public partial class CoordinationRange
    {
        public float Start;
        public float End;
        /// <summary>0 a range found by Update; 2 a margin segment, 3 a range bounded by both curves,
        /// 4 and 5 no range (no margin).</summary>
        public int Code;
        public CoordinationDeviceType UpKey;
        public CoordinationDeviceType DownKey;
        public CoordinationDeviceType UpstreamPDType;
        public CoordinationDeviceType DownstreamPDType;
        public AutoPathSourceDirection Direction = AutoPathSourceDirection.Unknown;
        public float DownLogicDecisionTime;
        /// <summary>1 when the downstream curve starts above the upstream one.</summary>
        public int SpecialCondition;
        public int TransformerSide;

        public CoordinationRange()
        {
        }

        public CoordinationRange(float Start, float End)
        {
            this.Start = Start;
            this.End = End;
        }

        public CoordinationRange(float Start, float End, int Code)
            : this(Start, End)
        {
            this.Code = Code;
        }

        /// <summary>The currents both shapes cover: from the higher of their lowest currents to the
        /// lower of their highest.</summary>
        public void Update(IntegratedShape UpStream, IntegratedShape DownStream)
        {
            Start = Math.Max(UpStream.MinimumMeasurementXValue, DownStream.MinimumMeasurementXValue);
            End = Math.Min(UpStream.MaximumMeasurementXValue, DownStream.MaximumMeasurementXValue);
        }
    }

    /// <summary>The protective-device paths found around one bus, by direction.</summary>
    public class BusInfo2
    {
        public CBus Bus;
        public List<PathPdCollection> UpstreamPDs = new List<PathPdCollection>();
        public List<PathPdCollection> DownStreamPDs = new List<PathPdCollection>();
        public List<PathPdCollection> UpDownStreamPDs = new List<PathPdCollection>();
        public List<PathPdCollection> FeederPDs = new List<PathPdCollection>();
        public List<PathPdCollection> DownStreamFeederPDs = new List<PathPdCollection>();

        /// <summary>Paths toward a source.</summary>
        public List<PathPdCollection> SourcePaths { get { return UpstreamPDs; } }
        /// <summary>Paths through a tie (devices on both sides).</summary>
        public List<PathPdCollection> TiedPaths { get { return UpDownStreamPDs; } }
        /// <summary>Feeder paths leaving the bus.</summary>
        public List<PathPdCollection> FeederPaths { get { return FeederPDs; } }

        /// <summary>Every path that can feed the bus: the source paths, then the tied ones.</summary>
        public List<PathPdCollection> CumulativePaths
        {
            get
            {
                List<PathPdCollection> paths = new List<PathPdCollection>(UpstreamPDs);
                paths.AddRange(UpDownStreamPDs);
                return paths;
            }
        }

        /// <summary>Every downstream tie: the downstream paths and the downstream feeders.</summary>
        public List<PathPdCollection> AllDSTieds
        {
            get
            {
                List<PathPdCollection> paths = new List<PathPdCollection>(DownStreamPDs);
                paths.AddRange(DownStreamFeederPDs);
                return paths;
            }
        }
    }

    /// <summary>What ZoneEvaluationVisitor.FindViolation found: the device whose curve crosses
    /// (Violation) or comes within the margin of (Warning) the base curve.</summary>
    public class ViolationResult
    {
        public CGraphElement ViolatorDevice;
        public CGraphElement ViolatingDevice;
        public bool ViolationResultErrors;
        public float ViolationResultError;
        public bool HasMarginViolation;
        /// <summary>Sources of the tested curve that no violating segment came from.</summary>
        public List<DBID> NotFoundSources = new List<DBID>();
        readonly List<CGraphElement> m_Sources = new List<CGraphElement>();

        /// <summary>The device most in violation.</summary>
        public CGraphElement Maxpd
        {
            get { return ViolatingDevice ?? ViolatorDevice; }
        }

        public bool Violation
        {
            get { return ViolationResultErrors; }
        }

        public bool Warning
        {
            get { return !ViolationResultErrors && HasMarginViolation; }
        }

        /// <summary>The device the violation is reported against.</summary>
        public CGraphElement ViolationSources
        {
            get { return 0 < m_Sources.Count ? m_Sources[0] : Maxpd; }
        }

        // The names the older callers read the same findings by.
        /// <summary>The device that violates (or comes within the margin of) the base curve.</summary>
        public CGraphElement MaxElement { get { return Maxpd; } }
        public CGraphElement PdCurveMinValueViolation { get { return Maxpd; } }
        /// <summary>The device to the right of the base curve (an inrush point left uncleared).</summary>
        public CGraphElement RightPD { get { return Maxpd; } }
        /// <summary>The device the crossing is reported against.</summary>
        public CGraphElement MinElement { get { return ViolationSources; } }
        public CGraphElement PdCurveMaxValueViolation { get { return ViolationSources; } }
        /// <summary>The curve crosses the base curve: shifted fully off it.</summary>
        public bool FullShift { get { return Violation; } }
        public bool AddViolationNoteLabels { get { return Violation; } }
        /// <summary>The curve only comes within the margin of the base curve.</summary>
        public bool IsMCCB { get { return Warning; } }
        public bool AddMarginNoteLabels { get { return Warning; } }

        /// <summary>Records the source of Segment as the violator; Margin tells that only the
        /// margin was violated. The base IDs not yet met become NotFoundSources.</summary>
        internal void FindViolatorDevice(IntegratedShape Integ, IntegratedCurve TestCurve, IntegratedCurveSegment Segment,
            CGraphElement BaseCurve, List<DBID> CheckBaseIDs, bool Margin)
        {
            CGraphElement source = Segment.Source;
            ViolatorDevice = source;
            if (Margin)
            {
                HasMarginViolation = true;
            }
            if (source != null && !m_Sources.Contains(source))
            {
                m_Sources.Add(source);
            }
            NotFoundSources.Clear();
            if (CheckBaseIDs != null)
            {
                foreach (DBID id in CheckBaseIDs)
                {
                    bool found = false;
                    foreach (CGraphElement el in m_Sources)
                    {
                        if (el.DBID.Equals(id))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        NotFoundSources.Add(id);
                    }
                }
            }
        }
    }

    /// <summary>The host callbacks handed to AutoStarRuleHelper.RegisterRuleHelper, kept for the
    /// rule book dialogs it opens.</summary>
    public class StaticCallbackSet
    {
        public StaticCallbackSet(FenbeRex.IAppHost AppHost)
        {
            this.AppHost = AppHost;
        }

        public FenbeRex.IAppHost AppHost { get; private set; }
    }
}
