using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace IxteTia
{
    /// <summary>Draws the control held in a cell's Tag into the cell.</summary>
    public class CustomControlCellRenderer : GridGenericControlCellRenderer
    {
        public CustomControlCellRenderer(GridControlBase control, GridCellModelBase model)
            : base(control, model)
        {
        }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            Control control = style.Tag as Control;
            if (control == null || clientRectangle.Width <= 0 || clientRectangle.Height <= 0)
                return;
            control.Size = clientRectangle.Size;
            using (Bitmap bitmap = new Bitmap(clientRectangle.Width, clientRectangle.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, clientRectangle.Size));
                g.DrawImage(bitmap, clientRectangle.Location);
            }
        }
    }
}
