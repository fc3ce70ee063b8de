/*
 * Numbers distribution breaker properties 0 to 15, with NumOfProps at 16 counting them. StatusA to
 * StatusC follow the other members at 13 to 15.
 */
namespace TormeLia
{
    public enum DistBreakerProps
    {
        // EDA Properties

        Status = 0,
        Size = 1,
        ContAmp = 2,
        InterrAmp = 3,
        TestPF = 4,
        Breaking = 5,
        Standard = 6,
        Making = 7,
        Source = 8,
        Pole = 9,
        MaxKV = 10,
        Type = 11,
        TD_Phase = 12,
        StatusA = 13,
        StatusB = 14,
        StatusC = 15,

        NumOfProps = 16
    }
}
