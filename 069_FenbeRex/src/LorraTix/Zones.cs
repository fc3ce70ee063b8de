// The zones of an Auto-Evaluation path. The host builds the path (AutoStarPath, a list of group
// zones) from the one-line diagram: each group zone holds its damage element and the protective
// device zones (AutoStarPdZone) connected to it, upstream, downstream or through a tie.
using System;
using System.Collections;
using System.Collections.Generic;
using RenvaRex;
using FenbeRex;

namespace LorraTix
{
    /// <summary>Names the element a protective-device zone starts from or leads to.</summary>
    public class AutoStarZoneKey
    {
        public string elementName;
        public string ID;
        public string ZoneName;

        public AutoStarZoneKey(string ElementName, string ID, string ZoneName)
        {
            elementName = ElementName;
            this.ID = ID;
            this.ZoneName = ZoneName;
        }

        public string Value { get { return ID; } }

        public override bool Equals(object obj)
        {
            AutoStarZoneKey other = obj as AutoStarZoneKey;
            return other != null && other.ID == ID && other.elementName == elementName;
        }

        public override int GetHashCode()
        {
            return (ID ?? string.Empty).GetHashCode() ^ (elementName ?? string.Empty).GetHashCode();
        }

        public override string ToString()
        {
            return ID;
        }
    }

    /// <summary>An ordered list of path elements with the zone's name, kind and reference element.</summary>
    public abstract class AutoStarBaseZone : IEnumerable<AutoStarPathElement>
    {
        protected AutoStarPathElement m_Element;
        protected string m_Name = string.Empty;
        protected ZoneType m_ZoneType = ZoneType.Unknown;
        protected AutoPathSourceDirection m_Direction = AutoPathSourceDirection.Unknown;
        protected List<AutoStarPathElement> m_Elements = new List<AutoStarPathElement>();
        protected HashSet<DBID> m_UniqueDbids = new HashSet<DBID>();
        protected HashSet<AutoStarPathElement> m_SkippedElements = new HashSet<AutoStarPathElement>();
        protected bool m_LoopMultSrc;
        protected bool m_Checked = true;
        protected bool m_ConnectedToPanel;
        protected HashSet<DBID> m_ContLabelsToHighlight = new HashSet<DBID>();

        protected AutoStarBaseZone()
        {
        }

        protected AutoStarBaseZone(AutoStarPathElement Element, string Name, ZoneType ZType)
        {
            m_Element = Element;
            m_Name = Name;
            m_ZoneType = ZType;
            if (Element != null)
            {
                Add(Element);
            }
        }

        /// <summary>The name a zone gets when none is given.</summary>
        public static string DefaultName(string Name)
        {
            return string.IsNullOrEmpty(Name) ? "Zone" : Name;
        }

        public string Name { get { return m_Name; } set { m_Name = value; } }
        public ZoneType ZoneType { get { return m_ZoneType; } }
        public AutoPathSourceDirection Direction { get { return m_Direction; } set { m_Direction = value; } }
        public AutoStarPathElement Element { get { return m_Element; } }
        public AutoStarPathElement ZoneElement { get { return m_Element; } }
        public List<AutoStarPathElement> Elements { get { return m_Elements; } }
        public bool Checked { get { return m_Checked; } set { m_Checked = value; } }
        public bool ConnectedToPanel { get { return m_ConnectedToPanel; } set { m_ConnectedToPanel = value; } }
        public HashSet<DBID> ContLabelsToHighlight { get { return m_ContLabelsToHighlight; } }
        public virtual bool IsOpen { get { return false; } }

        public void Add(AutoStarPathElement El)
        {
            if (El != null && m_UniqueDbids.Add(El.Dbid))
            {
                m_Elements.Add(El);
            }
        }

        /// <summary>Adds an element in source-to-load order: an upstream element goes in front.</summary>
        public void Add(AutoStarPathElement El, AutoPathSourceDirection Direction)
        {
            if (El == null || !m_UniqueDbids.Add(El.Dbid))
                return;
            if (Direction == AutoPathSourceDirection.Upstream)
                m_Elements.Insert(0, El);
            else
                m_Elements.Add(El);
        }

        protected void InsertBefore(AutoStarPathElement At, AutoStarPathElement El)
        {
            if (m_UniqueDbids.Add(El.Dbid))
            {
                int i = m_Elements.IndexOf(At);
                m_Elements.Insert(i < 0 ? 0 : i, El);
            }
        }

        protected void InsertAfter(AutoStarPathElement At, AutoStarPathElement El)
        {
            if (m_UniqueDbids.Add(El.Dbid))
            {
                int i = m_Elements.IndexOf(At);
                m_Elements.Insert(i < 0 ? m_Elements.Count : i + 1, El);
            }
        }

        /// <summary>The element is left out of the evaluation of the zone.</summary>
        public void SkipElement(AutoStarPathElement El)
        {
            if (El != null)
                m_SkippedElements.Add(El);
        }

        public void SkipElement(DBID Dbid)
        {
            SkipElement(Find(Dbid));
        }

