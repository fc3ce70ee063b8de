using System;

namespace FenbeRex
{
	/// <summary>
	/// A scaling type core of a Range and Values that is tagged with the number of units that the values actually represent.  This core allows an odd set of numbers, say 1/4, 1/3, 1/2 and 3/4, to be represented as a range of numbers with actual values that are more real-world suitable.
	/// </summary>
	public class UnitParameter: ParameterRange
	{
		/// <summary>
		/// A byte, so the unit count is 0 to 255.
		/// </summary>
		protected byte Units;

		/// <summary>
		/// Construct a continous MetaData core.
		/// </summary>
		/// <param name="Label">Name given for the metadata descriptor, typically used in user interfaces to select the described value and Units</param>
		/// <param name="Min">Minimum value to describe</param>
		/// <param name="Max">Maximum value</param>
		/// <param name="Step">Offset/interval between enumerated values (only used for continous values), Min+Step must be less than Max or single value is used.</param>
		/// <param name="Units">Number of additional unit instances the value must have...</param>
		/// <param name="Data">X and Y values as lists.</param>
		public UnitParameter (
			System.String Label,
			System.Single Min,
			System.Single Max,
			System.Single Step,
			System.Byte   Units,
			System.Collections.ArrayList Data
		) : base (Label, Min, Max, Step, Data)
		{
			this.Units = Units;
		}

		/// <summary>
		/// Construct a continous MetaData core.
		/// </summary>
		/// <param name="Label">Name given for the metadata descriptor, typically used in user interfaces to select the described value and Units</param>
		/// <param name="Min">Minimum value to describe</param>
		/// <param name="Max">Maximum value</param>
		/// <param name="Step">Offset/interval between enumerated values (only used for continous values), Min+Step must be less than Max or single value is used.</param>
		/// <param name="Units">Number of additional unit instances the value must have...</param>
		/// <param name="Values">Array of X and Y values.</param>
		public UnitParameter (
			System.String Label,
			System.Single Min,
			System.Single Max,
			System.Single Step,
			System.Byte   Units,
			System.Single[] Values
		) : base (Label, Min, Max, Step, Values)
		{
			this.Units = Units;
		}

		/// <summary>
		/// Construct a continuous MetaData core.
		/// </summary>
		/// <param name="Label">Name given for the metadata descriptor, typically used in user interfaces to select the described value and Units.</param>
		/// <param name="Min">Minimum value to describe.</param>
		/// <param name="Max">Maximum value.</param>
		/// <param name="Step">Offset/interval between enumerated values (only used for continuous values), Min+Step must be less than Max or single value is used.</param>
		/// <param name="Units">Number of additional unit instances the value must have.</param>
		/// <param name="Data">A list of Range/Unit values.</param>
		public UnitParameter (
			System.String Label,
			System.Single Min,
			System.Single Max,
			System.Single Step,
			System.Byte   Units,
			LabeledValue[]  Data
		) : base (Label, Min, Max, Step, Data)
		{
			this.Units = Units;
		}

		/// <summary>
		/// Gets the Units.
		/// </summary>
		public System.Byte GetUnits ()
		{
			return Units;
		}

		/// <summary>
		/// Sets the Units.
		/// </summary>
		public void SetUnits (System.Byte Value)
		{
			Units = Value;
		}

	} // End of class UnitParameter


} // End of namespace
