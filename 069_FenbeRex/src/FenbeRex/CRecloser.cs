using System;
using System.Collections;
using System.Drawing;

namespace FenbeRex
{
	/// <summary>
	/// Base class of the short circuit ratings of a recloser coil.
	/// </summary>
	public class CoilRatingBase
	{
		/// <summary>
		/// Row Identifier.
		/// </summary>
		internal string Id;

		/// <summary>
		/// SC Rating kV level.
		/// </summary>
		internal float Kv;

		/// <summary>
		/// Rating values.
		/// </summary>
		internal object[] Values;

		/// <summary>
		/// Field names of the rating values.
		/// </summary>
		internal string[] ValueNames;

		/// <summary>
		/// Initializes a new instance of CoilRatingBase.
		/// </summary>
		/// <param name="ID">Row Identifier</param>
		/// <param name="kV">SC Rating kV level</param>
		internal CoilRatingBase(string ID, float kV)
		{
			Id = ID;
			Kv = kV;
		}

		/// <summary>
		/// Returns the rating value at the specified index, or the unknown value if it is not a float.
		/// </summary>
		/// <param name="Index">Index in the Values array.</param>
		/// <returns>The rating value.</returns>
		private float GetFloat(int Index)
		{
			object Value = Values[Index];
			// Only a boxed float counts as a value. Boxed ints, doubles and nulls all read back as
			// the unknown value.
			if (Value is float)
			{
				return (float) Value;
			}

			return LorraTix.CGraphElement.UnknownValue;
		}

		/// <summary>
		/// Voltage (index 0).
		/// </summary>
		internal float Voltage
		{
			get { return GetFloat(0); }
			// The setters write only into Values; Kv is not changed by setting Voltage. They
			// assume Values has already been allocated by a derived constructor.
			set { Values[0] = value; }
		}

		/// <summary>
		/// BIL (index 1).
		/// </summary>
		internal float Bil
		{
			get { return GetFloat(1); }
			set { Values[1] = value; }
		}

		/// <summary>
		/// Interrupting kA (index 2).
		/// </summary>
		internal float InterruptingKa
		{
			get { return GetFloat(2); }
			set { Values[2] = value; }
		}

		/// <summary>
		/// Test X/R (index 3).
		/// </summary>
		internal float TestXOverR
		{
			get { return GetFloat(3); }
			set { Values[3] = value; }
		}

		/// <summary>
		/// Making current (index 4).
		/// </summary>
		internal float MakingCurrent
		{
			get { return GetFloat(4); }
			set { Values[4] = value; }
		}

		/// <summary>
		/// Peak making current (index 5).
		/// </summary>
		internal float PeakMakingCurrent
		{
			get { return GetFloat(5); }
			set { Values[5] = value; }
		}

		/// <summary>
		/// Short-time current (index 6).
		/// </summary>
		internal float ShortTimeCurrent
		{
			get { return GetFloat(6); }
			set { Values[6] = value; }
		}

		/// <summary>
		/// Seconds Tkr (index 7).
		/// </summary>
		internal float Tkr
		{
			get { return GetFloat(7); }
			set { Values[7] = value; }
		}
	}

	/// <summary>
	/// This class implements the ANSI SC Ratings of a recloser coil.
	/// </summary>
	public class AnsiCoilRating : CoilRatingBase
	{
		/// <summary>
		/// Internal fields to store values for the ANSI SC Ratings. Their
		/// indices in the Values array are: ansiVoltage (0), ansiBIL (1), ansiInterrupting (2), TestXOverR (3),
		/// CloseLatch (4), CloseLatchCrest (5), ansiShortTimekA (6), ansiTkr (7), ansiLibModified (8).
		/// </summary>
		internal static string[] AnsiValueNames = new string[]
			{"ansiVoltage", "ansiBIL", "ansiInterrupting", "TestXOverR", "CloseLatch",
			 "CloseLatchCrest", "ansiShortTimekA", "ansiTkr", "ansiLibModified"};

