/*
 * Holds a uint NeedsToBeVerified value and a method to reset it.
 */
namespace FenbeRex
{
    public interface IVerifiable
    {
        uint NeedsToBeVerified { get; set; }
        void ResetNeedsToBeVerified();
    }
}
