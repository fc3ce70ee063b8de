namespace IxnoVex
{
    /// <summary>
    /// Record kinds of an EZP.d file. RECORDn is the device table n of the file; Helper.EZRecordParshHash maps each heading line to one.
    /// </summary>
    public enum EZPRecord : short
    {
        Nothing = -1,
        RECORD0 = 0, RECORD1, RECORD2, RECORD3, RECORD4, RECORD5, RECORD6, RECORD7, RECORD8, RECORD9,
        RECORD10, RECORD11, RECORD12, RECORD13, RECORD14, RECORD15, RECORD16, RECORD17, RECORD18, RECORD19,
        RECORD20, RECORD21, RECORD22, RECORD23, RECORD24, RECORD25, RECORD26, RECORD27, RECORD28, RECORD29,
        RECORD30, RECORD31, RECORD32, RECORD33,
        HEADER = 100, ENDRECORD, PLOTDEF, RECORDRELAYFUNC,
        BUS, eztBus, ptFEEDER, ptTHREEWINDING_TX, CompXfmrTctrl
    }

    /// <summary>Versions of the .dez format (the host's -c argument; the dialog offers 8 and 9); Helper.EZPVersionDict gives their display names.</summary>
    public enum EZPVersion : short
    {
        NONE = 0, VER8 = 8, VER9 = 9
    }

    /// <summary>Sheets of the mapping workbook (Helper.LookupTableName_Hash gives the sheet names).</summary>
    public enum LookupTable : short
    {
        BUS, BUSWAY, CABLE, XLINE, CAPACITOR, CT, DTSWITCH, FILTER, FUSE, GEN, HVCB, LOAD, LVCB, MCCSCHEDULE,
        METER, MOTOR, PANELSCHEDULE, RELAY, SHUNT, SWITCH, UPS, UTIL, XFMR2W, XFMR3W, ZIGZAGXFML
    }

    /// <summary>Sheets of the library mapping workbook (Helper.LibraryTableHash gives the sheet names).</summary>
    public enum LibraryTable : short
    {
        FUSE, LVCBSST, LVCBNONSST, LVCBTM, RELAY
    }

    /// <summary>Properties of a relay function in the relay settings grid.</summary>
    public enum RELAYFUNCPROP : short
    {
        sDeviceFunc, fSec1Setting, fSec1RangeMin, fSec1RangeMax, sSec2Curve, fSec2Setting, fSec3Setting, fSec4Delay,
        r_ext_ct_ratio_1, r_ext_ct_ratio_2
    }
}

namespace IxnoVex
{
    /// <summary>Record table numbers of the EZP.d components (IDevice.nTable), as EZPRecord numbers them.</summary>
    public static class TableTypes
    {
        public const int TABLE_UTILITY = (int)EZPRecord.RECORD3;
        public const int TABLE_BUS = (int)EZPRecord.RECORD2;
        public const int TABLE_SYNCHRONOUS_GENERATOR = (int)EZPRecord.RECORD4;
        public const int TABLE_INDUCTION_MOTOR = (int)EZPRecord.RECORD5;
        public const int TABLE_2WDG_TRANSFORMER = (int)EZPRecord.RECORD6;
        public const int TABLE_3WDG_TRANSFORMER = (int)EZPRecord.RECORD7;
        public const int TABLE_REACTOR = (int)EZPRecord.RECORD8;
        public const int TABLE_LUMPED_LOAD = (int)EZPRecord.RECORD9;
        public const int TABLE_SHUNT = (int)EZPRecord.RECORD10;
        public const int TABLE_CAPACITOR = (int)EZPRecord.RECORD11;
        public const int TABLE_HVCB = (int)EZPRecord.RECORD12;
        public const int TABLE_LVCB = (int)EZPRecord.RECORD13;
        public const int TABLE_SINGLE_SWITCH = (int)EZPRecord.RECORD14;
        public const int TABLE_FUSE = (int)EZPRecord.RECORD15;
        public const int TABLE_CABLE = (int)EZPRecord.RECORD16;
        public const int TABLE_XLINE = (int)EZPRecord.RECORD17;
        public const int TABLE_BUSWAY = (int)EZPRecord.RECORD18;
        public const int TABLE_IEC_PANEL = (int)EZPRecord.RECORD21;
        public const int TABLE_ANSI_PANEL = (int)EZPRecord.RECORD22;
        public const int TABLE_2WDG_TRANSFORMER_DUMMYBUS = (int)EZPRecord.RECORD23;
        public const int TABLE_HARMONIC_FILTER = (int)EZPRecord.RECORD24;
        public const int TABLE_UNIVERSALRELAY = (int)EZPRecord.RECORD27;
        public const int TABLE_CXFORM = (int)EZPRecord.RECORD28;
        public const int TABLE_DOUBLE_ASS = (int)EZPRecord.RECORD32;
        public const int TABLE_UPS = (int)EZPRecord.RECORD33;
    }

    /// <summary>Columns of the relay grid (gridControlRelay), row 3 holding the values.</summary>
    public enum PropertyType
    {
        Manufracturer = 1, Model = 2, TypeFunction = 3, OCLevel = 4, Function = 5
    }
}
