/*
 * Pairs a 32-bit integer with an OPC quality code kept in the base class, and keeps arithmetic
 * between OInteger values in int rather than in the float operators inherited from ONumericBase2.
 * Operators cover two OInteger values, an int on the left, and an int on the right. Each
 * arithmetic result is a new OInteger whose base constructor receives the OInteger operand or
 * operands. Equality operators cope with null references, while ordering operators dereference
 * both sides. Conversions to OFloat, ODouble and OInt64 are implicit and pass the source along,
 * while casts to int, ushort and long return the bare number.
 */
namespace FensaRa
{
    public class OInteger : ONumericBase2, System.IFormattable
    {
        #region Variables
        internal int m_Value;
        #endregion

        #region Constructors and Destructors
        public OInteger(int Value, ushort OPCQuality) : base(OPCQuality)
        {
            m_Value = Value;
        }
        /// <summary>
        /// Copies number and quality from Other.
        /// </summary>
        public OInteger(OInteger Other) : base(Other.m_opcQuality)
        {
            m_Value = Other.m_Value;
        }
        public OInteger(int Value, OBase Other) : base(Other)
        {
            m_Value = Value;
        }
        public OInteger(int Value, OBase Arg1, OBase Arg2) : base(Arg1, Arg2)
        {
            m_Value = Value;
        }
        /// <summary>
        /// Quality is left to the parameterless base constructor.
        /// </summary>
        public OInteger(int Value)
        {
            m_Value = Value;
        }
        public OInteger()
        {
        }
        #endregion

