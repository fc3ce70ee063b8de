/*
 * Exposes two read-only float current values, named for phase and LG kiloamps.
 */
namespace FenbeRex
{
    public interface ICurrentValues
    {
        float PhasekAmps { get; }
        float LGkAmps { get; }
    }
}
