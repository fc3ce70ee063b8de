/*
 * Declares a late-bound COM dispatch interface over a collection of menu entries, so managed code
 * can read its count, owner and items, add plain entries or nested menus, and enumerate it with
 * foreach. Each member carries a DispId, and calls are routed by that number, so the ids must
 * match the server's type information. Arguments typed object travel as VARIANTs. Results come
 * back as other interfaces of this namespace. For Add only Caption is required; C# callers may
 * omit the optional VARIANT arguments and the compiler passes missing values.
 */
namespace Excel
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    
    
    /// <summary>
    /// ComImport with this GUID binds the interface to an existing COM type instead of defining a
    /// new one; InterfaceIsIDispatch makes the runtime invoke members through IDispatch by DispId
    /// rather than by vtable slot.
    /// </summary>
    [ComImport]
    [GuidAttribute("00020867-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface MenuItems
    {
        
        //
        // Properties
        //
        [DispId(148)]
        Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(148)] [return: MarshalAsAttribute(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Creator and Application use DispIds 149 and 148, the same numbers as the matching
        /// members of Menus.
        /// </summary>
        [DispId(149)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(149)] get; }
        
        /// <summary>
        /// Count is fetched from the COM object on every read; the interface holds no managed state
        /// to cache it.
        /// </summary>
        [DispId(118)]
        int Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(118)] get; }
        
        /// <summary>
        /// Parent arrives as a bare IDispatch, so callers must cast it to whichever interface they
        /// expect for the owner.
        /// </summary>
        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(150)] [return: MarshalAsAttribute(UnmanagedType.IDispatch)] get; }
        
        /// <summary>
        /// The indexer is the default member (DispId 0), surfaced in C# as this[...] under the name
        /// _Default; Index goes as a VARIANT, and the result is an untyped IDispatch the caller
        /// must cast.
        /// </summary>
        [IndexerName("_Default")]
        [DispId(0)]
        object this[[In()] [MarshalAsAttribute(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [TypeLibFuncAttribute(((short)(1024)))] [DispId(0)] [return: MarshalAsAttribute(UnmanagedType.IDispatch)] get; }
        
        //
        // Methods
        //
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(181)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        MenuItem Add([MarshalAsAttribute(UnmanagedType.BStr)] [In()] string Caption, 
                        [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] [InAttribute()] object OnAction, 
                        [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] [InAttribute()] object ShortcutKey, 
                        [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] [InAttribute()] object Before, 
                        [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] [InAttribute()] object Restore, 
                        [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] [InAttribute()] object StatusBar, 
                        [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] [InAttribute()] object HelpFile, 
                        [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] [InAttribute()] object HelpContextID);
        
        /// <summary>
        /// AddMenu creates a nested menu rather than an entry and returns it typed as Menu; it
        /// takes only Caption, Before and Restore, not the full set of options that Add accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(598)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        Menu AddMenu([MarshalAsAttribute(UnmanagedType.BStr)] [In()] string Caption, 
                        [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] [InAttribute()] object Before, 
                        [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] [InAttribute()] object Restore);
        
        /// <summary>
        /// get_Item offers lookup under its own DispId 170, separate from the default member used
        /// by the indexer; both take Index as a VARIANT and return IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(170)]
        [return: MarshalAsAttribute(UnmanagedType.IDispatch)]
        object get_Item([In()] [MarshalAsAttribute(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// DispId -4 is the standard COM new-enum id; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(1024)))]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        IEnumerator GetEnumerator();
    }
}
