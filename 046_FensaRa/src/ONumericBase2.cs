/*
 * Abstract base for numeric wrappers that can report a float through GetFloatValue. Its operators
 * accept two ONumericBase2 values, or one of them with a float, convert each object side with
 * GetFloatValue, and compute in float. Every arithmetic operator returns a new OFloat whose base
 * constructor receives the ONumericBase2 operand or operands. OFloat declares no binary operators,
 * so OFloat arithmetic and comparison run through here. ODouble derives from ONumericBase1
 * directly and is not accepted by these operators.
 */
using System;

namespace FensaRa
{
    public abstract class ONumericBase2 : ONumericBase1
    {
        #region Variables

        #endregion

        #region Constructors and Destructors
        public ONumericBase2()
        {
        }
        public ONumericBase2(ushort OPCQuality) : base(OPCQuality)
        {
        }
        public ONumericBase2(OBase Other) : base(Other)
        {
        }
        #endregion

        /// <summary>
        /// Each subclass supplies this; every operator below reads both object operands through it.
        /// </summary>
        public abstract float GetFloatValue();

        #region Unsupported Methods
        /// <summary>
        /// Passes both operands to the base constructor; the binary operators here build their
        /// OFloat results through this form.
        /// </summary>
        public ONumericBase2(OBase Arg1, OBase Arg2) : base(Arg1, Arg2)
        {
        }
        /// <summary>
        /// Delegates to the base class and changes no behaviour; subclasses override it again with
        /// value comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Arithmetic and Comparison Operators
        /// <summary>
        /// Computed in float, so integer values above 2^24 lose precision: 16777217 times 1 yields
        /// 16777216.
        /// </summary>
        public static OFloat operator *(ONumericBase2 Arg1, ONumericBase2 Arg2)
        {
            return new OFloat((Arg1.GetFloatValue() * Arg2.GetFloatValue()), Arg1, Arg2);
        }
        public static OFloat operator /(ONumericBase2 Arg1, ONumericBase2 Arg2)
        {
            // Float division does not throw: 1 / 0 gives positive infinity and 0 / 0 gives NaN.
            return new OFloat((Arg1.GetFloatValue() / Arg2.GetFloatValue()), Arg1, Arg2);
        }
        public static OFloat operator +(ONumericBase2 Arg1, ONumericBase2 Arg2)
        {
            return new OFloat((Arg1.GetFloatValue() + Arg2.GetFloatValue()), Arg1, Arg2);
        }
        public static OFloat operator -(ONumericBase2 Arg1, ONumericBase2 Arg2)
        {
            return new OFloat((Arg1.GetFloatValue() - Arg2.GetFloatValue()), Arg1, Arg2);
        }
        /// <summary>
        /// Both null gives true and one null gives false. Otherwise the float values are compared,
        /// so NaN never equals itself, and 16777216 and 16777217 compare equal once both round to
        /// 16777216f.
        /// </summary>
        public static bool operator ==(ONumericBase2 Arg1, ONumericBase2 Arg2)
        {
            if (((object)Arg1) == null)
            {
                return ((object)Arg2) == null;
            }
            if (((object)Arg2) != null)
            {
                return (Arg1.GetFloatValue() == Arg2.GetFloatValue());
            }
            return false;
        }
        /// <summary>
        /// The negation of the == logic, so NaN != NaN gives true.
        /// </summary>
        public static bool operator !=(ONumericBase2 Arg1, ONumericBase2 Arg2)
        {
            if (((object)Arg1) == null)
            {
                return !(((object)Arg2) == null);
            }
            if (((object)Arg2) != null)
            {
                return !(Arg1.GetFloatValue() == Arg2.GetFloatValue());
            }
            return true;
        }
        /// <summary>
        /// There is no null check; a NaN on either side makes this and the other three ordering
        /// operators false.
        /// </summary>
        public static bool operator <(ONumericBase2 Arg1, ONumericBase2 Arg2)
        {
            return (Arg1.GetFloatValue() < Arg2.GetFloatValue());
        }
        public static bool operator >(ONumericBase2 Arg1, ONumericBase2 Arg2)
        {
            return (Arg1.GetFloatValue() > Arg2.GetFloatValue());
        }
        public static bool operator <=(ONumericBase2 Arg1, ONumericBase2 Arg2)
        {
            return (Arg1.GetFloatValue() <= Arg2.GetFloatValue());
        }
        public static bool operator >=(ONumericBase2 Arg1, ONumericBase2 Arg2)
        {
            return (Arg1.GetFloatValue() >= Arg2.GetFloatValue());
        }

