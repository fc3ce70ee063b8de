/*
 * Near-label axis whose title is rebuilt as "start - end" from two stored strings each time it
 * paints.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using LorraTix;

namespace FenbeRex
{
	public partial class TitledHorizontalAxis : HorizontalNearLabelAxis {
			
			public string AxisLabel;
	        private string rangeEndText;
        private string rangeStartText;
        /// <summary>
        /// GetProperties and SetAxisLabel read and write the end text. GetBackColor and SetFormat
        /// read and write the start text.
        /// </summary>
        public new string GetProperties()
        {
            return rangeEndText;
        }
        public new void SetAxisLabel(string value)
        {
            rangeEndText = value;
        }
        public new string GetBackColor()
        {
            return rangeStartText;
        }
        public new void SetFormat(string value)
        {
            rangeStartText = value;
        }

		public override void OnPaint(Size ptOffset, Graphics g)
		{
			// For example, start "0" and end "10" give "0 - 10". A null string shows as empty.
			AxisLabel = 
				string.Format("{0} - {1}", this.rangeStartText, rangeEndText);

			// The title is copied into Properties before base.OnPaint runs.
			this.Properties.m_AxisLabel = this.AxisLabel;			
			
			base.OnPaint(ptOffset, g);
		}
	}
}
