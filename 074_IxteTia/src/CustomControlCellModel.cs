/*
 * Defines a Syncfusion grid cell model whose cells each host a Control kept in the cell's Tag. It
 * hands drawing to CustomControlCellRenderer and sizes each cell from the tagged control.
 */
using System;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System.Windows.Forms;
using System.Drawing;


namespace IxteTia
{
    public class CustomControlCellModel : GridGenericControlCellModel
    {

        public CustomControlCellModel(GridModel grid)
            : base(grid)
        {

        }

        public override GridCellRendererBase CreateRenderer(GridControlBase control)
        {
            return new CustomControlCellRenderer(control, this);
        }

        protected override Size OnQueryPrefferedClientSize(Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds)
        {
            // Sizing needs a tagged control, so an untagged cell throws rather than getting a
            // default size.
            if (this.Grid[rowIndex, colIndex].Tag == null)
            {
                throw new Exception("No User Control is tagged");
            }

            Control tmp = this.Grid[rowIndex, colIndex].Tag as Control;
            // For example, a 120x40 control yields a preferred client size of 120x42.
            Size size = tmp.Size;
            size.Height += 2;     //Must Add 2 because otherwise part of the Control will be clipped.

            return size;
        }
    }
    
}
