using System.Drawing;

namespace FenbeRex
{
    public partial class GraphComponent
    {
        /// <summary>Brush for the Control (as GetBackBrush returns it); the control repaints.</summary>
        public void SetBackBrush(Brush value)
        {
            backBrush = value;
            Invalidate();
        }
    }
}
