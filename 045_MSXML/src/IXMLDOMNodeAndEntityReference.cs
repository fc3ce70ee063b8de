/*
 * Declares managed views of COM interfaces for an XML document object model, so .NET code can call
 * an unmanaged parser's entity-reference, node, implementation and node-list objects. None of the
 * members has a body. Because each interface is ComImport, the runtime forwards every call to the
 * COM object behind the reference and converts arguments and results as each MarshalAs attribute
 * directs. Node-returning members hand back further interface references, so a caller walks a tree
 * by chaining calls such as firstChild, nextSibling or selectNodes. IXMLDOMNodeList then exposes a
 * result by index, by length or through foreach.
 */
namespace MSXML
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// This interface inherits IXMLDOMNode yet repeats the node members, because the runtime builds
    /// a ComImport interface's call table only from its own declarations, in declaration order.
    /// With no InterfaceType attribute it is treated as dual, so these slots follow the IDispatch
    /// ones. Moving, adding or removing a member shifts every later slot and sends calls to the
    /// wrong native function. For example, text (DispId 24) is declared before specified (22), and
    /// that declared order, not the numbers, sets the slots. The DispIds serve late-bound callers
    /// and must stay as written, gaps at 5 and 20 included.
    /// </summary>
    [TypeLibType(((short)(4288)))]
    [Guid("2933BF8E-7B36-11D2-B20E-00C04F983E60")]
    [ComImport()]
    public interface IXMLDOMEntityReference : IXMLDOMNode
    {
        
        // Attribute: DispIdAttribute(2)
        [DispId(2)]
        string nodeName
        {
            // The name arrives as a COM BSTR and surfaces as a managed string. With no setter, it
            // can only be read through this interface.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }
        
        // Attribute: DispIdAttribute(3)
        [DispId(3)]
        object nodeValue
        {
            // nodeValue crosses as a VARIANT (UnmanagedType.Struct on object), so the getter
            // returns whatever boxed value the VARIANT holds. Callers should check the runtime
            // type before casting.
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
            // The setter only passes the value inward ([In]) and converts it to a VARIANT; a
            // managed null becomes an empty VARIANT.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        // Attribute: DispIdAttribute(4)
        [ComAliasName("MSXML.DOMNodeType")]
        [DispId(4)]
        DOMNodeType nodeType
        {
            // ComAliasName only records the type-library name of the enumeration for metadata
            // readers and does not change how the value is passed.
            [return: ComAliasName("MSXML.DOMNodeType")]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
        }
        
        // Attribute: DispIdAttribute(6)
        [DispId(6)]
        IXMLDOMNode parentNode
        {
            // Each navigation getter from here on returns a node as a COM interface pointer
            // (UnmanagedType.Interface). A null native pointer surfaces as a null reference, so
            // check the result before chaining another call on it.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
        }
        
        // Attribute: DispIdAttribute(7)
        [DispId(7)]
        IXMLDOMNodeList childNodes
        {
            // The returned IXMLDOMNodeList can be indexed, measured through length, or enumerated
            // with foreach.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
        }
        
        // Attribute: DispIdAttribute(8)
        [DispId(8)]
        IXMLDOMNode firstChild
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(8)]
            get;
        }
        
        // Attribute: DispIdAttribute(9)
        [DispId(9)]
        IXMLDOMNode lastChild
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
        }
        
        // Attribute: DispIdAttribute(10)
        [DispId(10)]
        IXMLDOMNode previousSibling
        {
            // previousSibling and nextSibling step across nodes without building a list, and each
            // step is a separate cross-boundary call.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(10)]
            get;
        }
        
        // Attribute: DispIdAttribute(11)
        [DispId(11)]
        IXMLDOMNode nextSibling
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(11)]
            get;
        }
        
        // Attribute: DispIdAttribute(12)
        [DispId(12)]
        IXMLDOMNamedNodeMap attributes
        {
            // The attribute collection comes back as another interface pointer, so reading
            // attributes takes a further call on that map.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(12)]
            get;
        }
        
        // Attribute: DispIdAttribute(13)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(13)]
        IXMLDOMNode insertBefore([MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode newChild, [MarshalAs(UnmanagedType.Struct), In()] object refChild);
        
        // Attribute: DispIdAttribute(14)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(14)]
        IXMLDOMNode replaceChild([MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode newChild, [MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode oldChild);
        
        // Attribute: DispIdAttribute(15)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(15)]
        IXMLDOMNode removeChild([MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode childNode);
        
        // Attribute: DispIdAttribute(16)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(16)]
        IXMLDOMNode appendChild([MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode newChild);
        
        // Attribute: DispIdAttribute(17)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        bool hasChildNodes();
        
        // Attribute: DispIdAttribute(18)
        [DispId(18)]
        IXMLDOMDocument ownerDocument
        {
            // ownerDocument returns the document interface rather than a plain node, which gives
            // access to document-level members from any node.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(18)]
            get;
        }
        
        // Attribute: DispIdAttribute(19)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(19)]
        IXMLDOMNode cloneNode([In()] bool deep);
        
        // Attribute: DispIdAttribute(21)
        [DispId(21)]
        string nodeTypeString
        {
            // nodeTypeString gives a text form alongside the numeric nodeType above, as a separate
            // read-only BSTR property.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(21)]
            get;
        }
        
        // Attribute: DispIdAttribute(24)
        [DispId(24)]
        string text
        {
            // text is readable and writable, and both directions pass a BSTR.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(24)]
            get;
            // The setter's value travels inward only.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(24)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        // Attribute: DispIdAttribute(22)
        [DispId(22)]
        bool specified
        {
            // A bool with no MarshalAs on a COM interface member crosses as VARIANT_BOOL by
            // default. The same applies to parsed, hasChildNodes and the deep flag of cloneNode.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(22)]
            get;
        }
        
        // Attribute: DispIdAttribute(23)
        [DispId(23)]
        IXMLDOMNode definition
        {
            // definition returns a node pointer like the navigation getters, so its result also
            // needs a null check before use.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(23)]
            get;
        }
        
        // Attribute: DispIdAttribute(25)
        [DispId(25)]
        object nodeTypedValue
        {
            // Like nodeValue, nodeTypedValue crosses as a VARIANT in both directions, so the boxed
            // type a caller passes to the setter decides what the VARIANT carries.
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(25)]
            get;
            // The dataType pair that follows is declared as two SpecialName methods sharing DispId
            // 26, because its getter returns a VARIANT while its setter takes a BSTR. One C#
            // property cannot have two types, so callers invoke get_dataType and set_dataType
            // directly.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(25)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        // Attribute: DispIdAttribute(26)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(26)]
        object get_dataType();
        
        // Attribute: DispIdAttribute(26)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(26)]
        void set_dataType([MarshalAs(UnmanagedType.BStr), In()] string dataTypeName);
        
        // Attribute: DispIdAttribute(27)
        [DispId(27)]
        string xml
        {
            // xml is read-only. transformNode, selectNodes and selectSingleNode below each take a
            // BSTR argument. selectNodes returns a whole IXMLDOMNodeList, whereas selectSingleNode
            // returns one node pointer that callers should test for null.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(27)]
            get;
        }
        
        // Attribute: DispIdAttribute(28)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(28)]
        string transformNode([MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode stylesheet);
        
        // Attribute: DispIdAttribute(29)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(29)]
        IXMLDOMNodeList selectNodes([MarshalAs(UnmanagedType.BStr), In()] string queryString);
        
        // Attribute: DispIdAttribute(30)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(30)]
        IXMLDOMNode selectSingleNode([MarshalAs(UnmanagedType.BStr), In()] string queryString);
        
        // Attribute: DispIdAttribute(31)
        [DispId(31)]
        bool parsed
        {
            // parsed is a read-only flag, passed as VARIANT_BOOL by the default bool rule.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(31)]
            get;
        }
        
        // Attribute: DispIdAttribute(32)
        [DispId(32)]
        string namespaceURI
        {
            // namespaceURI, prefix and baseName are three separate read-only BSTR properties, each
            // fetched with its own call.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(32)]
            get;
        }
        
        // Attribute: DispIdAttribute(33)
        [DispId(33)]
        string prefix
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(33)]
            get;
        }
        
        // Attribute: DispIdAttribute(34)
        [DispId(34)]
        string baseName
        {
            // transformNodeToObject, which follows, takes its output target as a VARIANT, so any
            // boxed value or COM object can be passed. It returns nothing, so results appear only
            // through that target.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(34)]
            get;
        }
        
        // Attribute: DispIdAttribute(35)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        void transformNodeToObject([MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode stylesheet, [MarshalAs(UnmanagedType.Struct), In()] object outputObject);
    }
    
    /// <summary>
    /// The single method receives both strings as BSTRs and returns a VARIANT_BOOL mapped to bool.
    /// Casting a COM object to this or any interface here makes the runtime query it for the
    /// interface named by the Guid attribute, and the cast throws InvalidCastException if the
    /// object lacks it.
    /// </summary>
    [TypeLibType(((short)(4288)))]
    [Guid("2933BF8F-7B36-11D2-B20E-00C04F983E60")]
    [ComImport()]
    public interface IXMLDOMImplementation
    {
        
        // Attribute: DispIdAttribute(145)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(145)]
        bool hasFeature([MarshalAs(UnmanagedType.BStr), In()] string feature, [MarshalAs(UnmanagedType.BStr), In()] string version);
    }
    
    /// <summary>
    /// This interface declares only the node methods. Each keeps the DispId the derived interface
    /// gives the same operation, so a late-bound call by number reaches the same operation through
    /// either type.
    /// </summary>
    [TypeLibType(((short)(4288)))]
    [Guid("2933BF80-7B36-11D2-B20E-00C04F983E60")]
    [ComImport()]
    public interface IXMLDOMNode
    {
        
        // Attribute: DispIdAttribute(13)
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode insertBefore([MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode newChild, [MarshalAs(UnmanagedType.Struct), In()] object refChild);
        
        // Attribute: DispIdAttribute(14)
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode replaceChild([MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode newChild, [MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode oldChild);
        
        // Attribute: DispIdAttribute(15)
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode removeChild([MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode childNode);
        
        // Attribute: DispIdAttribute(16)
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode appendChild([MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode newChild);
        
        // Attribute: DispIdAttribute(17)
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool hasChildNodes();
        
        // Attribute: DispIdAttribute(19)
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode cloneNode([In()] bool deep);
        
        // Attribute: DispIdAttribute(26)
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_dataType();
        
        // Attribute: DispIdAttribute(26)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(26)]
        void set_dataType([MarshalAs(UnmanagedType.BStr), In()] string dataTypeName);
        
        // Attribute: DispIdAttribute(28)
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string transformNode([MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode stylesheet);
        
        // Attribute: DispIdAttribute(29)
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNodeList selectNodes([MarshalAs(UnmanagedType.BStr), In()] string queryString);
        
        // Attribute: DispIdAttribute(30)
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode selectSingleNode([MarshalAs(UnmanagedType.BStr), In()] string queryString);
        
        // Attribute: DispIdAttribute(35)
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void transformNodeToObject([MarshalAs(UnmanagedType.Interface), In()] IXMLDOMNode stylesheet, [MarshalAs(UnmanagedType.Struct), In()] object outputObject);
    }
    
    /// <summary>
    /// Extending IEnumerable lets a node list be used in foreach. The new GetEnumerator below
    /// carries DispId -4, the standard COM enumerator ID, and its custom marshaler turns the
    /// IEnumVARIANT the object returns into a managed IEnumerator. Because new hides the inherited
    /// method, foreach over a variable typed IXMLDOMNodeList binds to that declaration.
    /// </summary>
    [Guid("2933BF82-7B36-11D2-B20E-00C04F983E60")]
    [TypeLibType(((short)(4288)))]
    [ComImport()]
    public interface IXMLDOMNodeList : IEnumerable
    {
        
        // Attribute: DispIdAttribute(0)
        [IndexerName("item")]
        [DispId(0)]
        IXMLDOMNode this[[In()] int index]
        {
            // IndexerName gives the indexer the metadata name item, and DispId 0 marks it as the
            // default member for late-bound callers. The index is a 32-bit int, and each access is
            // one COM call.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }
        
        // Attribute: DispIdAttribute(74)
        [DispId(74)]
        int length
        {
            // length is an int. The nextNode and reset methods that follow offer a cursor-style
            // walk separate from the indexer and foreach.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(74)]
            get;
        }
        
        // Attribute: DispIdAttribute(76)
        [DispId(76)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IXMLDOMNode nextNode();
        
        // Attribute: DispIdAttribute(77)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(77)]
        void reset();
        
        // Attribute: DispIdAttribute(-4)
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [TypeLibFunc(((short)(65)))]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
    }
}
