using System.Collections;
using System.Drawing;
using LorraTix;

#pragma warning disable 168

namespace FenbeRex
{
    public class ClippedPolylineShape : AdjustableTripUnit
    {
        #region Constructor(s)

        /// <summary>
        /// Constructor for class ClippedPolylineShape
        /// </summary>
        public ClippedPolylineShape(CompositeGraphElement ParentShape, TripCurvePair ParentElement)
            : base(ParentShape, ParentElement)
        {

        }

        #endregion


        /// <summary>
        /// This function adds the last endpoint to the given array.  It is used if the 
        /// last element of the clipping was necessary.
        /// </summary>
        protected override void AddClippedPathModification(PointF EndPoint, ArrayList Tmp)
        {
            //Take care of case where we have a duplicated endpoint.  Drop one of them.
            //While we're at it, we will bump the second endpoint to the proper Y value 
            //(to cover roundoffs at the boundary)
            int nMax = aun.Length - 1;
            // Only acts with at least four points whose last two share an X while the two before
            // differ; e.g. X values 1, 2, 3, 3 give nMax 3 and pass.
            if ((2 < nMax) &&
                (CMathLib.FloatEqual(aun[nMax].X, aun[nMax - 1].X)) &&
                (!CMathLib.FloatEqual(aun[nMax - 1].X, aun[nMax - 2].X)))
            {
                Tmp.Add(new PointF(EndPoint.X, aun[nMax].Y));
            }
        }


        public override bool IsElementVisible
        {
            get
            {
                // A null or empty aun hides the shape even when the base reports it visible.
                return ((base.IsElementVisible) && (null != aun) && (0 < aun.Length));
            }
        }
    }
}
