/*
 * Draws a rectangular plot grid: an optional background fill, then major and minor lines placed at
 * each axis's tick positions, using pens and a brush built from one CGridProperties object that
 * the base class also holds. The constructor, ApplyPropertyChanges and the GridProperties setter
 * all end in RebuildPens, so pens match the properties after any of those calls. The simple
 * property wrappers such as TicksPerDecade only write into the properties object and rebuild
 * nothing. Axes come from the owner's C() and D() when an owner is attached and from the fallback
 * fields otherwise, and AdjustToSquare uses the owner's pair to keep width and height in
 * proportion.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace FenbeRex
{
	public partial class CGrid : GraphComponent
	{
		private System.ComponentModel.Container components;

		/// <summary>
		/// Read only while owner is null; once an owner is set, XAxis and YAxis return the owner's
		/// axes and ignore these.
		/// </summary>
		protected HorizontalAxisBase fallbackXAxis;
		protected VerticalAxisBase fallbackYAxis;

		/// <summary>
		/// Replaced by RebuildPens and by the GridColor setter; CopyGridFrom takes the source's Pen
		/// objects by reference.
		/// </summary>
		protected Pen minorPen;
		protected Pen majorPen;

		/// <summary>
		/// The same instance is passed to the base through SetProperties, so base and grid read one
		/// object.
		/// </summary>
		protected LorraTix.CGridProperties gridProperties = new LorraTix.CGridProperties();

		public CGrid()
		{			
			base.SetProperties(gridProperties);
			ForeColor = gridProperties.MinorPenColor();
			RebuildPens();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent()
		{
			this.Name = "CGrid";
			this.GridSize = new Size(360, 360);
			Paint += new PaintEventHandler(CGrid_Paint);
		}
		#endregion
		internal virtual Object Clone()
		{
			// Create a new object
			CGrid New = new CGrid();
			New.CopyGridFrom(this);
			return New;
		}

		public void CopyGridFrom(CGrid source)
		{
			// Copy the items of the base class
			base.CopyFrom(source);
	
			// Copy the range information
			gridProperties.CopyFrom(source.gridProperties);

			// Both grids now hold the same Pen objects until one of them calls RebuildPens or sets
			// GridColor.
			minorPen = source.minorPen;
			majorPen = source.majorPen;
		}
		
		public override void ApplyPropertyChanges()
		{
			base.ApplyPropertyChanges();
			// Pens are rebuilt before OnLayoutChanged, so whatever reacts to the layout change
			// already sees the new pens.
			RebuildPens();
			OnLayoutChanged();
		}

		public int TicksPerDecade
		{
			get {return gridProperties.m_TicksPerDecade;}
			set {gridProperties.m_TicksPerDecade = value;}
		}

		public bool DrawGridLinesOnTop
		{
			get {return gridProperties.m_DrawGridLinesOnTop;}
			set {gridProperties.m_DrawGridLinesOnTop = value;}
		}

		public Color GridColor
		{
			get {return this.ForeColor;}
			set 
			{
				// The new minor pen keeps the old width and the configured minor line style.
				// gridProperties is not written, so a later RebuildPens builds the minor color
				// from MinorPenColor() again.
				this.ForeColor = value;
				Pen pn = new Pen(value, this.MinorPen.Width);
				LorraTix.COTILineStyle.Apply(gridProperties.m_MinorPenStyle, pn);
				this.MinorPen = pn;
			}
		}

		public int GridHeight
		{
			get {return this.Height;}
			set {this.Height = value;}
		}

		public override IGraphElement HitTest(Point pt)
		{
			if(Bounds.Contains(pt))
				return this;
			else
				return null;
		}

		public bool KeepSquare
		{
			get {return gridProperties.m_KeepSquare;}
			set {gridProperties.m_KeepSquare = value;}
		}

		public Pen MajorPen
		{
			get {return majorPen;}
			set {majorPen = value;}
		}

		public Pen MinorPen
		{
			get {return minorPen;}
			set {minorPen = value;}
		}

		/// <summary>
		/// Draws the grid lines of both axes.
		/// </summary>
		/// <param name="ptOffset"></param>
		/// <param name="g"></param>
		public virtual void OnPaintGridLines(Size ptOffset, Graphics g)
		{
			// The first call places lines at the Y axis ticks, each as long as the X axis drawing
			// length; the second swaps the two roles.
			if(gridProperties.m_Visible)
			{
				PaintGridLines(ptOffset, g, XAxis, YAxis);
				PaintGridLines(ptOffset, g, YAxis, XAxis);
			}
		}

		public override void OnEditProperties()
		{	
			GridPropertiesDialog dialog = new GridPropertiesDialog();
			dialog.LoadGridSettings(GridProperties);

			DialogResult result = dialog.ShowDialog(owner);

			if(result == DialogResult.OK)
			{
				GridProperties.CopyFrom(dialog.EditedGridSettings());
				if(owner != null)
					owner.OnLayoutChanged();
			}
			
			dialog.Dispose();
		}

		public override void OnPaint(Size ptOffset, Graphics g)
		{			
			// An alpha of 0 is fully transparent, so the fill is skipped. backBrush is set in
			// RebuildPens.
			if(0 < gridProperties.m_BackColor.GetAlpha())
				g.FillRectangle(backBrush, this.Left + ptOffset.Width, 
					this.Top + ptOffset.Height, 
					this.GridWidth, this.GridHeight);

	
			// With DrawGridLinesOnTop set, this method only fills the background and draws no
			// lines itself.
			if(!gridProperties.m_DrawGridLinesOnTop)
				OnPaintGridLines(ptOffset, g);
		}

		void PaintGridLines(Size ptOffset, Graphics g, Axis minorAxis, Axis majorAxis)
		{
			Size ptDrawLine = minorAxis.GridDrawingLength();

			// Tick positions are relative to the grid. For example, a tick at (0, 40) on a grid at
			// (50, 10) with offset (5, 5) starts at (55, 55).
			Size ptInitOffset = (Size)this.Location + ptOffset;

			for(int i = 0; i < majorAxis.GetTicPositions().Count; i++)
			{
				PointF pt = (PointF)majorAxis.GetTicPositions()[i] + ptInitOffset;
				g.DrawLine(majorPen, Point.Round(pt), Point.Round(pt + ptDrawLine));
			}

			// Minor lines are drawn after major ones, so where positions coincide the minor pen
			// paints last.
			for(int i = 0; i < majorAxis.GetMinorTicPositions().Count; i++)
			{
				PointF pt = (PointF)majorAxis.GetMinorTicPositions()[i] + ptInitOffset;
				g.DrawLine(minorPen, Point.Round(pt), Point.Round(pt + ptDrawLine));
			}
		}

		void CGrid_Paint(Object sender, PaintEventArgs e)
		{
			OnPaint(Size.Empty, e.Graphics);
		}

		public LorraTix.CGridProperties GridProperties
		{
			get {return gridProperties;}
			set
			{
				// Only a new instance is registered with the base. Assigning the same object still
				// updates the axes and calls ApplyPropertyChanges.
				if(value != gridProperties)
				{
					gridProperties = value;
					base.SetProperties(value);
				}

				// Only the fallback axes get the new properties; with an owner attached, its axes
				// are not touched here.
				if(owner == null && XAxis != null && YAxis != null)
				{
					XAxis.SetGridProperties(gridProperties);
					YAxis.SetGridProperties(gridProperties);
				}

				ApplyPropertyChanges();
			}
		}

		public Size GridSize
		{
			get {return this.Size;}
			set
			{
				this.Size = value;
				// The owner's D() takes the new height and its C() takes the new width.
				if(owner != null)
				{
					if(owner.D() != null)
						owner.D().Height = value.Height;
					if(owner.C() != null)
						owner.C().Width = value.Width;
				}
			}
		}

		protected void RebuildPens()
		{
			minorPen = new Pen(gridProperties.MinorPenColor(), gridProperties.m_MinorPenLineWidth);
			LorraTix.COTILineStyle.Apply(gridProperties.m_MinorPenStyle, minorPen);

			majorPen = new Pen(gridProperties.MajorPenColor(), gridProperties.m_MajorPenLineWidth);
			LorraTix.COTILineStyle.Apply(gridProperties.m_MajorPenStyle, majorPen);

			backBrush = new SolidBrush(gridProperties.m_BackColor.a());
		}

		public Size GetSquareSize(Size value)
		{
			// Passing false lets AdjustToSquare shrink whichever side is out of proportion,
			// instead of always recomputing the height.
			Size sz = AdjustToSquare(value, false);
			return sz;
		}

		/// <summary>
		/// Returns value unchanged unless KeepSquare is on and the owner has both C() and D().
		/// </summary>
		internal Size AdjustToSquare(Size value, bool firstDimensionChanged)
		{
			Size sz = value;
			if(gridProperties.m_KeepSquare && owner != null && owner.C() != null && owner.D() != null)
			{
				if(owner.C().LogScale && owner.D().LogScale)
				{
					double xIncrement = owner.C().GetTotalTicSteps();
					double yIncrement = owner.D().GetTotalTicSteps();

					// The width is kept and the height follows. For example, 4 x steps, 2 y steps
					// and width 400 give height 200.
					if(firstDimensionChanged)
						sz.Height = (int)(Math.Round((double)sz.Width * yIncrement / xIncrement));
					else
					{
						double dx = Math.Abs(owner.C().TicDeltaX(sz));
						double dy = Math.Abs(owner.D().TicDeltaY(sz));

						if(dx > dy)
							sz.Width = (int)(Math.Round((double)sz.Height * xIncrement / yIncrement));
						else if(dx < dy)
							sz.Height = (int)(Math.Round((double)sz.Width * yIncrement / xIncrement));
					}
				}
				else
				{
					double xIncrement = owner.C().GetRange();
					double yIncrement = owner.D().GetRange();
				
					// This is the height that would match the current width: ranges 10 (x) and 5
					// (y) with width 400 give h = 200.
					double h = (double)sz.Width * yIncrement / xIncrement;
					if(firstDimensionChanged)
					{
						sz.Height = (int)Math.Round(h);
					}
					else
					{
						double w = (double)sz.Height * xIncrement / yIncrement;
						double dw = sz.Width - w;
						double dh = sz.Height - h;
						// Shrinks the side that is longer than its proportional value. At 400x300,
						// w = 600, dw = -200 and dh = 100, so the height becomes 200. At 400x100,
						// dw = 200 and dh = -100, so the width becomes 200. A size already in
						// proportion is left unchanged.
						if(dw > dh)
							sz.Width = (int)Math.Round(w);
						else if(dh > dw)
							sz.Height = (int)Math.Round(h);
					}
				}
			}
				
			return sz;
		}
			
		public int GridWidth
		{
			set {this.Width = value;}
			get {return this.Width;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			Browsable(false)]
		public override HorizontalAxisBase XAxis
		{
			get
			{ 
				if (owner == null) 
					return fallbackXAxis;
				else 
					return owner.C(); 
			}
			set 
			{
				// Ignored while an owner is attached. When unowned, the axis is also given the
				// grid properties, so a null value throws on SetGridProperties.
				if(owner == null)
				{
					fallbackXAxis = value;
					fallbackXAxis.SetGridProperties(gridProperties);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			Browsable(false)]
		public override VerticalAxisBase YAxis
		{
			get 
			{
				if (owner == null)
					return fallbackYAxis;
				else
					return owner.D();
			}
			set 
			{
				if(owner == null)
				{
					fallbackYAxis = value;
					fallbackYAxis.SetGridProperties(gridProperties);
				}
			}
		}
	}
}
