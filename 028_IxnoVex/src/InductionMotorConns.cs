/*
 * Implements IConnection; GetString returns null, and a private helper maps a record to a pin
 * count.
 */
using System.Collections;
using TormeLia;

namespace IxnoVex
{
    public class InductionMotorConns : IConnection
    {
        public string GetString()
        {
            return null;
        }

        /// <summary>
        /// Checks SinglePin, then TwoPin, then ThreePin, so a record in several tables gets the
        /// lowest count, and a record in none also gets 1.
        /// </summary>
        private int ComponentAllowedPins(EZPRecord compRecord)
        {
            if (Helper.SinglePin.ContainsKey(compRecord))
            {
                return 1;
            }
            else if (Helper.TwoPin.ContainsKey(compRecord))
            {
                return 2;
            }
            else if (Helper.ThreePin.ContainsKey(compRecord))
            {
                return 3;
            }
            return 1;
        }

        public void CreateConnection(DictionaryEntry entryDict, ETConnect conn, EZPowerReader m_EZPReader)
        {
        }
    }
}
