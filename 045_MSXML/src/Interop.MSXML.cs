/*
 * Declares managed bindings to a COM XML DOM: a creatable document class, an enumeration of node
 * kinds, and a hidden read-only attribute interface. No managed logic runs here. Each method is an
 * InternalCall extern that the runtime routes to the COM object using the Guid, DispId and
 * MarshalAs attributes. A caller creates DOMFreeThreadedDocumentClass, fills it with load or
 * loadXML, builds or queries nodes through the create, select and child methods, and writes it out
 * with save. Strings cross as BSTRs and object parameters as VARIANTs, so these attributes must
 * stay in step with the COM declarations they bind to.
 */
namespace MSXML {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FCanCreate with ComImport lets managed code write new DOMFreeThreadedDocumentClass(), which
    /// creates the COM object registered under this Guid. ClassInterfaceType.None means no extra
    /// class interface is generated, so members are reached through the listed interfaces. The
    /// ComSourceInterfaces string is null-separated and ends with a double null; it exposes the
    /// document events through XMLDOMDocumentEvents_Event.
    /// </summary>
    [Guid("2933BF91-7B36-11D2-B20E-00C04F983E60")]
    [ComSourceInterfaces("MSXML.XMLDOMDocumentEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    public class DOMFreeThreadedDocumentClass : IXMLDOMDocument, DOMFreeThreadedDocument, XMLDOMDocumentEvents_Event {
        /// <summary>
        /// refChild is marshalled as a VARIANT rather than an interface, so the call accepts a node
        /// or an empty value through the same parameter.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMNode insertBefore([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Struct)] object refChild);

        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMNode replaceChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode oldChild);

        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMNode removeChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode childNode);

        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMNode appendChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool hasChildNodes();

        /// <summary>
        /// With deep true the copy includes the subtree; with false only the node itself is
        /// requested.
        /// </summary>
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMNode cloneNode([In] bool deep);

        /// <summary>
        /// This method and set_dataType share DispId 26 because they are the getter and setter of
        /// one COM property, exposed here as two separate methods.
        /// </summary>
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_dataType();

        /// <summary>
        /// The setter takes a BSTR type name, while the getter returns a VARIANT, so the read and
        /// write types differ.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_dataType([In, MarshalAs(UnmanagedType.BStr)] string dataTypeName);

        /// <summary>
        /// Returns the transformation result as a single BSTR. transformNodeToObject sends the
        /// output into a caller-supplied object instead.
        /// </summary>
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string transformNode([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet);

        [DispId(29)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMNodeList selectNodes([In, MarshalAs(UnmanagedType.BStr)] string queryString);

        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMNode selectSingleNode([In, MarshalAs(UnmanagedType.BStr)] string queryString);

        /// <summary>
        /// outputObject is a VARIANT, so the destination is chosen by the COM side from whatever
        /// object is passed in.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void transformNodeToObject([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet, [In, MarshalAs(UnmanagedType.Struct)] object outputObject);

        [DispId(41)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMElement createElement([In, MarshalAs(UnmanagedType.BStr)] string tagName);

        [DispId(42)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMDocumentFragment createDocumentFragment();

        [DispId(43)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMText createTextNode([In, MarshalAs(UnmanagedType.BStr)] string data);

        [DispId(44)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMComment createComment([In, MarshalAs(UnmanagedType.BStr)] string data);

        [DispId(45)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMCDATASection createCDATASection([In, MarshalAs(UnmanagedType.BStr)] string data);

        [DispId(46)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMProcessingInstruction createProcessingInstruction([In, MarshalAs(UnmanagedType.BStr)] string target, [In, MarshalAs(UnmanagedType.BStr)] string data);

        [DispId(47)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMAttribute createAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);

        [DispId(49)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMEntityReference createEntityReference([In, MarshalAs(UnmanagedType.BStr)] string name);

        [DispId(50)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMNodeList getElementsByTagName([In, MarshalAs(UnmanagedType.BStr)] string tagName);

        /// <summary>
        /// type is a VARIANT and not a DOMNodeType, so the managed signature does not restrict
        /// which values can be passed.
        /// </summary>
        [DispId(54)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMNode createNode([In, MarshalAs(UnmanagedType.Struct)] object type, [In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string namespaceURI);

        [DispId(56)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IXMLDOMNode nodeFromID([In, MarshalAs(UnmanagedType.BStr)] string idString);

        /// <summary>
        /// Returns a bool result instead of throwing on that outcome, so callers must check the
        /// return value.
        /// </summary>
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool load([In, MarshalAs(UnmanagedType.Struct)] object xmlSource);

        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void abort();

        /// <summary>
        /// Takes the markup itself as a BSTR, unlike load, whose source is a VARIANT.
        /// </summary>
        [DispId(63)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool loadXML([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);

        /// <summary>
        /// destination is a VARIANT, so the target kind is decided from the value passed in.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void save([In, MarshalAs(UnmanagedType.Struct)] object destination);
    }
    /// <summary>
    /// Values 0 through 12 are explicit and must match the integers the COM side uses. NODE_INVALID
    /// = 0 is also the default of an unset field of this type.
    /// </summary>
    public enum DOMNodeType {
        NODE_INVALID = 0,
        NODE_ELEMENT = 1,
        NODE_ATTRIBUTE = 2,
        NODE_TEXT = 3,
        NODE_CDATA_SECTION = 4,
        NODE_ENTITY_REFERENCE = 5,
        NODE_ENTITY = 6,
        NODE_PROCESSING_INSTRUCTION = 7,
        NODE_COMMENT = 8,
        NODE_DOCUMENT = 9,
        NODE_DOCUMENT_TYPE = 10,
        NODE_DOCUMENT_FRAGMENT = 11,
        NODE_NOTATION = 12,
    }
    /// <summary>
    /// FDual with FDispatchable makes the interface callable through its vtable or through
    /// IDispatch by DispId. FHidden keeps it out of normal type browsing.
    /// </summary>
    [Guid("D4D4A0FC-3B73-11D1-B2B4-00C04FB92596")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IXMLAttribute {
        /// <summary>
        /// Only a getter is declared, so name is read-only from managed code, and the DispId is
        /// repeated on the accessor for late-bound calls.
        /// </summary>
        [DispId(65937)]
        string name {
            [DispId(65937)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Like name, value has only a getter, so it is read-only from managed code.
        /// </summary>
        [DispId(65938)]
        string value {
            [DispId(65938)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
