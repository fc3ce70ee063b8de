/*
 * Numbers impedance properties 0 to 8, with NumOfProps at 9 counting them.
 */
namespace TormeLia
{
    public enum DistImpedanceProps
    {
        // EDA Properties

        TD_Phase = 0,
        KVA = 1,
        R = 2,
        X = 3,
        Y = 4,
        Amp = 5,
        LoadType = 6,
        NumberOfBanks = 7,
        XOverR = 8,
        NumOfProps = 9
    }
}
