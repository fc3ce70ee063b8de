/*
 * Declares managed views of COM interfaces so .NET code can drive objects made by a native XML
 * library. There is a text-node interface with the full node, character-data and text-splitting
 * surface, an older document interface reached through a root element, and a second document
 * interface that only creates elements. None of these types holds state or logic: every member is
 * marked InternalCall, so each call goes through the runtime's COM bridge to the native object
 * behind the interface pointer. Strings cross as BSTR, object values as VARIANT and node results
 * as interface pointers, and the order of declaration fixes each vtable slot.
 */
namespace MSXML
{

    /// <summary>
    /// Text-node interface. For a ComImport interface the runtime lays out the vtable only from
    /// members declared in that interface, never from inherited ones. So every node and
    /// character-data member is redeclared here, and their order, ending with splitText, decides
    /// which native slot each call reaches. Moving, adding or deleting a member shifts every slot
    /// after it. The IXMLDOMCharacterData base only lets a text node be used where that type is
    /// expected. FDual lets callers bind through the vtable or, by DispId, through IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.ComImport(), System.Runtime.InteropServices.Guid("2933BF87-7B36-11D2-B20E-00C04F983E60"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    public interface IXMLDOMText : IXMLDOMCharacterData
    {
        /// <summary>
        /// The same DispId sits on the property and on its getter, so late-bound lookups and the
        /// property agree. The BSTR the native side returns is copied into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        string nodeName
        {
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Struct marshalling turns this value into a VARIANT both ways. The getter can return any
        /// VARIANT type boxed as an object. The setter packs whatever object it is given into a
        /// VARIANT, and a managed null goes across as an empty VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        object nodeValue
        {
            [System.Runtime.InteropServices.DispId(3)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(3)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// ComAliasName only records the type-library alias for the enum. On the wire the
        /// DOMNodeType value travels as its underlying integer, so any value the native side sends
        /// arrives even if the enum has no named member for it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.InteropServices.ComAliasName("MSXML.DOMNodeType")]
        DOMNodeType nodeType
        {
            [System.Runtime.InteropServices.DispId(4)]
            [return: System.Runtime.InteropServices.ComAliasName("MSXML.DOMNodeType")]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Interface marshalling wraps the returned pointer in a runtime callable wrapper. A null
        /// pointer comes back as a managed null, so callers must check before using the parent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        IXMLDOMNode parentNode
        {
            [System.Runtime.InteropServices.DispId(6)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The list comes back as its own COM object wrapped for managed use; reading this property
        /// again asks the native side again rather than reusing a managed copy.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        IXMLDOMNodeList childNodes
        {
            [System.Runtime.InteropServices.DispId(7)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Like parentNode, a null interface pointer here surfaces as null, which callers should
        /// expect whenever the node has no children.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        IXMLDOMNode firstChild
        {
            [System.Runtime.InteropServices.DispId(8)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispId(9)]
        IXMLDOMNode lastChild
        {
            [System.Runtime.InteropServices.DispId(9)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Sibling getters follow the same null-on-absent rule as the other navigation properties,
        /// since only the native pointer decides the result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        IXMLDOMNode previousSibling
        {
            [System.Runtime.InteropServices.DispId(10)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispId(11)]
        IXMLDOMNode nextSibling
        {
            [System.Runtime.InteropServices.DispId(11)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The map is returned as a COM interface pointer; no managed collection is built from it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        IXMLDOMNamedNodeMap attributes
        {
            [System.Runtime.InteropServices.DispId(12)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// refChild is typed object and marshalled as a VARIANT, not as an interface like newChild.
        /// A caller can therefore pass either a node or null, and null crosses as an empty VARIANT.
        /// The returned node is wrapped from whatever pointer the native call hands back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IXMLDOMNode insertBefore([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IXMLDOMNode newChild, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object refChild);

        /// <summary>
        /// Unlike insertBefore, both arguments here are plain interface pointers, so the reference
        /// node must be an IXMLDOMNode rather than an arbitrary object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IXMLDOMNode replaceChild([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IXMLDOMNode newChild, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IXMLDOMNode oldChild);

        [System.Runtime.InteropServices.DispId(15)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IXMLDOMNode removeChild([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IXMLDOMNode childNode);

        [System.Runtime.InteropServices.DispId(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IXMLDOMNode appendChild([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IXMLDOMNode newChild);

        /// <summary>
        /// With no MarshalAs attribute, a bool in a COM interface crosses as a two-byte
        /// VARIANT_BOOL, so the native true value maps to managed true.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool hasChildNodes();

        [System.Runtime.InteropServices.DispId(18)]
        IXMLDOMDocument ownerDocument
        {
            [System.Runtime.InteropServices.DispId(18)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// deep also crosses as VARIANT_BOOL. The returned clone is a fresh COM object wrapped for
        /// managed use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IXMLDOMNode cloneNode([System.Runtime.InteropServices.In()] bool deep);

        /// <summary>
        /// A string form of the node type, read as a BSTR; it sits beside the enum-typed nodeType
        /// rather than replacing it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        string nodeTypeString
        {
            [System.Runtime.InteropServices.DispId(21)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Both getter and setter share DispId 24. The setter's string crosses as a BSTR by the
        /// default for COM interface strings.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        string text
        {
            [System.Runtime.InteropServices.DispId(24)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(24)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Read-only flag returned as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        bool specified
        {
            [System.Runtime.InteropServices.DispId(22)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Another interface-pointer getter; null comes back when the native side returns no
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        IXMLDOMNode definition
        {
            [System.Runtime.InteropServices.DispId(23)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read and written as a VARIANT, so the managed type of the value depends on what the
        /// native object puts in it, not on this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        object nodeTypedValue
        {
            [System.Runtime.InteropServices.DispId(25)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(25)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// dataType is split into two methods instead of one property because the two sides differ
        /// in type: the getter returns a VARIANT boxed as object, while the setter takes a BSTR
        /// string. A C# property must have one type, so SpecialName keeps the get_/set_ names
        /// marked as accessors. Both carry DispId 26, so late-bound callers still see one property.
        /// The getter must stay directly above the setter for the vtable layout.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(26)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object get_dataType();

        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_dataType([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string dataTypeName);

        /// <summary>
        /// The node's markup is read only, as a BSTR; there is no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        string xml
        {
            [System.Runtime.InteropServices.DispId(27)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The stylesheet is passed as an interface pointer and the result returns as one BSTR
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string transformNode([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IXMLDOMNode stylesheet);

        /// <summary>
        /// The query string goes in as a BSTR and the matches come back as a node-list interface
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IXMLDOMNodeList selectNodes([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string queryString);

        /// <summary>
        /// Same input as selectNodes, but a single node pointer returns, and it is null when the
        /// native call yields none.
        /// </summary>
        [System.Runtime.InteropServices.DispId(30)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IXMLDOMNode selectSingleNode([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string queryString);

        /// <summary>
        /// Read-only VARIANT_BOOL flag.
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        bool parsed
        {
            [System.Runtime.InteropServices.DispId(31)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The namespace, prefix and baseName getters each return a BSTR and have no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(32)]
        string namespaceURI
        {
            [System.Runtime.InteropServices.DispId(32)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispId(33)]
        string prefix
        {
            [System.Runtime.InteropServices.DispId(33)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispId(34)]
        string baseName
        {
            [System.Runtime.InteropServices.DispId(34)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// outputObject is a VARIANT, so any object can be passed and the runtime packs it. Nothing
        /// is returned; results appear only in that object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(35)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void transformNodeToObject([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IXMLDOMNode stylesheet, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object outputObject);

        /// <summary>
        /// Character-data members start here, with DispIds from 109 upward. data is readable and
        /// writable as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(109)]
        string data
        {
            [System.Runtime.InteropServices.DispId(109)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(109)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Plain int, passed without marshalling conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispId(110)]
        int length
        {
            [System.Runtime.InteropServices.DispId(110)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// offset and count are plain ints passed by value and checked by nothing on the managed
        /// side, so out-of-range values reach the native code as given.
        /// </summary>
        [System.Runtime.InteropServices.DispId(111)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string substringData([System.Runtime.InteropServices.In()] int offset, [System.Runtime.InteropServices.In()] int count);

        /// <summary>
        /// The appended text crosses as a BSTR. The parameter name matches the data property but
        /// refers only to the argument.
        /// </summary>
        [System.Runtime.InteropServices.DispId(112)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void appendData([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string data);

        [System.Runtime.InteropServices.DispId(113)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void insertData([System.Runtime.InteropServices.In()] int offset, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string data);

        /// <summary>
        /// As with substringData, offset and count go across unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(114)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void deleteData([System.Runtime.InteropServices.In()] int offset, [System.Runtime.InteropServices.In()] int count);

        /// <summary>
        /// Combines the deleteData arguments with replacement text; all three are inputs only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(115)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void replaceData([System.Runtime.InteropServices.In()] int offset, [System.Runtime.InteropServices.In()] int count, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string data);

        /// <summary>
        /// The last declared slot. It returns the new text node as an IXMLDOMText wrapper, so no
        /// cast from IXMLDOMNode is needed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(123)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IXMLDOMText splitText([System.Runtime.InteropServices.In()] int offset);
    }

    /// <summary>
    /// Older document interface, flagged hidden and dual. Its DispIds run from 65637, but the
    /// declaration order, not the DispId, sets vtable slots. For example, createElement has DispId
    /// 65644, between readyState (65643) and charset (65645), yet it is declared last. Early-bound
    /// calls therefore reach it in the slot after dtdURL, while late-bound callers find it by
    /// 65644.
    /// </summary>
    [System.Runtime.InteropServices.ComImport(), System.Runtime.InteropServices.Guid("F52E2B61-18A1-11D1-B105-00805F49916B"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IXMLDocument
    {
        /// <summary>
        /// The document's root element, returned as an IXMLElement interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65637)]
        IXMLElement root
        {
            [System.Runtime.InteropServices.DispId(65637)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispId(65638)]
        string fileSize
        {
            // TypeLibFunc copies type-library function flags onto this getter. The same flags
            // appear on the fileModifiedDate, fileUpdatedDate, mimeType and dtdURL getters. They
            // are metadata and do not change how the call is marshalled.
            [System.Runtime.InteropServices.TypeLibFunc((short)65)]
            [System.Runtime.InteropServices.DispId(65638)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispId(65639)]
        string fileModifiedDate
        {
            [System.Runtime.InteropServices.TypeLibFunc((short)65)]
            [System.Runtime.InteropServices.DispId(65639)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispId(65640)]
        string fileUpdatedDate
        {
            [System.Runtime.InteropServices.TypeLibFunc((short)65)]
            [System.Runtime.InteropServices.DispId(65640)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Readable and writable as a BSTR; both accessors share DispId 65641.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65641)]
        string url
        {
            [System.Runtime.InteropServices.DispId(65641)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(65641)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(65642)]
        string mimeType
        {
            [System.Runtime.InteropServices.TypeLibFunc((short)65)]
            [System.Runtime.InteropServices.DispId(65642)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returned as a plain int with no enum mapping, so callers compare raw numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65643)]
        int readyState
        {
            [System.Runtime.InteropServices.DispId(65643)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Like url, charset has both accessors under one DispId and crosses as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65645)]
        string charset
        {
            [System.Runtime.InteropServices.DispId(65645)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(65645)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The version, doctype and dtdURL getters return BSTR strings and have no setters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65646)]
        string version
        {
            [System.Runtime.InteropServices.DispId(65646)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispId(65647)]
        string doctype
        {
            [System.Runtime.InteropServices.DispId(65647)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispId(65648)]
        string dtdURL
        {
            [System.Runtime.InteropServices.TypeLibFunc((short)65)]
            [System.Runtime.InteropServices.DispId(65648)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// vType and tagName are both VARIANTs, so each can carry any value the runtime can pack.
        /// The Optional attribute on tagName lets callers leave it out. The element comes back as
        /// an IXMLElement pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65644)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IXMLElement createElement([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vType, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object tagName);
    }

    /// <summary>
    /// Second document interface, flagged hidden and dispatchable without FDual. With no
    /// InterfaceType attribute, the runtime still binds managed calls through the vtable, treating
    /// the interface as dual. Because createElement is the only member, it takes the first slot
    /// after the IDispatch methods, and anything declared above it would move it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport(), System.Runtime.InteropServices.Guid("2B8DE2FE-8D2D-11D1-B2FC-00C04FD915A9"), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IXMLDocument2
    {
        /// <summary>
        /// Takes the same two VARIANT arguments as IXMLDocument.createElement but returns an
        /// IXMLElement2 pointer. It has no DispId attribute, so it is reached by vtable position.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IXMLElement2 createElement([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vType, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Optional(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object tagName);
    }
}
