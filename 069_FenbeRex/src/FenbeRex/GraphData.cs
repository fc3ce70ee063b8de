/*
 * Models graph settings as a nominal value with lower and upper bounds, and adds two selectors
 * that pick among such settings. DiscretePointValue, PointRangeValue, PointSteppedRange and
 * AxisPointRange describe a point setting; ContinuousValue describes a float range;
 * PercentTolerance turns signed percentages into bounds. ParameterSelector holds an array of
 * IDiscreteSetting options, a selected index, a current value and a text. ItemSelector holds
 * IPointSetting items and picks one by name or by value. Both selectors treat -1 as "nothing
 * selected" or "no value" and call their VoidHandler after most changes, so listeners can re-read
 * the state.
 */
using System;
using System.Drawing;

using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// A fixed point with percent bounds. The setters and the scalar limiting members do nothing or
    /// return -1, and Limit and Round on a point always return the stored nominal point.
    /// </summary>
    public class DiscretePointValue : IPointNominalSetting
    {
        protected string label;
        protected PointF nominalPoint;
        protected PercentTolerance tolerance;
        public DiscretePointValue(string Label, PointF Value, PercentTolerance Tolerance)
        {
            label = Label;
            // The stored point is the CMathLib.MakePositive result, not the Value argument itself.
            nominalPoint = CMathLib.MakePositive(Value);
            tolerance = Tolerance;
        }
        #region IPointNominalSetting Members

        /// <summary>
        /// The copy shares the same PercentTolerance instance. The constructor runs MakePositive
        /// again on the already processed point.
        /// </summary>
        public object Clone()
        {
            DiscretePointValue ret = new DiscretePointValue(label, nominalPoint, tolerance);
            return ret;
        }

        public bool IsDiscrete()
        {
            return true;
        }
        /// <summary>
        /// Only X is scaled, because the PointF overload of PercentTolerance leaves Y alone. For
        /// example, nominal (10, 5) with a min percent of -10 gives (9, 5).
        /// </summary>
        public PointF MinimumValue
        {
            get { return tolerance.ApplyMinPercent(nominalPoint); }
        }

        public PointF MaximumValue
        {
            get { return tolerance.ApplyMaxPercent(nominalPoint); }
        }

        public PointF NominalValue
        {
            get
            {
                return nominalPoint;
            }
            // The setter ignores the assigned value, so the nominal point stays as it was set at
            // construction.
            set
            {
            }
        }

        public string Name
        {
            get { return label; }
        }

        /// <summary>
        /// The argument is ignored. The bound always comes from the stored nominal point.
        /// </summary>
        public PointF GetMinimumValue(PointF Value)
        {
            return tolerance.ApplyMinPercent(nominalPoint);
        }
        public PointF GetMaximumValue(PointF Value)
        {
            return tolerance.ApplyMaxPercent(nominalPoint);
        }
        /// <summary>
        /// Returns -1 because this type does no scalar limiting.
        /// </summary>
        public float Limit(float Value)
        {
            return -1f;
        }
        public PointF Limit(PointF Value)
        {
            return nominalPoint;
        }
        public void LimitNominalValue(float Value)
        {

        }

        public float Round(float Value)
        {
            return -1f;
        }
        public PointF Round(PointF Value)
        {
            return nominalPoint;
        }

        public void SetNominalValue(float ValueY)
        {

        }

        public void SetNominalValueNoRounding(float Value)
        {
        }

        /// <summary>
        /// A null Other, or one of another type, counts as different. Otherwise the point and both
        /// percents are compared with FloatEqual. The label takes no part in the comparison.
        /// </summary>
        public bool DiscreteDifferent(IPointNominalSetting Other)
        {
            DiscretePointValue oip = Other as DiscretePointValue;
            if (null == oip)
            {
                return true;
            }
            return (!CMathLib.FloatEqual(nominalPoint, oip.nominalPoint)
                || !CMathLib.FloatEqual(tolerance.GetMaxPercent(), oip.tolerance.GetMaxPercent())
                || !CMathLib.FloatEqual(tolerance.GetMinPercent(), oip.tolerance.GetMinPercent()));
        }
        #endregion
    }
    /// <summary>
    /// Stores signed percent offsets. Each Apply method multiplies by 1 + percent/100, so -5 scales
    /// 100 to 95 and +10 scales 100 to 110.
    /// </summary>
    public class PercentTolerance
    {
        protected float minPercent;
        protected float maxPercent;
        public PercentTolerance(float MinPct, float MaxPct)
        {
            minPercent = MinPct;
            maxPercent = MaxPct;
        }
        public float GetMinPercent()
        {
            return minPercent;
        }
        public float GetMaxPercent()
        {
            return maxPercent;
        }
        public float ApplyMinPercent(float Value)
        {
            float ret = Value;
            // A zero percent skips the multiplication, so the value comes back bit-for-bit
            // unchanged instead of passing through the double-to-float factor.
            if (minPercent != 0)
            {
                ret *= (float)(1d + minPercent / 100d);
            }
            return ret;
        }
        public float ApplyMaxPercent(float Value)
        {
            float ret = Value;
            if (maxPercent != 0)
            {
                ret *= (float)(1d + maxPercent / 100d);
            }
            return ret;
        }
        public PointF ApplyMinPercent(PointF Value)
        {
            // PointF is a struct, so ret is a copy and the caller's point is not changed. Only X
            // is scaled and Y passes through.
            PointF ret = Value;
            if (minPercent != 0)
            {
                ret.X *= (float)(1d + minPercent / 100d);
            }
            return ret;
        }
        public PointF ApplyMaxPercent(PointF Value)
        {
            PointF ret = Value;
            if (maxPercent != 0)
            {
                ret.X *= (float)(1d + maxPercent / 100d);
            }
            return ret;
        }

    }
    /// <summary>
    /// A float range with a nominal value. After construction nothing changes it: the setters are
    /// empty, and Round, Limit, the next and previous lookups and both parse methods all return the
    /// nominal value whatever their input.
    /// </summary>
    public class ContinuousValue : IFloatSetting
    {
        protected string label;
        protected float nominalValue;
        protected float minimumValue;
        protected float maximumValue;
        public ContinuousValue(string Label, float NominalValue, float ValueMin, float ValueMax)
        {
            label = Label;
            minimumValue = CMathLib.MakePositive(ValueMin);
            maximumValue = CMathLib.MakePositive(ValueMax);
            nominalValue = CMathLib.MakePositive(NominalValue);
        }
        /// <summary>
        /// The bounds are computed from the raw NominalValue before the main constructor applies
        /// MakePositive to all three values.
        /// </summary>
        public ContinuousValue(string Label, float NominalValue, PercentTolerance Tol)
            : this(Label, NominalValue, Tol.ApplyMinPercent(NominalValue), Tol.ApplyMaxPercent(NominalValue))
        {
        }
        /// <summary>
        /// The nominal value is the maximum. For example, ("a", 2, 8) gives nominal 8, minimum 2
        /// and maximum 8.
        /// </summary>
        public ContinuousValue(string Label, float ValueMin, float ValueMax)
            : this(Label, ValueMax, ValueMin, ValueMax)
        {
        }

        /// <summary>
        /// A degenerate range where the minimum, maximum and nominal value are all equal.
        /// </summary>
        public ContinuousValue(string Label, float NominalValue)
            : this(Label, NominalValue, NominalValue, NominalValue)
        {

        }
        public ContinuousValue(float ValueMin, float ValueMax)
        {
            minimumValue = CMathLib.MakePositive(ValueMin);
            nominalValue = maximumValue = CMathLib.MakePositive(ValueMax);
            label = string.Format("{0}", ValueFormatter.a(NominalValue));
        }
        #region IFloatSetting Members

        public object Clone()
        {
            ContinuousValue ret = new ContinuousValue(label, nominalValue, minimumValue, maximumValue);
            return ret;
        }

        public float MinimumValue
        {
            get { return minimumValue; }
        }

        public float MaximumValue
        {
            get { return maximumValue; }
        }

        public float NominalValue
        {
            get
            {
                return nominalValue;
            }

            // The assigned value is ignored.
            set
            {
            }
        }

        public string Name
        {
            get { return label; }
        }
        #endregion

        /// <summary>
        /// -1 signals that this range has no step.
        /// </summary>
        public float Step
        {
            get
            {
                return -1f;
            }
        }
        #region IFloatSetting Members


        public float Round(float Value)
        {
            return nominalValue;
        }

        public float Limit(float Value)
        {
            return nominalValue;
        }

        public void SetNominalValue(float Value)
        {
        }

        public void SetStep(float Value)
        {
        }

        /// <summary>
        /// The argument is ignored, and the stored bound is returned as is.
        /// </summary>
        public float GetMinimumValue(float Value)
        {
            return minimumValue;
        }

        public float GetMaximumValue(float Value)
        {
            return maximumValue;
        }

        public float GetNextValue(float CurrentValue)
        {
            return nominalValue;
        }

        public float ParseValue(string CurrentValue)
        {
            return nominalValue;
        }

        public float GetPreviousValue(float CurrentValue)
        {
            return nominalValue;
        }

        public float ParseRoundedValue(string CurrentValue)
        {
            return nominalValue;
        }

        #endregion
    }
    /// <summary>
    /// A range between two corner points. The nominal value is not stored: it is computed on each
    /// read by CMathLib.Average of the corners. IsDiscrete reports true even though this is a
    /// range.
    /// </summary>
    public class PointRangeValue : IPointNominalSetting
    {
        protected string label;
        protected PointF minimumPoint;
        protected PointF maximumPoint;
        public PointRangeValue(string Label, PointF ValueMin, PointF ValueMax)
        {
            label = Label;
            minimumPoint = CMathLib.MakePositive(ValueMin);
            maximumPoint = CMathLib.MakePositive(ValueMax);

        }
        #region IPointNominalSetting Members

        /// <summary>
        /// Clone is virtual so subclasses can copy their own state. The constructor runs
        /// MakePositive on the stored corners again.
        /// </summary>
        public virtual object Clone()
        {
            PointRangeValue ret = new PointRangeValue(label, minimumPoint, maximumPoint);
            return ret;
        }
        public virtual bool IsDiscrete()
        {
            return true;
        }
        public PointF MinimumValue
        {
            get { return minimumPoint; }
        }

        public PointF MaximumValue
        {
            get { return maximumPoint; }
        }

        public PointF NominalValue
        {
            get
            {
                return CMathLib.Average(minimumPoint, maximumPoint);
            }
            set
            {
            }
        }

        public string Name
        {
            get { return label; }
        }
        public PointF GetMinimumValue(PointF Value)
        {
            return minimumPoint;
        }
        public PointF GetMaximumValue(PointF Value)
        {
            return maximumPoint;
        }
        public float Limit(float Value)
        {
            return -1f;
        }
        /// <summary>
        /// Both Limit and Round on a point collapse any input to the computed nominal point.
        /// </summary>
        public PointF Limit(PointF Value)
        {
            return NominalValue;
        }
        public virtual void LimitNominalValue(float Value)
        {
        }

        public float Round(float Value)
        {
            return -1f;
        }
        public PointF Round(PointF Value)
        {
            return NominalValue;
        }

        public virtual void SetNominalValue(float ValueY)
        {
        }


        public void SetNominalValueNoRounding(float Value)
        {
        }

        /// <summary>
        /// The "as" cast also accepts subclasses, so a subclass instance is compared by its corners
        /// alone. The label is not compared.
        /// </summary>
        public virtual bool DiscreteDifferent(IPointNominalSetting Other)
        {
            PointRangeValue disc = Other as PointRangeValue;
            if (null == disc)
            {
                return true;
            }
            return (!CMathLib.FloatEqual(maximumPoint, disc.maximumPoint)
                || !CMathLib.FloatEqual(minimumPoint, disc.minimumPoint));
        }
        #endregion
    }
    /// <summary>
    /// A range between a low and a high point with a stepped nominal point and percent tolerance.
    /// The endpoint arrays are built once in the constructor, so later changes to NominalValue do
    /// not affect Values, MinimumValues or MaximumValues.
    /// </summary>
    public class PointSteppedRange : IPointNominalSetting, IPointSetting
    {
        protected PointF lowPoint;
        protected PointF highPoint;
        protected PointF stepPoint;
        protected PercentTolerance tolerance;
        protected PointF nominalPoint;

        protected PointF[] minimumValues;
        protected PointF[] values;
        protected PointF[] maximumValues;
        public PointSteppedRange(PointF Low, PointF High, PointF Step, PercentTolerance Tolerance)
        {
            // The nominal point starts at the low point after MakePositive.
            nominalPoint = lowPoint = CMathLib.MakePositive(Low);
            highPoint = CMathLib.MakePositive(High);
            stepPoint = Step;
            // A nonzero Y step sets the X step so that both axes take the same number of steps.
            // For example, Low (0,0), High (100,50) and Step (0,10) give 50/10 = 5 steps, so X
            // steps by 100/5 = 20, giving (20,10).
            if (Step.Y != 0)
            {
                float range = (highPoint.Y - lowPoint.Y) / stepPoint.Y;
                stepPoint.X = (highPoint.X - lowPoint.X) / range;
            }
            // This test reads the argument Step, not stepPoint. So this block runs only when the
            // caller gave a nonzero X, and not when X was just derived above. When both were
            // given, it recomputes Y from the X derived above.
            if (Step.X != 0)
            {
                float range = (highPoint.X - lowPoint.X) / stepPoint.X;
                stepPoint.Y = (highPoint.Y - lowPoint.Y) / range;
            }
            tolerance = Tolerance;
            // Each array holds two entries: index 0 for the low end and index 1 for the high end,
            // with tolerance applied to X only.
            minimumValues = new PointF[] { tolerance.ApplyMinPercent(lowPoint), tolerance.ApplyMinPercent(highPoint) };
            values = new PointF[] { lowPoint, highPoint };
            maximumValues = new PointF[] { tolerance.ApplyMaxPercent(lowPoint), tolerance.ApplyMaxPercent(highPoint) };
        }
        public PointSteppedRange(PointF Low, PointF High, PointF Step, float MinPercent, float MaxPercent)
            : this(Low, High, Step, new PercentTolerance(MinPercent, MaxPercent))
        {
        }
        #region IPointNominalSetting Members

        public object Clone()
        {
            // The constructor resets the nominal point to the low point, so the initializer
            // restores the current nominal point afterwards. Passing the derived stepPoint re-runs
            // the step derivation.
            PointSteppedRange ret = new PointSteppedRange(lowPoint, highPoint, stepPoint, tolerance)
            {
                NominalValue = nominalPoint
            };
            return ret;
        }

        public PointF MinimumValue
        {
            get { return tolerance.ApplyMinPercent(nominalPoint); }
        }

        public PointF MaximumValue
        {
            get { return tolerance.ApplyMaxPercent(nominalPoint); }
        }

        public PointF NominalValue
        {
            get { return nominalPoint; }
            // The setter stores the value as given, without rounding or limiting.
            set { nominalPoint = value; }
        }

        public string Name
        {
            get
            {
                // Formats X when there is an X step, and Y otherwise.
                if (stepPoint.X != 0)
                {
                    return string.Format("{0}", ValueFormatter.a(nominalPoint.X));
                }
                return string.Format("{0}", ValueFormatter.a(nominalPoint.Y));
            }
        }

        public float Value
        {
            // Returns -1 because this type has no scalar value.
            get { return -1f; }
        }
        #endregion

        #region IPointSetting Members

        public bool IsDiscrete()
        {
            return false;
        }

        public void SetNominalValue(float ValueY)
        {
        }

        public void SetNominalValueNoRounding(float Value)
        {
        }

        public void LimitNominalValue(float Value)
        {
        }

        public PointF Step
        {
            get { return stepPoint; }
        }

        public PointF Minimum
        {
            get { return lowPoint; }
        }

        public PointF Maximum
        {
            get { return highPoint; }
        }

        public PointF[] Values
        {
            get { return values; }
        }

        public PointF[] MinimumValues
        {
            get { return minimumValues; }
        }

        public PointF[] MaximumValues
        {
            get { return maximumValues; }
        }


        public float Round(float Value)
        {
            return -1f;
        }

        /// <summary>
        /// First clamps the value, then snaps each coordinate to lowPoint + k·step on its own, then
        /// clamps again in case snapping overshot the high point. For example, low (0,0), step
        /// (20,10) and value (47,26) give X 2.35→2→40 and Y 2.6→3→30, so (40,30). Math.Round rounds
        /// halves to even, so 2.5 goes to 2. Snapping happens only when both steps are nonzero;
        /// otherwise the value is only clamped.
        /// </summary>
        public PointF Round(PointF Value)
        {
            PointF limited = Limit(Value);
            if (stepPoint.X != 0 && stepPoint.Y != 0)
            {
                return Limit(new PointF((float)(Math.Round((limited.X - lowPoint.X) / stepPoint.X) * stepPoint.X) + lowPoint.X,
                    (float)(Math.Round((limited.Y - lowPoint.Y) / stepPoint.Y) * stepPoint.Y) + lowPoint.Y));
            }
            return limited;
        }

        public float Limit(float Value)
        {
            return -1f;
        }
        public PointF Limit(PointF Value)
        {
            PointF ret = CMathLib.MakeValueInRange(Value, lowPoint, highPoint);
            return ret;
        }

        /// <summary>
        /// The point is clamped into the range before the tolerance scales its X.
        /// </summary>
        public PointF GetMinimumValue(PointF Value)
        {
            return tolerance.ApplyMinPercent(Limit(Value));
        }

        public PointF GetMaximumValue(PointF Value)
        {
            return tolerance.ApplyMaxPercent(Limit(Value));
        }

        /// <summary>
        /// Always reports a difference, so callers never treat two of these as equal.
        /// </summary>
        public bool DiscreteDifferent(IPointNominalSetting Other)
        {
            return true;
        }

        #endregion
    }
    public partial class AxisPointRange : IPointNominalSetting, IPointSetting
    {
        /// <summary>
        /// Chooses which coordinate the scalar members read and write: Name, Value,
        /// SetNominalValue, SetNominalValueNoRounding, LimitNominalValue, Round(float) and
        /// Limit(float).
        /// </summary>
        protected bool useX;
        protected PointF minimumLimit;
        protected PointF maximumLimit;
        protected PointF maximumScale;
        protected PointF lowMinimum;
        protected PointF highMinimum;
        protected PointF minimumScale;
        /// <summary>
        /// lowRange and highRange bound the nominal point. Rounding steps from lowRange.
        /// </summary>
        protected PointF lowRange;
        protected PointF highRange;
        /// <summary>
        /// A zero coordinate turns off snapping and the step-based bound mapping on that axis.
        /// </summary>
        protected PointF stepSize;
        protected PointF nominalPoint;

        protected PointF[] minimumValues;
        protected PointF[] maximumValues;
        protected PointF[] values;
        /// <summary>
        /// Packs the scalars into points. Every point gets X = Mult except the step, whose X is 0,
        /// so only Y carries a step.
        /// </summary>
        public AxisPointRange(float Mult, float LowMaximum, float HighMaximum, float Step, float LowMinimum, float HighMinimum, short NominalReference)
            : this(new PointF(Mult, LowMaximum), new PointF(Mult, HighMaximum), new PointF(0, Step), new PointF(Mult, LowMinimum), new PointF(Mult, HighMinimum), NominalReference)
        {
        }
        /// <summary>
        /// Passes the stored limits and scales back in, then sets NominalValue through the
        /// property. The copied nominal point is therefore rounded and clamped again.
        /// </summary>
        public object Clone()
        {
            AxisPointRange ret = new AxisPointRange(minimumLimit, maximumLimit, stepSize, lowMinimum, highMinimum, nominalEdge)
            {
                NominalValue = nominalPoint
            };
            return ret;
        }
        #region IPointNominalSetting Members

        public PointF MinimumValue
        {
            get { return minimumLimit; }
        }

        public PointF MaximumValue
        {
            get { return maximumLimit; }
        }

        public PointF NominalValue
        {
            get { return nominalPoint; }
            // Every assignment goes through Round(PointF), so the stored point is always snapped
            // to the step grid and kept within lowRange..highRange.
            set { nominalPoint = Round(value); }
        }

        public string Name
        {
            get
            {
                if (useX)
                {
                    return string.Format("{0}", ValueFormatter.a(nominalPoint.X));
                }
                return string.Format("{0}", ValueFormatter.a(nominalPoint.Y));
            }
        }

        public float Value
        {
            get
            {
                if (useX)
                {
                    return nominalPoint.X;
                }
                return nominalPoint.Y;
            }
        }
        #endregion

        #region IPointSetting Members

        public bool IsDiscrete()
        {
            return false;
        }

        /// <summary>
        /// Replaces one coordinate of the current nominal point and keeps the other. Assigning
        /// through NominalValue rounds and clamps both coordinates.
        /// </summary>
        public void SetNominalValue(float Value)
        {
            PointF nominal = nominalPoint;
            if (useX)
            {
                nominal.X = Value;
            }
            else
            {
                nominal.Y = Value;
            }
            NominalValue = nominal;
        }
        /// <summary>
        /// Writes the field directly, skipping both rounding and the range check.
        /// </summary>
        public void SetNominalValueNoRounding(float Value)
        {
            PointF nominal = nominalPoint;
            if (useX)
            {
                nominal.X = Value;
            }
            else
            {
                nominal.Y = Value;
            }
            nominalPoint = nominal;
        }
        /// <summary>
        /// Starts from lowRange, so the unchosen coordinate comes from lowRange and not from the
        /// old nominal point. An out-of-range Value replaces the whole point with an end point. For
        /// example, with useX false, lowRange (2,0) and highRange (2,100), the value 40 gives
        /// (2,40) and 150 gives (2,100).
        /// </summary>
        public void LimitNominalValue(float Value)
        {
            nominalPoint = lowRange;
            if (useX)
            {
                if (Value < lowRange.X)
                {
                    nominalPoint = lowRange;
                }
                else if (Value > highRange.X)
                {
                    nominalPoint = highRange;
                }
                else
                {
                    nominalPoint.X = Value;
                }
            }
            else
            {
                if (Value < lowRange.Y)
                {
                    nominalPoint = lowRange;
                }
                else if (Value > highRange.Y)
                {
                    nominalPoint = highRange;
                }
                else
                {
                    nominalPoint.Y = Value;
                }
            }
        }
        public PointF Step
        {
            get { return maximumScale; }
        }

        public PointF Minimum
        {
            get { return minimumLimit; }
        }

        public PointF Maximum
        {
            get { return maximumLimit; }
        }

        public PointF[] Values
        {
            get { return values; }
        }

        public PointF[] MinimumValues
        {
            get { return minimumValues; }
        }

        public PointF[] MaximumValues
        {
            get { return maximumValues; }
        }


        public float Round(float Value)
        {
            if (useX)
            {
                return CMathLib.RoundToStep(Value, lowRange.X, highRange.X, stepSize.X);
            }
            return CMathLib.RoundToStep(Value, lowRange.Y, highRange.Y, stepSize.Y);
        }

        /// <summary>
        /// Each coordinate with a nonzero step is snapped relative to lowRange before the clamp.
        /// For example, with lowRange.Y 0 and a step of 5, Y = 12.4 gives 2.48→2→10.
        /// </summary>
        public PointF Round(PointF Value)
        {
            float x = Value.X, y = Value.Y;
            if (stepSize.X != 0)
            {
                x = (float)(Math.Round((Value.X - lowRange.X) / stepSize.X) * stepSize.X) + lowRange.X;
            }
            if (stepSize.Y != 0)
            {
                y = (float)(Math.Round((Value.Y - lowRange.Y) / stepSize.Y) * stepSize.Y) + lowRange.Y;
            }
            return CMathLib.MakeValueInRange(new PointF(x, y), lowRange, highRange);
        }

        public float Limit(float Value)
        {
            if (useX)
            {
                return CMathLib.MakeValueInRange(Value, lowRange.X, highRange.X);
            }
            return CMathLib.MakeValueInRange(Value, lowRange.Y, highRange.Y);
        }
        public PointF Limit(PointF Value)
        {
            PointF ret = CMathLib.MakeValueInRange(Value, lowRange, highRange);
            return ret;
        }

        /// <summary>
        /// Maps the fractional number of steps from lowRange to a minimum bound by linear
        /// interpolation, without rounding, then clamps it to lowMinimum..highMinimum. For example,
        /// with lowRange.Y 0, step 5, minimumScale.Y 2 and lowMinimum.Y 10, Y = 15 gives 3 steps,
        /// so 10 + 3·2 = 16. An axis with a zero step returns its lowMinimum coordinate.
        /// </summary>
        public PointF GetMinimumValue(PointF Value)
        {
            float x1 = lowMinimum.X;
            float y1 = lowMinimum.Y;
            if (stepSize.X != 0)
            {
                x1 = (Value.X - lowRange.X) / stepSize.X * minimumScale.X + lowMinimum.X;
            }
            if (stepSize.Y != 0)
            {
                y1 = (Value.Y - lowRange.Y) / stepSize.Y * minimumScale.Y + lowMinimum.Y;
            }

            return CMathLib.MakeValueInRange(new PointF(x1, y1), lowMinimum, highMinimum);
        }

        /// <summary>
        /// Works the same way as GetMinimumValue, but scales by maximumScale starting from
        /// minimumLimit and clamps to minimumLimit..maximumLimit.
        /// </summary>
        public PointF GetMaximumValue(PointF Value)
        {
            float x1 = minimumLimit.X;
            float y1 = minimumLimit.Y;
            if (stepSize.X != 0)
            {
                x1 = (Value.X - lowRange.X) / stepSize.X * maximumScale.X + minimumLimit.X;
            }
            if (stepSize.Y != 0)
            {
                y1 = (Value.Y - lowRange.Y) / stepSize.Y * maximumScale.Y + minimumLimit.Y;
            }

            return CMathLib.MakeValueInRange(new PointF(x1, y1), minimumLimit, maximumLimit);
        }

        public bool DiscreteDifferent(IPointNominalSetting Other)
        {
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Tracks which option is selected, its value and its display text. A value of -1 marks
    /// "unset", so a real value of -1 cannot be told apart from no value.
    /// </summary>
    public class ParameterSelector
    {
        protected IDiscreteSetting[] options;
        internal VoidHandler notifier;
        /// <summary>
        /// -1 means nothing is selected.
        /// </summary>
        protected int selectedIndex = -1;
        protected float currentValue = -1f;
        protected float defaultValue = 1f;
        protected string currentText = "";
        /// <summary>
        /// The notifier is called on most changes and must not be null.
        /// </summary>
        internal ParameterSelector(VoidHandler Notify, float Default)
        {
            notifier = Notify;
            defaultValue = Default;
        }
        /// <summary>
        /// Index is not range-checked. An out-of-range index simply makes HasValidSelection false.
        /// </summary>
        protected void SelectIndex(int Index)
        {
            selectedIndex = Index;
            // Sets the -1 marker directly, as a discrete option's SetValue keeps the old value on
            // an unmatched value, then passes it through SetValue to rewrite the text. SetValue
            // notifies too, so listeners hear this change twice.
            currentValue = -1f;
            SetValue(-1f);
            notifier();
        }
        /// <summary>
        /// Array.Clone copies only the array, so both selectors share the option objects. The
        /// notifier and defaultValue are not copied, and no notification is sent.
        /// </summary>
        public void CopyFrom(ParameterSelector From)
        {
            options = From.options;
            if (null != options)
            {
                options = (IDiscreteSetting[])options.Clone();
            }
            selectedIndex = From.selectedIndex;
            currentValue = From.currentValue;
            currentText = From.currentText;
        }
        /// <summary>
        /// A discrete option accepts only one of its listed values, matched with FloatEqual, and
        /// stores the listed entry and its name. If nothing matches, the current value stays, its
        /// text is re-formatted and listeners are still notified. For example, with values {1,2,5},
        /// the input 3 leaves the value unchanged. A continuous option keeps -1 as the unset marker
        /// and rounds anything else. With no valid selection, the value is stored raw and the text
        /// is left as it was.
        /// </summary>
        public void SetValue(float Value)
        {
            if (HasValidSelection())
            {
                if (options[selectedIndex].IsDiscrete())
                {
                    float[] vals = options[selectedIndex].Values;
                    for (int i = 0; i < vals.Length; ++i)
                    {
                        if (CMathLib.FloatEqual(Value, vals[i]))
                        {
                            currentValue = vals[i];
                            currentText = options[selectedIndex].Names[i];
                            notifier();
                            return;
                        }
                    }
                }
                else if (-1f == Value)
                {
                    currentValue = Value;
                }
                else
                {
                    currentValue = options[selectedIndex].Round(Value);
                }
                currentText = string.Format("{0}", ValueFormatter.a(currentValue));
            }
            else
            {
                currentValue = Value;
            }
            notifier();
        }
        /// <summary>
        /// An unset value reads as the selected option's minimum, or as defaultValue when nothing
        /// is selected.
        /// </summary>
        public float GetValue()
        {
            if (-1f == currentValue)
            {
                if (HasValidSelection())
                {
                    return options[selectedIndex].Minimum;
                }
                return defaultValue;
            }
            return currentValue;
        }

        /// <summary>
        /// Continuous options clamp without rounding, so the value may fall between steps. Discrete
        /// options and no selection go through SetValue.
        /// </summary>
        public void SetLimitedValue(float Value)
        {
            if (HasValidSelection() && !options[selectedIndex].IsDiscrete())
            {
                currentValue = options[selectedIndex].Limit(Value);
                currentText = string.Format("{0}", ValueFormatter.a(currentValue));
                notifier();
                return;
            }
            SetValue(Value);
        }
        /// <summary>
        /// When there are choices, the text must exactly match one of the selected option's names,
        /// compared with ==. Unmatched text is dropped without notification. Otherwise the text is
        /// parsed with float.Parse under the current culture. Any parse failure becomes the -1
        /// marker, and SetValue then replaces the stored text with the formatted value whenever
        /// there is a valid selection.
        /// </summary>
        public void SetText(string Value)
        {
            if (HasChoices())
            {
                string[] names = options[selectedIndex].Names;
                for (int i = 0; i < names.Length; ++i)
                {
                    if (Value == names[i])
                    {
                        currentText = Value;
                        currentValue = options[selectedIndex].Values[i];
                        notifier();
                        return;
                    }
                }
                return;
            }
            currentText = Value;
            try
            {
                SetValue(float.Parse(Value));
            }
            catch
            {
                SetValue(-1f);
            }
        }
        public string GetText()
        {
            return currentText;
        }
        /// <summary>
        /// Validity is checked on the current value, not on the Value argument. An invalid current
        /// value yields CGraphElement.UnknownValue.
        /// </summary>
        internal float RoundValue(float Value)
        {
            if (!IsValueValid())
            {
                return CGraphElement.UnknownValue;
            }
            IDiscreteSetting option = options[selectedIndex];
            if (HasChoices())
            {
                return option.Round(Value);
            }
            return option.Round(Value);
        }
        /// <summary>
        /// With choices, the option steps by the current name. Otherwise it steps from the numeric
        /// value.
        /// </summary>
        internal float NextValue()
        {
            if (!IsValueValid())
            {
                return CGraphElement.UnknownValue;
            }
            IDiscreteSetting option = options[selectedIndex];
            if (HasChoices())
            {
                return option.GetNextValue(currentText);
            }
            return option.GetNextValue(currentValue);
        }
        internal float PreviousValue()
        {
            if (!IsValueValid())
            {
                return CGraphElement.UnknownValue;
            }
            IDiscreteSetting option = options[selectedIndex];
            if (HasChoices())
            {
                return option.GetPreviousValue(currentText);
            }
            return option.GetPreviousValue(currentValue);
        }
        public bool HasSingleContinuousOption()
        {
            return HasOptions()
                && 1 == options.Length
                && !options[0].IsDiscrete();
        }

        /// <summary>
        /// True when there is more than one option or the selected option is discrete. A single
        /// continuous option takes free entry instead.
        /// </summary>
        public bool HasChoices()
        {
            return HasValidSelection() && (1 < options.Length || options[selectedIndex].IsDiscrete());
        }
        public bool HasOptions()
        {
            return ((null != options) && (0 < options.Length));
        }
        public bool HasValidSelection()
        {
            return HasOptions() && (0 <= selectedIndex) && (options.Length > selectedIndex);
        }
        /// <summary>
        /// For a discrete option, the value must equal its own rounding, meaning it sits on a
        /// listed value. For a continuous option, it must equal its own clamp, meaning it lies in
        /// range. With no valid selection, it is always false.
        /// </summary>
        public bool IsValueValid()
        {
            if (HasValidSelection())
            {
                if (options[selectedIndex].IsDiscrete())
                {
                    return CMathLib.FloatEqual(currentValue, options[selectedIndex].Round(currentValue));
                }
                return CMathLib.FloatEqual(currentValue, options[selectedIndex].Limit(currentValue));
            }
            return false;
        }
        public float GetMinimum()
        {
            if (HasValidSelection())
            {
                return options[selectedIndex].Minimum;
            }
            return -1f;
        }
        public float GetMaximum()
        {
            if (HasValidSelection())
            {
                return options[selectedIndex].Maximum;
            }
            return -1f;
        }
        public string GetName()
        {
            if (HasValidSelection())
            {
                return options[selectedIndex].Name;
            }
            return string.Empty;
        }
        /// <summary>
        /// Takes the first option whose name matches exactly. No match, or no options, deselects,
        /// which also resets the value and notifies.
        /// </summary>
        public void SelectByName(string Value)
        {
            if (HasOptions())
            {
                for (int i = 0; i < options.Length; ++i)
                {
                    if (options[i].Name == Value)
                    {
                        SelectIndex(i);
                        return;
                    }
                }
            }
            SelectIndex(-1);
        }
        /// <summary>
        /// With a null or empty array, nothing is selected and no notification is sent. The old
        /// index stays stored, but HasValidSelection reports false.
        /// </summary>
        public void SetOptions(IDiscreteSetting[] Options)
        {
            options = Options;
            if (HasOptions())
            {
                SelectIndex(0);
            }
        }
        /// <summary>
        /// Bypasses rounding and the text, and sends no notification.
        /// </summary>
        public void SetRawValue(float Value)
        {
            currentValue = Value;
        }
        /// <summary>
        /// Keeps the old index and value without notifying. An index past the new array's end makes
        /// HasValidSelection false.
        /// </summary>
        public void SetOptionsOnly(IDiscreteSetting[] Options)
        {
            options = Options;
        }
        public IDiscreteSetting[] GetOptions()
        {
            return options;
        }
    }

    /// <summary>
    /// Selects one IPointSetting by name or by scalar value. The reported value is read from the
    /// selected item on each call.
    /// </summary>
    public class ItemSelector
    {
        protected IPointSetting[] items;
        internal VoidHandler notifier;
        protected int selectedIndex = -1;
        protected float currentValue = -1f;
        protected float defaultValue = 1f;
        internal ItemSelector(VoidHandler Notify, float Default)
        {
            notifier = Notify;
            defaultValue = Default;
        }
        protected void SelectIndex(int Index)
        {
            selectedIndex = Index;
            currentValue = -1f;
            notifier();
        }
        /// <summary>
        /// The array is copied but the items are shared. currentValue and the notifier are not
        /// copied.
        /// </summary>
        public void CopyFrom(ItemSelector From)
        {
            items = From.items;
            if (null != items)
            {
                items = (IPointSetting[])items.Clone();
            }
            selectedIndex = From.selectedIndex;
        }
        /// <summary>
        /// True for more than one item, or for exactly one item that is an AxisPointRange.
        /// </summary>
        public bool IsPointSelection()
        {
            return null != items && (1 < items.Length || (1 == items.Length && items[0] is AxisPointRange));
        }
        public bool HasSingleContinuousItem()
        {
            return HasItems()
                && 1 == items.Length
                && !items[0].IsDiscrete();
        }
        public bool HasChoices()
        {
            return HasValidSelection() && (1 < items.Length || items[selectedIndex].IsDiscrete());
        }
        public bool HasItems()
        {
            return ((items != null) && (0 < items.Length));
        }
        public bool HasValidSelection()
        {
            return HasItems() && (0 <= selectedIndex) && (items.Length > selectedIndex);
        }
        /// <summary>
        /// With no valid selection, the value counts as valid unless this is a point selection.
        /// </summary>
        public bool IsValueValid()
        {
            if (HasValidSelection())
            {
                if (items[selectedIndex].IsDiscrete())
                {
                    return true;
                }
                return CMathLib.FloatEqual(currentValue, items[selectedIndex].Limit(currentValue));
            }
            return !IsPointSelection();
        }
        public PointF[] GetMinimumValues()
        {
            if (HasValidSelection())
            {
                return items[selectedIndex].MinimumValues;
            }
            return null;
        }
        public PointF[] GetMaximumValues()
        {
            if (HasValidSelection())
            {
                return items[selectedIndex].MaximumValues;
            }
            return null;
        }
        public string GetName()
        {
            if (HasValidSelection())
            {
                return items[selectedIndex].Name;
            }
            return string.Empty;
        }
        public void SelectByName(string Value)
        {
            if (HasItems())
            {
                for (int i = 0; i < items.Length; ++i)
                {
                    if (items[i].Name == Value)
                    {
                        SelectIndex(i);
                        return;
                    }
                }
            }
            SelectIndex(-1);
        }
        public float GetValue()
        {
            if (HasValidSelection())
            {
                return items[selectedIndex].Value;
            }
            return -1f;
        }
        /// <summary>
        /// The value picks an item rather than setting a value inside it: the first item whose
        /// Value matches by FloatEqual is selected. An item whose Value is -1, such as a
        /// PointSteppedRange, matches an input of -1. If nothing matches, the selection is cleared.
        /// </summary>
        public void SetValue(float Value)
        {
            if (HasItems())
            {
                for (int i = 0; i < items.Length; ++i)
                {
                    if (CMathLib.FloatEqual(items[i].Value, Value))
                    {
                        SelectIndex(i);
                        return;
                    }
                }
            }
            SelectIndex(-1);
        }
        /// <summary>
        /// Selects the first item only when the array is non-empty. Otherwise the old index stays
        /// and no notification is sent.
        /// </summary>
        public void SetItems(IPointSetting[] Items)
        {
            SetItemsOnly(Items);
            if (HasItems())
            {
                SelectIndex(0);
            }
        }
        /// <summary>
        /// ProcessPoints receives the arrays returned by each item. For PointSteppedRange and
        /// AxisPointRange, these are the item's own stored arrays, not copies.
        /// </summary>
        public void SetItemsOnly(IPointSetting[] Items)
        {
            items = Items;
            if (null != items)
            {
                for (int i = 0; i < items.Length; ++i)
                {
                    IPointSetting item = items[i];
                    CMathLib.ProcessPoints(item.MaximumValues);
                    CMathLib.ProcessPoints(item.MinimumValues);
                }
            }
        }
        public IPointSetting[] GetItems()
        {
            return items;
        }
    }
}
