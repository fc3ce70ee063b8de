/*
 * Holds the confidence-range option, which is off by default, with its value stored as the text
 * "90%" rather than a number.
 */
namespace ETTrend
{
	public class GeneralOptions
	{
		public GeneralOptions()
		{
		
		}

		private bool showConfidenceRange=false;

		public bool ShowConfidenceRange
		{
			get{return showConfidenceRange;}
			set{showConfidenceRange=value;}
		}

               

		private string confidenceRangeValue= "90%";

        public string ConfidenceRangeValue
		{
			get{return confidenceRangeValue;}
			set{confidenceRangeValue=value;}
		}
        
	}
}
