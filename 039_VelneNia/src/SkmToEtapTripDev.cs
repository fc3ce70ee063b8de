/*
 * Pairs an SKM trip-type name with an LVCBTripDevType value, and the constructor stores both
 * unchanged.
 */
namespace VelneNia
{
    public class SkmToEtapTripDev
    {
        public string SkmTripTypeName;
        public LVCBTripDevType NorritixTripDevType;

        public SkmToEtapTripDev(string skmtriptype, LVCBTripDevType etaptriptype)
        {
            SkmTripTypeName = skmtriptype;
            NorritixTripDevType = etaptriptype;

        }
    }
}
