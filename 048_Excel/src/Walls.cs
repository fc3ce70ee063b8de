namespace Excel
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Contains methods, properties, and events associated with the <c>Walls</c> class. (Walls)
    /// </summary>
    [TypeLibType((short)4096)]
    [Guid("000208C8-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface Walls
    {
        /// <summary>
        /// Gets the associated application. (Application)
        /// </summary>
        [DispId(148)]
        Application Application
        {
            // Calls go through IDispatch::Invoke by DispId, so the DispId picks the member, not
            // its name or position. Changing a DispId makes this call a different member.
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
            // There is no MarshalAs here, so the return value uses the default marshaling for
            // XlCreator.
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(149)]
            get;
        }

        /// <summary>
        /// Gets the parent. (Parent)
        /// </summary>
        [DispId(150)]
        object Parent
        {
            // The parent comes back as a plain IDispatch typed as object. Callers must cast it or
            // use late binding, because its concrete type is not fixed by this declaration.
            [DispId(150)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Gets the name. (Name)
        /// </summary>
        [DispId(110)]
        string Name
        {
            // The marshaler turns the returned BSTR into a managed string.
            [DispId(110)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Selects an object as a unit. (Select)
        /// </summary>
        /// <returns>Object</returns>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(235)]
        object Select();

        /// <summary>
        /// Gets the border. (Border)
        /// </summary>
        [DispId(128)]
        Border Border
        {
            // Each read is a separate Invoke call that hands back a COM object wrapped for managed
            // use.
            [DispId(128)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Clears the formatting of an object. (ClearFormats)
        /// </summary>
        /// <returns>Object</returns>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(112)]
        object ClearFormats();

        /// <summary>
        /// Gets the interior. (Interior)
        /// </summary>
        [DispId(129)]
        Interior Interior
        {
            // Like Border, every access makes a fresh dispatch call rather than reading a cached
            // field.
            [DispId(129)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Gets an object that represents the formatting for a shape fill. Read-only. (Fill)
        /// </summary>
        [DispId(1663)]
        ChartFillFormat Fill
        {
            // Fill is read-only here: there is no setter to dispatch to.
            [DispId(1663)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }


        /// <summary>
        /// Gets or sets the picture type. (PictureType)
        /// </summary>
        [DispId(161)]
        object PictureType
        {
            // Struct means the value crosses as a VARIANT, so the managed type of the result
            // depends on what the application returns.
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            [DispId(161)]
            get;
            // The value is marshaled into a VARIANT and sent one way only. The application, not
            // this declaration, decides which values it accepts.
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(161)]
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In]
            set;
        }

        /// <summary>
        /// Inserts the contents of the Clipboard into the object. (Paste)
        /// </summary>
        [DispId(211)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Paste();

        /// <summary>
        /// Gets or sets the picture unit. (PictureUnit)
        /// </summary>
        [DispId(162)]
        object PictureUnit
        {
            // PictureUnit is exchanged as a VARIANT, the same way as PictureType.
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(162)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            // The value is passed in only and is not copied back to the caller.
            [DispId(162)]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
