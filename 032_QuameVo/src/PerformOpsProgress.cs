/*
 * Declares RMsg, where the last member NumOfRMsgNodes is 8, and a parameterless void delegate.
 */
using System.Windows.Forms;

namespace QuameVo
{
    public enum RMsg{MissingMappingTable, ZeroFieldsMapped, NoRecords, MissingUniqueID, Table3PNotFound, XMLFromPSNotFound, XMLPatternMismatch, NodesNotProcessed, NumOfRMsgNodes};
    public delegate void PerformOperation();
}
