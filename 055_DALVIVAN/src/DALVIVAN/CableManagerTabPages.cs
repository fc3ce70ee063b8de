/*
 * Numbers the nine cable manager tabs 0 to 8; tab_Count, which is 9, counts them rather than
 * naming a tab.
 */
namespace DALVIVAN
{
    public enum CableManagerTabPages
    {
        tab_Info,
        tab_Physical,
        tab_Impedance,
        tab_Configuration,
        tab_Ampacity,
        tab_SizingPhase,
        tab_ThermalSizing,
        tab_ShockProtection,
        tab_Summary,
        tab_Count
    };
}
