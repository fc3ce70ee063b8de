using System;

namespace FenbeRex
{

	/// <summary>
	/// Holds a list of settings, the selected setting and the current value.
	/// </summary>
	public class ValueSelector
	{
		/// <summary>
		/// Entries are either all range settings (IDiscreteSetting) or all listed values; the kind
		/// is judged from the first entry only.
		/// </summary>
		protected IFloatSetting[] Items;
		internal VoidHandler Notifier;
		/// <summary>
		/// -1 means no setting is selected; HasValidIndex checks it before any entry is read.
		/// </summary>
		protected int SelectedIndex = -1;
		/// <summary>
		/// -1 is the "not set" marker: GetCurrentValue then falls back to the selected nominal
		/// value or DefaultValue, so -1 itself can never be stored as a real value.
		/// </summary>
		protected float CurrentValue = -1f;
		protected float DefaultValue = 1f;

		/// <summary>
		/// Construct an enabled ValueRange.
		/// </summary>
		/// <param name="Notify">Method to invoke when MetaData changes.</param>
		/// <param name="Default">Default value if MetaData is invalid.</param>
		public ValueSelector (VoidHandler Notify, System.Single Default)
		{
			Notifier = Notify;
			DefaultValue = Default;
		}

		/// <summary>
		/// Attempt to set the Index.
		/// </summary>
		/// <param name="Value">Candidate index value.</param>
		protected void SetSelectedIndex (int Value)
		{
			// Any index is stored while values exist, even one out of range; readers guard with
			// HasValidIndex rather than trusting SelectedIndex.
			if (HasValues ())
			{
				// All OK.

				SelectedIndex = Value;
			}
			else
			{
				// MetaData invalid so do not bother using the Value.

				SelectedIndex = -1;
			}

			// Tell the Graph that the meta data has changed.

			Notifier ();
		}

		/// <summary>
		/// Copy the settings, the selected index and the values of another selector.
		/// </summary>
		/// <param name="Data">Selector to copy.</param>
		public void CopyFrom (ValueSelector Data)
		{
			Items = Data.Items;

			if (Items != null)
			{
				// The array is cloned shallowly: both selectors share the same setting objects, so
				// a nominal value changed on one is seen by the other.
				Items = (IFloatSetting[]) Items.Clone ();
			}

			SelectedIndex = Data.SelectedIndex;
			CurrentValue = Data.CurrentValue;
			DefaultValue = Data.DefaultValue;
		}

		/// <summary>
		/// Set the current value, rounded by the selected range setting if there is one.
		/// </summary>
		/// <param name="Value">The value to be set in the object.</param>
		public void SetCurrentValue (System.Single Value)
		{
			// The -1 marker is passed through unrounded; rounding it into the range would turn
			// "not set" into a real value.
			if (! LorraTix.CMathLib.FloatEqual (-1f, Value) && HasValidIndex () && Items[SelectedIndex] is IDiscreteSetting)
			{
				// Range setting, round to a legal value.

				CurrentValue = ((IDiscreteSetting) Items[SelectedIndex]).Round (Value);
			}
			else
			{
				CurrentValue = Value;
			}

			Notifier ();
		}

		public float GetCurrentValue ()
		{
			// An unset value reads as the selected nominal value, or DefaultValue when nothing is
			// selected.
			if (LorraTix.CMathLib.FloatEqual (-1f, CurrentValue))
			{
				if (HasValidIndex ())
				{
					return Items[SelectedIndex].NominalValue;
				}

				return DefaultValue;
			}

			return CurrentValue;
		}

		/// <summary>
		/// No rounding and no notification; used where the caller restores a stored value as is.
		/// </summary>
		public void SetRawValue (float Value)
		{
			CurrentValue = Value;
		}

		public float GetMaxValue ()
		{
			float Value = GetCurrentValue ();

			if (HasValidIndex ())
			{
				if (Items[SelectedIndex] is IDiscreteSetting)
				{
					// For range settings the maximum follows the current value, so it moves as the
					// value changes.
					Value = ((IDiscreteSetting) Items[SelectedIndex]).GetMaximumValue (Value);
				}
				else
				{
					Value = Items[SelectedIndex].MaximumValue;
				}
			}

			return Value;
		}

		public float GetMinValue ()
		{
			float Value = GetCurrentValue ();

			if (HasValidIndex ())
			{
				if (Items[SelectedIndex] is IDiscreteSetting)
				{
					Value = ((IDiscreteSetting) Items[SelectedIndex]).GetMinimumValue (Value);
				}
				else
				{
					Value = Items[SelectedIndex].MinimumValue;
				}
			}

			return Value;
		}

