// Stand-in of the Telerik WPF libraries, namespace Telerik.Charting: axis label settings.
namespace Telerik.Charting
{
    public enum AxisLastLabelVisibility
    {
        Visible,
        Hidden,
        Clip,
    }

    public enum AxisLabelFitMode
    {
        None,
        MultiLine,
        Rotate,
    }
}
