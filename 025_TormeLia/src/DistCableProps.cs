/*
 * Numbers distribution cable properties in one dense run 0 to 22, with NumOfProps at 23 equal to
 * the member count. Unlike the DC enums it has no block from 5000, so every other member lies
 * below NumOfProps.
 */
namespace TormeLia
{
    public enum DistCableProps
    {
        // EDA Properties

        CondType = 0,
        CondSize = 1,
        Length = 2,
        ShapeLength = 3,
        LengthUnit = 4,
        MinTemp = 5,
        MaxTemp = 6,
        NoOfCondPhase = 7,
        NoOfCondCable = 8,
        CondConfig = 9,
        TD_Phase = 10,
        R = 11,
        X = 12,
        Y = 13,
        Source = 14,
        Insulation = 15,
        Freq = 16,
        NoOfCond = 17,
        NoOfGrd = 18,
        GrdSize = 19,
        NoOfGrdCable = 20,
        InService = 21,
        OhmsPerLength = 22,

        NumOfProps = 23
    }
}
