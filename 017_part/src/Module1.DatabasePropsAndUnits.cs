/*
 * Static helpers that work on native structures through raw pointers. InsData keeps a packed
 * 32-bit status word: the low 16 bits hold a service state, byte 2 holds an insert byte, and bits
 * 24 to 26 and bit 31 are single flags. Every InsData helper reads or writes that one word, so a
 * write by one helper, such as SetServiceState or SetInheritedFlags, changes what the others
 * report. The DBProp and HeavyProp members return fixed defaults, the OtiVariant helpers copy or
 * test raw bytes, and the unit and enumerated-property copy helpers each forward to one of two
 * shared routines and return the destination. The destroy helpers run a teardown call first and
 * free the object only when bit 0 of flags is set.
 */
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
    /// <summary>
    /// Updates byte 2 (bits 16-23) of the status word. Byte 2 is cleared only when ins is true and
    /// the service state in the low 16 bits is below 32. In every other case byte 2 is set to
    /// exactly 1: bits 17-23 are cleared and bit 16 is set. Example: with state 5 and ins true,
    /// byte 2 becomes 0x00. With state 40 and ins true, the else branch runs and byte 2 becomes
    /// 0x01. With ins false, byte 2 is always 0x01.
    /// </summary>
    internal static unsafe void
    SetInsertMode(InsData* self, [MarshalAs(UnmanagedType.U1)] bool ins)
    {
        // The word is read once, so the state test and the cleared value in the first branch come
        // from the same snapshot.
        uint bits = *(uint*)self;
        // -16711681 is ~0x00FF0000, which keeps everything except byte 2. -16646145 is
        // ~0x00FE0000, which clears bits 17-23 but keeps bit 16 before 65536 (0x10000) sets it.
        if (ins && (bits & 0xFFFFu) < 32u)
        {
            *(int*)self = ((int)bits & -16711681);
        }
        else
        {
            *(int*)self = (*(int*)self & -16646145);
            *(int*)self = (*(int*)self | 65536);
        }
    }

    /// <summary>
    /// Returns true only when all eight bits of byte 2 are zero (16711680 is 0x00FF0000). After
    /// SetInsertMode's else branch, or after SetServiceState forces byte 2 to 1, this reports
    /// false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsInsertClear(InsData* self)
    {
        return ((0 == (*(int*)self & 16711680)) ? (byte)1 : (byte)0) != 0;
    }

    /// <summary>
    /// Sets or clears bit 24 alone (16777216 is 0x01000000; -16777217 is its complement). All other
    /// bits, including the service state, are preserved.
    /// </summary>
    internal static unsafe void
    SetDirtyFlag(InsData* self, [MarshalAs(UnmanagedType.U1)] bool dirty)
    {
        if (dirty)
            *(int*)self = (*(int*)self | 16777216);
        else
            *(int*)self = (*(int*)self & -16777217);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsDirty(InsData* self)
    {
        // Shifts bit 24 down to position 0 and masks it, so only the flag written by SetDirtyFlag
        // affects the result.
        return ((byte)((uint)*(int*)self >> 24 & 1u)) != 0;
    }

    /// <summary>
    /// Despite the parameter name, this controls bit 25 (33554432 is 0x02000000), which IsModified
    /// reads. It does not control the dirty bit 24.
    /// </summary>
    internal static unsafe void
    SetModifiedFlag(InsData* self, [MarshalAs(UnmanagedType.U1)] bool dirty)
    {
        if (dirty)
            *(int*)self = (*(int*)self | 33554432);
        else
            *(int*)self = (*(int*)self & -33554433);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsModified(InsData* self)
    {
        // Reads bit 25 alone. SetInheritedFlags clears this bit when inheriting and sets it when
        // not.
        return ((byte)((uint)*(int*)self >> 25 & 1u)) != 0;
    }

    /// <summary>
    /// Reads bit 26. SetLockedFlag writes this bit, and both branches of SetInheritedFlags set it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsLocked(InsData* self)
    {
        return ((byte)((uint)*(int*)self >> 26 & 1u)) != 0;
    }

    /// <summary>
    /// Sets or clears bit 26 (67108864 is 0x04000000) without touching the other flags or the
    /// state.
    /// </summary>
    internal static unsafe void
    SetLockedFlag(InsData* self, [MarshalAs(UnmanagedType.U1)] bool dirty)
    {
        if (dirty)
            *(int*)self = (*(int*)self | 67108864);
        else
            *(int*)self = (*(int*)self & -67108865);
    }

    /// <summary>
    /// Replaces the low 16 bits with st and keeps the flag bits. If the new state is above 16, byte
    /// 2 is then forced to 1, just as in SetInsertMode's else branch. Example: st 20 gives byte 2 =
    /// 0x01, while st 10 leaves byte 2 as it was. SetInsertMode(true) clears byte 2 for states
    /// below 32, so for states 17 through 31 the final byte depends on which call ran last.
    /// </summary>
    internal static unsafe void
    SetServiceState(InsData* self, InsData.SERVICE_STATE st)
    {
        *(int*)self = (*(int*)self & -65536);
        *(int*)self = (int)((uint)*(int*)self | (uint)st);
        // The word is reread after the write, so the comparison sees the new state rather than the
        // old one.
        uint bits = *(uint*)self;
        if ((bits & 0xFFFFu) > 16u)
        {
            *(int*)self = ((int)bits & -16646145 | 65536);
        }
    }

    /// <summary>
    /// Returns the low 16 bits cast to the enum. Nothing here checks that the value is a defined
    /// member.
    /// </summary>
    internal static unsafe InsData.SERVICE_STATE
    GetServiceState(InsData* self)
    {
        return (InsData.SERVICE_STATE)(*(int*)self & 0xFFFF);
    }

    /// <summary>
    /// Tests bit 31. SetInheritedFlags sets this bit for inherited data and clears it otherwise.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsTopBitSet(InsData* self)
    {
        return ((byte)((uint)*(int*)self >> 31)) != 0;
    }

    /// <summary>
    /// Rewrites bits 24-26 and bit 31 as a group and leaves bits 27-30 and the low 24 bits
    /// unchanged. Inheriting leaves the word locked, not dirty, not modified and with the top bit
    /// set. Not inheriting sets dirty, modified and locked, and clears the top bit.
    /// </summary>
    internal static unsafe void
    SetInheritedFlags(InsData* self, [MarshalAs(UnmanagedType.U1)] bool inher)
    {
        // -50331649 is ~0x03000000, which clears bits 24 and 25. -2080374784 is 0x84000000, which
        // sets bits 26 and 31. In the else branch, 0x78FFFFFF clears bits 24-26 and 31, and
        // 117440512 (0x07000000) then sets bits 24-26.
        if (inher)
        {
            *(int*)self = ((*(int*)self & -50331649) | -2080374784);
        }
        else
        {
            *(int*)self = (*(int*)self & 0x78FFFFFF);
            *(int*)self = (*(int*)self | 117440512);
        }
    }

    /// <summary>
    /// Passes only pdbl on to qtk. self is not read, so the outcome does not depend on which DBProp
    /// is given.
    /// </summary>
    internal static unsafe void
    ProcessIdLink(DBProp* self, IdLink* pdbl)
    {
        qtk(pdbl);
    }

    internal static unsafe void
    ExchangeDbData(DBProp* self, CDBExchange* exchange)
    {
    }

    /// <summary>
    /// Returns 0 for any link and argument without reading either.
    /// </summary>
    internal static unsafe int
    OnDbLink(DBProp* self, DBLink* fromLink, void* arg)
    {
        return 0;
    }

    internal static unsafe int
    GetStatusCode(DBProp* self)
    {
        return 0;
    }

    internal static unsafe int
    GetFlagsValue(DBProp* self)
    {
        return 0;
    }

    internal static unsafe int
    HandleCommand(DBProp* self, uint uCommand)
    {
        return 0;
    }

    /// <summary>
    /// Returns 2 for every parent window, subject and disableOK value. No window is created here.
    /// </summary>
    internal static unsafe long
    ShowPropertyDialog(DBProp* self, CWnd* parent, uint subject, [MarshalAs(UnmanagedType.U1)] bool disableOK)
    {
        return 2L;
    }

    internal static unsafe void
    SetComboBoxButton(DBProp* self, CMFCToolBarComboBoxButton* box)
    {
    }

    internal static unsafe void
    CopyPropFrom(DBProp* self, DBProp* p)
    {
    }

    internal static unsafe int
    GetPropCount(DBProp* self)
    {
        return 0;
    }

    internal static unsafe void
    SerializeProp(DBProp* self, CArchive* ar)
    {
    }

    internal static unsafe void
    ResetProp(DBProp* self)
    {
    }

    /// <summary>
    /// Reports success in both the pre-exchange and post-exchange passes without touching exchange.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    DoDataExchange(DBProp* self, CDBExchange* exchange, [MarshalAs(UnmanagedType.U1)] bool preExchange)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    ShouldExport(DBProp* self, [MarshalAs(UnmanagedType.U1)] bool exporting)
    {
        return true;
    }

    /// <summary>
    /// CanSerialize and CanDeserialize both return false for any archive.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    CanSerialize(DBProp* self, OtiArchive* archive)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    CanDeserialize(DBProp* self, OtiArchive* archive)
    {
        return false;
    }

    /// <summary>
    /// Returns true and leaves both defaultMap and fields unchanged, whatever the direction or
    /// phase.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    ApplyFieldFilter(DBProp* self, [MarshalAs(UnmanagedType.U1)] bool isGet, [MarshalAs(UnmanagedType.U1)] bool beforeFiltering, std.FieldMap* defaultMap, std.FieldMap* fields)
    {
        return true;
    }

    internal static unsafe uint
    GetDataVersion(DBProp* self)
    {
        return 0u;
    }

    internal static unsafe void
    RefreshProp(DBProp* self)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsReadOnlyProp(DBProp* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    ShouldTrackChanges(DBProp* self, [MarshalAs(UnmanagedType.U1)] bool btrack)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    HasPendingChanges(DBProp* self)
    {
        return false;
    }

    /// <summary>
    /// Hands fieldName to wzw and discards any result, then accepts every name.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    ValidateFieldName(DBProp* self, ATL.CStringKey* fieldName)
    {
        wzw(fieldName);
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsValidProp(DBProp* self)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    ExchangeVariant(DBProp* self, CVarExchange* exchange)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    ExchangeVariantValue(DBProp* self, CVarExchange* exchange)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    ExchangeVariantFlag(DBProp* self, CVarExchange* exchange)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    ExchangeVariantType(DBProp* self, CVarExchange* exchange)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    LoadFromArchive(DBProp* self, CArchive* arch)
    {
        return false;
    }

    /// <summary>
    /// GetMinValue and GetMaxValue both return 0.0f, so the reported range collapses to [0, 0].
    /// </summary>
    internal static unsafe float
    GetMinValue(DBProp* self)
    {
        return 0.0f;
    }

    internal static unsafe float
    GetMaxValue(DBProp* self)
    {
        return 0.0f;
    }

    internal static unsafe void
    ClearValue(DBProp* self)
    {
    }

    /// <summary>
    /// Always returns a null pointer, so a caller must check it before dereferencing.
    /// </summary>
    internal static unsafe uint*
    GetValuePointer(DBProp* self)
    {
        unchecked
        {
            return (uint*)0;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsEnabled(DBProp* self)
    {
        return true;
    }

    internal static unsafe void
    OnClosed(DBProp* self, [MarshalAs(UnmanagedType.U1)] bool bClosed)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsHidden(DBProp* self)
    {
        return false;
    }

    /// <summary>
    /// Returns false for both get and set without reading either field map.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    ExchangeFieldMap(DBProp* self, [MarshalAs(UnmanagedType.U1)] bool isGet, std.FieldMap* defFields, std.FieldMap* fields)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsRuleIndexValid(DBProp* self, OTIRULE_INDEX* index)
    {
        return false;
    }

    internal static unsafe void
    ResetState(DBProp* self)
    {
    }

    /// <summary>
    /// Reports false for every flag value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    HasFlag(DBProp* self, uint flag)
    {
        return false;
    }

    internal static unsafe void
    InitializeProp(DBProp* self)
    {
    }

    internal static unsafe void
    SetIndex(DBProp* self, int index)
    {
    }

    internal static unsafe void
    SetCount(DBProp* self, int count)
    {
    }

    /// <summary>
    /// Runs xbl on self first, so teardown sees the object while its memory is still allocated. Bit
    /// 0 of flags then decides whether the memory is freed. With bit 0 clear, the memory stays
    /// allocated for the caller to release or reuse.
    /// </summary>
    internal static unsafe void*
    DestroyDbProp(DBProp* self, uint flags)
    {
        xbl(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        // The same address is returned either way. After delete it points to freed memory and may
        // only be compared, never dereferenced.
        return (void*)self;
    }

    /// <summary>
    /// GetHeavyStatus returns 1, and GetHeavyCount and GetHeavyMode return 0, regardless of self.
    /// </summary>
    internal static unsafe int
    GetHeavyStatus(HeavyProp* self)
    {
        return 1;
    }

    internal static unsafe int
    GetHeavyCount(HeavyProp* self)
    {
        return 0;
    }

    internal static unsafe int
    GetHeavyMode(HeavyProp* self)
    {
        return 0;
    }

    /// <summary>
    /// Returns null for every property id, so lookups through this helper never find a match.
    /// </summary>
    internal static unsafe HeavyProp*
    FindHeavyProp(HeavyProp* self, uint prop)
    {
        unchecked
        {
            return (HeavyProp*)0;
        }
    }

    /// <summary>
    /// Same teardown-then-optional-free order as DestroyDbProp, with rdw as the teardown call.
    /// </summary>
    internal static unsafe void*
    DestroyHeavyProp(HeavyProp* self, uint flags)
    {
        rdw(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Copies exactly 24 bytes. memmove handles overlap, so assigning a variant to itself is
    /// harmless. The copy is shallow: any pointer held in those bytes ends up shared by both
    /// variants rather than duplicated.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe OtiVariant*
    AssignVariant(OtiVariant* self, OtiVariant* var)
    {
        memmove(self, var, 24ul);
        return self;
    }

    /// <summary>
    /// Byte-for-byte the same as AssignVariant and returns self, so both can be used
    /// interchangeably.
    /// </summary>
    internal static unsafe OtiVariant*
    CopyVariant(OtiVariant* self, OtiVariant* var)
    {
        memmove(self, var, 24ul);
        return self;
    }

    /// <summary>
    /// Compares the first 16-bit word, the same word ClearVariantType zeroes, with one constant.
    /// The Alias variants test exactly the same values as IsVariantType16403 and
    /// IsVariantType16387.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsVariantType16413(OtiVariant* self)
    {
        return ((*(ushort*)self == 16413) ? (byte)1 : (byte)0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsVariantType16386(OtiVariant* self)
    {
        return ((*(ushort*)self == 16386) ? (byte)1 : (byte)0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsVariantType16402(OtiVariant* self)
    {
        return ((*(ushort*)self == 16402) ? (byte)1 : (byte)0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsVariantType16403(OtiVariant* self)
    {
        return ((*(ushort*)self == 16403) ? (byte)1 : (byte)0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsVariantType16387(OtiVariant* self)
    {
        return ((*(ushort*)self == 16387) ? (byte)1 : (byte)0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsVariantTypeAlias16403(OtiVariant* self)
    {
        return ((*(ushort*)self == 16403) ? (byte)1 : (byte)0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsVariantType16388(OtiVariant* self)
    {
        return ((*(ushort*)self == 16388) ? (byte)1 : (byte)0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsVariantType16389(OtiVariant* self)
    {
        return ((*(ushort*)self == 16389) ? (byte)1 : (byte)0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsVariantTypeAlias16387(OtiVariant* self)
    {
        return ((*(ushort*)self == 16387) ? (byte)1 : (byte)0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsVariantType16408(OtiVariant* self)
    {
        return ((*(ushort*)self == 16408) ? (byte)1 : (byte)0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    IsVariantType16384(OtiVariant* self)
    {
        return ((*(ushort*)self == 16384) ? (byte)1 : (byte)0) != 0;
    }

    /// <summary>
    /// Zeroes only the 16-bit type word and always returns 0. The remaining bytes keep their old
    /// contents, and nothing they refer to is released here.
    /// </summary>
    internal static unsafe int
    OtiVariantClear(OtiVariant* v)
    {
        *(ushort*)v = 0;
        return 0;
    }

    internal static unsafe OtiVariant*
    InitVariant(OtiVariant* self)
    {
        // Reinterprets self as tagVARIANT for AfxVariantInit. This relies on the two types sharing
        // layout, as AsTagVariant's cast does. self is returned for chaining.
        AfxVariantInit((tagVARIANT*)self);
        return self;
    }

    /// <summary>
    /// Has the same effect as ResetVariantType and OtiVariantClear, except that nothing is
    /// returned.
    /// </summary>
    internal static unsafe void
    ClearVariantType(OtiVariant* self)
    {
        *(ushort*)self = 0;
    }

    internal static unsafe void
    ResetVariantType(OtiVariant* self)
    {
        *(ushort*)self = 0;
    }

    /// <summary>
    /// A pure reinterpretation with no copy. Writes through the returned pointer change self.
    /// ToTagVariant does the same.
    /// </summary>
    internal static unsafe tagVARIANT*
    AsTagVariant(OtiVariant* self)
    {
        return (tagVARIANT*)self;
    }

    internal static unsafe tagVARIANT*
    ToTagVariant(OtiVariant* self)
    {
        return (tagVARIANT*)self;
    }

    /// <summary>
    /// Delegates the whole copy to rge and returns self, so assignments can chain.
    /// </summary>
    internal static unsafe OtiField*
    CopyField(OtiField* self, OtiField* @ref)
    {
        rge(self, @ref);
        return self;
    }

    /// <summary>
    /// ORs in a single bit. Example: revtoset 3 ORs in 8, so 0b0001 becomes 0b1001. C# uses only
    /// the low 5 bits of an int shift count, so 32 acts like 0 and 33 like 1. A value of 31 sets
    /// 0x80000000.
    /// </summary>
    internal static unsafe void SetDataRev(uint* datarevs, int revtoset)
    {
        *datarevs |= (uint)(1 << revtoset);
    }

    /// <summary>
    /// ANDs with the complement of one bit. Example: revtoreset 3 turns 0b1111 into 0b0111. The
    /// same 5-bit shift masking applies as in SetDataRev.
    /// </summary>
    internal static unsafe void ResetDataRev(uint* datarevs, int revtoreset)
    {
        *datarevs &= ~(uint)(1 << revtoreset);
    }

    /// <summary>
    /// Returns 0 whether or not validate is nonzero.
    /// </summary>
    internal static unsafe int
    GetPropertyFlags(OtiProperty* self, int validate)
    {
        return 0;
    }

    /// <summary>
    /// Copies through the CEnumeratedProperty view with xdb, the route the cable and device-type
    /// copies below use, not the CUnits route used by the unit copies.
    /// </summary>
    internal static unsafe CUnitCategories*
    CopyUnitCategories(CUnitCategories* self, CUnitCategories* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    /// <summary>
    /// First of a run of unit copy helpers. Each casts both pointers to CUnits, calls xdh, and
    /// returns self for chaining. Only what xdh copies through the CUnits view is transferred.
    /// </summary>
    internal static unsafe CTimeUnits*
    CopyTimeUnits(CTimeUnits* self, CTimeUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CVoltageUnits*
    CopyVoltageUnits(CVoltageUnits* self, CVoltageUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    /// <summary>
    /// The Ex type takes the same CUnits path as CopyVoltageUnits, so both copy identical base
    /// data.
    /// </summary>
    internal static unsafe CVoltageUnitsEx*
    CopyVoltageUnitsEx(CVoltageUnitsEx* self, CVoltageUnitsEx* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CImpedanceUnits*
    CopyImpedanceUnits(CImpedanceUnits* self, CImpedanceUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CVoltageAngleUnits*
    CopyVoltageAngleUnits(CVoltageAngleUnits* self, CVoltageAngleUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CCurrentAngleUnits*
    CopyCurrentAngleUnits(CCurrentAngleUnits* self, CCurrentAngleUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CArcFlashBoundaryUnits*
    CopyArcFlashBoundaryUnits(CArcFlashBoundaryUnits* self, CArcFlashBoundaryUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CLocationDistanceUnits*
    CopyLocationDistanceUnits(CLocationDistanceUnits* self, CLocationDistanceUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CElevationUnits*
    CopyElevationUnits(CElevationUnits* self, CElevationUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CLinearSpeedUnits*
    CopyLinearSpeedUnits(CLinearSpeedUnits* self, CLinearSpeedUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CNetAccelerationUnits*
    CopyNetAccelerationUnits(CNetAccelerationUnits* self, CNetAccelerationUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CTractiveEffortUnits*
    CopyTractiveEffortUnits(CTractiveEffortUnits* self, CTractiveEffortUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CAccelerationResistanceUnits*
    CopyAccelerationResistanceUnits(CAccelerationResistanceUnits* self, CAccelerationResistanceUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CRollingResistanceUnits*
    CopyRollingResistanceUnits(CRollingResistanceUnits* self, CRollingResistanceUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CCurveResistanceUnits*
    CopyCurveResistanceUnits(CCurveResistanceUnits* self, CCurveResistanceUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CPowerFactorUnit*
    CopyPowerFactorUnit(CPowerFactorUnit* self, CPowerFactorUnit* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CLLengthUnits*
    CopyLLengthUnits(CLLengthUnits* self, CLLengthUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CVoltageDistortionUnit*
    CopyVoltageDistortionUnit(CVoltageDistortionUnit* self, CVoltageDistortionUnit* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CCurrentDistortionUnit*
    CopyCurrentDistortionUnit(CCurrentDistortionUnit* self, CCurrentDistortionUnit* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CTIFUnit*
    CopyTifUnit(CTIFUnit* self, CTIFUnit* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CGenFieldVoltageUnit*
    CopyGenFieldVoltageUnit(CGenFieldVoltageUnit* self, CGenFieldVoltageUnit* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CFrequencyUnits*
    CopyFrequencyUnits(CFrequencyUnits* self, CFrequencyUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CIncidentEnergyUnits*
    CopyIncidentEnergyUnits(CIncidentEnergyUnits* self, CIncidentEnergyUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CWorkDistanceUnits*
    CopyWorkDistanceUnits(CWorkDistanceUnits* self, CWorkDistanceUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CCostUnit*
    CopyCostUnit(CCostUnit* self, CCostUnit* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CAverageOutageDurationUnits*
    CopyAverageOutageDurationUnits(CAverageOutageDurationUnits* self, CAverageOutageDurationUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CAnnualOutrageDurationUnits*
    CopyAnnualOutageDurationUnits(CAnnualOutrageDurationUnits* self, CAnnualOutrageDurationUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CECOSTUnits*
    CopyEcostUnits(CECOSTUnits* self, CECOSTUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CIEARUnits*
    CopyIearUnits(CIEARUnits* self, CIEARUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CTorqueUnits*
    CopyTorqueUnits(CTorqueUnits* self, CTorqueUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CInertiaUnits*
    CopyInertiaUnits(CInertiaUnits* self, CInertiaUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CLoadingUnit*
    CopyLoadingUnit(CLoadingUnit* self, CLoadingUnit* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CSpeedUnits*
    CopySpeedUnits(CSpeedUnits* self, CSpeedUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CRHOUnits*
    CopyRhoUnits(CRHOUnits* self, CRHOUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CCurrentUnits*
    CopyCurrentUnits(CCurrentUnits* self, CCurrentUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    /// <summary>
    /// As with the voltage pair, the Ex type shares CopyCurrentUnits' path through xdh.
    /// </summary>
    internal static unsafe CCurrentUnitsEx*
    CopyCurrentUnitsEx(CCurrentUnitsEx* self, CCurrentUnitsEx* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CVARUnits*
    CopyVarUnits(CVARUnits* self, CVARUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CSolutionPrecisionUnits*
    CopySolutionPrecisionUnits(CSolutionPrecisionUnits* self, CSolutionPrecisionUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CUnitsLengthInchMeter*
    CopyLengthInchMeterUnits(CUnitsLengthInchMeter* self, CUnitsLengthInchMeter* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CInchMmUnits*
    CopyInchMmUnits(CInchMmUnits* self, CInchMmUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CMilsMmUnits*
    CopyMilsMmUnits(CMilsMmUnits* self, CMilsMmUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CInchCmUnits*
    CopyInchCmUnits(CInchCmUnits* self, CInchCmUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CMileKmUnits*
    CopyMileKmUnits(CMileKmUnits* self, CMileKmUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CFtMtrsUnits*
    CopyFtMtrsUnits(CFtMtrsUnits* self, CFtMtrsUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CMultAmpUnits*
    CopyMultAmpUnits(CMultAmpUnits* self, CMultAmpUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CPercentMultAmpUnits* CopyPercentMultAmpUnits(CPercentMultAmpUnits* self, CPercentMultAmpUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CVARhUnits*
    CopyVarhUnits(CVARhUnits* self, CVARhUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe ClbkgUnits* CopyClbkgUnits(ClbkgUnits* self, ClbkgUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CAmpsMultUnits*
    CopyAmpsMultUnits(CAmpsMultUnits* self, CAmpsMultUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CAmpsMultPcntUnits* CopyAmpsMultPcntUnits(CAmpsMultPcntUnits* self, CAmpsMultPcntUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CVoltsMultPcntUnits*
    CopyVoltsMultPcntUnits(CVoltsMultPcntUnits* self, CVoltsMultPcntUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CThermalAdjustableUnits* CopyThermalAdjustableUnits(CThermalAdjustableUnits* self, CThermalAdjustableUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CAmpereUnits* CopyAmpereUnits(CAmpereUnits* self, CAmpereUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CVAOhmUnits* CopyVaOhmUnits(CVAOhmUnits* self, CVAOhmUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CSecCycleUnits* CopySecCycleUnits(CSecCycleUnits* self, CSecCycleUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    internal static unsafe CThermalEnergyUnits* CopyThermalEnergyUnits(CThermalEnergyUnits* self, CThermalEnergyUnits* source)
    {
        xdh((CUnits*)self, (CUnits*)source);
        return self;
    }

    /// <summary>
    /// Returns self without reading source, so the destination keeps its previous contents.
    /// </summary>
    internal static unsafe ValueAttrBase*
    AssignValueAttr(ValueAttrBase* self, ValueAttrBase* source)
    {
        return self;
    }

    /// <summary>
    /// Narrows the double result to float. Magnitudes beyond float range become infinity, and
    /// digits past about seven significant figures are rounded away.
    /// </summary>
    internal static unsafe float ToFloatInvariant(char* str)
    {
        return (float)ToDoubleInvariant(str);
    }

    /// <summary>
    /// Like AssignValueAttr, source is ignored and the destination is returned unchanged.
    /// </summary>
    internal static unsafe NORRITIX_Translate*
    AssignTranslate(NORRITIX_Translate* self, NORRITIX_Translate* source)
    {
        return self;
    }

    /// <summary>
    /// Reinterprets the vector as a ByteBuffer and widens sz to ulong, so the requested size
    /// reaches utm without loss.
    /// </summary>
    internal static unsafe void ResizeCabacVector(CABACCVEC* self, uint sz)
    {
        utm((ByteBuffer*)self, (ulong)sz);
    }

    /// <summary>
    /// Same teardown-then-optional-free sequence as the other destroy helpers, with xbv doing the
    /// teardown. The returned address is only valid to dereference when bit 0 was clear.
    /// </summary>
    internal static unsafe void*
    DestroyCableAccess(CableAccess* self, uint flags)
    {
        xbv(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return (void*)self;
    }

    /// <summary>
    /// Returns self's own address as uint*. Nothing is copied, so reads and writes act directly on
    /// the first bytes of the CableInfo.
    /// </summary>
    internal static unsafe uint*
    GetCableInfoData(CableInfo* self)
    {
        return (uint*)self;
    }

    /// <summary>
    /// Forwards the object and the name to xcu without any checks of its own.
    /// </summary>
    internal static unsafe void
    SetCableInfoName(CableInfo* self, ATL.CStringKey* cs)
    {
        xcu(self, cs);
    }

    /// <summary>
    /// Starts the run of enumerated-property copies. Each casts both sides to CEnumeratedProperty,
    /// calls xdb, and returns self.
    /// </summary>
    internal static unsafe DCCBTripDevice*
    CopyDccbTripDevice(DCCBTripDevice* self, DCCBTripDevice* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe DCBusMethodType*
    CopyBusMethodType(DCBusMethodType* self, DCBusMethodType* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe CCableEndConnectionType* CopyCableEndConnectionType(CCableEndConnectionType* self, CCableEndConnectionType* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe CStudyTypes*
    CopyStudyTypes(CStudyTypes* self, CStudyTypes* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe CCableJacketType*
    CopyCableJacketType(CCableJacketType* self, CCableJacketType* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe CCableType*
    CopyCableType(CCableType* self, CCableType* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe CCableSheathType*
    CopyCableSheathType(CCableSheathType* self, CCableSheathType* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe CCableArmorTypeEx*
    CopyCableArmorTypeEx(CCableArmorTypeEx* self, CCableArmorTypeEx* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe CCableShieldingType*
    CopyCableShieldingType(CCableShieldingType* self, CCableShieldingType* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe CDeviceType*
    CopyDeviceType(CDeviceType* self, CDeviceType* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe CTractionDayList* CopyTractionDayList(CTractionDayList* self, CTractionDayList* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe CTractionTimeStepList* CopyTractionTimeStepList(CTractionTimeStepList* self, CTractionTimeStepList* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe CTractionDeviceType*
    CopyTractionDeviceType(CTractionDeviceType* self, CTractionDeviceType* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe CTDLFDeviceType*
    CopyTdlfDeviceType(CTDLFDeviceType* self, CTDLFDeviceType* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }

    internal static unsafe CConduitType*
    CopyConduitType(CConduitType* self, CConduitType* source)
    {
        xdb((CEnumeratedProperty*)self, (CEnumeratedProperty*)source);
        return self;
    }
}
