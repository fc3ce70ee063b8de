/*
 * Draws a two-point chain segment with extrapolation guide lines and arrow heads. UpdatePath first
 * rebuilds the base path. It then adds horizontal lines across the x-axis span at both points'
 * heights and a vertical line through the second point across the y-axis span, and last refreshes
 * the hit-test path and size handles. OnPaint draws only a two-point path, putting the upper arrow
 * pair at one end and the lower pair at the other. Each read of a default chain point returns the
 * stored point with its X replaced by CurrentValue.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	public class ExtrapolatedChainLine : CurveHandleProvider
	{
		protected PointF m_DefaultChainEndpoint = PointF.Empty;
		protected PointF StartpointOffset = PointF.Empty;
		protected PointF EndpointOffset = PointF.Empty;

		public ExtrapolatedChainLine(CGraphElementProperties Properties) : base(Properties)
		{
			m_ExtrapolatePath = new GraphicsPath();
			m_SelectPath = new GraphicsPath();
		}
		#region Duplicating methods

		internal void CopyFrom(ExtrapolatedChainLine gdsh)
		{
			base.CopyFrom(gdsh);
			m_DefaultChainEndpoint = gdsh.m_DefaultChainEndpoint;
			StartpointOffset = gdsh.StartpointOffset;
		}
		/// <summary>
		/// Same-type sources go through CopyFrom to pick up the stored chain points; other elements
		/// get only the base copy.
		/// </summary>
		internal override void Copy(CGraphElement Other)
		{
			if (Other is ExtrapolatedChainLine)
			{
				this.CopyFrom((ExtrapolatedChainLine)Other);
				return;
			}				
			base.Copy(Other);
		}
		#endregion Duplicating methods

		#region Console methods
		internal override PointF DefaultChainEndpoint
		{
			get
			{
				{
					// Writes into the field itself, so the stored point keeps the last
					// CurrentValue as its X until SetEndpoints replaces it.
					m_DefaultChainEndpoint.X = CurrentValue;
					return m_DefaultChainEndpoint;
				}
			}
		}
		internal override PointF DefaultChainStartpoint
		{
			get
			{
				{
					StartpointOffset.X = CurrentValue;
					return StartpointOffset;
				}
			}
		}

		protected void DrawUpperArrowHeads(PointF ptOffset, Graphics g)
		{
			// save the Graphics state and set transform for offsets in "g"
			System.Drawing.Drawing2D.Matrix save = 	g.Transform;
			// Graphics.Transform returns a copy of the matrix, so translating this one leaves the
			// saved copy intact for the restore.
			System.Drawing.Drawing2D.Matrix transform = g.Transform;
			transform.Translate(ptOffset.X, ptOffset.Y);
			g.Transform = transform;

			try 
			{
				g.DrawLines(m_LinePen, UpperLeftArrow);
				g.DrawLines(m_LinePen, UpperRightArrow);
			}
			finally 
			{
				// Restore the graphics state
				g.Transform = save;
			}
			return;
		}
		protected void DrawLowerArrowHeads(PointF ptOffset, Graphics g)
		{
			// save the Graphics state and set transform for offsets in "g"
			System.Drawing.Drawing2D.Matrix save = 	g.Transform;
			System.Drawing.Drawing2D.Matrix transform = g.Transform;
			transform.Translate(ptOffset.X, ptOffset.Y);
			g.Transform = transform;

			try 
			{
				g.DrawLines(m_LinePen, LowerLeftArrow);
				g.DrawLines(m_LinePen, LowerRightArrow);
			}
			finally 
			{
				// Restore the graphics state
				g.Transform = save;
			}
			return;
		}
		#endregion Console methods

		#region Private stuff
        internal override bool IsElementAdjustable
		{
			get
			{
				return true;
			}
		}	
		public override void OnPaint(Size ptOffset, Graphics g)
		{
			// Points are read at indices 0 and 1 below, so nothing is painted unless the path
			// holds exactly two.
			if (2 == m_Path.PointCount)
			{
				base.OnPaint(ptOffset, g);
				// Example: point 0 at Y 100 and point 1 at Y 50 give -50, below 10, so the upper
				// pair goes on point 1 and the lower pair on point 0. With point 1 at Y 150 the
				// difference is 50 and they swap.
				if ((DisplayPoints[1].Y - DisplayPoints[0].Y) < 10)
				{
					DrawUpperArrowHeads(DisplayPoints[1], g);
					DrawLowerArrowHeads(DisplayPoints[0], g);
				}
				else
				{
					DrawUpperArrowHeads(DisplayPoints[0], g);
					DrawLowerArrowHeads(DisplayPoints[1], g);
				}
			}
		}
		internal void SetEndpoints(PointF before, PointF after)
		{
			m_DefaultChainEndpoint = after;
			StartpointOffset = before;
		}
		internal override void UpdatePath(Size ptOffset, bool bDescend)
		{
			base.UpdatePath(ptOffset, bDescend);
			m_ExtrapolatePath.Reset();
			if (1 < m_Path.PointCount)
			{
				m_ExtrapolatePath.AddLine(
					new PointF(
						Owner.XAxisPosition.Left,
						DisplayPoints[0].Y),
					new PointF(
						Owner.XAxisPosition.Right,
						DisplayPoints[0].Y)
						);
				GraphicsPath gp = new GraphicsPath();
				gp.AddLine(
					new PointF(
						Owner.XAxisPosition.Left,
						DisplayPoints[1].Y),
					new PointF(
						Owner.XAxisPosition.Right,
						DisplayPoints[1].Y)
						);
				// Passing false keeps each guide line a separate figure instead of joining it to
				// the previous line.
				m_ExtrapolatePath.AddPath(gp, false);
				gp.Reset();
				gp.AddLine(
					new PointF(
						DisplayPoints[1].X,
						Owner.YAxisPosition.Top),
					new PointF(
						DisplayPoints[1].X,
						Owner.YAxisPosition.Bottom)
						);
				m_ExtrapolatePath.AddPath(gp, false);
			}
			UpdateSelectPath();
			UpdateSizeHandleLocations(ptOffset);
		}
		internal override void UpdateSelectPath()
		{
			m_SelectPath.Reset();
			AddLineToSelectPath(m_Path);
			// define a selection zone 16 pixels wide by 8 pix high (at the edges)
			float left = (DisplayPoints[0].X - 8);
			float top = (float)(Math.Min(DisplayPoints[0].Y, DisplayPoints[1].Y));
			float bottom = (float)(Math.Max(DisplayPoints[0].Y, DisplayPoints[1].Y));
			m_SelectPath.AddRectangle(new RectangleF(left, top - 8, 16, 8));
			m_SelectPath.AddRectangle(new RectangleF(left, bottom, 16, 8));
		}
		#endregion Private stuff
		#region Private datafields
		/// <summary>
		/// Each arrow is an open polyline along two sides of an equilateral triangle with side 5.
		/// (0,0) to (-2.5, 4.330127) has length sqrt(6.25 + 18.75) = 5. Upper arrows extend toward
		/// positive Y and lower ones toward negative Y.
		/// </summary>
		protected readonly static PointF[] UpperLeftArrow = new PointF[]
				{
					new PointF(-5, 0),
                    new PointF(0, 0),
                    new PointF(-2.5f, 4.330127f)
				};
		protected readonly static PointF[] UpperRightArrow = new PointF[]
				{
					new PointF(5, 0),
                    new PointF(0, 0),
                    new PointF(2.5f, 4.330127f)
				};
		protected readonly static PointF[] LowerLeftArrow =	new PointF[]
				{
					new PointF(-5, 0),
					new PointF(0, 0),
                    new PointF(-2.5f, -4.330127f)
				};
		protected readonly static PointF[] LowerRightArrow = new PointF[]
				{
					new PointF(5, 0),
					new PointF(0, 0),
                    new PointF(2.5f, -4.330127f)
				};
		#endregion Private datafields
	}
}
