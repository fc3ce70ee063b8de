/*
 * Carries the same fields, in the same order and types, as SCDAANSIFUSEData, but as a separate
 * SCDADataBase subclass.
 */
using System;

namespace DALVIVAN
{
    public class SCDAANSILVCBData : SCDADataBase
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
