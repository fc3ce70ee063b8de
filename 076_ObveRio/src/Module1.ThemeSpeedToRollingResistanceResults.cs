/*
 * Static accessors that read per-unit display settings for many kinds of result values from a
 * theme reached through a raw pointer: speed, time, arc flash boundary, angle, energy, location
 * distance, elevation, linear speed, net acceleration, tractive effort, acceleration resistance
 * and rolling resistance. Every method takes the same path. It moves the CTheme pointer four bytes
 * forward, casts it to abh*, and tests whether dyr gives null. Only if it does not, it calls dys
 * on that pointer and passes indexUnit, and rangeIndex where present, to the matching getter. If
 * dyr gives null, each method returns a fixed default instead: 0 for ranges, 0.0 for range values,
 * 8.0 for font sizes, false for bold, italic and underline, and true for hiding zero values and
 * suppressing lagging zeros. None of the methods keeps state, so they can be called in any order.
 */
using System.Runtime.InteropServices;

#region Module1
internal partial class Module1
{
	/// <summary>
	/// Reads the underline flag for speed results at indexUnit. Bool results carry U1 marshaling,
	/// so they cross to native code as one byte rather than the default four-byte Win32 BOOL.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dox(CTheme* c, int indexUnit)
    {
        // Casting to byte* first makes the +4 a four-byte step. With c at 1000, themePtr becomes
        // 1004, whereas arithmetic on CTheme* would move by four whole CTheme sizes. Every method
        // below repeats this same offset, so a change must be made in all of them.
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        // The null test uses dyr's result, while the getter is called on dys's result, two
        // separate calls on the same pointer.
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).SpeedResultParameterFontUnderline(indexUnit);
        // Fallback when dyr gives null: no underline. This is the same as a stored false, so a
        // caller cannot tell the two cases apart.
        return false;
    }
	/// <summary>
	/// Returns the int range entry at rangeIndex for time results of unit indexUnit, or 0 when dyr
	/// gives null. Both indices pass through unchanged, so what an out-of-range index does depends
	/// on the getter.
	/// </summary>
	internal static unsafe int doy(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TimeResultParameterRange(indexUnit, rangeIndex);
        return 0;
    }
	/// <summary>
	/// Reports whether time results hide zero values. Unlike the font flags, the default when dyr
	/// gives null is true, so zeros count as hidden in that case.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool doz(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TimeResultParameterHideZeroValues(indexUnit);
        return true;
    }
	/// <summary>
	/// Lagging-zero suppression for time results. Like the hide-zero flag, it falls back to true
	/// rather than false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dpa(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TimeResultParameterSuppressLaggingZeros(indexUnit);
        return true;
    }
	/// <summary>
	/// Takes the same two indices as doy but returns a float range value. It gives 0.0F when dyr
	/// gives null, in line with doy's 0.
	/// </summary>
	internal static unsafe float dpb(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TimeResultParameterRangeValue(indexUnit, rangeIndex);
        return 0.0F;
    }
	/// <summary>
	/// Font size for time results. The 8.0F fallback means callers get 8 rather than 0 when dyr
	/// gives null.
	/// </summary>
	internal static unsafe float dpd(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TimeResultParameterFontSize(indexUnit);
        return 8.0F;
    }
	/// <summary>
	/// Bold flag for time results at indexUnit, or false when dyr gives null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dpe(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TimeResultParameterFontBold(indexUnit);
        return false;
    }
	/// <summary>
	/// Italic flag for time results, falling back to false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dpf(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TimeResultParameterFontItalic(indexUnit);
        return false;
    }
	/// <summary>
	/// Underline flag for time results, with the same false fallback as dox.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dpg(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TimeResultParameterFontUnderline(indexUnit);
        return false;
    }
	/// <summary>
	/// Int range entry for arc flash boundary results. Returns 0 if dyr gives null, which matches a
	/// stored 0 entry.
	/// </summary>
	internal static unsafe int dph(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ArcFlashBoundaryResultParameterRange(indexUnit, rangeIndex);
        return 0;
    }
	/// <summary>
	/// Hide-zero-values flag for arc flash boundary results, defaulting to true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dpi(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ArcFlashBoundaryResultParameterHideZeroValues(indexUnit);
        return true;
    }
	/// <summary>
	/// Lagging-zero suppression for arc flash boundary results, also true by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dpj(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ArcFlashBoundaryResultParameterSuppressLaggingZeros(indexUnit);
        return true;
    }
	/// <summary>
	/// Float range value for arc flash boundary results, indexed like dph. The fallback is 0.0F.
	/// </summary>
	internal static unsafe float dpk(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ArcFlashBoundaryResultParameterRangeValue(indexUnit, rangeIndex);
        return 0.0F;
    }
	/// <summary>
	/// Font size for arc flash boundary results, with the same 8.0F fallback used by every
	/// font-size accessor here.
	/// </summary>
	internal static unsafe float dpm(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ArcFlashBoundaryResultParameterFontSize(indexUnit);
        return 8.0F;
    }
	/// <summary>
	/// Bold flag for arc flash boundary results, false when dyr gives null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dpn(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ArcFlashBoundaryResultParameterFontBold(indexUnit);
        return false;
    }
	/// <summary>
	/// Italic flag for arc flash boundary results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dpo(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ArcFlashBoundaryResultParameterFontItalic(indexUnit);
        return false;
    }
	/// <summary>
	/// Underline flag for arc flash boundary results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dpp(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ArcFlashBoundaryResultParameterFontUnderline(indexUnit);
        return false;
    }
	/// <summary>
	/// Int range entry at rangeIndex for angle results of unit indexUnit, or 0.
	/// </summary>
	internal static unsafe int dpq(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AngleResultParameterRange(indexUnit, rangeIndex);
        return 0;
    }
	/// <summary>
	/// Whether angle results hide zero values. It returns true when dyr gives null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dpr(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AngleResultParameterHideZeroValues(indexUnit);
        return true;
    }
	/// <summary>
	/// Lagging-zero suppression for angle results, defaulting to true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dps(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AngleResultParameterSuppressLaggingZeros(indexUnit);
        return true;
    }
	/// <summary>
	/// Float range value for angle results. It shares its index pair with dpq and falls back to
	/// 0.0F.
	/// </summary>
	internal static unsafe float dpt(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AngleResultParameterRangeValue(indexUnit, rangeIndex);
        return 0.0F;
    }
	/// <summary>
	/// Font size for angle results, or 8.0F when dyr gives null.
	/// </summary>
	internal static unsafe float dpv(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AngleResultParameterFontSize(indexUnit);
        return 8.0F;
    }
	/// <summary>
	/// Bold flag for angle results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dpw(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AngleResultParameterFontBold(indexUnit);
        return false;
    }
	/// <summary>
	/// Italic flag for angle results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dpx(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AngleResultParameterFontItalic(indexUnit);
        return false;
    }
	/// <summary>
	/// Underline flag for angle results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dpy(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AngleResultParameterFontUnderline(indexUnit);
        return false;
    }
	/// <summary>
	/// Int range entry for energy results. Both indices are forwarded unchanged, and the result is
	/// 0 when dyr gives null.
	/// </summary>
	internal static unsafe int dpz(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).EnergyResultParameterRange(indexUnit, rangeIndex);
        return 0;
    }
	/// <summary>
	/// Hide-zero-values flag for energy results, true by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqa(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).EnergyResultParameterHideZeroValues(indexUnit);
        return true;
    }
	/// <summary>
	/// Lagging-zero suppression for energy results, true by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqb(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).EnergyResultParameterSuppressLaggingZeros(indexUnit);
        return true;
    }
	/// <summary>
	/// Float range value for energy results, read with the same indices as dpz, or 0.0F.
	/// </summary>
	internal static unsafe float dqc(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).EnergyResultParameterRangeValue(indexUnit, rangeIndex);
        return 0.0F;
    }
	/// <summary>
	/// Energy-result font size, falling back to 8.0F.
	/// </summary>
	internal static unsafe float dqe(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).EnergyResultParameterFontSize(indexUnit);
        return 8.0F;
    }
	/// <summary>
	/// Bold flag for energy results, false when dyr gives null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqf(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).EnergyResultParameterFontBold(indexUnit);
        return false;
    }
	/// <summary>
	/// Italic flag for energy results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqg(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).EnergyResultParameterFontItalic(indexUnit);
        return false;
    }
	/// <summary>
	/// Underline flag for energy results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqh(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).EnergyResultParameterFontUnderline(indexUnit);
        return false;
    }
	/// <summary>
	/// Int range entry for location distance results at indexUnit and rangeIndex, or 0.
	/// </summary>
	internal static unsafe int dqi(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LocationDistanceResultParameterRange(indexUnit, rangeIndex);
        return 0;
    }
	/// <summary>
	/// Whether location distance results hide zeros. The fallback is true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqj(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LocationDistanceResultParameterHideZeroValues(indexUnit);
        return true;
    }
	/// <summary>
	/// Lagging-zero suppression for location distance results. The fallback is true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqk(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LocationDistanceResultParameterSuppressLaggingZeros(indexUnit);
        return true;
    }
	/// <summary>
	/// Float range value for location distance results, paired by index with dqi, or 0.0F.
	/// </summary>
	internal static unsafe float dql(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LocationDistanceResultParameterRangeValue(indexUnit, rangeIndex);
        return 0.0F;
    }
	/// <summary>
	/// Font size for location distance results, 8.0F when dyr gives null.
	/// </summary>
	internal static unsafe float dqn(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LocationDistanceResultParameterFontSize(indexUnit);
        return 8.0F;
    }
	/// <summary>
	/// Bold flag for location distance results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqo(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LocationDistanceResultParameterFontBold(indexUnit);
        return false;
    }
	/// <summary>
	/// Italic flag for location distance results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqp(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LocationDistanceResultParameterFontItalic(indexUnit);
        return false;
    }
	/// <summary>
	/// Underline flag for location distance results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqq(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LocationDistanceResultParameterFontUnderline(indexUnit);
        return false;
    }
	/// <summary>
	/// Int range entry for elevation results. A null from dyr yields 0.
	/// </summary>
	internal static unsafe int dqr(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ElevationResultParameterRange(indexUnit, rangeIndex);
        return 0;
    }
	/// <summary>
	/// Hide-zero-values flag for elevation results, true by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqs(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ElevationResultParameterHideZeroValues(indexUnit);
        return true;
    }
	/// <summary>
	/// Lagging-zero suppression for elevation results, true by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqt(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ElevationResultParameterSuppressLaggingZeros(indexUnit);
        return true;
    }
	/// <summary>
	/// Float range value for elevation results under the same index pair as dqr, or 0.0F.
	/// </summary>
	internal static unsafe float dqu(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ElevationResultParameterRangeValue(indexUnit, rangeIndex);
        return 0.0F;
    }
	/// <summary>
	/// Elevation-result font size, or 8.0F.
	/// </summary>
	internal static unsafe float dqw(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ElevationResultParameterFontSize(indexUnit);
        return 8.0F;
    }
	/// <summary>
	/// Bold flag for elevation results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqx(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ElevationResultParameterFontBold(indexUnit);
        return false;
    }
	/// <summary>
	/// Italic flag for elevation results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqy(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ElevationResultParameterFontItalic(indexUnit);
        return false;
    }
	/// <summary>
	/// Underline flag for elevation results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dqz(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).ElevationResultParameterFontUnderline(indexUnit);
        return false;
    }
	/// <summary>
	/// Int range entry for linear speed results, 0 when dyr gives null.
	/// </summary>
	internal static unsafe int dra(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LinearSpeedResultParameterRange(indexUnit, rangeIndex);
        return 0;
    }
	/// <summary>
	/// Whether linear speed results hide zero values. Defaults to true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool drb(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LinearSpeedResultParameterHideZeroValues(indexUnit);
        return true;
    }
	/// <summary>
	/// Lagging-zero suppression for linear speed results. Defaults to true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool drc(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LinearSpeedResultParameterSuppressLaggingZeros(indexUnit);
        return true;
    }
	/// <summary>
	/// Float range value for linear speed results, matching dra's indices, or 0.0F.
	/// </summary>
	internal static unsafe float drd(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LinearSpeedResultParameterRangeValue(indexUnit, rangeIndex);
        return 0.0F;
    }
	/// <summary>
	/// Font size for linear speed results, falling back to 8.0F.
	/// </summary>
	internal static unsafe float drf(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LinearSpeedResultParameterFontSize(indexUnit);
        return 8.0F;
    }
	/// <summary>
	/// Bold flag for linear speed results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool drg(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LinearSpeedResultParameterFontBold(indexUnit);
        return false;
    }
	/// <summary>
	/// Italic flag for linear speed results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool drh(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LinearSpeedResultParameterFontItalic(indexUnit);
        return false;
    }
	/// <summary>
	/// Underline flag for linear speed results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dri(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).LinearSpeedResultParameterFontUnderline(indexUnit);
        return false;
    }
	/// <summary>
	/// Int range entry for net acceleration results. Both indices pass through unchanged, and the
	/// fallback is 0.
	/// </summary>
	internal static unsafe int drj(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).NetAccelerationResultParameterRange(indexUnit, rangeIndex);
        return 0;
    }
	/// <summary>
	/// Hide-zero-values flag for net acceleration results, true by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool drk(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).NetAccelerationResultParameterHideZeroValues(indexUnit);
        return true;
    }
	/// <summary>
	/// Lagging-zero suppression for net acceleration results, true by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool drl(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).NetAccelerationResultParameterSuppressLaggingZeros(indexUnit);
        return true;
    }
	/// <summary>
	/// Float range value for net acceleration results at the same indices as drj, or 0.0F.
	/// </summary>
	internal static unsafe float drm(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).NetAccelerationResultParameterRangeValue(indexUnit, rangeIndex);
        return 0.0F;
    }
	/// <summary>
	/// Net acceleration font size, 8.0F when dyr gives null.
	/// </summary>
	internal static unsafe float dro(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).NetAccelerationResultParameterFontSize(indexUnit);
        return 8.0F;
    }
	/// <summary>
	/// Bold flag for net acceleration results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool drp(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).NetAccelerationResultParameterFontBold(indexUnit);
        return false;
    }
	/// <summary>
	/// Italic flag for net acceleration results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool drq(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).NetAccelerationResultParameterFontItalic(indexUnit);
        return false;
    }
	/// <summary>
	/// Underline flag for net acceleration results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool drr(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).NetAccelerationResultParameterFontUnderline(indexUnit);
        return false;
    }
	/// <summary>
	/// Int range entry for tractive effort results at indexUnit and rangeIndex, or 0.
	/// </summary>
	internal static unsafe int drs(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TractiveEffortResultParameterRange(indexUnit, rangeIndex);
        return 0;
    }
	/// <summary>
	/// Whether tractive effort results hide zero values. True if dyr gives null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool drt(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TractiveEffortResultParameterHideZeroValues(indexUnit);
        return true;
    }
	/// <summary>
	/// Lagging-zero suppression for tractive effort results. True if dyr gives null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dru(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TractiveEffortResultParameterSuppressLaggingZeros(indexUnit);
        return true;
    }
	/// <summary>
	/// Float range value for tractive effort results, indexed like drs, with a 0.0F fallback.
	/// </summary>
	internal static unsafe float drv(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TractiveEffortResultParameterRangeValue(indexUnit, rangeIndex);
        return 0.0F;
    }
	/// <summary>
	/// Font size for tractive effort results, or 8.0F.
	/// </summary>
	internal static unsafe float drx(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TractiveEffortResultParameterFontSize(indexUnit);
        return 8.0F;
    }
	/// <summary>
	/// Bold flag for tractive effort results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dry(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TractiveEffortResultParameterFontBold(indexUnit);
        return false;
    }
	/// <summary>
	/// Italic flag for tractive effort results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool drz(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TractiveEffortResultParameterFontItalic(indexUnit);
        return false;
    }
	/// <summary>
	/// Underline flag for tractive effort results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dsa(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).TractiveEffortResultParameterFontUnderline(indexUnit);
        return false;
    }
	/// <summary>
	/// Int range entry for acceleration resistance results, 0 when dyr gives null.
	/// </summary>
	internal static unsafe int dsb(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AccelerationResistanceResultParameterRange(indexUnit, rangeIndex);
        return 0;
    }
	/// <summary>
	/// Hide-zero-values flag for acceleration resistance results, true by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dsc(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AccelerationResistanceResultParameterHideZeroValues(indexUnit);
        return true;
    }
	/// <summary>
	/// Lagging-zero suppression for acceleration resistance results, true by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dsd(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AccelerationResistanceResultParameterSuppressLaggingZeros(indexUnit);
        return true;
    }
	/// <summary>
	/// Float range value for acceleration resistance results at dsb's indices, or 0.0F.
	/// </summary>
	internal static unsafe float dse(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AccelerationResistanceResultParameterRangeValue(indexUnit, rangeIndex);
        return 0.0F;
    }
	/// <summary>
	/// Acceleration resistance font size, falling back to 8.0F.
	/// </summary>
	internal static unsafe float dsg(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AccelerationResistanceResultParameterFontSize(indexUnit);
        return 8.0F;
    }
	/// <summary>
	/// Bold flag for acceleration resistance results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dsh(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AccelerationResistanceResultParameterFontBold(indexUnit);
        return false;
    }
	/// <summary>
	/// Italic flag for acceleration resistance results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dsi(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AccelerationResistanceResultParameterFontItalic(indexUnit);
        return false;
    }
	/// <summary>
	/// Underline flag for acceleration resistance results, false by default.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dsj(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).AccelerationResistanceResultParameterFontUnderline(indexUnit);
        return false;
    }
	/// <summary>
	/// Int range entry for rolling resistance results at indexUnit and rangeIndex, or 0 when dyr
	/// gives null.
	/// </summary>
	internal static unsafe int dsk(CTheme* c, int indexUnit, int rangeIndex)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).RollingResistanceResultParameterRange(indexUnit, rangeIndex);
        return 0;
    }
	/// <summary>
	/// Whether rolling resistance results hide zero values. Like every hide-zero accessor here, it
	/// returns true when dyr gives null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dsl(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).RollingResistanceResultParameterHideZeroValues(indexUnit);
        return true;
    }
	/// <summary>
	/// Lagging-zero suppression for rolling resistance results. It follows the same pointer offset,
	/// null test and true fallback as the other suppression accessors.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dsm(CTheme* c, int indexUnit)
    {
        CTheme* themePtr = (CTheme*)((byte*)c + 4);
        if(dyr((abh*)themePtr) != null)
            return dys((abh*)themePtr).RollingResistanceResultParameterSuppressLaggingZeros(indexUnit);
        return true;
    }
}
#endregion
