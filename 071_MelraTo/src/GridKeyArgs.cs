/*
 * Event-argument classes that carry grid input to handlers: a key character, a key code with a
 * shift value, and a cell-validation request whose Cancel flag a handler can set.
 */
namespace MelraTo
{
    using System;
    using System.Windows.Forms;

	public class GridKeyPressArgs : EventArgs {
		private short ascii;

		public GridKeyPressArgs(short a) {
			ascii = a;
		}

		public short Ascii {
			get {
				return ascii;
			}
			set {
				ascii = value;
			}
		}
	}
	
	public class GridKeyCodeArgs : EventArgs {
		private short code;
		private short shift;

		public GridKeyCodeArgs(short c, short s) {
			code = c;
			shift = s;
		}

		public short Code {
			get {
				return code;
			}
			set {
				code = value;
			}
		}
		
		/// <summary>
		/// Read-only, unlike Code, so it keeps the constructor's value.
		/// </summary>
		public short Shift {
			get {
				return shift;
			}
		}
	}
	
	public class ExDataGridViewCellValidatingEventArgs : EventArgs
	{
		private  bool cancel ;
		private  int columnIndex ;
		private  Object formattedValue ;
		private  int rowIndex ;

		/// <summary>
		/// The only writable validation member; the constructor starts it at false.
		/// </summary>
		public bool Cancel {
			get {
				return cancel ;
			}
			set {
				cancel = value ;
			}
		}

		public int ColumnIndex {
			get {
				return columnIndex ;
			}
		}

		public Object FormattedValue {
			get {
				return formattedValue ;
			}
		}

		public int RowIndex {
			get {
				return rowIndex ;
			}
		}

		/// <summary>
		/// Column comes before row, so (2, 5) means column 2, row 5.
		/// </summary>
		public ExDataGridViewCellValidatingEventArgs(int c,int r, object f) {
			cancel = false ;
			rowIndex = r ;
			columnIndex = c ;
			formattedValue = f ;
		}
	}
}
