/*
 * Holds five continuous-rating values as plain doubles for editing in a property grid, using
 * System.ComponentModel attributes: DisplayName gives each label and Description carries the unit
 * text. Two lookup tables sit beside the values and are hidden from the grid. Index maps each
 * property name to an integer, and Unit lists one unit string per key, in the order the keys are
 * written. None of the setters check or limit their input, so any double, including negatives and
 * NaN, is stored as given.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CyneLin.Trax.RollingStock
{
	public class GeneralContRatingGroup
	{
	    /// <summary>
	    /// Each key spells a property name of this class exactly. The numbers match the same keys
	    /// in GeneralContRatingGroup2; for example, PS is 9 in both.
	    /// </summary>
	    private Dictionary<string, int> index = new Dictionary<string, int>
	                                                {
	                                                    {"PS", 9}
	                                                    , {"TractiveEffort", 10}
	                                                    , {"Speed", 11}
	                                                    , {"MaxTractEffort", 12}
	                                                    , {"MaxSpeed", 13}
	                                                };
	    /// <summary>
	    /// Entries line up by position with the keys as written above. Entry 1, "Kg", belongs to
	    /// TractiveEffort and agrees with its Description. Entry 0 is empty because PS has no unit
	    /// attribute.
	    /// </summary>
	    private string[] unit = { ""
	                              , "Kg"
	                              , "Kmph"
	                              , "Kg"
	                              , "Kmph" }; 

        /// <summary>
        /// Index has no setter, so the dictionary object stays the same for the life of an
        /// instance. Its entries can still be changed through the reference this getter returns.
        /// </summary>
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
            // Nothing compares a replacement array with Index. A new array has to keep one entry
            // per key, in the same order, or the two tables stop lining up.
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
	}
}
