/*
 * Declares managed bindings for seven COM interfaces so C# code can call the COM objects behind
 * them: a group of shapes, a hyperlink and a hyperlink collection, high-low lines, a horizontal
 * page-break collection and a single page break, and an interior. No member has a managed body.
 * Each call goes through a runtime-generated COM stub, and the MarshalAs attributes decide how
 * each argument and result crosses that boundary: as a BSTR, a VARIANT, an IDispatch or a typed
 * interface pointer. The collection interfaces hand out item interfaces such as Shape, Hyperlink
 * and HPageBreak. Every interface exposes Application, Creator and Parent under dispatch ids 148,
 * 149 and 150, so code can climb from any object back to its owner. The runtime lays out each COM
 * vtable in declaration order, so the order of members inside each interface is part of the binary
 * contract.
 */
namespace Excel
{
#pragma warning disable 108
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// ComImport with this Guid makes IGroupShapes a COM interface that the runtime obtains by
    /// QueryInterface for the given IID, so changing the Guid makes casts of existing objects fail.
    /// FDispatchable marks it as IDispatch-based, and FHidden keeps it out of type-library
    /// browsers. No InterfaceType attribute is given, so the runtime treats it as dual: typed calls
    /// use vtable slots and late-bound calls use the DispIds. Inheriting IEnumerable lets foreach
    /// walk the group through the GetEnumerator declared below.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0002443C-0001-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IGroupShapes : System.Collections.IEnumerable
    {

        /// <summary>
        /// Application, Creator and Parent reappear at DispIds 148, 149 and 150 in every interface
        /// of this file. Late-bound callers find members by these numbers, so an id must match what
        /// the COM server publishes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application
        {
            // InternalCall means the runtime, not C#, supplies this accessor, which is why it has
            // no body. Marshaling the result as Interface hands back the typed Application pointer
            // rather than a bare IDispatch.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Creator is an enum, so its value crosses the boundary as its underlying integer and
        /// needs no MarshalAs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Parent is declared as object and marshaled as IDispatch because the owner's type is not
        /// fixed here. Callers cast it to the interface they expect, and a wrong cast fails at
        /// runtime rather than at compile time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Count is a plain 32-bit integer returned directly. The indexes that Item, _Default and
        /// the Range indexer accept are decided by the COM server, not by this binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Item has no DispId, so a typed call reaches it through its vtable slot, whose position
        /// comes from declaration order. Inserting or moving a member above it would shift this
        /// slot and every later one. Index is marshaled as Struct, meaning a VARIANT, so a boxed
        /// int or a string both cross the boundary, and the COM side decides which kinds it
        /// accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Shape Item([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

        /// <summary>
        /// _Default takes the same VARIANT index as Item and returns the same Shape type.
        /// FNonBrowsable only hides it from object browsers; it does not change how the method is
        /// called or where its slot sits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Shape _Default([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// IndexerName compiles this indexer as a property named Range. C# code still writes
        /// group[index], while other .NET languages see a Range property. It returns a ShapeRange
        /// under DispId 197, the same id that IHyperlink gives its Range property, and its index is
        /// a VARIANT just like Item's.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Range")]
        [System.Runtime.InteropServices.DispIdAttribute(197)]
        ShapeRange this[[System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
namespace Excel
{
#pragma warning disable 108
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// IHyperlink binds one hyperlink object. It has read-only owner, Name, Range, Shape and Type
    /// properties, five string properties that can be both read and written, and four methods. It
    /// is ComImport with FDispatchable and no IEnumerable base, so its declaration order alone
    /// fixes its vtable, and the DispIds serve late binding.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("00024431-0001-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IHyperlink
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Name has only a getter, so this binding offers no way to assign it. The BStr marshaling
        /// converts the returned COM string into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Range and Shape each return a typed interface pointer under their own DispIds, 197 and
        /// 1582. This binding does not say which of them the server fills in for a given hyperlink.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(197)]
        Range Range
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1582)]
        Shape Shape
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// SubAddress has a getter and a setter that both use BSTR marshaling. The setter's
        /// parameter is In only, so the managed string is copied out to the server and nothing is
        /// copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1471)]
        string SubAddress
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Address uses the same BSTR get and set pattern as SubAddress. Assigning a null managed
        /// string sends a null BSTR, and the binding adds no check of its own on the text.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(236)]
        string Address
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Type is read-only and typed as a raw int rather than an enum, so callers compare it
        /// against numeric values themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        int Type
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// AddToFavorites takes no arguments and returns void. If the server reports a failing
        /// HRESULT, the runtime raises it as a managed exception instead of returning a status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddToFavorites();

        /// <summary>
        /// Delete here acts on this single hyperlink. The managed reference that was used to call
        /// it stays valid as a .NET object afterwards, and later calls through it go to whatever
        /// the server keeps behind it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// All five parameters of Follow are optional VARIANTs. To leave one out, a caller passes
        /// Type.Missing, which the marshaler sends as VT_ERROR with DISP_E_PARAMNOTFOUND so the
        /// server treats that argument as absent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Follow([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object NewWindow, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddHistory, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ExtraInfo, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Method, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object HeaderInfo);

        /// <summary>
        /// EmailSubject, ScreenTip and TextToDisplay repeat Address's BSTR get and set pattern.
        /// Their DispIds, 1883, 1881 and 1882, do not follow declaration order, which is fine
        /// because dispatch ids and vtable slots are independent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1883)]
        string EmailSubject
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1881)]
        string ScreenTip
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1882)]
        string TextToDisplay
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// EditNow and Overwrite are bool parameters with no MarshalAs. On a COM interface method
        /// their default form is VARIANT_BOOL, so true is sent as -1 and false as 0. Filename is
        /// copied into a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateNewDocument([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filename, [System.Runtime.InteropServices.In()] bool EditNow, [System.Runtime.InteropServices.In()] bool Overwrite);
    }
}
namespace Excel
{
#pragma warning disable 108
    using System;
    using System.Runtime.InteropServices;


