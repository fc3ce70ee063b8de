using System;

namespace CyneLin.Trax.RollingStock
{
    /// <summary>
    /// One document entry of a model: its description and the file type of the document.
    /// </summary>
    public class Documentation
    {
        public string descr = string.Empty;
        public string fileType = string.Empty;
    }

    /// <summary>
    /// Curve kinds of a characteristic row, in the order of m_CurveTypeItemStrings and of the
    /// curve type combo ("Points", "Equation").
    /// </summary>
    public enum CurveTypeItems
    {
        Points, Equation
    }

    /// <summary>
    /// Tabs of EditParameters that hold a curve grid; picks the speed unit of PointsPopupDlg.
    /// </summary>
    public enum TabIndexes
    {
        NamePlate, MotorCharac, TractEffort, BrakeEffort
    }

    /// <summary>
    /// Callbacks from the rolling-stock dialogs to their host; the host (LIBSDLL) implements it.
    /// </summary>
    public interface IRollingStockManagedCallBacks
    {
    }
}
