/*
 * Holds a family of time curves, one per time dial, and answers time-versus-multiple queries for
 * the dial set on the base CurveEquation. Curves are sorted by dial when stored.
 * UpdateTimeDialBracketIndices then picks either the one curve whose dial matches or two
 * neighbouring curves around it. MaxXValue, MinXValue, GetDataPoints and PointsAvailable all read
 * that choice from bracketIndices, and SetCurves does not refresh it, so the copy methods re-run
 * the selection after replacing curves. Y adjustments are passed to every curve, each of which
 * keeps its base points intact.
 */
using System;
using System.Drawing;
using System.Collections;
using LorraTix;

namespace FenbeRex
{
	public partial class BracketedCurveElement : CurveEquation
	{
		#region // Protected members.
			/// <summary>
			/// Sorted ascending by TimeDial through TimeCurve.CompareTo; the array and its
			/// TimeCurve objects may be shared with other elements (see Clone and AssignFrom).
			/// </summary>
			protected TimeCurve[] curves;
			/// <summary>
			/// Holds one index when the current dial matches a curve, two adjacent indices when the
			/// dial falls between or beyond curves, or none; it is set only by
			/// UpdateTimeDialBracketIndices.
			/// </summary>
			protected int[] bracketIndices;
		#endregion

		#region // Constructor, copy constructor, destructor.
		internal BracketedCurveElement(String Name, FloatProvider DefaultValueDelegate, TimeCurve[] Data)
			: base(Name, DefaultValueDelegate)
		{
			this.SetCurves(Data);
		}

		public BracketedCurveElement (String Name, TimeCurve[] Data) : base(Name)
		{
			this.SetCurves(Data);
		}

		public BracketedCurveElement(String Name, BracketedCurvePoint[] Data) : base(Name)
		{
			this.BuildCurves(Data);
		}

		/// <summary>
		/// Every item must be a BracketedCurvePoint; ArrayList.CopyTo throws if an element can't be
		/// cast to the target array type.
		/// </summary>
		public BracketedCurveElement (String Name, ArrayList Data) : base(Name)
		{
			BracketedCurvePoint[] records = new BracketedCurvePoint[Data.Count];
			Data.CopyTo(records);
			this.BuildCurves(records);
		}

		#endregion

		// Note:  Clone vs. Copy difference.
		public override object Clone()
		{
			// Passes the same curves array, so the clone shares TimeCurve objects with this
			// element, and SetCurves sorts that shared array in place.
			BracketedCurveElement That = new BracketedCurveElement(this.equationName, this.defaultDialProvider, this.Curves);
			That.CopyIdentity(this);
			((CurveEquation)That).SetTimeDial(base.GetTimeDial());
			return That;
		}

		#region // Copy methods.
			/// <summary>
			/// Each curve is deep-copied through TimeCurve.CloneCurve in the same order, so the
			/// result needs no re-sorting.
			/// </summary>
			protected TimeCurve[] CloneCurves()
			{
				TimeCurve[] Data = new TimeCurve[this.curves.Length];
				for (int i = 0; i < this.curves.Length; i++)
				{
					Data[i] = this.curves[i].CloneCurve() as TimeCurve;
				}
				return Data;
			}

			/// <summary>
			/// Writes into the existing TimeCurve objects in place; other must have at least as
			/// many curves as this, or indexing other.curves throws.
			/// </summary>
			protected void CopyFrom(BracketedCurveElement other)
			{
				for (int i = 0; i < this.curves.Length; i++)
				{
					this.curves[i].CopyFrom(other.curves[i]);
				}
				this.UpdateTimeDialBracketIndices();
			}

			internal override void Copy(EquationBase Other)
			{
				this.AssignFrom((BracketedCurveElement)Other);
			}

			/// <summary>
			/// Shares other's curve array rather than copying it, so a later Y adjustment on either
			/// element changes both; bracket indices are recomputed for this element's own dial.
			/// </summary>
			internal void AssignFrom(BracketedCurveElement other)
			{
				base.CopyIdentity(other);
				this.curves = other.curves;
				this.UpdateTimeDialBracketIndices();
			}

