using System;
using System.Configuration;
using System.Windows.Forms;

namespace ETConfig
{
    public partial class Form1
    {
        /// <summary>All configurations, read from XMLConfigFile at load and written back at closing.</summary>
        private ConfigSet configSet = new ConfigSet();
        /// <summary>Where progress goes; the form itself.</summary>
        private IMessageSink msgSink;
        /// <summary>This program's own .exe.config, saved when the form closes.</summary>
        private System.Configuration.Configuration config;
        /// <summary>Database and PM server names met in any configuration, offered in the combos of the system page.</summary>
        private StringSet dbArray = new StringSet();
        private StringSet serverArray = new StringSet();

        /// <summary>
        /// Layout of the console control grid and test group, the OPC, OPC UA certificate and
        /// online toolbar tabs, and the navigation of pages 4 and 7 to 9.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.numericUpDownCCTestRegion.ValueChanged += new System.EventHandler(this.numericUpDownCCTest_ValueChanged);
            // 
            // numericUpDownCCTestZone
            // 
            this.numericUpDownCCTestZone.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericUpDownCCTestZone.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownCCTestZone.MaxLength = 3;
            this.numericUpDownCCTestZone.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownCCTestZone.ValueChanged += new System.EventHandler(this.numericUpDownCCTest_ValueChanged);
            this.numericUpDownCCTestZone.Location = new System.Drawing.Point(187, 22);
            this.numericUpDownCCTestZone.Name = "numericUpDownCCTestZone";
            this.numericUpDownCCTestZone.Size = new System.Drawing.Size(44, 20);
            this.numericUpDownCCTestZone.TabIndex = 3;
            // 
            // numericUpDownCCTestArea
            // 
            this.numericUpDownCCTestArea.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.numericUpDownCCTestArea.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownCCTestArea.MaxLength = 3;
            this.numericUpDownCCTestArea.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownCCTestArea.ValueChanged += new System.EventHandler(this.numericUpDownCCTest_ValueChanged);
            this.numericUpDownCCTestArea.Location = new System.Drawing.Point(87, 22);
            this.numericUpDownCCTestArea.Name = "numericUpDownCCTestArea";
            this.numericUpDownCCTestArea.Size = new System.Drawing.Size(44, 20);
            this.numericUpDownCCTestArea.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(75, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Area";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(137, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "Zone";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(237, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(45, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "Region";
            // 
            // labelCCTestPD
            // 
            this.labelCCTestPD.AutoSize = true;
            this.labelCCTestPD.Location = new System.Drawing.Point(6, 52);
            this.labelCCTestPD.Name = "labelCCTestPD";
            this.labelCCTestPD.Size = new System.Drawing.Size(0, 13);
            this.labelCCTestPD.TabIndex = 6;
            this.labelCCTestPD.Text = "";
            // 
            // labelCCTestGC
            // 
            this.labelCCTestGC.AutoSize = true;
            this.labelCCTestGC.Location = new System.Drawing.Point(6, 74);
            this.labelCCTestGC.Name = "labelCCTestGC";
            this.labelCCTestGC.Size = new System.Drawing.Size(0, 13);
            this.labelCCTestGC.TabIndex = 7;
            this.labelCCTestGC.Text = "";
            // 
            // labelCCTestGCM
            // 
            this.labelCCTestGCM.AutoSize = true;
            this.labelCCTestGCM.Location = new System.Drawing.Point(6, 96);
            this.labelCCTestGCM.Name = "labelCCTestGCM";
            this.labelCCTestGCM.Size = new System.Drawing.Size(0, 13);
            this.labelCCTestGCM.TabIndex = 8;
            this.labelCCTestGCM.Text = "";
            // 
            // labelConsoleControlNum
            // 
            this.labelConsoleControlNum.AutoSize = true;
            this.labelConsoleControlNum.Location = new System.Drawing.Point(6, 12);
            this.labelConsoleControlNum.Name = "labelConsoleControlNum";
            this.labelConsoleControlNum.Size = new System.Drawing.Size(0, 13);
            this.labelConsoleControlNum.TabIndex = 0;
            this.labelConsoleControlNum.Text = "labelConsoleControlNum";
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.ColumnConCtrlActive, this.ColumnConCtrlConsoleNum, this.ColumnConCtrlPD_A, this.ColumnConCtrlPD_Z, this.ColumnConCtrlPD_R, this.ColumnConCtrlGC_A, this.ColumnConCtrlGC_Z, this.ColumnConCtrlGC_R, this.ColumnConCtrlGCM_A, this.ColumnConCtrlGCM_Z, this.ColumnConCtrlGCM_R, this.ColumnConsoleControlObjectPointer});
            // 
            // dataGridView2
            // 
            this.dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
            this.dataGridView2.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView2_CellValidating);
            this.dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
            this.dataGridView2.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_RowEnter);
            this.dataGridView2.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_RowLeave);
            this.dataGridView2.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView2_UserAddedRow);
            this.dataGridView2.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView2_UserDeletingRow);
            this.dataGridView2.Location = new System.Drawing.Point(6, 32);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(682, 320);
            this.dataGridView2.TabIndex = 1;
            // 
            // ColumnConCtrlActive
            // 
            this.ColumnConCtrlActive.HeaderText = "Active";
            this.ColumnConCtrlActive.Name = "ColumnConCtrlActive";
            this.ColumnConCtrlActive.Width = 45;
            // 
            // ColumnConCtrlConsoleNum
            // 
            this.ColumnConCtrlConsoleNum.HeaderText = "Console";
            this.ColumnConCtrlConsoleNum.Name = "ColumnConCtrlConsoleNum";
            this.ColumnConCtrlConsoleNum.Width = 55;
            // 
            // ColumnConCtrlPD_A
            // 
            this.ColumnConCtrlPD_A.HeaderText = "PD Area";
            this.ColumnConCtrlPD_A.Name = "ColumnConCtrlPD_A";
            this.ColumnConCtrlPD_A.Width = 60;
            // 
            // ColumnConCtrlPD_Z
            // 
            this.ColumnConCtrlPD_Z.HeaderText = "PD Zone";
            this.ColumnConCtrlPD_Z.Name = "ColumnConCtrlPD_Z";
            this.ColumnConCtrlPD_Z.Width = 60;
            // 
            // ColumnConCtrlPD_R
            // 
            this.ColumnConCtrlPD_R.HeaderText = "PD Region";
            this.ColumnConCtrlPD_R.Name = "ColumnConCtrlPD_R";
            this.ColumnConCtrlPD_R.Width = 60;
            // 
            // ColumnConCtrlGC_A
            // 
            this.ColumnConCtrlGC_A.HeaderText = "GC Area";
            this.ColumnConCtrlGC_A.Name = "ColumnConCtrlGC_A";
            this.ColumnConCtrlGC_A.Width = 60;
            // 
            // ColumnConCtrlGC_Z
            // 
            this.ColumnConCtrlGC_Z.HeaderText = "GC Zone";
            this.ColumnConCtrlGC_Z.Name = "ColumnConCtrlGC_Z";
            this.ColumnConCtrlGC_Z.Width = 60;
            // 
            // ColumnConCtrlGC_R
            // 
            this.ColumnConCtrlGC_R.HeaderText = "GC Region";
            this.ColumnConCtrlGC_R.Name = "ColumnConCtrlGC_R";
            this.ColumnConCtrlGC_R.Width = 60;
            // 
            // ColumnConCtrlGCM_A
            // 
            this.ColumnConCtrlGCM_A.HeaderText = "GCM Area";
            this.ColumnConCtrlGCM_A.Name = "ColumnConCtrlGCM_A";
            this.ColumnConCtrlGCM_A.Width = 60;
            // 
            // ColumnConCtrlGCM_Z
            // 
            this.ColumnConCtrlGCM_Z.HeaderText = "GCM Zone";
            this.ColumnConCtrlGCM_Z.Name = "ColumnConCtrlGCM_Z";
            this.ColumnConCtrlGCM_Z.Width = 60;
            // 
            // ColumnConCtrlGCM_R
            // 
            this.ColumnConCtrlGCM_R.HeaderText = "GCM Region";
            this.ColumnConCtrlGCM_R.Name = "ColumnConCtrlGCM_R";
            this.ColumnConCtrlGCM_R.Width = 60;
            // 
            // ColumnConsoleControlObjectPointer
            // 
            this.ColumnConsoleControlObjectPointer.HeaderText = "Object";
            this.ColumnConsoleControlObjectPointer.Name = "ColumnConsoleControlObjectPointer";
            this.ColumnConsoleControlObjectPointer.Visible = false;
            // 
            // buttonPrev4
            // 
            this.buttonPrev4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonPrev4.UseVisualStyleBackColor = true;
            this.buttonPrev4.Click += new System.EventHandler(this.buttonPrev_Click);
            this.buttonPrev4.Location = new System.Drawing.Point(6, 555);
            this.buttonPrev4.Name = "buttonPrev4";
            this.buttonPrev4.Size = new System.Drawing.Size(23, 23);
            this.buttonPrev4.TabIndex = 5;
            this.buttonPrev4.Text = "<";
            // 
            // comboBoxCurrentConfig4
            // 
            this.comboBoxCurrentConfig4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxCurrentConfig4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrentConfig4.FormattingEnabled = true;
            this.comboBoxCurrentConfig4.MaxDropDownItems = 12;
            this.comboBoxCurrentConfig4.Sorted = true;
            this.comboBoxCurrentConfig4.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrentConfig_SelectedIndexChanged);
            this.comboBoxCurrentConfig4.Location = new System.Drawing.Point(35, 556);
            this.comboBoxCurrentConfig4.Name = "comboBoxCurrentConfig4";
            this.comboBoxCurrentConfig4.Size = new System.Drawing.Size(203, 21);
            this.comboBoxCurrentConfig4.TabIndex = 6;
            // 
            // buttonNext4
            // 
            this.buttonNext4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonNext4.UseVisualStyleBackColor = true;
            this.buttonNext4.Click += new System.EventHandler(this.buttonNext_Click);
            this.buttonNext4.Location = new System.Drawing.Point(244, 555);
            this.buttonNext4.Name = "buttonNext4";
            this.buttonNext4.Size = new System.Drawing.Size(23, 23);
            this.buttonNext4.TabIndex = 7;
            this.buttonNext4.Text = ">";
            this.tabPageOPC.Controls.Add(this.splitContainer5);
            this.tabPageOPC.Controls.Add(this.labelOPCnum);
            this.tabPageOPC.Controls.Add(this.buttonPrev7);
            this.tabPageOPC.Controls.Add(this.buttonNext7);
            this.tabPageOPC.Controls.Add(this.comboBoxCurrentConfig7);
            // 
            // tabPageOPC
            // 
            this.tabPageOPC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOPC.UseVisualStyleBackColor = true;
            this.tabPageOPC.Location = new System.Drawing.Point(4, 22);
            this.tabPageOPC.Name = "tabPageOPC";
            this.tabPageOPC.Size = new System.Drawing.Size(694, 585);
            this.tabPageOPC.TabIndex = 7;
            this.tabPageOPC.Text = "OPC";
            // 
            // labelOPCnum
            // 
            this.labelOPCnum.AutoSize = true;
            this.labelOPCnum.Location = new System.Drawing.Point(6, 12);
            this.labelOPCnum.Name = "labelOPCnum";
            this.labelOPCnum.Size = new System.Drawing.Size(0, 13);
            this.labelOPCnum.TabIndex = 0;
            this.labelOPCnum.Text = "labelOPCnum";
            // 
            // buttonPrev7
            // 
            this.buttonPrev7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonPrev7.UseVisualStyleBackColor = true;
            this.buttonPrev7.Click += new System.EventHandler(this.buttonPrev_Click);
            this.buttonPrev7.Location = new System.Drawing.Point(6, 555);
            this.buttonPrev7.Name = "buttonPrev7";
            this.buttonPrev7.Size = new System.Drawing.Size(23, 23);
            this.buttonPrev7.TabIndex = 2;
            this.buttonPrev7.Text = "<";
            // 
            // comboBoxCurrentConfig7
            // 
            this.comboBoxCurrentConfig7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxCurrentConfig7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrentConfig7.FormattingEnabled = true;
            this.comboBoxCurrentConfig7.MaxDropDownItems = 12;
            this.comboBoxCurrentConfig7.Sorted = true;
            this.comboBoxCurrentConfig7.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrentConfig_SelectedIndexChanged);
            this.comboBoxCurrentConfig7.Location = new System.Drawing.Point(35, 556);
            this.comboBoxCurrentConfig7.Name = "comboBoxCurrentConfig7";
            this.comboBoxCurrentConfig7.Size = new System.Drawing.Size(203, 21);
            this.comboBoxCurrentConfig7.TabIndex = 3;
            // 
            // buttonNext7
            // 
            this.buttonNext7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonNext7.UseVisualStyleBackColor = true;
            this.buttonNext7.Click += new System.EventHandler(this.buttonNext_Click);
            this.buttonNext7.Location = new System.Drawing.Point(244, 555);
            this.buttonNext7.Name = "buttonNext7";
            this.buttonNext7.Size = new System.Drawing.Size(23, 23);
            this.buttonNext7.TabIndex = 4;
            this.buttonNext7.Text = ">";
            this.splitContainer5.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.splitContainer5.Panel1.Controls.Add(this.groupBoxScanRates);
            this.splitContainer5.Panel1.Controls.Add(this.groupBox22);
            this.splitContainer5.Panel1.Controls.Add(this.groupBox12);
            this.splitContainer5.Panel1.Controls.Add(this.groupBox14);
            this.splitContainer5.Panel1.Controls.Add(this.checkBoxSyncReadCache);
            this.splitContainer5.Panel2.Controls.Add(this.groupBoxDcomSettings);
            this.splitContainer5.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer5.Panel2.Controls.Add(this.groupBox16);
            this.splitContainer5.Panel2.Controls.Add(this.groupBox5);
            // 
            // splitContainer5
            // 
            this.splitContainer5.Location = new System.Drawing.Point(0, 30);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Size = new System.Drawing.Size(694, 520);
            this.splitContainer5.TabIndex = 1;
            this.splitContainer5.SplitterDistance = 345;
            this.checkBoxSyncReadCache.Location = new System.Drawing.Point(6, 362);
            this.groupBoxScanRates.Controls.Add(this.label57);
            this.groupBoxScanRates.Controls.Add(this.integerTextBoxPMServerScanRate);
            this.groupBoxScanRates.Controls.Add(this.label58);
            this.groupBoxScanRates.Controls.Add(this.integerTextBoxOPCDemoScanRate);
            this.groupBoxScanRates.Controls.Add(this.label78);
            this.groupBoxScanRates.Controls.Add(this.buttonEditOPCDemoMonitorTextFile);
            this.groupBoxScanRates.Controls.Add(this.radioText);
            this.groupBoxScanRates.Controls.Add(this.radioXml);
            // 
            // groupBoxScanRates
            // 
            this.groupBoxScanRates.TabStop = false;
            this.groupBoxScanRates.Location = new System.Drawing.Point(0, 0);
            this.groupBoxScanRates.Name = "groupBoxScanRates";
            this.groupBoxScanRates.Size = new System.Drawing.Size(331, 130);
            this.groupBoxScanRates.TabIndex = 0;
            this.groupBoxScanRates.Text = "Scan Rates (ms)";
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(9, 74);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(127, 20);
            this.label78.TabIndex = 4;
            this.label78.Text = "Monitor File";
            this.groupBox14.Controls.Add(this.label67);
            this.groupBox14.Controls.Add(this.numericUpDownDelayOPCClients);
            this.groupBox14.Controls.Add(this.label5);
            this.groupBox14.Controls.Add(this.numericUpDownDelayOPCGroups);
            this.groupBox14.Controls.Add(this.label14);
            this.groupBox14.Controls.Add(this.integerTextBoxAdvServerFunlDelay);
            // 
            // groupBox14
            // 
            this.groupBox14.TabStop = false;
            this.groupBox14.Location = new System.Drawing.Point(0, 254);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(331, 100);
            this.groupBox14.TabIndex = 3;
            this.groupBox14.Text = "OPC Client Delays";
            this.groupBoxDcomSettings.Controls.Add(this.checkBoxDcomAutoInstall);
            this.groupBoxDcomSettings.Controls.Add(this.label56);
            this.groupBoxDcomSettings.Controls.Add(this.comboBoxDcomIdentity);
            this.groupBoxDcomSettings.Controls.Add(this.checkBoxDcomAllLordelin);
            this.groupBoxDcomSettings.Controls.Add(this.checkBoxDcomAllUsedOpcServer);
            this.groupBoxDcomSettings.Controls.Add(this.buttonDcomInstall);
            // 
            // groupBoxDcomSettings
            // 
            this.groupBoxDcomSettings.TabStop = false;
            this.groupBoxDcomSettings.Location = new System.Drawing.Point(0, 0);
            this.groupBoxDcomSettings.Name = "groupBoxDcomSettings";
            this.groupBoxDcomSettings.Size = new System.Drawing.Size(331, 120);
            this.groupBoxDcomSettings.TabIndex = 0;
            this.groupBoxDcomSettings.Text = "DCOM Identity";
            this.groupBox2.Controls.Add(this.checkBoxAdvServerLogSLE);
            this.groupBox2.Controls.Add(this.checkBoxAdvServerRunSLE);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.integerTextBoxAdvServSLETimeout);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.integerTextBoxAdvServSLECycleTime);
            // 
            // groupBox2
            // 
            this.groupBox2.TabStop = false;
            this.groupBox2.Location = new System.Drawing.Point(0, 126);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(331, 92);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "SLE";
            this.groupBox16.Controls.Add(this.label70);
            this.groupBox16.Controls.Add(this.integerTextBoxServerScanTimeoutWarning);
            this.groupBox16.Controls.Add(this.label69);
            this.groupBox16.Controls.Add(this.integerTextBoxServerScanTimeoutAlarm);
            // 
            // groupBox16
            // 
            this.groupBox16.TabStop = false;
            this.groupBox16.Location = new System.Drawing.Point(0, 224);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(331, 72);
            this.groupBox16.TabIndex = 2;
            this.groupBox16.Text = "Console Timeout (s)";
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.doubleTextBoxAdvServerObjMultiplier);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.doubleTextBoxAdvServerLoadWeight);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.doubleTextBoxTiePDResistance);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.doubleTextBoxAdvServerTiePDReactance);
            // 
            // groupBox5
            // 
            this.groupBox5.TabStop = false;
            this.groupBox5.Location = new System.Drawing.Point(0, 302);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(331, 124);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.Text = "SLE Parameters";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(6, 19);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(102, 20);
            this.label21.TabIndex = 0;
            this.label21.Text = "Obj Multiplier";
            // 
            // doubleTextBoxAdvServerObjMultiplier
            // 
            this.doubleTextBoxAdvServerObjMultiplier.Location = new System.Drawing.Point(114, 19);
            this.doubleTextBoxAdvServerObjMultiplier.Name = "doubleTextBoxAdvServerObjMultiplier";
            this.doubleTextBoxAdvServerObjMultiplier.Size = new System.Drawing.Size(211, 20);
            this.doubleTextBoxAdvServerObjMultiplier.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(6, 45);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(102, 20);
            this.label22.TabIndex = 2;
            this.label22.Text = "Load Weight";
            // 
            // doubleTextBoxAdvServerLoadWeight
            // 
            this.doubleTextBoxAdvServerLoadWeight.Location = new System.Drawing.Point(114, 45);
            this.doubleTextBoxAdvServerLoadWeight.Name = "doubleTextBoxAdvServerLoadWeight";
            this.doubleTextBoxAdvServerLoadWeight.Size = new System.Drawing.Size(211, 20);
            this.doubleTextBoxAdvServerLoadWeight.TabIndex = 3;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(6, 71);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(102, 20);
            this.label23.TabIndex = 4;
            this.label23.Text = "Tie PD Resistance";
            // 
            // doubleTextBoxTiePDResistance
            // 
            this.doubleTextBoxTiePDResistance.Location = new System.Drawing.Point(114, 71);
            this.doubleTextBoxTiePDResistance.Name = "doubleTextBoxTiePDResistance";
            this.doubleTextBoxTiePDResistance.Size = new System.Drawing.Size(211, 20);
            this.doubleTextBoxTiePDResistance.TabIndex = 5;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(6, 97);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(102, 20);
            this.label24.TabIndex = 6;
            this.label24.Text = "Tie PD Reactance";
            // 
            // doubleTextBoxAdvServerTiePDReactance
            // 
            this.doubleTextBoxAdvServerTiePDReactance.Location = new System.Drawing.Point(114, 97);
            this.doubleTextBoxAdvServerTiePDReactance.Name = "doubleTextBoxAdvServerTiePDReactance";
            this.doubleTextBoxAdvServerTiePDReactance.Size = new System.Drawing.Size(211, 20);
            this.doubleTextBoxAdvServerTiePDReactance.TabIndex = 7;
            this.tabPageOPCUACertificate.Controls.Add(this.radioServer);
            this.tabPageOPCUACertificate.Controls.Add(this.radioConsole);
            this.tabPageOPCUACertificate.Controls.Add(this.label76);
            this.tabPageOPCUACertificate.Controls.Add(this.textBox_UAServerName);
            this.tabPageOPCUACertificate.Controls.Add(this.label77);
            this.tabPageOPCUACertificate.Controls.Add(this.textBox_DomainComponent);
            this.tabPageOPCUACertificate.Controls.Add(this.label79);
            this.tabPageOPCUACertificate.Controls.Add(this.dataGridViewUASecurity);
            this.tabPageOPCUACertificate.Controls.Add(this.buttonCreateCertificate);
            this.tabPageOPCUACertificate.Controls.Add(this.buttonEraseCertificate);
            this.tabPageOPCUACertificate.Controls.Add(this.buttonRefreshConfig);
            this.tabPageOPCUACertificate.Controls.Add(this.buttonUpdateUA);
            this.tabPageOPCUACertificate.Controls.Add(this.groupBoxOPCUA);
            this.tabPageOPCUACertificate.Controls.Add(this.buttonPrev8);
            this.tabPageOPCUACertificate.Controls.Add(this.buttonNext8);
            this.tabPageOPCUACertificate.Controls.Add(this.comboBoxCurrentConfig8);
            // 
            // tabPageOPCUACertificate
            // 
            this.tabPageOPCUACertificate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOPCUACertificate.UseVisualStyleBackColor = true;
            this.tabPageOPCUACertificate.Name = "tabPageOPCUACertificate";
            this.tabPageOPCUACertificate.TabIndex = 8;
            this.tabPageOPCUACertificate.Text = "OPC UA";
            this.tabPageOPCUACertificate.Location = new System.Drawing.Point(4, 22);
            this.tabPageOPCUACertificate.Size = new System.Drawing.Size(694, 585);
            // 
            // radioServer
            // 
            this.radioServer.AutoSize = true;
            this.radioServer.CheckedChanged += new System.EventHandler(this.radioServer_CheckedChanged);
            this.radioServer.Location = new System.Drawing.Point(6, 8);
            this.radioServer.Name = "radioServer";
            this.radioServer.Size = new System.Drawing.Size(70, 17);
            this.radioServer.TabIndex = 0;
            this.radioServer.Text = "Server";
            // 
            // radioConsole
            // 
            this.radioConsole.AutoSize = true;
            this.radioConsole.Location = new System.Drawing.Point(90, 8);
            this.radioConsole.Name = "radioConsole";
            this.radioConsole.Size = new System.Drawing.Size(70, 17);
            this.radioConsole.TabIndex = 1;
            this.radioConsole.Text = "Console";
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(6, 36);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(150, 20);
            this.label76.TabIndex = 2;
            this.label76.Text = "UA Server Shared Folder";
            // 
            // textBox_UAServerName
            // 
            this.textBox_UAServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.textBox_UAServerName.Validated += new System.EventHandler(this.textBox_UAServerName_Validated);
            this.textBox_UAServerName.Location = new System.Drawing.Point(160, 33);
            this.textBox_UAServerName.Name = "textBox_UAServerName";
            this.textBox_UAServerName.Size = new System.Drawing.Size(528, 20);
            this.textBox_UAServerName.TabIndex = 3;
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(6, 62);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(150, 20);
            this.label77.TabIndex = 4;
            this.label77.Text = "Domain Component";
            // 
            // textBox_DomainComponent
            // 
            this.textBox_DomainComponent.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.textBox_DomainComponent.Location = new System.Drawing.Point(160, 59);
            this.textBox_DomainComponent.Name = "textBox_DomainComponent";
            this.textBox_DomainComponent.Size = new System.Drawing.Size(528, 20);
            this.textBox_DomainComponent.TabIndex = 5;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(6, 86);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(150, 13);
            this.label79.TabIndex = 6;
            this.label79.Text = "Applications";
            this.dataGridViewUASecurity.AllowUserToAddRows = false;
            this.dataGridViewUASecurity.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridViewUASecurity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewUASecurity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.ActiveColumn, this.ApplicationColumn, this.CertificateColumn, this.KeyColumn, this.RequiredGroupColumn, this.AppLocationColumn, this.BrowseColumn});
            // 
            // dataGridViewUASecurity
            // 
            this.dataGridViewUASecurity.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUASecurity_CellContentClick);
            this.dataGridViewUASecurity.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUASecurity_CellValidated);
            this.dataGridViewUASecurity.Location = new System.Drawing.Point(6, 104);
            this.dataGridViewUASecurity.Name = "dataGridViewUASecurity";
            this.dataGridViewUASecurity.Size = new System.Drawing.Size(682, 190);
            this.dataGridViewUASecurity.TabIndex = 7;
            // 
            // ActiveColumn
            // 
            this.ActiveColumn.HeaderText = "Active";
            this.ActiveColumn.Name = "ActiveColumn";
            this.ActiveColumn.Width = 45;
            // 
            // ApplicationColumn
            // 
            this.ApplicationColumn.HeaderText = "Application";
            this.ApplicationColumn.Name = "ApplicationColumn";
            this.ApplicationColumn.Width = 110;
            // 
            // CertificateColumn
            // 
            this.CertificateColumn.HeaderText = "Certificate";
            this.CertificateColumn.Name = "CertificateColumn";
            this.CertificateColumn.Width = 80;
            this.CertificateColumn.ReadOnly = true;
            // 
            // KeyColumn
            // 
            this.KeyColumn.HeaderText = "Key";
            this.KeyColumn.Name = "KeyColumn";
            this.KeyColumn.Width = 80;
            this.KeyColumn.ReadOnly = true;
            // 
            // RequiredGroupColumn
            // 
            this.RequiredGroupColumn.HeaderText = "Required Group";
            this.RequiredGroupColumn.Name = "RequiredGroupColumn";
            this.RequiredGroupColumn.Width = 100;
            // 
            // AppLocationColumn
            // 
            this.AppLocationColumn.HeaderText = "Location";
            this.AppLocationColumn.Name = "AppLocationColumn";
            this.AppLocationColumn.Width = 200;
            // 
            // BrowseColumn
            // 
            this.BrowseColumn.HeaderText = "";
            this.BrowseColumn.Name = "BrowseColumn";
            this.BrowseColumn.Width = 30;
            this.BrowseColumn.Text = "...";
            this.BrowseColumn.UseColumnTextForButtonValue = true;
            // 
            // buttonCreateCertificate
            // 
            this.buttonCreateCertificate.UseVisualStyleBackColor = true;
            this.buttonCreateCertificate.Click += new System.EventHandler(this.buttonCreateCertificate_Click);
            this.buttonCreateCertificate.Location = new System.Drawing.Point(6, 300);
            this.buttonCreateCertificate.Name = "buttonCreateCertificate";
            this.buttonCreateCertificate.Size = new System.Drawing.Size(104, 23);
            this.buttonCreateCertificate.TabIndex = 8;
            this.buttonCreateCertificate.Text = "Create Certificate";
            // 
            // buttonEraseCertificate
            // 
            this.buttonEraseCertificate.UseVisualStyleBackColor = true;
            this.buttonEraseCertificate.Click += new System.EventHandler(this.buttonEraseCertificate_Click);
            this.buttonEraseCertificate.Location = new System.Drawing.Point(116, 300);
            this.buttonEraseCertificate.Name = "buttonEraseCertificate";
            this.buttonEraseCertificate.Size = new System.Drawing.Size(104, 23);
            this.buttonEraseCertificate.TabIndex = 9;
            this.buttonEraseCertificate.Text = "Erase Certificate";
            // 
            // buttonRefreshConfig
            // 
            this.buttonRefreshConfig.UseVisualStyleBackColor = true;
            this.buttonRefreshConfig.Click += new System.EventHandler(this.buttonRefreshConfig_Click);
            this.buttonRefreshConfig.Location = new System.Drawing.Point(226, 300);
            this.buttonRefreshConfig.Name = "buttonRefreshConfig";
            this.buttonRefreshConfig.Size = new System.Drawing.Size(104, 23);
            this.buttonRefreshConfig.TabIndex = 10;
            this.buttonRefreshConfig.Text = "Refresh";
            // 
            // buttonUpdateUA
            // 
            this.buttonUpdateUA.UseVisualStyleBackColor = true;
            this.buttonUpdateUA.Click += new System.EventHandler(this.buttonUpdateUA_Click);
            this.buttonUpdateUA.Location = new System.Drawing.Point(336, 300);
            this.buttonUpdateUA.Name = "buttonUpdateUA";
            this.buttonUpdateUA.Size = new System.Drawing.Size(104, 23);
            this.buttonUpdateUA.TabIndex = 11;
            this.buttonUpdateUA.Text = "Update UA";
            this.groupBoxOPCUA.Controls.Add(this.label15);
            this.groupBoxOPCUA.Controls.Add(this.numericUpDownExtUAServerConsoleNum);
            this.groupBoxOPCUA.Controls.Add(this.label59);
            this.groupBoxOPCUA.Controls.Add(this.textBoxOpcuaTemplateServerStatusView);
            this.groupBoxOPCUA.Controls.Add(this.label63);
            this.groupBoxOPCUA.Controls.Add(this.textBoxOpcuaTemplateServerStatusSet);
            this.groupBoxOPCUA.Controls.Add(this.label64);
            this.groupBoxOPCUA.Controls.Add(this.textBoxOpcuaTemplateNodeView);
            this.groupBoxOPCUA.Controls.Add(this.label66);
            this.groupBoxOPCUA.Controls.Add(this.textBoxOpcuaTemplateTagView);
            this.groupBoxOPCUA.Controls.Add(this.label65);
            this.groupBoxOPCUA.Controls.Add(this.textBoxOpcuaTemplateTagWrite);
            // 
            // groupBoxOPCUA
            // 
            this.groupBoxOPCUA.TabStop = false;
            this.groupBoxOPCUA.Location = new System.Drawing.Point(6, 330);
            this.groupBoxOPCUA.Name = "groupBoxOPCUA";
            this.groupBoxOPCUA.Size = new System.Drawing.Size(682, 178);
            this.groupBoxOPCUA.TabIndex = 12;
            this.groupBoxOPCUA.Text = "OPC UA Server";
            // 
            // buttonPrev8
            // 
            this.buttonPrev8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonPrev8.UseVisualStyleBackColor = true;
            this.buttonPrev8.Click += new System.EventHandler(this.buttonPrev_Click);
            this.buttonPrev8.Location = new System.Drawing.Point(6, 555);
            this.buttonPrev8.Name = "buttonPrev8";
            this.buttonPrev8.Size = new System.Drawing.Size(23, 23);
            this.buttonPrev8.TabIndex = 13;
            this.buttonPrev8.Text = "<";
            // 
            // comboBoxCurrentConfig8
            // 
            this.comboBoxCurrentConfig8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxCurrentConfig8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrentConfig8.FormattingEnabled = true;
            this.comboBoxCurrentConfig8.MaxDropDownItems = 12;
            this.comboBoxCurrentConfig8.Sorted = true;
            this.comboBoxCurrentConfig8.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrentConfig_SelectedIndexChanged);
            this.comboBoxCurrentConfig8.Location = new System.Drawing.Point(35, 556);
            this.comboBoxCurrentConfig8.Name = "comboBoxCurrentConfig8";
            this.comboBoxCurrentConfig8.Size = new System.Drawing.Size(203, 21);
            this.comboBoxCurrentConfig8.TabIndex = 14;
            // 
            // buttonNext8
            // 
            this.buttonNext8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonNext8.UseVisualStyleBackColor = true;
            this.buttonNext8.Click += new System.EventHandler(this.buttonNext_Click);
            this.buttonNext8.Location = new System.Drawing.Point(244, 555);
            this.buttonNext8.Name = "buttonNext8";
            this.buttonNext8.Size = new System.Drawing.Size(23, 23);
            this.buttonNext8.TabIndex = 15;
            this.buttonNext8.Text = ">";
            this.tabPage_OnlineToolbar.Controls.Add(this.groupBox_header);
            this.tabPage_OnlineToolbar.Controls.Add(this.dataGridView_OLToolbar);
            this.tabPage_OnlineToolbar.Controls.Add(this.button_add);
            this.tabPage_OnlineToolbar.Controls.Add(this.button_delete);
            this.tabPage_OnlineToolbar.Controls.Add(this.buttonPrev9);
            this.tabPage_OnlineToolbar.Controls.Add(this.buttonNext9);
            this.tabPage_OnlineToolbar.Controls.Add(this.comboBoxCurrentConfig9);
            // 
            // tabPage_OnlineToolbar
            // 
            this.tabPage_OnlineToolbar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_OnlineToolbar.UseVisualStyleBackColor = true;
            this.tabPage_OnlineToolbar.Location = new System.Drawing.Point(4, 22);
            this.tabPage_OnlineToolbar.Name = "tabPage_OnlineToolbar";
            this.tabPage_OnlineToolbar.Size = new System.Drawing.Size(694, 585);
            this.tabPage_OnlineToolbar.TabIndex = 9;
            this.tabPage_OnlineToolbar.Text = "Online Toolbar";
            this.dataGridView_OLToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridView_OLToolbar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_OLToolbar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.AllViews, this.ButtonPosition, this.DisplayName, this.Tooltip, this.Command, this.AdditionalParam, this.BgColor, this.TextColor, this.ActiveView});
            this.dataGridView_OLToolbar.AllowUserToAddRows = false;
            this.dataGridView_OLToolbar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dataGridView_OLToolbar
            // 
            this.dataGridView_OLToolbar.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_OLToolbar_CellClick);
            this.dataGridView_OLToolbar.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_OLToolbar_CellFormatting);
            this.dataGridView_OLToolbar.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_OLToolbar_CellValueChanged);
            this.dataGridView_OLToolbar.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_OLToolbar_CurrentCellDirtyStateChanged);
            this.dataGridView_OLToolbar.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_OLToolbar_EditingControlShowing);
            this.dataGridView_OLToolbar.Location = new System.Drawing.Point(6, 63);
            this.dataGridView_OLToolbar.Name = "dataGridView_OLToolbar";
            this.dataGridView_OLToolbar.Size = new System.Drawing.Size(682, 482);
            this.dataGridView_OLToolbar.TabIndex = 1;
            // 
            // AllViews
            // 
            this.AllViews.HeaderText = "All Views";
            this.AllViews.Name = "AllViews";
            this.AllViews.Width = 55;
            // 
            // ButtonPosition
            // 
            this.ButtonPosition.HeaderText = "Button";
            this.ButtonPosition.Name = "ButtonPosition";
            this.ButtonPosition.Width = 75;
            // 
            // DisplayName
            // 
            this.DisplayName.HeaderText = "Display Name";
            this.DisplayName.Name = "DisplayName";
            this.DisplayName.Width = 100;
            // 
            // Tooltip
            // 
            this.Tooltip.HeaderText = "Tooltip";
            this.Tooltip.Name = "Tooltip";
            this.Tooltip.Width = 100;
            // 
            // Command
            // 
            this.Command.HeaderText = "Command";
            this.Command.Name = "Command";
            this.Command.Width = 150;
            // 
            // AdditionalParam
            // 
            this.AdditionalParam.HeaderText = "Additional Parameters";
            this.AdditionalParam.Name = "AdditionalParam";
            this.AdditionalParam.Width = 120;
            // 
            // BgColor
            // 
            this.BgColor.HeaderText = "Background";
            this.BgColor.Name = "BgColor";
            this.BgColor.Width = 60;
            // 
            // TextColor
            // 
            this.TextColor.HeaderText = "Text Color";
            this.TextColor.Name = "TextColor";
            this.TextColor.Width = 60;
            // 
            // ActiveView
            // 
            this.ActiveView.HeaderText = "Active View";
            this.ActiveView.Name = "ActiveView";
            this.ActiveView.Width = 100;
            this.Command.Items.AddRange(new object[] { "pscmd_ActivateComposite", "pscmd_ListLicMgr", "pscmd_LoadOnlineViewerForms", "pscmd_macroeditor", "pscmd_PSMS_GoOffline", "pscmd_PSMS_GoOnline", "pscmd_PSMS_OnlineILS", "pscmd_PSMS_RunPMServer", "pscmd_PSMSPessimisticCycle", "pscmd_shellexecute", "pscmd_ViewTagsForSelected" });
            // 
            // buttonPrev9
            // 
            this.buttonPrev9.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonPrev9.UseVisualStyleBackColor = true;
            this.buttonPrev9.Click += new System.EventHandler(this.buttonPrev_Click);
            this.buttonPrev9.Location = new System.Drawing.Point(6, 551);
            this.buttonPrev9.Name = "buttonPrev9";
            this.buttonPrev9.Size = new System.Drawing.Size(23, 23);
            this.buttonPrev9.TabIndex = 6;
            this.buttonPrev9.Text = "<";
            // 
            // comboBoxCurrentConfig9
            // 
            this.comboBoxCurrentConfig9.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxCurrentConfig9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrentConfig9.FormattingEnabled = true;
            this.comboBoxCurrentConfig9.MaxDropDownItems = 12;
            this.comboBoxCurrentConfig9.Sorted = true;
            this.comboBoxCurrentConfig9.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrentConfig_SelectedIndexChanged);
            this.comboBoxCurrentConfig9.Location = new System.Drawing.Point(35, 552);
            this.comboBoxCurrentConfig9.Name = "comboBoxCurrentConfig9";
            this.comboBoxCurrentConfig9.Size = new System.Drawing.Size(203, 21);
            this.comboBoxCurrentConfig9.TabIndex = 7;
            // 
            // buttonNext9
            // 
            this.buttonNext9.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonNext9.UseVisualStyleBackColor = true;
            this.buttonNext9.Click += new System.EventHandler(this.buttonNext_Click);
            this.buttonNext9.Location = new System.Drawing.Point(244, 551);
            this.buttonNext9.Name = "buttonNext9";
            this.buttonNext9.Size = new System.Drawing.Size(23, 23);
            this.buttonNext9.TabIndex = 8;
            this.buttonNext9.Text = ">";
        }
    }
}
