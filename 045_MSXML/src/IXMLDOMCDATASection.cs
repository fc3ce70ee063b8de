/*
 * Declares the managed view of a COM CDATA-section node so that .NET code can call into the native
 * XML DOM through runtime-generated stubs rather than managed bodies. It redeclares every
 * inherited node, character-data and text member with `new`, or without it for the four
 * child-editing methods. Each member's DispId serves late-bound IDispatch calls, while the
 * declaration order fixes the vtable slots used by early-bound calls. Strings cross the boundary
 * as BSTRs, `object` values as VARIANTs and node references as COM interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MSXML
{
	/// <summary>
	/// ComImport means the CLR supplies the implementation by forwarding to a COM object, and the
	/// Guid must match the interface's IID or the cast fails at runtime. Because the interface is
	/// dual, callers can reach members either through the vtable or through IDispatch with the
	/// DispIds below. For ComImport interfaces the CLR maps members to vtable slots in declaration
	/// order, so reordering, inserting or removing members here would send calls to the wrong
	/// native methods.
	/// </summary>
	[ComImport]
	[Guid("2933BF8A-7B36-11D2-B20E-00C04F983E60")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IXMLDOMCDATASection : IXMLDOMText
	{
		/// <summary>
		/// The BStr return marshaling converts the native length-prefixed string into a managed
		/// string and frees the native copy.
		/// </summary>
		[DispId(2)]
		new string nodeName
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Marshaling as Struct carries the value as a VARIANT, so the getter can return null or
		/// values of different types and the setter accepts any object the marshaler can convert to
		/// a VARIANT.
		/// </summary>
		[DispId(3)]
		new object nodeValue
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			// The In attribute marks the value as one-way into the COM object, so the marshaler
			// does not copy it back after the call.
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// ComAliasName keeps the type-library alias name on the enum, while the value crosses the
		/// boundary as the underlying enum integer.
		/// </summary>
		[DispId(4)]
		[ComAliasName("MSXML.DOMNodeType")]
		new DOMNodeType nodeType
		{
			[return: ComAliasName("MSXML.DOMNodeType")]
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Interface marshaling hands back a runtime callable wrapper around the native node, typed
		/// as the base node interface, and a cast is needed to reach richer interfaces.
		/// </summary>
		[DispId(6)]
		new IXMLDOMNode parentNode
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(7)]
		new IXMLDOMNodeList childNodes
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(7)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(8)]
		new IXMLDOMNode firstChild
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(8)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(9)]
		new IXMLDOMNode lastChild
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(9)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(10)]
		new IXMLDOMNode previousSibling
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(11)]
		new IXMLDOMNode nextSibling
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(12)]
		new IXMLDOMNamedNodeMap attributes
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The reference child is a VARIANT rather than a node pointer, unlike in replaceChild, so
		/// callers pass it as object, which lets it carry no node as well as a node.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		IXMLDOMNode insertBefore([In] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In] [MarshalAs(UnmanagedType.Struct)] object refChild);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		IXMLDOMNode replaceChild([In] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild, [In] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode oldChild);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		IXMLDOMNode removeChild([In] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode childNode);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		IXMLDOMNode appendChild([In] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode newChild);

		/// <summary>
		/// Without a MarshalAs attribute, the bool return uses the interop default for the declared
		/// interface type.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new bool hasChildNodes();

		[DispId(18)]
		new IXMLDOMDocument ownerDocument
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(18)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The bool argument selects whether children are copied along with the node.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new IXMLDOMNode cloneNode([In] bool deep);

		[DispId(21)]
		new string nodeTypeString
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(21)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// This property shares DispId 24 between its getter and setter, so IDispatch callers tell
		/// the two apart by the invoke flags, not by the id.
		/// </summary>
		[DispId(24)]
		new string text
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(24)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(24)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// This property is read-only, so it is declared with a getter and no setter.
		/// </summary>
		[DispId(22)]
		new bool specified
		{
			[DispId(22)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(23)]
		new IXMLDOMNode definition
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(23)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// This VARIANT-typed property shares the marshaling of nodeValue, so the value read back
		/// can be of a type other than string.
		/// </summary>
		[DispId(25)]
		new object nodeTypedValue
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			[DispId(25)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			[DispId(25)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// The data type is exposed as a SpecialName getter and setter pair rather than a C#
		/// property because the getter returns a VARIANT while the setter takes a BSTR name, and
		/// one property cannot have two types. Both share DispId 26.
		/// </summary>
		[DispId(26)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new object get_dataType();

		/// <summary>
		/// The setter accepts the type name as a string, whereas the getter returns an object.
		/// </summary>
		[DispId(26)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void set_dataType([In] [MarshalAs(UnmanagedType.BStr)] string dataTypeName);

		[DispId(27)]
		new string xml
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(27)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The stylesheet is itself passed as a DOM node, and the result comes back as a single
		/// BSTR string.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new string transformNode([In] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet);

		/// <summary>
		/// The query string is marshaled as a BSTR, and the matches come back as a node-list
		/// interface pointer.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new IXMLDOMNodeList selectNodes([In] [MarshalAs(UnmanagedType.BStr)] string queryString);

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new IXMLDOMNode selectSingleNode([In] [MarshalAs(UnmanagedType.BStr)] string queryString);

		[DispId(31)]
		new bool parsed
		{
			[DispId(31)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(32)]
		new string namespaceURI
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(32)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(33)]
		new string prefix
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(33)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(34)]
		new string baseName
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(34)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// Unlike transformNode, this call returns nothing; the output destination is passed as a
		/// VARIANT, so any object the marshaler can wrap is accepted.
		/// </summary>
		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void transformNodeToObject([In] [MarshalAs(UnmanagedType.Interface)] IXMLDOMNode stylesheet, [In] [MarshalAs(UnmanagedType.Struct)] object outputObject);

		/// <summary>
		/// From this member on, the DispIds jump to the 109 to 115 range, the character-data group
		/// whose members edit the node's string content in place.
		/// </summary>
		[DispId(109)]
		new string data
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(109)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(109)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}

		/// <summary>
		/// The length is a 32-bit int and is read-only; changing it means editing data through the
		/// methods below.
		/// </summary>
		[DispId(110)]
		new int length
		{
			[DispId(110)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// The offset and count are plain ints passed by value, and the substring comes back as a
		/// newly allocated BSTR.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(111)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new string substringData([In] int offset, [In] int count);

		[DispId(112)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void appendData([In] [MarshalAs(UnmanagedType.BStr)] string data);

		[DispId(113)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void insertData([In] int offset, [In] [MarshalAs(UnmanagedType.BStr)] string data);

		[DispId(114)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void deleteData([In] int offset, [In] int count);

		/// <summary>
		/// Under the standard DOM character-data contract, this acts as a delete of count units at
		/// offset followed by an insert of the given string there.
		/// </summary>
		[DispId(115)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void replaceData([In] int offset, [In] int count, [In] [MarshalAs(UnmanagedType.BStr)] string data);

		/// <summary>
		/// Following the standard DOM, splitText divides this node at the offset and returns the
		/// new trailing node. The return type is IXMLDOMText rather than a CDATA interface, so
		/// callers must cast to reach CDATA-specific members.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(123)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new IXMLDOMText splitText([In] int offset);
	}
}
