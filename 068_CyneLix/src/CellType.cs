/*
 * Defines the kinds of value a report cell can hold, each with a fixed integer code.
 */
using System;


namespace CyneLix
{
    /// <summary>
    /// Explicit numbers keep each member's code unchanged if members are reordered.
    /// </summary>
    public enum CellType {Text =0, Integer=1, Float=2, Currency=3, Date=4, Time=5, DateTime=6 };

}
