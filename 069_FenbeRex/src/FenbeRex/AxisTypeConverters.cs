/*
 * Caches type converters for the two axis enums, AxisTicStyleEnum and AxisMinorTicDisplayEnum, in
 * static fields shared by all callers. InitializeConverters must run first: until it has run, both
 * property getters throw.
 */
using System;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using LorraTix;

namespace FenbeRex
{
	public class AxisTypeConverters {
        
    public static void InitializeConverters()
    {
        ticStyleConverter = TypeDescriptor.GetConverter(typeof(AxisTicStyleEnum));
        minorTicDisplayConverter = TypeDescriptor.GetConverter(typeof(AxisMinorTicDisplayEnum));
        // The flag is set only after both fields are assigned, so a getter that passes the check
        // never returns an unassigned converter.
        initialized = true;
    }

    private static TypeConverter ticStyleConverter;
    private static TypeConverter minorTicDisplayConverter;
    private static bool initialized;
    
    public static TypeConverter TicStyleConverter
    {
        get
        {
            // The guard throws a plain Exception rather than returning null, so reading a
            // converter too early fails at once.
            if (!initialized) {
                throw new Exception("AxisTypeConverters is not initialized.");
            }

            return ticStyleConverter;
        }
    }
    public static TypeConverter MinorTicDisplayConverter
    {
        get
        {
            if (!initialized) {
                throw new Exception("AxisTypeConverters is not initialized.");
            }


            return minorTicDisplayConverter;
        }
    }
}
}
