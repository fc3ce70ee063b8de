/*
 * Provides IComparer orderings for PointF values passed as objects, plus an exception raised with
 * a resource text when an intersection fails. All three comparers put points with a NaN coordinate
 * before every other point and treat such points as equal to each other. They differ only in how
 * ordinary points are ranked.
 */
namespace FenbeRex
{
	using System;
	using System.Collections;

	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;

	using LorraTix;

	// SEQUENCING FOR PROTECTIVE DEVICES
	public class PointSweepComparer : IComparer
	{
		/// <summary>
		/// Sweep order is Y descending, and Y values equal under CMathLib.FloatEqual(…, 2) are
		/// ordered by X ascending. For example, (1,5) comes before (2,3) because Sign(3 - 5) is -1.
		/// </summary>
		public int	Compare(Object First, Object Second)
		{
			PointF Point1 = (PointF)First;
			PointF Point2 = (PointF)Second;

			// NaNs are extremely low, but equal
			if (Single.IsNaN(Point1.X) || Single.IsNaN(Point1.Y))
			{
				if (Single.IsNaN(Point2.X) || Single.IsNaN(Point2.Y))
					return 0;
				else
					return int.MinValue;
			}
			else if (Single.IsNaN(Point2.X) || Single.IsNaN(Point2.Y))
				return int.MaxValue;

			if (CMathLib.FloatEqual(Point1.Y, Point2.Y, 2))
				return Math.Sign(Point1.X - Point2.X);
			else
				return Math.Sign(Point2.Y - Point1.Y);
		}
	}

	public class PointYComparer : IComparer
	{
		/// <summary>
		/// Orders by Y ascending, with ties under the default FloatEqual broken by X ascending.
		/// </summary>
		public int Compare(Object First, Object Second)
		{
			PointF Point1 = (PointF)First;
			PointF Point2 = (PointF)Second;

			// NaNs are extremely low, but equal
			if (Single.IsNaN(Point1.X) || Single.IsNaN(Point1.Y))
			{
				if (Single.IsNaN(Point2.X) || Single.IsNaN(Point2.Y))
					return 0;
				else
					return int.MinValue;
			}
			else if (Single.IsNaN(Point2.X) || Single.IsNaN(Point2.Y))
				return int.MaxValue;

			if (CMathLib.FloatEqual(Point1.Y, Point2.Y))
				return Math.Sign(Point1.X - Point2.X);
			else
				return Math.Sign(Point1.Y - Point2.Y);
		}
	}

	public class PointXComparer : IComparer
	{
		/// <summary>
		/// Orders by X alone; Y only matters for the NaN check.
		/// </summary>
		public int	Compare(Object First, Object Second)
		{
			PointF Point1 = (PointF)First;
			PointF Point2 = (PointF)Second;

			// NaNs are extremely low, but equal
			if (Single.IsNaN(Point1.X) || Single.IsNaN(Point1.Y))
			{
				if (Single.IsNaN(Point2.X) || Single.IsNaN(Point2.Y))
					return 0;
				else
					return int.MinValue;
			}
			else if (Single.IsNaN(Point2.X) || Single.IsNaN(Point2.Y))
				return int.MaxValue;

			return Math.Sign(Point1.X - Point2.X);
		}
	}

	internal class IntersectionFailedException : Exception
	{
		internal IntersectionFailedException() : base(ResourceText.GetText("Intersection_calculation_failed_Curves_not_integrated"))
		{}
	}
}
