/*
 * Declares managed views of five COM automation interfaces so C# code can work with custom
 * properties, saved custom views and cube fields held by a COM server. Each collection interface
 * (CustomProperties, CustomViews, CubeFields) hands out its item type through an Add method, a
 * DispId 0 member, a DispId 170 member and a DispId -4 enumerator. CustomProperty and CustomView
 * are the item types whose declarations appear here. Four interfaces are dispatch-only, so each
 * call goes through IDispatch::Invoke by DispId, and every number must match the server's type
 * library. CubeFields has no InterfaceType attribute, so it is dual and binds by vtable slot in
 * declaration order. Every member is InternalCall with no body, and all five expose Application,
 * Creator and Parent at DispIds 148, 149 and 150 to reach back up the object tree.
 */
namespace Excel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Reflection;

    /// <summary>
    /// The collection of named custom properties. The GUID is the interface id the runtime uses
    /// when it queries the COM object. Because the interface is IDispatch-only, the order of the
    /// members below does not matter, but each DispId does.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.GuidAttribute("00024452-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface CustomProperties
    {
        /// <summary>
        /// MarshalAs Interface returns the owner as a typed Application interface pointer rather
        /// than a bare IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application {
            // The getter repeats the property's DispId 148. Keep the two numbers equal when
            // editing, because the getter is the method that actually runs on a read.
            [System.Runtime.InteropServices.DispIdAttribute(148)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Creator comes back as an XlCreator enum value and has no MarshalAs hint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator {
            [System.Runtime.InteropServices.DispIdAttribute(149)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Parent is typed object and marshalled as IDispatch. No concrete interface is fixed here,
        /// so callers must cast it or use late binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(150)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Creates a property from a name passed as a BSTR and a value passed as a VARIANT
        /// (MarshalAs Struct on an object parameter), and returns the new CustomProperty. This
        /// declaration does not decide how duplicate names or unsupported value types are handled;
        /// the server does.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(181)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CustomProperty Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);
        /// <summary>
        /// Count uses DispId 118, the same id as the Count members of CustomViews and CubeFields.
        /// </summary>
        [System.Runtime.InteropServices.DispId(118)]
        int Count {[System.Runtime.InteropServices.DispId(118)] [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The indexer is bound to DispId 0, the standard COM default-member id, so props[x] calls
        /// the server's default member. IndexerName renames the compiled property to _Default,
        /// which keeps the plain name get_Item free for the method below. Index is a VARIANT, so
        /// the server decides whether it accepts a number, a name or both.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        CustomProperty this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            // FNonBrowsable only hides the getter from type-library browsers and has no effect on
            // calls.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// get_Item is declared as an ordinary method, so C# code calls it as a method rather than
        /// as a property. It takes the same VARIANT index and returns a CustomProperty, but through
        /// DispId 170 instead of 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(170)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CustomProperty get_Item([System.Runtime.InteropServices.In()][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

        /// <summary>
        /// DispId -4 is the standard COM new-enumerator id. EnumeratorToEnumVariantMarshaler wraps
        /// the server's IEnumVARIANT as a System.Collections.IEnumerator, so foreach can use this
        /// method by pattern. Items arrive as object and must be cast to CustomProperty.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();

    }

    /// <summary>
    /// One named property. DefaultMember names _Default as the default member for reflection-based
    /// late binding, which matches the DispId 0 property below.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.GuidAttribute("00024453-0000-0000-C000-000000000046"), System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Reflection.DefaultMemberAttribute("_Default")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface CustomProperty {
        /// <summary>
        /// These three members use the same DispIds 148, 149 and 150 as on the collection, and the
        /// same marshalling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application {
            [System.Runtime.InteropServices.DispId(148)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        [System.Runtime.InteropServices.DispId(149)]
        XlCreator Creator {
            [System.Runtime.InteropServices.DispId(149)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        [System.Runtime.InteropServices.DispId(150)]
        object Parent {
            [System.Runtime.InteropServices.DispId(150)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Unlike CustomView.Name, Name is read-write here. The setter sends the new name in as a
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        string Name {
            [System.Runtime.InteropServices.DispId(110)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(110)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Value is a VARIANT in both directions. Any object the marshaller can turn into a VARIANT
        /// can be stored, and reads return the value boxed as object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        object Value {
            [System.Runtime.InteropServices.DispId(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(6)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// _Default is read-only at DispId 0 and is what a default-member access on this object
        /// reaches. This file does not say how it relates to Value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        object _Default {
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Delete takes no arguments and returns nothing, and it shares DispId 117 with
        /// CustomView.Delete.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(117)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
    }

    /// <summary>
    /// The collection of saved custom views. Like CustomProperties it is IDispatch-only, so DispIds
    /// rather than member order decide which server method each call reaches.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("00024422-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface CustomViews {
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application {
            [System.Runtime.InteropServices.DispId(148)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        [System.Runtime.InteropServices.DispId(149)]
        XlCreator Creator {
            [System.Runtime.InteropServices.DispId(149)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        [System.Runtime.InteropServices.DispId(150)]
        object Parent {
            [System.Runtime.InteropServices.DispId(150)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The property-level and getter-level DispIds must agree here too (118).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        int Count {
            [System.Runtime.InteropServices.DispId(118)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Item looks a view up at DispId 170. Although the parameter is named ViewName, it is a
        /// VARIANT, so the type of key the server accepts is not fixed by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(170)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CustomView Item(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            object ViewName);
        /// <summary>
        /// ViewName is a required BSTR, while PrintSettings and RowColSettings are [Optional]
        /// VARIANTs. When C# callers leave an [Optional] object argument out in a COM call,
        /// Type.Missing is passed, which marshals as the standard missing-parameter VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(181)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CustomView Add(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string ViewName,
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.Optional]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            object PrintSettings, [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.Optional]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            object RowColSettings);
        /// <summary>
        /// The DispId 0 default member is exposed as a C# indexer and, as in CustomProperties,
        /// renamed to _Default so it does not clash with Item above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        CustomView this[[System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ViewName] {
            [System.Runtime.InteropServices.DispId(0)]
            [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The DispId -4 enumerator, bridged by the same custom marshaller. Each item must be cast
        /// to CustomView.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// A single saved view. Apart from Show and Delete, all of its members are read-only getters.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.GuidAttribute("00024423-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface CustomView {
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application {
            [System.Runtime.InteropServices.DispId(148)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        [System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator {
            [System.Runtime.InteropServices.DispId(149)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent {
            [System.Runtime.InteropServices.DispId(150)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Name has no setter here, so a view cannot be renamed through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        string Name {
            [System.Runtime.InteropServices.DispId(110)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// PrintSettings (1577) and RowColSettings (1578) are read-only booleans. The only place in
        /// this file that supplies such settings is the pair of optional arguments to
        /// CustomViews.Add.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1577)]
        bool PrintSettings {
            [System.Runtime.InteropServices.DispId(1577)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        [System.Runtime.InteropServices.DispId(1578)]
        bool RowColSettings {
            [System.Runtime.InteropServices.DispId(1578)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Show takes no arguments and returns nothing, at DispId 496.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(496)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Show();
        /// <summary>
        /// Delete uses DispId 117, the same id as CustomProperty.Delete.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(117)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
    }
    /// <summary>
    /// The cube field collection is declared dual (FDual) with no InterfaceType attribute, so
    /// early-bound calls go through vtable slots in declaration order. Inserting, removing or
    /// reordering members here shifts every later slot and sends calls to the wrong server method.
    /// There is no PreserveSig, so a failing HRESULT from these calls reaches the caller as an
    /// exception. Because it inherits IEnumerable, it can be passed wherever an IEnumerable is
    /// expected.
    /// </summary>
    [System.Runtime.InteropServices.ComImport(), System.Runtime.InteropServices.Guid("0002444D-0000-0000-C000-000000000046"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface CubeFields : IEnumerable
    {
        /// <summary>
        /// Application keeps its DispId 148, but for this dual interface its position as the first
        /// slot matters as much as the id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application {
            [System.Runtime.InteropServices.DispId(148)]
            [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator {
            [System.Runtime.InteropServices.DispId(149)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Parent, like the others, is marshalled as IDispatch and returned as object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent {
            [System.Runtime.InteropServices.DispId(150)]
            [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Count is read through its vtable slot. DispId 118 is used only by late-bound callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        int Count {
            [System.Runtime.InteropServices.DispId(118)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Here the DispIds are the reverse of CustomProperties: the C# indexer sits at DispId 170,
        /// and the DispId 0 member is the get__Default method below. Both take a VARIANT index and
        /// return a CubeField.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(170)]
        CubeField this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object Index] {
            [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispId(170)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The double underscore comes from joining the get_ accessor prefix with the name
        /// _Default. SpecialName marks it as an accessor-style method, but C# still calls it by its
        /// method name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        CubeField get__Default([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// The DispId -4 enumerator has the same signature as IEnumerable.GetEnumerator and is
        /// converted from IEnumVARIANT by the custom marshaller. Elements are CubeField objects
        /// typed as object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// AddSet creates a CubeField from two BSTRs, Name and Caption, at DispId 2186. As the last
        /// declared member it occupies the final vtable slot here, so new members must be added
        /// after it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2186)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(UnmanagedType.Interface)]
        CubeField AddSet([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)] string Caption);
    }
}
