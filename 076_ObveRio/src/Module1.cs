/*
 * Declares static fields shared by the partial Module1 class, each marked FixedAddressValueType so
 * its storage stays at one address that garbage collection never moves.
 */
using System.Runtime.CompilerServices;

internal partial class Module1
{
    [FixedAddressValueType]
    internal static a.il aka;
    [FixedAddressValueType]
    internal static int bcw;

    [FixedAddressValueType]
    internal static b.Progress.State bcz;
    [FixedAddressValueType]
    internal static bool bdb;
    [FixedAddressValueType]
    internal static b.Progress.State bde;
    [FixedAddressValueType]
    internal static int bdg;
    [FixedAddressValueType]
    internal static b.Progress.State bdj;
    [FixedAddressValueType]
    internal static b.Progress.State bdm;

    /// <summary>
    /// An untyped unmanaged pointer, so any code reading or writing it must run in an unsafe
    /// context.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* beg;
    [FixedAddressValueType]
    internal static int beh;
}
