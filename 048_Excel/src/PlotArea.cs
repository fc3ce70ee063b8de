/*
 * Declares a late-bound COM view of a chart's plot area, where every member is dispatched through
 * IDispatch by its DispId. The outer box is exposed as readable and writable Left, Top, Width and
 * Height, and the inner box as read-only Inside values. Border, Interior and Fill hand back
 * formatting objects, and Select and ClearFormats act on the area. Each property's getter and
 * setter carry one DispId, so writing Left and then reading it back reach the same server
 * property.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Excel
{
    //
    // Abstract: 
    //		Represents the plot area of a chart.
    // 
    [Guid("000208CB-0000-0000-C000-000000000046")]
    [TypeLibType(0x1000)]
    [ComImport]
    [InterfaceType(2)]
    public interface PlotArea
    {
        [DispId(148)]
        Application Application
        {
            [DispId(148)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Creator returns an XlCreator enumeration value directly, with no marshalling attribute.
        /// </summary>
        [DispId(149)]
        XlCreator Creator
        {
            [DispId(149)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(150)]
        object Parent
        {
            [DispId(150)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Name comes back as a BSTR and is marshalled to a .NET string.
        /// </summary>
        [DispId(110)]
        string Name
        {
            [DispId(110)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Select and ClearFormats return their result as a VARIANT, which surfaces here as object.
        /// </summary>
        [DispId(235)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        object Select();

        [DispId(128)]
        Border Border
        {
            [DispId(128)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(112)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        object ClearFormats();

        /// <summary>
        /// Each settable dimension shares one DispId between its getter and setter. IDispatch tells
        /// them apart as a property get or a property put, so both accessors must keep the same
        /// number.
        /// </summary>
        [DispId(123)]
        double Height
        {
            [DispId(123)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(123)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Interior and Fill are separate formatting objects with their own DispIds, 129 and 1663,
        /// and both are returned as COM interfaces.
        /// </summary>
        [DispId(129)]
        Interior Interior
        {
            [DispId(129)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1663)]
        ChartFillFormat Fill
        {
            [DispId(1663)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Left and Top place the outer box, and together with Width and Height they describe the
        /// area that the setters move or resize.
        /// </summary>
        [DispId(127)]
        double Left
        {
            [DispId(127)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(127)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(126)]
        double Top
        {
            [DispId(126)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(126)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(122)]
        double Width
        {
            [DispId(122)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [DispId(122)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// InsideLeft, InsideTop, InsideWidth and InsideHeight have only getters, so the inner box
        /// can be read but not set through this interface. Their DispIds run consecutively from
        /// 1667 to 1670.
        /// </summary>
        [DispId(1667)]
        double InsideLeft
        {
            [DispId(1667)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1668)]
        double InsideTop
        {
            [DispId(1668)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1669)]
        double InsideWidth
        {
            [DispId(1669)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1670)]
        double InsideHeight
        {
            [DispId(1670)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
    }
}
