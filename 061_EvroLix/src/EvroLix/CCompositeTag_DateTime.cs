/*
 * Specialises the composite tag for date/time results. Derived code assigns the value through
 * TagValue or its aliases Value and NewValue. Readers get it through Val, the implicit DateTime
 * conversion or GetValue_DateTime, and all three first make sure the tag is evaluated and fold its
 * quality into the caller. When the result is written out, SetTagValue converts it to a UTC file
 * time and stores it, with quality and timestamp, in the ILSData record found through the
 * callbacks. A value that cannot be converted falls back to the same error record
 * SetCircularReferenceValue writes.
 */
using System;

using RenvaRex;
using ObsaNo;

namespace EvroLix
{
    /// <summary>
    /// Composite tag holding a date/time value
    /// </summary>
    public abstract class CCompositeTag_DateTime : CCompositeTag
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="ID">tag id</param>
        /// <param name="dbid">database id</param>
        /// <param name="VarName">variable name</param>
        public CCompositeTag_DateTime(String ID, DBID dbid, String VarName)
            : base(ID, dbid, VarName)
        {
        }

        /// <summary>
        /// tag value; setting it marks the value as set
        /// </summary>
        protected DateTime TagValue
        {
            get
            {
                return m_TagValue;
            }

            set
            {
                m_TagValue = value;
                // Every assignment, including those made through Value and NewValue, sets the
                // inherited m_haveSetTagValue flag; nothing in this class clears it again.
                m_haveSetTagValue = true;
            }
        }

        /// <summary>
        /// alias of TagValue
        /// </summary>
        protected DateTime Value
        {
            get
            {
                return TagValue;
            }

            set
            {
                TagValue = value;
            }
        }

        /// <summary>
        /// alias of TagValue
        /// </summary>
        protected DateTime NewValue
        {
            get
            {
                return TagValue;
            }

            set
            {
                TagValue = value;
            }
        }

        /// <summary>
        /// evaluates the tag if needed and folds its quality into the caller
        /// </summary>
        /// <returns>tag value</returns>
        protected DateTime GetValue_DateTime()
        {
            // Evaluation must come first so that m_opcQuality and m_Timestamp describe this tag
            // before they are folded in. With a CTagEvaluatorBase as callbacks, the quality goes
            // to whichever tag is on top of its evaluation stack, so a tag reading this one
            // inherits its quality.
            MakeSureEvaluated();
            m_Callbacks.FoldInQuality(m_opcQuality, m_Timestamp);
            return TagValue;
        }

        /// <summary>
        /// this tag
        /// </summary>
        public CCompositeTag_DateTime Tag
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// evaluated value
        /// </summary>
        public DateTime Val
        {
            get
            {
                return GetValue_DateTime();
            }
        }

        /// <summary>
        /// conversion to DateTime
        /// </summary>
        /// <param name="t">tag</param>
        /// <returns>evaluated value</returns>
        public static implicit operator DateTime(CCompositeTag_DateTime t)
        {
            // Reads Val directly, so converting a null tag throws NullReferenceException.
            return t.Val;
        }

        /// <summary>
        /// writes the value into the live data structure
        /// </summary>
        unsafe protected override void SetTagValue()
        {
            // Without callbacks nothing is written. The same holds when the tag cannot be
            // resolved, and in that case ResolveTag has already logged the failure.
            if (null != m_Callbacks)
            {
                // Passing true resolves for writing, which also tells the resolver the tag was
                // updated and skips the datatype check.
                ILSData* pData = m_Callbacks.ResolveTag(this, TagType.DateTime, true);
                if (null != pData)
                {
                    UInt64 fileTime;
                    try
                    {
                        // ToFileTimeUtc throws ArgumentOutOfRangeException for times before the
                        // Windows file-time epoch, default(DateTime) among them, so such a value
                        // is written as the error record instead.
                        fileTime = (UInt64)TagValue.ToFileTimeUtc();
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        SetCircularReferenceValue();
                        return;
                    }
                    // The 64-bit file time is split into two 32-bit halves; e.g.
                    // 0x0000000500000007 gives dwLowDateTime 7 and dwHighDateTime 5.
                    pData->rawSoETime.dwLowDateTime = (UInt32)(fileTime & 0xFFFFFFFFul);
                    pData->rawSoETime.dwHighDateTime = (UInt32)(fileTime >> 32);
                    pData->rawOPCQuality = m_opcQuality;
                    pData->observationTime = m_Timestamp;
                    // ORs bit 0x8000 into datatype, keeping whatever type bits the record already
                    // has.
                    pData->datatype |= 0x8000u;
                    // Only an unpinned record has its visible fields refreshed from the raw ones.
                    // A pinned record keeps its current valF, valI, opcQuality and valSoETime
                    // while its raw fields still change.
                    if (0 == pData->isPinned)
                    {
                        pData->valF = pData->rawValF;
                        pData->opcQuality = pData->rawOPCQuality;
                        pData->valI = pData->rawValI;
                        pData->valSoETime = pData->rawSoETime;
                    }
                }
            }
        }

        /// <summary>
        /// writes the configuration error value used for circular references
        /// </summary>
        unsafe protected override void SetCircularReferenceValue()
        {
            if (null != m_Callbacks)
            {
                ILSData* pData = m_Callbacks.ResolveTag(this, TagType.DateTime, true);
                if (null != pData)
                {
                    // Zero time, -1 integer, NaN float and the configuration-error quality are all
                    // written, so the record holds an error value whichever field a reader uses.
                    pData->rawSoETime.dwLowDateTime = 0;
                    pData->rawSoETime.dwHighDateTime = 0;
                    pData->rawValI = -1;
                    pData->rawValF = Single.NaN;
                    pData->rawOPCQuality = FensaRa.ILSData.OPC_QUALITY_CONFIG_ERROR;
                    pData->datatype |= 0x8000u;
                    if (0 == pData->isPinned)
                    {
                        pData->valF = pData->rawValF;
                        pData->opcQuality = pData->rawOPCQuality;
                        pData->valI = pData->rawValI;
                        pData->valSoETime = pData->rawSoETime;
                    }
                }
            }
        }

        /// <summary>
        /// tag value storage
        /// </summary>
        private DateTime m_TagValue = default(DateTime);
    }
}
