/*
 * Holds the continuous-rating values shown in GeneralContRatingGroup, and adds Power in HP,
 * Efficiency and PowerFactor. The class is laid out for a property grid and keeps the same hidden
 * Index and Unit tables. Index maps each property name to an integer, and Unit gives one unit
 * string per key in written order. Only Efficiency and PowerFactor control their input: each
 * setter stores the value and then forces it into 0 to 100. Every other property stores exactly
 * what it is given.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CyneLin.Trax.RollingStock
{
	public class GeneralContRatingGroup2
	{
        /// <summary>
        /// The keys shared with GeneralContRatingGroup keep the same numbers, 9 to 13. Power is
        /// listed first, with 90, and the two new ratings take 118 and 119. Key order decides which
        /// Unit entry belongs to which key.
        /// </summary>
        private Dictionary<string, int> index = new Dictionary<string, int>
                                                    {
                                                        {"Power", 90}
                                                        , {"PS", 9}
                                                        , {"TractiveEffort", 10}
                                                        , {"Speed", 11}
                                                        , {"MaxTractEffort", 12}
                                                        , {"MaxSpeed", 13}
                                                        , {"Efficiency", 118}
                                                        , {"PowerFactor", 119}
                                                    };
        /// <summary>
        /// There are eight entries for the eight keys. Entry 0, "HP", belongs to Power and agrees
        /// with its Description. The last two are empty, matching Efficiency and PowerFactor, which
        /// have no unit attribute.
        /// </summary>
        private string[] unit = { "HP"
                                    , ""
                                    , "Kg"
                                    , "Kmph"
                                    , "Kg"
                                    , "Kmph"
                                    , ""
                                    , "" };

        [Browsable(false)]
        public Dictionary<string, int> Index
        {
            get
            {
                return index;
            }
            // Unlike GeneralContRatingGroup, Index can be swapped out here. Nothing checks that a
            // new dictionary matches Unit.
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
        [Description("HP"), DisplayName("Power")]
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

		private double ps;
		[DisplayName("P.S.")]
		public double PS
		{
			get
			{
				return ps;
			}
			set
			{
				ps = value;
			}
		}

		private double tractiveEffort;
		[Description("Kg"), DisplayName("Tractive Effort")]
		public double TractiveEffort
		{
			get
			{
				return tractiveEffort;
			}
			set
			{
				tractiveEffort = value;
			}
		}

		private double speed;
		[Description("Kmph"), DisplayName("Speed")]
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

		private double maxTractEffort;
		[Description("Kg"), DisplayName("Max Tractive Effort")]
		public double MaxTractEffort
		{
			get
			{
				return maxTractEffort;
			}
			set
			{
				maxTractEffort = value;
			}
		}

		private double maxSpeed;
		[Description("Kmph"), DisplayName("Max Speed")]
		public double MaxSpeed
		{
			get
			{
				return maxSpeed;
			}
			set
			{
				maxSpeed = value;
			}
		}

        /// <summary>
        /// The field starts at 90, so a new instance reports 90 until something sets it.
        /// </summary>
        private double efficiency = 90;
        [DisplayName("Efficiency")]
        public double Efficiency
        {
            get
            {
                return efficiency;
            }
            set
            {
                // The value is stored first and then clamped. Setting 120 leaves 100, and setting
                // -5 leaves 0. A NaN fails both comparisons, so it is kept unchanged.
                efficiency = value;
                if (efficiency < 0)
                    efficiency = 0;
                if (efficiency > 100)
                    efficiency = 100;
            }
        }

        /// <summary>
        /// The field starts at 90, the same default as efficiency.
        /// </summary>
        private double powerFactor = 90;
        [DisplayName("Power Factor")]
        public double PowerFactor
        {
            get
            {
                return powerFactor;
            }
            set
            {
                // Clamping works as in Efficiency, limiting the value to 0 through 100. For
                // example, 150 is stored as 100. NaN still passes through, because comparisons
                // with NaN are false.
                powerFactor = value;
                if (powerFactor < 0)
                    powerFactor = 0;
                if (powerFactor > 100)
                    powerFactor = 100;
            }
        }
	}
}
