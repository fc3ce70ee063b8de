/*
 * Single callback a host implements to refresh its rating label state.
 */
namespace FenbeRex
{
    public interface IRatingLabelHost
    {
        void UpdateRatingLabelState();
    }
}
