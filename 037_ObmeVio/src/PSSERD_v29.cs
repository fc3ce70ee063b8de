/*
 * Gives the position of each field on the record lines of a V29 raw file, with one enum for each
 * line type. Fields are read by index, so a member's value is its column and NumOfAttribs, where
 * present, is the field count. The five Xform enums cover the five lines of one record, in order.
 */
using System.Windows.Forms;

namespace ObmeVio
{
    //  Switched Shunt Imformation
    public enum SwitchedShuntV29
    {
        I,
        MODSW,
        VSWHI,
        VSWLO,
        SWREM,
        RMIDNT,
        BINIT,
        /// <summary>
        /// Eight N/B pairs start at 7, so Nk is 5+2k and Bk is 6+2k: N3 is 11, B3 is 12, and
        /// NumOfAttribs is 23.
        /// </summary>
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

    //  Three Winding Transformers (1) - CZ
    public enum Xform1V29
    {
        I,
        J,
        K,

        CKT,

        CW,
        CZ,
        CM,

        MAG1,
        MAG2,

        NMETR,
        NAME,

        STAT,

        /// <summary>
        /// Owner pairs run from 12 to F4 at 19, so NumOfAttribs is 20.
        /// </summary>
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

    //  Three Winding Transformers (2) - CZ
    public enum Xform2V29
    {
        R1_2,
        X1_2,
        SBASE1_2,

        R2_3,
        X2_3,
        SBASE2_3,

        R3_1,
        X3_1,
        SBASE3_1,

        VMSTAR,
        ANSTAR,

        NumOfAttribs
    };

    //  Three Winding Transformers (3) - CZ
    public enum Xform3V29
    {
        WINDV1,
        NOMV1,
        ANG1,

        RATA1,
        RATB1,
        RATC1,

        COD,
        CONT,

        RMA,
        RMI,

        VMA,
        VMI,

        NTP,
        TAB,

        CR,
        CX,

        NumOfAttribs
    };

    //  Three Winding Transformers (4) - CZ
    public enum Xform4V29
    {
        WINDV2,
        NOMV2,
        ANG2,

        RATA2,
        RATB2,
        RATC2,

        COD2,
        CONT2,

        RMA2,
        RMI2,

        VMA2,
        VMI2,

        NTP2,
        TAB2,

        CR2,
        CX2,

        NumOfAttribs
    };

    //  Three Winding Transformers (5) - CZ
    public enum Xform5V29
    {
        WINDV3,
        NOMV3,
        ANG3,

        RATA3,
        RATB3,
        RATC3,

        COD3,
        CONT3,

        RMA3,
        RMI3,

        VMA3,
        VMI3,

        NTP3,
        TAB3,

        CR3,
        CX3,

        NumOfAttribs
    };

    //  2-Terminal DC 
    public enum TwoTerminalDCLine1V29
    {
        I,

        MDC,

        RDC,

        SETVL,
        VSCHD,
        VCMOD,

        RCOMP,

        DELTI,
        METER,

        DCVMIN,

        CCCITMX,
        CCCACC
    };
    public enum TwoTerminalDCLine2V29
    {
        IPR,
        NBR,

        ALFMX,
        ALFMN,

        RCR,
        XCR,

        EBASR,
        TRR,

        TAPR,
        TMXR,
        TMNR,
        STPR,

        ICR,
        IFR,
        ITR,
        IDR,

        XCAPR
    };

    public enum TwoTerminalDCLine3V29
    {
        IPI,
        NBI,

        GAMMX,
        GAMMN,

        RCI,

        XCI,
        EBASI,

        TRI,

        TAPI,
        TMXI,

        TMNI,

        STPI,
        ICI,
        IFI,
        ITI,

        IDI,

        XCAPI
    };
}
