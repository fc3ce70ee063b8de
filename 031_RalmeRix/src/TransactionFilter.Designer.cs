using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalmeRix
{
    public partial class TransactionFilter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransactionFilter));
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.groupBoxDate = new System.Windows.Forms.GroupBox();
            this.dateTimePickerAdvTo = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
            this.dateTimePickerAdvFrom = new Syncfusion.Windows.Forms.Tools.DateTimePickerAdv();
            this.labelTo = new System.Windows.Forms.Label();
            this.labelFrom = new System.Windows.Forms.Label();
            this.radioButtonDates = new System.Windows.Forms.RadioButton();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxStatus.SuspendLayout();
            this.groupBoxDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdvTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdvTo.Calendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdvFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdvFrom.Calendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.checkedListBox1);
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.TabStop = false;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.BackColor = System.Drawing.SystemColors.Control;
            this.checkedListBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox1.CheckOnClick = true;
            resources.ApplyResources(this.checkedListBox1, "checkedListBox1");
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Items.AddRange(new object[] {
            resources.GetString("checkedListBox1.Items"),
            resources.GetString("checkedListBox1.Items1"),
            resources.GetString("checkedListBox1.Items2"),
            resources.GetString("checkedListBox1.Items3"),
            resources.GetString("checkedListBox1.Items4")});
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.ThreeDCheckBoxes = true;
            // 
            // groupBoxDate
            // 
            this.groupBoxDate.Controls.Add(this.dateTimePickerAdvTo);
            this.groupBoxDate.Controls.Add(this.dateTimePickerAdvFrom);
            this.groupBoxDate.Controls.Add(this.labelTo);
            this.groupBoxDate.Controls.Add(this.labelFrom);
            this.groupBoxDate.Controls.Add(this.radioButtonDates);
            this.groupBoxDate.Controls.Add(this.radioButtonAll);
            resources.ApplyResources(this.groupBoxDate, "groupBoxDate");
            this.groupBoxDate.Name = "groupBoxDate";
            this.groupBoxDate.TabStop = false;
            // 
            // dateTimePickerAdvTo
            // 
            this.dateTimePickerAdvTo.Calendar.AllowMultipleSelection = false;
            this.dateTimePickerAdvTo.Calendar.Culture = new System.Globalization.CultureInfo("en-US");
            this.dateTimePickerAdvTo.Calendar.DaysFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerAdvTo.Calendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerAdvTo.Calendar.Dock")));
            this.dateTimePickerAdvTo.Calendar.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerAdvTo.Calendar.Font")));
            this.dateTimePickerAdvTo.Calendar.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerAdvTo.Calendar.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdvTo.Calendar.Location")));
            this.dateTimePickerAdvTo.Calendar.MinValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerAdvTo.Calendar.Name = "monthCalendar";
            this.dateTimePickerAdvTo.Calendar.SelectedDates = new System.DateTime[0];
            this.dateTimePickerAdvTo.Calendar.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdvTo.Calendar.Size")));
            this.dateTimePickerAdvTo.Calendar.SizeToFit = true;
            this.dateTimePickerAdvTo.Calendar.Style = Syncfusion.Windows.Forms.VisualStyle.Default;
            this.dateTimePickerAdvTo.Calendar.TabIndex = ((int)(resources.GetObject("dateTimePickerAdvTo.Calendar.TabIndex")));
            this.dateTimePickerAdvTo.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerAdvTo.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.PeachPuff, System.Drawing.Color.AntiqueWhite);
            this.dateTimePickerAdvTo.Calendar.NoneButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            ((System.Windows.Forms.Control)(this.dateTimePickerAdvTo.Calendar.NoneButton)).Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdvTo.Calendar.NoneButton.Location")));
            this.dateTimePickerAdvTo.Calendar.NoneButton.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdvTo.Calendar.NoneButton.Size")));
            ((System.Windows.Forms.Control)(this.dateTimePickerAdvTo.Calendar.NoneButton)).Text = resources.GetString("dateTimePickerAdvTo.Calendar.NoneButton.Text");
            this.dateTimePickerAdvTo.Calendar.TodayButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            ((System.Windows.Forms.Control)(this.dateTimePickerAdvTo.Calendar.TodayButton)).Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdvTo.Calendar.TodayButton.Location")));
            this.dateTimePickerAdvTo.Calendar.TodayButton.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdvTo.Calendar.TodayButton.Size")));
            ((System.Windows.Forms.Control)(this.dateTimePickerAdvTo.Calendar.TodayButton)).Text = resources.GetString("dateTimePickerAdvTo.Calendar.TodayButton.Text");
            this.dateTimePickerAdvTo.DropDownImage = null;
            this.dateTimePickerAdvTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dateTimePickerAdvTo, "dateTimePickerAdvTo");
            this.dateTimePickerAdvTo.MinValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerAdvTo.Name = "dateTimePickerAdvTo";
            this.dateTimePickerAdvTo.ShowCheckBox = false;
            this.dateTimePickerAdvTo.Value = new System.DateTime(2008, 5, 9, 9, 50, 10, 809);
            // 
            // dateTimePickerAdvFrom
            // 
            this.dateTimePickerAdvFrom.Calendar.AllowMultipleSelection = false;
            this.dateTimePickerAdvFrom.Calendar.Culture = new System.Globalization.CultureInfo("en-US");
            this.dateTimePickerAdvFrom.Calendar.DaysFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerAdvFrom.Calendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dateTimePickerAdvFrom.Calendar.Dock")));
            this.dateTimePickerAdvFrom.Calendar.Font = ((System.Drawing.Font)(resources.GetObject("dateTimePickerAdvFrom.Calendar.Font")));
            this.dateTimePickerAdvFrom.Calendar.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerAdvFrom.Calendar.Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdvFrom.Calendar.Location")));
            this.dateTimePickerAdvFrom.Calendar.MinValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerAdvFrom.Calendar.Name = "monthCalendar";
            this.dateTimePickerAdvFrom.Calendar.SelectedDates = new System.DateTime[0];
            this.dateTimePickerAdvFrom.Calendar.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdvFrom.Calendar.Size")));
            this.dateTimePickerAdvFrom.Calendar.SizeToFit = true;
            this.dateTimePickerAdvFrom.Calendar.Style = Syncfusion.Windows.Forms.VisualStyle.Default;
            this.dateTimePickerAdvFrom.Calendar.TabIndex = ((int)(resources.GetObject("dateTimePickerAdvFrom.Calendar.TabIndex")));
            this.dateTimePickerAdvFrom.Calendar.WeekFont = new System.Drawing.Font("Verdana", 8F);
            this.dateTimePickerAdvFrom.Calendar.WeekInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.PeachPuff, System.Drawing.Color.AntiqueWhite);
            this.dateTimePickerAdvFrom.Calendar.NoneButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            ((System.Windows.Forms.Control)(this.dateTimePickerAdvFrom.Calendar.NoneButton)).Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdvFrom.Calendar.NoneButton.Location")));
            this.dateTimePickerAdvFrom.Calendar.NoneButton.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdvFrom.Calendar.NoneButton.Size")));
            ((System.Windows.Forms.Control)(this.dateTimePickerAdvFrom.Calendar.NoneButton)).Text = resources.GetString("dateTimePickerAdvFrom.Calendar.NoneButton.Text");
            this.dateTimePickerAdvFrom.Calendar.TodayButton.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            ((System.Windows.Forms.Control)(this.dateTimePickerAdvFrom.Calendar.TodayButton)).Location = ((System.Drawing.Point)(resources.GetObject("dateTimePickerAdvFrom.Calendar.TodayButton.Location")));
            this.dateTimePickerAdvFrom.Calendar.TodayButton.Size = ((System.Drawing.Size)(resources.GetObject("dateTimePickerAdvFrom.Calendar.TodayButton.Size")));
            ((System.Windows.Forms.Control)(this.dateTimePickerAdvFrom.Calendar.TodayButton)).Text = resources.GetString("dateTimePickerAdvFrom.Calendar.TodayButton.Text");
            this.dateTimePickerAdvFrom.DropDownImage = null;
            this.dateTimePickerAdvFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dateTimePickerAdvFrom, "dateTimePickerAdvFrom");
            this.dateTimePickerAdvFrom.MinValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerAdvFrom.Name = "dateTimePickerAdvFrom";
            this.dateTimePickerAdvFrom.ShowCheckBox = false;
            this.dateTimePickerAdvFrom.Value = new System.DateTime(2008, 5, 9, 9, 50, 10, 809);
            // 
            // labelTo
            // 
            resources.ApplyResources(this.labelTo, "labelTo");
            this.labelTo.Name = "labelTo";
            // 
            // labelFrom
            // 
            resources.ApplyResources(this.labelFrom, "labelFrom");
            this.labelFrom.Name = "labelFrom";
            // 
            // radioButtonDates
            // 
            resources.ApplyResources(this.radioButtonDates, "radioButtonDates");
            this.radioButtonDates.Name = "radioButtonDates";
            this.radioButtonDates.TabStop = true;
            this.radioButtonDates.UseVisualStyleBackColor = true;
            this.radioButtonDates.CheckedChanged += new System.EventHandler(this.radioButtonDate_CheckedChanged);
            // 
            // radioButtonAll
            // 
            resources.ApplyResources(this.radioButtonAll, "radioButtonAll");
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.UseVisualStyleBackColor = true;
            this.radioButtonAll.CheckedChanged += new System.EventHandler(this.radioButtonDate_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // TransactionFilter
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxDate);
            this.Controls.Add(this.groupBoxStatus);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TransactionFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TransactionFilter_FormClosing);
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxDate.ResumeLayout(false);
            this.groupBoxDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdvTo.Calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdvTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdvFrom.Calendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerAdvFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBoxStatus;
        private GroupBox groupBoxDate;
        private RadioButton radioButtonDates;
        private RadioButton radioButtonAll;
        private Button buttonCancel;
        private Button buttonOK;
        private CheckedListBox checkedListBox1;
        private Label labelTo;
        private Label labelFrom;
        private Syncfusion.Windows.Forms.Tools.DateTimePickerAdv dateTimePickerAdvTo;
        private ErrorProvider errorProvider;
    }
}