		/// <summary>
		/// Initializes a new instance of AnsiCoilRating.
		/// </summary>
		/// <param name="ID">Row Identifier</param>
		/// <param name="kV">SC Rating kV level</param>
		/// <param name="BilLimit">BIL Limit</param>
		/// <param name="InterruptingkA">Interrupting kA</param>
		/// <param name="TestXOverR">Test X/R</param>
		/// <param name="CloseLatch">Close-Latch (kA sym)</param>
		/// <param name="CloseLatchCrest">Close-Latch Crest (kA Peak)</param>
		/// <param name="StWithstand">Short-Time Withstand (kA symmetrical)</param>
		/// <param name="Tkr">Seconds Tkr</param>
		public AnsiCoilRating(string ID, float kV, float BilLimit, float InterruptingkA, float TestXOverR,
			float CloseLatch, float CloseLatchCrest, float StWithstand, float Tkr) : base(ID, kV)
		{
			// The kV passed in also becomes the Voltage slot (index 0). The trailing 0 is a boxed
			// int for the LibModified slot, so GetFloat would not treat it as a float.
			Values = new object[]
				{kV, BilLimit, InterruptingkA, TestXOverR, CloseLatch, CloseLatchCrest, StWithstand, Tkr, 0};
			ValueNames = AnsiValueNames;
		}
	}

	/// <summary>
	/// This class implements the IEC SC Ratings of a recloser coil.
	/// </summary>
	public class IecCoilRating : CoilRatingBase
	{
		/// <summary>
		/// Internal fields to store values for the IEC SC Ratings. Their
		/// indices in the Values array are: iecVoltage (0), iecBIL (1), iecBreaking (2), TestXOverR (3),
		/// iecMaking (4), iecPeak (5), iecShortTimekA (6), iecTkr (7), iecLibModified (8).
		/// </summary>
		internal static string[] IecValueNames = new string[]
			{"iecVoltage", "iecBIL", "iecBreaking", "TestXOverR", "iecMaking",
			 "iecPeak", "iecShortTimekA", "iecTkr", "iecLibModified"};

		/// <summary>
		/// Initializes a new instance of IecCoilRating.
		/// </summary>
		/// <param name="ID">Row Identifier</param>
		/// <param name="kV">SC Rating kV level</param>
		/// <param name="BilLimit">BIL Limit</param>
		/// <param name="InterruptingkA">Interrupting kA</param>
		/// <param name="TestXOverR">Test X/R</param>
		/// <param name="MakingkAms">Making kA (ms)</param>
		/// <param name="MakingkAPeak">Making kA Peak</param>
		/// <param name="StWithstand">Short-Time Withstand (kA)</param>
		/// <param name="Tkr">Seconds Tkr</param>
		public IecCoilRating(string ID, float kV, float BilLimit, float InterruptingkA, float TestXOverR,
			float MakingkAms, float MakingkAPeak, float StWithstand, float Tkr) : base(ID, kV)
		{
			// The layout matches the ANSI one, so the base-class properties read the IEC breaking,
			// making and peak values at the same indices.
			Values = new object[]
				{kV, BilLimit, InterruptingkA, TestXOverR, MakingkAms, MakingkAPeak, StWithstand, Tkr, 0};
			ValueNames = IecValueNames;
		}
	}

	/// <summary>
	/// This class represents a specific type of element from the library that is implemented
	/// as a labeled value object in the program.  This particular class is used to
	/// represent the coil elements in a hydraulic recloser model.
	/// </summary>
	public class RecloserCoil : LabeledValue
	{
		/// <summary>
		/// Coil Amps Alternate Value.
		/// </summary>
		internal float AlternateValue;

		/// <summary>
		/// Maximum Amps.
		/// </summary>
		internal float MaxAmps;

		/// <summary>
		/// Short circuit ratings of the coil.
		/// </summary>
		internal CoilRatingBase[] Ratings;

		/// <summary>
		/// Constructs a coil element with the specified settings.
		/// </summary>
		/// <param name="Label">Coil label.</param>
		/// <param name="Value">The explicit value setting of the coil element (in amps).</param>
		/// <param name="AlternateValue">The alternate setting of the coil element (in Amps).</param>
		/// <param name="MaxAmps">Maximum Amps.</param>
		/// <param name="SCRatings">Short circuit Rating Structure.</param>
		public RecloserCoil(string Label, float Value, float AlternateValue, float MaxAmps,
			ArrayList SCRatings) : base(Label, Value)
		{
			this.AlternateValue = AlternateValue;
			this.MaxAmps = MaxAmps;
			if (SCRatings != null)
			{
				// The cast yields null when the list holds no CoilRatingBase array. ToArray throws
				// if any element is not a CoilRatingBase.
				Ratings = SCRatings.ToArray(typeof(CoilRatingBase)) as CoilRatingBase[];
			}
		}

