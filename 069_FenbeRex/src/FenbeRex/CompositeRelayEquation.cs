/*
 * Builds a curve as a weighted sum of other curve equations. AddTerm appends a term and its
 * integer count to two parallel lists, and Evaluate sums each term's value times its count. A
 * value is invalid if any term reports it invalid, and SetLimit can replace the inherited maximum
 * x.
 */
using System.Collections;

namespace FenbeRex
{
    public class CompositeRelayEquation : CurveEquation
    {
        public CompositeRelayEquation()
            : base()
        {
            return;
        }

        /// <summary>
        /// Parallel to multipliers: index i of each list describes the same term, so both lists are
        /// added to and cleared together.
        /// </summary>
        ArrayList terms = new ArrayList();
        ArrayList multipliers = new ArrayList();
        bool limitFlag = false;
        float limitXValue = float.MaxValue;
        
        public override object Clone()
        {
            CompositeRelayEquation ret = new CompositeRelayEquation();
            // Both lists receive the same term references, so the clone shares its term objects
            // with this instance.
            ret.terms.AddRange(terms);
            ret.multipliers.AddRange( multipliers );
            return ret;
        }

        internal void CopyFrom( CompositeRelayEquation Other )
        {
            // Clearing first makes the copied terms replace the current ones instead of being
            // appended.
            Clear();
            this.terms.AddRange(Other.terms);
            this.multipliers.AddRange(Other.multipliers);
        }

        internal override void Copy( EquationBase Other )
        {
            if ( Other is CompositeRelayEquation ) {
                CopyFrom( Other as CompositeRelayEquation );
            }
            else {
                base.Copy(Other);
            }
        }

        /// <summary>
        /// A null term is dropped along with its count, which keeps both lists the same length.
        /// </summary>
        internal void AddTerm( CurveEquation Other, int Count )
        {
            if (Other != null)
            {
                this.terms.Add(Other);
                this.multipliers.Add(Count);
            }
        }

        internal void Clear()
        {
            this.terms.Clear();
            this.multipliers.Clear();
        }

        internal override float Evaluate(float x)
        {
            float ret = 0;

            // For example, terms evaluating to 2 and 3 with counts 1 and 2 give 2*1 + 3*2 = 8;
            // with no terms the result is 0.
            for (int i = 0; i < this.terms.Count; i++)
            {
                CurveEquation relay = this.terms[i] as CurveEquation;
                if (relay != null && this.multipliers[i] is int)
                {
                    ret += relay.Evaluate(x) * (int)(this.multipliers[i]);
                }
            }

            return ret;
        }

        internal override bool GetLimitFlag()
        {
            return limitFlag;
        }

        internal override float GetLimitXValue()
        {
            // With no limit set, the inherited MaxXValue is reported instead of the stored value.
            return limitFlag ? limitXValue : MaxXValue;
        }

        internal override bool InvalidAtValue(float x)
        {
            bool ret = false;
            for (int i = 0; i < this.terms.Count; i++)
            {
                CurveEquation relay = this.terms[i] as CurveEquation;
                if (relay != null)
                {
                    ret |= relay.InvalidAtValue(x);
                }
            }
            return ret;
        }

        internal void SetLimit(bool Flag, float Value)
        {
            this.limitFlag = Flag;
            this.limitXValue = Value;
        }

        public override string ToString()
        {
            return "Composite Relay Equation";
        }
    }
}
