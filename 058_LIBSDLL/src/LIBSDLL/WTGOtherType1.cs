/*
 * A modal dialog of numeric edit boxes that exchanges data with native host, library and type
 * structures through raw pointers. The caller sets those pointers through the public fields and
 * the Hook methods, then calls DoModal, which shows the form over a window built from a field of
 * the parent. On Load the form writes its own handle into the host and passes the library and type
 * pointers to Module1 routines. OK and Cancel reset that handle slot to zero. Leaving an edit box
 * whose text changed notifies the host through Module1.
 */
namespace LIBSDLL
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;




	using System.Runtime.ExceptionServices;

	using System.Runtime.InteropServices;

	using MelraTo;

	public partial class WTGOtherType1 : Form
	{
		/// <summary>
		/// Public so the caller can assign it directly, because no Hook method sets it; Load casts
		/// it to LibAccWTGen* before use.
		/// </summary>
		public unsafe LibAccWTGenEx* m_pLibAcc;

		public unsafe CWindTbGenMfrType* m_pMfrType;

		public unsafe CWindTbGenModelType* m_pModelType;

		public unsafe CWindTbGenModelType* m_pSizeType;

		public unsafe CLibDialog* m_pHost;

		private Label label7;

		private NumericTextBox numericTextBox_Vmin;

		private Label label8;

		private NumericTextBox numericTextBox_Tpc;

		private Label label2;

		private NumericTextBox numericTextBox_Omin;

		private Label label3;

		private NumericTextBox numericTextBox_Qmax;

		private Label label4;

		private Label label5;

		private Label label6;

		private NumericTextBox numericTextBox_Pmax;

		private NumericTextBox numericTextBox_Vmax;

		private NumericTextBox numericTextBox_Pmin;

		private Label label_10;

		private NumericTextBox numericTextBox_Kp;

		private Label label_9;

		private NumericTextBox numericTextBox_Kiv;

		private Label label_2;

		private Label label_3;

		private Label label_4;

		private Label label_5;

		private Label label_8;

		private Label label_7;

		private Label label_1;

		private NumericTextBox numericTextBox_Xc;

		private NumericTextBox numericTextBox_Ti;

		private NumericTextBox numericTextBox_Tr;

		private NumericTextBox numericTextBox_Tv;

		private NumericTextBox numericTextBox_Ki;

		private NumericTextBox numericTextBox_Kpv;

		private NumericTextBox numericTextBox_Rc;

		private Label label1;

		private NumericTextBox numericTextBox_Rate_min;

		private Label label9;

		private NumericTextBox numericTextBox_Rate_max;

		private Button m_buttonCancel;

		private Button m_buttonOK;

		private Button m_buttonHelp;

		private Container components;

		/// <summary>
		/// Nulls every native pointer, so the Hook calls and any assignment to m_pLibAcc must come
		/// after construction.
		/// </summary>
		private unsafe void InitializeVariables()
		{
			this.m_pLibAcc = null;
			this.m_pMfrType = null;
			this.m_pModelType = null;
			this.m_pSizeType = null;
			this.m_pHost = null;
		}

		public WTGOtherType1()
		{
			// If InitializeComponent throws, constructed stays false and the partly built form is
			// disposed before the exception propagates.
			bool constructed = false;
			try
			{
				this.InitializeComponent();
				this.InitializeVariables();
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
			this.m_pHost = pHost;
		}

		public unsafe void HookMfr(CWindTbGenMfrType* pMfrType)
		{
			this.m_pMfrType = pMfrType;
		}

		public unsafe void HookModel(CWindTbGenModelType* pModelType)
		{
			this.m_pModelType = pModelType;
		}

		public unsafe void HookSize(CWindTbGenModelType* pSizeType)
		{
			this.m_pSizeType = pSizeType;
		}

		/// <summary>
		/// Reads an int at offset 32 of the parent CWnd as the owner window. It maps
		/// DialogResult.OK to 1 and every other result, including closing from the title bar, to 2.
		/// </summary>
		public unsafe int DoModal(CWnd* pParent)
		{
			int result;
			if (base.ShowDialog(new LibDlgHostWindow(*(int*)((long)pParent + 32L))) != DialogResult.OK)
			{
				result = 2;
			}
			else
			{
				result = 1;
			}
			return result;
		}

		private void DisposeComponents()
		{
			IContainer container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}

		/// <summary>
		/// Every numeric box takes non-negative values from 0 to 999.99 with two decimals and
		/// shares the same Enter and Leave handlers. Layout stays suspended until all controls are
		/// added.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(WTGOtherType1));
			this.label7 = new Label();
			this.label8 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label_10 = new Label();
			this.label_9 = new Label();
			this.label_2 = new Label();
			this.label_3 = new Label();
			this.label_4 = new Label();
			this.label_5 = new Label();
			this.label_8 = new Label();
			this.label_7 = new Label();
			this.label_1 = new Label();
			this.label1 = new Label();
			this.label9 = new Label();
			this.m_buttonCancel = new Button();
			this.m_buttonOK = new Button();
			this.m_buttonHelp = new Button();
			this.numericTextBox_Rate_min = new NumericTextBox();
			this.numericTextBox_Rate_max = new NumericTextBox();
			this.numericTextBox_Vmin = new NumericTextBox();
			this.numericTextBox_Tpc = new NumericTextBox();
			this.numericTextBox_Omin = new NumericTextBox();
			this.numericTextBox_Qmax = new NumericTextBox();
			this.numericTextBox_Pmax = new NumericTextBox();
			this.numericTextBox_Vmax = new NumericTextBox();
			this.numericTextBox_Pmin = new NumericTextBox();
			this.numericTextBox_Kp = new NumericTextBox();
			this.numericTextBox_Kiv = new NumericTextBox();
			this.numericTextBox_Xc = new NumericTextBox();
			this.numericTextBox_Ti = new NumericTextBox();
			this.numericTextBox_Tr = new NumericTextBox();
			this.numericTextBox_Tv = new NumericTextBox();
			this.numericTextBox_Ki = new NumericTextBox();
			this.numericTextBox_Kpv = new NumericTextBox();
			this.numericTextBox_Rc = new NumericTextBox();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			componentResourceManager.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			componentResourceManager.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			componentResourceManager.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			componentResourceManager.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			componentResourceManager.ApplyResources(this.label_10, "label_10");
			this.label_10.Name = "label_10";
			componentResourceManager.ApplyResources(this.label_9, "label_9");
			this.label_9.Name = "label_9";
			componentResourceManager.ApplyResources(this.label_2, "label_2");
			this.label_2.Name = "label_2";
			componentResourceManager.ApplyResources(this.label_3, "label_3");
			this.label_3.Name = "label_3";
			componentResourceManager.ApplyResources(this.label_4, "label_4");
			this.label_4.Name = "label_4";
			componentResourceManager.ApplyResources(this.label_5, "label_5");
			this.label_5.Name = "label_5";
			componentResourceManager.ApplyResources(this.label_8, "label_8");
			this.label_8.Name = "label_8";
			componentResourceManager.ApplyResources(this.label_7, "label_7");
			this.label_7.Name = "label_7";
			componentResourceManager.ApplyResources(this.label_1, "label_1");
			this.label_1.Name = "label_1";
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			this.m_buttonCancel.DialogResult = DialogResult.Cancel;
			componentResourceManager.ApplyResources(this.m_buttonCancel, "m_buttonCancel");
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Tag = "Close the window and discard all changes";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new EventHandler(this.Cancel_Click);
			this.m_buttonOK.DialogResult = DialogResult.OK;
			componentResourceManager.ApplyResources(this.m_buttonOK, "m_buttonOK");
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Tag = "Close the window and save all changes";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new EventHandler(this.OK_Click);
			componentResourceManager.ApplyResources(this.m_buttonHelp, "m_buttonHelp");
			this.m_buttonHelp.Name = "m_buttonHelp";
			this.m_buttonHelp.Tag = "Click to activate the help file";
			this.m_buttonHelp.UseVisualStyleBackColor = true;
			this.m_buttonHelp.Click += new EventHandler(this.Help_Click);
			this.numericTextBox_Rate_min.AllowNegative = false;
			this.numericTextBox_Rate_min.AllowText = false;
			this.numericTextBox_Rate_min.DecLen = 2;
			this.numericTextBox_Rate_min.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Rate_min, "numericTextBox_Rate_min");
			this.numericTextBox_Rate_min.MaxValue = 999.99f;
			this.numericTextBox_Rate_min.MinValue = 0f;
			this.numericTextBox_Rate_min.Name = "numericTextBox_Rate_min";
			this.numericTextBox_Rate_min.VerifyColor = Color.Red;
			this.numericTextBox_Rate_min.VModified = false;
			this.numericTextBox_Rate_min.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Rate_min.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Rate_max.AllowNegative = false;
			this.numericTextBox_Rate_max.AllowText = false;
			this.numericTextBox_Rate_max.DecLen = 2;
			this.numericTextBox_Rate_max.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Rate_max, "numericTextBox_Rate_max");
			this.numericTextBox_Rate_max.MaxValue = 999.99f;
			this.numericTextBox_Rate_max.MinValue = 0f;
			this.numericTextBox_Rate_max.Name = "numericTextBox_Rate_max";
			this.numericTextBox_Rate_max.VerifyColor = Color.Red;
			this.numericTextBox_Rate_max.VModified = false;
			this.numericTextBox_Rate_max.TextChanged += new EventHandler(this.numericTextBox_Rate_max_TextChanged);
			this.numericTextBox_Rate_max.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Rate_max.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Vmin.AllowNegative = false;
			this.numericTextBox_Vmin.AllowText = false;
			this.numericTextBox_Vmin.DecLen = 2;
			this.numericTextBox_Vmin.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Vmin, "numericTextBox_Vmin");
			this.numericTextBox_Vmin.MaxValue = 999.99f;
			this.numericTextBox_Vmin.MinValue = 0f;
			this.numericTextBox_Vmin.Name = "numericTextBox_Vmin";
			this.numericTextBox_Vmin.VerifyColor = Color.Red;
			this.numericTextBox_Vmin.VModified = false;
			this.numericTextBox_Vmin.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Vmin.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Tpc.AllowNegative = false;
			this.numericTextBox_Tpc.AllowText = false;
			this.numericTextBox_Tpc.DecLen = 2;
			this.numericTextBox_Tpc.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Tpc, "numericTextBox_Tpc");
			this.numericTextBox_Tpc.MaxValue = 999.99f;
			this.numericTextBox_Tpc.MinValue = 0f;
			this.numericTextBox_Tpc.Name = "numericTextBox_Tpc";
			this.numericTextBox_Tpc.VerifyColor = Color.Red;
			this.numericTextBox_Tpc.VModified = false;
			this.numericTextBox_Tpc.TextChanged += new EventHandler(this.numericTextBox_3_TextChanged);
			this.numericTextBox_Tpc.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Tpc.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Omin.AllowNegative = false;
			this.numericTextBox_Omin.AllowText = false;
			this.numericTextBox_Omin.DecLen = 2;
			this.numericTextBox_Omin.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Omin, "numericTextBox_Omin");
			this.numericTextBox_Omin.MaxValue = 999.99f;
			this.numericTextBox_Omin.MinValue = 0f;
			this.numericTextBox_Omin.Name = "numericTextBox_Omin";
			this.numericTextBox_Omin.VerifyColor = Color.Red;
			this.numericTextBox_Omin.VModified = false;
			this.numericTextBox_Omin.TextChanged += new EventHandler(this.numericTextBox_11_TextChanged);
			this.numericTextBox_Omin.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Omin.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Qmax.AllowNegative = false;
			this.numericTextBox_Qmax.AllowText = false;
			this.numericTextBox_Qmax.DecLen = 2;
			this.numericTextBox_Qmax.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Qmax, "numericTextBox_Qmax");
			this.numericTextBox_Qmax.MaxValue = 999.99f;
			this.numericTextBox_Qmax.MinValue = 0f;
			this.numericTextBox_Qmax.Name = "numericTextBox_Qmax";
			this.numericTextBox_Qmax.VerifyColor = Color.Red;
			this.numericTextBox_Qmax.VModified = false;
			this.numericTextBox_Qmax.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Qmax.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Pmax.AllowNegative = false;
			this.numericTextBox_Pmax.AllowText = false;
			this.numericTextBox_Pmax.DecLen = 2;
			this.numericTextBox_Pmax.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Pmax, "numericTextBox_Pmax");
			this.numericTextBox_Pmax.MaxValue = 999.99f;
			this.numericTextBox_Pmax.MinValue = 0f;
			this.numericTextBox_Pmax.Name = "numericTextBox_Pmax";
			this.numericTextBox_Pmax.VerifyColor = Color.Red;
			this.numericTextBox_Pmax.VModified = false;
			this.numericTextBox_Pmax.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Pmax.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Vmax.AllowNegative = false;
			this.numericTextBox_Vmax.AllowText = false;
			this.numericTextBox_Vmax.DecLen = 2;
			this.numericTextBox_Vmax.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Vmax, "numericTextBox_Vmax");
			this.numericTextBox_Vmax.MaxValue = 999.99f;
			this.numericTextBox_Vmax.MinValue = 0f;
			this.numericTextBox_Vmax.Name = "numericTextBox_Vmax";
			this.numericTextBox_Vmax.VerifyColor = Color.Red;
			this.numericTextBox_Vmax.VModified = false;
			this.numericTextBox_Vmax.TextChanged += new EventHandler(this.numericTextBox_12_TextChanged);
			this.numericTextBox_Vmax.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Vmax.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Pmin.AllowNegative = false;
			this.numericTextBox_Pmin.AllowText = false;
			this.numericTextBox_Pmin.DecLen = 2;
			this.numericTextBox_Pmin.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Pmin, "numericTextBox_Pmin");
			this.numericTextBox_Pmin.MaxValue = 999.99f;
			this.numericTextBox_Pmin.MinValue = 0f;
			this.numericTextBox_Pmin.Name = "numericTextBox_Pmin";
			this.numericTextBox_Pmin.VerifyColor = Color.Red;
			this.numericTextBox_Pmin.VModified = false;
			this.numericTextBox_Pmin.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Pmin.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Kp.AllowNegative = false;
			this.numericTextBox_Kp.AllowText = false;
			this.numericTextBox_Kp.DecLen = 2;
			this.numericTextBox_Kp.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Kp, "numericTextBox_Kp");
			this.numericTextBox_Kp.MaxValue = 999.99f;
			this.numericTextBox_Kp.MinValue = 0f;
			this.numericTextBox_Kp.Name = "numericTextBox_Kp";
			this.numericTextBox_Kp.VerifyColor = Color.Red;
			this.numericTextBox_Kp.VModified = false;
			this.numericTextBox_Kp.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Kp.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Kiv.AllowNegative = false;
			this.numericTextBox_Kiv.AllowText = false;
			this.numericTextBox_Kiv.DecLen = 2;
			this.numericTextBox_Kiv.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Kiv, "numericTextBox_Kiv");
			this.numericTextBox_Kiv.MaxValue = 999.99f;
			this.numericTextBox_Kiv.MinValue = 0f;
			this.numericTextBox_Kiv.Name = "numericTextBox_Kiv";
			this.numericTextBox_Kiv.VerifyColor = Color.Red;
			this.numericTextBox_Kiv.VModified = false;
			this.numericTextBox_Kiv.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Kiv.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Xc.AllowNegative = false;
			this.numericTextBox_Xc.AllowText = false;
			this.numericTextBox_Xc.DecLen = 2;
			this.numericTextBox_Xc.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Xc, "numericTextBox_Xc");
			this.numericTextBox_Xc.MaxValue = 999.99f;
			this.numericTextBox_Xc.MinValue = 0f;
			this.numericTextBox_Xc.Name = "numericTextBox_Xc";
			this.numericTextBox_Xc.VerifyColor = Color.Red;
			this.numericTextBox_Xc.VModified = false;
			this.numericTextBox_Xc.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Xc.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Ti.AllowNegative = false;
			this.numericTextBox_Ti.AllowText = false;
			this.numericTextBox_Ti.DecLen = 2;
			this.numericTextBox_Ti.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Ti, "numericTextBox_Ti");
			this.numericTextBox_Ti.MaxValue = 999.99f;
			this.numericTextBox_Ti.MinValue = 0f;
			this.numericTextBox_Ti.Name = "numericTextBox_Ti";
			this.numericTextBox_Ti.VerifyColor = Color.Red;
			this.numericTextBox_Ti.VModified = false;
			this.numericTextBox_Ti.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Ti.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Tr.AllowNegative = false;
			this.numericTextBox_Tr.AllowText = false;
			this.numericTextBox_Tr.DecLen = 2;
			this.numericTextBox_Tr.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Tr, "numericTextBox_Tr");
			this.numericTextBox_Tr.MaxValue = 999.99f;
			this.numericTextBox_Tr.MinValue = 0f;
			this.numericTextBox_Tr.Name = "numericTextBox_Tr";
			this.numericTextBox_Tr.VerifyColor = Color.Red;
			this.numericTextBox_Tr.VModified = false;
			this.numericTextBox_Tr.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Tr.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Tv.AllowNegative = false;
			this.numericTextBox_Tv.AllowText = false;
			this.numericTextBox_Tv.DecLen = 2;
			this.numericTextBox_Tv.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Tv, "numericTextBox_Tv");
			this.numericTextBox_Tv.MaxValue = 999.99f;
			this.numericTextBox_Tv.MinValue = 0f;
			this.numericTextBox_Tv.Name = "numericTextBox_Tv";
			this.numericTextBox_Tv.VerifyColor = Color.Red;
			this.numericTextBox_Tv.VModified = false;
			this.numericTextBox_Tv.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Tv.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Ki.AllowNegative = false;
			this.numericTextBox_Ki.AllowText = false;
			this.numericTextBox_Ki.DecLen = 2;
			this.numericTextBox_Ki.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Ki, "numericTextBox_Ki");
			this.numericTextBox_Ki.MaxValue = 999.99f;
			this.numericTextBox_Ki.MinValue = 0f;
			this.numericTextBox_Ki.Name = "numericTextBox_Ki";
			this.numericTextBox_Ki.VerifyColor = Color.Red;
			this.numericTextBox_Ki.VModified = false;
			this.numericTextBox_Ki.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Ki.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Kpv.AllowNegative = false;
			this.numericTextBox_Kpv.AllowText = false;
			this.numericTextBox_Kpv.DecLen = 2;
			this.numericTextBox_Kpv.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Kpv, "numericTextBox_Kpv");
			this.numericTextBox_Kpv.MaxValue = 999.99f;
			this.numericTextBox_Kpv.MinValue = 0f;
			this.numericTextBox_Kpv.Name = "numericTextBox_Kpv";
			this.numericTextBox_Kpv.VerifyColor = Color.Red;
			this.numericTextBox_Kpv.VModified = false;
			this.numericTextBox_Kpv.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Kpv.Enter += new EventHandler(this.EditBox_Enter);
			this.numericTextBox_Rc.AllowNegative = false;
			this.numericTextBox_Rc.AllowText = false;
			this.numericTextBox_Rc.DecLen = 2;
			this.numericTextBox_Rc.IntegerOnly = false;
			componentResourceManager.ApplyResources(this.numericTextBox_Rc, "numericTextBox_Rc");
			this.numericTextBox_Rc.MaxValue = 999.99f;
			this.numericTextBox_Rc.MinValue = 0f;
			this.numericTextBox_Rc.Name = "numericTextBox_Rc";
			this.numericTextBox_Rc.VerifyColor = Color.Red;
			this.numericTextBox_Rc.VModified = false;
			this.numericTextBox_Rc.Leave += new EventHandler(this.EditBox_Leave);
			this.numericTextBox_Rc.Enter += new EventHandler(this.EditBox_Enter);
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.m_buttonCancel);
			base.Controls.Add(this.m_buttonOK);
			base.Controls.Add(this.m_buttonHelp);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.numericTextBox_Rate_min);
			base.Controls.Add(this.label9);
			base.Controls.Add(this.numericTextBox_Rate_max);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.numericTextBox_Vmin);
			base.Controls.Add(this.label8);
			base.Controls.Add(this.numericTextBox_Tpc);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.numericTextBox_Omin);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.numericTextBox_Qmax);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.numericTextBox_Pmax);
			base.Controls.Add(this.numericTextBox_Vmax);
			base.Controls.Add(this.numericTextBox_Pmin);
			base.Controls.Add(this.label_10);
			base.Controls.Add(this.numericTextBox_Kp);
			base.Controls.Add(this.label_9);
			base.Controls.Add(this.numericTextBox_Kiv);
			base.Controls.Add(this.label_2);
			base.Controls.Add(this.label_3);
			base.Controls.Add(this.label_4);
			base.Controls.Add(this.label_5);
			base.Controls.Add(this.label_8);
			base.Controls.Add(this.label_7);
			base.Controls.Add(this.label_1);
			base.Controls.Add(this.numericTextBox_Xc);
			base.Controls.Add(this.numericTextBox_Ti);
			base.Controls.Add(this.numericTextBox_Tr);
			base.Controls.Add(this.numericTextBox_Tv);
			base.Controls.Add(this.numericTextBox_Ki);
			base.Controls.Add(this.numericTextBox_Kpv);
			base.Controls.Add(this.numericTextBox_Rc);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "WTGOtherType1";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.Load += new EventHandler(this.WTGOtherType1_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private unsafe void WTGOtherType1_Load(object sender, EventArgs e)
		{
			// The host's pointer-sized slot at offset 32 receives this form's handle, and OK_Click
			// and Cancel_Click set the same slot back to zero.
			IntPtr intPtr = this.Handle;
			*(IntPtr*)((long)this.m_pHost + 32L) = intPtr;
			// Load dereferences m_pLibAcc, m_pMfrType, m_pModelType, m_pSizeType and m_pHost, so
			// all of them must be set before DoModal is called.
			Module1.ertl((LibAccWTGen*)this.m_pLibAcc, 0, this.m_pMfrType);
			Module1.ertm((LibAccWTGen*)this.m_pLibAcc, 0, this.m_pModelType);
			// Two bitmap handles are fetched from the utility object at offset 584 of the host,
			// first with true and then with false. Each one is wrapped in an Image and disposed at
			// once.
			IntPtr hbitmap = new IntPtr(Module1.csbi((CLibUtility*)((long)this.m_pHost + 584L), true));
			IntPtr hbitmap2 = new IntPtr(Module1.csbi((CLibUtility*)((long)this.m_pHost + 584L), false));
			Image.FromHbitmap(hbitmap).Dispose();
			Image.FromHbitmap(hbitmap2).Dispose();
			// Passes the int at offset 16 of the size type to the host.
			Module1.csce(this.m_pHost, *(int*)((long)this.m_pSizeType + 16L));
		}

		private void numericTextBox_Rate_max_TextChanged(object sender, EventArgs e)
		{
		}

		private void numericTextBox_3_TextChanged(object sender, EventArgs e)
		{
		}

		private void numericTextBox_11_TextChanged(object sender, EventArgs e)
		{
		}

		private void numericTextBox_12_TextChanged(object sender, EventArgs e)
		{
		}

		private unsafe void EditBox_Leave(object sender, EventArgs e)
		{
			// Nothing happens while csbf returns true for the host's utility object. Otherwise, a
			// box whose text changed calls eoxr on the host with true.
			if (!Module1.csbf((CLibUtility*)((long)this.m_pHost + 584L)))
			{
				NumericTextBox numericTextBox = null;
				// A sender that is not a NumericTextBox ends the handler without notifying the
				// host.
				try
				{
					numericTextBox = (NumericTextBox)sender;
				}
				catch (Exception)
				{
					return;
				}
				if (numericTextBox.IsTextChanged())
				{
					Module1.eoxr(this.m_pHost, true);
				}
			}
		}

		private unsafe void Help_Click(object sender, EventArgs e)
		{
			Module1.eoxs((CLibDialogBase*)this.m_pHost);
		}

		/// <summary>
		/// Clearing the slot here runs before the button's DialogResult closes the form as OK.
		/// </summary>
		private unsafe void OK_Click(object sender, EventArgs e)
		{
			*(IntPtr*)((long)this.m_pHost + 32L) = IntPtr.Zero;
		}

		/// <summary>
		/// Same reset as OK_Click, after which the form closes as Cancel.
		/// </summary>
		private unsafe void Cancel_Click(object sender, EventArgs e)
		{
			*(IntPtr*)((long)this.m_pHost + 32L) = IntPtr.Zero;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With disposing true, the components container is released first, and the finally
			// block still disposes the base form if that step throws.
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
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