    [System.Runtime.InteropServices.GuidAttribute("00024430-0001-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IHyperlinks : System.Collections.IEnumerable
    {
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Add returns an object marshaled as IDispatch rather than a typed Hyperlink, so callers
        /// must cast the result. Anchor is also passed as IDispatch, while Address is a required
        /// BSTR and the last three arguments are optional VARIANTs. For example, Add(anchor,
        /// "target", Type.Missing, "tip", Type.Missing) sends SubAddress and TextToDisplay as
        /// absent and ScreenTip as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Anchor, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Address, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SubAddress, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ScreenTip, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object TextToDisplay);

        /// <summary>
        /// Count is read under DispId 118, the same id IGroupShapes and IHPageBreaks use for their
        /// counts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The indexer takes a VARIANT index under DispId 170 and returns a typed Hyperlink. It is
        /// compiled as a property named Item, since no IndexerName is given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(170)]
        Hyperlink this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// get__Default takes the same VARIANT index and returns the same Hyperlink type as the
        /// indexer. SpecialName sets the special-name flag in metadata, and FNonBrowsable hides it
        /// from browsers. Neither changes its vtable slot, which comes right after the indexer's
        /// getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Hyperlink get__Default([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);

        /// <summary>
        /// This enumerator is marshaled the same way as in IGroupShapes, so each element arrives as
        /// an object that must be cast to Hyperlink.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Delete on the collection takes no index, unlike the indexer, so it cannot name a single
        /// element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
    }
}
namespace Excel
{
#pragma warning disable 108
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// IHiLoLines binds one object with the usual owner properties, a read-only Name, a typed
    /// Border, and the methods Select and Delete. It does not inherit IEnumerable. Its two methods
    /// return their COM result as a VARIANT boxed in object instead of returning void.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("000208C2-0001-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IHiLoLines
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(110)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Select returns an object marshaled as Struct, a VARIANT that the runtime converts to the
        /// managed type matching its variant type; for example, VT_BOOL becomes a boxed bool. The
        /// caller has to check that type before unboxing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Select();

        /// <summary>
        /// Border is read-only under DispId 128 and returns a typed interface pointer, so its
        /// members can be called without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(128)]
        Border Border
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Delete returns a VARIANT just as Select does, unlike IHyperlink.Delete, which is void. A
        /// failing HRESULT still surfaces as an exception rather than through the return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Delete();
    }
}
namespace Excel
{
#pragma warning disable 108
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// IHPageBreaks binds a collection of horizontal page breaks. It has Count, an int indexer,
    /// get__Default, an enumerator and Add. Unlike IHyperlinks, its index is a plain int rather
    /// than a VARIANT, so a string cannot be passed as an index.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("00024404-0001-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IHPageBreaks : System.Collections.IEnumerable
    {
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(118)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The int index crosses the boundary as a 4-byte integer with no VARIANT wrapping. Which
        /// values are valid is decided by the server, and Count gives the number of breaks.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(170)]
        HPageBreak this[[System.Runtime.InteropServices.In()] int Index]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// get__Default mirrors the indexer with the same int index and HPageBreak result. Its
        /// SpecialName and FNonBrowsable flags do not move its vtable slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        HPageBreak get__Default([System.Runtime.InteropServices.In()] int Index);

        /// <summary>
        /// GetEnumerator uses the same IEnumVARIANT-to-IEnumerator marshaler, so foreach yields
        /// objects to be cast to HPageBreak.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FNonBrowsable)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Add passes Before as an IDispatch pointer, so the caller must supply a COM object.
        /// Unlike IHyperlinks.Add, it returns a typed HPageBreak, so no cast is needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        HPageBreak Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Before);
    }
}
namespace Excel
{
#pragma warning disable 108
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// IHPageBreak binds one horizontal page break. It is the only interface here whose Parent is
    /// typed, as Worksheet, rather than an IDispatch object. It also has Type, which can be read
    /// and written, a read-only Extent, and a Location that can be read and written, along with
    /// Delete and DragOff.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("00024401-0001-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IHPageBreak
    {
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(150)]
        Worksheet Parent
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// DragOff takes an XlDirection enum and an int, both passed by value as integers. With no
        /// DispId, a typed call reaches it through its vtable slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DragOff([System.Runtime.InteropServices.In()] XlDirection Direction, [System.Runtime.InteropServices.In()] int RegionIndex);

