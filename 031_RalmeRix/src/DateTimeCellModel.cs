using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace RalmeRix
{
	/// <summary>
	/// The "DateTimePicker" cell type of the schedule grids: a cell whose value is a DateTime,
	/// shown in the style's Format (the general date and time pattern without one) and edited
	/// with a DateTimePicker.
	/// </summary>
	public class DateTimeCellModel : GridCellModelBase
	{
		public DateTimeCellModel( GridModel grid ) : base( grid ) { }

		public override GridCellRendererBase CreateRenderer( GridControlBase control )
		{
			return new DateTimeCellRenderer( control, this );
		}

		/// <summary>The text a cell shows: its DateTime value formatted, or its text when it holds no date.</summary>
		public static string FormatValue( GridStyleInfo style )
		{
			object value = style.CellValue;
			if( value is string )
			{
				DateTime parsed;
				if( DateTime.TryParse( (string) value, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed ) )
					value = parsed;
			}
			if( value is DateTime )
				return ( (DateTime) value ).ToString( string.IsNullOrEmpty( style.Format ) ? "G" : style.Format, CultureInfo.CurrentCulture );
			return style.Text;
		}

		protected override Size OnQueryPrefferedClientSize( Graphics g, int rowIndex, int colIndex, GridStyleInfo style, GridQueryBounds queryBounds )
		{
			return Size.Ceiling( g.MeasureString( FormatValue( style ), Control.DefaultFont ) );
		}
	}

	/// <summary>Draws a date cell and edits it with a DateTimePicker that writes back to the cell.</summary>
	public class DateTimeCellRenderer : GridCellRendererBase
	{
		public DateTimeCellRenderer( GridControlBase control, GridCellModelBase model ) : base( control, model ) { }

		protected override void OnDraw( Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style )
		{
			TextRenderer.DrawText( g, DateTimeCellModel.FormatValue( style ), Control.DefaultFont, clientRectangle, style.TextColor, TextFormatFlags.VerticalCenter );
		}

		/// <summary>A picker holding the cell's date; a change of the picker's value is stored in the cell.</summary>
		public DateTimePicker CreateEditor( GridStyleInfo style )
		{
			DateTimePicker picker = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = string.IsNullOrEmpty( style.Format ) ? "G" : style.Format };
			if( style.CellValue is DateTime ) picker.Value = (DateTime) style.CellValue;
			picker.ValueChanged += delegate { style.CellValue = picker.Value; };
			return picker;
		}
	}
}
