/*
 * Identified object that records which remote unit it belongs to.
 */
using GarneBex.Core;

namespace GarneBex.SCADA
{
    public class LordelinRemotePoint: LordelinIdentifiedObject
    {
       
        public LordelinRemoteUnit MemberOf_RemoteUnit;
    }
}