		/// <summary>
		/// Constructs a coil element with the specified settings.
		/// </summary>
		/// <param name="Label">Coil label.</param>
		/// <param name="Value">The explicit value setting of the coil element (in amps).</param>
		/// <param name="AlternateValue">The alternate setting of the coil element (in Amps).</param>
		/// <param name="MaxAmps">Maximum Amps.</param>
		public RecloserCoil(string Label, float Value, float AlternateValue, float MaxAmps) :
			base(Label, Value)
		{
			this.AlternateValue = AlternateValue;
			this.MaxAmps = MaxAmps;
		}

		/// <summary>
		/// Locates the closest SC Rating based on the specified kV
		/// compared to the SC Rating kV.
		/// </summary>
		/// <param name="kV">The kV value.</param>
		/// <returns>Closest CoilRatingBase object.</returns>
		internal CoilRatingBase FindNearestRating(float kV)
		{
			CoilRatingBase FoundSCRating = null;
			if (Ratings != null)
			{
				float diff = Single.MaxValue;
				for (int i = 0; i < Ratings.Length; i++)
				{
					// The strict less-than keeps the earliest rating among ties. For example, with
					// ratings at 12 and 16 kV and a request for 14 kV, the 12 kV row is chosen.
					// The result is null when there are no ratings, or when Ratings is empty.
					if (Math.Abs(kV - Ratings[i].Kv) < diff)
					{
						diff = Math.Abs(kV - Ratings[i].Kv);
						FoundSCRating = Ratings[i];
					}
				}
			}

			return FoundSCRating;
		}
	}

	/// <summary>
	/// This class represents a specific type of element from the library that is implemented
	/// as a parameter range in the program.  This particular class is used to
	/// represent the coils of a hydraulic recloser model.
	/// </summary>
	public class HydraulicRecloserCoils : RelayParameterRange
	{
		/// <summary>
		/// Internal array of RecloserCoil objects.
		/// </summary>
		private RecloserCoil[] coils;

		/// <summary>
		/// Constructs a parameter range with the specified upper and lower limits, and the name
		/// against which the data should be assigned. This range represents hydraulic recloser coils.
		/// </summary>
		/// <param name="Min">The minimum limit for this setting.</param>
		/// <param name="Max">The maximum limit for this setting.</param>
		/// <param name="Assign">The name upon which the data will be assigned.</param>
		/// <param name="Data">The coil data.</param>
		public HydraulicRecloserCoils(float Min, float Max, string Assign, ArrayList Data) : base(
			"Hydraulic Recloser Coils", Min, Max, 0, "Primary", Assign, 0, Data)
		{
			if (IsDiscrete() && Data != null)
			{
				// Only a discrete range keeps its coil array. For a continuous range, coils stays
				// null.
				coils = Data.ToArray(typeof(RecloserCoil)) as RecloserCoil[];
			}
		}

		/// <summary>
		/// Gets the alternate value of the coil with the specified label.
		/// </summary>
		/// <param name="Label">The label to find.</param>
		/// <returns>Returns the alternate value if found; else -1.</returns>
		internal new float SetAssignment(string Label)
		{
			// Label lookup assumes DiscreteNames and coils line up index for index. If the counts
			// differ, the method returns the not-found result. coils is null when the range is not
			// discrete or has no data; the IsDiscrete test is done first because of this.
			if (IsDiscrete() && DiscreteNames.Length == coils.Length)
			{
				for (int i = 0; i < DiscreteNames.Length; i++)
				{
					// Labels are compared with ordinal, case-sensitive string equality, and the
					// first match wins.
					if (DiscreteNames[i] == Label)
					{
						return coils[i].AlternateValue;
					}
				}
			}

			return -1;
		}

		/// <summary>
		/// Gets the maximum amps of the coil with the specified label.
		/// </summary>
		/// <param name="Label">The label to find.</param>
		/// <returns>Returns the maximum amps if found; else -1.</returns>
		internal new float SetMultiplier(string Label)
		{
			if (IsDiscrete() && DiscreteNames.Length == coils.Length)
			{
				for (int i = 0; i < DiscreteNames.Length; i++)
				{
					if (DiscreteNames[i] == Label)
					{
						return coils[i].MaxAmps;
					}
				}
			}

			return -1;
		}

