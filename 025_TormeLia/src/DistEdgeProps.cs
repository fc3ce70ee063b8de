/*
 * Numbers edge properties 0 to 3, with NumOfProps at 4 counting them.
 */
namespace TormeLia
{
    public enum DistEdgeProps
    {
        // EDA Properties

        Length = 0,

        // OpenDSS property

        LengthUnit = 1,
        ShapeLength = 2,
        TD_Phase = 3,

        NumOfProps = 4
    }
}
