/*
 * Sets layout, defaults, tooltips and click handlers for the configuration form's server grid,
 * console-role checkboxes, mirroring commands, timing fields and database-retention fields.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Opc.Ua.Client;
using Opc.Ua.Configuration;
using Opc.Ua;
using ETConfig;
using Lordelin.UAToolkit;

namespace ETConfig
{
	public partial class Form1 : System.Windows.Forms.Form, IMessageSink
	{
		/// <summary>
		/// Browse-button images load from the form's resources; the attached-database fields allow
		/// no value below 2, while the storage fields accept 0.
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.toolTip1.SetToolTip(this.labelMachineName, "Machine where the configuration will be applied.");
			this.labelMessage.AutoSize = true;
			this.labelMessage.Location = new System.Drawing.Point(6, 415);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(72, 13);
			this.labelMessage.TabIndex = 20;
			this.labelMessage.Text = "labelMessage";
			this.folderBrowser1.StartLocation = Syncfusion.Windows.Forms.FolderBrowserFolder.MyComputer;
			this.folderBrowser1.Style = Syncfusion.Windows.Forms.FolderBrowserStyles.RestrictToFilesystem;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(6, 294);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(65, 13);
			this.label11.TabIndex = 16;
			this.label11.Text = "SQL data";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonEditSqlDataPath
			// 
			this.buttonEditSqlDataPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEditSqlDataPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonEditSqlDataPath.Buttons.Add(this.buttonBrowseSQLDataPath);
			this.buttonEditSqlDataPath.Buttons.Add(this.buttonAutoCheckSqlDataPath);
			this.buttonEditSqlDataPath.Controls.Add(this.buttonAutoCheckSqlDataPath);
			this.buttonEditSqlDataPath.Controls.Add(this.buttonBrowseSQLDataPath);
			this.buttonEditSqlDataPath.Location = new System.Drawing.Point(77, 287);
			this.buttonEditSqlDataPath.Name = "buttonEditSqlDataPath";
			this.buttonEditSqlDataPath.ShowTextBox = false;
			this.buttonEditSqlDataPath.Size = new System.Drawing.Size(608, 26);
			this.buttonEditSqlDataPath.TabIndex = 17;
			this.toolTip1.SetToolTip(this.buttonEditSqlDataPath, "OPCAR may attach and detach database archives during operation. The SQL Data Path" +
        " is used to specify the location of the archive files.");
			// 
			// buttonBrowseSQLDataPath
			// 
			this.buttonBrowseSQLDataPath.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonBrowseSQLDataPath.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Navigational;
			this.buttonBrowseSQLDataPath.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseSQLDataPath.Image")));
			this.buttonBrowseSQLDataPath.Name = "buttonBrowseSQLDataPath";
			this.buttonBrowseSQLDataPath.PreferredWidth = 18;
			this.buttonBrowseSQLDataPath.TabIndex = 0;
			this.buttonBrowseSQLDataPath.Click += new System.EventHandler(this.buttonBrowseSQLDataPath_Click);
			// 
			// buttonAutoCheckSqlDataPath
			// 
			this.buttonAutoCheckSqlDataPath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonAutoCheckSqlDataPath.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonAutoCheckSqlDataPath.Image = null;
			this.buttonAutoCheckSqlDataPath.Name = "buttonAutoCheckSqlDataPath";
			this.buttonAutoCheckSqlDataPath.PreferredWidth = 46;
			this.buttonAutoCheckSqlDataPath.TabIndex = 1;
			this.buttonAutoCheckSqlDataPath.Text = "Check";
			this.toolTip1.SetToolTip(this.buttonAutoCheckSqlDataPath, "Determine the Data Path for OPCAR by querying the SQL database (checks for ETSnap" +
        "shot, PSMSPlayback, then master)");
			this.buttonAutoCheckSqlDataPath.Click += new System.EventHandler(this.buttonAutoCheckSqlDataPath_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1.Controls.Add(this.comboPBServer, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.checkBoxServer4, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.checkBoxServer3, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label6, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label7, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label8, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.comboPMServer1, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.comboPMServer2, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.comboPMServer3, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.comboPMServer4, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.comboSnapshot1, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.comboInterchange4, 3, 4);
			this.tableLayoutPanel1.Controls.Add(this.comboSnapshot2, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.comboSnapshot3, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.comboInterchange2, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.comboSnapshot4, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.comboInterchange1, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.comboInterchange3, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.checkBoxServer1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.checkBoxServer2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.comboPBDBServer, 2, 5);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 65);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(679, 148);
			this.tableLayoutPanel1.TabIndex = 11;
			// 
			// comboPBServer
			// 
			this.comboPBServer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboPBServer.IgnoreThemeBackground = true;
			this.comboPBServer.Location = new System.Drawing.Point(78, 123);
			this.comboPBServer.Name = "comboPBServer";
			this.comboPBServer.Size = new System.Drawing.Size(195, 21);
			this.comboPBServer.SuppressDropDownEvent = false;
			this.comboPBServer.TabIndex = 20;
			this.comboPBServer.Text = "WORKSTATION-01";
			this.toolTip1.SetToolTip(this.comboPBServer, "Machine Name for Playback Server");
			// 
			// checkBoxServer4
			// 
			this.checkBoxServer4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxServer4.AutoSize = true;
			this.checkBoxServer4.Checked = true;
			this.checkBoxServer4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxServer4.Location = new System.Drawing.Point(3, 98);
			this.checkBoxServer4.Name = "checkBoxServer4";
			this.checkBoxServer4.Size = new System.Drawing.Size(69, 19);
			this.checkBoxServer4.TabIndex = 15;
			this.checkBoxServer4.Text = "Server 4";
			this.toolTip1.SetToolTip(this.checkBoxServer4, "Leave this box checked, unless the system has base and remote servers and the ser" +
        "ver for this row is \'on the other side\' from the machine being configured. (Norm" +
        "ally should be left checked.)");
			this.checkBoxServer4.UseVisualStyleBackColor = true;
			// 
			// checkBoxServer3
			// 
			this.checkBoxServer3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxServer3.AutoSize = true;
			this.checkBoxServer3.Checked = true;
			this.checkBoxServer3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxServer3.Location = new System.Drawing.Point(3, 73);
			this.checkBoxServer3.Name = "checkBoxServer3";
			this.checkBoxServer3.Size = new System.Drawing.Size(69, 19);
			this.checkBoxServer3.TabIndex = 11;
			this.checkBoxServer3.Text = "Server 3";
			this.toolTip1.SetToolTip(this.checkBoxServer3, "Leave this box checked, unless the system has base and remote servers and the ser" +
        "ver for this row is \'on the other side\' from the machine being configured. (Norm" +
        "ally should be left checked.)");
			this.checkBoxServer3.UseVisualStyleBackColor = true;
			// 
			// checkBoxServer1
			// 
			this.checkBoxServer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxServer1.AutoSize = true;
			this.checkBoxServer1.Checked = true;
			this.checkBoxServer1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxServer1.Location = new System.Drawing.Point(3, 23);
			this.checkBoxServer1.Name = "checkBoxServer1";
			this.checkBoxServer1.Size = new System.Drawing.Size(69, 19);
			this.checkBoxServer1.TabIndex = 3;
			this.checkBoxServer1.Text = "Server 1";
			this.toolTip1.SetToolTip(this.checkBoxServer1, "Leave this box checked, unless the system has base and remote servers and the ser" +
        "ver for this row is \'on the other side\' from the machine being configured. (Norm" +
        "ally should be left checked.)");
			this.checkBoxServer1.UseVisualStyleBackColor = true;
			// 
			// checkBoxServer2
			// 
			this.checkBoxServer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxServer2.AutoSize = true;
			this.checkBoxServer2.Checked = true;
			this.checkBoxServer2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxServer2.Location = new System.Drawing.Point(3, 48);
			this.checkBoxServer2.Name = "checkBoxServer2";
			this.checkBoxServer2.Size = new System.Drawing.Size(69, 19);
			this.checkBoxServer2.TabIndex = 7;
			this.checkBoxServer2.Text = "Server 2";
			this.toolTip1.SetToolTip(this.checkBoxServer2, "Leave this box checked, unless the system has base and remote servers and the ser" +
        "ver for this row is \'on the other side\' from the machine being configured. (Norm" +
        "ally should be left checked.)");
			this.checkBoxServer2.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(3, 120);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(69, 28);
			this.label2.TabIndex = 19;
			this.label2.Text = "Playback";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboPBDBServer
			// 
			this.comboPBDBServer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.comboPBDBServer.IgnoreThemeBackground = true;
			this.comboPBDBServer.Location = new System.Drawing.Point(279, 123);
			this.comboPBDBServer.Name = "comboPBDBServer";
			this.comboPBDBServer.Size = new System.Drawing.Size(195, 21);
			this.comboPBDBServer.SuppressDropDownEvent = false;
			this.comboPBDBServer.TabIndex = 21;
			this.comboPBDBServer.Text = "WORKSTATION-01";
			this.toolTip1.SetToolTip(this.comboPBDBServer, "Instance Name for Playback Database");
			// 
			// textBoxResults
			// 
			this.textBoxResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxResults.Location = new System.Drawing.Point(6, 430);
			this.textBoxResults.Multiline = true;
			this.textBoxResults.Name = "textBoxResults";
			this.textBoxResults.ReadOnly = true;
			this.textBoxResults.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxResults.Size = new System.Drawing.Size(679, 119);
			this.textBoxResults.TabIndex = 21;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(139, 39);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(65, 13);
			this.label12.TabIndex = 5;
			this.label12.Text = "Server #";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label12, "Server number for PM Server running on this machine");
			// 
			// numericUpDownServerNum
			// 
			this.numericUpDownServerNum.Location = new System.Drawing.Point(210, 35);
			this.numericUpDownServerNum.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numericUpDownServerNum.MaxLength = 2;
			this.numericUpDownServerNum.Name = "numericUpDownServerNum";
			this.numericUpDownServerNum.Size = new System.Drawing.Size(44, 20);
			this.numericUpDownServerNum.TabIndex = 6;
			this.toolTip1.SetToolTip(this.numericUpDownServerNum, "Server number for PM Server running on this machine");
			this.numericUpDownServerNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(269, 39);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(65, 13);
			this.label13.TabIndex = 7;
			this.label13.Text = "Console #";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label13, "Console number for ETAP running on this machine");
			// 
			// numericUpDownConsoleNum
			// 
			this.numericUpDownConsoleNum.Location = new System.Drawing.Point(340, 35);
			this.numericUpDownConsoleNum.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.numericUpDownConsoleNum.MaxLength = 2;
			this.numericUpDownConsoleNum.Name = "numericUpDownConsoleNum";
			this.numericUpDownConsoleNum.Size = new System.Drawing.Size(44, 20);
			this.numericUpDownConsoleNum.TabIndex = 8;
			this.toolTip1.SetToolTip(this.numericUpDownConsoleNum, "Console number for ETAP running on this machine");
			this.numericUpDownConsoleNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// checkBoxConsolePSMSMode
			// 
			this.checkBoxConsolePSMSMode.AutoSize = true;
			this.checkBoxConsolePSMSMode.Location = new System.Drawing.Point(22, 29);
			this.checkBoxConsolePSMSMode.Name = "checkBoxConsolePSMSMode";
			this.checkBoxConsolePSMSMode.Size = new System.Drawing.Size(86, 17);
			this.checkBoxConsolePSMSMode.TabIndex = 0;
			this.checkBoxConsolePSMSMode.Text = "PSMS Mode";
			this.toolTip1.SetToolTip(this.checkBoxConsolePSMSMode, "Allows the console to send the xml structure of the project to the projectchanges" +
        " table of the active OPCARSQL database.  The database change is then available t" +
        "o all other consoles.");
			this.checkBoxConsolePSMSMode.UseVisualStyleBackColor = true;
			this.checkBoxConsolePSMSMode.CheckedChanged += new System.EventHandler(this.checkBoxConsolePSMSMode_CheckedChanged);
			// 
			// textBoxServerConsoleControl
			// 
			this.textBoxServerConsoleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxServerConsoleControl.Location = new System.Drawing.Point(75, 188);
			this.textBoxServerConsoleControl.Name = "textBoxServerConsoleControl";
			this.textBoxServerConsoleControl.Size = new System.Drawing.Size(225, 20);
			this.textBoxServerConsoleControl.TabIndex = 13;
			this.toolTip1.SetToolTip(this.textBoxServerConsoleControl, "List of consoles that can control elements in form 1|Con1Name;2|Con2Name");
			// 
			// textBoxServerConsoleSTLF
			// 
			this.textBoxServerConsoleSTLF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxServerConsoleSTLF.Location = new System.Drawing.Point(75, 162);
			this.textBoxServerConsoleSTLF.Name = "textBoxServerConsoleSTLF";
			this.textBoxServerConsoleSTLF.Size = new System.Drawing.Size(225, 20);
			this.textBoxServerConsoleSTLF.TabIndex = 11;
			this.toolTip1.SetToolTip(this.textBoxServerConsoleSTLF, "List of consoles that can be the STLF console in form 1|Con1Name;2|Con2Name");
			// 
			// textBoxServerConsoleSSM
			// 
			this.textBoxServerConsoleSSM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxServerConsoleSSM.Location = new System.Drawing.Point(75, 136);
			this.textBoxServerConsoleSSM.Name = "textBoxServerConsoleSSM";
			this.textBoxServerConsoleSSM.Size = new System.Drawing.Size(225, 20);
			this.textBoxServerConsoleSSM.TabIndex = 9;
			this.toolTip1.SetToolTip(this.textBoxServerConsoleSSM, "List of consoles that can be the SSM console in form 1|Con1Name;2|Con2Name");
			// 
			// textBoxServerConsoleITS
			// 
			this.textBoxServerConsoleITS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxServerConsoleITS.Location = new System.Drawing.Point(75, 110);
			this.textBoxServerConsoleITS.Name = "textBoxServerConsoleITS";
			this.textBoxServerConsoleITS.Size = new System.Drawing.Size(225, 20);
			this.textBoxServerConsoleITS.TabIndex = 7;
			this.toolTip1.SetToolTip(this.textBoxServerConsoleITS, "List of consoles that can be the ITS console in form 1|Con1Name;2|Con2Name");
			// 
			// textBoxServerConsoleAGC
			// 
			this.textBoxServerConsoleAGC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxServerConsoleAGC.Location = new System.Drawing.Point(75, 84);
			this.textBoxServerConsoleAGC.Name = "textBoxServerConsoleAGC";
			this.textBoxServerConsoleAGC.Size = new System.Drawing.Size(225, 20);
			this.textBoxServerConsoleAGC.TabIndex = 5;
			this.toolTip1.SetToolTip(this.textBoxServerConsoleAGC, "List of consoles that can be the AGC console in form 1|Con1Name;2|Con2Name");
			// 
			// textBoxServerConsoleILS
			// 
			this.textBoxServerConsoleILS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxServerConsoleILS.Location = new System.Drawing.Point(75, 58);
			this.textBoxServerConsoleILS.Name = "textBoxServerConsoleILS";
			this.textBoxServerConsoleILS.Size = new System.Drawing.Size(225, 20);
			this.textBoxServerConsoleILS.TabIndex = 3;
			this.toolTip1.SetToolTip(this.textBoxServerConsoleILS, "List of consoles that can be the ILS console in form 1|Con1Name;2|Con2Name");
			// 
			// textBoxServerConsolePrimary
			// 
			this.textBoxServerConsolePrimary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxServerConsolePrimary.Location = new System.Drawing.Point(75, 32);
			this.textBoxServerConsolePrimary.Name = "textBoxServerConsolePrimary";
			this.textBoxServerConsolePrimary.Size = new System.Drawing.Size(225, 20);
			this.textBoxServerConsolePrimary.TabIndex = 1;
			this.toolTip1.SetToolTip(this.textBoxServerConsolePrimary, "List of consoles that can be the primary console in form 1|Con1Name;2|Con2Name");
			// 
			// checkBoxServerConsoleControl
			// 
			this.checkBoxServerConsoleControl.AutoSize = true;
			this.checkBoxServerConsoleControl.Location = new System.Drawing.Point(9, 190);
			this.checkBoxServerConsoleControl.Name = "checkBoxServerConsoleControl";
			this.checkBoxServerConsoleControl.Size = new System.Drawing.Size(59, 17);
			this.checkBoxServerConsoleControl.TabIndex = 12;
			this.checkBoxServerConsoleControl.Text = "Control";
			this.toolTip1.SetToolTip(this.checkBoxServerConsoleControl, "If checked. server will allow consoles to control devices");
			this.checkBoxServerConsoleControl.UseVisualStyleBackColor = true;
			// 
			// checkBoxServerConsoleSSM
			// 
			this.checkBoxServerConsoleSSM.AutoSize = true;
			this.checkBoxServerConsoleSSM.Location = new System.Drawing.Point(9, 138);
			this.checkBoxServerConsoleSSM.Name = "checkBoxServerConsoleSSM";
			this.checkBoxServerConsoleSSM.Size = new System.Drawing.Size(49, 17);
			this.checkBoxServerConsoleSSM.TabIndex = 8;
			this.checkBoxServerConsoleSSM.Text = "SSM";
			this.toolTip1.SetToolTip(this.checkBoxServerConsoleSSM, "If checked. server will allow a console to become the SSM console");
			this.checkBoxServerConsoleSSM.UseVisualStyleBackColor = true;
			// 
			// checkBoxServerConsoleSTLF
			// 
			this.checkBoxServerConsoleSTLF.AutoSize = true;
			this.checkBoxServerConsoleSTLF.Location = new System.Drawing.Point(9, 164);
			this.checkBoxServerConsoleSTLF.Name = "checkBoxServerConsoleSTLF";
			this.checkBoxServerConsoleSTLF.Size = new System.Drawing.Size(52, 17);
			this.checkBoxServerConsoleSTLF.TabIndex = 10;
			this.checkBoxServerConsoleSTLF.Text = "STLF";
			this.toolTip1.SetToolTip(this.checkBoxServerConsoleSTLF, "If checked. server will allow a console to become the STLF console");
			this.checkBoxServerConsoleSTLF.UseVisualStyleBackColor = true;
			// 
			// checkBoxServerConsoleITS
			// 
			this.checkBoxServerConsoleITS.AutoSize = true;
			this.checkBoxServerConsoleITS.Location = new System.Drawing.Point(9, 112);
			this.checkBoxServerConsoleITS.Name = "checkBoxServerConsoleITS";
			this.checkBoxServerConsoleITS.Size = new System.Drawing.Size(43, 17);
			this.checkBoxServerConsoleITS.TabIndex = 6;
			this.checkBoxServerConsoleITS.Text = "ITS";
			this.toolTip1.SetToolTip(this.checkBoxServerConsoleITS, "If checked. server will allow a console to become the ITS console");
			this.checkBoxServerConsoleITS.UseVisualStyleBackColor = true;
			// 
			// checkBoxServerConsoleAGC
			// 
			this.checkBoxServerConsoleAGC.AutoSize = true;
			this.checkBoxServerConsoleAGC.Location = new System.Drawing.Point(9, 86);
			this.checkBoxServerConsoleAGC.Name = "checkBoxServerConsoleAGC";
			this.checkBoxServerConsoleAGC.Size = new System.Drawing.Size(48, 17);
			this.checkBoxServerConsoleAGC.TabIndex = 4;
			this.checkBoxServerConsoleAGC.Text = "AGC";
			this.toolTip1.SetToolTip(this.checkBoxServerConsoleAGC, "If checked. server will allow a console to become the AGC console");
			this.checkBoxServerConsoleAGC.UseVisualStyleBackColor = true;
			// 
			// checkBoxServerConsoleILS
			// 
			this.checkBoxServerConsoleILS.AutoSize = true;
			this.checkBoxServerConsoleILS.Location = new System.Drawing.Point(9, 60);
			this.checkBoxServerConsoleILS.Name = "checkBoxServerConsoleILS";
			this.checkBoxServerConsoleILS.Size = new System.Drawing.Size(42, 17);
			this.checkBoxServerConsoleILS.TabIndex = 2;
			this.checkBoxServerConsoleILS.Text = "ILS";
			this.toolTip1.SetToolTip(this.checkBoxServerConsoleILS, "If checked. server will allow a console to become the ILS console");
			this.checkBoxServerConsoleILS.UseVisualStyleBackColor = true;
			// 
			// checkBoxServerConsolePrimary
			// 
			this.checkBoxServerConsolePrimary.AutoSize = true;
			this.checkBoxServerConsolePrimary.Location = new System.Drawing.Point(9, 34);
			this.checkBoxServerConsolePrimary.Name = "checkBoxServerConsolePrimary";
			this.checkBoxServerConsolePrimary.Size = new System.Drawing.Size(60, 17);
			this.checkBoxServerConsolePrimary.TabIndex = 0;
			this.checkBoxServerConsolePrimary.Text = "Primary";
			this.toolTip1.SetToolTip(this.checkBoxServerConsolePrimary, "If checked. server will allow a console to become the primary console");
			this.checkBoxServerConsolePrimary.UseVisualStyleBackColor = true;
			// 
			// checkBoxConsoleAcceptSSM
			// 
			this.checkBoxConsoleAcceptSSM.AutoSize = true;
			this.checkBoxConsoleAcceptSSM.Location = new System.Drawing.Point(22, 131);
			this.checkBoxConsoleAcceptSSM.Name = "checkBoxConsoleAcceptSSM";
			this.checkBoxConsoleAcceptSSM.Size = new System.Drawing.Size(49, 17);
			this.checkBoxConsoleAcceptSSM.TabIndex = 4;
			this.checkBoxConsoleAcceptSSM.Text = "SSM";
			this.toolTip1.SetToolTip(this.checkBoxConsoleAcceptSSM, "This allows the console to become the active SSM console");
			this.checkBoxConsoleAcceptSSM.UseVisualStyleBackColor = true;
			// 
			// checkBoxConsoleAcceptSTLF
			// 
			this.checkBoxConsoleAcceptSTLF.AutoSize = true;
			this.checkBoxConsoleAcceptSTLF.Location = new System.Drawing.Point(22, 154);
			this.checkBoxConsoleAcceptSTLF.Name = "checkBoxConsoleAcceptSTLF";
			this.checkBoxConsoleAcceptSTLF.Size = new System.Drawing.Size(52, 17);
			this.checkBoxConsoleAcceptSTLF.TabIndex = 5;
			this.checkBoxConsoleAcceptSTLF.Text = "STLF";
			this.toolTip1.SetToolTip(this.checkBoxConsoleAcceptSTLF, "This allows the console to become the active STLF console");
			this.checkBoxConsoleAcceptSTLF.UseVisualStyleBackColor = true;
			// 
			// checkBoxConsoleAcceptITS
			// 
			this.checkBoxConsoleAcceptITS.AutoSize = true;
			this.checkBoxConsoleAcceptITS.Location = new System.Drawing.Point(22, 108);
			this.checkBoxConsoleAcceptITS.Name = "checkBoxConsoleAcceptITS";
			this.checkBoxConsoleAcceptITS.Size = new System.Drawing.Size(43, 17);
			this.checkBoxConsoleAcceptITS.TabIndex = 3;
			this.checkBoxConsoleAcceptITS.Text = "ITS";
			this.toolTip1.SetToolTip(this.checkBoxConsoleAcceptITS, "This allows the console to become the active ITS console");
			this.checkBoxConsoleAcceptITS.UseVisualStyleBackColor = true;
			// 
			// checkBoxConsoleAcceptAGC
			// 
			this.checkBoxConsoleAcceptAGC.AutoSize = true;
			this.checkBoxConsoleAcceptAGC.Location = new System.Drawing.Point(22, 85);
			this.checkBoxConsoleAcceptAGC.Name = "checkBoxConsoleAcceptAGC";
			this.checkBoxConsoleAcceptAGC.Size = new System.Drawing.Size(48, 17);
			this.checkBoxConsoleAcceptAGC.TabIndex = 2;
			this.checkBoxConsoleAcceptAGC.Text = "AGC";
			this.toolTip1.SetToolTip(this.checkBoxConsoleAcceptAGC, "This allows the console to become the active AGC console");
			this.checkBoxConsoleAcceptAGC.UseVisualStyleBackColor = true;
			// 
			// checkBoxConsoleAcceptILS
			// 
			this.checkBoxConsoleAcceptILS.AutoSize = true;
			this.checkBoxConsoleAcceptILS.Location = new System.Drawing.Point(22, 62);
			this.checkBoxConsoleAcceptILS.Name = "checkBoxConsoleAcceptILS";
			this.checkBoxConsoleAcceptILS.Size = new System.Drawing.Size(42, 17);
			this.checkBoxConsoleAcceptILS.TabIndex = 1;
			this.checkBoxConsoleAcceptILS.Text = "ILS";
			this.toolTip1.SetToolTip(this.checkBoxConsoleAcceptILS, "This allows the console to become the active ILS console");
			this.checkBoxConsoleAcceptILS.UseVisualStyleBackColor = true;
			// 
			// checkBoxConsoleAcceptPrimary
			// 
			this.checkBoxConsoleAcceptPrimary.AutoSize = true;
			this.checkBoxConsoleAcceptPrimary.Location = new System.Drawing.Point(22, 39);
			this.checkBoxConsoleAcceptPrimary.Name = "checkBoxConsoleAcceptPrimary";
			this.checkBoxConsoleAcceptPrimary.Size = new System.Drawing.Size(60, 17);
			this.checkBoxConsoleAcceptPrimary.TabIndex = 0;
			this.checkBoxConsoleAcceptPrimary.Text = "Primary";
			this.toolTip1.SetToolTip(this.checkBoxConsoleAcceptPrimary, "This allows the console to become the primary console");
			this.checkBoxConsoleAcceptPrimary.UseVisualStyleBackColor = true;
			// 
			// textBoxILSTag
			// 
			this.textBoxILSTag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxILSTag.Location = new System.Drawing.Point(114, 17);
			this.textBoxILSTag.Name = "textBoxILSTag";
			this.textBoxILSTag.Size = new System.Drawing.Size(216, 20);
			this.textBoxILSTag.TabIndex = 1;
			this.toolTip1.SetToolTip(this.textBoxILSTag, "Sets the tag required for ILS to write the shedding tables to the PLC - enter com" +
        "p#var for comp#var@1, etc.");
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(6, 138);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(102, 26);
			this.label28.TabIndex = 7;
			this.label28.Text = "Mirror Changed";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label28, "Command to run when a request is made to establish or break data mirroring");
			// 
			// buttonEditMirrorChanged
			// 
			this.buttonEditMirrorChanged.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEditMirrorChanged.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonEditMirrorChanged.Buttons.Add(this.buttonBrowseMirrorChanged);
			this.buttonEditMirrorChanged.Controls.Add(this.buttonBrowseMirrorChanged);
			this.buttonEditMirrorChanged.Location = new System.Drawing.Point(114, 138);
			this.buttonEditMirrorChanged.Name = "buttonEditMirrorChanged";
			this.buttonEditMirrorChanged.ShowTextBox = false;
			this.buttonEditMirrorChanged.Size = new System.Drawing.Size(559, 26);
			this.buttonEditMirrorChanged.TabIndex = 8;
			this.toolTip1.SetToolTip(this.buttonEditMirrorChanged, "Command to run when a request is made to establish or break data mirroring");
			// 
			// buttonBrowseMirrorChanged
			// 
			this.buttonBrowseMirrorChanged.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonBrowseMirrorChanged.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Navigational;
			this.buttonBrowseMirrorChanged.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseMirrorChanged.Image")));
			this.buttonBrowseMirrorChanged.Name = "buttonBrowseMirrorChanged";
			this.buttonBrowseMirrorChanged.PreferredWidth = 18;
			this.buttonBrowseMirrorChanged.TabIndex = 0;
			this.toolTip1.SetToolTip(this.buttonBrowseMirrorChanged, "Browse for command to run when a request is made to establish or break data mirro" +
        "ring");
			this.buttonBrowseMirrorChanged.Click += new System.EventHandler(this.buttonBrowseMirrorChanged_Click);
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(6, 106);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(102, 26);
			this.label27.TabIndex = 5;
			this.label27.Text = "Remote Link";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label27, "Command to run when the remote link status changes");
			// 
			// buttonEditRemoteLink
			// 
			this.buttonEditRemoteLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEditRemoteLink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonEditRemoteLink.Buttons.Add(this.buttonBrowseRemoteLink);
			this.buttonEditRemoteLink.Controls.Add(this.buttonBrowseRemoteLink);
			this.buttonEditRemoteLink.Location = new System.Drawing.Point(114, 106);
			this.buttonEditRemoteLink.Name = "buttonEditRemoteLink";
			this.buttonEditRemoteLink.ShowTextBox = false;
			this.buttonEditRemoteLink.Size = new System.Drawing.Size(559, 26);
			this.buttonEditRemoteLink.TabIndex = 6;
			this.toolTip1.SetToolTip(this.buttonEditRemoteLink, "Command to run when the remote link status changes");
			// 
			// buttonBrowseRemoteLink
			// 
			this.buttonBrowseRemoteLink.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonBrowseRemoteLink.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Navigational;
			this.buttonBrowseRemoteLink.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseRemoteLink.Image")));
			this.buttonBrowseRemoteLink.Name = "buttonBrowseRemoteLink";
			this.buttonBrowseRemoteLink.PreferredWidth = 18;
			this.buttonBrowseRemoteLink.TabIndex = 0;
			this.toolTip1.SetToolTip(this.buttonBrowseRemoteLink, "Browse for command to run when the remote link status changes");
			this.buttonBrowseRemoteLink.Click += new System.EventHandler(this.buttonBrowseRemoteLink_Click);
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(6, 74);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(102, 26);
			this.label26.TabIndex = 3;
			this.label26.Text = "Deactivator";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label26, "Command to run when this server goes inactive");
			// 
			// buttonEditMirrorDeactivate
			// 
			this.buttonEditMirrorDeactivate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEditMirrorDeactivate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonEditMirrorDeactivate.Buttons.Add(this.buttonBrowseMirrorDeactivate);
			this.buttonEditMirrorDeactivate.Controls.Add(this.buttonBrowseMirrorDeactivate);
			this.buttonEditMirrorDeactivate.Location = new System.Drawing.Point(114, 74);
			this.buttonEditMirrorDeactivate.Name = "buttonEditMirrorDeactivate";
			this.buttonEditMirrorDeactivate.ShowTextBox = false;
			this.buttonEditMirrorDeactivate.Size = new System.Drawing.Size(559, 26);
			this.buttonEditMirrorDeactivate.TabIndex = 4;
			this.toolTip1.SetToolTip(this.buttonEditMirrorDeactivate, "Command to run when this server goes inactive");
			// 
			// buttonBrowseMirrorDeactivate
			// 
			this.buttonBrowseMirrorDeactivate.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonBrowseMirrorDeactivate.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Navigational;
			this.buttonBrowseMirrorDeactivate.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseMirrorDeactivate.Image")));
			this.buttonBrowseMirrorDeactivate.Name = "buttonBrowseMirrorDeactivate";
			this.buttonBrowseMirrorDeactivate.PreferredWidth = 18;
			this.buttonBrowseMirrorDeactivate.TabIndex = 0;
			this.toolTip1.SetToolTip(this.buttonBrowseMirrorDeactivate, "Browse for command to run when this server goes inactive");
			this.buttonBrowseMirrorDeactivate.Click += new System.EventHandler(this.buttonBrowseMirrorDeactivate_Click);
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(6, 42);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(102, 26);
			this.label25.TabIndex = 1;
			this.label25.Text = "Activator";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label25, "Command to run when this server becomes the active server");
			// 
			// buttonEditMirrorActivate
			// 
			this.buttonEditMirrorActivate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEditMirrorActivate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonEditMirrorActivate.Buttons.Add(this.buttonBrowseMirrorActivate);
			this.buttonEditMirrorActivate.Controls.Add(this.buttonBrowseMirrorActivate);
			this.buttonEditMirrorActivate.Location = new System.Drawing.Point(114, 42);
			this.buttonEditMirrorActivate.Name = "buttonEditMirrorActivate";
			this.buttonEditMirrorActivate.ShowTextBox = false;
			this.buttonEditMirrorActivate.Size = new System.Drawing.Size(559, 26);
			this.buttonEditMirrorActivate.TabIndex = 2;
			this.toolTip1.SetToolTip(this.buttonEditMirrorActivate, "Command to run when this server becomes the active server");
			// 
			// buttonBrowseMirrorActivate
			// 
			this.buttonBrowseMirrorActivate.BackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonBrowseMirrorActivate.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Navigational;
			this.buttonBrowseMirrorActivate.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseMirrorActivate.Image")));
			this.buttonBrowseMirrorActivate.Name = "buttonBrowseMirrorActivate";
			this.buttonBrowseMirrorActivate.PreferredWidth = 18;
			this.buttonBrowseMirrorActivate.TabIndex = 0;
			this.toolTip1.SetToolTip(this.buttonBrowseMirrorActivate, "Browse for command to run when this server becomes the active server");
			this.buttonBrowseMirrorActivate.Click += new System.EventHandler(this.buttonBrowseMirrorActivate_Click);
			// 
			// checkBoxInitialMirroring
			// 
			this.checkBoxInitialMirroring.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxInitialMirroring.Location = new System.Drawing.Point(9, 19);
			this.checkBoxInitialMirroring.Name = "checkBoxInitialMirroring";
			this.checkBoxInitialMirroring.Size = new System.Drawing.Size(118, 17);
			this.checkBoxInitialMirroring.TabIndex = 0;
			this.checkBoxInitialMirroring.Text = "On Server Init";
			this.checkBoxInitialMirroring.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.checkBoxInitialMirroring, "Is Mirroring on by default when the server starts?");
			this.checkBoxInitialMirroring.UseVisualStyleBackColor = true;
			// 
			// integerTextBoxPmRoundTrip
			// 
			this.integerTextBoxPmRoundTrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.integerTextBoxPmRoundTrip.IntegerValue = ((long)(2000));
			this.integerTextBoxPmRoundTrip.Location = new System.Drawing.Point(114, 19);
			this.integerTextBoxPmRoundTrip.MaxLength = 6;
			this.integerTextBoxPmRoundTrip.MaxValue = ((long)(999999));
			this.integerTextBoxPmRoundTrip.MinValue = ((long)(0));
			this.integerTextBoxPmRoundTrip.Name = "integerTextBoxPmRoundTrip";
			this.integerTextBoxPmRoundTrip.NegativeInputPendingOnSelectAll = false;
			this.integerTextBoxPmRoundTrip.NullString = "0";
			this.integerTextBoxPmRoundTrip.OverflowIndicatorToolTipText = null;
			this.integerTextBoxPmRoundTrip.Size = new System.Drawing.Size(216, 20);
			this.integerTextBoxPmRoundTrip.TabIndex = 1;
			this.integerTextBoxPmRoundTrip.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.integerTextBoxPmRoundTrip, "This is the value in MS for a complete roundtrip TCP message");
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(6, 19);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(102, 20);
			this.label32.TabIndex = 0;
			this.label32.Text = "PM Round Trip (ms)";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label32, "This is the value in MS for a complete roundtrip TCP message");
			// 
			// integerTextBoxPmTimeout
			// 
			this.integerTextBoxPmTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.integerTextBoxPmTimeout.IntegerValue = ((long)(8000));
			this.integerTextBoxPmTimeout.Location = new System.Drawing.Point(114, 45);
			this.integerTextBoxPmTimeout.MaxLength = 6;
			this.integerTextBoxPmTimeout.MaxValue = ((long)(999999));
			this.integerTextBoxPmTimeout.MinValue = ((long)(0));
			this.integerTextBoxPmTimeout.Name = "integerTextBoxPmTimeout";
			this.integerTextBoxPmTimeout.NegativeInputPendingOnSelectAll = false;
			this.integerTextBoxPmTimeout.NullString = "0";
			this.integerTextBoxPmTimeout.OverflowIndicatorToolTipText = null;
			this.integerTextBoxPmTimeout.Size = new System.Drawing.Size(216, 20);
			this.integerTextBoxPmTimeout.TabIndex = 3;
			this.integerTextBoxPmTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.integerTextBoxPmTimeout, "MS timeout to declare the active server has become inactive");
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(6, 45);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(102, 20);
			this.label33.TabIndex = 2;
			this.label33.Text = "PM Timeout (ms)";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label33, "MS timeout to declare the active server has become inactive");
			// 
			// integerTextBoxSkaSend
			// 
			this.integerTextBoxSkaSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.integerTextBoxSkaSend.IntegerValue = ((long)(6000));
			this.integerTextBoxSkaSend.Location = new System.Drawing.Point(114, 71);
			this.integerTextBoxSkaSend.MaxLength = 6;
			this.integerTextBoxSkaSend.MaxValue = ((long)(999999));
			this.integerTextBoxSkaSend.MinValue = ((long)(0));
			this.integerTextBoxSkaSend.Name = "integerTextBoxSkaSend";
			this.integerTextBoxSkaSend.NegativeInputPendingOnSelectAll = false;
			this.integerTextBoxSkaSend.NullString = "0";
			this.integerTextBoxSkaSend.OverflowIndicatorToolTipText = null;
			this.integerTextBoxSkaSend.Size = new System.Drawing.Size(216, 20);
			this.integerTextBoxSkaSend.TabIndex = 5;
			this.integerTextBoxSkaSend.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.integerTextBoxSkaSend, "Interval between Send Keep Alive messages");
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(6, 71);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(102, 20);
			this.label34.TabIndex = 4;
			this.label34.Text = "SKA Send (ms)";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label34, "Interval between Send Keep Alive messages");
			// 
			// integerTextBoxKaTimeout
			// 
			this.integerTextBoxKaTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.integerTextBoxKaTimeout.IntegerValue = ((long)(3000));
			this.integerTextBoxKaTimeout.Location = new System.Drawing.Point(114, 97);
			this.integerTextBoxKaTimeout.MaxLength = 6;
			this.integerTextBoxKaTimeout.MaxValue = ((long)(999999));
			this.integerTextBoxKaTimeout.MinValue = ((long)(0));
			this.integerTextBoxKaTimeout.Name = "integerTextBoxKaTimeout";
			this.integerTextBoxKaTimeout.NegativeInputPendingOnSelectAll = false;
			this.integerTextBoxKaTimeout.NullString = "0";
			this.integerTextBoxKaTimeout.OverflowIndicatorToolTipText = null;
			this.integerTextBoxKaTimeout.Size = new System.Drawing.Size(216, 20);
			this.integerTextBoxKaTimeout.TabIndex = 7;
			this.integerTextBoxKaTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.integerTextBoxKaTimeout, "If a Keep Alive response is not received in this period, assume the link is down");
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(6, 97);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(102, 20);
			this.label35.TabIndex = 6;
			this.label35.Text = "KA Timeout (ms)";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label35, "If a Keep Alive response is not received in this period, assume the link is down");
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(394, 39);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "PB Cons #";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label3, "Console number for the Playback console on this machine");
			// 
			// numericUpDownPBConsoleNum
			// 
			this.numericUpDownPBConsoleNum.Location = new System.Drawing.Point(465, 35);
			this.numericUpDownPBConsoleNum.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.numericUpDownPBConsoleNum.MaxLength = 2;
			this.numericUpDownPBConsoleNum.Name = "numericUpDownPBConsoleNum";
			this.numericUpDownPBConsoleNum.Size = new System.Drawing.Size(44, 20);
			this.numericUpDownPBConsoleNum.TabIndex = 10;
			this.toolTip1.SetToolTip(this.numericUpDownPBConsoleNum, "Console number for the Playback console on this machine");
			this.numericUpDownPBConsoleNum.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
			// 
			// integerTextBoxPBDaysAttached
			// 
			this.integerTextBoxPBDaysAttached.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.integerTextBoxPBDaysAttached.IntegerValue = ((long)(4));
			this.integerTextBoxPBDaysAttached.Location = new System.Drawing.Point(114, 16);
			this.integerTextBoxPBDaysAttached.MaxLength = 4;
			this.integerTextBoxPBDaysAttached.MaxValue = ((long)(9999));
			this.integerTextBoxPBDaysAttached.MinValue = ((long)(2));
			this.integerTextBoxPBDaysAttached.Name = "integerTextBoxPBDaysAttached";
			this.integerTextBoxPBDaysAttached.NegativeInputPendingOnSelectAll = false;
			this.integerTextBoxPBDaysAttached.NullString = "0";
			this.integerTextBoxPBDaysAttached.OverflowIndicatorToolTipText = null;
			this.integerTextBoxPBDaysAttached.Size = new System.Drawing.Size(164, 20);
			this.integerTextBoxPBDaysAttached.TabIndex = 1;
			this.integerTextBoxPBDaysAttached.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.integerTextBoxPBDaysAttached, "Maximum number of databases for Playback to keep attached");
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(6, 16);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(102, 20);
			this.label36.TabIndex = 0;
			this.label36.Text = "Attached DBs";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label36, "Maximum number of databases for Playback to keep attached");
			// 
			// label37
			// 
			this.label37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label37.Location = new System.Drawing.Point(284, 16);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(44, 20);
			this.label37.TabIndex = 2;
			this.label37.Text = "days";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label37, "Maximum number of databases for Playback to keep attached");
			// 
			// label39
			// 
			this.label39.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label39.Location = new System.Drawing.Point(284, 45);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(44, 20);
			this.label39.TabIndex = 5;
			this.label39.Text = "days";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label39, "Maximum number of databases for Playback to keep on disk - enter 0 for no limit");
			// 
			// integerTextBoxPBDaysTotal
			// 
			this.integerTextBoxPBDaysTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.integerTextBoxPBDaysTotal.IntegerValue = ((long)(5));
			this.integerTextBoxPBDaysTotal.Location = new System.Drawing.Point(114, 45);
			this.integerTextBoxPBDaysTotal.MaxLength = 4;
			this.integerTextBoxPBDaysTotal.MaxValue = ((long)(9999));
			this.integerTextBoxPBDaysTotal.MinValue = ((long)(0));
			this.integerTextBoxPBDaysTotal.Name = "integerTextBoxPBDaysTotal";
			this.integerTextBoxPBDaysTotal.NegativeInputPendingOnSelectAll = false;
			this.integerTextBoxPBDaysTotal.NullString = "0";
			this.integerTextBoxPBDaysTotal.OverflowIndicatorToolTipText = null;
			this.integerTextBoxPBDaysTotal.Size = new System.Drawing.Size(164, 20);
			this.integerTextBoxPBDaysTotal.TabIndex = 4;
			this.integerTextBoxPBDaysTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.integerTextBoxPBDaysTotal, "Maximum number of databases for Playback to keep on disk - enter 0 for no limit");
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(6, 45);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(102, 20);
			this.label40.TabIndex = 3;
			this.label40.Text = "Storage DBs";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label40, "Maximum number of databases for Playback to keep on disk - enter 0 for no limit");
			// 
			// label38
			// 
			this.label38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label38.Location = new System.Drawing.Point(284, 45);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(44, 20);
			this.label38.TabIndex = 5;
			this.label38.Text = "days";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label38, "Maximum number of daily databases for OPCARSQL to keep on disk - enter 0 for no " +
        "limit");
			// 
			// integerTextBoxArcDaysTotal
			// 
			this.integerTextBoxArcDaysTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.integerTextBoxArcDaysTotal.IntegerValue = ((long)(5));
			this.integerTextBoxArcDaysTotal.Location = new System.Drawing.Point(114, 45);
			this.integerTextBoxArcDaysTotal.MaxLength = 4;
			this.integerTextBoxArcDaysTotal.MaxValue = ((long)(9999));
			this.integerTextBoxArcDaysTotal.MinValue = ((long)(0));
			this.integerTextBoxArcDaysTotal.Name = "integerTextBoxArcDaysTotal";
			this.integerTextBoxArcDaysTotal.NegativeInputPendingOnSelectAll = false;
			this.integerTextBoxArcDaysTotal.NullString = "0";
			this.integerTextBoxArcDaysTotal.OverflowIndicatorToolTipText = null;
			this.integerTextBoxArcDaysTotal.Size = new System.Drawing.Size(164, 20);
			this.integerTextBoxArcDaysTotal.TabIndex = 4;
			this.integerTextBoxArcDaysTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.toolTip1.SetToolTip(this.integerTextBoxArcDaysTotal, "Maximum number of daily databases for OPCARSQL to keep on disk - enter 0 for no l" +
        "imit");
			// 
			// label41
			// 
			this.label41.Location = new System.Drawing.Point(6, 45);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(102, 20);
			this.label41.TabIndex = 3;
			this.label41.Text = "Storage DBs";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label41, "Maximum number of daily databases for OPCARSQL to keep on disk - enter 0 for no l" +
        "imit");
			// 
			// label42
			// 
			this.label42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
			this.label42.Location = new System.Drawing.Point(284, 16);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(44, 20);
			this.label42.TabIndex = 2;
			this.label42.Text = "days";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.label42, "Maximum number of daily databases for OPCARSQL to keep attached");
			// 
			// integerTextBoxArcDaysAttached
			// 
			this.integerTextBoxArcDaysAttached.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.integerTextBoxArcDaysAttached.IntegerValue = ((long)(4));
			this.integerTextBoxArcDaysAttached.Location = new System.Drawing.Point(114, 16);
			this.integerTextBoxArcDaysAttached.MaxLength = 4;
			this.integerTextBoxArcDaysAttached.MaxValue = ((long)(9999));
			this.integerTextBoxArcDaysAttached.MinValue = ((long)(2));
			this.integerTextBoxArcDaysAttached.Name = "integerTextBoxArcDaysAttached";
			this.integerTextBoxArcDaysAttached.NegativeInputPendingOnSelectAll = false;
			this.integerTextBoxArcDaysAttached.NullString = "0";
			this.integerTextBoxArcDaysAttached.OverflowIndicatorToolTipText = null;
			this.integerTextBoxArcDaysAttached.Size = new System.Drawing.Size(164, 20);
			this.integerTextBoxArcDaysAttached.TabIndex = 1;
			this.integerTextBoxArcDaysAttached.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		}
	}
}
