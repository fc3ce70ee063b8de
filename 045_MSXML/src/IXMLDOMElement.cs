/*
 * Declares the managed view of the MSXML DOM element COM interface, so .NET code calls a native
 * element object through runtime-generated interop. The interface first repeats the generic node
 * members of IXMLDOMNode, then adds the element members for tag name, attributes, descendant
 * lookup and normalization. Strings cross as BSTRs, object values as VARIANTs and node results as
 * COM interface pointers. Declaration order fixes the vtable slots used by early-bound callers,
 * and each DispId serves late-bound IDispatch calls, so both must match the native type library.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MSXML {
    /// <summary>
    /// The GUID is the interface identifier used in QueryInterface. The flags mark the interface
    /// dual, so it can be called through its vtable or through IDispatch, and non-extensible, which
    /// limits late-bound calls to the declared dispatch ids.
    /// </summary>
    [ComImport, Guid("2933BF86-7B36-11D2-B20E-00C04F983E60"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IXMLDOMElement : IXMLDOMNode {
        /// <summary>
        /// A ComImport interface does not take its base interface's vtable slots from its C# base
        /// list. Each IXMLDOMNode member is therefore declared again here, in base order, ahead of
        /// the element members. Inserting, removing or reordering one shifts every later slot, and
        /// calls then reach the wrong native method.
        /// </summary>
        [DispId(2)]
        string nodeName {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Marshaled as a VARIANT both ways, so the value arrives as a boxed object whose runtime
        /// type must be checked.
        /// </summary>
        [DispId(3)]
        object nodeValue {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(4), ComAliasName("MSXML.DOMNodeType")]
        DOMNodeType nodeType {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            [return: ComAliasName("MSXML.DOMNodeType")]
            get;
        }

        [DispId(6)]
        IXMLDOMNode parentNode {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(7)]
        IXMLDOMNodeList childNodes {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(8)]
        IXMLDOMNode firstChild {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(9)]
        IXMLDOMNode lastChild {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(10)]
        IXMLDOMNode previousSibling {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(11)]
        IXMLDOMNode nextSibling {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(12)]
        IXMLDOMNamedNodeMap attributes {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// refChild is a VARIANT rather than a node interface, so one parameter can carry either a
        /// node or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode insertBefore([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Struct)] object refChild);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode replaceChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode oldChild);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode removeChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode childNode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode appendChild([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild);
        /// <summary>
        /// Without MarshalAs, a bool in a COM interface signature is marshaled as VARIANT_BOOL, the
        /// 16-bit COM boolean.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        bool hasChildNodes();

        [DispId(0x12)]
        IXMLDOMDocument ownerDocument {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode cloneNode([In] bool deep);
        /// <summary>
        /// The vtable slot comes from position and the dispatch id from this number, so the two
        /// orders are independent. Here nodeTypeString (0x15) precedes text (0x18) and specified
        /// (0x16).
        /// </summary>
        [DispId(0x15)]
        string nodeTypeString {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(0x18)]
        string text {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x16)]
        bool specified {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
            get;
        }

        [DispId(0x17)]
        IXMLDOMNode definition {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0x19)]
        object nodeTypedValue {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// dataType is a method pair instead of a property because the getter returns a VARIANT
        /// while the setter takes a BSTR, and a C# property needs one type for both accessors.
        /// SpecialName and the shared DispId keep the pair mapped to the single native property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x1a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_dataType();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x1a)]
        void set_dataType([In, MarshalAs(UnmanagedType.BStr)] string dataTypeName);
        [DispId(0x1b)]
        string xml {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns the transformation output as a BSTR, whereas transformNodeToObject below writes
        /// it into the VARIANT outputObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string transformNode([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNodeList selectNodes([In, MarshalAs(UnmanagedType.BStr)] string queryString);
        /// <summary>
        /// 30 is decimal for 0x1e, so the ids run 0x1d, 0x1e, 0x1f without a gap.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode selectSingleNode([In, MarshalAs(UnmanagedType.BStr)] string queryString);

        [DispId(0x1f)]
        bool parsed {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
            get;
        }

        [DispId(0x20)]
        string namespaceURI {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(0x21)]
        string prefix {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(0x22)]
        string baseName {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        void transformNodeToObject([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet, [In, MarshalAs(UnmanagedType.Struct)] object outputObject);
        /// <summary>
        /// The element members start here, with dispatch ids jumping from 0x23 to 0x61. The node
        /// members above must stay first so these land after the base slots.
        /// </summary>
        [DispId(0x61)]
        string tagName {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x61)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The value comes back as a VARIANT, not a string, so callers must check the boxed
        /// object's type before converting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x63)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// value is a VARIANT, so any boxable value can be passed, and conversion to attribute text
        /// happens natively.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        void setAttribute([In, MarshalAs(UnmanagedType.BStr)] string name, [In, MarshalAs(UnmanagedType.Struct)] object value);
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        void removeAttribute([In, MarshalAs(UnmanagedType.BStr)] string name);
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMAttribute getAttributeNode([In, MarshalAs(UnmanagedType.BStr)] string name);
        /// <summary>
        /// Exchanges IXMLDOMAttribute pointers, giving access to the attribute as a node rather
        /// than only its value.
        /// </summary>
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMAttribute setAttributeNode([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMAttribute DOMAttribute);
        [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMAttribute removeAttributeNode([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMAttribute DOMAttribute);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x69)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNodeList getElementsByTagName([In, MarshalAs(UnmanagedType.BStr)] string tagName);
        /// <summary>
        /// Takes and returns nothing. Under the DOM standard it merges adjacent text nodes beneath
        /// this element, which is visible only through later reads of the children.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6a)]
        void normalize();
    }
}
