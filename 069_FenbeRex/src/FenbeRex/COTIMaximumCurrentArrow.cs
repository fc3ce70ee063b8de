namespace FenbeRex
{
    /// <summary>
    /// The arrow the Auto-Evaluation graph draws at the largest phase through-fault current of the
    /// coordination pair it shows (CurrentValue at BasekV); a phase fault arrow of its own.
    /// </summary>
    public class COTIMaximumCurrentArrow : LorraTix.CFaultArrow
    {
        public COTIMaximumCurrentArrow()
            : base(LorraTix.CFaultArrow.GetDefaultProperties().Clone() as LorraTix.CGraphElementProperties,
                   LorraTix.CoordinationFaultEnum.Phase, FaultArrowKind.Phase, ArrowLocationKind.First)
        {
        }
    }
}
