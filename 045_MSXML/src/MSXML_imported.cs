/*
 * Declares managed views of COM interfaces for an XML element tree, its collections, parse-error
 * details and an HTTP request, so .NET code can call them through runtime-callable wrappers. No
 * member has a managed body: each is a runtime-implemented call, with strings crossing as BSTRs
 * and objects as VARIANTs. Elements expose collections through children, and collections hand
 * elements back as IDispatch objects from item or from enumeration. Because these are ComImport
 * interfaces, declaration order fixes each member's vtable slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace MSXML
{
	/// <summary>
	/// Dual interface: members are reached both by vtable slot, in declaration order, and by
	/// DispId, so reordering or removing members breaks vtable calls even when the DispIds stay
	/// correct.
	/// </summary>
	[ComImport, Guid("3F7F31AC-E15F-11D0-9C25-00C04FC99C8E"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface IXMLElement
	{
		/// <summary>
		/// The getter and setter share one dispatch ID and are told apart as property get and
		/// property put.
		/// </summary>
		[DispId(65737)]
		string tagName { [return: MarshalAs(UnmanagedType.BStr)][DispId(65737), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(65737), MethodImpl(MethodImplOptions.InternalCall)] set; }

		[DispId(65738)]
		IXMLElement parent { [DispId(65738), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65739)]
		void setAttribute([In][MarshalAs(UnmanagedType.BStr)] string strPropertyName, [In][MarshalAs(UnmanagedType.Struct)] object PropertyValue);

		/// <summary>
		/// The VARIANT result arrives as a managed object, so callers must check its runtime type;
		/// an empty VARIANT arrives as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65740)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getAttribute([In][MarshalAs(UnmanagedType.BStr)] string strPropertyName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65741)]
		void removeAttribute([In][MarshalAs(UnmanagedType.BStr)] string strPropertyName);

		[DispId(65742)]
		IXMLElementCollection children { [DispId(65742), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(65743)]
		int type { [DispId(65743), MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(65744)]
		string text { [return: MarshalAs(UnmanagedType.BStr)][DispId(65744), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)][DispId(65744), MethodImpl(MethodImplOptions.InternalCall)] set; }

		[DispId(65745)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void addChild([In][MarshalAs(UnmanagedType.Interface)] IXMLElement pChildElem, int lIndex, int lReserved);

		[DispId(65746)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void removeChild([In][MarshalAs(UnmanagedType.Interface)] IXMLElement pChildElem);

	}

	/// <summary>
	/// Repeats IXMLElement's members under the same DispIds, 65737 to 65746, but has its own GUID,
	/// so a wrapper must be cast to this type separately; parent, addChild and removeChild take or
	/// return IXMLElement2.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden), Guid("2B8DE2FF-8D2D-11D1-B2FC-00C04FD915A9")]
	public interface IXMLElement2
	{
		[DispId(65737)]
		string tagName { [return: MarshalAs(UnmanagedType.BStr)]
		[DispId(65737)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get; [param: In][param: MarshalAs(UnmanagedType.BStr)]
		[DispId(65737)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		set; }

		[DispId(65738)]
		IXMLElement2 parent { [DispId(65738)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65739)]
		void setAttribute([In][MarshalAs(UnmanagedType.BStr)] string strPropertyName, [In][MarshalAs(UnmanagedType.Struct)] object PropertyValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65740)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getAttribute([In][MarshalAs(UnmanagedType.BStr)] string strPropertyName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65741)]
		void removeAttribute([In][MarshalAs(UnmanagedType.BStr)] string strPropertyName);

		[DispId(65742)]
		IXMLElementCollection children { [DispId(65742)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(65743)]
		int type { [DispId(65743)][MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(65744)]
		string text { [return: MarshalAs(UnmanagedType.BStr)]
		[DispId(65744)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		get; [param: In][param: MarshalAs(UnmanagedType.BStr)]
		[DispId(65744)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65745)]
		void addChild([In][MarshalAs(UnmanagedType.Interface)] IXMLElement2 pChildElem, int lIndex, int lReserved);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65746)]
		void removeChild([In][MarshalAs(UnmanagedType.Interface)] IXMLElement2 pChildElem);

		/// <summary>
		/// Declared after removeChild, so its vtable slot comes last; attributes come back as the
		/// same collection type used for children.
		/// </summary>
		[DispId(65747)]
		IXMLElementCollection attributes { [DispId(65747)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

	}

	/// <summary>
	/// Inheriting IEnumerable lets foreach run over the wrapper; the GetEnumerator below hides the
	/// inherited one with new so that the COM declaration carries the dispatch and marshaling
	/// attributes.
	/// </summary>
	[ComImport, Guid("65725580-9B5D-11D0-9BFE-00C04FC99C8E"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface IXMLElementCollection : IEnumerable
	{
		/// <summary>
		/// The setter is hidden and restricted in the type library but must stay declared, since
		/// dropping it would shift the slots of GetEnumerator and item.
		/// </summary>
		[DispId(65537)]
		int length { [DispId(65537)][MethodImpl(MethodImplOptions.InternalCall)] get; [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)][DispId(65537)][MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
		
		/// <summary>
		/// DispId -4 is the standard new-enumerator ID; the custom marshaler wraps the returned
		/// IEnumVARIANT as a managed IEnumerator, so each element arrives as an object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Both arguments are optional VARIANTs, and the result comes back as IDispatch, so callers
		/// cast it to an element interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65539)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object item([In][Optional][MarshalAs(UnmanagedType.Struct)] object index, [In][Optional][MarshalAs(UnmanagedType.Struct)] object subIndex);

	}

    /// <summary>
    /// IUnknown-only: there is no dispatch support, so only vtable order matters and late-bound
    /// calls cannot reach it.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("948C5AD3-C58D-11D0-9C0B-00C04FC99C8E")]
	public interface IXMLError
	{
		/// <summary>
		/// The caller's _xml_error is passed by reference, so the call can write the error details
		/// into it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetErrorInfo(ref _xml_error pErrorReturn);

	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("ED8C108D-4349-11D2-91A4-00C04F7969E8")]
	public interface IXMLHttpRequest
	{
		/// <summary>
		/// varAsync, bstrUser and bstrPassword are optional VARIANTs despite their bstr prefix, so
		/// callers may leave them out; only method and URL are required.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void open([In][MarshalAs(UnmanagedType.BStr)] string bstrMethod, [In][MarshalAs(UnmanagedType.BStr)] string bstrUrl, [In][Optional][MarshalAs(UnmanagedType.Struct)] object varAsync, [In][MarshalAs(UnmanagedType.Struct)][Optional] object bstrUser, [In][MarshalAs(UnmanagedType.Struct)][Optional] object bstrPassword);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void setRequestHeader([In][MarshalAs(UnmanagedType.BStr)] string bstrHeader, [In][MarshalAs(UnmanagedType.BStr)] string bstrValue);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getResponseHeader([In][MarshalAs(UnmanagedType.BStr)] string bstrHeader);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getAllResponseHeaders();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void send([In][Optional][MarshalAs(UnmanagedType.Struct)] object varBody);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void abort();

	}

}
