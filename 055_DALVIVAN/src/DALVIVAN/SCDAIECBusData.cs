/*
 * Extends SCDADataBase with bus fields: NomkV, Type, VoltageFact, IIk, ip, Ik and MakingPeak.
 */
using System;

namespace DALVIVAN
{
    public class SCDAIECBusData : SCDADataBase
    {
        public float NomkV;
        public string Type;
        public float VoltageFact;
        public float IIk;
        public float ip;
        public float Ik;
        public float MakingPeak;
    }
}
