/*
 * Wraps a long reading with the quality kept in the base class. It gives the value arithmetic and
 * comparison with another OInt64, with a long on the left and with an int on the right. Each
 * arithmetic operator returns a new object and passes its OInt64 operands to the base constructor,
 * so the operands themselves are not modified. Equality operators accept null operands, but
 * relational ones read both values directly. Implicit conversions lead to ODouble and OFloat, and
 * explicit ones narrow to Int32 and ushort.
 */
using System;

namespace FensaRa
{
    public class OInt64 : ONumericBase2, IFormattable
    {
        internal long m_Value;
        public OInt64(long Value, ushort OPCQuality) : base(OPCQuality) { m_Value = Value; }
        public OInt64(OInt64 Other) : base(Other.m_opcQuality) { m_Value = Other.m_Value; }
        public OInt64(long Value, OBase Other) : base(Other) { m_Value = Value; }
        public OInt64(long Value, OBase Arg1, OBase Arg2) : base(Arg1, Arg2) { m_Value = Value; }
        public OInt64(long Value) { m_Value = Value; }
        public OInt64() { }

        public override bool Equals(Object obj)
        {
            OInt64 otherObj = obj as OInt64;
            // Comparing with (object)null is a plain reference check, because no OInt64 ==
            // overload takes an object operand.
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
        public void Set(long Value, ushort OPCQuality)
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
            // A value of 5 or -3 gives 0x01, and only 0 gives 0x00.
            byte result = (byte)0x00;
            if (m_Value != 0)
                result = (byte)0x01;
            return result;
        }

        #region IFormattable Members

        /// <summary>
        /// Reached through an IFormattable reference, as when string.Format applies "{0:N0}". When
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
            // A long above 2^24 rounds when widened to float, so 16777217 becomes 16777216. The
            // double in GetDoubleValue is exact up to 2^53.
            return m_Value;
        }
        public override double GetDoubleValue()
        {
            return m_Value;
        }
        public long GetInt64Value()
        {
            return m_Value;
        }
        public static OInt64 operator +(OInt64 Other)
        {
            return new OInt64(Other);
        }

        public static OInt64 operator -(OInt64 Other)
        {
            return new OInt64(-Other.m_Value, Other);
        }

        public static OInt64 operator +(OInt64 Arg1, OInt64 Arg2)
        {
            // In the default unchecked context, long.MaxValue + 1 wraps to long.MinValue.
            return new OInt64(Arg1.m_Value + Arg2.m_Value, Arg1, Arg2);
        }
        public static OInt64 operator -(OInt64 Arg1, OInt64 Arg2)
        {
            return new OInt64(Arg1.m_Value - Arg2.m_Value, Arg1, Arg2);
        }
        public static OInt64 operator *(OInt64 Arg1, OInt64 Arg2)
        {
            return new OInt64(Arg1.m_Value * Arg2.m_Value, Arg1, Arg2);
        }
        public static OInt64 operator /(OInt64 Arg1, OInt64 Arg2)
        {
            // Integer division truncates toward zero, so 7 / 2 gives 3 and -7 / 2 gives -3. A zero
            // divisor throws DivideByZeroException.
            return new OInt64(Arg1.m_Value / Arg2.m_Value, Arg1, Arg2);
        }
        public static bool operator ==(OInt64 Arg1, OInt64 Arg2)
        {
            // Two nulls count as equal and a single null as unequal, so x == null works without
            // reading m_Value.
            if ((object)Arg1 == null)
                return (object)Arg2 == null ? true : false;
            if ((object)Arg2 == null)
                return false;
            return (Arg1.m_Value == Arg2.m_Value);
        }
        public static bool operator !=(OInt64 Arg1, OInt64 Arg2)
        {
            if ((object)Arg1 == null)
                return (object)Arg2 == null ? false : true;
            if ((object)Arg2 == null)
                return true;
            return !(Arg1.m_Value == Arg2.m_Value);
        }
        public static bool operator <(OInt64 Arg1, OInt64 Arg2)
        {
            // Both values are read directly, so a null operand throws NullReferenceException,
            // unlike == and !=.
            return (Arg1.m_Value < Arg2.m_Value);
        }
        public static bool operator >(OInt64 Arg1, OInt64 Arg2)
        {
            return (Arg1.m_Value > Arg2.m_Value);
        }
        public static bool operator <=(OInt64 Arg1, OInt64 Arg2)
        {
            return (Arg1.m_Value <= Arg2.m_Value);
        }
        public static bool operator >=(OInt64 Arg1, OInt64 Arg2)
        {
            return (Arg1.m_Value >= Arg2.m_Value);
        }

