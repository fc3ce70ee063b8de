/*
 * Static wrappers apply System.Math functions to the ODouble, OFloat, OInteger and OInt64 types,
 * and a few helpers work on plain doubles. Each wrapper reads the operand's m_Value and computes
 * with System.Math. It returns a new object built from the result and from the operand or operands
 * it came from. Most float versions compute in double and cast back. The one-argument Log and
 * Log10 overloads check for positive input themselves. The last methods run CIrradianceCalc on a
 * fresh instance and turn any text it leaves in Message into an ArithmeticException.
 */
using System;

namespace FensaRa
{

	/// <summary>
	/// Class for calculating basic mathematics.
	/// </summary>

	/// <summary>
	/// Wrap the operator types to hide the possibility of NAN and Error.
	/// </summary>
	public class OMath
	{
		#region Operator wrapper methods
		/// <summary>
		/// Every member is static, so an instance carries no state.
		/// </summary>
		public OMath()
		{
		}
        public static ODouble Abs(ODouble Arg)
        {
            return new ODouble(System.Math.Abs(Arg.m_Value), Arg);
        }
        public static OFloat Abs(OFloat Arg)
        {
            return new OFloat(System.Math.Abs(Arg.m_Value), Arg);
        }
        /// <summary>
        /// For OInteger and OInt64, System.Math.Abs throws OverflowException on the type's minimum
        /// value, because its positive counterpart does not fit.
        /// </summary>
        public static OInteger Abs(OInteger Arg)
        {
            return new OInteger(System.Math.Abs(Arg.m_Value), Arg);
        }
        public static OInt64 Abs(OInt64 Arg)
        {
            return new OInt64(System.Math.Abs(Arg.m_Value), Arg);
        }

        public static ODouble Acos(ODouble Arg)
        {
            return new ODouble(System.Math.Acos(Arg.m_Value), Arg);
        }
        /// <summary>
        /// System.Math.Acos returns NaN for inputs outside [-1, 1]; NaN passes through the float
        /// cast unchanged.
        /// </summary>
        public static OFloat Acos(OFloat Arg)
        {
            return new OFloat((float)System.Math.Acos(Arg.m_Value), Arg);
        }

        public static ODouble Asin(ODouble Arg)
        {
            return new ODouble(System.Math.Asin(Arg.m_Value), Arg);
        }

        public static OFloat Asin(OFloat Arg)
        {
            return new OFloat((float)System.Math.Asin(Arg.m_Value), Arg);
        }

        public static ODouble Atan(ODouble Arg)
        {
            return new ODouble(System.Math.Atan(Arg.m_Value), Arg);
        }

        public static OFloat Atan(OFloat Arg)
        {
            return new OFloat((float)System.Math.Atan(Arg.m_Value), Arg);
        }

        /// <summary>
        /// Atan2 takes y first and x second and returns radians in [-pi, pi]; both operands go to
        /// the result.
        /// </summary>
        public static ODouble Atan2(ODouble Arg1, ODouble Arg2)
        {
            return new ODouble(System.Math.Atan2(Arg1.m_Value, Arg2.m_Value), Arg1, Arg2);
        }

        public static OFloat Atan2(OFloat Arg1, OFloat Arg2)
        {
            return new OFloat((float)System.Math.Atan2(Arg1.m_Value, Arg2.m_Value), Arg1, Arg2);
        }

        /// <summary>
        /// Ceiling rounds toward positive infinity, so -1.5 gives -1.
        /// </summary>
        public static ODouble Ceiling(ODouble Arg)
        {
            return new ODouble(System.Math.Ceiling(Arg.m_Value), Arg);
        }

        public static OFloat Ceiling(OFloat Arg)
        {
            return new OFloat((float)System.Math.Ceiling(Arg.m_Value), Arg);
        }

        public static ODouble Cos(ODouble Arg)
        {
            return new ODouble(System.Math.Cos(Arg.m_Value), Arg);
        }

        public static OFloat Cos(OFloat Arg)
        {
            return new OFloat((float)System.Math.Cos(Arg.m_Value), Arg);
        }

        public static ODouble Cosh(ODouble Arg)
        {
            return new ODouble(System.Math.Cosh(Arg.m_Value), Arg);
        }