			internal override void CopyAdjusted(CurveEquation Other)
			{
				base.CopyIdentity(Other);
				BracketedCurveElement source = Other as BracketedCurveElement;
				if (source != null)
				{
					// A length change allocates an array of nulls, which the loop fills with empty
					// curves before copying; equal lengths reuse the existing curves.
					if (this.curves.Length != source.curves.Length)
					{
						this.curves = new TimeCurve[source.curves.Length];
					}
					for (int i = 0; i < this.curves.Length; i++)
					{
						if (this.curves[i] == null)
						{
							this.curves[i] = new TimeCurve(0.0f, new PointF[0]);
						}
						// The source's adjusted points become this curve's base points, so a Y
						// adjustment on the source counts as unadjusted data here.
						this.curves[i].CopyAdjustedFrom(source.curves[i]);
					}
					this.UpdateTimeDialBracketIndices();
				}
			}

			/// <summary>
			/// Unlike Clone, the new element gets its own copy of each curve, so Y adjustments on
			/// one do not reach the other.
			/// </summary>
			internal override object DeepClone()
			{
				TimeCurve[] Data = this.CloneCurves();
				BracketedCurveElement That = new BracketedCurveElement(this.equationName, this.defaultDialProvider, Data);
				That.CopyIdentity(this);
				return That;
			}
		#endregion

		#region // Data curve methods.
			internal void SetCurves(TimeCurve[] data)
			{
				this.curves = data;
				Array.Sort(this.curves);
			}

			internal TimeCurve[] Curves
			{
				get
				{
					return this.curves;
				}
			}

			internal PointF DefaultPoint
			{
				get
				{
					// X is CRelay51.DefaultMinMultiple. Y comes from the default-dial delegate
					// when there is one, and falls back to CRelay51.DefaultYAxisMaximum whenever Y
					// (0 without a delegate) fails CMathLib.ValidLogFloat.
					PointF Range = new PointF(CRelay51.DefaultMinMultiple, 0.0f);
					if (defaultDialProvider != null)
					{
						Range.Y = defaultDialProvider();
					}
					if (!CMathLib.ValidLogFloat(Range.Y))
					{
						Range.Y = CRelay51.DefaultYAxisMaximum;
					}
					return Range;
				}
			}

			internal override PointF[] GetDataPoints(float MinX, float MaxX)
			{
				// Points are produced only when the dial matches exactly one curve; otherwise, or
				// when MinX > MaxX, the result is empty.
				if (MinX > MaxX || 1 != this.bracketIndices.Length)
				{
					return new PointF[0];
				}
				// When the whole range starts at or beyond the last usable X, both ends are
				// computed with UpperTimeAt instead of being read from curve points.
				if (CMathLib.FloatGE(MinX, this.MaxXValue))
				{
					return new PointF[] {new PointF(MinX, this.UpperTimeAt(MinX)), new PointF(MaxX, this.UpperTimeAt(MaxX))};
				}
				ArrayList result = new ArrayList();
				PointF[] curvePoints = this.curves[this.bracketIndices[0]].AdjustedPoints;
				// maxX is MaxX clamped to MaxXValue; curve points are taken only up to it, and
				// anything beyond is added after the loop as one computed point.
				float maxX = MaxX;
				if (!CMathLib.FloatLE(MaxX, this.MaxXValue))
				{
					maxX = this.MaxXValue;
				}
				for (int i = 0; i < curvePoints.Length; i++)
				{
					float x = curvePoints[i].X;
					// Until the first point is added, points left of MinX are skipped. A point
					// within the looser FloatEqual(x, MinX, 3) test stands in for the start: it is
					// kept when exactly equal and is otherwise replaced by a computed point at
					// MinX.
					if (0 == result.Count)
					{
						if (CMathLib.FloatEqual(x, MinX, 3))
						{
							if (CMathLib.FloatEqual(x, MinX))
							{
								result.Add(curvePoints[i]);
							}
							else
							{
								result.Add(new PointF(MinX, this.UpperTimeAt(MinX)));
							}
							if (CMathLib.FloatEqual(MinX, MaxX))
							{
								break;
							}
							continue;
						}
						else if (x > MinX)
						{
							// Entering the range between two points first adds a computed start
							// point at MinX; if the curve's first point already lies right of
							// MinX, the result starts at that point instead.
							if (i != 0)
							{
								result.Add(new PointF(MinX, this.UpperTimeAt(MinX)));
							}
						}
						else
						{
							continue;
						}
					}
					if (CMathLib.FloatLE(x, maxX))
					{
						result.Add(curvePoints[i]);
					}
					else
					{
						// The first point past maxX is replaced by a computed point at maxX, and
						// the walk stops.
						result.Add(new PointF(maxX, this.UpperTimeAt(maxX)));
						break;
					}
				}
				// This runs only when MaxX was clamped, and it extends the result to the requested
				// MaxX with one UpperTimeAt point.
				if (!CMathLib.FloatLE(MaxX, maxX))
				{
					result.Add(new PointF(MaxX, this.UpperTimeAt(MaxX)));
				}
				return (PointF[])result.ToArray(typeof(PointF));
			}

