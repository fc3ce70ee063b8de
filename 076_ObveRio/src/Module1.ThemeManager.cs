#define DEBUG

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using QuadeVex;

#pragma warning disable 109

internal unsafe partial class Module1
{
    // Returns the allocator unchanged.
    internal static std.aav* ConstructAllocator(std.aav* self)
    {
        return self;
    }

    // Zeroes the first, last and end pointers of the vector storage.
    internal static std.aaw* ConstructVectorValue(std.aaw* self, std.aav* allocator)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    // Returns the vector's allocator.
    internal static std.aax* GetVectorAllocator(std.aaw* self, std.aax* allocator)
    {
        return allocator;
    }

    // Number of elements that still fit without reallocation.
    internal static uint UnusedCapacity(std.aas* self)
    {
        // Elements are 44 bytes each; the difference between the end-of-storage pointer (offset 8)
        // and the last pointer (offset 4) divided by 44 gives the free slots. With first=1000,
        // last=1088, end=1176 this is 88/44 = 2.
        return (uint)((*(int*)((nint)self + 8) - *(int*)((nint)self + 4)) / 44);
    }

    // Number of elements in the vector.
    internal static uint Size(std.aas* self)
    {
        // Last pointer (offset 4) minus first pointer (offset 0), divided by the 44-byte element
        // size. With first=1000 and last=1088 the size is 2.
        return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 44);
    }

    // Maximum number of elements the vector can hold.
    internal static uint MaxSize(std.aas* self)
    {
        // The same element limit is used by CalculateGrowth, Allocate and every MaxAllocationSize
        // overload; changing one without the others lets growth ask for more than Allocate will
        // grant.
        return 97612893u;
    }

    // Destroys the elements in [_First, _Last).
    internal static void DestroyElements(std.aas* self, TagData* _First, TagData* _Last)
    {
        TagData* current;
        current = _First;
        // The range is half-open, so _Last itself is never destroyed; an empty range (_First ==
        // _Last) does nothing. The loop compares exactly, so _Last must be _First plus a whole
        // multiple of 44 or the walk never stops.
        while ((nint)current != (nint)_Last)
        {
            dfi(current);
            current = (TagData*)((nint)current + 44);
        }
    }

    // Computes the new capacity needed to hold at least _Count elements.
    internal static uint CalculateGrowth(std.aas* self, uint _Count)
    {
        uint result;
        {
            // Capacity is measured from the first pointer to the end-of-storage pointer, not from
            // the last pointer, so it includes unused slots.
            uint oldCapacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) / 44);
            uint half = oldCapacity >> 1;
            uint growth;
            // Growth is by half the old capacity. The test is written as a subtraction so that it
            // cannot wrap: adding half to oldCapacity first could overflow before the comparison.
            if (97612893u - half < oldCapacity)
            {
                // When adding half would go past the maximum, growth becomes 0, so the larger of 0
                // and _Count is chosen below and the vector grows only to the requested count.
                growth = 0;
            }
            else
            {
                growth = half + oldCapacity;
            }
            result = growth;
            uint newCapacity;
            // A capacity of 10 gives 10 + 5 = 15; if _Count is 12 the result is 15, if _Count is
            // 20 the result is 20. From an empty vector (capacity 0) the result is always _Count.
            if (result >= _Count)
            {
                newCapacity = result;
            }
            else
            {
                newCapacity = _Count;
            }
            result = newCapacity;
        }
        return result;
    }

    // Returns the allocator to use for a container copy.
    internal static std.aax* SelectAllocator(std.aax* self)
    {
        return self;
    }

    // Releases the storage at _Ptr.
    internal static void Deallocate(std.aax* self, TagData* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    // Zeroes the first, last and end pointers.
    internal static std.aba* ConstructVectorPointers(std.aba* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    // Return the container's capacity.
    internal static uint Capacity(std.aas* self)
    {
        return (uint)((*(int*)((nint)self + 8) - *(int*)self) / 44);
    }

    // Releases the storage at _Ptr.
    internal static void Deallocate(std.aav* self, TagData* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    // Allocate storage for _Count elements.
    internal static TagData* Allocate(std.aax* self, uint _Count)
    {
        void* memory;
        memory = null;
        // A request for zero elements returns null without calling eir, so a null result is only
        // an error when _Count is non-zero.
        if (_Count != 0)
        {
            // This check runs before the multiplication so that _Count * 44 cannot wrap a 32-bit
            // uint; above the limit memory stays null and the failure path below is taken.
            if (97612893u >= _Count)
            {
                memory = @new(_Count * 44);
            }
            if (null == memory)
            {
                // eir is reached both when the count is over the limit and when @new returns null.
                // The null return after it only matters if eir returns.
                eir();
                return null;
            }
        }
        return (TagData*)memory;
    }

    // return maximum possible allocation size
    internal static uint MaxAllocationSize(std.aax* self)
    {
        return 97612893u;
    }

    // Allocate storage for _Count elements.
    internal static TagData* Allocate(std.aav* self, uint _Count)
    {
        void* memory;
        memory = null;
        if (_Count != 0)
        {
            // This matches the check in the std.aax overload; both overloads have to keep the same
            // limit and element size.
            if (97612893u >= _Count)
            {
                memory = @new(_Count * 44);
            }
            if (null == memory)
            {
                eir();
                return null;
            }
        }
        return (TagData*)memory;
    }

    // Return maximum possible allocation size.
    internal static uint MaxAllocationSize(std.aav* _Al)
    {
        return 97612893u;
    }

    // Return maximum possible allocation size.
    internal static uint AllocatorTraitsMaxSize(std.aav* self)
    {
        return 97612893u;
    }

    // Adds two values, reporting an arithmetic overflow instead of wrapping.
    internal static int CheckedAdd(int tLeft, int tRight)
    {
        int result = 0;
        // The sum is checked before adding so that it never wraps. Only overflow past int.MaxValue
        // is detected: a negative tLeft paired with a large negative tRight is not tested against
        // int.MinValue.
        if (int.MaxValue - tLeft >= tRight)
        {
            result = tLeft + tRight;
        }
        else
        {
            // On overflow the result stays 0, and 0 is returned only if bps returns.
            bps(-2147024362);
        }
        return result;
    }

    internal static std.aas* ForwardVector(std.aas* _Arg)
    {
        return _Arg;
    }

    internal static TagData* ForwardValue(TagData* _Val)
    {
        return _Val;
    }

    // Constructs a copy of _Val at _Ptr, releasing _Ptr if construction fails.
    internal static void ConstructElement(std.aax* self, TagData* _Ptr, TagData* _Val)
    {
        TagData* allocated;
        allocated = _Ptr;
        var constructed = false;
        try
        {
            // With a null _Ptr no copy is made, but construction still counts as successful.
            if (null != _Ptr)
            {
                dfh(_Ptr, _Val);
            }
            // This flag is set only after dfh returns. If dfh throws, the finally block sees false
            // and releases the storage, so the caller must not free _Ptr again after an exception.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Ptr);
            }
        }
    }

    // Constructs a copy of _Val at _Ptr, releasing _Ptr if construction fails.
    internal static void ConstructElementCopy(std.aax* self, TagData* _Ptr, TagData* _Val)
    {
        TagData* allocated;
        allocated = _Ptr;
        var constructed = false;
        try
        {
            if (null != _Ptr)
            {
                dfh(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Ptr);
            }
        }
    }

    // Destroys the elements in [_First, _Last).
    internal static void DestroyRange(TagData* _First, TagData* _Last, std.aax* _Al)
    {
        TagData* current;
        current = _First;
        while ((nint)current != (nint)_Last)
        {
            dfi(current);
            current = (TagData*)((nint)current + 44);
        }
    }

    // Allocate storage for _Count elements.
    internal static TagData* AllocateElements(uint _Count, TagData* hint)
    {
        void* memory;
        memory = null;
        if (_Count != 0)
        {
            // Same limit and element size as the Allocate overloads; keep all three together.
            if (97612893u >= _Count)
            {
                memory = @new(_Count * 44);
            }
            if (null == memory)
            {
                eir();
                return null;
            }
        }
        return (TagData*)memory;
    }

    internal static TagData* ForwardArgument(TagData* _Arg)
    {
        return _Arg;
    }

    // Constructs a copy of _Val at _Ptr, releasing _Ptr if construction fails.
    internal static void ConstructElement(std.aav* _Al, TagData* _Ptr, TagData* _Val)
    {
        TagData* allocated;
        allocated = _Ptr;
        var constructed = false;
        try
        {
            if (null != _Ptr)
            {
                dfh(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Ptr);
            }
        }
    }

    internal static TagData* ForwardArgumentCopy(TagData* _Arg)
    {
        return _Arg;
    }

    // Constructs a copy of _Val at _Ptr, releasing _Ptr if construction fails.
    internal static void ConstructElementCopy(std.aav* _Al, TagData* _Ptr, TagData* _Val)
    {
        TagData* allocated;
        allocated = _Ptr;
        var constructed = false;
        try
        {
            if (null != _Ptr)
            {
                dfh(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Ptr);
            }
        }
    }

    // Iterator category of a TagData pointer range.
    internal static std._Nonscalar_ptr_iterator_tag PointerCategory(TagData* first, TagData* last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    // Destroys the elements in [_First, _Last).
    internal static void DestroyRange(TagData* _First, TagData* _Last, std.aax* _Al, std._Nonscalar_ptr_iterator_tag category)
    {
        TagData* current;
        current = _First;
        while ((nint)current != (nint)_Last)
        {
            dfi(current);
            current = (TagData*)((nint)current + 44);
        }
    }

    // Moves [_First, _Last) into uninitialized storage at _Dest.
    internal static TagData* UninitializedMove(TagData* _First, TagData* _Last, TagData* _Dest, std.aax* _Al)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        // The 0 passed here and in UninitializedCopy is the same, so move and copy go through the
        // same dhz path.
        return dhz(_First, _Last, _Dest, _Al, 0, category);
    }

    // Constructs a copy of _Val at _Ptr, releasing _Ptr if construction fails.
    internal static void ConstructElementMove(std.aav* self, TagData* _Ptr, TagData* _Val)
    {
        TagData* allocated;
        allocated = _Ptr;
        var constructed = false;
        try
        {
            if (null != _Ptr)
            {
                dfh(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Ptr);
            }
        }
    }

    // Constructs a copy of _Val at _Ptr, releasing _Ptr if construction fails.
    internal static void ConstructElementAt(std.aav* self, TagData* _Ptr, TagData* _Val)
    {
        TagData* allocated;
        allocated = _Ptr;
        var constructed = false;
        try
        {
            if (null != _Ptr)
            {
                dfh(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Ptr);
            }
        }
    }

    // Destroys the element at _Ptr.
    internal static void DestroyElement(std.aax* self, TagData* _Ptr)
    {
        dfi(_Ptr);
    }

    internal static TagData* UncheckedSource(TagData* _Src)
    {
        return _Src;
    }

    // Copies [_First, _Last) into uninitialized storage at _Dest.
    internal static TagData* UninitializedCopy(TagData* _First, TagData* _Last, TagData* _Dest, std.aax* _Al)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return dhz(_First, _Last, _Dest, _Al, 0, category);
    }

    // Stores _Src in _Dest.
    internal static TagData** AssignPointer(TagData** _Dest, TagData* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    // Destroys the element at _Ptr.
    internal static void DestroyElement(std.aav* _Al, TagData* _Ptr)
    {
        dfi(_Ptr);
    }

    internal static TagData* NullElement(TagData* value)
    {
        return null;
    }

    // Destroys the element at _Ptr.
    internal static void DestroyElementAt(std.aav* self, TagData* _Ptr)
    {
        dfi(_Ptr);
    }

    // Constructs a copy of _Val at _Ptr, releasing _Ptr if construction fails.
    internal static void ConstructElementMove(std.aax* self, TagData* _Ptr, TagData* _Val)
    {
        TagData* allocated;
        allocated = _Ptr;
        var constructed = false;
        try
        {
            if (null != _Ptr)
            {
                dfh(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Ptr);
            }
        }
    }

    // Destructor for TagData, also freeing the memory when bit 0 of flags is set.
    internal static void* DeleteTagData(TagData* self, uint flags)
    {
        dfi(self);
        // Bit 0 of flags decides whether the memory is also released; with the bit clear only dfi
        // runs and the storage stays with the caller. The pointer is returned either way, even
        // when it has just been freed.
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    internal static TagData* ForwardElement(TagData* _Arg)
    {
        return _Arg;
    }

    // Constructs a copy of _Val at _Ptr, releasing _Ptr if construction fails.
    internal static void ConstructFromValue(std.aav* _Al, TagData* _Ptr, TagData* _Val)
    {
        TagData* allocated;
        allocated = _Ptr;
        var constructed = false;
        try
        {
            if (null != _Ptr)
            {
                dfh(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Ptr);
            }
        }
    }

    // Constructs a copy of _Val at _Ptr, releasing _Ptr if construction fails.
    internal static void ConstructFromArgument(std.aav* self, TagData* _Ptr, TagData* _Val)
    {
        TagData* allocated;
        allocated = _Ptr;
        var constructed = false;
        try
        {
            if (null != _Ptr)
            {
                dfh(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, _Ptr);
            }
        }
    }

    internal static void InitializeModule()
    {
        // bpn runs before ahs is set, so ahs stays false if bpn throws.
        bpn();
        ahs = true;
    }

    // Returns a pointer to the first occurrence of chMatch in pszBlock, or null if chMatch is not found
    internal static char* FindChar(char* pszBlock, [MarshalAs(UnmanagedType.U2)] char chMatch)
    {
        return wcschr(pszBlock, chMatch);
    }

    // Stores the Win32 color value in the feeder color.
    internal static ThemeFeederColor* SetFeederColor(ThemeFeederColor* self, uint color)
    {
        *(int*)self = (int)color;
        return self;
    }

    internal static IThemeManager* CreateThemeManager(IThemeOwner* Owner)
    {
        CThemes* themes;
        // 12 bytes are allocated for a CThemes; this size has to agree with the layout that dim
        // initialises and with the offset-4 field read by ColorToolBarSetup.
        themes = (CThemes*)@new(12u);
        CThemes* _Result;
        var constructed = false;
        try
        {
            if (null != themes)
            {
                // If @new returned null, dim is not called and null is returned as the manager.
                _Result = dim(themes, Owner);
            }
            else
            {
                _Result = null;
            }
            constructed = true;
        }
        finally
        {
            // The flag is only set once dim has returned; if dim throws, the raw block is released
            // here before the exception propagates, so no half-built CThemes is left behind.
            if (!constructed)
            {
                delete(themes);
            }
        }
        return (IThemeManager*)_Result;
    }

    // Passes the color tool bar settings on to the managed theme owner.
    internal static void ColorToolBarSetup(CThemes* self, int colorCodingIndex, int pageIndex,
        [MarshalAs(UnmanagedType.U1)] bool themeNameBoxEnabled,
        [MarshalAs(UnmanagedType.U1)] bool colorCodingBoxEnable)
    {
        // The managed owner is stored 4 bytes into CThemes. The call is skipped when dym reports
        // no owner, so the settings are dropped silently in that case.
        if (null != dym((abg*)((nint)self + 4)))
        {
            dyn((abg*)((nint)self + 4)).ColorToolBarSetup(colorCodingIndex, pageIndex, themeNameBoxEnabled,
                colorCodingBoxEnable);
        }
    }

    // Destructor for CTheme
    internal static void* DeleteTheme(CTheme* self, uint flags)
    {
        // Same contract as DeleteTagData: dja always runs, and the memory is freed only when bit 0
        // of flags is set.
        dja(self);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    // Copies the theme's colors as Win32 color values into Colors.
    internal static void GetThemeColors(CTheme* self, uint* Colors)
    {
        CTheme* theme;

        // The managed theme handle is 4 bytes into CTheme. Every accessor below reads it the same
        // way and checks it with dyr before using dys, returning a fixed default when it is
        // missing.
        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            Color color;
            System.Diagnostics.Debug.Assert(165 == dys((abh*)theme).Colors.Length, "Lengths should match.");
            // The caller must supply room for 165 uints. The loop stops at 165 even if the theme
            // holds more colours, so a longer list cannot overrun the buffer; a shorter list
            // leaves the rest of the buffer untouched. The assert only runs when DEBUG is defined,
            // which is true at the top of this file.
            for (int i = 0; i < dys((abh*)theme).Colors.Length && i < 165; i = i + 1)
            {
                color = dys((abh*)theme).Colors[i].Color;
                *(int*)(i * 4 + (nint)Colors) = ColorTranslator.ToWin32(color);
            }
        }
    }

    // returns the current Styles for the theme for this CTheme
    internal static void GetThemeStyles(CTheme* self, int* Styles)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            IThemePen pen;
            System.Diagnostics.Debug.Assert(165 == dys((abh*)theme).Colors.Length, "Lengths should match.");
            // Only the first 29 colour entries are treated as pens, so Styles needs room for 29
            // ints. An entry that is not an IThemePen leaves its slot in Styles unchanged in
            // release builds.
            for (int j = 0; j < 29; j = j + 1)
            {
                pen = dys((abh*)theme).Colors[j] as IThemePen;
                System.Diagnostics.Debug.Assert(null != pen, "The first entries in Colors should really be IThemePen.");
                if (null != pen)
                {
                    *(int*)(j * 4 + (nint)Styles) = (int)pen.Style;
                }
            }
        }
    }

    // returns the grid size for this theme.
    internal static int GetThemeGridSize(CTheme* self)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).GridSize;
        }
        // 16 is returned as the grid size when there is no theme.
        return 16;
    }

    // returns the grid style for this theme.
    internal static int GetThemeGridStyle(CTheme* self)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return (int)dys((abh*)theme).GridStyle;
        }
        return 0;
    }

    // return the map zooming transparent factor How transparent the map is when we as zooming in
    internal static int GetThemeZoomTransparency(CTheme* self)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).ZoomTransparency;
        }
        // 80 is returned when there is no theme.
        return 80;
    }

    // this method will find the enum number of the CGADGETEnergization which will return the type of
    // energization feeder this theme will use
    internal static int GetThemeEnergizedType(CTheme* self)
    {
        int energizedType = 0;
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            energizedType = dys((abh*)theme).GetEnergizedType();
        }
        return energizedType;
    }

    // Retrieve the count of totalitems that are kV based based on Theme
    internal static int GetThemeTotalkVBasedItems(CTheme* self)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).GetTotalkVBasedItems();
        }
        return 0;
    }

    // returns the kV value of the energization range based on the Theme and the index
    internal static float GetThemekVValueAtIndex(CTheme* self, int index)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).GetkVValueAtIndex(index);
        }
        return (float)0;
    }

    // returns the color specified to show the kV range based on the current Theme
    internal static uint GetThemekVColorAtIndex(CTheme* self, int index)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            // The value is cast to uint bit for bit, so native code receives the colour exactly as
            // the theme returned it.
            return (uint)dys((abh*)theme).GetkVColorAtIndex(index);
        }
        return 0;
    }

    // true if the phase tap will show as a background color based on the current Theme for the state of the phase
    // tap
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemePTShowAsBGColor(CTheme* self)
    {
        bool showAsBackground = false;
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            showAsBackground = dys((abh*)theme).PTShowAsBGColor();
        }
        return showAsBackground;
    }

    // true if the meters will show as a background color or should we outline them based on the current Theme
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeMetersShowAsBGColor(CTheme* self)
    {
        bool showAsBackground = false;
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            showAsBackground = dys((abh*)theme).MetersShowAsBGColor();
        }
        return showAsBackground;
    }

    // true if the relays will show as a background color or should we outline them based on the current Theme
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeRelaysShowAsBGColor(CTheme* self)
    {
        bool showAsBackground = false;
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            showAsBackground = dys((abh*)theme).RelaysShowAsBGColor();
        }
        return showAsBackground;
    }

    // Return true if the Theme wants the grounding elements to always show as a background color or if they should
    // change based on the Theme
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeGroundingElementsShowAsBGColor(CTheme* self)
    {
        bool showAsBackground = false;
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            showAsBackground = dys((abh*)theme).GroundingElementsShowAsBGColor();
        }
        return showAsBackground;
    }

    // Return enum word telling us whether the GroundSwitches will always show as a background color, never show as a
    // background color or it depends
    // on the type of symbol
    internal static int ThemeGroundSwitchShowAsBGColor(CTheme* self)
    {
        int showAsBackground = 0;
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            showAsBackground = dys((abh*)theme).GroundSwitchShowAsBGColor();
        }
        return showAsBackground;
    }

    // Return the type of symbol the Theme wants to be used for InstrumentTransformer, CapacitorBank and
    // FrequencyRelay
    internal static int ThemeInstrumentationElement(CTheme* self)
    {
        int symbolType = 0;
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            symbolType = dys((abh*)theme).InstrumentationElement();
        }
        return symbolType;
    }

    // Depending on HandledArea1, 2 or 3 the theme holds 3 different background colors for the PT.
    internal static uint GetThemeAreaBasedColorAtIndex(CTheme* self, int index)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return (uint)dys((abh*)theme).GetAreaBasedColorAtIndex(index);
        }
        return 0;
    }

    // returns theme data related to the Feeders currently for unselected transparencies.
    internal static void GetThemeFeederOption(CTheme* self, ThemeFeederOption* option)
    {
        BELMEREXFeederOptionData pxFeederOptionData;
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            // When there is no feeder option data, or no theme, the option is left as the caller
            // set it; only the first float, the unselected transparency, is written.
            pxFeederOptionData = dys((abh*)theme).FeederBasedOption();
            if (null != pxFeederOptionData)
            {
                *(float*)option = pxFeederOptionData.fUnselectedTransparency;
            }
        }
    }

    // get all the layer based settings from the themes OLVLayerList
    internal static void GetThemeOLVLayers(CTheme* self, ThemeOLVLayer* OLVLayers)
    {
        ThemeOLVLayer* entry;
        OLVLayerList layers;
        OLVLayer layer;
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            layers = dys((abh*)theme).OLVLayers;
            // The layers are copied only when there are exactly 18; any other count leaves the
            // whole buffer untouched rather than writing part of it. The caller must provide 18
            // entries of 16 bytes each.
            if (null != layers && 18 == layers.Count)
            {
                int i = 0;
                if (i < layers.Count)
                {
                    // The cursor starts 8 bytes into the first entry and fields are written
                    // relative to it: Show at entry+0, Transparency at +4, ZoomLevel at +8, Print
                    // at +12. Each step advances 16 bytes, so entry i starts at OLVLayers + 16*i.
                    entry = (ThemeOLVLayer*)((nint)OLVLayers + 8);
                    do
                    {
                        layer = layers[i];
                        *(bool*)((nint)entry - 8) = layer.Show;
                        *(float*)((nint)entry - 4) = layer.Transparency;
                        *(int*)entry = layer.ZoomLevel;
                        *(bool*)((nint)entry + 4) = layer.Print;
                        i = i + 1;
                        entry = (ThemeOLVLayer*)((nint)entry + 16);
                    } while (i < layers.Count);
                }
            }
        }
    }

    // get all the Symbol based settings from the themes OLVSymbolList
    internal static void GetThemeOLVSymbols(CTheme* self, ThemeOLVSymbol* OLVSymbols)
    {
        ThemeOLVSymbol* entry;
        OLVSymbolList symbols;
        OLVSymbol symbol;
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            symbols = dys((abh*)theme).OLVSymbols;
            // The symbols are copied only when there are exactly 11. The caller must provide 11
            // entries of 12 bytes each.
            if (null != symbols && 11 == symbols.Count)
            {
                int i = 0;
                if (i < symbols.Count)
                {
                    // Relative to the start of each 12-byte entry: Apply at +0, ZoomLevel at +4,
                    // Print at +8. Symbol i starts at OLVSymbols + 12*i.
                    entry = (ThemeOLVSymbol*)((nint)OLVSymbols + 8);
                    do
                    {
                        symbol = symbols[i];
                        *(bool*)((nint)entry - 8) = symbol.Apply;
                        *(int*)((nint)entry - 4) = symbol.ZoomLevel;
                        *(bool*)entry = symbol.Print;
                        i = i + 1;
                        entry = (ThemeOLVSymbol*)((nint)entry + 12);
                    } while (i < symbols.Count);
                }
            }
        }
    }

    // get all the Temporary Service State settings from the themes ServiceStateList
    internal static void GetThemeServiceStates(CTheme* self, ThemeServiceState* ServiceStates)
    {
        ThemeServiceState* entry;
        ServiceStateList states;
        ServiceState state;
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            states = dys((abh*)theme).ServiceStates;
            // The service states are copied only when there are exactly 10. The caller must
            // provide 10 entries of 12 bytes each.
            if (null != states && 10 == states.Count)
            {
                int i = 0;
                if (i < states.Count)
                {
                    // Relative to the start of each 12-byte entry: Apply at +0, Transparency (a
                    // float) at +4, Print at +8.
                    entry = (ThemeServiceState*)((nint)ServiceStates + 8);
                    do
                    {
                        state = states[i];
                        *(bool*)((nint)entry - 8) = state.Apply;
                        *(float*)((nint)entry - 4) = state.Transparency;
                        *(bool*)entry = state.Print;
                        i = i + 1;
                        entry = (ThemeServiceState*)((nint)entry + 12);
                    } while (i < states.Count);
                }
            }
        }
    }

    // Get the current Amperage deemed neutral based on the Current Theme
    internal static float GetThemeNeutralAmps(CTheme* self)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).GetNeutralAmps();
        }
        return 0;
    }

    // Get the index into GISSymbolsImageList that contains the Faulted Bus images
    internal static int GetThemeBusFaultedImageIndex(CTheme* self)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).GetBusFaultedImageIndex();
        }
        // Callers must check for -1 before using this value as an image index.
        return -1; // Bad Index
    }

    // Returns whether to use the Faulted Bus Image or not
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeUsesBusFaultedImage(CTheme* self)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).UsesBusFaultedImage();
        }
        return false; // OFF
    }

    // Get the Number format Range Index based on the defined theme Index must be in the acceptable range
    // PowerResultParameterModel_Count
    // aRange == 0 is lower value upper value is upper
    // number of Ranges must be the acceptable range
    // PowerResultParameterModel_Range_Count
    internal static int ThemePowerResultParameterRange(CTheme* self, int indexUnit, int rangeIndex)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).PowerResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    // Get the Number Flag to hide zero values format Range Index based on the defined theme Index must be in the
    // acceptable range PowerResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemePowerResultParameterHideZeroValues(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).PowerResultParameterHideZeroValues(indexUnit);
        }
        // With no theme, zero values are reported as hidden by default. The same is true of the
        // suppress-lagging-zeros flag for every parameter group.
        return true;
    }

    // Get the Number Flag to suppress lagging zeros format Range Index based on the defined theme Index must be in the
    // acceptable range PowerResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemePowerResultParameterSuppressLaggingZeros(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).PowerResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    // get the user defines range value as a float based on the theme Index must be in the acceptable range
    // PowerResultParameterModel_Count
    // aRange == 0 is lower value upper value is upper
    // number of Ranges must be the acceptable range
    // PowerResultParameterModel_Range_Count
    internal static float ThemePowerResultParameterRangeValue(CTheme* self, int indexUnit, int rangeIndex)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).PowerResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return (float)0;
    }

    // get the user defined font size Index must be in the acceptable range PowerResultParameterModel_Count
    internal static float ThemePowerResultParameterFontSize(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).PowerResultParameterFontSize(indexUnit);
        }
        // With no theme the font size is 8, and bold, italic and underline are all false; every
        // result parameter group uses these same defaults.
        return (float)8;
    }

    // Return the Flag for bold index must be in the acceptable range PowerResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemePowerResultParameterFontBold(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).PowerResultParameterFontBold(indexUnit);
        }
        return false;
    }

    // Return the Flag for italic index must be in the acceptable range PowerResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemePowerResultParameterFontItalic(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).PowerResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    // Return the Flag for underline index must be in the acceptable range PowerResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemePowerResultParameterFontUnderline(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).PowerResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    // Get the Number format Range Index based on the defined theme Index must be in the acceptable range
    // CurrentResultParameterModel_Count
    // aRange == 0 is lower value upper value is upper
    // number of Ranges must be the acceptable range
    // CurrentResultParameterModel_Range_Count
    internal static int ThemeCurrentResultParameterRange(CTheme* self, int indexUnit, int rangeIndex)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).CurrentResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    // Get the Number Flag to hide zero values format Range Index based on the defined theme Index must be in the
    // acceptable range CurrentResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeCurrentResultParameterHideZeroValues(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).CurrentResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    // Get the Number Flag to suppress lagging zeros format Range Index based on the defined theme Index must be in the
    // acceptable range CurrentResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeCurrentResultParameterSuppressLaggingZeros(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).CurrentResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    // get the user defines range value as a float based on the theme Index must be in the acceptable range
    // CurrentResultParameterModel_Count
    // aRange == 0 is lower value upper value is upper
    // number of Ranges must be the acceptable range
    // CurrentResultParameterModel_Range_Count
    internal static float ThemeCurrentResultParameterRangeValue(CTheme* self, int indexUnit, int rangeIndex)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).CurrentResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return (float)0;
    }

    // get the user defined font size Index must be in the acceptable range CurrentResultParameterModel_Count
    internal static float ThemeCurrentResultParameterFontSize(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).CurrentResultParameterFontSize(indexUnit);
        }
        return (float)8;
    }

    // Return the Flag for bold index must be in the acceptable range CurrentResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeCurrentResultParameterFontBold(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).CurrentResultParameterFontBold(indexUnit);
        }
        return false;
    }

    // Return the Flag for italic index must be in the acceptable range CurrentResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeCurrentResultParameterFontItalic(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).CurrentResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    // Return the Flag for underline index must be in the acceptable range CurrentResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeCurrentResultParameterFontUnderline(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).CurrentResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    // Get the Number format Range Index based on the defined theme Index must be in the acceptable range
    // VoltageResultParameterModel_Count
    // aRange == 0 is lower value upper value is upper
    // number of Ranges must be the acceptable range
    // VoltageResultParameterModel_Range_Count
    internal static int ThemeVoltageResultParameterRange(CTheme* self, int indexUnit, int rangeIndex)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).VoltageResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    // Get the Number Flag to hide zero values format Range Index based on the defined theme Index must be in the
    // acceptable range VoltageResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeVoltageResultParameterHideZeroValues(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).VoltageResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    // Get the Number Flag to suppress lagging zeros format Range Index based on the defined theme Index must be in the
    // acceptable range VoltageResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeVoltageResultParameterSuppressLaggingZeros(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).VoltageResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    // get the user defines range value as a float based on the theme Index must be in the acceptable range
    // VoltageResultParameterModel_Count
    // aRange == 0 is lower value upper value is upper
    // number of Ranges must be the acceptable range
    // VoltageResultParameterModel_Range_Count
    internal static float ThemeVoltageResultParameterRangeValue(CTheme* self, int indexUnit, int rangeIndex)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).VoltageResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return (float)0;
    }

    // get the user defined font size Index must be in the acceptable range VoltageResultParameterModel_Count
    internal static float ThemeVoltageResultParameterFontSize(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).VoltageResultParameterFontSize(indexUnit);
        }
        return (float)8;
    }

    // Return the Flag for bold index must be in the acceptable range VoltageResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeVoltageResultParameterFontBold(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).VoltageResultParameterFontBold(indexUnit);
        }
        return false;
    }

    // Return the Flag for italic index must be in the acceptable range VoltageResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeVoltageResultParameterFontItalic(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).VoltageResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    // Return the Flag for underline index must be in the acceptable range VoltageResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeVoltageResultParameterFontUnderline(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).VoltageResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    // Get the Number format Range Index based on the defined theme Index must be in the acceptable range
    // ImpedanceResultParameterModel_Count
    // aRange == 0 is lower value upper value is upper
    // number of Ranges must be the acceptable range
    // ImpedanceResultParameterModel_Range_Count
    internal static int ThemeImpedanceResultParameterRange(CTheme* self, int indexUnit, int rangeIndex)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).ImpedanceResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    // Get the Number Flag to hide zero values format Range Index based on the defined theme Index must be in the
    // acceptable range ImpedanceResultParameterModel_Count
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ThemeImpedanceResultParameterHideZeroValues(CTheme* self, int indexUnit)
    {
        CTheme* theme;

        theme = (CTheme*)((nint)self + 4);
        if (null != dyr((abh*)theme))
        {
            return dys((abh*)theme).ImpedanceResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }
}