        public void RemoveElement(AutoStarPathElement El)
        {
            if (El != null && m_Elements.Remove(El))
            {
                m_UniqueDbids.Remove(El.Dbid);
            }
        }

        public AutoStarPathElement Find(DBID Dbid)
        {
            foreach (AutoStarPathElement el in m_Elements)
            {
                if (el.Dbid.Equals(Dbid))
                    return el;
            }
            return null;
        }

        public bool ConnectedTo(AutoStarPathElement El)
        {
            return El != null && m_UniqueDbids.Contains(El.Dbid);
        }

        /// <summary>Elements whose DBID is not in the checked list are skipped in the evaluation.</summary>
        internal virtual void CheckElements(List<DBID> DbidList)
        {
            foreach (AutoStarPathElement el in m_Elements)
            {
                el.Checked = DbidList.Contains(el.Dbid);
                if (el.Checked)
                    m_SkippedElements.Remove(el);
                else
                    m_SkippedElements.Add(el);
            }
        }

        /// <summary>Hands the graph element of each path element to the visitor once.</summary>
        internal virtual void VisitGraphCurves(ValueFormatter Graph, ZoneClassificationVisitor AutoStarVisitor)
        {
            VisitGraphCurves(Graph, AutoStarVisitor, m_Elements, new HashSet<string>());
        }

        protected void VisitGraphCurves(ValueFormatter Graph, ZoneClassificationVisitor AutoStarVisitor, List<AutoStarPathElement> Elements, HashSet<string> Names)
        {
            foreach (AutoStarPathElement el in Elements)
            {
                VisitGraphCurve(Graph, AutoStarVisitor, el, Names);
            }
        }

        protected void VisitGraphCurve(ValueFormatter Graph, ZoneClassificationVisitor AutoStarVisitor, AutoStarPathElement El, HashSet<string> Names)
        {
            if (El == null || m_SkippedElements.Contains(El))
                return;
            CGraphElement element = Graph.a(El.Dbid) as CGraphElement;
            if (element != null && Names.Add(element.ID))
            {
                element.Accept(AutoStarVisitor);
            }
        }

        internal virtual int Evaluate(ValueFormatter Graph, AutoStarEvaluateParameters Prm, AutoStarRules Rules, AutoStarReportDB ReportDB, HashSet<string> ProcessedElementIds)
        {
            return 0;
        }

        /// <summary>The last damage element (not a protective device) of the zone.</summary>
        public virtual AutoStarPathElement GetDownstreamDamageElement()
        {
            for (int i = m_Elements.Count - 1; i >= 0; --i)
            {
                if (!AutoStarPathElement.IsPd(m_Elements[i]))
                    return m_Elements[i];
            }
            return null;
        }

        /// <summary>True when an element of the zone is an upstream tap (a second source element).</summary>
        public virtual bool HasUpstreamTapOff()
        {
            return false;
        }

        internal virtual void MarkLoopMultSrcElement(string ZoneELementName)
        {
            if (m_Element != null && m_Element.Name == ZoneELementName)
                MarkLoopMultSrc();
        }

        internal void MarkLoopMultSrc()
        {
            m_LoopMultSrc = true;
        }

        public IEnumerator<AutoStarPathElement> GetEnumerator()
        {
            return m_Elements.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_Elements.GetEnumerator();
        }

        public override string ToString()
        {
            return m_Name;
        }
    }

    /// <summary>The protective devices between a damage element and the next zone, in one direction.</summary>
    public class AutoStarPdZone : AutoStarBaseZone
    {
        readonly List<AutoStarGroupZone> m_PrimaryZones = new List<AutoStarGroupZone>();
        readonly List<AutoStarGroupZone> m_SecondaryZones = new List<AutoStarGroupZone>();
        bool m_IsOpen;

        public AutoStarPdZone(AutoStarPathElement Element, string Name, AutoPathSourceDirection Direction)
            : base(Element, DefaultName(Name), ZoneType.Pd)
        {
            m_Direction = Direction;
        }

        public bool IsTie;
        /// <summary>The element the zone leads to (the next group zone's element).</summary>
        public AutoStarZoneKey AdjacentElementKey;
        /// <summary>The element the zone starts from.</summary>
        public AutoStarZoneKey RootElementKey;
        public ProtectionDeviceType UpKey;
        public ProtectionDeviceType DownKey;
        public float Start;
        public float End;
        public int TransformerSide;
        public AutoStarGroupZone UpstreamZone;
        public AutoStarGroupZone DownstreamZone;

        public override bool IsOpen { get { return m_IsOpen; } }

        /// <summary>An open device (see AutoStarPathElement.IsOpenPd) opens the zone.</summary>
        public void SetOpen(bool Open)
        {
            m_IsOpen = Open;
        }

        public List<AutoStarGroupZone> PrimaryZones { get { return m_PrimaryZones; } }
        public List<AutoStarGroupZone> SecondaryZones { get { return m_SecondaryZones; } }

