/*
 * Describes one pickup choice: a DiscreteContinuous kind, an IStep range, the allowed pickup
 * values as strings, and a float Burden.
 */
using System.Collections.Generic;
using DraleLix;
namespace VelneNia
{
    #region IOLPickupRangePickup
    public interface IOLPickupRangePickup
    {
        DiscreteContinuous PikupType { get; set; }
        IStep PickupRange { get; set; }
        List<string> Pickup { get; set; }
        float Burden { get; set; }
    }
    #endregion
}
