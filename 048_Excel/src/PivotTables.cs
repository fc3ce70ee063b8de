/*
 * Declares a late-bound COM view of a collection of PivotTable objects. Because InterfaceType(2)
 * is InterfaceIsIDispatch, every member is called through IDispatch by its DispId, so these
 * numbers must match the server's. Callers read Count, fetch entries with Item or a foreach over
 * GetEnumerator, and create new entries with Add.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Excel;

namespace Excel
{
    //
    // Abstract: 
    //		Represents a collection of PivotTable objects.
    // 
    [TypeLibType(0x1000)]
    [Guid("00020873-0000-0000-C000-000000000046")]
    [ComImport]
    [InterfaceType(2)]
    public interface PivotTables
    {
        /// <summary>
        /// Application, Creator and Parent use DispIds 148, 149 and 150, the same numbers PlotArea
        /// gives its members of those names.
        /// </summary>
        [DispId(148)]
        Application Application
        {
            [DispId(148)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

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

        [DispId(118)]
        int Count
        {
            [DispId(118)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Index is marshalled as a VARIANT, so any value a VARIANT can carry is passed to the
        /// server as it is, and the server decides how to read it.
        /// </summary>
        [DispId(170)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        PivotTable Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the returned COM
        /// enumerator in an IEnumerator, which lets C# foreach walk the collection.
        /// </summary>
        [TypeLibFunc(1024)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// PivotCache and TableDestination are required, while the three Optional object parameters
        /// are VARIANTs that a caller may omit.
        /// </summary>
        [DispId(181)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        PivotTable Add(
            [In][MarshalAs(UnmanagedType.Interface)] PivotCache PivotCache,
            [In][MarshalAs(UnmanagedType.Struct)] object TableDestination,
            [MarshalAs(UnmanagedType.Struct)][In][Optional] object TableName,
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadData,
            [In][Optional][MarshalAs(UnmanagedType.Struct)] object DefaultVersion
        );
    }
}
