/*
 * Holds a smaller continuous traction rating, with power, voltage, current, speed in RPM and gear
 * ratio, as unvalidated doubles for a property grid. Its hidden Index and Unit tables reuse the
 * numbers TractionContRatingGroup gives the same names.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CyneLin.Trax.RollingStock
{
	public class TractionContRatingGroup2
	{
        /// <summary>
        /// The numbers 58 to 61 and 67 are the ones TractionContRatingGroup assigns to these keys.
        /// The gap from 62 to 66 matches the keys this group leaves out.
        /// </summary>
        private Dictionary<string, int> index = new Dictionary<string, int>
                                                    {
                                                        {"Power", 58}
                                                        , {"Voltage", 59}
                                                        , {"Current", 60}
                                                        , {"Speed", 61}
                                                        , {"GearRatio", 67}
                                                    };
        /// <summary>
        /// Five entries line up with the five keys. The empty last entry belongs to GearRatio.
        /// </summary>
        private string[] unit = { "kW"
                                    , "kV"
                                    , "A"
                                    , "RPM"
                                    , "" };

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
		/// The RPM unit here agrees with TractionContRatingGroup.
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

		private double gearRatio;
		[DisplayName("Gear Ratio")]
		public double GearRatio
		{
			get
			{
				return gearRatio;
			}
			set
			{
				gearRatio = value;
			}
		}
	}
}
