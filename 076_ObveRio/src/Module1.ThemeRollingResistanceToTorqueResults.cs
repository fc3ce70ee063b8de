/*
 * Static getters on Module1 read per-result display settings from a theme reached through a raw
 * CTheme pointer. Each setting is keyed by a unit index, and the settings cover a range entry and
 * its value, zero-hiding and lagging-zero flags, and font size and style. Every getter takes the
 * same path: it shifts the incoming pointer by 4 bytes, views it as abh*, and asks dyr whether
 * that yields non-null. If it does, the getter forwards its arguments to the matching member of
 * the object dys returns. If not, it returns a fixed fallback: 0 for ranges and range values, 8
 * for font size, false for font styles, and true for the zero flags and the default-settings
 * query. Nothing is cached or shared between calls, so the getters can be called in any order and
 * any number of times.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using Lordelin;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class Module1 {
    /// <summary>
    /// With no theme this returns 0f. Callers therefore cannot tell a missing theme apart from a
    /// stored value of 0 by the result alone.
    /// </summary>
    internal unsafe static float GetRollingResistanceResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex) {
        // The arithmetic is done on byte*, so the step is exactly four bytes. Adding 4 to a
        // CTheme* would instead move four whole CTheme sizes ahead. c itself is never tested for
        // null here, so dyr decides what happens with a bad address.
        CTheme* d = (CTheme*)((byte*)c + 4);
        // The test and the read are two separate calls on the same address. dyr only decides which
        // branch runs, and the returned value always comes through dys.
        if (dyr((abh*)d) != null) {
            // indexUnit and rangeIndex pass through unchanged. Nothing at this layer checks their
            // bounds, so any validation happens in the callee.
            return dys((abh*)d).RollingResistanceResultParameterRangeValue(indexUnit, rangeIndex);
        }
        // The int literal 0 converts implicitly to 0f for the float return.
        return 0;
    }

    /// <summary>
    /// The fallback is 8, not 0, so a caller building a font always gets a positive size. For
    /// example, GetRollingResistanceResultParameterFontSize(c, 3) returns 8 when dyr yields null,
    /// whatever indexUnit is.
    /// </summary>
    internal unsafe static float GetRollingResistanceResultParameterFontSize(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).RollingResistanceResultParameterFontSize(indexUnit);
        }
        // Keep this 8 in step with the other font-size fallbacks in this class. Otherwise, with no
        // theme, text would be sized differently for different result kinds.
        return 8;
    }

    /// <summary>
    /// U1 marshals the bool as a single byte (0 or 1) when the method is called through interop,
    /// instead of the default four-byte Win32 BOOL. Managed callers see no difference. The fallback
    /// is false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetRollingResistanceResultParameterFontBold(CTheme* c, int indexUnit) {
        // Every getter here uses the same c+4 view. Changing the offset in just one of them would
        // make it read a different object than its siblings.
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).RollingResistanceResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Italic falls back to false like bold and underline. With no theme, the three style queries
    /// together describe plain text.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetRollingResistanceResultParameterFontItalic(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).RollingResistanceResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Each style flag is a separate query. A caller assembling a font for one indexUnit makes one
    /// call per flag plus one for the size, and each call repeats the dyr check.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetRollingResistanceResultParameterFontUnderline(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).RollingResistanceResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// This returns int, while the matching RangeValue getter returns float for the same
    /// (indexUnit, rangeIndex) pair. Both fall back to 0.
    /// </summary>
    internal unsafe static int GetCurveResistanceResultParameterRange(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CurveResistanceResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// The fallback is true, the opposite of the font-style fallbacks. Without a theme, callers are
    /// told to hide zero values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCurveResistanceResultParameterHideZeroValues(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CurveResistanceResultParameterHideZeroValues(indexUnit);
        }
        // This true is used only when dyr yields null. If the theme object itself returns false,
        // that false is passed through untouched.
        return true;
    }

    /// <summary>
    /// This also falls back to true, so with no theme both zero-related flags give the same answer.
    /// A caller cannot tell that case from a theme that sets both on.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCurveResistanceResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CurveResistanceResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// This is the float companion of the int range getter and takes the same two indices. It falls
    /// back to 0f when dyr yields null.
    /// </summary>
    internal unsafe static float GetCurveResistanceResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CurveResistanceResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// The size comes back as float, so fractional sizes from the theme object reach the caller
    /// unrounded. The fallback is 8.
    /// </summary>
    internal unsafe static float GetCurveResistanceResultParameterFontSize(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CurveResistanceResultParameterFontSize(indexUnit);
        }
        return 8;
    }

    /// <summary>
    /// The bold flag is read per indexUnit. The fallback false applies to every index alike when
    /// dyr yields null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCurveResistanceResultParameterFontBold(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CurveResistanceResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// The italic flag is read directly from the theme object for this unit index, with false when
    /// dyr yields null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCurveResistanceResultParameterFontItalic(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CurveResistanceResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// The underline flag follows the same pattern and falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCurveResistanceResultParameterFontUnderline(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CurveResistanceResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// The int the callee returns is not clamped or mapped. Negative or large values reach the
    /// caller exactly as produced.
    /// </summary>
    internal unsafe static int GetAverageOutageDurationParameterRange(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AverageOutageDurationParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// True fallback. As with the other HideZeroValues getters, only a null from dyr triggers it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAverageOutageDurationParameterHideZeroValues(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AverageOutageDurationParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// The lagging-zero flag falls back to true, matching the hide-zero flag of the same group.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAverageOutageDurationParameterSuppressLaggingZeros(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AverageOutageDurationParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Both indices are forwarded in their original order, indexUnit first and then rangeIndex.
    /// Swapping them here would silently read a different entry.
    /// </summary>
    internal unsafe static float GetAverageOutageDurationParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AverageOutageDurationParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Same fallback of 8 as the sibling font-size getters.
    /// </summary>
    internal unsafe static float GetAverageOutageDurationParameterFontSize(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AverageOutageDurationParameterFontSize(indexUnit);
        }
        return 8;
    }

    /// <summary>
    /// Bold is false without a theme and otherwise whatever the theme object reports for indexUnit.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAverageOutageDurationParameterFontBold(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AverageOutageDurationParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Italic follows the same two-branch rule, with false as the fallback.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAverageOutageDurationParameterFontItalic(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AverageOutageDurationParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Underline follows the same rule, with false as the fallback.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAverageOutageDurationParameterFontUnderline(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AverageOutageDurationParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// The member name is used exactly as spelled, and the callee must carry the same spelling for
    /// this to compile. The fallback is 0.
    /// </summary>
    internal unsafe static int GetAnnualOutrageDurationParameterRange(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AnnualOutrageDurationParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// True fallback. Both zero-related flags in this group default on together.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAnnualOutrageDurationParameterHideZeroValues(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AnnualOutrageDurationParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Suppressing lagging zeros defaults to true when dyr yields null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAnnualOutrageDurationParameterSuppressLaggingZeros(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AnnualOutrageDurationParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Float range value for the (indexUnit, rangeIndex) pair, falling back to 0f.
    /// </summary>
    internal unsafe static float GetAnnualOutrageDurationParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AnnualOutrageDurationParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Font size falls back to 8. Any other value comes unchanged from the theme object.
    /// </summary>
    internal unsafe static float GetAnnualOutrageDurationParameterFontSize(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AnnualOutrageDurationParameterFontSize(indexUnit);
        }
        return 8;
    }

    /// <summary>
    /// Bold falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAnnualOutrageDurationParameterFontBold(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AnnualOutrageDurationParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Italic falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAnnualOutrageDurationParameterFontItalic(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AnnualOutrageDurationParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Underline falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetAnnualOutrageDurationParameterFontUnderline(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).AnnualOutrageDurationParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// The group name is used as written, and the callee's member carries the same name. This
    /// shares the int-range contract of the other groups: no bounds checks here, and 0 when dyr
    /// yields null.
    /// </summary>
    internal unsafe static int GetECOSTParameterRange(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).ECOSTParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// True fallback. The only way to get false is for the theme object to return it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetECOSTParameterHideZeroValues(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).ECOSTParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// The lagging-zero flag defaults to true, like every SuppressLaggingZeros getter in this
    /// class.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetECOSTParameterSuppressLaggingZeros(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).ECOSTParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Float range value with the shared 0f fallback. The pair of indices is forwarded exactly as
    /// received.
    /// </summary>
    internal unsafe static float GetECOSTParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).ECOSTParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Font size falls back to 8.
    /// </summary>
    internal unsafe static float GetECOSTParameterFontSize(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).ECOSTParameterFontSize(indexUnit);
        }
        return 8;
    }

    /// <summary>
    /// Bold falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetECOSTParameterFontBold(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).ECOSTParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Italic falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetECOSTParameterFontItalic(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).ECOSTParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Underline falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetECOSTParameterFontUnderline(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).ECOSTParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Same int-range contract: the value passes through unchecked, with 0 when dyr yields null.
    /// </summary>
    internal unsafe static int GetIEARParameterRange(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IEARParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// True fallback for hiding zeros.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetIEARParameterHideZeroValues(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IEARParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// True fallback for suppressing lagging zeros.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetIEARParameterSuppressLaggingZeros(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IEARParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Float value for the given range slot. It falls back to 0f, which is indistinguishable from a
    /// stored zero.
    /// </summary>
    internal unsafe static float GetIEARParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IEARParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Font size falls back to 8.
    /// </summary>
    internal unsafe static float GetIEARParameterFontSize(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IEARParameterFontSize(indexUnit);
        }
        return 8;
    }

    /// <summary>
    /// Bold defaults to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetIEARParameterFontBold(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IEARParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Italic defaults to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetIEARParameterFontItalic(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IEARParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Underline defaults to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetIEARParameterFontUnderline(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IEARParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// The int range entry is read straight through. For example,
    /// GetIncidentEnergyResultParameterRange(c, 1, 2) with dyr yielding null returns 0, regardless
    /// of both indices.
    /// </summary>
    internal unsafe static int GetIncidentEnergyResultParameterRange(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IncidentEnergyResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// True fallback for hiding zeros.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetIncidentEnergyResultParameterHideZeroValues(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IncidentEnergyResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// True fallback for suppressing lagging zeros.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetIncidentEnergyResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IncidentEnergyResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// The float range value falls back to 0f.
    /// </summary>
    internal unsafe static float GetIncidentEnergyResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IncidentEnergyResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Font size falls back to 8.
    /// </summary>
    internal unsafe static float GetIncidentEnergyResultParameterFontSize(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IncidentEnergyResultParameterFontSize(indexUnit);
        }
        return 8;
    }

    /// <summary>
    /// Bold falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetIncidentEnergyResultParameterFontBold(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IncidentEnergyResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Italic falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetIncidentEnergyResultParameterFontItalic(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IncidentEnergyResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Underline falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetIncidentEnergyResultParameterFontUnderline(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IncidentEnergyResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Same int-range pass-through, with 0 as the fallback.
    /// </summary>
    internal unsafe static int GetWorkingDistanceResultParameterRange(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).WorkingDistanceResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// True fallback for hiding zeros.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetWorkingDistanceResultParameterHideZeroValues(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).WorkingDistanceResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// True fallback for suppressing lagging zeros.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetWorkingDistanceResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).WorkingDistanceResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// The float range value falls back to 0f.
    /// </summary>
    internal unsafe static float GetWorkingDistanceResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).WorkingDistanceResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Font size falls back to 8.
    /// </summary>
    internal unsafe static float GetWorkingDistanceResultParameterFontSize(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).WorkingDistanceResultParameterFontSize(indexUnit);
        }
        return 8;
    }

    /// <summary>
    /// Bold falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetWorkingDistanceResultParameterFontBold(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).WorkingDistanceResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Italic falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetWorkingDistanceResultParameterFontItalic(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).WorkingDistanceResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Underline falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetWorkingDistanceResultParameterFontUnderline(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).WorkingDistanceResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Same int-range pass-through, with 0 as the fallback.
    /// </summary>
    internal unsafe static int GetCostResultParameterRange(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CostResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// True fallback for hiding zeros.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCostResultParameterHideZeroValues(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CostResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// True fallback for suppressing lagging zeros.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCostResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CostResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// The float range value falls back to 0f.
    /// </summary>
    internal unsafe static float GetCostResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CostResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Font size falls back to 8.
    /// </summary>
    internal unsafe static float GetCostResultParameterFontSize(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CostResultParameterFontSize(indexUnit);
        }
        return 8;
    }

    /// <summary>
    /// Bold falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCostResultParameterFontBold(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CostResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Italic falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCostResultParameterFontItalic(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CostResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Underline falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetCostResultParameterFontUnderline(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).CostResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// This query takes no index and gives one theme-wide answer. Here the callee's name differs
    /// from the getter's rather than just dropping the Get prefix. With no theme it reports true,
    /// so callers are told the default settings apply.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetIsUseDefaultSettings(CTheme* c) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).IsUseETAPDefaultSettings();
        }
        return true;
    }

    /// <summary>
    /// Same int-range pass-through, with 0 as the fallback.
    /// </summary>
    internal unsafe static int GetTemperatureResultParameterRange(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TemperatureResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// True fallback for hiding zeros.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetTemperatureResultParameterHideZeroValues(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TemperatureResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// True fallback for suppressing lagging zeros.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetTemperatureResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TemperatureResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// The float range value falls back to 0f.
    /// </summary>
    internal unsafe static float GetTemperatureResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TemperatureResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Font size falls back to 8.
    /// </summary>
    internal unsafe static float GetTemperatureResultParameterFontSize(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TemperatureResultParameterFontSize(indexUnit);
        }
        return 8;
    }

    /// <summary>
    /// Bold falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetTemperatureResultParameterFontBold(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TemperatureResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Italic falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetTemperatureResultParameterFontItalic(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TemperatureResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Underline falls back to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetTemperatureResultParameterFontUnderline(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TemperatureResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Same int-range pass-through, with 0 as the fallback.
    /// </summary>
    internal unsafe static int GetTorqueResultParameterRange(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TorqueResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// True fallback for hiding zeros.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetTorqueResultParameterHideZeroValues(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TorqueResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// True fallback for suppressing lagging zeros.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetTorqueResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TorqueResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// The float range value falls back to 0f.
    /// </summary>
    internal unsafe static float GetTorqueResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TorqueResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Font size falls back to 8.
    /// </summary>
    internal unsafe static float GetTorqueResultParameterFontSize(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TorqueResultParameterFontSize(indexUnit);
        }
        return 8;
    }

    /// <summary>
    /// Bold falls back to false, following the same two-branch rule as every getter above.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GetTorqueResultParameterFontBold(CTheme* c, int indexUnit) {
        CTheme* d = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)d) != null) {
            return dys((abh*)d).TorqueResultParameterFontBold(indexUnit);
        }
        return false;
    }

}
