/*
 * Defines numeric and point settings that callers query for bounds, snap with Round and Limit, and
 * step through with GetNextValue and GetPreviousValue. ParameterRange holds bounds, a step and an
 * optional discrete list of values with matching names. RelayParameterRange adds relay data and
 * its own index and display names on top of it. ToleranceValue, ToleranceRange and
 * InterpolatedToleranceRange pair a nominal value with a PercentTolerance, whose minimum and
 * maximum percentages are applied to get a band; PointRange answers every query with one fixed
 * point. ParameterHelper holds shared static steps: sorting point lists, splitting labels at ';',
 * rewriting range labels into '.' decimal form, and finding relay ranges by name, index or
 * invariant name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using LorraTix;

namespace FenbeRex
{
  /// <summary>
  /// Every public constructor leaves DiscreteValues and DiscreteNames set, either to the given list
  /// or to the pair {LowerBound, UpperBound}. HasDiscreteValues records which of the two it is, and
  /// IsDiscrete, Round and the stepping methods branch on that flag.
  /// </summary>
  public class ParameterRange : IDiscreteSetting
  {
    #region Variables and Data Members

    // Attributes
    protected string Label = string.Empty;
    protected float LowerBound;
    protected float UpperBound;
    /// <summary>
    /// RoundingOrigin and RoundingUpper keep the bounds as passed in, or as last set through
    /// Minimum and Maximum. The discrete constructors widen LowerBound and UpperBound to cover the
    /// list but leave these alone, so stepped rounding in Round stays on the grid of the original
    /// bounds.
    /// </summary>
    protected float RoundingOrigin;
    protected float RoundingUpper;
    protected float Increment;
    /// <summary>
    /// DiscreteValues and DiscreteNames run in parallel: the name at index i belongs to the value
    /// at index i. LabelOf, ValueOfLabel and the label overloads of the stepping methods rely on
    /// that pairing.
    /// </summary>
    protected float[] DiscreteValues;
    protected string[] DiscreteNames;
    protected bool HasDiscreteValues;
    /// <summary>
    /// DisplayText is built with the current culture, while InvariantText always uses '.' as the
    /// decimal mark. FindRelayIndex compares labels against InvariantName.
    /// </summary>
    protected string DisplayText = string.Empty;
    protected string InvariantText = string.Empty;

    #endregion Variables and Data Members

    #region Construction and Destruction

    /// <summary>
    /// Sets only bounds, step and texts and leaves the discrete arrays null. The public
    /// constructors chain here and then fill the arrays, and Clone fills them itself.
    /// </summary>
    protected ParameterRange(string Label, float Min, float Max, float Step)
        : base()
    {
      this.Label = Label;
      LowerBound = CMathLib.MakePositive(Min);
      UpperBound = CMathLib.MakePositive(Max);
      RoundingOrigin = LowerBound;
      RoundingUpper = UpperBound;
      Increment = Step;
      HasDiscreteValues = false;

      // The text is made from the bounds before any discrete list widens them, so it shows Min and
      // Max as given. Under a culture using ',' the bounds 1.5 and 2.5 give "1,5-2,5" here, and
      // InvariantText becomes "1.5-2.5".
      DisplayText = string.Format("{0}-{1}", LowerBound, UpperBound);
      if ("." == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
        InvariantText = DisplayText;
      else
        InvariantText = string.Format("{0}-{1}", LowerBound.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                                        UpperBound.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
    }

    public ParameterRange(string Label, float Min, float Max, float Step, float[] Values)
        : this(Label, Min, Max, Step)
    {
      // A float array with only one entry is treated like no list at all, so the range stays
      // continuous.
      if ((Values != null) && (1 < Values.Length))
      {
        // The caller's array is stored by reference, not copied, so later changes to it show
        // through Values, MinimumValues and MaximumValues.
        DiscreteValues = Values;
        DiscreteNames = new string[DiscreteValues.Length];
        for (int i = 0; i < DiscreteValues.Length; i++)
        {
          DiscreteNames[i] = string.Format("{0}", ValueFormatter.a(DiscreteValues[i]));
          // Widening example: Min 5, Max 10 and values {2, 8, 12} leave LowerBound 2 and
          // UpperBound 12. RoundingOrigin and RoundingUpper stay at 5 and 10.
          if (LowerBound > DiscreteValues[i])
            LowerBound = DiscreteValues[i];

          if (UpperBound < DiscreteValues[i])
            UpperBound = DiscreteValues[i];
        }
        HasDiscreteValues = true;
      }
      else
      {
        // Without a list the arrays still hold the two bounds. This lets the Minimum and Maximum
        // setters update index 0 and the last index in both cases.
        DiscreteValues = new float[] { LowerBound, UpperBound };
        DiscreteNames = new string[] { string.Format("{0}", ValueFormatter.a(LowerBound)), string.Format("{0}", ValueFormatter.a(UpperBound)) };
      }
    }

    public ParameterRange(string Label, float Min, float Max, float Step, ArrayList Data)
        : this(Label, Min, Max, Step)
    {
      // Unlike the two array overloads, a single item is enough here to make the range discrete.
      if ((null != Data) && (0 < Data.Count))
      {
        DiscreteValues = new float[Data.Count];
        DiscreteNames = new string[Data.Count];
        for (int i = 0; i < Data.Count; i++)
        {
          // Items may be LabeledValue objects, which bring their own name, or boxed floats. Any
          // other item type fails the unboxing cast below with an InvalidCastException.
          if (Data[i] is LabeledValue)
          {
            LabeledValue data = (LabeledValue)Data[i];
            DiscreteValues[i] = data.NumericValue;
            DiscreteNames[i] = data.LabelText;
          }
          else
          {
            DiscreteValues[i] = (float)Data[i];
            DiscreteNames[i] = string.Format("{0}", ValueFormatter.a(DiscreteValues[i]));
          }

          if (LowerBound > DiscreteValues[i])
            LowerBound = DiscreteValues[i];

          if (UpperBound < DiscreteValues[i])
            UpperBound = DiscreteValues[i];
        }
        HasDiscreteValues = true;
      }
      else
      {
        DiscreteValues = new float[] { LowerBound, UpperBound };
        DiscreteNames = new string[] { string.Format("{0}", ValueFormatter.a(LowerBound)), string.Format("{0}", ValueFormatter.a(UpperBound)) };
      }
    }

    public ParameterRange(string Label, float Min, float Max, float Step, LabeledValue[] Data)
        : this(Label, Min, Max, Step)
    {
      if ((Data != null) && (1 < Data.Length))
      {
        DiscreteValues = new float[Data.Length];
        DiscreteNames = new string[Data.Length];
        for (int i = 0; i < Data.Length; i++)
        {
          // Only this overload passes each item value through CMathLib.MakePositive; the ArrayList
          // overload stores item values as they are.
          DiscreteValues[i] = CMathLib.MakePositive(Data[i].NumericValue);
          DiscreteNames[i] = Data[i].LabelText;
          if (LowerBound > DiscreteValues[i])
            LowerBound = DiscreteValues[i];

          if (UpperBound < DiscreteValues[i])
            UpperBound = DiscreteValues[i];
        }
        HasDiscreteValues = true;
      }
      else
      {
        DiscreteValues = new float[] { LowerBound, UpperBound };
        DiscreteNames = new string[] { string.Format("{0}", ValueFormatter.a(LowerBound)), string.Format("{0}", ValueFormatter.a(UpperBound)) };
      }
    }

    /// <summary>
    /// Min float.MaxValue and Max 0 make LowerBound start at the top and UpperBound at zero. The
    /// widening loop of the ArrayList overload then sets both bounds from the data values.
    /// </summary>
    public ParameterRange(string Label, ArrayList Data)
        : this(Label, float.MaxValue, 0, 0, Data)
    {
    }

    public ParameterRange(float Min, float Max, float Step, float[] Values)
        : this(String.Empty, Min, Max, Step, Values)
    {
    }

    public ParameterRange(float Min, float Max, float Step, ArrayList Values)
        : this(String.Empty, Min, Max, Step, Values)
    {
    }

    #endregion Construction and Destruction

    #region IDiscreteSetting Members

    #region ICloneable Members

    /// <summary>
    /// Builds the copy through the protected constructor, so DisplayText and InvariantText are
    /// remade from the current, possibly widened, bounds. Rounding bounds and both discrete arrays
    /// are then copied over.
    /// </summary>
    public virtual object Clone()
    {
      ParameterRange data = new ParameterRange(Label, LowerBound, UpperBound, Increment);

      data.RoundingOrigin = RoundingOrigin;
      data.RoundingUpper = RoundingUpper;

      // Array.Clone gives the copy its own arrays, so changing values in one object does not
      // affect the other.
      data.DiscreteValues = (float[])DiscreteValues.Clone();
      data.DiscreteNames = (string[])DiscreteNames.Clone();
      data.HasDiscreteValues = HasDiscreteValues;

      return data;
    }

    #endregion

    public string DisplayName { get { return DisplayText; } }
    public string InvariantName { get { return InvariantText; } }

    /// <summary>
    /// Writing index 0 keeps the first entry matching the new bound. In a discrete list sorted
    /// ascending that entry is the smallest value.
    /// </summary>
    public float Minimum
    {
      get { return LowerBound; }
      set
      {
        LowerBound = CMathLib.MakePositive(value);
        RoundingOrigin = LowerBound;

        if ((DiscreteValues != null) && (0 < DiscreteValues.Length))
          DiscreteValues[0] = LowerBound;
      }
    }

    /// <summary>
    /// Writes the last array entry. Each public constructor sets the array, so this setter relies
    /// on one of them having run.
    /// </summary>
    public float Maximum
    {
      get { return UpperBound; }
      set
      {
        UpperBound = CMathLib.MakePositive(value);
        RoundingUpper = UpperBound;
        DiscreteValues[DiscreteValues.Length - 1] = UpperBound;
      }
    }

    /// <summary>
    /// With an empty Label the name is built from the bounds with spaces around the dash, e.g. "5 -
    /// 10". That differs from DisplayText, which has no spaces.
    /// </summary>
    public string Name
    {
      get
      {
        if (0 == Label.Length)
          return string.Format("{0} - {1}", Minimum, Maximum);
        else
          return Label;
      }
      set { Label = value; }
    }

    public float Step
    {
      get { return Increment; }
      set { Increment = value; }
    }

    /// <summary>
    /// Stores the given array and rewrites its entries through CMathLib.MakePositive in place, so
    /// the caller's own array is changed too. DiscreteNames and the bounds are not updated here.
    /// </summary>
    public float[] Values
    {
      get { return DiscreteValues; }
      set
      {
        DiscreteValues = value;
        for (int i = 0; i < DiscreteValues.Length; i++)
          DiscreteValues[i] = CMathLib.MakePositive(DiscreteValues[i]);
      }
    }

    #endregion IDiscreteSetting Members

    #region READ_ONLY_IDiscreteSetting_Members

    /// <summary>
    /// MinimumValues and MaximumValues both return the same DiscreteValues array as Values; a
    /// discrete range has no separate band per value.
    /// </summary>
    public float[] MinimumValues
    {
      get { return DiscreteValues; }
    }

    public float[] MaximumValues
    {
      get { return DiscreteValues; }
    }

    public string[] Names
    {
      get { return DiscreteNames; }
    }

    public bool IsDiscrete()
    {
      return HasDiscreteValues;
    }

    /// <summary>
    /// A value counts as valid when snapping leaves it unchanged within CMathLib.FloatEqual.
    /// Discrete ranges snap with Round; continuous ranges check only the bounds with Limit.
    /// </summary>
    public bool IsValidValue(float Value)
    {
      if (IsDiscrete())
        return CMathLib.FloatEqual(Value, Round(Value));
      else
        return CMathLib.FloatEqual(Value, Limit(Value));
    }

    public string GetLabel()
    {
      return Label;
    }

    #endregion READ_ONLY_IDiscreteSetting_Members

    #region Behavior

    /// <summary>
    /// Discrete case: the nearest list entry wins, then a stepped value replaces it only when
    /// strictly closer. Continuous case: the value is limited and then put on the step grid.
    /// Example with list {1, 2, 5} and an invalid step: 3.3 is 1.3 from 2 and 1.7 from 5, so the
    /// result is 2.
    /// </summary>
    public float Round(float Value)
    {
      //
      // Startitng with the smallest step not hit
      // GO through the logic and find out what the next smalles step snaps to
      //

      float RoundedValue = Limit(Value);

      // The step is used only when CMathLib.ValidLogFloat accepts Increment. Otherwise discrete
      // ranges snap to list entries only and continuous ranges only get limited.
      bool ValidStepSize = CMathLib.ValidLogFloat(Increment);

      if (IsDiscrete())
      {
        float smallest_step = float.MaxValue;

        for (int i = 0; i < DiscreteValues.Length; i++)
        {
          // An exact match returns at once, so a list entry always maps to itself even if it lies
          // off the step grid.
          if (CMathLib.FloatEqual(Value, DiscreteValues[i]))
            return DiscreteValues[i];

          float temp_step = Math.Abs(Value - DiscreteValues[i]);

          // The comparison is strict, so on a tie between two entries the earlier one in the list
          // is kept.
          if (smallest_step > temp_step)
          {
            smallest_step = temp_step;
            RoundedValue = DiscreteValues[i];
          }
        }

        if (ValidStepSize)
        {
          // Unlike the continuous branch, the stepped candidate here is computed from the raw
          // Value, not the limited one.
          float StepValue = CMathLib.RoundToStep(Value, RoundingOrigin, RoundingUpper, Increment);
          // Find out which one snaps closer
          if (smallest_step > Math.Abs(Value - StepValue))
            RoundedValue = StepValue;
        }
      }
      else
      {
        // No special casing needed, snap it to the step
        if (ValidStepSize)
          RoundedValue = CMathLib.RoundToStep(RoundedValue, RoundingOrigin, RoundingUpper, Increment);
      }

      return RoundedValue;
    }

    /// <summary>
    /// Delegates to CMathLib.MakeValueInRange with LowerBound and UpperBound, which include any
    /// widening done by a discrete list.
    /// </summary>
    public float Limit(float Value)
    {
      float ReturnValue = CMathLib.MakeValueInRange(Value, LowerBound, UpperBound);

      return ReturnValue;
    }

    #endregion Behavior

    #region Policies
    /// <summary>
    /// Both policy methods give the same result, the rounded value, because this range has no
    /// tolerance band around a value.
    /// </summary>
    public float GetMinimumValue(float Value)
    {
      return (Round(Value));
    }

    public float GetMaximumValue(float Value)
    {
      return (Round(Value));
    }
    #endregion Policies

    #region Policy support

    /// <summary>
    /// Only exact matches under CMathLib.FloatEqual against a discrete entry give its stored name.
    /// Everything else, including continuous ranges, falls back to ValueFormatter.b.
    /// </summary>
    internal string LabelOf(float Value)
    {
      if (IsDiscrete())
      {
        for (int i = 0; i < DiscreteValues.Length; i++)
        {
          if (CMathLib.FloatEqual(Value, DiscreteValues[i]))
            return DiscreteNames[i];
        }
      }

      return ValueFormatter.b(Value);
    }


    /// <summary>
    /// Discrete names are tried first with exact, case-sensitive comparison. After that the text is
    /// parsed as a number.
    /// </summary>
    internal float ValueOfLabel(string Label)
    {
      if (IsDiscrete())
      {
        for (int i = 0; i < DiscreteNames.Length; i++)
        {
          if (DiscreteNames[i] == Label)
            return DiscreteValues[i];
        }
      }

      // -1 is the result for an empty label or text that System.Convert.ToSingle cannot read,
      // because the exception from parsing is caught and discarded. Parsing uses the current
      // culture, so "1,5" reads as 1.5 only where ',' is the decimal mark.
      float num = -1;
      if (0 < Label.Length)
      {
        try
        {
          num = System.Convert.ToSingle(Label);
        }
        catch
        {
        }
      }

      return num;
    }

    /// <summary>
    /// In a discrete range the list gives the next value; when none lies ahead, the value moves by
    /// Increment and goes through Round. Example with {1, 2, 5}: from 2 the backward walk sees 5,
    /// then stops at 2, returning 5. From 5 nothing is above, so the step path runs.
    /// </summary>
    public float GetNextValue(float CurrentValue)
    {
      // Get the next discrete value that is greater than the current
      float RetVal = CurrentValue;
      if (IsDiscrete() && (DiscreteValues != null) && (0 < DiscreteValues.Length))
      {
        // Comparing the first and last entries picks the walk direction; lists whose first entry
        // is not above the last are treated as ascending.
        if (CMathLib.FloatLE(DiscreteValues[0], DiscreteValues[DiscreteValues.Length - 1]))
        {
          for (int i = DiscreteValues.Length - 1; 0 <= i; i--)
          {
            // RetVal holds the last value seen that was above CurrentValue. It is returned without
            // rounding once a value at or below CurrentValue is reached, or the walk ends.
            if (CMathLib.FloatLE(DiscreteValues[i], CurrentValue))
              break;
            else
              RetVal = DiscreteValues[i];
          }
          // RetVal still equal to CurrentValue means no entry lay above it, so control falls
          // through to the step path.
          if (RetVal != CurrentValue)
            return RetVal;
        }
        else
        {
          // For descending lists the walk runs from the front and returns from inside the loop at
          // the first entry at or above CurrentValue, giving the entry seen before it.
          for (int i = 0; i < DiscreteValues.Length; i++)
          {
            if (CMathLib.FloatGE(DiscreteValues[i], CurrentValue))
              return RetVal;
            else
              RetVal = DiscreteValues[i];
          }
        }
      }

      // If we are not in a discrete situation step normally or
      // if we are working exclusively in discrete values in which case
      // fall through in the case that we don't have a value ahead of us
      if (CMathLib.ValidLogFloat(Increment))
        RetVal += Increment;

      // Round runs on every fall-through result, so the step path always ends inside the bounds.
      return (Round(RetVal));
    }

    /// <summary>
    /// The label overloads move by list position, not by numeric value.
    /// </summary>
    public float GetNextValue(string CurrentLabel)
    {
      if (IsDiscrete())
      {
        // Get the next discrete value that is greater than the given label
        for (int i = 0; i < DiscreteNames.Length - 1; i++)
        {
          // A match at index i returns the value at i + 1. The loop stops before the last name, so
          // the last name returns UpperBound.
          if (DiscreteNames[i] == CurrentLabel)
            return DiscreteValues[i + 1];
        }
        // An unknown label also lands here and gets UpperBound.
        return UpperBound;
      }
      else
      {
        // Otherwise just convert the text to value
        // and step the normal way
        float num = ValueOfLabel(CurrentLabel);
        return GetNextValue(num);
      }
    }

    /// <summary>
    /// The list is only used when it has more than one entry. Both branches return the last entry
    /// seen below CurrentValue before reaching one at or above it. Example with ascending {1, 2, 5}
    /// and CurrentValue 5: 1 and 2 are passed, 5 stops the walk, and 2 is returned.
    /// </summary>
    public float GetPreviousValue(float CurrentValue)
    {
      // Get the previous discrete value that is smaller than the current
      float RetVal = CurrentValue;
      if (DiscreteValues != null && (0 < DiscreteValues.Length) && IsDiscrete())
      {
        // Treat out of order discrete sets differently
        if (1 < DiscreteValues.Length)
        {
          // The negated test chooses the backward walk for lists whose first entry is above the
          // last.
          if (!CMathLib.FloatLE(DiscreteValues[0], DiscreteValues[DiscreteValues.Length - 1]))
          {
            for (int i = DiscreteValues.Length - 1; 0 <= i; i--)
            {
              if (CMathLib.FloatGE(DiscreteValues[i], CurrentValue))
                return RetVal;
              else
                RetVal = DiscreteValues[i];
            }
          }
          else
          {
            for (int i = 0; i < DiscreteValues.Length; i++)
            {
              if (CMathLib.FloatGE(DiscreteValues[i], CurrentValue))
                return RetVal;
              else
                RetVal = DiscreteValues[i];
            }
          }
        }
      }

      // If we're not discrete or there was no discrete value to snap to
      // Just step the normal way
      if (CMathLib.ValidLogFloat(Increment))
        RetVal -= Increment;

      // The subtracted step goes through Round, so the result is limited and snapped like any
      // other value.
      return (Round(RetVal));
    }

    /// <summary>
    /// Mirrors GetNextValue(string): the loop starts at index 1, so the first name has no
    /// predecessor in the list.
    /// </summary>
    public float GetPreviousValue(string CurrentLabel)
    {
      if (IsDiscrete())
      {
        // Get the previous discrete value that is smaller than the label
        for (int i = 1; i < DiscreteNames.Length; i++)
        {
          // A match at index i returns the value at i - 1.
          if (DiscreteNames[i] == CurrentLabel)
            return DiscreteValues[i - 1];
        }
        // Unknown labels and the first name both give LowerBound.
        return LowerBound;
      }
      else
      {
        // Otherwise just convert the text to value
        // and step the normal way
        float num = ValueOfLabel(CurrentLabel);
        return GetPreviousValue(num);
      }
    }

    #endregion Policy support
  }

  /// <summary>
  /// Adds relay data to a ParameterRange: a multiplier text, an assignment key, units, an index key
  /// and an extra float. It keeps the base class's rounding and stepping unchanged.
  /// </summary>
  public class RelayParameterRange : ParameterRange
  {
    // Multiple types in one set are allowed
    protected string Multiplier;
    /// <summary>
    /// Not set by any constructor, so RelayBase keeps the enum's default value until SetRelayBase
    /// is called.
    /// </summary>
    protected LorraTix.RelayBaseEnum RelayBase;
    protected string Assignment;
    protected byte Units;
    protected string Index;
    protected float ExtraData;

    /// <summary>
    /// The data list goes to the ArrayList base constructor, which accepts one item. ExtraData
    /// starts at 0.
    /// </summary>
    public RelayParameterRange(string Label, float Min, float Max, float Step, string Multiplier, string Assign, byte Units, ArrayList Data)
        : base(Label, Min, Max, Step, Data)
    {
      this.SetMultiplier(Multiplier);
      Assignment = Assign;
      this.Units = Units;
      // This overload has no separate index or display name, so the label serves as Index and
      // DisplayText. That replaces the range text the base constructor built.
      Index = this.Label;
      DisplayText = this.Label;
      // InvariantText is the label after ParameterHelper.NormalizeDecimalSeparator, so a label of
      // the form "1,5-2,5" under a ',' culture is stored as "1.5-2.5".
      InvariantText = ParameterHelper.NormalizeDecimalSeparator (this.Label);
      ExtraData = 0;
    }

    /// <summary>
    /// Index, display name and label are kept apart here. The float array goes to the base overload
    /// that needs at least two values to become discrete.
    /// </summary>
    public RelayParameterRange(string Index, string DisplayName, string Label, float Min, float Max, float Step, string Multiplier, string Assign, byte Units, float[] Values)
        : base(Label, Min, Max, Step, Values)
    {
      this.Index = Index;
      DisplayText = DisplayName;
      InvariantText = ParameterHelper.NormalizeDecimalSeparator (DisplayName);
      this.SetMultiplier(Multiplier);
      Assignment = Assign;
      this.Units = Units;
      ExtraData = 0;
    }

    public RelayParameterRange(string Index, string DisplayName, string Label, float Min, float Max, float Step, string Multiplier, string Assign, byte Units, float ExtraData, float[] Values)
        : base(Label, Min, Max, Step, Values)
    {
      this.Index = Index;
      DisplayText = DisplayName;
      InvariantText = ParameterHelper.NormalizeDecimalSeparator (DisplayName);
      this.SetMultiplier(Multiplier);
      Assignment = Assign;
      this.Units = Units;
      this.ExtraData = ExtraData;
    }

    /// <summary>
    /// The new modifier hides, not overrides, the base GetLabel. A call through a ParameterRange
    /// reference still returns Label; only calls through a RelayParameterRange reference return
    /// Assignment.
    /// </summary>
    public new string GetLabel()
    {
      return Assignment;
    }

    public void SetAssignment(string Key)
    {
      Assignment = Key;
    }

    public LorraTix.RelayBaseEnum GetRelayBase()
    {
      return RelayBase;
    }

    public void SetRelayBase(LorraTix.RelayBaseEnum Base)
    {
      RelayBase = Base;
    }

    public float GetExtraData()
    {
      return ExtraData;
    }

    public string GetIndex()
    {
      return Index;
    }

    public string GetMultiplier()
    {
      return Multiplier;
    }

    public void SetMultiplier(string Multiplier)
    {
      this.Multiplier = Multiplier;
    }

    public byte GetUnits()
    {
      return Units;
    }

    public void SetUnits(byte Units)
    {
      this.Units = Units;
    }
  }

  /// <summary>
  /// Static helpers shared by the setting classes and by relay lookups; none of them keeps state.
  /// </summary>
  public class ParameterHelper
  {
    /// <summary>
    /// Null input gives null output. Otherwise each point passes through CMathLib.MakePositive and
    /// the result is sorted with CGraphElement.s_PointFComparer into a new array, so the caller's
    /// list is left as it was.
    /// </summary>
    internal static void ToSortedPositive(ArrayList Data, out PointF[] Values)
    {
      Values = null;
      if (null != Data)
      {
        ArrayList data = new ArrayList();
        // The foreach casts every ArrayList item to PointF, so an item of any other type throws an
        // InvalidCastException.
        foreach (PointF pt in Data)
          data.Add(CMathLib.MakePositive(pt));

        data.Sort(CGraphElement.s_PointFComparer);
        Values = new PointF[data.Count];
        data.CopyTo(Values);
      }
    }

    internal static void ToSortedPositive(PointF[] Data, out PointF[] Values)
    {
      Values = null;
      if (null != Data)
      {
        ArrayList data = new ArrayList();
        foreach (PointF pt in Data)
          data.Add(CMathLib.MakePositive(pt));

        data.Sort(CGraphElement.s_PointFComparer);
        Values = new PointF[data.Count];
        data.CopyTo(Values);
      }
    }

    // Skipped label (pre)
    internal static string TrailingPart(string Label)
    {
      // Returns the text after the first ';', or the whole string when there is none. For example,
      // "a;b;c" gives "b;c".
      string Value = Label;

      int index = Value.IndexOf(';');
      if (index > -1)
        Value = Value.Substring(index + 1);

      return Value;
    }
    
    // Canonicalizes a label (path) name when decimal separators are present
    internal static string NormalizeDecimalSeparator(string Label)
    {
      // Only acts when the current culture's decimal mark is not '.'. It rewrites only labels
      // shaped like a range, with the mark appearing before the first '-' and again after it.
      string Value = Label;

      if ("." != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
      {
        string CurrentSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        int FirstChar = Value.IndexOf(CurrentSep);
        int SeparatorIndex = Value.IndexOf('-');

        // Example with ',' as the mark: "1,5-2,5" has ',' at 1, '-' at 3 and the next ',' at 5, so
        // every ',' becomes '.' and "1.5-2.5" results. "1,5-2" has no second ',', the search gives
        // -1, the test fails, and the label stays as it is.
        if (-1 < FirstChar &&
            FirstChar < SeparatorIndex &&
            SeparatorIndex < Value.IndexOf(CurrentSep, FirstChar + 1))
          Value = Value.Replace(CurrentSep, ".");
      }

      return Value;
    }

    /// <summary>
    /// Takes the part after ';' and then rewrites decimal marks, so "X;1,5-2,5" under a ',' culture
    /// becomes "1.5-2.5". That is the form compared with InvariantName.
    /// </summary>
    internal static string NormalizeLabel(string Label)
    {
      string Value = TrailingPart(Label);
      string Canonicalized = NormalizeDecimalSeparator(Value);

      return Canonicalized;
    }

    /// <summary>
    /// Keeps the text before the first ';', or the whole string when there is none. For example,
    /// "a;b;c" gives "a".
    /// </summary>
    internal static string BeforeSemicolon(string Label)
    {
      string Value = Label;

      int index = Value.IndexOf(';');
      if (index > -1)
        Value = Value.Substring(0, index);

      return Value;
    }

    // Finds the index of a given Label, also translated Label, and or specified name

    internal static int FindRelayIndex(string Label, RelayParameterRange[] Values)
    {
      // Null or empty arrays give -1 before any matching is tried.
      if (Values == null || Values.Length == 0)
        return -1;

      int i;
      // Three passes, each over the whole array, in order: Name, then GetIndex against the text
      // before ';', then InvariantName against the normalized text after ';'. The first hit in an
      // earlier pass wins even if a later entry would match an earlier pass too.
      for (i = 0; i < Values.Length; i++)
      {
        // First try the name
        if (Values[i].Name == Label)
          return i;
      }

      // Then try the data
      string data = BeforeSemicolon(Label);
      // For "A;1,5-2,5" this pass looks for the index key "A".
      for (i = 0; i < Values.Length; i++)
      {
        if (Values[i].GetIndex() == data)
          return i;
      }

      // Then try the serialized name
      string invariant = NormalizeLabel (Label);
      // For "A;1,5-2,5" this pass looks for "1.5-2.5" under a ',' culture. If all passes fail, an
      // empty label still returns 0, the first entry, and anything else returns -1.
      for (int k = 0; k < Values.Length; k++)
      {
        if (Values[k].InvariantName == invariant)
          return k;
      }

      // If given the empty string return the first item
      if (Label.Length == 0)
        return 0;

      // Not found
      return -1;
    }

    /// <summary>
    /// Returns the nominal value of the entry closest to value. The strict comparison keeps the
    /// earlier entry on ties. With an empty array the loop does not run and reference comes back
    /// unchanged. Example: value 7 with nominals {5, 10} gives distances 2 and 3, so 5 is returned.
    /// </summary>
    internal static float NearestNominalValue(float value, float reference, IFloatSetting[] nominal_Values)
    {
      float MatchingValue = float.MaxValue;
      float MatchingNominal;

      // Start with reference value because if one cannot be found then we have to
      // substitute that
      MatchingNominal = reference;
      for (int k = 0; k < nominal_Values.Length; k++)
      {
        float CurrentVal = Math.Abs(value - nominal_Values[k].NominalValue);
        if (CurrentVal < MatchingValue)
        {
          MatchingValue = CurrentVal;
          MatchingNominal = nominal_Values[k].NominalValue;
        }
      }

      return MatchingNominal;
    }
  }

  #region 2Dzones

  /// <summary>
  /// A fixed point setting: Minimum, Maximum, Round and Limit all answer with the default point, or
  /// the default value, whatever is passed in. The minimum and maximum point lists are stored
  /// sorted for callers to read.
  /// </summary>
  public class PointRange : IPointSetting
  {

    protected string Label;
    protected float DefaultValue;
    protected PointF DefaultPoint;
    protected PointF[] MinimumPoints;
    protected PointF[] MaximumPoints;

    public PointRange(string Label, float Value, PointF[] MinimumValues, PointF[] MaximumValues)
    {
      this.Label = Label;
      DefaultValue = Value;
      DefaultPoint = new PointF(Value, Value);

      // Both lists go through ParameterHelper.ToSortedPositive, so the object holds its own sorted
      // copies, and null lists stay null.
      ParameterHelper.ToSortedPositive(MinimumValues, out MinimumPoints);
      ParameterHelper.ToSortedPositive(MaximumValues, out MaximumPoints);
    }

    public PointRange(string Label, float Value, ArrayList MinimumValues, ArrayList MaximumValues)
    {
      this.Label = Label;
      DefaultValue = Value;
      DefaultPoint = new PointF(Value, Value);

      ParameterHelper.ToSortedPositive(MinimumValues, out MinimumPoints);
      ParameterHelper.ToSortedPositive(MaximumValues, out MaximumPoints);
    }

    #region ICloneable Members

    public object Clone()
    {
      // The stored sorted arrays are passed back through the constructor, which copies and sorts
      // them again, so the clone does not share arrays with the original.
      PointRange Data = new PointRange(Label, DefaultValue, MinimumPoints, MaximumPoints);
      return Data;
    }
    #endregion

    #region 2D Values, No Tolerance
    public PointF Minimum { get { return DefaultPoint; } }
    public PointF Maximum { get { return DefaultPoint; } }
    /// <summary>
    /// Step is PointF.Empty and Values is null, because this setting has no grid or list to step
    /// through.
    /// </summary>
    public PointF Step { get { return PointF.Empty; } }

    public PointF[] Values { get { return null; } }

    public PointF[] MinimumValues { get { return MinimumPoints; } }
    public PointF[] MaximumValues { get { return MaximumPoints; } }

    public string Name { get { return Label; } }

    public float Value { get { return DefaultValue; } }

    public bool IsDiscrete()
    {
      return true;
    }
    #endregion

    #region Limit, valid Round, Step
    public float Round(float Value)
    {
      return DefaultValue;
    }

    public PointF Round(PointF Value)
    {
      return DefaultPoint;
    }

    public float Limit(float Value)
    {
      return DefaultValue;
    }

    public PointF Limit(PointF Value)
    {
      return DefaultPoint;
    }
    #endregion

    #region NominalPolicy
    public PointF GetMinimumValue(PointF Value)
    {
      return DefaultPoint;
    }
    public PointF GetMaximumValue(PointF Value)
    {
      return DefaultPoint;
    }
    #endregion
  }
  #endregion

  #region Tolerance Types

  /// <summary>
  /// A single nominal value with a percentage band. The band for the stored nominal comes from
  /// MinimumValue and MaximumValue, and the policy methods apply the same tolerance to any value
  /// they are given.
  /// </summary>
  public class ToleranceValue : IFloatSetting
  {
    protected string Label;
    protected float Nominal;
    protected PercentTolerance Tolerance;

    public ToleranceValue(string Label, float Value, PercentTolerance Tolerance)
        : base()
    {
      this.Label = Label;
      Nominal = CMathLib.MakePositive(Value);
      this.Tolerance = Tolerance;
    }

    public ToleranceValue(float Value, PercentTolerance Tolerance)
        : base()
    {
      Nominal = CMathLib.MakePositive(Value);
      // Without a label, the name is formed from the nominal through ValueFormatter.a.
      Label = string.Format("{0}", ValueFormatter.a(Nominal));
      this.Tolerance = Tolerance;
    }

    #region ICloneable Members

    /// <summary>
    /// The clone shares the same PercentTolerance object instead of copying it.
    /// </summary>
    public object Clone()
    {
      ToleranceValue Data = new ToleranceValue(Label, Nominal, Tolerance);
      return Data;
    }
    #endregion


    public float MinimumValue { get { return Tolerance.ApplyMinPercent(Nominal); } }
    public float MaximumValue { get { return Tolerance.ApplyMaxPercent(Nominal); } }
    public float NominalValue { get { return Nominal; } set { } }
    public string Name { get { return Label; } }

    /// <summary>
    /// Step is -1 because there is nothing to step through.
    /// </summary>
    public float Step { get { return -1; } }

    #region Policies
    public float GetMinimumValue(float Value)
    {
      return Tolerance.ApplyMinPercent(Value);
    }
    public float GetMaximumValue(float Value)
    {
      return Tolerance.ApplyMaxPercent(Value);
    }
    /// <summary>
    /// Limit, Round and the stepping methods all return the stored nominal, so the setting cannot
    /// move away from it.
    /// </summary>
    public float Limit(float Value)
    {
      return NominalValue;
    }

    public float Round(float Value)
    {
      return NominalValue;
    }
    #endregion Policies

    public void SetNominalValue(float Value) { }

    public float GetNextValue(float CurrentValue)
    {
      return NominalValue;
    }

    public float GetNominalFromLabel(string Label)
    {
      return NominalValue;
    }

    public float GetPreviousValue(float CurrentValue)
    {
      return NominalValue;
    }

    public float GetPreviousNominalFromLabel(string Label)
    {
      return NominalValue;
    }

    public PercentTolerance GetTolerance() { return Tolerance; }
  }

  /// <summary>
  /// A continuous nominal between LowLimit and HighLimit with one PercentTolerance. MinimumBounds,
  /// NominalBounds and MaximumBounds hold the band at both ends, computed once in the constructor.
  /// </summary>
  public class ToleranceRange : IFloatSetting, IDiscreteSetting
  {
    protected float LowLimit;
    protected float HighLimit;
    protected float StepSize;
    protected int StepUnit = -1;
    protected PercentTolerance Tolerance;
    protected float CurrentNominal;
    protected float[] MinimumBounds;
    protected float[] NominalBounds;
    protected float[] MaximumBounds;
    protected string DisplayText = string.Empty;
    protected string InvariantText = string.Empty;

    public ToleranceRange(float Low, float High, float Step, PercentTolerance Tolerance)
        : base()
    {
      // The nominal starts at the low limit. Round reads CurrentNominal, so that starting value
      // matters for the first rounding done near HighLimit.
      CurrentNominal = LowLimit = CMathLib.MakePositive(Low);
      HighLimit = CMathLib.MakePositive(High);
      StepSize = Step;
      StepUnit = -1;
      this.Tolerance = Tolerance;
      // The end bands use the limits after CMathLib.MakePositive. Changing Step later does not
      // recompute them.
      MinimumBounds = new float[] { this.Tolerance.ApplyMinPercent(LowLimit), this.Tolerance.ApplyMinPercent(HighLimit) };
      NominalBounds = new float[] { LowLimit, HighLimit };
      MaximumBounds = new float[] { this.Tolerance.ApplyMaxPercent(LowLimit), this.Tolerance.ApplyMaxPercent(HighLimit) };

      DisplayText = string.Format("{0}-{1}", LowLimit, HighLimit);
      if ("." == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
        InvariantText = DisplayText;
      else
        InvariantText = string.Format("{0}-{1}", LowLimit.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                                        HighLimit.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
    }

    public ToleranceRange(float Low, float High, float Step, float MinPercent, float MaxPercent)
        : this(Low, High, Step, new PercentTolerance(MinPercent, MaxPercent)) { }

    /// <summary>
    /// StepUnit is only stored here and returned by GetStepUnit; nothing else in this class reads
    /// it.
    /// </summary>
    public ToleranceRange(float Low, float High, float Step, float MinPercent, float MaxPercent, int StepUnit)
        : this(Low, High, Step, new PercentTolerance(MinPercent, MaxPercent)) { this.StepUnit = StepUnit; }

    #region ICloneable Members

    /// <summary>
    /// The clone is built with the original low limit as its nominal. Assigning NominalValue then
    /// goes through Round, so the copied nominal is snapped, not copied as is.
    /// </summary>
    public object Clone()
    {
      ToleranceRange Data = new ToleranceRange(LowLimit, HighLimit, StepSize, Tolerance);

      Data.NominalValue = CurrentNominal;
      if (-1 != StepUnit)
        Data.StepUnit = StepUnit;

      return Data;
    }
    #endregion

    public string DisplayName { get { return DisplayText; } }
    public string InvariantName { get { return InvariantText; } }

    public float MinimumValue { get { return Tolerance.ApplyMinPercent(CurrentNominal); } }
    public float MaximumValue { get { return Tolerance.ApplyMaxPercent(CurrentNominal); } }
    /// <summary>
    /// Writing NominalValue snaps the value through Round. SetNominalValue stores it unchanged, and
    /// SetNominalLimited only limits it.
    /// </summary>
    public float NominalValue { get { return CurrentNominal; } set { CurrentNominal = Round(value); } }
    public string Name { get { return string.Format("{0}", ValueFormatter.a(CurrentNominal)); } }

    public float Minimum { get { return LowLimit; } }
    public float Maximum { get { return HighLimit; } }
    public float Step { get { return StepSize; } set { StepSize = value; } }

    public int GetStepUnit() { return StepUnit; }

    public float[] Values { get { return NominalBounds; } }
    public float[] MinimumValues { get { return MinimumBounds; } }
    public float[] MaximumValues { get { return MaximumBounds; } }

    /// <summary>
    /// The names always come from index 0 and index 1, the two limits, formatted through
    /// ValueFormatter.a.
    /// </summary>
    public string[] Names
    {
      get
      {
        if (NominalBounds != null && 0 < NominalBounds.Length)
          return new string[] { string.Format("{0}", ValueFormatter.a(NominalBounds[0])), string.Format("{0}", ValueFormatter.a(NominalBounds[1])) };
        else
          return new string[] { string.Format("{0}", ValueFormatter.a(0)), string.Format("{0}", ValueFormatter.a(0)) };
      }
    }

    public bool IsDiscrete()
    {
      return false;
    }

    /// <summary>
    /// The value is limited first, then snapped to the grid starting at LowLimit. Near the top the
    /// step size depends on CurrentNominal, so the same input can round differently once the
    /// nominal has changed.
    /// </summary>
    public float Round(float Value)
    {
      //
      // Startitng with the smallest step not hit
      // GO through the logic and find out what the next smalles step snaps to
      //

      float RoundedValue = Limit(Value);

      if (0 != StepSize)
      {
        // When the limited value is HighLimit and one more step from the current nominal would
        // reach or pass it, the step shrinks to the distance that remains. Example with limits 0
        // to 10, step 3 and nominal 9: Round(12) limits to 10, 9 + 3 = 12 ≥ 10, so the step
        // becomes 1. Otherwise a value at HighLimit uses step 0.
        float TempStep = StepSize;

        // Special case for the max value as discrete
        if (RoundedValue == HighLimit && (CurrentNominal + StepSize) >= HighLimit)
          TempStep = HighLimit - CurrentNominal;
        else if ((RoundedValue == HighLimit) || (Value == HighLimit))
          TempStep = 0;

        RoundedValue = CMathLib.RoundToStep(RoundedValue, LowLimit, HighLimit, TempStep);
      }

      return RoundedValue;
    }

    public float Limit(float Value)
    {
      float ReturnValue = CMathLib.MakeValueInRange(Value, LowLimit, HighLimit);

      return ReturnValue;
    }

    /// <summary>
    /// Limits without snapping to the step, unlike the NominalValue setter.
    /// </summary>
    public void SetNominalLimited(float Value) { CurrentNominal = Limit(Value); }

    /// <summary>
    /// The value is limited first, so the band is never built around a nominal outside the limits.
    /// </summary>
    public float GetMinimumValue(float Value) { return Tolerance.ApplyMinPercent(Limit(Value)); }
    public float GetMaximumValue(float Value) { return Tolerance.ApplyMaxPercent(Limit(Value)); }

    /// <summary>
    /// Uses exact float equality, not CMathLib.FloatEqual, so a value is valid only if Limit
    /// returns it unchanged.
    /// </summary>
    public bool IsValidValue(float Value) { return Value == Limit(Value); }
    public bool IsNominalValid() { return CurrentNominal == Limit(CurrentNominal); }

    public void SetNominalValue(float Value) { CurrentNominal = Value; }

    /// <summary>
    /// IsDiscrete returns false here, so the result is CurrentValue plus StepSize, when
    /// CMathLib.ValidLogFloat accepts it, passed through Round.
    /// </summary>
    public float GetNextValue(float CurrentValue)
    {
      // Get the next discrete value that is greater than the current
      if (IsDiscrete())
      {
        for (int i = 0; i < NominalBounds.Length; i++)
        {
          if (CMathLib.FloatLE(NominalBounds[i], CurrentValue) == false)
            return NominalBounds[i];
        }
      }

      // If we are not in a discrete situation step normally or
      // if we are working exclusively in discrete values in which case
      // fall through in the case that we don't have a value ahead of us
      float RetVal = CurrentValue;
      if (CMathLib.ValidLogFloat(StepSize))
        RetVal += StepSize;

      return (Round(RetVal));
    }

    public float GetNextValue(string CurrentLabel)
    {
      return CGraphElement.UnknownValue;
    }

    /// <summary>
    /// Same path as GetNextValue with the step subtracted, so the limit rounding in Round keeps the
    /// result at or above LowLimit.
    /// </summary>
    public float GetPreviousValue(float CurrentValue)
    {
      // Get the previous discrete value that is smaller than the current
      if (IsDiscrete())
      {
        for (int i = NominalBounds.Length - 1; 0 <= i; i--)
        {
          if (CMathLib.FloatGE(NominalBounds[i], CurrentValue) == false)
            return NominalBounds[i];
        }
      }

      // If we're not discrete or there was no discrete value to snap to
      // Just step the normal way
      float RetVal = CurrentValue;
      if (CMathLib.ValidLogFloat(StepSize))
        RetVal -= StepSize;

      return (Round(RetVal));
    }

    public float GetPreviousValue(string CurrentLabel)
    {
      return CGraphElement.UnknownValue;
    }
  }

  /// <summary>
  /// A continuous nominal whose tolerance percentages move along a line from LowTolerance at the
  /// low limit to HighTolerance at the high limit. LowTolerance is replaced by the interpolated
  /// tolerance each time NominalValue is assigned.
  /// </summary>
  public class InterpolatedToleranceRange : IFloatSetting, IDiscreteSetting
  {
    protected float LowLimit;
    protected float HighLimit;
    protected float StepSize;
    protected PointF[] LowerTolerancePoints;
    protected PointF[] UpperTolerancePoints;
    protected PercentTolerance LowTolerance;
    protected PercentTolerance LowToleranceSource;
    protected PercentTolerance HighTolerance;
    protected float CurrentNominal;
    protected float[] MinimumBounds;
    protected float[] NominalBounds;
    protected float[] MaximumBounds;

    protected string DisplayText = string.Empty;
    protected string InvariantText = string.Empty;

    public InterpolatedToleranceRange(float Low, float High, float Step, PercentTolerance LowTolerance, PercentTolerance HighTolerance)
        : base()
    {
      CurrentNominal = LowLimit = CMathLib.MakePositive(Low);
      HighLimit = CMathLib.MakePositive(High);
      StepSize = Step;

      // Each point pairs a limit with a percentage: x is the nominal and y is the minimum or
      // maximum percent. CMathLib.LinearInterpolate reads the percentages for a nominal from these
      // two points.
      LowerTolerancePoints = new PointF[] { new PointF(LowLimit, LowTolerance.GetMinPercent()), new PointF(HighLimit, HighTolerance.GetMinPercent()) };
      UpperTolerancePoints = new PointF[] { new PointF(LowLimit, LowTolerance.GetMaxPercent()), new PointF(HighLimit, HighTolerance.GetMaxPercent()) };
      // LowToleranceSource keeps the tolerance passed in, while LowTolerance is overwritten by the
      // NominalValue setter. Clone and the end bounds use the source so they do not depend on the
      // current nominal.
      this.LowTolerance = LowToleranceSource = LowTolerance;
      this.HighTolerance = HighTolerance;

      // The end bands use each end's own tolerance, the low one at LowLimit and the high one at
      // HighLimit.
      MinimumBounds = new float[] { LowToleranceSource.ApplyMinPercent(LowLimit), this.HighTolerance.ApplyMinPercent(HighLimit) };
      NominalBounds = new float[] { LowLimit, HighLimit };
      MaximumBounds = new float[] { LowToleranceSource.ApplyMaxPercent(LowLimit), this.HighTolerance.ApplyMaxPercent(HighLimit) };

      DisplayText = string.Format("{0}-{1}", LowLimit, HighLimit);
      if ("." == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
        InvariantText = DisplayText;
      else
        InvariantText = string.Format("{0}-{1}", LowLimit.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat),
                                        HighLimit.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
    }

    #region ICloneable Members

    public object Clone()
    {
      // The clone starts from the original low and high tolerances. Assigning NominalValue then
      // re-rounds the nominal and recomputes the interpolated tolerance.
      InterpolatedToleranceRange Data = new InterpolatedToleranceRange(LowLimit, HighLimit, StepSize, LowToleranceSource, HighTolerance);
      Data.NominalValue = CurrentNominal;

      return Data;
    }
    #endregion

    public string DisplayName { get { return DisplayText; } }
    public string InvariantName { get { return InvariantText; } }

    /// <summary>
    /// MinimumValue and MaximumValue use LowTolerance, which holds the percentages for the nominal
    /// last assigned through NominalValue.
    /// </summary>
    public float MinimumValue { get { return LowTolerance.ApplyMinPercent(CurrentNominal); } }
    public float MaximumValue { get { return LowTolerance.ApplyMaxPercent(CurrentNominal); } }
    public float NominalValue
    {
      get { return CurrentNominal; }
      set
      {
        // invalidate some information
        CurrentNominal = Round(value);
        // The percentages are read at the rounded nominal, so the band always matches the value
        // actually stored.
        float MinPercent = CMathLib.LinearInterpolate(CurrentNominal, LowerTolerancePoints);
        float MaxPercent = CMathLib.LinearInterpolate(CurrentNominal, UpperTolerancePoints);
        LowTolerance = new PercentTolerance(MinPercent, MaxPercent);
      }
    }
    public string Name { get { return string.Format("{0}", ValueFormatter.a(CurrentNominal)); } }
    public float Minimum { get { return LowLimit; } }
    public float Maximum { get { return HighLimit; } }
    public float Step { get { return StepSize; } }

    public float[] Values { get { return NominalBounds; } }
    public float[] MinimumValues { get { return MinimumBounds; } }
    public float[] MaximumValues { get { return MaximumBounds; } }

    public string[] Names
    {
      get
      {
        if (NominalBounds != null && 0 < NominalBounds.Length)
          return new string[] { string.Format("{0}", ValueFormatter.a(NominalBounds[0])), string.Format("{0}", ValueFormatter.a(NominalBounds[1])) };
        else
          return new string[] { string.Format("{0}", ValueFormatter.a(0)), string.Format("{0}", ValueFormatter.a(0)) };
      }
    }

    public bool IsDiscrete()
    {
      return false;
    }

    public float Round(float Value)
    {
      //
      // Startitng with the smallest step not hit
      // GO through the logic and find out what the next smalles step snaps to
      //

      float RoundedValue = Limit(Value);

      // Unlike ToleranceRange there is no special case near HighLimit; any non-zero step snaps the
      // limited value directly.
      if (0 != StepSize)
        RoundedValue = CMathLib.RoundToStep(RoundedValue, LowLimit, HighLimit, StepSize);

      return RoundedValue;
    }

    public float Limit(float Value)
    {
      float ReturnValue = CMathLib.MakeValueInRange(Value, LowLimit, HighLimit);

      return ReturnValue;
    }

    /// <summary>
    /// Builds a tolerance for the limited value from the same interpolation without changing any
    /// stored state, so asking about other values leaves the current nominal and LowTolerance
    /// untouched.
    /// </summary>
    public float GetMinimumValue(float Value)
    {
      // Fixed Tol may invalidate the nominal value
      // This is an visual invalidation i.e. only there
      // to simulate a discrete tolerance

      float RoundedValue = Limit(Value);
      // The value is limited but not snapped, so the band follows the exact value inside the
      // range.
      float LowPercent = CMathLib.LinearInterpolate(RoundedValue, LowerTolerancePoints);
      float HighPercent = CMathLib.LinearInterpolate(RoundedValue, UpperTolerancePoints);
      PercentTolerance td = new PercentTolerance(LowPercent, HighPercent);

      return (td.ApplyMinPercent(RoundedValue));
    }
    public float GetMaximumValue(float Value)
    {
      // Fixed Tol may invalidate the nominal value
      // This is an visual invalidation i.e. only there
      // to simulate a discrete tolerance

      float RoundedValue = Limit(Value);
      float LowPercent = CMathLib.LinearInterpolate(RoundedValue, LowerTolerancePoints);
      float HighPercent = CMathLib.LinearInterpolate(RoundedValue, UpperTolerancePoints);
      PercentTolerance td = new PercentTolerance(LowPercent, HighPercent);

      return (td.ApplyMaxPercent(RoundedValue));
    }

    public bool IsValidValue(float Value) { return Value == Limit(Value); }

    /// <summary>
    /// Stores the value unchanged, without rounding and without recomputing LowTolerance.
    /// MinimumValue and MaximumValue therefore keep the percentages of the nominal last assigned
    /// through NominalValue.
    /// </summary>
    public void SetNominalValue(float Value) { CurrentNominal = Value; }

    /// <summary>
    /// IsDiscrete returns false, so stepping adds StepSize when CMathLib.ValidLogFloat accepts it
    /// and then rounds. GetPreviousValue does the same with subtraction.
    /// </summary>
    public float GetNextValue(float CurrentValue)
    {
      // Get the next discrete value that is greater than the current
      if (IsDiscrete())
      {
        for (int i = 0; i < NominalBounds.Length; i++)
        {
          if (CMathLib.FloatLE(NominalBounds[i], CurrentValue) == false)
            return NominalBounds[i];
        }
      }

      float RetVal = CurrentValue;
      if (CMathLib.ValidLogFloat(StepSize))
        RetVal += StepSize;

      return (Round(RetVal));
    }

    public float GetNextValue(string CurrentLabel)
    {
      return CGraphElement.UnknownValue;
    }


    public float GetPreviousValue(float CurrentValue)
    {
      // Get the previous discrete value that is smaller than the current
      if (IsDiscrete())
      {
        for (int i = NominalBounds.Length - 1; 0 <= i; i--)
        {
          if (CMathLib.FloatGE(NominalBounds[i], CurrentValue) == false)
            return NominalBounds[i];
        }
      }

      float RetVal = CurrentValue;
      if (CMathLib.ValidLogFloat(StepSize))
        RetVal -= StepSize;

      return (Round(RetVal));
    }

    public float GetPreviousValue(string CurrentLabel)
    {
      return CGraphElement.UnknownValue;
    }
  }
  #endregion
}
