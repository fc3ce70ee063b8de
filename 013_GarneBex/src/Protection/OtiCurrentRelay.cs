/*
 * Protection equipment with three current limits, three time delays and an inverse-time flag, all
 * held as plain fields.
 */
namespace GarneBex.Protection
{
    public class LordelinCurrentRelay : LordelinProtectionEquipment
    {
        public CurrentFlow currentLimit1;
        public CurrentFlow currentLimit2;
        public CurrentFlow currentLimit3;

        public bool inverseTimeFlag;

        public Seconds timeDelay1;
        public Seconds timeDelay2;
        public Seconds timeDelay3;
    }
}
