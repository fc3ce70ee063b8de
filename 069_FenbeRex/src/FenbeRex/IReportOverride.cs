/*
 * RestoreOverride takes an old bool value, which OverrideForReport's bool result can supply.
 */
namespace FenbeRex
{
    internal interface IReportOverride
    {
        bool OverrideForReport();
        void RestoreOverride(bool OldValue);
    }
}
