/*
 * Numbers eight members 0 to 7, five MAIN entries then three AUX entries, with no count member at
 * the end.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum CableConfigurationTblRows
    {
        ROW_CFG_MAIN_PAHSE,
        ROW_CFG_MAIN_NEUTRAL,
        ROW_CFG_MAIN_PROTECTIVE,
        ROW_CFG_MAIN_ARMOR,
        ROW_CFG_MAIN_SHEATH,
        ROW_CFG_AUX_NEUTRAL,
        ROW_CFG_AUX_PROTECTIVE,
        ROW_CFG_AUX_STRUCTURE
    }
}
