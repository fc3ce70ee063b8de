using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace LorraTix
{
    /// <summary>
    /// Base of a relay logic evaluator: the class RelayLogicHost generates and compiles from the
    /// logic definition, or a hand-written one (DistanceRelayLogic). The derived class holds
    /// the settings, inputs and outputs as properties, registers their names in m_Names, its
    /// timers and latches in m_Timers and m_Latches, and the output equations in m_Logic.
    /// </summary>
    public abstract class RelayLogicBase
    {
        protected string m_Key;
        protected bool m_Initialized = false;
        protected double m_Time = 0.0;
        protected List<string> m_Names = new List<string>();
        protected List<TimerInfo> m_Timers = new List<TimerInfo>();
        protected List<LatchInfo> m_Latches = new List<LatchInfo>();
        protected List<EvaluateLogic> m_Logic = new List<EvaluateLogic>();

        /// <summary>the equations are run again while an output still changes, at most this often</summary>
        private const int s_MaxPasses = 100;

        /// <param name="Key">the logic definition text (RelayLogicHost.BuildDefinitionText)</param>
        protected RelayLogicBase(string Key)
        {
            m_Key = Key;
        }

        /// <summary>the time of the evaluation under way</summary>
        public double Time
        {
            get { return m_Time; }
        }

        /// <summary>sets the settings and inputs given by name (names in braces allowed)</summary>
        public virtual void Initialize(ArrayList InputNames, ArrayList InputValues)
        {
            SetValues(InputNames, InputValues);
        }

        /// <summary>clears the state of the timers and latches</summary>
        public virtual void Reset()
        {
            foreach (TimerInfo timer in m_Timers) timer.Reset();
            foreach (LatchInfo latch in m_Latches) latch.Reset();
        }

        /// <summary>
        /// sets the inputs at Time and runs the equations until no output changes
        /// </summary>
        /// <returns>the value of each equation, in the order they were added</returns>
        public ArrayList Evaluate(double Time, ArrayList InputNames, ArrayList InputValues)
        {
            m_Time = Time;
            SetValues(InputNames, InputValues);
            ArrayList results = new ArrayList();
            for (int pass = 0; pass < s_MaxPasses; ++pass)
            {
                ArrayList values = new ArrayList();
                foreach (EvaluateLogic logic in m_Logic)
                {
                    values.Add(logic());
                }
                bool settled = values.Count == results.Count;
                for (int i = 0; settled && i < values.Count; ++i)
                {
                    settled = object.Equals(values[i], results[i]);
                }
                results = values;
                if (settled) break;
            }
            return results;
        }

        public bool GetTimerState(int index, ref double RiseTime, ref double FallTime, ref double PickupDelay, ref double DropoutDelay, ref bool Input, ref bool Output)
        {
            if (index < 0 || m_Timers.Count <= index) return false;
            TimerInfo timer = m_Timers[index];
            RiseTime = timer.RiseTime;
            FallTime = timer.FallTime;
            PickupDelay = timer.PickupDelay;
            DropoutDelay = timer.DropoutDelay;
            Input = timer.Input;
            Output = timer.Output;
            return true;
        }

        public bool GetLatchState(int index, ref bool State, ref bool Set, ref bool Reset)
        {
            if (index < 0 || m_Latches.Count <= index) return false;
            LatchInfo latch = m_Latches[index];
            State = latch.State;
            Set = latch.Set;
            Reset = latch.ResetInput;
            return true;
        }

        /// <summary>each named property takes its value, converted to the property's type</summary>
        private void SetValues(ArrayList Names, ArrayList Values)
        {
            if (null == Names || null == Values) return;
            for (int i = 0; i < Names.Count && i < Values.Count; ++i)
            {
                string name = Names[i].ToString().Replace("{", "").Replace("}", "").Trim();
                PropertyInfo property = GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
                if (null == property || !property.CanWrite) continue;
                property.SetValue(this, Convert.ChangeType(Values[i], property.PropertyType, CultureInfo.InvariantCulture), null);
            }
        }
    }

    /// <summary>
    /// A pickup/dropout timer: the output picks up once the input has been on for the pickup
    /// delay and drops out once it has been off for the dropout delay.
    /// </summary>
    public class TimerInfo
    {
        public double PickupDelay;
        public double DropoutDelay;
        public double RiseTime = double.NaN;
        public double FallTime = double.NaN;
        public bool Input = false;
        public bool Output = false;

        public TimerInfo(double PickupDelay, double DropoutDelay)
        {
            Initialize(PickupDelay, DropoutDelay);
        }

        public void Initialize(double PickupDelay, double DropoutDelay)
        {
            this.PickupDelay = PickupDelay;
            this.DropoutDelay = DropoutDelay;
        }

        /// <summary>the input at Time; ResetTimer clears the timer first</summary>
        /// <returns>the output after this step</returns>
        public bool Timer(double Time, bool Input, bool ResetTimer)
        {
            if (ResetTimer) Reset();
            if (Input && !this.Input) RiseTime = Time;
            if (!Input && this.Input) FallTime = Time;
            this.Input = Input;
            if (Input && Time - RiseTime >= PickupDelay)
            {
                Output = true;
            }
            else if (!Input && Output && Time - FallTime >= DropoutDelay)
            {
                Output = false;
            }
            return Output;
        }

        public void Reset()
        {
            Input = false;
            Output = false;
            RiseTime = double.NaN;
            FallTime = double.NaN;
        }
    }

    /// <summary>A set/reset latch; reset wins when both are on.</summary>
    public class LatchInfo
    {
        public bool State = false;
        public bool Set = false;
        public bool ResetInput = false;

        /// <returns>the state after this step</returns>
        public bool Latch(bool Set, bool Reset)
        {
            this.Set = Set;
            ResetInput = Reset;
            if (Reset) State = false;
            else if (Set) State = true;
            return State;
        }

        public void Reset()
        {
            State = false;
            Set = false;
            ResetInput = false;
        }
    }
}
