using System;
using RenvaRex;
using ObsaNo;
using FensaRa;
using ILSData = ObsaNo.ILSData;

namespace EvroLix
{
    // This should only be used internally.  To make a compositetag, you can use CCompositeTagCustom, which allows you to specify delegates, or to derive from CCompositeTag, and implement the methods yourself
    public abstract class CCompositeTag_int64 : CCompositeTag
    {
        //
        // Constructor:  Please do not instantiate directly
        //
        public CCompositeTag_int64(string ID, DBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        /////

        long m_TagValue;

        /// <summary>
        /// Every write goes through this setter so m_haveSetTagValue is raised; Value and NewValue
        /// are aliases that reach it too.
        /// </summary>
        protected long TagValue
        {
            get { return m_TagValue; }
            set { m_TagValue = value; m_haveSetTagValue = true; } // remember that the value has been set
        }

        protected long Value
        {
            get { return TagValue; }
            set { TagValue = value; }
        }

        protected long NewValue
        {
            get { return TagValue; }
            set { TagValue = value; }
        }

        /////

        protected long GetValue_int64()
        {
            // Evaluate first so the value, quality and timestamp read below are current for this
            // cycle.
            MakeSureEvaluated();
            // Passes this tag's quality and timestamp to the calling computation, so a reader's
            // result reflects a bad or stale input.
            m_Callbacks.FoldInQuality(m_opcQuality, m_Timestamp);
            return TagValue;
        }

        public CCompositeTag_int64 Tag { get { return this; } }    // added so that you don't have to specify .Val all the time, when comparing or assigning
        public long Val { get { return GetValue_int64(); } }

        /// <summary>
        /// Lets a tag be used where a long is expected; each conversion runs GetValue_int64, so it
        /// evaluates and folds in quality.
        /// </summary>
        public static implicit operator long(CCompositeTag_int64 t) { return t.Val; }


        /// <summary>
        /// copies all fields (e.g. value, quality, timestamp) into the TagResolver
        /// </summary>
        protected override unsafe void SetTagValue()
        {
            // With no callbacks there is no tag store to write to, and nothing is published.
            if (m_Callbacks != null)
            {
                // The flag passed as true lets the store hand back an entry for this tag; a null
                // result means there is nowhere to write.
                ILSData* pTagData = m_Callbacks.ResolveTag(this, TagType.Int64, true);
                if (pTagData != null)
                {
                    pTagData->rawValI64 = TagValue;
                    pTagData->rawOPCQuality = m_opcQuality;
                    pTagData->observationTime = m_Timestamp;

                    // OR keeps the existing datatype bits and only adds the calculated-tag mark.
                    pTagData->datatype |= (uint)(FensaRa.ILSData.Flags.CALCTAG);

                    // don't update the temporary values if the tag is pinned!
                    if (pTagData->isPinned == 0)
                    {
                        // Every raw field is copied, not just the 64-bit one, so the displayed
                        // fields always match the raw set.
                        pTagData->valF = pTagData->rawValF;
                        pTagData->valDouble = pTagData->rawValDouble;
                        pTagData->opcQuality = pTagData->rawOPCQuality;
                        pTagData->valI = pTagData->rawValI;
                        pTagData->valI64 = pTagData->rawValI64;
                        pTagData->valSoETime = pTagData->rawSoETime;

                    }
                }
            }
        }

        /// <summary>
        /// marks the tag in the TagResolver as invalid (config error) because of a circular reference
        /// </summary>
        protected override unsafe void SetCircularReferenceValue()
        {
            if (m_Callbacks != null)
            {
                // Resolved as Digital rather than Int64; every value field is overwritten below,
                // so readers of any type see the error.
                ILSData* pTagData = m_Callbacks.ResolveTag(this, TagType.Digital, true);
                if (pTagData != null)
                {
                    // A zero file time marks the error state as having no valid observation time.
                    pTagData->rawSoETime.dwLowDateTime = 0;
                    pTagData->rawSoETime.dwHighDateTime = 0;
                    // -1 and NaN fill each numeric form so no reader mistakes the error for a real
                    // value.
                    pTagData->rawValI = -1;
                    pTagData->rawValI64 = -1;
                    pTagData->rawValF = float.NaN;
                    pTagData->rawValDouble = double.NaN;
                    pTagData->rawOPCQuality = FensaRa.ILSData.OPC_QUALITY_CONFIG_ERROR;

                    pTagData->datatype |= (uint)(FensaRa.ILSData.Flags.CALCTAG);

                    // don't update the temporary values if the tag is pinned!
                    if (pTagData->isPinned == 0)
                    {
                        pTagData->valF = pTagData->rawValF;
                        pTagData->valDouble = pTagData->rawValDouble;
                        pTagData->opcQuality = pTagData->rawOPCQuality;
                        pTagData->valI = pTagData->rawValI;
                        pTagData->valI64 = pTagData->rawValI64;
                        pTagData->valSoETime = pTagData->rawSoETime;

                    }
                }
            }
        }

    }
}
