/*
 * Extends SCDADataBase with kV, Type, Bus and Mom-prefixed fields only; it has no Int-prefixed
 * values.
 */
using System;

namespace DALVIVAN
{
    public class SCDAANSISWITCHData : SCDADataBase
    {
        public float kV;
        public string Type;
        public string Bus;
        public float MomAsymmRatedkA;
        public float MomAsymmkA;
        public float MomMF;
        public float MomXR;
        public float MomSymmkA;
    }
}
