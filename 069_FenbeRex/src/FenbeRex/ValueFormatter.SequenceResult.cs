using System.Collections;
using LorraTix;

namespace FenbeRex
{
    public partial class ValueFormatter
    {
        /// <summary>
        /// One sequence-of-operation result: the time (s, from the start of the sequence) at which
        /// Element of curve Curve in trip group Group operates for the fault current Current, seen
        /// ElapsedTime after the start. Null when there is no current (a negative fault value, as
        /// for a fault type the element does not see), when the element does not trip at that
        /// current, or when LastResults already holds the same result for the element (it is
        /// reported once); a new result replaces the element's entry in LastResults.
        /// </summary>
        internal string FormatSequenceResult(float ElapsedTime, CGraphElement Element, int Group, int Curve, float Current, Hashtable LastResults)
        {
            if (null == Element || !(0f < Current))
                return null;
            DetailedTimeResult trip = Element.GetTripTimeResult(Current, false);
            float time = CMathLib.ValidLogFloat(trip.MaxTime) ? trip.MaxTime : trip.MinTime;
            if (!CMathLib.ValidLogFloat(time))
                return null;
            string result = string.Format("{0} [{1}.{2}]: {3} s", Element.GetElementName(), Group + 1, Curve + 1, FormatValue(ElapsedTime + time));
            if (null != LastResults)
            {
                if (result == LastResults[Element] as string)
                    return null;
                LastResults[Element] = result;
            }
            return result;
        }
    }
}
