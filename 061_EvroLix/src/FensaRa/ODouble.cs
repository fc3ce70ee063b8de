/*
 * Holds a double reading together with the quality kept in the base class. The constructors and
 * the implicit conversion from double build it, and Set and Reset change it in place. The text
 * methods print the number only when ILSData.IsQualityOK accepts the quality; otherwise they
 * return the base text plus a notice.
 */
using System;

namespace FensaRa
{
	public class ODouble : ONumericBase1, IFormattable
	{
		internal double m_Value;
        public ODouble(double Value, ushort OPCQuality) : base(OPCQuality) { m_Value = Value; }
        public ODouble(ODouble Other) : base(Other.m_opcQuality) { m_Value = Other.m_Value; }
        public ODouble(double Value, OBase Other) : base(Other) { m_Value = Value; }
        public ODouble(double Value, OBase Arg1, OBase Arg2) : base(Arg1, Arg2) { m_Value = Value; }
        public ODouble(double Value) { m_Value = Value; }
        public ODouble() { }

        public override bool Equals(Object obj)
        {
            ODouble otherObj = obj as ODouble;
            // A null obj, or one that is not an ODouble, gives false. Only the values are
            // compared, so readings of different quality can be equal, and a NaN value never
            // equals anything, itself included.
            if ((ONumericBase1)otherObj == (object)null)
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
        public void Set(Double Value, ushort OPCQuality)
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

        #region IFormattable Members

        /// <summary>
        /// Reached through an IFormattable reference, as when string.Format applies a specifier
        /// such as "{0:F2}". When the quality fails, format and formatProvider are ignored.
        /// </summary>
        String IFormattable.ToString(String format, System.IFormatProvider formatProvider)
        {
            if (ILSData.IsQualityOK(m_opcQuality))
                return m_Value.ToString(format, formatProvider);
            else return base.ToString() + " - Insufficient quality.";
        }

        #endregion

        public override double GetDoubleValue()
        {
            return m_Value;
        }
        public static ODouble operator + (ODouble Other)
        {
            // Returns a new copy with the same value and quality, not the operand itself, so
            // calling Set on the result leaves the operand unchanged.
            return new ODouble(Other);
        }
        public static ODouble operator - (ODouble Other)
        {
            return new ODouble(-Other.m_Value, Other);
        }

        /// <summary>
        /// Rounds to the nearest float, and magnitudes beyond the float range, such as 1e40, become
        /// infinity.
        /// </summary>
        public static explicit operator OFloat(ODouble Arg)
        {
            return new OFloat((float)Arg.m_Value, Arg);
        }
        public static explicit operator OInteger(ODouble Arg)
        {
            // Truncates toward zero, so 2.9 gives 2 and -2.9 gives -2.
            return new OInteger((Int32)Arg.m_Value, Arg);
        }

        public static implicit operator ODouble(double Arg)
        {
            return new ODouble(Arg);
        }

        public static explicit operator double(ODouble Arg)
        {
            return Arg.m_Value;
        }
    }
}
