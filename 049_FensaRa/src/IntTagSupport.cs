/*
 * Wraps one integer tag so callers get its current value and OPC quality as an OInteger. Every
 * read path (GetValue, AsBool, AsBoolByte, the implicit conversion and each operator) first calls
 * UpdateValue, which looks the data up and overwrites m_ValueCache, so the value is fetched again
 * on each use. Float data is accepted and truncated. Missing, unconnected or bad-quality data
 * yields 0 with a quality code that says why. The operator overloads let a tag appear in
 * arithmetic and comparisons beside an int, an OInteger or another tag.
 */
using System;
using TellaTec;

namespace FensaRa
{
    /// <summary>
    /// implements the Integer Tag Support.
    /// </summary>
    unsafe public class IntTagSupport : ValueTagSupport, IFormattable
    {
        public IntTagSupport(string ID, LordelinDBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        /// <summary>
        /// Holds the last value and quality written by UpdateValue; it is initialized here so it is
        /// never null before the first read.
        /// </summary>
        protected OInteger m_ValueCache = new OInteger();

        /// <summary>
        /// Updates the underlying value for this tag.
        /// </summary>
        public void UpdateValue()
        {
            // Live data is read only when both conditions hold; with no callbacks set, or
            // m_ShouldBeValid false, control falls through to the not-connected result at the end.
            if (null != m_Callbacks && m_ShouldBeValid)
            {
                // Get ILS's cached version of the lookup.              
                LookupData();

                // A null pointer after LookupData means the tag could not be resolved, so the
                // cache gets 0 with a configuration-error quality.
                if (null == m_ILSData)
                {
                    // No data available means that the m_DBID doesn't exist.
                    m_ValueCache.Set(0, ILSData.OPC_QUALITY_CONFIG_ERROR);
                    return;
                }

                // On bad quality, DataNotQuality is notified and the raw value is discarded, but
                // the tag's own quality code is kept.
                if (!m_ILSData->IsQualityOK())
                {
                    // Bad quality.
                    DataNotQuality();
                    m_ValueCache.Set(0, m_ILSData->opcQuality);
                    return;
                }

                // Good quality.
                if (m_ILSData->InIsInteger())
                {
                    // Integer data is stored as is; any other good-quality data is read as a float
                    // and cast to int, which truncates toward zero, so 2.9 gives 2 and -2.9 gives
                    // -2.
                    m_ValueCache.Set(m_ILSData->valI, m_ILSData->opcQuality);
                    return;
                }

                // Convert floats to integers.
                m_ValueCache.Set((int)m_ILSData->valF, m_ILSData->opcQuality);
                return;
            }

            // Not connected, bad Quality.
            m_ValueCache.Set(0, ILSData.OPC_QUALITY_NOT_CONNECTED);
            return;
        }

        public OInteger GetValue()
        {
            // Refreshes the cache so the caller sees the value at the moment of the call.
            this.UpdateValue();
            return m_ValueCache;
        }

        /// <summary>
        /// Gets the raw (Pure) BOOLEAN value of the variable.
        /// </summary>
        public byte AsBoolByte
        {
            get
            {
                this.UpdateValue();
                // Refreshes first, then reduces the cached value through ToBoolByte.
                return m_ValueCache.ToBoolByte();
            }
        }

        /// <summary>
        /// Gets the normalized boolean value of the variable.
        /// </summary>
        public bool AsBool
        {
            get
            {
                this.UpdateValue();
                // Any nonzero byte from ToBoolByte counts as true.
                return (0 != m_ValueCache.ToBoolByte());
            }
        }

        /// <summary>
        /// Wrong type correction
        /// </summary>
        public override void DataWrongType()
        {
            // The warning is sent through m_Callbacks, so callbacks must already be set when this
            // runs.
            m_Callbacks.PutMessage(MSG_WARN,
                                     String.Format("Tag [[t:{0}|{1}]] is not of type: integer.",
                                     m_ID, m_VarName));
        }

        /// <summary>
        /// Tests ILSData type coruptness
        /// </summary>
        /// <returns></returns>
        public override bool IsCorrectType()
        {
            // Float data counts as correct because UpdateValue converts it. m_ILSData is
            // dereferenced without a null check, so call this only after a lookup has set it.
            return ((m_ILSData->InIsInteger()) || (m_ILSData->InIsFloat()));
        }

        /// <summary>
        /// Each comparison with an int reads the tag again and casts the fresh OInteger to int.
        /// </summary>
        public static bool operator ==(int Arg1, IntTagSupport Arg2)
        {
            return Arg1 == (int)Arg2.GetValue();
        }

        public static bool operator !=(int Arg1, IntTagSupport Arg2)
        {
            // Defined as the negation of the matching == test, so the two always disagree.
            return !(Arg1 == (int)Arg2.GetValue());
        }

        public static bool operator ==(IntTagSupport Arg1, int Arg2)
        {
            return ((int)Arg1.GetValue()) == Arg2;
        }

        public static bool operator !=(IntTagSupport Arg1, int Arg2)
        {
            return !((int)Arg1.GetValue() == Arg2);
        }

        public override bool Equals(Object obj)
        {
            // A boxed int is compared with the freshly read value; any other object goes to the
            // base class test.
            if (obj is Int32)
            {
                return ((int)GetValue() == (int)obj);
            }

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // The hash is delegated to the base class rather than computed here from the cached
            // value.
            return base.GetHashCode();
        }

        public static implicit operator OInteger(IntTagSupport Arg)
        {
            // Each implicit conversion triggers a fresh read, so a tag passed where an OInteger is
            // expected carries its current value.
            return Arg.GetValue();
        }

        /// <summary>
        /// Gets the value as an OFloat.
        /// </summary>
        public override OFloat GetOFloatValue()
        {
            // Reads the tag again and converts with OInteger's cast to OFloat.
            return (OFloat)this.GetValue();
        }

        /// <summary>
        /// Gets the value as an ODouble.
        /// </summary>
        public override ODouble GetODoubleValue()
        {
            return (ODouble)this.GetValue();
        }

        /// <summary>
        /// Unary plus operator overload.
        /// </summary>
        /// <param name="Other"></param>
        /// <returns></returns>
        static public OInteger operator +(IntTagSupport Other)
        {
            // Unary plus returns a new OInteger built from a fresh read.
            return new OInteger(Other.GetValue());
        }

        /// <summary>
        /// Unary minus operator overload.
        /// </summary>
        /// <param name="Other"></param>
        /// <returns></returns>
        static public OInteger operator -(IntTagSupport Other)
        {
            return -Other.GetValue();
        }

        static public OInteger operator *(IntTagSupport Arg1, IntTagSupport Arg2)
        {
            // The two-tag operators read both tags, left operand first, and apply OInteger's own
            // operator to the two results.
            return Arg1.GetValue() * Arg2.GetValue();
        }

        static public OInteger operator /(IntTagSupport Arg1, IntTagSupport Arg2)
        {
            // Division behaviour, including a zero divisor, is whatever OInteger's / operator
            // does.
            return Arg1.GetValue() / Arg2.GetValue();
        }

        static public OInteger operator +(IntTagSupport Arg1, IntTagSupport Arg2)
        {
            return Arg1.GetValue() + Arg2.GetValue();
        }

        static public OInteger operator -(IntTagSupport Arg1, IntTagSupport Arg2)
        {
            return Arg1.GetValue() - Arg2.GetValue();
        }

        static public Boolean operator ==(IntTagSupport Arg1, IntTagSupport Arg2)
        {
            return Arg1.GetValue() == Arg2.GetValue();
        }

        static public Boolean operator !=(IntTagSupport Arg1, IntTagSupport Arg2)
        {
            return Arg1.GetValue() != Arg2.GetValue();
        }

        static public Boolean operator <(IntTagSupport Arg1, IntTagSupport Arg2)
        {
            return Arg1.GetValue() < Arg2.GetValue();
        }

        static public Boolean operator >(IntTagSupport Arg1, IntTagSupport Arg2)
        {
            return Arg1.GetValue() > Arg2.GetValue();
        }

        static public Boolean operator <=(IntTagSupport Arg1, IntTagSupport Arg2)
        {
            return Arg1.GetValue() <= Arg2.GetValue();
        }

        static public Boolean operator >=(IntTagSupport Arg1, IntTagSupport Arg2)
        {
            return Arg1.GetValue() >= Arg2.GetValue();
        }

        // --------------------------------------------------------------------

        static public OInteger operator *(IntTagSupport Arg1, OInteger Arg2)
        {
            // In these mixed forms only the tag side is read; the OInteger operand is used as
            // given.
            return Arg1.GetValue() * Arg2;
        }

        static public OInteger operator /(IntTagSupport Arg1, OInteger Arg2)
        {
            return Arg1.GetValue() / Arg2;
        }

        static public OInteger operator +(IntTagSupport Arg1, OInteger Arg2)
        {
            return Arg1.GetValue() + Arg2;
        }

        static public OInteger operator -(IntTagSupport Arg1, OInteger Arg2)
        {
            return Arg1.GetValue() - Arg2;
        }

        static public Boolean operator ==(IntTagSupport Arg1, OInteger Arg2)
        {
            return Arg1.GetValue() == Arg2;
        }

        static public Boolean operator !=(IntTagSupport Arg1, OInteger Arg2)
        {
            return Arg1.GetValue() != Arg2;
        }

        static public Boolean operator <(IntTagSupport Arg1, OInteger Arg2)
        {
            return Arg1.GetValue() < Arg2;
        }

        static public Boolean operator >(IntTagSupport Arg1, OInteger Arg2)
        {
            return Arg1.GetValue() > Arg2;
        }

        static public Boolean operator <=(IntTagSupport Arg1, OInteger Arg2)
        {
            return Arg1.GetValue() <= Arg2;
        }

        static public Boolean operator >=(IntTagSupport Arg1, OInteger Arg2)
        {
            return Arg1.GetValue() >= Arg2;
        }

        // --------------------------------------------------------------------
 
        static public OInteger operator *(OInteger Arg1, IntTagSupport Arg2)
        {
            // The same mixed forms with the tag on the right; only the right operand is read
            // again.
            return Arg1 * Arg2.GetValue();
        }

        static public OInteger operator /(OInteger Arg1, IntTagSupport Arg2)
        {
            return Arg1 / Arg2.GetValue();
        }

        static public OInteger operator +(OInteger Arg1, IntTagSupport Arg2)
        {
            return Arg1 + Arg2.GetValue();
        }

        static public OInteger operator -(OInteger Arg1, IntTagSupport Arg2)
        {
            return Arg1 - Arg2.GetValue();
        }

        static public Boolean operator ==(OInteger Arg1, IntTagSupport Arg2)
        {
            return Arg1 == Arg2.GetValue();
        }

        static public Boolean operator !=(OInteger Arg1, IntTagSupport Arg2)
        {
            return Arg1 != Arg2.GetValue();
        }

        static public Boolean operator <(OInteger Arg1, IntTagSupport Arg2)
        {
            return Arg1 < Arg2.GetValue();
        }

        static public Boolean operator >(OInteger Arg1, IntTagSupport Arg2)
        {
            return Arg1 > Arg2.GetValue();
        }

        static public Boolean operator <=(OInteger Arg1, IntTagSupport Arg2)
        {
            return Arg1 <= Arg2.GetValue();
        }

        static public Boolean operator >=(OInteger Arg1, IntTagSupport Arg2)
        {
            return Arg1 >= Arg2.GetValue();
        }

        string IFormattable.ToString(string format, IFormatProvider formatProvider)
        {
            // The format and provider arguments are not passed on; the value's parameterless
            // ToString decides the text.
            return this.GetValue().ToString();
        }
    }
}
