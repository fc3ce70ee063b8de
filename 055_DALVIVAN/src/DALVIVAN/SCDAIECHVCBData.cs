/*
 * Repeats the SCDAIECFUSEData fields except CircuitNumber, adds ratedIdc after ratedIbasymm, and
 * ends with IthrFlag, RatedThermalEnergy and ThermalEnergy, all public floats on an SCDADataBase
 * subclass.
 */
namespace DALVIVAN
{
    public class SCDAIECHVCBData : SCDADataBase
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
        public float ratedIdc;
        public float ratedIth;
        public float IthrFlag;
        public float RatedThermalEnergy;
        public float ThermalEnergy;
    }
}
