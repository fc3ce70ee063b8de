/*
 * Holds three one-hour rating values, PS, tractive effort in Kg and speed in Kmph, as unvalidated
 * doubles for a property grid. It has the same hidden Index and Unit tables as the
 * continuous-rating groups.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CyneLin.Trax.RollingStock
{
	public class GeneralRatingOneHourGroup
	{
	    /// <summary>
	    /// The keys match the property names. The numbers 6 to 8 differ from the 9 to 11 used by
	    /// the same names in GeneralContRatingGroup, so the two groups never share a number.
	    /// </summary>
	    private Dictionary<string, int> index = new Dictionary<string, int>
	                                                {
	                                                    {"PS", 6}
	                                                    , {"TractiveEffort", 7}
	                                                    , {"Speed", 8}
	                                                };
	    /// <summary>
	    /// Entries follow key order: PS has no unit, TractiveEffort uses "Kg" and Speed uses
	    /// "Kmph", as in their Descriptions.
	    /// </summary>
	    private string[] unit = { ""
	                              , "Kg"
	                              , "Kmph" }; 

        [Browsable(false)]
	    public Dictionary<string, int> Index
	    {
	        get
	        {
	            return index;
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
	}
}
