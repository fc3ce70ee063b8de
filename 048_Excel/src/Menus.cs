/*
 * Declares the COM dispatch interface for a collection of menus, shaped like MenuItems but typed
 * more narrowly: its indexer, get_Item and Add all return Menu directly, so callers need no cast.
 * Add here takes only a caption plus optional Before and Restore VARIANTs. Members bind by DispId,
 * so the numbers must match the server's type information.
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
    /// The GUID differs from the one on MenuItems, so the two interfaces are not interchangeable
    /// even though several members share DispIds.
    /// </summary>
    [ComImport]
    [GuidAttribute("00020865-0000-0000-C000-000000000046")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface Menus
    {
        
        //
        // Properties
        //
        [DispId(148)]
        Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(148)] [return: MarshalAsAttribute(UnmanagedType.Interface)] get; }
        
        /// <summary>
        /// Creator, like Application above, reuses the dispatch number of the matching MenuItems
        /// member.
        /// </summary>
        [DispId(149)]
        XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(149)] get; }
        
        /// <summary>
        /// Which Index values are valid for the indexer is decided by the server; nothing here
        /// checks them against Count.
        /// </summary>
        [DispId(118)]
        int Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(118)] get; }
        
        /// <summary>
        /// Parent stays an untyped IDispatch here as well; cast it to the owner's interface.
        /// </summary>
        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [DispId(150)] [return: MarshalAsAttribute(UnmanagedType.IDispatch)] get; }
        
        /// <summary>
        /// Default member at DispId 0; unlike MenuItems, the result is marshalled as a typed Menu
        /// interface rather than IDispatch.
        /// </summary>
        [IndexerName("_Default")]
        [DispId(0)]
        Menu this[[In()] [MarshalAsAttribute(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [TypeLibFuncAttribute(((short)(1024)))] [DispId(0)] [return: MarshalAsAttribute(UnmanagedType.Interface)] get; }
        
        //
        // Methods
        //
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(181)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        Menu Add([MarshalAsAttribute(UnmanagedType.BStr)] [In()] string Caption, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] [InAttribute()] object Before, [OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] [InAttribute()] object Restore);
        
        /// <summary>
        /// get_Item follows the indexer's signature under DispId 170 and likewise returns Menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(170)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        Menu get_Item([In()] [MarshalAsAttribute(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Enumeration uses DispId -4 and the same enumerator marshaler, so foreach over Menus
        /// yields untyped objects the caller casts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(1024)))]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        IEnumerator GetEnumerator();
    }
}
