namespace Universal_DataX_Mapping
{
    partial class ElementEditor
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementLabel = new System.Windows.Forms.Label();
            this.aliasLabel = new System.Windows.Forms.Label();
            this.typeLabel = new System.Windows.Forms.Label();
            this.elementCB = new System.Windows.Forms.ComboBox();
            this.aliasTextBox = new System.Windows.Forms.TextBox();
            this.typeCB = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gridGroupingControl1 = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
            this.rmAllButton = new System.Windows.Forms.Button();
            this.InsertAllButton = new System.Windows.Forms.Button();
            this.rmButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // elementLabel
            // 
            this.elementLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.elementLabel.AutoSize = true;
            this.elementLabel.Location = new System.Drawing.Point(99, 25);
            this.elementLabel.Name = "elementLabel";
            this.elementLabel.Size = new System.Drawing.Size(82, 13);
            this.elementLabel.TabIndex = 0;
            this.elementLabel.Text = "Element Name :";
            // 
            // aliasLabel
            // 
            this.aliasLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.aliasLabel.AutoSize = true;
            this.aliasLabel.Location = new System.Drawing.Point(99, 55);
            this.aliasLabel.Name = "aliasLabel";
            this.aliasLabel.Size = new System.Drawing.Size(35, 13);
            this.aliasLabel.TabIndex = 1;
            this.aliasLabel.Text = "Alias :";
            // 
            // typeLabel
            // 
            this.typeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(99, 84);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(78, 13);
            this.typeLabel.TabIndex = 2;
            this.typeLabel.Text = "Element Type :";
            // 
            // elementCB
            // 
            this.elementCB.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.elementCB.FormattingEnabled = true;
            this.elementCB.Location = new System.Drawing.Point(187, 22);
            this.elementCB.Name = "elementCB";
            this.elementCB.Size = new System.Drawing.Size(157, 21);
            this.elementCB.TabIndex = 3;
            // 
            // aliasTextBox
            // 
            this.aliasTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.aliasTextBox.Location = new System.Drawing.Point(187, 52);
            this.aliasTextBox.Name = "aliasTextBox";
            this.aliasTextBox.Size = new System.Drawing.Size(157, 20);
            this.aliasTextBox.TabIndex = 4;
            // 
            // typeCB
            // 
            this.typeCB.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
            this.typeCB.FormattingEnabled = true;
            this.typeCB.Location = new System.Drawing.Point(187, 81);
            this.typeCB.Name = "typeCB";
            this.typeCB.Size = new System.Drawing.Size(157, 21);
            this.typeCB.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.gridGroupingControl1);
            this.groupBox1.Controls.Add(this.rmAllButton);
            this.groupBox1.Controls.Add(this.InsertAllButton);
            this.groupBox1.Controls.Add(this.rmButton);
            this.groupBox1.Controls.Add(this.addButton);
            this.groupBox1.Location = new System.Drawing.Point(12, 121);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 241);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Element Properties";
            // 
            // gridGroupingControl1
            // 
            this.gridGroupingControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridGroupingControl1.BackColor = System.Drawing.SystemColors.Window;
            this.gridGroupingControl1.Location = new System.Drawing.Point(6, 19);
            this.gridGroupingControl1.Name = "gridGroupingControl1";
            // 
            // 
            // 
            this.gridGroupingControl1.NestedTableGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.gridGroupingControl1.NestedTableGroupOptions.ShowCaption = false;
            this.gridGroupingControl1.NestedTableGroupOptions.ShowSummaries = false;
            this.gridGroupingControl1.Size = new System.Drawing.Size(428, 175);
            this.gridGroupingControl1.TabIndex = 5;
            this.gridGroupingControl1.TableDescriptor.AllowNew = false;
            this.gridGroupingControl1.TableDescriptor.AllowRemove = false;
            // 
            // 
            // 
            this.gridGroupingControl1.TableOptions.AllowDragColumns = false;
            this.gridGroupingControl1.TableOptions.AllowMultiColumnSort = false;
            this.gridGroupingControl1.TableOptions.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.None;
            this.gridGroupingControl1.TableOptions.ListBoxSelectionColorOptions = Syncfusion.Windows.Forms.Grid.Grouping.GridListBoxSelectionColorOptions.None;
            this.gridGroupingControl1.TableOptions.ListBoxSelectionCurrentCellOptions = Syncfusion.Windows.Forms.Grid.Grouping.GridListBoxSelectionCurrentCellOptions.None;
            this.gridGroupingControl1.TableOptions.ListBoxSelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridGroupingControl1.TableOptions.ShowRecordPlusMinus = false;
            this.gridGroupingControl1.TableOptions.ShowRowHeader = true;
            this.gridGroupingControl1.Text = "gridGroupingControl1";
            // 
            // 
            // 
            this.gridGroupingControl1.TopLevelGroupOptions.ShowAddNewRecordBeforeDetails = false;
            this.gridGroupingControl1.TopLevelGroupOptions.ShowCaption = false;
            this.gridGroupingControl1.VersionInfo = "11.103.0.21";
            // 
            // rmAllButton
            // 
            this.rmAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rmAllButton.Location = new System.Drawing.Point(353, 200);
            this.rmAllButton.MaximumSize = new System.Drawing.Size(81, 23);
            this.rmAllButton.Name = "rmAllButton";
            this.rmAllButton.Size = new System.Drawing.Size(81, 23);
            this.rmAllButton.TabIndex = 4;
            this.rmAllButton.Text = "Remove All";
            this.rmAllButton.UseVisualStyleBackColor = true;
            // 
            // InsertAllButton
            // 
            this.InsertAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.InsertAllButton.Location = new System.Drawing.Point(260, 200);
            this.InsertAllButton.MaximumSize = new System.Drawing.Size(81, 23);
            this.InsertAllButton.Name = "InsertAllButton";
            this.InsertAllButton.Size = new System.Drawing.Size(81, 23);
            this.InsertAllButton.TabIndex = 3;
            this.InsertAllButton.Text = "Insert All";
            this.InsertAllButton.UseVisualStyleBackColor = true;
            // 
            // rmButton
            // 
            this.rmButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rmButton.Location = new System.Drawing.Point(87, 200);
            this.rmButton.MaximumSize = new System.Drawing.Size(81, 23);
            this.rmButton.Name = "rmButton";
            this.rmButton.Size = new System.Drawing.Size(81, 23);
            this.rmButton.TabIndex = 1;
            this.rmButton.Text = "Remove";
            this.rmButton.UseVisualStyleBackColor = true;
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addButton.Location = new System.Drawing.Point(6, 200);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 0;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(272, 368);
            this.okButton.MaximumSize = new System.Drawing.Size(81, 23);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(81, 23);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(365, 368);
            this.cancelButton.MaximumSize = new System.Drawing.Size(81, 23);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(81, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ElementEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 403);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.typeCB);
            this.Controls.Add(this.aliasTextBox);
            this.Controls.Add(this.elementCB);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.aliasLabel);
            this.Controls.Add(this.elementLabel);
            this.MinimumSize = new System.Drawing.Size(400, 350);
            this.Name = "ElementEditor";
            this.Tag = "0X80002";
            this.Text = "Database Element Editor";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupingControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label elementLabel;
        private System.Windows.Forms.Label aliasLabel;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.ComboBox elementCB;
        private System.Windows.Forms.TextBox aliasTextBox;
        private System.Windows.Forms.ComboBox typeCB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button rmButton;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button rmAllButton;
        private System.Windows.Forms.Button InsertAllButton;
        private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl gridGroupingControl1;
    }
}
