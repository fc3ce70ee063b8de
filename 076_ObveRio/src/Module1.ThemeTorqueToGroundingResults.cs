/*
 * Connects native theme records to managed theme objects and supplies small helpers for contiguous
 * native buffers. Each result-format accessor reads a GCHandle value stored as an int at offset 4
 * of a CTheme. It forwards the call to the ThemeData that handle targets, or returns a fixed
 * default when the target is null. The ThemeManager and ThemeData root helpers create, retarget,
 * read and free such handle slots, and a slot must be created before it is read or assigned. The
 * buffer helpers keep a start pointer at offset 0, an end pointer at offset 4 and a limit pointer
 * at offset 8, and grow, walk, index and clear arrays of wide strings, 76-byte feeder records,
 * uints and theme pointers.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Like every accessor in this file, this decodes the int at c + 4 into a GCHandle twice: once
    /// through ThemeDataRootGet to test the target for null, and once through ThemeDataRootDeref to
    /// make the call. The two helpers run the same code, so the test covers the call unless the
    /// handle is retargeted in between.
    /// </summary>
    internal static unsafe bool ThemeTorqueResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        // A null target means no ThemeData is attached, and the method returns false, so an
        // unthemed record reports a non-italic font.
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).TorqueResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Falls back to false like the other font flags, so without ThemeData the result text is drawn
    /// without underline.
    /// </summary>
    internal static unsafe bool ThemeTorqueResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).TorqueResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// The unit index and range index are passed through unchanged. Without ThemeData the range is
    /// 0, which matches the 0F that ThemeInertiaResultParameterRangeValue returns for the same
    /// pair.
    /// </summary>
    internal static unsafe int ThemeInertiaResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).InertiaResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Unlike the font flags, this defaults to true, so records without ThemeData still hide zero
    /// results.
    /// </summary>
    internal static unsafe bool ThemeInertiaResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).InertiaResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Also defaults to true when the handle has no target, the same as HideZeroValues.
    /// </summary>
    internal static unsafe bool ThemeInertiaResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).InertiaResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// The float value for a range slot. With no ThemeData every slot reads 0F, whatever rangeIndex
    /// is.
    /// </summary>
    internal static unsafe float ThemeInertiaResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).InertiaResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0F;
    }

    /// <summary>
    /// 8F is the only fallback in each family that is neither zero nor a boolean. A caller that
    /// builds a font from this gets size 8 rather than 0 when no theme is attached.
    /// </summary>
    internal static unsafe float ThemeInertiaResultParameterFontSize(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).InertiaResultParameterFontSize(indexUnit);
        }
        return 8F;
    }

    /// <summary>
    /// Bold, italic and underline all default to false, giving a plain font when the handle target
    /// is null.
    /// </summary>
    internal static unsafe bool ThemeInertiaResultParameterFontBold(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).InertiaResultParameterFontBold(indexUnit);
        }
        return false;
    }

    internal static unsafe bool ThemeInertiaResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).InertiaResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    internal static unsafe bool ThemeInertiaResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).InertiaResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Weight results follow the same fallback table as the torque and inertia groups: Range 0,
    /// HideZeroValues true, SuppressLaggingZeros true, RangeValue 0F, FontSize 8F, and false for
    /// all three font flags.
    /// </summary>
    internal static unsafe int ThemeWeightResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).WeightResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Returns true on a null target, so a caller that skips zero weights does so even before a
    /// ThemeData is attached.
    /// </summary>
    internal static unsafe bool ThemeWeightResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).WeightResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    internal static unsafe bool ThemeWeightResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).WeightResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// The range index selects one of the thresholds kept by ThemeData. Without it, 0F comes back
    /// for any index.
    /// </summary>
    internal static unsafe float ThemeWeightResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).WeightResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0F;
    }

    /// <summary>
    /// Defaults to 8F, the same as every other FontSize accessor here.
    /// </summary>
    internal static unsafe float ThemeWeightResultParameterFontSize(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).WeightResultParameterFontSize(indexUnit);
        }
        return 8F;
    }

    internal static unsafe bool ThemeWeightResultParameterFontBold(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).WeightResultParameterFontBold(indexUnit);
        }
        return false;
    }

    internal static unsafe bool ThemeWeightResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).WeightResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    internal static unsafe bool ThemeWeightResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).WeightResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Angle results use the same forwarding pattern and the same fallback values as the families
    /// above. Changing a default here alone would make angle results look different from the others
    /// on unthemed records.
    /// </summary>
    internal static unsafe int ThemeAngleResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).AngleResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// The fallback is true, as with the other HideZeroValues accessors.
    /// </summary>
    internal static unsafe bool ThemeAngleResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).AngleResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    internal static unsafe bool ThemeAngleResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).AngleResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    internal static unsafe float ThemeAngleResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).AngleResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0F;
    }

    /// <summary>
    /// Falls back to 8F when the handle slot at c + 4 has no target.
    /// </summary>
    internal static unsafe float ThemeAngleResultParameterFontSize(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).AngleResultParameterFontSize(indexUnit);
        }
        return 8F;
    }

    internal static unsafe bool ThemeAngleResultParameterFontBold(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).AngleResultParameterFontBold(indexUnit);
        }
        return false;
    }

    internal static unsafe bool ThemeAngleResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).AngleResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    internal static unsafe bool ThemeAngleResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).AngleResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Loading results repeat the pattern: one null check on the ThemeData target, then a call
    /// forwarded with the same arguments.
    /// </summary>
    internal static unsafe int ThemeLoadingResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).LoadingResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Defaults to true, so zero loading values are hidden by default.
    /// </summary>
    internal static unsafe bool ThemeLoadingResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).LoadingResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    internal static unsafe bool ThemeLoadingResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).LoadingResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    internal static unsafe float ThemeLoadingResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).LoadingResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0F;
    }

    /// <summary>
    /// Returns 8F without ThemeData, which keeps font sizes consistent with the other result
    /// groups.
    /// </summary>
    internal static unsafe float ThemeLoadingResultParameterFontSize(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).LoadingResultParameterFontSize(indexUnit);
        }
        return 8F;
    }

    internal static unsafe bool ThemeLoadingResultParameterFontBold(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).LoadingResultParameterFontBold(indexUnit);
        }
        return false;
    }

    internal static unsafe bool ThemeLoadingResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).LoadingResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    internal static unsafe bool ThemeLoadingResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).LoadingResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// DeviceID results use the same range accessor shape. Range and RangeValue both take
    /// rangeIndex, and both return zero when nothing is attached.
    /// </summary>
    internal static unsafe int ThemeDeviceIDResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceIDResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// True by default, matching every other HideZeroValues accessor in this file.
    /// </summary>
    internal static unsafe bool ThemeDeviceIDResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceIDResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    internal static unsafe bool ThemeDeviceIDResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceIDResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    internal static unsafe float ThemeDeviceIDResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceIDResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0F;
    }

    /// <summary>
    /// Falls back to 8F when no ThemeData is attached.
    /// </summary>
    internal static unsafe float ThemeDeviceIDResultParameterFontSize(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceIDResultParameterFontSize(indexUnit);
        }
        return 8F;
    }

    internal static unsafe bool ThemeDeviceIDResultParameterFontBold(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceIDResultParameterFontBold(indexUnit);
        }
        return false;
    }

    internal static unsafe bool ThemeDeviceIDResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceIDResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    internal static unsafe bool ThemeDeviceIDResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceIDResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// DeviceGrounding results are the last family and keep the same default table: 0, true, true,
    /// 0F, 8F, false, false, false.
    /// </summary>
    internal static unsafe int ThemeDeviceGroundingResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceGroundingResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Defaults to true when the handle target is null.
    /// </summary>
    internal static unsafe bool ThemeDeviceGroundingResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceGroundingResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    internal static unsafe bool ThemeDeviceGroundingResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceGroundingResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    internal static unsafe float ThemeDeviceGroundingResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceGroundingResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0F;
    }

    /// <summary>
    /// Returns 8F without ThemeData, in line with the other families.
    /// </summary>
    internal static unsafe float ThemeDeviceGroundingResultParameterFontSize(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceGroundingResultParameterFontSize(indexUnit);
        }
        return 8F;
    }

    internal static unsafe bool ThemeDeviceGroundingResultParameterFontBold(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceGroundingResultParameterFontBold(indexUnit);
        }
        return false;
    }

    internal static unsafe bool ThemeDeviceGroundingResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceGroundingResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// The last font flag falls back to false like all the others.
    /// </summary>
    internal static unsafe bool ThemeDeviceGroundingResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        if (ThemeDataRootGet((abh*)((nint)c + 4)) != null)
        {
            return ThemeDataRootDeref((abh*)((nint)c + 4)).DeviceGroundingResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Counts the characters of a zero-terminated string of 2-byte units and hands the pointer and
    /// count to bgc. The terminator is not counted.
    /// </summary>
    internal static unsafe std.bq* WideStringAssign(std.bq* c, char* _Ptr)
    {
        char* _First;
        uint _Num;
        // An empty string, whose first unit is zero, gives a count of 0 without entering the scan
        // loop.
        if ((nuint)((int)*(short*)_Ptr) == 0)
        {
            _Num = 0;
        }
        else
        {
            _First = _Ptr;
            // The first unit is already known to be non-zero, so the loop steps past it before
            // testing. For "ab", _First moves to offset 2 and then to offset 4, where it finds the
            // zero and stops.
            do
            {
                _First = (char*)((nint)_First + 2);
            }
            while ((nuint)((int)*(short*)_First) != 0);
            // The distance in bytes is halved to get units. Four bytes between _Ptr and the
            // terminator gives _Num = 2.
            _Num = (uint)(((nint)_First - (nint)_Ptr) >> 1);
        }
        return bgc(c, _Ptr, _Num);
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and stores its value, narrowed to int, in the
    /// first word of c. A later ThemeManagerRootAssign sets the target without replacing the
    /// handle.
    /// </summary>
    [SecuritySafeCritical()]
    [DebuggerStepThrough()]
    internal static unsafe abg* ThemeManagerRootCreate(abg* c)
    {
        *(int*)c = (int)(IntPtr)GCHandle.Alloc(null);
        return c;
    }

    /// <summary>
    /// The same as the targetless overload, except that the handle is created already pointing at
    /// t.
    /// </summary>
    internal static unsafe abg* ThemeManagerRootCreate(abg* c, QuadeVex.ThemeManager t)
    {
        *(int*)c = (int)(IntPtr)GCHandle.Alloc(t);
        return c;
    }

    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe void ThemeManagerRootDestroy(abg* c)
    {
        IntPtr _Ptr;
        GCHandle _Handle;
        _Ptr = new IntPtr(*(int*)c);
        _Handle = (GCHandle)_Ptr;
        _Handle.Free();
        *(int*)c = 0;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe abg* ThemeManagerRootAssign(abg* c, QuadeVex.ThemeManager t)
    {
        IntPtr _ptr;
        GCHandle _handle;
        _ptr = new IntPtr(*(int*)c);
        _handle = (GCHandle)_ptr;
        _handle.Target = t;
        return c;
    }

    /// <summary>
    /// Copies only the target of r into c's own handle. The two slots keep separate handles that
    /// point at the same object, and each must still be destroyed on its own.
    /// </summary>
    internal static unsafe abg* ThemeManagerRootAssign(abg* c, abg* r)
    {
        IntPtr _Ptr;
        GCHandle _Handle;
        QuadeVex.ThemeManager t;
        t = ThemeManagerRootGet(r);
        _Ptr = new IntPtr(*(int*)c);
        _Handle = (GCHandle)_Ptr;
        _Handle.Target = t;
        return c;
    }

    [SecuritySafeCritical()]
    internal static unsafe QuadeVex.ThemeManager ThemeManagerRootGet(abg* c)
    {
        IntPtr _Ptr;
        GCHandle _Handle;
        _Ptr = new IntPtr(*(int*)c);
        _Handle = (GCHandle)_Ptr;
        return (QuadeVex.ThemeManager)_Handle.Target;
    }

    [SecuritySafeCritical()]
    internal static unsafe QuadeVex.ThemeManager ThemeManagerRootDeref(abg* c)
    {
        IntPtr _Ptr;
        GCHandle _Handle;
        _Ptr = new IntPtr(*(int*)c);
        _Handle = (GCHandle)_Ptr;
        return (QuadeVex.ThemeManager)_Handle.Target;
    }

    [SecuritySafeCritical()]
    [DebuggerStepThrough()]
    internal static unsafe abh* ThemeDataRootCreate(abh* c)
    {
        *(int*)c = (int)(IntPtr)GCHandle.Alloc(null);
        return c;
    }

    /// <summary>
    /// Creates the ThemeData handle with t as its target, so the accessors forward to t straight
    /// away.
    /// </summary>
    internal static unsafe abh* ThemeDataRootCreate(abh* c, QuadeVex.ThemeData t)
    {
        *(int*)c = (int)(IntPtr)GCHandle.Alloc(t);
        return c;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe void ThemeDataRootDestroy(abh* c)
    {
        IntPtr _Ptr;
        GCHandle _Handle;
        _Ptr = new IntPtr(*(int*)c);
        _Handle = (GCHandle)_Ptr;
        _Handle.Free();
        *(int*)c = 0;
    }

    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe abh* ThemeDataRootAssign(abh* c, QuadeVex.ThemeData t)
    {
        IntPtr _ptr;
        GCHandle _handle;
        _ptr = new IntPtr(*(int*)c);
        _handle = (GCHandle)_ptr;
        _handle.Target = t;
        return c;
    }

    /// <summary>
    /// Shares r's ThemeData target with c while keeping c's own handle. A null target in r clears
    /// c's target as well.
    /// </summary>
    internal static unsafe abh* ThemeDataRootAssign(abh* c, abh* r)
    {
        IntPtr _Ptr;
        GCHandle _Handle;
        QuadeVex.ThemeData t;
        t = ThemeDataRootGet(r);
        _Ptr = new IntPtr(*(int*)c);
        _Handle = (GCHandle)_Ptr;
        _Handle.Target = t;
        return c;
    }

    [SecuritySafeCritical()]
    internal static unsafe QuadeVex.ThemeData ThemeDataRootGet(abh* c)
    {
        IntPtr _Ptr;
        GCHandle _Handle;
        _Ptr = new IntPtr(*(int*)c);
        _Handle = (GCHandle)_Ptr;
        return (QuadeVex.ThemeData)_Handle.Target;
    }

    [SecuritySafeCritical()]
    internal static unsafe QuadeVex.ThemeData ThemeDataRootDeref(abh* c)
    {
        IntPtr _Ptr;
        GCHandle _Handle;
        _Ptr = new IntPtr(*(int*)c);
        _Handle = (GCHandle)_Ptr;
        return (QuadeVex.ThemeData)_Handle.Target;
    }

    /// <summary>
    /// Elements are 24 bytes apart from the start pointer stored in the first word. _Pos 3 gives
    /// start + 72. Nothing checks _Pos against the element count, so the caller must keep it in
    /// range.
    /// </summary>
    internal static unsafe std.bq* WideStringVectorElementAt(std.dw* c, uint _Pos)
    {
        return (std.bq*)(*(int*)c + _Pos * 24);
    }

    /// <summary>
    /// Zeroes the start, end and limit words, giving an empty vector in which Begin and End both
    /// yield null.
    /// </summary>
    internal static unsafe std.abi* FeederInfoVectorConstruct(std.abi* c)
    {
        *((void**)c) = null;
        *(((int*)((nint)c + 4))) = 0;
        *(((int*)((nint)c + 8))) = 0;
        return c;
    }

    /// <summary>
    /// All cleanup of the feeder vector is handed to dzr.
    /// </summary>
    internal static unsafe void FeederInfoVectorDestroy(std.abi* c)
    {
        dzr(c);
    }

    /// <summary>
    /// The begin iterator is the start pointer copied into d, which is returned so calls can be
    /// chained.
    /// </summary>
    internal static unsafe std.abj* FeederInfoVectorBegin(std.abi* c, std.abj* d)
    {
        *((ProjectSpecificFeederInfo**)d) = *((ProjectSpecificFeederInfo**)c);
        return d;
    }

    /// <summary>
    /// The end iterator is the end pointer at offset 4. It equals the begin iterator when the
    /// vector is empty.
    /// </summary>
    internal static unsafe std.abj* FeederInfoVectorEnd(std.abi* c, std.abj* d)
    {
        *((ProjectSpecificFeederInfo**)d) = *(((ProjectSpecificFeederInfo**)((nint)c + 4)));
        return d;
    }

    /// <summary>
    /// Appends one 76-byte record. The source may itself sit inside this vector, and the method
    /// handles that case separately.
    /// </summary>
    internal static unsafe void FeederInfoVectorPushBack(std.abi* c, ProjectSpecificFeederInfo* _Val)
    {
        ProjectSpecificFeederInfo* _First;
        ProjectSpecificFeederInfo* _Next;
        bool bVar1;
        uint _Myptr;
        nint _Index;
        ProjectSpecificFeederInfo* _Right;
        ProjectSpecificFeederInfo* _Left;
        ProjectSpecificFeederInfo* _Val_3;
        _Myptr = (uint)(*((ProjectSpecificFeederInfo**)((nint)c + 4)));
        // True only when start <= _Val < end, which means the source is an element of this same
        // buffer.
        if (!((nuint)_Val >= _Myptr) && !((uint)(*((ProjectSpecificFeederInfo**)c)) > (nuint)_Val))
        {
            bVar1 = true;
        }
        else
        {
            bVar1 = false;
        }
        if (bVar1)
        {
            // The source is saved as an index before dzq runs. A source at start + 152 gives index
            // 152 / 76 = 2.
            _Index = ((nint)_Val - (nint)(*((ProjectSpecificFeederInfo**)c))) / 76;
            // When the end pointer equals the limit at offset 8, dzq(c, 1) runs before any slot is
            // written.
            if (_Myptr == (uint)(*(((ProjectSpecificFeederInfo**)((nint)c + 8)))))
            {
                dzq(c, 1);
            }
            // The source address is rebuilt from the start pointer read after dzq. If dzq changed
            // the start, index 2 still reaches the third element.
            _Left = (ProjectSpecificFeederInfo*)(_Index * 76 + (nint)(*((ProjectSpecificFeederInfo**)c)));
            _Val_3 = *(((ProjectSpecificFeederInfo**)((nint)c + 4)));
            _Right = _Val_3;
            bool bVar2_catchMask = false;
            try
            {
                // If the end pointer is null, nothing is copied, but the end pointer is still
                // advanced by 76 after the try block.
                if (_Val_3 == null)
                {
                    bVar2_catchMask = true;
                }
                else
                {
                    // dik receives the destination slot at the current end and the source record.
                    dik(_Val_3, _Left);
                    bVar2_catchMask = true;
                }
            }
            finally
            {
                // The flag is set only after dik returns. The delete call therefore runs only when
                // dik throws, and the exception then continues upward.
                if (!bVar2_catchMask)
                {
                    delete(_Right, _Val_3);
                }
            }
            *(((ProjectSpecificFeederInfo**)((nint)c + 4))) = (ProjectSpecificFeederInfo*)((nint)(*(((ProjectSpecificFeederInfo**)((nint)c + 4)))) + 76);
        }
        else
        {
            // The source lies outside the buffer, so _Val is used directly and no index is needed.
            if (_Myptr == (uint)(*(((ProjectSpecificFeederInfo**)((nint)c + 8)))))
            {
                dzq(c, 1);
            }
            _First = *(((ProjectSpecificFeederInfo**)((nint)c + 4)));
            _Next = _First;
            bool bVar3_catchMask = false;
            try
            {
                if (_First == null)
                {
                    bVar3_catchMask = true;
                }
                else
                {
                    // Same copy step as the aliased branch, but from the caller's record.
                    dik(_First, _Val);
                    bVar3_catchMask = true;
                }
            }
            finally
            {
                if (!bVar3_catchMask)
                {
                    delete(_Next, _First);
                }
            }
            *(((ProjectSpecificFeederInfo**)((nint)c + 4))) = (ProjectSpecificFeederInfo*)((nint)(*(((ProjectSpecificFeederInfo**)((nint)c + 4)))) + 76);
        }
    }

    /// <summary>
    /// Returns the raw element pointer held by the iterator, without any bounds check.
    /// </summary>
    internal static unsafe ProjectSpecificFeederInfo* FeederInfoIteratorDeref(std.abj* c)
    {
        return *((ProjectSpecificFeederInfo**)c);
    }

    /// <summary>
    /// Advances by one 76-byte record, the same stride PushBack uses.
    /// </summary>
    internal static unsafe std.abj* FeederInfoIteratorIncrement(std.abj* c)
    {
        *((ProjectSpecificFeederInfo**)c) = (ProjectSpecificFeederInfo*)((nint)(*((ProjectSpecificFeederInfo**)c)) + 76);
        return c;
    }

    /// <summary>
    /// Compares only the stored pointers and is true when they differ. This is the loop test
    /// between a Begin and an End iterator.
    /// </summary>
    internal static unsafe bool FeederInfoIteratorNotEqual(std.abk* c, std.abk* _Right)
    {
        return (((*((ProjectSpecificFeederInfo**)c) == *((ProjectSpecificFeederInfo**)_Right)) ? 1 : 0) == 0);
    }

    /// <summary>
    /// Appends one uint using the same alias-aware scheme as the feeder vector, with a 4-byte
    /// stride and eac as the step run when the buffer is at its limit.
    /// </summary>
    internal static unsafe void UIntVectorPushBack(std.abd* c, uint* _Val)
    {
        uint* _First;
        uint* _Next;
        bool bVar1;
        uint _Myptr;
        nint _Index;
        uint* _Right;
        uint* _Left;
        uint* _Val_3;
        _Myptr = (uint)(*(((uint**)((nint)c + 4))));
        if (!((nuint)_Val >= _Myptr) && !((uint)(*((uint**)c)) > (nuint)_Val))
        {
            bVar1 = true;
        }
        else
        {
            bVar1 = false;
        }
        if (bVar1)
        {
            // The byte offset is shifted right by 2 to give an index. A source at start + 12 gives
            // index 3.
            _Index = ((nint)_Val - (nint)(*((uint**)c))) >> 2;
            if (_Myptr == (uint)(*(((uint**)((nint)c + 8)))))
            {
                eac(c, 1);
            }
            // Rebuilt from the start pointer read after eac, so the value is read from its slot in
            // the current buffer.
            _Left = (uint*)(_Index * 4 + (nint)(*((uint**)c)));
            _Val_3 = *(((uint**)((nint)c + 4)));
            _Right = _Val_3;
            bool bVar2_catchMask = false;
            try
            {
                // A null end pointer skips the store, yet the end still moves forward by one uint
                // afterwards.
                if (_Val_3 == null)
                {
                    bVar2_catchMask = true;
                }
                else
                {
                    *((uint*)_Val_3) = *((uint*)_Left);
                    bVar2_catchMask = true;
                }
            }
            finally
            {
                // The delete call runs only if the plain store above it fails, because the flag is
                // set right after the store.
                if (!bVar2_catchMask)
                {
                    delete(_Right, _Val_3);
                }
            }
            *(((uint**)((nint)c + 4))) = *(((uint**)((nint)c + 4))) + 1;
        }
        else
        {
            // For a source outside the buffer, the value is read from _Val once any eac call has
            // finished.
            if (_Myptr == (uint)(*(((uint**)((nint)c + 8)))))
            {
                eac(c, 1);
            }
            _First = *(((uint**)((nint)c + 4)));
            _Next = _First;
            bool bVar3_catchMask = false;
            try
            {
                if (_First == null)
                {
                    bVar3_catchMask = true;
                }
                else
                {
                    *((uint*)_First) = *((uint*)_Val);
                    bVar3_catchMask = true;
                }
            }
            finally
            {
                if (!bVar3_catchMask)
                {
                    delete(_Next, _First);
                }
            }
            *(((uint**)((nint)c + 4))) = *(((uint**)((nint)c + 4))) + 1;
        }
    }

    internal static unsafe std.abl* UIntVectorBegin(std.abd* c, std.abl* d)
    {
        *((uint**)d) = *((uint**)c);
        return d;
    }

    internal static unsafe std.abl* UIntVectorEnd(std.abd* c, std.abl* d)
    {
        *((uint**)d) = *(((uint**)((nint)c + 4)));
        return d;
    }

    /// <summary>
    /// The size is the byte distance from start to end divided by 4. Start 0x1000 and end 0x100C
    /// give 3.
    /// </summary>
    internal static unsafe uint UIntVectorSize(std.abd* c)
    {
        return (unchecked((uint)(*(((uint**)((nint)c + 4)))) - (uint)(*((uint**)c))) >> 2);
    }

    /// <summary>
    /// eiv runs first, then the end is reset to the start. The size becomes 0 while the start
    /// pointer stays as it was.
    /// </summary>
    internal static unsafe void UIntVectorClear(std.abd* c)
    {
        eiv((std._Container_base0*)c);
        *(((uint**)((nint)c + 4))) = *((uint**)c);
    }

    internal static unsafe uint* UIntIteratorDeref(std.abl* c)
    {
        // Returns the element address, which stays valid only while the buffer is not changed.
        return *((uint**)c);
    }

    /// <summary>
    /// Pointer arithmetic on uint* moves forward by one 4-byte element.
    /// </summary>
    internal static unsafe std.abl* UIntIteratorIncrement(std.abl* c)
    {
        *((uint**)c) = *((uint**)c) + 1;
        return c;
    }

    /// <summary>
    /// True when the two iterators point at different elements, and false at the end of a walk.
    /// </summary>
    internal static unsafe bool UIntIteratorNotEqual(std.abm* c, std.abm* _Right)
    {
        return (((*((uint**)c) == *((uint**)_Right)) ? 1 : 0) == 0);
    }

    /// <summary>
    /// Appends an ITheme pointer by copying its 4-byte value. The pattern matches
    /// UIntVectorPushBack, with eal run at the limit.
    /// </summary>
    internal static unsafe void ThemePointerVectorPushBack(std.abe* c, ITheme** _Val)
    {
        ITheme** _First;
        ITheme** _Next;
        bool bVar1;
        uint _Myptr;
        nint _Index;
        ITheme** _Right;
        ITheme** _Left;
        ITheme** _Val_3;
        _Myptr = (uint)(*(((ITheme***)((nint)c + 4))));
        // Detects a source that is an element of this vector, which is the case when start <= _Val
        // < end.
        if (!((nuint)_Val >= _Myptr) && !((uint)(*((ITheme***)c)) > (nuint)_Val))
        {
            bVar1 = true;
        }
        else
        {
            bVar1 = false;
        }
        if (bVar1)
        {
            // Keeps the source as an index across eal. A source at start + 8 gives index 2.
            _Index = ((nint)_Val - (nint)(*((ITheme***)c))) >> 2;
            if (_Myptr == (uint)(*(((ITheme***)((nint)c + 8)))))
            {
                eal(c, 1);
            }
            _Left = (ITheme**)(_Index * 4 + (nint)(*((ITheme***)c)));
            _Val_3 = *(((ITheme***)((nint)c + 4)));
            _Right = _Val_3;
            bool bVar2_catchMask = false;
            try
            {
                // A null end skips the copy, but the end is still advanced by 4 bytes afterwards.
                if (_Val_3 == null)
                {
                    bVar2_catchMask = true;
                }
                else
                {
                    *((int*)_Val_3) = *((int*)_Left);
                    bVar2_catchMask = true;
                }
            }
            finally
            {
                if (!bVar2_catchMask)
                {
                    delete(_Right, _Val_3);
                }
            }
            *(((ITheme***)((nint)c + 4))) = (ITheme**)((nint)(*(((ITheme***)((nint)c + 4)))) + 4);
        }
        else
        {
            if (_Myptr == (uint)(*(((ITheme***)((nint)c + 8)))))
            {
                eal(c, 1);
            }
            // For an outside source, the slot is the current end read after eal has run.
            _First = *(((ITheme***)((nint)c + 4)));
            _Next = _First;
            bool bVar3_catchMask = false;
            try
            {
                if (_First == null)
                {
                    bVar3_catchMask = true;
                }
                else
                {
                    *((int*)_First) = *((int*)_Val);
                    bVar3_catchMask = true;
                }
            }
            finally
            {
                if (!bVar3_catchMask)
                {
                    delete(_Next, _First);
                }
            }
            *(((ITheme***)((nint)c + 4))) = (ITheme**)((nint)(*(((ITheme***)((nint)c + 4)))) + 4);
        }
    }

    /// <summary>
    /// The count of 4-byte pointers between start and end. An 8-byte span gives 2.
    /// </summary>
    internal static unsafe uint ThemePointerVectorSize(std.abe* c)
    {
        return (unchecked((uint)(*(((ITheme***)((nint)c + 4)))) - (uint)(*((ITheme***)c))) >> 2);
    }

    /// <summary>
    /// Indexes from the start word with a 4-byte stride and no bounds check, so _Pos must be below
    /// ThemePointerVectorSize.
    /// </summary>
    internal static unsafe ITheme** ThemePointerVectorAt(std.abe* c, uint _Pos)
    {
        return (ITheme**)(*(int*)c + _Pos * 4);
    }

    /// <summary>
    /// Runs eiv and then moves the end back to the start. The pointed-to themes are left untouched.
    /// </summary>
    internal static unsafe void ThemePointerVectorClear(std.abe* c)
    {
        eiv((std._Container_base0*)c);
        *(((ITheme***)((nint)c + 4))) = *((ITheme***)c);
    }

    /// <summary>
    /// Empties the feeder buffer the same way: eiv first, then end = start, with the start pointer
    /// unchanged.
    /// </summary>
    internal static unsafe void FeederInfoVectorClear(std.abf* c)
    {
        eiv((std._Container_base0*)c);
        *(((ProjectSpecificFeederInfo**)((nint)c + 4))) = *((ProjectSpecificFeederInfo**)c);
    }
}