        public static OFloat Cosh(OFloat Arg)
        {
            return new OFloat((float)System.Math.Cosh(Arg.m_Value), Arg);
        }

        /// <summary>
        /// Large arguments overflow to positive infinity rather than throwing, e.g. Exp(1000).
        /// </summary>
        public static ODouble Exp(ODouble Arg)
        {
            return new ODouble(System.Math.Exp(Arg.m_Value), Arg);
        }

        public static OFloat Exp(OFloat Arg)
        {
            return new OFloat((float)System.Math.Exp(Arg.m_Value), Arg);
        }

        public static ODouble Floor(ODouble Arg)
        {
            return new ODouble(System.Math.Floor(Arg.m_Value), Arg);
        }

        public static OFloat Floor(OFloat Arg)
        {
            return new OFloat((float)System.Math.Floor(Arg.m_Value), Arg);
        }

        /// <summary>
        /// The quotient is rounded to nearest, so 5 and 3 give 5 - 3*2 = -1, not the 2 that the %
        /// operator returns.
        /// </summary>
        public static ODouble IEEERemainder(ODouble Arg1, ODouble Arg2)
        {
            return new ODouble(System.Math.IEEERemainder(Arg1.m_Value, Arg2.m_Value), Arg1, Arg2);
        }

        public static OFloat IEEERemainder(OFloat Arg1, OFloat Arg2)
        {
            return new OFloat((float)System.Math.IEEERemainder(Arg1.m_Value, Arg2.m_Value), Arg1, Arg2);
        }

        public static ODouble Log(ODouble Arg)
        {
            ODouble retval = new ODouble(Double.NaN, Arg);
            // The value is kept as a double for the test and the log, so the result has double
            // precision.
            double value = (double)Arg;
            // Zero, negatives and NaN all fail this test, so the NaN built above is returned with
            // Arg attached.
            if (0.0 < value)
            {
                retval = new ODouble(System.Math.Log(value), Arg);
            }
            return retval;
        }

        public static OFloat Log(OFloat Arg)
        {
            // Unlike the ODouble overload, a non-positive or NaN input returns this
            // default-constructed OFloat, whose value comes from its own constructor.
            OFloat retval = new OFloat();

            float value = (float)Arg;
            if (0.0 < value)
            {
                retval = new OFloat((float)System.Math.Log(value), Arg);
            }
            return retval;
        }

        public static OFloat Log(OFloat Arg, OFloat Base)
        {
            OFloat retval = new OFloat();
            float value = (float)Arg;
            float newBase = (float)Base;
            // No positivity check here: System.Math.Log(a, base) yields NaN for a negative value,
            // a negative base or a base of 1, and only Arg goes to the result, not Base.
            retval = new OFloat((float)System.Math.Log(value, newBase), Arg);
            return retval;
        }

        public static ODouble Log(ODouble Arg, ODouble Base)
        {
            ODouble retval = new ODouble();
            double value = (double)Arg;
            double newBase = (double)Base;
            // As in the float overload, there is no input check and Base is not passed to the
            // result.
            retval = new ODouble(System.Math.Log(value, newBase), Arg);
            return retval;
        }

        /// <summary>
        /// Same NaN on non-positive input as the one-argument ODouble
        /// Log.
        /// </summary>
        public static ODouble Log10(ODouble Arg)
        {
            ODouble retval = new ODouble(Double.NaN, Arg);
            double value = (double)Arg;
            if (0.0 < value)
            {
                retval = new ODouble(System.Math.Log10(value), Arg);
            }
            return retval;
        }

        public static OFloat Log10(OFloat Arg)
        {
            OFloat retval = new OFloat();

            float value = (float)Arg;
            if (0.0 < value)
            {
                // Non-positive input returns the default OFloat, as the one-argument float Log
                // does.
                retval = new OFloat((float)System.Math.Log10(value), Arg);
            }
            return retval;
        }

        public static ODouble Max(ODouble Arg1, ODouble Arg2)
        {
            // Math.Max on doubles returns NaN if either value is NaN; both operands are passed to
            // the result.
            return new ODouble(System.Math.Max(Arg1.m_Value, Arg2.m_Value), Arg1, Arg2);
        }

        public static OFloat Max(OFloat Arg1, OFloat Arg2)
        {
            return new OFloat(System.Math.Max(Arg1.m_Value, Arg2.m_Value), Arg1, Arg2);
        }

