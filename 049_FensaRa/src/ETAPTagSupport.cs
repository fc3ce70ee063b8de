/*
 * Wraps named tags that are reached through the inherited callback object, resolving each one once
 * into a pointer to an ILSData record and reporting problems as messages. LookupData drives that
 * resolution and relies on each subclass's IsCorrectType and DataWrongType to accept or reject the
 * record it finds. ValueTagSupport lets tag objects take part in arithmetic and comparisons by
 * reading their current value through abstract getters. The report and control classes log an info
 * message and then pass a new value to a typed write callback. The shared state is the inherited
 * pointer m_ILSData and the flag m_NeedLookup.
 */
using System;
using RenvaRex;


namespace FensaRa
{
    /// <summary>
    /// Base for tag wrappers that adds the lookup sequence and the not-found and quality messages
    /// on top of ETAPDataSupport; subclasses still decide which data types are acceptable.
    /// </summary>
    public abstract class ETAPTagSupport : ETAPDataSupport
    {
        public ETAPTagSupport(string ID, LordelinDBID dbid, string VarName)
            :base(ID, dbid, VarName)
        {
        }

        /// <summary>
        /// Reports an error naming the tag as [[t:ID|VarName]], the same markup the other messages
        /// here use with r: or c: prefixes.
        /// </summary>
        public override void DataNotFound()
        {
            m_Callbacks.PutMessage(MSG_ERROR,
                                   System.String.Format("Tag [[t:{0}|{1}]] not found.", m_ID, m_VarName));
        }

        /// <summary>
        /// Sends a warning, not an error, for a tag whose quality is too low; the message states
        /// that its value is not used.
        /// </summary>
        public override void DataNotQuality()
        {
            m_Callbacks.PutMessage(MSG_WARN,
                                   System.String.Format("Tag [[t:{0}|{1}]] is of insufficient quality.  Value not used.", m_ID, m_VarName));
        }

        public unsafe override void LookupData()
        {
            // Runs only while a lookup is still pending and no pointer is held, so once a pointer
            // is stored, later calls do nothing.
            if (m_NeedLookup && (IntPtr)null == (IntPtr)m_ILSData)
            {
                // The flag is cleared before trying, so a lookup that fails is not repeated on
                // later calls; only the wrong-type branch below can set it again.
                m_NeedLookup = false;
                int theHandle = 0;
                // A zero return counts as success, and the int handle written through ref is then
                // reinterpreted as the ILSData pointer.
                if (m_Callbacks.GetTagDataHandle(m_ID, m_DBID, m_VarName, ref theHandle) == 0)
                {
                    m_ILSData = (ILSData*)theHandle;
                }
                // Covers both a failed callback and a successful call that left the handle at
                // zero; in either case the pointer is still null.
                if ((IntPtr)null == (IntPtr)m_ILSData)
                {
                    DataNotFound();
                    return;
                }
                // IsCorrectType dereferences m_ILSData, so this check must stay after the null
                // check above.
                if (!IsCorrectType())
                {
                    // A retry is allowed only when the record's quality says it is not initialized
                    // yet; any other wrong-type result ends further lookups.
                    m_NeedLookup = ((*m_ILSData).opcQuality == ILSData.PSMS_ILS_NOT_INITIALIZED);
                    DataWrongType();
                    // Dropping the pointer stops callers from reading data of the wrong type, and
                    // it also lets the null test at the top pass again if a retry was allowed.
                    m_ILSData = null;
                    return;
                }
            }
        }
    }


    /// <summary>
    /// Numeric tag whose value can be used directly in expressions with other tags, with OFloat and
    /// with ODouble; subclasses supply the value getters.
    /// </summary>
    public abstract class ValueTagSupport : ETAPTagSupport
    {
        /// <summary>
        /// Read by every float-based operator and by the implicit OFloat conversion, so each use of
        /// the tag reads the value again.
        /// </summary>
        public abstract OFloat GetOFloatValue();
        /// <summary>
        /// Used only by the ODouble overloads and conversion, so mixing a tag with an ODouble keeps
        /// double precision instead of going through OFloat.
        /// </summary>
        public abstract ODouble GetODoubleValue();


        public ValueTagSupport(string ID, LordelinDBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        /// <summary>
        /// A boxed float is compared by value against the tag's OFloat value; any other object
        /// falls back to the inherited equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is float)
            {
                return GetOFloatValue() == (float)obj;
            }
            else
            {
                return base.Equals(obj);
            }
            
        }

        /// <summary>
        /// Keeps the inherited hash, so the hash does not depend on the tag's value even when
        /// Equals compares values.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Lets a tag be passed where an OFloat is expected; the value is read at the point of
        /// conversion.
        /// </summary>
        public static implicit operator OFloat(ValueTagSupport Arg)
        {
            return Arg.GetOFloatValue();
        }

