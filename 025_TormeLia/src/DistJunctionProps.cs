/*
 * Holds only TD_Phase at 0, so NumOfProps is 1.
 */
namespace TormeLia
{
    public enum DistJunctionProps
    {
        TD_Phase = 0,
        NumOfProps = 1
    }
}
