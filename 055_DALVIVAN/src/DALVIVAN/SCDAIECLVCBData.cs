/*
 * Holds every SCDAIECFUSEData field, inserting BreakingRating before the rated group, and appends
 * the three thermal fields found on SCDAIECHVCBData; unlike that class it has CircuitNumber but no
 * ratedIdc.
 */
namespace DALVIVAN
{
    public class SCDAIECLVCBData : SCDADataBase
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
        public float BreakingRating;
        public float ratedip;
        public float ratedIbsymm;
        public float ratedIbasymm;
        public float ratedIth;
        public float CircuitNumber;
        public float IthrFlag;
        public float RatedThermalEnergy;
        public float ThermalEnergy;
    }
}
