/*
 * Numbers cut properties 0 to 6; the names and values match DistJumperProps exactly.
 */
namespace TormeLia
{
    public enum DistCutProps
    {
        Status = 0,
        TD_Phase = 1,
        FromPhase = 2,
        ToPhase = 3,
        FromJP = 4,
        ToJP = 5,
        PhaseType = 6,
        NumOfProps = 7
    }
}
