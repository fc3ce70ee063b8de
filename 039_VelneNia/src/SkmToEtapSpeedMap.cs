/*
 * Holds one PTW speed name and the list of ETap speed names paired with it; the constructor keeps
 * the caller's list reference as given.
 */
using System.Collections.Generic;

namespace VelneNia
{
    public class SkmToEtapSpeedMap
    {
        public string PTWSpeed;
        public List<string> EtapSpeed;

        public SkmToEtapSpeedMap(string ptwspeed, List<string> etapspeeds)
        {
            PTWSpeed = ptwspeed;
            EtapSpeed = etapspeeds;
        }
    }
}
