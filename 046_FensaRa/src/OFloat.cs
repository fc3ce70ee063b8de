/*
 * Pairs a float with an OPC quality code kept in the base class, following the same pattern as the
 * other numeric wrappers. OFloat declares no binary operators of its own. Arithmetic and
 * comparison between OFloat values therefore go through ONumericBase2, which reads both sides with
 * GetFloatValue and returns new OFloat objects. Equals and hashing use the stored number alone.
 * ToString shows the number only when ILSData.IsQualityOK accepts the quality.
 */
namespace FensaRa
{
    public class OFloat : ONumericBase2, System.IFormattable
    {
        #region Variables
        internal float m_Value;
        #endregion

        #region Constructors and Destructors
        public OFloat(float Value, ushort OPCQuality) : base(OPCQuality)
        {
            m_Value = Value;
        }
        public OFloat(OFloat Other) : base(Other.m_opcQuality)
        {
            m_Value = Other.m_Value;
        }
        public OFloat(float Value, OBase Other) : base(Other)
        {
            m_Value = Value;
        }
        public OFloat(float Value, OBase Arg1, OBase Arg2) : base(Arg1, Arg2)
        {
            m_Value = Value;
        }
        /// <summary>
        /// Quality is left to the parameterless base constructor.
        /// </summary>
        public OFloat(float Value)
        {
            m_Value = Value;
        }
        public OFloat()
        {
        }
        #endregion

        #region Object Class Overrides
        public override bool Equals(object obj)
        {
            OFloat Other = (obj as OFloat);
            // With a null left side, the ONumericBase2 != operator returns true exactly when Other
            // is not null. This test therefore skips the comparison for null and for objects that
            // are not OFloat.
            if ((OFloat)null != Other)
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
        /// Clears the number before the base class resets its own state.
        /// </summary>
        public override void Reset()
        {
            m_Value = 0;
            base.Reset();
        }
        /// <summary>
        /// Copies value and quality from other in place, keeping this object's identity; a null
        /// argument throws NullReferenceException.
        /// </summary>
        public void Set(OFloat other)
        {
            this.m_Value = other.m_Value;
            this.m_opcQuality = other.m_opcQuality;
        }
        public void Set(float Value, ushort OPCQuality)
        {
            m_Value = Value;
            m_opcQuality = OPCQuality;
        }
        /// <summary>
        /// Only the number is shown when the quality check passes; otherwise the base text gets a
        /// suffix.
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
        /// Unlike the other wrappers, this IFormattable member is public, so callers can pass a
        /// format string directly; on bad quality, format and provider are ignored.
        /// </summary>
        public string ToString(string format, System.IFormatProvider formatProvider)
        {
            if (ILSData.IsQualityOK(m_opcQuality))
            {
                return m_Value.ToString(format, formatProvider);
            }
            return base.ToString() + " - Insufficient quality.";
        }
        #endregion

        #region Unary Operators
        public static OFloat operator +(OFloat Other)
        {
            return new OFloat(Other);
        }
        /// <summary>
        /// The negated number goes with the operand Other to the base constructor.
        /// </summary>
        public static OFloat operator -(OFloat Other)
        {
            return new OFloat(-Other.m_Value, Other);
        }
        #endregion

        public override float GetFloatValue()
        {
            return m_Value;
        }
        /// <summary>
        /// Widening is exact but exposes the binary value: 0.1f yields 0.100000001490116... rather
        /// than 0.1.
        /// </summary>
        public override double GetDoubleValue()
        {
            return m_Value;
        }

        #region Conversion Operators
        /// <summary>
        /// Implicit because every float fits exactly in a double; the source object goes to the
        /// base constructor.
        /// </summary>
        public static implicit operator ODouble(OFloat Arg)
        {
            return new ODouble(Arg.m_Value, Arg);
        }
        public static explicit operator OInteger(OFloat Arg)
        {
            // Truncates toward zero, so 2.7f becomes 2 and -2.7f becomes -2.
            return new OInteger((int)Arg.m_Value, Arg);
        }
        public static implicit operator OFloat(float Arg)
        {
            return new OFloat(Arg);
        }
        /// <summary>
        /// Returns the bare number without the quality; null throws NullReferenceException.
        /// </summary>
        public static explicit operator float(OFloat Arg)
        {
            return Arg.m_Value;
        }
        #endregion

    }
}
