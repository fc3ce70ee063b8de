/*
 * Numbers four members 0 to 3, from DeviceType first to Dummy last at 3.
 */
namespace MelraTo
{
    using System;
    using System.Runtime.CompilerServices;

    public enum UREditInterlockColumns
    {
        DeviceType,
        DeviceID,
        Action,
        Dummy
    }
}
