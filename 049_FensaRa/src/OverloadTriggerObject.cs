/*
 * Adds a delayed overload trip to a numbered trigger. SetDelay must run before OverloadCondition
 * is set or AddDelayedOperation is called, because m_Delay is only created there. Each value set
 * on the overload condition is passed to the delay test. When the test returns true, the trigger
 * posts an info message if callbacks are present, writes 1 to its fire tag, and runs any delayed
 * operations that were added.
 */
using FensaRa;

namespace FensaRa
{
    /// <summary>
    /// An overload trigger
    /// </summary>
    public class OverloadTriggerObject : TriggerObject, IOverloadTriggerObject
    {
        #region Constructors

        public OverloadTriggerObject(string TriggerID, int TriggerNum, LordelinDBID TriggerTagDBID, string TriggerTagID)
            : base(TriggerID, TriggerNum, TriggerTagDBID, TriggerTagID)
        {
            // The fire tag uses the same database ID as the base status tag, but takes the tag ID
            // as its name and "fire" as its last argument.
            m_Trip = new IntReportTagSupport(TriggerTagID, TriggerTagDBID, "fire");
        }

        #endregion

        #region Public functions

        public override void SetCallbacks(IEngineCallbacks Callbacks)
        {
            base.SetCallbacks(Callbacks);
            // Kept here so the setter can post the fired message. It is null until this method
            // runs, and the message is skipped in that case.
            m_Callbacks = Callbacks;
            m_Trip.SetCallbacks(Callbacks);
        }

        public override void LogOutputs(ITriggerCalcInterface logger)
        {
            base.LogOutputs(logger);
            logger.DebugLog(string.Format("  {0}. {1} Overload Trigger State  : {2}", TriggerNum, Name, m_Delay.State));
        }
        #endregion

        private DelaySupport m_Delay;
        private IntReportTagSupport m_Trip;
        private IEngineCallbacks m_Callbacks;

        OBoolean IOverloadTriggerObject.OverloadCondition
        {
            set
            {
                if (m_Delay.Test(value))
                {
                    if (m_Callbacks != null)
                    {
                        m_Callbacks.PutMessage(BaseTriggerCalc.MSG_INFO,
                                               string.Format("ILS Overload trigger fired: {0}", Name));
                    }
                    m_Trip.SetValue(1);
                    if (m_Delay.DelayedOperation != null)
                    {
                        m_Delay.DelayedOperation();
                    }
                }
            }
        }

        public void SetDelay(int Shed, int Recovery, int Condition, int Restore, IlsOverloadTimeUnits Units)
        {
            m_Delay = new DelaySupport(Shed, Recovery, Condition, Restore, Units);
        }

        public void AddDelayedOperation(DelayedOperationDelegate d)
        {
            m_Delay.DelayedOperation += d;
        }


    }
} 
