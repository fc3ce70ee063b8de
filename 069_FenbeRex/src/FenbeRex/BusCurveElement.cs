namespace FenbeRex
{
  /// <summary>
  /// Bus energy curves element attached to a parent bus.
  /// </summary>
  public class BusCurveElement : LorraTix.CBusEnergyCurves
  {
    /// <summary>
    /// Forwards both arguments unchanged to the base class; adds no state.
    /// </summary>
    public BusCurveElement(LorraTix.CGraphElementProperties _Properties, LorraTix.CBus ParentBus):base(_Properties,ParentBus)
    {
    }
  }

}
