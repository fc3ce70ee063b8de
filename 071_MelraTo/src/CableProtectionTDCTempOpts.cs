/*
 * Two options: BASE_STANDARD is 0, which is the enum's default value, and USER_DEFINED is 1.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum CableProtectionTDCTempOpts
    {
        BASE_STANDARD,
        USER_DEFINED
    }
}
