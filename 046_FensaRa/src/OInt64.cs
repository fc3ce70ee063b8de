/*
 * Pairs a 64-bit integer with an OPC quality code kept in the base class, and gives it integer
 * arithmetic and comparison that stay in Int64 instead of falling back to the float operators of
 * ONumericBase2. Operators accept two OInt64 values, an Int64 on the left, or an int on the right.
 * Each arithmetic result is a new OInt64 whose base constructor receives the OInt64 operand or
 * operands. The == and != operators handle null references explicitly, while the ordering
 * operators do not. Conversions widen implicitly to OFloat and ODouble and narrow to int and
 * ushort only by explicit cast.
 */
using System;

namespace FensaRa
{
    public class OInt64 : ONumericBase2, System.IFormattable
    {
        #region Variables
        internal Int64 m_Value;
        #endregion

        #region Constructors and Destructors
        public OInt64(Int64 Value, ushort OPCQuality) : base(OPCQuality)
        {
            m_Value = Value;
        }
        /// <summary>
        /// Copies both number and quality from Other.
        /// </summary>
        public OInt64(OInt64 Other) : base(Other.m_opcQuality)
        {
            m_Value = Other.m_Value;
        }
        public OInt64(Int64 Value, OBase Other) : base(Other)
        {
            m_Value = Value;
        }
        public OInt64(Int64 Value, OBase Arg1, OBase Arg2) : base(Arg1, Arg2)
        {
            m_Value = Value;
        }
        /// <summary>
        /// Quality is whatever the parameterless base constructor leaves.
        /// </summary>
        public OInt64(Int64 Value)
        {
            m_Value = Value;
        }
        public OInt64()
        {
        }
        #endregion

        #region Object Class Overrides
        public override bool Equals(object obj)
        {
            OInt64 Other = (obj as OInt64);
            // Resolves to this class's own != operator, which returns true when the left side is
            // null and Other is not. Null and non-OInt64 arguments therefore give false.
            if ((OInt64)null != Other)
            {
                return (this.m_Value == Other.m_Value);
            }
            return false;
        }
        public override int GetHashCode()
        {
            return this.m_Value.GetHashCode();
        }
        /// <summary>
        /// Clears the number before the base class resets its state.
        /// </summary>
        public override void Reset()
        {
            m_Value = 0;
            base.Reset();
        }
        public void Set(Int64 Value, ushort OPCQuality)
        {
            m_Value = Value;
            m_opcQuality = OPCQuality;
        }
        /// <summary>
        /// Quality decides whether the number or the base text with a suffix is returned.
        /// </summary>
        public override string ToString()
        {
            if (ILSData.IsQualityOK(m_opcQuality))
            {
                return m_Value.ToString();
            }
            return base.ToString() + " - Insufficient quality.";
        }
        /// <summary>
        /// Gives 1 for any non-zero number, negatives included, so -5 gives 1; gives 0 for zero.
        /// Quality is not consulted.
        /// </summary>
        public byte ToBoolByte()
        {
            byte b = 0;
            if (m_Value != 0L)
            {
                b = 1;
            }
            return b;
        }
        string System.IFormattable.ToString(string format, System.IFormatProvider formatProvider)
        {
            if (ILSData.IsQualityOK(m_opcQuality))
            {
                return m_Value.ToString(format, formatProvider);
            }
            return base.ToString() + " - Insufficient quality.";
        }
        #endregion

        /// <summary>
        /// A float keeps about 24 significant bits, so 16777217 becomes 16777216, and larger
        /// numbers lose more low digits.
        /// </summary>
        public override float GetFloatValue()
        {
            return m_Value;
        }
        /// <summary>
        /// A double holds integers exactly only up to 2^53 in magnitude; larger numbers round.
        /// </summary>
        public override double GetDoubleValue()
        {
            return m_Value;
        }
        /// <summary>
        /// Returns the raw number regardless of quality.
        /// </summary>
        public Int64 GetInt64Value()
        {
            return m_Value;
        }

        #region Unary Operators
        public static OInt64 operator +(OInt64 Other)
        {
            return new OInt64(Other);
        }
        /// <summary>
        /// In an unchecked context, negating Int64.MinValue gives Int64.MinValue again.
        /// </summary>
        public static OInt64 operator -(OInt64 Other)
        {
            return new OInt64(-Other.m_Value, Other);
        }
        #endregion

