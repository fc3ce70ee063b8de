/*
 * Turns impedance-curve segments from fault calculations into drawable characteristic lines for a
 * distance relay. CElementCharacteristics keeps two dictionaries of CElementCharacteristicCurve
 * keyed by characteristic name; CreateCharacteristic fills them, and SetCharacteristicData sends
 * the first point list to the first curve and the second list to the second. Each curve splits its
 * segments at large gaps in ProcessArc. SetDataFromResults then joins the pieces into one line,
 * each time adding the piece with the nearest end at either open end of the line and reversing it
 * when needed. Curves register with their parent when constructed, and the parent reports itself
 * enabled only when it has an enabled child curve.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace LorraTix
{
    public class CElementCharacteristicCurve : FenbeRex.CrossingCurveElement, FenbeRex.ExemptElement
    {
        /// <summary>
        /// The owning characteristics element; the constructor adds this curve to it, so the curve
        /// is registered before the caller stores it in a dictionary.
        /// </summary>
        private CElementCharacteristics m_Parent;
        private string m_CharacteristicName;

        #region Constructors/Destructors

        public CElementCharacteristicCurve(

          CGraphElementProperties Properties,
          string Name,
          CElementCharacteristics Parent

        ):

        base(Properties)

        {

            // The pen comes from the properties here and is rebuilt in ApplyPropertyChanges.
            LinePen = m_Properties.GetPen();

            m_CharacteristicName = Name;

            m_Parent = Parent;

            m_Parent.Add(this);

        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Appending segment to the front of the points
        /// </summary>
        /// <param name="Points"></param>
        /// <param name="Segments"></param>
        /// <param name="NewSegment"></param>
        /// <param name="Reverse"></param>
        /// <returns></returns>
        #region AddNewSegmentFront

        private static PointF AddNewSegmentFront(

          ArrayList Points,

          ArrayList Segments,

          FenbeRex.ImpedanceCurve NewSegment,

          bool Reverse

        )

        {

            // remove new segment from the list:

            Segments.Remove(NewSegment);

            // Reversing changes the segment's own Points array in place; the segment is already
            // out of the list, so later searches don't see it.
            if (Reverse)

            {

                Array.Reverse(NewSegment.Points);

            }

            // The points are inserted before the existing ones, and the new first point, the open
            // front of the line, is returned; e.g. a line starting at (5,5) plus a segment
            // (1,1),(4,4) gives the front (1,1).
            Points.InsertRange(0, NewSegment.Points);

            PointF LastPoint = NewSegment.Points[0];

            return LastPoint;

        }

        #endregion

        #region AddNewSegmentBack
        /// <summary>
        /// Appending segment to the back of the points
        /// </summary>
        /// <param name="Points"></param>
        /// <param name="Segments"></param>
        /// <param name="NewSegment"></param>
        /// <param name="Reverse"></param>
        /// <returns></returns>
        private static PointF AddNewSegmentBack(

          ArrayList Points,

          ArrayList Segments,

          FenbeRex.ImpedanceCurve NewSegment,

          bool Reverse

        )

        {

            // remove new segment from the list:

            Segments.Remove(NewSegment);

            if (Reverse)

            {

                Array.Reverse(NewSegment.Points);

            }

            // The points are appended at the end, and the segment's last point becomes the open
            // back that is returned.
            Points.AddRange(NewSegment.Points);

            PointF LastPoint = NewSegment.Points[NewSegment.Points.Length - 1];

            return LastPoint;

        }

        #endregion
        #region AddSubSegment
       
        /// <summary>
        /// Copies points Start through i-1 (a count of i-Start) into a new segment of the same
        /// color; e.g. Start 2 and i 5 copy points 2, 3 and 4.
        /// </summary>
        private static void AddSubSegment(

          ArrayList Segments,

          FenbeRex.ImpedanceCurve Segment,

          int Start,

          int i

        )

        {

            FenbeRex.ImpedanceCurve NewSegment = new FenbeRex.ImpedanceCurve();

            NewSegment.m_Color = Segment.m_Color;

            NewSegment.Points = FenbeRex.ArrayExtensions.Slice<PointF>(Segment.Points, Start, i - Start);

            Segments.Add(NewSegment);

        }
        #endregion

        #region ProcessArc
        /// <summary>
        /// Compared against squared distances, so a gap counts as a break when it is longer than
        /// about 4.47 (the square root of 20) times the shortest step.
        /// </summary>
        static readonly double s_DiscontinuityFactor = 20;

        private static void ProcessArc(

          ArrayList Segments,

          FenbeRex.ImpedanceCurve Segment

        )

        {

            if (Segments != null && Segment != null)

            {

                // With two or fewer points there are too few steps to compare, so the segment is
                // kept whole.
                if (2 >= Segment.Points.Length)

                {

                    // add without checking:

                    Segments.Add(Segment);

                }

                else

                {

                    // The first pass finds the shortest and longest squared step between
                    // neighbouring points.
                    double MinDist = double.MaxValue;

                    double MaxDist = 0.0;

                    int i;

                    for (i = 1; i < Segment.Points.Length - 1; i++)

                    {

                        double SqrDist = CMathLib.SqrDistance(Segment.Points[i - 1], Segment.Points[i]);

                        if (SqrDist < MinDist)

                        {

                            MinDist = SqrDist;

                        }

                        if (SqrDist > MaxDist)

                        {

                            MaxDist = SqrDist;

                        }

                    }

                    int Start = 0;

                    // The second pass runs only when the spread exceeds the factor; each step
                    // longer than 20 times the shortest ends one piece and starts the next at its
                    // far point, so the long step is not drawn. Example: five points with squared
                    // steps 1, 1, 25, 1 split into points 0–2 and points 3–4.
                    if (MaxDist > s_DiscontinuityFactor * MinDist)
                    {
                        for (i = 1; i < Segment.Points.Length - 1; i++)
                        {

                            double SqrDist = CMathLib.SqrDistance(Segment.Points[i - 1], Segment.Points[i]);

                            if (SqrDist > s_DiscontinuityFactor * MinDist)
                            {
                                // we found a break:
                                AddSubSegment(Segments, Segment, Start, i);
                                Start = i;

                            }

                        }

                    }

                    // do we need to split it? - only if we found at least one big distance:

                    if (0 == Start)
                    {
                        // no, store it as is:

                        Segments.Add(Segment);

                    }
                    else
                    {

                        // add the last (and musn't be first) segment:

                        AddSubSegment(Segments, Segment, Start, Segment.Points.Length);


                    }

                }

            }

        }
        #endregion

        #region ProcessSqrDistance
        /// <summary>
        /// Keeps the closest join seen so far; a candidate wins only if it is strictly closer, so
        /// on a tie the one checked first stays. Each candidate sets only one of SegmentFront and
        /// SegmentBack, which marks the end of the line it joins.
        /// </summary>
        private static void ProcessSqrDistance(

          ref double SqrMinDist,

          ref FenbeRex.ImpedanceCurve SegmentFront,

          ref FenbeRex.ImpedanceCurve SegmentBack,

          ref bool Reverse,
          float SqrDist1Front,
          FenbeRex.ImpedanceCurve NewFrontSegment,
          FenbeRex.ImpedanceCurve NewBackSegment,
          bool ShouldReverse

        )

        {

            if (SqrDist1Front < SqrMinDist)

            {

                SqrMinDist = SqrDist1Front;

                SegmentFront = NewFrontSegment;

                SegmentBack = NewBackSegment;

                Reverse = ShouldReverse;

            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Takes the characteristic from the fault calculator's results (ImpedanceCurve
        /// segments): arcs are split at their breaks, then the pieces are chained into one line,
        /// each time joining the piece whose end lies nearest to either open end of the chain.
        /// </summary>
        internal void SetDataFromResults(ArrayList Results)
        {
            // Only non-null segments with at least one point are split and collected.
            ArrayList Segments = new ArrayList();
            if (null != Results)
            {
                foreach (object Item in Results)
                {
                    FenbeRex.ImpedanceCurve Segment = Item as FenbeRex.ImpedanceCurve;
                    if (null != Segment && null != Segment.Points && 0 < Segment.Points.Length)
                    {
                        ProcessArc(Segments, Segment);
                    }
                }
            }
            ArrayList Points = new ArrayList();
            if (0 < Segments.Count)
            {
                // The first collected piece starts the line without reversing; its first point is
                // the open front and its last point the open back.
                PointF Back = AddNewSegmentBack(Points, Segments, (FenbeRex.ImpedanceCurve)Segments[0], false);
                PointF Front = (PointF)Points[0];
                // Each pass removes one segment, so the loop ends after as many passes as there
                // were pieces.
                while (0 < Segments.Count)
                {
                    double SqrMinDist = double.MaxValue;
                    FenbeRex.ImpedanceCurve SegmentFront = null;
                    FenbeRex.ImpedanceCurve SegmentBack = null;
                    bool Reverse = false;
                    foreach (FenbeRex.ImpedanceCurve Segment in Segments)
                    {
                        PointF First = Segment.Points[0];
                        PointF Last = Segment.Points[Segment.Points.Length - 1];
                        // Four checks: a last point near Front fits before the line as it is, and
                        // a first point near Front needs reversing; near Back, a first point fits
                        // as it is and a last point needs reversing.
                        ProcessSqrDistance(ref SqrMinDist, ref SegmentFront, ref SegmentBack, ref Reverse, CMathLib.SqrDistance(Front, Last), Segment, null, false);
                        ProcessSqrDistance(ref SqrMinDist, ref SegmentFront, ref SegmentBack, ref Reverse, CMathLib.SqrDistance(Front, First), Segment, null, true);
                        ProcessSqrDistance(ref SqrMinDist, ref SegmentFront, ref SegmentBack, ref Reverse, CMathLib.SqrDistance(Back, First), null, Segment, false);
                        ProcessSqrDistance(ref SqrMinDist, ref SegmentFront, ref SegmentBack, ref Reverse, CMathLib.SqrDistance(Back, Last), null, Segment, true);
                    }
                    if (null != SegmentFront)
                        Front = AddNewSegmentFront(Points, Segments, SegmentFront, Reverse);
                    else
                        Back = AddNewSegmentBack(Points, Segments, SegmentBack, Reverse);
                }
            }
            // With no usable segments, an empty array is passed.
            SetData((PointF[])Points.ToArray(typeof(PointF)));
        }

        internal override bool IsRxElementOnly()
        {
            return true;
        }
        internal override void ApplyPropertyChanges()
        {
            LinePen = m_Properties.GetPen(); 
            base.ApplyPropertyChanges();
        }
        #region Overrirde

        internal override string EditPath
        {

            get

            {

                // The edit path is the shared edit-tab format filled with the localized distance
                // text.
                return String.Format(CGraphElement.s_XmlFormatEditTab, FenbeRex.ResourceText.GetText("LordelinGr_Distance"));

            }
        }

        /// <summary>
        /// Enabled only if its own flag is set and, when it has an owner, the owner and Top are
        /// both enabled.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                if (m_Enabled)
                {
                    if ((null == m_OwnerElement) || (m_OwnerElement.m_Enabled && Top.m_Enabled))
                    {
                        return true;
                    }
                }
                return false;

            }
        }
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            if (!Enabled)
            {
                return;
            }
            // Skips the path while it has no points; the base painting runs either way.
            if (0 < m_Path.PointCount)
            {
                g.DrawPath(m_LinePen, m_Path);

            }
            base.OnPaint(ptOffset, g);
        }
        #endregion
    }
}
//<!KNOWTOP-14812 - KNOWUDM-134: INTERGRATE CHARACTERISTICS INTO Z REPRESENTATIONS

/// <summary>
/// This class if the ElementsCharacteristic Class
/// </summary>
///
namespace LorraTix
{
    /// <summary>
    /// Groups the characteristic curves of a distance relay and registers itself with the relay
    /// when constructed.
    /// </summary>
    public class CElementCharacteristics : FenbeRex.ElementBase, FenbeRex.ExemptElement
    {
        private DistanceRelay m_ParentRelay;

        /// <summary>
        /// Two curves for each characteristic name, one in each dictionary; SetCharacteristicData
        /// feeds the first list to m_Characteristics1 and the second to m_Characteristics2.
        /// </summary>
        private Dictionary<string, CElementCharacteristicCurve> m_Characteristics1 = new Dictionary<string, CElementCharacteristicCurve>();

        private Dictionary<string, CElementCharacteristicCurve> m_Characteristics2 = new Dictionary<string, CElementCharacteristicCurve>();

        #region Constructors/Destructors

        public CElementCharacteristics(

          CGraphElementProperties Properties,

          DistanceRelay Parent

        ):

        base(Properties)

        {

            m_ParentRelay = Parent;

            m_ParentRelay.Add(this);

        }

        #endregion
        internal override bool IsRxElementOnly()
        {
            return true;
        }

        /// <summary>
        /// Properties
        /// </summary>

        #region Properties
        internal void CreateCharacteristic(string name)
        {

            // Each curve gets its own clone of this element's properties and adds itself to this
            // element; Dictionary.Add throws if the name is already present.
            CElementCharacteristicCurve Curve1 = new CElementCharacteristicCurve(

            Properties.Clone() as CGraphElementProperties,name, this);

            m_Characteristics1.Add(name, Curve1);
            Curve1 = new CElementCharacteristicCurve(

            Properties.Clone() as CGraphElementProperties, name, this);

            m_Characteristics2.Add(name, Curve1);
        }
        /// <summary>
        /// Checks only the first dictionary; true when a non-null curve is stored under the name.
        /// </summary>
        internal bool NeedsCharacteristicData(string name)
        {

            CElementCharacteristicCurve Curve;


                bool ret =  m_Characteristics1.TryGetValue(name, out Curve)
                    && (null != Curve);


            return ret;

        }

        /// <summary>
        /// A name missing from a dictionary is skipped for that dictionary without an error.
        /// </summary>
        internal void SetCharacteristicData(string name, ArrayList Pts1,ArrayList Pts2)
        {

            CElementCharacteristicCurve Curve;

            // find it:

            if (m_Characteristics1.TryGetValue(name, out Curve) && null != Curve)
            {

                Curve.SetDataFromResults(Pts1);

            }
            if (m_Characteristics2.TryGetValue(name, out Curve) && null != Curve)
            {
                
                Curve.SetDataFromResults(Pts2);


            }

        }

        /// <summary>
        /// Sets the enabled flag on both curves for the name; an unknown name changes nothing.
        /// </summary>
        internal void SetEnable(string element,bool enable)
        {
            CElementCharacteristicCurve Curve;
            if (m_Characteristics1.TryGetValue(element, out Curve) && null != Curve)
            {
                Curve.Enabled = enable;
            }
            if (m_Characteristics2.TryGetValue(element, out Curve) && null != Curve)
            {
                Curve.Enabled = enable;
            }
        }
        /// <summary>
        /// Needs its own flag, an enabled owner and Top when it has an owner, and at least one
        /// enabled child curve in childElements2; with no child curves it reports false.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                if (m_Enabled)
                {
                    if ((null == m_OwnerElement) || (m_OwnerElement.m_Enabled && Top.m_Enabled))
                    {
                        foreach (LorraTix.CElementCharacteristicCurve Curve in childElements2)
                        {
                            if (Curve.Enabled)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;

            }
        }
        internal override void ApplyPropertyChanges()
        {
            // Properties whose m_Version is below 12.5008 have their label settings copied from
            // the current defaults before the base applies them.
            if (12.5008f > m_Properties.m_Version)
            {
                LorraTix.CGraphElementProperties gep = GetDefaultProperties();
                // V12.5008 SP2 , copy all default properties:
                m_Properties.m_LabelProperties.Copy(gep.m_LabelProperties);
            }

            base.ApplyPropertyChanges();
        }

        /// <summary>
        /// Default Properties Section
        /// </summary>
        internal readonly static string s_DeviceName = "Element Characteristics";
        internal readonly static string s_DeviceDisplayName = FenbeRex.ResourceText.GetText("LordelinGr_Element_Characteristics");
        protected static CGraphElementProperties s_DefaultProperty = null;
        #region Default Properties
        /// <summary>
        /// Uses the first child of the distance relay element's template properties, or the
        /// programmed defaults when there is none.
        /// </summary>
        internal static CGraphElementProperties GetDefaultProperties()
        {
            // get templates:
            CGraphElementProperties Templates = FenbeRex.DistanceRelayElement.ResolveDefaultProperties();
            if (0 < Templates.GetChildCount())
            {
                return Templates.GetChild(0);
            }
            // nothing found, returning programmed one:
            return GetProgrammedDefaultProperties();
        }
        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
				// Built once and cached in s_DefaultProperty, so every caller gets the same
				// instance.
				if( s_DefaultProperty == null )
				{
                    s_DefaultProperty = new CGraphElementProperties(s_DeviceName, s_DeviceDisplayName,
                        DistanceRelay.s_ColorSequence, FenbeRex.ElementLabelProperties.AutoLocation(), FenbeRex.ElementLabelProperties.LayoutMode(), typeof(CElementCharacteristics));
				}
                return s_DefaultProperty;
}
        #endregion
        #endregion
    }
}
