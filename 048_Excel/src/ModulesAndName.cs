/*
 * Declares two COM dispatch interfaces through which .NET code drives Excel: one for a collection
 * of modules and one for a single defined name. Both are marked ComImport with fixed GUIDs and
 * InterfaceIsIDispatch, so a runtime callable wrapper reaches each member through
 * IDispatch::Invoke using the member's DispId, not its position in the declaration. The members
 * have no bodies because the runtime supplies them. Object arguments travel as VARIANTs, strings
 * as BSTRs, and results as interface or IDispatch pointers. Modules hands its items back as
 * late-bound objects from its indexer, default getter or enumerator. Name exposes a defined name's
 * text, its reference in several forms, and the Range that reference resolves to.
 */
namespace Excel {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;


    /// <summary>
    /// FHidden keeps this interface out of type browsers, and FDispatchable marks it as reachable
    /// through IDispatch. Casting a COM object to Modules makes the runtime query that object for
    /// the GUID below, so the cast throws InvalidCastException if the object does not support this
    /// interface.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("000208AE-0000-0000-C000-000000000046")]
    [ComImport()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Modules {
        
        /// <summary>
        ///Returns the top-level object (Application object) that represents the Excel application</summary>
        [DispIdAttribute(148)]
        Application Application {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(148)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// XlCreator is an enum, so it comes back as a plain integer value and needs no MarshalAs,
        /// unlike the interface-typed properties around it.
        /// </summary>
        [DispIdAttribute(149)]
        XlCreator Creator {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(149)]
            get;
        }
        
        /// <summary>
        /// Returned as a raw IDispatch, so the static type is only object. Callers must cast it to
        /// the interface they expect or use dynamic, and that cast fails if the parent does not
        /// implement the interface.
        /// </summary>
        [DispIdAttribute(150)]
        object Parent {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(150)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Before, After and Count are optional VARIANTs. When a C# caller omits one, the compiler
        /// passes Type.Missing, which reaches Excel as a missing argument. Passing null instead
        /// sends an empty VARIANT, which is a different value. The new item comes back as a typed
        /// Module interface.
        /// </summary>
        [DispIdAttribute(181)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Module Add([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Before, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object After, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Count);
        
        /// <summary>
        /// Takes the same optional Before/After pair as Add and Move but returns nothing, so the
        /// caller gets no reference to a result and must look items up again through the indexer or
        /// enumerator.
        /// </summary>
        [DispIdAttribute(551)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Before, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object After);
        
        /// <summary>
        /// Read-only with no setter. It is useful as the bound for a loop that reads items through
        /// the indexer.
        /// </summary>
        [DispIdAttribute(118)]
        int Count {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(118)]
            get;
        }
        
        /// <summary>
        ///Deletes the object</summary>
        [DispIdAttribute(117)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        
        [DispIdAttribute(65543)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void _Dummy7();
        
        /// <summary>
        /// Exposed as a C# indexer over DispId 170. Index is marshaled as a VARIANT, so an int or a
        /// string is sent as it is and the COM side decides how to interpret it. The item comes
        /// back as IDispatch typed as object, so callers cast it to the item interface they need.
        /// </summary>
        [DispIdAttribute(170)]
        object this[[In()] [MarshalAs(UnmanagedType.Struct)] object Index] {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(170)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Uses the same optional Before/After pair as Add and Copy. An argument that is left out
        /// travels as a missing VARIANT, not as null.
        /// </summary>
        [DispIdAttribute(637)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Move([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Before, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object After);
        
        /// <summary>
        ///Returns an enumerator that iterates through a collection.</summary>
        [TypeLibFuncAttribute(TypeLibFuncFlags.FNonBrowsable)]
        [DispIdAttribute(-4)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshale" +
            "r, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7" +
            "f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        ///Prints the object</summary>
        [DispIdAttribute(905)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void _PrintOut([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object From, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object To, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Copies, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Preview, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object ActivePrinter, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object PrintToFile, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Collate);
        
        [DispIdAttribute(65548)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void _Dummy12();
        
        /// <summary>
        /// Replace is the only argument and is optional. If it is omitted, it is sent as a missing
        /// VARIANT.
        /// </summary>
        [DispIdAttribute(235)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Select([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Replace);
        
        /// <summary>
        /// Returned as a typed interface pointer rather than as IDispatch, so the value can be used
        /// as HPageBreaks directly without a cast. VPageBreaks below follows the same pattern under
        /// the next DispId.
        /// </summary>
        [DispIdAttribute(1418)]
        HPageBreaks HPageBreaks {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(1418)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        ///Returns a reference to a VPageBreaks collection that represents a single or all the vertical page breaks</summary>
        [DispIdAttribute(1419)]
        VPageBreaks VPageBreaks {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(1419)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Typed as a VARIANT here, while Name.Visible under the same DispId 558 is a bool. Reads
        /// therefore give a boxed object that must be converted, and writes accept any boxed value.
        /// </summary>
        [DispIdAttribute(558)]
        object Visible {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(558)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            // The setter sends the boxed value as an input-only VARIANT. Nothing checks its type
            // on the .NET side, so any type check is left to the receiving COM object.
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(558)]
            set;
        }

        /// <summary>
        ///Returns an Item object from a collection</summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName()]
        [DispIdAttribute(0)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get__Default([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Takes the seven arguments of the hidden _PrintOut plus PrToFileName. Every argument is
        /// an optional VARIANT, so a C# call that names none of them passes eight missing values.
        /// </summary>
        [DispIdAttribute(1772)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PrintOut([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object From, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object To, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Copies, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Preview, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object ActivePrinter, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object PrintToFile, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Collate, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object PrToFileName);
    }
    
    /// <summary>
    /// Dispatch interface for a single defined name. DefaultMemberAttribute names _Default, so
    /// reflection's GetDefaultMembers and Visual Basic default-member access resolve to the DispId
    /// 0 string property. C# has no such shorthand and must read _Default explicitly.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("000208B9-0000-0000-C000-000000000046")]
    [ComImport()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [System.Reflection.DefaultMemberAttribute("_Default")]
    public interface Name {
        
        /// <summary>
        ///Returns the top-level object (Application object) that represents the Excel application</summary>
        [DispIdAttribute(148)]
        Application Application {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(148)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(149)]
        XlCreator Creator {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(149)]
            get;
        }
        
        /// <summary>
        /// As in Modules, the parent comes back as untyped IDispatch and must be cast or used
        /// through dynamic.
        /// </summary>
        [DispIdAttribute(150)]
        object Parent {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(150)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// DispId 0 is the dispatch value member, so a late-bound client that asks for the object's
        /// value without naming a member receives this string. The property is read-only and marked
        /// non-browsable.
        /// </summary>
        [DispIdAttribute(0)]
        string _Default {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(0)]
            [TypeLibFuncAttribute(TypeLibFuncFlags.FNonBrowsable)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only int with no setter, so this interface gives no way to change it.
        /// </summary>
        [DispIdAttribute(486)]
        int Index {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(486)]
            get;
        }

        /// <summary>
        /// Category and CategoryLocal form a read/write BSTR pair with consecutive DispIds 934 and
        /// 935. The same plain-and-Local pairing recurs for Name/NameLocal and for the RefersTo
        /// forms.
        /// </summary>
        [DispIdAttribute(934)]
        string Category {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(934)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(934)]
            set;
        }

        [DispIdAttribute(935)]
        string CategoryLocal {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(935)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(935)]
            set;
        }
        
        /// <summary>
        ///Deletes the object</summary>
        [DispIdAttribute(117)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();

        /// <summary>
        /// The enum travels by value as its underlying integer in both directions. The setter
        /// carries In but no MarshalAs, because enums need none.
        /// </summary>
        [DispIdAttribute(936)]
        XlXLMMacroType MacroType {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(936)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(936)]
            set;
        }

        /// <summary>
        /// Read/write BSTR under DispId 110. A null .NET string is marshaled as a null BSTR, and a
        /// returned BSTR arrives as a .NET string.
        /// </summary>
        [DispIdAttribute(110)]
        string Name {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(110)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(110)]
            set;
        }

        /// <summary>
        /// Typed as a VARIANT rather than a string, so the getter returns whatever kind of value
        /// the COM side supplies and the setter accepts any boxed value. The three siblings below,
        /// with DispIds 939 to 941, carry the same VARIANT shape under the Local, R1C1 and
        /// R1C1Local names.
        /// </summary>
        [DispIdAttribute(938)]
        object RefersTo {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(938)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(938)]
            set;
        }

        /// <summary>
        /// Read/write BSTR. Any check on the content of the string is left to the COM side, because
        /// the interop layer only converts the string.
        /// </summary>
        [DispIdAttribute(597)]
        string ShortcutKey {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(597)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(597)]
            set;
        }

        /// <summary>
        /// A BSTR string, unlike the VARIANT-typed RefersTo, so a read always yields a .NET string
        /// or null, and a write must supply text.
        /// </summary>
        [DispIdAttribute(6)]
        string Value {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(6)]
            set;
        }

        /// <summary>
        /// A bool here, passed as VARIANT_BOOL through IDispatch, while Modules.Visible under the
        /// same DispId is an untyped VARIANT.
        /// </summary>
        [DispIdAttribute(558)]
        bool Visible {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(558)]
            get;
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(558)]
            set;
        }

        /// <summary>
        /// The Local counterpart of Name, with the same BSTR marshaling in both directions.
        /// </summary>
        [DispIdAttribute(937)]
        string NameLocal {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(937)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(937)]
            set;
        }

        /// <summary>
        /// Same VARIANT shape as RefersTo, so a read gives a boxed object that the caller must
        /// inspect or convert.
        /// </summary>
        [DispIdAttribute(939)]
        object RefersToLocal {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(939)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(939)]
            set;
        }

        /// <summary>
        /// Read/write VARIANT, the R1C1 member of the RefersTo group, following RefersTo's
        /// marshaling.
        /// </summary>
        [DispIdAttribute(940)]
        object RefersToR1C1 {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(940)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(940)]
            set;
        }

        /// <summary>
        /// Read/write VARIANT, the last of the four RefersTo forms, with the same rules as
        /// RefersToR1C1.
        /// </summary>
        [DispIdAttribute(941)]
        object RefersToR1C1Local {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(941)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [param: MarshalAs(UnmanagedType.Struct)]
            [param: In()]
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(941)]
            set;
        }
        
        /// <summary>
        /// The only getter in Name that returns a typed Range interface. It has no setter, so the
        /// reference can be changed only through RefersTo or one of its siblings.
        /// </summary>
        [DispIdAttribute(1160)]
        Range RefersToRange {
            [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispIdAttribute(1160)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
