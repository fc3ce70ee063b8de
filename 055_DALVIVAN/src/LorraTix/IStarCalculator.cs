/*
 * GetTimes takes two DBIDs, a time and three currents, returning an SFATimeResult array by ref.
 */
using RenvaRex;

namespace LorraTix
{
    public interface IStarCalculator
    {
        void Reset();
        void GetTimes(DBID dbid, DBID ctdbid, float ElapsedTime, float IPhase, float IGround, float INegSeq, ref SFATimeResult[] TimeData);
    }
}
