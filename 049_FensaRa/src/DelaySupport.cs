using System;
using TellaTec;

namespace FensaRa
{
    /// <summary>
    /// This class helps with the paradigm of Shed, Recovery, Restore from DALVIVAN
    /// </summary>
    public class DelaySupport
    {
        /// <summary>
        /// All four delays are held in milliseconds: the constructor scales them from the given unit, and
        /// Test adds them with AddMilliseconds.
        /// </summary>
        private int m_Shed;
        private int m_Recovery;
        private int m_Condition;
        private int m_Restore;
        private IlsOverloadTimeUnits m_Units;
        private DateTime m_Timer;
        /// <summary>
        /// Starts at the enum's default value until Reset or a transition sets it. Test only acts
        /// on the four states it lists, and any other state returns false forever.
        /// </summary>
        private DelayOperation m_State;

        /// <summary>
        /// Constructor including restore time
        /// </summary>
        /// <param name="Shed"></param>
        /// <param name="Recovery"></param>
        /// <param name="Condition"></param>
        /// <param name="Restore"></param>
        public DelaySupport(int Shed, int Recovery, int Condition, int Restore, IlsOverloadTimeUnits Units)
        {
            int scale = Units == IlsOverloadTimeUnits.min ? 60000 : Units == IlsOverloadTimeUnits.s ? 1000 : 1;
            m_Shed = Shed * scale;
            m_Recovery = Recovery * scale;
            m_Condition = Condition * scale;
            m_Restore = Restore * scale;
            m_Units = Units;
        }

        /// <summary>
        /// Constructor without restore time
        /// </summary>
        /// <param name="Shed"></param>
        /// <param name="Recovery"></param>
        /// <param name="Condition"></param>
        public DelaySupport(int Shed, int Recovery, int Condition)
        {
            m_Shed = Shed;
            m_Recovery = Recovery;
            m_Condition = Condition;
            m_Restore = 0;
            m_Units = IlsOverloadTimeUnits.ms;

        }

        public DelayedOperationDelegate DelayedOperation;

        /// <summary>
        /// Test the condition.  Should be true for n milliseconds before shed delay.
        /// </summary>
        /// <param name="Condition">The source trigger condition</param>
        /// <returns>true when the trigger operation should be fired</returns>
        public bool Test(OBoolean Condition)
        {
            // Each call advances at most as far as the elapsed time allows. The recursive calls
            // let a zero delay fall straight through to the next state in one call, so Condition=0
            // and Shed=0 fire on the first true sample.
            switch (m_State)
            {
                case DelayOperation.Initialized:
                    if ((bool)Condition)
                    {
                        // The condition timer starts at the first true sample, not at
                        // construction. For example, with Condition=500 and true at t=0, the
                        // trigger commits on the first call at t>=500.
                        m_Timer = DateTime.UtcNow;
                        m_State = DelayOperation.ConditionMet;
                        return Test(Condition);
                    }
                    break;

                case DelayOperation.ConditionMet:
                    // Only a false value with good quality cancels the wait. A false value with
                    // bad quality keeps the timer running, so a quality dropout alone does not
                    // reset the countdown.
                    if (!((bool)Condition) && 
                        ILSData.IsQualityOK(Condition.Quality()))
                    {
                        m_State = DelayOperation.Initialized;
                    }
                    else if ((m_Timer.AddMilliseconds(m_Condition)) <= (DateTime.UtcNow))
                    {
                        m_State = DelayOperation.TriggerCommitted;
                        // The shed delay is timed from the commit moment, so the total time to
                        // fire is about Condition+Shed. For example, 500+2000 gives roughly 2.5 s
                        // after the first true sample.
                        m_Timer = DateTime.UtcNow;
                        return Test(Condition);
                    }
                    break;

                case DelayOperation.TriggerCommitted:
                    // Once committed, the condition is no longer checked. Going false during the
                    // shed delay does not cancel the trigger.
                    if ((m_Timer.AddMilliseconds(m_Shed)) <= (DateTime.UtcNow))
                    {
                        m_State = DelayOperation.TriggerFired;
                        m_Timer = DateTime.UtcNow;

                        // Turning over control to ILS... we're done here.

                        return true;
                    }
                    break;

                case DelayOperation.TriggerFired:
                    // During recovery, true is never returned, even if the condition stays true.
                    // After Recovery ms, the cycle restarts from Initialized and must meet
                    // Condition again.
                    if ((m_Timer.AddMilliseconds(m_Recovery)) <= (DateTime.UtcNow))
                    {
                        m_State = DelayOperation.Initialized;
                    }
                    break;
            }
            return false;
        }

        public DelayOperation State { get { return m_State; } }

        public void Reset()
        {
            m_State = DelayOperation.Initialized;
        }
    }
}
