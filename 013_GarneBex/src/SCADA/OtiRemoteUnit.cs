/*
 * Remote unit resource with a unit type, the communication links it belongs to and the remote
 * points it contains (field Containts_RemotePoints).
 */
using GarneBex.Core;

namespace GarneBex.SCADA
{
    public class LordelinRemoteUnit: LordelinPowerSystemResource
    {
        public RemoteUnitType remoteUnitType;

        public LordelinCommunicationLink[] MemberOf_CommunicationLinks;
        public LordelinRemotePoint[] Containts_RemotePoints;
    }
}
