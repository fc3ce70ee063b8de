/*
 * Reads per-unit display settings of a theme through a raw CTheme pointer. The settings cover
 * result parameters for Impedance, VoltageAngle, PowerAngle, PowerFactor, Length, HVD, HCD, HTIF,
 * GFV, Frequency and Speed. Every function follows the same path: step four bytes into the CTheme,
 * reinterpret that address as an abh pointer and call dyr on it. Only when dyr returns non-null
 * does it call dys on the same pointer and forward its arguments to the like-named method on the
 * result. Otherwise it returns a fixed default: true for the zero-related flags, 8 for font size,
 * 0 for ranges and false for font styles. The file declares no fields, so nothing here ties one
 * call to another.
 */
using System.Runtime.InteropServices;

partial class Module1
{
    /// <summary>
    /// Returns the Impedance lagging-zero suppression flag for the unit at indexUnit. When this
    /// return is marshaled, MarshalAs(U1) carries the bool as a single byte, 1 for true and 0 for
    /// false, instead of the four-byte BOOL that is the default for bool. The same attribute sits
    /// on every bool-returning function below.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeImpedanceResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        // The cast to byte* makes the +4 a four-byte step. Adding 4 to the CTheme* itself would
        // move by four whole CTheme sizes instead. The result is typed as CTheme* only to be
        // recast to abh* right after.
        var source = (CTheme*)((byte*)c + 4);
        // dyr and dys are called separately on the same abh pointer, so the forwarding call below
        // runs only after dyr has returned a non-null reference.
        if (dyr((abh*)source) != null)
        {
            // indexUnit is passed through as given. No bounds check happens in this function, so
            // how an out-of-range unit is handled depends entirely on the callee.
            return dys((abh*)source).ImpedanceResultParameterSuppressLaggingZeros(indexUnit);
        }
        // Fallback when dyr returns null: suppression is reported as on. indexUnit is not read on
        // this path, so every index, negative ones included, yields true.
        return true;
    }

    /// <summary>
    /// Returns a float for the (indexUnit, rangeIndex) pair from the Impedance settings. With no
    /// target the result is 0f, so a caller cannot tell a missing theme from a stored value of
    /// zero.
    /// </summary>
    internal static unsafe float CThemeImpedanceResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).ImpedanceResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0f;
    }

    /// <summary>
    /// Returns the Impedance font size for a unit. When dyr gives null, every unit reports 8f. For
    /// example, indexUnit 3 and indexUnit 0 both return 8 in that case.
    /// </summary>
    internal static unsafe float CThemeImpedanceResultParameterFontSize(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).ImpedanceResultParameterFontSize(indexUnit);
        }
        return 8f;
    }

    /// <summary>
    /// Impedance bold flag, marshaled as one byte. It is false when dyr returns null, so text falls
    /// back to non-bold for every unit.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeImpedanceResultParameterFontBold(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).ImpedanceResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Italic counterpart of the bold accessor above, with the same false fallback and the same
    /// four-byte offset into the CTheme.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeImpedanceResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).ImpedanceResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Underline flag for Impedance results. Like bold and italic, it defaults to false when dyr
    /// returns null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeImpedanceResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).ImpedanceResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Starts the VoltageAngle run. The runs for VoltageAngle, PowerAngle, PowerFactor, Length,
    /// HVD, HCD, HTIF, GFV and Frequency each hold eight accessors in one order: Range,
    /// HideZeroValues, SuppressLaggingZeros, RangeValue, FontSize, FontBold, FontItalic,
    /// FontUnderline. Each accessor keeps the same fallback as its namesake in every other run.
    /// This one returns an int for the (indexUnit, rangeIndex) pair.
    /// </summary>
    internal static unsafe int CThemeVoltageAngleResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).VoltageAngleResultParameterRange(indexUnit, rangeIndex);
        }
        // The int Range fallback is 0, and the float RangeValue fallback further down is 0f. Both
        // are returned for any rangeIndex when dyr gives null.
        return 0;
    }

    /// <summary>
    /// Reports whether zero values are hidden for a VoltageAngle unit. When dyr returns null the
    /// answer is true, so zeros count as hidden by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeVoltageAngleResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).VoltageAngleResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Lagging-zero suppression for VoltageAngle. Its true fallback matches the Impedance accessor
    /// at the top of the file.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeVoltageAngleResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).VoltageAngleResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Float range value for VoltageAngle, keyed by the same two indexes as the int Range accessor
    /// above. Returns 0f when dyr returns null.
    /// </summary>
    internal static unsafe float CThemeVoltageAngleResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).VoltageAngleResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0f;
    }

    /// <summary>
    /// VoltageAngle font size, with 8f used when no target is found.
    /// </summary>
    internal static unsafe float CThemeVoltageAngleResultParameterFontSize(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).VoltageAngleResultParameterFontSize(indexUnit);
        }
        return 8f;
    }

    /// <summary>
    /// Bold flag for VoltageAngle, false without a target.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeVoltageAngleResultParameterFontBold(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).VoltageAngleResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Italic flag for VoltageAngle. The false fallback means upright text when dyr returns null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeVoltageAngleResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).VoltageAngleResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Ends the VoltageAngle run with its underline flag, again false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeVoltageAngleResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).VoltageAngleResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Begins the PowerAngle run. The int range lookup forwards both indexes unchanged and falls
    /// back to 0.
    /// </summary>
    internal static unsafe int CThemePowerAngleResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerAngleResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// PowerAngle hide-zero flag. When dyr yields null it returns true whatever the index, so
    /// indexUnit 1 and indexUnit 7 both report true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemePowerAngleResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerAngleResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// PowerAngle lagging-zero suppression, defaulting to true like every SuppressLaggingZeros
    /// accessor in the file.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemePowerAngleResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerAngleResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// PowerAngle float range value. Both index arguments are ignored on the fallback path, which
    /// returns 0f.
    /// </summary>
    internal static unsafe float CThemePowerAngleResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerAngleResultParameterRangeValue(indexUnit, rangeIndex);
        }
        // Returned when dyr gives null, for example for rangeIndex 0 and rangeIndex 5 alike.
        return 0f;
    }

    /// <summary>
    /// PowerAngle font size, 8f by default.
    /// </summary>
    internal static unsafe float CThemePowerAngleResultParameterFontSize(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerAngleResultParameterFontSize(indexUnit);
        }
        return 8f;
    }

    /// <summary>
    /// PowerAngle bold flag, carried as one marshaled byte and false without a target.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemePowerAngleResultParameterFontBold(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerAngleResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// PowerAngle italic flag, false when dyr returns null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemePowerAngleResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerAngleResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Ends the PowerAngle run with its underline flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemePowerAngleResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerAngleResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Begins the PowerFactor run with the int range lookup for a (unit, range) pair. Returns 0
    /// when dyr gives null.
    /// </summary>
    internal static unsafe int CThemePowerFactorResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        // Same four-byte step as in every other function here. If the offset changed in one
        // function but not the others, this unit would read from a different address than the
        // rest.
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerFactorResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// PowerFactor hide-zero flag, true when dyr returns null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemePowerFactorResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerFactorResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// PowerFactor lagging-zero suppression, true when there is no target.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemePowerFactorResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerFactorResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// PowerFactor float range value. The call forwards indexUnit and rangeIndex in that order, and
    /// the fallback is 0f.
    /// </summary>
    internal static unsafe float CThemePowerFactorResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerFactorResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0f;
    }

    /// <summary>
    /// PowerFactor font size, falling back to 8f.
    /// </summary>
    internal static unsafe float CThemePowerFactorResultParameterFontSize(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerFactorResultParameterFontSize(indexUnit);
        }
        return 8f;
    }

    /// <summary>
    /// PowerFactor bold flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemePowerFactorResultParameterFontBold(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerFactorResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// PowerFactor italic flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemePowerFactorResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerFactorResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Ends the PowerFactor run. The underline flag is false when dyr returns null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemePowerFactorResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).PowerFactorResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Begins the Length run. The int range for the (indexUnit, rangeIndex) pair is 0 when no
    /// target is found.
    /// </summary>
    internal static unsafe int CThemeLengthResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).LengthResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Length hide-zero flag. The true fallback matches the other HideZeroValues accessors.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeLengthResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).LengthResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Length lagging-zero suppression, true without a target.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeLengthResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).LengthResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Length float range value. Forwards both indexes and returns 0f otherwise.
    /// </summary>
    internal static unsafe float CThemeLengthResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).LengthResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0f;
    }

    /// <summary>
    /// Length font size. The 8f fallback is shared with every FontSize accessor in the file.
    /// </summary>
    internal static unsafe float CThemeLengthResultParameterFontSize(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).LengthResultParameterFontSize(indexUnit);
        }
        return 8f;
    }

    /// <summary>
    /// Length bold flag, false without a target.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeLengthResultParameterFontBold(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).LengthResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Length italic flag, false without a target.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeLengthResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).LengthResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Ends the Length run with the underline flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeLengthResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).LengthResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Begins the HVD run. The int range lookup falls back to 0 for any index pair.
    /// </summary>
    internal static unsafe int CThemeHVDResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        // The null check is repeated in each function, not cached, so each call asks dyr afresh.
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HVDResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// HVD hide-zero flag, true when dyr yields null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHVDResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HVDResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// HVD lagging-zero suppression, true by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHVDResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HVDResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// HVD float range value, 0f when no target exists.
    /// </summary>
    internal static unsafe float CThemeHVDResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HVDResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0f;
    }

    /// <summary>
    /// HVD font size, 8f when no target exists.
    /// </summary>
    internal static unsafe float CThemeHVDResultParameterFontSize(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HVDResultParameterFontSize(indexUnit);
        }
        return 8f;
    }

    /// <summary>
    /// HVD bold flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHVDResultParameterFontBold(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HVDResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// HVD italic flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHVDResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HVDResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Ends the HVD run with its underline flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHVDResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HVDResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Begins the HCD run. The int range for (indexUnit, rangeIndex) falls back to 0.
    /// </summary>
    internal static unsafe int CThemeHCDResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HCDResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// HCD hide-zero flag, true when dyr returns null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHCDResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HCDResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// HCD lagging-zero suppression, true when dyr returns null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHCDResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HCDResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// HCD float range value. Forwards both indexes and returns 0f without a target.
    /// </summary>
    internal static unsafe float CThemeHCDResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HCDResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0f;
    }

    /// <summary>
    /// HCD font size, 8f by default.
    /// </summary>
    internal static unsafe float CThemeHCDResultParameterFontSize(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HCDResultParameterFontSize(indexUnit);
        }
        return 8f;
    }

    /// <summary>
    /// HCD bold flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHCDResultParameterFontBold(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HCDResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// HCD italic flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHCDResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HCDResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Ends the HCD run with its underline flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHCDResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HCDResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Begins the HTIF run with the int range lookup. It returns 0 when dyr gives null.
    /// </summary>
    internal static unsafe int CThemeHTIFResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HTIFResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// HTIF hide-zero flag, defaulting to true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHTIFResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HTIFResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// HTIF lagging-zero suppression, defaulting to true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHTIFResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HTIFResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// HTIF float range value, 0f without a target.
    /// </summary>
    internal static unsafe float CThemeHTIFResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HTIFResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0f;
    }

    /// <summary>
    /// HTIF font size. With no target a caller gets 8f for every unit.
    /// </summary>
    internal static unsafe float CThemeHTIFResultParameterFontSize(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HTIFResultParameterFontSize(indexUnit);
        }
        return 8f;
    }

    /// <summary>
    /// HTIF bold flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHTIFResultParameterFontBold(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HTIFResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// HTIF italic flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHTIFResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HTIFResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Ends the HTIF run. The underline flag is false when dyr returns null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeHTIFResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).HTIFResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Begins the GFV run. The int range for the (unit, range) pair is 0 when there is no target.
    /// </summary>
    internal static unsafe int CThemeGFVResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).GFVResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// GFV hide-zero flag, true by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeGFVResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).GFVResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// GFV lagging-zero suppression, true by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeGFVResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).GFVResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// GFV float range value, 0f when dyr returns null.
    /// </summary>
    internal static unsafe float CThemeGFVResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).GFVResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0f;
    }

    /// <summary>
    /// GFV font size, 8f when dyr returns null.
    /// </summary>
    internal static unsafe float CThemeGFVResultParameterFontSize(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).GFVResultParameterFontSize(indexUnit);
        }
        return 8f;
    }

    /// <summary>
    /// GFV bold flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeGFVResultParameterFontBold(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).GFVResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// GFV italic flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeGFVResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).GFVResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Ends the GFV run with its underline flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeGFVResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).GFVResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Begins the Frequency run. The int range lookup forwards both indexes and falls back to 0.
    /// </summary>
    internal static unsafe int CThemeFrequencyResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).FrequencyResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Frequency hide-zero flag, true when no target is found.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeFrequencyResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).FrequencyResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Frequency lagging-zero suppression, true when no target is found.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeFrequencyResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).FrequencyResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Frequency float range value, 0f without a target.
    /// </summary>
    internal static unsafe float CThemeFrequencyResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).FrequencyResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0f;
    }

    /// <summary>
    /// Frequency font size, 8f without a target.
    /// </summary>
    internal static unsafe float CThemeFrequencyResultParameterFontSize(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).FrequencyResultParameterFontSize(indexUnit);
        }
        return 8f;
    }

    /// <summary>
    /// Frequency bold flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeFrequencyResultParameterFontBold(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).FrequencyResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Frequency italic flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeFrequencyResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).FrequencyResultParameterFontItalic(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Ends the Frequency run with the underline flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeFrequencyResultParameterFontUnderline(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).FrequencyResultParameterFontUnderline(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Starts the Speed run, the last in the file, whose accessors go from Range through
    /// FontItalic. This one returns the int range for (indexUnit, rangeIndex), or 0 when dyr gives
    /// null.
    /// </summary>
    internal static unsafe int CThemeSpeedResultParameterRange(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).SpeedResultParameterRange(indexUnit, rangeIndex);
        }
        return 0;
    }

    /// <summary>
    /// Speed hide-zero flag. It is true without a target, like the other units.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeSpeedResultParameterHideZeroValues(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).SpeedResultParameterHideZeroValues(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Speed lagging-zero suppression, true without a target.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeSpeedResultParameterSuppressLaggingZeros(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).SpeedResultParameterSuppressLaggingZeros(indexUnit);
        }
        return true;
    }

    /// <summary>
    /// Speed float range value. Both indexes are forwarded, and the fallback is 0f.
    /// </summary>
    internal static unsafe float CThemeSpeedResultParameterRangeValue(CTheme* c, int indexUnit, int rangeIndex)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).SpeedResultParameterRangeValue(indexUnit, rangeIndex);
        }
        return 0f;
    }

    /// <summary>
    /// Speed font size, 8f when dyr returns null.
    /// </summary>
    internal static unsafe float CThemeSpeedResultParameterFontSize(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).SpeedResultParameterFontSize(indexUnit);
        }
        return 8f;
    }

    /// <summary>
    /// Speed bold flag, false by default.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeSpeedResultParameterFontBold(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).SpeedResultParameterFontBold(indexUnit);
        }
        return false;
    }

    /// <summary>
    /// Speed italic flag, marshaled as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CThemeSpeedResultParameterFontItalic(CTheme* c, int indexUnit)
    {
        var source = (CTheme*)((byte*)c + 4);
        if (dyr((abh*)source) != null)
        {
            return dys((abh*)source).SpeedResultParameterFontItalic(indexUnit);
        }
        // Fallback for the Speed italic flag: false, the same as every other font-style accessor
        // in the file.
        return false;
    }
}