        public static implicit operator ODouble(ValueTagSupport Arg)
        {
            return Arg.GetODoubleValue();
        }

        /// <summary>
        /// Tag-with-tag operators work on the two OFloat values and return a plain OFloat, for
        /// example tags at 2.5 and 4 multiply to 10.
        /// </summary>
        static public OFloat operator *(ValueTagSupport Arg1, ValueTagSupport Arg2)
        {
            return Arg1.GetOFloatValue() * Arg2.GetOFloatValue();
        }

        static public OFloat operator /(ValueTagSupport Arg1, ValueTagSupport Arg2)
        {
            return Arg1.GetOFloatValue() / Arg2.GetOFloatValue();
        }

        static public OFloat operator +(ValueTagSupport Arg1, ValueTagSupport Arg2)
        {
            return Arg1.GetOFloatValue() + Arg2.GetOFloatValue();
        }

        static public OFloat operator -(ValueTagSupport Arg1, ValueTagSupport Arg2)
        {
            return Arg1.GetOFloatValue() - Arg2.GetOFloatValue();
        }

        /// <summary>
        /// Compares values, not references, so two different tag objects holding the same value are
        /// equal; a null operand throws NullReferenceException because a getter is called on it.
        /// </summary>
        static public bool operator ==(ValueTagSupport Arg1, ValueTagSupport Arg2)
        {
            return Arg1.GetOFloatValue() == Arg2.GetOFloatValue();
        }

        static public bool operator !=(ValueTagSupport Arg1, ValueTagSupport Arg2)
        {
            return Arg1.GetOFloatValue() != Arg2.GetOFloatValue();
        }

        static public bool operator <(ValueTagSupport Arg1, ValueTagSupport Arg2)
        {
            return Arg1.GetOFloatValue() < Arg2.GetOFloatValue();
        }

        static public bool operator >(ValueTagSupport Arg1, ValueTagSupport Arg2)
        {
            return Arg1.GetOFloatValue() > Arg2.GetOFloatValue();
        }

        static public bool operator <=(ValueTagSupport Arg1, ValueTagSupport Arg2)
        {
            return Arg1.GetOFloatValue() <= Arg2.GetOFloatValue();
        }

        static public bool operator >=(ValueTagSupport Arg1, ValueTagSupport Arg2)
        {
            return Arg1.GetOFloatValue() >= Arg2.GetOFloatValue();
        }

        /// <summary>
        /// Tag on the left, OFloat on the right: the tag is read as OFloat and the literal operator
        /// is applied.
        /// </summary>
        static public OFloat operator *(ValueTagSupport Arg1, OFloat Arg2)
        {
            return Arg1.GetOFloatValue() * Arg2;
        }

        static public OFloat operator /(ValueTagSupport Arg1, OFloat Arg2)
        {
            return Arg1.GetOFloatValue() / Arg2;
        }

        static public OFloat operator +(ValueTagSupport Arg1, OFloat Arg2)
        {
            return Arg1.GetOFloatValue() + Arg2;
        }

        static public OFloat operator -(ValueTagSupport Arg1, OFloat Arg2)
        {
            return Arg1.GetOFloatValue() - Arg2;
        }

        static public bool operator ==(ValueTagSupport Arg1, OFloat Arg2)
        {
            return Arg1.GetOFloatValue() == Arg2;
        }

        static public bool operator !=(ValueTagSupport Arg1, OFloat Arg2)
        {
            return Arg1.GetOFloatValue() != Arg2;
        }

        static public bool operator <(ValueTagSupport Arg1, OFloat Arg2)
        {
            return Arg1.GetOFloatValue() < Arg2;
        }

        static public bool operator >(ValueTagSupport Arg1, OFloat Arg2)
        {
            return Arg1.GetOFloatValue() > Arg2;
        }

        static public bool operator <=(ValueTagSupport Arg1, OFloat Arg2)
        {
            return Arg1.GetOFloatValue() <= Arg2;
        }

        static public bool operator >=(ValueTagSupport Arg1, OFloat Arg2)
        {
            return Arg1.GetOFloatValue() >= Arg2;
        }

        /// <summary>
        /// Mirror overloads keep the operand order, which matters for / and -; for example 10 / a
        /// tag at 4 gives 2.5, not 0.4.
        /// </summary>
        static public OFloat operator *(OFloat Arg1, ValueTagSupport Arg2)
        {
            return Arg1 * Arg2.GetOFloatValue();
        }

        static public OFloat operator /(OFloat Arg1, ValueTagSupport Arg2)
        {
            return Arg1 / Arg2.GetOFloatValue();
        }