		/// <summary>
		/// First tries an entry name; failing that, an empty string clears both value and
		/// selection, and any other text is parsed as a number, clearing both if it cannot be
		/// parsed.
		/// </summary>
		public void SelectByName (string Value)
		{
			if (Items != null)
			{
				for (int iValue = 0; iValue < Items.Length; ++iValue)
				{
					if (Items[iValue].Name == Value)
					{
						SetSelectedIndex (iValue);
						// Set directly after SetSelectedIndex, so the notification fired there
						// sees the old value.
						CurrentValue = Items[iValue].NominalValue;
						return;
					}
				}
			}

			if (Value.Length == 0)
			{
				SetCurrentValue (-1f);
				SetSelectedIndex (-1);
				return;
			}

			try
			{
				// float.Parse uses the current culture, so "0,5" and "0.5" read differently by
				// locale.
				SetCurrentValue (float.Parse (Value));
			}
			catch
			{
				SetCurrentValue (-1f);
				SetSelectedIndex (-1);
			}
		}

		public string GetValueText ()
		{
			if (HasValidIndex () && HasDiscreteValues ())
			{
				return Items[SelectedIndex].Name;
			}

			return string.Format ("{0}", ValueFormatter.a (GetCurrentValue ()));
		}

		/// <summary>
		/// The value is assumed to be in the current value range.
		/// </summary>
		/// <param name="Value">Value to be rounded to a legal value.</param>
		/// <returns>Value rounded to a legal value.</returns>
		internal System.Single RoundToNearest (System.Single Value)
		{
			if (HasValidIndex ())
			{
				// This method assumes that the value is already within the value range.

				float RoundedValue = Items[SelectedIndex].Round (Value);

				// For listed values the nearest nominal value wins over the setting's own
				// rounding; on a tie the earlier entry is kept, because only a strictly smaller
				// delta replaces it. Example: entries 1, 2, 4 and value 3 give 2.
				if (HasDiscreteValues ())
				{
					// Discrete values.  Auto snap current NominalValue to closest EnumeratedValue even if the RoundedValue is not one of the EnumeratedValues.

					// We are going to determine the smallest delta between the candidate value and the
					// list of enumerated values.

					float SmallestDelta = System.Single.MaxValue;
					int iValue;

					for (iValue = 0; iValue < Items.Length; iValue++)
					{
						float Delta = System.Math.Abs (Value - Items[iValue].NominalValue);

						// We look for where the delta is smallest.

						if (Delta < SmallestDelta)
						{
							// We have found a closer enumerated value.

							SmallestDelta = Delta;
							RoundedValue = Items[iValue].NominalValue;
						}
					}
				}

				// Continous values must be rounded to legal values however.

				return RoundedValue;
			}
			else
			{
				// Without a selected setting there is no real way of checking the value, so return the default value.

				return DefaultValue;
			}
		}

		internal System.Single GetNextValue ()
		{
			//Default to the default value
			if (IsValueOnStep () == false)
			{
				return DefaultValue;
			}

			//Isolate the required data
			IFloatSetting CurrentSetting = Items[SelectedIndex];

			//Select the Correct Increment operation
			if (HasDiscreteValues ())
			{
				//Discrete increment is return the next value in the list
				int NextIndex = SelectedIndex + 1;

				// At the end of the list the current value is returned unchanged, so stepping
				// stops rather than wraps.
				if (LorraTix.CMathLib.ValidArrayIndex (Items, NextIndex))
				{
					return Items[NextIndex].NominalValue;
				}
			}
			else if (0 < CurrentSetting.Step)
			{
				//Continuous increment is to round to the next value

				float IncreaseValue = CurrentSetting.Round (CurrentValue + CurrentSetting.Step);

				return IncreaseValue;
			}

			//All required data is not present, return the current value
			return CurrentValue;
		}

		internal System.Single GetPreviousValue ()
		{
			//Default to the default value
			if (IsValueOnStep () == false)
			{
				return DefaultValue;
			}

			//Select the correct decremenet operation to return
			IFloatSetting CurrentSetting = Items[SelectedIndex];

			if (HasDiscreteValues ())
			{
				//Discrete Decrement is to return the prior index in the list
				int PreviousIndex = SelectedIndex - 1;

				if (LorraTix.CMathLib.ValidArrayIndex (Items, PreviousIndex))
				{
					return Items[PreviousIndex].NominalValue;
				}
			}
			else if (0 < CurrentSetting.Step)
			{
				//Continuous decrement is to round down to the next value.
				float DecreaseValue = CurrentSetting.Round (CurrentValue - CurrentSetting.Step);

				return DecreaseValue;
			}

			//All required data is not present; return the current value
			return CurrentValue;
		}

		public bool HasSingleRangeValue ()
		{
			return HasValues () && Items.Length == 1 && Items[0] is IDiscreteSetting;
		}

		public bool HasDiscreteValues ()
		{
			// "Discrete" here means a plain list of values, the opposite of IDiscreteSetting,
			// which marks a continuous range.
			return HasValues () && !(Items[0] is IDiscreteSetting);
		}

		public bool HasValues ()
		{
			return Items != null && 0 < Items.Length;
		}

		public bool HasValidIndex ()
		{
			return HasValues () && 0 <= SelectedIndex && Items.Length > SelectedIndex;
		}

