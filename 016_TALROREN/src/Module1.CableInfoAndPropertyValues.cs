/*
 * Reads and writes single fields of unmanaged records by adding fixed byte offsets to a raw
 * pointer, and copies whole records. CableInfo gets getter and setter overloads for its fields,
 * one getter that reports 0 unless pwj gives a nonzero result, and ksd, which copies the whole
 * layout: plain fields directly, the embedded CableAccess block through pvh, and a run of shorts
 * in a loop. The many small copy methods for enumerated properties and value sets cast both
 * pointers to a shared base type, forward to pwm or pwc, and return the destination.
 * CUserEnumeratedProperty, CUserEnumeratedNumbers and the conditional types get offset accessors,
 * indexed pointers spaced 20 bytes apart, and a teardown routine, kyw. These methods do not
 * themselves test pointers for null or indexes for range, so callers must pass live objects of the
 * stated types.
 */
using System;
using System.Windows.Forms;

    unsafe internal partial class Module1
    {
        /// <summary>
        /// Stores val as a float at offset 248 and returns it unchanged, so the call can sit inside
        /// a larger expression. ksd copies the same offset, so a value set here carries over when
        /// the record is copied.
        /// </summary>
        unsafe static internal float krv(CableInfo* self, float val)
		{
			*(float*)((IntPtr)self + 248) = val;
			return val;
		}
		
		/// <summary>
		/// Getter for the float at offset 84, gated on pwj. Unlike the other getters here, it can
		/// return something other than what is stored.
		/// </summary>
		unsafe static internal float krw(CableInfo* self)
		{
			float c;
			// When pwj reports zero, the stored float is ignored rather than cleared. For example,
			// with 12.5 at offset 84 and pwj giving 0, this returns 0; once pwj gives a nonzero
			// result, the same call returns 12.5 again.
			if ((int)Module1.pwj(self) == 0)
			{
				c = 0f;
			}
			else
			{
				c = *(float*)((IntPtr)self + 84);
			}
			return c;
		}
		
		/// <summary>
		/// Writes offset 84 without consulting pwj, so a value set while pwj reports zero stays
		/// stored and hidden from the getter above until pwj changes.
		/// </summary>
		unsafe static internal float krw(CableInfo* self, float val)
		{
			*(float*)((IntPtr)self + 84) = val;
			return val;
		}
		
		/// <summary>
		/// Reads the float at offset 88 with no gate, unlike krw, which reads the neighbouring
		/// field at 84.
		/// </summary>
		unsafe static internal float krx(CableInfo* self)
		{
			return *(float*)((IntPtr)self + 88);
		}
		
		unsafe static internal float krx(CableInfo* self, float val)
		{
			*(float*)((IntPtr)self + 88) = val;
			return val;
		}
		
		/// <summary>
		/// Returns a pointer into self, not a copy. Writes through it change the record, and it
		/// stays valid only as long as self does.
		/// </summary>
		unsafe static internal CableAccess* kry(CableInfo* self)
		{
			return (CableAccess*)((IntPtr)self + 108);
		}
		
		/// <summary>
		/// Copies through pvh into the embedded block at offset 108, so self's block gets its own copy
		/// of ca's contents and does not hold the ca pointer.
		/// </summary>
		unsafe static internal void kry(CableInfo* self, CableAccess* ca)
		{
			Module1.pvh((CableAccess*)((IntPtr)self + 108), ca);
		}
		
		/// <summary>
		/// Reads the two-byte short at offset 180. The next stored field starts at 182, so this
		/// value must stay within short range; a wider write would overrun the byte run that ksd
		/// copies from 182 to 187.
		/// </summary>
		unsafe static internal short krz(CableInfo* self)
		{
			return *(short*)((IntPtr)self + 180);
		}
		
		unsafe static internal short krz(CableInfo* self, short val)
		{
			*(short*)((IntPtr)self + 180) = val;
			return val;
		}
		
		/// <summary>
		/// Reads the float at offset 172, which sits directly after the embedded CableAccess block
		/// that starts at 108.
		/// </summary>
		unsafe static internal float ksa(CableInfo* self)
		{
			return *(float*)((IntPtr)self + 172);
		}
		
		unsafe static internal float ksa(CableInfo* self, float val)
		{
			*(float*)((IntPtr)self + 172) = val;
			return val;
		}
		
		/// <summary>
		/// Reads the float at offset 176, between ksa's field at 172 and the short at 180.
		/// </summary>
		unsafe static internal float ksb(CableInfo* self)
		{
			return *(float*)((IntPtr)self + 176);
		}
		
		unsafe static internal float ksb(CableInfo* self, float val)
		{
			*(float*)((IntPtr)self + 176) = val;
			return val;
		}
		
		/// <summary>
		/// Reads the short at offset 260, which is the last field ksd copies.
		/// </summary>
		unsafe static internal short ksc(CableInfo* self)
		{
			return *(short*)((IntPtr)self + 260);
		}
		
		/// <summary>
		/// Unlike the other CableInfo setters, this one returns nothing, so it cannot be used as a
		/// value in an expression.
		/// </summary>
		unsafe static internal void ksc(CableInfo* self, short val)
		{
			*(short*)((IntPtr)self + 260) = val;
		}
		
		/// <summary>
		/// Copies every stored field of source into self, one offset at a time, and returns self so the
		/// call can be chained. Each offset and width must match the CableInfo layout: a field
		/// added or moved in that layout is silently left uncopied here. Bytes 14 to 15 and 238 to
		/// 239 are never written.
		/// </summary>
		unsafe static internal CableInfo* ksd(CableInfo* self, CableInfo* source)
		{
			*(int*)self = *(int*)source;
			*(int*)((IntPtr)self + 4) = *(int*)((IntPtr)source + 4);
			*(sbyte*)((IntPtr)self + 8) = *(sbyte*)((IntPtr)source + 8);
			*(sbyte*)((IntPtr)self + 1 + 8) = *(sbyte*)((IntPtr)source + 1 + 8);
			*(sbyte*)((IntPtr)self + 2 + 8) = *(sbyte*)((IntPtr)source + 2 + 8);
			*(sbyte*)((IntPtr)self + 3 + 8) = *(sbyte*)((IntPtr)source + 3 + 8);
			*(sbyte*)((IntPtr)self + 4 + 8) = *(sbyte*)((IntPtr)source + 4 + 8);
			*(sbyte*)((IntPtr)self + 5 + 8) = *(sbyte*)((IntPtr)source + 5 + 8);
			*(float*)((IntPtr)self + 16) = *(float*)((IntPtr)source + 16);
			*(float*)((IntPtr)self + 20) = *(float*)((IntPtr)source + 20);
			*(float*)((IntPtr)self + 24) = *(float*)((IntPtr)source + 24);
			*(float*)((IntPtr)self + 28) = *(float*)((IntPtr)source + 28);
			*(float*)((IntPtr)self + 32) = *(float*)((IntPtr)source + 32);
			*(float*)((IntPtr)self + 36) = *(float*)((IntPtr)source + 36);
			*(float*)((IntPtr)self + 40) = *(float*)((IntPtr)source + 40);
			*(float*)((IntPtr)self + 44) = *(float*)((IntPtr)source + 44);
			*(float*)((IntPtr)self + 48) = *(float*)((IntPtr)source + 48);
			*(float*)((IntPtr)self + 52) = *(float*)((IntPtr)source + 52);
			*(float*)((IntPtr)self + 56) = *(float*)((IntPtr)source + 56);
			*(float*)((IntPtr)self + 60) = *(float*)((IntPtr)source + 60);
			*(float*)((IntPtr)self + 64) = *(float*)((IntPtr)source + 64);
			*(int*)((IntPtr)self + 68) = *(int*)((IntPtr)source + 68);
			*(int*)((IntPtr)self + 72) = *(int*)((IntPtr)source + 72);
			*(float*)((IntPtr)self + 76) = *(float*)((IntPtr)source + 76);
			*(int*)((IntPtr)self + 80) = *(int*)((IntPtr)source + 80);
			*(float*)((IntPtr)self + 84) = *(float*)((IntPtr)source + 84);
			*(float*)((IntPtr)self + 88) = *(float*)((IntPtr)source + 88);
			*(int*)((IntPtr)self + 92) = *(int*)((IntPtr)source + 92);
			*(float*)((IntPtr)self + 96) = *(float*)((IntPtr)source + 96);
			*(float*)((IntPtr)self + 100) = *(float*)((IntPtr)source + 100);
			*(float*)((IntPtr)self + 104) = *(float*)((IntPtr)source + 104);
			// The embedded block is copied through pvh rather than byte by byte, the same way the
			// kry setter copies it. The next field copied is at 172, so the block may use up to 64
			// bytes from offset 108.
			Module1.pvh((CableAccess*)((IntPtr)self + 108), (CableAccess*)((IntPtr)source + 108));
			*(float*)((IntPtr)self + 172) = *(float*)((IntPtr)source + 172);
			*(float*)((IntPtr)self + 176) = *(float*)((IntPtr)source + 176);
			*(short*)((IntPtr)self + 180) = *(short*)((IntPtr)source + 180);
			*(sbyte*)((IntPtr)self + 182) = *(sbyte*)((IntPtr)source + 182);
			*(sbyte*)((IntPtr)self + 1 + 182) = *(sbyte*)((IntPtr)source + 1 + 182);
			*(sbyte*)((IntPtr)self + 2 + 182) = *(sbyte*)((IntPtr)source + 2 + 182);
			*(sbyte*)((IntPtr)self + 3 + 182) = *(sbyte*)((IntPtr)source + 3 + 182);
			*(sbyte*)((IntPtr)self + 4 + 182) = *(sbyte*)((IntPtr)source + 4 + 182);
			*(sbyte*)((IntPtr)self + 5 + 182) = *(sbyte*)((IntPtr)source + 5 + 182);
			// ptr is typed as CableInfo* but serves only as a byte cursor. It is moved by adding 2
			// to its IntPtr value, because ordinary pointer arithmetic on CableInfo* would step by
			// the size of a whole record.
			CableInfo* ptr = (CableInfo*)((IntPtr)self + 188);
			uint num;
			// sourceOffset is the byte distance from self to source, so ptr + sourceOffset is always
			// the same offset inside source. For example, with self at 1000 and source at 1600,
			// sourceOffset is 600, and the first pass copies the short at 1788 into 1188.
			int sourceOffset = (int)((byte*)source - (byte*)self);
			// A count of 25 shorts covers bytes 188 to 237. The next copied field is the float at
			// 240, which leaves 238 and 239 untouched.
			num = 25U;
			// A do-while runs its body before testing, so this is correct only because num starts
			// above zero. A starting count of 0 would wrap the unsigned value to 4294967295 and
			// run far past the record.
			do
			{
				*(short*)ptr = *(short*)((IntPtr)ptr + sourceOffset);
				ptr = (CableInfo*)((IntPtr)ptr + 2);
				// Counting down to zero gives exactly 25 passes: num goes 25, 24, down to 1, and
				// the loop ends when it reaches 0.
				num -= 1U;
			}
			while (num > 0U);
			*(float*)((IntPtr)self + 240) = *(float*)((IntPtr)source + 240);
			*(int*)((IntPtr)self + 244) = *(int*)((IntPtr)source + 244);
			*(float*)((IntPtr)self + 248) = *(float*)((IntPtr)source + 248);
			*(int*)((IntPtr)self + 252) = *(int*)((IntPtr)source + 252);
			*(float*)((IntPtr)self + 256) = *(float*)((IntPtr)source + 256);
			*(short*)((IntPtr)self + 260) = *(short*)((IntPtr)source + 260);
			// Returns the destination, not source, so a chained call goes on working on the copy.
			return self;
		}


		/// <summary>
		/// Each of these enumerated-property copies casts both sides to CEnumeratedProperty and
		/// hands them to pwm. The copy therefore covers what pwm handles for the base type, and the
		/// result is returned as self for chaining.
		/// </summary>
		unsafe static internal DCCBTripDevice* ksg(DCCBTripDevice* self, DCCBTripDevice* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		/// <summary>
		/// Same forwarding pattern as ksg. The cast relies on DCBusMethodType being laid out with
		/// CEnumeratedProperty at its start.
		/// </summary>
		unsafe static internal DCBusMethodType* ksl(DCBusMethodType* self, DCBusMethodType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CCableEndConnectionType* ksq(CCableEndConnectionType* self, CCableEndConnectionType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CStudyTypes* ksv(CStudyTypes* self, CStudyTypes* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CCableJacketType* kta(CCableJacketType* self, CCableJacketType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CCableType* ktf(CCableType* self, CCableType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CCableSheathType* ktk(CCableSheathType* self, CCableSheathType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CCableArmorTypeEx* ktp(CCableArmorTypeEx* self, CCableArmorTypeEx* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CCableShieldingType* ktu(CCableShieldingType* self, CCableShieldingType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CDeviceType* ktz(CDeviceType* self, CDeviceType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CTractionDayList* kue(CTractionDayList* self, CTractionDayList* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CTractionTimeStepList* kuj(CTractionTimeStepList* self, CTractionTimeStepList* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CTractionDeviceType* kuo(CTractionDeviceType* self, CTractionDeviceType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CTDLFDeviceType* kut(CTDLFDeviceType* self, CTDLFDeviceType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CConduitType* kuy(CConduitType* self, CConduitType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CConduitCircuitLevel* kvd(CConduitCircuitLevel* self, CConduitCircuitLevel* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		/// <summary>
		/// Stores the selection as a plain int at offset 4 with no check against the available
		/// choices, so any int value is accepted.
		/// </summary>
		unsafe static internal void kvm(CColorType* self, int theSelection)
		{
			*(int*)((IntPtr)self + 4) = theSelection;
		}
		
		/// <summary>
		/// Reads back whatever int is at offset 4, including a value never checked by the setter
		/// above.
		/// </summary>
		unsafe static internal int kvm(CColorType* self)
		{
			return *(int*)((IntPtr)self + 4);
		}
		
		unsafe static internal CSoilType* kwc(CSoilType* self, CSoilType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CUndergroundSoilType* kwj(CUndergroundSoilType* self, CUndergroundSoilType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CDuctBankFillType* kwq(CDuctBankFillType* self, CDuctBankFillType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CDirectBuriedFillType* kwx(CDirectBuriedFillType* self, CDirectBuriedFillType* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CLengthUnits* kxk(CLengthUnits* self, CLengthUnits* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CMetricEnglishLengthUnits* kxp(CMetricEnglishLengthUnits* self, CMetricEnglishLengthUnits* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CMetricEnglishVelocityUnits* kxu(CMetricEnglishVelocityUnits* self, CMetricEnglishVelocityUnits* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CCycles* kyd(CCycles* self, CCycles* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CANSITestStandard* kyi(CANSITestStandard* self, CANSITestStandard* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		unsafe static internal CFirstPoleToClear* kyn(CFirstPoleToClear* self, CFirstPoleToClear* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		/// <summary>
		/// Reads the int at offset 4 of a CUserEnumeratedProperty. kyv reads a separate int at
		/// offset 32.
		/// </summary>
		unsafe static internal int kyr(CUserEnumeratedProperty* self)
		{
			return *(int*)((IntPtr)self + 4);
		}
		
		/// <summary>
		/// Returns a pointer to the string stored inside self at offset 28. The setter below copies
		/// theString into that slot through pth instead of storing the caller's pointer.
		/// </summary>
		unsafe static internal ATL.dn* kys(CUserEnumeratedProperty* self)
		{
			return (ATL.dn*)((IntPtr)self + 28);
		}
		
		/// <summary>
		/// Assigning through pth means a later change to the caller's theString is not visible
		/// through kys's getter.
		/// </summary>
		unsafe static internal void kys(CUserEnumeratedProperty* self, ATL.dn* theString)
		{
			Module1.pth((ATL.dn*)((IntPtr)self + 28), theString);
		}
		
		/// <summary>
		/// Stores theChoice at offset 32 without any range check. kyv returns the same slot
		/// unchanged.
		/// </summary>
		unsafe static internal void kyu(CUserEnumeratedProperty* self, int theChoice)
		{
			*(int*)((IntPtr)self + 32) = theChoice;
		}
		
		unsafe static internal int kyv(CUserEnumeratedProperty* self)
		{
			return *(int*)((IntPtr)self + 32);
		}
		
		/// <summary>
		/// Teardown entry point: it always runs kyq on self, and also frees the memory when bit 0
		/// of flags is set. For example, flags 1 or 3 free the object, while flags 0 or 2 only run
		/// kyq.
		/// </summary>
		unsafe static internal void* kyw(CUserEnumeratedProperty* self, uint flags)
		{
			// kyq runs before any delete, so it works on a live object whichever flags were
			// passed.
			Module1.kyq(self);
			// Only the lowest bit decides the delete. Any other bits in flags are ignored here.
			if ((flags & 1U) != 0U)
			{
				delete((void*)self);
			}
			// self is returned even after delete, so when bit 0 was set the returned pointer
			// refers to freed memory and must not be dereferenced.
			return (void*)self;
		}


		/// <summary>
		/// Always returns 1, whatever self holds.
		/// </summary>
		unsafe static internal int kza(CUserEnumeratedNumbers* self)
		{
			return 1;
		}
		
		/// <summary>
		/// Returns the address of the float at offset 56, not its value. A write through this
		/// pointer changes what kzc and kze return, and it is valid only as long as self is.
		/// </summary>
		unsafe static internal float* kzb(CUserEnumeratedNumbers* self)
		{
			return (float*)((IntPtr)self + 56);
		}
		
		/// <summary>
		/// Reads the float at offset 56, the same slot that kzd writes and kze reads.
		/// </summary>
		unsafe static internal float kzc(CUserEnumeratedNumbers* self)
		{
			return *(float*)((IntPtr)self + 56);
		}
		
		/// <summary>
		/// Overwrites the float at offset 56. A pointer taken earlier from kzb sees the new value,
		/// because it addresses the same slot.
		/// </summary>
		unsafe static internal void kzd(CUserEnumeratedNumbers* self, float f)
		{
			*(float*)((IntPtr)self + 56) = f;
		}
		
		/// <summary>
		/// Returns exactly the same stored value as kzc. The two differ only in name.
		/// </summary>
		unsafe static internal float kze(CUserEnumeratedNumbers* self)
		{
			return *(float*)((IntPtr)self + 56);
		}
		
		/// <summary>
		/// Slots are 20 bytes apart and counted from offset 60. For example, condition 0 gives self
		/// + 60 and condition 2 gives self + 100. A negative or too-large condition gives a pointer
		/// outside the object, since nothing here limits it.
		/// </summary>
		unsafe static internal CWordArray* kzj(CConditinalEnumeratedNumbers* self, int theSelectedCondition)
		{
			return (CWordArray*)((IntPtr)self + (theSelectedCondition + 3) * 20);
		}
		
		/// <summary>
		/// Same 20-byte spacing as kzj, but counted from offset 8. For example, condition 0 gives
		/// self + 8 and condition 1 gives self + 28. The index is not range-checked.
		/// </summary>
		unsafe static internal CWordArray* kzo(CConditinalEnumeratedProperty* self, int theSelectedCondition)
		{
			return (CWordArray*)((IntPtr)self + theSelectedCondition * 20 + 8);
		}


		/// <summary>
		/// These value-set copies all go through pwc, treating both sides as
		/// CUserEnumeratedNumbers, and return self for chaining. The casts are only valid for types
		/// laid out with that base at the start.
		/// </summary>
		unsafe static internal CBaseTemperature* kzt(CBaseTemperature* self, CBaseTemperature* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		/// <summary>
		/// Same pwc forwarding as kzt. The result is only as complete as pwc's copy of the
		/// CUserEnumeratedNumbers part.
		/// </summary>
		unsafe static internal CSwitchInterruptingValues* kzy(CSwitchInterruptingValues* self, CSwitchInterruptingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CMVABase* lad(CMVABase* self, CMVABase* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CAmMeterFullScale* lai(CAmMeterFullScale* self, CAmMeterFullScale* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CCapPerPlateFullScale* lan(CCapPerPlateFullScale* self, CCapPerPlateFullScale* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CDCCBRatedVs* las(CDCCBRatedVs* self, CDCCBRatedVs* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CDCCBANSIRatedVs* lax(CDCCBANSIRatedVs* self, CDCCBANSIRatedVs* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CDCCBIECRatedVs* lbc(CDCCBIECRatedVs* self, CDCCBIECRatedVs* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CDCCBMaxVs* lbh(CDCCBMaxVs* self, CDCCBMaxVs* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CDCCBAmps* lbm(CDCCBAmps* self, CDCCBAmps* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CDCFUSEAmps* lbr(CDCFUSEAmps* self, CDCFUSEAmps* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CDCCBkAs* lbw(CDCCBkAs* self, CDCCBkAs* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CDCFUSEkAs* lcb(CDCFUSEkAs* self, CDCFUSEkAs* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CWattMeterFullScale* lcg(CWattMeterFullScale* self, CWattMeterFullScale* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CPowerFactorFullScale* lcl(CPowerFactorFullScale* self, CPowerFactorFullScale* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CVoltMeterFullScale* lcq(CVoltMeterFullScale* self, CVoltMeterFullScale* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		/// <summary>
		/// Unlike its neighbours, this copy returns nothing, so it cannot be chained. The source
		/// parameter is named theValue but is used the same way.
		/// </summary>
		unsafe static internal void lcv(CPTPrimaryKV* self, CPTPrimaryKV* theValue)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)theValue);
		}
		
		/// <summary>
		/// Also returns void, matching lcv rather than the chaining copies around it.
		/// </summary>
		unsafe static internal void lda(CPTSecondaryV* self, CPTSecondaryV* theValue)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)theValue);
		}
		
		unsafe static internal CSwitchVoltageDC* ldf(CSwitchVoltageDC* self, CSwitchVoltageDC* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CSwitchVoltageKV* ldk(CSwitchVoltageKV* self, CSwitchVoltageKV* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CSwitchCurrent* ldp(CSwitchCurrent* self, CSwitchCurrent* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CFrequencyFullScale* ldu(CFrequencyFullScale* self, CFrequencyFullScale* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CFuseSuggestedANSIVoltageValues* led(CFuseSuggestedANSIVoltageValues* self, CFuseSuggestedANSIVoltageValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CFuseSuggestedANSICurrentValues* lei(CFuseSuggestedANSICurrentValues* self, CFuseSuggestedANSICurrentValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CFuseSuggestedANSIInterruptingValues* len(CFuseSuggestedANSIInterruptingValues* self, CFuseSuggestedANSIInterruptingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CFuseSuggestedANSITestPFValues* les(CFuseSuggestedANSITestPFValues* self, CFuseSuggestedANSITestPFValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CFuseSuggestedIECTestPFValues* ley(CFuseSuggestedIECTestPFValues* self, CFuseSuggestedIECTestPFValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CFuseSuggestedIECCurrentValues* lfd(CFuseSuggestedIECCurrentValues* self, CFuseSuggestedIECCurrentValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CFuseSuggestedIECVoltageValues* lfi(CFuseSuggestedIECVoltageValues* self, CFuseSuggestedIECVoltageValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CFuseSuggestedIECBreakingValues* lfn(CFuseSuggestedIECBreakingValues* self, CFuseSuggestedIECBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedANSICurrentValues* lfw(CLVBRSuggestedANSICurrentValues* self, CLVBRSuggestedANSICurrentValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedANSICurrentValuesNew* lgb(CLVBRSuggestedANSICurrentValuesNew* self, CLVBRSuggestedANSICurrentValuesNew* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedANSIVoltageValues* lgg(CLVBRSuggestedANSIVoltageValues* self, CLVBRSuggestedANSIVoltageValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedANSIInterrupingValues* lgl(CLVBRSuggestedANSIInterrupingValues* self, CLVBRSuggestedANSIInterrupingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedANSIIntrWithoutInstValues* lgq(CLVBRSuggestedANSIIntrWithoutInstValues* self, CLVBRSuggestedANSIIntrWithoutInstValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedANSITestPFValues* lgv(CLVBRSuggestedANSITestPFValues* self, CLVBRSuggestedANSITestPFValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedFusedValues* lha(CLVBRSuggestedFusedValues* self, CLVBRSuggestedFusedValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedANSIBracingValues* lhf(CLVBRSuggestedANSIBracingValues* self, CLVBRSuggestedANSIBracingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedIECCurrentValues* lhk(CLVBRSuggestedIECCurrentValues* self, CLVBRSuggestedIECCurrentValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedIECVoltageValues* lhp(CLVBRSuggestedIECVoltageValues* self, CLVBRSuggestedIECVoltageValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedIECMakingValues* lhu(CLVBRSuggestedIECMakingValues* self, CLVBRSuggestedIECMakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedIECServiceBreakingValues* lhz(CLVBRSuggestedIECServiceBreakingValues* self, CLVBRSuggestedIECServiceBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedIECUltimateBreakingValues* lie(CLVBRSuggestedIECUltimateBreakingValues* self, CLVBRSuggestedIECUltimateBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CDCCBSuggestedIECServiceBreakingValues* lij(CDCCBSuggestedIECServiceBreakingValues* self, CDCCBSuggestedIECServiceBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CDCCBSuggestedIECUltimateBreakingValues* lio(CDCCBSuggestedIECUltimateBreakingValues* self, CDCCBSuggestedIECUltimateBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CLVBRSuggestedIECBreakingValues* lit(CLVBRSuggestedIECBreakingValues* self, CLVBRSuggestedIECBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CSuggestedIECTimeDelayValues* liy(CSuggestedIECTimeDelayValues* self, CSuggestedIECTimeDelayValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CHVBRSuggestedANSICurrentValues* ljd(CHVBRSuggestedANSICurrentValues* self, CHVBRSuggestedANSICurrentValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CHVBRSuggestedANSIVoltageValues* lji(CHVBRSuggestedANSIVoltageValues* self, CHVBRSuggestedANSIVoltageValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CHVBRSuggestedANSICloseAndLatchValues* ljn(CHVBRSuggestedANSICloseAndLatchValues* self, CHVBRSuggestedANSICloseAndLatchValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CHVBRLibSuggestedANSICloseLatchRmsValues* ljs(CHVBRLibSuggestedANSICloseLatchRmsValues* self, CHVBRLibSuggestedANSICloseLatchRmsValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CHVBRLibSuggestedANSICloseLatchCrestValues* ljx(CHVBRLibSuggestedANSICloseLatchCrestValues* self, CHVBRLibSuggestedANSICloseLatchCrestValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CHVBRSuggestedANSIInterruptingValues* lkc(CHVBRSuggestedANSIInterruptingValues* self, CHVBRSuggestedANSIInterruptingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CHVBRSuggestedANSIMaxInterruptingValues* lkh(CHVBRSuggestedANSIMaxInterruptingValues* self, CHVBRSuggestedANSIMaxInterruptingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CHVBRSuggestedIECCurrentValues* lkm(CHVBRSuggestedIECCurrentValues* self, CHVBRSuggestedIECCurrentValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CHVBRSuggestedIECVoltageValues* lkr(CHVBRSuggestedIECVoltageValues* self, CHVBRSuggestedIECVoltageValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CHVBRSuggestedIECACBreakingValues* lkw(CHVBRSuggestedIECACBreakingValues* self, CHVBRSuggestedIECACBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CBRIECTkrValue* llc(CBRIECTkrValue* self, CBRIECTkrValue* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		unsafe static internal CTimeIECTCValue* lli(CTimeIECTCValue* self, CTimeIECTCValue* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)self, (CUserEnumeratedNumbers*)source);
			return self;
		}
		
		/// <summary>
		/// Although it sits among the pwc copies, this one casts to CEnumeratedProperty and
		/// forwards to pwm, so CBRIECStepsUnit is copied as an enumerated property.
		/// </summary>
		unsafe static internal CBRIECStepsUnit* lln(CBRIECStepsUnit* self, CBRIECStepsUnit* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
		
		/// <summary>
		/// Like lln, this goes through pwm with CEnumeratedProperty casts rather than through pwc.
		/// </summary>
		unsafe static internal CSuggestedGroundingValuesExp* lls(CSuggestedGroundingValuesExp* self, CSuggestedGroundingValuesExp* source)
		{
			Module1.pwm((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
			return self;
		}
    }
