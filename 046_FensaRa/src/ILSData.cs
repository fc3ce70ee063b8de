using System;
using System.Runtime.InteropServices;

namespace FensaRa
{
    /// <summary>
    /// Live tag record shared with the online engine (missing from the first commit; written from
    /// its callers): the Pack=4 layout of ObsaNo.ILSData, read through pointers, with the OPC
    /// quality constants and the quality rules the O-types and tag readers use.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ILSData
    {
        public ObsaNo.MFILETIME observationTime;
        public UInt32 datatype;
        public float valF;
        public double valDouble;
        public int valI;
        public Int64 valI64;
        public ObsaNo.MFILETIME valSoETime;
        public UInt16 opcQuality;
        public UInt16 subsystem;
        public UInt16 rawOPCQuality;
        public float rawValF;
        public double rawValDouble;
        public int rawValI;
        public Int64 rawValI64;
        public ObsaNo.MFILETIME rawSoETime;
        public byte wasChanged;
        public byte isPinned;

        // Quality field (low byte, OPC layout)
        public const ushort OPC_QUALITY_MASK = 0xc0;
        public const ushort OPC_STATUS_MASK = 0xfc;
        public const ushort OPC_LIMIT_MASK = 0x03;
        public const ushort OPC_QUALITY_BAD = 0x00;
        public const ushort OPC_QUALITY_UNCERTAIN = 0x40;
        public const ushort OPC_QUALITY_GOOD = 0xc0;
        // Substatuses
        public const ushort OPC_QUALITY_CONFIG_ERROR = 0x04;
        public const ushort OPC_QUALITY_NOT_CONNECTED = 0x08;
        public const ushort OPC_QUALITY_DEVICE_FAILURE = 0x0c;
        public const ushort OPC_QUALITY_SENSOR_FAILURE = 0x10;
        public const ushort OPC_QUALITY_LAST_KNOWN = 0x14;
        public const ushort OPC_QUALITY_COMM_FAILURE = 0x18;
        public const ushort OPC_QUALITY_OUT_OF_SERVICE = 0x1c;
        public const ushort OPC_QUALITY_LAST_USABLE = 0x44;
        public const ushort OPC_QUALITY_SENSOR_CAL = 0x50;
        public const ushort OPC_QUALITY_EGU_EXCEEDED = 0x54;
        public const ushort OPC_QUALITY_SUB_NORMAL = 0x58;
        public const ushort OPC_QUALITY_LOCAL_OVERRIDE = 0xd8;
        // Server flags (high byte)
        public const ushort PSMS_DATA_FLAG_MASK = 0xff00;
        public const ushort PSMS_BAD_MEASUREMENT = 0x100;
        public const ushort PSMS_DUMMY_MEASUREMENT = 0x200;
        public const ushort PSMS_CALC_MEASUREMENT = 0x400;
        public const ushort PSMS_PINNED_MEASUREMENT = 0x800;
        public const ushort PSMS_ILS_NOT_INITIALIZED = 0x1000;
        public const ushort PSMS_OUT_OF_SERVICE = PSMS_ILS_NOT_INITIALIZED + PSMS_BAD_MEASUREMENT;

        /// <summary>
        /// Bits of datatype.
        /// </summary>
        [Flags]
        public enum Flags : uint
        {
            FLOAT = 0x1000,
            INTEGER = 0x2000,
            CALCTAG = 0x8000,
            INT64 = 0x04000000,
            DOUBLE = 0x10000000,
        }

        /// <summary>
        /// GOOD in the quality bits, local override, or a calculated, pinned or dummy value.
        /// </summary>
        public static bool IsQualityOK(ushort quality)
        {
            return (quality & OPC_QUALITY_MASK) == OPC_QUALITY_MASK
                || (quality & OPC_STATUS_MASK) == OPC_QUALITY_LOCAL_OVERRIDE
                || (quality & PSMS_DATA_FLAG_MASK) == PSMS_CALC_MEASUREMENT
                || (quality & PSMS_DATA_FLAG_MASK) == PSMS_PINNED_MEASUREMENT
                || (quality & PSMS_DATA_FLAG_MASK) == PSMS_DUMMY_MEASUREMENT;
        }

        public bool IsQualityOK()
        {
            return IsQualityOK(opcQuality);
        }

        /// <summary>
        /// 2 = usable, 1 = uncertain, 0 = bad.
        /// </summary>
        private static int QualityRank(ushort quality)
        {
            if (IsQualityOK(quality))
                return 2;
            if ((quality & PSMS_DATA_FLAG_MASK) == 0 && (quality & OPC_QUALITY_MASK) == OPC_QUALITY_UNCERTAIN)
                return 1;
            return 0;
        }

        /// <summary>
        /// Positive when q1 is better than q2, 0 when alike, negative when worse.
        /// </summary>
        public static int CompareQualities(ushort q1, ushort q2)
        {
            return QualityRank(q1) - QualityRank(q2);
        }

        /// <summary>
        /// The worse of two qualities; q1 when alike.
        /// </summary>
        public static ushort WorstQuality(ushort q1, ushort q2)
        {
            return CompareQualities(q1, q2) <= 0 ? q1 : q2;
        }

        public bool InIsFloat()
        {
            return (datatype & (uint)Flags.FLOAT) == (uint)Flags.FLOAT;
        }

        public bool InIsInteger()
        {
            return (datatype & (uint)Flags.INTEGER) == (uint)Flags.INTEGER;
        }
    }
}
