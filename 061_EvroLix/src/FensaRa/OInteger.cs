/*
 * Wraps an int reading with the quality kept in the base class. It gives the value arithmetic and
 * comparison with another OInteger and with a plain int on either side. Each arithmetic operator
 * builds a new object and passes its OInteger operands to the base constructor, so the operands
 * are not modified. Equality operators accept null operands, while relational ones read both
 * values directly. Implicit conversions widen to ODouble, OFloat and OInt64, and explicit ones
 * give Int32, ushort and long.
 */
using System;

namespace FensaRa
{
    public class OInteger : ONumericBase2, IFormattable
    {
        internal int m_Value;
        public OInteger(int Value, ushort OPCQuality) : base (OPCQuality) { m_Value = Value; }
        public OInteger(OInteger Other) : base (Other.m_opcQuality) { m_Value = Other.m_Value; }
        public OInteger(Int32 Value, OBase Other) : base (Other) { m_Value = Value; }
        public OInteger(Int32 Value, OBase Arg1, OBase Arg2) : base (Arg1, Arg2) { m_Value = Value; }
        public OInteger(Int32 Value) { m_Value = Value; }
        public OInteger() { }

        public override bool Equals(Object obj)
        {
            OInteger otherObj = obj as OInteger;
            // Comparing with (object)null is a reference check, because no OInteger == overload
            // takes an object operand. Only the value is compared, so quality does not affect
            // equality.
            if (otherObj == (object)null)
                return false;
            return m_Value == otherObj.m_Value;
        }
        public override Int32 GetHashCode()
        {
            return m_Value.GetHashCode();
        }
        public override void Reset()
        {
            m_Value = 0;
            base.Reset();
        }
        public void Set(Int32 Value, ushort OPCQuality)
        {
            m_Value = Value;
            m_opcQuality = OPCQuality;
        }

        public override String ToString()
        {
            if (ILSData.IsQualityOK(m_opcQuality))
                return m_Value.ToString();
            else return base.ToString() + " - Insufficient quality.";
        }

        /// <returns>0x00 if Instance has a zero value else 0x01</returns>
        public byte ToBoolByte()
        {
            byte result = (byte)0x00;
            // A value of 5 or -3 gives 0x01, and only 0 gives 0x00.
            if (m_Value != 0)
                result = (byte)0x01;
            return result;
        }

        #region IFormattable Members

        /// <summary>
        /// Reached through an IFormattable reference, as when string.Format applies "{0:D4}". When
        /// the quality fails, format and formatProvider are ignored.
        /// </summary>
        String IFormattable.ToString(String format, System.IFormatProvider formatProvider)
        {
            if (ILSData.IsQualityOK(m_opcQuality))
                return m_Value.ToString(format, formatProvider);
            else return base.ToString() + " - Insufficient quality.";
        }

        #endregion

        public override float GetFloatValue()
        {
            // An int above 2^24 rounds when widened to float, so 16777217 becomes 16777216. Every
            // int fits exactly in the double returned by GetDoubleValue.
            return m_Value;
        }
        public override double GetDoubleValue()
        {
            return m_Value;
        }
        public Int32 GetInt32Value()
        {
            return m_Value;
        }
        public static OInteger operator + (OInteger Other)
        {
            return new OInteger(Other);
        }

        public static OInteger operator -(OInteger Other)
        {
            // In the default unchecked context, negating int.MinValue gives int.MinValue again.
            return new OInteger(-Other.m_Value, Other);
        }
        
        public static OInteger operator + (OInteger Arg1, OInteger Arg2)
        {
            // In the default unchecked context, int.MaxValue + 1 wraps to int.MinValue rather than
            // widening.
            return new OInteger(Arg1.m_Value + Arg2.m_Value, Arg1, Arg2);
        }
        public static OInteger operator - (OInteger Arg1, OInteger Arg2)
        {
            return new OInteger(Arg1.m_Value - Arg2.m_Value, Arg1, Arg2);
        }
        public static OInteger operator * (OInteger Arg1, OInteger Arg2)
        {
            // Overflow wraps as well, so 65536 * 65536 gives 0 in an unchecked context.
            return new OInteger(Arg1.m_Value * Arg2.m_Value, Arg1, Arg2);
        }
        public static OInteger operator / (OInteger Arg1, OInteger Arg2) 
        {
            // Integer division truncates toward zero, so 7 / 2 gives 3 and -7 / 2 gives -3. A zero
            // divisor throws DivideByZeroException.
            return new OInteger(Arg1.m_Value / Arg2.m_Value, Arg1, Arg2);
        }
        public static bool operator == (OInteger Arg1, OInteger Arg2) 
        {
            // Two nulls count as equal and a single null as unequal, so x == null works without
            // reading m_Value.
            if ((object)Arg1 == null)
                return (object)Arg2 == null ? true : false;
            if ((object)Arg2 == null)
                return false;
            return (Arg1.m_Value == Arg2.m_Value);
        }
        public static bool operator != (OInteger Arg1, OInteger Arg2) 
        {
            if ((object)Arg1 == null)
                return (object)Arg2 == null ? false : true;
            if ((object)Arg2 == null)
                return true;
            return !(Arg1.m_Value == Arg2.m_Value);
        }
        public static bool operator < (OInteger Arg1, OInteger Arg2)
        {
            // Both values are read directly, so a null operand throws NullReferenceException,
            // unlike == and !=.
            return (Arg1.m_Value < Arg2.m_Value);
        }
        public static bool operator > (OInteger Arg1, OInteger Arg2)
        {
            return (Arg1.m_Value > Arg2.m_Value);
        }
        public static bool operator <= (OInteger Arg1, OInteger Arg2)
        {
            return (Arg1.m_Value <= Arg2.m_Value);
        }
        public static bool operator >= (OInteger Arg1, OInteger Arg2)
        {
            return (Arg1.m_Value >= Arg2.m_Value);
        }

