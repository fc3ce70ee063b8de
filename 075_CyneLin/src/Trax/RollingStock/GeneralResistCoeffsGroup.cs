/*
 * Holds a cross-sectional area and six resistance coefficients for a property grid. Each
 * coefficient's Description puts a text explanation and its unit on separate lines, split by a
 * newline character. The hidden Index table maps each property name to an integer, and Unit gives
 * one unit string per key in written order. Every coefficient setter stores the value and then
 * clamps it to the range -1.0 to 100.0. CrossSectArea is stored without any limit.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CyneLin.Trax.RollingStock
{
	public class GeneralResistCoeffsGroup
	{
        /// <summary>
        /// The keys match the property names, and their numbers run from 120 to 126 in the same
        /// order as written. So, for example, B is 124 and sits at position 4 in Unit.
        /// </summary>
        private Dictionary<string, int> index = new Dictionary<string, int>
                                                    {
                                                        {"CrossSectArea", 120}
                                                        , {"A", 121}
                                                        , {"A1", 122}
                                                        , {"A2", 123}
                                                        , {"B", 124}
                                                        , {"B1", 125}
                                                        , {"C", 126}
                                                    };
        /// <summary>
        /// Position 4, "(Kgf/mgf)*(hr/km)", belongs to B, and position 6 belongs to C. Each
        /// coefficient's entry repeats the unit at the end of its Description. Entry 0 belongs to
        /// CrossSectArea.
        /// </summary>
        private string[] unit = { ""
                                    , "kgf/mgf"
                                    , "kgf"
                                    , "kgf/mgf"
                                    , "(Kgf/mgf)*(hr/km)"
                                    , "(Kgf/mgf^2)*(hr/km)"
                                    , "(Kgf/mgf)*((hr/km)^2)" };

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
        /// Unlike the coefficients below, the area is not limited, so zero, negative and very large
        /// values are all kept as given.
        /// </summary>
        private double crossSectArea;
		[Description("Sq Ft"), DisplayName("Cross Sectional Area (a)")]
		public double CrossSectArea
		{
			get
			{
				return crossSectArea;
			}
			set
			{
				crossSectArea = value;
			}
		}

        private double a;
        [Description("Bearing resistance coefficient\nkgf/mgf")
            , DisplayName("A")]
        public double A
        {
            get
            {
                return a;
            }
            set
            {
                // The value is stored and then clamped to -1.0 through 100.0. Setting -3 stores
                // -1.0, and setting 250 stores 100.0. A NaN fails both tests and is kept.
                a = value;
                if (a < -1.0)
                    a = -1.0;
                if (a > 100.0)
                    a = 100.0;
            }
        }

        private double a1;
        [Description("Mass per axle rolling resistance coefficient to" +
            " represent the journal or bearing resistance. kgf")
            , DisplayName("A1")]
        public double A1
        {
            get
            {
                return a1;
            }
            set
            {
                // Uses the same -1.0 to 100.0 clamp as A.
                a1 = value;
                if (a1 < -1.0)
                    a1 = -1.0;
                if (a1 > 100.0)
                    a1 = 100.0;
            }
        }

        private double a2;
        [Description("Mass per axle coefficient to represent resistance" +
            " between wheel flange and rail. kgf/mgf")
            , DisplayName("A2")]
        public double A2
        {
            get
            {
                return a2;
            }
            set
            {
                // Uses the same -1.0 to 100.0 clamp as A.
                a2 = value;
                if (a2 < -1.0)
                    a2 = -1.0;
                if (a2 > 100.0)
                    a2 = 100.0;
            }
        }

        private double b;
        [Description("Rolling resistance coefficient\n(Kgf/mgf)*(hr/km)"), DisplayName("B")]
        public double B
        {
            get
            {
                return b;
            }
            set
            {
                // Uses the same clamp as A. Setting 0.0045 stores it unchanged, because it lies
                // within -1.0 to 100.0.
                b = value;
                if (b < -1.0)
                    b = -1.0;
                if (b > 100.0)
                    b = 100.0;
            }
        }

        private double b1;
        [Description("Rolling resistance coefficient for EMU motor coach" +
            "\n(Kgf/mgf^2)*(hr/km)")
            , DisplayName("B1")]
        public double B1
        {
            get
            {
                return b1;
            }
            set
            {
                // Uses the same -1.0 to 100.0 clamp as A.
                b1 = value;
                if (b1 < -1.0)
                    b1 = -1.0;
                if (b1 > 100.0)
                    b1 = 100.0;
            }
        }

        private double c;
        [Description("Air resistance coefficient\n(Kgf/mgf)*((hr/km)^2)")
            , DisplayName("C")]
        public double C
        {
            get
            {
                return c;
            }
            set
            {
                // Uses the same -1.0 to 100.0 clamp as A. NaN is kept, as in the other setters.
                c = value;
                if (c < -1.0)
                    c = -1.0;
                if (c > 100.0)
                    c = 100.0;
            }
        }
	}
}
