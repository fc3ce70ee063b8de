/*
 * Defines an inrush curve element for a two-winding transformer: the constructor hands properties
 * and parent to InrushCurveElement, and two flagged properties are overridden to ignore writes.
 */
using FenbeRex;

namespace LorraTix
{
    public class CTransformer2wInrushElement : InrushCurveElement
    {
        #region Constructors

        public CTransformer2wInrushElement(CGraphElementProperties Properties, CTransformer Parent)
			: base(Properties, Parent)
		{
		}

        #endregion Constructors

        #region Properties

        #region Public

        #region Browsable

        [PropertyFlag]
        public override string TerConnectionString
        {
            // Always reports an empty connection string; the empty setter drops any assigned
            // value.
            get { return string.Empty; }
            set { }
        }

        [PropertyFlag]
        public override string TypeName
        {
            get { return base.TypeName; }
            set { }
        }

        #endregion Browsable

        #endregion Public

        #endregion Properties
    }
}
