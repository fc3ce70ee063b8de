/*
 * Holds a one-hour traction rating with power, voltage, current and speed in RPM, as unvalidated
 * doubles for a property grid. Its hidden Index and Unit tables extend those of
 * TractionRatingOneHourGroup with one extra key.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CyneLin.Trax.RollingStock
{
	public class TractionRatingOneHourGroup2
	{
        /// <summary>
        /// Power, Voltage and Current keep 55 to 57, as in TractionRatingOneHourGroup. The added
        /// Speed takes 109 rather than the next number in sequence, and 61 is the number the
        /// continuous groups give Speed.
        /// </summary>
        private Dictionary<string, int> index = new Dictionary<string, int>
                                                    {
                                                        {"Power", 55}
                                                        , {"Voltage", 56}
                                                        , {"Current", 57}
                                                        , {"Speed", 109}
                                                    };
        /// <summary>
        /// Four entries line up with the four keys. "RPM" belongs to Speed, matching its
        /// Description.
        /// </summary>
        private string[] unit = { "kW"
                                    , "kV"
                                    , "A"
                                    , "RPM" };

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

		/// <summary>
		/// Speed is a plain field with no limit, so negative or zero values are kept as given.
		/// </summary>
		private double speed;
		[Description("RPM"), DisplayName("Speed")]
		public double Speed
		{
			get
			{
				return speed;
			}
			set
			{
				speed = value;
			}
		}
	}
}
