using LorraTix;
using System.Xml.Serialization;
using BrivoLor;

namespace FenbeRex
{
    /// <summary>
    /// Arc element whose enabled state follows its TripCurvePair parent.
    /// </summary>
    public class LinkedGraphElement : ParentedArcElement
    {

        public LinkedGraphElement(TripCurvePair ParentElement, CurveElement2 Prev, CurveElement2 Next, CGraphElementProperties Properties) : base(ParentElement, Prev, Next, Properties) 
        { 
        }



        #region Properties

        /// <summary>
        ///     Returns true when both the parent element and this element are enabled.
        ///     Setting has no effect.
        /// </summary>
        /// <value></value>
        public override bool Enabled
        {
            get
            {
                // A disabled parent hides this element's own state; that state still applies once
                // the parent is enabled again.
                return (parentElement.Enabled && base.Enabled);
            }//get
            set
            { ;}//set
        }//Enabled

        #endregion

        #region Methods

        internal override object Clone()
        {
            return null;
        }
        #endregion
    }
}
