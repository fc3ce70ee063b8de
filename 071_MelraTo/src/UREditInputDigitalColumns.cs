/*
 * Numbers four members 0 to 3 in order, from InputId first to SignalType last.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum UREditInputDigitalColumns
    {
        InputId,
        DevAssignType,
        DevAssignId,
        SignalType
    }
}
