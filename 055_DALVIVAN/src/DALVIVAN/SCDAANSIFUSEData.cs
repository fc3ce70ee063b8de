/*
 * Extends SCDADataBase with public fields: kV, Type, a Bus name, rated and Int-prefixed kA values,
 * and a CircuitNumber held as a float.
 */
using System;

namespace DALVIVAN
{
    public class SCDAANSIFUSEData : SCDADataBase
    {
        public float kV;
        public string Type;
        public float RatedIntkA;
        public float TestPF;
        public string Bus;
        public float IntAdjSymmkA;
        public float IntSymmkA;
        public float IntMF;
        public float IntXR;
        public float IntAdjSymmRatedkA;
        public float CircuitNumber;
    }
}
