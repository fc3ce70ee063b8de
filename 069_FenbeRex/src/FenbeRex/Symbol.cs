/*
 * Places labels relative to a graph element's bounds and positions a fault title label inside the
 * plot area. Each locator pairs two methods. CalculatePhysical converts an anchor of the bounds to
 * form pixels, X through the X axis at the owner's phase base voltage and Y through the Y axis,
 * then adds the label's stored offset. CalculateLogical subtracts that same anchor from the
 * label's current top-left to give the offset to store. Both return Point.Empty when the bounds
 * are not visible.
 */
using System;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// Anchors at the left-bottom corner of the owner's bounds.
	/// </summary>
	public class BottomLeftLocator : LabelLocator
	{
		public BottomLeftLocator()
		{
		}

		internal override Point CalculatePhysical(LabelElement Label, CGraphElement Owner)
		{
			RectangleF Bounds = Owner.Bounds;
			if (LabelElement.IsRectangleVisible(Bounds))
			{
				// The offset is added before truncation to int, so a fractional anchor is cut only
				// once.
				return new Point((int)(((Axis)Owner.XAxis).ToFormPoint(Bounds.Left,Owner.PhaseBaseVoltage) + Label.Properties.m_BaseProperty.m_LocationProperty.X),(int)(Owner.YAxis.ConvertToForm(Bounds.Bottom) + Label.Properties.m_BaseProperty.m_LocationProperty.Y));
			}
			return Point.Empty;
		}
		
		internal override Point CalculateLogical(LabelElement Label, CGraphElement Owner)
		{
			RectangleF Bounds = Owner.Bounds;
			if (LabelElement.IsRectangleVisible(Bounds))
			{
				// Inverse of CalculatePhysical: for example, an anchor X of 120.7 truncates to
				// 120, and a label left of 150 stores an offset of 30; physical then gives 150.7,
				// which truncates back to 150.
				return new Point(Label.LabelLeft - (int)((Axis)Owner.XAxis).ToFormPoint(Bounds.Left,Owner.PhaseBaseVoltage),Label.LabelTop - (int)Owner.YAxis.ConvertToForm(Bounds.Bottom));
			}
			return Point.Empty;
		}
	}

	public class TopLeftLocator : LabelLocator
	{
		public TopLeftLocator()
		{
		}

		/// <summary>
		/// Anchors at the left-top corner of the bounds; bounds that run on below the time axis (a
		/// line down to the minimum time) at the axis' bottom, where the curve is last seen.
		/// </summary>
		internal override Point CalculatePhysical(LabelElement Label, CGraphElement Owner)
		{
			RectangleF Bounds = Owner.Bounds;
			if (LabelElement.IsRectangleVisible(Bounds))
			{
				return new Point((int)(((Axis)Owner.XAxis).ToFormPoint(Bounds.Left,Owner.PhaseBaseVoltage) + Label.Properties.m_BaseProperty.m_LocationProperty.X),(int)(Owner.YAxis.ConvertToForm(Math.Max(Bounds.Top, Owner.YAxis.MinValue())) + Label.Properties.m_BaseProperty.m_LocationProperty.Y));
			}
			return Point.Empty;
		}

		internal override Point CalculateLogical(LabelElement Label, CGraphElement Owner)
		{
			RectangleF Bounds = Owner.Bounds;
			if (LabelElement.IsRectangleVisible(Bounds))
			{
				// The same Math.Max clamp as in CalculatePhysical is needed here; otherwise the
				// stored offset would be measured from a different anchor than the one it is later
				// added to.
				return new Point(Label.LabelLeft - (int)((Axis)Owner.XAxis).ToFormPoint(Bounds.Left,Owner.PhaseBaseVoltage),Label.LabelTop - (int)Owner.YAxis.ConvertToForm(Math.Max(Bounds.Top, Owner.YAxis.MinValue())));
			}
			return Point.Empty;
		}
	}

	/// <summary>
	/// Anchors at the left edge and the arithmetic mean of Top and Bottom in data units, so Top 10
	/// and Bottom 1000 give 505 before conversion.
	/// </summary>
	public class LeftCenterLocator : LabelLocator
	{
		public LeftCenterLocator()
		{
		}

		internal override Point CalculatePhysical(LabelElement Label, CGraphElement Owner)
		{
			RectangleF Bounds = Owner.Bounds;
			if (LabelElement.IsRectangleVisible(Bounds))
			{
				return new Point((int)(((Axis)Owner.XAxis).ToFormPoint(Bounds.Left,Owner.PhaseBaseVoltage) + Label.Properties.m_BaseProperty.m_LocationProperty.X),(int)(Owner.YAxis.ConvertToForm((Bounds.Top + Bounds.Bottom)/2f) + Label.Properties.m_BaseProperty.m_LocationProperty.Y));
			}
			return Point.Empty;
		}

		internal override Point CalculateLogical(LabelElement Label, CGraphElement Owner)
		{
			RectangleF Bounds = Owner.Bounds;
			if (LabelElement.IsRectangleVisible(Bounds))
			{
				return new Point(Label.LabelLeft - (int)((Axis)Owner.XAxis).ToFormPoint(Bounds.Left,Owner.PhaseBaseVoltage),Label.LabelTop - (int)Owner.YAxis.ConvertToForm((Bounds.Top + Bounds.Bottom)/2f));
			}
			return Point.Empty;
		}
	}

	/// <summary>
	/// Same vertical anchor as LeftCenterLocator, but taken at the right edge of the bounds.
	/// </summary>
	public class RightCenterLocator : LabelLocator
	{
		public RightCenterLocator()
		{
		}

		internal override Point CalculatePhysical(LabelElement Label, CGraphElement Owner)
		{
			RectangleF Bounds = Owner.Bounds;
			if (LabelElement.IsRectangleVisible(Bounds))
			{
				return new Point((int)(((Axis)Owner.XAxis).ToFormPoint(Bounds.Right,Owner.PhaseBaseVoltage) + Label.Properties.m_BaseProperty.m_LocationProperty.X),(int)(Owner.YAxis.ConvertToForm((Bounds.Top + Bounds.Bottom)/2f) + Label.Properties.m_BaseProperty.m_LocationProperty.Y));
			}
			return Point.Empty;
		}
		
		internal override Point CalculateLogical(LabelElement Label, CGraphElement Owner)
		{
			RectangleF Bounds = Owner.Bounds;
			if (LabelElement.IsRectangleVisible(Bounds))
			{
				return new Point(Label.LabelLeft - (int)((Axis)Owner.XAxis).ToFormPoint(Bounds.Right,Owner.PhaseBaseVoltage),Label.LabelTop - (int)Owner.YAxis.ConvertToForm((Bounds.Top + Bounds.Bottom)/2f));
			}
			return Point.Empty;
		}
	}

	public class GeometricCenterLocator : LabelLocator
	{
		public GeometricCenterLocator()
		{
		}

		internal override Point CalculatePhysical(LabelElement Label, CGraphElement Owner)
		{
			RectangleF Bounds = Owner.Bounds;
			if (LabelElement.IsRectangleVisible(Bounds))
			{
				// Midpoint of the bounds diagonal on the log scales
				return new Point((int)(((Axis)Owner.XAxis).ToFormPoint((float)Math.Sqrt((double)(Bounds.Right*Bounds.Left)),Owner.PhaseBaseVoltage) + Label.Properties.m_BaseProperty.m_LocationProperty.X),(int)(Owner.YAxis.ConvertToForm((float)Math.Sqrt((double)(Bounds.Top*Bounds.Bottom))) + Label.Properties.m_BaseProperty.m_LocationProperty.Y));
			}
			return Point.Empty;
		}

		internal override Point CalculateLogical(LabelElement Label, CGraphElement Owner)
		{
			RectangleF Bounds = Owner.Bounds;
			if (LabelElement.IsRectangleVisible(Bounds))
			{
				// Subtracts the same geometric-mean anchor used in CalculatePhysical.
				return new Point(Label.LabelLeft - (int)((Axis)Owner.XAxis).ToFormPoint((float)Math.Sqrt((double)(Bounds.Right*Bounds.Left)),Owner.PhaseBaseVoltage),Label.LabelTop - (int)Owner.YAxis.ConvertToForm((float)Math.Sqrt((double)(Bounds.Top*Bounds.Bottom))));
			}
			return Point.Empty;
		}
	}

	public class FaultTitleLabel : PositionedLabel
	{
		/// <summary>
		/// Starts from fresh label properties, stores the title as PropertyTag with no format
		/// strings, and refreshes its text only in standard calculation mode.
		/// </summary>
		public FaultTitleLabel(CGraphElement Owner, string Title) : base(new CLabelProperties(false))
		{
			this.Owner = Owner;
			this.PropertyTag = Title;
			FormatStrings = LabelElement.NoStrings;
			if (IsStandardCalculationMode())
				UpdateStrings();
		}

		protected override bool DrawArrow
		{
			// No leader arrow is drawn for the title.
			get{return false;}
		}

		public override void InitializeLogicalLocation()
		{
			// The physical location must be refreshed first, because LabelLocation is read next.
			UpdatePhysicalLoc();
			Point Location = this.LabelLocation;
			System.Drawing.Graphics Graphics = System.Drawing.Graphics.FromHwnd(OwnerElement.Owner.Handle);
			SizeF SymbolSize = Graphics.MeasureString(LabelProperties.FormaterText, LabelProperties.FormatFont);
			// Centers the text horizontally: a width of 41 rounds 20.5 to 20 under Math.Round's
			// default to-even rule.
			Location.X -= (int)Math.Round(SymbolSize.Width/2);
			if (LabelPositionEnum.Above == RelativePosition)
			{
				// Calculate logical loc by first getting physical offset.
				Location.Y -= (int)Math.Round(SymbolSize.Height);
			}

			// The plot area comes from the axes, shifted back by the owner's standard offset.
			Rectangle rect = new Rectangle(OwnerElement.XAxis.Left,OwnerElement.YAxis.Top,OwnerElement.XAxis.Width,OwnerElement.YAxis.Height);
			rect.Offset(-1 * OwnerElement.StdOffset.Width,-1 * OwnerElement.StdOffset.Height);
			// Shrinking by the label size keeps the whole label, not just its top-left, inside the
			// plot: a 500-wide plot and an 80-wide label leave 420 for X.
			rect.Width -= LabelBounds.Width;
			rect.Height -= LabelBounds.Height;

			// The location is brought within that rectangle and becomes the label's top-left.
			Location = CMathLib.MakeValueInRange(Location,rect);

			LabelBounds.Location = Location;
		}

		/// <summary>
		/// Set-only and hides the base member; it sets RelativePosition, which
		/// InitializeLogicalLocation reads for the Above case.
		/// </summary>
		internal new LabelPositionEnum GetPlacement
		{
			set{RelativePosition = value;}
		}
	}
}
