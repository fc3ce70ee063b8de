/*
 * Holds one numbered trigger's status tag and its three computed values, and copies those values
 * into a shared data record once that record's pointer has been supplied. The expected cycle is:
 * Reset marks the trigger as needing processing and clears the values; the values are then set
 * through the interface; finally SetCalcDataValues writes them to the record and clears
 * NeedToProcess. Until SetCalcDataObject is called, Subsystem reports 0 and SetCalcDataValues does
 * nothing, so NeedToProcess stays true.
 */
using System;

namespace FensaRa
{
    public class TriggerObject : ITriggerObject
    {
        #region Constructors

        public unsafe TriggerObject(string TriggerID, int TriggerNum, LordelinDBID TriggerTagDBID, string TriggerTagID)
        {
            m_Name = TriggerID;
            m_TriggerNum = TriggerNum;
            m_StatusTag = new IntTagSupport(TriggerID, TriggerTagDBID, TriggerTagID);
        }

        #endregion

        #region Public functions

        public virtual void SetCallbacks(IEngineCallbacks Callbacks)
        {
            m_StatusTag.SetCallbacks(Callbacks);
        }

        /// <summary>
        /// Only the pointer is kept. The record must stay valid and fixed in memory while Subsystem
        /// may read it or SetCalcDataValues may write to it.
        /// </summary>
        public unsafe void SetCalcDataObject(CTriggerCalcData* d)
        {
            m_TriggerData = d;
        }

        #endregion

        #region Private members

        private string m_Name = String.Empty;
        private int m_TriggerNum = -1;
        /// <summary>
        /// Starts as true, so a new trigger counts as unprocessed even before its first Reset.
        /// </summary>
        private bool m_needToProcess = true;
        private OFloat m_LoadToShedMW = new OFloat();
        private OFloat m_SpinReserve = new OFloat();
        private OFloat m_ContingencySpinReserve = new OFloat();

        private IntTagSupport m_StatusTag;

        #endregion

        #region Private functions

        private unsafe CTriggerCalcData* m_TriggerData = null;

        #endregion

        #region ITriggerObject members

        public bool NeedToProcess
        {
            get { return m_needToProcess; }
        }

        OFloat ITriggerObject.LoadToShedMW
        {
            get { return m_LoadToShedMW; }
            set
            {
                // Zero or negative values are stored as 0. For example, -3.2 becomes 0, while 4.5
                // is stored as 4.5.
                if (value > 0)
                {
                    m_LoadToShedMW.Set(value);
                }
                else
                {
                    m_LoadToShedMW = 0;
                }

            }
        }

        OFloat ITriggerObject.SpinReserve
        {
            get { return m_SpinReserve; }
            set { m_SpinReserve.Set(value); }
        }

        OFloat ITriggerObject.ContingencySpinReserve
        {
            get { return m_ContingencySpinReserve; }
            set { m_ContingencySpinReserve.Set(value); }
        }

        public unsafe ushort Subsystem
        {
            get
            {
                // Covers the case where SetCalcDataObject has not been called yet or was given
                // null.
                if (null != m_TriggerData)
                {
                    return (*m_TriggerData).Subsystem;
                }
                return 0;
            }
        }

        public int TriggerNum
        {
            get { return m_TriggerNum; }
        }

        public IntTagSupport StatusTag
        {
            get { return m_StatusTag; }
        }

        public String Name
        {
            get { return m_Name; }
        }

        public void LogInputs(ITriggerCalcInterface logger)
        {
            logger.DebugLog(string.Format("  {0}. {1} Status   : {2}", m_TriggerNum, m_Name, m_StatusTag.GetValue()));
            logger.DebugLog(string.Format("  {0}. {1} Subsystem: {2}", m_TriggerNum, m_Name, Subsystem));
        }

        public virtual void LogOutputs(ITriggerCalcInterface logger)
        {
            logger.DebugLog(string.Format("  {0}. {1} Load to shed            : {2}", m_TriggerNum, m_Name, m_LoadToShedMW));
            logger.DebugLog(string.Format("  {0}. {1} Spin reserve            : {2}", m_TriggerNum, m_Name, m_SpinReserve));
            logger.DebugLog(string.Format("  {0}. {1} Contingency SR          : {2}", m_TriggerNum, m_Name, m_ContingencySpinReserve));
        }


        public void Reset()
        {
            m_needToProcess = true;
            m_LoadToShedMW.Reset();
            m_SpinReserve.Reset();
            m_ContingencySpinReserve.Reset();
        }

        public unsafe void SetCalcDataValues()
        {
            if(null != m_TriggerData)
            {
                // Each OFloat is cast to float as it is written. The record's AssociatedMW,
                // StatusFlags and Subsystem are left unchanged.
                m_needToProcess = false;
                (*m_TriggerData).LoadToShedMW = (float)m_LoadToShedMW;
                (*m_TriggerData).SpinReserve = (float)m_SpinReserve;
                (*m_TriggerData).ContingencySpinReserve = (float)m_ContingencySpinReserve;
            }
        }
        #endregion

    }
}
