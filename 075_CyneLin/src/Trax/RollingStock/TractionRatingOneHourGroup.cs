/*
 * Holds a one-hour traction rating, power in kW, voltage in kV and current in A, as unvalidated
 * doubles for a property grid. It carries hidden Index and Unit tables that map each property name
 * to an integer and a unit.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CyneLin.Trax.RollingStock
{
	public class TractionRatingOneHourGroup
	{
        /// <summary>
        /// The numbers 55 to 57 come just before the 58 to 60 that the continuous traction groups
        /// give the same names. TractionRatingOneHourGroup2 reuses 55 to 57.
        /// </summary>
        private Dictionary<string, int> index = new Dictionary<string, int>
                                                    {
                                                        {"Power", 55}
                                                        , {"Voltage", 56}
                                                        , {"Current", 57}
                                                    };
        /// <summary>
        /// Entries follow key order: "kW" for Power, "kV" for Voltage and "A" for Current.
        /// </summary>
        private string[] unit = { "kW"
                                    , "kV"
                                    , "A" };

        [Browsable(false)]
        public Dictionary<string, int> Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        [Browsable(false)]
        public string[] Unit
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }

        private double power;
		[Description("kW"), DisplayName("Power")]
		public double Power
		{
			get
			{
				return power;
			}
			set
			{
				power = value;
			}
		}

		private double voltage;
		[Description("kV"), DisplayName("Voltage")]
		public double Voltage
		{
			get
			{
				return voltage;
			}
			set
			{
				voltage = value;
			}
		}

		private double current;
		[Description("A"), DisplayName("Current")]
		public double Current
		{
			get
			{
				return current;
			}
			set
			{
				current = value;
			}
		}
	}
}
