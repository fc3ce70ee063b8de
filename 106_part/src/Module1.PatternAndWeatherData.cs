/*
 * Reads an hourly value from a pattern XML file and looks up hourly weather readings in a native
 * vector of 72-byte records. It also supplies low-level helpers for native code: string
 * conversion, file mapping, COM interface holders, GCHandle slots, and growth and allocation for
 * vectors of 104-, 4- and 72-byte elements. Vectors are read through raw offsets: a begin pointer
 * at byte 0, an end pointer at byte 4 and a capacity end at byte 8, each held as a 32-bit int.
 * Sizes are therefore byte differences divided by the element size. Lookups write their value
 * through an out pointer and return 0, or return -1 when nothing matches.
 */
using System;
using Microsoft.Win32;
using ObveRio;
using System.Runtime.InteropServices;
using System.Xml;
using System.IO;
using System.Security;
using System.Diagnostics;


internal partial class Module1
{
	internal static unsafe int dhp(string patternFileName, double hour, double* result)
	{
		System.Xml.XmlNode xmlNode;
		System.Xml.XmlNode xmlNode2;
		System.Xml.XmlNamespaceManager xmlNamespaceManager;
		System.Xml.XmlDocument xmlDoc;
		System.Xml.XmlElement xmlElement;
		string text;
		FileInfo fileInfo;
		if ((string)null != patternFileName)
		{
			text = patternFileName + "_pattern.xml";
			if (File.Exists(text))
			{
				fileInfo = new FileInfo(text);
				// An empty file is treated like a missing one, since loading zero bytes would
				// throw for lack of a root element.
				if (fileInfo.Length > 0L)
				{
					xmlDoc = new XmlDocument();
					// With no resolver, loading does not fetch external DTDs or entities that the
					// file refers to.
					xmlDoc.XmlResolver = null;
					xmlDoc.Load(text);
					// The elements live in a namespace, so XPath needs a bound prefix; unprefixed
					// names would not match them.
					xmlNamespaceManager = new System.Xml.XmlNamespaceManager(xmlDoc.NameTable);
					xmlNamespaceManager.AddNamespace("ns", "http://www.norritix.com/xml");
					xmlElement = xmlDoc.DocumentElement;
					xmlNode2 = xmlElement.SelectSingleNode("ns:OtiPattern", xmlNamespaceManager);
					if (null != xmlNode2)
					{
						// The cast truncates toward zero, so 23.99 maps to index 23 and -0.5 to
						// index 0.
						int num = (int)hour;
						xmlNode = xmlNode2.SelectSingleNode("ns:" + "Value[@Index=\"" + num.ToString() + "\"]", xmlNamespaceManager);
						if (null != xmlNode)
						{
							*result = Convert.ToDouble(xmlNode.Attributes["Value1"].Value);
							int result2 = 0;
							return result2;
						}
					}
				}
			}
		}
		return -1;
	}

	/// <summary>
	/// Passes the field at byte 44 of the record to bxb. dhy reads the same field as the record's
	/// date string.
	/// </summary>
	internal static unsafe void dhv(WeatherData* h)
	{
		bxb((std.dr*)((byte*)h + 44));
	}

	/// <summary>
	/// Scans the records in order and returns the first one whose hour, the double at byte 32,
	/// equals hour exactly. A record with an empty date string at byte 44 matches on hour alone.
	/// Otherwise its date is parsed and must also share year, month and day with dateTime; the time
	/// of day is ignored. isTemperature selects the double at byte 0, and false selects the one at
	/// byte 8. Returns -1 when no record matches, including for an empty vector.
	/// </summary>
	internal static unsafe int dhy(std.xb* tempDataVec, double hour, DateTime dateTime, double* value, [MarshalAs(UnmanagedType.U1)] bool isTemperature)
	{
		// The element count is read once before the scan, so it bounds both loops below.
		uint num = djw(tempDataVec);
		string text = null;
		string text2 = null;
		if (isTemperature)
		{
			for (int i = 0; i < (int)num; i++)
			{
				text = new string(dig((std.dr*)((byte*)djx(tempDataVec, (uint)i) + 44)));
				// A string that is null, empty or a lone NUL character counts as having no date,
				// so the record matches that hour on every day.
				if (!(text != (string)null) || !(text != "\0") || text.Length <= 0)
				{
					// The test is exact floating-point equality: 13.0 matches a stored 13, but
					// 13.0000001 does not.
					if (*(double*)((byte*)djx(tempDataVec, (uint)i) + 32) == hour)
					{
						*value = *(double*)djx(tempDataVec, (uint)i);
						int result = 0;
						return result;
					}
				}
				else
				{
					// Convert.ToDateTime throws on text it cannot parse, which ends the scan with
					// an exception rather than -1.
					DateTime dateTime2 = Convert.ToDateTime(text);
					if (*(double*)((byte*)djx(tempDataVec, (uint)i) + 32) == hour && dateTime2.Year == dateTime.Year && dateTime2.Month == dateTime.Month && dateTime2.Day == dateTime.Day)
					{
						*value = *(double*)djx(tempDataVec, (uint)i);
						int result = 0;
						return result;
					}
				}
			}
		}
		else
		{
			// Same scan as the branch above; only the copied field differs, byte 8 instead of byte
			// 0.
			for (int j = 0; j < (int)num; j++)
			{
				text2 = new string(dig((std.dr*)((byte*)djx(tempDataVec, (uint)j) + 44)));
				if (!(text2 != (string)null) || !(text2 != "\0") || text2.Length <= 0)
				{
					if (*(double*)((byte*)djx(tempDataVec, (uint)j) + 32) == hour)
					{
						*value = *(double*)((byte*)djx(tempDataVec, (uint)j) + 8);
						int result = 0;
						return result;
					}
				}
				else
				{
					DateTime dateTime3 = Convert.ToDateTime(text2);
					if (*(double*)((byte*)djx(tempDataVec, (uint)j) + 32) == hour && dateTime3.Year == dateTime.Year && dateTime3.Month == dateTime.Month && dateTime3.Day == dateTime.Day)
					{
						*value = *(double*)((byte*)djx(tempDataVec, (uint)j) + 8);
						int result = 0;
						return result;
					}
				}
			}
		}
		return -1;
	}

