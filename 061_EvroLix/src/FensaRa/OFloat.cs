/*
 * Holds a float reading together with the quality kept in the base class, in the same pattern as
 * the other numeric wrappers. The constructors and the implicit conversion from float build it,
 * and the two Set overloads and Reset change it in place. The text methods print the number only
 * when ILSData.IsQualityOK accepts the quality. Widening to double is exact, so GetDoubleValue and
 * the conversion to ODouble lose nothing.
 */
using System;

namespace FensaRa
{
	public class OFloat : ONumericBase2, IFormattable
	{
		internal float m_Value;
		public OFloat (float Value, ushort OPCQuality): base (OPCQuality) {m_Value = Value;}
        public OFloat(OFloat Other): base(Other.m_opcQuality) { m_Value = Other.m_Value; }
        public OFloat(float Value, OBase Other): base (Other) {m_Value = Value;}
    	public OFloat (float Value, OBase Arg1, OBase Arg2) : base (Arg1, Arg2) {m_Value = Value;}
    	public OFloat (float Value) {m_Value = Value;}
    	public OFloat () {}

            public override bool Equals(Object obj)
            {
                OFloat otherObj = obj as OFloat;
                // Only the value is compared, not the quality. An ODouble holding the same number
                // is not an OFloat, so the two compare unequal.
                if ((ONumericBase2)otherObj == (object)null)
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
            /// <summary>
            /// Copies only the value and the quality from other, and other must not be null because
            /// both fields are read from it.
            /// </summary>
            public void Set(OFloat other)
            {
                m_Value = other.m_Value;
                m_opcQuality = other.m_opcQuality;
            }
            public void Set(float Value, ushort OPCQuality)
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

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation using the specified culture-specific format information.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The string representation of the value of this instance as specified by provider and format.</returns>
        public String ToString(String format, System.IFormatProvider formatProvider)
        {
            // This method is public, so callers can pass a format directly without going through
            // IFormattable. When the quality fails, format and formatProvider are ignored.
            if (ILSData.IsQualityOK(m_opcQuality))
                return m_Value.ToString(format, formatProvider);
            else return base.ToString() + " - Insufficient quality.";
        }
		
		public static OFloat operator + (OFloat Other)
		{
			return new OFloat(Other);
		}
		public static OFloat operator - (OFloat Other)
		{
			return new OFloat(-Other.m_Value, Other);
		}

        public override float GetFloatValue()
        {
            return m_Value;
        }
        public override double GetDoubleValue()
        {
            // The widened value shows the float's binary rounding: 0.1f comes back as
            // 0.100000001490116... rather than 0.1.
            return m_Value;
        }

		public static implicit operator ODouble (OFloat Arg)
		{
			return new ODouble(Arg.m_Value, Arg);
		}
        public static explicit operator OInteger(OFloat Arg)
        {
            // Truncates toward zero, so 2.9f gives 2 and -2.9f gives -2.
            return new OInteger((Int32)Arg.m_Value, Arg);
        }

        public static implicit operator OFloat (float Arg)
        {
			return new OFloat(Arg);
		}
		
    	public static explicit operator float (OFloat Arg) 
    	{
			return Arg.m_Value;
		}
	}
}
