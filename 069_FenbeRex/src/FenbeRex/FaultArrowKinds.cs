namespace FenbeRex
{
    /// <summary>Which element of a relay a fault arrow belongs to (phase, ground, sensitive ground).</summary>
    public enum FaultArrowKind
    {
        Undefined = -1,
        Phase = 0,
        Ground = 1,
        SensitiveGround = 2,
    }

    /// <summary>Where an arrow stands among the arrows of its element: the first (maximum) or the minimum one.</summary>
    public enum ArrowLocationKind
    {
        First = 0,
    }

    /// <summary>
    /// Which fault current an arrow shows: none (user defined), symmetrical RMS or asymmetrical.
    /// The callers name each of the two kinds in three ways; they stand for the same values.
    /// </summary>
    public enum FaultSide2
    {
        None = 0,
        RMS = 1,
        Asymmetrical = 2,
        SymRMS = RMS,
        AsymRMS = Asymmetrical,
        Symmetrical3PhaseFaultArrowsOffset = RMS,
        Asymmetrical3PhaseFaultArrowsOffset = Asymmetrical,
    }

    /// <summary>How an element is drawn: normally, as selected, or while a size is being chosen.</summary>
    public enum SelectionState
    {
        sdsdNormal = 0,
        sdsdSelected = 1,
        sdsdSizing = 2,
    }

    /// <summary>The generator load before the fault, for the decrement curves (index of their load-condition text).</summary>
    public enum LoadConditionOption
    {
        NoLoad = 0,
        FullLoad = 1,
    }

    /// <summary>
    /// Marks elements that stay on an R-X diagram (branches, bus nodes, distance relays,
    /// characteristics, transformers); other elements are left out of an RxcGraph.
    /// </summary>
    public interface ExemptElement
    {
    }
}
