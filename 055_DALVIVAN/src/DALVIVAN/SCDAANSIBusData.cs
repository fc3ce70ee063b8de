/*
 * Extends SCDADataBase with a Type string and public floats: NomkV, VprefaultNom, SymmkA, AsymmkA
 * and PeakkA with Rated counterparts, plus MF, XR and NACD.
 */
using System;

namespace DALVIVAN
{
    public class SCDAANSIBusData : SCDADataBase
    {
        public float NomkV;
        public string Type;
        public float VprefaultNom;
        public float SymmkA;
        public float AsymmkA;
        public float PeakkA;
        public float MF;
        public float XR;
        public float NACD;
        public float AsymmRatedkA;
        public float SymmRatedkA;
        public float PeakRatedkA;
    }
}
