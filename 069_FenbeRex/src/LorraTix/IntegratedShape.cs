using System;
using System.Collections;
using System.Collections.Generic;
using RenvaRex;
using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// Combined curve of several protective devices: the devices hand their trip curves to it
    /// (AddToIntegratedCurve), a curve that is both the fastest and the slowest limit goes to
    /// both sides, a band gives its minimum and maximum curve apart. The minimum curve is the
    /// lower envelope, the maximum curve the upper one; Amps is the lowest pickup of the devices.
    /// </summary>
    public partial class IntegratedShape : GraphElementGroup
    {
        internal const string DeviceTypeName = "IntegratedShape";
        private static CGraphElementProperties s_DefaultProperty;

        private readonly IntegratedCurve m_MinCurve;
        private readonly IntegratedCurve m_MaxCurve;

        /// <summary>The devices (top elements) whose curves were added, in order.</summary>
        internal readonly List<CGraphElement> m_TopCurves = new List<CGraphElement>();

        /// <summary>The fault arrows of the devices, drawn with the combined curve.</summary>
        internal readonly List<CGraphElement> m_FaultArrows = new List<CGraphElement>();

        /// <summary>Lowest pickup of the devices (graph amps) and the device that has it.</summary>
        public float Amps = UnknownValue;
        public CGraphElement MinAmpsElement;

        /// <summary>The part of the shape under the mouse at the last hit test.</summary>
        internal IGraphElement TrueMouseElement;

        public IntegratedShape()
            : this((CGraphElementProperties)GetProgrammedDefaultProperties().Clone())
        {
        }

        public IntegratedShape(CGraphElementProperties Properties)
            : base(Properties)
        {
            m_MaxCurve = new IntegratedCurve(this, Properties);
            m_MinCurve = new IntegratedCurve(this, Properties);
            base.Add(m_MaxCurve);
            base.Add(m_MinCurve);
        }

        /// <summary>
        /// A shape made from saved properties, put on the graph.
        /// </summary>
        public static IntegratedShape Create(CGraphElementProperties Properties, ValueFormatter Graph)
        {
            if (null == Properties)
            {
                return null;
            }
            IntegratedShape shape = new IntegratedShape(Properties);
            if (null != Graph)
            {
                Graph.AddGraphElement(shape);
            }
            return shape;
        }

        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            if (null == s_DefaultProperty)
            {
                s_DefaultProperty = new CGraphElementProperties(DeviceTypeName, DeviceTypeName, null, typeof(IntegratedShape));
            }
            return s_DefaultProperty;
        }

        internal override CGraphElementProperties DefaultProperties()
        {
            return GetProgrammedDefaultProperties();
        }

        internal override object Clone()
        {
            IntegratedShape copy = new IntegratedShape((CGraphElementProperties)m_Properties.Clone());
            foreach (CGraphElement element in m_MaxCurve.childElements) copy.m_MaxCurve.Add(element);
            foreach (CGraphElement element in m_MinCurve.childElements) copy.m_MinCurve.Add(element);
            copy.m_TopCurves.AddRange(m_TopCurves);
            copy.m_FaultArrows.AddRange(m_FaultArrows);
            copy.Amps = Amps;
            copy.MinAmpsElement = MinAmpsElement;
            return copy;
        }

        #region Adding curves

        /// <summary>
        /// A curve that limits both sides (a single trip curve).
        /// </summary>
        internal override void Add(CGraphElement newElement)
        {
            if (null == newElement)
            {
                return;
            }
            m_MinCurve.Add(newElement);
            m_MaxCurve.Add(newElement);
            AddTop(newElement);
        }

        /// <summary>
        /// The fastest (lower) curve of a band.
        /// </summary>
        internal void AddMin(CGraphElement newElement)
        {
            if (null != newElement)
            {
                m_MinCurve.Add(newElement);
                AddTop(newElement);
            }
        }

        /// <summary>
        /// The slowest (upper) curve of a band.
        /// </summary>
        internal void AddMax(CGraphElement newElement)
        {
            if (null != newElement)
            {
                m_MaxCurve.Add(newElement);
                AddTop(newElement);
            }
        }

        internal void AddFaultArrows(CGraphElement Arrow)
        {
            if (null != Arrow && !m_FaultArrows.Contains(Arrow))
            {
                m_FaultArrows.Add(Arrow);
            }
        }

        private void AddTop(CGraphElement Element)
        {
            m_Elements.Add(Element);
            CGraphElement top = Element.VeryTop ?? Element;
            if (!m_TopCurves.Contains(top))
            {
                m_TopCurves.Add(top);
            }
        }

        #endregion Adding curves

        #region Reading

        public IntegratedCurve MinCurve
        {
            get { return m_MinCurve; }
        }

        public IntegratedCurve MaxCurve
        {
            get { return m_MaxCurve; }
        }

        public int MinCurveCount
        {
            get { return m_MinCurve.childElements.Count; }
        }

        public int MaxCurveCount
        {
            get { return m_MaxCurve.childElements.Count; }
        }

        /// <summary>
        /// true when the shape combines exactly the devices with these ids.
        /// </summary>
        internal bool CompareTopCurves(List<DBID> IDs)
        {
            if (IDs.Count != m_TopCurves.Count)
            {
                return false;
            }
            foreach (CGraphElement top in m_TopCurves)
            {
                if (!IDs.Contains(top.DBID))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// true when the shape combines exactly the devices with these names.
        /// </summary>
        internal bool CompareTopCurves(List<string> Names)
        {
            if (Names.Count != m_TopCurves.Count)
            {
                return false;
            }
            foreach (CGraphElement top in m_TopCurves)
            {
                if (!Names.Contains(top.Name))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The elements that neither curve could integrate, each once.
        /// </summary>
        internal List<CGraphElement> GetUniqueSkippedElements()
        {
            List<CGraphElement> skipped = new List<CGraphElement>();
            foreach (IntegratedCurve curve in new IntegratedCurve[] { m_MinCurve, m_MaxCurve })
            {
                foreach (object o in curve.m_skippedElements)
                {
                    CGraphElement element = o as CGraphElement;
                    if (null != element && !skipped.Contains(element))
                    {
                        skipped.Add(element);
                    }
                }
            }
            return skipped;
        }

        /// <summary>
        /// Lowest current the combined curves can be measured at.
        /// </summary>
        internal override float MinimumMeasurementXValue
        {
            get { return Math.Min(m_MinCurve.MinimumMeasurementXValue, m_MaxCurve.MinimumMeasurementXValue); }
        }

        public override IGraphElement HitTest(System.Drawing.Point pt)
        {
            TrueMouseElement = base.HitTest(pt);
            return null == TrueMouseElement ? null : this;
        }

        #endregion Reading
    }
}
