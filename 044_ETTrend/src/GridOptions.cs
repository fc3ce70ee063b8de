/*
 * Holds chart grid settings as get/set properties with defaults: the grid is shown, drawn beneath
 * the data rather than on top, and kept square. Major lines default to gray and minor lines to
 * light gray, with five ticks and a white background. Color blending is off by default, with Azure
 * as its color.
 */
using System.Drawing.Drawing2D;
using System.Drawing;

namespace ETTrend
{
	public class GridOptions
	{
		public GridOptions()
		{
		
		}

		private bool display=true;
		
		public bool Display
		{
			get{return display;}
			set{display=value;}
		}

		private bool drawGridonTop=false;
		
		public bool DrawGridonTop
		{
			get{return drawGridonTop;}
			set{drawGridonTop=value;}
		}

		private bool keepGridSquare=true;

		public bool KeepGridSquare
		{
			get{return keepGridSquare;}
			set{keepGridSquare=value;}
		}


		private Color majorGridColor=Color.Gray;

        public Color MajorGridColor
		{
			get{return majorGridColor;}
			set{majorGridColor=value;}
		}
        
		/// <summary>
		/// Neither dash style is set here, so both take the enum's zero value, DashStyle.Solid.
		/// </summary>
		private DashStyle majorGridStyle;

        public DashStyle MajorGridStyle
		{
			get{return majorGridStyle;}
			set{majorGridStyle=value;}
		}

                

		private Color minorGridColor=Color.LightGray;

        public Color MinorGridColor
		{
			get{return minorGridColor;}
			set{minorGridColor=value;}
		}
        
		private DashStyle minorGridStyle;

        public DashStyle MinorGridStyle
		{
			get{return minorGridStyle;}
			set{minorGridStyle=value;}
		}

		private int ticks=5;
		
		public int Ticks
		{
			get{return ticks;}
			set{ticks=value;}
		}

		private Color backgroundColor=Color.White;
		public Color BackgroundColor
		{
			get{return backgroundColor;}
			set{backgroundColor = value;}
		}

		private Color blendingColor=Color.Azure;
		public Color BlendingColor
		{
			get{return blendingColor;}
			set{blendingColor = value;}
		}


		/// <summary>
		/// Blending starts disabled, and BlendingColor keeps its Azure default whether or not
		/// blending is on.
		/// </summary>
		private bool isColorBlended=false;
		public bool IsColorBlended
		{
			get{return isColorBlended;}
			set {isColorBlended =value;}
		}
        
	}
}
