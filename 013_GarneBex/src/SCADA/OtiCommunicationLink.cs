using GarneBex.Core;

namespace GarneBex.SCADA
{
    /// <summary>
    /// Link that contains remote units, mirrored by OtiRemoteUnit.MemberOf_CommunicationLinks.
    /// </summary>
    public class OtiCommunicationLink:OtiPowerSystemResource
    {
        public OtiRemoteUnit[] Contain_RemoteUnits;
    }
}
