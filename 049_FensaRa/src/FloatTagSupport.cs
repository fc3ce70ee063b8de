using System;
using TellaTec;

namespace FensaRa
{
    /// <summary>
    /// implements the Float Tag Support
    /// </summary>
    unsafe public class FloatTagSupport : ValueTagSupport, IFormattable
    {
        public FloatTagSupport(string ID, LordelinDBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        /// <summary>
        /// A single cached instance is returned by every GetValue call, so a held reference changes
        /// on the next read.
        /// </summary>
        protected OFloat m_ValueCache = new OFloat();

        /// <summary>
        /// Updates the underlying value for this tag.
        /// </summary>
        public OFloat GetValue()
        {
            // The value is refreshed from engine memory on every read. There are three outcomes: a
            // missing tag reports a config error, bad quality reports 0 with the source quality,
            // and a disconnected tag reports not connected.
            if (null != m_Callbacks && m_ShouldBeValid)
            {
                // Get ILS's cached version of the lookup.              
                LookupData();

                if (null == m_ILSData)
                {
                    // No data available means that the m_DBID doesn't exist.
                    m_ValueCache.Set(0, ILSData.OPC_QUALITY_CONFIG_ERROR);
                }
                else if (null != m_ILSData)
                {
                    if (m_ILSData->IsQualityOK())
                    {
                        m_ValueCache.Set(m_ILSData->valF, m_ILSData->opcQuality);
                    }
                    else
                    {
                        // DataNotQuality runs on every bad-quality read, not once per transition.
                        DataNotQuality();
                        m_ValueCache.Set(0, m_ILSData->opcQuality);
                    }
                }
            }
            else
            {
                // Not connected, bad Quality.
                m_ValueCache.Set(0, ILSData.OPC_QUALITY_NOT_CONNECTED);
            }

            return m_ValueCache;
        }

        /// <summary>
        /// Wrong type correction
        /// </summary>
        public override void DataWrongType()
        {
            m_Callbacks.PutMessage(MSG_WARN,
                                    String.Format("Tag [[t:{0}|{1}]] is not of type: float.",
                                    m_ID, m_VarName));
        }

        /// <summary>
        /// Tests ILSData type coruptness
        /// </summary>
        /// <returns></returns>
        public override bool IsCorrectType()
        {
            // Dereferences m_ILSData, so call it only after a lookup has produced a non-null
            // pointer.
            return (m_ILSData->InIsFloat());
        }

        /// <summary>
        /// Gets the value as an OFloat.
        /// </summary>
        public override OFloat GetOFloatValue()
        {
            return GetValue();
        }

        /// <summary>
        /// Gets the value as an ODouble.
        /// </summary>
        public override ODouble GetODoubleValue()
        {
            return (ODouble)GetValue();
        }

        public override bool Equals(Object obj)
        {
            // Only OFloat arguments can compare equal. Comparing against a raw float or another
            // tag returns false.
            OFloat f1 = obj as OFloat;

            if (null == (ONumericBase2)f1)
            {
                return false;
            }

            return ((ONumericBase2)GetValue() == (ONumericBase2)f1);
        }

        public override int GetHashCode()
        {
            // The hash follows the live value, so it changes as the tag updates. Do not use these
            // objects as dictionary keys.
            return GetValue().GetHashCode();
        }

        /// <summary>
        /// Unary plus operator overload.
        /// </summary>
        /// <param name="Other"></param>
        /// <returns></returns>
        static public OFloat operator +(FloatTagSupport Other)
        {
            // Copies the value so the caller does not hold the shared cache instance.
            return new OFloat(Other.GetValue());
        }

        /// <summary>
        /// Unary minus operator overload.
        /// </summary>
        /// <param name="Other"></param>
        /// <returns></returns>
        static public OFloat operator -(FloatTagSupport Other)
        {
            return -(Other.GetValue());
        }

        string IFormattable.ToString(string format, IFormatProvider formatProvider)
        {
            return GetValue().ToString(format, formatProvider);
        }

    }
}