	/// <summary>
	/// A null or empty src clears dest through dif. Otherwise the text is copied into unmanaged
	/// memory as a NUL-terminated UTF-16 string and handed to bxc.
	/// </summary>
	internal static unsafe void dia(std.dr* dest, string src)
	{
		if (string.IsNullOrEmpty(src))
		{
			dif(dest);
		}
		else
		{
			IntPtr intPtr = Marshal.StringToHGlobalUni(src);
			char* ptr = (char*)((void*)intPtr);
			bxc(dest, ptr);
			// The buffer is freed only after bxc returns, so it stays valid for the whole call;
			// bxc must not keep the pointer.
			Marshal.FreeHGlobal(intPtr);
		}
	}

	/// <summary>
	/// The comparison is ordinal and case-sensitive: only "true" yields true, while "True", "1" and
	/// null yield false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool dib(string val)
	{
		return val == "true";
	}

	/// <summary>
	/// Calls did, then copies the wide string at the start of the block to byte 1000. That name is
	/// mapped with a fixed size of 3488 through the CFileMap at byte 4076, and the resulting
	/// address is stored at byte 1512. The address is kept as a 32-bit int, so this layout relies
	/// on 32-bit pointers. A failed mapping stores 0.
	/// </summary>
	internal static unsafe void dic(ReadXmlData* h)
	{
		did(h);
		lstrcpyW((char*)((byte*)h + 1000), (char*)h);
		void* baseAddress = null;
		uint num = 3488u;
		baseAddress = die(h, (char*)((byte*)h + 1000), num, (CFileMap*)((byte*)h + 4076));
		*(int*)((byte*)h + 1512) = (int)baseAddress;
	}

	/// <summary>
	/// Returns the mapped view address or null. Null results from a zero size, from cgl returning
	/// 0, or from cgo returning null. fileSize is unsigned, so the &lt;= 0 test catches only 0.
	/// </summary>
	internal static unsafe void* die(ReadXmlData* h, char* fileName, uint fileSize, CFileMap* dataMapFile)
	{
		void* result;
		if (fileSize <= 0u)
		{
			result = null;
		}
		else
		{
			if (cgl(dataMapFile, fileName, fileSize) != 0)
			{
				void* ptr = cgo(dataMapFile, 4294967295u);
				if (ptr != null)
				{
					result = ptr;
					return result;
				}
			}
			result = null;
		}
		return result;
	}

	internal static unsafe void dif(std.dr* h)
	{
		bzc(h, 0u);
	}

	internal static unsafe char* dig(std.dr* h)
	{
		char* result = bxd(h);
		return result;
	}

