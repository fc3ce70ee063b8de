using System;

namespace FensaRa
{
	/// <summary>
	///  This library provides methods to perform advanced mathematical operations.
	/// </summary>
	public class OMath
	{
		/// <summary>
		///  Constructor Instantiate the OMath object.
		/// </summary>
		public OMath()
		{
		}

		/// <summary> Abs Returns the absolute value of a specified number .</summary>
		/// <param name="Arg"> ODouble The number for which to get the absolute value .</param>
		/// <returns> ODouble </returns>
		public static ODouble Abs(ODouble Arg)
		{
			// Every wrapper builds the result from the argument, so it carries that argument's
			// quality; two-argument forms pass both to combine them.
			return new ODouble(Math.Abs(Arg.m_Value),(OBase)Arg);
		}

		/// <summary> Abs Returns the absolute value of a specified number .</summary>
		/// <param name="Arg"> OFloat The number for which to get the absolute value .</param>
		/// <returns> OFloat </returns>
		public static OFloat Abs(OFloat Arg)
		{
			return new OFloat(Math.Abs(Arg.m_Value),(OBase)Arg);
		}

		/// <summary> Abs Returns the absolute value of a specified number .</summary>
		/// <param name="Arg"> OInteger The number for which to get the absolute value .</param>
		/// <returns> OInteger </returns>
		public static OInteger Abs(OInteger Arg)
		{
			return new OInteger(Math.Abs( Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Abs Returns the absolute value of a specified number .</summary>
		/// <param name="Arg"> OInt64 The number for which to get the absolute value .</param>
		/// <returns> OInt64 </returns>
		public static OInt64 Abs(OInt64 Arg)
		{
			return new OInt64(Math.Abs( Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Acos Returns a System.Double the angle whose cosine 
		///  is the specified number.
		/// </summary>
		/// <param name="Arg"> ODouble value with units radians</param>
		/// <returns> ODouble angle specified with units of radians </returns>
		public static ODouble Acos(ODouble Arg)
		{
			return new ODouble(Math.Acos(Arg.m_Value),(OBase)Arg);
		}

		/// <summary> Acos Returns a System.Double the angle whose cosine 
		///  is the specified number.
		/// </summary>
		/// <param name="Arg"> OFloat value with units radians</param>
		/// <returns> OFloat angle specified with units of radians </returns>
		public static OFloat Acos(OFloat Arg)
		{
			return new OFloat((float)Math.Acos(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Asin Returns a ODouble the angle whose sine 
		///  is the specified number.
		/// </summary>
		/// <param name="Arg"> ODouble the angle specified with units of radians</param>
		/// <returns> ODouble the angle whose sign is the spec </returns>
		public static ODouble Asin(ODouble Arg)
		{
			return new ODouble(Math.Asin(Arg.m_Value) ,(OBase)Arg );
		}

		/// <summary> Asin Returns a OFloat the angle whose sine 
		///  is the specified number.
		/// </summary>
		/// <param name="Arg"> OFloat the angle specified with units of radians</param>
		/// <returns> OFloat the angle whose sign is the spec </returns>
		public static OFloat Asin(OFloat Arg)
		{
			return new OFloat((float)Math.Asin(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Atan Returns a System.Double the angle whose tangent 
		///  is the specified number.
		/// </summary>
		/// <param name="Arg">ODouble the angle specified with units of radians </param>
		/// <returns> ODouble </returns>
		public static ODouble Atan(ODouble Arg)
		{
			return new ODouble(Math.Atan(Arg.m_Value),(OBase)Arg);
		}

		/// <summary> Atan Returns a System.Double the angle whose tangent 
		///  is the specified number.
		/// </summary>
		/// <param name="Arg">OFloat the angle specified with units of radians </param>
		/// <returns> OFloat </returns>
		public static OFloat Atan(OFloat Arg)
		{
			return new OFloat((float)Math.Atan(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Atan2 Returns a single the angle whose tangent is the quotient of two specified numbers.</summary>
		/// <param name="Arg1"> ODouble The y-coordinate of a point  </param>
		/// <param name="Arg2"> ODouble The x-coordinate od a point  </param>
		/// <returns> ODouble Returns the angle whose tangent is the quotient of two specified numbers. </returns>
		public static ODouble Atan2(ODouble Arg1, ODouble Arg2)
		{
			return new ODouble(Math.Atan2(Arg1.m_Value,Arg2.m_Value),(OBase)Arg1,(OBase)Arg2);
		}

		/// <summary> Atan2 Returns a single the angle whose tangent is the quotient of two specified numbers.</summary>
		/// <param name="Arg1"> OFloat The y-coordinate of a point  </param>
		/// <param name="Arg2"> OFloat The x-coordinate od a point  </param>
		/// <returns> OFloat Returns the angle whose tangent is the quotient of two specified numbers. </returns>
		public static OFloat Atan2(OFloat Arg1, OFloat Arg2)
		{
			return new OFloat((float)Math.Atan2(Arg1.m_Value, Arg2.m_Value), (OBase)Arg1, (OBase)Arg2);
		}

		/// <summary> Ceiling Returns a System.Double the smallst whole number greater 
		/// than or equal to the specified number.
		/// </summary>
		/// <param name="Arg"> ODouble a double precision number </param>
		/// <returns> ODouble the smalleast whole number greater or equal to the 
		///  spec'ed number.
		/// </returns>
		public static ODouble Ceiling(ODouble Arg)
		{
			return new ODouble(Math.Ceiling(Arg.m_Value),(OBase)Arg);
		}

		/// <summary> Ceiling Returns a System.Double the smallst whole number greater 
		/// than or equal to the specified number.
		/// </summary>
		/// <param name="Arg"> OFloat a double precision number </param>
		/// <returns> OFloat the smalleast whole number greater or equal to the 
		///  spec'ed number.
		/// </returns>
		public static OFloat Ceiling(OFloat Arg)
		{
			return new OFloat((float)Math.Ceiling(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Cos Returns System.Double the cosine of the angle specified.</summary>
		/// <param name="Arg"> ODouble the angle in radians</param>
		/// <returns> ODouble the cosine of the spec'ed angle </returns>
		public static ODouble Cos(ODouble Arg)
		{
			return new ODouble(Math.Cos(Arg.m_Value),(OBase)Arg );
		}

		/// <summary> Cos Returns System.Double the cosine of the angle specified.</summary>
		/// <param name="Arg"> OFloat the angle in radians</param>
		/// <returns> OFloat the cosine of the spec'ed angle </returns>
		public static OFloat Cos(OFloat Arg)
		{
			return new OFloat((float)Math.Cos(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Cosh Returns the hyperbolic cosine of the specified angle.</summary>
		/// <param name="Arg"> ODouble the angle in radians </param>
		/// <returns> ODouble the hyperbolic cosine of the spec'ed angle </returns>
		public static ODouble Cosh(ODouble Arg)
		{
			return new ODouble(Math.Cosh(Arg.m_Value),(OBase)Arg );
		}

		/// <summary> Cosh Returns the hyperbolic cosine of the specified angle.</summary>
		/// <param name="Arg"> OFloat the angle in radians </param>
		/// <returns> OFloat the hyperbolic cosine of the spec'ed angle </returns>
		public static OFloat Cosh(OFloat Arg)
		{
			return new OFloat((float)Math.Cosh(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Exp Returns e raised to the specified power.</summary>
		/// <param name="Arg"> ODouble the numver specifying a power </param>
		/// <returns> ODouble </returns>
		public static ODouble Exp(ODouble Arg)
		{
			return new ODouble(Math.Exp(Arg.m_Value),(OBase)Arg);
		}

		/// <summary> Exp Returns e raised to the specified power.</summary>
		/// <param name="Arg"> OFloat the numver specifying a power </param>
		/// <returns> OFloat </returns>
		public static OFloat Exp(OFloat Arg)
		{
			return new OFloat((float)Math.Exp(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Floor Returns the largest whole number less than or equal to the specified number </summary>
		/// <param name="Arg">ODouble A double precision floating point number </param>
		/// <returns> ODouble the largest whole number less than or equal to the 
		///           specified number 
		/// </returns>
		public static ODouble Floor(ODouble Arg)
		{
			return new ODouble(Math.Floor(Arg.m_Value),(OBase)Arg);
		}

		/// <summary> Floor Returns the largest whole number less than or equal to the specified number </summary>
		/// <param name="Arg">OFloat A double precision floating point number </param>
		/// <returns> OFloat the largest whole number less than or equal to the 
		///           specified number 
		/// </returns>
		public static OFloat Floor(OFloat Arg)
		{
			return new OFloat((float)Math.Floor(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> IEEERemainder Returns the remainder resulting 
		/// from the division specified number by another specified number  </summary>
		/// <param name="Arg1"> ODouble A dividend </param>
		/// <param name="Arg2"> ODouble A divisor </param>
		/// <returns> ODouble the remainder resulting from the division specified number by another specified number  </returns>
		public static ODouble IEEERemainder(ODouble Arg1, ODouble Arg2)
		{
			return new ODouble(Math.IEEERemainder(Arg1.m_Value,Arg2.m_Value),(OBase)Arg1,(OBase)Arg2);
		}

		/// <summary> IEEERemainder Returns the remainder resulting 
		/// from the division specified number by another specified number  </summary>
		/// <param name="Arg1"> OFloat A dividend </param>
		/// <param name="Arg2"> OFloat A divisor </param>
		/// <returns> OFloat the remainder resulting from the division specified number by another specified number  </returns>
		public static OFloat IEEERemainder(OFloat Arg1, OFloat Arg2)
		{
			return new OFloat((float)Math.IEEERemainder(Arg1.m_Value, Arg2.m_Value), (OBase)Arg1, (OBase)Arg2);
		}

		/// <summary> Log Returns the natural (base e) logarithm of a spec number</summary>
		/// <param name="Arg"> ODouble </param>
		/// <returns> ODouble the natural (base e) logarithm  </returns>
		public static ODouble Log(ODouble Arg)
		{
			// The value keeps double precision for the check and the log; zero or negative
			// input gives NaN and keeps the argument's quality.
			double value = Arg;
			if( 0 < value )
				return new ODouble(Math.Log(value),(OBase)Arg);
			else
				return new ODouble(double.NaN, (OBase)Arg);
		}

		/// <summary> Log Returns the natural (base e) logarithm of a spec number</summary>
		/// <param name="Arg"> OFloat </param>
		/// <returns> OFloat the natural (base e) logarithm  </returns>
		public static OFloat Log(OFloat Arg)
		{
			float value = Arg;
			if( 0 < value )
				return new OFloat((float)Math.Log(value),(OBase)Arg);
			else
				return new OFloat();
		}

		/// <summary> Log Returns the logarithm of a specified number in
		///           a specified base.
		/// </summary>
		/// <param name="Arg"> OFloat </param>
		/// <param name="Base"> OFloat </param>
		/// <returns> OFloat </returns>
		public static OFloat Log(OFloat Arg,OFloat Base)
		{
			float value = Arg;
			float bval = Base;
			return new OFloat((float)Math.Log(value, bval), (OBase)Arg);
		}

		/// <summary> Log Returns the logarithm of a specified number in
		///           a specified base.
		/// </summary>
		/// <param name="Arg"> ODouble </param>
		/// <param name="Base"> ODouble </param>
		/// <returns> ODouble </returns>
		public static ODouble Log(ODouble Arg,ODouble Base)
		{
			double value = Arg;
			double bval = Base;
			// Only the quality of Arg is kept; the quality of Base is not combined.
			return new ODouble(Math.Log(value,bval),(OBase)Arg );
		}

		/// <summary> Log10 Returns the base 10 logarithm of a specified number.</summary>
		/// <param name="Arg"> ODouble </param>
		/// <returns> ODouble </returns>
		public static ODouble Log10(ODouble Arg)
		{
			double value = Arg;
			if( 0 < value )
				return new ODouble(Math.Log10(value),(OBase)Arg);
			else
				return new ODouble(double.NaN, (OBase)Arg);
		}

		/// <summary> Log10 Returns the base 10 logarithm of a specified number.</summary>
		/// <param name="Arg"> OFloat </param>
		/// <returns> OFloat </returns>
		public static OFloat Log10(OFloat Arg)
		{
			float value = Arg;
			if( 0 < value )
				return new OFloat((float)Math.Log10(value),(OBase)Arg);
			else
				return new OFloat();
		}

		/// <summary> Max Returns the larger of two double-precision floating-
		/// point numbers.
		/// </summary>
		/// <param name="Arg1"> ODouble First of two numbers to compare. </param>
		/// <param name="Arg2"> ODouble Second of two numbers to compare.</param>
		/// <returns> ODouble Parameter Arg1 or Arg2, whichever is larger</returns>
		public static ODouble Max(ODouble Arg1, ODouble Arg2)
		{
			return new ODouble(Math.Max(Arg1.m_Value,Arg2.m_Value),(OBase)Arg1,(OBase)Arg2);
		}

		/// <summary> Max Returns the larger of two double-precision floating-
		/// point numbers.
		/// </summary>
		/// <param name="Arg1"> OFloat First of two numbers to compare. </param>
		/// <param name="Arg2"> OFloat Second of two numbers to compare.</param>
		/// <returns> OFloat Parameter Arg1 or Arg2, whichever is larger</returns>
		public static OFloat Max(OFloat Arg1, OFloat Arg2)
		{
			return new OFloat(Math.Max(Arg1.m_Value, Arg2.m_Value), (OBase)Arg1, (OBase)Arg2);
		}

		/// <summary> Max Returns the larger of two 32-bit signed integer values.</summary>
		/// <param name="Arg1"> OInteger First of two numbers to compare. </param>
		/// <param name="Arg2"> OInteger Second of two numbers to compare </param>
		/// <returns> OInteger </returns>
		public static OInteger Max(OInteger Arg1, OInteger Arg2)
		{
			return new OInteger(Math.Max(Arg1.m_Value,Arg2.m_Value),(OBase)Arg1,(OBase)Arg2);
		}

		/// <summary> Max Returns the larger of two 64-bit signed integer values.</summary>
		/// <param name="Arg1"> OInt64 First of two numbers to compare. </param>
		/// <param name="Arg2"> OInt64 Second of two numbers to compare </param>
		/// <returns> OInt64 </returns>
		public static OInt64 Max(OInt64 Arg1, OInt64 Arg2)
		{
			return new OInt64(Math.Max(Arg1.m_Value,Arg2.m_Value),(OBase)Arg1,(OBase)Arg2);
		}

		/// <summary> Min Returns the smaller of two double-precision floating-
		/// point numbers.
		/// </summary>
		/// <param name="Arg1"> ODouble First of two numbers to compare. </param>
		/// <param name="Arg2"> ODouble Second of two numbers to compare </param>
		/// <returns> ODouble Parameter Arg1 or Arg2, whichever is smaller. </returns>
		public static ODouble Min(ODouble Arg1, ODouble Arg2)
		{
			return new ODouble(Math.Min(Arg1.m_Value,Arg2.m_Value),(OBase)Arg1,(OBase)Arg2);
		}

		/// <summary> Min Returns the smaller of two double-precision floating-
		/// point numbers.
		/// </summary>
		/// <param name="Arg1"> OFloat First of two numbers to compare. </param>
		/// <param name="Arg2"> OFloat Second of two numbers to compare </param>
		/// <returns> OFloat Parameter Arg1 or Arg2, whichever is smaller. </returns>
		public static OFloat Min(OFloat Arg1, OFloat Arg2)
		{
			return new OFloat(Math.Min(Arg1.m_Value, Arg2.m_Value), (OBase)Arg1, (OBase)Arg2);
		}

		/// <summary> Min Returns the smaller of two 32-bit signed
		/// integer values.
		/// </summary>
		/// <param name="Arg1"> OInteger First of two numbers to compare. </param>
		/// <param name="Arg2"> OInteger Second of two numbers to compare.</param>
		/// <returns> OInteger Parameter Arg1 or Arg2, whichever is smaller.</returns>
		public static OInteger Min(OInteger Arg1, OInteger Arg2)
		{
			return new OInteger(Math.Min(Arg1.m_Value,Arg2.m_Value),(OBase)Arg1,(OBase)Arg2);
		}

		/// <summary> Min Returns the smaller of two 64-bit signed
		/// integer values.
		/// </summary>
		/// <param name="Arg1"> OInt64 First of two numbers to compare. </param>
		/// <param name="Arg2"> OInt64 Second of two numbers to compare.</param>
		/// <returns> OInt64 Parameter Arg1 or Arg2, whichever is smaller.</returns>
		public static OInt64 Min(OInt64 Arg1, OInt64 Arg2)
		{
			return new OInt64(Math.Min(Arg1.m_Value,Arg2.m_Value),(OBase)Arg1,(OBase)Arg2);
		}

		/// <summary> Pow Returns a given number raised to the specified power.</summary>
		/// <param name="Arg1"> ODouble The number to raise to the power </param>
		/// <param name="Arg2"> ODouble The power </param>
		/// <returns> ODouble The number to raised to the power, power, returns arg2^arg2.</returns>
		public static ODouble Pow(ODouble Arg1, ODouble Arg2)
		{
			return new ODouble(Math.Pow(Arg1.m_Value,Arg2.m_Value),(OBase)Arg1,(OBase)Arg2);
		}

		/// <summary> Pow Returns a given number raised to the specified power.</summary>
		/// <param name="Arg1"> OFloat The number to raise to the power </param>
		/// <param name="Arg2"> OFloat The power </param>
		/// <returns> OFloat The number to raised to the power, power, returns arg2^arg2.</returns>
		public static OFloat Pow(OFloat Arg1, OFloat Arg2)
		{
			return new OFloat((float)Math.Pow(Arg1.m_Value, Arg2.m_Value), (OBase)Arg1, (OBase)Arg2);
		}

		/// <summary> Round Returns the number closest to the value.   If the number
		/// 	is equally close to two numbers then it return the nearest even number
		/// </summary>
		/// <param name="Arg"> ODouble a double-precision floating point number that rounded</param>
		/// <returns> ODouble the rounded number</returns>
		public static ODouble Round(ODouble Arg)
		{
			return new ODouble(Math.Round(Arg.m_Value),(OBase)Arg);
		}

		/// <summary> Round Returns the number closest to the value.   If the number
		/// 	is equally close to two numbers then it return the nearest even number
		/// </summary>
		/// <param name="Arg"> OFloat a double-precision floating point number that rounded</param>
		/// <returns> OFloat the rounded number</returns>
		public static OFloat Round(OFloat Arg)
		{
			return new OFloat((float)Math.Round(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Round Returns the number closest to the value rounded to 
		///  the number of decimal places rounded.   If the number
		/// 	is equally close to two numbers then it return the nearest even number
		/// </summary>
		/// <param name="Arg"> ODouble the number to round</param>
		/// <param name="decimals"> number of decimals to round to</param>
		/// <returns> ODouble the rounded number</returns>
		public static ODouble Round(ODouble Arg,int decimals)
		{
			return new ODouble(Math.Round(Arg.m_Value,decimals),(OBase)Arg);
		}

		/// <summary> Round Returns the number closest to the value rounded to 
		///  the number of decimal places rounded.   If the number
		/// 	is equally close to two numbers then it return the nearest even number
		/// </summary>
		/// <param name="Arg"> OFloat the number to round</param>
		/// <param name="decimals"> number of decimals to round to</param>
		/// <returns> OFloat the rounded number</returns>
		public static OFloat Round(OFloat Arg, int decimals)
		{
			return new OFloat((float)Math.Round(Arg.m_Value, decimals), (OBase)Arg);
		}

		/// <summary> Sign Evaluates an argument returns an indication of the sign of a number.</summary>
		/// <param name="Arg"> ODouble number to evaluate </param>
		/// <returns> ODouble A number that indicates the sign of value </returns>
		public static ODouble Sign(ODouble Arg)
		{
			return new ODouble(Math.Sign(Arg.m_Value),(OBase)Arg);
		}

		/// <summary> Sign Evaluates an argument returns an indication of the sign of a number.</summary>
		/// <param name="Arg"> OFloat number to evaluate </param>
		/// <returns> OFloat A number that indicates the sign of value </returns>
		public static OFloat Sign(OFloat Arg)
		{
			return new OFloat((float)Math.Sign(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Sign Evaluates an argument returns an indication of the sign of a number.</summary>
		/// <param name="Arg"> OInteger number to evaluate </param>
		/// <returns> OInteger A number that indicates the sign of value </returns>
		public static OInteger Sign(OInteger Arg)
		{
			return new OInteger(Math.Sign(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Sign Evaluates an argument returns an indication of the sign of a number.</summary>
		/// <param name="Arg"> OInt64 number to evaluate </param>
		/// <returns> OInt64 A number that indicates the sign of value </returns>
		public static OInt64 Sign(OInt64 Arg)
		{
			// Math.Sign yields -1, 0 or 1, so the Int32 cast loses nothing.
			return new OInt64((Int32)Math.Sign(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Sin Returns the sine of the specified angle.</summary>
		/// <param name="Arg"> ODouble number to evaluate </param>
		/// <returns> ODouble the sine of the specified angle.</returns>
		public static ODouble Sin(ODouble Arg)
		{
			return new ODouble(Math.Sin(Arg.m_Value),(OBase)Arg );
		}

		/// <summary> Sin Returns the sine of the specified angle.</summary>
		/// <param name="Arg"> OFloat number to evaluate </param>
		/// <returns> OFloat the sine of the specified angle.</returns>
		public static OFloat Sin(OFloat Arg)
		{
			return new OFloat((float)Math.Sin(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Sinh Returns the hyperbolic sine of the specified angle.</summary>
		/// <param name="Arg"> ODouble number to evaluate </param>
		/// <returns> ODouble the hyperbolic sine of the specified angle.</returns>
		public static ODouble Sinh(ODouble Arg)
		{
			return new ODouble(Math.Sinh(Arg.m_Value),(OBase)Arg );
		}

		/// <summary> Sinh Returns the hyperbolic sine of the specified angle.</summary>
		/// <param name="Arg"> OFloat number to evaluate </param>
		/// <returns> OFloat the hyperbolic sine of the specified angle.</returns>
		public static OFloat Sinh(OFloat Arg)
		{
			return new OFloat((float)Math.Sinh(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Sqrt returns the positive square root of the specified number.</summary>
		/// <param name="Arg"> ODouble the one double-precision floating value </param>
		/// <returns> ODouble the positive square loot of the specified number. </returns>
		public static ODouble Sqrt(ODouble Arg)
		{
			return new ODouble(Math.Sqrt(Arg.m_Value),(OBase)Arg );
		}

		/// <summary> Sqrt returns the positive square root of the specified number.</summary>
		/// <param name="Arg"> OFloat the one single-precision floating value </param>
		/// <returns> OFloat the positive square loot of the specified number. </returns>
		public static OFloat Sqrt(OFloat Arg)
		{
			return new OFloat((float)Math.Sqrt(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Tan Returns the tangent of the specified angle.</summary>
		/// <param name="Arg"> ODouble The angle in units of radians</param>
		/// <returns> ODouble the tangent of the specified angle.</returns>
		public static ODouble Tan(ODouble Arg)
		{
			return new ODouble(Math.Tan(Arg.m_Value),(OBase)Arg );
		}

		/// <summary> Tan Returns the tangent of the specified angle.</summary>
		/// <param name="Arg"> OFloat The angle in units of radians</param>
		/// <returns> OFloat the tangent of the specified angle.</returns>
		public static OFloat Tan(OFloat Arg)
		{
			return new OFloat((float)Math.Tan(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Tanh Returns the hyperbolic tangent of the specified angle.</summary>
		/// <param name="Arg"> ODouble The angle in units of radians</param>
		/// <returns> ODouble the tangent of the specified angle.</returns>
		public static ODouble Tanh(ODouble Arg)
		{
			return new ODouble(Math.Tanh(Arg.m_Value),(OBase)Arg );
		}

		/// <summary> Tanh Returns the hyperbolic tangent of the specified angle.</summary>
		/// <param name="Arg"> OFloat The angle in units of radians</param>
		/// <returns> OFloat the tangent of the specified angle.</returns>
		public static OFloat Tanh(OFloat Arg)
		{
			return new OFloat((float)Math.Tanh(Arg.m_Value), (OBase)Arg);
		}

		/// <summary> Return the source tag containing the highest priority quality
		/// among two redundant sources.
		/// </summary>
		/// <param name="tag1">The tag to test first</param>
		/// <param name="tag2">The second tag to test</param>
		/// <returns>The source tag with the highest quality</returns>
		public static T RedundantSource<T>(T tag1, T tag2) where T : OBase 
		{
			ushort quality1 = tag1.Quality();
			ushort quality2 = tag2.Quality();

			// If the quality of value one is better returned the value one 
			if (ILSData.CompareQualities(quality1, quality2) >= 0)
			{
				return tag1;
			}
			// Else return the second value
			else
			{
				return tag2;
			}
		}

		/// <summary> Returns the real power (kW) quantity of the capacitor.
		/// </summary>
		/// <param name="current">Current across the capacitor bank.</param>
		/// <param name="vmag">Voltage magnitude across the capacitor bank.</param>
		/// <param name="powerfactor">Power factor across of the capacitor bank.</param>
		/// <returns>kW power.</returns>
		public static double kW(double current, double vmag, double powerfactor)
		{
			// The product is divided by 100, so the power factor is given as a percentage;
			// example: 10 A, 480 V, 90 gives 4320.
			return current*vmag*powerfactor/100;
		}

		public static double MVA(double power, double var)
		{
			// Apparent power is the hypotenuse of real and reactive power: 3 and 4 give 5.
			return Math.Sqrt(power*power+var*var);
		}

		public static float CalcAirMass(float latitude, int dayNumber)
		{
			// Air mass depends on time of day through the hour angle, and the zero local time and
			// longitude given here fix it at midnight.
			CIrradianceCalc irr = new CIrradianceCalc(latitude, 0, 0,0,0,0,0,dayNumber);
			float airMass = irr.CalcAirMass();

			// Message is only set by a caught exception, so an empty Message means the calculation
			// ran without throwing, not that its result is finite.
			if (!string.IsNullOrEmpty(irr.Message))
				throw new ArithmeticException(irr.Message);

			return airMass;
		}

		public static float CalcIrradiance(float latitude, float longitude, int utcOffetHours, int utcOffsetMinutes, int localHours, int localMinutes, int localSeconds, int dayNumber)
		{
			CIrradianceCalc irr = new CIrradianceCalc(latitude, longitude, utcOffetHours, utcOffsetMinutes, localHours, localMinutes, localSeconds, dayNumber);
			float irradiance = irr.CalcIrradiance();

			if (!string.IsNullOrEmpty(irr.Message))
				throw new ArithmeticException(irr.Message);

			return irradiance;
		}

		public static float CalcSunriseTime(float latitude, float longitude, int utcOffsetHours, int utcOffsetMinutes, int dayNumber)
		{
			CIrradianceCalc irr = new CIrradianceCalc(latitude, longitude, utcOffsetHours, utcOffsetMinutes, 0, 0, 0, dayNumber);
			float time = irr.CalcSunriseTime();

			if (!string.IsNullOrEmpty(irr.Message))
				throw new ArithmeticException(irr.Message);

			return time;
		}

		public static float CalcSunsetTime(float latitude, float longitude, int utcOffsetHours, int utcOffsetMinutes, int dayNumber)
		{
			CIrradianceCalc irr = new CIrradianceCalc(latitude, longitude, utcOffsetHours, utcOffsetMinutes, 0, 0, 0, dayNumber);
			float time = irr.CalcSunsetTime();

			if (!string.IsNullOrEmpty(irr.Message))
				throw new ArithmeticException(irr.Message);

			return time;
		}

	}

	#region CIrradanceCalc Class
	/// <summary>
	///	Description of the Solar Irradiance Calculator.
	///	
	/// Purpose:
	///	To calculate the solar intensity at the specified location at a time specified
	/// in terms of the local and UTC time.
	/// 
	/// CalcIrradiance Method:
	/// The irradiance (W/m^2) is estimated using an empirical model on which the 
	/// irradiance is estimated based the angle that the sun is from the location
	/// and the day number of the year.
	/// 
	/// NOTE:  the irradiance calculations does not take into account the angle of
	/// the plane on which irradiance is being calculated.
	/// </summary>
	public class CIrradianceCalc  
	{
		#region Declarations
		private const float PI = 3.141592F; // pi

		private float m_Latitude;
		private float m_Longitude;
		private int m_UTCOffsetHours;
		private int m_UTCOffsetMinutes;
		private int m_LocalHours;	// Local hours 0 - 23
		private int m_LocalMinutes;	//Local minutes 0 - 59
		private int m_LocalSeconds;	//Local seconds 0 - 59
		private int m_DayNumber;
		public string Message = "";
		#endregion

		public CIrradianceCalc(float latitude, float longitude, int utcOffsetHours, int utcOffsetMinutes, int localHours, int localMinutes, int localSeconds, int dayNumber)
		{
			SetLocationInfo(latitude, longitude, utcOffsetHours, utcOffsetMinutes, localHours, localMinutes, localSeconds, dayNumber);
		}

		#region LocationInfo Methods
		// Sets location information for use in calculating values like the time of day, irradiance, etc.
		public void SetLocationInfo(float latitude, float longitude, int utcOffsetHours, int utcOffsetMinutes, int localHours, int localMinutes, int localSeconds, int dayNumber)
		{
			m_Latitude = latitude;
			m_Longitude = longitude;
			m_UTCOffsetHours = utcOffsetHours;
			m_UTCOffsetMinutes = utcOffsetMinutes;
			m_LocalHours = localHours;
			m_LocalMinutes = localMinutes;
			m_LocalSeconds = localSeconds;
			m_DayNumber = dayNumber;
		}
		#endregion

		#region Calculator Methods
		// Calculates the approximate irradiance at the specified location at the specifed time.  The time is specified as a 
		// local time and needs to take daylight savings time into consideration when creating the time information.
		public float CalcIrradiance()
		{
			try
			{
				float solarAltitudeInDegrees = CalcSolarAltitude() * 180 / PI;

				// Altitudes down to -0.25 degrees are still treated as daylight, so a sun just on
				// the horizon yields a value instead of 0.
				if (solarAltitudeInDegrees <= -0.25f) // The angle the sun is below compared to the horizon.
					return 0; // The sun is below the Horizon.

				float angle = ((2 * PI * m_DayNumber) / 365);
				// This factor corrects the solar constant for the varying earth-sun distance over
				// the year; at angle 0 it is about 1.0361.
				float foo = (float)(1.00011 + 0.034221 * Math.Cos(angle) + 0.00128 * Math.Sin(angle) + 0.000719 * Math.Cos(2 * angle) + 0.000077 * Math.Sin(2 * angle));
				float extraTerrestialIrradiance = 1367 * foo; 
				float airMass = CalcAirMass();

				// Example: with air mass 1 the result is 1367 * foo * 0.7, about 957 times foo
				// W/m^2 for the sun overhead.
				float irradiance = (float) (extraTerrestialIrradiance * Math.Pow(0.7, Math.Pow(airMass, 0.678)));

				return irradiance;
			}
			catch ( Exception ex )
			{
				// Errors never leave this class as exceptions; they are stored in Message, which
				// the OMath wrappers check and rethrow.
				this.Message = ex.ToString();
			}
			return 0f;
		}


		// Calculates the altitude of the sun based on the day number and local time.
		// See: http://en.wikipedia.org/wiki/Solar_altitude
		private float CalcSolarAltitude()
		{
			try
			{
				float solarHouAngle = CalcSolarHouAngle() * PI / 180F;
				float declination = CalcDeclination() * PI / 180F;
				float latitude = m_Latitude * PI / 180F;
				float a = (float)(Math.Sin(declination) * Math.Sin(latitude));
				float b = (float)(Math.Cos(declination) * Math.Cos(latitude) * Math.Cos(solarHouAngle));

				float c = (float)Math.Asin(a + b);
				return c;
			}
			catch ( Exception ex )
			{
				this.Message = ex.ToString();
			}
			return 0f;
		}

		// Calculates the time of day when the sun will rise in units of decimal hour.
		// See: http://www.sundial.org/presentations/apps/sun-math.html
		// http://www.srrb.noaa.gov/highlights/sunrise/calcdetails.html
		public float CalcSunriseTime()
		{
			try
			{
				float hourAngleInDegrees = 0;

				if (!CalcSunriseSunsetHourAngle(ref hourAngleInDegrees))
				{
					// -1 means the sun does not cross the horizon zenith on that day, unlike a
					// caught error, which returns 0 and sets Message.
					return -1;  // Facility location card is not valid because of altitude, longitude, date etc.
				}

				// Solar noon in minutes is 720 plus 4 minutes per degree; CalcEquationOfTime
				// returns seconds, hence the division by 60 before the final division to hours.
				float solarNoon = (720 + (4 * (m_Longitude - hourAngleInDegrees)) - CalcEquationOfTime() / 60.0F) / 60.0F;
				// Subtracting minus the offset adds the UTC offset hours; the offset minutes are
				// added as a fraction of an hour.
				return solarNoon - (-1 * m_UTCOffsetHours) + m_UTCOffsetMinutes / 60.0F; // Local time
			}
			catch ( Exception ex )
			{
				this.Message = ex.ToString();
			}
			return 0f;
		}

		// Calculates the estimate of the time of the day that the sun will set.
		// See: http://www.sundial.org/presentations/apps/sun-math.html
		public float CalcSunsetTime()
		{
			try
			{
				float hourAngleInDegrees = 0;

				if (!CalcSunriseSunsetHourAngle(ref hourAngleInDegrees))
				{
					return -1;  // Facility location card is not valid because of altitude, longitude, date etc.
				}

				// Sunset uses the same formula as sunrise with the hour angle negated, so the two
				// times lie symmetrically about solar noon.
				hourAngleInDegrees = hourAngleInDegrees * (-1);
				float solarNoon = (720 + (4 * (m_Longitude - hourAngleInDegrees)) - CalcEquationOfTime() / 60.0F) / 60.0F;
				return solarNoon - (-1 * m_UTCOffsetHours) + m_UTCOffsetMinutes / 60.0F;  // Local time
			}
			catch ( Exception ex )
			{
				this.Message = ex.ToString();
			}
			return 0f;
		}

		// Calculate the Air Mass value.
		// See: http://en.wikipedia.org/wiki/Air_mass_%28astronomy%29
		// See: http://rredc.nrel.gov/solar/calculators/solar/help.html
		public float CalcAirMass()
		{
			try
			{
				float zenithCosine = (float)Math.Cos(CalcZenithAngle() * PI / 180F);
				// With a zenith cosine of 1 (sun overhead) the rational form gives about 1.0; as
				// the cosine nears 0 the denominator stays above zero through its 0.000303978
				// term.
				double airMass = (1.002432 * zenithCosine * zenithCosine + 0.148386 * zenithCosine + 0.0096467) /
								 (zenithCosine * zenithCosine * zenithCosine + 0.149864 * zenithCosine * zenithCosine + 
								 0.0102963 * zenithCosine + 0.000303978);
				return (float)airMass;
			}
			catch ( Exception ex )
			{
				this.Message = ex.ToString();
			}
			return 0f;
		}

		// See: http://rredc.nrel.gov/solar/calculators/solar/help.html
		private float CalcZenithAngle()
		{
			try
			{
				float declination = CalcDeclination();
				// This value is the cosine of the zenith; rounding can push it just past 1, where
				// Acos returns NaN rather than throwing.
				double zenith = Math.Sin(m_Latitude * PI / 180F) * Math.Sin(declination * PI / 180F) + Math.Cos(m_Latitude * PI / 180F) * Math.Cos(declination * PI / 180F) * Math.Cos(CalcSolarHouAngle() * PI / 180F);

				return (float)(Math.Acos(zenith) * 180 / PI);
			}
			catch ( Exception ex )
			{
				this.Message = ex.ToString();
			}
			return 0f;
		}

		// Calculates the hour angle of the sun at the specified location.
		private float CalcSolarHouAngle()
		{
			// Solar time in hours times 60, divided by 4 minutes per degree, minus 180, so 12.0
			// hours of solar time gives a hour angle of 0 degrees.
			float solarHouAngle = (CalcSolarTime() * 60) / 4 - 180;
			return solarHouAngle;
		}

		// Calculate the solar time in decimal hours by using the Equation of Time.
		private float CalcSolarTime()
		{
			float decimalMinute = (m_LocalHours * 60) + m_LocalMinutes + (m_LocalSeconds / 60.0f) + CalcTimeOffset();
			return (decimalMinute / 60.0f);
		}

		// See: http://www.sundial.org/presentations/apps/sun-math.html
		private bool CalcSunriseSunsetHourAngle(ref float ha)
		{
			try
			{
				ha = 0;
				float declination = CalcDeclination();
				// When the cosine product is exactly zero the method falls through and returns
				// false without setting Message.
				if (Math.Cos(m_Latitude * PI / 180F) * Math.Cos(declination * PI / 180F) != 0)  // Cosine argument cannot be 90 for 
				{
					// The hour angle uses the 90.833 degree zenith, so sunrise and sunset are
					// reckoned at that zenith and not at the geometric horizon.
					double hourAngle = (Math.Cos((PI / 180) * (90.833)) / (Math.Cos(m_Latitude * PI / 180F) *
									Math.Cos(declination * PI / 180F))) - Math.Tan(m_Latitude * PI / 180F) * Math.Tan(declination * PI / 180F);
					// Outside [-1, 1] the sun never crosses that zenith on this day at this
					// latitude, and Acos would give NaN, so false is returned.
					if (hourAngle < -1 || hourAngle > 1) 
					{
						// Invalid range of hour angle.
						return false;
					}

					ha = (float)(Math.Acos(hourAngle) * 180 / PI);
					return true;
				}
			}
			catch ( Exception ex )
			{
				this.Message = ex.ToString();
			}
			return false;
		}

		// Calculate the time offset in minutes used in adjusting the hour angle.
		// This value is used in calculating the solar time in decimal hours from 
		// the local clock time.
		private float CalcTimeOffset()
		{
			try
			{
				float equation = CalcEquationOfTime() / 60.0F;
				// Four minutes of time per degree of longitude, and the UTC offset hours and
				// minutes become minutes with their sign flipped, so the offset is in minutes.
				float timeOffset =  equation - (4 * m_Longitude) + (60 * m_UTCOffsetHours * -1) - m_UTCOffsetMinutes;
				return timeOffset;
			}
			catch ( Exception ex )
			{
				this.Message = ex.ToString();
			}
			return 0f;
		}
		
		// Calculates the angle of the sun below the equator using the day number of the year.
		private float CalcDeclination()
		{
			try
			{
				// The day angle uses day number minus one, so day 1 gives angle 0; CalcIrradiance
				// uses the day number without that subtraction.
				float angle = ((float) (2 * PI) * (m_DayNumber - 1)) / 365.0f;
				// The series gives declination in radians, and the factor 180 / PI returns it in
				// degrees.
				return (float)(180 * (0.006918 - 0.399912 * Math.Cos(angle)
										+ 0.070257 * Math.Sin(angle) - 0.006758 * Math.Cos(2 * angle) + 
										0.000907 * Math.Sin(2 * angle) - 0.002697 * Math.Cos(3 * angle) + 0.00148 * Math.Sin(3 * angle))) / PI;
			}
			catch ( Exception ex )
			{
				this.Message = ex.ToString();
			}
			return 0f;
		}

		// Calculates the decimal hour offset of the sun due to the variation in days.
		private float CalcEquationOfTime()
		{
			try
			{
				float angle = ((float) (2 * PI) * (m_DayNumber - 1)) / 365.0f;
				float eot = (float)(229.18 * (0.000075 + 0.001868 * Math.Cos(angle) - 0.032077 * Math.Sin(angle) -
					(0.014615 * Math.Cos(2 * angle)) - (0.040849 * Math.Sin(2 * angle))));
				// The bracketed series times 229.18 gives minutes, and the multiplication by 60
				// turns it into seconds, so callers divide by 60 to get minutes.
				return eot * 60;
			}
			catch ( Exception ex )
			{
				this.Message = ex.ToString();
			}
			return 0f;
		}
		#endregion
	}
	#endregion
}
