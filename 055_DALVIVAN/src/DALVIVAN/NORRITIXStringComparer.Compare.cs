using System.Collections.Generic;

namespace DALVIVAN
{
    /// <summary>Orders strings as the suite's grids do: numbers inside the text by value (RenvaRex.StringTools).</summary>
    public partial class NORRITIXStringComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            return RenvaRex.StringTools.NorritixStringCompare(x, y);
        }
    }
}
