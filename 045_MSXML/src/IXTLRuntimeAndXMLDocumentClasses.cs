/*
 * Declares the managed COM interop surface for the MSXML library, with no managed logic: every
 * member is an extern or InternalCall stub, and the runtime marshals each call into the native
 * object. IXTLRuntime is a dual interface that restates the whole IXMLDOMNode member set and then
 * adds indexing and formatting helpers that take a node as an argument. A sequential parse-error
 * struct, node and element type enums, a dispatch-only event interface with two matching
 * delegates, and two creatable classes for a document and an HTTP request complete the set.
 * DispIds, MarshalAs settings and member declaration order together define the binary contract.
 */
namespace MSXML {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Representation of type: 'MSXML.IXTLRuntime'
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3EFAA425-272F-11D2-836F-0000F87A7782")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IXTLRuntime : MSXML.IXMLDOMNode {
        
        #region Methods and properties
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.nodeName' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string nodeName {
            // The getter repeats the property's DispId 2, so late-bound IDispatch calls and
            // early-bound vtable calls reach the same native member. The BSTR the native side
            // returns is converted into a managed string, and the marshaler frees the BSTR
            // afterwards. Only a getter is declared, so assigning nodeName will not compile.
            // IXTLRuntime restates the IXMLDOMNode members because managed interface inheritance
            // does not place base members in the derived vtable. Declaration order therefore fixes
            // the slot numbers, and removing or reordering any member here shifts every later
            // slot, including the helpers at DispId 187 onward.
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.nodeValue' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        object nodeValue {
            // UnmanagedType.Struct on an object means a VARIANT, which the marshaler unpacks into
            // a boxed managed value. VT_BSTR becomes string, VT_I4 becomes int, VT_NULL becomes
            // DBNull and VT_EMPTY becomes null. A caller must therefore test the runtime type
            // rather than assume a string, and must tell null apart from DBNull.
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // The value travels one way, into a VARIANT built for the call, as the In attribute
            // marks. A managed string becomes VT_BSTR, an int becomes VT_I4, null becomes VT_EMPTY
            // and DBNull.Value becomes VT_NULL. Whether the node accepts the value is decided
            // natively. A failing HRESULT is raised in managed code as an exception mapped from
            // that HRESULT, not returned as a status.
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.nodeType' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("MSXML.DOMNodeType")]
        MSXML.DOMNodeType nodeType {
            // The enum crosses the boundary as its 32-bit underlying value, with no conversion.
            // ComAliasName only records the type library name DOMNodeType and does not change
            // marshaling. Casting the result to tagDOMNodeType, declared below with values 0 to
            // 12, turns 1 into NODE_ELEMENT and 9 into NODE_DOCUMENT. A value outside that range
            // would still arrive as an undeclared enum value, so a switch on it needs a default
            // branch.
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("MSXML.DOMNodeType")]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.parentNode' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        MSXML.IXMLDOMNode parentNode {
            // UnmanagedType.Interface returns a COM interface pointer wrapped in a runtime
            // callable wrapper typed as IXMLDOMNode. A null pointer arrives as a managed null. A
            // loop that climbs toward the root must therefore stop on null and cannot assume every
            // node has a parent. Each read crosses the COM boundary again rather than reading a
            // cached field.
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.childNodes' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        MSXML.IXMLDOMNodeList childNodes {
            // The node list comes back as another wrapped interface pointer. Every property read
            // is a separate COM call, so a loop over children should keep the returned list in a
            // local. Reading childNodes on each iteration repeats the cross-boundary call every
            // time. The list's own members belong to IXMLDOMNodeList and are reached through that
            // wrapper.
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.firstChild' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        MSXML.IXMLDOMNode firstChild {
            // firstChild and nextSibling together form the usual forward walk. Start at firstChild
            // and follow nextSibling until a null pointer comes back. For an element with children
            // a, b and c, that walk visits a, b, c and then stops on null. For a node without
            // children the walk ends at once, because this getter itself yields null.
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.lastChild' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        MSXML.IXMLDOMNode lastChild {
            // lastChild pairs with previousSibling for a backward walk, the mirror of the
            // firstChild and nextSibling loop. When the node has no children the native side
            // returns a null pointer, which arrives as null. A backward loop must test for null
            // before its first step.
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.previousSibling' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        MSXML.IXMLDOMNode previousSibling {
            // For children a, b and c, starting from lastChild and following previousSibling
            // visits c, b, a and then null. The first child is the one whose previousSibling comes
            // back null. Both sibling getters use interface marshaling, so each step produces a
            // wrapped reference that is valid only while the native node exists.
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.nextSibling' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        MSXML.IXMLDOMNode nextSibling {
            // The forward sibling walk ends only when this getter returns null. A loop condition
            // that checks anything else, such as a counter taken from childNodes, can run past the
            // end and dereference null. DispId 11 follows 10 directly, but contiguity is not
            // required, and the gap at DispId 5 earlier shows that.
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.attributes' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        MSXML.IXMLDOMNamedNodeMap attributes {
            // The attribute map is returned as a wrapped IXMLDOMNamedNodeMap pointer. In the DOM
            // model that MSXML follows, nodes that carry no attributes give null here. Code that
            // reads attributes from arbitrary nodes, such as text or comment children, must check
            // for null before indexing into the map.
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.insertBefore' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MSXML.IXMLDOMNode insertBefore([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode newChild, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object refChild);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.replaceChild' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MSXML.IXMLDOMNode replaceChild([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode newChild, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode oldChild);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.removeChild' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MSXML.IXMLDOMNode removeChild([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode childNode);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.appendChild' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MSXML.IXMLDOMNode appendChild([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode newChild);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.hasChildNodes' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool hasChildNodes();
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.ownerDocument' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        MSXML.IXMLDOMDocument ownerDocument {
            // The owning document comes back as a wrapped IXMLDOMDocument interface pointer.
            // DispIds run 17 for hasChildNodes, 18 here and 19 for cloneNode, then jump to 21 for
            // nodeTypeString. The unused 20 is harmless, because DispIds only matter for IDispatch
            // lookup. Early-bound calls use vtable slots, and those follow declaration order
            // alone.
            [System.Runtime.InteropServices.DispIdAttribute(18)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.cloneNode' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MSXML.IXMLDOMNode cloneNode([System.Runtime.InteropServices.InAttribute()] bool deep);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.nodeTypeString' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        string nodeTypeString {
            // The node type is returned as a BSTR converted to a managed string, alongside the
            // numeric nodeType above. The next members show that vtable order is not DispId order.
            // text (24) is declared before specified (22) and definition (23). Sorting these
            // members by DispId would move their slots, and every early-bound call to them would
            // reach a different native method.
            [System.Runtime.InteropServices.DispIdAttribute(21)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.text' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        string text {
            // The getter returns a BSTR, which is converted to a managed string and then freed by
            // the marshaler. The matching setter below shares DispId 24, so IDispatch clients see
            // a single read-write text property, while early-bound clients use two separate vtable
            // slots in get-then-set order.
            [System.Runtime.InteropServices.DispIdAttribute(24)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // A managed string is copied into a fresh BSTR for the call and released afterwards,
            // so the native side does not keep the managed buffer. Passing null sends a null BSTR.
            // By COM convention a null BSTR is read as an empty string, so null and "" are
            // expected to act alike here.
            [System.Runtime.InteropServices.DispIdAttribute(24)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.specified' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        bool specified {
            // A bool in a COM interop signature without a MarshalAs attribute defaults to
            // VARIANT_BOOL. The native value -1 becomes true and 0 becomes false. Only a getter is
            // declared, so specified is read-only from managed code.
            [System.Runtime.InteropServices.DispIdAttribute(22)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.definition' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        MSXML.IXMLDOMNode definition {
            // The definition node is returned as a wrapped IXMLDOMNode pointer, or null when the
            // native side supplies none. Callers must test for null before reading any of its
            // members.
            [System.Runtime.InteropServices.DispIdAttribute(23)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.nodeTypedValue' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        object nodeTypedValue {
            // The result is a VARIANT, so its managed type follows the VARIANT type the native
            // side chooses. VT_I4 arrives as int, VT_DATE as DateTime, VT_BOOL as bool and VT_BSTR
            // as string. Code that reads nodeTypedValue should switch on the runtime type of the
            // returned object rather than cast blindly.
            [System.Runtime.InteropServices.DispIdAttribute(25)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            // The new value is marshaled one way into a VARIANT using the same conversions as
            // nodeValue's setter. The dataType pair below shares DispId 26 but is declared as two
            // methods. Its getter returns a VARIANT while its setter takes a BSTR, and a C#
            // property cannot have a getter and a setter of different types. IDispatch clients
            // still see one dataType property.
            [System.Runtime.InteropServices.DispIdAttribute(25)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.get_dataType' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_dataType();
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.set_dataType' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_dataType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string dataTypeName);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.xml' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        string xml {
            // The serialized markup comes back as a BSTR converted to a managed string, and only a
            // getter is declared. transformNode returns its output the same way. selectNodes and
            // selectSingleNode pass their query as a BSTR and return wrapped interfaces.
            // selectSingleNode yields null when nothing matches, so its result needs a null check
            // before use.
            [System.Runtime.InteropServices.DispIdAttribute(27)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.transformNode' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string transformNode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode stylesheet);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.selectNodes' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MSXML.IXMLDOMNodeList selectNodes([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string queryString);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.selectSingleNode' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MSXML.IXMLDOMNode selectSingleNode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string queryString);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.parsed' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        bool parsed {
            // parsed uses the default VARIANT_BOOL marshaling, so the native -1 becomes true and 0
            // becomes false, just as for specified. It is read-only here. The three string getters
            // that follow, namespaceURI, prefix and baseName, each convert a returned BSTR into a
            // managed string.
            [System.Runtime.InteropServices.DispIdAttribute(31)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.namespaceURI' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        string namespaceURI {
            // A null BSTR from the native side arrives as a null string, not as an empty one.
            // Comparisons against the namespace URI should therefore use string.IsNullOrEmpty or
            // an ordinal equality that tolerates null. Calling an instance method such as Equals
            // on the result directly can throw when the native side returns no namespace.
            [System.Runtime.InteropServices.DispIdAttribute(32)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.prefix' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        string prefix {
            // In MSXML's node model a qualified name such as x:item splits into prefix x and
            // baseName item, while nodeName keeps the full x:item. A node without a prefix may
            // yield a null or empty value, so code that rebuilds qualified names should not assume
            // a separator is needed.
            [System.Runtime.InteropServices.DispIdAttribute(33)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.baseName' property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        string baseName {
            // This is the last of the restated node members before the type-specific additions.
            // transformNodeToObject then takes its output as a VARIANT, and the indexing and
            // formatting helpers jump to DispIds 187 through 195, each taking the node as an
            // explicit argument. formatDate and formatTime mark varDestLocale as Optional. When C#
            // omits that argument it passes Type.Missing, which the marshaler sends as the COM
            // "parameter not found" VARIANT.
            [System.Runtime.InteropServices.DispIdAttribute(34)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.transformNodeToObject' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void transformNodeToObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode stylesheet, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object outputObject);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.uniqueID' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(187)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int uniqueID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode pNode);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.depth' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(188)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int depth([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode pNode);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.childNumber' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(189)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int childNumber([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode pNode);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.ancestorChildNumber' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(190)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ancestorChildNumber([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrNodeName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode pNode);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.absoluteChildNumber' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(191)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int absoluteChildNumber([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MSXML.IXMLDOMNode pNode);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.formatIndex' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(192)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string formatIndex([System.Runtime.InteropServices.InAttribute()] int lIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFormat);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.formatNumber' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(193)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string formatNumber([System.Runtime.InteropServices.InAttribute()] double dblNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFormat);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.formatDate' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(194)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string formatDate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varDate, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varDestLocale);
        
        /// <summary>
        /// Representation of 'MSXML.IXTLRuntime.formatTime' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(195)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string formatTime([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varTime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFormat, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varDestLocale);
        #endregion
    }
    
    /// <summary>
    /// XML error structure to track parse errors.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct _xml_error
    {
        
        /// <summary>
        /// Representation of 'MSXML._xml_error._nLine' field
        /// </summary>
        public uint _nLine;
        
        /// <summary>
        /// Representation of 'MSXML._xml_error._pchBuf' field
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string _pchBuf;
        
        /// <summary>
        /// Representation of 'MSXML._xml_error._cchBuf' field
        /// </summary>
        public uint _cchBuf;
        
        /// <summary>
        /// Representation of 'MSXML._xml_error._ich' field
        /// </summary>
        public uint _ich;
        
        /// <summary>
        /// Representation of 'MSXML._xml_error._pszFound' field
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string _pszFound;
        
        /// <summary>
        /// Representation of 'MSXML._xml_error._pszExpected' field
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string _pszExpected;
        
        /// <summary>
        /// Representation of 'MSXML._xml_error._reserved1' field
        /// </summary>
        public uint _reserved1;
        
        /// <summary>
        /// Representation of 'MSXML._xml_error._reserved2' field
        /// </summary>
        public uint _reserved2;
    }
    
    /// <summary>
    /// This enumeration lists all node types.
    /// </summary>
    public enum tagDOMNodeType
    {
        
        /// <summary>
        /// Representation of 'MSXML.tagDOMNodeType.NODE_INVALID' enum value
        /// </summary>
        NODE_INVALID = 0,
        
        /// <summary>
        /// Representation of 'MSXML.tagDOMNodeType.NODE_ELEMENT' enum value
        /// </summary>
        NODE_ELEMENT = 1,
        
        /// <summary>
        /// Representation of 'MSXML.tagDOMNodeType.NODE_ATTRIBUTE' enum value
        /// </summary>
        NODE_ATTRIBUTE = 2,
        
        /// <summary>
        /// Representation of 'MSXML.tagDOMNodeType.NODE_TEXT' enum value
        /// </summary>
        NODE_TEXT = 3,
        
        /// <summary>
        /// Representation of 'MSXML.tagDOMNodeType.NODE_CDATA_SECTION' enum value
        /// </summary>
        NODE_CDATA_SECTION = 4,
        
        /// <summary>
        /// Representation of 'MSXML.tagDOMNodeType.NODE_ENTITY_REFERENCE' enum value
        /// </summary>
        NODE_ENTITY_REFERENCE = 5,
        
        /// <summary>
        /// Representation of 'MSXML.tagDOMNodeType.NODE_ENTITY' enum value
        /// </summary>
        NODE_ENTITY = 6,
        
        /// <summary>
        /// Representation of 'MSXML.tagDOMNodeType.NODE_PROCESSING_INSTRUCTION' enum value
        /// </summary>
        NODE_PROCESSING_INSTRUCTION = 7,
        
        /// <summary>
        /// Representation of 'MSXML.tagDOMNodeType.NODE_COMMENT' enum value
        /// </summary>
        NODE_COMMENT = 8,
        
        /// <summary>
        /// Representation of 'MSXML.tagDOMNodeType.NODE_DOCUMENT' enum value
        /// </summary>
        NODE_DOCUMENT = 9,
        
        /// <summary>
        /// Representation of 'MSXML.tagDOMNodeType.NODE_DOCUMENT_TYPE' enum value
        /// </summary>
        NODE_DOCUMENT_TYPE = 10,
        
        /// <summary>
        /// Representation of 'MSXML.tagDOMNodeType.NODE_DOCUMENT_FRAGMENT' enum value
        /// </summary>
        NODE_DOCUMENT_FRAGMENT = 11,
        
        /// <summary>
        /// Representation of 'MSXML.tagDOMNodeType.NODE_NOTATION' enum value
        /// </summary>
        NODE_NOTATION = 12,
    }
    
    /// <summary>
    /// This enumeration lists all XML Element types.
    /// </summary>
    public enum tagXMLEMEM_TYPE
    {
        
        /// <summary>
        /// Representation of 'MSXML.tagXMLEMEM_TYPE.XMLELEMTYPE_ELEMENT' enum value
        /// </summary>
        XMLELEMTYPE_ELEMENT = 0,
        
        /// <summary>
        /// Representation of 'MSXML.tagXMLEMEM_TYPE.XMLELEMTYPE_TEXT' enum value
        /// </summary>
        XMLELEMTYPE_TEXT = 1,
        
        /// <summary>
        /// Representation of 'MSXML.tagXMLEMEM_TYPE.XMLELEMTYPE_COMMENT' enum value
        /// </summary>
        XMLELEMTYPE_COMMENT = 2,
        
        /// <summary>
        /// Representation of 'MSXML.tagXMLEMEM_TYPE.XMLELEMTYPE_DOCUMENT' enum value
        /// </summary>
        XMLELEMTYPE_DOCUMENT = 3,
        
        /// <summary>
        /// Representation of 'MSXML.tagXMLEMEM_TYPE.XMLELEMTYPE_DTD' enum value
        /// </summary>
        XMLELEMTYPE_DTD = 4,
        
        /// <summary>
        /// Representation of 'MSXML.tagXMLEMEM_TYPE.XMLELEMTYPE_PI' enum value
        /// </summary>
        XMLELEMTYPE_PI = 5,
        
        /// <summary>
        /// Representation of 'MSXML.tagXMLEMEM_TYPE.XMLELEMTYPE_OTHER' enum value
        /// </summary>
        XMLELEMTYPE_OTHER = 6,
    }
    
    /// <summary>
    /// Representation of 'MSXML.XMLELEM_TYPE' enum from type library
    /// 'MSXML' (Microsoft XML, version 2.0)
    /// </summary>
    public enum XMLELEM_TYPE
    {
        
        /// <summary>
        /// Representation of 'MSXML.XMLELEM_TYPE.XMLELEMTYPE_ELEMENT' enum value
        /// </summary>
        XMLELEMTYPE_ELEMENT = 0,
        
        /// <summary>
        /// Representation of 'MSXML.XMLELEM_TYPE.XMLELEMTYPE_TEXT' enum value
        /// </summary>
        XMLELEMTYPE_TEXT = 1,
        
        /// <summary>
        /// Representation of 'MSXML.XMLELEM_TYPE.XMLELEMTYPE_COMMENT' enum value
        /// </summary>
        XMLELEMTYPE_COMMENT = 2,
        
        /// <summary>
        /// Representation of 'MSXML.XMLELEM_TYPE.XMLELEMTYPE_DOCUMENT' enum value
        /// </summary>
        XMLELEMTYPE_DOCUMENT = 3,
        
        /// <summary>
        /// Representation of 'MSXML.XMLELEM_TYPE.XMLELEMTYPE_DTD' enum value
        /// </summary>
        XMLELEMTYPE_DTD = 4,
        
        /// <summary>
        /// Representation of 'MSXML.XMLELEM_TYPE.XMLELEMTYPE_PI' enum value
        /// </summary>
        XMLELEMTYPE_PI = 5,
        
        /// <summary>
        /// Representation of 'MSXML.XMLELEM_TYPE.XMLELEMTYPE_OTHER' enum value
        /// </summary>
        XMLELEMTYPE_OTHER = 6,
    }
    
    /// <summary>
    /// Description for XMLDOMDocumentEvents
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3EFAA427-272F-11D2-836F-0000F87A7782")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface XMLDOMDocumentEvents
    {
        
        #region Methods and properties
        
        /// <summary>
        /// Representation of 'MSXML.XMLDOMDocumentEvents.ondataavailable' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(198)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ondataavailable();
        
        /// <summary>
        /// Representation of 'MSXML.XMLDOMDocumentEvents.onreadystatechange' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-609)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void onreadystatechange();
        #endregion
    }
    
    /// <summary>
    /// Creatable object that hosts an XML document.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("CFC399AF-D876-11D0-9C10-00C04FC99C8E")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class XMLDocumentClass : MSXML.IXMLDocument2, MSXML.XMLDocument {
        
        /// <summary>
        /// Representation of 'MSXML.XMLDocumentClass.createElement' method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern MSXML.IXMLElement2 createElement([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object elementName);
    }
    
    /// <summary>
    /// Description for XMLDOMDocumentEvents_ondataavailableEventHandler
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void XMLDOMDocumentEvents_ondataavailableEventHandler();
    
    /// <summary>
    /// Description for XMLDOMDocumentEvents_onreadystatechangeEventHandler
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void XMLDOMDocumentEvents_onreadystatechangeEventHandler();
    
    /// <summary>
    /// Proxy object that hosts a HTTP request/reponse for URL's.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("ED8C108E-4349-11D2-91A4-00C04F7969E8")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class XMLHTTPRequestClass : MSXML.IXMLHttpRequest, MSXML.XMLHTTPRequest {
        
        /// <summary>
        /// Representation of 'MSXML.XMLHTTPRequestClass.open' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void open([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMethod, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrUrl, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varAsync, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object bstrUser, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object bstrPassword);
        
        /// <summary>
        /// Representation of 'MSXML.XMLHTTPRequestClass.setRequestHeader' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void setRequestHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrHeader, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrValue);
        
        /// <summary>
        /// Representation of 'MSXML.XMLHTTPRequestClass.getResponseHeader' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getResponseHeader([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrHeader);
        
        /// <summary>
        /// Representation of 'MSXML.XMLHTTPRequestClass.getAllResponseHeaders' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string getAllResponseHeaders();
        
        /// <summary>
        /// Representation of 'MSXML.XMLHTTPRequestClass.send' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void send([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object varBody);
        
        /// <summary>
        /// Representation of 'MSXML.XMLHTTPRequestClass.abort' method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void abort();
    }
}
