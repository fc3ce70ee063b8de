/*
 * Holds the appearance and scaling settings for a chart's Y and X axes as plain get/set properties
 * with defaults, and nothing here checks or applies them. The Y axis starts auto-scaled with
 * automatic ticks, labelled "Megawatts" in the unit "MW". The X axis starts labelled "Time". Both
 * axes default to black Arial 8.5 point text and a tick step text of "4".
 */
using System.Drawing;

namespace ETTrend
{
	public class AxisOptions
	{
		public AxisOptions()
		{
		
		}

		private bool yAxisAutoScale=true;
		private string yAxisManualUnit="MW";
		/// <summary>
		/// The manual limits and step are stored as text and stay null until set, so any conversion
		/// to numbers is up to the code that reads them.
		/// </summary>
		private string yAxisManualMinLimit;
		private string yAxisManualMaxLimit;
		private string yAxisManualStep;
		private string yAxisLabel="Megawatts";
		private string yAxisTickStyle;
		private Color yAxisColor=Color.Black;
		/// <summary>
		/// Each instance builds its own Font objects, so two AxisOptions instances do not share a
		/// default font.
		/// </summary>
		private Font  yAxisFont= new Font("Arial",8.5f);
		/// <summary>
		/// The tick step is kept as text, "4" by default, the same default the X axis uses further
		/// down.
		/// </summary>
		private string yAxisTickStepByText="4";

		public bool YAxisAutoScale
		{
			get{return yAxisAutoScale;}
			set{yAxisAutoScale=value;}
		}

		public string YAxisManualUnit
		{
			get{return yAxisManualUnit;}
			set{yAxisManualUnit=value;}
		}

		public string YAxisManualMinLimit
		{
			get{return yAxisManualMinLimit;}
			set{yAxisManualMinLimit=value;}
		}
		public string YAxisManualMaxLimit
		{
			get{return yAxisManualMaxLimit;}
			set{yAxisManualMaxLimit=value;}
		}

		public string YAxisManualStep
		{
			get{return yAxisManualStep;}
			set{yAxisManualStep=value;}
		}
		
		public string YAxisLabel
		{
			get{return yAxisLabel;}
			set{yAxisLabel=value;}
		}

		public string YAxisTickStyle
		{
			get{return yAxisTickStyle;}
			set{yAxisTickStyle=value;}
		}

		public string YAxisTickStepByText
		{
			get{return yAxisTickStepByText;}
			set{yAxisTickStepByText=value;}
		}
       
		public Color  YAxisColor
			{
				get{return yAxisColor;}
				set{yAxisColor=value;}
				
			}
		


		public Font YAxisFont
			{
				get{return yAxisFont;}
				set{yAxisFont=value;}
			}

		private bool yAxisTickAuto=true;
		public bool YAxisTickAuto
		{
			get{return yAxisTickAuto;}
			set{yAxisTickAuto=value;}
		}

		private string xAxisLabel="Time";
		
		public string XAxisLabel
		{
			get{return xAxisLabel;}
			set{xAxisLabel=value;}
		}

		/// <summary>
		/// The tick style strings for both axes are null until a caller assigns them.
		/// </summary>
		private string xAxisTickStyle;
         
		public string XAxisTickStyle
		{
			get{return xAxisTickStyle;}
			set{xAxisTickStyle=value;}
		}
		
		private Color xAxisColor=Color.Black;
         
		public Color XAxisColor
		{
			get{return xAxisColor;}
			set{xAxisColor=value;}
		}

		private Font xAxisFont=new Font("Arial",8.5f);
		
		public Font XAxisFont
		{
			get{return xAxisFont;}
			set{xAxisFont=value;}
		}

		private string xAxisTickStepByText="4";

        public string XAxisTickStepByText
		{
			get{return xAxisTickStepByText;}
			set{xAxisTickStepByText=value;}
		}
        
		
		private bool xAxisTickAuto=true;
        public bool XAxisTickAuto
        {
        	
			get{return xAxisTickAuto;}
			set{xAxisTickAuto=value;}
        	
        }
        
	}
}
