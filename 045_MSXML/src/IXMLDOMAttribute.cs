/*
 * Declares the COM view of an XML DOM attribute node so managed code can call a native DOM object
 * through runtime interop. No member has a managed body: each accessor and method is marked
 * InternalCall with Runtime code type, so the runtime forwards the call to the COM object. The
 * marshaling attributes convert arguments and results at that boundary: BStr maps a native string
 * to string, Struct maps a VARIANT to object, and Interface passes a COM interface pointer. The
 * inherited node members come first, then the two attribute members name and value.
 */
namespace MSXML
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID the runtime asks the COM object for when casting to this type.
    /// FDual means callers can bind through the vtable or late-bind through IDispatch by DispId.
    /// FNonExtensible marks the dispatch interface as having no members beyond those listed.
    /// </summary>
    [ComImport, Guid("2933BF85-7B36-11D2-B20E-00C04F983E60"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IXMLDOMAttribute : IXMLDOMNode
    {
        /// <summary>
        /// Members inherited from IXMLDOMNode are redeclared here because a COM interface's vtable
        /// must list base members before its own; they keep the base order, in which properties and
        /// methods interleave (nodeName through attributes, then insertBefore and the rest).
        /// </summary>
        [DispId(2)]
        string nodeName { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The getter and setter share DispId 3 because IDispatch tells a property get from a put
        /// by invoke kind, not by ID; the VARIANT lets the value carry any type.
        /// </summary>
        [DispId(3)]
        object nodeValue { [DispId(3)] [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// ComAliasName ties the enum to the type library's DOMNodeType alias, so the integer from
        /// COM is read directly as that enum.
        /// </summary>
        [DispId(4), ComAliasName("MSXML.DOMNodeType")]
        DOMNodeType nodeType { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: ComAliasName("MSXML.DOMNodeType")] get; }
        /// <summary>
        /// Returned interface pointers come back wrapped as runtime callable wrappers, so
        /// parentNode and the siblings below are usable as IXMLDOMNode without further casting.
        /// </summary>
        [DispId(6)]
        IXMLDOMNode parentNode { [DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(7)]
        IXMLDOMNodeList childNodes { [DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(8)]
        IXMLDOMNode firstChild { [DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(9)]
        IXMLDOMNode lastChild { [DispId(9)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(10)]
        IXMLDOMNode previousSibling { [DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(11)]
        IXMLDOMNode nextSibling { [DispId(11)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(12)]
        IXMLDOMNamedNodeMap attributes { [DispId(12)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// refChild is marshaled as a VARIANT object, unlike newChild, which is a plain interface
        /// pointer, so the two arguments cross the boundary in different ways.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode insertBefore([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Struct)] object refChild);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode replaceChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode oldChild);
        [DispId(0x0f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode removeChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode childNode);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode appendChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild);
        /// <summary>
        /// With no MarshalAs, a bool in a COM interface is marshaled as VARIANT_BOOL, so
        /// hasChildNodes, specified and parsed return that type.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool hasChildNodes();
        [DispId(0x12)]
        IXMLDOMDocument ownerDocument { [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode cloneNode([In] bool deep);
        [DispId(0x15)]
        string nodeTypeString { [DispId(0x15)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// text (0x18) is declared before specified (0x16). The vtable takes its slot order from
        /// the declaration, not from the DispId numbers, which matter only for IDispatch lookup.
        /// </summary>
        [DispId(0x18)]
        string text { [DispId(0x18)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x18)] [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x16)]
        bool specified { [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x17)]
        IXMLDOMNode definition { [DispId(0x17)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x19)]
        object nodeTypedValue { [DispId(0x19)] [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(0x19)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// dataType is split into SpecialName get and set methods rather than one C# property
        /// because the getter returns a VARIANT object while the setter takes a BSTR string. A
        /// single property cannot have two types, and SpecialName keeps the pair recognised as
        /// accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_dataType();
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        void set_dataType([In, MarshalAs(UnmanagedType.BStr)] string dataTypeName);
        [DispId(0x1b)]
        string xml { [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The transform result is returned as one BSTR string; transformNodeToObject below sends
        /// output to a caller-supplied VARIANT target instead.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string transformNode([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNodeList selectNodes([In, MarshalAs(UnmanagedType.BStr)] string queryString);
        /// <summary>
        /// DispId 30 is decimal and equals 0x1e, the value between selectNodes (0x1d) and parsed
        /// (0x1f).
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode selectSingleNode([In, MarshalAs(UnmanagedType.BStr)] string queryString);
        [DispId(0x1f)]
        bool parsed { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)] get; }
        [DispId(0x20)]
        string namespaceURI { [DispId(0x20)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x21)]
        string prefix { [DispId(0x21)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x22)]
        string baseName { [DispId(0x22)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void transformNodeToObject([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet, [In, MarshalAs(UnmanagedType.Struct)] object outputObject);

        /// <summary>
        /// The members from here on belong to the attribute interface itself. They come after every
        /// base member so their vtable slots follow the node slots. DispId 0x76 is 118.
        /// </summary>
        [DispId(0x76)]
        string name { [DispId(0x76)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// value is a read-write VARIANT. DispId 120 is used by both accessors, as with nodeValue
        /// above, so late-bound get and put reach the same member.
        /// </summary>
        [DispId(120)]
        object value { [DispId(120)] [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(120)] [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }
}
