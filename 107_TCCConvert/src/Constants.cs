/*
 * Declares enumerations of named positions numbered from zero, several ending in a NumOfCols
 * member whose value equals the count of members listed before it.
 */
using System;

namespace TCCConvert
{
    public enum EMPPStar
    {
        PP_MFR = 0,
        PP_Type,
        STAR_Ref,
        /// <summary>
        /// Takes the value 3, the count of PP_MFR, PP_Type and STAR_Ref at 0 to 2.
        /// </summary>
        NumOfCols,
    }

    public enum EMStarHdr
    {
        MFR = 0,
        Model,
        SizeID,
    }

    public enum Cable_CSV
    {
        ID = 0,
        Cond_Phase,
        Size,
        Material,
        Voltage,
        Insulation,
        /// <summary>
        /// Equals 6, one past Insulation at 5.
        /// </summary>
        NumOfCols,
    }

    public enum CableInsClass
    {
        XLPE = 0,
        EPR,
        ThermoPlastic,
        Paper,
        Rubber,
        Varnished_Cloth,
        Bare_Copper,
        Bare_Alum,
        Bare_ACSR,
    }

    public enum Cable_PLT
    {
        ID = 0,
        NAME,
        LABELSTRINGS,
        CUSTOM_LABEL,
        ASSOCIATED_DEVICE,
        SIZE,
        CLASS,
        PHASE,
        VOLTS,
        MAT,
        COND,
        INS,
    }

    public enum ElecMech_CSV
    {
        ID = 0,
        Manuf,
        Type,
        Trip_Amps,
        LT_Band,
        ST_Band,
        Inst_Range,
        Inst_Mult_Amps,
        /// <summary>
        /// Equals 7, one past Inst_Mult_Amps at 6.
        /// </summary>
        NumOfCols,
    }
}
