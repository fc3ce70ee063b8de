using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ATL;
using TALROREN;
using RenvaRex;
using std;

internal partial class Module1
{
	/// <summary>
	/// Offset 0 is never copied, so the target keeps its own value there. Fields at 4 to 20 and 68
	/// to 76 go through pth; everything else is copied bitwise.
	/// </summary>
	internal unsafe static CDefaultValues* ign(CDefaultValues* b, CDefaultValues* source)
	{
		pth((dn*)((nint)b + 4), (dn*)((nint)source + 4));
		pth((dn*)((nint)b + 8), (dn*)((nint)source + 8));
		pth((dn*)((nint)b + 12), (dn*)((nint)source + 12));
		pth((dn*)((nint)b + 16), (dn*)((nint)source + 16));
		pth((dn*)((nint)b + 20), (dn*)((nint)source + 20));
		*(int*)((nint)b + 24) = *(int*)((nint)source + 24);
		*(int*)((nint)b + 28) = *(int*)((nint)source + 28);
		*(int*)((nint)b + 32) = *(int*)((nint)source + 32);
		*(int*)((nint)b + 36) = *(int*)((nint)source + 36);
		*(int*)((nint)b + 40) = *(int*)((nint)source + 40);
		*(int*)((nint)b + 44) = *(int*)((nint)source + 44);
		*(int*)((nint)b + 48) = *(int*)((nint)source + 48);
		*(int*)((nint)b + 52) = *(int*)((nint)source + 52);
		*(int*)((nint)b + 56) = *(int*)((nint)source + 56);
		*(int*)((nint)b + 60) = *(int*)((nint)source + 60);
		*(byte*)((nint)b + 64) = *(byte*)((nint)source + 64);
		*(byte*)((nint)b + 65) = *(byte*)((nint)source + 65);
		pth((dn*)((nint)b + 68), (dn*)((nint)source + 68));
		pth((dn*)((nint)b + 72), (dn*)((nint)source + 72));
		pth((dn*)((nint)b + 76), (dn*)((nint)source + 76));
		*(ushort*)((nint)b + 80) = *(ushort*)((nint)source + 80);
		*(ushort*)((nint)b + 82) = *(ushort*)((nint)source + 82);
		*(ushort*)((nint)b + 84) = *(ushort*)((nint)source + 84);
		*(int*)((nint)b + 88) = *(int*)((nint)source + 88);
		*(int*)((nint)b + 92) = *(int*)((nint)source + 92);
		*(int*)((nint)b + 96) = *(int*)((nint)source + 96);
		*(int*)((nint)b + 100) = *(int*)((nint)source + 100);
		*(int*)((nint)b + 104) = *(int*)((nint)source + 104);
		*(int*)((nint)b + 108) = *(int*)((nint)source + 108);
		*(int*)((nint)b + 112) = *(int*)((nint)source + 112);
		*(int*)((nint)b + 116) = *(int*)((nint)source + 116);
		*(int*)((nint)b + 120) = *(int*)((nint)source + 120);
		*(int*)((nint)b + 124) = *(int*)((nint)source + 124);
		*(int*)((nint)b + 128) = *(int*)((nint)source + 128);
		*(int*)((nint)b + 132) = *(int*)((nint)source + 132);
		*(int*)((nint)b + 136) = *(int*)((nint)source + 136);
		*(int*)((nint)b + 140) = *(int*)((nint)source + 140);
		*(int*)((nint)b + 144) = *(int*)((nint)source + 144);
		return b;
	}

	/// <summary>
	/// Runs the cleanup, then frees the memory only when bit 0 of deleteFlags is set. The returned pointer
	/// must not be used after a freeing call.
	/// </summary>
	internal unsafe static void* igo(CDefaultValues* b, uint deleteFlags)
	{
		ptl(b);
		if ((deleteFlags & 1u) != 0)
		{
			delete(b);
		}
		return b;
	}

	[return: MarshalAs(UnmanagedType.U2)]
	internal unsafe static char igt(CDefaultValues* b)
	{
		return *(char*)((nint)b + 80);
	}

	[return: MarshalAs(UnmanagedType.U2)]
	internal unsafe static char igu(CDefaultValues* b)
	{
		return *(char*)((nint)b + 82);
	}

