/*
 * Declares managed views of two MSXML COM interfaces, the document and the document fragment, so
 * .NET code can call the native XML DOM through runtime-callable wrappers. Each member carries a
 * DispId for late-bound IDispatch calls, plus MarshalAs hints that carry strings as BSTRs, objects
 * as VARIANTs and nodes as interface pointers. The document interface adds factory, query, load
 * and save methods on top of the node members. The fragment interface lists the node members
 * itself, and its ownerDocument property leads back to the document interface. No state is kept
 * here; every call goes through to the COM object.
 */
namespace MSXML
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the IID the runtime passes to QueryInterface when a COM object is cast to this
    /// interface. TypeLibType 0x10c0 combines the FDual, FNonExtensible and FDispatchable flags, so
    /// calls may bind through the vtable or through IDispatch.
    /// </summary>
    [ComImport, Guid("2933BF81-7B36-11D2-B20E-00C04F983E60"), TypeLibType((short)0x10c0)]
    public interface IXMLDOMDocument : IXMLDOMNode
    {
        /// <summary>
        /// Under the default PreserveSig behaviour, a failing HRESULT is raised as a COMException,
        /// and the managed return value is the native out-retval parameter. refChild travels as a
        /// VARIANT, so it can hold a node or null, and null is marshaled as an empty VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(13)]
        IXMLDOMNode insertBefore([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Struct)] object refChild);
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode replaceChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode oldChild);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(15)]
        IXMLDOMNode removeChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode childNode);
        [DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode appendChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild);
        [DispId(0x11)]
        bool hasChildNodes();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x13)]
        IXMLDOMNode cloneNode([In] bool deep);
        /// <summary>
        /// The data type is exposed as a get_/set_ pair sharing DispId 0x1a rather than as a
        /// property. The getter returns a VARIANT while the setter takes a BSTR, and a C# property
        /// must use one type for both.
        /// </summary>
        [DispId(0x1a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_dataType();
        [DispId(0x1a)]
        void set_dataType([In, MarshalAs(UnmanagedType.BStr)] string dataTypeName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x1c)]
        string transformNode([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet);
        [DispId(0x1d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNodeList selectNodes([In, MarshalAs(UnmanagedType.BStr)] string queryString);
        /// <summary>
        /// DispId 30 is decimal for 0x1e, so it sits between selectNodes at 0x1d and later members;
        /// mixing bases does not change the dispatch number.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(30)]
        IXMLDOMNode selectSingleNode([In, MarshalAs(UnmanagedType.BStr)] string queryString);
        [DispId(0x23)]
        void transformNodeToObject([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet, [In, MarshalAs(UnmanagedType.Struct)] object outputObject);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x29)]
        IXMLDOMElement createElement([In, MarshalAs(UnmanagedType.BStr)] string tagName);
        [DispId(0x2a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMDocumentFragment createDocumentFragment();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2b)]
        IXMLDOMText createTextNode([In, MarshalAs(UnmanagedType.BStr)] string data);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2c)]
        IXMLDOMComment createComment([In, MarshalAs(UnmanagedType.BStr)] string data);
        [DispId(0x2d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMCDATASection createCDATASection([In, MarshalAs(UnmanagedType.BStr)] string data);
        [DispId(0x2e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMProcessingInstruction createProcessingInstruction([In, MarshalAs(UnmanagedType.BStr)] string target, [In, MarshalAs(UnmanagedType.BStr)] string data);
        [DispId(0x2f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMAttribute createAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);
        [DispId(0x31)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMEntityReference createEntityReference([In, MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// DispId 50 is decimal for 0x32, the number right after createEntityReference at 0x31.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(50)]
        IXMLDOMNodeList getElementsByTagName([In, MarshalAs(UnmanagedType.BStr)] string tagName);
        /// <summary>
        /// The node type is passed as a VARIANT, so any automation-compatible value the native
        /// method accepts can be given.
        /// </summary>
        [DispId(0x36)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode createNode([In, MarshalAs(UnmanagedType.Struct)] object type, [In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.BStr)] string namespaceURI);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x38)]
        IXMLDOMNode nodeFromID([In, MarshalAs(UnmanagedType.BStr)] string idString);
        /// <summary>
        /// The source is a VARIANT, so it is not limited to a string. In COM interop the bool
        /// return is marshaled as a VARIANT_BOOL by default.
        /// </summary>
        [DispId(0x3a)]
        bool load([In, MarshalAs(UnmanagedType.Struct)] object xmlSource);
        [DispId(0x3e)]
        void abort();
        /// <summary>
        /// Takes the markup itself as a BSTR, unlike load, which takes a source object.
        /// </summary>
        [DispId(0x3f)]
        bool loadXML([In, MarshalAs(UnmanagedType.BStr)] string bstrXML);
        /// <summary>
        /// The destination is a VARIANT, so the native side decides how to treat the value it
        /// receives.
        /// </summary>
        [DispId(0x40)]
        void save([In, MarshalAs(UnmanagedType.Struct)] object destination);
    }

    /// <summary>
    /// The vtable slots of a ComImport interface follow the order in which its members are declared
    /// here, so moving, adding or removing a member shifts the slot of every member after it.
    /// </summary>
    [Guid("3EFAA413-272F-11D2-836F-0000F87A7782"), TypeLibType((short)0x10c0), ComImport]
    public interface IXMLDOMDocumentFragment : IXMLDOMNode
    {
        [DispId(2)]
        string nodeName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(2)] get; }
        /// <summary>
        /// A read-write property takes two slots, getter then setter; its value crosses the
        /// boundary as a VARIANT.
        /// </summary>
        [DispId(3)]
        object nodeValue { [return: MarshalAs(UnmanagedType.Struct)] [DispId(3)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(3)] set; }
        /// <summary>
        /// ComAliasName records that the type library names this enum MSXML.DOMNodeType; it does
        /// not change how the value is marshaled.
        /// </summary>
        [DispId(4), ComAliasName("MSXML.DOMNodeType")]
        DOMNodeType nodeType { [return: ComAliasName("MSXML.DOMNodeType")] [DispId(4)] get; }
        [DispId(6)]
        IXMLDOMNode parentNode { [return: MarshalAs(UnmanagedType.Interface)] [DispId(6)] get; }
        [DispId(7)]
        IXMLDOMNodeList childNodes { [return: MarshalAs(UnmanagedType.Interface)] [DispId(7)] get; }
        [DispId(8)]
        IXMLDOMNode firstChild { [return: MarshalAs(UnmanagedType.Interface)] [DispId(8)] get; }
        [DispId(9)]
        IXMLDOMNode lastChild { [return: MarshalAs(UnmanagedType.Interface)] [DispId(9)] get; }
        [DispId(10)]
        IXMLDOMNode previousSibling { [return: MarshalAs(UnmanagedType.Interface)] [DispId(10)] get; }
        [DispId(11)]
        IXMLDOMNode nextSibling { [return: MarshalAs(UnmanagedType.Interface)] [DispId(11)] get; }
        [DispId(12)]
        IXMLDOMNamedNodeMap attributes { [return: MarshalAs(UnmanagedType.Interface)] [DispId(12)] get; }
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode insertBefore([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Struct)] object refChild);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(14)]
        IXMLDOMNode replaceChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode oldChild);
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode removeChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode childNode);
        [DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode appendChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild);
        [DispId(0x11)]
        bool hasChildNodes();
        /// <summary>
        /// Returns the document interface declared above, so a fragment can reach the document's
        /// factory methods.
        /// </summary>
        [DispId(0x12)]
        IXMLDOMDocument ownerDocument { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x12)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x13)]
        IXMLDOMNode cloneNode([In] bool deep);
        [DispId(0x15)]
        string nodeTypeString { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x15)] get; }
        /// <summary>
        /// text (0x18) is declared before specified (0x16) and definition (0x17). The vtable
        /// follows declaration order, while the DispId only matters for late binding, so the
        /// numbers need not ascend.
        /// </summary>
        [DispId(0x18)]
        string text { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x18)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x18)] set; }
        [DispId(0x16)]
        bool specified { [DispId(0x16)] get; }
        [DispId(0x17)]
        IXMLDOMNode definition { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17)] get; }
        [DispId(0x19)]
        object nodeTypedValue { [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x19)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(0x19)] set; }
        [DispId(0x1a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_dataType();
        [DispId(0x1a)]
        void set_dataType([In, MarshalAs(UnmanagedType.BStr)] string dataTypeName);
        /// <summary>
        /// Read-only, so only a getter slot exists. It returns the serialized markup as a BSTR.
        /// </summary>
        [DispId(0x1b)]
        string xml { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x1b)] get; }
        [DispId(0x1c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string transformNode([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet);
        [DispId(0x1d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNodeList selectNodes([In, MarshalAs(UnmanagedType.BStr)] string queryString);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(30)]
        IXMLDOMNode selectSingleNode([In, MarshalAs(UnmanagedType.BStr)] string queryString);
        [DispId(0x1f)]
        bool parsed { [DispId(0x1f)] get; }
        [DispId(0x20)]
        string namespaceURI { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x20)] get; }
        [DispId(0x21)]
        string prefix { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x21)] get; }
        [DispId(0x22)]
        string baseName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x22)] get; }
        /// <summary>
        /// The output object is passed as a VARIANT and the method returns nothing. transformNode
        /// at 0x1c returns the result as a BSTR instead.
        /// </summary>
        [DispId(0x23)]
        void transformNodeToObject([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet, [In, MarshalAs(UnmanagedType.Struct)] object outputObject);
    }
}
