/*
 * Gives access to native objects through raw pointers: each method reads, writes or copies values
 * at fixed byte offsets from its self pointer, and pointers and handles sit in 4-byte slots. The
 * copy methods move fields one by one and pass some members to pth instead of copying the raw
 * word. The destroy helpers run a cleanup call and free memory only when bit 0 of the flag is set.
 * CBitSet, InsData and the two DBProp mark words are 32-bit words changed with masks, and InsData
 * packs a state into its low 16 bits with flags above it. Many DBProp and Notifier members return
 * a fixed result and do nothing else.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	/// <summary>
	/// Copies the two 32-bit words at offsets 4 and 8 from source, leaving the word at offset 0 of
	/// self as it was.
	/// </summary>
	internal static CMCLib* jox(CMCLib* self, CMCLib* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(int*)((nint)self + 8) = *(int*)((nint)source + 8);
		return self;
	}

	/// <summary>
	/// Calls pwb on self, then frees the memory only when bit 0 of deleteFlags is set: flags 0 runs
	/// pwb alone, flags 1 also deletes. The return value is self either way, so after a delete it
	/// must not be dereferenced.
	/// </summary>
	internal static void* joy(CMCLib* self, uint deleteFlags)
	{
		pwb(self);
		if ((deleteFlags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// The handle is stored as a 32-bit value at offset 12.
	/// </summary>
	internal static HKEY__* jpc(PowerStation.CRegKey* self)
	{
		return (HKEY__*)*(int*)((nint)self + 12);
	}

	/// <summary>
	/// Copies offsets 4, 8 and 12; offset 0 of self is not touched.
	/// </summary>
	internal static PowerStation.CRegKey* jpd(PowerStation.CRegKey* self, PowerStation.CRegKey* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(int*)((nint)self + 8) = *(int*)((nint)source + 8);
		*(int*)((nint)self + 12) = *(int*)((nint)source + 12);
		return self;
	}

	/// <summary>
	/// Copies the six words at offsets 4 through 24, leaving offset 0 of self unchanged.
	/// </summary>
	internal static PowerStation.CRegValue* jpi(PowerStation.CRegValue* self, PowerStation.CRegValue* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(int*)((nint)self + 8) = *(int*)((nint)source + 8);
		*(int*)((nint)self + 12) = *(int*)((nint)source + 12);
		*(int*)((nint)self + 16) = *(int*)((nint)source + 16);
		*(int*)((nint)self + 20) = *(int*)((nint)source + 20);
		*(int*)((nint)self + 24) = *(int*)((nint)source + 24);
		return self;
	}

	/// <summary>
	/// Same destroy pattern as joy, with jph as the cleanup call.
	/// </summary>
	internal static void* jpj(PowerStation.CRegValue* self, uint deleteFlags)
	{
		jph(self);
		if ((deleteFlags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Turns puf's result for the member at offset 12 into 1 when positive and 0 otherwise, so zero
	/// and negative both give 0.
	/// </summary>
	internal static int jpl(CRegistry* self)
	{
		return puf((ATL.gl*)((nint)self + 12)) > 0 ? 1 : 0;
	}

	internal static HKEY__* jpn(CRegistry* self)
	{
		return (HKEY__*)*(int*)((nint)self + 4);
	}

	/// <summary>
	/// Unlike the CRegKey copy, this one also copies offset 0; the member at offset 12 goes through
	/// pth, and the words around it are copied directly.
	/// </summary>
	internal static CRegistry* jpp(CRegistry* self, CRegistry* source)
	{
		*(int*)self = *(int*)source;
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(int*)((nint)self + 8) = *(int*)((nint)source + 8);
		pth((ATL.dn*)((nint)self + 12) , (ATL.dn*)((nint)source + 12) );
		*(int*)((nint)self + 16) = *(int*)((nint)source + 16);
		return self;
	}

	internal static void jpq(CBitSet* self)
	{
	}

	/// <summary>
	/// The bit set is one 32-bit word at offset 0, so this overload and jps just return self as a
	/// word pointer for direct access.
	/// </summary>
	internal static uint* jpr(CBitSet* self)
	{
		return (uint*)self;
	}

	internal static uint* jps(CBitSet* self)
	{
		return (uint*)self;
	}

	internal static uint jpt(CBitSet* self)
	{
		return (uint)*(int*)self;
	}

	internal static CBitSet* jpu(CBitSet* self, uint dw)
	{
		*(int*)self = (int)dw;
		return self;
	}

	internal static CBitSet* jpv(CBitSet* self, CBitSet* other)
	{
		*(int*)self = *(int*)other;
		return self;
	}

	/// <summary>
	/// Returns 1 only when no bit is set.
	/// </summary>
	internal static int jpw(CBitSet* self)
	{
		return (*(int*)self == 0) ? 1 : 0;
	}

	/// <summary>
	/// The overload without parameters clears the word, while the overload taking dw assigns it.
	/// </summary>
	internal static CBitSet* jpu(CBitSet* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Adds bits without clearing any.
	/// </summary>
	internal static void jpr(CBitSet* self, uint bits)
	{
		*(int*)self = *(int*)self | (int)bits;
	}

	/// <summary>
	/// Replaces the whole word, so any bit not in the argument is lost.
	/// </summary>
	internal static void jpx(CBitSet* self, uint bits)
	{
		*(int*)self = (int)bits;
	}

	/// <summary>
	/// Sets all 32 bits.
	/// </summary>
	internal static void jpy(CBitSet* self)
	{
		*(int*)self = -1;
	}

	/// <summary>
	/// Clears only the given bits: word 0b1110 with bits 0b0110 leaves 0b1000.
	/// </summary>
	internal static void jpz(CBitSet* self, uint bits)
	{
		*(int*)self = *(int*)self & ~(int)bits;
	}

	internal static void jpz(CBitSet* self)
	{
		*(int*)self = 0;
	}

	/// <summary>
	/// A nonzero setFlag ORs the bits in; zero clears them.
	/// </summary>
	internal static void jqa(CBitSet* self, uint bits, int setFlag)
	{
		if (setFlag != 0)
		{
			*(int*)self = *(int*)self | (int)bits;
		}
		else
		{
			*(int*)self = *(int*)self & ~(int)bits;
		}
	}

	/// <summary>
	/// Tests that all the given bits are set, and an empty mask returns 0, not 1. For example, word
	/// 0b101 with bits 0b101 gives 1, and with bits 0b111 gives 0.
	/// </summary>
	internal static int jqb(CBitSet* self, uint bits)
	{
		if (bits == 0u)
		{
			return 0;
		}
		return (*(int*)self & (int)bits) == (int)bits ? 1 : 0;
	}

	/// <summary>
	/// Tests that at least one of the given bits is set; an empty mask also returns 0.
	/// </summary>
	internal static int jqc(CBitSet* self, uint bits)
	{
		if (bits == 0u)
		{
			return 0;
		}
		return (*(int*)self & (int)bits) != 0 ? 1 : 0;
	}

	/// <summary>
	/// Positions run from 1 to 32, so pos 1 tests bit 0. The unsigned cast makes pos 0 or a
	/// negative pos wrap to a large value, so those return 0, as does pos above 32.
	/// </summary>
	internal static int jqd(CBitSet* self, int pos)
	{
		if ((uint)(pos - 1) <= 31u)
		{
			uint mask = 1u << (pos - 1);
			bool isSet;
			if (mask == 0u)
			{
				isSet = false;
			}
			else
			{
				isSet = (*(int*)self & (int)mask) == (int)mask;
			}
			return isSet ? 1 : 0;
		}
		return 0;
	}

	/// <summary>
	/// Uses the same 1-based range as jqd, and a position outside it leaves the word unchanged; pos
	/// 32 sets the top bit.
	/// </summary>
	internal static void jqe(CBitSet* self, int pos)
	{
		if ((uint)(pos - 1) <= 31u)
		{
			*(int*)self = *(int*)self | (1 << pos - 1);
		}
	}

	/// <summary>
	/// Subtracts the word at 52 from the word at 48 and stops at zero: 100 and 30 give 70, while 30
	/// and 100 give 0 instead of an unsigned wrap-around.
	/// </summary>
	internal static int jqf(SHeapSync* self)
	{
		uint used;
		uint total = (uint)(*(int*)((nint)self + 48));
		used = (uint)(*(int*)((nint)self + 52));
		uint available;
		if (total > used)
		{
			available = total - used;
		}
		else
		{
			available = 0u;
		}
		return (int)available;
	}

	/// <summary>
	/// jqg and jqh return the same int at offset 4, and jqi returns its address so callers can
	/// write it.
	/// </summary>
	internal static int jqg(CEnumeratedProperty* self)
	{
		return *(int*)((nint)self + 4);
	}

	internal static int jqh(CEnumeratedProperty* self)
	{
		return *(int*)((nint)self + 4);
	}

	internal static int* jqi(CEnumeratedProperty* self)
	{
		return (int*)((nint)self + 4);
	}

	/// <summary>
	/// Same layout as the CEnumeratedProperty accessors, with the value at offset 4.
	/// </summary>
	internal static int jqk(CTranslatableEnumProperty* self)
	{
		return *(int*)((nint)self + 4);
	}

	internal static int jql(CTranslatableEnumProperty* self)
	{
		return *(int*)((nint)self + 4);
	}

	internal static int* jqm(CTranslatableEnumProperty* self)
	{
		return (int*)((nint)self + 4);
	}

	/// <summary>
	/// Returns null for any type_info.
	/// </summary>
	internal static void* jqs(std._Ref_count_base* self, type_info* typeInfo)
	{
		return null;
	}

	internal static void jqu(void* first, void* second)
	{
	}

	/// <summary>
	/// These three Notifier handlers do nothing, and jra reports 0.
	/// </summary>
	internal static void jqx(Notifier* self, DBLink* fromLink, uint wNotifyType)
	{
	}

	internal static void jqy(Notifier* self, DBLink* fromLink, void* arg)
	{
	}

	internal static int jra(Notifier* self, DBLink* fromLink, void* arg)
	{
		return 0;
	}

	/// <summary>
	/// Two links count as the same when both words of the 8-byte id at offset 16 (the one jre
	/// exposes) match; no other field is compared.
	/// </summary>
	internal static int jrd(DBLink* self, DBLink* theLink)
	{
		int isSame;
		if (*(int*)((nint)self + 16) == *(int*)((nint)theLink + 16) && *(int*)((nint)self + 16 + 4) == *(int*)((nint)theLink + 16 + 4))
		{
			isSame = 1;
		}
		else
		{
			isSame = 0;
		}
		return isSame;
	}

	internal static OtiDBID* jre(DBLink* self)
	{
		return (OtiDBID*)((nint)self + 16);
	}

	/// <summary>
	/// jrf and jrg expose the link pointer slots at offsets 24 and 28 for reading or replacing.
	/// </summary>
	internal static DBLink** jrf(DBLink* self)
	{
		return (DBLink**)((nint)self + 24);
	}

	internal static DBLink** jrg(DBLink* self)
	{
		return (DBLink**)((nint)self + 28);
	}

	/// <summary>
	/// Same destroy pattern as joy, with jya as the cleanup call.
	/// </summary>
	internal static void* jrj(DBLink* self, uint deleteFlags)
	{
		jya(self);
		if ((deleteFlags & 1u) != 0u)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Orders wide strings by the sign of lstrcmpW. If either pointer is null the result is false
	/// in both directions, so null compares as equal to every string.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jrl(less_LPCTSTR* self, char** x, char** y)
	{
		uint right;

		uint left = (uint)(*(int*)x);
		if (left != 0u)
		{
			right = (uint)(*(int*)y);
			if (right != 0u)
			{
				bool isLess = lstrcmpW(left, right) < 0;
				return isLess;
			}
		}
		return false;
	}

	/// <summary>
	/// The comparer holds no state, so assignment just returns self.
	/// </summary>
	internal static less_LPCTSTR* jrm(less_LPCTSTR* self, less_LPCTSTR* source)
	{
		return self;
	}

	/// <summary>
	/// Order comes from the sign of puh applied to x and to the value pte gives for y; a negative
	/// result means x sorts first.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jrn(less_CString* self, ATL.dn* x, ATL.dn* y)
	{
		bool isLess = puh(x, pte((ATL.gl*)y)) < 0;
		return isLess;
	}

	internal static less_CString* jro(less_CString* self, less_CString* source)
	{
		return self;
	}

	/// <summary>
	/// The tag byte at offset 0 records the pointee kind for these three overloads (0 for
	/// CMultiUnitValue, 1 for CDoubleValue, 2 for CUserDefineMUVBase), and the pointer sits at
	/// offset 4.
	/// </summary>
	internal static CMUVPointer* jrp(CMUVPointer* self, CMultiUnitValue* pMUV)
	{
		*(int*)((nint)self + 4) = (int)pMUV;
		*(sbyte*)self = 0;
		return self;
	}

	internal static CMUVPointer* jrp(CMUVPointer* self, CDoubleValue* pMUV)
	{
		*(int*)((nint)self + 4) = (int)pMUV;
		*(sbyte*)self = 1;
		return self;
	}

	internal static CMUVPointer* jrp(CMUVPointer* self, CUserDefineMUVBase* pMUV)
	{
		*(int*)((nint)self + 4) = (int)pMUV;
		*(sbyte*)self = 2;
		return self;
	}

	/// <summary>
	/// Copies the tag, then copies the pointer only for tags 0, 1 and 2; with any other tag the
	/// pointer already in self stays as it was.
	/// </summary>
	internal static CMUVPointer* jrp(CMUVPointer* self, CMUVPointer* right)
	{
		int kind;
		byte kindByte = (byte)(*(byte*)right);
		*(byte*)self = kindByte;
		kind = (int)kindByte;
		switch (kind)
		{
		default:
		{
			if (kind != 2)
			{
				break;
			}
			*(int*)((nint)self + 4) = *(int*)((nint)right + 4);
			break;
		}
		case 0:
		{
			*(int*)((nint)self + 4) = *(int*)((nint)right + 4);
			break;
		}
		case 1:
		{
			*(int*)((nint)self + 4) = *(int*)((nint)right + 4);
			break;
		}
		}
		return self;
	}

	/// <summary>
	/// Behaves the same as the copying jrp overload.
	/// </summary>
	internal static CMUVPointer* jrq(CMUVPointer* self, CMUVPointer* right)
	{
		int kind;
		byte kindByte = (byte)(*(byte*)right);
		*(byte*)self = kindByte;
		kind = (int)kindByte;
		switch (kind)
		{
		default:
		{
			if (kind != 2)
			{
				break;
			}
			*(int*)((nint)self + 4) = *(int*)((nint)right + 4);
			break;
		}
		case 0:
		{
			*(int*)((nint)self + 4) = *(int*)((nint)right + 4);
			break;
		}
		case 1:
		{
			*(int*)((nint)self + 4) = *(int*)((nint)right + 4);
			break;
		}
		}
		return self;
	}

	/// <summary>
	/// Tag 0 copies the words at 4 and 8, tag 1 only the word at 4, and tag 2 passes the member at
	/// 12 to pth. Any other tag copies just the tag and keeps the rest of self.
	/// </summary>
	internal static CUnitsStruc* jrs(CUnitsStruc* self, CUnitsStruc* right)
	{
		int kind;
		byte kindByte = (byte)(*(byte*)right);
		*(byte*)self = kindByte;
		kind = (int)kindByte;
		switch (kind)
		{
		default:
		{
			if (kind != 2)
			{
				break;
			}
			pth((ATL.dn*)((nint)self + 12) , (ATL.dn*)((nint)right + 12) );
			break;
		}
		case 0:
		{
			*(int*)((nint)self + 4) = *(int*)((nint)right + 4);
			*(int*)((nint)self + 8) = *(int*)((nint)right + 8);
			break;
		}
		case 1:
		{
			*(int*)((nint)self + 4) = *(int*)((nint)right + 4);
			break;
		}
		}
		return self;
	}

	/// <summary>
	/// Passes the member at offset 12, the one tag 2 copies, to ptg.
	/// </summary>
	internal static void jrt(CUnitsStruc* self)
	{
		ptg((ATL.dn*)((nint)self + 12));
	}

	/// <summary>
	/// Zeroes six words at offsets 0 to 20 and six bytes at offsets 24 to 29.
	/// </summary>
	internal static RevQuery* jru(RevQuery* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		*(int*)((nint)self + 8 + 4) = 0;
		*(int*)((nint)self + 16) = 0;
		*(int*)((nint)self + 20) = 0;
		*(sbyte*)((nint)self + 24) = 0;
		*(sbyte*)((nint)self + 25) = 0;
		*(sbyte*)((nint)self + 26) = 0;
		*(sbyte*)((nint)self + 27) = 0;
		*(sbyte*)((nint)self + 28) = 0;
		*(sbyte*)((nint)self + 29) = 0;
		return self;
	}

	internal static void jrv(RevQuery* self)
	{
	}

	/// <summary>
	/// Passes the member at offset 24 to ptg; jst copies that same member through pth.
	/// </summary>
	internal static void jry(CDBExchange* self)
	{
		ptg((ATL.dn*)((nint)self + 24));
	}

	/// <summary>
	/// The recordset pointer is stored as a 32-bit value at offset 4.
	/// </summary>
	internal static COtiRecordset* jrz(CDBExchange* self)
	{
		return (COtiRecordset*)*(int*)((nint)self + 4);
	}

	internal static bool* jsa(CDBExchange* self)
	{
		return (bool*)((nint)self + 12);
	}

	internal static bool* jsb(CDBExchange* self)
	{
		return (bool*)((nint)self + 13);
	}

	internal static std.aak** jsc(CDBExchange* self)
	{
		return (std.aak**)((nint)self + 16);
	}

	/// <summary>
	/// True when either flag byte at 12 or 13 (the bytes jsa and jsb expose) is nonzero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jsd(CDBExchange* self)
	{
		return (byte)(*(byte*)((nint)self + 13) | *(byte*)((nint)self + 12)) != 0;
	}

	internal static CDBExchange.PORT_TYPE* jse(CDBExchange* self)
	{
		return (CDBExchange.PORT_TYPE*)((nint)self + 20);
	}

	/// <summary>
	/// jsh and jsi read and write the byte at 28, which jsd does not look at.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jsh(CDBExchange* self)
	{
		return *(byte*)((nint)self + 28) != 0;
	}

	internal static void jsi(CDBExchange* self, [MarshalAs(UnmanagedType.U1)] bool bSet)
	{
		*(bool*)((nint)self + 28) = bSet;
	}

	internal static bool* jsj(CDBExchange* self)
	{
		return (bool*)((nint)self + 15);
	}

	internal static bool* jsk(CDBExchange* self)
	{
		return (bool*)((nint)self + 14);
	}

	/// <summary>
	/// jsl returns the address of the byte at 36, while jsm only reads the byte at 37.
	/// </summary>
	internal static bool* jsl(CDBExchange* self)
	{
		return (bool*)((nint)self + 36);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jsm(CDBExchange* self)
	{
		return *(byte*)((nint)self + 37) != 0;
	}

	/// <summary>
	/// The RevQuery pointer at offset 32 is returned by value, not by address.
	/// </summary>
	internal static RevQuery* jsn(CDBExchange* self)
	{
		return (RevQuery*)*(int*)((nint)self + 32);
	}

	/// <summary>
	/// jso through jss expose pointer slots at offsets 40 to 56, 4 bytes apart.
	/// </summary>
	internal static std.ake** jso(CDBExchange* self)
	{
		return (std.ake**)((nint)self + 40);
	}

	internal static std.akf** jsp(CDBExchange* self)
	{
		return (std.akf**)((nint)self + 44);
	}

	internal static std.akg** jsq(CDBExchange* self)
	{
		return (std.akg**)((nint)self + 48);
	}

	internal static std.akh** jsr(CDBExchange* self)
	{
		return (std.akh**)((nint)self + 52);
	}

	internal static std.aki** jss(CDBExchange* self)
	{
		return (std.aki**)((nint)self + 56);
	}

	/// <summary>
	/// Copies each field on its own: the member at 24 goes through pth and the rest are raw copies,
	/// so bytes 29 to 31 and 33 to 35 are not copied.
	/// </summary>
	internal static CDBExchange* jst(CDBExchange* self, CDBExchange* source)
	{
		*(int*)self = *(int*)source;
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(int*)((nint)self + 8) = *(int*)((nint)source + 8);
		*(byte*)((nint)self + 12) = *(byte*)((nint)source + 12);
		*(byte*)((nint)self + 13) = *(byte*)((nint)source + 13);
		*(byte*)((nint)self + 14) = *(byte*)((nint)source + 14);
		*(byte*)((nint)self + 15) = *(byte*)((nint)source + 15);
		*(int*)((nint)self + 16) = *(int*)((nint)source + 16);
		*(int*)((nint)self + 20) = *(int*)((nint)source + 20);
		pth((ATL.dn*)((nint)self + 24) , (ATL.dn*)((nint)source + 24) );
		*(byte*)((nint)self + 28) = *(byte*)((nint)source + 28);
		*(int*)((nint)self + 32) = *(int*)((nint)source + 32);
		*(byte*)((nint)self + 36) = *(byte*)((nint)source + 36);
		*(byte*)((nint)self + 37) = *(byte*)((nint)source + 37);
		*(int*)((nint)self + 40) = *(int*)((nint)source + 40);
		*(int*)((nint)self + 44) = *(int*)((nint)source + 44);
		*(int*)((nint)self + 48) = *(int*)((nint)source + 48);
		*(int*)((nint)self + 52) = *(int*)((nint)source + 52);
		*(int*)((nint)self + 56) = *(int*)((nint)source + 56);
		return self;
	}

	/// <summary>
	/// Treats the IdLink as a DBLink and passes it with arg to puj.
	/// </summary>
	internal static void DBNotify_Func(IdLink* link, uint arg)
	{
		puj((DBLink*)link, arg);
	}

	/// <summary>
	/// Sets the packed word to 1, meaning state 1 in the low 16 bits and every higher bit clear;
	/// jsw resets to the same value.
	/// </summary>
	internal static InsData* jsu(InsData* self)
	{
		*(int*)self = 1;
		return self;
	}

	/// <summary>
	/// Copy overload; jsx does the same as an assignment.
	/// </summary>
	internal static InsData* jsu(InsData* self, InsData* id)
	{
		*(int*)self = *(int*)id;
		return self;
	}

	internal static void jsv(InsData* self)
	{
	}

	internal static void jsw(InsData* self)
	{
		*(int*)self = 1;
	}

	internal static InsData* jsx(InsData* self, InsData* id)
	{
		*(int*)self = *(int*)id;
		return self;
	}

	/// <summary>
	/// Equal only when all 32 bits match, the flags as well as the state.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jsy(InsData* self, InsData* id)
	{
		return (byte)(*(int*)self == *(int*)id ? 1 : 0) != 0;
	}

	internal static uint jta(InsData* self)
	{
		return (uint)*(int*)self;
	}

	/// <summary>
	/// True when bits 16 to 23 (mask 0x00FF0000) are all zero; jtl makes the same test and jtc
	/// returns its negation.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jtb(InsData* self)
	{
		int isClear = (0 == (*(int*)self & 16711680)) ? 1 : 0;
		return (byte)((1 == (byte)isClear) ? 1 : 0) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jtc(InsData* self)
	{
		int isClear = (0 == (*(int*)self & 16711680)) ? 1 : 0;
		return (byte)(((byte)((1 == (byte)isClear) ? 1 : 0) == 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// The state is the low 16 bits, and jtt reads it the same way.
	/// </summary>
	internal static InsData.SERVICE_STATE jtd(InsData* self)
	{
		return (InsData.SERVICE_STATE)(uint)(*(int*)self & 65535);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jte(InsData* self, InsData.SERVICE_STATE st)
	{
		return (byte)(((uint)(*(int*)self & 65535) == (uint)st) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Returns state 1, the state jsu starts with.
	/// </summary>
	internal static InsData.SERVICE_STATE jtf()
	{
		return (InsData.SERVICE_STATE)1;
	}

	/// <summary>
	/// Acts only when the new state differs. It replaces the low 16 bits, forces bits 16 to 23 to
	/// exactly 1 if the state is above 16, then sets bit 24. Example: 0x00000001 with state 20
	/// becomes 0x00000014, then 0x00010014, then 0x01010014; with state 5 it ends as 0x01000005.
	/// Passing the current state changes nothing.
	/// </summary>
	internal static void jtg(InsData.SERVICE_STATE st, InsData* insdata)
	{
		uint updated;
		uint current = (uint)*(int*)insdata;
		if ((current & 65535u) != (uint)st)
		{
			updated = ((current & 4294901760u) | (uint)st);
			*(int*)insdata = (int)updated;
			if ((updated & 65535u) > 16u)
			{
				*(int*)insdata = (int)updated & -16646145 | 65536;
			}
			*(int*)insdata = *(int*)insdata | 16777216;
		}
	}

	/// <summary>
	/// Sets bits 24 and 25 (0x03000000); jti clears bits 24 to 26.
	/// </summary>
	internal static void jth(InsData* self)
	{
		*(int*)self = *(int*)self | 50331648;
	}

	internal static void jti(InsData* self)
	{
		*(int*)self = *(int*)self & -117440513;
	}

	/// <summary>
	/// True when any of bits 24, 25 or 26 is set, the three flags that jtm, jto and jtr write.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jtj(InsData* self)
	{
		uint value = (uint)*(int*)self;
		bool anyDirty = ((value >> 24) & 1u) != 0u
			|| ((value >> 25) & 1u) != 0u
			|| ((value >> 26) & 1u) != 0u;
		return anyDirty;
	}

	/// <summary>
	/// With ins true and a state below 32, it clears bits 16 to 23 and returns; otherwise it forces
	/// those bits to 1. For example, state 20 with ins gives 0 in that byte, while state 40 or ins
	/// false gives 1.
	/// </summary>
	internal static void jtk(InsData* self, [MarshalAs(UnmanagedType.U1)] bool ins)
	{
		if (ins)
		{
			uint value = (uint)*(int*)self;
			if ((value & 65535u) < 32u)
			{
				*(int*)self = (int)value & -16711681;
				return;
			}
		}
		*(int*)self = *(int*)self & -16646145 | 65536;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jtl(InsData* self)
	{
		return (byte)((0 == (*(int*)self & 16711680)) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Writes bit 24 (0x01000000), which jtn reads back.
	/// </summary>
	internal static void jtm(InsData* self, [MarshalAs(UnmanagedType.U1)] bool dirty)
	{
		if (dirty)
		{
			*(int*)self = *(int*)self | 16777216;
		}
		else
		{
			*(int*)self = *(int*)self & -16777217;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jtn(InsData* self)
	{
		return (byte)((((*(int*)self >> 24) & 1) != 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Writes bit 25, which jtp reads back.
	/// </summary>
	internal static void jto(InsData* self, [MarshalAs(UnmanagedType.U1)] bool dirty)
	{
		if (dirty)
		{
			*(int*)self = *(int*)self | 33554432;
		}
		else
		{
			*(int*)self = *(int*)self & -33554433;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jtp(InsData* self)
	{
		return (byte)((((*(int*)self >> 25) & 1) != 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Reads bit 26, which jtr writes.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jtq(InsData* self)
	{
		return (byte)((((*(int*)self >> 26) & 1) != 0) ? 1 : 0) != 0;
	}

	internal static void jtr(InsData* self, [MarshalAs(UnmanagedType.U1)] bool dirty)
	{
		if (dirty)
		{
			*(int*)self = *(int*)self | 67108864;
		}
		else
		{
			*(int*)self = *(int*)self & -67108865;
		}
	}

	/// <summary>
	/// Works like jtg but always runs and does not set bit 24: 0x01000001 with state 17 becomes
	/// 0x01000011, then 0x01010011.
	/// </summary>
	internal static void jts(InsData* self, InsData.SERVICE_STATE st)
	{
		uint value = (uint)((*(int*)self & -65536) | (int)(uint)st);
		*(int*)self = (int)value;
		if ((value & 65535u) > 16u)
		{
			*(int*)self = (int)value & -16646145 | 65536;
		}
	}

	internal static InsData.SERVICE_STATE jtt(InsData* self)
	{
		return (InsData.SERVICE_STATE)(uint)(*(int*)self & 65535);
	}

	/// <summary>
	/// Reads bit 31.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jtu(InsData* self)
	{
		return (byte)(((((uint)*(int*)self) >> 31) != 0) ? 1 : 0) != 0;
	}

	/// <summary>
	/// True clears bits 24 and 25 and sets bits 26 and 31. False clears bit 31 and sets bits 24 to
	/// 26, so jtj then reports all three flags as set.
	/// </summary>
	internal static void jtv(InsData* self, [MarshalAs(UnmanagedType.U1)] bool inher)
	{
		if (inher)
		{
			*(int*)self = *(int*)self & -50331649 | -2080374784;
		}
		else
		{
			*(int*)self = *(int*)self & 2030043135 | 117440512;
		}
	}

	/// <summary>
	/// Passes pdbl and the IdLink embedded at offset 36 to jmt; jty gives jmu only pdbl and ignores
	/// self.
	/// </summary>
	internal static void jtx(DBProp* self, IdLink* pdbl)
	{
		jmt(pdbl, (IdLink*)((nint)self + 36));
	}

	internal static void jty(DBProp* self, IdLink* pdbl)
	{
		jmu(pdbl);
	}

	/// <summary>
	/// Returns the address of the id at offset 64, not a copy.
	/// </summary>
	internal static OtiDBID* jtz(DBProp* self)
	{
		return (OtiDBID*)((nint)self + 64);
	}

	internal static _TREEITEM** jua(DBProp* self)
	{
		return (_TREEITEM**)((nint)self + 96);
	}

	/// <summary>
	/// Delegates to pur on the list at offset 32.
	/// </summary>
	internal static int jub(DBProp* self)
	{
		return pur((IdList_Base*)((nint)self + 32));
	}

	/// <summary>
	/// juc, juv, jux, juy and jul do nothing; jud, jug, juh, jui and juw return 0.
	/// </summary>
	internal static void juc(DBProp* self, CDBExchange* exchange)
	{
	}

	internal static int jud(DBProp* self, DBLink* fromLink, void* arg)
	{
		return 0;
	}

	internal static CRecordsetProxy** jue(DBProp* self)
	{
		return (CRecordsetProxy**)((nint)self + 72);
	}

	internal static int jug(DBProp* self)
	{
		return 0;
	}

	internal static int juh(DBProp* self)
	{
		return 0;
	}

	internal static int jui(DBProp* self, uint uCommand)
	{
		return 0;
	}

	/// <summary>
	/// Returns 2 whatever its arguments are.
	/// </summary>
	internal static int juk(DBProp* self, CWnd* parent, uint subject, [MarshalAs(UnmanagedType.U1)] bool disableOK)
	{
		return 2;
	}

	internal static void jul(DBProp* self, CMFCToolBarComboBoxButton* box)
	{
	}

	/// <summary>
	/// The word at 88 is a mark mask: jun ORs bits in, juo returns the masked bits themselves
	/// rather than 0 or 1, jup clears them and juq reads the whole word. For example, marks 0b0101
	/// tested with 0b0100 give 4.
	/// </summary>
	internal static void jun(DBProp* self, uint mark)
	{
		*(int*)((nint)self + 88) = *(int*)((nint)self + 88) | (int)mark;
	}

	internal static int juo(DBProp* self, uint mark)
	{
		return *(int*)((nint)self + 88) & (int)mark;
	}

	internal static void jup(DBProp* self, uint clr)
	{
		*(int*)((nint)self + 88) = *(int*)((nint)self + 88) & (int)~clr;
	}

	internal static uint juq(DBProp* self)
	{
		return (uint)*(int*)((nint)self + 88);
	}

	/// <summary>
	/// The word at 92 supports the same four operations, independently of the word at 88.
	/// </summary>
	internal static void jur(DBProp* self, uint mark)
	{
		*(int*)((nint)self + 92) = *(int*)((nint)self + 92) | (int)mark;
	}

	internal static int jus(DBProp* self, uint mark)
	{
		return *(int*)((nint)self + 92) & (int)mark;
	}

	internal static void jut(DBProp* self, uint clr)
	{
		*(int*)((nint)self + 92) = *(int*)((nint)self + 92) & (int)~clr;
	}

	internal static uint juu(DBProp* self)
	{
		return (uint)*(int*)((nint)self + 92);
	}

	internal static void juv(DBProp* self, DBProp* p)
	{
	}

	internal static int juw(DBProp* self)
	{
		return 0;
	}

	internal static void jux(DBProp* self, CArchive* ar)
	{
	}

	internal static void juy(DBProp* self)
	{
	}

	/// <summary>
	/// Writes position 30 of the bit container at offset 100 through nlm; the int overload maps any
	/// nonzero value to true, so -1 and 5 both give true.
	/// </summary>
	internal static void jvb(DBProp* self, [MarshalAs(UnmanagedType.U1)] bool isnew)
	{
		nlm((std.ix*)((nint)self + 100), 30u, isnew);
	}

	internal static void jvb(DBProp* self, int isnew)
	{
		bool value = ((isnew == 0) ? 0 : 1) != 0;
		nlm((std.ix*)((nint)self + 100), 30u, value);
	}

	/// <summary>
	/// Writes position 31 of the same container.
	/// </summary>
	internal static void jvc(DBProp* self, [MarshalAs(UnmanagedType.U1)] bool needsupdate)
	{
		nlm((std.ix*)((nint)self + 100), 31u, needsupdate);
	}

	/// <summary>
	/// Writes position 29 of the same container.
	/// </summary>
	internal static void jvd(DBProp* self, [MarshalAs(UnmanagedType.U1)] bool yes)
	{
		nlm((std.ix*)((nint)self + 100), 29u, yes);
	}

	/// <summary>
	/// jvg writes any position, while jvh always writes false.
	/// </summary>
	internal static void jvg(DBProp* self, uint pos, [MarshalAs(UnmanagedType.U1)] bool val)
	{
		nlm((std.ix*)((nint)self + 100), pos, val);
	}

	internal static void jvh(DBProp* self, uint pos)
	{
		nlm((std.ix*)((nint)self + 100), pos, false);
	}

	internal static std.ix* jvi(DBProp* self)
	{
		return (std.ix*)((nint)self + 100);
	}

	/// <summary>
	/// jvj, jvk and jvn return true, jvl and jvm return false, and jvo returns 0, all without
	/// reading their arguments.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jvj(DBProp* self, CDBExchange* exchange, [MarshalAs(UnmanagedType.U1)] bool preExchange)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jvk(DBProp* self, [MarshalAs(UnmanagedType.U1)] bool exporting)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jvl(DBProp* self, OtiArchive* archive)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jvm(DBProp* self, OtiArchive* archive)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jvn(DBProp* self, [MarshalAs(UnmanagedType.U1)] bool isGet, [MarshalAs(UnmanagedType.U1)] bool beforeFiltering, std.aak* defaultMap, std.aak* fields)
	{
		return true;
	}

	internal static uint jvo(DBProp* self)
	{
		return 0u;
	}

	/// <summary>
	/// Returns the slot at offset 104 by address.
	/// </summary>
	internal static void** jvp(DBProp* self)
	{
		return (void**)((nint)self + 104);
	}

	internal static void jvq(DBProp* self)
	{
	}

	/// <summary>
	/// jvr, jvs, jvt, jvx and jvy return false without reading their arguments.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jvr(DBProp* self)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jvs(DBProp* self, [MarshalAs(UnmanagedType.U1)] bool btrack)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jvt(DBProp* self)
	{
		return false;
	}

	/// <summary>
	/// Passes fieldName to ptg, then reports true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jvv(DBProp* self, ATL.dn* fieldName)
	{
		ptg(fieldName);
		return true;
	}

	/// <summary>
	/// Fills the caller's result with a zero byte at offset 0 and a zero word at offset 4, then
	/// returns it; the other parameters are ignored.
	/// </summary>
	internal static std.aam* jvw(DBProp* self, std.aam* result, std.app* relativeURL, std.akj* varmap, ATL.dn* xmlString, [MarshalAs(UnmanagedType.U1)] bool wantString)
	{
		*(sbyte*)result = 0;
		*(int*)((nint)result + 4) = 0;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jvx(DBProp* self)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool jvy(DBProp* self, CVarExchange* exchange)
	{
		return false;
	}
}
