/*
 * Numbers three members 0 to 2: OutputID, then Element, then Level.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum UREditOutputColumns
    {
        OutputID,
        Element,
        Level
    }
}
