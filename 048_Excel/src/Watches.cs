namespace Excel
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Contains methods, properties, and events associated with the <c>Watches</c> class. (Watches)
    /// </summary>
    [TypeLibType((short)4096)]
    [Guid("00024456-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface Watches
    {
        /// <summary>
        /// Gets the associated application. (Application)
        /// </summary>
        [DispId(148)]
        Application Application
        {
            // The member DispIds are the binding contract with the application. Reordering members
            // here does not change which call is made.
            [DispId(148)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Gets the creator. (Creator)
        /// </summary>
        [DispId(149)]
        XlCreator Creator
        {
            [DispId(149)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Gets the parent. (Parent)
        /// </summary>
        [DispId(150)]
        object Parent
        {
            // This returns IDispatch typed as object, so callers reach its members through a cast
            // or late binding.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [DispId(150)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Adds a new watch for the given data source. (Add)
        /// </summary>
        /// <param name="Source">Data source that will be observed by the watch.</param>
        /// <returns>
        /// New watch. (Watch)
        /// </returns>
        [DispId(181)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        Watch Add([In][MarshalAs(UnmanagedType.Struct)] object Source);


        /// <summary>
        /// Gets the number of items in the collection. (Count)
        /// </summary>
        [DispId(118)]
        int Count
        {
            // Count is returned as an int with default marshaling.
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(118)]
            get;
        }

        /// <summary>
        /// Default item; returns an individual element of the collection. (_Default)
        /// </summary>
        [IndexerName("_Default")]
        [DispId(0)]
        Watch this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
        {
            // DispId 0 is the dispatch default member, so this indexer and get_Item (DispId 170)
            // reach the collection through different entries. The index is a VARIANT, and the
            // application decides which index types and ranges are valid. TypeLibFunc 1024 marks
            // the member non-browsable.
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [TypeLibFunc((short)1024)]
            get;
        }

        /// <summary>
        /// Returns an individual element of a collection. (Item)
        /// </summary>
        /// <param name="Index">Identifies the member of the collection.</param>
        /// <returns>
        /// Watch object. (Watch)
        /// </returns>
        [DispId(170)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Watch get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Gets an enumerator. (_NewEnum)
        /// </summary>
        /// <returns>Type: enumerator</returns>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)1024)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Deletes the watches. (Delete)
        /// </summary>
        [DispId(117)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Delete();
    }
}