		/// <summary>
		/// Returns the coil with the specified Label.
		/// </summary>
		/// <param name="Label">The label.</param>
		/// <returns>Returns the coil if found; else null.</returns>
		internal RecloserCoil FindCoil(string Label)
		{
			if (IsDiscrete() && DiscreteNames.Length == coils.Length)
			{
				for (int i = 0; i < DiscreteNames.Length; i++)
				{
					if (DiscreteNames[i] == Label)
					{
						return coils[i];
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Locates the closest SC Rating of the coil matching the specified Label
		/// by comparing the specified kV to the SC Rating kV.
		/// </summary>
		/// <param name="Label">The label to find.</param>
		/// <param name="kV">The kV value.</param>
		/// <returns>Closest CoilRatingBase object.</returns>
		internal CoilRatingBase FindRating(string Label, float kV)
		{
			RecloserCoil HREnumElem = FindCoil(Label);
			if (HREnumElem != null)
			{
				return HREnumElem.FindNearestRating(kV);
			}

			return null;
		}
	}

	/// <summary>
	/// Curve element expressed in a current unit, with an optional lower limit
	/// on the y-axis values.
	/// </summary>
	public class CurrentUnitsCurve : BracketedCurveElement
	{
		/// <summary>
		/// Y Axis Minimum
		/// </summary>
		protected float MinimumYValue;

		/// <summary>
		/// X Limit
		/// </summary>
		protected float LimitX;

		/// <summary>
		/// Unit
		/// </summary>
		internal LorraTix.CurrentUnitsEnum Units =
			LorraTix.CurrentUnitsEnum.Multiples;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Name">Element Name</param>
		/// <param name="DefaultValueDelegate">Default Value Delegate</param>
		/// <param name="Data">Dataset</param>
		/// <param name="Units">Unit</param>
		internal CurrentUnitsCurve(string Name, FloatProvider DefaultValueDelegate, TimeCurve[] Data,
			LorraTix.CurrentUnitsEnum Units) : base(Name, DefaultValueDelegate, Data)
		{
			this.Units = Units;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Name">Element Name</param>
		/// <param name="Data">Dataset</param>
		/// <param name="Unit">Unit</param>
		public CurrentUnitsCurve(string Name, ArrayList Data, int Unit) : base(Name, Data)
		{
			// Unit codes that are not defined leave the default, Multiples.
			if (Enum.IsDefined(typeof(LorraTix.CurrentUnitsEnum), Unit))
			{
				Units = (LorraTix.CurrentUnitsEnum) Unit;
			}
		}

		/// <summary>
		/// Clones the curve element, sharing its curves.
		/// </summary>
		/// <returns>Cloned object.</returns>
		public override object Clone()
		{
			// Clone shares the curve array, and DeepClone copies it. Both carry over the floor,
			// but not LimitX, which stays at its default until the limit is recalculated.
			CurrentUnitsCurve Obj = new CurrentUnitsCurve(Name, DefaultValueDelegate,
				Curves, Units);
			Obj.FillIdentity(this);
			Obj.SetAlternate(GetAlternate());
			Obj.MinimumYValue = MinimumYValue;
			return Obj;
		}

		/// <summary>
		/// Unit
		/// </summary>
		/// <returns>Unit</returns>
		internal override LorraTix.CurrentUnitsEnum BaseUnits()
		{
			return Units;
		}

		/// <summary>
		/// Deep Clone
		/// </summary>
		/// <returns>Clone</returns>
		internal override object DeepClone()
		{
			TimeCurve[] SettingsClone = CloneCurves();
			CurrentUnitsCurve Obj =
				new CurrentUnitsCurve(Name, DefaultValueDelegate, SettingsClone, Units);
			Obj.FillIdentity(this);
			Obj.SetAlternate(GetAlternate());
			Obj.MinimumYValue = MinimumYValue;
			return Obj;
		}

		/// <summary>
		/// Applies the y-axis minimum to a value.
		/// </summary>
		/// <param name="X">Value to be evaluated.</param>
		/// <returns>Returns evaluated value.</returns>
		protected float ApplyMinimumY(float X)
		{
			// The floor applies only while the limit flag is set and X is a value the log math
			// accepts, so invalid values pass through unchanged.
			if (true == GetLimitFlag() && true == LorraTix.CMathLib.ValidLogFloat(X))
			{
				X = Math.Max(MinimumYValue, X);
			}

			return X;
		}

		/// <summary>
		/// Evaluates a value.
		/// </summary>
		/// <param name="X">Value to be evaluated.</param>
		/// <returns>Returns evaluated value.</returns>
		internal override float Evaluate(float X)
		{
			float RawValue = base.Evaluate(X);
			return ApplyMinimumY(RawValue);
		}

		/// <summary>
		/// Adds the leading data points at the x-axis minimum.
		/// </summary>
		/// <param name="MinX">The minimum x-axis value.</param>
		/// <param name="MaxX">The maximum x-axis value.</param>
		/// <param name="p_bool_InitialPoint">True if a point at the minimum is to be added before the curve point.</param>
		/// <param name="P">The curve point.</param>
		/// <param name="Values">The output points.</param>
		/// <returns>Returns true if further points are to be added; otherwise false.</returns>
		private bool SetValues(float MinX, float MaxX, bool p_bool_InitialPoint, PointF P, ArrayList Values)
		{
			// If the floor is positive and already above this point, the curve is drawn as a flat
			// line at the floor from MinX to MaxX. A single point is used when the two are equal,
			// and no further points follow.
			if (0f < MinimumYValue && MinimumYValue > P.Y) // Hard Limited Case.
			{
				Values.Add(new PointF(MinX, MinimumYValue));
				if (false == LorraTix.CMathLib.FloatEqual(MinX, MaxX))
				{
					Values.Add(new PointF(MaxX, MinimumYValue));
				}

				return false;
			}

			// A point lying on MinX (compared with a tolerance argument of 3) starts the output as
			// it is. Scanning stops if the range has zero width.
			if (true == LorraTix.CMathLib.FloatEqual(P.X, MinX, 3))
			{
				Values.Add(P);
				if (true == LorraTix.CMathLib.FloatEqual(MinX, MaxX))
				{
					return false;
				}
			}
			else if (P.X > MinX)
			{
				if (true == p_bool_InitialPoint)
				{
					// A point is added at MinX only when an earlier point was skipped, so the
					// curve begins at the left edge and not at the first point inside the range.
					Values.Add(new PointF(MinX, Evaluate(MinX)));
				}

				if (true == LorraTix.CMathLib.FloatLE(P.X, MaxX))
				{
					Values.Add(P);
				}
				else
				{
					// The first point inside the range already lies past MaxX, so the range is
					// covered by the two edge points only.
					Values.Add(new PointF(MaxX, Evaluate(MaxX)));
					return false;
				}
			}

			// Points left of MinX give true without adding anything, so the caller keeps trimming.
			return true;
		}

		/// <summary>
		/// This method gets the data points of the element.
		/// </summary>
		/// <param name="MinX">The minimum x-axis value.</param>
		/// <param name="MaxX">The maximum x-axis value.</param>
		/// <returns>Returns the data points of the element.</returns>
		internal override System.Drawing.PointF[] GetDataPoints(float MinX, float MaxX)
		{
			// Points are produced only when exactly one curve is bracketed; with no bracket or
			// several bracketed curves, or with MinX above MaxX, the result is an empty array.
			if (MinX > MaxX || 1 != bracketIndices.Length)
			{
				return new System.Drawing.PointF[] { };
			}

			ArrayList Output = new ArrayList();
			PointF[] Data = curves[bracketIndices[0]].AdjustedPoints;

			for (int i = 0; i < Data.Length; i++)
			{
				PointF P = Data[i];
				if (0 == Output.Count) // Trim all points prior to min.
				{
					// Until the first point is output, SetValues decides where the trimmed curve
					// starts. An extra point at MinX is allowed only when an earlier curve point
					// was skipped (i is not 0), so the output never starts left of the data.
					if (true == SetValues(MinX, MaxX, 0 != i, P, Output))
					{
						continue;
					}

					break;
				}

				if (true == LorraTix.CMathLib.FloatLE(P.X, MaxX))
				{
					// Once the curve drops below the time floor, the crossing is placed by log
					// interpolation between the previous point and this one, and output stops
					// there. Data[i - 1] exists because Output is only non-empty after index 0 has
					// been handled.
					if (0f < MinimumYValue && MinimumYValue > P.Y)
					{
						P.X = LorraTix.CMathLib.LinearInterpolateYLog(MinimumYValue, Data[i - 1], P);
						P.Y = MinimumYValue;
						Output.Add(P);
						break;
					}

					Output.Add(P);
				}
				else
				{
					// The first point past MaxX is replaced by the curve evaluated at MaxX, so the
					// last output point lies exactly on the right edge.
					Output.Add(new PointF(MaxX, Evaluate(MaxX)));
					break;
				}
			}

			// When the axis reaches past the last data point, one more point is added at MaxX. It
			// comes from Evaluate, so the minimum-time floor can apply to it.
			if (MaxX > Data[Data.Length - 1].X)
			{
				Output.Add(new PointF(MaxX, Evaluate(MaxX)));
			}

			return Output.ToArray(typeof(PointF)) as PointF[];
		}

		/// <summary>
		/// This methos returns true if the element's Y value limits are applied in
		/// calculations.
		/// </summary>
		/// <returns>Returns true if the element's Y value limits are applied in
		/// calculations; otherwise false.</returns>
		internal override bool GetLimitFlag()
		{
			// The limit is active only when a positive floor exists and the curve meets it at or
			// after the lowest x value. UpdateLimitFlag sets LimitX to -1 when this is not the
			// case.
			return (0 < MinimumYValue && MinXValue <= LimitX);
		}

		/// <summary>
		/// This method returns the x-axis value that defines the Limit breakpoint.
		/// </summary>
		/// <returns></returns>
		internal override float GetLimitXValue()
		{
			if (true == GetLimitFlag())
			{
				return LimitX;
			}
			else
			{
				return base.GetLimitXValue();
			}
		}

		/// <summary>
		/// This property gets/sets the lower bound on magnitude settings (i.e. x-axis limit).
		/// </summary>
		public override float MinXValue
		{
			get
			{
				// In multiples, the x range comes from the bracketed curve's own points. The lower
				// bound is never below MinimumX, and the upper bound is the last data point.
				if (LorraTix.CurrentUnitsEnum.Multiples == Units && 1 == bracketIndices.Length)
				{
					PointF[] Data = curves[bracketIndices[0]].AdjustedPoints;
					if (0 < Data.Length)
					{
						return System.Math.Max(Data[0].X, MinimumX);
					}
				}

				return base.MinXValue;
			}
			set { base.MinXValue = value; }
		}

		/// <summary>
		/// This property gets/sets the maximum bound on magnitude settings (i.e. maximum x-axis limit).
		/// </summary>
		public override float MaxXValue
		{
			get
			{
				if (LorraTix.CurrentUnitsEnum.Multiples == Units && 1 == bracketIndices.Length)
				{
					PointF[] Data = curves[bracketIndices[0]].AdjustedPoints;
					if (0 < Data.Length)
					{
						return Data[Data.Length - 1].X;
					}
				}

				return base.MaxXValue;
			}
			set { base.MaxXValue = value; }
		}

		/// <summary>
		/// Sets the minimum flag on the Y value.
		/// </summary>
		/// <param name="MinimumY">Minimum Y value.</param>
		internal override void SetMinimumY(float MinimumY)
		{
			MinimumYValue = MinimumY;
			// The argument 1 is not used by the override shown here. LimitX is always recomputed
			// from the whole bracketed curve.
			UpdateLimitFlag(1);
		}

		/// <summary>
		/// This method recalculates the x-axis value at which the y-axis minimum is reached.
		/// </summary>
		/// <param name="MaxX">The maximum x-axis value.</param>
		internal override void UpdateLimitFlag(float MaxX)
		{
			// -1 means there is no breakpoint. It is kept when the floor is not positive, or when
			// the curve reaches the floor before MinXValue.
			LimitX = -1f;
			if (0f < MinimumYValue)
			{
				LimitX = LorraTix.CMathLib.LinearInterpolateYLog(MinimumYValue,
					curves[bracketIndices[0]].AdjustedPoints);

				if (MinXValue > LimitX)
				{
					LimitX = -1;
				}
			}
		}

		/// <summary>
		/// Updates the range indices of the element to reflect the underlying data.
		/// </summary>
		protected override void UpdateTimeDialBracketIndices()
		{
			if (1 == curves.Length)
			{
				// A single curve is always the bracket, whatever the dial setting.
				bracketIndices = new int[1] {0};
			}
			else
			{
				base.UpdateTimeDialBracketIndices(); // Fall back on base class implementation.
			}
		}
	}
}