	/// <summary>
	/// True exactly when eoi returns 0 for the two strings.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dii(ATL.ed* str1, char* psz2)
	{
		int num;
		if (eoi(str1, psz2) == 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal static unsafe void dik(std.zo* h)
	{
		dkg(h);
	}

	internal static unsafe void din(std.wv* h)
	{
		dkl(h);
	}

	/// <summary>
	/// Calls emh, passes the begin and end words to cwa, then sets end equal to begin. Afterwards
	/// the size reads as 0, while the capacity word at byte 8 is left unchanged.
	/// </summary>
	internal static unsafe void dio(std.wv* h)
	{
		emh((std._Container_base0*)h);
		cwa(h, *(int*)((void*)h), *(int*)((byte*)h + 4));
		*(int*)((byte*)h + 4) = *(int*)((void*)h);
	}

	internal static unsafe void dir(std.zp* h)
	{
		dkp(h);
	}

	/// <summary>
	/// Size of a vector of 4-byte elements, (end - begin) / 4; begin 0x1000 and end 0x1010 give 4.
	/// </summary>
	internal static unsafe uint dis(std.zp* h)
	{
		uint result = (uint)((*(int*)((byte*)h + 4) - *(int*)((void*)h)) / 4);
		return result;
	}

	/// <summary>
	/// No bounds check is made, so _Pos must be below dis(h); dkn tests whether a pointer lies
	/// inside the vector.
	/// </summary>
	internal static unsafe zq* dit(std.zp* h, uint _Pos)
	{
		zq* result = (zq*)(*(int*)((void*)h) + (int)(_Pos * 4u));
		return result;
	}

	/// <summary>
	/// Empty holder: the single pointer slot is set to 0.
	/// </summary>
	internal static unsafe zm* diu(zm* h)
	{
		*(int*)((void*)h) = 0;
		return h;
	}

	/// <summary>
	/// Stores pInterface in the slot and, only when fAddRef is true, then calls dkw on the holder.
	/// </summary>
	internal static unsafe zm* diu(zm* h, MSXML2.IXMLDOMNode* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
	{
		*(int*)((void*)h) = (int)pInterface;
		if (fAddRef)
		{
			dkw(h);
		}
		return h;
	}

	/// <summary>
	/// Assignment from another holder: passes cp's stored pointer to dku and returns dku's result.
	/// </summary>
	internal static unsafe zm* div(zm* h, zm* cp)
	{
		zm* result = dku(h, *(int*)((void*)cp));
		return result;
	}

	internal static unsafe void diw(zm* h)
	{
		dkv(h);
	}

	/// <summary>
	/// Returns the stored pointer unchecked, possibly null; diz is the checked form.
	/// </summary>
	internal static unsafe MSXML2.IXMLDOMNode* dix(zm* h)
	{
		MSXML2.IXMLDOMNode* result = (MSXML2.IXMLDOMNode*)(*(int*)((void*)h));
		return result;
	}

	/// <summary>
	/// Out-parameter accessor: calls dkv on the current contents, zeroes the slot and returns the
	/// slot's address so a callee can write a new pointer into it. djd, djh and djp follow the same
	/// order.
	/// </summary>
	internal static unsafe MSXML2.IXMLDOMNode** diy(zm* h)
	{
		dkv(h);
		*(int*)((void*)h) = 0;
		MSXML2.IXMLDOMNode** result = (MSXML2.IXMLDOMNode**)h;
		return result;
	}

	/// <summary>
	/// Checked accessor: a null slot raises a COM error through _com_issue_error with a fixed
	/// HRESULT instead of returning null. dje, dji, djl, djq and djt apply the same rule.
	/// </summary>
	internal static unsafe MSXML2.IXMLDOMNode* diz(zm* h)
	{
		if (*(int*)((void*)h) == 0)
		{
			_com_issue_error(-2147467261);
		}
		MSXML2.IXMLDOMNode* result = (MSXML2.IXMLDOMNode*)(*(int*)((void*)h));
		return result;
	}

	/// <summary>
	/// True when the slot holds a non-null pointer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dja(zm* h)
	{
		int num;
		if (*(int*)((void*)h) != 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal static unsafe zl* djb(zl* h)
	{
		*(int*)((void*)h) = 0;
		return h;
	}

	/// <summary>
	/// Node-list holder using the same store-then-optional-dky pattern as the two-argument diu.
	/// </summary>
	internal static unsafe zl* djb(zl* h, MSXML2.IXMLDOMNodeList* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
	{
		*(int*)((void*)h) = (int)pInterface;
		if (fAddRef)
		{
			dky(h);
		}
		return h;
	}

	internal static unsafe void djc(zl* h)
	{
		dkx(h);
	}

	internal static unsafe MSXML2.IXMLDOMNodeList** djd(zl* h)
	{
		dkx(h);
		*(int*)((void*)h) = 0;
		MSXML2.IXMLDOMNodeList** result = (MSXML2.IXMLDOMNodeList**)h;
		return result;
	}

	internal static unsafe MSXML2.IXMLDOMNodeList* dje(zl* h)
	{
		if (*(int*)((void*)h) == 0)
		{
			_com_issue_error(-2147467261);
		}
		MSXML2.IXMLDOMNodeList* result = (MSXML2.IXMLDOMNodeList*)(*(int*)((void*)h));
		return result;
	}

	internal static unsafe aad* djf(aad* h)
	{
		*(int*)((void*)h) = 0;
		return h;
	}

	internal static unsafe void djg(aad* h)
	{
		dkz(h);
	}

	internal static unsafe MSXML2.IXMLDOMNamedNodeMap** djh(aad* h)
	{
		dkz(h);
		*(int*)((void*)h) = 0;
		MSXML2.IXMLDOMNamedNodeMap** result = (MSXML2.IXMLDOMNamedNodeMap**)h;
		return result;
	}

	internal static unsafe MSXML2.IXMLDOMNamedNodeMap* dji(aad* h)
	{
		if (*(int*)((void*)h) == 0)
		{
			_com_issue_error(-2147467261);
		}
		MSXML2.IXMLDOMNamedNodeMap* result = (MSXML2.IXMLDOMNamedNodeMap*)(*(int*)((void*)h));
		return result;
	}

	internal static unsafe aae* djj(aae* h)
	{
		*(int*)((void*)h) = 0;
		return h;
	}

	internal static unsafe void djk(aae* h)
	{
		dlb(h);
	}

	internal static unsafe MSXML2.IXMLDOMDocument* djl(aae* h)
	{
		if (*(int*)((void*)h) == 0)
		{
			_com_issue_error(-2147467261);
		}
		MSXML2.IXMLDOMDocument* result = (MSXML2.IXMLDOMDocument*)(*(int*)((void*)h));
		return result;
	}

	internal static unsafe aaj* djn(aaj* h)
	{
		*(int*)((void*)h) = 0;
		return h;
	}

	internal static unsafe void djo(aaj* h)
	{
		dlc(h);
	}

	internal static unsafe MSXML2.IXMLDOMElement** djp(aaj* h)
	{
		dlc(h);
		*(int*)((void*)h) = 0;
		MSXML2.IXMLDOMElement** result = (MSXML2.IXMLDOMElement**)h;
		return result;
	}

	internal static unsafe MSXML2.IXMLDOMElement* djq(aaj* h)
	{
		if (*(int*)((void*)h) == 0)
		{
			_com_issue_error(-2147467261);
		}
		MSXML2.IXMLDOMElement* result = (MSXML2.IXMLDOMElement*)(*(int*)((void*)h));
		return result;
	}

	internal static unsafe zn* djr(zn* h, MSXML2.IXMLDOMParseError* pInterface, [MarshalAs(UnmanagedType.U1)] bool fAddRef)
	{
		*(int*)((void*)h) = (int)pInterface;
		if (fAddRef)
		{
			dle(h);
		}
		return h;
	}

	internal static unsafe void djs(zn* h)
	{
		dld(h);
	}

	internal static unsafe MSXML2.IXMLDOMParseError* djt(zn* h)
	{
		if (*(int*)((void*)h) == 0)
		{
			_com_issue_error(-2147467261);
		}
		MSXML2.IXMLDOMParseError* result = (MSXML2.IXMLDOMParseError*)(*(int*)((void*)h));
		return result;
	}

	internal static unsafe void djv(std.xb* h)
	{
		dlh(h);
	}

	internal static unsafe uint djw(std.xb* h)
	{
		uint result = (uint)((*(int*)((byte*)h + 4) - *(int*)((void*)h)) / 72);
		return result;
	}

	internal static unsafe WeatherData* djx(std.xb* h, uint _Pos)
	{
		WeatherData* result = (WeatherData*)(*(int*)((void*)h) + (int)(_Pos * 72u));
		return result;
	}

	/// <summary>
	/// Allocates a normal GCHandle for t and stores its value as a 32-bit int in the slot. This
	/// keeps t reachable while only native memory refers to it. Each djz needs one matching dka, or
	/// the handle and the object it roots stay alive.
	/// </summary>
	internal static unsafe zq* djz(zq* h, ObveRio.OtiHoliday t)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
		*(int*)((void*)h) = (int)intPtr.ToPointer();
		return h;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. It must run once per djz, and not again on the zeroed
	/// slot before another djz.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal static unsafe void dka(zq* h)
	{
		IntPtr intPtr = new IntPtr(*(int*)((void*)h));
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)((void*)h) = 0;
	}

	/// <summary>
	/// Returns the object the handle roots; this is valid only between djz and the matching dka.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe ObveRio.OtiHoliday dkb(zq* h)
	{
		IntPtr intPtr = new IntPtr(*(int*)((void*)h));
		GCHandle gCHandle = (GCHandle)intPtr;
		return (ObveRio.OtiHoliday)gCHandle.Target;
	}

	/// <summary>
	/// Calls bye with the allocator, then byc(h, false, 0), then bya to take _Count characters of
	/// _Right starting at _Roff. Returns h for chaining.
	/// </summary>
	internal static unsafe std.dr* bxa(std.dr* h, std.dr* _Right, uint _Roff, uint _Count, std.ix* _Al)
	{
		bye((std.iy*)h, _Al);
		byc(h, false, 0u);
		bya(h, _Right, _Roff, _Count);
		return h;
	}

	internal static unsafe ATL.IAtlStringMgr* dkd()
	{
		ATL.IAtlStringMgr* result = AfxGetStringManager();
		return result;
	}

	/// <summary>
	/// True when _Ptr lies in [begin, end) of the 104-byte-element vector, that is, when it points
	/// at an existing element. Both bounds are compared as unsigned 32-bit values.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dke(std.zo* h, STLF_STUDY_CASE* _Ptr)
	{
		int num;
		if (!((uint)_Ptr >= (uint)(*(int*)((byte*)h + 4))) && !((uint)(*(int*)((void*)h)) > (uint)_Ptr))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Makes room for _Count more elements. Nothing happens when the unused capacity from dlm
	/// already covers it. Otherwise dls is called first if dlo minus the current size is below
	/// _Count, and then dlr receives the capacity that dlq picks for size + _Count.
	/// </summary>
	internal static unsafe void dkf(std.zo* h, uint _Count)
	{
		if (dlm(h) < _Count)
		{
			if (dlo(h) - dln(h) < _Count)
			{
				dls(h);
			}
			dlr(h, dlq(h, dln(h) + _Count));
		}
	}

	internal static unsafe void dkh(std.zo* h, STLF_STUDY_CASE* A_0, STLF_STUDY_CASE* A_1)
	{
	}

	internal static unsafe std.abh* dki(std.abh* h)
	{
		return h;
	}

	internal static unsafe std.abi* dkj(std.abi* h, std.abh* A_0)
	{
		dlv((std.abw*)h);
		return h;
	}

	internal static unsafe std.abj* dkk(std.abi* h, std.abj* n)
	{
		dlt(n);
		std.abj* result = n;
		return result;
	}

	internal static unsafe std.xu* dkm(std.xu* h, std.yb* A_0)
	{
		dlw((std.abx*)h);
		return h;
	}

	/// <summary>
	/// Same [begin, end) range test as dke, for the 4-byte-element vector.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dkn(std.zp* h, zq* _Ptr)
	{
		int num;
		if (!((uint)_Ptr >= (uint)(*(int*)((byte*)h + 4))) && !((uint)(*(int*)((void*)h)) > (uint)_Ptr))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Same growth steps as dkf for 4-byte elements, using dlx, dly, dmc, dma and dmb.
	/// </summary>
	internal static unsafe void dko(std.zp* h, uint _Count)
	{
		if (dlx(h) < _Count)
		{
			if (dly(h) - dis(h) < _Count)
			{
				dmc(h);
			}
			dmb(h, dma(h, dis(h) + _Count));
		}
	}

	internal static unsafe void dkq(std.zp* h, zq* A_0, zq* A_1)
	{
	}

	internal static unsafe std.abm* dkr(std.abm* h)
	{
		return h;
	}

	internal static unsafe std.abn* dks(std.abn* h, std.abm* A_0)
	{
		dmf((std.aby*)h);
		return h;
	}

	internal static unsafe std.abo* dkt(std.abn* h, std.abo* n)
	{
		dmd(n);
		std.abo* result = n;
		return result;
	}

	internal static unsafe _GUID* dla()
	{
		_GUID* result = dmg();
		return result;
	}

	/// <summary>
	/// Same range test as dke, for the 72-byte record vector.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dlf(std.xb* h, WeatherData* _Ptr)
	{
		int num;
		if (!((uint)_Ptr >= (uint)(*(int*)((byte*)h + 4))) && !((uint)(*(int*)((void*)h)) > (uint)_Ptr))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Same growth steps as dkf for 72-byte records, using dmh, dmi, dmm, dmk and dml.
	/// </summary>
	internal static unsafe void dlg(std.xb* h, uint _Count)
	{
		if (dmh(h) < _Count)
		{
			if (dmi(h) - djw(h) < _Count)
			{
				dmm(h);
			}
			dml(h, dmk(h, djw(h) + _Count));
		}
	}

	internal static unsafe void dli(std.xb* h, WeatherData* A_0, WeatherData* A_1)
	{
	}

	internal static unsafe std.abr* dlj(std.abr* h)
	{
		return h;
	}

	internal static unsafe std.abs* dlk(std.abs* h, std.abr* A_0)
	{
		dmp((std.aca*)h);
		return h;
	}

	internal static unsafe std.abt* dll(std.abs* h, std.abt* n)
	{
		dmn(n);
		std.abt* result = n;
		return result;
	}

	/// <summary>
	/// Unused capacity in elements: (capacity end at byte 8 - end at byte 4) / 104.
	/// </summary>
	internal static unsafe uint dlm(std.zo* h)
	{
		uint result = (uint)((*(int*)((byte*)h + 8) - *(int*)((byte*)h + 4)) / 104);
		return result;
	}

	/// <summary>
	/// Current size in elements: (end - begin) / 104.
	/// </summary>
	internal static unsafe uint dln(std.zo* h)
	{
		uint result = (uint)((*(int*)((byte*)h + 4) - *(int*)((void*)h)) / 104);
		return result;
	}

	/// <summary>
	/// Growth rule: the candidate is the current capacity plus half of it, or 0 when dlo(h) minus
	/// half the capacity is below the capacity. The candidate is then raised to at least _Count.
	/// For example, capacity 10 with _Count 12 gives 15, and capacity 10 with _Count 20 gives 20.
	/// </summary>
	internal static unsafe uint dlq(std.zo* h, uint _Count)
	{
		uint num = dmq(h);
		uint num2 = (uint)((dlo(h) - num / 2u < num) ? 0 : ((int)(num + num / 2u)));
		if (num2 < _Count)
		{
			num2 = _Count;
		}
		return num2;
	}

	internal static unsafe std.abj* dlt(std.abj* h)
	{
		dki((std.abh*)h);
		return h;
	}

	internal static unsafe void dlu(std.abj* h, STLF_STUDY_CASE* _Ptr, uint _Count)
	{
		dmr((std.abh*)h, _Ptr, _Count);
	}

	/// <summary>
	/// Zeroes all three words (begin, end, capacity end), giving an empty vector with no storage.
	/// </summary>
	internal static unsafe std.abw* dlv(std.abw* h)
	{
		*(int*)((void*)h) = 0;
		*(int*)((byte*)h + 4) = 0;
		*(int*)((byte*)h + 8) = 0;
		return h;
	}

	internal static unsafe std.abx* dlw(std.abx* h)
	{
		*(int*)((void*)h) = 0;
		*(int*)((byte*)h + 4) = 0;
		*(int*)((byte*)h + 8) = 0;
		return h;
	}

	internal static unsafe uint dlx(std.zp* h)
	{
		uint result = (uint)((*(int*)((byte*)h + 8) - *(int*)((byte*)h + 4)) / 4);
		return result;
	}

	/// <summary>
	/// Same growth rule as dlq for 4-byte elements, bounded by dly.
	/// </summary>
	internal static unsafe uint dma(std.zp* h, uint _Count)
	{
		uint num = dmu(h);
		uint num2 = (uint)((dly(h) - num / 2u < num) ? 0 : ((int)(num + num / 2u)));
		if (num2 < _Count)
		{
			num2 = _Count;
		}
		return num2;
	}

	internal static unsafe std.abo* dmd(std.abo* h)
	{
		dkr((std.abm*)h);
		return h;
	}

	internal static unsafe void dme(std.abo* h, zq* _Ptr, uint _Count)
	{
		dmv((std.abm*)h, _Ptr, _Count);
	}

	internal static unsafe std.aby* dmf(std.aby* h)
	{
		*(int*)((void*)h) = 0;
		*(int*)((byte*)h + 4) = 0;
		*(int*)((byte*)h + 8) = 0;
		return h;
	}

	internal static unsafe uint dmh(std.xb* h)
	{
		uint result = (uint)((*(int*)((byte*)h + 8) - *(int*)((byte*)h + 4)) / 72);
		return result;
	}

	/// <summary>
	/// Same growth rule as dlq for 72-byte records, bounded by dmi.
	/// </summary>
	internal static unsafe uint dmk(std.xb* h, uint _Count)
	{
		uint num = dmy(h);
		uint num2 = (uint)((dmi(h) - num / 2u < num) ? 0 : ((int)(num + num / 2u)));
		if (num2 < _Count)
		{
			num2 = _Count;
		}
		return num2;
	}

	internal static unsafe std.abt* dmn(std.abt* h)
	{
		dlj((std.abr*)h);
		return h;
	}

	internal static unsafe void dmo(std.abt* h, WeatherData* _Ptr, uint _Count)
	{
		dmz((std.abr*)h, _Ptr, _Count);
	}

	internal static unsafe std.aca* dmp(std.aca* h)
	{
		*(int*)((void*)h) = 0;
		*(int*)((byte*)h + 4) = 0;
		*(int*)((byte*)h + 8) = 0;
		return h;
	}

	/// <summary>
	/// Capacity in elements: (capacity end - begin) / 104.
	/// </summary>
	internal static unsafe uint dmq(std.zo* h)
	{
		uint result = (uint)((*(int*)((byte*)h + 8) - *(int*)((void*)h)) / 104);
		return result;
	}

	/// <summary>
	/// Releases the block with delete and ignores the element count; dmv and dmz do the same for
	/// the other element types.
	/// </summary>
	internal static unsafe void dmr(std.abh* h, STLF_STUDY_CASE* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe STLF_STUDY_CASE* dms(std.abj* h, uint _Count)
	{
		STLF_STUDY_CASE* result = dnc((std.abh*)h, _Count);
		return result;
	}

	internal static unsafe uint dmt(std.abj* h)
	{
		uint result = dnd((std.abh*)h);
		return result;
	}

	internal static unsafe uint dmu(std.zp* h)
	{
		uint result = (uint)((*(int*)((byte*)h + 8) - *(int*)((void*)h)) / 4);
		return result;
	}

	internal static unsafe void dmv(std.abm* h, zq* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe zq* dmw(std.abo* h, uint _Count)
	{
		zq* result = dne((std.abm*)h, _Count);
		return result;
	}

	internal static unsafe uint dmx(std.abo* h)
	{
		uint result = dnf((std.abm*)h);
		return result;
	}

	internal static unsafe uint dmy(std.xb* h)
	{
		uint result = (uint)((*(int*)((byte*)h + 8) - *(int*)((void*)h)) / 72);
		return result;
	}

	internal static unsafe void dmz(std.abr* h, WeatherData* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal static unsafe WeatherData* dna(std.abt* h, uint _Count)
	{
		WeatherData* result = dng((std.abr*)h, _Count);
		return result;
	}

	internal static unsafe uint dnb(std.abt* h)
	{
		uint result = dnh((std.abr*)h);
		return result;
	}

	internal static unsafe STLF_STUDY_CASE* dnc(std.abh* h, uint _Count)
	{
		STLF_STUDY_CASE* result = dog(_Count, (STLF_STUDY_CASE*)null);
		return result;
	}

	internal static unsafe uint dnd(std.abh* _Al)
	{
		uint result = dni(_Al);
		return result;
	}

	internal static unsafe zq* dne(std.abm* h, uint _Count)
	{
		zq* result = doh(_Count, (zq*)null);
		return result;
	}

	internal static unsafe uint dnf(std.abm* _Al)
	{
		uint result = dnj(_Al);
		return result;
	}

	internal static unsafe WeatherData* dng(std.abr* h, uint _Count)
	{
		WeatherData* result = doi(_Count, (WeatherData*)null);
		return result;
	}

	internal static unsafe uint dnh(std.abr* _Al)
	{
		uint result = dnk(_Al);
		return result;
	}

	/// <summary>
	/// Largest element count that dog accepts; dnj and dnk return the matching limits used by doh
	/// and doi.
	/// </summary>
	internal static unsafe uint dni(std.abh* h)
	{
		uint result = 41297762u;
		return result;
	}

	internal static unsafe uint dnj(std.abm* h)
	{
		uint result = 1073741823u;
		return result;
	}

	internal static unsafe uint dnk(std.abr* h)
	{
		uint result = 59652323u;
		return result;
	}

	/// <summary>
	/// Negation of doo, so it is true when dpe returns a non-zero value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dnp(std.dr* _Left, char* _Right)
	{
		int num;
		if (!doo(_Left, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dnq(std.ix* _Left, std.ix* _Right)
	{
		int num;
		if (!cdb(_Left, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal static unsafe STLF_STUDY_CASE* dnr(STLF_STUDY_CASE* _Val)
	{
		STLF_STUDY_CASE* result = _Val;
		return result;
	}

	internal static unsafe void dns(std.abj* h, STLF_STUDY_CASE* _Ptr, STLF_STUDY_CASE* n)
	{
		doq((std.abh*)h, _Ptr, dop(n));
	}

	internal static unsafe void dnt(std.abj* h, STLF_STUDY_CASE* _Ptr, STLF_STUDY_CASE* n)
	{
		dos((std.abh*)h, _Ptr, dor(n));
	}

	internal static unsafe zq* dnu(zq* _Val)
	{
		zq* result = _Val;
		return result;
	}

	internal static unsafe zq* dnv(zq* _Arg)
	{
		zq* result = _Arg;
		return result;
	}

	internal static unsafe void dnw(std.abo* h, zq* _Ptr, zq* n)
	{
		dot((std.abm*)h, _Ptr, dnv(n));
	}

	internal static unsafe WeatherData* dnx(WeatherData* _Val)
	{
		WeatherData* result = _Val;
		return result;
	}

	internal static unsafe void dny(std.abt* h, WeatherData* _Ptr, WeatherData* n)
	{
		dov((std.abr*)h, _Ptr, dou(n));
	}

	internal static unsafe void dnz(std.abt* h, WeatherData* _Ptr, WeatherData* n)
	{
		dox((std.abr*)h, _Ptr, dow(n));
	}

	/// <summary>
	/// Gets a default iterator tag from doy and hands it to the four-argument doa, which does the
	/// work.
	/// </summary>
	internal static unsafe void doa(STLF_STUDY_CASE* _First, STLF_STUDY_CASE* _Last, std.abj* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Unused = doy(_First, _Last);
		doa(_First, _Last, _Al, _Unused);
	}

	internal static unsafe void doc(zq* _First, zq* _Last, std.abo* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Unused = dpa(_First, _Last);
		doc(_First, _Last, _Al, _Unused);
	}

	internal static unsafe void doe(WeatherData* _First, WeatherData* _Last, std.abt* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _Unused = dpc(_First, _Last);
		doe(_First, _Last, _Al, _Unused);
	}

	/// <summary>
	/// Allocates _Count elements of 104 bytes. A count of 0 returns null without error. 41297762 is
	/// the largest count whose byte size fits in 32 bits (41297762 * 104 = 4294967248), so a larger
	/// count skips the allocation. Like a null result from new, it then calls emu.
	/// </summary>
	internal static unsafe STLF_STUDY_CASE* dog(uint _Count, STLF_STUDY_CASE* __unnamed001)
	{
		void* pointer = null;
		if (_Count != 0u)
		{
			if (41297762u >= _Count)
			{
				pointer = @new(_Count * 104u);
			}
			if (pointer == null)
			{
				emu();
			}
		}
		return (STLF_STUDY_CASE*)pointer;
	}

	/// <summary>
	/// Same checks for 4-byte elements; 1073741823 * 4 = 4294967292 is the largest size that fits
	/// in 32 bits.
	/// </summary>
	internal static unsafe zq* doh(uint _Count, zq* __unnamed001)
	{
		void* pointer = null;
		if (_Count != 0u)
		{
			if (1073741823u >= _Count)
			{
				pointer = @new(_Count * 4u);
			}
			if (pointer == null)
			{
				emu();
			}
		}
		return (zq*)pointer;
	}

	/// <summary>
	/// Same checks for 72-byte records; 59652323 * 72 = 4294967256 is the largest size that fits in
	/// 32 bits.
	/// </summary>
	internal static unsafe WeatherData* doi(uint _Count, WeatherData* __unnamed001)
	{
		void* pointer = null;
		if (_Count != 0u)
		{
			if (59652323u >= _Count)
			{
				pointer = @new(_Count * 72u);
			}
			if (pointer == null)
			{
				emu();
			}
		}
		return (WeatherData*)pointer;
	}

	/// <summary>
	/// True exactly when dpe returns 0 for the two strings.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool doo(std.dr* _Left, char* _Right)
	{
		int num;
		if (dpe(_Left, _Right) == 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	internal static unsafe STLF_STUDY_CASE* dop(STLF_STUDY_CASE* _Arg)
	{
		STLF_STUDY_CASE* result = _Arg;
		return result;
	}

	internal static unsafe void doq(std.abh* _Al, STLF_STUDY_CASE* _Ptr, STLF_STUDY_CASE* h)
	{
		dph(_Al, _Ptr, dop(h));
	}

	internal static unsafe STLF_STUDY_CASE* dor(STLF_STUDY_CASE* _Arg)
	{
		STLF_STUDY_CASE* result = _Arg;
		return result;
	}

	internal static unsafe void dos(std.abh* _Al, STLF_STUDY_CASE* _Ptr, STLF_STUDY_CASE* h)
	{
		dpf(_Al, _Ptr, dor(h));
	}

	internal static unsafe void dot(std.abm* _Al, zq* _Ptr, zq* h)
	{
		dpi(_Al, _Ptr, dnv(h));
	}

	internal static unsafe WeatherData* dou(WeatherData* _Arg)
	{
		WeatherData* result = _Arg;
		return result;
	}

	internal static unsafe void dov(std.abr* _Al, WeatherData* _Ptr, WeatherData* h)
	{
		dpj(_Al, _Ptr, dou(h));
	}

	internal static unsafe WeatherData* dow(WeatherData* _Arg)
	{
		WeatherData* result = _Arg;
		return result;
	}

	internal static unsafe void dox(std.abr* _Al, WeatherData* _Ptr, WeatherData* h)
	{
		dpg(_Al, _Ptr, dow(h));
	}

	internal static unsafe std._Nonscalar_ptr_iterator_tag doy(STLF_STUDY_CASE* A_0, STLF_STUDY_CASE* A_1)
	{
		std._Nonscalar_ptr_iterator_tag _Unused2 = default(std._Nonscalar_ptr_iterator_tag);
		std._Nonscalar_ptr_iterator_tag result = _Unused2;
		return result;
	}

	/// <summary>
	/// Walks [_First, _Last) in 104-byte steps and calls dpk on each element. _Last must be
	/// reachable from _First in whole steps, or the loop runs past it.
	/// </summary>
	internal static unsafe void doa(STLF_STUDY_CASE* _First, STLF_STUDY_CASE* _Last, std.abj* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		while ((void*)_First != (void*)_Last)
		{
			dpk(_Al, _First);
			_First = (STLF_STUDY_CASE*)((byte*)_First + 104);
		}
	}

	internal static unsafe std._Nonscalar_ptr_iterator_tag dpa(zq* A_0, zq* A_1)
	{
		std._Nonscalar_ptr_iterator_tag _Unused2 = default(std._Nonscalar_ptr_iterator_tag);
		std._Nonscalar_ptr_iterator_tag result = _Unused2;
		return result;
	}

	/// <summary>
	/// Walks [_First, _Last) in 4-byte steps and calls dpo on each element.
	/// </summary>
	internal static unsafe void doc(zq* _First, zq* _Last, std.abo* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		while ((void*)_First != (void*)_Last)
		{
			dpo(_Al, _First);
			_First = (zq*)((byte*)_First + 4);
		}
	}

	internal static unsafe std._Nonscalar_ptr_iterator_tag dpc(WeatherData* A_0, WeatherData* A_1)
	{
		std._Nonscalar_ptr_iterator_tag _Unused2 = default(std._Nonscalar_ptr_iterator_tag);
		std._Nonscalar_ptr_iterator_tag result = _Unused2;
		return result;
	}

	/// <summary>
	/// Walks [_First, _Last) in 72-byte steps and calls dps on each record.
	/// </summary>
	internal static unsafe void doe(WeatherData* _First, WeatherData* _Last, std.abt* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
	{
		while ((void*)_First != (void*)_Last)
		{
			dps(_Al, _First);
			_First = (WeatherData*)((byte*)_First + 72);
		}
	}

	/// <summary>
	/// Compares the whole of h with _Ptr. It starts at offset 0, uses the length stored at byte 16
	/// of h and the count from bpo(_Ptr), and returns the result of the five-argument dpe overload.
	/// </summary>
	internal static unsafe int dpe(std.dr* h, char* _Ptr)
	{
		return dpe(h, 0u, (uint)(*(int*)((byte*)h + 16)), _Ptr, bpo(_Ptr));
	}
}
