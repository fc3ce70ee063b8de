/*
 * Pairs a double with an OPC quality code held in the base class, so the number carries its
 * quality with it. There are three ways to set the quality: pass it directly, copy it from another
 * ODouble, or hand one or two source objects to the base constructor. Equals and GetHashCode look
 * only at the stored number. Text output shows the number only when ILSData.IsQualityOK accepts
 * the quality. The narrowing conversions to OFloat and OInteger pass the source object on to the
 * base constructor of the new object.
 */
namespace FensaRa
{
    public class ODouble : ONumericBase1, System.IFormattable
    {
        #region Variables
        internal double m_Value;
        #endregion

        #region Constructors and Destructors
        public ODouble(double Value, ushort OPCQuality) : base(OPCQuality)
        {
            m_Value = Value;
        }
        /// <summary>
        /// Copies both the number and the quality code field, so the new object starts with the
        /// same quality as Other.
        /// </summary>
        public ODouble(ODouble Other) : base(Other.m_opcQuality)
        {
            m_Value = Other.m_Value;
        }
        public ODouble(double Value, OBase Other) : base(Other)
        {
            m_Value = Value;
        }
        public ODouble(double Value, OBase Arg1, OBase Arg2) : base(Arg1, Arg2)
        {
            m_Value = Value;
        }
        /// <summary>
        /// Quality is left to whatever the parameterless base constructor sets.
        /// </summary>
        public ODouble(double Value)
        {
            m_Value = Value;
        }
        public ODouble()
        {
        }
        #endregion

        #region Object Class Overrides
        /// <summary>
        /// Quality is ignored, so equal numbers with different quality compare equal; null or any
        /// object that is not an ODouble gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            ODouble Other = (obj as ODouble);
            if ((ODouble)null != Other)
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
        /// The number is cleared first, then the base class resets its own state.
        /// </summary>
        public override void Reset()
        {
            m_Value = 0;
            base.Reset();
        }
        /// <summary>
        /// Writes both fields directly without checking the quality code.
        /// </summary>
        public void Set(double Value, ushort OPCQuality)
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
        /// Explicit interface member, reached only through IFormattable, for example by composite
        /// formatting with a format specifier; when the quality check fails, format and provider
        /// are ignored.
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

        #region Unary Operators
        /// <summary>
        /// Returns a fresh copy rather than the operand itself, so a later Set or Reset on one
        /// leaves the other unchanged.
        /// </summary>
        public static ODouble operator +(ODouble Other)
        {
            return new ODouble(Other);
        }
        public static ODouble operator -(ODouble Other)
        {
            return new ODouble(-Other.m_Value, Other);
        }
        #endregion

        public override double GetDoubleValue()
        {
            return m_Value;
        }

        #region Conversion Operators
        public static explicit operator OFloat(ODouble Arg)
        {
            // Rounds to the nearest float; doubles beyond float range become infinity.
            return new OFloat((float)Arg.m_Value, Arg);
        }
        public static explicit operator OInteger(ODouble Arg)
        {
            // Truncates toward zero, so 3.9 becomes 3 and -3.9 becomes -3.
            return new OInteger((int)Arg.m_Value, Arg);
        }
        public static implicit operator ODouble(double Arg)
        {
            return new ODouble(Arg);
        }
        /// <summary>
        /// Returns the bare number and drops the quality; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public static explicit operator double(ODouble Arg)
        {
            return Arg.m_Value;
        }
        #endregion

    }
}
