/*
 * Numbers seven members 0 to 6 in order, from Terminal first to Summer last.
 */
namespace MelraTo
{
    using System;
    using System.Runtime.CompilerServices;

    public enum UREditInputColumns
    {
        Terminal,
        TerminalName,
        CTID,
        Type,
        PrimAmp,
        SecAmp,
        Summer
    }
}
