using System;

namespace FensaRa
{
	/// <summary>
	/// Base class for Numeric types.  It can't be generic because it would conflict with the
	/// operators overloads.
	/// </summary>
	public abstract class ONumericBase1 : OBase
	{




		/// <summary>
		/// All operators work through this double, so a long beyond 2^53 loses precision in
		/// comparisons and arithmetic.
		/// </summary>
		public abstract double GetDoubleValue();

		public ONumericBase1 ()
		{
		}

		public ONumericBase1 (ushort OPCQuality) : base (OPCQuality)
		{ }

		public ONumericBase1 ( OBase Other) : base (Other)
		{ }

		public ONumericBase1 (OBase Arg1, OBase Arg2) : base(Arg1, Arg2)
		{ }
			
		#region Math operators
		/// <summary>
		/// Equality here is reference-based from the base class while == compares values, so Equals
		/// and == can disagree for two distinct equal-valued objects.
		/// </summary>
		public override bool Equals (Object obj) {
			return base.Equals(obj);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}
		#region Multiply
		/// <summary>
		/// Mixed-type arithmetic always produces an ODouble with combined quality, whatever the
		/// operand types.
		/// </summary>
		public static ODouble operator *(ONumericBase1 Arg1, ONumericBase1 Arg2)
		{
			return new ODouble(Arg1.GetDoubleValue() * Arg2.GetDoubleValue(), Arg1, Arg2);
		}
		#endregion

		#region Divide
		/// <summary>
		/// Division follows double rules: dividing by zero gives infinity or NaN, not an exception.
		/// </summary>
		public static ODouble operator /(ONumericBase1 Arg1, ONumericBase1 Arg2)
		{
			return new ODouble(Arg1.GetDoubleValue() / Arg2.GetDoubleValue(), Arg1, Arg2);
		}		
		#endregion

		#region Add
		
		public static ODouble operator +(ONumericBase1 Arg1, ONumericBase1 Arg2)
		{
			return new ODouble(Arg1.GetDoubleValue() + Arg2.GetDoubleValue(), Arg1, Arg2);
		}	
		#endregion
	
		#region Subtract
		public static ODouble operator -(ONumericBase1 Arg1, ONumericBase1 Arg2)
		{
			return new ODouble(Arg1.GetDoubleValue() - Arg2.GetDoubleValue(), Arg1, Arg2);
		}
		#endregion

		#region == !=
		public static bool operator ==(ONumericBase1 Arg1, ONumericBase1 Arg2)
		{
			// Check that Arg1 is not null.
			if ((object)Arg1 == null) 
			{
				return (object)Arg2 == null;
			}
			// Check that Arg2 is not null.
			else if ((object)Arg2 == null) 
			{
				return false;
			}
			// Value comparison ignores quality, so two values of different quality compare equal;
			// NaN is never equal to itself.
			return Arg1.GetDoubleValue() == Arg2.GetDoubleValue();
		}

		public static bool operator !=(ONumericBase1 Arg1, ONumericBase1 Arg2)
		{
			// Check that Arg1 is not null.
			if ((object)Arg1 == null) 
			{
				return (object)Arg2 != null;
			}
			// Check that Arg2 is not null.
			else if ((object)Arg2 == null) 
			{
				return true;
			}
			return Arg1.GetDoubleValue() != Arg2.GetDoubleValue();
		}
		#endregion

		#region < >
		public static bool operator <(ONumericBase1 Arg1, ONumericBase1 Arg2)
		{
			// No null checks in ordering operators; a null operand throws NullReferenceException.
			double double1 = Arg1.GetDoubleValue();
			double double2 = Arg2.GetDoubleValue();
			return double1 < double2;
		}
		
		public static bool operator >(ONumericBase1 Arg1, ONumericBase1 Arg2)
		{
			double double1 = Arg1.GetDoubleValue();
			double double2 = Arg2.GetDoubleValue();
			return double1 > double2;
		}
		#endregion

		#region <= >= 
		public static bool operator <=(ONumericBase1 Arg1, ONumericBase1 Arg2)
		{
			double double1 = Arg1.GetDoubleValue();
			double double2 = Arg2.GetDoubleValue();
			return double1 <= double2;
		}

		public static bool operator >=(ONumericBase1 Arg1, ONumericBase1 Arg2)
		{
			double double1 = Arg1.GetDoubleValue();
			double double2 = Arg2.GetDoubleValue();
			return double1 >= double2;
		}
		#endregion
		#endregion
		#region MATH OPERATORS, commutative order CONVERSIONS
		//===================================================================================
		//  OPERATORS able to work on native C# types - Commutative order CONVERSIONS. 
		//===================================================================================

		#region Add
		//===================================================================================
		//  Where double is first arg, and ONumeric is second.
		//===================================================================================
		public static ODouble operator +(double Arg1, ONumericBase1 Arg2)
		{
			// A plain double has no quality, so the result takes only the ONumericBase1 operand's
			// quality.
			return new ODouble(Arg1 + Arg2.GetDoubleValue(), Arg2);
		}
		#endregion 

		#region Subtract
		//===================================================================================
		//  Where double is first arg, and ONumeric is second.
		//===================================================================================
		public static ODouble operator -(double Arg1, ONumericBase1 Arg2)
		{
			return new ODouble(Arg1 - Arg2.GetDoubleValue(), Arg2);
		}
		#endregion

