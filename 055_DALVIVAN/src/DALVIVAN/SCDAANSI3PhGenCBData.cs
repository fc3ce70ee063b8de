/*
 * Extends SCDADataBase with public fields: voltage, a Type string, CPT, Mom- and Int-prefixed kA
 * values, and integer SourceType and LoadingType codes.
 */
using System;

namespace DALVIVAN
{
    public class SCDAANSI3PhGenCBData : SCDADataBase
    {
        public float kV;
        public string Type;
        public float CPT;
        public float MomSymmkA;
        public float MomAsymmkA;
        public float MomPeakkA;
        public float IntSymmkA;
        public float IntAsymmkA;
        public float IntPeakkA;
        public float IntDCkA;
        public float IntDegAsymm;
        public int SourceType;
        public int LoadingType;
    }
}
