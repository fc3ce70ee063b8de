/*
 * Declares a delegate for void handlers that take a sender and an
 * ExDataGridViewCellValidatingEventArgs argument.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public delegate void GridLeaveCellValidatingHandler(object Sender, ExDataGridViewCellValidatingEventArgs eArg);
}
