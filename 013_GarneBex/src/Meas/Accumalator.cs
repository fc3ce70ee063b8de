/*
 * Models measurements and controls as linked data classes. LordelinMeasurement is the base for
 * four reading kinds, and each is paired with a LordelinMeasurementValue subclass of the same
 * value type: Accumulator with uint, Analog with double, Discrete with int and StringMeasurement
 * with string. Each value points back to its measurement through MemberOf_Measurement. Limit sets,
 * controls and alias sets hang off these kinds, with LordelinSetPoint and LordelinCommand serving
 * as the controls of analog and discrete measurements. Every link is a plain field set on each end
 * independently, so a loader must fill both directions for navigation to work either way.
 */
using System;
using GarneBex.Converts;
using GarneBex.Core;
using GarneBex.Wires;
using GarneBex.SCADA;
using System.Runtime.InteropServices;

namespace GarneBex.Meas
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinMeasurement : LordelinIdentifiedObject
    {
        public LordelinMeasurementType MeasurementType;
        public LordelinTerminal Terminal;
        public LordelinPowerSystemResource MemberOf_PSR;
        public LordelinUnit Unit;
        /// <summary>
        /// Unlike the single Terminal and MemberOf_PSR links, these are arrays, and they stay null
        /// until a loader assigns them.
        /// </summary>
        public LordelinRegulatingCondEq[] RegulatingCondEQ;
        public LordelinTapChanger[] TapChanger;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinAccumulator : LordelinMeasurement
    {
        /// <summary>
        /// Unsigned, like LordelinAccumulatorLimit.value, so accumulator readings and their limits
        /// cannot be negative.
        /// </summary>
        public uint maxValue;
        public LordelinAccumulatorValue[] Contain_MeasurementValues;
        public LordelinAccumulatorLimitSet[] LimitSets;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinAccumulatorLimit : GarneBex.Core.LordelinIdentifiedObject
    {
        public uint value;
        public LordelinAccumulatorLimitSet LimitSet;
    }
    /// <summary>
    /// Derives straight from LordelinIdentifiedObject rather than LordelinLimitSet, so accumulator
    /// limit sets have no isPercentageLimits flag.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinAccumulatorLimitSet:LordelinIdentifiedObject
    {
        public LordelinAccumulatorLimit[] Limits;
        public LordelinAccumulator[] Measurements;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinMeasurementValue
    {
        /// <summary>
        /// Shared by every value kind; the derived classes add only the typed value and the back
        /// link.
        /// </summary>
        public AbsoluteDateTime timeStamp;
        public PerCent sensorAccuracy;
        public LordelinMeasurementValueQuality MeasurementValueQuality;
        public LordelinMeasurementValueSource MeasurementValueSource;
        public LordelinRemoteSource RemoteSource;

        public LordelinMeasurementValue() { }
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinAccumulatorValue : LordelinMeasurementValue
    {
        public uint value;
        public LordelinAccumulator MemberOf_Measurement;

        public LordelinAccumulatorValue() { }
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinAnalog : LordelinMeasurement
    {
        /// <summary>
        /// No code checks that minValue &lt;= normalValue &lt;= maxValue; these values are stored
        /// as given.
        /// </summary>
        public double maxValue;
        public double minValue;
        public double normalValue;
        public bool positiveFlowIn;
        /// <summary>
        /// Named LimitsSet here but LimitSets on LordelinAccumulator, so code that maps fields by
        /// name must use each spelling.
        /// </summary>
        public LordelinAnalogLimitSet[] LimitsSet;
        public LordelinAnalogValue[] Contain_MeasurementValues;
        /// <summary>
        /// The set point's MeasuredBy_Measurement is the reverse of this link.
        /// </summary>
        public LordelinSetPoint ControlledBy_Control;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinLimit:LordelinIdentifiedObject
    {
    }
    /// <summary>
    /// LimitSet is typed as an accumulator limit set, not LordelinAnalogLimitSet, so an analog limit
    /// cannot point to the set that lists it in Limits.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinAnalogLimit : GarneBex.Meas.LordelinLimit
    {
        public double value;
        public LordelinAccumulatorLimitSet LimitSet;


        public LordelinAnalogLimit() { }
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinLimitSet : GarneBex.Core.LordelinIdentifiedObject
    {
        public bool isPercentageLimits;

        public LordelinLimitSet() { }
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinAnalogLimitSet : GarneBex.Meas.LordelinLimitSet
    {
        public LordelinAnalog[] Measurements;
        public LordelinAnalogLimit[] Limits;

        public LordelinAnalogLimitSet() { }

    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinAnalogValue : LordelinMeasurementValue
    {
        public double value;
        public LordelinAnalog MemberOf_Measurement;

        public LordelinAnalogValue() { }
    }


    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinControl : GarneBex.Core.LordelinIdentifiedObject
    {
        /// <summary>
        /// Base for LordelinCommand and LordelinSetPoint; each subclass adds its own value fields,
        /// typed to match the measurement it pairs with.
        /// </summary>
        public AbsoluteDateTime timeStamp;
        public bool operationInProgress;
        public LordelinRegulatingCondEq ControlledBy_RegulatingCondEq;
        public LordelinUnit Unit;
        public LordelinControlType ControlType;
        public LordelinRemoteControl RemoteControl;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinCommand : LordelinControl
    {
        public int value;
        public int normalValue;
        public LordelinValueAliasSet ValueAliasSet;
        /// <summary>
        /// The reverse of LordelinDiscrete.ControlledBy_Control; both must be set to navigate from
        /// command to discrete and back.
        /// </summary>
        public LordelinDiscrete MeasuredBy_Measurement;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinControlType:LordelinIdentifiedObject
    {
        public LordelinControl[] Controls;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinDiscrete : LordelinMeasurement
    {
        /// <summary>
        /// Integer bounds matching LordelinDiscreteValue.value; as with the analog fields, no
        /// ordering between them is enforced.
        /// </summary>
        public int maxValue;
        public int minValue;
        public int normalValue;
        public LordelinDiscreteValue[] Contain_MeasurementValues;
        /// <summary>
        /// The same alias set can be referenced from a command and from a discrete;
        /// LordelinValueAliasSet lists both, in Controls and in Measurements.
        /// </summary>
        public LordelinValueAliasSet ValueAliasSet;
        public LordelinCommand ControlledBy_Control;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinDiscreteValue : LordelinMeasurementValue
    {
        public int value;
        public LordelinDiscrete MemberOf_Measurement;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinMeasurementType:LordelinIdentifiedObject
    {
        public LordelinMeasurement[] Measurements;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinQuality61850 : GarneBex.Core.LordelinIdentifiedObject
    {
        /// <summary>
        /// Each flag is an independent bool that defaults to false, so a newly created quality
        /// object has every flag cleared.
        /// </summary>
        public bool overFlow;
        public bool outOfRange;
        public bool badReference;
        public bool oscillatory;
        public bool failure;
        public bool oldData;
        public bool suspect;
        public bool test;
        public bool operatorBlocked;
        public bool estimatorReplaced;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinMeasurementValueQuality : LordelinQuality61850
    {
        /// <summary>
        /// Back link to the value this quality describes;
        /// LordelinMeasurementValue.MeasurementValueQuality is the forward link.
        /// </summary>
        public LordelinMeasurementValue MeasurementValue;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinMeasurementValueSource : GarneBex.Core.LordelinIdentifiedObject
    {
        public LordelinMeasurementValue[] MeasurementValue;


    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinMeasVersion
    {
        public string version;
        /// <summary>
        /// Kept as a string, so it is not parsed or validated as a date.
        /// </summary>
        public string date;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinSetPoint : LordelinControl
    {
        public double value;
        public double maxValue;
        public double minValue;
        public double normalValue;
        public LordelinAnalog MeasuredBy_Measurement;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinStringMeasurement : LordelinMeasurement
    {
        /// <summary>
        /// Spelled Contains_MeasurementValues, unlike Contain_MeasurementValues on the other
        /// measurement kinds.
        /// </summary>
        public LordelinStringMeasurementValue[] Contains_MeasurementValues;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinStringMeasurementValue : LordelinMeasurementValue
    {
        public string value;
        public LordelinStringMeasurement MemberOf_Measurement;
    }
   [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinValueAliasSet : GarneBex.Core.LordelinIdentifiedObject
    {
       public LordelinValueToAlias[] Values;
       public LordelinCommand[] Controls;
       public LordelinDiscrete[] Measurements;


    }
   [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinValueToAlias:GarneBex.Core.LordelinIdentifiedObject
    {
        /// <summary>
        /// The integer that a discrete or command value takes; ValueAliasSet points back to the set
        /// that lists this entry in Values.
        /// </summary>
        public int value;
        public LordelinValueAliasSet ValueAliasSet;

    }
}
