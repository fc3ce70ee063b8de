/*
 * Declares the COM interface through which .NET code reaches a native DOM entity node, so calls on
 * it go through the runtime's COM wrapper to the native object. It restates the inherited node
 * members with the new modifier and then adds three read-only entity accessors. The runtime
 * assigns vtable slots in declaration order, so this member list must match the native interface
 * exactly. Strings cross as BSTR, object values as VARIANT and node types as interface pointers,
 * as the MarshalAs attribute on each parameter and return value states.
 */
namespace MSXML {
    using System.Runtime.InteropServices;
    
        /// <summary>
        /// ComImport with the Guid below makes the runtime treat this as an existing COM interface
        /// identified by that IID. Casting a wrapped native object to this type performs a
        /// QueryInterface for it, and the cast fails if the object does not answer to that IID.
        /// </summary>
        [ComImport()]
        [Guid("2933BF8D-7B36-11D2-B20E-00C04F983E60")]
        [TypeLibType(((short)(4288)))]
        public interface IXMLDOMEntity : IXMLDOMNode {
            
            /// <summary>
            /// For an imported COM interface, the runtime does not put inherited interface members
            /// into this interface's vtable, so each one is redeclared here with new. Each
            /// redeclaration reserves the slot the native layout holds for it, and removing one
            /// would shift every later call onto the wrong native method.
            /// </summary>
            [DispId(2)]
            new string nodeName {
// InternalCall marks the accessor as having no managed body; the wrapper routes the call to the
// native implementation.
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.BStr)]
                [DispId(2)]
                get;
            }

            [DispId(3)]
            new object nodeValue {
// The value comes back as a VARIANT mapped to object, so callers should check its runtime type
// rather than assume a string.
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.Struct)]
                [DispId(3)]
                get;
