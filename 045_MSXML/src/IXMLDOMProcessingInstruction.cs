/*
 * Declares the managed view of a COM processing-instruction node, so .NET code can call the native
 * XML DOM through interop that the runtime provides. The interface repeats the node members ahead
 * of its own two members, target and data. Calls go straight to the COM object: strings are
 * marshaled as BSTRs, loosely typed values as VARIANTs, and nodes as interface pointers. Nothing
 * is implemented here; the InternalCall bodies are supplied by the runtime's COM binding.
 */
namespace MSXML
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes casts resolve through QueryInterface for that identifier. The
    /// dual flags let callers bind either early through the vtable or late through IDispatch using
    /// the DispId values below.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("2933BF89-7B36-11D2-B20E-00C04F983E60")]
    public interface IXMLDOMProcessingInstruction : IXMLDOMNode
    {
        /// <summary>
        /// Declaration order is the vtable order, not DispId order. Early-bound calls use slot
        /// position, so reordering, inserting or removing any member would call the wrong native
        /// method. Late-bound calls use the DispId instead.
        /// </summary>
        [DispId(2)]
        string nodeName { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        /// Both directions marshal as a VARIANT, so reads return whatever boxed object the native
        /// side produces, and writes pass any object as a VARIANT.
        /// </summary>
        [DispId(3)]
        object nodeValue { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        set; }

        /// <summary>
        /// ComAliasName maps the native enum typedef to DOMNodeType, so the integer from the native
        /// side comes back as that enum.
        /// </summary>
        [ComAliasName("MSXML.DOMNodeType"), DispId(4)]
        DOMNodeType nodeType { [DispId(4)]
        [return: ComAliasName("MSXML.DOMNodeType")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }

        [DispId(6)]
        IXMLDOMNode parentNode { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        [DispId(7)]
        IXMLDOMNodeList childNodes { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        [DispId(8)]
        IXMLDOMNode firstChild { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        [DispId(9)]
        IXMLDOMNode lastChild { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        [DispId(10)]
        IXMLDOMNode previousSibling { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        [DispId(11)]
        IXMLDOMNode nextSibling { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        [DispId(12)]
        IXMLDOMNamedNodeMap attributes { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        /// <summary>
        /// refChild is a VARIANT rather than an interface pointer, unlike newChild, so the caller
        /// passes it as a plain object.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode insertBefore([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Struct)] object refChild);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode replaceChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [MarshalAs(UnmanagedType.Interface), In] IXMLDOMNode oldChild);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode removeChild([MarshalAs(UnmanagedType.Interface), In] IXMLDOMNode childNode);
        /// <summary>
        /// DispIds switch to hex from here; 0x10 is 16, following removeChild's 15.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode appendChild([MarshalAs(UnmanagedType.Interface), In] IXMLDOMNode newChild);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        bool hasChildNodes();
        [DispId(0x12)]
        IXMLDOMDocument ownerDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode cloneNode([In] bool deep);
        /// <summary>
        /// This member is 0x15, but the next two declared members are 0x18 and 0x16. Vtable slots
        /// follow this listing while dispatch ids stay as written, so both must be kept exactly as
        /// they are.
        /// </summary>
        [DispId(0x15)]
        string nodeTypeString { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        [DispId(0x18)]
        string text { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        [param: In, MarshalAs(UnmanagedType.BStr)]
        set; }

        [DispId(0x16)]
        bool specified { [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        get; }

        [DispId(0x17)]
        IXMLDOMNode definition { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        /// <summary>
        /// Unlike text, this value is a VARIANT in both directions, so it can carry a typed value
        /// rather than only a string.
        /// </summary>
        [DispId(0x19)]
        object nodeTypedValue { [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        get; [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        [param: In, MarshalAs(UnmanagedType.Struct)]
        set; }

        /// <summary>
        /// dataType is split into two SpecialName methods instead of a property because the getter
        /// returns a VARIANT while the setter takes a BSTR, and a C# property needs one type. Both
        /// share DispId 0x1a as a get/put pair.
        /// </summary>
        [SpecialName, DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_dataType();
        [SpecialName, DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        void set_dataType([MarshalAs(UnmanagedType.BStr), In] string dataTypeName);
        [DispId(0x1b)]
        string xml { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        /// The stylesheet is passed as a node interface and the result comes back as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string transformNode([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet);
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNodeList selectNodes([MarshalAs(UnmanagedType.BStr), In] string queryString);
        [DispId(0x1e), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode selectSingleNode([In, MarshalAs(UnmanagedType.BStr)] string queryString);
        [DispId(0x1f)]
        bool parsed { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        get; }

        [DispId(0x20)]
        string namespaceURI { [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        [DispId(0x21)]
        string prefix { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        [DispId(0x22)]
        string baseName { [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        /// <summary>
        /// outputObject is marshaled as a VARIANT, so any object can be passed as the transform's
        /// destination.
        /// </summary>
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)]
        void transformNodeToObject([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet, [In, MarshalAs(UnmanagedType.Struct)] object outputObject);
        /// <summary>
        /// From here the members belong to this interface alone: target is read-only, and data at
        /// 0x80 can be read and written, both marshaled as BSTRs.
        /// </summary>
        [DispId(0x7f)]
        string target { [DispId(0x7f), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        [DispId(0x80)]
        string data { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x80)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x80)]
        [param: In, MarshalAs(UnmanagedType.BStr)]
        set; }
    }
}
