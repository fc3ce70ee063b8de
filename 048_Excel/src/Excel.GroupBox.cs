/*
 * Exposes a group-box control on an Excel sheet to managed code as a late-bound COM interface, so
 * a caller can read and change its position, size, text and flags and can run actions such as
 * copy, cut, delete and restacking. Each member is reached through IDispatch by its DispId, so the
 * number decides which server member runs, not the member order or the C# name. Strings cross as
 * BSTRs, loosely typed values as VARIANTs, and object results as interface pointers that the
 * runtime wraps. No state is kept on the managed side, and each get, set or call goes straight to
 * the host.
 */
namespace Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID identifies the dispinterface when the runtime casts a COM object to it. FHidden
    /// hides it from type-library browsers. InterfaceIsIDispatch means no vtable layout is assumed,
    /// so members may be reordered, but each DispId must stay exactly as the server defines it.
    /// </summary>
    [ComImport, Guid("00020889-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface GroupBox
    {
        /// <summary>
        /// Marshaled back as an interface pointer and wrapped by the runtime as the typed
        /// Application interface.
        /// </summary>
        [DispId(0x94)]
        Application Application { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x94)] get; }

        [DispId(0x95)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x95)] get; }

        /// <summary>
        /// Parent is typed only as object and marshaled as IDispatch, so callers must cast it or
        /// use dynamic to reach the container's members.
        /// </summary>
        [DispId(150)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(150)] get; }

        /// <summary>
        /// Read-only, like TopLeftCell below. The result comes back as a Range interface pointer.
        /// </summary>
        [DispId(0x267)]
        Range BottomRightCell { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x267)] get; }

        /// <summary>
        /// Each settable property declares a getter and a setter under the same DispId. The [param:
        /// In] on a setter marks the value as sent one way to the server.
        /// </summary>
        [DispId(600)]
        bool Enabled { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(600)] get; [param: In] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(600)] set; }

        /// <summary>
        /// Height, Left, Top and Width are doubles. Each assignment is sent to the host as a
        /// property put.
        /// </summary>
        [DispId(0x7b)]
        double Height { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x7b)] get; [param: In] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x7b)] set; }

        [DispId(0x1e6)]
        int Index { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x1e6)] get; }

        [DispId(0x7f)]
        double Left { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x7f)] get; [param: In] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x7f)] set; }

        /// <summary>
        /// Replace is an optional VARIANT. Leaving it out in C# sends Type.Missing, which COM
        /// receives as a missing argument. The result comes back as a VARIANT boxed in object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xeb)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Select([MarshalAs(UnmanagedType.Struct)] [In, Optional] object Replace);

        [DispId(0x10d)]
        bool Locked { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x10d)] get; [param: In] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x10d)] set; }

        /// <summary>
        /// Duplicate returns an IDispatch-wrapped object typed only as object. Cast it or use
        /// dynamic to work with the copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x40f)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Duplicate();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x227)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Copy();
        /// <summary>
        /// When C# callers leave the arguments out, the declared defaults xlPrinter and xlPicture
        /// are compiled in. The server therefore receives both enum values, not missing-argument
        /// markers.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0xd5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CopyPicture([In] XlPictureAppearance Appearance = XlPictureAppearance.xlPrinter, [In] XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x235)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Cut();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x75)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Delete();
        /// <summary>
        /// All four arguments are optional VARIANTs, and any one that is left out reaches the
        /// server as a missing argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x1f9)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CheckSpelling([Optional, In, MarshalAs(UnmanagedType.Struct)] object CustomDictionary, [Optional, In, MarshalAs(UnmanagedType.Struct)] object IgnoreUppercase, [Optional, In, MarshalAs(UnmanagedType.Struct)] object AlwaysSuggest, [Optional, In, MarshalAs(UnmanagedType.Struct)] object SpellLang);
        /// <summary>
        /// Placement is an untyped VARIANT in both directions. The value read back is a boxed
        /// object that must be unboxed to its actual type.
        /// </summary>
        [DispId(0x269)]
        object Placement { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x269)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x269)] set; }

        /// <summary>
        /// Name, Caption, Text and OnAction all cross the boundary as BSTRs in both directions.
        /// </summary>
        [DispId(110)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(110)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(110)] set; }

        [DispId(0x26a)]
        bool PrintObject { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x26a)] get; [param: In] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x26a)] set; }

        /// <summary>
        /// SendToBack and BringToFront, like Copy, Cut and Delete, take no arguments and return the
        /// server's VARIANT result boxed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x25d)]
        object SendToBack();
        [DispId(0x26c)]
        Range TopLeftCell { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x26c)] get; }

        [DispId(0x7e)]
        double Top { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x7e)] get; [param: In] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x7e)] set; }

        [DispId(0x22e)]
        bool Visible { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x22e)] get; [param: In] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x22e)] set; }

        [DispId(0x7a)]
        double Width { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x7a)] get; [param: In] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x7a)] set; }

        /// <summary>
        /// Index and ZOrder have getters only, so assigning to them does not compile.
        /// </summary>
        [DispId(0x26e)]
        int ZOrder { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x26e)] get; }

        [DispId(0x5f8)]
        ShapeRange ShapeRange { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x5f8)] get; }

        [DispId(0x8b)]
        string Caption { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x8b)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x8b)] set; }

        /// <summary>
        /// IndexerName makes this indexer appear as Characters in metadata, while C# reads it as
        /// box[start, length]. Either argument may be passed as Type.Missing to leave it
        /// unspecified.
        /// </summary>
        [IndexerName("Characters")]
        [DispId(0x25b)]
        Characters this[[Optional, In, MarshalAs(UnmanagedType.Struct)] object Start, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Length] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x25b)] get; }

        [DispId(0x268)]
        bool LockedText { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x268)] get; [param: In] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x268)] set; }

        /// <summary>
        /// OnAction is flagged hidden in the type library, so object browsers omit it. It can still
        /// be called through its DispId like any other member.
        /// </summary>
        [DispId(0x254)]
        string OnAction { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [DispId(0x254)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [TypeLibFunc(TypeLibFuncFlags.FHidden)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x254)] set; }

        [DispId(0x8a)]
        string Text { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x8a)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x8a)] set; }

        /// <summary>
        /// Accelerator is an untyped VARIANT, so the getter returns whatever boxed type the server
        /// supplies.
        /// </summary>
        [DispId(0x34e)]
        object Accelerator { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x34e)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x34e)] set; }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x25a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object BringToFront();
        [DispId(0x462)]
        bool Display3DShading { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x462)] get; [param: In] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x462)] set; }

        /// <summary>
        /// PhoneticAccelerator follows the same VARIANT rules as Accelerator: write a boxed value
        /// and unbox what comes back.
        /// </summary>
        [DispId(0x461)]
        object PhoneticAccelerator { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x461)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(0x461)] set; }
    }
}
