namespace ETConfig
{
    public partial class Form1 : IMessageSink
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // integerTextBoxAdvServSLETimeout
            // 
            this.integerTextBoxAdvServSLETimeout.NegativeInputPendingOnSelectAll = false;
            this.integerTextBoxAdvServSLETimeout.NullString = "0";
            this.integerTextBoxAdvServSLETimeout.OverflowIndicatorToolTipText = null;
            this.integerTextBoxAdvServSLETimeout.Size = new System.Drawing.Size(221, 20);
            this.integerTextBoxAdvServSLETimeout.TabIndex = 2;
            this.integerTextBoxAdvServSLETimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.integerTextBoxAdvServSLETimeout, "SLE will timeout if it does not converge after time entered");
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(6, 65);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(102, 20);
            this.label20.TabIndex = 3;
            this.label20.Text = "SLE Cycle Time (s)";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label20, "SLE will run a calculation after each cycle time value");
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(6, 39);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(102, 20);
            this.label19.TabIndex = 1;
            this.label19.Text = "SLE Timeout (ms)";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label19, "SLE will timeout if it does not converge after time entered");
            // 
            // checkBoxAdvServerLogSLE
            // 
            this.checkBoxAdvServerLogSLE.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAdvServerLogSLE.Location = new System.Drawing.Point(9, 16);
            this.checkBoxAdvServerLogSLE.Name = "checkBoxAdvServerLogSLE";
            this.checkBoxAdvServerLogSLE.Size = new System.Drawing.Size(118, 17);
            this.checkBoxAdvServerLogSLE.TabIndex = 0;
            this.checkBoxAdvServerLogSLE.Text = "Log SLE";
            this.checkBoxAdvServerLogSLE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.checkBoxAdvServerLogSLE, "The PM Server will log input and output results which are saved in the psms serve" +
        "r folder");
            this.checkBoxAdvServerLogSLE.UseVisualStyleBackColor = true;
            // 
            // integerTextBoxServerScanTimeoutAlarm
            // 
            this.integerTextBoxServerScanTimeoutAlarm.AcceptsReturn = true;
            this.integerTextBoxServerScanTimeoutAlarm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.integerTextBoxServerScanTimeoutAlarm.IntegerValue = ((long)(40000));
            this.integerTextBoxServerScanTimeoutAlarm.Location = new System.Drawing.Point(114, 45);
            this.integerTextBoxServerScanTimeoutAlarm.MaxLength = 7;
            this.integerTextBoxServerScanTimeoutAlarm.MaxValue = ((long)(3600000));
            this.integerTextBoxServerScanTimeoutAlarm.MinValue = ((long)(1000));
            this.integerTextBoxServerScanTimeoutAlarm.Name = "integerTextBoxServerScanTimeoutAlarm";
            this.integerTextBoxServerScanTimeoutAlarm.NegativeInputPendingOnSelectAll = false;
            this.integerTextBoxServerScanTimeoutAlarm.NullString = "0";
            this.integerTextBoxServerScanTimeoutAlarm.OverflowIndicatorToolTipText = null;
            this.integerTextBoxServerScanTimeoutAlarm.Size = new System.Drawing.Size(221, 20);
            this.integerTextBoxServerScanTimeoutAlarm.TabIndex = 16;
            this.integerTextBoxServerScanTimeoutAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.integerTextBoxServerScanTimeoutAlarm, "The Real-Time Live Mode Indicator in NORRITIX will highlight in red if this many mill" +
        "iseconds pass without an update of SLE data");
            // 
            // integerTextBoxServerScanTimeoutWarning
            // 
            this.integerTextBoxServerScanTimeoutWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.integerTextBoxServerScanTimeoutWarning.IntegerValue = ((long)(20000));
            this.integerTextBoxServerScanTimeoutWarning.Location = new System.Drawing.Point(114, 19);
            this.integerTextBoxServerScanTimeoutWarning.MaxLength = 7;
            this.integerTextBoxServerScanTimeoutWarning.MaxValue = ((long)(3600000));
            this.integerTextBoxServerScanTimeoutWarning.MinValue = ((long)(500));
            this.integerTextBoxServerScanTimeoutWarning.Name = "integerTextBoxServerScanTimeoutWarning";
            this.integerTextBoxServerScanTimeoutWarning.NegativeInputPendingOnSelectAll = false;
            this.integerTextBoxServerScanTimeoutWarning.NullString = "0";
            this.integerTextBoxServerScanTimeoutWarning.OverflowIndicatorToolTipText = null;
            this.integerTextBoxServerScanTimeoutWarning.Size = new System.Drawing.Size(221, 20);
            this.integerTextBoxServerScanTimeoutWarning.TabIndex = 14;
            this.integerTextBoxServerScanTimeoutWarning.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.integerTextBoxServerScanTimeoutWarning, "The Real-Time Live Mode Indicator in NORRITIX will highlight in yellow if this many " +
        "milliseconds pass without an update of SLE data");
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(6, 45);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(102, 20);
            this.label69.TabIndex = 15;
            this.label69.Text = "Alarm";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label69, "The Real-Time Live Mode Indicator in NORRITIX will highlight in red if this many mill" +
        "iseconds pass without an update of SLE data");
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(6, 19);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(102, 20);
            this.label70.TabIndex = 13;
            this.label70.Text = "Warning";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label70, "The Real-Time Live Mode Indicator in NORRITIX will highlight in yellow if this many m" +
        "illiseconds pass without an update of SLE data");
            // 
            // numericUpDownDelayOPCClients
            // 
            this.numericUpDownDelayOPCClients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDelayOPCClients.Location = new System.Drawing.Point(148, 19);
            this.numericUpDownDelayOPCClients.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownDelayOPCClients.MaxLength = 3;
            this.numericUpDownDelayOPCClients.Name = "numericUpDownDelayOPCClients";
            this.numericUpDownDelayOPCClients.Size = new System.Drawing.Size(187, 20);
            this.numericUpDownDelayOPCClients.TabIndex = 5;
            this.numericUpDownDelayOPCClients.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numericUpDownDelayOPCClients, "Delay connecting to / starting OPC clients for when PM Server service needs to w" +
        "ait for system initialization");
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(6, 19);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(136, 20);
            this.label67.TabIndex = 4;
            this.label67.Text = "Delay OPC Clients (sec)";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label67, "Delay connecting to / starting OPC clients for when PM Server service needs to w" +
        "ait for system initialization");
            // 
            // integerTextBoxAdvServerFunlDelay
            // 
            this.integerTextBoxAdvServerFunlDelay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.integerTextBoxAdvServerFunlDelay.IntegerValue = ((long)(1000));
            this.integerTextBoxAdvServerFunlDelay.Location = new System.Drawing.Point(148, 71);
            this.integerTextBoxAdvServerFunlDelay.MaxLength = 7;
            this.integerTextBoxAdvServerFunlDelay.MaxValue = ((long)(9999999));
            this.integerTextBoxAdvServerFunlDelay.MinValue = ((long)(0));
            this.integerTextBoxAdvServerFunlDelay.Name = "integerTextBoxAdvServerFunlDelay";
            this.integerTextBoxAdvServerFunlDelay.NegativeInputPendingOnSelectAll = false;
            this.integerTextBoxAdvServerFunlDelay.NullString = "0";
            this.integerTextBoxAdvServerFunlDelay.OverflowIndicatorToolTipText = null;
            this.integerTextBoxAdvServerFunlDelay.Size = new System.Drawing.Size(187, 20);
            this.integerTextBoxAdvServerFunlDelay.TabIndex = 3;
            this.integerTextBoxAdvServerFunlDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.integerTextBoxAdvServerFunlDelay, "Delays Funl data updates to NORRITIX consoles to prevent console overload");
            // 
            // numericUpDownDelayOPCGroups
            // 
            this.numericUpDownDelayOPCGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDelayOPCGroups.Location = new System.Drawing.Point(148, 45);
            this.numericUpDownDelayOPCGroups.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownDelayOPCGroups.MaxLength = 3;
            this.numericUpDownDelayOPCGroups.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDelayOPCGroups.Name = "numericUpDownDelayOPCGroups";
            this.numericUpDownDelayOPCGroups.Size = new System.Drawing.Size(187, 20);
            this.numericUpDownDelayOPCGroups.TabIndex = 1;
            this.numericUpDownDelayOPCGroups.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numericUpDownDelayOPCGroups, "Delays OPC group connections to allow OPC server to establish its groups - use th" +
        "is entry if the OPC server takes a long time to get ready (e.g. if it has to set" +
        " up many tags)");
            this.numericUpDownDelayOPCGroups.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 70);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(136, 20);
            this.label14.TabIndex = 2;
            this.label14.Text = "FUNL Delay (ms)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label14, "Delays Funl data updates to NORRITIX consoles to prevent console overload");
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(136, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "Delay OPC Groups (sec)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label5, "Delays OPC group connections to allow OPC server to establish its groups - use th" +
        "is entry if the OPC server takes a long time to get ready (e.g. if it has to set" +
        " up many tags)");
            // 
            // label71
            // 
            this.label71.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label71.Location = new System.Drawing.Point(284, 71);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(44, 20);
            this.label71.TabIndex = 8;
            this.label71.Text = "iters";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.label71, "Request PM Server to send a full-data snapshot every X iterations. Other snapsho" +
        "ts will be changes only.");
            // 
            // integerTextBoxPBFullDataIters
            // 
            this.integerTextBoxPBFullDataIters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.integerTextBoxPBFullDataIters.IntegerValue = ((long)(5));
            this.integerTextBoxPBFullDataIters.Location = new System.Drawing.Point(114, 71);
            this.integerTextBoxPBFullDataIters.MaxLength = 4;
            this.integerTextBoxPBFullDataIters.MaxValue = ((long)(100));
            this.integerTextBoxPBFullDataIters.MinValue = ((long)(1));
            this.integerTextBoxPBFullDataIters.Name = "integerTextBoxPBFullDataIters";
            this.integerTextBoxPBFullDataIters.NegativeInputPendingOnSelectAll = false;
            this.integerTextBoxPBFullDataIters.NullString = "0";
            this.integerTextBoxPBFullDataIters.OverflowIndicatorToolTipText = null;
            this.integerTextBoxPBFullDataIters.Size = new System.Drawing.Size(164, 20);
            this.integerTextBoxPBFullDataIters.TabIndex = 7;
            this.integerTextBoxPBFullDataIters.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.integerTextBoxPBFullDataIters, "Request PM Server to send a full-data snapshot every X iterations. Other snapsho" +
        "ts will be changes only.");
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(6, 71);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(102, 20);
            this.label72.TabIndex = 6;
            this.label72.Text = "Full Data Every";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label72, "Request PM Server to send a full-data snapshot every X iterations. Other snapsho" +
        "ts will be changes only.");
            // 
            // checkBoxAutoAcknowledgeAlarms
            // 
            this.checkBoxAutoAcknowledgeAlarms.AutoSize = true;
            this.checkBoxAutoAcknowledgeAlarms.Location = new System.Drawing.Point(9, 22);
            this.checkBoxAutoAcknowledgeAlarms.Name = "checkBoxAutoAcknowledgeAlarms";
            this.checkBoxAutoAcknowledgeAlarms.Size = new System.Drawing.Size(189, 17);
            this.checkBoxAutoAcknowledgeAlarms.TabIndex = 0;
            this.checkBoxAutoAcknowledgeAlarms.Text = "Auto-acknowlege alarms/warnings";
            this.toolTip1.SetToolTip(this.checkBoxAutoAcknowledgeAlarms, "For use when recording Playback from an unattended PM Server - auto-acknowledge a" +
        "larms so they will be noted when they occur again");
            this.checkBoxAutoAcknowledgeAlarms.UseVisualStyleBackColor = true;
            // 
            // checkBoxAdvServerRunSLE
            // 
            this.checkBoxAdvServerRunSLE.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAdvServerRunSLE.Location = new System.Drawing.Point(166, 16);
            this.checkBoxAdvServerRunSLE.Name = "checkBoxAdvServerRunSLE";
            this.checkBoxAdvServerRunSLE.Size = new System.Drawing.Size(118, 17);
            this.checkBoxAdvServerRunSLE.TabIndex = 13;
            this.checkBoxAdvServerRunSLE.Text = "Run SLE";
            this.checkBoxAdvServerRunSLE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.checkBoxAdvServerRunSLE, "Should SLE start running when the server first goes active?");
            this.checkBoxAdvServerRunSLE.UseVisualStyleBackColor = true;
            // 
            // integerTextBoxMaxLocksPerFile
            // 
            this.integerTextBoxMaxLocksPerFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.integerTextBoxMaxLocksPerFile.IntegerValue = ((long)(0));
            this.integerTextBoxMaxLocksPerFile.Location = new System.Drawing.Point(185, 40);
            this.integerTextBoxMaxLocksPerFile.MaxLength = 8;
            this.integerTextBoxMaxLocksPerFile.MaxValue = ((long)(99999999));
            this.integerTextBoxMaxLocksPerFile.MinValue = ((long)(0));
            this.integerTextBoxMaxLocksPerFile.Name = "integerTextBoxMaxLocksPerFile";
            this.integerTextBoxMaxLocksPerFile.NegativeInputPendingOnSelectAll = false;
            this.integerTextBoxMaxLocksPerFile.NullString = "0";
            this.integerTextBoxMaxLocksPerFile.OverflowIndicatorToolTipText = null;
            this.integerTextBoxMaxLocksPerFile.Size = new System.Drawing.Size(145, 20);
            this.integerTextBoxMaxLocksPerFile.TabIndex = 5;
            this.integerTextBoxMaxLocksPerFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.integerTextBoxMaxLocksPerFile, "Make sure MaxLocksPerFile registry entry is at least this large. Use for large pr" +
        "ojects that generate \"File sharing lock count exceeded\" error.");
            // 
            // checkBoxTransformerTapTagsByPercent
            // 
            this.checkBoxTransformerTapTagsByPercent.AutoSize = true;
            this.checkBoxTransformerTapTagsByPercent.Location = new System.Drawing.Point(6, 19);
            this.checkBoxTransformerTapTagsByPercent.Name = "checkBoxTransformerTapTagsByPercent";
            this.checkBoxTransformerTapTagsByPercent.Size = new System.Drawing.Size(203, 17);
            this.checkBoxTransformerTapTagsByPercent.TabIndex = 0;
            this.checkBoxTransformerTapTagsByPercent.Text = "Transformer Tap Tags are by Percent";
            this.toolTip1.SetToolTip(this.checkBoxTransformerTapTagsByPercent, "When creating a tag file that contains transformer tap tags, assume the tap tag " +
        "values are in units of tap percent, rather than position.");
            this.checkBoxTransformerTapTagsByPercent.UseVisualStyleBackColor = true;
            // 
            // integerTextBoxTransformerTapTagsMinPosition
            // 
            this.integerTextBoxTransformerTapTagsMinPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.integerTextBoxTransformerTapTagsMinPosition.IntegerValue = ((long)(0));
            this.integerTextBoxTransformerTapTagsMinPosition.Location = new System.Drawing.Point(185, 42);
            this.integerTextBoxTransformerTapTagsMinPosition.MaxLength = 4;
            this.integerTextBoxTransformerTapTagsMinPosition.MaxValue = ((long)(99));
            this.integerTextBoxTransformerTapTagsMinPosition.MinValue = ((long)(-99));
            this.integerTextBoxTransformerTapTagsMinPosition.Name = "integerTextBoxTransformerTapTagsMinPosition";
            this.integerTextBoxTransformerTapTagsMinPosition.NegativeInputPendingOnSelectAll = false;
            this.integerTextBoxTransformerTapTagsMinPosition.NullString = "0";
            this.integerTextBoxTransformerTapTagsMinPosition.OverflowIndicatorToolTipText = null;
            this.integerTextBoxTransformerTapTagsMinPosition.Size = new System.Drawing.Size(145, 20);
            this.integerTextBoxTransformerTapTagsMinPosition.TabIndex = 6;
            this.integerTextBoxTransformerTapTagsMinPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.integerTextBoxTransformerTapTagsMinPosition, "Used to convert transformer tap tags between position and percent - this is a def" +
        "ault used when creating a new tag file");
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(6, 42);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(173, 20);
            this.label73.TabIndex = 7;
            this.label73.Text = "Tap Minimum Position Value";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label73, "Used to convert transformer tap tags between position and percent - this is a def" +
        "ault used when creating a new tag file");
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(6, 40);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(173, 20);
            this.label74.TabIndex = 8;
            this.label74.Text = "MaxLocksPerFile";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label74, "Make sure MaxLocksPerFile registry entry is at least this large. Use for large pr" +
        "ojects that generate \"File sharing lock count exceeded\" error.");
            // 
            // numericUpDownInitialLoadCategory
            // 
            this.numericUpDownInitialLoadCategory.Location = new System.Drawing.Point(6, 19);
            this.numericUpDownInitialLoadCategory.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownInitialLoadCategory.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownInitialLoadCategory.Name = "numericUpDownInitialLoadCategory";
            this.numericUpDownInitialLoadCategory.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownInitialLoadCategory.TabIndex = 0;
            this.numericUpDownInitialLoadCategory.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.numericUpDownInitialLoadCategory, "Default Load Category (1-10) used by  PM Server if not set from primary console");
            this.numericUpDownInitialLoadCategory.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxUpdateInitialLoadCategory
            // 
            this.checkBoxUpdateInitialLoadCategory.AutoSize = true;
            this.checkBoxUpdateInitialLoadCategory.Location = new System.Drawing.Point(75, 20);
            this.checkBoxUpdateInitialLoadCategory.Name = "checkBoxUpdateInitialLoadCategory";
            this.checkBoxUpdateInitialLoadCategory.Size = new System.Drawing.Size(185, 17);
            this.checkBoxUpdateInitialLoadCategory.TabIndex = 1;
            this.checkBoxUpdateInitialLoadCategory.Text = "Auto Update Initial Load Category";
            this.toolTip1.SetToolTip(this.checkBoxUpdateInitialLoadCategory, "Indicates that the  Initial Load Category should be updated when changed from th" +
        "e Primary Console");
            this.checkBoxUpdateInitialLoadCategory.UseVisualStyleBackColor = true;
            // 
            // checkBoxGoOnlineDirectly
            // 
            this.checkBoxGoOnlineDirectly.AutoSize = true;
            this.checkBoxGoOnlineDirectly.Location = new System.Drawing.Point(22, 42);
            this.checkBoxGoOnlineDirectly.Name = "checkBoxGoOnlineDirectly";
            this.checkBoxGoOnlineDirectly.Size = new System.Drawing.Size(187, 17);
            this.checkBoxGoOnlineDirectly.TabIndex = 15;
            this.checkBoxGoOnlineDirectly.Text = "Go Directly Online If Server Active";
            this.toolTip1.SetToolTip(this.checkBoxGoOnlineDirectly, "When going online from the Real-Time toolbar, if the server is already Active the" +
        "n go directly online without prompting about loading the database (Ctrl to overr" +
        "ride).");
            this.checkBoxGoOnlineDirectly.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowRTToolbar
            // 
            this.checkBoxShowRTToolbar.AutoSize = true;
            this.checkBoxShowRTToolbar.Location = new System.Drawing.Point(22, 19);
            this.checkBoxShowRTToolbar.Name = "checkBoxShowRTToolbar";
            this.checkBoxShowRTToolbar.Size = new System.Drawing.Size(184, 17);
            this.checkBoxShowRTToolbar.TabIndex = 16;
            this.checkBoxShowRTToolbar.Text = "Always Show Real-Time Toolbars";
            this.toolTip1.SetToolTip(this.checkBoxShowRTToolbar, "Display the Real-Time and Server Status Toolbars when NORRITIX launches and do not hi" +
        "de them when going offline.");
            this.checkBoxShowRTToolbar.UseVisualStyleBackColor = true;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(19, 91);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(201, 13);
            this.label75.TabIndex = 17;
            this.label75.Text = "Override Arguments for Go Online Action:";
            this.toolTip1.SetToolTip(this.label75, "If blank, this defaults to NEWDIALOG PSMS AGC ILS ITS SSM STLF NOPRIMARY");
            // 
            // textBoxGoOnlineArguments
            // 
            this.textBoxGoOnlineArguments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxGoOnlineArguments.Location = new System.Drawing.Point(22, 110);
            this.textBoxGoOnlineArguments.Name = "textBoxGoOnlineArguments";
            this.textBoxGoOnlineArguments.Size = new System.Drawing.Size(308, 20);
            this.textBoxGoOnlineArguments.TabIndex = 18;
            this.toolTip1.SetToolTip(this.textBoxGoOnlineArguments, "If blank, this defaults to NEWDIALOG PSMS AGC ILS ITS SSM STLF NOPRIMARY");
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(6, 146);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(100, 20);
            this.label65.TabIndex = 18;
            this.label65.Text = "Write Tag";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label65, "Template for Active Directory Groups to write tags in the UA Server information " +
        "model");
            // 
            // textBoxOpcuaTemplateTagWrite
            // 
            this.textBoxOpcuaTemplateTagWrite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOpcuaTemplateTagWrite.Location = new System.Drawing.Point(112, 146);
            this.textBoxOpcuaTemplateTagWrite.Name = "textBoxOpcuaTemplateTagWrite";
            this.textBoxOpcuaTemplateTagWrite.Size = new System.Drawing.Size(561, 20);
            this.textBoxOpcuaTemplateTagWrite.TabIndex = 19;
            this.toolTip1.SetToolTip(this.textBoxOpcuaTemplateTagWrite, "Template for Active Directory Groups to write tags in the UA Server information " +
        "model");
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(6, 120);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(100, 20);
            this.label66.TabIndex = 16;
            this.label66.Text = "View Tag";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label66, "Template for Active Directory Groups to view tags in the UA Server information m" +
        "odel");
            // 
            // textBoxOpcuaTemplateTagView
            // 
            this.textBoxOpcuaTemplateTagView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOpcuaTemplateTagView.Location = new System.Drawing.Point(112, 120);
            this.textBoxOpcuaTemplateTagView.Name = "textBoxOpcuaTemplateTagView";
            this.textBoxOpcuaTemplateTagView.Size = new System.Drawing.Size(561, 20);
            this.textBoxOpcuaTemplateTagView.TabIndex = 17;
            this.toolTip1.SetToolTip(this.textBoxOpcuaTemplateTagView, "Template for Active Directory Groups to view tags in the UA Server information m" +
        "odel");
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(6, 94);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(100, 20);
            this.label64.TabIndex = 14;
            this.label64.Text = "View Node";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label64, "Template for Active Directory Groups to view component nodes in the UA Server i" +
        "nformation model");
            // 
            // textBoxOpcuaTemplateNodeView
            // 
            this.textBoxOpcuaTemplateNodeView.AcceptsReturn = true;
            this.textBoxOpcuaTemplateNodeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOpcuaTemplateNodeView.Location = new System.Drawing.Point(112, 94);
            this.textBoxOpcuaTemplateNodeView.Name = "textBoxOpcuaTemplateNodeView";
            this.textBoxOpcuaTemplateNodeView.Size = new System.Drawing.Size(561, 20);
            this.textBoxOpcuaTemplateNodeView.TabIndex = 15;
            this.toolTip1.SetToolTip(this.textBoxOpcuaTemplateNodeView, "Template for Active Directory Groups to view component nodes in the UA Server i" +
        "nformation model");
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(6, 68);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(100, 20);
            this.label63.TabIndex = 12;
            this.label63.Text = "Set Server Status";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label63, "Template for Active Directory Groups to alter the Server Status nodes on the UA " +
        "Server information model");
            // 
            // textBoxOpcuaTemplateServerStatusSet
            // 
            this.textBoxOpcuaTemplateServerStatusSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOpcuaTemplateServerStatusSet.Location = new System.Drawing.Point(112, 68);
            this.textBoxOpcuaTemplateServerStatusSet.Name = "textBoxOpcuaTemplateServerStatusSet";
            this.textBoxOpcuaTemplateServerStatusSet.Size = new System.Drawing.Size(561, 20);
            this.textBoxOpcuaTemplateServerStatusSet.TabIndex = 13;
            this.toolTip1.SetToolTip(this.textBoxOpcuaTemplateServerStatusSet, "Template for Active Directory Groups to alter the Server Status nodes on the UA " +
        "Server information model");
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(6, 42);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(100, 20);
            this.label59.TabIndex = 10;
            this.label59.Text = "View Server Status";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label59, "Template for Active Directory Groups to view the Server Status nodes on the UA " +
        "Server information model");
            // 
            // textBoxOpcuaTemplateServerStatusView
            // 
            this.textBoxOpcuaTemplateServerStatusView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOpcuaTemplateServerStatusView.Location = new System.Drawing.Point(112, 42);
            this.textBoxOpcuaTemplateServerStatusView.Name = "textBoxOpcuaTemplateServerStatusView";
            this.textBoxOpcuaTemplateServerStatusView.Size = new System.Drawing.Size(561, 20);
            this.textBoxOpcuaTemplateServerStatusView.TabIndex = 11;
            this.toolTip1.SetToolTip(this.textBoxOpcuaTemplateServerStatusView, "Template for Active Directory Groups to view the Server Status nodes on the UA S" +
        "erver information model");
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Console #";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.label15, "The console number for the LORDELIN OPCUA Server running on this machine");
            // 
            // numericUpDownExtUAServerConsoleNum
            // 
            this.numericUpDownExtUAServerConsoleNum.Location = new System.Drawing.Point(112, 19);
            this.numericUpDownExtUAServerConsoleNum.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownExtUAServerConsoleNum.MaxLength = 2;
            this.numericUpDownExtUAServerConsoleNum.Name = "numericUpDownExtUAServerConsoleNum";
            this.numericUpDownExtUAServerConsoleNum.Size = new System.Drawing.Size(44, 20);
            this.numericUpDownExtUAServerConsoleNum.TabIndex = 9;
            this.toolTip1.SetToolTip(this.numericUpDownExtUAServerConsoleNum, "The console number for the LORDELIN OPCUA Server running on this machine");
            // 
            // buttonEditOPCDemoMonitorTextFile
            // 
            this.buttonEditOPCDemoMonitorTextFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditOPCDemoMonitorTextFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonEditOPCDemoMonitorTextFile.Buttons.Add(this.buttonBrowseOPCDemoMonitorTextFile);
            this.buttonEditOPCDemoMonitorTextFile.Controls.Add(this.buttonBrowseOPCDemoMonitorTextFile);
            this.buttonEditOPCDemoMonitorTextFile.Location = new System.Drawing.Point(142, 71);
            this.buttonEditOPCDemoMonitorTextFile.Name = "buttonEditOPCDemoMonitorTextFile";
            this.buttonEditOPCDemoMonitorTextFile.ShowTextBox = false;
            this.buttonEditOPCDemoMonitorTextFile.Size = new System.Drawing.Size(183, 26);
            this.buttonEditOPCDemoMonitorTextFile.TabIndex = 16;
            this.toolTip1.SetToolTip(this.buttonEditOPCDemoMonitorTextFile, "If set, then after a single snapshot of the regular OPCDemo file, this file w" +
        "ill be monitored for changes.");
            // 
            // buttonBrowseOPCDemoMonitorTextFile
            // 
            this.buttonBrowseOPCDemoMonitorTextFile.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonBrowseOPCDemoMonitorTextFile.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Browse;
            this.buttonBrowseOPCDemoMonitorTextFile.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseOPCDemoMonitorTextFile.Image")));
            this.buttonBrowseOPCDemoMonitorTextFile.Name = "buttonBrowseOPCDemoMonitorTextFile";
            this.buttonBrowseOPCDemoMonitorTextFile.PreferredWidth = 18;
            this.buttonBrowseOPCDemoMonitorTextFile.TabIndex = 0;
            this.buttonBrowseOPCDemoMonitorTextFile.Click += new System.EventHandler(this.buttonBrowseOPCDemoMonitorTextFile_Click);
            // 
            // buttonEditPBSqlLogsDataPath
            // 
            this.buttonEditPBSqlLogsDataPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditPBSqlLogsDataPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonEditPBSqlLogsDataPath.Buttons.Add(this.buttonBrowsePBSQLLogsDataPath);
            this.buttonEditPBSqlLogsDataPath.Buttons.Add(this.buttonAutoCheckPBSqlLogsDataPath);
            this.buttonEditPBSqlLogsDataPath.Controls.Add(this.buttonAutoCheckPBSqlLogsDataPath);
            this.buttonEditPBSqlLogsDataPath.Controls.Add(this.buttonBrowsePBSQLLogsDataPath);
            this.buttonEditPBSqlLogsDataPath.Location = new System.Drawing.Point(77, 377);
            this.buttonEditPBSqlLogsDataPath.Name = "buttonEditPBSqlLogsDataPath";
            this.buttonEditPBSqlLogsDataPath.ShowTextBox = false;
            this.buttonEditPBSqlLogsDataPath.Size = new System.Drawing.Size(608, 26);
            this.buttonEditPBSqlLogsDataPath.TabIndex = 32;
            this.toolTip1.SetToolTip(this.buttonEditPBSqlLogsDataPath, "The Playback SQL Log Path is used to specify the location of the Playback SQL lo" +
        "g files.  Typically this will be the same as the SQL Log Path entry.");
            // 
            // buttonBrowsePBSQLLogsDataPath
            // 
            this.buttonBrowsePBSQLLogsDataPath.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonBrowsePBSQLLogsDataPath.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Browse;
            this.buttonBrowsePBSQLLogsDataPath.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowsePBSQLLogsDataPath.Image")));
            this.buttonBrowsePBSQLLogsDataPath.Name = "buttonBrowsePBSQLLogsDataPath";
            this.buttonBrowsePBSQLLogsDataPath.PreferredWidth = 18;
            this.buttonBrowsePBSQLLogsDataPath.TabIndex = 0;
            this.buttonBrowsePBSQLLogsDataPath.Click += new System.EventHandler(this.buttonBrowsePBSQLLogsDataPath_Click);
            // 
            // buttonAutoCheckPBSqlLogsDataPath
            // 
            this.buttonAutoCheckPBSqlLogsDataPath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonAutoCheckPBSqlLogsDataPath.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonAutoCheckPBSqlLogsDataPath.Image = null;
            this.buttonAutoCheckPBSqlLogsDataPath.Name = "buttonAutoCheckPBSqlLogsDataPath";
            this.buttonAutoCheckPBSqlLogsDataPath.PreferredWidth = 46;
            this.buttonAutoCheckPBSqlLogsDataPath.TabIndex = 1;
            this.buttonAutoCheckPBSqlLogsDataPath.Text = "Check";
            this.toolTip1.SetToolTip(this.buttonAutoCheckPBSqlLogsDataPath, "Determine the Data Path for Playback by querying the PB SQL database (checks for" +
        " PSMSPlayback, ETSnapshot, then master)");
            this.buttonAutoCheckPBSqlLogsDataPath.Click += new System.EventHandler(this.buttonAutoCheckPBSqlDataPath_Click);
            // 
            // buttonEditSqlLogsDataPath
            // 
            this.buttonEditSqlLogsDataPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditSqlLogsDataPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonEditSqlLogsDataPath.Buttons.Add(this.buttonBrowseSQLLogsDataPath);
            this.buttonEditSqlLogsDataPath.Buttons.Add(this.buttonAutoCheckSqlLogsDataPath);
            this.buttonEditSqlLogsDataPath.Controls.Add(this.buttonAutoCheckSqlLogsDataPath);
            this.buttonEditSqlLogsDataPath.Controls.Add(this.buttonBrowseSQLLogsDataPath);
            this.buttonEditSqlLogsDataPath.Location = new System.Drawing.Point(77, 347);
            this.buttonEditSqlLogsDataPath.Name = "buttonEditSqlLogsDataPath";
            this.buttonEditSqlLogsDataPath.ShowTextBox = false;
            this.buttonEditSqlLogsDataPath.Size = new System.Drawing.Size(608, 26);
            this.buttonEditSqlLogsDataPath.TabIndex = 30;
            this.toolTip1.SetToolTip(this.buttonEditSqlLogsDataPath, "The SQL Logs Path is used to specify the location of the OPCAR SQL log files.");
            // 
            // buttonBrowseSQLLogsDataPath
            // 
            this.buttonBrowseSQLLogsDataPath.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonBrowseSQLLogsDataPath.ButtonType = Syncfusion.Windows.Forms.Tools.ButtonTypes.Browse;
            this.buttonBrowseSQLLogsDataPath.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowseSQLLogsDataPath.Image")));
            this.buttonBrowseSQLLogsDataPath.Name = "buttonBrowseSQLLogsDataPath";
            this.buttonBrowseSQLLogsDataPath.PreferredWidth = 18;
            this.buttonBrowseSQLLogsDataPath.TabIndex = 0;
            this.buttonBrowseSQLLogsDataPath.Click += new System.EventHandler(this.buttonBrowseSQLLogsDataPath_Click);
            // 
            // buttonAutoCheckSqlLogsDataPath
            // 
            this.buttonAutoCheckSqlLogsDataPath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonAutoCheckSqlLogsDataPath.BackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonAutoCheckSqlLogsDataPath.Image = null;
            this.buttonAutoCheckSqlLogsDataPath.Name = "buttonAutoCheckSqlLogsDataPath";
            this.buttonAutoCheckSqlLogsDataPath.PreferredWidth = 46;
            this.buttonAutoCheckSqlLogsDataPath.TabIndex = 1;
            this.buttonAutoCheckSqlLogsDataPath.Text = "Check";
            this.toolTip1.SetToolTip(this.buttonAutoCheckSqlLogsDataPath, "Determine the Data Path for OPCAR by querying the SQL database (checks for ETSnap" +
        "shot, PSMSPlayback, then master)");
            this.buttonAutoCheckSqlLogsDataPath.Click += new System.EventHandler(this.buttonAutoCheckSqlDataPath_Click);
            // 
            // checkBoxIncludePrimaryConsoleWhenLogging
            // 
            this.checkBoxIncludePrimaryConsoleWhenLogging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxIncludePrimaryConsoleWhenLogging.AutoSize = true;
            this.checkBoxIncludePrimaryConsoleWhenLogging.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxIncludePrimaryConsoleWhenLogging.Location = new System.Drawing.Point(109, 243);
            this.checkBoxIncludePrimaryConsoleWhenLogging.Name = "checkBoxIncludePrimaryConsoleWhenLogging";
            this.checkBoxIncludePrimaryConsoleWhenLogging.Size = new System.Drawing.Size(212, 17);
            this.checkBoxIncludePrimaryConsoleWhenLogging.TabIndex = 22;
            this.checkBoxIncludePrimaryConsoleWhenLogging.Text = "Include Primary Console When Logging";
            this.checkBoxIncludePrimaryConsoleWhenLogging.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.checkBoxIncludePrimaryConsoleWhenLogging, "When server events are logged, add the primary console info to the event document" +
        " (disabled by default)");
            this.checkBoxIncludePrimaryConsoleWhenLogging.UseVisualStyleBackColor = true;
            // 
            // radioXml
            // 
            this.radioXml.AutoSize = true;
            this.radioXml.Location = new System.Drawing.Point(210, 101);
            this.radioXml.Name = "radioXml";
            this.radioXml.Size = new System.Drawing.Size(79, 17);
            this.radioXml.TabIndex = 18;
            this.radioXml.TabStop = true;
            this.radioXml.Text = "XML Folder";
            this.toolTip1.SetToolTip(this.radioXml, "Search and process all XML compound files in selected folder then delete them.");
            this.radioXml.UseVisualStyleBackColor = true;
            // 
            // radioText
            // 
            this.radioText.AutoSize = true;
            this.radioText.Checked = true;
            this.radioText.Location = new System.Drawing.Point(142, 101);
            this.radioText.Name = "radioText";
            this.radioText.Size = new System.Drawing.Size(62, 17);
            this.radioText.TabIndex = 17;
            this.radioText.TabStop = true;
            this.radioText.Text = "TextFile";
            this.toolTip1.SetToolTip(this.radioText, "Process one Text or XML file every time it has updated.");
            this.radioText.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 325);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "PB SQL data";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageSystemConfig);
            this.tabControl1.Controls.Add(this.tabPageOverview);
            this.tabControl1.Controls.Add(this.tabPageDBStorage);
            this.tabControl1.Controls.Add(this.tabPageAdvConsole);
            this.tabControl1.Controls.Add(this.tabPageAdvServer);
            this.tabControl1.Controls.Add(this.tabPageMultiServer);
            this.tabControl1.Controls.Add(this.tabPageConsoleControl);
            this.tabControl1.Controls.Add(this.tabPageOPC);
            this.tabControl1.Controls.Add(this.tabPageOPCUACertificate);
            this.tabControl1.Controls.Add(this.tabPage_OnlineToolbar);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(702, 611);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
            // 
            // tabPageSystemConfig
            // 
            this.tabPageSystemConfig.Controls.Add(this.label81);
            this.tabPageSystemConfig.Controls.Add(this.buttonEditPBSqlLogsDataPath);
            this.tabPageSystemConfig.Controls.Add(this.label82);
            this.tabPageSystemConfig.Controls.Add(this.buttonEditSqlLogsDataPath);
            this.tabPageSystemConfig.Controls.Add(this.buttonCopyCurrentConfig);
            this.tabPageSystemConfig.Controls.Add(this.checkBoxSaveRelative);
            this.tabPageSystemConfig.Controls.Add(this.checkBoxRegisterDLLs);
            this.tabPageSystemConfig.Controls.Add(this.buttonPrev);
            this.tabPageSystemConfig.Controls.Add(this.buttonNext);
            this.tabPageSystemConfig.Controls.Add(this.comboBoxCurrentConfig);
            this.tabPageSystemConfig.Controls.Add(this.labelMachineName);
            this.tabPageSystemConfig.Controls.Add(this.label4);
            this.tabPageSystemConfig.Controls.Add(this.numericUpDownNumServers);
            this.tabPageSystemConfig.Controls.Add(this.buttonEditPBSqlDataPath);
            this.tabPageSystemConfig.Controls.Add(this.label1);
            this.tabPageSystemConfig.Controls.Add(this.label3);
            this.tabPageSystemConfig.Controls.Add(this.buttonApply);
            this.tabPageSystemConfig.Controls.Add(this.numericUpDownPBConsoleNum);
            this.tabPageSystemConfig.Controls.Add(this.buttonVerify2);
            this.tabPageSystemConfig.Controls.Add(this.label13);
            this.tabPageSystemConfig.Controls.Add(this.labelDirToProcess);
            this.tabPageSystemConfig.Controls.Add(this.numericUpDownConsoleNum);
            this.tabPageSystemConfig.Controls.Add(this.label12);
            this.tabPageSystemConfig.Controls.Add(this.buttonEditOpcDemoTxt);
            this.tabPageSystemConfig.Controls.Add(this.numericUpDownServerNum);
            this.tabPageSystemConfig.Controls.Add(this.textBoxResults);
            this.tabPageSystemConfig.Controls.Add(this.label10);
            this.tabPageSystemConfig.Controls.Add(this.tableLayoutPanel1);
            this.tabPageSystemConfig.Controls.Add(this.labelMessage);
            this.tabPageSystemConfig.Controls.Add(this.label11);
            this.tabPageSystemConfig.Controls.Add(this.buttonEditSqlDataPath);
            this.tabPageSystemConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageSystemConfig.Name = "tabPageSystemConfig";
            this.tabPageSystemConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystemConfig.Size = new System.Drawing.Size(694, 585);
            this.tabPageSystemConfig.TabIndex = 0;
            this.tabPageSystemConfig.Text = "System Configuration";
            this.tabPageSystemConfig.UseVisualStyleBackColor = true;
            // 
            // label81
            // 
            this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label81.Location = new System.Drawing.Point(6, 384);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(65, 13);
            this.label81.TabIndex = 31;
            this.label81.Text = "PB SQL Logs";
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(6, 354);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(65, 13);
            this.label82.TabIndex = 29;
            this.label82.Text = "SQL Logs";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonPrev
            // 
            this.buttonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrev.Location = new System.Drawing.Point(6, 556);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(23, 23);
            this.buttonPrev.TabIndex = 22;
            this.buttonPrev.Text = "<";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext.Location = new System.Drawing.Point(338, 555);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(21, 23);
            this.buttonNext.TabIndex = 24;
            this.buttonNext.Text = ">";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // comboBoxCurrentConfig
            // 
            this.comboBoxCurrentConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCurrentConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrentConfig.FormattingEnabled = true;
            this.comboBoxCurrentConfig.Location = new System.Drawing.Point(35, 556);
            this.comboBoxCurrentConfig.MaxDropDownItems = 12;
            this.comboBoxCurrentConfig.Name = "comboBoxCurrentConfig";
            this.comboBoxCurrentConfig.Size = new System.Drawing.Size(295, 21);
            this.comboBoxCurrentConfig.Sorted = true;
            this.comboBoxCurrentConfig.TabIndex = 23;
            this.comboBoxCurrentConfig.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrentConfig_SelectedIndexChanged);
            // 
            // tabPageOverview
            // 
            this.tabPageOverview.Controls.Add(this.splitContainer4);
            this.tabPageOverview.Location = new System.Drawing.Point(4, 22);
            this.tabPageOverview.Name = "tabPageOverview";
            this.tabPageOverview.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOverview.Size = new System.Drawing.Size(694, 585);
            this.tabPageOverview.TabIndex = 1;
            this.tabPageOverview.Text = "Overview";
            this.tabPageOverview.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.splitContainer4.Location = new System.Drawing.Point(-4, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.buttonFillRemotePaths);
            this.splitContainer4.Panel1.Controls.Add(this.dataGridView1);
            this.splitContainer4.Panel1.Controls.Add(this.checkBoxCopyMasterConfigFiles);
            this.splitContainer4.Panel1.Controls.Add(this.buttonCopy);
            this.splitContainer4.Panel1.Controls.Add(this.buttonEditConfigFileSource);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.textBoxResults2);
            this.splitContainer4.Panel2.Controls.Add(this.buttonApplyCurrent);
            this.splitContainer4.Panel2.Controls.Add(this.buttonApplyAllActive);
            this.splitContainer4.Panel2.Controls.Add(this.buttonVerify);
            this.splitContainer4.Size = new System.Drawing.Size(692, 589);
            this.splitContainer4.SplitterDistance = 420;
            this.splitContainer4.TabIndex = 0;
            // 
            // buttonFillRemotePaths
            // 
            this.buttonFillRemotePaths.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFillRemotePaths.Location = new System.Drawing.Point(572, 360);
            this.buttonFillRemotePaths.Name = "buttonFillRemotePaths";
            this.buttonFillRemotePaths.Size = new System.Drawing.Size(110, 23);
            this.buttonFillRemotePaths.TabIndex = 2;
            this.buttonFillRemotePaths.Text = "Fill in Remote Paths";
            this.buttonFillRemotePaths.UseVisualStyleBackColor = true;
            this.buttonFillRemotePaths.Click += new System.EventHandler(this.buttonFillRemotePaths_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnOverviewActive,
            this.ColumnOverviewConfigName,
            this.ColumnOverviewMachine,
            this.ColumnOverviewNumServers,
            this.ColumnOverviewServerNum,
            this.ColumnOverviewConsoleNum,
            this.ColumnOverviewPBConsoleNum,
            this.ColumnOverviewLocalPath,
            this.ColumnOverviewRemotePath,
            this.ColumnOverviewObjectPointer});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(10, 6);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Size = new System.Drawing.Size(672, 348);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            this.dataGridView1.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView1_UserAddedRow);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // ColumnOverviewActive
            // 
            this.ColumnOverviewActive.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnOverviewActive.HeaderText = "Active";
            this.ColumnOverviewActive.Name = "ColumnOverviewActive";
            this.ColumnOverviewActive.Width = 43;
            // 
            // ColumnOverviewConfigName
            // 
            this.ColumnOverviewConfigName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnOverviewConfigName.HeaderText = "Name";
            this.ColumnOverviewConfigName.Name = "ColumnOverviewConfigName";
            this.ColumnOverviewConfigName.Width = 60;
            // 
            // ColumnOverviewMachine
            // 
            this.ColumnOverviewMachine.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnOverviewMachine.HeaderText = "Machine";
            this.ColumnOverviewMachine.Name = "ColumnOverviewMachine";
            this.ColumnOverviewMachine.Width = 73;
            // 
            // ColumnOverviewNumServers
            // 
            this.ColumnOverviewNumServers.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnOverviewNumServers.HeaderText = "# of Servers";
            this.ColumnOverviewNumServers.Name = "ColumnOverviewNumServers";
            this.ColumnOverviewNumServers.Width = 90;
            // 
            // ColumnOverviewServerNum
            // 
            this.ColumnOverviewServerNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnOverviewServerNum.HeaderText = "Server #";
        }
    }
}