        public static OInteger operator + (int Arg1, OInteger Arg2)
        {
            // Lets a literal lead, as in 3 + x. Only Arg2 goes to the base constructor, since the
            // int has no quality.
            return new OInteger(Arg1 + Arg2.m_Value, Arg2);
        }
        public static OInteger operator - (int Arg1, OInteger Arg2)
        {
            return new OInteger(Arg1 - Arg2.m_Value, Arg2);
        }
        public static OInteger operator * (int Arg1, OInteger Arg2)
        {
            return new OInteger(Arg1 * Arg2.m_Value, Arg2);
        }
        public static OInteger operator / (int Arg1, OInteger Arg2) 
        {
            return new OInteger(Arg1 / Arg2.m_Value, Arg2);
        }
        public static bool operator == (int Arg1, OInteger Arg2) 
        {
            // A null Arg2 never equals a number.
            return ((object)Arg2 == null) ? false : (Arg1 == Arg2.m_Value);
        }
        public static bool operator != (int Arg1, OInteger Arg2) 
        {
            return ((object)Arg2 == null) ? true : !(Arg1 == Arg2.m_Value);
        }
        public static bool operator < (int Arg1, OInteger Arg2)
        {
            return (Arg1 < Arg2.m_Value);
        }
        public static bool operator > (int Arg1, OInteger Arg2)
        {
            return (Arg1 > Arg2.m_Value);
        }
        public static bool operator <= (int Arg1, OInteger Arg2)
        {
            return (Arg1 <= Arg2.m_Value);
        }
        public static bool operator >= (int Arg1, OInteger Arg2)
        {
            return (Arg1 >= Arg2.m_Value);
        }

        public static OInteger operator + (OInteger Arg1, int Arg2)
        {
            // Chosen for x + 1 and for x += 1. The compound form rebinds x to the new object
            // instead of changing the old one, so other references to it keep the earlier value.
            return new OInteger(Arg1.m_Value + Arg2, Arg1);
        }
        public static OInteger operator - (OInteger Arg1, int Arg2)
        {
            return new OInteger(Arg1.m_Value - Arg2, Arg1);
        }
        public static OInteger operator * (OInteger Arg1, int Arg2)
        {
            return new OInteger(Arg1.m_Value * Arg2, Arg1);
        }
        public static OInteger operator / (OInteger Arg1, int Arg2) 
        {
            // x / 0 throws DivideByZeroException, as in the pair operator.
            return new OInteger(Arg1.m_Value / Arg2, Arg1);
        }
        public static bool operator == (OInteger Arg1, int Arg2) 
        {
            // With a null Arg1, x == 0 is false and x != 0 is true.
            return ((object)Arg1 == null) ? false : (Arg1.m_Value == Arg2);
        }
        public static bool operator != (OInteger Arg1, int Arg2) 
        {
            return ((object)Arg1 == null) ? true : !(Arg1.m_Value == Arg2);
        }
        public static bool operator < (OInteger Arg1, int Arg2)
        {
            return (Arg1.m_Value < Arg2);
        }
        public static bool operator > (OInteger Arg1, int Arg2)
        {
            return (Arg1.m_Value > Arg2);
        }
        public static bool operator <= (OInteger Arg1, int Arg2)
        {
            return (Arg1.m_Value <= Arg2);
        }
        public static bool operator >= (OInteger Arg1, int Arg2)
        {
            return (Arg1.m_Value >= Arg2);
        }

        public static implicit operator ODouble (OInteger Arg)
        {
	        return new ODouble(Arg.m_Value, Arg);
        }
        public static implicit operator OFloat (OInteger Arg)
        {
	        return new OFloat(Arg.m_Value, Arg);
        }
        public static implicit operator OInteger (Int32 Arg)
        {
            return new OInteger(Arg);
        }
        public static implicit operator OInt64(OInteger Arg)
        {
            // Widening is exact. It also lets an OInt64 y and an OInteger x combine: y + x
            // converts x and runs the OInt64 pair operator, which yields an OInt64.
            return new OInt64(Arg.m_Value, Arg);
        }
        public static explicit operator Int32 (OInteger Arg)
        {
	        return Arg.m_Value;
        }
        public static explicit operator ushort(OInteger Arg)
        {
            // Keeps the low 16 bits, so 70000 gives 4464 and -1 gives 65535.
            return (ushort)Arg.m_Value;
        }
        public static explicit operator long(OInteger Arg)
        {
            // Widening to long is exact. A null Arg throws NullReferenceException.
            return Arg.m_Value;
        }
    }
}
