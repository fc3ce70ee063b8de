using RenvaRex;

using DBID = RenvaRex.DBID;
using ILSData = FensaRa.ILSData;


namespace EvroLix
{
    /**  Base class for tags whose value is computed from an expression.....      */
    public abstract class CCompositeTag : CTag
    {
        protected evalStatusEnum m_evalStatus;     /* Where this tag is in its evaluation   */
        protected bool m_haveSetTagValue;          /* The expression assigned a value       */

        //*********  Abstract members **************
        protected abstract bool EvaluateTagExpression();
        /// <summary>
        /// Writes the evaluated result to this tag's store entry; called only when no circular
        /// reference was found.
        /// </summary>
        protected abstract void SetTagValue();
        /// <summary>
        /// Writes NaN and -1 values with config-error quality to this tag's store entry.
        /// </summary>
        protected abstract void SetCircularReferenceValue();

        //*********  Constructor *******************
        public CCompositeTag(string ID, DBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        //*********  Reset *************************
        /// <summary>
        /// Resets the tag to unevaluated with good quality.
        /// </summary>
        public override void Reset()
        {
            // Starting at good lets FoldInQuality only lower the quality during evaluation.
            m_evalStatus = evalStatusEnum.E_unevaluated;
            m_opcQuality = ILSData.OPC_QUALITY_GOOD;
            // Cleared so an expression that assigns nothing this cycle gets config-error quality.
            m_haveSetTagValue = false;
        }

        //*********  FoldInQuality *****************
        /// <summary>
        /// Degrades this tag's quality to uncertain if the given quality is not good,
        /// and keeps the latest of the two observation times.
        /// </summary>
        public void FoldInQuality(ushort opcQuality, ObsaNo.MFILETIME obsTime)
        {
            // Any input quality other than good, after masking, makes this tag uncertain; a good
            // input never raises it back.
            if ((opcQuality & ILSData.OPC_QUALITY_MASK) != ILSData.OPC_QUALITY_GOOD)
            {
                m_opcQuality = ILSData.OPC_QUALITY_UNCERTAIN;
            }

            // The timestamp is compared as a 64-bit value, high word first, so the latest input
            // time wins.
            if ((obsTime.dwHighDateTime > m_Timestamp.dwHighDateTime)
                || ((obsTime.dwHighDateTime == m_Timestamp.dwHighDateTime) && (obsTime.dwLowDateTime > m_Timestamp.dwLowDateTime)))
            {
                m_Timestamp = obsTime;
            }
        }

        //*********  MakeSureEvaluated *************
        /// <summary>
        /// Evaluates the tag expression once, flagging a circular reference if the tag
        /// is reached again while it is still being evaluated.
        /// </summary>
        public override bool MakeSureEvaluated()
        {
            bool result = true;
            bool isCircular = false;

            // Reaching a tag that is still evaluating means its expression depends on itself,
            // directly or through other tags.
            if (evalStatusEnum.E_evaluating == m_evalStatus)
            {
                result = false;
                if (m_Callbacks != null)
                {
                    m_Callbacks.FlagTagAsCircularReference();
                    isCircular = true;
                }
            }
            else if (evalStatusEnum.E_unevaluated == m_evalStatus)
            {
                // Push before marking and pop after evaluating, so the callbacks know which tag is
                // being evaluated when a cycle is flagged.
                m_Callbacks.PushNewTagEvaluation(this);
                m_evalStatus = evalStatusEnum.E_evaluating;
                result = EvaluateTagExpression();
                m_Callbacks.PopTagEvaluation();

                //No value was assigned by the expression...
                if (!m_haveSetTagValue)
                {
                    m_opcQuality = ILSData.OPC_QUALITY_CONFIG_ERROR;
                }

                // Asked after the pop, so a cycle flagged anywhere during this evaluation stops
                // the result from being written.
                isCircular = m_Callbacks.GetIsCircularReference();
                if (!isCircular)
                {
                    SetTagValue();
                }
                // Set even on a cycle, so later reads in the same cycle return the cached result
                // without evaluating again.
                m_evalStatus = evalStatusEnum.E_evaluated;
            }

            // Reported both on the tag that was re-entered and on the tags whose evaluation found
            // the flag set.
            if (isCircular)
            {
                string message = string.Format("Error: circular reference in tag {0}", TagString);
                m_Callbacks.ReportError(0, message);
                SetCircularReferenceValue();
            }
            return result;
        }

        //*********  evalStatusEnum ****************
        protected enum evalStatusEnum
        {
            E_unevaluated = 0,
            E_evaluating = 1,
            E_evaluated = 2,
        }
    }//end class CCompositeTag...
}
