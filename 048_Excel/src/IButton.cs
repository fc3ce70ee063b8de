#pragma warning disable 1591

namespace Excel
{
    /// <summary>
    /// Casting a COM object wrapper to IButton performs a QueryInterface for the GUID below, and it
    /// throws InvalidCastException if the object does not answer. Changing the GUID therefore fails
    /// at run time, not at compile time. The TypeLibType argument is a raw flag value cast to
    /// short.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0002087D-0001-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)(4112))]
    public interface IButton
    {
        
        /// <summary>
        /// This is the first declared member, so it takes the first vtable slot after the IUnknown
        /// and IDispatch methods. DispIds in this interface do not ascend. Slot order follows
        /// declaration alone, so inserting, removing or reordering members shifts every later slot
        /// and breaks early-bound callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Excel.Application Application
        {
            // Each accessor repeats its property's DispId, as every property in this interface
            // does, so keep the two equal when editing. The returned interface pointer is wrapped
            // in a runtime callable wrapper, which holds the COM reference until it is released or
            // collected.
            [System.Runtime.InteropServices.DispIdAttribute(148)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// No MarshalAs attribute is given, so the server's result is read as the XlCreator enum's
        /// underlying integer. A value matching no named member still arrives unchanged, because C#
        /// enums accept any underlying value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(149)]
        Excel.XlCreator Creator
        {
            [System.Runtime.InteropServices.DispIdAttribute(149)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The property is typed object and marshaled as an IDispatch pointer, because the parent's
        /// interface is not fixed here. Callers either cast the result to a known interface, which
        /// performs a QueryInterface, or use it late-bound through dynamic.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent
        {
            [System.Runtime.InteropServices.DispIdAttribute(150)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Only a getter exists. Each read makes a new call to the server and yields a wrapper, so
        /// keep the result in a local when it is needed more than once.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(615)]
        Excel.Range BottomRightCell
        {
            [System.Runtime.InteropServices.DispIdAttribute(615)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The result is a VARIANT unpacked into object, and the shown code gives the value no
        /// meaning, so callers may discard it. PreserveSig is not set, so a failing HRESULT from
        /// the server surfaces as an exception rather than a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(602)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object BringToFront();
        
        /// <summary>
        /// Takes no arguments and returns a VARIANT in object, like the other parameterless actions
        /// on this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(551)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Copy();
        
        /// <summary>
        /// Both defaults are C# optional values, compiled into each calling site. A caller that
        /// omits them passes xlPrinter and xlPicture. Changing a default here affects callers only
        /// after they are recompiled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(213)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object CopyPicture([System.Runtime.InteropServices.InAttribute()] 
        Excel.XlPictureAppearance Appearance = Excel.XlPictureAppearance.xlPrinter, [System.Runtime.InteropServices.InAttribute()] 
        Excel.XlCopyPictureFormat Format = Excel.XlCopyPictureFormat.xlPicture);
        
        /// <summary>
        /// Same shape as Copy: no arguments and a VARIANT result, with any server failure raised as
        /// an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(565)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Cut();
        
        /// <summary>
        /// The managed wrapper for this interface stays alive after the call and is released
        /// separately from whatever the server does to the object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(117)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Delete();
        
        /// <summary>
        /// Unlike the other actions, the result is marshaled as an IDispatch pointer rather than a
        /// VARIANT. It therefore arrives as a COM object wrapper typed object, and must be cast to
        /// an interface (a QueryInterface) or used through dynamic.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1039)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Duplicate();
        
        /// <summary>
        /// No MarshalAs attribute is given, so bool uses the COM interface default, a VARIANT_BOOL,
        /// in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(600)]
        bool Enabled
        {
            [System.Runtime.InteropServices.DispIdAttribute(600)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The In attribute marks the assigned value as flowing to the server only; nothing is
            // copied back into the caller's variable.
            [System.Runtime.InteropServices.DispIdAttribute(600)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The value is a plain double passed by value, and the interface puts no range on it. Any
        /// rejection of negative or oversized values happens in the server and reaches the caller
        /// as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(123)]
        double Height
        {
            [System.Runtime.InteropServices.DispIdAttribute(123)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(123)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Only a getter is declared, so assigning Index is a compile error.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(486)]
        int Index
        {
            [System.Runtime.InteropServices.DispIdAttribute(486)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Left and Top share Height's double marshaling, and each set is a separate server call.
        /// Moving the object on both axes therefore takes two calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(127)]
        double Left
        {
            [System.Runtime.InteropServices.DispIdAttribute(127)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(127)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A VARIANT_BOOL property with get and set, marshaled the same way as Enabled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(269)]
        bool Locked
        {
            [System.Runtime.InteropServices.DispIdAttribute(269)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(269)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Both accessors marshal as BSTR. Assigning a null string passes a null BSTR, and the
        /// interface does not say whether the server accepts one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        string Name
        {
            [System.Runtime.InteropServices.DispIdAttribute(110)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(110)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Both accessors carry the raw TypeLibFunc value 64 in addition to the BSTR marshaling.
        /// The string itself is converted the same way as Name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(596)]
        string OnAction
        {
            [System.Runtime.InteropServices.DispIdAttribute(596)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute((short)(64))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(596)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute((short)(64))]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The property is typed object and marshaled as a VARIANT both ways, so the compiler
        /// checks nothing about the value. Assigning a type the server refuses fails only at run
        /// time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(617)]
        object Placement
        {
            [System.Runtime.InteropServices.DispIdAttribute(617)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(617)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A VARIANT_BOOL property with get and set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(618)]
        bool PrintObject
        {
            [System.Runtime.InteropServices.DispIdAttribute(618)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(618)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Replace is optional. When a C# caller omits it, the compiler passes Type.Missing for
        /// this object parameter on a COM-imported type, and the server sees a missing argument.
        /// Passing null explicitly sends an empty VARIANT instead, which is a different value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(235)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object Select([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.OptionalAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
        object Replace);
        
        /// <summary>
        /// Takes no arguments and returns a VARIANT in object, just as BringToFront does.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(605)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object SendToBack();
        
        /// <summary>
        /// Marshaled as a double, like Left, Height and Width.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(126)]
        double Top
        {
            [System.Runtime.InteropServices.DispIdAttribute(126)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(126)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The getter makes a fresh server call on each read and returns a Range wrapper, just as
        /// BottomRightCell does.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(620)]
        Excel.Range TopLeftCell
        {
            [System.Runtime.InteropServices.DispIdAttribute(620)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A VARIANT_BOOL with get and set. Reading it after a set makes a second server call
        /// rather than using a cached value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(558)]
        bool Visible
        {
            [System.Runtime.InteropServices.DispIdAttribute(558)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(558)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Marshaled as a double like Height, and any limits on the value are applied by the
        /// server, not here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(122)]
        double Width
        {
            [System.Runtime.InteropServices.DispIdAttribute(122)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(122)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Only a getter is declared, so the stacking position can be read through this interface
        /// but not assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(622)]
        int ZOrder
        {
            [System.Runtime.InteropServices.DispIdAttribute(622)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Marshaled as an interface pointer like the other object-returning getters, and wrapped
        /// as a ShapeRange on return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1528)]
        Excel.ShapeRange ShapeRange
        {
            [System.Runtime.InteropServices.DispIdAttribute(1528)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A VARIANT_BOOL property with get and set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1063)]
        bool AddIndent
        {
            [System.Runtime.InteropServices.DispIdAttribute(1063)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1063)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Declared as a VARIANT (object), unlike the bool AutoSize below, so the value's runtime
        /// type is decided by the server. Read it with a type check rather than a direct cast to
        /// bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1525)]
        object AutoScaleFont
        {
            [System.Runtime.InteropServices.DispIdAttribute(1525)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1525)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A plain VARIANT_BOOL, in contrast to AutoScaleFont.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(614)]
        bool AutoSize
        {
            [System.Runtime.InteropServices.DispIdAttribute(614)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(614)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Caption and Text have separate DispIds (139 and 138) and separate accessors, and nothing
        /// in the interface links them. Do not assume that setting one changes the other without
        /// checking against the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(139)]
        string Caption
        {
            [System.Runtime.InteropServices.DispIdAttribute(139)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(139)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// C# cannot declare named indexed properties, so this member is written as an indexer.
        /// IndexerName gives it the metadata name Characters, so its accessor is get_Characters. C#
        /// callers write button[start, length]. The trailing Length can be left out of the
        /// brackets, and an omitted argument reaches the server as a missing value.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Characters")]
        [System.Runtime.InteropServices.DispIdAttribute(603)]
        Excel.Characters this[
        [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.OptionalAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
        object Start, 
        [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.OptionalAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
        object Length] 
        {
            // Only a getter exists. The Characters wrapper it returns is marshaled as an interface
            // pointer.
            [System.Runtime.InteropServices.DispIdAttribute(603)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// All four arguments are optional VARIANTs. Named arguments let a caller supply, for
        /// example, only SpellLang, and every argument left out is sent as a missing value, not as
        /// null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(505)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object CheckSpelling([System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.OptionalAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
        object CustomDictionary, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.OptionalAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
        object IgnoreUppercase, [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.OptionalAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
        object AlwaysSuggest, 
        [System.Runtime.InteropServices.InAttribute()] 
        [System.Runtime.InteropServices.OptionalAttribute()] 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] 
        object SpellLang);
        
        /// <summary>
        /// No setter is declared, so the Font object cannot be replaced through this interface.
        /// Changes have to be made on the returned wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(146)]
        Excel.Font Font
        {
            [System.Runtime.InteropServices.DispIdAttribute(146)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A BSTR string in both directions. It is a separate member from Text and Caption, with
        /// its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(261)]
        string Formula
        {
            [System.Runtime.InteropServices.DispIdAttribute(261)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(261)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A VARIANT in both directions, so any value type compiles, and the server decides which
        /// values are valid.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(136)]
        object HorizontalAlignment
        {
            [System.Runtime.InteropServices.DispIdAttribute(136)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(136)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A VARIANT_BOOL property with get and set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(616)]
        bool LockedText
        {
            [System.Runtime.InteropServices.DispIdAttribute(616)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(616)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Orientation alone carries DispId 134; SendToBack has its own, 605, as on the other shapes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(134)]
        object Orientation
        {
            // The getter returns a VARIANT, the same marshaling as HorizontalAlignment and
            // VerticalAlignment.
            [System.Runtime.InteropServices.DispIdAttribute(134)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter sends the assigned object as a VARIANT. An unsupported value fails only
            // when the server rejects it.
            [System.Runtime.InteropServices.DispIdAttribute(134)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// BSTR in both directions. Reading and writing are separate server calls, so a read right
        /// after a write returns whatever the server stored.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(138)]
        string Text
        {
            [System.Runtime.InteropServices.DispIdAttribute(138)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(138)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A VARIANT property like HorizontalAlignment, with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(137)]
        object VerticalAlignment
        {
            [System.Runtime.InteropServices.DispIdAttribute(137)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(137)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A plain int with no enum type, so any integer compiles. Which values are meaningful is
        /// decided by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(975)]
        int ReadingOrder
        {
            [System.Runtime.InteropServices.DispIdAttribute(975)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(975)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Typed object and marshaled as a VARIANT, so the caller chooses the value's type. The
        /// server may reject a type it does not support.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(846)]
        object Accelerator
        {
            [System.Runtime.InteropServices.DispIdAttribute(846)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(846)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// CancelButton, DefaultButton, DismissButton and HelpButton are independent VARIANT_BOOL
        /// properties with DispIds 857 to 860, declared out of numeric order. Their vtable slots
        /// follow this declaration order, not the DispIds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(858)]
        bool CancelButton
        {
            [System.Runtime.InteropServices.DispIdAttribute(858)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(858)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Declared second of the four button flags although its DispId is the lowest, so keep it
        /// in this position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(857)]
        bool DefaultButton
        {
            [System.Runtime.InteropServices.DispIdAttribute(857)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(857)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A VARIANT_BOOL property with get and set. Nothing in the interface makes it exclude the
        /// other button flags.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(859)]
        bool DismissButton
        {
            [System.Runtime.InteropServices.DispIdAttribute(859)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(859)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The last of the four button flags. Its DispId and declaration position are both the
        /// highest of the group.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(860)]
        bool HelpButton
        {
            [System.Runtime.InteropServices.DispIdAttribute(860)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(860)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// This is the last declared member, so it holds the final vtable slot. New members must be
        /// added after it to leave existing slots unchanged. Its value is a VARIANT, like
        /// Accelerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1121)]
        object PhoneticAccelerator
        {
            [System.Runtime.InteropServices.DispIdAttribute(1121)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1121)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
}
