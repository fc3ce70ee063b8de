/*
 * Provides a grid text cell type whose preferred height fits its rich text content. The model
 * creates and keeps the cell renderer, and measures height with a hidden RichTextBox of its own,
 * which it loads with either the active editor's RTF or the stored cell value.
 */
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System.Runtime.Serialization;

namespace Universal_DataX_Mapping
{
    public class RichTextInCellModel : Syncfusion.Windows.Forms.Grid.GridOriginalTextBoxCellModel
    {
        RichTextBox rtb;
        private RichTextInCellRenderer renderer = null;
        public RichTextInCellModel(GridTableModel model)
            : base(model.Model)
        {
            rtb = new RichTextBox();
            rtb.ScrollBars = RichTextBoxScrollBars.None;
            // Kept invisible and off-screen because it serves only for layout measurement.
            rtb.Location = new Point(-1000, -1000);
            rtb.Visible = false;
        }
        public RichTextInCellModel(GridModel model)
            :base(model)
        {
            rtb = new RichTextBox();
            rtb.ScrollBars = RichTextBoxScrollBars.None;
            rtb.Location = new Point(-1000, -1000);
            rtb.Visible = false;
        }

        public override Syncfusion.Windows.Forms.Grid.GridCellRendererBase CreateRenderer(Syncfusion.Windows.Forms.Grid.GridControlBase control)
        {
            renderer = new RichTextInCellRenderer(control, this);
            return renderer;
        }

        protected RichTextInCellModel(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        protected override Size OnQueryPrefferedClientSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
            Size size = new Size(this.Grid.ColWidths[colIndex], Syncfusion.Windows.Forms.Grid.GridCellModelBase.MeasureSampleWString(g, style.GdipFont).Height);
            // Giving the box the cell's usable width makes it wrap lines the way the cell would.
            rtb.Width = size.Width - style.BorderMargins.Left - style.BorderMargins.Right - this.ButtonBarSize.Width;
            // While the cell is being edited, the live editor text is measured. This reads the
            // renderer stored by CreateRenderer, so that method must have run first.
            if (this.Grid.ActiveGridView != null && this.Grid.ActiveGridView.CurrentCell.HasCurrentCellAt(rowIndex, colIndex) && !this.Grid.ActiveGridView.CurrentCell.StaticDrawing)
            {
                rtb.Rtf = (renderer.TextBox as RichTextBox).Rtf;
            }
            else
            {
                rtb.Rtf = style.CellValue.ToString();
            }
            // Adds the vertical position just past the last character, the top and bottom margins,
            // and half the selection font's height. For example, an end at Y 40, margins of 2 and
            // 2, and a font height of 14 give 51.
            int height = rtb.GetPositionFromCharIndex(rtb.TextLength).Y + style.BorderMargins.Top + style.BorderMargins.Bottom + rtb.SelectionFont.Height/2;
            return new Size(this.Grid.ColWidths[colIndex], height);
        }
    }
}