        internal void AddPrimaryZone(AutoStarGroupZone Zone)
        {
            if (!m_PrimaryZones.Contains(Zone))
                m_PrimaryZones.Add(Zone);
            if (m_Direction == AutoPathSourceDirection.Downstream)
                UpstreamZone = Zone;
            else if (m_Direction == AutoPathSourceDirection.Upstream)
                DownstreamZone = Zone;
        }

        internal void AddSecondaryZone(AutoStarGroupZone Zone)
        {
            if (!m_SecondaryZones.Contains(Zone))
                m_SecondaryZones.Add(Zone);
        }

        /// <summary>The protective devices of the zone, in its order.</summary>
        public List<AutoStarPathElement> GetPdList()
        {
            List<AutoStarPathElement> pds = new List<AutoStarPathElement>();
            foreach (AutoStarPathElement el in m_Elements)
            {
                if (AutoStarPathElement.IsPd(el) && el.Checked)
                    pds.Add(el);
            }
            return pds;
        }

        public override bool HasUpstreamTapOff()
        {
            return m_Direction == AutoPathSourceDirection.Upstream && AdjacentElementKey == null && !IsTie;
        }
    }

    public class AutoStarBusZone : AutoStarGroupZone
    {
        public AutoStarBusZone() { m_ZoneType = ZoneType.Bus; }
        public AutoStarBusZone(AutoStarPathElement Element, string Name) : base(Element, Name, ZoneType.Bus) { }
    }

    public class AutoStarBranchZone : AutoStarGroupZone
    {
        public AutoStarBranchZone() { m_ZoneType = ZoneType.Branch; }
        public AutoStarBranchZone(AutoStarPathElement Element, string Name) : base(Element, Name, ZoneType.Branch) { }

        internal override ZoneClassificationVisitor GetNewZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
        {
            return new BranchZoneClassificationVisitor(Rules, StudyPrm);
        }
    }

    public class AutoStarLoadZone : AutoStarGroupZone
    {
        public AutoStarLoadZone() { m_ZoneType = ZoneType.Load; }
        public AutoStarLoadZone(AutoStarPathElement Element, string Name) : base(Element, Name, ZoneType.Load) { }

        internal override ZoneClassificationVisitor GetNewZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
        {
            return new LoadZoneClassificationVisitor(Rules, StudyPrm);
        }
    }

    public class AutoStarSourceZone : AutoStarGroupZone
    {
        public AutoStarSourceZone() { m_ZoneType = ZoneType.Source; }
        public AutoStarSourceZone(AutoStarPathElement Element, string Name) : base(Element, Name, ZoneType.Source) { }

        internal override ZoneClassificationVisitor GetNewZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
        {
            return new SourceZoneClassificationVisitor(Rules, StudyPrm);
        }
    }

    /// <summary>A transformer zone: the transformer between its primary and secondary devices.</summary>
    public class AutoStarTransformerZone : AutoStarBranchZone
    {
        public AutoStarTransformerZone() { }
        public AutoStarTransformerZone(AutoStarPathElement Element, string Name) : base(Element, Name) { }

        internal override ZoneClassificationVisitor GetNewZoneClassificationVisitor(AutoStarRules Rules, AutoStarEvaluateParameters StudyPrm)
        {
            return new TransformerZoneClassificationVisitor(Rules, StudyPrm);
        }
    }

    /// <summary>A connection zone between two devices in series; only coordinated, one step per
    /// pair of connected device zones.</summary>
    public class AutoStarMidZone : AutoStarGroupZone
    {
        public AutoStarMidZone() { m_ZoneType = ZoneType.Connection; }
        public AutoStarMidZone(AutoStarPathElement Element, string Name) : base(Element, Name, ZoneType.Connection) { }
    }

    /// <summary>The path the host hands to the evaluation: its zones from source to load.</summary>
    public class AutoStarPath : List<AutoStarGroupZone>
    {
        public AutoStarPath()
        {
        }

        public AutoStarPath(IEnumerable<AutoStarGroupZone> Zones)
            : base(Zones)
        {
        }

        public List<AutoStarGroupZone> Zones { get { return this; } }

        /// <summary>Sources first, then buses, branches and loads; zones of one kind keep their order.</summary>
        public new void Sort()
        {
            List<AutoStarGroupZone> sorted = new List<AutoStarGroupZone>(this);
            Comparison<AutoStarGroupZone> byKind = delegate (AutoStarGroupZone a, AutoStarGroupZone b)
            {
                int c = Rank(a).CompareTo(Rank(b));
                return c != 0 ? c : IndexOf(a).CompareTo(IndexOf(b));
            };
            sorted.Sort(byKind);
            Clear();
            AddRange(sorted);
        }

        static int Rank(AutoStarGroupZone Zone)
        {
            switch (Zone.ZoneType)
            {
                case ZoneType.Source: return 0;
                case ZoneType.Bus: return 1;
                case ZoneType.Connection: return 2;
                case ZoneType.Branch: return 3;
                case ZoneType.Load: return 4;
                default: return 5;
            }
        }
    }
}
