/*
 * Holds a timer's name and its pickup and dropout delays as unparsed strings. RelayLogicHost reads
 * them when generating timer code, and ToString gives the definition-text line.
 */
namespace FenbeRex
{
    public class TimerDefinition
    {
        private string m_Element;

        private string m_PickupDelay;

        private string m_DropoutDelay;

        #region Timer
        public TimerDefinition(string Name, string PickupDelay, string DropoutDelay)
        {
            m_Element = Name;
            m_PickupDelay = PickupDelay;
            m_DropoutDelay = DropoutDelay;
        }
        #endregion

        #region get/set
        public string GetName()
        {
            return m_Element;
        }

        public string GetPickupDelay()
        {
            return m_PickupDelay;
        }

        public string GetDropoutDelay()
        {
            return m_DropoutDelay;
        }

        /// <summary>
        /// Only the name goes into the line; the delays do not. For example, T1 gives T1|Timer.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}|Timer", m_Element);
        }
        #endregion
    } 

}
