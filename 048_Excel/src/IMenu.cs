/*
 * Declares the COM contract through which .NET code works with one Excel menu: reading its owners
 * and item list, and changing its caption and enabled state. The runtime calls each member through
 * its slot in declaration order, so members must not be reordered and none may be inserted between
 * them.
 */
#pragma warning disable 1591

namespace Excel
{

    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("00020866-0001-0000-C000-000000000046")]
    [TypeLibType(4112)]
    public interface IMenu
    {
        [DispId(148)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(149)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(139)]
        string Caption { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Delete has no DispId attribute, unlike its neighbours, but its place in the order still
        /// fixes the slot through which it is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [DispId(600)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(486)]
        int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(593)]
        MenuItems MenuItems { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
