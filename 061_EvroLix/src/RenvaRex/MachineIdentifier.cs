using System.Management;
using System.Security;
using RenvaRex;

namespace RenvaRex
{
    /// <summary>
    /// Identifies a machine by a hash of its identity; Match compares a given hash with this one.
    /// </summary>
    interface IMachineIdentifier
    {
        byte[] IdentifierHash { get; }
        bool Match(byte[] identifierHash);
    }
    /// <summary>
    /// Provides the current machine's hash for comparison with a stored one.
    /// </summary>
    interface IMachineIdentifierProvider
    {
        byte[] MachineHash { get; }
        bool Match(byte[] machineHash);
    }
}
