/*
 * Numbers four members 0 to 3, from SourceId first to Setting last.
 */
namespace MelraTo
{
    using System;
    using System.Runtime.CompilerServices;

    public enum UREditInputMappingColumns
    {
        SourceId,
        Type,
        Label,
        Setting
    }
}
