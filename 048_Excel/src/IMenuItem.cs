/*
 * Declares the COM contract for a single Excel menu item. Through it a caller reads and writes the
 * item's caption, check mark, enabled state, help file and context number, action text and status
 * text, and can delete the item. Strings cross as BSTRs and flags as bools. The members are called
 * through their slots in declaration order, which must be kept.
 */
#pragma warning disable 1591

namespace Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("00020868-0001-0000-C000-000000000046")]
    [TypeLibType(4112)]
    public interface IMenuItem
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
        /// Checked and Enabled are plain bools, and the In attribute on each setter marks the value
        /// as flowing only from .NET to the COM object.
        /// </summary>
        [DispId(599)]
        bool Checked { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        [DispId(600)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        /// <summary>
        /// HelpContextID and HelpFile are separate properties, and each is set on its own.
        /// </summary>
        [DispId(355)]
        int HelpContextID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()] set; }

        [DispId(360)]
        string HelpFile { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()][param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Index has only a getter, so an item's position cannot be changed through this interface.
        /// </summary>
        [DispId(486)]
        int Index { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// OnAction and StatusBar are BSTR strings in both directions; a null .NET string is
        /// marshalled as a null BSTR.
        /// </summary>
        [DispId(596)]
        string OnAction { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()][param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(386)]
        string StatusBar { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In()][param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
