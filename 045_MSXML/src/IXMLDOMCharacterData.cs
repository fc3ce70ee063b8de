#pragma warning disable 108, 114

using System;

namespace MSXML
{
    /// <summary>
    /// The GUID is the interface identifier the runtime passes to QueryInterface when a COM object
    /// is cast to this type, so it must match the native interface exactly. ComImport tells the
    /// runtime that native code defines the type and that there is no managed implementation to
    /// find.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2933BF84-7B36-11D2-B20E-00C04F983E60")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)4288)]
    [System.Runtime.InteropServices.ComImport()]
    public  interface IXMLDOMCharacterData : IXMLDOMNode
    {
        //Base Interface
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(2))]
        new  System.String nodeName
        {
            // A BSTR return is copied into a managed string, and the marshaler frees the native
            // BSTR afterwards, so callers never release it themselves.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Each DispId is the dispatch identifier used by late-bound IDispatch callers. Early-bound
        /// calls from this interface go through the vtable slot given by declaration position
        /// instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(3))]
        new  System.Object nodeValue
        {
            // Struct marshals the value as a VARIANT, so the managed type of the result depends on
            // the VARIANT's type tag. For example, VT_BSTR arrives as a string, VT_EMPTY as null
            // and VT_NULL as DBNull.Value.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // On set, the managed object is packed into a VARIANT by its runtime type, so a string
            // goes across as VT_BSTR.
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// ComAliasName only records the native type name in metadata. The enum itself crosses the
        /// boundary as its underlying integer value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(4))]
        [System.Runtime.InteropServices.ComAliasName("MSXML.DOMNodeType")]
        new  DOMNodeType nodeType
        {
            [return: System.Runtime.InteropServices.ComAliasName("MSXML.DOMNodeType")]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(6))]
        new  MSXML.IXMLDOMNode parentNode
        {
            // Interface marshaling wraps the returned pointer in a runtime callable wrapper. A
            // null native pointer arrives as null, so callers walking the tree must check for it.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(7))]
        new  MSXML.IXMLDOMNodeList childNodes
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(8))]
        new  MSXML.IXMLDOMNode firstChild
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(9))]
        new  MSXML.IXMLDOMNode lastChild
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(10))]
        new  MSXML.IXMLDOMNode previousSibling
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(11))]
        new  MSXML.IXMLDOMNode nextSibling
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(12))]
        new  MSXML.IXMLDOMNamedNodeMap attributes
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// refChild is a VARIANT here, not an interface pointer as in replaceChild, so a node or
        /// null can be passed. A null object goes across as an empty VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(13))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new  MSXML.IXMLDOMNode insertBefore([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode newChild, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object refChild);

        /// <summary>
        /// Both node arguments are plain interface pointers, so each must be an object that
        /// implements IXMLDOMNode natively.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(14))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new  MSXML.IXMLDOMNode replaceChild([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode newChild, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode oldChild);

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(15))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new  MSXML.IXMLDOMNode removeChild([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode childNode);

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(16))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new  MSXML.IXMLDOMNode appendChild([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode newChild);

        /// <summary>
        /// With no MarshalAs, a Boolean return on a COM interface uses the default VARIANT_BOOL
        /// marshaling, which is converted to true or false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(17))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new  System.Boolean hasChildNodes();

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(18))]
        new  MSXML.IXMLDOMDocument ownerDocument
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The deep flag uses the same default Boolean marshaling. The returned clone comes back as
        /// a new wrapper around a native node.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(19))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new  MSXML.IXMLDOMNode cloneNode([System.Runtime.InteropServices.In] System.Boolean deep);

        /// <summary>
        /// The DispIds from here run 21, 24, 22, 23, out of numeric order. Slot position follows
        /// declaration order only, so this order must be kept even though the numbers look
        /// unsorted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(21))]
        new  System.String nodeTypeString
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(24))]
        new  System.String text
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(22))]
        new  System.Boolean specified
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(23))]
        new  MSXML.IXMLDOMNode definition
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Like nodeValue, this travels as a VARIANT. The managed type received depends on what the
        /// native side places in it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(25))]
        new  System.Object nodeTypedValue
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The dataType accessors are split into two methods sharing DispId 26 because the getter
        /// returns a VARIANT while the setter takes a BSTR, and one C# property cannot have two
        /// types. Their adjacent order still fills the get and put slots in sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(26))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new  System.Object get_dataType();

        /// <summary>
        /// The name goes across as a BSTR. A failed native call on it surfaces as an exception,
        /// like any other member here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(26))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new  void set_dataType([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String dataTypeName);

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(27))]
        new  System.String xml
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The stylesheet is passed as an interface pointer, and the result is one BSTR copied into
        /// a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(28))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new  System.String transformNode([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode stylesheet);

        /// <summary>
        /// The query text goes across as a BSTR. The returned list is a wrapper whose contents stay
        /// owned by the native document.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(29))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new  MSXML.IXMLDOMNodeList selectNodes([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String queryString);

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(30))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new  MSXML.IXMLDOMNode selectSingleNode([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String queryString);

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(31))]
        new  System.Boolean parsed
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(32))]
        new  System.String namespaceURI
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(33))]
        new  System.String prefix
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute((Int32)(34))]
        new  System.String baseName
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// outputObject is a VARIANT, so any object the marshaler can pack into one may be passed.
        /// Nothing is returned: any output goes to that object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(35))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new  void transformNodeToObject([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode stylesheet, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object outputObject);


        //Interface
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(109))]
        System.String data
        {
            // Members from here on follow the inherited slots. Their DispIds start at 109, and
            // adding a member anywhere above would shift all of their slots.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Setting data replaces the node's whole text with the given BSTR. An empty string
            // leaves a node of length 0.
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// length is a plain Int32 with no marshaling. It counts 16-bit units, matching the managed
        /// string's Length for the same text, so it can bound the offsets below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(110))]
        System.Int32 length
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// offset and count are 16-bit unit positions into data. For example, if data is "abcdef",
        /// substringData(2, 3) returns "cde". An offset beyond length makes the native call fail,
        /// which surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(111))]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.String substringData([System.Runtime.InteropServices.In] System.Int32 offset, [System.Runtime.InteropServices.In] System.Int32 count);

        /// <summary>
        /// The text is added after the existing data. For example, appending "gh" to "abcdef"
        /// leaves "abcdefgh" and raises length from 6 to 8.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(112))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void appendData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String data);

        /// <summary>
        /// The new text is placed before the unit at offset. For example, for "abcdef",
        /// insertData(3, "XY") gives "abcXYdef", and an offset equal to length behaves like
        /// appendData.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(113))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void insertData([System.Runtime.InteropServices.In] System.Int32 offset, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String data);

        /// <summary>
        /// count units are removed starting at offset. For example, for "abcdef", deleteData(1, 2)
        /// leaves "adef". A count reaching past the end removes through the end of the text.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(114))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void deleteData([System.Runtime.InteropServices.In] System.Int32 offset, [System.Runtime.InteropServices.In] System.Int32 count);

        /// <summary>
        /// This works like deleteData(offset, count) followed by insertData(offset, data). For
        /// example, for "abcdef", replaceData(0, 2, "Z") gives "Zcdef", changing length from 6 to
        /// 5.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute((Int32)(115))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void replaceData([System.Runtime.InteropServices.In] System.Int32 offset, [System.Runtime.InteropServices.In] System.Int32 count, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String data);
    }
}
#pragma warning restore 108, 114
