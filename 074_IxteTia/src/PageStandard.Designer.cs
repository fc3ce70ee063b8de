namespace IxteTia
{
    partial class PageStandard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageStandard));
            this.groupBoxTrace = new System.Windows.Forms.GroupBox();
            this.colorPickerTraceColorSub = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.checkBoxTraceColorSub = new System.Windows.Forms.CheckBox();
            this.colorPickerTrace = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.checkBoxTraceColor = new System.Windows.Forms.CheckBox();
            this.comboTraceThickness = new System.Windows.Forms.ComboBox();
            this.checkBoxTraceThickness = new System.Windows.Forms.CheckBox();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.colorPickerDeEnergized = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxUG = new System.Windows.Forms.CheckBox();
            this.groupBoxSelection = new System.Windows.Forms.GroupBox();
            this.colorPickerSelectedColorSub = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.checkBoxSelectedColorSub = new System.Windows.Forms.CheckBox();
            this.colorPickerSelected = new Syncfusion.Windows.Forms.ColorPickerButton();
            this.checkBoxSelectedColor = new System.Windows.Forms.CheckBox();
            this.comboSelectedThickness = new System.Windows.Forms.ComboBox();
            this.checkBoxSelectedThickness = new System.Windows.Forms.CheckBox();
            this.gridGroupingStandard1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.imageListLineStyle = new System.Windows.Forms.ImageList(this.components);
            this.imageListLock = new System.Windows.Forms.ImageList(this.components);
            this.imageListLineType = new System.Windows.Forms.ImageList(this.components);
            this.comboBoxStyleUG = new QuadeVex.VersatileDropDown();
            this.groupBoxTrace.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.groupBoxSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingStandard1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxTrace
            // 
            this.groupBoxTrace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxTrace.Controls.Add(this.colorPickerTraceColorSub);
            this.groupBoxTrace.Controls.Add(this.checkBoxTraceColorSub);
            this.groupBoxTrace.Controls.Add(this.colorPickerTrace);
            this.groupBoxTrace.Controls.Add(this.checkBoxTraceColor);
            this.groupBoxTrace.Controls.Add(this.comboTraceThickness);
            this.groupBoxTrace.Controls.Add(this.checkBoxTraceThickness);
            this.groupBoxTrace.Location = new System.Drawing.Point(210, 422);
            this.groupBoxTrace.Name = "groupBoxTrace";
            this.groupBoxTrace.Size = new System.Drawing.Size(190, 108);
            this.groupBoxTrace.TabIndex = 22;
            this.groupBoxTrace.TabStop = false;
            this.groupBoxTrace.Text = "Trace";
            // 
            // colorPickerTraceColorSub
            // 
            this.colorPickerTraceColorSub.BackColor = System.Drawing.Color.Red;
            this.colorPickerTraceColorSub.ColorUISize = new System.Drawing.Size(208, 230);
            this.colorPickerTraceColorSub.Location = new System.Drawing.Point(120, 76);
            this.colorPickerTraceColorSub.Name = "colorPickerTraceColorSub";
            this.colorPickerTraceColorSub.SelectedAsBackcolor = true;
            this.colorPickerTraceColorSub.SelectedColor = System.Drawing.Color.Red;
            this.colorPickerTraceColorSub.Size = new System.Drawing.Size(60, 23);
            this.colorPickerTraceColorSub.TabIndex = 19;
            this.colorPickerTraceColorSub.UseVisualStyleBackColor = false;
            this.colorPickerTraceColorSub.ColorSelected += new System.EventHandler(this.standardPage_ColorSelected);
            this.colorPickerTraceColorSub.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // checkBoxTraceColorSub
            // 
            this.checkBoxTraceColorSub.AutoSize = true;
            this.checkBoxTraceColorSub.Checked = true;
            this.checkBoxTraceColorSub.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTraceColorSub.Location = new System.Drawing.Point(10, 79);
            this.checkBoxTraceColorSub.Name = "checkBoxTraceColorSub";
            this.checkBoxTraceColorSub.Size = new System.Drawing.Size(85, 17);
            this.checkBoxTraceColorSub.TabIndex = 20;
            this.checkBoxTraceColorSub.Text = "Lateral Color";
            this.checkBoxTraceColorSub.UseVisualStyleBackColor = true;
            this.checkBoxTraceColorSub.CheckedChanged += new System.EventHandler(this.standardPage_CheckedChanged);
            this.checkBoxTraceColorSub.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // colorPickerTrace
            // 
            this.colorPickerTrace.BackColor = System.Drawing.Color.Red;
            this.colorPickerTrace.ColorUISize = new System.Drawing.Size(208, 230);
            this.colorPickerTrace.Location = new System.Drawing.Point(120, 48);
            this.colorPickerTrace.Name = "colorPickerTrace";
            this.colorPickerTrace.SelectedAsBackcolor = true;
            this.colorPickerTrace.SelectedColor = System.Drawing.Color.Red;
            this.colorPickerTrace.Size = new System.Drawing.Size(60, 23);
            this.colorPickerTrace.TabIndex = 14;
            this.colorPickerTrace.UseVisualStyleBackColor = false;
            // 
            // checkBoxTraceColor
            // 
            this.checkBoxTraceColor.AutoSize = true;
            this.checkBoxTraceColor.Checked = true;
            this.checkBoxTraceColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTraceColor.Location = new System.Drawing.Point(10, 51);
            this.checkBoxTraceColor.Name = "checkBoxTraceColor";
            this.checkBoxTraceColor.Size = new System.Drawing.Size(99, 17);
            this.checkBoxTraceColor.TabIndex = 18;
            this.checkBoxTraceColor.Text = "Thru path Color";
            this.checkBoxTraceColor.UseVisualStyleBackColor = true;
            this.checkBoxTraceColor.CheckedChanged += new System.EventHandler(this.standardPage_CheckedChanged);
            this.checkBoxTraceColor.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // comboTraceThickness
            // 
            this.comboTraceThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTraceThickness.FormattingEnabled = true;
            this.comboTraceThickness.Location = new System.Drawing.Point(120, 21);
            this.comboTraceThickness.Name = "comboTraceThickness";
            this.comboTraceThickness.Size = new System.Drawing.Size(60, 21);
            this.comboTraceThickness.TabIndex = 16;
            this.comboTraceThickness.SelectedIndexChanged += new System.EventHandler(this.standardPage_SelectedIndexChanged);
            this.comboTraceThickness.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // checkBoxTraceThickness
            // 
            this.checkBoxTraceThickness.AutoSize = true;
            this.checkBoxTraceThickness.Checked = true;
            this.checkBoxTraceThickness.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTraceThickness.Location = new System.Drawing.Point(10, 23);
            this.checkBoxTraceThickness.Name = "checkBoxTraceThickness";
            this.checkBoxTraceThickness.Size = new System.Drawing.Size(75, 17);
            this.checkBoxTraceThickness.TabIndex = 17;
            this.checkBoxTraceThickness.Text = "Thickness";
            this.checkBoxTraceThickness.UseVisualStyleBackColor = true;
            this.checkBoxTraceThickness.CheckedChanged += new System.EventHandler(this.standardPage_CheckedChanged);
            this.checkBoxTraceThickness.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxOptions.Controls.Add(this.colorPickerDeEnergized);
            this.groupBoxOptions.Controls.Add(this.comboBoxStyleUG);
            this.groupBoxOptions.Controls.Add(this.label3);
            this.groupBoxOptions.Controls.Add(this.checkBoxUG);
            this.groupBoxOptions.Location = new System.Drawing.Point(410, 422);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(225, 108);
            this.groupBoxOptions.TabIndex = 20;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Options";
            // 
            // colorPickerDeEnergized
            // 
            this.colorPickerDeEnergized.BackColor = System.Drawing.Color.LightGray;
            this.colorPickerDeEnergized.ColorUISize = new System.Drawing.Size(208, 230);
            this.colorPickerDeEnergized.Location = new System.Drawing.Point(122, 48);
            this.colorPickerDeEnergized.Name = "colorPickerDeEnergized";
            this.colorPickerDeEnergized.SelectedAsBackcolor = true;
            this.colorPickerDeEnergized.SelectedColor = System.Drawing.Color.LightGray;
            this.colorPickerDeEnergized.Size = new System.Drawing.Size(60, 23);
            this.colorPickerDeEnergized.TabIndex = 17;
            this.colorPickerDeEnergized.UseVisualStyleBackColor = false;
            this.colorPickerDeEnergized.ColorSelected += new System.EventHandler(this.standardPage_ColorSelected);
            this.colorPickerDeEnergized.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // label3
            // 
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(7, 48);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(96, 23);
            this.label3.TabIndex = 15;
            this.label3.Text = "De-energized";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxUG
            // 
            this.checkBoxUG.AutoSize = true;
            this.checkBoxUG.Location = new System.Drawing.Point(15, 23);
            this.checkBoxUG.Name = "checkBoxUG";
            this.checkBoxUG.Size = new System.Drawing.Size(88, 17);
            this.checkBoxUG.TabIndex = 14;
            this.checkBoxUG.Text = "Underground";
            this.checkBoxUG.UseVisualStyleBackColor = true;
            this.checkBoxUG.CheckedChanged += new System.EventHandler(this.standardPage_CheckedChanged);
            this.checkBoxUG.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // groupBoxSelection
            // 
            this.groupBoxSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxSelection.Controls.Add(this.colorPickerSelectedColorSub);
            this.groupBoxSelection.Controls.Add(this.checkBoxSelectedColorSub);
            this.groupBoxSelection.Controls.Add(this.colorPickerSelected);
            this.groupBoxSelection.Controls.Add(this.checkBoxSelectedColor);
            this.groupBoxSelection.Controls.Add(this.comboSelectedThickness);
            this.groupBoxSelection.Controls.Add(this.checkBoxSelectedThickness);
            this.groupBoxSelection.Location = new System.Drawing.Point(9, 422);
            this.groupBoxSelection.Name = "groupBoxSelection";
            this.groupBoxSelection.Size = new System.Drawing.Size(190, 108);
            this.groupBoxSelection.TabIndex = 19;
            this.groupBoxSelection.TabStop = false;
            this.groupBoxSelection.Text = "Selection";
            // 
            // colorPickerSelectedColorSub
            // 
            this.colorPickerSelectedColorSub.BackColor = System.Drawing.Color.Red;
            this.colorPickerSelectedColorSub.ColorUISize = new System.Drawing.Size(208, 230);
            this.colorPickerSelectedColorSub.Enabled = false;
            this.colorPickerSelectedColorSub.Location = new System.Drawing.Point(120, 76);
            this.colorPickerSelectedColorSub.Name = "colorPickerSelectedColorSub";
            this.colorPickerSelectedColorSub.SelectedAsBackcolor = true;
            this.colorPickerSelectedColorSub.SelectedColor = System.Drawing.Color.Red;
            this.colorPickerSelectedColorSub.Size = new System.Drawing.Size(60, 23);
            this.colorPickerSelectedColorSub.TabIndex = 19;
            this.colorPickerSelectedColorSub.UseVisualStyleBackColor = false;
            this.colorPickerSelectedColorSub.Visible = false;
            this.colorPickerSelectedColorSub.ColorSelected += new System.EventHandler(this.standardPage_ColorSelected);
            this.colorPickerSelectedColorSub.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // checkBoxSelectedColorSub
            // 
            this.checkBoxSelectedColorSub.AutoSize = true;
            this.checkBoxSelectedColorSub.Checked = true;
            this.checkBoxSelectedColorSub.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSelectedColorSub.Enabled = false;
            this.checkBoxSelectedColorSub.Location = new System.Drawing.Point(10, 79);
            this.checkBoxSelectedColorSub.Name = "checkBoxSelectedColorSub";
            this.checkBoxSelectedColorSub.Size = new System.Drawing.Size(85, 17);
            this.checkBoxSelectedColorSub.TabIndex = 20;
            this.checkBoxSelectedColorSub.Text = "Lateral Color";
            this.checkBoxSelectedColorSub.UseVisualStyleBackColor = true;
            this.checkBoxSelectedColorSub.Visible = false;
            this.checkBoxSelectedColorSub.CheckedChanged += new System.EventHandler(this.standardPage_CheckedChanged);
            this.checkBoxSelectedColorSub.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // colorPickerSelected
            // 
            this.colorPickerSelected.BackColor = System.Drawing.Color.Red;
            this.colorPickerSelected.ColorUISize = new System.Drawing.Size(208, 230);
            this.colorPickerSelected.Location = new System.Drawing.Point(120, 48);
            this.colorPickerSelected.Name = "colorPickerSelected";
            this.colorPickerSelected.SelectedAsBackcolor = true;
            this.colorPickerSelected.SelectedColor = System.Drawing.Color.Red;
            this.colorPickerSelected.Size = new System.Drawing.Size(60, 23);
            this.colorPickerSelected.TabIndex = 14;
            this.colorPickerSelected.UseVisualStyleBackColor = false;
            this.colorPickerSelected.ColorSelected += new System.EventHandler(this.standardPage_ColorSelected);
            this.colorPickerSelected.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // checkBoxSelectedColor
            // 
            this.checkBoxSelectedColor.AutoSize = true;
            this.checkBoxSelectedColor.Checked = true;
            this.checkBoxSelectedColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSelectedColor.Location = new System.Drawing.Point(10, 51);
            this.checkBoxSelectedColor.Name = "checkBoxSelectedColor";
            this.checkBoxSelectedColor.Size = new System.Drawing.Size(50, 17);
            this.checkBoxSelectedColor.TabIndex = 18;
            this.checkBoxSelectedColor.Text = "Color";
            this.checkBoxSelectedColor.UseVisualStyleBackColor = true;
            this.checkBoxSelectedColor.CheckedChanged += new System.EventHandler(this.standardPage_CheckedChanged);
            this.checkBoxSelectedColor.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // comboSelectedThickness
            // 
            this.comboSelectedThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSelectedThickness.FormattingEnabled = true;
            this.comboSelectedThickness.Location = new System.Drawing.Point(120, 21);
            this.comboSelectedThickness.Name = "comboSelectedThickness";
            this.comboSelectedThickness.Size = new System.Drawing.Size(60, 21);
            this.comboSelectedThickness.TabIndex = 16;
            this.comboSelectedThickness.SelectedIndexChanged += new System.EventHandler(this.standardPage_SelectedIndexChanged);
            this.comboSelectedThickness.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // checkBoxSelectedThickness
            // 
            this.checkBoxSelectedThickness.AutoSize = true;
            this.checkBoxSelectedThickness.Checked = true;
            this.checkBoxSelectedThickness.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSelectedThickness.Location = new System.Drawing.Point(10, 23);
            this.checkBoxSelectedThickness.Name = "checkBoxSelectedThickness";
            this.checkBoxSelectedThickness.Size = new System.Drawing.Size(75, 17);
            this.checkBoxSelectedThickness.TabIndex = 17;
            this.checkBoxSelectedThickness.Text = "Thickness";
            this.checkBoxSelectedThickness.UseVisualStyleBackColor = true;
            this.checkBoxSelectedThickness.CheckedChanged += new System.EventHandler(this.standardPage_CheckedChanged);
            this.checkBoxSelectedThickness.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // gridGroupingStandard1
            // 
            this.gridGroupingStandard1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingStandard1.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingStandard1.Location = new System.Drawing.Point(5, 20);
            this.gridGroupingStandard1.Name = "gridGroupingStandard1";
            this.gridGroupingStandard1.Size = new System.Drawing.Size(652, 390);
            this.gridGroupingStandard1.TabIndex = 15;
            this.gridGroupingStandard1.Text = "gridGroupingControl2";
            this.gridGroupingStandard1.VersionInfo = "6.303.0.6";
            this.gridGroupingStandard1.TableControlCurrentCellCloseDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPopupClosedEventHandler(this.gridGroupingStandard_TableControlCurrentCellCloseDropDown);
            this.gridGroupingStandard1.TableControlPrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventHandler(this.gridGroupingStandard_TableControlPrepareViewStyleInfo);
            this.gridGroupingStandard1.TableControlPushButtonClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellPushButtonClickEventHandler(this.gridGroupingStandard_TableControlPushButtonClick);
            this.gridGroupingStandard1.TableControlCellDrawn += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlDrawCellEventHandler(this.gridGroupingStandard_TableControlCellDrawn);
            this.gridGroupingStandard1.TableControlCurrentCellShowingDropDown += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCurrentCellShowingDropDownEventHandler(this.gridGroupingStandard_TableControlCurrentCellShowingDropDown);
            this.gridGroupingStandard1.TableControlCellClick += new Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventHandler(this.gridGroupingStandard_TableControlCellClick);
            this.gridGroupingStandard1.RecordValueChanged += new Syncfusion.Grouping.RecordValueChangedEventHandler(this.gridGroupingStandard_RecordValueChanged);
            // 
            // imageListLineStyle
            // 
            this.imageListLineStyle.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLineStyle.ImageStream")));
            this.imageListLineStyle.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLineStyle.Images.SetKeyName(0, "DASH_STYLE_SOLID_2.bmp");
            this.imageListLineStyle.Images.SetKeyName(1, "DASH_STYLE_SOLID_1.bmp");
            this.imageListLineStyle.Images.SetKeyName(2, "DASH_STYLE_DASH_2.bmp");
            this.imageListLineStyle.Images.SetKeyName(3, "DASH_STYLE_DASH_1.bmp");
            this.imageListLineStyle.Images.SetKeyName(4, "DASH_STYLE_DOT_2.bmp");
            this.imageListLineStyle.Images.SetKeyName(5, "DASH_STYLE_DOT_1.bmp");
            this.imageListLineStyle.Images.SetKeyName(6, "DASH_STYLE_DASH_DOT_2.bmp");
            this.imageListLineStyle.Images.SetKeyName(7, "DASH_STYLE_DASH_DOT_1.bmp");
            this.imageListLineStyle.Images.SetKeyName(8, "DASH_STYLE_DASH_DOT_DOT_2.bmp");
            this.imageListLineStyle.Images.SetKeyName(9, "DASH_STYLE_DASH_DOT_DOT_1.bmp");
            // 
            // imageListLock
            // 
            this.imageListLock.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLock.ImageStream")));
            this.imageListLock.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLock.Images.SetKeyName(0, "LOCKICON_UNLOCKED.bmp");
            this.imageListLock.Images.SetKeyName(1, "LOCKICON_LOCKED.bmp");
            this.imageListLock.Images.SetKeyName(2, "LOCKICON_BLANK.bmp");
            // 
            // imageListLineType
            // 
            this.imageListLineType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLineType.ImageStream")));
            this.imageListLineType.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLineType.Images.SetKeyName(0, "DASH_STYLE_SOLID_2.bmp");
            this.imageListLineType.Images.SetKeyName(1, "DASH_STYLE_DASH_2.bmp");
            this.imageListLineType.Images.SetKeyName(2, "DASH_STYLE_DOT_2.bmp");
            this.imageListLineType.Images.SetKeyName(3, "DASH_STYLE_DASH_DOT_2.bmp");
            this.imageListLineType.Images.SetKeyName(4, "DASH_STYLE_DASH_DOT_DOT_2.bmp");
            // 
            // comboBoxStyleUG
            // 
            this.comboBoxStyleUG.FormattingEnabled = true;
            this.comboBoxStyleUG.HideTriangle = false;
            this.comboBoxStyleUG.Location = new System.Drawing.Point(122, 21);
            this.comboBoxStyleUG.Name = "comboBoxStyleUG";
            this.comboBoxStyleUG.Size = new System.Drawing.Size(91, 21);
            this.comboBoxStyleUG.TabIndex = 16;
            this.comboBoxStyleUG.SelectedIndexChanged += new System.EventHandler(this.standardPage_SelectedIndexChanged);
            this.comboBoxStyleUG.Enter += new System.EventHandler(this.standardPage_ControlEnter);
            // 
            // PageStandard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxTrace);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxSelection);
            this.Controls.Add(this.gridGroupingStandard1);
            this.Name = "PageStandard";
            this.Size = new System.Drawing.Size(663, 533);
            this.groupBoxTrace.ResumeLayout(false);
            this.groupBoxTrace.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.groupBoxSelection.ResumeLayout(false);
            this.groupBoxSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingStandard1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTrace;
        private Syncfusion.Windows.Forms.ColorPickerButton colorPickerTraceColorSub;
        private System.Windows.Forms.CheckBox checkBoxTraceColorSub;
        private Syncfusion.Windows.Forms.ColorPickerButton colorPickerTrace;
        private System.Windows.Forms.CheckBox checkBoxTraceColor;
        private System.Windows.Forms.ComboBox comboTraceThickness;
        private System.Windows.Forms.CheckBox checkBoxTraceThickness;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private Syncfusion.Windows.Forms.ColorPickerButton colorPickerDeEnergized;
        private QuadeVex.VersatileDropDown comboBoxStyleUG;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxUG;
        private System.Windows.Forms.GroupBox groupBoxSelection;
        private Syncfusion.Windows.Forms.ColorPickerButton colorPickerSelectedColorSub;
        private System.Windows.Forms.CheckBox checkBoxSelectedColorSub;
        private Syncfusion.Windows.Forms.ColorPickerButton colorPickerSelected;
        private System.Windows.Forms.CheckBox checkBoxSelectedColor;
        private System.Windows.Forms.ComboBox comboSelectedThickness;
        private System.Windows.Forms.CheckBox checkBoxSelectedThickness;
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingStandard1;
        private System.Windows.Forms.ImageList imageListLineStyle;
        private System.Windows.Forms.ImageList imageListLock;
        private System.Windows.Forms.ImageList imageListLineType;
    }
}
