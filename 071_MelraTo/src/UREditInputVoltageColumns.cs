/*
 * Numbers eight members 0 to 7; Terminal, TerminalName and Type have the same values here as in
 * UREditInputColumns.
 */
namespace MelraTo
{
    using System;
    using System.Runtime.CompilerServices;

    public enum UREditInputVoltageColumns
    {
        Terminal,
        TerminalName,
        PTID,
        Type,
        PrimKV,
        SecVolt,
        CombPrimKV,
        CombSecVolt
    }
}
