/*
 * Finishes the designer setup of Form1 by placing the toolbar Add/Delete buttons, the options
 * group and the OPC log-days box, then sets form-wide properties and events and ends pending
 * initialization.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;

using System.Security.AccessControl;
using System.Security.Principal;

using System.Configuration;  // for AppSettingsReader
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Data.SqlClient;

using System.Xml.XPath;

using Opc.Ua.Configuration;
using Syncfusion.Windows.Forms.Tools;   // for IntegerTextBox
using System.Runtime.CompilerServices;


namespace ETConfig
{
    public partial class Form1 : Form, IMessageSink
    {
        #region Designer generated code - ALL CODE MUST BE BEFORE THIS REGION
        /// <summary>
        /// EndInit and ResumeLayout(false) come after every property is set, so each control
        /// applies its batched settings once; layout is recalculated only where PerformLayout
        /// follows.
        /// </summary>
        private void InitializeComponentPart7()
        {
            // 
            // button_delete
            // 
            this.button_delete.Location = new System.Drawing.Point(613, 551);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(75, 23);
            this.button_delete.TabIndex = 5;
            this.button_delete.Text = "Delete";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // button_add
            // 
            this.button_add.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_add.Location = new System.Drawing.Point(490, 551);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(75, 23);
            this.button_add.TabIndex = 4;
            this.button_add.Text = "Add";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // groupBox_header
            // 
            this.groupBox_header.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox_header.Controls.Add(this.comboBox_column);
            this.groupBox_header.Controls.Add(this.comboBox_row);
            this.groupBox_header.Controls.Add(this.label_column);
            this.groupBox_header.Controls.Add(this.label_row);
            this.groupBox_header.Controls.Add(this.checkbox_overwrite);
            this.groupBox_header.Controls.Add(this.label_overwrite);
            this.groupBox_header.Location = new System.Drawing.Point(6, 6);
            this.groupBox_header.Name = "groupBox_header";
            this.groupBox_header.Size = new System.Drawing.Size(682, 51);
            this.groupBox_header.TabIndex = 1;
            this.groupBox_header.TabStop = false;
            this.groupBox_header.Text = "Options";
            // 
            // comboBox_column
            // 
            this.comboBox_column.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_column.FormattingEnabled = true;
            this.comboBox_column.Location = new System.Drawing.Point(194, 16);
            this.comboBox_column.MaxDropDownItems = 21;
            this.comboBox_column.Name = "comboBox_column";
            this.comboBox_column.Size = new System.Drawing.Size(43, 21);
            this.comboBox_column.TabIndex = 3;
            // 
            // comboBox_row
            // 
            this.comboBox_row.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_row.FormattingEnabled = true;
            this.comboBox_row.Location = new System.Drawing.Point(57, 17);
            this.comboBox_row.MaxDropDownItems = 21;
            this.comboBox_row.Name = "comboBox_row";
            this.comboBox_row.Size = new System.Drawing.Size(43, 21);
            this.comboBox_row.TabIndex = 2;
            // 
            // label_column
            // 
            this.label_column.AutoSize = true;
            this.label_column.Location = new System.Drawing.Point(140, 20);
            this.label_column.Name = "label_column";
            this.label_column.Size = new System.Drawing.Size(47, 13);
            this.label_column.TabIndex = 1;
            this.label_column.Text = "Columns";
            // 
            // label_row
            // 
            this.label_row.AutoSize = true;
            this.label_row.Location = new System.Drawing.Point(17, 20);
            this.label_row.Name = "label_row";
            this.label_row.Size = new System.Drawing.Size(34, 13);
            this.label_row.TabIndex = 0;
            this.label_row.Text = "Rows";
            // 
            // checkbox_overwrite
            // 
            this.checkbox_overwrite.Checked = true;
            this.checkbox_overwrite.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_overwrite.Location = new System.Drawing.Point(263, 20);
            this.checkbox_overwrite.Name = "checkbox_overwrite";
            this.checkbox_overwrite.Size = new System.Drawing.Size(20, 13);
            this.checkbox_overwrite.TabIndex = 4;
            // 
            // label_overwrite
            // 
            this.label_overwrite.AutoSize = true;
            this.label_overwrite.Location = new System.Drawing.Point(280, 20);
            this.label_overwrite.Name = "label_overwrite";
            this.label_overwrite.Size = new System.Drawing.Size(124, 13);
            this.label_overwrite.TabIndex = 0;
            this.label_overwrite.Text = "Overwrite Online Toolbar";

            // 
            // groupBox22
            // 
            this.groupBox22.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox22.Controls.Add(this.integerTextOpcLogDays);
            this.groupBox22.Controls.Add(this.label54);
            this.groupBox22.Location = new System.Drawing.Point(2, 136);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(331, 52);
            this.groupBox22.TabIndex = 11;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "OPC Server Logs";
            this.toolTip1.SetToolTip(this.groupBox22, "Additional OPC Servers for quick access in PSEdit and CtrlPB");
            // 
            // integerTextOpcLogDays
            // 
            this.integerTextOpcLogDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.integerTextOpcLogDays.IntegerValue = 0L;
            this.integerTextOpcLogDays.Location = new System.Drawing.Point(140, 19);
            this.integerTextOpcLogDays.MaxLength = 6;
            this.integerTextOpcLogDays.MaxValue = 30L;
            this.integerTextOpcLogDays.MinValue = 0L;
            this.integerTextOpcLogDays.Name = "integerTextOpcLogDays";
            this.integerTextOpcLogDays.NegativeInputPendingOnSelectAll = false;
            this.integerTextOpcLogDays.NullString = "0";
            this.integerTextOpcLogDays.OverflowIndicatorToolTipText = null;
            this.integerTextOpcLogDays.Size = new System.Drawing.Size(183, 20);
            this.integerTextOpcLogDays.TabIndex = 8;
            this.integerTextOpcLogDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.integerTextOpcLogDays, "Number of days to keep OPC log files. 0 is unlimited.");
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(7, 19);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(127, 20);
            this.label54.TabIndex = 7;
            this.label54.Text = "Log Files keeping Days";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label54, "Initial Scan Rate for OPCARSQL and OPCDemo (ini)");

            //
            // Form1
            //
            this.AcceptButton = this.buttonApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonVerify2;
            this.ClientSize = new System.Drawing.Size(726, 635);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(564, 591);
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "ETConfig";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumServers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPMServer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPMServer2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPMServer3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPMServer4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSnapshot4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSnapshot3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSnapshot2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSnapshot1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterchange4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterchange3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterchange2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboInterchange1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOpcDemoTxt)).EndInit();
            this.buttonEditOpcDemoTxt.ResumeLayout(false);
            this.buttonEditOpcDemoTxt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSqlDataPath)).EndInit();
            this.buttonEditSqlDataPath.ResumeLayout(false);
            this.buttonEditSqlDataPath.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPBServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPBDBServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServerNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownConsoleNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMirrorChanged)).EndInit();
            this.buttonEditMirrorChanged.ResumeLayout(false);
            this.buttonEditMirrorChanged.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditRemoteLink)).EndInit();
            this.buttonEditRemoteLink.ResumeLayout(false);
            this.buttonEditRemoteLink.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMirrorDeactivate)).EndInit();
            this.buttonEditMirrorDeactivate.ResumeLayout(false);
            this.buttonEditMirrorDeactivate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMirrorActivate)).EndInit();
            this.buttonEditMirrorActivate.ResumeLayout(false);
            this.buttonEditMirrorActivate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPmRoundTrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPmTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxSkaSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxKaTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPBConsoleNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPBDaysAttached)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPBDaysTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxArcDaysTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxArcDaysAttached)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxArcMonthsTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxArcMonthsAttached)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxDiskSpaceExtra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxDiskSpaceCritical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxDiskSpaceMarginal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditImageDir)).EndInit();
            this.buttonEditImageDir.ResumeLayout(false);
            this.buttonEditImageDir.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPsmsBasePort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditPBSqlDataPath)).EndInit();
            this.buttonEditPBSqlDataPath.ResumeLayout(false);
            this.buttonEditPBSqlDataPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxOPCDemoScanRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPMServerScanRate)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxServerTraceFlags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxAdvServSLECycleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxAdvServSLETimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxServerScanTimeoutAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxServerScanTimeoutWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayOPCClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxAdvServerFunlDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayOPCGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxPBFullDataIters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxMaxLocksPerFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxTransformerTapTagsMinPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitialLoadCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExtUAServerConsoleNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOPCDemoMonitorTextFile)).EndInit();
            this.buttonEditOPCDemoMonitorTextFile.ResumeLayout(false);
            this.buttonEditOPCDemoMonitorTextFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditPBSqlLogsDataPath)).EndInit();
            this.buttonEditPBSqlLogsDataPath.ResumeLayout(false);
            this.buttonEditPBSqlLogsDataPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSqlLogsDataPath)).EndInit();
            this.buttonEditSqlLogsDataPath.ResumeLayout(false);
            this.buttonEditSqlLogsDataPath.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageSystemConfig.ResumeLayout(false);
            this.tabPageSystemConfig.PerformLayout();
            this.tabPageOverview.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditConfigFileSource)).EndInit();
            this.buttonEditConfigFileSource.ResumeLayout(false);
            this.buttonEditConfigFileSource.PerformLayout();
            this.tabPageDBStorage.ResumeLayout(false);
            this.tabPageDBStorage.PerformLayout();
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.ResumeLayout(false);
            this.groupBoxMongoDB.ResumeLayout(false);
            this.groupBoxMongoDB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_MongoBinariesFolder)).EndInit();
            this.buttonEdit_MongoBinariesFolder.ResumeLayout(false);
            this.buttonEdit_MongoBinariesFolder.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBoxDBSPlayback.ResumeLayout(false);
            this.groupBoxDBSPlayback.PerformLayout();
            this.tabPageAdvConsole.ResumeLayout(false);
            this.tabPageAdvConsole.PerformLayout();
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.groupBoxAdvConsole2.ResumeLayout(false);
            this.groupBoxAdvConsole2.PerformLayout();
            this.groupBoxAdvConsole1.ResumeLayout(false);
            this.groupBoxAdvConsole1.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.tabPageAdvServer.ResumeLayout(false);
            this.tabPageAdvServer.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxILSWordBuffer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextBoxILSDelay)).EndInit();
            this.tabPageMultiServer.ResumeLayout(false);
            this.tabPageMultiServer.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPageConsoleControl.ResumeLayout(false);
            this.tabPageConsoleControl.PerformLayout();
            this.groupBoxConsoleControlTest.ResumeLayout(false);
            this.groupBoxConsoleControlTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCCTestRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCCTestZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCCTestArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tabPageOPC.ResumeLayout(false);
            this.tabPageOPC.PerformLayout();
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBoxDcomSettings.ResumeLayout(false);
            this.groupBoxDcomSettings.PerformLayout();
            this.groupBoxScanRates.ResumeLayout(false);
            this.groupBoxScanRates.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxAdvServerTiePDReactance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxTiePDResistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxAdvServerLoadWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleTextBoxAdvServerObjMultiplier)).EndInit();
            this.tabPageOPCUACertificate.ResumeLayout(false);
            this.tabPageOPCUACertificate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUASecurity)).EndInit();
            this.groupBoxOPCUA.ResumeLayout(false);
            this.groupBoxOPCUA.PerformLayout();
            this.tabPage_OnlineToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_OLToolbar)).EndInit();
            this.groupBox_header.ResumeLayout(false);
            this.groupBox_header.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerTextOpcLogDays)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