        static public OFloat operator +(OFloat Arg1, ValueTagSupport Arg2)
        {
            return Arg1 + Arg2.GetOFloatValue();
        }

        static public OFloat operator -(OFloat Arg1, ValueTagSupport Arg2)
        {
            return Arg1 - Arg2.GetOFloatValue();
        }

        static public bool operator ==(OFloat Arg1, ValueTagSupport Arg2)
        {
            return Arg1 == Arg2.GetOFloatValue();
        }

        static public bool operator !=(OFloat Arg1, ValueTagSupport Arg2)
        {
            return Arg1 != Arg2.GetOFloatValue();
        }

        static public bool operator <(OFloat Arg1, ValueTagSupport Arg2)
        {
            return Arg1 < Arg2.GetOFloatValue();
        }

        static public bool operator >(OFloat Arg1, ValueTagSupport Arg2)
        {
            return Arg1 > Arg2.GetOFloatValue();
        }

        static public bool operator <=(OFloat Arg1, ValueTagSupport Arg2)
        {
            return Arg1 <= Arg2.GetOFloatValue();
        }

        static public bool operator >=(OFloat Arg1, ValueTagSupport Arg2)
        {
            return Arg1 >= Arg2.GetOFloatValue();
        }

        /// <summary>
        /// ODouble on the left: the tag is read through GetODoubleValue, so a tag at 0.1 added to
        /// 1.0 is computed in double precision.
        /// </summary>
        public static ODouble operator *(ODouble Arg1, ValueTagSupport Arg2)
        {
            return Arg1 * Arg2.GetODoubleValue();
        }

        public static ODouble operator /(ODouble Arg1, ValueTagSupport Arg2)
        {
            return Arg1 / Arg2.GetODoubleValue();
        }

        public static ODouble operator +(ODouble Arg1, ValueTagSupport Arg2)
        {
            return Arg1 + Arg2.GetODoubleValue();
        }

        public static ODouble operator -(ODouble Arg1, ValueTagSupport Arg2)
        {
            return Arg1 - Arg2.GetODoubleValue();
        }

        public static bool operator ==(ODouble Arg1, ValueTagSupport Arg2)
        {
            return Arg1 == Arg2.GetODoubleValue();
        }

        public static bool operator !=(ODouble Arg1, ValueTagSupport Arg2)
        {
            return Arg1 != Arg2.GetODoubleValue();
        }

        public static bool operator <(ODouble Arg1, ValueTagSupport Arg2)
        {
            return Arg1 < Arg2.GetODoubleValue();
        }

        public static bool operator >(ODouble Arg1, ValueTagSupport Arg2)
        {
            return Arg1 > Arg2.GetODoubleValue();
        }

        public static bool operator <=(ODouble Arg1, ValueTagSupport Arg2)
        {
            return Arg1 <= Arg2.GetODoubleValue();
        }

        public static bool operator >=(ODouble Arg1, ValueTagSupport Arg2)
        {
            return Arg1 >= Arg2.GetODoubleValue();
        }

        /// <summary>
        /// Tag on the left with an ODouble, again read at double precision.
        /// </summary>
        public static ODouble operator *(ValueTagSupport Arg1, ODouble Arg2)
        {
            return Arg1.GetODoubleValue() * Arg2;
        }

        public static ODouble operator /(ValueTagSupport Arg1, ODouble Arg2)
        {
            return Arg1.GetODoubleValue() / Arg2;
        }

        public static ODouble operator +(ValueTagSupport Arg1, ODouble Arg2)
        {
            return Arg1.GetODoubleValue() + Arg2;
        }

        public static ODouble operator -(ValueTagSupport Arg1, ODouble Arg2)
        {
            return Arg1.GetODoubleValue() - Arg2;
        }

        public static bool operator ==(ValueTagSupport Arg1, ODouble Arg2)
        {
            return Arg1.GetODoubleValue() == Arg2;
        }

        public static bool operator !=(ValueTagSupport Arg1, ODouble Arg2)
        {
            return Arg1.GetODoubleValue() != Arg2;
        }

        public static bool operator <(ValueTagSupport Arg1, ODouble Arg2)
        {
            return Arg1.GetODoubleValue() < Arg2;
        }

        public static bool operator >(ValueTagSupport Arg1, ODouble Arg2)
        {
            return Arg1.GetODoubleValue() > Arg2;
        }

        public static bool operator <=(ValueTagSupport Arg1, ODouble Arg2)
        {
            return Arg1.GetODoubleValue() <= Arg2;
        }

        public static bool operator >=(ValueTagSupport Arg1, ODouble Arg2)
        {
            return Arg1.GetODoubleValue() >= Arg2;
        }
    }

