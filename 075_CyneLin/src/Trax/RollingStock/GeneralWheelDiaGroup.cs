/*
 * Holds wheel diameters in mm for a new, half-worn and fully worn wheel, plus a cross-sectional
 * area, as doubles for a property grid. It has the same hidden Index and Unit tables as the other
 * groups, so names can be looked up as integers and unit strings. None of the setters validate
 * input, and nothing compares the three diameters, so a half-worn value larger than the new one is
 * stored as given.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CyneLin.Trax.RollingStock
{
	public class GeneralWheelDiaGroup
	{
        /// <summary>
        /// The numbers run from 14 to 19 in written order. Keys 17 to 19 use the same numbers as in
        /// GeneralWheelDiaGroup3.
        /// </summary>
        private Dictionary<string, int> index = new Dictionary<string, int>
                                                    {
                                                        {"WheelDiaNew", 14}
                                                        , {"WheelDiaHalfWorn", 15}
                                                        , {"WheelDiaFullWorn", 16}
                                                        , {"WheelDiaCrossSectArea", 17}
                                                        , {"WheelDiaCoeffFriction", 18}
                                                        , {"WheelDiaDragCoeffAir", 19}
                                                    };
        /// <summary>
        /// Six entries match the six keys by position. The first three, "mm", belong to the
        /// diameters, and "Sq Ft" belongs to WheelDiaCrossSectArea, as its Description says.
        /// </summary>
        private string[] unit = { "mm"
                                    , "mm"
                                    , "mm"
                                    , "Sq Ft"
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

        /// <summary>
        /// The three diameter fields are independent. Setting one never changes or checks the
        /// others.
        /// </summary>
        private double wheelDiaNew;
		[Description("mm")
            , DisplayName("New")]
		public double WheelDiaNew
		{
			get
			{
				return wheelDiaNew;
			}
			set
			{
				wheelDiaNew = value;
			}
		}

        private double wheelDiaHalfWorn;
        [Description("mm")
            , DisplayName("Half Worn")]
        public double WheelDiaHalfWorn
		{
			get
			{
				return wheelDiaHalfWorn;
			}
			set
			{
				wheelDiaHalfWorn = value;
			}
		}

        private double wheelDiaFullWorn;
        [Description("mm")
            , DisplayName("Full Worn")]
        public double WheelDiaFullWorn
		{
			get
			{
				return wheelDiaFullWorn;
			}
			set
			{
				wheelDiaFullWorn = value;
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
