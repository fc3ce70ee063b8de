/*
 * Modal WinForms dialog with seven numeric edit boxes, driven by native host and type structures
 * reached through raw pointers. Callers set these pointers with the Hook methods before DoModal,
 * and must set the public m_pLibAcc directly because it has no hook. On load the form writes its
 * window handle into the host, passes the accessor with the manufacturer and model pointers to
 * native routines, and gives the host the size type's id. Leaving an edit box whose text changed
 * notifies the host.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelraTo;
using LIBSDLL;

namespace LIBSDLL
{
	public partial class WTGDynCKT : Form
	{
		/// <summary>
		/// Byte offsets into native structures, so every access through them assumes those layouts;
		/// the same handle slot is read from the parent window and written in the host.
		/// </summary>
		private const int WindowHandleOffset = 32;

		private const int HostUtilityOffset = 584;

		private const int SizeTypeIdOffset = 16;

		public unsafe LibAccWTGenEx* m_pLibAcc;

		public unsafe CWindTbGenMfrType* m_pMfrType;

		public unsafe CWindTbGenModelType* m_pModelType;

		public unsafe CWindTbGenModelType* m_pSizeType;

		public unsafe CLibDialog* m_pHost;


		private Button m_buttonCancel;

		private Button m_buttonOK;

		private Button m_buttonHelp;


		private PictureBox pictureBox1;

		private NumericTextBox numericTextBoxRs;

		private NumericTextBox numericTextBoxXr_lr;

		private NumericTextBox numericTextBoxXr_fl;

		private NumericTextBox numericTextBoxRr_lr;

		private NumericTextBox numericTextBoxRr_fl;

		private NumericTextBox numericTextBoxXm;

		private NumericTextBox numericTextBoxXs;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		private Label label7;

		private System.ComponentModel.Container components;

		private unsafe void InitializeVariables()
		{
			m_pLibAcc = null;
			m_pMfrType = null;
			m_pModelType = null;
			m_pSizeType = null;
			m_pHost = null;
		}

		public WTGDynCKT()
		{
			// If InitializeComponent throws, the flag stays false and the finally block disposes
			// the base form before the exception propagates.
			bool constructed = false;
			try
			{
				InitializeComponent();
				InitializeVariables();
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

		public unsafe void HookHost(CLibDialog* pHost)
		{
			m_pHost = pHost;
		}

		public unsafe void HookMfr(CWindTbGenMfrType* pMfrType)
		{
			m_pMfrType = pMfrType;
		}

		public unsafe void HookModel(CWindTbGenModelType* pModelType)
		{
			m_pModelType = pModelType;
		}

		public unsafe void HookSize(CWindTbGenModelType* pSizeType)
		{
			m_pSizeType = pSizeType;
		}

		public unsafe int DoModal(CWnd* pParent)
		{
			// The parent's handle is read from its native structure so that window owns the
			// dialog; OK returns 1, while Cancel or closing the window returns 2.
			LibDlgHostWindow iWin32Window_m_pHost = new LibDlgHostWindow(*(int*)((byte*)pParent + WindowHandleOffset));
			if (ShowDialog(iWin32Window_m_pHost) == DialogResult.OK)
			{
				return 1;
			}
			return 2;
		}

		private void CleanupResources()
		{
			components?.Dispose();
		}

		/// <summary>
		/// All seven numeric boxes accept 0 to 999.99 with two decimals and no sign or text; only
		/// numericTextBoxRs also gets TextChanged and KeyPress handlers.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager_this = new ComponentResourceManager(typeof(WTGDynCKT));
			m_buttonCancel = new Button();
			m_buttonOK = new Button();
			m_buttonHelp = new Button();
			pictureBox1 = new PictureBox();
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			label6 = new Label();
			label7 = new Label();
			numericTextBoxXs = new NumericTextBox();
			numericTextBoxXm = new NumericTextBox();
			numericTextBoxRr_fl = new NumericTextBox();
			numericTextBoxRr_lr = new NumericTextBox();
			numericTextBoxXr_fl = new NumericTextBox();
			numericTextBoxXr_lr = new NumericTextBox();
			numericTextBoxRs = new NumericTextBox();
			((ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			m_buttonCancel.DialogResult = DialogResult.Cancel;
			componentResourceManager_this.ApplyResources(m_buttonCancel, "m_buttonCancel");
			m_buttonCancel.Name = "m_buttonCancel";
			m_buttonCancel.Tag = "Close the window and discard all changes";
			m_buttonCancel.UseVisualStyleBackColor = true;
			m_buttonCancel.Click += Cancel_Click;
			m_buttonOK.DialogResult = DialogResult.OK;
			componentResourceManager_this.ApplyResources(m_buttonOK, "m_buttonOK");
			m_buttonOK.Name = "m_buttonOK";
			m_buttonOK.Tag = "Close the window and save all changes";
			m_buttonOK.UseVisualStyleBackColor = true;
			m_buttonOK.Click += OK_Click;
			componentResourceManager_this.ApplyResources(m_buttonHelp, "m_buttonHelp");
			m_buttonHelp.Name = "m_buttonHelp";
			m_buttonHelp.Tag = "Click to activate the help file";
			m_buttonHelp.UseVisualStyleBackColor = true;
			m_buttonHelp.Click += Help_Click;
			pictureBox1.BorderStyle = BorderStyle.Fixed3D;
			componentResourceManager_this.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			componentResourceManager_this.ApplyResources(label1, "label1");
			label1.Name = "label1";
			componentResourceManager_this.ApplyResources(label2, "label2");
			label2.Name = "label2";
			componentResourceManager_this.ApplyResources(label3, "label3");
			label3.Name = "label3";
			componentResourceManager_this.ApplyResources(label4, "label4");
			label4.Name = "label4";
			componentResourceManager_this.ApplyResources(label5, "label5");
			label5.Name = "label5";
			componentResourceManager_this.ApplyResources(label6, "label6");
			label6.Name = "label6";
			componentResourceManager_this.ApplyResources(label7, "label7");
			label7.Name = "label7";
			numericTextBoxXs.AllowNegative = false;
			numericTextBoxXs.AllowText = false;
			numericTextBoxXs.DecLen = 2;
			numericTextBoxXs.IntegerOnly = false;
			componentResourceManager_this.ApplyResources(numericTextBoxXs, "numericTextBoxXs");
			numericTextBoxXs.MaxValue = 999.99f;
			numericTextBoxXs.MinValue = 0f;
			numericTextBoxXs.Name = "numericTextBoxXs";
			numericTextBoxXs.VerifyColor = Color.Red;
			numericTextBoxXs.VModified = false;
			numericTextBoxXs.Leave += EditBox_Leave;
			numericTextBoxXs.Enter += EditBox_Enter;
			numericTextBoxXm.AllowNegative = false;
			numericTextBoxXm.AllowText = false;
			numericTextBoxXm.DecLen = 2;
			numericTextBoxXm.IntegerOnly = false;
			componentResourceManager_this.ApplyResources(numericTextBoxXm, "numericTextBoxXm");
			numericTextBoxXm.MaxValue = 999.99f;
			numericTextBoxXm.MinValue = 0f;
			numericTextBoxXm.Name = "numericTextBoxXm";
			numericTextBoxXm.VerifyColor = Color.Red;
			numericTextBoxXm.VModified = false;
			numericTextBoxXm.Leave += EditBox_Leave;
			numericTextBoxXm.Enter += EditBox_Enter;
			numericTextBoxRr_fl.AllowNegative = false;
			numericTextBoxRr_fl.AllowText = false;
			numericTextBoxRr_fl.DecLen = 2;
			numericTextBoxRr_fl.IntegerOnly = false;
			componentResourceManager_this.ApplyResources(numericTextBoxRr_fl, "numericTextBoxRr_fl");
			numericTextBoxRr_fl.MaxValue = 999.99f;
			numericTextBoxRr_fl.MinValue = 0f;
			numericTextBoxRr_fl.Name = "numericTextBoxRr_fl";
			numericTextBoxRr_fl.VerifyColor = Color.Red;
			numericTextBoxRr_fl.VModified = false;
			numericTextBoxRr_fl.Leave += EditBox_Leave;
			numericTextBoxRr_fl.Enter += EditBox_Enter;
			numericTextBoxRr_lr.AllowNegative = false;
			numericTextBoxRr_lr.AllowText = false;
			numericTextBoxRr_lr.DecLen = 2;
			numericTextBoxRr_lr.IntegerOnly = false;
			componentResourceManager_this.ApplyResources(numericTextBoxRr_lr, "numericTextBoxRr_lr");
			numericTextBoxRr_lr.MaxValue = 999.99f;
			numericTextBoxRr_lr.MinValue = 0f;
			numericTextBoxRr_lr.Name = "numericTextBoxRr_lr";
			numericTextBoxRr_lr.VerifyColor = Color.Red;
			numericTextBoxRr_lr.VModified = false;
			numericTextBoxRr_lr.Leave += EditBox_Leave;
			numericTextBoxRr_lr.Enter += EditBox_Enter;
			numericTextBoxXr_fl.AllowNegative = false;
			numericTextBoxXr_fl.AllowText = false;
			numericTextBoxXr_fl.DecLen = 2;
			numericTextBoxXr_fl.IntegerOnly = false;
			componentResourceManager_this.ApplyResources(numericTextBoxXr_fl, "numericTextBoxXr_fl");
			numericTextBoxXr_fl.MaxValue = 999.99f;
			numericTextBoxXr_fl.MinValue = 0f;
			numericTextBoxXr_fl.Name = "numericTextBoxXr_fl";
			numericTextBoxXr_fl.VerifyColor = Color.Red;
			numericTextBoxXr_fl.VModified = false;
			numericTextBoxXr_fl.Leave += EditBox_Leave;
			numericTextBoxXr_fl.Enter += EditBox_Enter;
			numericTextBoxXr_lr.AllowNegative = false;
			numericTextBoxXr_lr.AllowText = false;
			numericTextBoxXr_lr.DecLen = 2;
			numericTextBoxXr_lr.IntegerOnly = false;
			componentResourceManager_this.ApplyResources(numericTextBoxXr_lr, "numericTextBoxXr_lr");
			numericTextBoxXr_lr.MaxValue = 999.99f;
			numericTextBoxXr_lr.MinValue = 0f;
			numericTextBoxXr_lr.Name = "numericTextBoxXr_lr";
			numericTextBoxXr_lr.VerifyColor = Color.Red;
			numericTextBoxXr_lr.VModified = false;
			numericTextBoxXr_lr.Leave += EditBox_Leave;
			numericTextBoxXr_lr.Enter += EditBox_Enter;
			numericTextBoxRs.AllowNegative = false;
			numericTextBoxRs.AllowText = false;
			numericTextBoxRs.DecLen = 2;
			numericTextBoxRs.IntegerOnly = false;
			componentResourceManager_this.ApplyResources(numericTextBoxRs, "numericTextBoxRs");
			numericTextBoxRs.MaxValue = 999.99f;
			numericTextBoxRs.MinValue = 0f;
			numericTextBoxRs.Name = "numericTextBoxRs";
			numericTextBoxRs.VerifyColor = Color.Red;
			numericTextBoxRs.VModified = false;
			numericTextBoxRs.TextChanged += EditBox_TextChanged;
			numericTextBoxRs.Leave += EditBox_Leave;
			numericTextBoxRs.KeyPress += EditBox_KeyPress;
			numericTextBoxRs.Enter += EditBox_Enter;
			componentResourceManager_this.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(label7);
			Controls.Add(label6);
			Controls.Add(label5);
			Controls.Add(label4);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(numericTextBoxXs);
			Controls.Add(numericTextBoxXm);
			Controls.Add(numericTextBoxRr_fl);
			Controls.Add(numericTextBoxRr_lr);
			Controls.Add(numericTextBoxXr_fl);
			Controls.Add(numericTextBoxXr_lr);
			Controls.Add(numericTextBoxRs);
			Controls.Add(m_buttonCancel);
			Controls.Add(m_buttonOK);
			Controls.Add(m_buttonHelp);
			Controls.Add(pictureBox1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "WTGDynCKT";
			ShowIcon = false;
			ShowInTaskbar = false;
			Load += WTGDynCKT_Load;
			((ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private unsafe void WTGDynCKT_Load(object sender, EventArgs e)
		{
			global::System.IntPtr intPtr_bitmap;
			global::System.IntPtr intPtr_bitmap2;
			// Reading Handle creates the window if needed; m_pHost and m_pSizeType must already be
			// non-null, because the lines below dereference them.
			int handle = (int)base.Handle.ToPointer();
			*(int*)((byte*)m_pHost + WindowHandleOffset) = handle;
			Module1.ertl((LibAccWTGen*)m_pLibAcc, 0, m_pMfrType);
			Module1.ertm((LibAccWTGen*)m_pLibAcc, 0, m_pModelType);
			intPtr_bitmap  = new global::System.IntPtr(Module1.csbi((CLibUtility*)((byte*)m_pHost + HostUtilityOffset), true));
			intPtr_bitmap2 = new global::System.IntPtr(Module1.csbi((CLibUtility*)((byte*)m_pHost + HostUtilityOffset), false));
			System.Drawing.Image.FromHbitmap(intPtr_bitmap).Dispose();
			System.Drawing.Image.FromHbitmap(intPtr_bitmap2).Dispose();
			// Reads the int at SizeTypeIdOffset in the size struct and passes it to the host.
			Module1.csce(m_pHost, *(int*)((byte*)m_pSizeType + SizeTypeIdOffset));
		}

		private unsafe void EditBox_Leave(object sender, EventArgs e)
		{
			if (Module1.csbf((CLibUtility*)((byte*)m_pHost + HostUtilityOffset)))
			{
				return;
			}
			NumericTextBox numericTextBox = null;
			try
			{
				numericTextBox = (NumericTextBox)sender;
			}
			catch (Exception)
			{
				return;
			}
			if (!numericTextBox.IsTextChanged())
			{
				return;
			}
			// Only a NumericTextBox whose text changed reaches this call, and only when the
			// utility check above returned false.
			Module1.eoxr(m_pHost, true);
		}

		private void OK_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clears the host's handle slot that the load handler filled; the button's DialogResult
		/// then closes the dialog with Cancel.
		/// </summary>
		private unsafe void Cancel_Click(object sender, EventArgs e)
		{
			*(int*)((byte*)m_pHost + WindowHandleOffset) = 0;
		}

		private unsafe void Help_Click(object sender, EventArgs e)
		{
			Module1.eoxs((CLibDialogBase*)m_pHost);
		}

		private unsafe void EditBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Module1.csbf((CLibUtility*)((byte*)m_pHost + HostUtilityOffset)))
			{
				return;
			}
			try
			{
				NumericTextBox numericTextBox = (NumericTextBox)sender;
			}
			catch (Exception)
			{
			}
		}

		private void EditBox_TextChanged(object sender, EventArgs e)
		{
		}

		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The finally block makes sure the base form is disposed even if cleanup throws.
				try
				{
					this.CleanupResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