    /// <summary>
    /// Report tag holding a float; it accepts only records that test as float.
    /// </summary>
    public class FloatReportTagSupport : ETAPTagSupport
    {
        public FloatReportTagSupport(string ID, LordelinDBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        /// <summary>
        /// Logs the value being set and then writes it, with the OFloat cast to float for both the
        /// message and the callback.
        /// </summary>
        public void SetValue(OFloat newVal)
        {
            m_Callbacks.PutMessage(MSG_INFO,
                                   System.String.Format("Setting report tag [[r:{0}|{1}]] to {2}.", m_ID, m_VarName, (float)newVal));
            m_Callbacks.WriteReportTag_Float(m_ID, m_DBID, m_VarName, (float)newVal);
        }

        public override void DataWrongType()
        {
            m_Callbacks.PutMessage(MSG_WARN,
                                   System.String.Format("Tag [[r:{0}|{1}]] is not of type: float.", m_ID, m_VarName));
        }

        /// <summary>
        /// Dereferences m_ILSData without checking it, so it may be called only after LookupData
        /// has confirmed the pointer is not null.
        /// </summary>
        public unsafe override bool IsCorrectType()
        {
            return ((*m_ILSData).InIsFloat());
        }
    }

    /// <summary>
    /// Report tag written as an int; it also accepts float records in its type check.
    /// </summary>
    public class IntReportTagSupport : ETAPTagSupport
    {
        public IntReportTagSupport(string ID, LordelinDBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        /// <summary>
        /// The OInteger is cast to int for both the log message and the write.
        /// </summary>
        public void SetValue(OInteger newVal)
        {
            m_Callbacks.PutMessage(MSG_INFO,
                                   System.String.Format("Setting report tag [[r:{0}|{1}]] to {2}.", m_ID, m_VarName, (int)newVal));
            m_Callbacks.WriteReportTag_Int(m_ID, m_DBID, m_VarName, (int)newVal);
        }

        public override void DataWrongType()
        {
            m_Callbacks.PutMessage(MSG_WARN,
                                   System.String.Format("Tag [[r:{0}|{1}]] is not of type: integer.", m_ID, m_VarName));
        }

        /// <summary>
        /// Either an integer or a float record passes, so a float-typed tag does not trigger
        /// DataWrongType here.
        /// </summary>
        public unsafe override bool IsCorrectType()
        {
            return ((*m_ILSData).InIsInteger() || (*m_ILSData).InIsFloat());
        }
    }

    /// <summary>
    /// Control tag written as a float; it accepts float or integer records.
    /// </summary>
    public class FloatControlTagSupport : ETAPTagSupport
    {
        public FloatControlTagSupport(string ID, LordelinDBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        /// <summary>
        /// Logs the value and then writes it through the float control-tag callback.
        /// </summary>
        public void SetValue(OFloat newVal)
        {
            m_Callbacks.PutMessage(MSG_INFO,
                                   System.String.Format("Setting control tag [[c:{0}|{1}]] to {2}.", m_ID, m_VarName, (float)newVal));
            m_Callbacks.WriteControlTag_Float(m_ID, m_DBID, m_VarName, (float)newVal);
        }

        public override void DataWrongType()
        {
            m_Callbacks.PutMessage(MSG_WARN,
                                   System.String.Format("Tag [[c:{0}|{1}]] is not of type: float.", m_ID, m_VarName));
        }

        public unsafe override bool IsCorrectType()
        {
            return ((*m_ILSData).InIsFloat() || (*m_ILSData).InIsInteger());
        }
    }

    /// <summary>
    /// Control tag written as a bool; it accepts only records that test as integer.
    /// </summary>
    public class DigitalControlTagSupport : ETAPTagSupport
    {
        public DigitalControlTagSupport(string ID, LordelinDBID dbid, string VarName)
            : base(ID, dbid, VarName)
        {
        }

        /// <summary>
        /// The OBoolean is cast to bool, so the log message shows the bool's text form, such as
        /// True.
        /// </summary>
        public void SetValue(OBoolean newVal)
        {
            m_Callbacks.PutMessage(MSG_INFO,
                                   System.String.Format("Setting control tag [[c:{0}|{1}]] to {2}.", m_ID, m_VarName, (bool)newVal));
            m_Callbacks.WriteControlTag_Digital(m_ID, m_DBID, m_VarName, (bool)newVal);
        }

        public override void DataWrongType()
        {
            m_Callbacks.PutMessage(MSG_WARN,
                                   System.String.Format("Tag [[c:{0}|{1}]] is not of type: bool.", m_ID, m_VarName));
        }

        /// <summary>
        /// Only the integer test is used, so a float record is rejected as the wrong type for a
        /// digital tag.
        /// </summary>
        public unsafe override bool IsCorrectType()
        {
            return ((*m_ILSData).InIsInteger());
        }
    }

}
