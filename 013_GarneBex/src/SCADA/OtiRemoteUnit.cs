using GarneBex.Core;

namespace GarneBex.SCADA
{
    /// <summary>
    /// Remote unit that can belong to several links and contain several points.
    /// </summary>
    public class OtiRemoteUnit: OtiPowerSystemResource
    {
        public RemoteUnitType remoteUnitType;

        public OtiCommunicationLink[] MemberOf_CommunicationLinks;
        public OtiRemotePoint[] Containts_RemotePoints;
    }
}
