/*
 * Holds a single cross-sectional area value for a property grid. Its hidden Index and Unit tables
 * use the same numbers and units as the matching keys in GeneralWheelDiaGroup.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CyneLin.Trax.RollingStock
{
	public class GeneralWheelDiaGroup3
	{
        /// <summary>
        /// The numbers 17 to 19 are the same ones GeneralWheelDiaGroup gives these keys.
        /// </summary>
        private Dictionary<string, int> index = new Dictionary<string, int>
                                                    {
                                                        {"WheelDiaCrossSectArea", 17}
                                                        , {"WheelDiaCoeffFriction", 18}
                                                        , {"WheelDiaDragCoeffAir", 19}
                                                    };
        /// <summary>
        /// Entry 0, "Sq Ft", belongs to WheelDiaCrossSectArea. The two empty entries match the last
        /// two keys by position.
        /// </summary>
        private string[] unit = { "Sq Ft"
                                    , ""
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

        private double wheelDiaCrossSectArea;
		[Description("Sq Ft"), DisplayName("Cross Sectional Area (A)")]
		public double WheelDiaCrossSectArea
		{
			get
			{
				return wheelDiaCrossSectArea;
			}
			set
			{
				wheelDiaCrossSectArea = value;
			}
		}
	}
}
