using LorraTix;

namespace FenbeRex
{
    public class ConnectedElement : ConstantCurrentLine
    {
        #region constructors
        public ConnectedElement(CGraphElementProperties Properties)
            : base(Properties)
		{
		}
        #endregion
        #region properties
        /// <summary>
        /// Always reports a connection to the previous element.
        /// </summary>
        internal override bool ConnectToPrevious
        {
            get { return true; }
        }
        #endregion
    }
}
