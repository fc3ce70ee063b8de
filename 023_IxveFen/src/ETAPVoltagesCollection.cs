/*
 * Builds the default voltage and unit choices as ArrayList-based lists of small serializable
 * wrappers, each around a single string. Each CreateDefaultCollection call returns a fresh list,
 * so a caller can change its copy without affecting later calls. Voltages are kept as text rather
 * than numbers. Each wrapper's ToString returns that text, so anything that displays items through
 * ToString shows the raw value.
 */
using System;
using System.Collections;

namespace IxveFen
{
    [Serializable()]
    public class ETAPVoltagesCollection : System.Collections.ArrayList 
    {
        
        /// <summary>
        /// Returns a new list of 32 voltage strings. They sit in character-by-character string
        /// order, not numeric order, which is why "132" comes before "14.4" and "4" comes after
        /// "38".
        /// </summary>
        public static ETAPVoltagesCollection CreateDefaultCollection()
        {
            ETAPVoltagesCollection s = new ETAPVoltagesCollection();
            
            s.Clear();
            s.Add(new ETAPVoltages("0.12"));
            s.Add(new ETAPVoltages("0.433"));
            s.Add(new ETAPVoltages("0.48"));
            s.Add(new ETAPVoltages("11"));
            s.Add(new ETAPVoltages("115"));
            s.Add(new ETAPVoltages("12.4"));
            s.Add(new ETAPVoltages("12.47"));
            s.Add(new ETAPVoltages("12.5"));
            s.Add(new ETAPVoltages("13.2"));
            s.Add(new ETAPVoltages("13.8"));
            s.Add(new ETAPVoltages("132"));
            s.Add(new ETAPVoltages("14.4"));
            s.Add(new ETAPVoltages("14.6"));
            s.Add(new ETAPVoltages("15"));
            s.Add(new ETAPVoltages("2.4"));
            s.Add(new ETAPVoltages("230"));
            s.Add(new ETAPVoltages("24.9"));
            s.Add(new ETAPVoltages("25"));
            s.Add(new ETAPVoltages("33"));
            s.Add(new ETAPVoltages("34.5"));
            s.Add(new ETAPVoltages("35"));
            s.Add(new ETAPVoltages("38"));
            s.Add(new ETAPVoltages("4"));
            s.Add(new ETAPVoltages("4.16"));
            s.Add(new ETAPVoltages("46"));
            s.Add(new ETAPVoltages("48"));
            s.Add(new ETAPVoltages("500"));
            s.Add(new ETAPVoltages("69"));
            s.Add(new ETAPVoltages("7.2"));
            s.Add(new ETAPVoltages("7.62"));
            s.Add(new ETAPVoltages("8"));
            s.Add(new ETAPVoltages("8.32"));

            return s;
        }
        
    }


    [Serializable()]
    internal class ETAPVoltages
    {
        /// <summary>
        /// Holds the voltage exactly as given. The parameterless constructor leaves it null, and
        /// ToString then returns null.
        /// </summary>
        private string _voltage;
                
        public ETAPVoltages()
        {
        }

        public ETAPVoltages(string volt)
        {
            _voltage = volt;            
        }

        /// <summary>
        /// Browsable(true) lets property grids list this property for viewing and editing.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public System.String Voltage
        {
            get { return _voltage; }
            set { _voltage = value; }
        }        

        /// <summary>
        /// Returning the bare string lets list displays show the voltage text with no wrapper type
        /// name.
        /// </summary>
        public override string ToString()
        {
            return _voltage;
        }        
    }

    [Serializable()]
    internal class ETAPUnits
    {
        /// <summary>
        /// Holds the unit label as given, or null after the parameterless constructor.
        /// </summary>
        private string _unit;

        public ETAPUnits()
        {
        }

        public ETAPUnits(string unit)
        {
            _unit = unit;            
        }

        [System.ComponentModel.Browsable(true)]
        public System.String Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
         
        /// <summary>
        /// Like the voltage wrapper, this shows the bare label wherever items are displayed through
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            return _unit;
        }
    }

    [Serializable()]
    public class ETAPUnitCollection : System.Collections.ArrayList
    {
        /// <summary>
        /// Returns a new two-entry list with "KV" first and "Volts" second. The voltage strings
        /// carry no unit of their own.
        /// </summary>
        public static ETAPUnitCollection CreateDefaultCollection()
        {
            ETAPUnitCollection s = new ETAPUnitCollection();

            s.Clear();
            s.Add(new ETAPUnits("KV"));            
            s.Add(new ETAPUnits("Volts"));            
            return s;
        }
    }

}