	[return: MarshalAs(UnmanagedType.U2)]
	internal unsafe static char igv(CDefaultValues* b)
	{
		return *(char*)((nint)b + 84);
	}

	internal unsafe static char* igw(CDefaultBase* b)
	{
		// The pointer is stored as a 32-bit int, so this layout assumes a 32-bit process.
		return (char*)*(int*)((nint)b + 4);
	}

	internal unsafe static CDefaultBase* igy(CDefaultBase* b, CDefaultBase* source)
	{
		*(int*)((nint)b + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)b + 12) = *(int*)((nint)source + 12);
		return b;
	}

	internal unsafe static void* igz(CDefaultBase* b, uint deleteFlags)
	{
		pud(b);
		if ((deleteFlags & 1u) != 0)
		{
			delete(b);
		}
		return b;
	}

	internal unsafe static char* ihd(CDefaultS* b)
	{
		return (char*)*(int*)((nint)b + 4);
	}

	internal unsafe static CDefaultS* ihf(CDefaultS* b, CDefaultS* source)
	{
		*(int*)((nint)b + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)b + 12) = *(int*)((nint)source + 12);
		pth((dn*)((nint)b + 16), (dn*)((nint)source + 16));
		*(int*)((nint)b + 20) = *(int*)((nint)source + 20);
		return b;
	}

	internal unsafe static CDefault_CDKey* ihk(CDefault_CDKey* b, CDefault_CDKey* source)
	{
		// CDefault_CDKey adds no fields beyond CDefaultS, so the base copy is the whole copy.
		ihf((CDefaultS*)b, (CDefaultS*)source);
		return b;
	}

	internal unsafe static CDefaultKeyPath* ihq(CDefaultKeyPath* b, CDefaultKeyPath* source)
	{
		// The base fields are copied first, then the fields from offset 24 onward that only this
		// type has.
		ihf((CDefaultS*)b, (CDefaultS*)source);
		*(byte*)((nint)b + 24) = *(byte*)((nint)source + 24);
		pth((dn*)((nint)b + 28), (dn*)((nint)source + 28));
		pth((dn*)((nint)b + 32), (dn*)((nint)source + 32));
		pth((dn*)((nint)b + 36), (dn*)((nint)source + 36));
		return b;
	}

	internal unsafe static void* ihr(CDefaultKeyPath* b, uint deleteFlags)
	{
		ihp(b);
		if ((deleteFlags & 1u) != 0)
		{
			delete(b);
		}
		return b;
	}

	internal unsafe static void iht(CDefaultLicPath* b)
	{
	}

	internal unsafe static char* ihw(CDefaultCDKey* b)
	{
		return (char*)*(int*)((nint)b + 4);
	}

	internal unsafe static CDefaultCDKey* ihy(CDefaultCDKey* b, CDefaultCDKey* source)
	{
		*(int*)((nint)b + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)b + 12) = *(int*)((nint)source + 12);
		pth((dn*)((nint)b + 16), (dn*)((nint)source + 16));
		*(int*)((nint)b + 20) = *(int*)((nint)source + 20);
		*(int*)((nint)b + 24) = *(int*)((nint)source + 24);
		return b;
	}

	internal unsafe static CDefaultI* iie(CDefaultI* b, CDefaultI* source)
	{
		*(int*)((nint)b + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)b + 12) = *(int*)((nint)source + 12);
		*(int*)((nint)b + 16) = *(int*)((nint)source + 16);
		*(int*)((nint)b + 20) = *(int*)((nint)source + 20);
		*(int*)((nint)b + 24) = *(int*)((nint)source + 24);
		return b;
	}

	internal unsafe static CDefaultIRanged* iij(CDefaultIRanged* b, CDefaultIRanged* source)
	{
		*(int*)((nint)b + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)b + 12) = *(int*)((nint)source + 12);
		*(int*)((nint)b + 16) = *(int*)((nint)source + 16);
		*(int*)((nint)b + 20) = *(int*)((nint)source + 20);
		*(int*)((nint)b + 24) = *(int*)((nint)source + 24);
		*(int*)((nint)b + 28) = *(int*)((nint)source + 28);
		*(int*)((nint)b + 32) = *(int*)((nint)source + 32);
		return b;
	}

	internal unsafe static CDefaultJRanged* iio(CDefaultJRanged* b, CDefaultJRanged* source)
	{
		*(int*)((nint)b + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)b + 12) = *(int*)((nint)source + 12);
		*(int*)((nint)b + 16) = *(int*)((nint)source + 16);
		*(int*)((nint)b + 20) = *(int*)((nint)source + 20);
		*(int*)((nint)b + 24) = *(int*)((nint)source + 24);
		*(int*)((nint)b + 28) = *(int*)((nint)source + 28);
		*(int*)((nint)b + 32) = *(int*)((nint)source + 32);
		return b;
	}

	internal unsafe static CDefaultF* iit(CDefaultF* b, CDefaultF* source)
	{
		*(int*)((nint)b + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)b + 12) = *(int*)((nint)source + 12);
		*(float*)((nint)b + 16) = *(float*)((nint)source + 16);
		*(float*)((nint)b + 20) = *(float*)((nint)source + 20);
		*(int*)((nint)b + 24) = *(int*)((nint)source + 24);
		return b;
	}

	internal unsafe static CDefaultFRanged* iiy(CDefaultFRanged* b, CDefaultFRanged* source)
	{
		*(int*)((nint)b + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)b + 12) = *(int*)((nint)source + 12);
		*(float*)((nint)b + 16) = *(float*)((nint)source + 16);
		*(float*)((nint)b + 20) = *(float*)((nint)source + 20);
		*(int*)((nint)b + 24) = *(int*)((nint)source + 24);
		*(float*)((nint)b + 28) = *(float*)((nint)source + 28);
		*(float*)((nint)b + 32) = *(float*)((nint)source + 32);
		return b;
	}

	internal unsafe static int ijb(CDefaultSToolEntry* b)
	{
		return *(int*)((nint)b + 4);
	}

	internal unsafe static CDefaultSToolEntry* ijd(CDefaultSToolEntry* b, CDefaultSToolEntry* source)
	{
		*(int*)((nint)b + 4) = *(int*)((nint)source + 4);
		CDefaultSToolEntry* ptr = (CDefaultSToolEntry*)((nint)b + 8);
		// offset is the distance from destination to source, so offset + ptr always addresses the
		// matching source slot.
		nint offset = (nint)source - (nint)b;
		// Copies 25 ints (100 bytes, offsets 8 to 107) after the int at offset 4.
		for (uint num = 25u; num > 0; num--)
		{
			*(int*)ptr = *(int*)(offset + (nint)ptr);
			ptr = (CDefaultSToolEntry*)((nint)ptr + 4);
		}
		return b;
	}

	internal unsafe static void* ije(CDefaultSToolEntry* b, uint deleteFlags)
	{
		ptv(b);
		if ((deleteFlags & 1u) != 0)
		{
			delete(b);
		}
		return b;
	}

	internal unsafe static uint ijh(CDefaultColor* b)
	{
		return ptk(b);
	}

	internal unsafe static CDefaultColor* ijj(CDefaultColor* b, CDefaultColor* source)
	{
		*(int*)((nint)b + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)b + 12) = *(int*)((nint)source + 12);
		*(int*)((nint)b + 16) = *(int*)((nint)source + 16);
		*(int*)((nint)b + 20) = *(int*)((nint)source + 20);
		*(int*)((nint)b + 24) = *(int*)((nint)source + 24);
		return b;
	}

	internal unsafe static char* ijn(CDefaultPen* b)
	{
		return (char*)*(int*)((nint)b + 4);
	}

	internal unsafe static CDefaultPen* ijp(CDefaultPen* b, CDefaultPen* source)
	{
		*(int*)((nint)b + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)b + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)b + 12) = *(int*)((nint)source + 12);
		pth((dn*)((nint)b + 16), (dn*)((nint)source + 16));
		*(int*)((nint)b + 20) = *(int*)((nint)source + 20);
		*(int*)((nint)b + 24) = *(int*)((nint)source + 24);
		return b;
	}

	internal unsafe static void iju(CConsoleControl_data* b, IOTIHelpInterface* hi)
	{
		ilh((jf*)b).m_helpInterface = hi;
	}

	internal unsafe static IOTIHelpInterface* iju(CConsoleControl_data* b)
	{
		return ilh((jf*)b).m_helpInterface;
	}

	internal unsafe static void ijw(CConsoleControl* b)
	{
		// Data is freed only when present. The slot is then zeroed so a second call does nothing.
		CConsoleControl_data* ptr = (CConsoleControl_data*)*(int*)b;
		if (ptr != null)
		{
			ile((jf*)ptr);
			delete(ptr);
			*(int*)b = 0;
		}
	}

	internal unsafe static void* ijx(CConsoleControl_data* b, uint deleteFlags)
	{
		ile((jf*)b);
		if ((deleteFlags & 1u) != 0)
		{
			delete(b);
		}
		return b;
	}

	internal unsafe static void ijy(CConsoleControl_data* b)
	{
		ile((jf*)b);
	}

	internal unsafe static void ijz(CConsoleControl* b, IOTIHelpInterface* helpInterface)
	{
		ilh((jf*)*(int*)b).m_helpInterface = helpInterface;
	}

	internal unsafe static IOTIHelpInterface* ijz(CConsoleControl* b)
	{
		return ilh((jf*)*(int*)b).m_helpInterface;
	}

	internal unsafe static void ika(CConsoleControl* b, [MarshalAs(UnmanagedType.U1)] bool canEdit)
	{
		// A new dialog is built on every call. ShowDialog is modal, so this returns only after the
		// user closes it.
		ConsoleControlDialog consoleControlDialog = new ConsoleControlDialog();
		IOTIHelpInterface* ptr = ilh((jf*)*(int*)b).m_helpInterface;
		consoleControlDialog.HelpInterface(ptr);
		consoleControlDialog.CanEdit(canEdit);
		consoleControlDialog.ConsoleInfoInterface(ilg((jf*)*(int*)b));
		consoleControlDialog.ShowDialog();
	}

	internal unsafe static int DoCallHomeService(dn* url, dn* name, dn* email, dn* info, byte ty)
	{
		string text = new string(pte((gl*)url));
		string arg = new string(pte((gl*)info));
		byte b = ty;
		// Builds the payload as "type|name|email", with the type byte in decimal; for example, ty
		// 3 gives "3|name|email". Empty name or email leaves the slot empty but keeps both
		// separators.
		string text2 = string.Format("{0}|{1}|{2}", b.ToString(), new string(pte((gl*)name)), new string(pte((gl*)email)));
		HomeService homeService = new HomeService("<CALLHOME_USER>", "<CALLHOME_PASSWORD>", text);
		// The service's integer result is returned unchanged to the caller.
		return homeService.CallHome(arg, text2);
	}

	internal unsafe static gm* ikf(gm* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	internal unsafe static int ikg(gm* b)
	{
		return *(int*)((nint)b + 4);
	}

	internal unsafe static void ikh(gm* b)
	{
		// The buffer is freed only when present. The fields at 4 and 8 are reset either way, so
		// the object is empty afterwards.
		void* ptr = (void*)*(int*)b;
		if (ptr != null)
		{
			free(ptr);
			*(int*)b = 0;
		}
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
	}

	internal unsafe static ushort* iki(gm* b, int nIndex)
	{
		// Negative indexes and indexes at or past the count at offset 4 raise a structured
		// exception instead of returning an element.
		if (nIndex >= 0 && nIndex < *(int*)((nint)b + 4))
		{
			// Elements are 2 bytes each, so index 3 of a buffer at 0x1000 is at 0x1006.
			return (ushort*)(nIndex * 2 + *(int*)b);
		}
		RaiseException(3221225612u, 1u, 0u, 0);
		return null;
	}

	[SpecialName]
	internal unsafe static fp* ikk(fp* b, fp* _Right)
	{
		*(int*)((nint)b + 16) = 0;
		*(int*)((nint)b + 20) = 0;
		ilp(b, false, 0u);
		iln(b, _Right, 0u, uint.MaxValue);
		return b;
	}

	internal unsafe static fp* ikk(fp* b, sbyte* _Ptr)
	{
		*(int*)((nint)b + 16) = 0;
		*(int*)((nint)b + 20) = 0;
		ilp(b, false, 0u);
		uint num = 0u;
		// An empty string skips the scan and gives length 0; "abc" gives 3.
		if (*_Ptr != 0)
		{
			sbyte* end = _Ptr;
			do
			{
				end++;
			}
			while (*end != 0);
			num = (uint)(int)((nint)end - (nint)_Ptr);
		}
		iln(b, _Ptr, num);
		return b;
	}

	internal unsafe static void ikl(fp* b)
	{
		ilp(b, true, 0u);
	}

	[SpecialName]
	internal unsafe static ga* ikm(ga* b, ga* _Right)
	{
		*(int*)((nint)b + 16) = 0;
		*(int*)((nint)b + 20) = 0;
		ilx(b, false, 0u);
		ilv(b, _Right, 0u, uint.MaxValue);
		return b;
	}

	internal unsafe static ga* ikm(ga* b)
	{
		*(int*)((nint)b + 16) = 0;
		*(int*)((nint)b + 20) = 0;
		ilx(b, false, 0u);
		return b;
	}

	internal unsafe static void ikn(ga* b)
	{
		ilx(b, true, 0u);
	}

	internal unsafe static jb* ikp(jb* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	internal unsafe static void ikq(jb* b)
	{
		imm(b);
	}

	internal unsafe static uint iks(jb* b)
	{
		// Element count is the byte span from begin to end divided by the 28-byte CONSOLE_STATE
		// size. For example, begin 0x1000 and end 0x1054 gives 84 / 28 = 3.
		return (uint)((*(int*)((nint)b + 4) - *(int*)b) / 28);
	}

	internal unsafe static CONSOLE_STATE* ikt(jb* b, uint _Pos)
	{
		return (CONSOLE_STATE*)((int)(_Pos * 28) + *(int*)b);
	}

	internal unsafe static void iku(jb* b, CONSOLE_STATE* _Val)
	{
		uint num = *(uint*)((nint)b + 4);
		// The first branch is taken when _Val lies outside [begin, end). Only then is it safe to
		// read the source through the original pointer after a possible reallocation.
		if ((nuint)_Val >= num || *(uint*)b > (nuint)_Val)
		{
			// The vector is full when end equals the capacity pointer at offset 8, so iml must
			// grow it before a new 28-byte slot exists at end.
			if (num == *(uint*)((nint)b + 8))
			{
				iml(b, 1u);
			}
			void* ptr = (void*)*(int*)((nint)b + 4);
			void* ptr2 = ptr;
			try
			{
				if (ptr != null)
				{
					iea((CONSOLE_STATE*)ptr, _Val);
				}
			}
			catch
			{
				delete(ptr, ptr2);
				throw;
			}
			*(int*)((nint)b + 4) = *(int*)((nint)b + 4) + 28;
		}
		else
		{
			// _Val points into this vector's own storage. Its index is taken before iml may
			// reallocate, and the source is then found again from the new begin, so growth cannot
			// leave it pointing at freed memory.
			nint num2 = ((nint)_Val - *(int*)b) / 28;
			if (num == *(uint*)((nint)b + 8))
			{
				iml(b, 1u);
			}
			void* ptr3 = (void*)*(int*)((nint)b + 4);
			void* ptr4 = ptr3;
			try
			{
				if (ptr3 != null)
				{
					iea((CONSOLE_STATE*)ptr3, (CONSOLE_STATE*)(num2 * 28 + *(int*)b));
				}
			}
			catch
			{
				delete(ptr3, ptr4);
				throw;
			}
			*(int*)((nint)b + 4) = *(int*)((nint)b + 4) + 28;
		}
	}

	internal unsafe static gc* ikv(gc* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)b = iqi((ki*)b);
		return b;
	}

	internal unsafe static jd* iky(jc* b, jd* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}

	internal unsafe static jd* ikz(jd* b)
	{
		*(int*)b = 0;
		return b;
	}

	internal unsafe static je* ila(jd* b)
	{
		// Returns the address 16 bytes past the stored pointer. The stored pointer must not be
		// null.
		return (je*)(*(int*)b + 16);
	}

	internal unsafe static jd* ilb(jd* b)
	{
		ioq((kv*)b);
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ilc(cw* b, cw* _Right)
	{
		// Only the first word is compared.
		return ((*(int*)b != *(int*)_Right) ? 1 : 0) != 0;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static jf* ild(jf* b)
	{
		// The handle starts with a null target. ilf must set the target before ilg or ilh cast it.
		GCHandle gCHandle = GCHandle.Alloc(null);
		*(int*)b = (int)((IntPtr)gCHandle).ToPointer();
		return b;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void ile(jf* b)
	{
		// Frees the handle and zeroes the slot. The slot must hold a live handle, since freeing it
		// twice is not allowed.
		IntPtr value = new IntPtr(*(int*)b);
		((GCHandle)value).Free();
		*(int*)b = 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static jf* ilf(jf* b, CConsoleControl_data_CLR t)
	{
		IntPtr value = new IntPtr(*(int*)b);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = t;
		return b;
	}

	[SecuritySafeCritical]
	internal unsafe static CConsoleControl_data_CLR ilg(jf* b)
	{
		IntPtr value = new IntPtr(*(int*)b);
		return (CConsoleControl_data_CLR)((GCHandle)value).Target;
	}

	[SecuritySafeCritical]
	internal unsafe static CConsoleControl_data_CLR ilh(jf* b)
	{
		IntPtr value = new IntPtr(*(int*)b);
		return (CConsoleControl_data_CLR)((GCHandle)value).Target;
	}

	internal unsafe static void ili(jg* b)
	{
		delete((void*)*(int*)b);
	}

	internal unsafe static void ilj(jh* b)
	{
		delete((void*)*(int*)b);
	}

	internal unsafe static IAtlStringMgr* ill()
	{
		return AfxGetStringManager();
	}

	internal unsafe static fp* iln(fp* b, sbyte* _Ptr)
	{
		uint num = 0u;
		if (*_Ptr != 0)
		{
			sbyte* end = _Ptr;
			do
			{
				end++;
			}
			while (*end != 0);
			num = (uint)(int)((nint)end - (nint)_Ptr);
		}
		return iln(b, _Ptr, num);
	}

	internal unsafe static uint ilo(fp* b)
	{
		return *(uint*)((nint)b + 16);
	}

	internal unsafe static jk* ilq(jk* b)
	{
		return b;
	}

	internal unsafe static jl* ilr(jl* b, jk* allocator)
	{
		*(int*)((nint)b + 16) = 0;
		*(int*)((nint)b + 20) = 0;
		return b;
	}

	internal unsafe static jm* ils(jl* b, jm* c)
	{
		return c;
	}

	internal unsafe static jm* ilt(jm* b, jm* c)
	{
		return c;
	}

	internal unsafe static uint ilw(ga* b)
	{
		return *(uint*)((nint)b + 16);
	}

	internal unsafe static js* ily(js* b)
	{
		return b;
	}

	internal unsafe static jt* ilz(jt* b, js* allocator)
	{
		*(int*)((nint)b + 16) = 0;
		*(int*)((nint)b + 20) = 0;
		return b;
	}

	internal unsafe static ju* ima(jt* b, ju* c)
	{
		return c;
	}

	internal unsafe static ju* imb(ju* b, ju* c)
	{
		return c;
	}

	internal unsafe static uint imd(jb* b)
	{
		// Capacity uses the same division, but measures to the pointer at offset 8 instead of end.
		return (uint)((*(int*)((nint)b + 8) - *(int*)b) / 28);
	}

	internal unsafe static cu* ime(jb* b, cu* c)
	{
		*(int*)c = *(int*)b;
		return c;
	}

	internal unsafe static cu* imf(jb* b, cu* c)
	{
		*(int*)c = *(int*)((nint)b + 4);
		return c;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool img(jb* b)
	{
		// Empty means begin equals end.
		return ((*(int*)b == *(int*)((nint)b + 4)) ? 1 : 0) != 0;
	}

	internal unsafe static void imh(jb* b)
	{
		// Clearing moves end back to begin without freeing, so the capacity is kept.
		ptc((_Container_base0*)b);
		*(int*)((nint)b + 4) = *(int*)b;
	}

	internal unsafe static void imj(jb* b, CONSOLE_STATE* _First, CONSOLE_STATE* _Last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool imk(jb* b, CONSOLE_STATE* _Ptr)
	{
		// True only for a pointer in [begin, end). end itself counts as outside.
		return (((nuint)_Ptr >= *(uint*)((nint)b + 4) || *(uint*)b > (nuint)_Ptr) ? 0u : 1u) != 0;
	}

	internal unsafe static void imm(jb* b)
	{
		// Frees only when begin is non-null, then zeroes all three pointers so repeated calls do
		// nothing.
		if (*(int*)b != 0)
		{
			ptc((_Container_base0*)b);
			delete((void*)*(int*)b);
			*(int*)b = 0;
			*(int*)((nint)b + 4) = 0;
			*(int*)((nint)b + 8) = 0;
		}
	}

	internal unsafe static void imn(jb* b, CONSOLE_STATE* first, CONSOLE_STATE* last)
	{
	}

	internal unsafe static ka* imo(ka* b)
	{
		return b;
	}

	internal unsafe static kb* imp(kb* b, ka* allocator)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		return b;
	}

	internal unsafe static void imq(kb* b, kc* A_0)
	{
	}

	internal unsafe static kc* imr(kb* b, kc* c)
	{
		return c;
	}

	internal unsafe static kc* ims(kc* b, kc* c)
	{
		return c;
	}

	internal unsafe static void imt(kc* b, CONSOLE_STATE* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static jc* imu(jc* b, kf* _Parg, kg* _Al)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)b = iqi((ki*)b);
		return b;
	}

	internal unsafe static kh** imv(jc* b)
	{
		return (kh**)*(int*)b;
	}

	internal unsafe static kg* imx(kg* b)
	{
		return b;
	}

	internal unsafe static void imy(ki* b)
	{
		delete((void*)*(int*)b);
	}

	internal unsafe static jd* ikz(jd* b, kh* _Pnode, kj* _Plist)
	{
		*(int*)b = (int)_Pnode;
		return b;
	}

	internal unsafe static je* imz(jd* b)
	{
		return (je*)(*(int*)b + 16);
	}

	internal unsafe static cw* ina(cw* b)
	{
		*(int*)b = 0;
		return b;
	}

	internal unsafe static cw* inb(cw* b)
	{
		ioq((kv*)b);
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool inc(cw* b, cw* _Right)
	{
		return ((*(int*)b == *(int*)_Right) ? 1 : 0) != 0;
	}

	internal unsafe static je* ind(je* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ini(fp* b, sbyte* _Ptr)
	{
		if (_Ptr != null)
		{
			uint num = *(uint*)((nint)b + 20);
			// A capacity below 16 means the characters sit inline at b; otherwise offset 0 holds
			// the heap buffer. The test is true only for a pointer in [data, data + size), with
			// the size at offset 16.
			sbyte* ptr = ((16 <= num) ? ((sbyte*)*(int*)b) : ((sbyte*)b));
			if (_Ptr >= ptr)
			{
				sbyte* ptr2 = ((16 <= num) ? ((sbyte*)*(int*)b) : ((sbyte*)b));
				if ((nuint)(*(int*)((nint)b + 16) + (nint)ptr2) > (nuint)_Ptr)
				{
					return true;
				}
			}
		}
		return false;
	}

	internal unsafe static jm* inl(jm* b)
	{
		return b;
	}

	internal unsafe static jm* inl(jm* b, jk* _Right)
	{
		return b;
	}

	internal unsafe static void inm(jm* b, sbyte* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static jk* inn(jk* b, jk* _Al)
	{
		return b;
	}

	internal unsafe static jp* ino(jp* b)
	{
		*(int*)((nint)b + 16) = 0;
		*(int*)((nint)b + 20) = 0;
		return b;
	}

	internal unsafe static void inr(ga* b, uint _Newsize)
	{
		*(int*)((nint)b + 16) = (int)_Newsize;
		// Same inline-or-heap rule for 2-byte characters, with a threshold of 8 (16 bytes). The
		// terminator goes one past the new size, so _Newsize must not exceed the capacity.
		char* ptr = ((8 <= *(uint*)((nint)b + 20)) ? ((char*)*(int*)b) : ((char*)b));
		ptr[_Newsize] = '\0';
	}

	internal unsafe static ju* inw(ju* b)
	{
		return b;
	}

	internal unsafe static ju* inw(ju* b, js* _Right)
	{
		return b;
	}

	internal unsafe static void inx(ju* b, char* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static js* iny(js* b, js* _Al)
	{
		return b;
	}

	internal unsafe static jx* inz(jx* b)
	{
		*(int*)((nint)b + 16) = 0;
		*(int*)((nint)b + 20) = 0;
		return b;
	}
}
