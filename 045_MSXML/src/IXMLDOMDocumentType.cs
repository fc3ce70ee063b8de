/*
 * Gives managed code a typed view of a native MSXML document-type node, so each call goes straight
 * to the COM object rather than to managed code. The interface repeats the IXMLDOMNode members
 * with new before adding its own name, entities and notations getters, because a COM import
 * interface builds its slot layout from its own declarations, in order. Early-bound calls rely on
 * that slot order, while late-bound callers use the DispId numbers instead, so both must match the
 * native interface. Strings cross as BSTR, object values as VARIANT and nodes as interface
 * pointers.
 */
namespace MSXML
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes the runtime query the native object for exactly this
    /// interface ID, so a changed Guid would make casts to this interface fail at run time.
    /// </summary>
    [ComImport, Guid("2933BF8B-7B36-11D2-B20E-00C04F983E60"), TypeLibType((short) 0x10C0)]
    public interface IXMLDOMDocumentType : IXMLDOMNode
    {
        /// <summary>
        /// The redeclared node members keep their base DispIds, so the same dispatch numbers serve
        /// both this interface and IXMLDOMNode.
        /// </summary>
        [DispId(2)]
        new string nodeName
        {
            // InternalCall marks these accessors as having no managed body, and the runtime routes
            // each call to the matching native slot.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(3)]
        new object nodeValue
        {
            // nodeValue crosses as a VARIANT in both directions, so the getter can hand back any
            // boxed value, and an empty VARIANT arrives as null.
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// ComAliasName only records the type library name of the enum, and the value still
        /// marshals as the enum's underlying integer.
        /// </summary>
        [ComAliasName("MSXML.DOMNodeType"), DispId(4)]
        new DOMNodeType nodeType
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            [return: ComAliasName("MSXML.DOMNodeType")]
            get;
        }

        [DispId(6)]
        new IXMLDOMNode parentNode
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(7)]
        new IXMLDOMNodeList childNodes
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(8)]
        new IXMLDOMNode firstChild
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(9)]
        new IXMLDOMNode lastChild
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(10)]
        new IXMLDOMNode previousSibling
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(11)]
        new IXMLDOMNode nextSibling
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(12)]
        new IXMLDOMNamedNodeMap attributes
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// refChild is a VARIANT rather than a node pointer, so a caller may pass a node or null
        /// here, while newChild must be an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IXMLDOMNode insertBefore([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Struct)] object refChild);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IXMLDOMNode replaceChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode oldChild);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IXMLDOMNode removeChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode childNode);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IXMLDOMNode appendChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        new bool hasChildNodes();

        [DispId(18)]
        new IXMLDOMDocument ownerDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// deep chooses whether the node's descendants are copied along with the node itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IXMLDOMNode cloneNode([In] bool deep);

        [DispId(21)]
        new string nodeTypeString
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// text has DispId 24 but is declared before specified (22) and definition (23); the slot
        /// order follows the declaration order, not the DispId, so these three must stay in this
        /// order.
        /// </summary>
        [DispId(24)]
        new string text
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(22)]
        new bool specified
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
            get;
        }

        [DispId(23)]
        new IXMLDOMNode definition
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(25)]
        new object nodeTypedValue
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// dataType is split into two SpecialName methods instead of one property because the
        /// getter returns a VARIANT object while the setter takes a BSTR string, and a C# property
        /// cannot have two types. Both share DispId 26, so late-bound callers still see a single
        /// property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(26)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object get_dataType();

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(26)]
        new void set_dataType([In, MarshalAs(UnmanagedType.BStr)] string dataTypeName);

        [DispId(27)]
        new string xml
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The result of the transformation comes back as one BSTR string, whereas
        /// transformNodeToObject writes into a caller-supplied output and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string transformNode([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet);

        /// <summary>
        /// The query is passed as a BSTR; selectNodes returns a node list, while selectSingleNode
        /// returns one node interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IXMLDOMNodeList selectNodes([In, MarshalAs(UnmanagedType.BStr)] string queryString);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IXMLDOMNode selectSingleNode([In, MarshalAs(UnmanagedType.BStr)] string queryString);

        [DispId(31)]
        new bool parsed
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
            get;
        }

        [DispId(32)]
        new string namespaceURI
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(33)]
        new string prefix
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(34)]
        new string baseName
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// outputObject is passed through as a VARIANT, so which kinds of output object are
        /// accepted is decided on the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
        new void transformNodeToObject([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet, [In, MarshalAs(UnmanagedType.Struct)] object outputObject);

        /// <summary>
        /// name, entities and notations are the only members declared without new, because they are
        /// the ones this interface adds beyond IXMLDOMNode. All three are read-only, with DispIds
        /// 131 to 133 following the inherited set.
        /// </summary>
        [DispId(131)]
        string name
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(131)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// entities and notations each return a named node map as a COM interface pointer, and
        /// neither has a setter.
        /// </summary>
        [DispId(132)]
        IXMLDOMNamedNodeMap entities
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(132)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(133)]
        IXMLDOMNamedNodeMap notations
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(133)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
