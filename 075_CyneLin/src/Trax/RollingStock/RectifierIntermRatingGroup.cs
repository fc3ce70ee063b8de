/*
 * Holds an intermittent rectifier rating, voltage in kV and current in A, as unvalidated doubles
 * for a property grid. It carries hidden Index and Unit tables that map each property name to an
 * integer and a unit.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CyneLin.Trax.RollingStock
{
	public class RectifierIntermRatingGroup
	{
        /// <summary>
        /// The numbers are 47 and 48, following the 45 and 46 that RectifierContRatingGroup uses
        /// for the same names.
        /// </summary>
        private Dictionary<string, int> index = new Dictionary<string, int>
                                                    {
                                                        {"Voltage", 47}
                                                        , {"Current", 48}
                                                    };
        /// <summary>
        /// Entries follow key order: "kV" for Voltage and "A" for Current.
        /// </summary>
        private string[] unit = { "kV"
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