			private static  void  SortAndRemoveDuplicates(ArrayList points)
			{
				// After sorting with CGraphElement.s_PointFComparer, each point that FloatEqual
				// matches to its predecessor is removed, so only duplicates that end up adjacent
				// are dropped.
				points.Sort(CGraphElement.s_PointFComparer);
				for (int i = 1; i < points.Count; )
				{
					if (CMathLib.FloatEqual((PointF)points[i - 1], (PointF)points[i]))
					{
						points.RemoveAt(i);
					}
					else
					{
						i++;
					}
				}
			}
	
			// Called from constructor.
			protected void BuildCurves(BracketedCurvePoint[] records)
			{
				// After the first record, a new curve starts whenever a record's dial differs from
				// the previous one by more than float.Epsilon. So a run of dial 1 that follows
				// dials 1,1,2,2 becomes a second curve at dial 1, and SetCurves later sorts the
				// curves by dial.
				float timeDial = -1.0f;
				ArrayList points = new ArrayList();
				ArrayList curveList = new ArrayList();
				int i;
				for (i = 0; i < records.Length; i++)
				{
					if (CGraphElement.UnknownValue == timeDial)
					{
						timeDial = records[i].TimeDial;
					}
					else if (Math.Abs(timeDial - records[i].TimeDial) > float.Epsilon)
					{
						SortAndRemoveDuplicates(points);
						curveList.Add(new TimeCurve(timeDial, points));
						points.Clear();
						timeDial = records[i].TimeDial;
					}
					points.Add(new PointF(records[i].Multiple, records[i].Time));
				}
				// Flushes the last run; an empty records array yields no curves at all.
				if (points.Count > 0)
				{
					SortAndRemoveDuplicates(points);
					curveList.Add(new TimeCurve(timeDial, points));
				}
				TimeCurve[] result = new TimeCurve[curveList.Count];
				curveList.CopyTo(result);
				this.SetCurves(result);
			}
		#endregion

		#region // Logic.
			internal override float Evaluate(float x)
			{
				return this.UpperTimeAt(x);
			}

			internal override float EvaluateMin(float x)
			{
				return this.LowerTimeAt(x);
			}