        /// <summary>
        /// An int on the left also resolves here, because int widens implicitly to long, so 3 + x
        /// runs as 3L + x. Only Arg2 goes to the base constructor.
        /// </summary>
        public static OInt64 operator +(long Arg1, OInt64 Arg2)
        {
            return new OInt64(Arg1 + Arg2.m_Value, Arg2);
        }
        public static OInt64 operator -(long Arg1, OInt64 Arg2)
        {
            return new OInt64(Arg1 - Arg2.m_Value, Arg2);
        }
        public static OInt64 operator *(long Arg1, OInt64 Arg2)
        {
            return new OInt64(Arg1 * Arg2.m_Value, Arg2);
        }
        public static OInt64 operator /(long Arg1, OInt64 Arg2)
        {
            return new OInt64(Arg1 / Arg2.m_Value, Arg2);
        }
        public static bool operator ==(long Arg1, OInt64 Arg2)
        {
            // A null Arg2 never equals a number.
            return ((object)Arg2 == null) ? false : (Arg1 == Arg2.m_Value);
        }
        public static bool operator !=(long Arg1, OInt64 Arg2)
        {
            return ((object)Arg2 == null) ? true : !(Arg1 == Arg2.m_Value);
        }
        public static bool operator <(long Arg1, OInt64 Arg2)
        {
            return (Arg1 < Arg2.m_Value);
        }
        public static bool operator >(long Arg1, OInt64 Arg2)
        {
            return (Arg1 > Arg2.m_Value);
        }
        public static bool operator <=(long Arg1, OInt64 Arg2)
        {
            return (Arg1 <= Arg2.m_Value);
        }
        public static bool operator >=(long Arg1, OInt64 Arg2)
        {
            return (Arg1 >= Arg2.m_Value);
        }

        /// <summary>
        /// A long on the right matches none of these int overloads. The implicit conversion from
        /// long turns it into an OInt64, and the OInt64 pair operator runs instead.
        /// </summary>
        public static OInt64 operator +(OInt64 Arg1, int Arg2)
        {
            return new OInt64(Arg1.m_Value + Arg2, Arg1);
        }
        public static OInt64 operator -(OInt64 Arg1, int Arg2)
        {
            return new OInt64(Arg1.m_Value - Arg2, Arg1);
        }
        public static OInt64 operator *(OInt64 Arg1, int Arg2)
        {
            return new OInt64(Arg1.m_Value * Arg2, Arg1);
        }
        public static OInt64 operator /(OInt64 Arg1, int Arg2)
        {
            return new OInt64(Arg1.m_Value / Arg2, Arg1);
        }
        public static bool operator ==(OInt64 Arg1, int Arg2)
        {
            return ((object)Arg1 == null) ? false : (Arg1.m_Value == Arg2);
        }
        public static bool operator !=(OInt64 Arg1, int Arg2)
        {
            return ((object)Arg1 == null) ? true : !(Arg1.m_Value == Arg2);
        }
        public static bool operator <(OInt64 Arg1, int Arg2)
        {
            return (Arg1.m_Value < Arg2);
        }
        public static bool operator >(OInt64 Arg1, int Arg2)
        {
            return (Arg1.m_Value > Arg2);
        }
        public static bool operator <=(OInt64 Arg1, int Arg2)
        {
            return (Arg1.m_Value <= Arg2);
        }
        public static bool operator >=(OInt64 Arg1, int Arg2)
        {
            return (Arg1.m_Value >= Arg2);
        }

        /// <summary>
        /// Values beyond 2^53 round to the nearest double. The conversion to OFloat below rounds
        /// beyond 2^24.
        /// </summary>
        public static implicit operator ODouble(OInt64 Arg)
        {
            return new ODouble(Arg.m_Value, Arg);
        }
        public static implicit operator OFloat(OInt64 Arg)
        {
            return new OFloat(Arg.m_Value, Arg);
        }
        public static implicit operator OInt64(long Arg)
        {
            return new OInt64(Arg);
        }
        public static explicit operator Int32(OInt64 Arg)
        {
            // Keeps the low 32 bits in the default unchecked context, so 4294967297 gives 1.
            return (Int32)Arg.m_Value;
        }
        public static explicit operator ushort(OInt64 Arg)
        {
            // Keeps the low 16 bits, so 65537 gives 1 and -1 gives 65535.
            return (ushort)Arg.m_Value;
        }
        public static explicit operator long(OInt64 Arg)
        {
            // A null Arg throws NullReferenceException because m_Value is read without a check.
            return Arg.m_Value;
        }
    }
}