// The setter takes any object and marshals it as an in-only VARIANT, so changes the native side
// makes to the argument are not copied back.
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [DispId(3)]
                [param: MarshalAs(UnmanagedType.Struct)]
                [param: In()]
                set;
            }

            /// <summary>
            /// ComAliasName records the type-library alias for the enum; the value itself travels
            /// as DOMNodeType.
            /// </summary>
            [DispId(4)]
            [ComAliasName("MSXML.DOMNodeType")]
            new DOMNodeType nodeType {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: ComAliasName("MSXML.DOMNodeType")]
                [DispId(4)]
                get;
            }

            [DispId(6)]
            new IXMLDOMNode parentNode {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(6)]
                get;
            }

            [DispId(7)]
            new IXMLDOMNodeList childNodes {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(7)]
                get;
            }

            [DispId(8)]
            new IXMLDOMNode firstChild {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(8)]
                get;
            }

            [DispId(9)]
            new IXMLDOMNode lastChild {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(9)]
                get;
            }

            [DispId(10)]
            new IXMLDOMNode previousSibling {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(10)]
                get;
            }

            [DispId(11)]
            new IXMLDOMNode nextSibling {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(11)]
                get;
            }

            [DispId(12)]
            new IXMLDOMNamedNodeMap attributes {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(12)]
                get;
            }

            /// <summary>
            /// refChild is typed object and marshaled as a VARIANT, unlike newChild, which must be
            /// a node interface pointer. The position argument can therefore carry whatever VARIANT
            /// value the caller supplies.
            /// </summary>
            [DispId(13)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            new IXMLDOMNode insertBefore([MarshalAs(UnmanagedType.Interface)] [In()] IXMLDOMNode newChild, [MarshalAs(UnmanagedType.Struct)] [In()] object refChild) ;
            
            [DispId(14)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            new IXMLDOMNode replaceChild([MarshalAs(UnmanagedType.Interface)] [In()] IXMLDOMNode newChild, [MarshalAs(UnmanagedType.Interface)] [In()] IXMLDOMNode oldChild) ;
            
            [DispId(15)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            new IXMLDOMNode removeChild([MarshalAs(UnmanagedType.Interface)] [In()] IXMLDOMNode childNode) ;
            
            [DispId(16)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            new IXMLDOMNode appendChild([MarshalAs(UnmanagedType.Interface)] [In()] IXMLDOMNode newChild) ;
            
            /// <summary>
            /// No MarshalAs is given, so the default COM interop marshaling for Boolean applies to
            /// the result.
            /// </summary>
            [DispId(17)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            new bool hasChildNodes() ;

            [DispId(18)]
            new IXMLDOMDocument ownerDocument {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(18)]
                get;
            }

            /// <summary>
            /// The copy comes back typed as the base node interface, so reaching the entity members
            /// on it needs a cast back to IXMLDOMEntity, which queries the native object again.
            /// </summary>
            [DispId(19)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            new IXMLDOMNode cloneNode([In()] bool deep) ;

            [DispId(21)]
            new string nodeTypeString {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.BStr)]
                [DispId(21)]
                get;
            }

            /// <summary>
            /// Declaration order, not DispId, sets the vtable slot: text (24) is declared before
            /// specified (22) and definition (23) and must stay there even though the numbers run
            /// backwards.
            /// </summary>
            [DispId(24)]
            new string text {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.BStr)]
                [DispId(24)]
                get;
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [DispId(24)]
                [param: MarshalAs(UnmanagedType.BStr)]
                [param: In()]
                set;
            }

            [DispId(22)]
            new bool specified {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [DispId(22)]
                get;
            }

            [DispId(23)]
            new IXMLDOMNode definition {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.Interface)]
                [DispId(23)]
                get;
            }

            /// <summary>
            /// The typed value crosses as a VARIANT in both directions, so the setter accepts any
            /// object and the getter may return any runtime type.
            /// </summary>
            [DispId(25)]
            new object nodeTypedValue {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.Struct)]
                [DispId(25)]
                get;
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [DispId(25)]
                [param: MarshalAs(UnmanagedType.Struct)]
                [param: In()]
                set;
            }

            /// <summary>
            /// dataType is split into a SpecialName getter and setter because the getter yields a
            /// VARIANT while the setter takes a BSTR, and a C# property cannot have accessors of
            /// different types. Both share DispId 26, so late-bound callers still see one property.
            /// </summary>
            [DispId(26)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            [return: MarshalAs(UnmanagedType.Struct)]
            new object get_dataType() ;
            
            /// <summary>
            /// This setter keeps its place directly after get_dataType; moving either accessor
            /// would shift its slot and every slot after it.
            /// </summary>
            [DispId(26)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            new void set_dataType([MarshalAs(UnmanagedType.BStr)] [In()] string dataTypeName) ;

            [DispId(27)]
            new string xml {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.BStr)]
                [DispId(27)]
                get;
            }

            /// <summary>
            /// The stylesheet goes in as a node interface pointer and the transformed output
            /// returns as a single BSTR string.
            /// </summary>
            [DispId(28)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            new string transformNode([MarshalAs(UnmanagedType.Interface)] [In()] IXMLDOMNode stylesheet) ;
            
            /// <summary>
            /// The query crosses as a BSTR and the matches come back as a node list interface
            /// pointer, while selectSingleNode below returns one node for the same kind of query.
            /// </summary>
            [DispId(29)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            new IXMLDOMNodeList selectNodes([MarshalAs(UnmanagedType.BStr)] [In()] string queryString) ;
            
            [DispId(30)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            new IXMLDOMNode selectSingleNode([MarshalAs(UnmanagedType.BStr)] [In()] string queryString) ;

            [DispId(31)]
            new bool parsed {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [DispId(31)]
                get;
            }

            [DispId(32)]
            new string namespaceURI {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.BStr)]
                [DispId(32)]
                get;
            }

            [DispId(33)]
            new string prefix {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.BStr)]
                [DispId(33)]
                get;
            }

            [DispId(34)]
            new string baseName {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.BStr)]
                [DispId(34)]
                get;
            }

            /// <summary>
            /// Nothing is returned; output goes into outputObject, which is marshaled as an in-only
            /// VARIANT so the reference itself is not replaced on return.
            /// </summary>
            [DispId(35)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            new void transformNodeToObject([MarshalAs(UnmanagedType.Interface)] [In()] IXMLDOMNode stylesheet, [MarshalAs(UnmanagedType.Struct)] [In()] object outputObject) ;

            /// <summary>
            /// Members from here on lack new because this interface introduces them. Their DispIds
            /// start at 140, and their slots follow all the inherited ones. publicId comes back as
            /// a VARIANT, so test its type before casting it to string.
            /// </summary>
            [DispId(140)]
            object publicId {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.Struct)]
                [DispId(140)]
                get;
            }

            /// <summary>
            /// Like publicId, systemId is typed object and carries a VARIANT, so a caller cannot
            /// assume it holds a string.
            /// </summary>
            [DispId(141)]
            object systemId {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.Struct)]
                [DispId(141)]
                get;
            }

            /// <summary>
            /// notationName is the only entity accessor returned as a BSTR string. Like the other
            /// two, it declares no setter, so all three values are read-only through this
            /// interface.
            /// </summary>
            [DispId(142)]
            string notationName {
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: MarshalAs(UnmanagedType.BStr)]
                [DispId(142)]
                get;
            }
        }
    
}
