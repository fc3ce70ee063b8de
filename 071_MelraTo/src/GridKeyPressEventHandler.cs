/*
 * Declares a delegate for void handlers that take a sender and a GridKeyPressArgs argument.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public delegate void GridKeyPressEventHandler(object Sender, GridKeyPressArgs eArg);
}
