/*
 * Declares a managed view of an Excel outline object, so .NET code can read and set its outline
 * options and show levels through COM.
 */
namespace Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceType 2 makes this a dispatch-only interface, so each call goes through IDispatch by
    /// its DispId rather than by member order, and the Guid must match the interface Excel exposes.
    /// </summary>
    [ComImport, TypeLibType((short) 0x1000), Guid("000208AB-0000-0000-C000-000000000046"), InterfaceType((short) 2)]
    public interface Outline
    {
        [DispId(148)]
        Excel.Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(148)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(149)]
        Excel.XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(149)] get; }
        /// <summary>
        /// The parent comes back as a bare IDispatch, so callers receive a plain object and must
        /// cast it themselves.
        /// </summary>
        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(959)]
        bool AutomaticStyles { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(959)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(959)] [param: In] set; }
        /// <summary>
        /// Both level arguments and the result are marshalled as VARIANTs, and either argument may
        /// be left out.
        /// </summary>
        [DispId(960), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object ShowLevels([MarshalAs(UnmanagedType.Struct), In, Optional] object RowLevels, [MarshalAs(UnmanagedType.Struct), In, Optional] object ColumnLevels);
        [DispId(961)]
        Excel.XlSummaryColumn SummaryColumn { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(961)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(961)] [param: In] set; }
        [DispId(902)]
        Excel.XlSummaryRow SummaryRow { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(902)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(902)] [param: In] set; }
    }
}
