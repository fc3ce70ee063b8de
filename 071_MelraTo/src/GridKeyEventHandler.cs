/*
 * Declares a delegate for void handlers that take a sender and a GridKeyCodeArgs argument.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public delegate void GridKeyEventHandler(object Sender, GridKeyCodeArgs eArg);
}