		#region Multiply
		//===================================================================================
		//  Where double is first arg, and ONumeric is second.
		//===================================================================================
		public static ODouble operator *(double Arg1, ONumericBase1 Arg2)
		{
			return new ODouble(Arg1 * Arg2.GetDoubleValue(), Arg2);
		} 
		#endregion

		#region Divide
		//===================================================================================
		//  Where double is first arg, and ONumeric is second.
		//===================================================================================
		public static ODouble operator /(double Arg1, ONumericBase1 Arg2)
		{
			return new ODouble(Arg1 / Arg2.GetDoubleValue(), Arg2);
		}
		#endregion

		#region == !=
		//===================================================================================
		//  Where double is first arg, and ONumeric is second.
		//===================================================================================
		public static bool operator ==(double Arg1, ONumericBase1 Arg2)
		{
			// Check that Arg2 is not null.
			if (null == Arg2) 
			{
				return false;
			}
			return Arg1 == Arg2.GetDoubleValue();
		}
		
		public static bool operator !=(double Arg1, ONumericBase1 Arg2)
		{
			// Check that Arg2 is not null.
			if (null == Arg2) 
			{
				return true;
			}
			return Arg1 != Arg2.GetDoubleValue();
		}
		#endregion 

		#region < >
		//===================================================================================
		//  Where double is first arg, and ONumeric is second.
		//===================================================================================
		public static bool operator <(double Arg1, ONumericBase1 Arg2)
		{
			return Arg1 < Arg2.GetDoubleValue();
		}
		
		public static bool operator >(double Arg1, ONumericBase1 Arg2)
		{
			return Arg1 > Arg2.GetDoubleValue();
		}
		#endregion 

		#region <= >= 
		//===================================================================================
		//  Where double is first arg, and ONumeric is second.
		//===================================================================================
		public static bool operator <=(double Arg1, ONumericBase1 Arg2)
		{
			return Arg1 <= Arg2.GetDoubleValue();
		}

		public static bool operator >=(double Arg1, ONumericBase1 Arg2)
		{
			return Arg1 >= Arg2.GetDoubleValue();
		}
		#endregion
		#endregion

		#region MATH OPERATORS, standard order CONVERSIONS

		//===================================================================================
		//  OPERATORS able to work on native C# types - standard order CONVERSIONS.
		//===================================================================================

		#region Add
		//===================================================================================
		//  Where double is second arg, and ONumeric is first.
		//===================================================================================
		public static ODouble operator +(ONumericBase1 Arg1, double Arg2)
		{
			return new ODouble(Arg1.GetDoubleValue() + Arg2, Arg1);
		}
		#endregion 

		#region Subtract
		//===================================================================================
		//  Where double is second arg, and ONumeric is first.
		//===================================================================================
		public static ODouble operator -(ONumericBase1 Arg1, double Arg2)
		{
			return new ODouble(Arg1.GetDoubleValue() - Arg2, Arg1);
		}
		#endregion

		#region Multiply
		//===================================================================================
		//  Where double is second arg, and ONumeric is first.
		//===================================================================================
		public static ODouble operator *(ONumericBase1 Arg1, double Arg2)
		{
			return new ODouble(Arg1.GetDoubleValue() * Arg2, Arg1);
		} 
		#endregion

		#region Divide
		//===================================================================================
		//  Where double is second arg, and ONumeric is first.
		//===================================================================================
		public static ODouble operator /(ONumericBase1 Arg1, double Arg2)
		{
			return new ODouble(Arg1.GetDoubleValue() / Arg2, Arg1);
		}
		#endregion

		#region == !=
		//===================================================================================
		//  Where double is second arg, and ONumeric is first.
		//===================================================================================
		public static bool operator ==(ONumericBase1 Arg1, double Arg2)
		{
			// Check that Arg1 is not null.
			if (null == Arg1) 
			{
				return false;
			}
			return Arg1.GetDoubleValue() == Arg2;
		}
		
		public static bool operator !=(ONumericBase1 Arg1, double Arg2)
		{
			// Check that Arg1 is not null.
			if (null == Arg1) 
			{
				return true;
			}
			return Arg1.GetDoubleValue() != Arg2;
		}
		#endregion 

		#region < >
		//===================================================================================
		//  Where double is second arg, and ONumeric is first.
		//===================================================================================
		public static bool operator <(ONumericBase1 Arg1, double Arg2)
		{ 
			return Arg1.GetDoubleValue() < Arg2;
		}
		
		public static bool operator >(ONumericBase1 Arg1, double Arg2)
		{
			return Arg1.GetDoubleValue() > Arg2;
		}
		#endregion 

		#region <= >= 
		//===================================================================================
		//  Where double is second arg, and ONumeric is first.
		//===================================================================================
		public static bool operator <=(ONumericBase1 Arg1, double Arg2)
		{
			return Arg1.GetDoubleValue() <= Arg2;
		}

		public static bool operator >=(ONumericBase1 Arg1, double Arg2)
		{
			return Arg1.GetDoubleValue() >= Arg2;
		}
		#endregion 
		#endregion
	}
}
