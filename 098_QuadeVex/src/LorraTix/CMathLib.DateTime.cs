using System;

namespace LorraTix {

  /// <summary>
  /// DateTime forms of the range tests (missing from the first commit; called by RenvaRex's
  /// DateTimeOverlapChecker): exact comparisons, ends in either order.
  /// </summary>
  public partial class CMathLib {
    static public bool ValueInRange(DateTime val,DateTime val1,DateTime val2) {
      if(val == val1 || val == val2)
        return true;
      return ValueInsideRange(val,val1,val2);
    }

    static public bool ValueInsideRange(DateTime val,DateTime val1,DateTime val2) {
      if(val1 < val2)
        return(val2 > val && val1 < val);
      return(val2 < val && val1 > val);
    }
  }
}
