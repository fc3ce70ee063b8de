/*
 * Configures the overview grid columns, the DB, advanced console, advanced server, multi-server
 * and console control tab pages, and their nested controls and click handlers.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

using Opc.Ua;


using SelroVan;

namespace ETConfig
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Each control set here must already be constructed, or its first property assignment
        /// throws.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.ColumnOverviewServerNum.Name = "ColumnOverviewServerNum";
            this.ColumnOverviewServerNum.Width = 73;
            this.ColumnOverviewConsoleNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnOverviewConsoleNum.HeaderText = "Console #";
            this.ColumnOverviewConsoleNum.Name = "ColumnOverviewConsoleNum";
            this.ColumnOverviewConsoleNum.Width = 80;
            this.ColumnOverviewPBConsoleNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnOverviewPBConsoleNum.HeaderText = "PB Cons #";
            this.ColumnOverviewPBConsoleNum.Name = "ColumnOverviewPBConsoleNum";
            this.ColumnOverviewPBConsoleNum.Width = 83;
            this.ColumnOverviewLocalPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnOverviewLocalPath.HeaderText = "Local Path";
            this.ColumnOverviewLocalPath.Name = "ColumnOverviewLocalPath";
            this.ColumnOverviewLocalPath.Width = 83;
            this.ColumnOverviewRemotePath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnOverviewRemotePath.HeaderText = "Remote Path";
            this.ColumnOverviewRemotePath.Name = "ColumnOverviewRemotePath";
            this.ColumnOverviewRemotePath.Width = 94;
            this.ColumnOverviewObjectPointer.HeaderText = "Object";
            this.ColumnOverviewObjectPointer.Name = "ColumnOverviewObjectPointer";
            this.ColumnOverviewObjectPointer.Visible = false;
            // 
            // buttonEditConfigFileSource
            // 
            this.buttonEditConfigFileSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom   | System.Windows.Forms.AnchorStyles.Left)   | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditConfigFileSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonEditConfigFileSource.Buttons.Add(this.buttonBrowseConfigFileSource);
            this.buttonEditConfigFileSource.Controls.Add(this.buttonBrowseConfigFileSource);
            this.buttonEditConfigFileSource.Location = new System.Drawing.Point(149, 389);
            this.buttonEditConfigFileSource.Name = "buttonEditConfigFileSource";
            this.buttonEditConfigFileSource.ShowTextBox = false;
            this.buttonEditConfigFileSource.Size = new System.Drawing.Size(533, 26);
            this.buttonEditConfigFileSource.TabIndex = 4;
            // 
            // buttonBrowseConfigFileSource
            // 
            this.buttonBrowseConfigFileSource.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonBrowseConfigFileSource.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Custom;
            this.buttonBrowseConfigFileSource.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseConfigFileSource.Image")));
            this.buttonBrowseConfigFileSource.Name = "buttonBrowseConfigFileSource";
            this.buttonBrowseConfigFileSource.PreferredWidth = 18;
            this.buttonBrowseConfigFileSource.TabIndex = 0;
            this.buttonBrowseConfigFileSource.Click += new System.EventHandler(this.buttonBrowseConfigFileSource_Click);
            // 
            // textBoxResults2
            // 
            this.textBoxResults2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxResults2.Location = new System.Drawing.Point(10, 7);
            this.textBoxResults2.Multiline = true;
            this.textBoxResults2.Name = "textBoxResults2";
            this.textBoxResults2.ReadOnly = true;
            this.textBoxResults2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxResults2.Size = new System.Drawing.Size(672, 118);
            this.textBoxResults2.TabIndex = 0;
            // 
            // buttonApplyCurrent
            // 
            this.buttonApplyCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApplyCurrent.Location = new System.Drawing.Point(499, 131);
            this.buttonApplyCurrent.Name = "buttonApplyCurrent";
            this.buttonApplyCurrent.Size = new System.Drawing.Size(79, 23);
            this.buttonApplyCurrent.TabIndex = 2;
            this.buttonApplyCurrent.Text = "Apply Current";
            this.buttonApplyCurrent.UseVisualStyleBackColor = true;
            this.buttonApplyCurrent.Click += new System.EventHandler(this.buttonApplyCurrent_Click);
            // 
            // buttonApplyAllActive
            // 
            this.buttonApplyAllActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApplyAllActive.Location = new System.Drawing.Point(584, 131);
            this.buttonApplyAllActive.Name = "buttonApplyAllActive";
            this.buttonApplyAllActive.Size = new System.Drawing.Size(96, 23);
            this.buttonApplyAllActive.TabIndex = 3;
            this.buttonApplyAllActive.Text = "Apply All Active";
            this.buttonApplyAllActive.UseVisualStyleBackColor = true;
            this.buttonApplyAllActive.Click += new System.EventHandler(this.buttonApplyAllActive_Click);
            // 
            // buttonVerify
            // 
            this.buttonVerify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonVerify.Location = new System.Drawing.Point(418, 131);
            this.buttonVerify.Name = "buttonVerify";
            this.buttonVerify.Size = new System.Drawing.Size(75, 23);
            this.buttonVerify.TabIndex = 1;
            this.buttonVerify.Text = "Verify";
            this.buttonVerify.UseVisualStyleBackColor = true;
            this.buttonVerify.Click += new System.EventHandler(this.buttonVerify_Click);
            // 
            // tabPageDBStorage
            // 
            this.tabPageDBStorage.Controls.Add(this.splitContainer7);
            this.tabPageDBStorage.Controls.Add(this.buttonClearDatabase);
            this.tabPageDBStorage.Controls.Add(this.splitContainer3);
            this.tabPageDBStorage.Controls.Add(this.labelDBStorageNum);
            this.tabPageDBStorage.Controls.Add(this.buttonPrev6);
            this.tabPageDBStorage.Controls.Add(this.buttonNext6);
            this.tabPageDBStorage.Controls.Add(this.comboBoxCurrentConfig6);
            this.tabPageDBStorage.Location = new System.Drawing.Point(4, 22);
            this.tabPageDBStorage.Name = "tabPageDBStorage";
            this.tabPageDBStorage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDBStorage.Size = new System.Drawing.Size(694, 585);
            this.tabPageDBStorage.TabIndex = 6;
            this.tabPageDBStorage.Text = "DB";
            this.tabPageDBStorage.UseVisualStyleBackColor = true;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer7.Location = new System.Drawing.Point(6, 365);
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.groupBoxMongoDB);
            this.splitContainer7.Panel1MinSize = 200;
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2Collapsed = true;
            this.splitContainer7.Size = new System.Drawing.Size(682, 133);
            this.splitContainer7.SplitterDistance = 334;
            this.splitContainer7.TabIndex = 7;
            // 
            // groupBoxMongoDB
            // 
            this.groupBoxMongoDB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMongoDB.Controls.Add(this.Combo_EventCollectionType);
            this.groupBoxMongoDB.Controls.Add(this.label9);
            this.groupBoxMongoDB.Controls.Add(this.buttonEdit_MongoBinariesFolder);
            this.groupBoxMongoDB.Controls.Add(this.textBox_ScadaLibraryConnectionString);
            this.groupBoxMongoDB.Controls.Add(this.textBoxExt1);
            this.groupBoxMongoDB.Controls.Add(this.textBox_ScadaConfigurationConnectionString);
            this.groupBoxMongoDB.Controls.Add(this.Label_MongoBinariesFolder);
            this.groupBoxMongoDB.Controls.Add(this.Label_ScadaLibraryConnectionString);
            this.groupBoxMongoDB.Controls.Add(this.Label_ScadaConfigurationConnectionString);
            this.groupBoxMongoDB.Controls.Add(this.textBox_EventLoggingConnectionString);
            this.groupBoxMongoDB.Controls.Add(this.Label_EventLoggingConnectionString);
            this.groupBoxMongoDB.Location = new System.Drawing.Point(3, 3);
            this.groupBoxMongoDB.Name = "groupBoxMongoDB";
            this.groupBoxMongoDB.Size = new System.Drawing.Size(676, 123);
            this.groupBoxMongoDB.TabIndex = 8;
            this.groupBoxMongoDB.TabStop = false;
            this.groupBoxMongoDB.Text = "MongoDB";
            // 
            // Combo_EventCollectionType
            // 
            this.Combo_EventCollectionType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Combo_EventCollectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combo_EventCollectionType.Items.AddRange(new object[] {
            "Capped",
            "Monthly",
            "Daily"});
            this.Combo_EventCollectionType.Location = new System.Drawing.Point(529, 18);
            this.Combo_EventCollectionType.MaxDropDownItems = 3;
            this.Combo_EventCollectionType.Name = "Combo_EventCollectionType";
            this.Combo_EventCollectionType.Size = new System.Drawing.Size(141, 21);
            this.Combo_EventCollectionType.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(400, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(111, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Event Collection Type";
            // 
            // buttonEdit_MongoBinariesFolder
            // 
            this.buttonEdit_MongoBinariesFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit_MongoBinariesFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonEdit_MongoBinariesFolder.Buttons.Add(this.buttonBrowse_MongoBinariesFolder);
            this.buttonEdit_MongoBinariesFolder.Controls.Add(this.buttonBrowse_MongoBinariesFolder);
            this.buttonEdit_MongoBinariesFolder.Location = new System.Drawing.Point(222, 97);
            this.buttonEdit_MongoBinariesFolder.Name = "buttonEdit_MongoBinariesFolder";
            this.buttonEdit_MongoBinariesFolder.ShowTextBox = false;
            this.buttonEdit_MongoBinariesFolder.Size = new System.Drawing.Size(141, 26);
            this.buttonEdit_MongoBinariesFolder.TabIndex = 7;
            // 
            // buttonBrowse_MongoBinariesFolder
            // 
            this.buttonBrowse_MongoBinariesFolder.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonBrowse_MongoBinariesFolder.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Custom;
            this.buttonBrowse_MongoBinariesFolder.Image = null;
            this.buttonBrowse_MongoBinariesFolder.Name = "buttonBrowse_MongoBinariesFolder";
            this.buttonBrowse_MongoBinariesFolder.PreferredWidth = 18;
            this.buttonBrowse_MongoBinariesFolder.TabIndex = 0;
            this.buttonBrowse_MongoBinariesFolder.Click += new System.EventHandler(this.buttonBrowseMongoBinariesFiles_Click);
            // 
            // textBox_ScadaLibraryConnectionString
            // 
            this.textBox_ScadaLibraryConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_ScadaLibraryConnectionString.Location = new System.Drawing.Point(222, 71);
            this.textBox_ScadaLibraryConnectionString.Name = "textBox_ScadaLibraryConnectionString";
            this.textBox_ScadaLibraryConnectionString.Size = new System.Drawing.Size(141, 20);
            this.textBox_ScadaLibraryConnectionString.TabIndex = 6;
            this.textBox_ScadaLibraryConnectionString.Text = "mongodb://localhost";
            // 
            // textBoxExt1
            // 
            this.textBoxExt1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxExt1.Location = new System.Drawing.Point(248, 108);
            this.textBoxExt1.Name = "textBoxExt1";
            this.textBoxExt1.OverflowIndicatorToolTipText = null;
            this.textBoxExt1.Size = new System.Drawing.Size(115, 13);
            this.textBoxExt1.TabIndex = 0;
            this.textBoxExt1.Text = "buttonEdit1";
            // 
            // textBox_ScadaConfigurationConnectionString
            // 
            this.textBox_ScadaConfigurationConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_ScadaConfigurationConnectionString.Location = new System.Drawing.Point(222, 45);
            this.textBox_ScadaConfigurationConnectionString.Name = "textBox_ScadaConfigurationConnectionString";
            this.textBox_ScadaConfigurationConnectionString.Size = new System.Drawing.Size(141, 20);
            this.textBox_ScadaConfigurationConnectionString.TabIndex = 5;
            this.textBox_ScadaConfigurationConnectionString.Text = "mongodb://localhost";
            // 
            // Label_MongoBinariesFolder
            // 
            this.Label_MongoBinariesFolder.AutoSize = true;
            this.Label_MongoBinariesFolder.Location = new System.Drawing.Point(18, 104);
            this.Label_MongoBinariesFolder.Name = "Label_MongoBinariesFolder";
            this.Label_MongoBinariesFolder.Size = new System.Drawing.Size(112, 13);
            this.Label_MongoBinariesFolder.TabIndex = 4;
            this.Label_MongoBinariesFolder.Text = "Mongo Binaries Folder";
            // 
            // Label_ScadaLibraryConnectionString
            // 
            this.Label_ScadaLibraryConnectionString.AutoSize = true;
            this.Label_ScadaLibraryConnectionString.Location = new System.Drawing.Point(18, 78);
            this.Label_ScadaLibraryConnectionString.Name = "Label_ScadaLibraryConnectionString";
            this.Label_ScadaLibraryConnectionString.Size = new System.Drawing.Size(159, 13);
            this.Label_ScadaLibraryConnectionString.TabIndex = 3;
            this.Label_ScadaLibraryConnectionString.Text = "Scada Library Connection String";
            // 
            // Label_ScadaConfigurationConnectionString
            // 
            this.Label_ScadaConfigurationConnectionString.AutoSize = true;
            this.Label_ScadaConfigurationConnectionString.Location = new System.Drawing.Point(18, 52);
            this.Label_ScadaConfigurationConnectionString.Name = "Label_ScadaConfigurationConnectionString";
            this.Label_ScadaConfigurationConnectionString.Size = new System.Drawing.Size(190, 13);
            this.Label_ScadaConfigurationConnectionString.TabIndex = 2;
            this.Label_ScadaConfigurationConnectionString.Text = "Scada Configuration Connection String";
            // 
            // textBox_EventLoggingConnectionString
            // 
            this.textBox_EventLoggingConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_EventLoggingConnectionString.Cursor = System.Windows.Forms.Cursors.No;
            this.textBox_EventLoggingConnectionString.Location = new System.Drawing.Point(222, 19);
            this.textBox_EventLoggingConnectionString.Name = "textBox_EventLoggingConnectionString";
            this.textBox_EventLoggingConnectionString.Size = new System.Drawing.Size(141, 20);
            this.textBox_EventLoggingConnectionString.TabIndex = 1;
            this.textBox_EventLoggingConnectionString.Text = "mongodb://localhost";
            // 
            // Label_EventLoggingConnectionString
            // 
            this.Label_EventLoggingConnectionString.AutoSize = true;
            this.Label_EventLoggingConnectionString.Location = new System.Drawing.Point(18, 26);
            this.Label_EventLoggingConnectionString.Name = "Label_EventLoggingConnectionString";
            this.Label_EventLoggingConnectionString.Size = new System.Drawing.Size(163, 13);
            this.Label_EventLoggingConnectionString.TabIndex = 0;
            this.Label_EventLoggingConnectionString.Text = "Event Logging Connection String";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer3.Location = new System.Drawing.Point(6, 39);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.groupBox9);
            this.splitContainer3.Panel1.Controls.Add(this.groupBoxDBSPlayback);
            this.splitContainer3.Panel1MinSize = 200;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.groupBox10);
            this.splitContainer3.Size = new System.Drawing.Size(682, 320);
            this.splitContainer3.SplitterDistance = 334;
            this.splitContainer3.TabIndex = 1;
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox9.Controls.Add(this.textBox_GrantAccess);
            this.groupBox9.Controls.Add(this.label80);
            this.groupBox9.Controls.Add(this.label44);
            this.groupBox9.Controls.Add(this.integerTextBoxArcMonthsTotal);
            this.groupBox9.Controls.Add(this.label45);
            this.groupBox9.Controls.Add(this.label46);
            this.groupBox9.Controls.Add(this.integerTextBoxArcMonthsAttached);
            this.groupBox9.Controls.Add(this.label47);
            this.groupBox9.Controls.Add(this.label38);
            this.groupBox9.Controls.Add(this.integerTextBoxArcDaysTotal);
            this.groupBox9.Controls.Add(this.label41);
            this.groupBox9.Controls.Add(this.label42);
            this.groupBox9.Controls.Add(this.integerTextBoxArcDaysAttached);
            this.groupBox9.Controls.Add(this.label43);
            this.groupBox9.Location = new System.Drawing.Point(3, 111);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(328, 206);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "OPCARSQL Archive";
            // 
            // textBox_GrantAccess
            // 
            this.textBox_GrantAccess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_GrantAccess.Location = new System.Drawing.Point(115, 130);
            this.textBox_GrantAccess.Name = "textBox_GrantAccess";
            this.textBox_GrantAccess.Size = new System.Drawing.Size(163, 20);
            this.textBox_GrantAccess.TabIndex = 13;
            this.textBox_GrantAccess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(9, 130);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(100, 23);
            this.label80.TabIndex = 12;
            this.label80.Text = "Grant Access";
            this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxDBSPlayback
            // 
            this.groupBoxDBSPlayback.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDBSPlayback.Controls.Add(this.label71);
            this.groupBoxDBSPlayback.Controls.Add(this.integerTextBoxPBFullDataIters);
            this.groupBoxDBSPlayback.Controls.Add(this.label72);
            this.groupBoxDBSPlayback.Controls.Add(this.label39);
            this.groupBoxDBSPlayback.Controls.Add(this.integerTextBoxPBDaysTotal);
            this.groupBoxDBSPlayback.Controls.Add(this.label40);
            this.groupBoxDBSPlayback.Controls.Add(this.label37);
            this.groupBoxDBSPlayback.Controls.Add(this.integerTextBoxPBDaysAttached);
            this.groupBoxDBSPlayback.Controls.Add(this.label36);
            this.groupBoxDBSPlayback.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDBSPlayback.Name = "groupBoxDBSPlayback";
            this.groupBoxDBSPlayback.Size = new System.Drawing.Size(328, 102);
            this.groupBoxDBSPlayback.TabIndex = 0;
            this.groupBoxDBSPlayback.TabStop = false;
            this.groupBoxDBSPlayback.Text = "Playback";
            // 
            // labelDBStorageNum
            // 
            this.labelDBStorageNum.AutoSize = true;
            this.labelDBStorageNum.Location = new System.Drawing.Point(6, 12);
            this.labelDBStorageNum.Name = "labelDBStorageNum";
            this.labelDBStorageNum.Size = new System.Drawing.Size(103, 13);
            this.labelDBStorageNum.TabIndex = 0;
            this.labelDBStorageNum.Text = "labelDBStorageNum";
            // 
            // buttonPrev6
            // 
            this.buttonPrev6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrev6.Location = new System.Drawing.Point(6, 556);
            this.buttonPrev6.Name = "buttonPrev6";
            this.buttonPrev6.Size = new System.Drawing.Size(23, 23);
            this.buttonPrev6.TabIndex = 2;
            this.buttonPrev6.Text = "<";
            this.buttonPrev6.UseVisualStyleBackColor = true;
            this.buttonPrev6.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonNext6
            // 
            this.buttonNext6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext6.Location = new System.Drawing.Point(339, 556);
            this.buttonNext6.Name = "buttonNext6";
            this.buttonNext6.Size = new System.Drawing.Size(23, 23);
            this.buttonNext6.TabIndex = 4;
            this.buttonNext6.Text = ">";
            this.buttonNext6.UseVisualStyleBackColor = true;
            this.buttonNext6.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // comboBoxCurrentConfig6
            // 
            this.comboBoxCurrentConfig6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCurrentConfig6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrentConfig6.FormattingEnabled = true;
            this.comboBoxCurrentConfig6.Location = new System.Drawing.Point(35, 557);
            this.comboBoxCurrentConfig6.MaxDropDownItems = 12;
            this.comboBoxCurrentConfig6.Name = "comboBoxCurrentConfig6";
            this.comboBoxCurrentConfig6.Size = new System.Drawing.Size(298, 21);
            this.comboBoxCurrentConfig6.Sorted = true;
            this.comboBoxCurrentConfig6.TabIndex = 3;
            this.comboBoxCurrentConfig6.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrentConfig_SelectedIndexChanged);
            // 
            // tabPageAdvConsole
            // 
            this.tabPageAdvConsole.Controls.Add(this.splitContainer6);
            this.tabPageAdvConsole.Controls.Add(this.labelAdvConsoleNum);
            this.tabPageAdvConsole.Controls.Add(this.buttonPrev3);
            this.tabPageAdvConsole.Controls.Add(this.buttonNext3);
            this.tabPageAdvConsole.Controls.Add(this.comboBoxCurrentConfig3);
            this.tabPageAdvConsole.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdvConsole.Name = "tabPageAdvConsole";
            this.tabPageAdvConsole.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdvConsole.Size = new System.Drawing.Size(694, 585);
            this.tabPageAdvConsole.TabIndex = 3;
            this.tabPageAdvConsole.Text = "Adv. Console";
            this.tabPageAdvConsole.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer6.Location = new System.Drawing.Point(6, 39);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.groupBoxAdvConsole2);
            this.splitContainer6.Panel1.Controls.Add(this.groupBoxAdvConsole1);
            this.splitContainer6.Panel1MinSize = 200;
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.groupBox15);
            this.splitContainer6.Panel2.Controls.Add(this.groupBox19);
            this.splitContainer6.Panel2.Controls.Add(this.groupBox18);
            this.splitContainer6.Size = new System.Drawing.Size(682, 441);
            this.splitContainer6.SplitterDistance = 334;
            this.splitContainer6.TabIndex = 1;
            // 
            // groupBoxAdvConsole2
            // 
            this.groupBoxAdvConsole2.Controls.Add(this.checkBoxConsoleCanControl);
            this.groupBoxAdvConsole2.Controls.Add(this.checkBoxConsoleAcceptSSM);
            this.groupBoxAdvConsole2.Controls.Add(this.checkBoxConsoleAcceptSTLF);
            this.groupBoxAdvConsole2.Controls.Add(this.checkBoxConsoleAcceptITS);
            this.groupBoxAdvConsole2.Controls.Add(this.checkBoxConsoleAcceptAGC);
            this.groupBoxAdvConsole2.Controls.Add(this.checkBoxConsoleAcceptILS);
            this.groupBoxAdvConsole2.Controls.Add(this.checkBoxConsoleAcceptPrimary);
            this.groupBoxAdvConsole2.Location = new System.Drawing.Point(3, 123);
            this.groupBoxAdvConsole2.Name = "groupBoxAdvConsole2";
            this.groupBoxAdvConsole2.Size = new System.Drawing.Size(328, 221);
            this.groupBoxAdvConsole2.TabIndex = 2;
            this.groupBoxAdvConsole2.TabStop = false;
            this.groupBoxAdvConsole2.Text = "Accept Activation";
            // 
            // groupBoxAdvConsole1
            // 
            this.groupBoxAdvConsole1.Controls.Add(this.comboBoxConsoleLogon);
            this.groupBoxAdvConsole1.Controls.Add(this.labelConsoleLogon);
            this.groupBoxAdvConsole1.Controls.Add(this.checkBoxConsolePSMSMode);
            this.groupBoxAdvConsole1.Location = new System.Drawing.Point(3, 3);
            this.groupBoxAdvConsole1.Name = "groupBoxAdvConsole1";
            this.groupBoxAdvConsole1.Size = new System.Drawing.Size(328, 100);
            this.groupBoxAdvConsole1.TabIndex = 1;
            this.groupBoxAdvConsole1.TabStop = false;
            this.groupBoxAdvConsole1.Text = "Data Consistency";
            // 
            // comboBoxConsoleLogon
            // 
            this.comboBoxConsoleLogon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConsoleLogon.FormattingEnabled = true;
            this.comboBoxConsoleLogon.Items.AddRange(new object[] {
            "Normal",
            "Selectable",
            "Online"});
            this.comboBoxConsoleLogon.Location = new System.Drawing.Point(83, 63);
            this.comboBoxConsoleLogon.MaxDropDownItems = 3;
            this.comboBoxConsoleLogon.Name = "comboBoxConsoleLogon";
            this.comboBoxConsoleLogon.Size = new System.Drawing.Size(111, 21);
            this.comboBoxConsoleLogon.TabIndex = 2;
            this.comboBoxConsoleLogon.SelectedIndexChanged += new System.EventHandler(this.comboBoxConsoleLogon_SelectedIndexChanged);
            // 
            // labelConsoleLogon
            // 
            this.labelConsoleLogon.AutoSize = true;
            this.labelConsoleLogon.Location = new System.Drawing.Point(19, 66);
            this.labelConsoleLogon.Name = "labelConsoleLogon";
            this.labelConsoleLogon.Size = new System.Drawing.Size(37, 13);
            this.labelConsoleLogon.TabIndex = 1;
            this.labelConsoleLogon.Text = "Logon";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.textBoxGoOnlineArguments);
            this.groupBox15.Controls.Add(this.label75);
            this.groupBox15.Controls.Add(this.checkBoxShowRTToolbar);
            this.groupBox15.Controls.Add(this.checkBoxGoOnlineDirectly);
            this.groupBox15.Controls.Add(this.checkBoxCreateOnlineTools);
            this.groupBox15.Location = new System.Drawing.Point(3, 196);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(338, 146);
            this.groupBox15.TabIndex = 6;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Tools";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.label73);
            this.groupBox19.Controls.Add(this.integerTextBoxTransformerTapTagsMinPosition);
            this.groupBox19.Controls.Add(this.checkBoxTransformerTapTagsByPercent);
            this.groupBox19.Location = new System.Drawing.Point(3, 109);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(338, 81);
            this.groupBox19.TabIndex = 1;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Tag File";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.label74);
            this.groupBox18.Controls.Add(this.integerTextBoxMaxLocksPerFile);
            this.groupBox18.Location = new System.Drawing.Point(3, 3);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(338, 100);
            this.groupBox18.TabIndex = 0;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Console Settings";
            // 
            // labelAdvConsoleNum
            // 
            this.labelAdvConsoleNum.AutoSize = true;
            this.labelAdvConsoleNum.Location = new System.Drawing.Point(6, 12);
            this.labelAdvConsoleNum.Name = "labelAdvConsoleNum";
            this.labelAdvConsoleNum.Size = new System.Drawing.Size(108, 13);
            this.labelAdvConsoleNum.TabIndex = 0;
            this.labelAdvConsoleNum.Text = "labelAdvConsoleNum";
            // 
            // buttonPrev3
            // 
            this.buttonPrev3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrev3.Location = new System.Drawing.Point(6, 492);
            this.buttonPrev3.Name = "buttonPrev3";
            this.buttonPrev3.Size = new System.Drawing.Size(23, 23);
            this.buttonPrev3.TabIndex = 3;
            this.buttonPrev3.Text = "<";
            this.buttonPrev3.UseVisualStyleBackColor = true;
            this.buttonPrev3.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonNext3
            // 
            this.buttonNext3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext3.Location = new System.Drawing.Point(244, 492);
            this.buttonNext3.Name = "buttonNext3";
            this.buttonNext3.Size = new System.Drawing.Size(23, 23);
            this.buttonNext3.TabIndex = 5;
            this.buttonNext3.Text = ">";
            this.buttonNext3.UseVisualStyleBackColor = true;
            this.buttonNext3.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // comboBoxCurrentConfig3
            // 
            this.comboBoxCurrentConfig3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCurrentConfig3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrentConfig3.FormattingEnabled = true;
            this.comboBoxCurrentConfig3.Location = new System.Drawing.Point(35, 493);
            this.comboBoxCurrentConfig3.MaxDropDownItems = 12;
            this.comboBoxCurrentConfig3.Name = "comboBoxCurrentConfig3";
            this.comboBoxCurrentConfig3.Size = new System.Drawing.Size(203, 21);
            this.comboBoxCurrentConfig3.Sorted = true;
            this.comboBoxCurrentConfig3.TabIndex = 4;
            this.comboBoxCurrentConfig3.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrentConfig_SelectedIndexChanged);
            // 
            // tabPageAdvServer
            // 
            this.tabPageAdvServer.Controls.Add(this.buttonRunPSEdit);
            this.tabPageAdvServer.Controls.Add(this.splitContainer1);
            this.tabPageAdvServer.Controls.Add(this.labelAdvServerNum);
            this.tabPageAdvServer.Controls.Add(this.buttonPrev2);
            this.tabPageAdvServer.Controls.Add(this.buttonNext2);
            this.tabPageAdvServer.Controls.Add(this.comboBoxCurrentConfig2);
            this.tabPageAdvServer.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdvServer.Name = "tabPageAdvServer";
            this.tabPageAdvServer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdvServer.Size = new System.Drawing.Size(694, 585);
            this.tabPageAdvServer.TabIndex = 2;
            this.tabPageAdvServer.Text = "Adv. Server";
            this.tabPageAdvServer.UseVisualStyleBackColor = true;
            // 
            // buttonRunPSEdit
            // 
            this.buttonRunPSEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRunPSEdit.Location = new System.Drawing.Point(610, 491);
            this.buttonRunPSEdit.Name = "buttonRunPSEdit";
            this.buttonRunPSEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonRunPSEdit.TabIndex = 5;
            this.buttonRunPSEdit.Text = "Run PSEdit";
            this.buttonRunPSEdit.UseVisualStyleBackColor = true;
            this.buttonRunPSEdit.Click += new System.EventHandler(this.buttonRunPSEdit_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(9, 35);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox20);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox17);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox13);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox7);
            this.splitContainer1.Size = new System.Drawing.Size(679, 441);
            this.splitContainer1.SplitterDistance = 333;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.integerTextBoxServerTraceFlags);
            this.groupBox4.Controls.Add(this.checkBoxServerLogServerStatus);
            this.groupBox4.Controls.Add(this.checkBoxAdvServerPersistCommands);
            this.groupBox4.Controls.Add(this.checkBoxAdvServerCountChanges);
            this.groupBox4.Location = new System.Drawing.Point(3, 278);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(327, 83);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Data Records";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.checkBoxIncludePrimaryConsoleWhenLogging);
            this.groupBox3.Controls.Add(this.label68);
            this.groupBox3.Controls.Add(this.checkBoxServerLogSTLF);
            this.groupBox3.Controls.Add(this.checkBoxServerLogSSM);
            this.groupBox3.Controls.Add(this.checkBoxServerLogITS);
            this.groupBox3.Controls.Add(this.checkBoxServerLogAGC);
            this.groupBox3.Controls.Add(this.checkBoxServerLogILS);
            this.groupBox3.Controls.Add(this.checkBoxServerLogPrimary);
            this.groupBox3.Controls.Add(this.buttonFillServerActivationConsoles);
            this.groupBox3.Controls.Add(this.textBoxServerConsoleControl);
            this.groupBox3.Controls.Add(this.textBoxServerConsoleSTLF);
            this.groupBox3.Controls.Add(this.textBoxServerConsoleSSM);
            this.groupBox3.Controls.Add(this.textBoxServerConsoleITS);
            this.groupBox3.Controls.Add(this.textBoxServerConsoleAGC);
            this.groupBox3.Controls.Add(this.textBoxServerConsoleILS);
            this.groupBox3.Controls.Add(this.textBoxServerConsolePrimary);
            this.groupBox3.Controls.Add(this.checkBoxServerConsoleControl);
            this.groupBox3.Controls.Add(this.checkBoxServerConsoleSSM);
            this.groupBox3.Controls.Add(this.checkBoxServerConsoleSTLF);
            this.groupBox3.Controls.Add(this.checkBoxServerConsoleITS);
            this.groupBox3.Controls.Add(this.checkBoxServerConsoleAGC);
            this.groupBox3.Controls.Add(this.checkBoxServerConsoleILS);
            this.groupBox3.Controls.Add(this.checkBoxServerConsolePrimary);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(327, 269);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Consoles";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.checkBoxUpdateInitialLoadCategory);
            this.groupBox20.Controls.Add(this.numericUpDownInitialLoadCategory);
            this.groupBox20.Location = new System.Drawing.Point(3, 287);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(287, 51);
            this.groupBox20.TabIndex = 9;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Initial Load Category";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.checkBoxAutoAcknowledgeAlarms);
            this.groupBox17.Location = new System.Drawing.Point(3, 233);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(287, 48);
            this.groupBox17.TabIndex = 9;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Alarms / Warnings";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.checkBoxPSMSServiceAutoInstall);
            this.groupBox13.Controls.Add(this.textBoxPSMSServiceDependencies);
            this.groupBox13.Controls.Add(this.buttonPSMSServiceRemove);
            this.groupBox13.Controls.Add(this.buttonPSMSServiceInstall);
            this.groupBox13.Location = new System.Drawing.Point(3, 127);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(287, 100);
            this.groupBox13.TabIndex = 8;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "PM Server Service / Dependencies";
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.integerTextBoxILSWordBuffer);
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.integerTextBoxILSDelay);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.checkBoxILSPLCUsesArray);
            this.groupBox7.Controls.Add(this.label29);
            this.groupBox7.Controls.Add(this.textBoxILSTag);
            this.groupBox7.Location = new System.Drawing.Point(3, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(336, 118);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "ILS";
            // 
            // integerTextBoxILSWordBuffer
            // 
            this.integerTextBoxILSWordBuffer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.integerTextBoxILSWordBuffer.IntegerValue = 0;
            this.integerTextBoxILSWordBuffer.Location = new System.Drawing.Point(114, 92);
            this.integerTextBoxILSWordBuffer.MaxLength = 3;
            this.integerTextBoxILSWordBuffer.MaxValue = 999;
            this.integerTextBoxILSWordBuffer.MinValue = 0;
            this.integerTextBoxILSWordBuffer.Name = "integerTextBoxILSWordBuffer";
            this.integerTextBoxILSWordBuffer.NegativeInputPendingOnSelectAll = false;
            this.integerTextBoxILSWordBuffer.NullString = "0";
            this.integerTextBoxILSWordBuffer.OverflowIndicatorToolTipText = null;
            this.integerTextBoxILSWordBuffer.Size = new System.Drawing.Size(216, 20);
            this.integerTextBoxILSWordBuffer.TabIndex = 6;
            this.integerTextBoxILSWordBuffer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(6, 92);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(102, 20);
            this.label31.TabIndex = 5;
            this.label31.Text = "PLC Word Buffer";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // integerTextBoxILSDelay
            // 
            this.integerTextBoxILSDelay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.integerTextBoxILSDelay.IntegerValue = 0;
            this.integerTextBoxILSDelay.Location = new System.Drawing.Point(114, 43);
            this.integerTextBoxILSDelay.MaxLength = 7;
            this.integerTextBoxILSDelay.MaxValue = 9999999;
            this.integerTextBoxILSDelay.MinValue = 0;
            this.integerTextBoxILSDelay.Name = "integerTextBoxILSDelay";
            this.integerTextBoxILSDelay.NegativeInputPendingOnSelectAll = false;
            this.integerTextBoxILSDelay.NullString = "0";
            this.integerTextBoxILSDelay.OverflowIndicatorToolTipText = null;
            this.integerTextBoxILSDelay.Size = new System.Drawing.Size(216, 20);
            this.integerTextBoxILSDelay.TabIndex = 3;
            this.integerTextBoxILSDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(6, 43);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(102, 20);
            this.label30.TabIndex = 2;
            this.label30.Text = "ILS Delay (ms)";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxILSPLCUsesArray
            // 
            this.checkBoxILSPLCUsesArray.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxILSPLCUsesArray.Location = new System.Drawing.Point(9, 69);
            this.checkBoxILSPLCUsesArray.Name = "checkBoxILSPLCUsesArray";
            this.checkBoxILSPLCUsesArray.Size = new System.Drawing.Size(118, 17);
            this.checkBoxILSPLCUsesArray.TabIndex = 4;
            this.checkBoxILSPLCUsesArray.Text = "PLC Uses Array";
            this.checkBoxILSPLCUsesArray.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxILSPLCUsesArray.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(6, 17);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(102, 20);
            this.label29.TabIndex = 0;
            this.label29.Text = "PLC CB Tag";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAdvServerNum
            // 
            this.labelAdvServerNum.AutoSize = true;
            this.labelAdvServerNum.Location = new System.Drawing.Point(6, 12);
            this.labelAdvServerNum.Name = "labelAdvServerNum";
            this.labelAdvServerNum.Size = new System.Drawing.Size(101, 13);
            this.labelAdvServerNum.TabIndex = 0;
            this.labelAdvServerNum.Text = "labelAdvServerNum";
            // 
            // buttonPrev2
            // 
            this.buttonPrev2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrev2.Location = new System.Drawing.Point(6, 492);
            this.buttonPrev2.Name = "buttonPrev2";
            this.buttonPrev2.Size = new System.Drawing.Size(23, 23);
            this.buttonPrev2.TabIndex = 2;
            this.buttonPrev2.Text = "<";
            this.buttonPrev2.UseVisualStyleBackColor = true;
            this.buttonPrev2.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonNext2
            // 
            this.buttonNext2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext2.Location = new System.Drawing.Point(244, 492);
            this.buttonNext2.Name = "buttonNext2";
            this.buttonNext2.Size = new System.Drawing.Size(23, 23);
            this.buttonNext2.TabIndex = 4;
            this.buttonNext2.Text = ">";
            this.buttonNext2.UseVisualStyleBackColor = true;
            this.buttonNext2.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // comboBoxCurrentConfig2
            // 
            this.comboBoxCurrentConfig2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCurrentConfig2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrentConfig2.FormattingEnabled = true;
            this.comboBoxCurrentConfig2.Location = new System.Drawing.Point(35, 493);
            this.comboBoxCurrentConfig2.MaxDropDownItems = 12;
            this.comboBoxCurrentConfig2.Name = "comboBoxCurrentConfig2";
            this.comboBoxCurrentConfig2.Size = new System.Drawing.Size(203, 21);
            this.comboBoxCurrentConfig2.Sorted = true;
            this.comboBoxCurrentConfig2.TabIndex = 3;
            this.comboBoxCurrentConfig2.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrentConfig_SelectedIndexChanged);
            // 
            // tabPageMultiServer
            // 
            this.tabPageMultiServer.Controls.Add(this.groupBox21);
            this.tabPageMultiServer.Controls.Add(this.groupBox11);
            this.tabPageMultiServer.Controls.Add(this.groupBox6);
            this.tabPageMultiServer.Controls.Add(this.buttonPrev5);
            this.tabPageMultiServer.Controls.Add(this.buttonNext5);
            this.tabPageMultiServer.Controls.Add(this.comboBoxCurrentConfig5);
            this.tabPageMultiServer.Controls.Add(this.labelMultiServerNum);
            this.tabPageMultiServer.Controls.Add(this.splitContainer2);
            this.tabPageMultiServer.Location = new System.Drawing.Point(4, 22);
            this.tabPageMultiServer.Name = "tabPageMultiServer";
            this.tabPageMultiServer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMultiServer.Size = new System.Drawing.Size(694, 585);
            this.tabPageMultiServer.TabIndex = 5;
            this.tabPageMultiServer.Text = "Multi Server";
            this.tabPageMultiServer.UseVisualStyleBackColor = true;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.comboBoxPMServerStartMode);
            this.groupBox21.Controls.Add(this.labelPMServerStartMode);
            this.groupBox21.Location = new System.Drawing.Point(9, 423);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(679, 50);
            this.groupBox21.TabIndex = 7;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "PM Server Service Startup";
            // 
            // comboBoxPMServerStartMode
            // 
            this.comboBoxPMServerStartMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPMServerStartMode.FormattingEnabled = true;
            this.comboBoxPMServerStartMode.Items.AddRange(new object[] {
            "Manual",
            "Cold",
            "Warm",
            "Active"});
            this.comboBoxPMServerStartMode.Location = new System.Drawing.Point(81, 19);
            this.comboBoxPMServerStartMode.MaxDropDownItems = 3;
            this.comboBoxPMServerStartMode.Name = "comboBoxPMServerStartMode";
            this.comboBoxPMServerStartMode.Size = new System.Drawing.Size(111, 21);
            this.comboBoxPMServerStartMode.TabIndex = 4;
            // 
            // labelPMServerStartMode
            // 
            this.labelPMServerStartMode.AutoSize = true;
            this.labelPMServerStartMode.Location = new System.Drawing.Point(17, 22);
            this.labelPMServerStartMode.Name = "labelPMServerStartMode";
            this.labelPMServerStartMode.Size = new System.Drawing.Size(59, 13);
            this.labelPMServerStartMode.TabIndex = 3;
            this.labelPMServerStartMode.Text = "Start Mode";
            // 
            // groupBox11
            // 
            this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox11.Controls.Add(this.label55);
            this.groupBox11.Controls.Add(this.buttonEditImageDir);
            this.groupBox11.Location = new System.Drawing.Point(9, 178);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(679, 55);
            this.groupBox11.TabIndex = 6;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Server Share";
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.buttonEditMirrorChanged);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.buttonEditRemoteLink);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.buttonEditMirrorDeactivate);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.buttonEditMirrorActivate);
            this.groupBox6.Controls.Add(this.checkBoxInitialMirroring);
            this.groupBox6.Location = new System.Drawing.Point(9, 239);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(679, 178);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Mirror Scripts";
            // 
            // buttonPrev5
            // 
            this.buttonPrev5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrev5.Location = new System.Drawing.Point(6, 492);
            this.buttonPrev5.Name = "buttonPrev5";
            this.buttonPrev5.Size = new System.Drawing.Size(23, 23);
            this.buttonPrev5.TabIndex = 3;
            this.buttonPrev5.Text = "<";
            this.buttonPrev5.UseVisualStyleBackColor = true;
            this.buttonPrev5.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonNext5
            // 
            this.buttonNext5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext5.Location = new System.Drawing.Point(244, 492);
            this.buttonNext5.Name = "buttonNext5";
            this.buttonNext5.Size = new System.Drawing.Size(23, 23);
            this.buttonNext5.TabIndex = 5;
            this.buttonNext5.Text = ">";
            this.buttonNext5.UseVisualStyleBackColor = true;
            this.buttonNext5.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // comboBoxCurrentConfig5
            // 
            this.comboBoxCurrentConfig5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCurrentConfig5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrentConfig5.FormattingEnabled = true;
            this.comboBoxCurrentConfig5.Location = new System.Drawing.Point(35, 493);
            this.comboBoxCurrentConfig5.MaxDropDownItems = 12;
            this.comboBoxCurrentConfig5.Name = "comboBoxCurrentConfig5";
            this.comboBoxCurrentConfig5.Size = new System.Drawing.Size(203, 21);
            this.comboBoxCurrentConfig5.Sorted = true;
            this.comboBoxCurrentConfig5.TabIndex = 4;
            this.comboBoxCurrentConfig5.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrentConfig_SelectedIndexChanged);
            // 
            // labelMultiServerNum
            // 
            this.labelMultiServerNum.AutoSize = true;
            this.labelMultiServerNum.Location = new System.Drawing.Point(6, 12);
            this.labelMultiServerNum.Name = "labelMultiServerNum";
            this.labelMultiServerNum.Size = new System.Drawing.Size(104, 13);
            this.labelMultiServerNum.TabIndex = 0;
            this.labelMultiServerNum.Text = "labelMultiServerNum";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(9, 35);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel1MinSize = 200;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.groupBox8);
            this.splitContainer2.Size = new System.Drawing.Size(679, 137);
            this.splitContainer2.SplitterDistance = 333;
            this.splitContainer2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label62);
            this.groupBox1.Controls.Add(this.textBoxSkaGroupTagRemote);
            this.groupBox1.Controls.Add(this.label61);
            this.groupBox1.Controls.Add(this.textBoxSkaGroupTagBase);
            this.groupBox1.Controls.Add(this.integerTextBoxPsmsBasePort);
            this.groupBox1.Controls.Add(this.label60);
            this.groupBox1.Controls.Add(this.radioButtonRemoteServerSite);
            this.groupBox1.Controls.Add(this.radioButtonBaseServerSite);
            this.groupBox1.Location = new System.Drawing.Point(0, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 127);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Server Site";
            // 
            // radioButtonRemoteServerSite
            // 
            this.radioButtonRemoteServerSite.AutoSize = true;
            this.radioButtonRemoteServerSite.Location = new System.Drawing.Point(116, 19);
            this.radioButtonRemoteServerSite.Name = "radioButtonRemoteServerSite";
            this.radioButtonRemoteServerSite.Size = new System.Drawing.Size(62, 17);
            this.radioButtonRemoteServerSite.TabIndex = 1;
            this.radioButtonRemoteServerSite.Text = "Remote";
            this.radioButtonRemoteServerSite.UseVisualStyleBackColor = true;
            // 
            // radioButtonBaseServerSite
            // 
            this.radioButtonBaseServerSite.AutoSize = true;
            this.radioButtonBaseServerSite.Checked = true;
            this.radioButtonBaseServerSite.Location = new System.Drawing.Point(44, 19);
            this.radioButtonBaseServerSite.Name = "radioButtonBaseServerSite";
            this.radioButtonBaseServerSite.Size = new System.Drawing.Size(49, 17);
            this.radioButtonBaseServerSite.TabIndex = 0;
            this.radioButtonBaseServerSite.TabStop = true;
            this.radioButtonBaseServerSite.Text = "Base";
            this.radioButtonBaseServerSite.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.integerTextBoxKaTimeout);
            this.groupBox8.Controls.Add(this.label35);
            this.groupBox8.Controls.Add(this.integerTextBoxSkaSend);
            this.groupBox8.Controls.Add(this.label34);
            this.groupBox8.Controls.Add(this.integerTextBoxPmTimeout);
            this.groupBox8.Controls.Add(this.label33);
            this.groupBox8.Controls.Add(this.integerTextBoxPmRoundTrip);
            this.groupBox8.Controls.Add(this.label32);
            this.groupBox8.Location = new System.Drawing.Point(3, 3);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(336, 127);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Keep Alive Timing";
            // 
            // tabPageConsoleControl
            // 
            this.tabPageConsoleControl.Controls.Add(this.buttonConsoleSetAllowNone);
            this.tabPageConsoleControl.Controls.Add(this.buttonConsoleSetAllowAll);
            this.tabPageConsoleControl.Controls.Add(this.buttonCopyConsoleAllActive);
            this.tabPageConsoleControl.Controls.Add(this.groupBoxConsoleControlTest);
            this.tabPageConsoleControl.Controls.Add(this.buttonCopyConsole);
            this.tabPageConsoleControl.Controls.Add(this.labelConsoleControlNum);
            this.tabPageConsoleControl.Controls.Add(this.dataGridView2);
            this.tabPageConsoleControl.Controls.Add(this.buttonPrev4);
            this.tabPageConsoleControl.Controls.Add(this.buttonNext4);
            this.tabPageConsoleControl.Controls.Add(this.comboBoxCurrentConfig4);
            this.tabPageConsoleControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageConsoleControl.Name = "tabPageConsoleControl";
            this.tabPageConsoleControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConsoleControl.Size = new System.Drawing.Size(694, 585);
            this.tabPageConsoleControl.TabIndex = 4;
            this.tabPageConsoleControl.Text = "Console Control";
            this.tabPageConsoleControl.UseVisualStyleBackColor = true;
            // 
            // groupBoxConsoleControlTest
            // 
            this.groupBoxConsoleControlTest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxConsoleControlTest.Controls.Add(this.numericUpDownCCTestRegion);
            this.groupBoxConsoleControlTest.Controls.Add(this.numericUpDownCCTestZone);
            this.groupBoxConsoleControlTest.Controls.Add(this.numericUpDownCCTestArea);
            this.groupBoxConsoleControlTest.Controls.Add(this.labelCCTestGCM);
            this.groupBoxConsoleControlTest.Controls.Add(this.labelCCTestGC);
            this.groupBoxConsoleControlTest.Controls.Add(this.labelCCTestPD);
            this.groupBoxConsoleControlTest.Controls.Add(this.label18);
            this.groupBoxConsoleControlTest.Controls.Add(this.label17);
            this.groupBoxConsoleControlTest.Controls.Add(this.label16);
            this.groupBoxConsoleControlTest.Location = new System.Drawing.Point(87, 358);
            this.groupBoxConsoleControlTest.Name = "groupBoxConsoleControlTest";
            this.groupBoxConsoleControlTest.Size = new System.Drawing.Size(601, 126);
            this.groupBoxConsoleControlTest.TabIndex = 3;
            this.groupBoxConsoleControlTest.TabStop = false;
            this.groupBoxConsoleControlTest.Text = "Value Test";
            // 
            // numericUpDownCCTestRegion
            // 
            this.numericUpDownCCTestRegion.Location = new System.Drawing.Point(287, 22);
            this.numericUpDownCCTestRegion.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownCCTestRegion.MaxLength = 3;
            this.numericUpDownCCTestRegion.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCCTestRegion.Name = "numericUpDownCCTestRegion";
            this.numericUpDownCCTestRegion.Size = new System.Drawing.Size(44, 20);
            this.numericUpDownCCTestRegion.TabIndex = 5;
        }

    }
}
