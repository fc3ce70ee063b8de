namespace Excel
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The <c>Watch</c> class. (Watch)
    /// </summary>
    [Guid("00024457-0000-0000-C000-000000000046")]
    [TypeLibType((short)4096)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface Watch
    {
        /// <summary>
        /// Gets the associated application. (Application)
        /// </summary>
        [DispId(148)]
        Application Application
        {
            // Application, Creator and Parent use DispIds 148, 149 and 150 in every interface
            // here. Those numbers are what the dispatch calls rely on.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(148)]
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
            // The parent is returned as IDispatch, so callers need a cast or late binding to use
            // it.
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(150)]
            get;
        }

        /// <summary>
        /// Gets the data source that this watch is associated with. (Source)
        /// </summary>
        [DispId(222)]
        object Source
        {
            // Source is a VARIANT, so the managed object type follows whatever the application
            // stored when the watch was added.
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(222)]
            get;
        }

        /// <summary>
        /// Deletes the watch. (Delete)
        /// </summary>
        [DispId(117)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Delete();
    }
}
