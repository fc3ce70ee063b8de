/*
 * Copies and tears down default-value records field by field at fixed byte offsets. It also
 * reaches a console control's managed state through a GCHandle, and supplies low-level helpers for
 * counted buffers, strings and a vector of 28-byte CONSOLE_STATE entries. Each copy routine writes
 * every listed source slot to the same offset in self and returns self; some slots go through pth
 * instead of a raw copy. Console state is reached through a handle kept in the first word of the
 * data record: ild allocates it, ilf sets its target, ilg and ilh read it, and ile frees it. So
 * any access needs an allocated handle that has a target. The vector helpers treat offsets 0, 4
 * and 8 as begin, end and capacity end.
 */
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
	/// Offset 0 is never written, so whatever self already holds there survives the copy. Padding
	/// bytes 66–67 and 86–87 are skipped as well.
	/// </summary>
	internal unsafe static CDefaultValues* ign(CDefaultValues* self, CDefaultValues* source)
	{
		// The five slots at 4 through 20 are copied through pth, one call per slot, with
		// destination first, rather than as raw words.
		pth((dn*)((nint)self + 4), (dn*)((nint)source + 4));
		pth((dn*)((nint)self + 8), (dn*)((nint)source + 8));
		pth((dn*)((nint)self + 12), (dn*)((nint)source + 12));
		pth((dn*)((nint)self + 16), (dn*)((nint)source + 16));
		pth((dn*)((nint)self + 20), (dn*)((nint)source + 20));
		*(int*)((nint)self + 24) = *(int*)((nint)source + 24);
		*(int*)((nint)self + 28) = *(int*)((nint)source + 28);
		*(int*)((nint)self + 32) = *(int*)((nint)source + 32);
		*(int*)((nint)self + 36) = *(int*)((nint)source + 36);
		*(int*)((nint)self + 40) = *(int*)((nint)source + 40);
		*(int*)((nint)self + 44) = *(int*)((nint)source + 44);
		*(int*)((nint)self + 48) = *(int*)((nint)source + 48);
		*(int*)((nint)self + 52) = *(int*)((nint)source + 52);
		*(int*)((nint)self + 56) = *(int*)((nint)source + 56);
		*(int*)((nint)self + 60) = *(int*)((nint)source + 60);
		*(byte*)((nint)self + 64) = *(byte*)((nint)source + 64);
		*(byte*)((nint)self + 65) = *(byte*)((nint)source + 65);
		// The three slots at 68, 72 and 76 also go through pth; the ushorts after them are the
		// values that igt, igu and igv return.
		pth((dn*)((nint)self + 68), (dn*)((nint)source + 68));
		pth((dn*)((nint)self + 72), (dn*)((nint)source + 72));
		pth((dn*)((nint)self + 76), (dn*)((nint)source + 76));
		*(ushort*)((nint)self + 80) = *(ushort*)((nint)source + 80);
		*(ushort*)((nint)self + 82) = *(ushort*)((nint)source + 82);
		*(ushort*)((nint)self + 84) = *(ushort*)((nint)source + 84);
		*(int*)((nint)self + 88) = *(int*)((nint)source + 88);
		*(int*)((nint)self + 92) = *(int*)((nint)source + 92);
		*(int*)((nint)self + 96) = *(int*)((nint)source + 96);
		*(int*)((nint)self + 100) = *(int*)((nint)source + 100);
		*(int*)((nint)self + 104) = *(int*)((nint)source + 104);
		*(int*)((nint)self + 108) = *(int*)((nint)source + 108);
		*(int*)((nint)self + 112) = *(int*)((nint)source + 112);
		*(int*)((nint)self + 116) = *(int*)((nint)source + 116);
		*(int*)((nint)self + 120) = *(int*)((nint)source + 120);
		*(int*)((nint)self + 124) = *(int*)((nint)source + 124);
		*(int*)((nint)self + 128) = *(int*)((nint)source + 128);
		*(int*)((nint)self + 132) = *(int*)((nint)source + 132);
		*(int*)((nint)self + 136) = *(int*)((nint)source + 136);
		*(int*)((nint)self + 140) = *(int*)((nint)source + 140);
		*(int*)((nint)self + 144) = *(int*)((nint)source + 144);
		// Returning self lets a caller use the result the way an assignment expression is used.
		return self;
	}

	/// <summary>
	/// Runs the cleanup, then frees the memory only when bit 0 of deleteFlags is set. The returned pointer
	/// must not be used after a freeing call.
	/// </summary>
	internal unsafe static void* DestroyDefaultValues(CDefaultValues* self, uint deleteFlags)
	{
		// Cleanup runs before the optional delete because the record's memory is no longer valid
		// after delete.
		ptl(self);
		if ((deleteFlags & 1u) != 0)
		{
			delete(self);
		}
		return self;
	}

	/// <summary>
	/// Returns the 16-bit value at offset 80 reinterpreted as a char; igu and igv do the same at 82
	/// and 84.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U2)]
	internal unsafe static char igt(CDefaultValues* self)
	{
		return *(char*)((nint)self + 80);
	}

	[return: MarshalAs(UnmanagedType.U2)]
	internal unsafe static char igu(CDefaultValues* self)
	{
		return *(char*)((nint)self + 82);
	}

	[return: MarshalAs(UnmanagedType.U2)]
	internal unsafe static char igv(CDefaultValues* self)
	{
		return *(char*)((nint)self + 84);
	}

	/// <summary>
	/// The word at offset 4 is read as a 32-bit address and handed back as a char pointer. No text
	/// is copied, so the result is valid only while the record owns that storage.
	/// </summary>
	internal unsafe static char* igw(CDefaultBase* self)
	{
		return (char*)*(int*)((nint)self + 4);
	}

	/// <summary>
	/// Copies only the int at 4, the byte at 8 and the int at 12; these are the leading fields that
	/// the longer default records also copy.
	/// </summary>
	internal unsafe static CDefaultBase* igy(CDefaultBase* self, CDefaultBase* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)self + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)self + 12) = *(int*)((nint)source + 12);
		return self;
	}

	/// <summary>
	/// Same order as the other destroy routines: pud cleanup first, then a free only when bit 0 of
	/// deleteFlags is set.
	/// </summary>
	internal unsafe static void* DestroyDefaultBase(CDefaultBase* self, uint deleteFlags)
	{
		pud(self);
		if ((deleteFlags & 1u) != 0)
		{
			delete(self);
		}
		return self;
	}

	internal unsafe static char* ihd(CDefaultS* self)
	{
		return (char*)*(int*)((nint)self + 4);
	}

	/// <summary>
	/// Starts with the same three fields as igy, then sends the slot at 16 through pth and copies
	/// the int at 20.
	/// </summary>
	internal unsafe static CDefaultS* ihf(CDefaultS* self, CDefaultS* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)self + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)self + 12) = *(int*)((nint)source + 12);
		pth((dn*)((nint)self + 16), (dn*)((nint)source + 16));
		*(int*)((nint)self + 20) = *(int*)((nint)source + 20);
		return self;
	}

	/// <summary>
	/// The whole copy is delegated to ihf, so exactly the CDefaultS fields up to offset 20 are
	/// carried over.
	/// </summary>
	internal unsafe static CDefault_CDKey* ihk(CDefault_CDKey* self, CDefault_CDKey* source)
	{
		ihf((CDefaultS*)self, (CDefaultS*)source);
		return self;
	}

	/// <summary>
	/// Uses ihf for everything up to offset 20, then copies the byte at 24 and sends three more
	/// slots (28, 32, 36) through pth.
	/// </summary>
	internal unsafe static CDefaultKeyPath* ihq(CDefaultKeyPath* self, CDefaultKeyPath* source)
	{
		ihf((CDefaultS*)self, (CDefaultS*)source);
		*(byte*)((nint)self + 24) = *(byte*)((nint)source + 24);
		pth((dn*)((nint)self + 28), (dn*)((nint)source + 28));
		pth((dn*)((nint)self + 32), (dn*)((nint)source + 32));
		pth((dn*)((nint)self + 36), (dn*)((nint)source + 36));
		return self;
	}

	/// <summary>
	/// ihp cleanup always runs; the memory is freed only when bit 0 of deleteFlags is set, after
	/// which the returned pointer must not be used.
	/// </summary>
	internal unsafe static void* ihr(CDefaultKeyPath* self, uint deleteFlags)
	{
		ihp(self);
		if ((deleteFlags & 1u) != 0)
		{
			delete(self);
		}
		return self;
	}

	internal unsafe static void iht(CDefaultLicPath* self)
	{
	}

	internal unsafe static char* ihw(CDefaultCDKey* self)
	{
		return (char*)*(int*)((nint)self + 4);
	}

	/// <summary>
	/// Same layout as ihf, plus one more int at offset 24.
	/// </summary>
	internal unsafe static CDefaultCDKey* ihy(CDefaultCDKey* self, CDefaultCDKey* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)self + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)self + 12) = *(int*)((nint)source + 12);
		pth((dn*)((nint)self + 16), (dn*)((nint)source + 16));
		*(int*)((nint)self + 20) = *(int*)((nint)source + 20);
		*(int*)((nint)self + 24) = *(int*)((nint)source + 24);
		return self;
	}

	/// <summary>
	/// Copies the shared leading fields, then the three ints at 16, 20 and 24.
	/// </summary>
	internal unsafe static CDefaultI* iie(CDefaultI* self, CDefaultI* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)self + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)self + 12) = *(int*)((nint)source + 12);
		*(int*)((nint)self + 16) = *(int*)((nint)source + 16);
		*(int*)((nint)self + 20) = *(int*)((nint)source + 20);
		*(int*)((nint)self + 24) = *(int*)((nint)source + 24);
		return self;
	}

	/// <summary>
	/// Copies the leading fields, then the six ints at offsets 16 through 32.
	/// </summary>
	internal unsafe static CDefaultIRanged* iij(CDefaultIRanged* self, CDefaultIRanged* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)self + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)self + 12) = *(int*)((nint)source + 12);
		*(int*)((nint)self + 16) = *(int*)((nint)source + 16);
		*(int*)((nint)self + 20) = *(int*)((nint)source + 20);
		*(int*)((nint)self + 24) = *(int*)((nint)source + 24);
		*(int*)((nint)self + 28) = *(int*)((nint)source + 28);
		*(int*)((nint)self + 32) = *(int*)((nint)source + 32);
		return self;
	}

	/// <summary>
	/// Copies exactly the same offsets as iij, field for field.
	/// </summary>
	internal unsafe static CDefaultJRanged* iio(CDefaultJRanged* self, CDefaultJRanged* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)self + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)self + 12) = *(int*)((nint)source + 12);
		*(int*)((nint)self + 16) = *(int*)((nint)source + 16);
		*(int*)((nint)self + 20) = *(int*)((nint)source + 20);
		*(int*)((nint)self + 24) = *(int*)((nint)source + 24);
		*(int*)((nint)self + 28) = *(int*)((nint)source + 28);
		*(int*)((nint)self + 32) = *(int*)((nint)source + 32);
		return self;
	}

	/// <summary>
	/// The slots at 16 and 20 are copied as floats; the rest are ints and a byte.
	/// </summary>
	internal unsafe static CDefaultF* iit(CDefaultF* self, CDefaultF* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)self + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)self + 12) = *(int*)((nint)source + 12);
		*(float*)((nint)self + 16) = *(float*)((nint)source + 16);
		*(float*)((nint)self + 20) = *(float*)((nint)source + 20);
		*(int*)((nint)self + 24) = *(int*)((nint)source + 24);
		return self;
	}

	/// <summary>
	/// Extends the iit layout with two more floats at 28 and 32.
	/// </summary>
	internal unsafe static CDefaultFRanged* iiy(CDefaultFRanged* self, CDefaultFRanged* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)self + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)self + 12) = *(int*)((nint)source + 12);
		*(float*)((nint)self + 16) = *(float*)((nint)source + 16);
		*(float*)((nint)self + 20) = *(float*)((nint)source + 20);
		*(int*)((nint)self + 24) = *(int*)((nint)source + 24);
		*(float*)((nint)self + 28) = *(float*)((nint)source + 28);
		*(float*)((nint)self + 32) = *(float*)((nint)source + 32);
		return self;
	}

	/// <summary>
	/// Returns the int stored at offset 4.
	/// </summary>
	internal unsafe static int ijb(CDefaultSToolEntry* self)
	{
		return *(int*)((nint)self + 4);
	}

	internal unsafe static CDefaultSToolEntry* ijd(CDefaultSToolEntry* self, CDefaultSToolEntry* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		CDefaultSToolEntry* ptr = (CDefaultSToolEntry*)((nint)self + 8);
		// The distance between the two records lets a single pointer walk self, while offset + ptr
		// addresses the matching word in source.
		nint offset = (nint)source - (nint)self;
		// 25 words of 4 bytes each cover offsets 8 through 107: the first pass copies offset 8 and
		// the last copies offset 104.
		for (uint num = 25u; num > 0; num--)
		{
			*(int*)ptr = *(int*)(offset + (nint)ptr);
			ptr = (CDefaultSToolEntry*)((nint)ptr + 4);
		}
		return self;
	}

	internal unsafe static void* DestroyDefaultToolEntry(CDefaultSToolEntry* self, uint deleteFlags)
	{
		// ptv cleanup runs before the optional delete selected by bit 0.
		ptv(self);
		if ((deleteFlags & 1u) != 0)
		{
			delete(self);
		}
		return self;
	}

	internal unsafe static uint GetDefaultColorValue(CDefaultColor* self)
	{
		// Returns whatever ptk computes from the record, unchanged.
		return ptk(self);
	}

	internal unsafe static CDefaultColor* ijj(CDefaultColor* self, CDefaultColor* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)self + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)self + 12) = *(int*)((nint)source + 12);
		*(int*)((nint)self + 16) = *(int*)((nint)source + 16);
		*(int*)((nint)self + 20) = *(int*)((nint)source + 20);
		*(int*)((nint)self + 24) = *(int*)((nint)source + 24);
		return self;
	}

	internal unsafe static char* ijn(CDefaultPen* self)
	{
		return (char*)*(int*)((nint)self + 4);
	}

	/// <summary>
	/// Same layout as ihy: the leading fields, a pth slot at 16, and ints at 20 and 24.
	/// </summary>
	internal unsafe static CDefaultPen* ijp(CDefaultPen* self, CDefaultPen* source)
	{
		*(int*)((nint)self + 4) = *(int*)((nint)source + 4);
		*(byte*)((nint)self + 8) = *(byte*)((nint)source + 8);
		*(int*)((nint)self + 12) = *(int*)((nint)source + 12);
		pth((dn*)((nint)self + 16), (dn*)((nint)source + 16));
		*(int*)((nint)self + 20) = *(int*)((nint)source + 20);
		*(int*)((nint)self + 24) = *(int*)((nint)source + 24);
		return self;
	}

	internal unsafe static void SetHelpInterfaceData(CConsoleControl_data* self, IOTIHelpInterface* hi)
	{
		// ilh resolves the managed object behind the handle in the record's first word. The handle
		// must already have a target set by ilf, otherwise the member access is made on null.
		ilh((jf*)self).m_helpInterface = hi;
	}

	internal unsafe static IOTIHelpInterface* GetHelpInterfaceData(CConsoleControl_data* self)
	{
		return ilh((jf*)self).m_helpInterface;
	}

	/// <summary>
	/// The first word of the control holds the address of its data record.
	/// </summary>
	internal unsafe static void ReleaseConsoleControl(CConsoleControl* self)
	{
		CConsoleControl_data* ptr = (CConsoleControl_data*)*(int*)self;
		if (ptr != null)
		{
			ile((jf*)ptr);
			// The handle is freed before the record is deleted, because ile reads it from the
			// record's first word.
			delete(ptr);
			*(int*)self = 0;
		}
	}

	/// <summary>
	/// Zeroing the stored pointer means a repeated call finds null and does nothing.
	/// </summary>
	internal unsafe static void* DestroyConsoleControlData(CConsoleControl_data* self, uint deleteFlags)
	{
		// The handle is always freed; the record's memory is deleted only when bit 0 of
		// deleteFlags is set.
		ile((jf*)self);
		if ((deleteFlags & 1u) != 0)
		{
			delete(self);
		}
		return self;
	}

	/// <summary>
	/// Frees only the GCHandle and zeroes its word; the record's memory stays allocated.
	/// </summary>
	internal unsafe static void ResetConsoleControlData(CConsoleControl_data* self)
	{
		ile((jf*)self);
	}

	/// <summary>
	/// Goes through the control's data pointer without a null check, so it needs a data record that
	/// ReleaseConsoleControl has not yet cleared.
	/// </summary>
	internal unsafe static void SetConsoleHelpInterface(CConsoleControl* self, IOTIHelpInterface* helpInterface)
	{
		ilh((jf*)*(int*)self).m_helpInterface = helpInterface;
	}

	internal unsafe static IOTIHelpInterface* GetConsoleHelpInterface(CConsoleControl* self)
	{
		return ilh((jf*)*(int*)self).m_helpInterface;
	}

	internal unsafe static void ShowConsoleControlDialog(CConsoleControl* self, [MarshalAs(UnmanagedType.U1)] bool canEdit)
	{
		// A new dialog is built on each call and given the help interface, the edit flag and the
		// managed state object before ShowDialog runs; the result of ShowDialog is discarded.
		ConsoleControlDialog consoleControlDialog = new ConsoleControlDialog();
		IOTIHelpInterface* ptr = ilh((jf*)*(int*)self).m_helpInterface;
		consoleControlDialog.HelpInterface(ptr);
		consoleControlDialog.CanEdit(canEdit);
		consoleControlDialog.ConsoleInfoInterface(ilg((jf*)*(int*)self));
		consoleControlDialog.ShowDialog();
	}

	/// <summary>
	/// The native strings are turned into managed strings through pte. url goes to the HomeService
	/// constructor and info becomes CallHome's first argument.
	/// </summary>
	internal unsafe static int DoCallHomeService(dn* url, dn* name, dn* email, dn* info, byte ty)
	{
		string text = new string(pte((gl*)url));
		string arg = new string(pte((gl*)info));
		byte b = ty;
		// For example, with ty 3, name N and email E, the second argument is "3|N|E"; ty is
		// written in decimal.
		string text2 = string.Format("{0}|{1}|{2}", b.ToString(), new string(pte((gl*)name)), new string(pte((gl*)email)));
		HomeService homeService = new HomeService("<CALLHOME_USER>", "<CALLHOME_PASSWORD>", text);
		// The int returned by CallHome is passed back to the caller unchanged.
		return homeService.CallHome(arg, text2);
	}

	/// <summary>
	/// Clears the buffer address, the count at 4 and the word at 8.
	/// </summary>
	internal unsafe static gm* ikf(gm* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal unsafe static int ikg(gm* self)
	{
		return *(int*)((nint)self + 4);
	}

	/// <summary>
	/// The count and the third word are cleared even when there is no buffer, so repeated calls
	/// leave the same empty state.
	/// </summary>
	internal unsafe static void ikh(gm* self)
	{
		void* ptr = (void*)*(int*)self;
		if (ptr != null)
		{
			free(ptr);
			*(int*)self = 0;
		}
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
	}

	/// <summary>
	/// Element size is 2 bytes, so index 3 yields the buffer address plus 6. Valid indexes run from
	/// 0 to count − 1.
	/// </summary>
	internal unsafe static ushort* iki(gm* self, int nIndex)
	{
		if (nIndex >= 0 && nIndex < *(int*)((nint)self + 4))
		{
			return (ushort*)(nIndex * 2 + *(int*)self);
		}
		// Any index outside that range raises a structured exception; the null return is reached
		// only if RaiseException comes back.
		RaiseException(3221225612u, 1u, 0u, 0);
		return null;
	}

	/// <summary>
	/// Size at 16 and capacity at 20 are zeroed before ilp runs, so ilp sees an empty string. iln
	/// then receives position 0 and uint.MaxValue as its range arguments.
	/// </summary>
	[SpecialName]
	internal unsafe static fp* ikk(fp* self, fp* _Right)
	{
		*(int*)((nint)self + 16) = 0;
		*(int*)((nint)self + 20) = 0;
		ilp(self, false, 0u);
		iln(self, _Right, 0u, uint.MaxValue);
		return self;
	}

	internal unsafe static fp* ikk(fp* self, sbyte* _Ptr)
	{
		*(int*)((nint)self + 16) = 0;
		*(int*)((nint)self + 20) = 0;
		ilp(self, false, 0u);
		uint num = 0u;
		// The length is found by scanning to the zero byte. For "abc", end stops 3 bytes in, so
		// num is 3. An empty string skips the scan and keeps 0.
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
		// The measured length excludes the terminator.
		iln(self, _Ptr, num);
		return self;
	}

	internal unsafe static void ikl(fp* self)
	{
		ilp(self, true, 0u);
	}

	/// <summary>
	/// Mirrors the fp copy above, using ilx and ilv for the ga layout.
	/// </summary>
	[SpecialName]
	internal unsafe static ga* ikm(ga* self, ga* _Right)
	{
		*(int*)((nint)self + 16) = 0;
		*(int*)((nint)self + 20) = 0;
		ilx(self, false, 0u);
		ilv(self, _Right, 0u, uint.MaxValue);
		return self;
	}

	/// <summary>
	/// Leaves an empty ga: size and capacity are zeroed, then ilx runs with false.
	/// </summary>
	internal unsafe static ga* ikm(ga* self)
	{
		*(int*)((nint)self + 16) = 0;
		*(int*)((nint)self + 20) = 0;
		ilx(self, false, 0u);
		return self;
	}

	internal unsafe static void ikn(ga* self)
	{
		ilx(self, true, 0u);
	}

	/// <summary>
	/// An empty vector has begin, end and capacity end all zero.
	/// </summary>
	internal unsafe static jb* ikp(jb* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal unsafe static void ikq(jb* self)
	{
		// Teardown goes through imm, which frees the storage and zeroes all three words.
		imm(self);
	}

	internal unsafe static uint iks(jb* self)
	{
		// Count is the byte span divided by the element size; an end − begin of 84 gives 3
		// entries.
		return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 28);
	}

	internal unsafe static CONSOLE_STATE* ikt(jb* self, uint _Pos)
	{
		// No bounds check is made: position 2 yields begin + 56 even when fewer entries exist.
		return (CONSOLE_STATE*)((int)(_Pos * 28) + *(int*)self);
	}

	/// <summary>
	/// Appends a copy of _Val. Two branches are needed because _Val may point into this vector's
	/// own storage.
	/// </summary>
	internal unsafe static void iku(jb* self, CONSOLE_STATE* _Val)
	{
		uint num = *(uint*)((nint)self + 4);
		// num is the current end; this branch is taken when _Val lies outside [begin, end).
		if ((nuint)_Val >= num || *(uint*)self > (nuint)_Val)
		{
			// When end equals capacity end there is no free slot, so iml is asked for room for one
			// more entry.
			if (num == *(uint*)((nint)self + 8))
			{
				iml(self, 1u);
			}
			void* ptr = (void*)*(int*)((nint)self + 4);
			void* ptr2 = ptr;
			// end moves forward by 28 only after iea returns, so a copy that throws leaves the
			// count unchanged.
			try
			{
				if (ptr != null)
				{
					iea((CONSOLE_STATE*)ptr, _Val);
				}
			}
			catch
			{
				// On failure the slot is passed to delete and the exception is rethrown to the
				// caller.
				delete(ptr, ptr2);
				throw;
			}
			*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 28;
		}
		else
		{
			// The index is recorded before iml runs, and the element is found again from whatever
			// begin holds afterwards. For example, _Val at begin + 56 gives index 2 and is reread
			// at the new begin + 56.
			nint num2 = ((nint)_Val - *(int*)self) / 28;
			if (num == *(uint*)((nint)self + 8))
			{
				iml(self, 1u);
			}
			void* ptr3 = (void*)*(int*)((nint)self + 4);
			void* ptr4 = ptr3;
			try
			{
				if (ptr3 != null)
				{
					iea((CONSOLE_STATE*)ptr3, (CONSOLE_STATE*)(num2 * 28 + *(int*)self));
				}
			}
			catch
			{
				delete(ptr3, ptr4);
				throw;
			}
			*(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 28;
		}
	}

	/// <summary>
	/// The first word ends up holding the value iqi returns; the second stays zero.
	/// </summary>
	internal unsafe static gc* ikv(gc* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)self = iqi((ki*)self);
		return self;
	}

	internal unsafe static jd* iky(jc* self, jd* c)
	{
		*(int*)c = *(int*)self;
		return c;
	}

	internal unsafe static jd* ikz(jd* self)
	{
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// Returns the address 16 bytes past the one stored in the first word.
	/// </summary>
	internal unsafe static je* ila(jd* self)
	{
		return (je*)(*(int*)self + 16);
	}

	internal unsafe static jd* ilb(jd* self)
	{
		ioq((kv*)self);
		return self;
	}

	/// <summary>
	/// True when the two first words differ; inc is its exact opposite.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ilc(cw* self, cw* _Right)
	{
		return ((*(int*)self != *(int*)_Right) ? 1 : 0) != 0;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static jf* ild(jf* self)
	{
		// The handle starts with no target, so ilf must set one before ilg or ilh can return an
		// object. The handle is stored as a 32-bit value.
		GCHandle gCHandle = GCHandle.Alloc(null);
		*(int*)self = (int)((IntPtr)gCHandle).ToPointer();
		return self;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void ile(jf* self)
	{
		// The stored handle is freed and its word zeroed; the handle's target is no longer
		// reachable through this record.
		IntPtr value = new IntPtr(*(int*)self);
		((GCHandle)value).Free();
		*(int*)self = 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static jf* ilf(jf* self, CConsoleControl_data_CLR t)
	{
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gCHandle = (GCHandle)value;
		// Replaces the target of the existing handle; no new handle is created.
		gCHandle.Target = t;
		return self;
	}

	[SecuritySafeCritical]
	internal unsafe static CConsoleControl_data_CLR ilg(jf* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		// ilg and ilh are identical: both return the handle's target cast to
		// CConsoleControl_data_CLR.
		return (CConsoleControl_data_CLR)((GCHandle)value).Target;
	}

	[SecuritySafeCritical]
	internal unsafe static CConsoleControl_data_CLR ilh(jf* self)
	{
		IntPtr value = new IntPtr(*(int*)self);
		return (CConsoleControl_data_CLR)((GCHandle)value).Target;
	}

	internal unsafe static void ili(jg* self)
	{
		// Deletes the address in the first word but leaves the word unchanged; ilj does the same.
		delete((void*)*(int*)self);
	}

	internal unsafe static void ilj(jh* self)
	{
		delete((void*)*(int*)self);
	}

	internal unsafe static IAtlStringMgr* ill()
	{
		// Forwards to AfxGetStringManager.
		return AfxGetStringManager();
	}

	internal unsafe static fp* iln(fp* self, sbyte* _Ptr)
	{
		// Same length scan as the sbyte-pointer ikk; the terminator is not counted.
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
		return iln(self, _Ptr, num);
	}

	internal unsafe static uint ilo(fp* self)
	{
		// Returns the size word at offset 16.
		return *(uint*)((nint)self + 16);
	}

	internal unsafe static jk* ilq(jk* self)
	{
		return self;
	}

	/// <summary>
	/// Zeroes size and capacity; the allocator argument is not read.
	/// </summary>
	internal unsafe static jl* ilr(jl* self, jk* allocator)
	{
		*(int*)((nint)self + 16) = 0;
		*(int*)((nint)self + 20) = 0;
		return self;
	}

	internal unsafe static jm* ils(jl* self, jm* c)
	{
		return c;
	}

	internal unsafe static jm* ilt(jm* self, jm* c)
	{
		return c;
	}

	internal unsafe static uint ilw(ga* self)
	{
		return *(uint*)((nint)self + 16);
	}

	internal unsafe static js* ily(js* self)
	{
		return self;
	}

	internal unsafe static jt* ilz(jt* self, js* allocator)
	{
		*(int*)((nint)self + 16) = 0;
		*(int*)((nint)self + 20) = 0;
		return self;
	}

	internal unsafe static ju* ima(jt* self, ju* c)
	{
		return c;
	}

	internal unsafe static ju* imb(ju* self, ju* c)
	{
		return c;
	}

	/// <summary>
	/// Capacity in entries: capacity end minus begin, divided by 28.
	/// </summary>
	internal unsafe static uint imd(jb* self)
	{
		return (uint)((*(int*)((nint)self + 8) - *(int*)self) / 28);
	}

	internal unsafe static cu* ime(jb* self, cu* c)
	{
		*(int*)c = *(int*)self;
		return c;
	}

	internal unsafe static cu* imf(jb* self, cu* c)
	{
		*(int*)c = *(int*)((nint)self + 4);
		return c;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool img(jb* self)
	{
		// The vector is empty when begin equals end, whatever its capacity.
		return ((*(int*)self == *(int*)((nint)self + 4)) ? 1 : 0) != 0;
	}

	internal unsafe static void imh(jb* self)
	{
		// After ptc runs, end is set back to begin; the storage and capacity are kept for reuse.
		ptc((_Container_base0*)self);
		*(int*)((nint)self + 4) = *(int*)self;
	}

	internal unsafe static void imj(jb* self, CONSOLE_STATE* _First, CONSOLE_STATE* _Last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool imk(jb* self, CONSOLE_STATE* _Ptr)
	{
		// Same test as in iku: true only for a pointer within [begin, end).
		return (((nuint)_Ptr >= *(uint*)((nint)self + 4) || *(uint*)self > (nuint)_Ptr) ? 0u : 1u) != 0;
	}

	internal unsafe static void imm(jb* self)
	{
		// Storage is released only when begin is non-zero. Because all three words are zeroed
		// afterwards, a second call does nothing.
		if (*(int*)self != 0)
		{
			ptc((_Container_base0*)self);
			delete((void*)*(int*)self);
			*(int*)self = 0;
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
	}

	internal unsafe static void imn(jb* self, CONSOLE_STATE* first, CONSOLE_STATE* last)
	{
	}

	internal unsafe static ka* imo(ka* self)
	{
		return self;
	}

	internal unsafe static kb* imp(kb* self, ka* allocator)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		return self;
	}

	internal unsafe static void imq(kb* self, kc* A_0)
	{
	}

	internal unsafe static kc* imr(kb* self, kc* c)
	{
		return c;
	}

	internal unsafe static kc* ims(kc* self, kc* c)
	{
		return c;
	}

	/// <summary>
	/// The count is ignored; only the pointer is passed to delete.
	/// </summary>
	internal unsafe static void imt(kc* self, CONSOLE_STATE* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Same initialization as ikv; _Parg and _Al are not read.
	/// </summary>
	internal unsafe static jc* imu(jc* self, kf* _Parg, kg* _Al)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)self = iqi((ki*)self);
		return self;
	}

	internal unsafe static kh** imv(jc* self)
	{
		return (kh**)*(int*)self;
	}

	internal unsafe static kg* imx(kg* self)
	{
		return self;
	}

	/// <summary>
	/// Deletes the address held in the first word.
	/// </summary>
	internal unsafe static void imy(ki* self)
	{
		delete((void*)*(int*)self);
	}

	/// <summary>
	/// Stores the given address in the first word; _Plist is not read.
	/// </summary>
	internal unsafe static jd* ikz(jd* self, kh* _Pnode, kj* _Plist)
	{
		*(int*)self = (int)_Pnode;
		return self;
	}

	/// <summary>
	/// Same computation as ila: the stored address plus 16.
	/// </summary>
	internal unsafe static je* imz(jd* self)
	{
		return (je*)(*(int*)self + 16);
	}

	internal unsafe static cw* ina(cw* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal unsafe static cw* inb(cw* self)
	{
		ioq((kv*)self);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool inc(cw* self, cw* _Right)
	{
		return ((*(int*)self == *(int*)_Right) ? 1 : 0) != 0;
	}

	internal unsafe static je* ind(je* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ini(fp* self, sbyte* _Ptr)
	{
		// A null pointer is never inside the string.
		if (_Ptr != null)
		{
			uint num = *(uint*)((nint)self + 20);
			// A capacity below 16 means the characters sit inline at self; otherwise offset 0 holds
			// the heap buffer. The test is true only for a pointer in [data, data + size), with
			// the size at offset 16.
			sbyte* ptr = ((16 <= num) ? ((sbyte*)*(int*)self) : ((sbyte*)self));
			if (_Ptr >= ptr)
			{
				sbyte* ptr2 = ((16 <= num) ? ((sbyte*)*(int*)self) : ((sbyte*)self));
				if ((nuint)(*(int*)((nint)self + 16) + (nint)ptr2) > (nuint)_Ptr)
				{
					return true;
				}
			}
		}
		return false;
	}

	internal unsafe static jm* inl(jm* self)
	{
		return self;
	}

	internal unsafe static jm* inl(jm* self, jk* _Right)
	{
		return self;
	}

	/// <summary>
	/// _Count is ignored; only the pointer is passed to delete.
	/// </summary>
	internal unsafe static void inm(jm* self, sbyte* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static jk* inn(jk* self, jk* _Al)
	{
		return self;
	}

	internal unsafe static jp* ino(jp* self)
	{
		*(int*)((nint)self + 16) = 0;
		*(int*)((nint)self + 20) = 0;
		return self;
	}

	/// <summary>
	/// For ga the inline limit is 8 because each character is 2 bytes wide. A new size of 5 stores
	/// 5 at offset 16 and writes '\0' at character index 5.
	/// </summary>
	internal unsafe static void inr(ga* self, uint _Newsize)
	{
		*(int*)((nint)self + 16) = (int)_Newsize;
		char* ptr = ((8 <= *(uint*)((nint)self + 20)) ? ((char*)*(int*)self) : ((char*)self));
		ptr[_Newsize] = '\0';
	}

	internal unsafe static ju* inw(ju* self)
	{
		return self;
	}

	internal unsafe static ju* inw(ju* self, js* _Right)
	{
		return self;
	}

	/// <summary>
	/// _Count is ignored; the buffer is passed to delete.
	/// </summary>
	internal unsafe static void inx(ju* self, char* _Ptr, uint _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static js* iny(js* self, js* _Al)
	{
		return self;
	}

	/// <summary>
	/// Leaves size and capacity at zero, the same layout ino sets for jp.
	/// </summary>
	internal unsafe static jx* inz(jx* self)
	{
		*(int*)((nint)self + 16) = 0;
		*(int*)((nint)self + 20) = 0;
		return self;
	}
}
