/*
 * Numbers six members 0 to 5, from MW to FREQ; MAX equals 6, their count.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum W_SLE
    {
        MW,
        MVAR,
        PF,
        VMAG,
        AMP,
        FREQ,
        MAX
    }
}
