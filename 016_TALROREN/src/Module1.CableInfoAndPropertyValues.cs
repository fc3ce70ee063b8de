using System;
using System.Windows.Forms;

    unsafe internal partial class Module1
    {
        /// <summary>
        /// Writes the float at offset 248 and returns the value, so a caller can use the setter as
        /// an expression. Every offset in this file must match the native CableInfo layout.
        /// </summary>
        unsafe static internal float krv(CableInfo* b, float val)
		{
			*(float*)((IntPtr)b + 248) = val;
			return val;
		}
		
		/// <summary>
		/// Reads as 0 whenever pwj reports 0 for this record, whatever is stored at offset 84. The
		/// setter below does not check pwj, so a value written while pwj is 0 is kept and shows
		/// again once pwj turns nonzero. ksd copies offset 84 directly and skips this check.
		/// </summary>
		unsafe static internal float krw(CableInfo* b)
		{
			float c;
			if ((int)Module1.pwj(b) == 0)
			{
				c = 0f;
			}
			else
			{
				c = *(float*)((IntPtr)b + 84);
			}
			return c;
		}
		
		unsafe static internal float krw(CableInfo* b, float val)
		{
			*(float*)((IntPtr)b + 84) = val;
			return val;
		}
		
		unsafe static internal float krx(CableInfo* b)
		{
			return *(float*)((IntPtr)b + 88);
		}
		
		unsafe static internal float krx(CableInfo* b, float val)
		{
			*(float*)((IntPtr)b + 88) = val;
			return val;
		}
		
		/// <summary>
		/// Returns a pointer into b itself, not a copy. Writes through it change the record, and it
		/// stays valid only as long as b does.
		/// </summary>
		unsafe static internal CableAccess* kry(CableInfo* b)
		{
			return (CableAccess*)((IntPtr)b + 108);
		}
		
		/// <summary>
		/// Copies through pvh into the embedded block at offset 108, so b's block gets its own copy
		/// of ca's contents and does not hold the ca pointer.
		/// </summary>
		unsafe static internal void kry(CableInfo* b, CableAccess* ca)
		{
			Module1.pvh((CableAccess*)((IntPtr)b + 108), ca);
		}
		
		/// <summary>
		/// Offset 180 holds a 2-byte field, so reads and writes here must stay short-sized. A wider
		/// access would reach the bytes copied singly from 182.
		/// </summary>
		unsafe static internal short krz(CableInfo* b)
		{
			return *(short*)((IntPtr)b + 180);
		}
		
		unsafe static internal short krz(CableInfo* b, short val)
		{
			*(short*)((IntPtr)b + 180) = val;
			return val;
		}
		
		unsafe static internal float ksa(CableInfo* b)
		{
			return *(float*)((IntPtr)b + 172);
		}
		
		unsafe static internal float ksa(CableInfo* b, float val)
		{
			*(float*)((IntPtr)b + 172) = val;
			return val;
		}
		
		unsafe static internal float ksb(CableInfo* b)
		{
			return *(float*)((IntPtr)b + 176);
		}
		
		unsafe static internal float ksb(CableInfo* b, float val)
		{
			*(float*)((IntPtr)b + 176) = val;
			return val;
		}
		
		/// <summary>
		/// Offset 260 is the last field that ksd copies.
		/// </summary>
		unsafe static internal short ksc(CableInfo* b)
		{
			return *(short*)((IntPtr)b + 260);
		}
		
		/// <summary>
		/// Unlike the other setters, this one returns nothing, so it cannot be used as an
		/// expression.
		/// </summary>
		unsafe static internal void ksc(CableInfo* b, short val)
		{
			*(short*)((IntPtr)b + 260) = val;
		}
		
		/// <summary>
		/// Copies every stored field of source into b, one offset at a time, and returns b so the
		/// call can be chained. Each offset and width must match the CableInfo layout: a field
		/// added or moved in that layout is silently left uncopied here. Bytes 14 to 15 and 238 to
		/// 239 are never written.
		/// </summary>
		unsafe static internal CableInfo* ksd(CableInfo* b, CableInfo* source)
		{
			*(int*)b = *(int*)source;
			*(int*)((IntPtr)b + 4) = *(int*)((IntPtr)source + 4);
			*(sbyte*)((IntPtr)b + 8) = *(sbyte*)((IntPtr)source + 8);
			*(sbyte*)((IntPtr)b + 1 + 8) = *(sbyte*)((IntPtr)source + 1 + 8);
			*(sbyte*)((IntPtr)b + 2 + 8) = *(sbyte*)((IntPtr)source + 2 + 8);
			*(sbyte*)((IntPtr)b + 3 + 8) = *(sbyte*)((IntPtr)source + 3 + 8);
			*(sbyte*)((IntPtr)b + 4 + 8) = *(sbyte*)((IntPtr)source + 4 + 8);
			*(sbyte*)((IntPtr)b + 5 + 8) = *(sbyte*)((IntPtr)source + 5 + 8);
			*(float*)((IntPtr)b + 16) = *(float*)((IntPtr)source + 16);
			*(float*)((IntPtr)b + 20) = *(float*)((IntPtr)source + 20);
			*(float*)((IntPtr)b + 24) = *(float*)((IntPtr)source + 24);
			*(float*)((IntPtr)b + 28) = *(float*)((IntPtr)source + 28);
			*(float*)((IntPtr)b + 32) = *(float*)((IntPtr)source + 32);
			*(float*)((IntPtr)b + 36) = *(float*)((IntPtr)source + 36);
			*(float*)((IntPtr)b + 40) = *(float*)((IntPtr)source + 40);
			*(float*)((IntPtr)b + 44) = *(float*)((IntPtr)source + 44);
			*(float*)((IntPtr)b + 48) = *(float*)((IntPtr)source + 48);
			*(float*)((IntPtr)b + 52) = *(float*)((IntPtr)source + 52);
			*(float*)((IntPtr)b + 56) = *(float*)((IntPtr)source + 56);
			*(float*)((IntPtr)b + 60) = *(float*)((IntPtr)source + 60);
			*(float*)((IntPtr)b + 64) = *(float*)((IntPtr)source + 64);
			*(int*)((IntPtr)b + 68) = *(int*)((IntPtr)source + 68);
			*(int*)((IntPtr)b + 72) = *(int*)((IntPtr)source + 72);
			*(float*)((IntPtr)b + 76) = *(float*)((IntPtr)source + 76);
			*(int*)((IntPtr)b + 80) = *(int*)((IntPtr)source + 80);
			*(float*)((IntPtr)b + 84) = *(float*)((IntPtr)source + 84);
			*(float*)((IntPtr)b + 88) = *(float*)((IntPtr)source + 88);
			*(int*)((IntPtr)b + 92) = *(int*)((IntPtr)source + 92);
			*(float*)((IntPtr)b + 96) = *(float*)((IntPtr)source + 96);
			*(float*)((IntPtr)b + 100) = *(float*)((IntPtr)source + 100);
			*(float*)((IntPtr)b + 104) = *(float*)((IntPtr)source + 104);
			// The block from 108 up to the next field at 172 is copied through pvh, the same
			// routine the kry setter uses, and not as raw values. Both places must stay in step if
			// that block's copy rules change.
			Module1.pvh((CableAccess*)((IntPtr)b + 108), (CableAccess*)((IntPtr)source + 108));
			*(float*)((IntPtr)b + 172) = *(float*)((IntPtr)source + 172);
			*(float*)((IntPtr)b + 176) = *(float*)((IntPtr)source + 176);
			*(short*)((IntPtr)b + 180) = *(short*)((IntPtr)source + 180);
			*(sbyte*)((IntPtr)b + 182) = *(sbyte*)((IntPtr)source + 182);
			*(sbyte*)((IntPtr)b + 1 + 182) = *(sbyte*)((IntPtr)source + 1 + 182);
			*(sbyte*)((IntPtr)b + 2 + 182) = *(sbyte*)((IntPtr)source + 2 + 182);
			*(sbyte*)((IntPtr)b + 3 + 182) = *(sbyte*)((IntPtr)source + 3 + 182);
			*(sbyte*)((IntPtr)b + 4 + 182) = *(sbyte*)((IntPtr)source + 4 + 182);
			*(sbyte*)((IntPtr)b + 5 + 182) = *(sbyte*)((IntPtr)source + 5 + 182);
			CableInfo* ptr = (CableInfo*)((IntPtr)b + 188);
			uint num;
			// num2 is the byte distance from b to source, so ptr + num2 is always the same offset
			// inside source. For example, with b at 1000 and source at 1600, num2 is 600, and the
			// first pass copies the short at 1788 into 1188.
			int num2 = (int)((byte*)source - (byte*)b);
			// 25 shorts at 2 bytes each cover offsets 188 to 237 of the record. The next copied
			// field starts at 240, so this count must change together with the layout.
			num = 25U;
			// This is a do-while, so it runs at least once. That holds only because num starts at
			// a fixed nonzero 25; a count of 0 here would wrap the unsigned counter and loop far
			// past the block.
			do
			{
				*(short*)ptr = *(short*)((IntPtr)ptr + num2);
				ptr = (CableInfo*)((IntPtr)ptr + 2);
				num -= 1U;
			}
			while (num > 0U);
			*(float*)((IntPtr)b + 240) = *(float*)((IntPtr)source + 240);
			*(int*)((IntPtr)b + 244) = *(int*)((IntPtr)source + 244);
			*(float*)((IntPtr)b + 248) = *(float*)((IntPtr)source + 248);
			*(int*)((IntPtr)b + 252) = *(int*)((IntPtr)source + 252);
			*(float*)((IntPtr)b + 256) = *(float*)((IntPtr)source + 256);
			*(short*)((IntPtr)b + 260) = *(short*)((IntPtr)source + 260);
			return b;
		}


		/// <summary>
		/// Each of these enumerated-property copies casts both sides to CEnumeratedProperty and
		/// hands them to pwm. The copy therefore covers what pwm handles for the base type, and the
		/// result is returned as b for chaining.
		/// </summary>
		unsafe static internal DCCBTripDevice* ksg(DCCBTripDevice* b, DCCBTripDevice* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal DCBusMethodType* ksl(DCBusMethodType* b, DCBusMethodType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CCableEndConnectionType* ksq(CCableEndConnectionType* b, CCableEndConnectionType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CStudyTypes* ksv(CStudyTypes* b, CStudyTypes* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CCableJacketType* kta(CCableJacketType* b, CCableJacketType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CCableType* ktf(CCableType* b, CCableType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CCableSheathType* ktk(CCableSheathType* b, CCableSheathType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CCableArmorTypeEx* ktp(CCableArmorTypeEx* b, CCableArmorTypeEx* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CCableShieldingType* ktu(CCableShieldingType* b, CCableShieldingType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CDeviceType* ktz(CDeviceType* b, CDeviceType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CTractionDayList* kue(CTractionDayList* b, CTractionDayList* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CTractionTimeStepList* kuj(CTractionTimeStepList* b, CTractionTimeStepList* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CTractionDeviceType* kuo(CTractionDeviceType* b, CTractionDeviceType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CTDLFDeviceType* kut(CTDLFDeviceType* b, CTDLFDeviceType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CConduitType* kuy(CConduitType* b, CConduitType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CConduitCircuitLevel* kvd(CConduitCircuitLevel* b, CConduitCircuitLevel* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		/// <summary>
		/// The selection is stored as an int at offset 4 with no range check.
		/// </summary>
		unsafe static internal void kvm(CColorType* b, int theSelection)
		{
			*(int*)((IntPtr)b + 4) = theSelection;
		}
		
		unsafe static internal int kvm(CColorType* b)
		{
			return *(int*)((IntPtr)b + 4);
		}
		
		unsafe static internal CSoilType* kwc(CSoilType* b, CSoilType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CUndergroundSoilType* kwj(CUndergroundSoilType* b, CUndergroundSoilType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CDuctBankFillType* kwq(CDuctBankFillType* b, CDuctBankFillType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CDirectBuriedFillType* kwx(CDirectBuriedFillType* b, CDirectBuriedFillType* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CLengthUnits* kxk(CLengthUnits* b, CLengthUnits* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CMetricEnglishLengthUnits* kxp(CMetricEnglishLengthUnits* b, CMetricEnglishLengthUnits* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CMetricEnglishVelocityUnits* kxu(CMetricEnglishVelocityUnits* b, CMetricEnglishVelocityUnits* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CCycles* kyd(CCycles* b, CCycles* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CANSITestStandard* kyi(CANSITestStandard* b, CANSITestStandard* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		unsafe static internal CFirstPoleToClear* kyn(CFirstPoleToClear* b, CFirstPoleToClear* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		/// <summary>
		/// Reads offset 4, the same offset that kvm uses for the selection in CColorType.
		/// </summary>
		unsafe static internal int kyr(CUserEnumeratedProperty* b)
		{
			return *(int*)((IntPtr)b + 4);
		}
		
		/// <summary>
		/// Returns a pointer to the string stored inside b at offset 28. The setter below copies
		/// theString into that slot through pth instead of storing the caller's pointer.
		/// </summary>
		unsafe static internal ATL.dn* kys(CUserEnumeratedProperty* b)
		{
			return (ATL.dn*)((IntPtr)b + 28);
		}
		
		unsafe static internal void kys(CUserEnumeratedProperty* b, ATL.dn* theString)
		{
			Module1.pth((ATL.dn*)((IntPtr)b + 28), theString);
		}
		
		/// <summary>
		/// The choice is stored at offset 32 and read back by kyv. No range check is made here.
		/// </summary>
		unsafe static internal void kyu(CUserEnumeratedProperty* b, int theChoice)
		{
			*(int*)((IntPtr)b + 32) = theChoice;
		}
		
		unsafe static internal int kyv(CUserEnumeratedProperty* b)
		{
			return *(int*)((IntPtr)b + 32);
		}
		
		/// <summary>
		/// Runs kyq on the object first, then frees its memory only when bit 0 of flags is set. The
		/// pointer is returned either way. When bit 0 was set, the caller must not read or write
		/// through the returned pointer, because it refers to freed memory.
		/// </summary>
		unsafe static internal void* kyw(CUserEnumeratedProperty* b, uint flags)
		{
			Module1.kyq(b);
			if ((flags & 1U) != 0U)
			{
				delete((void*)b);
			}
			return (void*)b;
		}


		/// <summary>
		/// Always returns 1, whatever b holds.
		/// </summary>
		unsafe static internal int kza(CUserEnumeratedNumbers* b)
		{
			return 1;
		}
		
		/// <summary>
		/// Returns a pointer to the float at offset 56, which kzc and kze also read, so writes
		/// through it show in both.
		/// </summary>
		unsafe static internal float* kzb(CUserEnumeratedNumbers* b)
		{
			return (float*)((IntPtr)b + 56);
		}
		
		unsafe static internal float kzc(CUserEnumeratedNumbers* b)
		{
			return *(float*)((IntPtr)b + 56);
		}
		
		unsafe static internal void kzd(CUserEnumeratedNumbers* b, float f)
		{
			*(float*)((IntPtr)b + 56) = f;
		}
		
		/// <summary>
		/// Reads the same offset 56 as kzc, so the two readers always return the same value.
		/// </summary>
		unsafe static internal float kze(CUserEnumeratedNumbers* b)
		{
			return *(float*)((IntPtr)b + 56);
		}
		
		/// <summary>
		/// Each CWordArray slot takes 20 bytes, and the slots here start at offset 60. For example,
		/// condition 0 gives offset 60, and condition 2 gives (2 + 3) * 20 = 100. No range check is
		/// made, so the caller must pass an index for which the object holds a slot.
		/// </summary>
		unsafe static internal CWordArray* kzj(CConditinalEnumeratedNumbers* b, int theSelectedCondition)
		{
			return (CWordArray*)((IntPtr)b + (theSelectedCondition + 3) * 20);
		}
		
		/// <summary>
		/// Slots are 20 bytes apart and start at offset 8 in this type, unlike the start at 60 in
		/// kzj. For example, condition 0 gives 8, and condition 2 gives 2 * 20 + 8 = 48. The index
		/// is not checked here.
		/// </summary>
		unsafe static internal CWordArray* kzo(CConditinalEnumeratedProperty* b, int theSelectedCondition)
		{
			return (CWordArray*)((IntPtr)b + theSelectedCondition * 20 + 8);
		}


		/// <summary>
		/// These value-set copies all go through pwc, treating both sides as
		/// CUserEnumeratedNumbers, and return b for chaining. The casts are only valid for types
		/// laid out with that base at the start.
		/// </summary>
		unsafe static internal CBaseTemperature* kzt(CBaseTemperature* b, CBaseTemperature* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CSwitchInterruptingValues* kzy(CSwitchInterruptingValues* b, CSwitchInterruptingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CMVABase* lad(CMVABase* b, CMVABase* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CAmMeterFullScale* lai(CAmMeterFullScale* b, CAmMeterFullScale* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CCapPerPlateFullScale* lan(CCapPerPlateFullScale* b, CCapPerPlateFullScale* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CDCCBRatedVs* las(CDCCBRatedVs* b, CDCCBRatedVs* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CDCCBANSIRatedVs* lax(CDCCBANSIRatedVs* b, CDCCBANSIRatedVs* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CDCCBIECRatedVs* lbc(CDCCBIECRatedVs* b, CDCCBIECRatedVs* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CDCCBMaxVs* lbh(CDCCBMaxVs* b, CDCCBMaxVs* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CDCCBAmps* lbm(CDCCBAmps* b, CDCCBAmps* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CDCFUSEAmps* lbr(CDCFUSEAmps* b, CDCFUSEAmps* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CDCCBkAs* lbw(CDCCBkAs* b, CDCCBkAs* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CDCFUSEkAs* lcb(CDCFUSEkAs* b, CDCFUSEkAs* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CWattMeterFullScale* lcg(CWattMeterFullScale* b, CWattMeterFullScale* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CPowerFactorFullScale* lcl(CPowerFactorFullScale* b, CPowerFactorFullScale* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CVoltMeterFullScale* lcq(CVoltMeterFullScale* b, CVoltMeterFullScale* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		/// <summary>
		/// Unlike the neighbouring copies, this one and lda return nothing, so they cannot be
		/// chained.
		/// </summary>
		unsafe static internal void lcv(CPTPrimaryKV* b, CPTPrimaryKV* theValue)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)theValue);
		}
		
		unsafe static internal void lda(CPTSecondaryV* b, CPTSecondaryV* theValue)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)theValue);
		}
		
		unsafe static internal CSwitchVoltageDC* ldf(CSwitchVoltageDC* b, CSwitchVoltageDC* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CSwitchVoltageKV* ldk(CSwitchVoltageKV* b, CSwitchVoltageKV* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CSwitchCurrent* ldp(CSwitchCurrent* b, CSwitchCurrent* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CFrequencyFullScale* ldu(CFrequencyFullScale* b, CFrequencyFullScale* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CFuseSuggestedANSIVoltageValues* led(CFuseSuggestedANSIVoltageValues* b, CFuseSuggestedANSIVoltageValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CFuseSuggestedANSICurrentValues* lei(CFuseSuggestedANSICurrentValues* b, CFuseSuggestedANSICurrentValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CFuseSuggestedANSIInterruptingValues* len(CFuseSuggestedANSIInterruptingValues* b, CFuseSuggestedANSIInterruptingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CFuseSuggestedANSITestPFValues* les(CFuseSuggestedANSITestPFValues* b, CFuseSuggestedANSITestPFValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CFuseSuggestedIECTestPFValues* ley(CFuseSuggestedIECTestPFValues* b, CFuseSuggestedIECTestPFValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CFuseSuggestedIECCurrentValues* lfd(CFuseSuggestedIECCurrentValues* b, CFuseSuggestedIECCurrentValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CFuseSuggestedIECVoltageValues* lfi(CFuseSuggestedIECVoltageValues* b, CFuseSuggestedIECVoltageValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CFuseSuggestedIECBreakingValues* lfn(CFuseSuggestedIECBreakingValues* b, CFuseSuggestedIECBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedANSICurrentValues* lfw(CLVBRSuggestedANSICurrentValues* b, CLVBRSuggestedANSICurrentValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedANSICurrentValuesNew* lgb(CLVBRSuggestedANSICurrentValuesNew* b, CLVBRSuggestedANSICurrentValuesNew* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedANSIVoltageValues* lgg(CLVBRSuggestedANSIVoltageValues* b, CLVBRSuggestedANSIVoltageValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedANSIInterrupingValues* lgl(CLVBRSuggestedANSIInterrupingValues* b, CLVBRSuggestedANSIInterrupingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedANSIIntrWithoutInstValues* lgq(CLVBRSuggestedANSIIntrWithoutInstValues* b, CLVBRSuggestedANSIIntrWithoutInstValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedANSITestPFValues* lgv(CLVBRSuggestedANSITestPFValues* b, CLVBRSuggestedANSITestPFValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedFusedValues* lha(CLVBRSuggestedFusedValues* b, CLVBRSuggestedFusedValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedANSIBracingValues* lhf(CLVBRSuggestedANSIBracingValues* b, CLVBRSuggestedANSIBracingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedIECCurrentValues* lhk(CLVBRSuggestedIECCurrentValues* b, CLVBRSuggestedIECCurrentValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedIECVoltageValues* lhp(CLVBRSuggestedIECVoltageValues* b, CLVBRSuggestedIECVoltageValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedIECMakingValues* lhu(CLVBRSuggestedIECMakingValues* b, CLVBRSuggestedIECMakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedIECServiceBreakingValues* lhz(CLVBRSuggestedIECServiceBreakingValues* b, CLVBRSuggestedIECServiceBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedIECUltimateBreakingValues* lie(CLVBRSuggestedIECUltimateBreakingValues* b, CLVBRSuggestedIECUltimateBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CDCCBSuggestedIECServiceBreakingValues* lij(CDCCBSuggestedIECServiceBreakingValues* b, CDCCBSuggestedIECServiceBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CDCCBSuggestedIECUltimateBreakingValues* lio(CDCCBSuggestedIECUltimateBreakingValues* b, CDCCBSuggestedIECUltimateBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CLVBRSuggestedIECBreakingValues* lit(CLVBRSuggestedIECBreakingValues* b, CLVBRSuggestedIECBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CSuggestedIECTimeDelayValues* liy(CSuggestedIECTimeDelayValues* b, CSuggestedIECTimeDelayValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CHVBRSuggestedANSICurrentValues* ljd(CHVBRSuggestedANSICurrentValues* b, CHVBRSuggestedANSICurrentValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CHVBRSuggestedANSIVoltageValues* lji(CHVBRSuggestedANSIVoltageValues* b, CHVBRSuggestedANSIVoltageValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CHVBRSuggestedANSICloseAndLatchValues* ljn(CHVBRSuggestedANSICloseAndLatchValues* b, CHVBRSuggestedANSICloseAndLatchValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CHVBRLibSuggestedANSICloseLatchRmsValues* ljs(CHVBRLibSuggestedANSICloseLatchRmsValues* b, CHVBRLibSuggestedANSICloseLatchRmsValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CHVBRLibSuggestedANSICloseLatchCrestValues* ljx(CHVBRLibSuggestedANSICloseLatchCrestValues* b, CHVBRLibSuggestedANSICloseLatchCrestValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CHVBRSuggestedANSIInterruptingValues* lkc(CHVBRSuggestedANSIInterruptingValues* b, CHVBRSuggestedANSIInterruptingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CHVBRSuggestedANSIMaxInterruptingValues* lkh(CHVBRSuggestedANSIMaxInterruptingValues* b, CHVBRSuggestedANSIMaxInterruptingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CHVBRSuggestedIECCurrentValues* lkm(CHVBRSuggestedIECCurrentValues* b, CHVBRSuggestedIECCurrentValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CHVBRSuggestedIECVoltageValues* lkr(CHVBRSuggestedIECVoltageValues* b, CHVBRSuggestedIECVoltageValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CHVBRSuggestedIECACBreakingValues* lkw(CHVBRSuggestedIECACBreakingValues* b, CHVBRSuggestedIECACBreakingValues* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CBRIECTkrValue* llc(CBRIECTkrValue* b, CBRIECTkrValue* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		unsafe static internal CTimeIECTCValue* lli(CTimeIECTCValue* b, CTimeIECTCValue* source)
		{
			Module1.pwc((CUserEnumeratedNumbers*)b, (CUserEnumeratedNumbers*)source);
			return b;
		}
		
		/// <summary>
		/// This one is copied with pwm, as an enumerated property, not with pwc like the
		/// surrounding value sets. Switching the routine would change which base layout the cast
		/// assumes.
		/// </summary>
		unsafe static internal CBRIECStepsUnit* lln(CBRIECStepsUnit* b, CBRIECStepsUnit* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
		
		/// <summary>
		/// This is copied with pwm as an enumerated property, the same as lln.
		/// </summary>
		unsafe static internal CSuggestedGroundingValuesExp* lls(CSuggestedGroundingValuesExp* b, CSuggestedGroundingValuesExp* source)
		{
			Module1.pwm((CEnumeratedProperty*)b, (CEnumeratedProperty*)source);
			return b;
		}
    }
