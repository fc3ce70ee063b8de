/*
 * Defines an FLA marker element for a three-winding transformer, passing properties and parent to
 * FlaMarkerElement and overriding the get accessors of two flagged properties.
 */
using System;
using FenbeRex;

namespace LorraTix
{
    public class CTransformer3wFLAElement : FlaMarkerElement
    {
		#region Constructors

        public CTransformer3wFLAElement(CGraphElementProperties Properties, CTransformer Parent)
			: base(Properties, Parent)
		{
		}

        #endregion Constructors

        #region Properties

        #region Public

        #region Browsable

        [PropertyFlag]
        public override float PosXoverR/*%*/
        {
            get { return base.PosXoverR; }
        }

        [PropertyFlag]
        public override String XFMRType /*%*/
        {
            // Always reports an empty transformer type instead of the base class value.
            get { return String.Empty; }
        }

        #endregion Browsable

        #endregion Public

        #endregion Properties
    }
}
