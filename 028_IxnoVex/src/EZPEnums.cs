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

    /// <summary>Versions of the .dez format; Helper.EZPVersionDict gives their display names.</summary>
    public enum EZPVersion : short
    {
        NONE = 0, V1, V2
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
