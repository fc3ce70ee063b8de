/*
 * Shows a modal, read-only grid for picking a switch type, with one row per native record. AddItem
 * fills a row from a record's text fields through ItemObjectFactory and keeps the record's address
 * in the row's Tag, so a chosen row leads back to its record. The Hook methods and GroupNumber
 * only store the caller's native pointers and number. On load, Select is enabled only if the grid
 * has rows, and DoModal turns the dialog result into 1 for OK or 2 otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC;
using ATL;
using LIBSDLL;
using MelraTo;
using System.Runtime.ExceptionServices;

namespace LIBSDLL
{
	public partial class WHQPSwitch : Form
	{

		private Panel panel2;

		private Panel panel1;

		private Button buttonCancel;

		private Button buttonOK;

		private Button buttonHelp;

		private ExDataGridView exDataGridView_Switch;

		private ExDataGridViewTextBoxColumn switch_id;

		private ExDataGridViewTextBoxColumn switch_type;

		private ExDataGridViewTextBoxColumn switch_mfr;

		private ExDataGridViewTextBoxColumn switch_model;

		private ExDataGridViewTextBoxColumn switch_kV;

		private ExDataGridViewTextBoxColumn switch_contAmp;

		private ExDataGridViewTextBoxColumn switch_intkA;

		/// <summary>
		/// These native pointers belong to the caller; Dispose never frees them.
		/// </summary>
		private unsafe CLibDialog* m_pHost;

		private unsafe WHAccItem* m_pLibAcc;

		private unsafe CWHSwitchType* m_pItemType;

		private unsafe fvk* m_pItemVec;

		private int m_grpNum;

		private unsafe int* m_allElem;

		private Container components;

		/// <summary>
		/// If InitializeComponent throws, constructed stays false and the finally block disposes
		/// the half-built form before the exception moves on.
		/// </summary>
		public unsafe WHQPSwitch(WHAccItem* pLibAcc)
		{
			m_pLibAcc = pLibAcc;
			bool constructed = false;
			try
			{
				m_pHost = null;
				m_pItemType = null;
				m_pItemVec = null;
				m_allElem = null;
				m_grpNum = 0;
				InitializeComponent();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		public unsafe WHQPSwitch()
		{
			bool constructed = false;
			try
			{
				m_pLibAcc = null;
				m_pHost = null;
				m_pItemType = null;
				m_pItemVec = null;
				m_allElem = null;
				m_grpNum = 0;
				InitializeComponent();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Only the designer components are disposed; base.Dispose sits in finally so it still runs
		/// if components.Dispose throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Values are placed by each column's current Index, so reordering columns needs no change
		/// here. Each text is copied into a new managed string from a buffer at a fixed byte offset
		/// in the record; contAmp reads offset 64 and intkA reads 60.
		/// </summary>
		protected unsafe object[] ItemObjectFactory(CWHSwitchType* other)
		{
			object[] array = new object[exDataGridView_Switch.ColumnCount];
			array[switch_id.Index] = new string(Module1.GetStringBuffer((ja*)((byte*)other + 12)));
			array[switch_type.Index] = new string(Module1.GetStringBuffer((ja*)((byte*)other + 44)));
			array[switch_mfr.Index] = new string(Module1.GetStringBuffer((ja*)((byte*)other + 48)));
			array[switch_model.Index] = new string(Module1.GetStringBuffer((ja*)((byte*)other + 52)));
			array[switch_kV.Index] = new string(Module1.GetStringBuffer((ja*)((byte*)other + 56)));
			array[switch_contAmp.Index] = new string(Module1.GetStringBuffer((ja*)((byte*)other + 64)));
			array[switch_intkA.Index] = new string(Module1.GetStringBuffer((ja*)((byte*)other + 60)));
			return array;
		}

		/// <summary>
		/// Rows.Add returns the new row's index, used to set the Tag; the stored address must stay
		/// valid while the row exists.
		/// </summary>
		protected unsafe int AddItem(CWHSwitchType* theType)
		{
			object[] value = ItemObjectFactory(theType);
			int result = exDataGridView_Switch.Rows.Add(value);
			IntPtr intPtr = new IntPtr((void*)theType);
			exDataGridView_Switch.Rows[result].Tag = intPtr;
			return result;
		}

		public unsafe void HookHost(CLibDialog* pHost)
		{
			m_pHost = pHost;
		}

		public unsafe void HookType(CWHSwitchType* p, fvk* m)
		{
			m_pItemType = p;
			m_pItemVec = m;
		}

		public unsafe void HookAllElem(int* all)
		{
			m_allElem = all;
		}

		public void GroupNumber(int num)
		{
			m_grpNum = num;
		}

		/// <summary>
		/// The int at byte offset 32 of the parent becomes the owner window. Cancel, Esc (via
		/// CancelButton) or closing the window all return 2.
		/// </summary>
		public unsafe int DoModal(CWnd* pParent)
		{
			LibDlgHostWindow owner = new LibDlgHostWindow(*(int*)((byte*)pParent + 32));
			return base.ShowDialog(owner) switch
			{
				DialogResult.OK => 1, 
				_ => 2, 
			};
		}

		private void InitializeComponent()
		{
			panel2 = new Panel();
			panel1 = new Panel();
			buttonCancel = new Button();
			buttonOK = new Button();
			buttonHelp = new Button();
			exDataGridView_Switch = new ExDataGridView();
			switch_id = new ExDataGridViewTextBoxColumn();
			switch_type = new ExDataGridViewTextBoxColumn();
			switch_mfr = new ExDataGridViewTextBoxColumn();
			switch_model = new ExDataGridViewTextBoxColumn();
			switch_kV = new ExDataGridViewTextBoxColumn();
			switch_contAmp = new ExDataGridViewTextBoxColumn();
			switch_intkA = new ExDataGridViewTextBoxColumn();
			panel1.SuspendLayout();
			((ISupportInitialize)exDataGridView_Switch).BeginInit();
			SuspendLayout();
			panel2.Dock = DockStyle.Top;
			panel2.Location = new Point(0, 0);
			panel2.Name = "panel2";
			panel2.Size = new Size(724, 77);
			panel2.TabIndex = 15;
			panel1.Controls.Add(buttonCancel);
			panel1.Controls.Add(buttonOK);
			panel1.Controls.Add(buttonHelp);
			panel1.Dock = DockStyle.Bottom;
			panel1.Location = new Point(0, 281);
			panel1.Name = "panel1";
			panel1.Size = new Size(724, 65);
			panel1.TabIndex = 16;
            buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(533, 24);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.TabIndex = 7;
			buttonCancel.Tag = "Close the window and discard all changes";
			buttonCancel.Text = "&Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Location = new Point(627, 24);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new Size(75, 23);
			buttonOK.TabIndex = 6;
			buttonOK.Tag = "Close the window and save all changes";
			buttonOK.Text = "&Select";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            buttonHelp.Location = new Point(439, 24);
			buttonHelp.Name = "buttonHelp";
			buttonHelp.Size = new Size(75, 23);
			buttonHelp.TabIndex = 5;
			buttonHelp.Tag = "Click to activate the help file";
			buttonHelp.Text = "&Help";
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += buttonHelp_Click;
            exDataGridView_Switch.AllowUserToAddRows = false;
			exDataGridView_Switch.AllowUserToDeleteRows = false;
			exDataGridView_Switch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			exDataGridView_Switch.Columns.AddRange(new DataGridViewColumn[7] { switch_id, switch_type, switch_mfr, switch_model, switch_kV, switch_contAmp, switch_intkA });
			exDataGridView_Switch.Dock = DockStyle.Fill;
			exDataGridView_Switch.Location = new Point(0, 77);
			exDataGridView_Switch.MultiSelect = false;
			exDataGridView_Switch.Name = "exDataGridView_Switch";
			exDataGridView_Switch.ReadOnly = true;
            exDataGridView_Switch.ReadOnlyColor = SystemColors.Control;
            exDataGridView_Switch.RowHeadersVisible = false;
			exDataGridView_Switch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			exDataGridView_Switch.ShowRowNo = false;
			exDataGridView_Switch.Size = new Size(724, 204);
			exDataGridView_Switch.TabIndex = 17;
            exDataGridView_Switch.VerifyColor = Color.Red;
            switch_id.AllowNegative = false;
			switch_id.AllowText = true;
			switch_id.DecLen = 2;
			switch_id.HeaderText = "Warehouse ID";
			switch_id.IntegerOnly = false;
			switch_id.MaxValue = 999.99f;
			switch_id.MinValue = 0f;
			switch_id.MumericalGroup = false;
			switch_id.Name = "switch_id";
			switch_id.ReadOnly = true;
			switch_type.AllowNegative = false;
			switch_type.AllowText = true;
			switch_type.DecLen = 2;
			switch_type.HeaderText = "Type";
			switch_type.IntegerOnly = false;
			switch_type.MaxValue = 999.99f;
			switch_type.MinValue = 0f;
			switch_type.MumericalGroup = false;
			switch_type.Name = "switch_type";
			switch_type.ReadOnly = true;
			switch_mfr.AllowNegative = false;
			switch_mfr.AllowText = true;
			switch_mfr.DecLen = 2;
			switch_mfr.HeaderText = "Manufacturer";
			switch_mfr.IntegerOnly = false;
			switch_mfr.MaxValue = 999.99f;
			switch_mfr.MinValue = 0f;
			switch_mfr.MumericalGroup = false;
			switch_mfr.Name = "switch_mfr";
			switch_mfr.ReadOnly = true;
			switch_model.AllowNegative = false;
			switch_model.AllowText = true;
			switch_model.DecLen = 2;
			switch_model.HeaderText = "Model";
			switch_model.IntegerOnly = false;
			switch_model.MaxValue = 999.99f;
			switch_model.MinValue = 0f;
			switch_model.MumericalGroup = false;
			switch_model.Name = "switch_model";
			switch_model.ReadOnly = true;
			switch_kV.AllowNegative = false;
			switch_kV.AllowText = true;
			switch_kV.DecLen = 2;
			switch_kV.HeaderText = "kV";
			switch_kV.IntegerOnly = false;
			switch_kV.MaxValue = 999.99f;
			switch_kV.MinValue = 0f;
			switch_kV.MumericalGroup = false;
			switch_kV.Name = "switch_kV";
			switch_kV.ReadOnly = true;
			switch_contAmp.AllowNegative = false;
			switch_contAmp.AllowText = true;
			switch_contAmp.DecLen = 2;
			switch_contAmp.HeaderText = "Cont. Amp";
			switch_contAmp.IntegerOnly = false;
			switch_contAmp.MaxValue = 999.99f;
			switch_contAmp.MinValue = 0f;
			switch_contAmp.MumericalGroup = false;
			switch_contAmp.Name = "switch_contAmp";
			switch_contAmp.ReadOnly = true;
			switch_intkA.AllowNegative = false;
			switch_intkA.AllowText = true;
			switch_intkA.DecLen = 2;
			switch_intkA.HeaderText = "Inter/Break kA";
			switch_intkA.IntegerOnly = false;
			switch_intkA.MaxValue = 999.99f;
			switch_intkA.MinValue = 0f;
			switch_intkA.MumericalGroup = false;
			switch_intkA.Name = "switch_intkA";
			switch_intkA.ReadOnly = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			CancelButton = buttonCancel;
			base.ClientSize = new Size(724, 346);
			base.Controls.Add(exDataGridView_Switch);
			base.Controls.Add(panel1);
			base.Controls.Add(panel2);
			MaximizeBox = false;
			MinimizeBox = false;
			base.Name = "WHQPSwitch";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			base.Text = "Warehouse Quick Pick - Switch";
			base.Load += new EventHandler(WHQPSwitch_Load);
			panel1.ResumeLayout(false);
			((ISupportInitialize)exDataGridView_Switch).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// With no rows, Select stays disabled, so an empty list can only be cancelled or closed.
		/// </summary>
		private void WHQPSwitch_Load(object sender, EventArgs e)
		{
			InitPage();
			buttonOK.Enabled = exDataGridView_Switch.RowCount > 0;
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
		}
	}
}