        #region Arithmetic and Comparison Operators
        /// <summary>
        /// Computed in Int64; in an unchecked context overflow wraps, so Int64.MaxValue + 1 gives
        /// Int64.MinValue. Both operands go to the base constructor.
        /// </summary>
        public static OInt64 operator +(OInt64 Arg1, OInt64 Arg2)
        {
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
        /// <summary>
        /// Integer division truncates toward zero, so 7 / 2 gives 3 and -7 / 2 gives -3; a zero
        /// divisor throws DivideByZeroException.
        /// </summary>
        public static OInt64 operator /(OInt64 Arg1, OInt64 Arg2)
        {
            return new OInt64(Arg1.m_Value / Arg2.m_Value, Arg1, Arg2);
        }
        /// <summary>
        /// Two nulls are equal, and null against an object is unequal. The casts to object keep
        /// these null tests from calling this operator recursively.
        /// </summary>
        public static bool operator ==(OInt64 Arg1, OInt64 Arg2)
        {
            if (((object)Arg1) == null)
            {
                return ((object)Arg2) == null;
            }
            else if (((object)Arg2) != null)
            {
                return (Arg1.m_Value == Arg2.m_Value);
            }
            return false;
        }
        public static bool operator !=(OInt64 Arg1, OInt64 Arg2)
        {
            if (((object)Arg1) == null)
            {
                return !(((object)Arg2) == null);
            }
            else if (((object)Arg2) != null)
            {
                return !(Arg1.m_Value == Arg2.m_Value);
            }
            return true;
        }
        /// <summary>
        /// There is no null check, so a null operand throws NullReferenceException; the same holds
        /// for the other ordering operators.
        /// </summary>
        public static bool operator <(OInt64 Arg1, OInt64 Arg2)
        {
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
        /// Only the OInt64 operand goes to the base constructor, since the Int64 carries no
        /// quality.
        /// </summary>
        public static OInt64 operator +(Int64 Arg1, OInt64 Arg2)
        {
            return new OInt64(Arg1 + Arg2.m_Value, Arg2);
        }
        public static OInt64 operator -(Int64 Arg1, OInt64 Arg2)
        {
            return new OInt64(Arg1 - Arg2.m_Value, Arg2);
        }
        public static OInt64 operator *(Int64 Arg1, OInt64 Arg2)
        {
            return new OInt64(Arg1 * Arg2.m_Value, Arg2);
        }
        public static OInt64 operator /(Int64 Arg1, OInt64 Arg2)
        {
            return new OInt64(Arg1 / Arg2.m_Value, Arg2);
        }
        /// <summary>
        /// A null OInt64 never equals a number, so == gives false here and != gives true.
        /// </summary>
        public static bool operator ==(Int64 Arg1, OInt64 Arg2)
        {
            if (((object)Arg2) != null)
            {
                return (Arg1 == Arg2.m_Value);
            }
            return false;
        }
        public static bool operator !=(Int64 Arg1, OInt64 Arg2)
        {
            if (((object)Arg2) != null)
            {
                return !(Arg1 == Arg2.m_Value);
            }
            return true;
        }
        public static bool operator <(Int64 Arg1, OInt64 Arg2)
        {
            return (Arg1 < Arg2.m_Value);
        }
        public static bool operator >(Int64 Arg1, OInt64 Arg2)
        {
            return (Arg1 > Arg2.m_Value);
        }
        public static bool operator <=(Int64 Arg1, OInt64 Arg2)
        {
            return (Arg1 <= Arg2.m_Value);
        }
        public static bool operator >=(Int64 Arg1, OInt64 Arg2)
        {
            return (Arg1 >= Arg2.m_Value);
        }

        /// <summary>
        /// The int is widened to Int64 first, so 5000000000 plus 1 gives 5000000001 with no 32-bit
        /// overflow.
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
        /// <summary>
        /// A null left side gives false here and true from !=, matching the Int64-on-the-left
        /// forms.
        /// </summary>
        public static bool operator ==(OInt64 Arg1, int Arg2)
        {
            if (((object)Arg1) != null)
            {
                return (Arg1.m_Value == Arg2);
            }
            return false;
        }
        public static bool operator !=(OInt64 Arg1, int Arg2)
        {
            if (((object)Arg1) != null)
            {
                return !(Arg1.m_Value == Arg2);
            }
            return true;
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
        #endregion

        #region Conversion Operators
        /// <summary>
        /// Implicit even though numbers above 2^53 round in a double; the source object goes to the
        /// base constructor.
        /// </summary>
        public static implicit operator ODouble(OInt64 Arg)
        {
            return new ODouble(Arg.m_Value, Arg);
        }
        /// <summary>
        /// Implicit even though numbers above 2^24 round in a float.
        /// </summary>
        public static implicit operator OFloat(OInt64 Arg)
        {
            return new OFloat(Arg.m_Value, Arg);
        }
        public static implicit operator OInt64(Int64 Arg)
        {
            return new OInt64(Arg);
        }
        /// <summary>
        /// In an unchecked context only the low 32 bits survive, so 4294967297 becomes 1; quality
        /// is dropped.
        /// </summary>
        public static explicit operator int(OInt64 Arg)
        {
            return (int)Arg.m_Value;
        }
        /// <summary>
        /// Only the low 16 bits survive, so 65537 becomes 1 and -1 becomes 65535.
        /// </summary>
        public static explicit operator ushort(OInt64 Arg)
        {
            return (ushort)Arg.m_Value;
        }
        public static explicit operator long(OInt64 Arg)
        {
            return Arg.m_Value;
        }
        #endregion

    }
}