        /// <summary>
        /// Type's getter and setter share DispId 108. The setter's In enum parameter crosses as its
        /// underlying integer, so the binding does not check whether the value is a defined member
        /// of XlPageBreak.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        XlPageBreak Type
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }

        /// <summary>
        /// Extent has only a getter, so this binding gives no way to change it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1422)]
        XlPageBreakExtent Extent
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Location's setter takes a Range marshaled as an interface pointer with In direction, so
        /// the caller keeps its own reference. The getter returns a typed Range that needs no cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1397)]
        Range Location
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
    }
}
namespace Excel
{
#pragma warning disable 108
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// IInterior binds one interior object. All six of its own properties are object values
    /// marshaled as VARIANT in both directions, so a single property can hold values of different
    /// kinds. Every getter result has to be type-checked before it is unboxed.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("00020870-0001-0000-C000-000000000046")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IInterior
    {
        [System.Runtime.InteropServices.DispIdAttribute(148)]
        Application Application
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(149)]
        XlCreator Creator
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(150)]
        object Parent
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Setting Color to a boxed int such as 3 sends a VARIANT of type VT_I4. The getter's
        /// managed type follows whatever VARIANT type the server returns, so a direct (int) unbox
        /// throws if a double comes back, whereas Convert.ToInt32 accepts either.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        object Color
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// ColorIndex follows the same VARIANT pattern as Color. Assigning null sends VT_EMPTY, and
        /// the getter can likewise return values of any variant type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(97)]
        object ColorIndex
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// InvertIfNegative is an object rather than a bool, so a managed bool assigned to it goes
        /// out as VT_BOOL, and the getter's result must be checked before it is cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(132)]
        object InvertIfNegative
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Pattern, PatternColor and PatternColorIndex repeat the VARIANT get and set pattern.
        /// Their DispIds (95, 100 and 98) interleave with Color's and ColorIndex's (99 and 97)
        /// rather than following declaration order, which only the vtable depends on.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        object Pattern
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(100)]
        object PatternColor
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// PatternColorIndex is the last member, so adding a new member after it leaves every
        /// existing vtable slot in place, whereas inserting one earlier would shift the slots that
        /// follow it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(98)]
        object PatternColorIndex
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
    }
}