        #region Object Class Overrides
        public override bool Equals(object obj)
        {
            OInteger Other = (obj as OInteger);
            // Resolves to this class's own != operator, so a null or non-OInteger argument leads
            // to false without touching m_Value.
            if ((OInteger)null != Other)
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
        /// Zeroes the number, then lets the base class reset its state.
        /// </summary>
        public override void Reset()
        {
            m_Value = 0;
            base.Reset();
        }
        /// <summary>
        /// Overwrites value and quality directly, with no check on the code.
        /// </summary>
        public void Set(int Value, ushort OPCQuality)
        {
            m_Value = Value;
            m_opcQuality = OPCQuality;
        }
        public override string ToString()
        {
            if (ILSData.IsQualityOK(m_opcQuality))
            {
                return m_Value.ToString();
            }
            return base.ToString() + " - Insufficient quality.";
        }
        /// <summary>
        /// Any non-zero number, for example -3 or 42, gives 1 and zero gives 0; quality is ignored.
        /// </summary>
        public byte ToBoolByte()
        {
            byte b = 0;
            if (m_Value != 0)
            {
                b = 1;
            }
            return b;
        }
        /// <summary>
        /// Explicit interface member used by IFormattable callers; when quality is rejected, format
        /// and provider play no part.
        /// </summary>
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
        /// Numbers beyond 2^24 in magnitude may round: 16777217 becomes 16777216.
        /// </summary>
        public override float GetFloatValue()
        {
            return m_Value;
        }
        /// <summary>
        /// Every int fits exactly in a double, so this widening never rounds.
        /// </summary>
        public override double GetDoubleValue()
        {
            return m_Value;
        }
        /// <summary>
        /// Returns the raw number even when quality is bad.
        /// </summary>
        public int GetInt32Value()
        {
            return m_Value;
        }

        #region Unary Operators
        public static OInteger operator +(OInteger Other)
        {
            return new OInteger(Other);
        }
        /// <summary>
        /// In an unchecked context, negating int.MinValue gives int.MinValue again.
        /// </summary>
        public static OInteger operator -(OInteger Other)
        {
            return new OInteger(-Other.m_Value, Other);
        }
        #endregion

        #region Arithmetic and Comparison Operators
        /// <summary>
        /// Stays in 32 bits: in an unchecked context 2000000000 + 2000000000 wraps to -294967296
        /// instead of widening to long.
        /// </summary>
        public static OInteger operator +(OInteger Arg1, OInteger Arg2)
        {
            return new OInteger(Arg1.m_Value + Arg2.m_Value, Arg1, Arg2);
        }
        public static OInteger operator -(OInteger Arg1, OInteger Arg2)
        {
            return new OInteger(Arg1.m_Value - Arg2.m_Value, Arg1, Arg2);
        }
        public static OInteger operator *(OInteger Arg1, OInteger Arg2)
        {
            return new OInteger(Arg1.m_Value * Arg2.m_Value, Arg1, Arg2);
        }
        /// <summary>
        /// Truncates toward zero, so -9 / 4 gives -2; a zero divisor throws DivideByZeroException.
        /// </summary>
        public static OInteger operator /(OInteger Arg1, OInteger Arg2)
        {
            return new OInteger(Arg1.m_Value / Arg2.m_Value, Arg1, Arg2);
        }
        /// <summary>
        /// Both null gives true, exactly one null gives false; the object casts stop these tests
        /// from re-entering this operator.
        /// </summary>
        public static bool operator ==(OInteger Arg1, OInteger Arg2)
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
        public static bool operator !=(OInteger Arg1, OInteger Arg2)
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
        /// No null check: a null on either side throws NullReferenceException, as in the other
        /// ordering operators.
        /// </summary>
        public static bool operator <(OInteger Arg1, OInteger Arg2)
        {
            return (Arg1.m_Value < Arg2.m_Value);
        }
        public static bool operator >(OInteger Arg1, OInteger Arg2)
        {
            return (Arg1.m_Value > Arg2.m_Value);
        }
        public static bool operator <=(OInteger Arg1, OInteger Arg2)
        {
            return (Arg1.m_Value <= Arg2.m_Value);
        }
        public static bool operator >=(OInteger Arg1, OInteger Arg2)
        {
            return (Arg1.m_Value >= Arg2.m_Value);
        }

        /// <summary>
        /// The int side has no quality, so only the OInteger operand reaches the base constructor.
        /// </summary>
        public static OInteger operator +(int Arg1, OInteger Arg2)
        {
            return new OInteger(Arg1 + Arg2.m_Value, Arg2);
        }
        public static OInteger operator -(int Arg1, OInteger Arg2)
        {
            return new OInteger(Arg1 - Arg2.m_Value, Arg2);
        }
        public static OInteger operator *(int Arg1, OInteger Arg2)
        {
            return new OInteger(Arg1 * Arg2.m_Value, Arg2);
        }
        public static OInteger operator /(int Arg1, OInteger Arg2)
        {
            return new OInteger(Arg1 / Arg2.m_Value, Arg2);
        }
        /// <summary>
        /// A null OInteger is never equal to an int; != returns true in that case.
        /// </summary>
        public static bool operator ==(int Arg1, OInteger Arg2)
        {
            if (((object)Arg2) != null)
            {
                return (Arg1 == Arg2.m_Value);
            }
            return false;
        }
        public static bool operator !=(int Arg1, OInteger Arg2)
        {
            if (((object)Arg2) != null)
            {
                return !(Arg1 == Arg2.m_Value);
            }
            return true;
        }
        public static bool operator <(int Arg1, OInteger Arg2)
        {
            return (Arg1 < Arg2.m_Value);
        }
        public static bool operator >(int Arg1, OInteger Arg2)
        {
            return (Arg1 > Arg2.m_Value);
        }
        public static bool operator <=(int Arg1, OInteger Arg2)
        {
            return (Arg1 <= Arg2.m_Value);
        }
        public static bool operator >=(int Arg1, OInteger Arg2)
        {
            return (Arg1 >= Arg2.m_Value);
        }

        /// <summary>
        /// Same rules with the int on the right: 32-bit results and only Arg1 passed to the base
        /// constructor.
        /// </summary>
        public static OInteger operator +(OInteger Arg1, int Arg2)
        {
            return new OInteger(Arg1.m_Value + Arg2, Arg1);
        }
        public static OInteger operator -(OInteger Arg1, int Arg2)
        {
            return new OInteger(Arg1.m_Value - Arg2, Arg1);
        }
        public static OInteger operator *(OInteger Arg1, int Arg2)
        {
            return new OInteger(Arg1.m_Value * Arg2, Arg1);
        }
        public static OInteger operator /(OInteger Arg1, int Arg2)
        {
            return new OInteger(Arg1.m_Value / Arg2, Arg1);
        }
        /// <summary>
        /// Null on the left gives false here and true from the matching !=.
        /// </summary>
        public static bool operator ==(OInteger Arg1, int Arg2)
        {
            if (((object)Arg1) != null)
            {
                return (Arg1.m_Value == Arg2);
            }
            return false;
        }
        public static bool operator !=(OInteger Arg1, int Arg2)
        {
            if (((object)Arg1) != null)
            {
                return !(Arg1.m_Value == Arg2);
            }
            return true;
        }
        public static bool operator <(OInteger Arg1, int Arg2)
        {
            return (Arg1.m_Value < Arg2);
        }
        public static bool operator >(OInteger Arg1, int Arg2)
        {
            return (Arg1.m_Value > Arg2);
        }
        public static bool operator <=(OInteger Arg1, int Arg2)
        {
            return (Arg1.m_Value <= Arg2);
        }
        public static bool operator >=(OInteger Arg1, int Arg2)
        {
            return (Arg1.m_Value >= Arg2);
        }
        #endregion

        #region Conversion Operators
        /// <summary>
        /// Exact widening; the source goes to the base constructor.
        /// </summary>
        public static implicit operator ODouble(OInteger Arg)
        {
            return new ODouble(Arg.m_Value, Arg);
        }
        /// <summary>
        /// Implicit even though magnitudes above 2^24 may round.
        /// </summary>
        public static implicit operator OFloat(OInteger Arg)
        {
            return new OFloat(Arg.m_Value, Arg);
        }
        public static implicit operator OInteger(int Arg)
        {
            return new OInteger(Arg);
        }
        /// <summary>
        /// Exact widening to 64 bits that keeps the source for the base constructor, so OInteger
        /// values can join OInt64 arithmetic.
        /// </summary>
        public static implicit operator OInt64(OInteger Arg)
        {
            return new OInt64(Arg.m_Value, Arg);
        }
        public static explicit operator int(OInteger Arg)
        {
            return Arg.m_Value;
        }
        /// <summary>
        /// Keeps the low 16 bits: 70000 becomes 4464 and -1 becomes 65535.
        /// </summary>
        public static explicit operator ushort(OInteger Arg)
        {
            return (ushort)Arg.m_Value;
        }
        /// <summary>
        /// Exact widening that drops the quality.
        /// </summary>
        public static explicit operator long(OInteger Arg)
        {
            return Arg.m_Value;
        }
        #endregion

    }
}
