using GarneBex.Core;

namespace GarneBex.SCADA
{
    /// <summary>
    /// Point that belongs to one remote unit.
    /// </summary>
    public class OtiRemotePoint: OtiIdentifiedObject
    {
       
        public OtiRemoteUnit MemberOf_RemoteUnit;
    }
}
