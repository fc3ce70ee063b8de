/*
 * Holds one sector's load profile for a year: per-month and per-weekday indexes into lists of
 * load, temperature and humidity pattern names, monthly variation values, and a list of holidays
 * with their own patterns. A stored index of 255, or any index not below its list's count, means
 * the slot inherits, and the Get methods follow that chain back to a name. Setters record each
 * change in per-month bit masks in alteredFlags, and call Optimize once a pattern list passes its
 * limit so that names no slot uses are dropped. Extra sector lists are kept as BinaryFormatter
 * byte arrays and read back through ProfileListBinder, which accepts only a fixed set of types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.InteropServices;
using System.IO;

namespace ObveRio
{
    [Serializable]
    public partial class CLoadProfileData : IDisposable
    {
        /// <summary>
        /// Database identity returned by Id(); Clear replaces it with a new RenvaRex.DBID.
        /// </summary>
        public RenvaRex.DBID dbid;
        /// <summary>
        /// Set through SzalsaZoName, which marks bit 15 of alteredFlags[1] only when the text
        /// differs.
        /// </summary>
        public String profileName;
        /// <summary>
        /// Set through SetDescription, which marks bit 15 of alteredFlags[2] only when the text
        /// differs.
        /// </summary>
        public String description;

        // load pattern index per month and day of week
        public byte[,] loadPatternIndex;

        // all load patterns used in this year
        public ArrayList loadPatternsUsed;

        /// <summary>
        /// Weekday variation per month, indexed 0 to 11; GetLoadVariationForDate reads it for the
        /// first five days of the shifted week.
        /// </summary>
        public float[] loadVariationWeekdays;
        /// <summary>
        /// Weekend variation per month, read for shifted days 5 and 6.
        /// </summary>
        public float[] loadVariationWeekends;

        // temperature pattern index per month
        public byte[] tempPatternIndex;

        // humidity pattern index per month
        public byte[] humidPatternIndex;

        // temperature patterns used in this year
        public ArrayList tempPatternsUsed;

        // humidity patterns used in this year
        public ArrayList humidPatternsUsed;

        /// <summary>
        /// Weather variation per month, 0 to 11; a change sets bit 11 of that month's alteredFlags
        /// entry.
        /// </summary>
        public float[] weatherVariation;

        /// <summary>
        /// Deleting an entry only sets bit 0 of its flags, so holiday indexes stay stable until
        /// OptimizeHolidays removes the marked entries.
        /// </summary>
        public ArrayList holidays; // list of CLoadProfileDataHoliday

        /// <summary>
        /// Profile-wide bits; bit 0 is the deleted mark used by IsDeleted, SetDeleted and
        /// ResetDeleted, and Clear sets the whole value to zero.
        /// </summary>
        public UInt16 flags;

        /// <summary>
        /// Shifting right by 15 leaves 0 or 1, so the result is true exactly when bit 15 is set;
        /// index must be 0 to 11 or the array access throws.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsExtraBitSet(int index)
        {
            // extra bit is the top bit of Altered Flags.
            System.UInt16 af = alteredFlags[index];
            return ((byte)(af >> 15)) != 0;
        }
        /// <summary>
        /// ORs in 0x8000; every other bit of the month's mask is left as it was.
        /// </summary>
        public void SetExtraBit(int index)
        {
            // extra bit is the top bit of Altered Flags.
            alteredFlags[index] |= unchecked((System.UInt16)0x08000);
        }
        /// <summary>
        /// ANDs with the complement of 0x8000, so only bit 15 is cleared.
        /// </summary>
        public void ResetExtraBit(int index)
        {
            // extra bit is the top bit of Altered Flags.
            alteredFlags[index] &= unchecked((System.UInt16)(~0x08000));
        }

        /// <summary>
        /// One mask per month: bits 0 to 6 mark changed load patterns per day, bit 7 weekday and
        /// bit 8 weekend variation, bit 9 temperature, bit 10 humidity, bit 11 weather variation,
        /// and bit 15 is the extra bit, which in entry 0 stands for the whole profile, in entry 1
        /// for the name and in entry 2 for the description.
        /// </summary>
        public UInt16[] alteredFlags;

        /// <summary>
        /// Per-month masks shaped like alteredFlags; NeedsChecker reports whether any is nonzero,
        /// and MergeAlteredIntoChecker ORs changes into them.
        /// </summary>
        public UInt16[] verifyFlags;


        /// <summary>
        /// Sector fields are read and written only through their plain accessors; Clear does not
        /// reset them.
        /// </summary>
        public String m_strSectorDescription;

        /// <summary>
        /// Both constructors start this and m_sectorType at zero.
        /// </summary>
        public UInt16 m_sectorDataType;
        public UInt16 m_sectorType;

        /// <summary>
        /// Four sector lists that InitArrays creates empty and Clear leaves alone; the matching Get
        /// and Set methods turn them into and out of byte arrays.
        /// </summary>
        public ArrayList m_yearFactorTypesList;
        public Dictionary<string, CProfileSector> m_ProfileTypeList;
        public List<CInterruptionCost> m_InterruptionCostList;
        public List<CCompositeSector> m_compositeList;

        /// <summary>
        /// True when any bit of flag is set in flags, so a mask of several bits passes if just one
        /// of them is set.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsFlagSet(UInt16 flag)
        {
            return ((UInt16)(this.flags & flag) != 0);
        }

        /// <summary>
        /// Sets every bit of flag; the widening to UInt32 and narrowing back keep the result within
        /// 16 bits.
        /// </summary>
        public void SetFlag(UInt16 flag)
        {
            this.flags = (UInt16)((UInt32)this.flags | (UInt32)flag);
        }
        
        /// <summary>
        /// Clears every bit of flag and leaves the other bits of flags unchanged.
        /// </summary>
        public void ResetFlag(UInt16 flag)
        {
            this.flags = (UInt16)((UInt32)this.flags & ~(UInt32)flag);
        }
        
        /// <summary>
        /// InitArrays has to run before Copy so that the arrays and lists Copy fills already exist.
        /// </summary>
        public CLoadProfileData(CLoadProfileData src)
        {
            m_sectorDataType = 0;
            m_sectorType = 0;
            this.InitArrays();
            this.Copy(src);
        }

        /// <summary>
        /// Builds an empty profile: InitArrays allocates the 12-month arrays and lists, and Clear
        /// then sets every pattern index to 255 so that each slot starts as inherited.
        /// </summary>
        public CLoadProfileData()
        {
            m_strSectorDescription = string.Empty;
            m_sectorDataType = 0;
            m_sectorType = 0;
            this.InitArrays();
            this.Clear();
        }

        /// <summary>
        /// Sizes everything for 12 months and 7 days of the week; the other methods check arguments
        /// against 0 to 11 and 0 to 6 and depend on these sizes.
        /// </summary>
        void InitArrays()
        {
            loadPatternIndex = new byte[12, 7];
            loadVariationWeekdays = new float[12];
            loadVariationWeekends = new float[12];
            tempPatternIndex = new byte[12];
            humidPatternIndex = new byte[12];
            weatherVariation = new float[12];
            alteredFlags = new UInt16[12];
            verifyFlags = new UInt16[12];
            loadPatternsUsed = new ArrayList();
            tempPatternsUsed = new ArrayList();
            humidPatternsUsed = new ArrayList();
            holidays = new ArrayList();
            dbid = new RenvaRex.DBID();

            m_yearFactorTypesList = new ArrayList();
            m_ProfileTypeList = new Dictionary<string, CProfileSector>();
            m_InterruptionCostList = new List<CInterruptionCost>();
            m_compositeList = new List<CCompositeSector>();
        }

        /// <summary>
        /// Resets the yearly data: pattern indexes go to 255 (inherit), variations to zero, altered
        /// and verify masks to zero, and the three pattern lists and the holidays are emptied.
        /// Sector fields and sector lists are not reset.
        /// </summary>
        public void Clear()
        {
            dbid = new RenvaRex.DBID();
            profileName = String.Empty;
            description = String.Empty;
            flags = 0;
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    SetLoadPatternIndex(i, j, 255);
                }
                loadVariationWeekdays[i] = loadVariationWeekends[i] = 0F;
                tempPatternIndex[i] = humidPatternIndex[i] = 255;
                weatherVariation[i] = 0F;
                alteredFlags[i] = verifyFlags[i] = 0;
            }

            loadPatternsUsed.Clear();
            tempPatternsUsed.Clear();
            humidPatternsUsed.Clear();
            holidays.Clear();
        }

        // this function optimizes memory structure
        // it gets rid of unused patterns by reusing them.
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Optimize()
        {
            // oStruct counts how many slots refer to each name;
            // calculateNewIndexNumbersAndDeleteExtraPatterns then removes names no slot uses and
            // records a new index for each name it keeps, and the slot indexes are rewritten to
            // those numbers. A smaller list count is the only sign that names were removed, and
            // indexes are rewritten only in that case.
            CLoadProfileData_optimizeStruct oStruct = new CLoadProfileData_optimizeStruct();
            byte newI;
            int j, i, k;
            bool wasOptimized = false;

            uint plainPatternsUsed = (uint)loadPatternsUsed.Count;

            oStruct.resize(plainPatternsUsed);

            // determine count of each pattern in use
            for (i = 0; i < 12; i++)
            {
                for (j = 0; j < 7; j++)
                {
                    // Indexes at or past the list count that are not 255 are turned into 255 here,
                    // so the remap pass below sees only valid indexes or the inherit marker.
                    int valInt = loadPatternIndex[i, j];
                    if (valInt < (int)plainPatternsUsed)
                        oStruct.increment(valInt);
                    else
                        if (valInt != 255)
                            SetLoadPatternIndex(i, j, 255);
                }
            }

            oStruct.calculateNewIndexNumbersAndDeleteExtraPatterns(loadPatternsUsed);
            // Example: with five names of which only indexes 0 and 3 are used, the list shrinks,
            // and a slot holding 3 takes counts[3].newIndex as its new value.
            if (loadPatternsUsed.Count != plainPatternsUsed)
            {
                wasOptimized = true;
                for (i = 0; i < 12; i++)
                {
                    for (j = 0; j < 7; j++)
                    {
                        newI = loadPatternIndex[i, j];
                        if (newI < plainPatternsUsed)
                        {
                            newI = oStruct.counts[newI].newIndex;
                        }
                        else
                        {
                            // Anything not below the old count leaves this pass as 255.
                            newI = (byte)(newI == 255? newI : 255);
                        }

                        SetLoadPatternIndex(i, j, newI);
                    }
                }
            }

            // repeat for temperature
            uint plainTemperaturePatternsUsed = (uint)tempPatternsUsed.Count ;

            // The same helper is reused for temperature: it is resized to the new list length
            // before countPatterns reads the 12 monthly indexes.
            oStruct.resize(plainTemperaturePatternsUsed);
            oStruct.countPatterns(tempPatternIndex);
            oStruct.calculateNewIndexNumbersAndDeleteExtraPatterns(tempPatternsUsed);

            if (tempPatternsUsed.Count != plainTemperaturePatternsUsed)
            {
                wasOptimized = true;
                oStruct.updatePatternIndexNumbers(tempPatternIndex);
            }

            // repeat for humidity
            uint plainHumidityPatternsUsed = (uint)humidPatternsUsed.Count ;

            // Humidity follows the same steps as temperature, using its own list and monthly
            // indexes.
            oStruct.resize(plainHumidityPatternsUsed);
            oStruct.countPatterns(humidPatternIndex);
            oStruct.calculateNewIndexNumbersAndDeleteExtraPatterns(humidPatternsUsed);

            if (humidPatternsUsed.Count != plainHumidityPatternsUsed)
            {
                wasOptimized = true;
                oStruct.updatePatternIndexNumbers(humidPatternIndex);
            }

            // A removal in any of the three lists sets the profile bit, bit 15 of alteredFlags[0];
            // the per-month bits are not set.
            if (wasOptimized)
                SetExtraBit(0);

            return wasOptimized;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Minimize()
        {
            // Turns explicit slots back into inherited ones where that keeps the name they resolve
            // to. Each explicit index is set to 255 and the slot is resolved again; if the name
            // changed, the old index is put back. Each accepted change keeps that slot's resolved
            // name, so slots that inherit through it keep theirs too. Names that are no longer
            // referenced stay in the lists until Optimize runs.
            int i, j;
            int k;
            byte origValue;
            bool wasMinimized;
            wasMinimized = false;

            // try to get all values to inherit
            for (i = 0; i < 12; i++)
            {
                for (j = 0; j < 7; j++)
                {
                    if (loadPatternIndex[i, j] != 255)
                    {
                        origValue = loadPatternIndex[i, j];
                        String prevStr = GetLoadPattern(i, j);

                        // Example: month 0 has index 2 on both day 0 and day 1; clearing day 1
                        // makes GetLoadPattern scan back to day 0, find the same name, and leave
                        // day 1 at 255.
                        SetLoadPatternIndex(i, j, 255);
                        if (GetLoadPattern(i, j) != prevStr)
                            SetLoadPatternIndex(i, j, origValue);
                        else
                            wasMinimized = true;
                    }
                }
            }

            // Temperature and humidity inherit only from the previous month, so a month is cleared
            // when its name equals what the month before it resolves to.
            for (i = 0; i < 12; i++)
            {
                origValue = tempPatternIndex[i];
                if (origValue != 255)
                {
                    String prevStr = GetTempPattern(i);
                    tempPatternIndex[i] = 255;
                    if (GetTempPattern(i) != prevStr)
                        tempPatternIndex[i] = origValue;
                    else
                        wasMinimized = true;
                }
            }

            for (i = 0; i < 12; i++)
            {
                origValue = humidPatternIndex[i];
                if (origValue != 255)
                {
                    String prevStr = GetHumidPattern(i);
                    humidPatternIndex[i] = 255;
                    if (GetHumidPattern(i) != prevStr)
                        humidPatternIndex[i] = origValue;
                    else
                        wasMinimized = true;
                }
            }

            // Sets the profile bit only when at least one slot was cleared.
            if (wasMinimized)
                SetExtraBit(0);

            return wasMinimized;
        }

        /// <summary>
        /// Bit 0 of flags is the deleted mark; the cast to byte keeps the low byte, which contains
        /// that bit.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsDeleted()
        {
            return ((byte)(this.flags & 1) != 0);
        }

        public void SetDeleted()
        {
            this.flags |= 1;
        }
        public void ResetDeleted()
        {
            this.flags &= unchecked((UInt16)~1);
        }

        // Determine if any part of the profile was altered
        // after loading from file.
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsAltered()
        {
            return ((byte)(this.alteredFlags[0] >> 15) & 1) != 0;
        }

        // Set or unset alteration flags
        public void SetAltered()
        {
            SetExtraBit(0);
        }

        /// <summary>
        /// Sets all 16 bits of every month, including the extra bits that stand for profile, name
        /// and description in entries 0 to 2.
        /// </summary>
        public void SetAllAltered()
        {
            int i;

            for (i = 0; i < 12; i++)
                alteredFlags[i] = 0xFFFF;
        }
        /// <summary>
        /// Clears every month's mask, including the profile, name and description bits.
        /// </summary>
        public void ResetAltered()
        {
            int i;

            for (i = 0; i < 12; i++)
                alteredFlags[i] = 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool NeedsChecker()
        {
            // Stops at the first month whose verify mask is nonzero, and returns false only when
            // all 12 are zero.
            int i;
            bool retVal = false;

            for (i = 0; i < 12; i++)
            {
                retVal = (verifyFlags[i] != 0) ? true : false;
                if (retVal)
                    break;
            }
            return retVal;
        }

        public void SetNeedsChecker()
        {
            int i;
            for (i = 0; i < 12; i++)
                verifyFlags[i] = 0xFFFF;
        }
        public void ResetNeedsChecker()
        {
            int i;
            for (i = 0; i < 12; i++)
                verifyFlags[i] = 0;
        }

        // This function doesn't return status.
        public void MergeAlteredIntoChecker()
        {
            // ORs each month's altered bits into its verify mask; verify bits that are already set
            // stay set.
            int i;
            for (i = 0; i < 12; i++)
                verifyFlags[i] |= alteredFlags[i];
        }
        public void CopyCheckerIntoAltered()
        {
            // Overwrites each altered mask with the verify mask, so an altered bit that is not
            // also set in verify is lost.
            int i;
            for (i = 0; i < 12; i++)
                alteredFlags[i] = verifyFlags[i];
        }


        // Profile Name
        // Description

        public RenvaRex.DBID Id()
        {
            return dbid;
        }

        /// <summary>
        /// String.Compare here is culture-sensitive and case-sensitive, so a change of case alone
        /// counts; when the names differ, the name bit (bit 15 of alteredFlags[1]) and the profile
        /// bit are raised. The new value is stored in either case.
        /// </summary>
        public void SzalsaZoName(String name)
        {
            if (0 != String.Compare(profileName, name))
            {
                SetExtraBit(1);
                SetExtraBit(0);
            }

            profileName = name;
        }
        public String GzalsaZoName()
        {
            return profileName;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ProfileNameAltered()
        {
            return ((byte)(this.alteredFlags[1] >> 15) & 1) != 0;
        }

        /// <summary>
        /// Same scheme as SzalsaZoName, using bit 15 of alteredFlags[2] for the description.
        /// </summary>
        public void SetDescription(String name)
        {
            if (0 != String.Compare(description, name))
            {
                SetExtraBit(2);
                SetExtraBit(0);
            }

            description = name;
        }

        public String GetDescription()
        {
            return description;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool DescriptionAltered()
        {
            return ((byte)(this.alteredFlags[2] >> 15) & 1) != 0;
        }

        // Load Pattern Functions
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetLoadPattern(int monthIndex, int dayIndex, String name)
        {
            // The uint casts make negative indexes fail the range test along with values that are
            // too large. The index for the name comes from Module1.FindOrAddPattern over
            // loadPatternsUsed; only a real index change raises the profile bit and the day's bit
            // in the month mask, e.g. day 3 sets 1 << 3 = 0x0008. Returns true for any in-range
            // call, whether or not anything changed.
            if ((uint)monthIndex <= 11 && (uint)dayIndex <= 6)
            {
                UInt16[] af = this.alteredFlags;

                byte j;

                // try to locate this string in the array
                j = Module1.FindOrAddPattern(name, loadPatternsUsed);

                if (SetLoadPatternIndex(monthIndex, dayIndex, j))
                {
                    SetExtraBit(0);
                    af[monthIndex] |= (UInt16)(1u << dayIndex);
                }

                // Beyond 100 names Optimize runs, and it can renumber the index in every slot,
                // including the one just set.
                if ((uint)loadPatternsUsed.Count > 100u)
                    Optimize();
                return true;
            }

            return false;
        }

        public String GetLoadPattern(int monthIndex, int dayIndex)
        {
            // Resolves inheritance: scans from dayIndex back to day 0 for the first index below
            // the list count, and if none is found asks the previous month for the same dayIndex,
            // which repeats the scan there. Example: in month 2, day 4 holds 255 and day 3 holds
            // 1, so the result is loadPatternsUsed[1]; if days 0 to 4 of month 2 all hold 255,
            // month 1 is searched from day 4. Month 0 with no valid index gives an empty string.
            if ((uint)monthIndex <= 11 &&
                (uint)dayIndex <= 6)
            {
                int i;
                bool foundMatch;

                String retVal = String.Empty;

                foundMatch = false;

                int j;
                for (j = dayIndex; j >= 0; j--)
                {
                    i = this.loadPatternIndex[monthIndex, j];
                    if (i < this.loadPatternsUsed.Count)
                    {
                        retVal = (String)this.loadPatternsUsed[i];
                        foundMatch = true;
                        break;
                    }
                }

                if (!foundMatch)
                {
                    if (monthIndex > 0)
                        retVal = GetLoadPattern(monthIndex - 1, dayIndex);
                }

                return retVal;
            }

            return string.Empty;
        }

        // is this value copied from previous month?
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsLoadPatternInherited(int monthIndex,
            int dayIndex)
        {
            // True for 255 and for any stale index at or past the list count, the same slots
            // GetLoadPattern skips; out-of-range arguments give false.
            if ((uint)monthIndex <= 11 &&
                (uint)dayIndex <= 6)
            {
                bool inherited =
                    (loadPatternIndex[monthIndex, dayIndex] >=
                    loadPatternsUsed.Count) ? true : false;

                return inherited;
            }

            return false;
        }

        // has the value for this date been updated
        [return: MarshalAs(UnmanagedType.U1)]
        public bool LoadPatternAltered(int monthIndex, int dayIndex)
        {
            // Tests the day's bit, 0 to 6, in the month's mask; this is the bit SetLoadPattern
            // raises.
            if ((uint)monthIndex <= 11 &&
                (uint)dayIndex <= 6)
            {
                bool retVal = ((alteredFlags[monthIndex]
                    & (UInt16)(1 << dayIndex)) != 0) ? true : false;

                return retVal;
            }
            return false;
        }

        // Load Variation Functions
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetLoadVariation(int monthIndex,
                [MarshalAs(UnmanagedType.U1)] bool isWeekday, Single value)
        {
            // A changed weekday value sets bit 7 (0x80) and a changed weekend value sets bit 8
            // (0x100) of the month's mask, plus the profile bit. The value is stored either way,
            // an out-of-range month is ignored, and every path returns false.
            if ((uint)monthIndex <= 11)
            {
                if (isWeekday)
                {
                    if (loadVariationWeekdays[monthIndex] != value)
                    {
                        alteredFlags[monthIndex] |= 0x80;
                        SetExtraBit(0);
                    }
                    loadVariationWeekdays[monthIndex] = value;
                }
                else
                {
                    if (loadVariationWeekends[monthIndex] != value)
                    {
                        alteredFlags[monthIndex] |= 0x100;
                        SetExtraBit(0);
                    }
                    loadVariationWeekends[monthIndex] = value;
                }
            }

            return false;
        }

        public Single GetLoadVariation(
            int monthIndex, [MarshalAs(UnmanagedType.U1)] bool isWeekday)
        {
            Single retVal = (Single)0.0;

            // Out-of-range months return 0.
            if ((uint)monthIndex <= 11)
            {
                if (isWeekday)
                    retVal = loadVariationWeekdays[monthIndex];
                else
                    retVal = loadVariationWeekends[monthIndex];
            }

            return retVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool LoadVariationAltered(int monthIndex,
                    [MarshalAs(UnmanagedType.U1)] bool isWeekday)
        {
            bool retVal = false;

            // Reads bit 7 for weekdays and bit 8 for weekends, the bits SetLoadVariation sets.
            if ((uint)monthIndex <= 11)
            {
                if (isWeekday)
                    retVal = ((alteredFlags[monthIndex] >> 7) & 1) != 0;
                else
                    retVal = ((alteredFlags[monthIndex] >> 8) & 1) != 0;
            }

            return retVal;
        }

        public String GetLoadPatternForDate(int year, int month,
                            int day, int firstDayOfWeek)
        {
            // first look at the list of special holidays
            int i, itemCount;
            // month is 1-based. Holidays come first: the first entry that is not deleted and whose
            // date matches supplies its pattern. Otherwise the weekday is turned into a day index
            // counted from firstDayOfWeek and resolved through GetLoadPattern with inheritance.
            int zIndex;
            String retVal = String.Empty;
            CLoadProfileDataHoliday holStruct;
            bool foundMatch;
            foundMatch = false;

            itemCount = holidays.Count;
            for (i = 0; i < itemCount; i++)
            {
                holStruct = GetHolidayPtr(i);
                if (null != holStruct && !holStruct.Deleted() &&
                    holStruct.holiday.Matches((UInt16)year, (byte)month, (byte)day))
                {
                    retVal = holStruct.holidayPattern;
                    foundMatch = true;
                }
                  if (foundMatch)
                    break;
            }

            if (!foundMatch)
            {
                // Example: a day-of-week value of 3 with firstDayOfWeek 1 gives (3 + 6) % 7 = 2; a
                // value of 0 with firstDayOfWeek 1 gives 6, the last day of that week.
                zIndex = (LordelinHoliday.GetDayOfWeekForDate(year, month, day) +
                    (7 - firstDayOfWeek)) % 7;
                retVal = GetLoadPattern(month - 1, zIndex);
            }

            return retVal;
        }

        public float GetLoadVariationForDate(int year, int month,
            int day, int firstDayOfWeek)
        {
            // Uses the same shift as GetLoadPatternForDate but ignores holidays; shifted days 0 to
            // 4 read the weekday value, and 5 and 6 read the weekend value.
            int dayOfWeek;

            dayOfWeek = LordelinHoliday.GetDayOfWeekForDate(year, month, day);
            dayOfWeek = (dayOfWeek + (7 - firstDayOfWeek)) % 7;

            return GetLoadVariation(month - 1, (dayOfWeek < 5 ? true : false));
        }

        // Temperature Pattern Functions
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetTempPattern(int monthIndex, String name)
        {
            // Stores the month's index, and raises bit 9 (0x0200) and the profile bit only when
            // the index changes. Beyond 15 names Optimize compacts all three lists, and this
            // month's index may be renumbered.
            if ((uint)monthIndex <= 11)
            {
                Byte index;

                // try to locate this string in the array
                index = Module1.FindOrAddPattern(name, tempPatternsUsed);

                if (tempPatternIndex[monthIndex] != index)
                {
                    alteredFlags[monthIndex] |= 0x0200;
                    SetExtraBit(0);
                }

                // set the appropriate element of the temp pattern array
                tempPatternIndex[monthIndex] = index;

                if ((uint)tempPatternsUsed.Count > 15u)
                    Optimize();

                return true;
            }

            return false;
        }

        public String GetTempPattern(int monthIndex)
        {
            // An index not below the list count inherits from the previous month, recursively;
            // month 0 with no valid index gives an empty string.
            String patternName = String.Empty;
            if ((uint)monthIndex <= 11)
            {
                int index = tempPatternIndex[monthIndex];
                if (index < tempPatternsUsed.Count)
                {
                    patternName = (String)tempPatternsUsed[index];
                }
                else if (monthIndex > 0)
                    patternName = GetTempPattern(monthIndex-1);
            }
            return patternName;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsTempPatternInherited(int monthIndex)
        {
            // True for 255 or any stale index; an out-of-range month gives false.
            if ((uint)monthIndex <= 11)
                return (tempPatternIndex[monthIndex] >=
                    tempPatternsUsed.Count) ? true : false;

            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool TempPatternAltered(int monthIndex)
        {
            // Reads bit 9, the bit SetTempPattern sets.
            bool retVal = false;
            if ((uint)monthIndex <= 11)
                retVal = ((alteredFlags[monthIndex] >> 9) & 1) != 0;

            return retVal;
        }

        // humidity pattern functions
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetHumidPattern(int monthIndex, String name)
        {
            // Same scheme as SetTempPattern, using bit 10 (0x0400) and humidPatternsUsed.
            if ((uint)monthIndex <= 11)
            {
                Byte index;

                // try to locate this string in the array
                index = Module1.FindOrAddPattern(name, humidPatternsUsed);

                if (humidPatternIndex[monthIndex] != index)
                {
                    SetExtraBit(0);
                    alteredFlags[monthIndex] |= 0x0400;
                }

                // set the appropriate element of the humid pattern array
                humidPatternIndex[monthIndex] = index;

                if ((uint)humidPatternsUsed.Count > 15u)
                    Optimize();

                return true;
            }

            return false;
        }

        public String GetHumidPattern(int monthIndex)
        {
            // Inherits from the previous month in the same way as GetTempPattern.
            String patternName = String.Empty;
            if ((uint)monthIndex <= 11)
            {
                int index = humidPatternIndex[monthIndex];
                if (index < humidPatternsUsed.Count)
                {
                    patternName = (String)humidPatternsUsed[index];
                }
                else if (monthIndex > 0)
                    patternName = GetHumidPattern(monthIndex-1);
            }
            return patternName;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsHumidPatternInherited(int monthIndex)
        {
            // True for 255 or any stale index; an out-of-range month gives false.
            if ((uint)monthIndex <= 11)
                return (humidPatternIndex[monthIndex] >=
                    humidPatternsUsed.Count) ? true : false;

            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool HumidPatternAltered(int monthIndex)
        {
            // Reads bit 10, the bit SetHumidPattern sets.
            bool retVal = false;
            if ((uint)monthIndex <= 11)
                retVal = ((alteredFlags[monthIndex] >> 10) & 1) != 0;

            return retVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetWeatherVariation(int monthIndex, Single value)
        {
            // A changed value sets bit 11 (0x0800) and the profile bit; the value is stored either
            // way, and every path returns false.
            if ((uint)monthIndex <= 11)
            {
                if (weatherVariation[monthIndex] != value)
                {
                    alteredFlags[monthIndex] |= unchecked((System.UInt16)0x0800);
                    SetExtraBit(0);
                }
                weatherVariation[monthIndex] = value;
            }

            return false;
        }

        public Single GetWeatherVariation(int monthIndex)
        {
            Single retVal = (Single)0.0;

            // Out-of-range months return 0.
            if ((uint)monthIndex <= 11)
                retVal = weatherVariation[monthIndex];

            return retVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool WeatherVariationAltered(int monthIndex)
        {
            bool retVal = false;

            // Reads bit 11, the bit SetWeatherVariation sets.
            if ((uint)monthIndex <= 11)
                retVal = ((alteredFlags[monthIndex] >> 11) & 1) != 0;

            return retVal;
        }

        /// <summary>
        /// Zero, the same value Clear writes into every variation.
        /// </summary>
        public static Single DefaultLoadProfileVariation()
        {
            return 0.0F;
        }

        public int NumLoadPatternsUsed()
        {
            return loadPatternsUsed.Count;
        }

        public int NumTempPatternsUsed()
        {
            return tempPatternsUsed.Count;
        }

        public int NumHumidPatternsUsed()
        {
            return humidPatternsUsed.Count;
        }

        /// <summary>
        /// Raw index with no inheritance and no range check; arguments outside 12 by 7 make the
        /// array access throw IndexOutOfRangeException.
        /// </summary>
        public Byte GetLoadPatternIndex(int m, int d)
        {
            return loadPatternIndex[m, d];
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SetLoadPatternIndex(int m, int d, Byte newValue)
        {
            bool wasAltered = loadPatternIndex[m, d] == newValue ? false : true;
            loadPatternIndex[m, d] = newValue;
            return wasAltered;
        }

        public CLoadProfileDataHoliday GetHolidayPtr(int holidayIndex)
        {
            // Returns null for an index outside the list instead of throwing, so the holiday
            // accessors below turn a bad index into a default result or no action. Deleted entries
            // are still returned.
            CLoadProfileDataHoliday holStruct = null;

            if (holidayIndex >= 0 && holidayIndex < holidays.Count)
                holStruct = (CLoadProfileDataHoliday)holidays[holidayIndex];

            return holStruct;
        }

        public int NumHolidays()
        {
            return holidays.Count;
        }

        public int GetIndexOfHolidayName(String name)
        {
            // Only the search name is trimmed; stored descriptions are compared as they are, with
            // culture-sensitive, case-sensitive String.Compare. Returns the first match, deleted
            // or not, and -1 for a null, blank or unmatched name.
            int retVal = -1;
            if (name == null)
                return -1;

            String trimName = name.Trim();

            if (!String.IsNullOrEmpty(trimName))
            {
                int i;
                int l = holidays.Count;

                for (i = 0; i < l; i++)
                {
                    if (String.Compare(GetHolidayDescription(i), trimName) == 0)
                        retVal = i;
                    if (retVal >= 0)
                        break;
                }
            }

            return retVal;
        }

        public String GetHolidayPattern(int holidayIndex)
        {
            String retVal = String.Empty;

            CLoadProfileDataHoliday holStruct = GetHolidayPtr(holidayIndex);
            if (null != holStruct)
                retVal = holStruct.holidayPattern;

            return retVal;
        }

        public String GetHolidayDescription(int holidayIndex)
        {
            String retVal = String.Empty;

            CLoadProfileDataHoliday holStruct = GetHolidayPtr(holidayIndex);
            if (null != holStruct)
                retVal = holStruct.holiday.Description;

            return retVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetHolidayNextOccurance(int holidayIndex,
            UInt16* inOutYear, byte* inOutMonth, byte* inOutDay)
        {
            // Passes the caller's year, month and day pointers to the holiday's NextOccurance; for
            // an invalid index they are left untouched and false is returned.
            bool retVal = false;
            CLoadProfileDataHoliday holStruct = GetHolidayPtr(holidayIndex);

            if (null != holStruct)
                retVal = holStruct.holiday.NextOccurance(inOutYear,
                        inOutMonth, inOutDay);

            return retVal;
        }

        public LordelinHoliday GetHolidayStruct(int holidayIndex)
        {
            // Returns the stored holiday object itself, or null for an invalid index; changing the
            // returned object changes this profile's holiday.
            CLoadProfileDataHoliday holStruct = GetHolidayPtr(holidayIndex);

            LordelinHoliday retVal;

            if (null != holStruct)
                retVal = holStruct.holiday;
            else
                retVal = null;

            return retVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool HolidayPatternAltered(int holidayIndex)
        {
            // Bit 1 of the holiday's own alteredFlags, the bit SetHolidayPattern sets.
            bool retVal = false;

            CLoadProfileDataHoliday holStruct = GetHolidayPtr(holidayIndex);

            if (null != holStruct)
                retVal = ((holStruct.alteredFlags >> 1) & 1) != 0;

            return retVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool HolidayStructAltered(int holidayIndex)
        {
            // Bit 0 of the holiday's own alteredFlags, the bit SetHolidayStruct sets.
            bool retVal = false;

            CLoadProfileDataHoliday holStruct = GetHolidayPtr(holidayIndex);

            if (null != holStruct)
                retVal = ((holStruct.alteredFlags & 1) != 0);

            return retVal;
        }

        public void SetHolidayPattern(int holidayIndex, String name)
        {
            // A different name sets bit 1 (2) of the holiday's mask and the profile bit; the name
            // is stored either way, and an invalid index does nothing.
            CLoadProfileDataHoliday holStruct = GetHolidayPtr(holidayIndex);

            if (null != holStruct)
            {
                if (0 != String.Compare(holStruct.holidayPattern, name))
                {
                    holStruct.alteredFlags |= 2;
                    SetExtraBit(0);
                }
                holStruct.holidayPattern = name;
            }
        }

        public void SetHolidayStruct(int holidayIndex, LordelinHoliday holiday)
        {
            // Sets bit 0 and the profile bit on every call, without comparing the old and new
            // holiday.
            CLoadProfileDataHoliday holStruct = GetHolidayPtr(holidayIndex);

            
            if (null != holStruct)
            {
                holStruct.alteredFlags |= 0x01;
                holStruct.holiday = holiday;
                SetExtraBit(0);
            }
        }

        public int AddHoliday()
        {
            // Appends a new blank entry and returns its index, which is the count before the add.
            int retVal = holidays.Count;
            CLoadProfileDataHoliday holStruct = new CLoadProfileDataHoliday();
            holidays.Add(holStruct);
            return retVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool DeleteHoliday(int holidayIndex)
        {
            // Soft delete: sets bit 0 of the entry's flags and returns true only when that bit was
            // clear before. Example: flags 0 gives ~0 & 1 = 1, so true; a second call gives false.
            bool retVal = false;

            CLoadProfileDataHoliday holStruct = GetHolidayPtr(holidayIndex);
            if (null != holStruct)
            {
                UInt32 oldVal = holStruct.flags;
                retVal = ((~oldVal & 1) != 0);
                holStruct.flags |= 0x01;
            }
            return retVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsHolidayDeleted(int holidayIndex)
        {
            bool retVal = false;
            CLoadProfileDataHoliday holStruct = GetHolidayPtr(holidayIndex);
            if (null != holStruct)
            {
                retVal = ((holStruct.flags & 1) != 0);
            }

            return retVal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool OptimizeHolidays()
        {
            // Walks from the end so that RemoveAt does not shift entries not yet visited;
            // afterwards any holiday index a caller holds may refer to a different entry.
            int i;
            bool retVal = false;

            for (i = holidays.Count - 1; i >= 0; i--)
            {
                if (IsHolidayDeleted(i))
                {
                    holidays.RemoveAt(i);
                    retVal = true;
                }
            }

            return retVal;
        }

        // Replaces current holiday list with a copy of src holiday list
        // skipping items that are marked deleted;
        public void CopyHolidayData(CLoadProfileData src)
        {
            // Because deleted entries are skipped, indexes in the new list can differ from those
            // in the source. Each kept entry is a new object with the same field values, and its
            // holiday reference is shared with the source entry.
            holidays.Clear();

            for (int i = 0; i < src.holidays.Count; i++)
            {
                if (!src.IsHolidayDeleted(i))
                {
                    CLoadProfileDataHoliday other = (CLoadProfileDataHoliday)src.holidays[i];
                    CLoadProfileDataHoliday copy = new CLoadProfileDataHoliday();

                    copy.holiday = other.holiday;
                    copy.holidayPattern = other.holidayPattern;
                    copy.alteredFlags = other.alteredFlags;
                    copy.verifyFlags = other.verifyFlags;
                    copy.flags = other.flags;

                    holidays.Add(copy);
                }
            }
        }

        // this function makes a string list of all load/temp/humid patterns
        // used in this Load Profile
        public void AccumulateAllUsedPatterns(ArrayList patternList)
        {
            // Names already in patternList are left as they are; every entry of the three lists is
            // passed in, whether or not a slot still refers to it, and deleted holidays are
            // skipped.
            int i;
            int j;

            // load patterns phase
            for (i = 0; i < loadPatternsUsed.Count; i++)
                Module1.FindOrAddPattern((String)loadPatternsUsed[i], patternList);

            // temperature patterns phase
            for (i = 0; i < tempPatternsUsed.Count; i++)
                Module1.FindOrAddPattern((String)tempPatternsUsed[i], patternList);

            // humidity patterns phase
            for (i = 0; i < humidPatternsUsed.Count; i++)
                Module1.FindOrAddPattern((String)humidPatternsUsed[i], patternList);

            // now go through the list of special holidays
            int k;
            String patternName;
            for (i = 0; i < holidays.Count; i++)
            {
                if (!IsHolidayDeleted(i))
                {
                    patternName = String.Empty;
                    CLoadProfileDataHoliday holStruct = GetHolidayPtr(i);
                    if (null != holStruct)
                        patternName = holStruct.holidayPattern;
                    Module1.FindOrAddPattern(patternName, patternList);
                }
            }

            return;
        }

        public System.UInt16 GetSectorDataType() { return m_sectorDataType; }
        public void SetSectorDataType(System.UInt16 dataType) { m_sectorDataType = dataType; }

        public System.UInt16 GetSectorType() { return m_sectorType; }
        public void SetSectorType(System.UInt16 type) { m_sectorType = type; }

        public String GetSectorDescription() { return m_strSectorDescription; }
        public void SetSectorDescription(String desc) { m_strSectorDescription = desc; }

        public void GetYearFactorTypeList(ref byte[] data)
        {
            // Serializes m_yearFactorTypesList into data with BinaryFormatter. Exceptions are
            // caught and dropped, so after a failure data holds whatever reached the stream.
            // GetBuffer returns the stream's internal array, which can be longer than the bytes
            // written; the matching Set method reads one object graph and stops there.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            MemoryStream ms = new MemoryStream();

            try
            {
                bf.Serialize(ms, m_yearFactorTypesList);
            }
            catch (Exception e)
            {
            }

            data = ms.GetBuffer();
        }

        public void SetYearFactorTypeList(byte[] data)
        {
            // Rebuilds the list from bytes made by GetYearFactorTypeList. ProfileListBinder has to
            // accept every type in the stream; if it throws or the bytes are malformed, the
            // exception is dropped and the field keeps its previous list.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Binder = new ProfileListBinder();
            Stream inStream = new MemoryStream(data);

            try
            {
                m_yearFactorTypesList = (ArrayList)bf.Deserialize(inStream);
            }
            catch (Exception e)
            {
            }
        }

        public void GzalsaZoTypeList(ref byte[] data)
        {
            // Same scheme as GetYearFactorTypeList for m_ProfileTypeList; the dictionary's
            // comparer and its entries are written along with it.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            MemoryStream ms = new MemoryStream();

            try
            {
                bf.Serialize(ms, m_ProfileTypeList);
            }
            catch (Exception e)
            {
            }

            data = ms.GetBuffer();
        }

        public void SzalsaZoTypeList(byte[] data)
        {
            // Reverse of GzalsaZoTypeList; a successful read replaces the dictionary object
            // itself, so references to the old dictionary no longer follow the profile.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Binder = new ProfileListBinder();
            Stream inStream = new MemoryStream(data);

            try
            {
                m_ProfileTypeList = (Dictionary<string, CProfileSector>)bf.Deserialize(inStream);
            }
            catch (Exception e)
            {
            }
        }

        public void GetInterruptionCostList(ref byte[] data)
        {
            // Same scheme as GetYearFactorTypeList for m_InterruptionCostList.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            MemoryStream ms = new MemoryStream();

            try
            {
                bf.Serialize(ms, m_InterruptionCostList);
            }
            catch (Exception e)
            {
            }

            data = ms.GetBuffer();
        }

        public void SetInterruptionCostList(byte[] data)
        {
            // Reverse of GetInterruptionCostList, with the same binder and the same behaviour on
            // failure.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Binder = new ProfileListBinder();
            Stream inStream = new MemoryStream(data);

            try
            {
                m_InterruptionCostList = (List<CInterruptionCost>)bf.Deserialize(inStream);
            }
            catch (Exception e)
            {
            }
        }

        public void GetCompositeSectorList(ref byte[] data)
        {
            // Same scheme as GetYearFactorTypeList for m_compositeList.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            MemoryStream ms = new MemoryStream();

            try
            {
                bf.Serialize(ms, m_compositeList);
            }
            catch (Exception e)
            {
            }

            data = ms.GetBuffer();
        }

        public void SetCompositeSectorList(byte[] data)
        {
            // Reverse of GetCompositeSectorList, with the same binder and the same behaviour on
            // failure.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Binder = new ProfileListBinder();
            Stream inStream = new MemoryStream(data);

            try
            {
                m_compositeList = (List<CCompositeSector>)bf.Deserialize(inStream);
            }
            catch (Exception e)
            {
            }
        }

        public String GetCompositeSectorID(int iIndex)
        {
            // Reads the id through a new CCompositeSector built from the stored entry; an
            // out-of-range index gives null.
            if (iIndex >= 0 && iIndex < m_compositeList.Count)
                return (new CCompositeSector(m_compositeList[iIndex])).m_sectorId;
            else
                return null;
        }

        public int GetCompositeSectorGrowth(int iIndex)
        {
            // Reads m_percent the same way; an out-of-range index gives -1.
            if (iIndex >= 0 && iIndex < m_compositeList.Count)
                return (new CCompositeSector(m_compositeList[iIndex])).m_percent;
            else
                return -1;
        }

        public int GetCompositeSectorListCount() { return m_compositeList.Count; }

        // Static Globals
        static String xmlTag = "LordelinSectorProfile";
        /// <summary>
        /// Element and attribute names for the XML form of a profile; only the root tag is exposed,
        /// through XmlTag.
        /// </summary>
        static String xmlAttrID = "ID";
        static String xmlAttrSectorDatatype = "SectorDatatype";
        static String xmlAttrSectorType = "SectorType";
        static String xmlTagDesc = "Description";
        static String xmlTagLoadPattern = "LoadPattern";
        static String xmlAttrMonth = "Month";
        static String xmlAttrDay = "Day";
        static String xmlAttrPatternID = "Pattern";
        static String xmlTagLoadVariation = "LoadVariation";
        static String xmlAttrWeekday = "WeekdayValue";
        static String xmlAttrWeekend = "WeekendValue";
        static String xmlTagTempPattern = "TemperaturePattern";
        static String xmlTagHumidPattern = "HumidityPattern";
        static String xmlTagWeatherVariation = "WeatherVariation";
        static String xmlAttrValue = "Value";
        static String xmlTagHolidayPattern = "HolidayPattern";
        static String xmlTagInterruptionPattern = "Interruption";
        static String xmlTagMultiYearPattern = "MultiYear";
        static String xmlTagYearFactor = "YearFactor";
        static String xmlTagValue = "Value";
        static String xmlAttrIndex = "Index";
        static String xmlAttrV1 = "Value1";
        static String xmlTagYear = "Year";

        public static String XmlTag { get { return xmlTag; } }

        /// <summary>
        /// Nothing the class holds here needs releasing, so the override point is empty; Dispose()
        /// below calls it and then suppresses finalization.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Lets the stored sector lists be read back only as the types the Get methods write them
    /// with.
    /// </summary>
    sealed class ProfileListBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// Types that may appear in the streams the Get methods write: the list and dictionary
        /// types, the KeyValuePair entries and default equality comparers that Dictionary
        /// serialization writes, and the element classes.
        /// </summary>
        static readonly Type[] admitted = {
            typeof(ArrayList), typeof(Dictionary<string, CProfileSector>), typeof(Dictionary<int, CYearFactor>),
            typeof(KeyValuePair<string, CProfileSector>), typeof(KeyValuePair<int, CYearFactor>),
            EqualityComparer<string>.Default.GetType(), EqualityComparer<int>.Default.GetType(),
            typeof(List<CInterruptionCost>), typeof(List<CCompositeSector>),
            typeof(CProfileSector), typeof(CYearFactor), typeof(CInterruptionCost), typeof(CCompositeSector) };

        public override Type BindToType(string assemblyName, string typeName)
        {
            // Resolves the assembly-qualified name with Type.GetType; a name that does not resolve
            // gives null, which is not in the list, so it is rejected with SerializationException
            // like any other type outside the list. The throw ends Deserialize, and the Set
            // methods then keep their previous value.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (Array.IndexOf(admitted, type) < 0)
                throw new System.Runtime.Serialization.SerializationException(typeName);
            return type;
        }
    }

}
