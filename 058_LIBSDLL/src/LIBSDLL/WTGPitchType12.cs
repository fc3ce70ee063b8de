/*
 * A modal Windows Forms dialog whose combo box switches between two sets of parameter labels and
 * hides or shows three extra numeric fields. The host passes native pointers in through the Hook
 * methods before calling DoModal. On load the form writes its window handle into the host, calls
 * Module1 routines with those pointers, and hands the host a size value. Leaving an edited field
 * notifies the host, and OK or Cancel clear the handle field again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelraTo;
namespace LIBSDLL
{
    public partial class WTGPitchType12 : Form
    {
        /// <summary>
        /// Native pointers set by the host (or left null); the form never allocates or frees them,
        /// and Dispose does not touch them.
        /// </summary>
        private unsafe LibAccWTGenEx* m_pLibAcc;
        private unsafe CWindTbGenMfrType* m_pMfrType;
        private unsafe CWindTbGenModelType* m_pModelType;
        private unsafe CWindTbGenModelType* m_pSizeType;
        private unsafe CLibDialog* m_pHost;
        /// <summary>
        /// Set at the end of Load. It keeps comboBox_Type_SelectedIndexChanged from changing labels
        /// while the combo is being set up during construction.
        /// </summary>
        private bool hasLoaded;
        private Label label_2;
        private Label label_3;
        private Label label_4;
        private Label label_6;
        private Label label_5;
        private Label label_8;
        private Label label_7;
        private Label label_1;
        private Button m_buttonCancel;
        private Button m_buttonOK;
        private Button m_buttonHelp;
        private NumericTextBox numericTextBox_2;
        private NumericTextBox numericTextBox_3;
        private NumericTextBox numericTextBox_4;
        private NumericTextBox numericTextBox_5;
        private NumericTextBox numericTextBox_7;
        private NumericTextBox numericTextBox_6;
        private NumericTextBox numericTextBox_8;
        private NumericTextBox numericTextBox_1;
        private Label label_9;
        private NumericTextBox numericTextBox_9;
        private Label label_10;
        private NumericTextBox numericTextBox_10;
        private ComboBox comboBox_Type;
        private IContainer components;
        /// <summary>
        /// The three fields and labels numbered 8 to 10 are used only by the second combo choice.
        /// </summary>
        private unsafe void HideControls()
        {
            numericTextBox_8.Hide();
            numericTextBox_9.Hide();
            numericTextBox_10.Hide();
            label_8.Hide();
            label_9.Hide();
            label_10.Hide();
        }
        private unsafe void ShowControls()
        {
            numericTextBox_8.Show();
            numericTextBox_9.Show();
            numericTextBox_10.Show();
            label_8.Show();
            label_9.Show();
            label_10.Show();
        }
        /// <summary>
        /// SelectedIndex is set last, after hasLoaded is false, so the SelectedIndexChanged event
        /// it raises changes no labels.
        /// </summary>
        private unsafe void InitializeVariables()
        {
            m_pLibAcc = null;
            m_pMfrType = null;
            m_pModelType = null;
            m_pSizeType = null;
            m_pHost = null;
            hasLoaded = false;
            comboBox_Type.SelectedIndex = 0;
        }
        /// <summary>
        /// If either setup step throws, the base form is disposed before the exception leaves the
        /// constructor.
        /// </summary>
        public WTGPitchType12()
        {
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
                    base.Dispose(disposing: true);
                }
            }
        }
        /// <summary>
        /// Stored without checks. HookHost and HookSize must be called before DoModal, because Load
        /// dereferences m_pHost and m_pSizeType.
        /// </summary>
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
        /// <summary>
        /// Reads an int at byte offset 32 of the parent and uses it as the owner window. The result
        /// is 1 for OK and 2 for any other close, such as Cancel or the title-bar close box.
        /// </summary>
        public unsafe int DoModal(CWnd* pParent)
        {
            LibDlgHostWindow window = new LibDlgHostWindow(*(int*)((byte*)pParent + 32));
            return (ShowDialog(window) == DialogResult.OK) ? 1 : 2;
        }
        private void DisposeComponents()
        {
            IContainer container = components;
            if (container != null)
            {
                container.Dispose();
            }
        }
        /// <summary>
        /// Text and layout come from the form's resources. Every numeric box accepts 0 to 999.99
        /// with two decimals and no negatives, and each calls EditBox_Enter and EditBox_Leave.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WTGPitchType12));
            label_2 = new Label();
            label_3 = new Label();
            label_4 = new Label();
            label_6 = new Label();
            label_5 = new Label();
            label_8 = new Label();
            label_7 = new Label();
            label_1 = new Label();
            m_buttonCancel = new Button();
            m_buttonOK = new Button();
            m_buttonHelp = new Button();
            label_9 = new Label();
            label_10 = new Label();
            comboBox_Type = new ComboBox();
            numericTextBox_10 = new NumericTextBox();
            numericTextBox_9 = new NumericTextBox();
            numericTextBox_2 = new NumericTextBox();
            numericTextBox_3 = new NumericTextBox();
            numericTextBox_4 = new NumericTextBox();
            numericTextBox_5 = new NumericTextBox();
            numericTextBox_7 = new NumericTextBox();
            numericTextBox_6 = new NumericTextBox();
            numericTextBox_8 = new NumericTextBox();
            numericTextBox_1 = new NumericTextBox();
            SuspendLayout();
            resources.ApplyResources(label_2, "label_2");
            label_2.Name = "label_2";
            resources.ApplyResources(label_3, "label_3");
            label_3.Name = "label_3";
            resources.ApplyResources(label_4, "label_4");
            label_4.Name = "label_4";
            resources.ApplyResources(label_6, "label_6");
            label_6.Name = "label_6";
            resources.ApplyResources(label_5, "label_5");
            label_5.Name = "label_5";
            resources.ApplyResources(label_8, "label_8");
            label_8.Name = "label_8";
            resources.ApplyResources(label_7, "label_7");
            label_7.Name = "label_7";
            label_7.Click += new EventHandler(label2_Click);
            resources.ApplyResources(label_1, "label_1");
            label_1.Name = "label_1";
            m_buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(m_buttonCancel, "m_buttonCancel");
            m_buttonCancel.Name = "m_buttonCancel";
            m_buttonCancel.Tag = "Close the window and discard all changes";
            m_buttonCancel.UseVisualStyleBackColor = true;
            m_buttonCancel.Click += new EventHandler(Cancel_Click);
            m_buttonOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(m_buttonOK, "m_buttonOK");
            m_buttonOK.Name = "m_buttonOK";
            m_buttonOK.Tag = "Close the window and save all changes";
            m_buttonOK.UseVisualStyleBackColor = true;
            m_buttonOK.Click += new EventHandler(OK_Click);
            resources.ApplyResources(m_buttonHelp, "m_buttonHelp");
            m_buttonHelp.Name = "m_buttonHelp";
            m_buttonHelp.Tag = "Click to activate the help file";
            m_buttonHelp.UseVisualStyleBackColor = true;
            m_buttonHelp.Click += new EventHandler(Help_Click);
            resources.ApplyResources(label_9, "label_9");
            label_9.Name = "label_9";
            resources.ApplyResources(label_10, "label_10");
            label_10.Name = "label_10";
            comboBox_Type.FormattingEnabled = true;
            object[] items = new object[2]
            {
            resources.GetString("comboBox_Type.Items"),
            resources.GetString("comboBox_Type.Items1")
            };
            comboBox_Type.Items.AddRange(items);
            resources.ApplyResources(comboBox_Type, "comboBox_Type");
            comboBox_Type.Name = "comboBox_Type";
            comboBox_Type.SelectedIndexChanged += new EventHandler(comboBox_Type_SelectedIndexChanged);
            numericTextBox_10.AllowNegative = false;
            numericTextBox_10.AllowText = false;
            numericTextBox_10.DecLen = 2;
            numericTextBox_10.IntegerOnly = false;
            resources.ApplyResources(numericTextBox_10, "numericTextBox_10");
            numericTextBox_10.MaxValue = 999.99f;
            numericTextBox_10.MinValue = 0f;
            numericTextBox_10.Name = "numericTextBox_10";
            numericTextBox_10.VerifyColor = Color.Red;
            numericTextBox_10.VModified = false;
            numericTextBox_10.Leave += new EventHandler(EditBox_Leave);
            numericTextBox_10.Enter += new EventHandler(EditBox_Enter);
            numericTextBox_9.AllowNegative = false;
            numericTextBox_9.AllowText = false;
            numericTextBox_9.DecLen = 2;
            numericTextBox_9.IntegerOnly = false;
            resources.ApplyResources(numericTextBox_9, "numericTextBox_9");
            numericTextBox_9.MaxValue = 999.99f;
            numericTextBox_9.MinValue = 0f;
            numericTextBox_9.Name = "numericTextBox_9";
            numericTextBox_9.VerifyColor = Color.Red;
            numericTextBox_9.VModified = false;
            numericTextBox_9.TextChanged += new EventHandler(numericTextBox1_TextChanged);
            numericTextBox_9.Leave += new EventHandler(EditBox_Leave);
            numericTextBox_9.Enter += new EventHandler(EditBox_Enter);
            numericTextBox_2.AllowNegative = false;
            numericTextBox_2.AllowText = false;
            numericTextBox_2.DecLen = 2;
            numericTextBox_2.IntegerOnly = false;
            resources.ApplyResources(numericTextBox_2, "numericTextBox_2");
            numericTextBox_2.MaxValue = 999.99f;
            numericTextBox_2.MinValue = 0f;
            numericTextBox_2.Name = "numericTextBox_2";
            numericTextBox_2.VerifyColor = Color.Red;
            numericTextBox_2.VModified = false;
            numericTextBox_2.Leave += new EventHandler(EditBox_Leave);
            numericTextBox_2.Enter += new EventHandler(EditBox_Enter);
            numericTextBox_3.AllowNegative = false;
            numericTextBox_3.AllowText = false;
            numericTextBox_3.DecLen = 2;
            numericTextBox_3.IntegerOnly = false;
            resources.ApplyResources(numericTextBox_3, "numericTextBox_3");
            numericTextBox_3.MaxValue = 999.99f;
            numericTextBox_3.MinValue = 0f;
            numericTextBox_3.Name = "numericTextBox_3";
            numericTextBox_3.VerifyColor = Color.Red;
            numericTextBox_3.VModified = false;
            numericTextBox_3.Leave += new EventHandler(EditBox_Leave);
            numericTextBox_3.Enter += new EventHandler(EditBox_Enter);
            numericTextBox_4.AllowNegative = false;
            numericTextBox_4.AllowText = false;
            numericTextBox_4.DecLen = 2;
            numericTextBox_4.IntegerOnly = false;
            resources.ApplyResources(numericTextBox_4, "numericTextBox_4");
            numericTextBox_4.MaxValue = 999.99f;
            numericTextBox_4.MinValue = 0f;
            numericTextBox_4.Name = "numericTextBox_4";
            numericTextBox_4.VerifyColor = Color.Red;
            numericTextBox_4.VModified = false;
            numericTextBox_4.Leave += new EventHandler(EditBox_Leave);
            numericTextBox_4.Enter += new EventHandler(EditBox_Enter);
            numericTextBox_5.AllowNegative = false;
            numericTextBox_5.AllowText = false;
            numericTextBox_5.DecLen = 2;
            numericTextBox_5.IntegerOnly = false;
            resources.ApplyResources(numericTextBox_5, "numericTextBox_5");
            numericTextBox_5.MaxValue = 999.99f;
            numericTextBox_5.MinValue = 0f;
            numericTextBox_5.Name = "numericTextBox_5";
            numericTextBox_5.VerifyColor = Color.Red;
            numericTextBox_5.VModified = false;
            numericTextBox_5.TextChanged += new EventHandler(numericTextBox_T1_TextChanged);
            numericTextBox_5.Leave += new EventHandler(EditBox_Leave);
            numericTextBox_5.Enter += new EventHandler(EditBox_Enter);
            numericTextBox_7.AllowNegative = false;
            numericTextBox_7.AllowText = false;
            numericTextBox_7.DecLen = 2;
            numericTextBox_7.IntegerOnly = false;
            resources.ApplyResources(numericTextBox_7, "numericTextBox_7");
            numericTextBox_7.MaxValue = 999.99f;
            numericTextBox_7.MinValue = 0f;
            numericTextBox_7.Name = "numericTextBox_7";
            numericTextBox_7.VerifyColor = Color.Red;
            numericTextBox_7.VModified = false;
            numericTextBox_7.Leave += new EventHandler(EditBox_Leave);
            numericTextBox_7.Enter += new EventHandler(EditBox_Enter);
            numericTextBox_6.AllowNegative = false;
            numericTextBox_6.AllowText = false;
            numericTextBox_6.DecLen = 2;
            numericTextBox_6.IntegerOnly = false;
            resources.ApplyResources(numericTextBox_6, "numericTextBox_6");
            numericTextBox_6.MaxValue = 999.99f;
            numericTextBox_6.MinValue = 0f;
            numericTextBox_6.Name = "numericTextBox_6";
            numericTextBox_6.VerifyColor = Color.Red;
            numericTextBox_6.VModified = false;
            numericTextBox_6.Leave += new EventHandler(EditBox_Leave);
            numericTextBox_6.Enter += new EventHandler(EditBox_Enter);
            numericTextBox_8.AllowNegative = false;
            numericTextBox_8.AllowText = false;
            numericTextBox_8.DecLen = 2;
            numericTextBox_8.IntegerOnly = false;
            resources.ApplyResources(numericTextBox_8, "numericTextBox_8");
            numericTextBox_8.MaxValue = 999.99f;
            numericTextBox_8.MinValue = 0f;
            numericTextBox_8.Name = "numericTextBox_8";
            numericTextBox_8.VerifyColor = Color.Red;
            numericTextBox_8.VModified = false;
            numericTextBox_8.Leave += new EventHandler(EditBox_Leave);
            numericTextBox_8.Enter += new EventHandler(EditBox_Enter);
            numericTextBox_1.AllowNegative = false;
            numericTextBox_1.AllowText = false;
            numericTextBox_1.DecLen = 2;
            numericTextBox_1.IntegerOnly = false;
            resources.ApplyResources(numericTextBox_1, "numericTextBox_1");
            numericTextBox_1.MaxValue = 999.99f;
            numericTextBox_1.MinValue = 0f;
            numericTextBox_1.Name = "numericTextBox_1";
            numericTextBox_1.VerifyColor = Color.Red;
            numericTextBox_1.VModified = false;
            numericTextBox_1.Leave += new EventHandler(EditBox_Leave);
            numericTextBox_1.Enter += new EventHandler(EditBox_Enter);
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(comboBox_Type);
            Controls.Add(label_10);
            Controls.Add(numericTextBox_10);
            Controls.Add(label_9);
            Controls.Add(numericTextBox_9);
            Controls.Add(label_2);
            Controls.Add(label_3);
            Controls.Add(label_4);
            Controls.Add(label_6);
            Controls.Add(label_5);
            Controls.Add(label_8);
            Controls.Add(label_7);
            Controls.Add(label_1);
            Controls.Add(m_buttonCancel);
            Controls.Add(m_buttonOK);
            Controls.Add(m_buttonHelp);
            Controls.Add(numericTextBox_2);
            Controls.Add(numericTextBox_3);
            Controls.Add(numericTextBox_4);
            Controls.Add(numericTextBox_5);
            Controls.Add(numericTextBox_7);
            Controls.Add(numericTextBox_6);
            Controls.Add(numericTextBox_8);
            Controls.Add(numericTextBox_1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WTGPitchType12";
            ShowIcon = false;
            ShowInTaskbar = false;
            Load += new EventHandler(WTGPitchType12_Load);
            ResumeLayout(false);
            PerformLayout();
        }
        /// <summary>
        /// Writes the dialog's handle into the host at byte offset 32, the same slot that OK_Click
        /// and Cancel_Click reset to 0.
        /// </summary>
        private unsafe void WTGPitchType12_Load(object sender, EventArgs e)
        {
            *(int*)((byte*)(m_pHost) + 32) = Handle.ToInt32();
            LibAccWTGen* pLibAcc = (LibAccWTGen*)m_pLibAcc;
            Module1.ertl(pLibAcc, 0, m_pMfrType);
            LibAccWTGen* pLibAcc2 = (LibAccWTGen*)m_pLibAcc;
            Module1.ertm(pLibAcc2, 0, m_pModelType);
            CLibUtility* utility = (CLibUtility*)((byte*)(m_pHost) + 584);
            IntPtr enabledImage = new IntPtr(Module1.csbi(utility, true));
            IntPtr disabledImage = new IntPtr(Module1.csbi(utility, false));
            // The bitmaps are converted and the resulting images released at once; they are not
            // kept or assigned to any control.
            Image.FromHbitmap(enabledImage).Dispose();
            Image.FromHbitmap(disabledImage).Dispose();
            CLibDialog* host = m_pHost;
            // Reads the int at byte offset 16 of the size type and passes it to the host through
            // csce.
            int nSize = *(int*)((byte*)(m_pSizeType) + 16);
            Module1.csce(host, nSize);
            // The combo is still at index 0 here, so this applies the first label set and hides
            // the extra fields. The change handler skipped this step during construction because
            // hasLoaded was false.
            if (comboBox_Type.SelectedIndex == 0)
            {
                label_1.Text = "K";
                label_2.Text = "Ts";
                label_3.Text = "Rmax";
                label_4.Text = "Rmin";
                label_5.Text = "theta_max";
                label_6.Text = "theta_min";
                label_7.Text = "Wmax";
                HideControls();
            }
            hasLoaded = true;
        }
        private void label2_Click(object sender, EventArgs e)
        {
        }
        private void numericTextBox_T1_TextChanged(object sender, EventArgs e)
        {
        }
        private void numericTextBox1_TextChanged(object sender, EventArgs e)
        {
        }
        private unsafe void EditBox_Leave(object sender, EventArgs e)
        {
            // Edits are checked only when csbf on the host's utility block (offset 584) returns
            // false. A sender that is not a NumericTextBox ends the handler without action.
            if (!Module1.csbf((CLibUtility*)((byte*)(m_pHost) + 584)))
            {
                NumericTextBox numericTextBox = null;
                try
                {
                    numericTextBox = (NumericTextBox)sender;
                }
                catch (Exception)
                {
                    return;
                }

                // A changed value calls eoxr on the host with true. Leaving a field whose text did
                // not change does nothing.
                if (numericTextBox.IsTextChanged())
                {
                    Module1.eoxr(m_pHost, true);
                }
            }
        }
        private unsafe void Help_Click(object sender, EventArgs e)
        {
            Module1.eoxs((CLibDialogBase*)(m_pHost));
        }
        /// <summary>
        /// Clears the handle field in the host. The form closes because the button's DialogResult
        /// is OK.
        /// </summary>
        private unsafe void OK_Click(object sender, EventArgs e)
        {
            *(int*)((byte*)(m_pHost) + 32) = 0;
        }
        private unsafe void Cancel_Click(object sender, EventArgs e)
        {
            *(int*)((byte*)(m_pHost) + 32) = 0;
        }
        /// <summary>
        /// Index 0 shows seven parameters; any other index relabels labels 1, 2 and 7 and shows
        /// three more fields, giving ten. Labels 3 to 6 keep the same text in both sets.
        /// </summary>
        private void comboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (hasLoaded)
            {
                if (comboBox_Type.SelectedIndex == 0)
                {
                    label_1.Text = "K";
                    label_2.Text = "Ts";
                    label_3.Text = "Rmax";
                    label_4.Text = "Rmin";
                    label_5.Text = "theta_max";
                    label_6.Text = "theta_min";
                    label_7.Text = "Wmax";
                    HideControls();
                }
                else
                {
                    label_1.Text = "Kpp";
                    label_2.Text = "Tip";
                    label_3.Text = "Rmax";
                    label_4.Text = "Rmin";
                    label_5.Text = "theta_max";
                    label_6.Text = "theta_min";
                    label_7.Text = "Tp";
                    label_8.Text = "Phmax";
                    label_9.Text = "Phmin";
                    label_10.Text = "Wmax";
                    ShowControls();
                }
            }
        }
        /// <summary>
        /// Owned components are disposed first, and base disposal still runs if that throws. The
        /// finalizer path (disposing false) skips the components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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
