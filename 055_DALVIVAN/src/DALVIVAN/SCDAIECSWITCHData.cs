/*
 * Extends SCDADataBase with the IEC device fields plus DeviceIthr, but keeps only ratedip and
 * ratedIth as rated values, with none for Ibsymm, Ibasymm or Idc.
 */
namespace DALVIVAN
{
    public class SCDAIECSWITCHData : SCDADataBase
    {
        public string FaultedBus;
        public float DeviceIthr;
        public float DeviceTkr;
        public float Ith;
        public float kVnom;
        public string DeviceType;
        public float VoltageFact;
        public float DeviceTD;
        public float Ippk;
        public float ip;
        public float Ibsymm;
        public float Ibasymm;
        public float Idc;
        public float ratedip;
        public float ratedIth;
    }
}