        public static OInteger Max(OInteger Arg1, OInteger Arg2)
        {
            return new OInteger(System.Math.Max(Arg1.m_Value, Arg2.m_Value), Arg1, Arg2);
        }

        public static OInt64 Max(OInt64 Arg1, OInt64 Arg2)
        {
            return new OInt64((System.Math.Max(Arg1.m_Value, Arg2.m_Value)), Arg1, Arg2);
        }

        public static ODouble Min(ODouble Arg1, ODouble Arg2)
        {
            return new ODouble(System.Math.Min(Arg1.m_Value, Arg2.m_Value), Arg1, Arg2);
        }

        public static OFloat Min(OFloat Arg1, OFloat Arg2)
        {
            return new OFloat(System.Math.Min(Arg1.m_Value, Arg2.m_Value), Arg1, Arg2);
        }

        public static OInteger Min(OInteger Arg1, OInteger Arg2)
        {
            return new OInteger(System.Math.Min(Arg1.m_Value, Arg2.m_Value), Arg1, Arg2);
        }

        public static OInt64 Min(OInt64 Arg1, OInt64 Arg2)
        {
            return new OInt64(System.Math.Min(Arg1.m_Value, Arg2.m_Value), Arg1, Arg2);
        }

        public static ODouble Pow(ODouble Arg1, ODouble Arg2)
        {
            // Pow follows System.Math rules: a negative base with a fractional exponent gives NaN,
            // and Pow(0, -1) gives positive infinity.
            return new ODouble(System.Math.Pow(Arg1.m_Value, Arg2.m_Value), Arg1, Arg2);
        }

        public static OFloat Pow(OFloat Arg1, OFloat Arg2)
        {
            return new OFloat((float)System.Math.Pow(Arg1.m_Value, Arg2.m_Value), Arg1, Arg2);
        }

        public static ODouble Round(ODouble Arg)
        {
            // Midpoints round to the even neighbour by default, so 2.5 gives 2 and 3.5 gives 4.
            return new ODouble(System.Math.Round(Arg.m_Value), Arg);
        }

        public static OFloat Round(OFloat Arg)
        {
            return new OFloat((float)System.Math.Round(Arg.m_Value), Arg);
        }

        public static ODouble Round(ODouble Arg, int decimals)
        {
            // decimals must be from 0 to 15, otherwise System.Math.Round throws
            // ArgumentOutOfRangeException.
            return new ODouble(System.Math.Round(Arg.m_Value, decimals), Arg);
        }

        public static OFloat Round(OFloat Arg, int decimals)
        {
            return new OFloat((float)System.Math.Round(Arg.m_Value, decimals), Arg);
        }

        public static ODouble Sign(ODouble Arg)
        {
            // Sign yields -1, 0 or 1 as an int, stored back as the argument's type; the double
            // overload throws ArithmeticException for NaN.
            return new ODouble(System.Math.Sign(Arg.m_Value), Arg);
        }

        public static OFloat Sign(OFloat Arg)
        {
            return new OFloat(System.Math.Sign(Arg.m_Value), Arg);
        }

        public static OInteger Sign(OInteger Arg)
        {
            return new OInteger(System.Math.Sign(Arg.m_Value), Arg);
        }

        public static OInt64 Sign(OInt64 Arg)
        {
            // The long is converted to double to use the double overload; no long converts to NaN,
            // so that exception cannot arise here.
            return new OInt64(System.Math.Sign((Double)Arg.m_Value), Arg);
        }

        public static ODouble Sin(ODouble Arg)
        {
            return new ODouble(System.Math.Sin(Arg.m_Value), Arg);
        }

        public static OFloat Sin(OFloat Arg)
        {
            return new OFloat((float)System.Math.Sin(Arg.m_Value), Arg);
        }

        public static ODouble Sinh(ODouble Arg)
        {
            return new ODouble(System.Math.Sinh(Arg.m_Value), Arg);
        }

        public static OFloat Sinh(OFloat Arg)
        {
            return new OFloat((float)System.Math.Sinh(Arg.m_Value), Arg);
        }

        public static ODouble Sqrt(ODouble Arg)
        {
            // Negative input gives NaN.
            return new ODouble(System.Math.Sqrt(Arg.m_Value), Arg);
        }

