namespace ETEAView
{
	using System.Drawing;
	using System.Drawing.Printing;
	using Syncfusion.Windows.Forms.Grid;

	/// <summary>
	/// Prints the whole grid on a single page, scaled down to fit the margins while keeping its
	/// aspect ratio.
	/// </summary>
	public class GridPrintToFitDocument : GridPrintDocument
	{
		private GridControlBase _grid;

		public GridPrintToFitDocument(GridControlBase grid, bool printPreview)
			: base(grid, printPreview)
		{
			_grid = grid;
		}

		protected override void OnPrintPage(PrintPageEventArgs ev)
		{
			// Prevent base's method to print all remaining rows.
			ev.HasMorePages = false;

			// Totals include header row and column 0, so the bitmap holds the complete grid, not
			// just the visible part.
			int h = _grid.Model.RowHeights.GetTotal(0, _grid.Model.RowCount);
			int w = _grid.Model.ColWidths.GetTotal(0, _grid.Model.ColCount);

			// Backup the GridBounds.
			Rectangle oldGridBounds = _grid.GridBounds;

			// Draw only grid into an off-screen bitmap
			Bitmap bmp = new Bitmap(w, h);
			Graphics g = Graphics.FromImage(bmp);
			// GridBounds must cover the full size during DrawGrid so every row and column is
			// drawn, then be restored for the on-screen control.
			_grid.GridBounds = new Rectangle(0, 0, w, h);
			_grid.DrawGrid(g);

			// Restore the GridBounds.
			_grid.GridBounds = oldGridBounds;

			// Release the off-screen graphics.
			g.Dispose();

			// Resize the MarginBounds.
			Rectangle r = ev.MarginBounds;

			g = ev.Graphics;
			GraphicsUnit gu = GraphicsUnit.Point;
			RectangleF pagebounds = bmp.GetBounds(ref gu);
			float ratio = pagebounds.Width / pagebounds.Height;
			float marginRatio = (float)r.Width / (float)r.Height;
			// Shrinks one side of the margin rectangle to keep the aspect ratio; e.g. a 2000x1000
			// grid in 650x900 margins gives ratio 2, so the height becomes 325.
			if (marginRatio < ratio)
				r.Height = (int)( r.Width / ratio );
			else
				r.Width = (int)( r.Height * ratio );
			g.DrawImage(bmp, r, pagebounds, gu);
		}
	}
}
