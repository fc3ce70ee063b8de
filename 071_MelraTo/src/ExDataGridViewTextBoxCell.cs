/*
 * A text box cell whose editor is ExDataGridViewTextBoxEditingControl: when the grid starts
 * editing this cell it hosts that control. Apart from this, it behaves like the base text box
 * cell.
 */
using RenvaRex;
using System;
using System.Drawing.Design;
using System.Windows.Forms;

namespace MelraTo
{
	public class ExDataGridViewTextBoxCell : DataGridViewTextBoxCell
	{
		public ExDataGridViewTextBoxCell()
		{
			try {
				InitializeComponent();
			}
			catch {
				Dispose();
				throw;
			}
		}
		
		/// <summary>
		/// The cast works because the base Clone builds an object of the cell's own runtime type.
		/// </summary>
		public override object Clone()
		{
			return (ExDataGridViewTextBoxCell) base.Clone();
		}

		public override Type EditType
		{
			get
			{
				return typeof(ExDataGridViewTextBoxEditingControl);
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
		}
		
		
	}
}
