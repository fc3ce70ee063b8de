using System.Collections;

namespace FenbeRex
{
    /// <summary>
    /// Non-generic IComparer, so it can be handed to APIs that sort object collections such as
    /// ArrayList.Sort. The ordering comes entirely from RenvaRex.StringTools.NorritixStringCompare.
    /// </summary>
    public class EtapStringComparer : IComparer
    {
        // Class members
        ScenarioHost _m;

        #region Constructor
        //---------------------------------------------------
        // Constructor
        //---------------------------------------------------
        public EtapStringComparer( ScenarioHost m )
        {
            // The host is only stored; Compare never reads it, so ordering does not depend on it.
            _m = m;
        }
        #endregion

        #region Public member method
        //---------------------------------------------------
        // Compare - class member method
        //---------------------------------------------------
        int IComparer.Compare(object x, object y)
        {
            // *********************************************************
            // As defined by the IComparer interface, Compare
            //      returns < 0 if x < y
            //      returns = 0 if x = y
            //      returns > 0 if x > y
            // *********************************************************
            return RenvaRex.StringTools.NorritixStringCompare(x, y);
        }
        #endregion
    }
}
