/*
 * Numbers distributed load properties 0 to 6, with NumOfProps at 7 counting them.
 */
namespace TormeLia
{
    public enum DistDistributedLoadProps
    {
        // EDA Properties

        TD_Phase = 0,
        KVA = 1,
        KW = 2,
        kvar = 3,
        PF = 4,
        Amp = 5,
        LoadType = 6,
        NumOfProps = 7
    }
}
