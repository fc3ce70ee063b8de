/*
 * Numbers forty-three members 0 to 42 in declaration order, with MW, MVAR, PF, VMAG and AMP each
 * coming before their suffixed variants; MAX equals 43.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum W_TAGVAR
    {
        MW,
        MW_a,
        MW_b,
        MW_c,
        MVAR,
        MVAR_a,
        MVAR_b,
        MVAR_c,
        PF,
        PF_a,
        PF_b,
        PF_c,
        VMAG,
        VMAG_a,
        VMAG_b,
        VMAG_c,
        VANGLE_a,
        VANGLE_b,
        VANGLE_c,
        VMAG_ab,
        VMAG_bc,
        VMAG_ca,
        VANGLE_ab,
        VANGLE_bc,
        VANGLE_ca,
        AMP,
        AMP_a,
        AMP_b,
        AMP_c,
        AMP_n,
        AMP_g,
        AMP_pos,
        AMP_neg,
        AMP_zero,
        FREQ,
        MWh_imp,
        MVARh_imp,
        MVAh_imp,
        MWh_exp,
        MVARh_exp,
        MVAh_exp,
        MWD,
        MVARD,
        /// <summary>
        /// Names shared with W_SLE have different values: MVAR is 4 here but 1 there, and FREQ is
        /// 34 here but 5 there.
        /// </summary>
        MAX
    }
}
