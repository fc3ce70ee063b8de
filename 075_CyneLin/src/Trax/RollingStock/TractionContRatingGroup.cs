/*
 * Holds twelve continuous traction ratings as unvalidated doubles for a property grid, with
 * DisplayName labels and units in Description. They cover power, voltage, current, speed,
 * temperature rises, resistances, air gaps and gear ratio. The hidden Index table maps each
 * property name to an integer, and Unit gives one unit string per key in written order. Speed here
 * is in RPM, while the General groups use Kmph. No setter rejects negative or zero values.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CyneLin.Trax.RollingStock
{
	public class TractionContRatingGroup
	{
        /// <summary>
        /// The keys match the property names. Numbering is not in written order: the air-gap keys
        /// take 110 and 111 but are listed before GearRatio, which is 67. Unit follows the listed
        /// order, not the numbers.
        /// </summary>
        private Dictionary<string, int> index = new Dictionary<string, int>
                                                    {
                                                        {"Power", 58}
                                                        , {"Voltage", 59}
                                                        , {"Current", 60}
                                                        , {"Speed", 61}
                                                        , {"TempRiseArm", 62}
                                                        , {"TempRiseField", 63}
                                                        , {"ResistArm", 64}
                                                        , {"ResistMainPole", 65}
                                                        , {"ResistInterPole", 66}
                                                        , {"AirGapMainPole", 110}
                                                        , {"AirGapInterPole", 111}
                                                        , {"GearRatio", 67}
                                                    };
        /// <summary>
        /// Positions follow the listed keys. Entry 9, "mm", belongs to AirGapMainPole, entry 10 to
        /// AirGapInterPole, and entry 11, which is empty, to GearRatio.
        /// </summary>
        private string[] unit = { "kW"
                                    , "kV"
                                    , "A"
                                    , "RPM"
                                    , "Deg C"
                                    , "Deg C"
                                    , "Ohms"
                                    , "Ohms"
                                    , "Ohms"
                                    , "mm"
                                    , "mm"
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

        /// <summary>
        /// The numbers here match TractionContRatingGroup2, so the same name gives the same integer
        /// in both groups.
        /// </summary>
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

		private double tempRiseArm;
        [Description("Deg C"), DisplayName("Temp Rise - Armature")]
		public double TempRiseArm
		{
			get
			{
				return tempRiseArm;
			}
			set
			{
				tempRiseArm = value;
			}
		}

		private double tempRiseField;
        [Description("Deg C"), DisplayName("Temp Rise - Field")]
        public double TempRiseField
		{
			get
			{
				return tempRiseField;
			}
			set
			{
				tempRiseField = value;
			}
		}

		/// <summary>
		/// The three resistance values are stored separately in Ohms, and nothing requires them to
		/// be positive.
		/// </summary>
		private double resistArm;
        [Description("Ohms"), DisplayName("Resistance - Armature")]
		public double ResistArm
		{
			get
			{
				return resistArm;
			}
			set
			{
				resistArm = value;
			}
		}

		private double resistMainPole;
        [Description("Ohms"), DisplayName("Resistance - Main Pole")]
        public double ResistMainPole
		{
			get
			{
				return resistMainPole;
			}
			set
			{
				resistMainPole = value;
			}
		}

		private double resistInterPole;
        [Description("Ohms"), DisplayName("Resistance - Inter Pole")]
        public double ResistInterPole
		{
			get
			{
				return resistInterPole;
			}
			set
			{
				resistInterPole = value;
			}
		}

		private double airGapMainPole;
        [Description("mm"), DisplayName("Air Gap - Main Pole")]
        public double AirGapMainPole
		{
			get
			{
				return airGapMainPole;
			}
			set
			{
				airGapMainPole = value;
			}
		}

		private double airGapInterPole;
        [Description("mm"), DisplayName("Air Gap - Inter Pole")]
        public double AirGapInterPole
		{
			get
			{
				return airGapInterPole;
			}
			set
			{
				airGapInterPole = value;
			}
		}

		/// <summary>
		/// GearRatio has no Description, which matches its empty Unit entry. Its number, 67, is the
		/// same as in TractionContRatingGroup2.
		/// </summary>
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
