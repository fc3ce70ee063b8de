/*
 * Declares the COM dispatch interface through which .NET code drives an Excel line drawing object:
 * arrowheads, border, position and size, cell anchoring, clipboard, z-order and selection. Because
 * it is IDispatch-only, each call is routed through IDispatch::Invoke by its DispId rather than by
 * vtable slot, so the DispIds must match the type library while member order is free. Members
 * typed object travel as VARIANTs.
 */
namespace Excel
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means the runtime never implements this interface itself; it only wraps an
    /// existing COM object whose dispinterface has this GUID.
    /// </summary>
    [ComImport, Guid("0002089A-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Line
    {
        /// <summary>
        /// The arrowhead properties are VARIANTs, so the interop layer accepts any value and does
        /// no range check on them.
        /// </summary>
        [DispId(0x263)]
        object ArrowHeadLength { [return: MarshalAs(UnmanagedType.Struct)] get; [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(0x264)]
        object ArrowHeadStyle { [return: MarshalAs(UnmanagedType.Struct)] get; [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(0x265)]
        object ArrowHeadWidth { [return: MarshalAs(UnmanagedType.Struct)] get; [param: MarshalAs(UnmanagedType.Struct), In] set; }
        [DispId(0x95)]
        XlCreator Creator { get; }
        [DispId(0x267)]
        Range BottomRightCell { [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// TypeLibFunc(0x40) marks both accessors hidden; listing the setter first is harmless
        /// because dispatch goes by DispId.
        /// </summary>
        [DispId(0x254)]
        string OnAction { [TypeLibFunc(0x40)] [param: In, MarshalAs(UnmanagedType.BStr)] set; [TypeLibFunc(0x40)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x269)]
        object Placement { [param: MarshalAs(UnmanagedType.Struct), In] set; [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(0x26c)]
        Range TopLeftCell { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x26e)]
        int ZOrder { get; }

        [DispId(0x94)]
        Application Application { [return: MarshalAs(UnmanagedType.Interface)] get; }


        [DispId(0x5f8)]
        ShapeRange ShapeRange { [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(0x80)]
        Border Border { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x258)]
        bool Enabled { set; get; }
        [DispId(0x7b)]
        double Height { set; get; }
        [DispId(0x1e6)]
        int Index { get; }
        [DispId(0x7f)]
        double Left { set; get; }
        [DispId(0x10d)]
        bool Locked { set; get; }
        [DispId(110)]
        string Name { [param: In, MarshalAs(UnmanagedType.BStr)] set; [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x26a)]
        bool PrintObject { set; get; }
        [DispId(150)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x25a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object BringToFront();
        [DispId(0x227)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Copy();
        /// <summary>
        /// The C# compiler fills omitted arguments at the call site, so the COM side always
        /// receives both values.
        /// </summary>
        [DispId(0xd5)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object CopyPicture([In] XlPictureAppearance Appearance = XlPictureAppearance.xlPrinter, [In] XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture);
        [DispId(0x235)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Cut();
        [DispId(0x75)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Delete();
        /// <summary>
        /// Duplicate returns a raw IDispatch, so the caller must cast it to the expected interface
        /// before using typed members.
        /// </summary>
        [DispId(0x40f)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Duplicate();
        /// <summary>
        /// An omitted Replace is sent as a missing-argument VARIANT, leaving Excel to apply its own
        /// default.
        /// </summary>
        [DispId(0xeb)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Select([In, Optional, MarshalAs(UnmanagedType.Struct)] object Replace);
        [DispId(0x25d)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SendToBack();
        [DispId(0x7e)]
        double Top { set; get; }

        [DispId(0x22e)]
        bool Visible { set; get; }
        [DispId(0x7a)]
        double Width { set; get; }
    }
}