        /// <summary>
        /// Only the object operand goes to the base constructor, since the float carries no
        /// quality.
        /// </summary>
        public static OFloat operator +(Single Arg1, ONumericBase2 Arg2)
        {
            return new OFloat(Arg1 + Arg2.GetFloatValue(), Arg2);
        }
        public static OFloat operator -(Single Arg1, ONumericBase2 Arg2)
        {
            return new OFloat(Arg1 - Arg2.GetFloatValue(), Arg2);
        }
        public static OFloat operator *(Single Arg1, ONumericBase2 Arg2)
        {
            return new OFloat(Arg1 * Arg2.GetFloatValue(), Arg2);
        }
        public static OFloat operator /(Single Arg1, ONumericBase2 Arg2)
        {
            return new OFloat(Arg1 / Arg2.GetFloatValue(), Arg2);
        }
        /// <summary>
        /// A null object never equals a float, so == gives false and != gives true.
        /// </summary>
        public static bool operator ==(Single Arg1, ONumericBase2 Arg2)
        {
            if (((object)Arg2) != null)
            {
                return (Arg1 == Arg2.GetFloatValue());
            }
            return false;
        }
        public static bool operator !=(Single Arg1, ONumericBase2 Arg2)
        {
            if (((object)Arg2) != null)
            {
                return !(Arg1 == Arg2.GetFloatValue());
            }
            return true;
        }
        public static bool operator <(Single Arg1, ONumericBase2 Arg2)
        {
            return (Arg1 < Arg2.GetFloatValue());
        }
        public static bool operator >(Single Arg1, ONumericBase2 Arg2)
        {
            return (Arg1 > Arg2.GetFloatValue());
        }
        public static bool operator <=(Single Arg1, ONumericBase2 Arg2)
        {
            return (Arg1 <= Arg2.GetFloatValue());
        }
        public static bool operator >=(Single Arg1, ONumericBase2 Arg2)
        {
            return (Arg1 >= Arg2.GetFloatValue());
        }

        /// <summary>
        /// The same float arithmetic with the plain float on the right; only Arg1 is passed to the
        /// base constructor.
        /// </summary>
        public static OFloat operator +(ONumericBase2 Arg1, Single Arg2)
        {
            return new OFloat(Arg1.GetFloatValue() + Arg2, Arg1);
        }
        public static OFloat operator -(ONumericBase2 Arg1, Single Arg2)
        {
            return new OFloat(Arg1.GetFloatValue() - Arg2, Arg1);
        }
        public static OFloat operator *(ONumericBase2 Arg1, Single Arg2)
        {
            return new OFloat(Arg1.GetFloatValue() * Arg2, Arg1);
        }
        public static OFloat operator /(ONumericBase2 Arg1, Single Arg2)
        {
            return new OFloat(Arg1.GetFloatValue() / Arg2, Arg1);
        }
        /// <summary>
        /// A null left side gives false here and true from !=.
        /// </summary>
        public static bool operator ==(ONumericBase2 Arg1, Single Arg2)
        {
            if (((object)Arg1) != null)
            {
                return (Arg1.GetFloatValue() == Arg2);
            }
            return false;
        }
        public static bool operator !=(ONumericBase2 Arg1, Single Arg2)
        {
            if (((object)Arg1) != null)
            {
                return !(Arg1.GetFloatValue() == Arg2);
            }
            return true;
        }
        /// <summary>
        /// A null Arg1 throws NullReferenceException here and in the three ordering operators that
        /// follow.
        /// </summary>
        public static bool operator <(ONumericBase2 Arg1, Single Arg2)
        {
            return (Arg1.GetFloatValue() < Arg2);
        }
        public static bool operator >(ONumericBase2 Arg1, Single Arg2)
        {
            return (Arg1.GetFloatValue() > Arg2);
        }
        public static bool operator <=(ONumericBase2 Arg1, Single Arg2)
        {
            return (Arg1.GetFloatValue() <= Arg2);
        }
        public static bool operator >=(ONumericBase2 Arg1, Single Arg2)
        {
            return (Arg1.GetFloatValue() >= Arg2);
        }
        #endregion

    }
}
