/*
 * Extends SCDADataBase with public fields: kV, Type, Bus, RatedIntkA, TestPF and CPT, then Mom-
 * and Int-prefixed values, ending with Rated kA values for MomAsymm, MomPeak and IntAdjSymm.
 */
using System;

namespace DALVIVAN
{
    public class SCDAANSIHVCBData : SCDADataBase
    {
        public float kV;
        public string Type;
        public float RatedIntkA;
        public float TestPF;
        public float CPT;
        public string Bus;
        public float MomAsymmkA;
        public float MomPeakkA;
        public float MomMF;
        public float MomXR;
        public float IntAdjSymmkA;
        public float IntSymmkA;
        public float IntMF;
        public float IntXR;
        public float MomAsymmRatedkA;
        public float MomPeakRatedkA;
        public float IntAdjSymmRatedkA;
    }
}
