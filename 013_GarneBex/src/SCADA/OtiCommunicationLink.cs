using GarneBex.Core;

namespace GarneBex.SCADA
{
    /// <summary>
    /// Link that contains remote units, mirrored by LordelinRemoteUnit.MemberOf_CommunicationLinks.
    /// </summary>
    public class LordelinCommunicationLink:LordelinPowerSystemResource
    {
        public LordelinRemoteUnit[] Contain_RemoteUnits;
    }
}