			protected override void  UpdateTimeDialBracketIndices()
			{
				int index = -1;
				for (index = 0; index < this.curves.Length; index++)
				{
					// An exact dial match, or a lone curve whose dial is -1, selects that single
					// curve.
					if (CMathLib.FloatEqual(base.GetTimeDial(), this.curves[index].TimeDial) || (1 == this.curves.Length && -1.0f == this.curves[index].TimeDial))
					{
						this.bracketIndices = new int[] {index};
						return;
					}
					else if (0 < index && base.GetTimeDial() < this.curves[index].TimeDial)
					{
						break;
					}
				}
				// The upper bracket is the first curve after index 0 whose dial exceeds the
				// current dial, clamped to the last curve. Example with dials 1, 2, 5: dial 3
				// gives {1, 2}, dial 7 gives {1, 2}, dial 0.5 gives {0, 1}. One unmatched curve,
				// or no curves, leaves the array empty.
				if (index >= this.curves.Length)
				{
					index = this.curves.Length - 1;
				}
				if (0 < index)
				{
					this.bracketIndices = new int[] {index - 1, index};
				}
				else
				{
					this.bracketIndices = new int[0];
				}
			}

			public override float MaxXValue
			{
				get
				{
					// The result never exceeds the base limit. With one bracket it is also capped
					// by that curve's last X; with two it is capped by what LinearInterpolate
					// returns for the current dial from both curves' (dial, last X) points.
					float Result = base.MaxXValue;
					if (1 == this.bracketIndices.Length)
					{
						PointF[] points = this.curves[this.bracketIndices[0]].AdjustedPoints;
						Result = Math.Min(points[points.Length - 1].X, Result);
					}
					else if (2 == this.bracketIndices.Length)
					{
						PointF[] lower = this.curves[this.bracketIndices[0]].AdjustedPoints;
						PointF[] upper = this.curves[this.bracketIndices[1]].AdjustedPoints;
						
						Result = Math.Min(CMathLib.LinearInterpolate(base.GetTimeDial(), new PointF(this.curves[this.bracketIndices[0]].TimeDial, lower[lower.Length - 1].X), new PointF(this.curves[this.bracketIndices[1]].TimeDial, upper[upper.Length - 1].X)), Result);
					}
					return Result;
				} 
				set
				{
					base.MaxXValue = value;
				}
			}
	
			public override float MinXValue
			{
				get
				{
					// Mirrors MaxXValue with each curve's first X and Math.Max, so the range never
					// starts below the base minimum.
					float Result = base.MinXValue;
					if (1 == this.bracketIndices.Length)
					{
						PointF[] points = this.curves[this.bracketIndices[0]].AdjustedPoints;
						Result = Math.Max(points[0].X, Result);
					}
					else if (2 == this.bracketIndices.Length)
					{
						PointF[] lower = this.curves[this.bracketIndices[0]].AdjustedPoints;
						PointF[] upper = this.curves[this.bracketIndices[1]].AdjustedPoints;
						Result = Math.Max(CMathLib.LinearInterpolate(base.GetTimeDial(), new PointF(this.curves[this.bracketIndices[0]].TimeDial, lower[0].X), new PointF(this.curves[this.bracketIndices[1]].TimeDial, upper[0].X)), Result);
					}
					return Result;
				}
				set
				{
					base.MinXValue = value;
				}
			}

			internal override bool PointsAvailable()
			{
				// Uses the same exact-match condition that GetDataPoints requires.
				return 1 == this.bracketIndices.Length;
			}
	
			internal override void ModifyY(float YFactor, float YOffset)
			{
				// Every curve is adjusted, not only the bracketing ones, so a later dial change
				// sees the same adjustment.
				for (int i = 0; i < this.curves.Length; i++)
				{
					this.curves[i].ScaleAndOffsetY(YFactor, YOffset);
				}
			}
	
			internal override void OffsetY(float YOffset)
			{
				for (int i = 0; i < this.curves.Length; i++)
				{
					this.curves[i].OffsetY(YOffset);
				}
			}
	
			internal override void ScaleY(float YFactor)
			{
				for (int i = 0; i < this.curves.Length; i++)
				{
					this.curves[i].ScaleY(YFactor);
				}
			}
		#endregion

		public override string ToString()
		{
			return equationName;
		}
	}
}
