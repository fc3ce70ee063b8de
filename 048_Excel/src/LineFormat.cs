/*
 * Declares the dual Office interface for a shape's line formatting: colours, dash and pattern,
 * arrowheads at each end, weight, transparency and visibility. With no InterfaceType attribute the
 * runtime treats it as dual, so early-bound calls use vtable slots in declaration order and these
 * members must keep exactly this sequence, while DispIds serve late-bound callers.
 */
namespace Excel
{
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Core;

    [ComImport, Guid("000C0317-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface LineFormat : _IMsoDispObj
    {
        /// <summary>
        /// Application and Creator lead the list so their slots come before the formatting members;
        /// moving them would shift every later slot.
        /// </summary>
        [DispId(0x60020000)]
        object Application { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x60020001)]
        int Creator { get; }
        [DispId(1)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(100)]
        ColorFormat BackColor { [param: In, MarshalAs(UnmanagedType.Interface)] set; [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x65)]
        MsoArrowheadLength BeginArrowheadLength { set; get; }
        [DispId(0x66)]
        MsoArrowheadStyle BeginArrowheadStyle { set; get; }
        [DispId(0x67)]
        MsoArrowheadWidth BeginArrowheadWidth { set; get; }
        [DispId(0x68)]
        MsoLineDashStyle DashStyle { set; get; }
        [DispId(0x69)]
        MsoArrowheadLength EndArrowheadLength { set; get; }
        [DispId(0x6a)]
        MsoArrowheadStyle EndArrowheadStyle { set; get; }
        [DispId(0x6b)]
        MsoArrowheadWidth EndArrowheadWidth { set; get; }
        [DispId(0x6c)]
        ColorFormat ForeColor { [param: In, MarshalAs(UnmanagedType.Interface)] set; [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6d)]
        MsoPatternType Pattern { set; get; }
        [DispId(110)]
        MsoLineStyle Style { set; get; }
        [DispId(0x6f)]
        float Transparency { set; get; }
        /// <summary>
        /// Visible is MsoTriState rather than bool, so compare it against that enum's values
        /// instead of true or false.
        /// </summary>
        [DispId(0x70)]
        MsoTriState Visible { set; get; }
        [DispId(0x71)]
        float Weight { set; get; }
    }
}
