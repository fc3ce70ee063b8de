/*
 * Models a continuous float setting whose main range LowMaximum..HighMaximum, walked in StepSize
 * increments, is paired with a second range LowMinimum..HighMinimum split into the same number of
 * steps. The constructor derives the second step size, the two bound arrays and two text labels,
 * after which the class itself only changes NominalStore. The setters differ in how much they
 * normalise: NominalValue limits and rounds, SetLimitedNominal only limits, and SetNominal stores
 * the value as given. Round and the next/previous stepping pass through Limit, and GetMinimumValue
 * maps a main-range value onto the paired range.
 */
using System;

namespace FenbeRex
{
	/// <summary>
	/// A continous value range with a matching range of minimum values.
	/// </summary>
	public class RangeParameter: IFloatSetting, IDiscreteSetting
	{
		protected float LowMaximum;
		protected float HighMaximum;

		protected float StepSize;

		protected float LowMinimum;
		protected float HighMinimum;

		protected float MinimumStepSize;

		protected float[] ValuePair;
		protected float[] MinimumPair;

		protected float NominalStore = -1f;

		protected string DisplayText = string.Empty;
		protected string InvariantText = string.Empty;

		public RangeParameter (float LowMaximum, float HighMaximum, float Step, float LowMinimum, float HighMinimum)
		{
			this.LowMaximum = LorraTix.CMathLib.MakePositive (LowMaximum);
			this.HighMaximum = LorraTix.CMathLib.MakePositive (HighMaximum);

			StepSize = Step;

			this.LowMinimum = LorraTix.CMathLib.MakePositive (LowMinimum);
			this.HighMinimum = LorraTix.CMathLib.MakePositive (HighMinimum);

			float NumSteps = 1;

			// The paired range is cut into as many steps as the main range, so the two move in
			// lockstep: for main 10..20 with step 2 there are 5 steps, and a paired range of 0..5
			// gets a step of 1.
			NumSteps = (float) ((this.HighMaximum - this.LowMaximum) / StepSize);
			MinimumStepSize = (float) ((this.HighMinimum - this.LowMinimum) / NumSteps);

			ValuePair = new float[2];
			MinimumPair = new float[2];


			ValuePair[0] = this.LowMaximum;
			ValuePair[1] = this.HighMaximum;

			MinimumPair[0] = this.LowMinimum;
			MinimumPair[1] = this.HighMinimum;

			// The nominal value starts at the lower bound of the main range.
			NominalStore = this.LowMaximum;

			DisplayText = string.Format ("{0}-{1}", this.LowMaximum, this.HighMaximum);

			// When the current culture already writes decimals with a point, the display text
			// doubles as the invariant text; otherwise the bounds are formatted again with the
			// invariant culture.
			if ("." == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
			{
				InvariantText = DisplayText;
			}
			else
			{
				InvariantText = string.Format ("{0}-{1}", this.LowMaximum.ToString (System.Globalization.CultureInfo.InvariantCulture.NumberFormat), this.HighMaximum.ToString (System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
			}
		}

		public System.Object Clone ()
		{
			RangeParameter Copy = new RangeParameter (LowMaximum, HighMaximum, StepSize, LowMinimum, HighMinimum);
			// Assigning through the NominalValue property runs Round, so a value stored unrounded
			// by SetNominal comes out limited and stepped in the copy.
			Copy.NominalValue = NominalStore;

			return Copy;
		}

		public string DisplayName
		{
			get
			{
				return DisplayText;
			}
		}

		public string InvariantName
		{
			get
			{
				return InvariantText;
			}
		}

		public float MinimumValue
		{
			get
			{
				return LowMaximum;
			}
		}

		public float MaximumValue
		{
			get
			{
				return HighMaximum;
			}
		}

		public float NominalValue
		{
			get
			{
				return NominalStore;
			}
			set
			{
				NominalStore = Round (value);
			}
		}

		public string Name
		{
			get
			{
				return string.Format ("{0}", ValueFormatter.a (NominalStore));
			}
		}

		public float GetNominalValue ()
		{
			return NominalStore;
		}

		public bool IsDiscrete ()
		{
			return false;
		}

		public void SetNominalValue (float Value)
		{
			NominalValue = Value;
		}

		public void SetNominal (float Value)
		{
			// Stores the value unlimited and unrounded, unlike the NominalValue setter.
			NominalStore = Value;
		}

		public float Step
		{
			get
			{
				return this.StepSize;
			}
		}

		public float Minimum
		{
			get
			{
				return LowMaximum;
			}
		}

		public float Maximum
		{
			get
			{
				return HighMaximum;
			}
		}

		public float[] Values
		{
			get
			{
				// Returns the internal array itself, the same one MaximumValues returns, so a
				// caller writing into it changes this object's bound pair.
				return ValuePair;
			}
		}

		public float[] MinimumValues
		{
			get
			{
				return MinimumPair;
			}
		}

		public float[] MaximumValues
		{
			get
			{
				return ValuePair;
			}
		}

		public string[] Names
		{
			get
			{
				if (ValuePair != null && 0 < ValuePair.Length)
				{
					return new string[] {string.Format ("{0}", ValueFormatter.a (ValuePair[0])), string.Format ("{0}", ValueFormatter.a (ValuePair[1]))};
				}
				else
				{
					return new string[] {string.Format ("{0}", ValueFormatter.a (0f)), string.Format ("{0}", ValueFormatter.a (0f))};
				}
			}
		}

		public float Round (float Value)
		{
			float RoundValue = Limit (Value);

			if (0 != this.StepSize)
			{
				// The value is limited first, then snapped to the step grid anchored at
				// LowMaximum.
				RoundValue = (float) LorraTix.CMathLib.RoundToStep (RoundValue, LowMaximum, HighMaximum, StepSize);
			}

			return RoundValue;
		}

		public float RoundToMinimumStep (float Value)
		{
			float RoundValue = ClampToMinimumRange (Value);

			if (0 != this.StepSize)
			{
				// This is guarded by the main StepSize, while the snapping uses the derived
				// MinimumStepSize.
				RoundValue = (float) LorraTix.CMathLib.RoundToStep (RoundValue, LowMinimum, HighMinimum, MinimumStepSize);
			}

			return RoundValue;
		}

		public float Limit (float Value)
		{
			float RangeValue = LorraTix.CMathLib.MakeValueInRange (Value, LowMaximum, HighMaximum);
			return RangeValue;
		}

		public float ClampToMinimumRange (float Value)
		{
			float RangeValue = LorraTix.CMathLib.MakeValueInRange (Value, LowMinimum, HighMinimum);
			return RangeValue;
		}

		public void SetLimitedNominal (float Value)
		{
			NominalStore = Limit (Value);
		}

		public float GetMinimumValue (float Value)
		{
			float NameValue = Value;

			if (0 != StepSize)
			{
				// Converts the offset into a step count and scales it to the paired range: with
				// main 10..20 step 2 and paired 0..5, the value 14 is 2 steps in and maps to 2.
				NameValue = ((Value - LowMaximum) / StepSize * MinimumStepSize) + LowMinimum;
			}

			return ClampToMinimumRange (NameValue);
		}

		public float GetMaximumValue (float Value)
		{
			float NameValue = Value;

			if (0 != StepSize)
			{
				// Dividing by the step and multiplying by it again gives back the value apart from
				// float error, so in effect only Limit changes it.
				NameValue = ((Value - LowMaximum) / StepSize) * StepSize + LowMaximum;
			}

			return Limit (NameValue);
		}

		public bool IsValidValue (float Value)
		{
			// This checks only that the value lies in the main range; it does not check alignment
			// to the step.
			return Value == Limit (Value);
		}

		public float GetNextValue (float CurrentValue)
		{
			float DefaultGet = CurrentValue;

			if (LorraTix.CMathLib.ValidLogFloat (this.StepSize))
			{
				// Round then clamps the result, so at the top of 10..20 with step 2, the value 20
				// plus 2 gives 22, which is held at 20.
				DefaultGet += this.StepSize;
			}

			return Round (DefaultGet);
		}

		public float GetNextValue (string CurrentLabel)
		{
			// No named values available at this class nor structure level

			return LorraTix.CGraphElement.UnknownValue;
		}

		public float GetPreviousValue (float CurrentValue)
		{
			float DefaultGet = CurrentValue;

			if (LorraTix.CMathLib.ValidLogFloat (this.StepSize))
			{
				DefaultGet -= this.StepSize;
			}

			return Round (DefaultGet);
		}

		public float GetPreviousValue (string CurrentLabel)
		{
			// No named values available at this class nor structure level

			return LorraTix.CGraphElement.UnknownValue;
		}
	}
} // End of namespace