		public bool IsValueOnStep ()
		{
			if (HasValidIndex ())
			{
				//Determine the required validation method

				if (HasDiscreteValues ())
				{
					//Discrete values, is it a 'real' discrete value?
					if (LorraTix.CMathLib.FloatEqual (-1f, CurrentValue))
					{
						//The value is not set, check the choice
						return LorraTix.CMathLib.ValidLogFloat (Items[SelectedIndex].NominalValue);
					}
					else
					{
						//The value is set, check it against the index choice
						return LorraTix.CMathLib.FloatEqual (CurrentValue, Items[SelectedIndex].Round (CurrentValue));
					}
				}
				else
				{
					//Does the Current Value stay within the limits?
					return LorraTix.CMathLib.FloatEqual (CurrentValue, Items[SelectedIndex].Limit (CurrentValue));
				}
			}
			else
			{
				//All meta required data is not set
				return false;
			}
		}

		/// <summary>
		/// -1 doubles as "no setting selected", so callers cannot tell it from a real minimum of
		/// -1.
		/// </summary>
		public System.Single GetSelectedMinimum ()
		{
			if (HasValidIndex ())
			{
				return Items[SelectedIndex].MinimumValue;
			}
			else
			{
				//Return an unused value as a without  meta data indication
				return -1;
			}
		}

		public System.Single GetSelectedMaximum ()
		{
			if (HasValidIndex ())
			{
				return Items[SelectedIndex].MaximumValue;
			}
			else
			{
				//Return an unused value as a without  meta data indication
				return -1;
			}
		}

		public System.Single GetOverallMaximum ()
		{
			// Starts from the selected maximum, so with no selection the result is -1.
			System.Single CurrentMaximum = GetSelectedMaximum ();

			if (HasValidIndex ())
			{
				for (int iValue = 0; iValue < Items.Length; ++iValue)
				{
					if (Items[iValue].MaximumValue > CurrentMaximum)
					{
						CurrentMaximum = Items[iValue].MaximumValue;
					}
				}
			}

			return CurrentMaximum;
		}

		public string GetSelectedName ()
		{
			if (HasValidIndex ())
			{
				if (HasDiscreteValues ())
				{
					// Discrete value range.

					return Items[SelectedIndex].Name;
				}
				else
				{
					// Continous value range.

					return GetValueText ();
				}
			}
			else
			{
				return string.Empty;
			}
		}

		public void SetSelectedName (string Value)
		{
			if (HasValues ())
			{
				if (HasDiscreteValues ())
				{
					// Discrete value range.

					for (int iValue = 0; iValue < Items.Length; ++iValue)
					{
						if (Items[iValue].Name == Value)
						{
							SetSelectedIndex (iValue);
							return;
						}
					}
				}
				else
				{
					SelectByName (Value);
					return;
				}
			}

			SetSelectedIndex (-1);
		}

		/// <summary>
		/// Gets the nominal value of the selected setting, or the current value if the range is continous.
		/// </summary>
		public float GetSelectedNominal ()
		{
			if (HasValidIndex ())
			{
				if (HasDiscreteValues ())
				{
					// Discrete value range.

					return Items[SelectedIndex].NominalValue;
				}
				else
				{
					// Continous value range.

					return GetCurrentValue ();
				}
			}
			else
			{
				return -1;
			}
		}

		public void SetNearestValue (float Value)
		{
			if (HasValues ())
			{
				if (HasDiscreteValues ())
				{
					// Discrete value range, must make sure the value to be set can be found.
					for (int iValue = 0; iValue < Items.Length; ++iValue)
					{
						if (LorraTix.CMathLib.FloatEqual (Items[iValue].NominalValue, Value))
						{
							SetSelectedIndex (iValue);
							return;
						}
					}
				}
				else
				{
					// Continouous value range only one possible enumerated element.

					SelectedIndex = 0;

					if (Items != null && 0 < Items.Length)
					{
						SetCurrentValue (Items[0].Round (Value));
					}
					return;
				}
			}

			SetSelectedIndex (-1);
		}

		/// <summary>
		/// Note that setting the enumerated values automatically sets the Index to the first enumerated value.
		/// </summary>
		/// <param name="Value">The new enumerated values.</param>
		public void SetValues (IFloatSetting[] Value)
		{
			Items = Value;
			// Reset so the new list's first nominal value is used until a value is set.
			CurrentValue = -1f;

			if (HasValues ())
			{
				// Set the Index value to the first enumerated value.  This causes Notifier to get called.
				SetSelectedIndex (0);
			}
		}

		/// <summary>
		/// No reset of index or value and no notification; the old index may point past a shorter
		/// list.
		/// </summary>
		public void SetValuesRaw (IFloatSetting[] Value)
		{
			Items = Value;
		}

		public IFloatSetting[] GetValues ()
		{
			return Items;
		}
	} // End of class ValueSelector


} // End of namespace
