/*
 * Gives field positions on the non-transformer branch and switched shunt lines of a V32 raw file.
 */
using System.Windows.Forms;

namespace ObmeVio
{
    // NBranch
    public enum NTBV32
    {
        I,
        J,
        CKT,

        R,
        X,
        B,

        RATEA,
        RATEB,
        RATEC,

        GI,
        BI,

        GJ,
        BJ,

        ST,
        MET,    // V32
        /// <summary>
        /// With MET at 14, LEN is 15 and the owner pairs run from 16 to 23, so NumOfAttribs is 24.
        /// </summary>
        LEN,

        O1,
        F1,

        O2,
        F2,

        O3,
        F3,

        O4,
        F4,

        NumOfAttribs
    };

    //  Switched Shunt Imformation
    public enum SwitchedShuntV32
    {
        I,
        MODSW,
        /// <summary>
        /// Against V30, ADJM and STAT push later fields down by two, so BINIT is 9, N1 is 10 and
        /// NumOfAttribs is 26.
        /// </summary>
        ADJM,
        STAT,
        VSWHI,
        VSWLO,
        SWREM,
        RMPCT,
        RMIDNT,
        BINIT,
        N1,
        B1,
        N2,
        B2,
        N3,
        B3,
        N4,
        B4,
        N5,
        B5,
        N6,
        B6,
        N7,
        B7,
        N8,
        B8,

        NumOfAttribs
    };
}