        public static OFloat Sqrt(OFloat Arg)
        {
            return new OFloat((float)System.Math.Sqrt(Arg.m_Value), Arg);
        }

        public static ODouble Tan(ODouble Arg)
        {
            // Input is in radians; near odd multiples of pi/2 the result is very large but finite.
            return new ODouble(System.Math.Tan(Arg.m_Value), Arg);
        }

        public static OFloat Tan(OFloat Arg)
        {
            return new OFloat((float)System.Math.Tan(Arg.m_Value), Arg);
        }

        public static ODouble Tanh(ODouble Arg)
        {
            return new ODouble(System.Math.Tanh(Arg.m_Value), Arg);
        }

        public static OFloat Tanh(OFloat Arg)
        {
            return new OFloat((float)System.Math.Tanh(Arg.m_Value), Arg);
        }

        /// <summary>
        /// Returns the one of two redundant tags whose quality compares higher; tag1 on a tie.
        /// </summary>
        public static T RedundantSource<T>(T tag1, T tag2) where T : OBase
        {
            // A null tag throws NullReferenceException here.
            ushort q1 = tag1.Quality();
            ushort q2 = tag2.Quality();
            int result = ILSData.CompareQualities(q1, q2);

            // Any non-negative comparison result keeps tag1; only a negative one switches to tag2.
            if (0 <= result)
            {
                return tag1;
            }
            return tag2;
        }

        public static double kW(double current, double vmag, double powerfactor)
        {
            // Product of the three arguments divided by 100, e.g. 10, 400 and 90 give 3600.
            return current * vmag * powerfactor / 100;
        }
        public static double MVA(double power, double var)
        {
            // Root of the sum of squares: 3 and 4 give 5.
            return System.Math.Sqrt(power*power + var*var);
        }

		public static float CalcAirMass(float latitude, int dayNumber)
		{
			// Longitude, UTC offset and local time are all zero, so solar time is only the
			// equation of time and the hour angle comes out near -180 degrees; the result depends
			// on latitude and day number alone.
			CIrradianceCalc irrad = new CIrradianceCalc(latitude, 0, 0, 0, 0, 0, 0, dayNumber);
			float airMass = irrad.CalcAirMass();
			// A fresh instance starts with an empty Message, so any text means one of its catch
			// blocks ran; that text becomes the exception message.
			if (!String.IsNullOrEmpty(irrad.Message))
				throw new System.ArithmeticException(irrad.Message);
			return airMass;
		}
		public static float CalcIrradiance(float latitude, float longitude, int utcOffetHours, int utcOffsetMinutes, 
			int localHours, int localMinutes, int localSeconds, int dayNumber)
		{
			CIrradianceCalc irrad = new CIrradianceCalc(latitude, longitude, utcOffetHours, 
				utcOffsetMinutes, localHours, localMinutes, 
				localSeconds, dayNumber);
			float irradiance = irrad.CalcIrradiance();
			if (!String.IsNullOrEmpty(irrad.Message))
				throw new System.ArithmeticException(irrad.Message);
			return irradiance;

		}

		public static float CalcSunriseTime(float latitude, float longitude, int utcOffsetHours, int utcOffsetMinutes, 
			int dayNumber)
		{
			// Local time is zero because the sunrise and sunset paths read only location, UTC
			// offset and day number.
			CIrradianceCalc irrad = new CIrradianceCalc(latitude, longitude, utcOffsetHours,
				utcOffsetMinutes, 0, 0, 0, dayNumber);
			// A day without sunrise returns -1 without setting Message, so it does not become an
			// exception.
			float time = irrad.CalcSunriseTime();
			if (!String.IsNullOrEmpty(irrad.Message))
				throw new System.ArithmeticException(irrad.Message);
			return time;
		}
		public static float CalcSunsetTime(float latitude, float longitude, int utcOffsetHours, int utcOffsetMinutes, 
			int dayNumber)
		{
			CIrradianceCalc irrad = new CIrradianceCalc(latitude, longitude, utcOffsetHours,
				utcOffsetMinutes, 0, 0, 0, dayNumber);
			float time = irrad.CalcSunsetTime();
			if (!String.IsNullOrEmpty(irrad.Message))
				throw new System.ArithmeticException(irrad.Message);
			return time;
		}
		#endregion
	}
}
