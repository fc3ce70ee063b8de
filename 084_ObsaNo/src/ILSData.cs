/*
 * Defines structs with sequential layout and 4-byte packing, so their field order and alignment
 * match a fixed native layout when marshalled.
 */
using System;
using System.Runtime.InteropServices;

namespace ObsaNo
{
    /// <summary>
    /// Low and high 32-bit halves of one 64-bit value; combine them as (high &lt;&lt; 32) | low.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MFILETIME
    {
        public UInt32 dwLowDateTime;
        public UInt32 dwHighDateTime;
    }

    /// <summary>
    /// Each current value field has a raw counterpart; with Pack = 4 the double and Int64 fields
    /// sit on 4-byte boundaries, so fields must not be reordered.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ILSData
    {
        public MFILETIME      observationTime;
        public UInt32         datatype;
        public float          valF;
        public double         valDouble;
        public int            valI;
        public Int64          valI64;
        public MFILETIME      valSoETime;
        public UInt16         opcQuality;
        public UInt16         subsystem;
        public UInt16         rawOPCQuality;
        public float          rawValF;
        public double         rawValDouble;
        public int            rawValI;
        public Int64          rawValI64;
        public MFILETIME      rawSoETime;
        /// <summary>
        /// Bytes rather than bool keep each flag one byte wide when marshalled.
        /// </summary>
        public byte           wasChanged;
        public byte           isPinned;
    }
}
