/*
 * Gives field positions on a V30 switched shunt line; RMPCT at 5 moves BINIT to 7 and N1 to 8, so
 * NumOfAttribs is 24.
 */
using System.Windows.Forms;

namespace ObmeVio
{
    //  Switched Shunt Imformation
    public enum SwitchedShuntV30
    {
        I,
        MODSW,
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
