/*
 * Declares the COM contract for one Excel menu bar. Through it a caller reads the bar's owners,
 * learns whether it is built in and reaches its Menus collection. A caller can also activate,
 * rename, delete or reset the bar. The runtime forwards each call to the COM object by the
 * member's position in the declaration, so that order is part of the contract.
 */
#pragma warning disable 1591

namespace Excel
{

    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("00020864-0001-0000-C000-000000000046")]
    [TypeLibType(4112)]
    public interface IMenuBar
    {
        [DispId(148)]
        Application Application { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(149)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Activate, Delete and Reset take no arguments and return nothing, so a failing HRESULT
        /// from the COM side reaches the caller only as a thrown exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate();

        [DispId(553)]
        bool BuiltIn { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(139)]
        string Caption { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()][param: MarshalAs(UnmanagedType.BStr)] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [DispId(486)]
        int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(591)]
        Menus Menus { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
    }
}
