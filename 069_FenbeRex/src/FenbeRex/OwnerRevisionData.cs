/*
 * Revision data tied to a ValueFormatter owner; adds nothing to CRevisionData.
 */
using LorraTix;

namespace FenbeRex
{
    public class OwnerRevisionData : CRevisionData
    {
        public OwnerRevisionData(ValueFormatter Owner)
            : base(Owner)
        {
        }
    }
}
