/*
 * Extends SCDADataBase with a FaultedBus name, device settings (DeviceTkr, DeviceTD, DeviceType,
 * kVnom, VoltageFact) and current values; each rated field mirrors a same-named unprefixed one,
 * such as ratedip beside ip.
 */
namespace DALVIVAN
{
    public class SCDAIECFUSEData : SCDADataBase
    {
        public string FaultedBus;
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
        public float ratedIbsymm;
        public float ratedIbasymm;
        public float ratedIth;
        public float CircuitNumber;
    }
}
