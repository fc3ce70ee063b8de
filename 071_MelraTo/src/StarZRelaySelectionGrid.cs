using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MelraTo
{
	/// <summary>
	/// Grid listing relays together with their reference bus IDs.
	/// </summary>
	/// <remarks>Inherits from <see cref="UserControl"/>
    /// </remarks>
	public class StarZRelaySelectionGrid : UserControl
	{
		public DataGridView m_Grid;
		protected IWin32Window m_hHost;
		private System.Data.DataSet m_Data;
		public System.Data.DataTable m_Table;
		private System.Data.DataColumn m_RelayIDColumn;
		private System.Data.DataColumn m_RefBusIDColumn;
		private DataGridViewTextBoxColumn RelayID;
		private DataGridViewTextBoxColumn RefBusID;
		private System.ComponentModel.Container components;


        /// <summary>
		/// Initializes a new instance of the StarZRelaySelectionGrid class.
		/// </summary>
		public StarZRelaySelectionGrid ()
		{
			// If the designer setup throws, the partly built control is disposed here before the
			// exception is rethrown, so no half-created child controls stay alive.
			try {
				InitializeComponent ();
			} catch {
				// Ensure everything is released - as if Dispose was called
				base.Dispose (true);
				// A bare throw keeps the original stack trace for the caller.
				throw;
			} // End of try - catch
		} // End of Constructor
		/// <summary>
		/// Releases the designer components.
		/// </summary>
		private void OnDisposing ()
		{
			// The container can be null when no designer component needed one, so it is checked
			// before use.
			System.ComponentModel.Container container = components;
			if (container != null) {
				container.Dispose ();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		[HandleProcessCorruptedStateExceptions ()]
		protected override void Dispose ([MarshalAs (UnmanagedType.U1)] bool disposing)
		{
			// The base class is always told the real disposing state, so finalizer-time calls
			// never touch managed children.
			if (disposing) {
				try {
					OnDisposing ();
				} finally { // A Finally too allow for new Windows Structured Exceptions - one that cannot be caught
					base.Dispose (true);
				} // End of try - finally
			} else {
				base.Dispose (false);
			}
		}
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			this.m_Grid = new System.Windows.Forms.DataGridView();
			this.m_Data = new System.Data.DataSet();
			this.m_Table = new System.Data.DataTable();
			this.m_RelayIDColumn = new System.Data.DataColumn();
			this.m_RefBusIDColumn = new System.Data.DataColumn();
			this.RelayID = new DataGridViewTextBoxColumn();
			this.RefBusID = new DataGridViewTextBoxColumn();
			DataGridViewColumn[] columns = new DataGridViewColumn[2];
			columns[0] = this.RelayID;
			columns[1] = this.RefBusID;

			((System.ComponentModel.ISupportInitialize)(this.m_Grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Data)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Table)).BeginInit();
			this.SuspendLayout();

			this.m_Grid.AllowUserToAddRows = false;
			this.m_Grid.AllowUserToDeleteRows = false;
			// Columns are declared by hand, so binding adds no extra columns for the table's
			// fields.
			this.m_Grid.AutoGenerateColumns = false;
			this.m_Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.m_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_Grid.Columns.AddRange(columns);
			// DataMember must match m_Table.TableName; a mismatch leaves the grid bound to
			// nothing.
			this.m_Grid.DataMember = "m_Table";
			this.m_Grid.DataSource = this.m_Data;
			this.m_Grid.GridColor = System.Drawing.SystemColors.Control;
			this.m_Grid.Location = new System.Drawing.Point(0, 0);
			this.m_Grid.Name = "m_Grid";
			this.m_Grid.ReadOnly = true;
			this.m_Grid.RowHeadersVisible = false;
			this.m_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_Grid.Size = new System.Drawing.Size(195, 140);
			this.m_Grid.TabIndex = 0;

			// m_Data
			// 
			this.m_Data.DataSetName = "NewDataSet";
			this.m_Data.Tables.AddRange(new System.Data.DataTable[] {
			this.m_Table});

			// 
			// m_Table
			// 
			this.m_Table.Columns.AddRange(new System.Data.DataColumn[] {
			this.m_RelayIDColumn,
			this.m_RefBusIDColumn
		});
			// This name is the key the grid's DataMember looks up inside m_Data.
			this.m_Table.TableName = "m_Table";
			// 
			// m_RelayIDColumn
			// 
			this.m_RelayIDColumn.ColumnName = "RelayID";
			this.m_RelayIDColumn.DefaultValue = "\"\"";
			// 
			// m_RefBusIDColumn
			// 
			this.m_RefBusIDColumn.ColumnName = "RefBusID";
			this.m_RefBusIDColumn.DefaultValue = "\"\"";

			// RelayID
			// 
			this.RelayID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			// DataPropertyName must equal the DataColumn's ColumnName, or the cell shows blank.
			this.RelayID.DataPropertyName = "RelayID";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.RelayID.DefaultCellStyle = dataGridViewCellStyle1;
			// Both columns use Fill with equal weights of 50, so each takes half of the grid's
			// width, e.g. about 97 pixels of 195.
			this.RelayID.FillWeight = 50f;
			this.RelayID.HeaderText = "Relay ID";
			this.RelayID.Name = "RelayID";
			this.RelayID.ReadOnly = true;
			// 
			// RefBusID
			// 
			this.RefBusID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			// This binds to the RefBusID column of m_Table by its exact name.
			this.RefBusID.DataPropertyName = "RefBusID";
			this.RefBusID.FillWeight = 50f;
			this.RefBusID.HeaderText = "Ref. Bus ID";
			this.RefBusID.Name = "RefBusID";
			this.RefBusID.ReadOnly = true;

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.m_Grid);
			this.Name = "StarZRelaySelectionGrid";
			this.Size = new System.Drawing.Size(206, 294);

			((System.ComponentModel.ISupportInitialize)(this.m_Grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Data)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_Table)).EndInit();
			this.ResumeLayout(false);
		} // End of InitializeComponent
	} // End of StarZRelaySelectionGrid
} // End of namespace
