/*
 * Shows trace messages in a ten-column details list view, filled either live by a TraceCollector
 * listening on a port on a worker thread or from a CSV or XML file read by a FileHelper on its own
 * thread. Both sources raise events off the UI thread, and the handlers re-post themselves with
 * BeginInvoke before adding a row and bumping MessageCounter, which the save, clear and open
 * commands check. The View menu's check items hide columns by setting their width to 0, and the
 * same checks choose which fields go into tooltips and clipboard text. Saving rebuilds
 * TraceMessage objects from subitem positions 0 to 9, so the order used when rows are built, read
 * back, shown as tooltips and copied must stay the same. Capture is stopped before the form closes
 * and before a file is loaded.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Runtime;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;

namespace CalsaNo.WinForms
{
    public class TraceView : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem logToFileToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem findToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem clearDispalyToolStripMenuItem;
        private ToolStripMenuItem captureToolStripMenuItem;
        private ToolStripMenuItem startCaptureToolStripMenuItem;
        private ToolStripMenuItem stopCaptureToolStripMenuItem;
        private Panel panelListView;
        private ListView lstViewMessages;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem messageIdToolStripMenuItem;
        private ToolStripMenuItem datetimeToolStripMenuItem;
        private ToolStripMenuItem messageToolStripMenuItem;
        private ToolStripMenuItem messagesourcetoolStripMenuItem;
        private ToolStripMenuItem eventtypeToolStripMenuItem;
        private ToolStripMenuItem callstackToolStripMenuItem;
        private ToolStripMenuItem logicalOperationStackToolStripMenuItem;
        private ToolStripMenuItem processIdToolStripMenuItem;
        private ToolStripMenuItem threadIdToolStripMenuItem;
        private ToolStripMenuItem timestampToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem resetToolStripMenuItem;
        private ToolStripMenuItem filterToolStripMenuItem;
        private StatusStrip statusBar;
        private ToolStripStatusLabel lblCaptureStatus;
        private ToolStripStatusLabel lblCounter;
        private SaveFileDialog DlgSaveFile;
        private ToolStripStatusLabel lblSavingMessages;
        private ToolStripStatusLabel lblToStrech;
        private OpenFileDialog DlgOpenFile;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutTraceViewToolStripMenuItem;
        private ToolStripMenuItem chaToolStripChangePort;

        /// <summary>
        /// Listening port: set to a default in Load, replaced by the port dialog, and read only
        /// when a capture starts.
        /// </summary>
        private int _Port;
        /// <summary>
        /// A new collector is made on every Start Capture; StopCapture checks it for null, so
        /// stopping before any capture is harmless.
        /// </summary>
        private TraceCollector Collector;
        /// <summary>
        /// Runs Collector.Listen; StopCapture aborts it if it is still alive.
        /// </summary>
        private Thread ListenerThread;

        private IContainer components = null;

        /// <summary>
        /// Created in Load and replaced only when the filter dialog returns OK; every live message
        /// is tested against it on the UI thread.
        /// </summary>
        private TraceFilter _TraceFilter = null;
        /// <summary>
        /// Counts rows added since the last clear, from capture and from file loads alike; Save,
        /// Save As, Clear and Open treat 0 as an empty list.
        /// </summary>
        private long MessageCounter = 0;

        /// <summary>
        /// Chosen once through the log file dialog and reused each time logging is switched back
        /// on; the type is compared case-insensitively with ".csv" and ".xml".
        /// </summary>
        private string LogFileName = string.Empty;
        private string LogFileType = string.Empty;

        /// <summary>
        /// Remembered so Save can write again without a dialog. The type is the last four
        /// characters of the name, so "trace.csv" gives ".csv". Both are reset to empty when the
        /// extension is rejected.
        /// </summary>
        private string SavedFileName = string.Empty;
        private string SavedFileType = string.Empty;

        /// <summary>
        /// Last file picked in the open dialog; cleared when its extension is neither .csv nor
        /// .xml.
        /// </summary>
        private string OpenedFileName = string.Empty;
        private string OpenedFileType = string.Empty;

        /// <summary>
        /// Last text entered in the Find dialog; F3 searches again for it.
        /// </summary>
        private string SearchString = null;

        public TraceView()
        {
            InitializeComponent();
        }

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
        /// Builds the menus, the status strip and the list view. Only Message Id, Datetime and
        /// Message start checked under View, which is the same set Reset restores, and Stop Capture
        /// starts disabled so that capture can only begin from Start.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.logToFileToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem8 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.filterToolStripMenuItem = new ToolStripMenuItem();
            this.findToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.clearDispalyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem9 = new ToolStripMenuItem();
            this.messageIdToolStripMenuItem = new ToolStripMenuItem();
            this.datetimeToolStripMenuItem = new ToolStripMenuItem();
            this.messagesourcetoolStripMenuItem = new ToolStripMenuItem();
            this.eventtypeToolStripMenuItem = new ToolStripMenuItem();
            this.messageToolStripMenuItem = new ToolStripMenuItem();
            this.callstackToolStripMenuItem = new ToolStripMenuItem();
            this.logicalOperationStackToolStripMenuItem = new ToolStripMenuItem();
            this.processIdToolStripMenuItem = new ToolStripMenuItem();
            this.threadIdToolStripMenuItem = new ToolStripMenuItem();
            this.timestampToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem10 = new ToolStripSeparator();
            this.resetToolStripMenuItem = new ToolStripMenuItem();
            this.captureToolStripMenuItem = new ToolStripMenuItem();
            this.startCaptureToolStripMenuItem = new ToolStripMenuItem();
            this.stopCaptureToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutTraceViewToolStripMenuItem = new ToolStripMenuItem();
            this.panelListView = new Panel();
            this.statusBar = new StatusStrip();
            this.lblCaptureStatus = new ToolStripStatusLabel();
            this.lblCounter = new ToolStripStatusLabel();
            this.lblToStrech = new ToolStripStatusLabel();
            this.lblSavingMessages = new ToolStripStatusLabel();
            this.lstViewMessages = new ListView();
            this.DlgSaveFile = new SaveFileDialog();
            this.DlgOpenFile = new OpenFileDialog();
            this.chaToolStripChangePort = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.panelListView.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolStripMenuItem9,
            this.captureToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(608, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripMenuItem7,
            this.toolStripMenuItem1,
            this.logToFileToolStripMenuItem,
            this.toolStripMenuItem8,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            this.openToolStripMenuItem.Size = new Size(183, 22);
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.saveToolStripMenuItem.Size = new Size(183, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new Size(183, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new Size(183, 22);
            this.toolStripMenuItem7.Text = "Save to S&QL...";
            this.toolStripMenuItem7.Click += new EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(180, 6);
            // 
            // logToFileToolStripMenuItem
            // 
            this.logToFileToolStripMenuItem.Name = "logToFileToolStripMenuItem";
            this.logToFileToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.L;
            this.logToFileToolStripMenuItem.Size = new Size(183, 22);
            this.logToFileToolStripMenuItem.Text = "&Log to File...";
            this.logToFileToolStripMenuItem.Click += new EventHandler(this.logToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new Size(183, 22);
            this.toolStripMenuItem8.Text = "L&og to SQL...";
            this.toolStripMenuItem8.Click += new EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(180, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.E;
            this.exitToolStripMenuItem.Size = new Size(183, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.toolStripMenuItem3,
            this.filterToolStripMenuItem,
            this.findToolStripMenuItem,
            this.toolStripMenuItem4,
            this.clearDispalyToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new Size(37, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
            this.copyToolStripMenuItem.Size = new Size(185, 22);
            this.copyToolStripMenuItem.Text = "&Copy";
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(182, 6);
            // 
            // filterToolStripMenuItem
            // 
            this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
            this.filterToolStripMenuItem.Size = new Size(185, 22);
            this.filterToolStripMenuItem.Text = "Fil&ter...";
            this.filterToolStripMenuItem.Click += new EventHandler(this.filterToolStripMenuItem_Click);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.F;
            this.findToolStripMenuItem.Size = new Size(185, 22);
            this.findToolStripMenuItem.Text = "&Find...";
            this.findToolStripMenuItem.Click += new EventHandler(this.findToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new Size(182, 6);
            // 
            // clearDispalyToolStripMenuItem
            // 
            this.clearDispalyToolStripMenuItem.Name = "clearDispalyToolStripMenuItem";
            this.clearDispalyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.X;
            this.clearDispalyToolStripMenuItem.Size = new Size(185, 22);
            this.clearDispalyToolStripMenuItem.Text = "Clear &Dispaly";
            this.clearDispalyToolStripMenuItem.Click += new EventHandler(this.clearDispalyToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.DropDownItems.AddRange(new ToolStripItem[] {
            this.messageIdToolStripMenuItem,
            this.datetimeToolStripMenuItem,
            this.messagesourcetoolStripMenuItem,
            this.eventtypeToolStripMenuItem,
            this.messageToolStripMenuItem,
            this.callstackToolStripMenuItem,
            this.logicalOperationStackToolStripMenuItem,
            this.processIdToolStripMenuItem,
            this.threadIdToolStripMenuItem,
            this.timestampToolStripMenuItem,
            this.toolStripMenuItem10,
            this.resetToolStripMenuItem});
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new Size(41, 20);
            this.toolStripMenuItem9.Text = "&View";
            // 
            // messageIdToolStripMenuItem
            // 
            this.messageIdToolStripMenuItem.Checked = true;
            this.messageIdToolStripMenuItem.CheckOnClick = true;
            this.messageIdToolStripMenuItem.CheckState = CheckState.Checked;
            this.messageIdToolStripMenuItem.Name = "messageIdToolStripMenuItem";
            this.messageIdToolStripMenuItem.Size = new Size(191, 22);
            this.messageIdToolStripMenuItem.Text = "Message Id";
            this.messageIdToolStripMenuItem.CheckedChanged += new EventHandler(this.messageIdToolStripMenuItem_CheckedChanged);
            // 
            // datetimeToolStripMenuItem
            // 
            this.datetimeToolStripMenuItem.Checked = true;
            this.datetimeToolStripMenuItem.CheckOnClick = true;
            this.datetimeToolStripMenuItem.CheckState = CheckState.Checked;
            this.datetimeToolStripMenuItem.Name = "datetimeToolStripMenuItem";
            this.datetimeToolStripMenuItem.Size = new Size(191, 22);
            this.datetimeToolStripMenuItem.Text = "Datetime";
            this.datetimeToolStripMenuItem.CheckedChanged += new EventHandler(this.datetimeToolStripMenuItem_CheckedChanged);
            // 
            // messagesourcetoolStripMenuItem
            // 
            this.messagesourcetoolStripMenuItem.CheckOnClick = true;
            this.messagesourcetoolStripMenuItem.Name = "messagesourcetoolStripMenuItem";
            this.messagesourcetoolStripMenuItem.Size = new Size(191, 22);
            this.messagesourcetoolStripMenuItem.Text = "Message Source";
            this.messagesourcetoolStripMenuItem.CheckedChanged += new EventHandler(this.messagesourcetoolStripMenuItem_CheckedChanged);
            // 
            // eventtypeToolStripMenuItem
            // 
            this.eventtypeToolStripMenuItem.CheckOnClick = true;
            this.eventtypeToolStripMenuItem.Name = "eventtypeToolStripMenuItem";
            this.eventtypeToolStripMenuItem.Size = new Size(191, 22);
            this.eventtypeToolStripMenuItem.Text = "Event Type";
            this.eventtypeToolStripMenuItem.CheckedChanged += new EventHandler(this.eventtypeToolStripMenuItem_CheckedChanged);
            // 
            // messageToolStripMenuItem
            // 
            this.messageToolStripMenuItem.Checked = true;
            this.messageToolStripMenuItem.CheckOnClick = true;
            this.messageToolStripMenuItem.CheckState = CheckState.Checked;
            this.messageToolStripMenuItem.Name = "messageToolStripMenuItem";
            this.messageToolStripMenuItem.Size = new Size(191, 22);
            this.messageToolStripMenuItem.Text = "Message";
            this.messageToolStripMenuItem.CheckedChanged += new EventHandler(this.messageToolStripMenuItem_CheckedChanged);
            // 
            // callstackToolStripMenuItem
            // 
            this.callstackToolStripMenuItem.CheckOnClick = true;
            this.callstackToolStripMenuItem.Name = "callstackToolStripMenuItem";
            this.callstackToolStripMenuItem.Size = new Size(191, 22);
            this.callstackToolStripMenuItem.Text = "Callstack";
            this.callstackToolStripMenuItem.CheckedChanged += new EventHandler(this.callstackToolStripMenuItem_CheckedChanged);
            // 
            // logicalOperationStackToolStripMenuItem
            // 
            this.logicalOperationStackToolStripMenuItem.CheckOnClick = true;
            this.logicalOperationStackToolStripMenuItem.Name = "logicalOperationStackToolStripMenuItem";
            this.logicalOperationStackToolStripMenuItem.Size = new Size(191, 22);
            this.logicalOperationStackToolStripMenuItem.Text = "LogicalOperationStack";
            this.logicalOperationStackToolStripMenuItem.CheckedChanged += new EventHandler(this.logicalOperationStackToolStripMenuItem_CheckedChanged);
            // 
            // processIdToolStripMenuItem
            // 
            this.processIdToolStripMenuItem.CheckOnClick = true;
            this.processIdToolStripMenuItem.Name = "processIdToolStripMenuItem";
            this.processIdToolStripMenuItem.Size = new Size(191, 22);
            this.processIdToolStripMenuItem.Text = "Process Id";
            this.processIdToolStripMenuItem.CheckedChanged += new EventHandler(this.processIdToolStripMenuItem_CheckedChanged);
            // 
            // threadIdToolStripMenuItem
            // 
            this.threadIdToolStripMenuItem.CheckOnClick = true;
            this.threadIdToolStripMenuItem.Name = "threadIdToolStripMenuItem";
            this.threadIdToolStripMenuItem.Size = new Size(191, 22);
            this.threadIdToolStripMenuItem.Text = "Thread Id";
            this.threadIdToolStripMenuItem.CheckedChanged += new EventHandler(this.threadIdToolStripMenuItem_CheckedChanged);
            // 
            // timestampToolStripMenuItem
            // 
            this.timestampToolStripMenuItem.CheckOnClick = true;
            this.timestampToolStripMenuItem.Name = "timestampToolStripMenuItem";
            this.timestampToolStripMenuItem.Size = new Size(191, 22);
            this.timestampToolStripMenuItem.Text = "Timestamp";
            this.timestampToolStripMenuItem.CheckedChanged += new EventHandler(this.timestampToolStripMenuItem_CheckedChanged);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new Size(188, 6);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new Size(191, 22);
            this.resetToolStripMenuItem.Text = "Reset";
            this.resetToolStripMenuItem.Click += new EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // captureToolStripMenuItem
            // 
            this.captureToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.startCaptureToolStripMenuItem,
            this.stopCaptureToolStripMenuItem,
            this.chaToolStripChangePort});
            this.captureToolStripMenuItem.Name = "captureToolStripMenuItem";
            this.captureToolStripMenuItem.Size = new Size(58, 20);
            this.captureToolStripMenuItem.Text = "&Capture";
            // 
            // startCaptureToolStripMenuItem
            // 
            this.startCaptureToolStripMenuItem.Name = "startCaptureToolStripMenuItem";
            this.startCaptureToolStripMenuItem.Size = new Size(165, 22);
            this.startCaptureToolStripMenuItem.Text = "&Start Capture";
            this.startCaptureToolStripMenuItem.Click += new EventHandler(this.startCaptureToolStripMenuItem_Click);
            // 
            // stopCaptureToolStripMenuItem
            // 
            this.stopCaptureToolStripMenuItem.Enabled = false;
            this.stopCaptureToolStripMenuItem.Name = "stopCaptureToolStripMenuItem";
            this.stopCaptureToolStripMenuItem.Size = new Size(165, 22);
            this.stopCaptureToolStripMenuItem.Text = "Stop &Capture";
            this.stopCaptureToolStripMenuItem.Click += new EventHandler(this.stopCaptureToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.aboutTraceViewToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutTraceViewToolStripMenuItem
            // 
            this.aboutTraceViewToolStripMenuItem.Name = "aboutTraceViewToolStripMenuItem";
            this.aboutTraceViewToolStripMenuItem.Size = new Size(178, 22);
            this.aboutTraceViewToolStripMenuItem.Text = "&About TraceView...";
            this.aboutTraceViewToolStripMenuItem.Click += new EventHandler(this.aboutTraceViewToolStripMenuItem_Click);
            // 
            // panelListView
            // 
            this.panelListView.Controls.Add(this.statusBar);
            this.panelListView.Controls.Add(this.lstViewMessages);
            this.panelListView.Dock = DockStyle.Fill;
            this.panelListView.Location = new Point(0, 24);
            this.panelListView.Name = "panelListView";
            this.panelListView.Size = new Size(608, 446);
            this.panelListView.TabIndex = 1;
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new ToolStripItem[] {
            this.lblCaptureStatus,
            this.lblCounter,
            this.lblToStrech,
            this.lblSavingMessages});
            this.statusBar.Location = new Point(0, 424);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new Size(608, 22);
            this.statusBar.TabIndex = 1;
            // 
            // lblCaptureStatus
            // 
            this.lblCaptureStatus.Name = "lblCaptureStatus";
            this.lblCaptureStatus.Size = new Size(0, 17);
            // 
            // lblCounter
            // 
            this.lblCounter.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new Size(0, 17);
            // 
            // lblToStrech
            // 
            this.lblToStrech.Name = "lblToStrech";
            this.lblToStrech.Size = new Size(593, 17);
            this.lblToStrech.Spring = true;
            // 
            // lblSavingMessages
            // 
            this.lblSavingMessages.Name = "lblSavingMessages";
            this.lblSavingMessages.Size = new Size(0, 17);
            // 
            // lstViewMessages
            // 
            this.lstViewMessages.Location = new Point(0, 0);
            this.lstViewMessages.Name = "lstViewMessages";
            this.lstViewMessages.Size = new Size(608, 446);
            this.lstViewMessages.TabIndex = 0;
            this.lstViewMessages.TabStop = false;
            this.lstViewMessages.UseCompatibleStateImageBehavior = false;
            this.lstViewMessages.ColumnWidthChanged += new ColumnWidthChangedEventHandler(this.lstViewMessages_ColumnWidthChanged);
            this.lstViewMessages.KeyDown += new KeyEventHandler(this.lstViewMessages_KeyDown);
            this.lstViewMessages.MouseMove += new MouseEventHandler(this.lstViewMessages_MouseMove);
            this.lstViewMessages.ColumnWidthChanging += new ColumnWidthChangingEventHandler(this.lstViewMessages_ColumnWidthChanging);
            // 
            // chaToolStripChangePort
            // 
            this.chaToolStripChangePort.Name = "chaToolStripChangePort";
            this.chaToolStripChangePort.Size = new Size(165, 22);
            this.chaToolStripChangePort.Text = "Change &Port No.";
            this.chaToolStripChangePort.Click += new EventHandler(this.chaToolStripChangePort_Click);
            // 
            // TraceView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(608, 470);
            this.Controls.Add(this.panelListView);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "TraceView";
            this.Text = "TraceView";
            this.Resize += new EventHandler(this.TraceView_Resize);
            this.FormClosing += new FormClosingEventHandler(this.TraceView_FormClosing);
            this.Load += new EventHandler(this.TraceView_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelListView.ResumeLayout(false);
            this.panelListView.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region "Events"

        /// <summary>
        /// The filter and port must exist before any capture starts. The columns are created here
        /// rather than in the designer code, so their first widths follow the check states set
        /// there.
        /// </summary>
        private void TraceView_Load(object sender, EventArgs e)
        {
            _TraceFilter = new TraceFilter();
            // Default port used until it is changed through Change Port No.
            _Port = 7003;
            CreateListViewColumns();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged, so each assignment that changes an item's state
        /// also resizes its column through the matching handler. Items already in the target state
        /// raise nothing.
        /// </summary>
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            messageIdToolStripMenuItem.Checked = true;
            datetimeToolStripMenuItem.Checked = true;
            messagesourcetoolStripMenuItem.Checked = false;
            eventtypeToolStripMenuItem.Checked = false;
            messageToolStripMenuItem.Checked = true;
            callstackToolStripMenuItem.Checked = false;
            logicalOperationStackToolStripMenuItem.Checked = false;
            processIdToolStripMenuItem.Checked = false;
            threadIdToolStripMenuItem.Checked = false;
            timestampToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Hiding by width keeps the column and its subitem in place, so saving, tooltips and
        /// copying can still index positions 0 to 9. Showing the column again always gives it 100
        /// pixels, whatever width it had before.
        /// </summary>
        private void messageIdToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (messageIdToolStripMenuItem.Checked)
            {
                lstViewMessages.Columns["MessageId"].Width = 100;
            }
            else
            {
                lstViewMessages.Columns["MessageId"].Width = 0;
            }

        }

        private void datetimeToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Datetime comes back at 100 here, although CreateListViewColumns first adds it at
            // 130.
            if (datetimeToolStripMenuItem.Checked)
            {
                lstViewMessages.Columns["Datetime"].Width = 100;
            }
            else
            {
                lstViewMessages.Columns["Datetime"].Width = 0;
            }
        }

        private void messagesourcetoolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (messagesourcetoolStripMenuItem.Checked)
            {
                lstViewMessages.Columns["MessageSource"].Width = 100;
            }
            else
            {
                lstViewMessages.Columns["MessageSource"].Width = 0;
            }
        }

        private void eventtypeToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (eventtypeToolStripMenuItem.Checked)
            {
                lstViewMessages.Columns["EventType"].Width = 100;
            }
            else
            {
                lstViewMessages.Columns["EventType"].Width = 0;
            }
        }

        /// <summary>
        /// The Message column takes the remaining width: with the list 598 pixels wide it gets 598
        /// - 205 = 393.
        /// </summary>
        private void messageToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (messageToolStripMenuItem.Checked)
            {
                lstViewMessages.Columns["Message"].Width = lstViewMessages.Width - 205;
            }
            else
            {
                lstViewMessages.Columns["Message"].Width = 0;
            }
        }

        private void callstackToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (callstackToolStripMenuItem.Checked)
            {
                lstViewMessages.Columns["Callstack"].Width = 100;
            }
            else
            {
                lstViewMessages.Columns["Callstack"].Width = 0;
            }
        }

        private void logicalOperationStackToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (logicalOperationStackToolStripMenuItem.Checked)
            {
                lstViewMessages.Columns["LogicalOperationStack"].Width = 100;
            }
            else
            {
                lstViewMessages.Columns["LogicalOperationStack"].Width = 0;
            }
        }

        private void processIdToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (processIdToolStripMenuItem.Checked)
            {
                lstViewMessages.Columns["ProcessId"].Width = 100;
            }
            else
            {
                lstViewMessages.Columns["ProcessId"].Width = 0;
            }
        }

        private void threadIdToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (threadIdToolStripMenuItem.Checked)
            {
                lstViewMessages.Columns["ThreadId"].Width = 100;
            }
            else
            {
                lstViewMessages.Columns["ThreadId"].Width = 0;
            }
        }

        private void timestampToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (timestampToolStripMenuItem.Checked)
            {
                lstViewMessages.Columns["Timestamp"].Width = 100;
            }
            else
            {
                lstViewMessages.Columns["Timestamp"].Width = 0;
            }
        }

        private void lstViewMessages_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
        }

        private void lstViewMessages_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
        }

        /// <summary>
        /// Stops the listener when the window closes. A Thread is a foreground thread by default,
        /// so a listener left running would keep the process alive.
        /// </summary>
        private void TraceView_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopCapture();
        }

        /// <summary>
        /// The port is assigned before Connect, and the event is subscribed before the listener
        /// thread starts, so the first message received already has a handler. Listen then runs on
        /// its own thread while the UI stays responsive.
        /// </summary>
        private void startCaptureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Collector = new TraceCollector();

            Collector.Port = _Port;
            Collector.Connect();
            Collector.DataReceived += new TraceCollector.DataReceivedEventHandler(Collector_DataReceived);

            ThreadStart ts = new ThreadStart(Collector.Listen);
            ListenerThread = new Thread(ts);
            ListenerThread.Start();
            // Disabling Start and Change Port while capturing prevents a second collector from
            // being created and keeps the port fixed for the whole session.
            startCaptureToolStripMenuItem.Enabled = false;
            chaToolStripChangePort.Enabled = false;        
            stopCaptureToolStripMenuItem.Enabled = true;
            lblCaptureStatus.Text = string.Format("Capturing Trace Messages on ip {0} port {1}...", Collector.IPAddress, _Port);
        }

        /// <summary>
        /// Raised on the listener thread. When InvokeRequired is true, the method posts itself with
        /// the same arguments to the UI thread through BeginInvoke, which does not block the
        /// listener, and the else branch then runs there.
        /// </summary>
        private void Collector_DataReceived(TraceMessage sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                TraceCollector.DataReceivedEventHandler d = new TraceCollector.DataReceivedEventHandler(Collector_DataReceived);
                this.BeginInvoke(d, new object[] { sender, e });
            }
            else
            {
                // A message is shown when the filter accepts it or when the filter's AspDotNet
                // flag is set, whatever ApplyFilter returns.
                if (_TraceFilter.ApplyFilter(sender) || _TraceFilter.AspDotNet)
                {
                    // The subitems are added in the order that BuildMessagesFromListView,
                    // BuildTooltip and CreateCliboardString read back: Id is item text, then
                    // DateTime at 1 and so on up to Timestamp at 9.
                    ListViewItem item = new ListViewItem(sender.Id);
                    item.SubItems.Add(sender.DateTime);
                    item.SubItems.Add(sender.Source);
                    item.SubItems.Add(sender.EventType);
                    item.SubItems.Add(sender.Message);
                    item.SubItems.Add(sender.Callstack);
                    item.SubItems.Add(sender.LogicalOperationStack);
                    item.SubItems.Add(sender.ProcessId);
                    item.SubItems.Add(sender.ThreadId);
                    item.SubItems.Add(sender.Timestamp);
                    lstViewMessages.Items.Add(item);
                    MessageCounter++;
                    lblCounter.Text = MessageCounter.ToString();

                    // Only messages that pass the filter are logged, one at a time and
                    // synchronously on the UI thread, to the file chosen in the log dialog.
                    if (logToFileToolStripMenuItem.Checked == true)
                    {
                        LogMessageToFile(LogFileName, LogFileType, sender);
                    }
                }
            }
        }

        /// <summary>
        /// Raised by FileHelper on the save thread. Once on the UI thread, it shows the string it
        /// was sent in the right-hand status label.
        /// </summary>
        private void FileHelper_DataSaved(string sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                FileHelper.DataSavedEventHandler d = new FileHelper.DataSavedEventHandler(FileHelper_DataSaved);
                this.BeginInvoke(d, new object[] { sender, e });
            }
            else
                lblSavingMessages.Text = "Saving... " + sender;
        }

        /// <summary>
        /// Raised once per message while a file is loaded. The row layout is the same as in
        /// Collector_DataReceived, but no filter is applied and nothing is logged.
        /// </summary>
        private void FileHelper_DataOpened(TraceMessage sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                FileHelper.DataOpenedEventHandler d = new FileHelper.DataOpenedEventHandler(FileHelper_DataOpened);
                this.BeginInvoke(d, new object[] { sender, e });
            }
            else
            {
                ListViewItem item = new ListViewItem(sender.Id);
                item.SubItems.Add(sender.DateTime);
                item.SubItems.Add(sender.Source);
                item.SubItems.Add(sender.EventType);
                item.SubItems.Add(sender.Message);
                item.SubItems.Add(sender.Callstack);
                item.SubItems.Add(sender.LogicalOperationStack);
                item.SubItems.Add(sender.ProcessId);
                item.SubItems.Add(sender.ThreadId);
                item.SubItems.Add(sender.Timestamp);
                lstViewMessages.Items.Add(item);
                MessageCounter++;
                lblCounter.Text = MessageCounter.ToString();
            }
        }

        /// <summary>
        /// Puts the menu back into the stopped state, so Start and Change Port are enabled again.
        /// </summary>
        private void stopCaptureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StopCapture();
            startCaptureToolStripMenuItem.Enabled = true;
            chaToolStripChangePort.Enabled = true;
            stopCaptureToolStripMenuItem.Enabled = false;
            lblCaptureStatus.Text = "Capture stopped...";
        }

        /// <summary>
        /// Rebuilds the tooltip of the row under the cursor on every mouse move, so it always
        /// follows the current View checks. GetItemAt returns null over empty space, and such moves
        /// are ignored.
        /// </summary>
        private void lstViewMessages_MouseMove(object sender, MouseEventArgs e)
        {
            if (lstViewMessages.Items.Count > 0)
            {
                ListViewItem TooltipItem = lstViewMessages.GetItemAt(e.X, e.Y);
                if (TooltipItem != null)
                {
                    TooltipItem.ToolTipText = BuildTooltip(TooltipItem);
                }
            }
        }

        private void clearDispalyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageCounter > 0)
            {
                ClearMessageList();
            }
        }

        /// <summary>
        /// The first Save asks for a file; later Saves reuse SavedFileName and SavedFileType
        /// without asking.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageCounter > 0)
            {
                //No Path and type saved. 
                if (SavedFileName.Length == 0)
                {
                    DlgSaveFile.Filter = "Csv File(*.csv)|*.csv|Xml File(*.xml)|*.xml";
                    DlgSaveFile.FilterIndex = 1;
                    DlgSaveFile.CheckPathExists = true;
                    DlgSaveFile.RestoreDirectory = true;

                    if (DlgSaveFile.ShowDialog() == DialogResult.OK)
                    {
                        SavedFileName = DlgSaveFile.FileName;
                        // The extension is the last four characters, so "log.XML" gives ".XML",
                        // which passes the lower-case comparison below.
                        SavedFileType = SavedFileName.Substring(SavedFileName.Length - 4);

                    }
                }

                if (SavedFileType.ToLower() == ".csv" || SavedFileType.ToLower() == ".xml")
                {
                    SaveMessagesAsync(SavedFileName, SavedFileType);
                }
                else
                {
                    //File extension can be only .csv or .xml
                    MessageBox.Show("File extension can be only .csv or .xml.", "Wrong file type...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SavedFileName = string.Empty;
                    SavedFileType = string.Empty;
                }
            }
            else
            {
                MessageBox.Show("No Trace Message to save.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Save As always shows the dialog. If the dialog is cancelled, the previously saved name
        /// and type stay in place and are written again.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageCounter > 0)
            {
                DlgSaveFile.Filter = "Csv File(*.csv)|*.csv|Xml File(*.xml)|*.xml";
                DlgSaveFile.FilterIndex = 1;
                DlgSaveFile.CheckPathExists = true;
                DlgSaveFile.RestoreDirectory = true;

                if (DlgSaveFile.ShowDialog() == DialogResult.OK)
                {
                    SavedFileName = DlgSaveFile.FileName;
                    SavedFileType = SavedFileName.Substring(SavedFileName.Length - 4);
                }

                if (SavedFileType.ToLower() == ".csv" || SavedFileType.ToLower() == ".xml")
                {
                    SaveMessagesAsync(SavedFileName, SavedFileType);
                }
                else
                {
                    //File extension can be only .csv or .xml
                    MessageBox.Show("File extension can be only .csv or .xml.", "Wrong file type...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SavedFileName = string.Empty;
                    SavedFileType = string.Empty;
                }

            }
            else
            {
                MessageBox.Show("No Trace Message to save.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// FindItemWithText with subitem search turned on returns the first row, counting from row
        /// 0, in which the item text or any subitem text begins with SearchString. Only that row is
        /// selected, and the earlier selection is cleared first.
        /// </summary>
        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FindDlg dlg = new FindDlg();
            dlg.ShowDialog();
            SearchString = dlg.SearchString;

            if (SearchString.Length > 0)
            {
                lstViewMessages.SelectedItems.Clear();
                ListViewItem SearchResultsItem = lstViewMessages.FindItemWithText(SearchString, true, 0);
                if (SearchResultsItem != null)
                {
                    lstViewMessages.Items[SearchResultsItem.Index].Selected = true;
                }
                else
                {
                    MessageBox.Show("No Item found.");
                }
            }
            
        }

        /// <summary>
        /// F3 continues the last Find from the row after the first selected one. If row 4 is
        /// selected, the search starts at row 5, and with nothing selected it starts at row 0. The
        /// search does not wrap, so once past the last match it reports that nothing was found.
        /// </summary>
        private void lstViewMessages_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (!string.IsNullOrEmpty(SearchString))
                {
                    ListViewItem SearchResultsItem = null;
                    if (lstViewMessages.SelectedItems.Count > 0)
                    {
                        int index = lstViewMessages.SelectedItems[0].Index + 1;
                        lstViewMessages.SelectedItems.Clear();
                        SearchResultsItem = lstViewMessages.FindItemWithText(SearchString, true, index);
                    }
                    else
                    {
                        lstViewMessages.SelectedItems.Clear();
                        SearchResultsItem = lstViewMessages.FindItemWithText(SearchString, true, 0);
                    }

                    if (SearchResultsItem != null)
                    {
                        lstViewMessages.Items[SearchResultsItem.Index].Selected = true;
                    }
                    else
                    {
                        MessageBox.Show("No Item found.");
                    }
                }
            }
            else if (e.KeyCode == Keys.A && e.Control == true)
            {
                foreach (ListViewItem item in lstViewMessages.Items)
                {
                  item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Concatenates the text of every selected row. Each row contributes one line per checked
        /// View field, so with the default checks each row gives three lines: id, datetime and
        /// message.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lstViewMessages.SelectedItems.Count > 0)
            {
                try
                {
                    string ClipboardString = string.Empty;
                    foreach (ListViewItem item in lstViewMessages.SelectedItems)
                    {
                        ClipboardString += CreateCliboardString(item);
                    }

                    if (ClipboardString.Length > 0)
                    {
                        Clipboard.SetDataObject(ClipboardString);
                    }
                }
                catch (Exception exp)
                {
                    throw new Exception(exp.Message);
                }
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rows already in the list are discarded on load, so the user is asked first, and
            // answering No leaves everything unchanged.
            if (MessageCounter > 0)
            {
                if (MessageBox.Show("Current Messages will be deleted. Continue?", "Confirming...", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return;
            }

            DlgOpenFile.Filter = "Csv File(*.csv)|*.csv|Xml File(*.xml)|*.xml";
            DlgOpenFile.FilterIndex = 1;
            DlgOpenFile.CheckPathExists = true;
            DlgOpenFile.RestoreDirectory = true;

            if (DlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                OpenedFileName = DlgOpenFile.FileName;
                OpenedFileType = OpenedFileName.Substring(OpenedFileName.Length - 4);
            }
            else
            {
                return;
            }

            if (OpenedFileType.ToLower() == ".csv" || OpenedFileType.ToLower() == ".xml")
            {
                // Capture is stopped and the menu reset before the list is cleared, so live
                // messages cannot mix with rows loaded from the file.
                StopCapture();
                stopCaptureToolStripMenuItem.Enabled = false;
                startCaptureToolStripMenuItem.Enabled = true;

                ClearMessageList();
                // Rows arrive later through FileHelper_DataOpened, which also counts them again
                // from zero.
                OpenMessagesAsync(OpenedFileName, OpenedFileType);
            }
            else
            {
                //File extension can be only .csv or .xml
                MessageBox.Show("File extension can be only .csv or .xml.", "Wrong file type...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                OpenedFileName = string.Empty;
                OpenedFileType = string.Empty;
            }
        }

        /// <summary>
        /// The menu item does not check itself on click, so this handler toggles it. The log dialog
        /// appears only when no log file has been chosen yet; if it is cancelled, logging stays
        /// off.
        /// </summary>
        private void logToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (logToFileToolStripMenuItem.Checked == false)
            {
                if (LogFileName.Length == 0)
                {

                    LogFileDlg dlg = new LogFileDlg();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        LogFileName = dlg.FileName;
                        LogFileType = dlg.FileType;
                        logToFileToolStripMenuItem.Checked = true;
                    }
                }
                else
                    logToFileToolStripMenuItem.Checked = true;
            }
            else
                logToFileToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// The dialog starts from the current filter, and the form keeps its filter unless the
        /// dialog returns OK.
        /// </summary>
        private void filterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FilterDlg dlg = new FilterDlg();
            dlg.Filter = _TraceFilter;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _TraceFilter = dlg.Filter;
            }
        }

        /// <summary>
        /// Save to SQL and Log to SQL only show an information box.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Coming Soon.", "Coming Soon", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Coming Soon.", "Coming Soon", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void aboutTraceViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("TraceView \nVersion 1.0 \nCreated by Alex Sample \nalex.sample@example.com", "About...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Support Methods

        /// <summary>
        /// Columns are added with Name keys that the CheckedChanged handlers look up, and their
        /// order sets the subitem positions 0 to 9 used throughout. Each column starts hidden when
        /// its View item is unchecked.
        /// </summary>
        private void CreateListViewColumns()
        {
            lstViewMessages.View = View.Details;
            // Fits the list below the menu and above the status bar. For example, a form height of
            // 500, a status bar of 22 and a menu of 24 give 500 - 22 - 48 - 3 = 427.
            lstViewMessages.Height = this.Height - statusBar.Height - ( 2 * menuStrip1.Height) - 3;
            lstViewMessages.Width = this.Width - 10;
            lstViewMessages.ShowItemToolTips = true;
            lstViewMessages.AllowColumnReorder = true;
            lstViewMessages.FullRowSelect = true;

            //columns
            ColumnHeader header;
            header = lstViewMessages.Columns.Add("MessageId", "Message Id", 100);
            header.TextAlign = HorizontalAlignment.Left;
            if (!messageIdToolStripMenuItem.Checked)
            {
                header.Width = 0;
            }

            header = lstViewMessages.Columns.Add("Datetime", "Datetime", 130);
            header.TextAlign = HorizontalAlignment.Left;
            if (!datetimeToolStripMenuItem.Checked)
            {
                header.Width = 0;
            }


            header = lstViewMessages.Columns.Add("MessageSource", "Message Source", 100);
            header.TextAlign = HorizontalAlignment.Left;
            if (!messagesourcetoolStripMenuItem.Checked)
            {
                header.Width = 0;
            }

            header = lstViewMessages.Columns.Add("EventType", "Event Type", 100);
            header.TextAlign = HorizontalAlignment.Left;
            if (!eventtypeToolStripMenuItem.Checked)
            {
                header.Width = 0;
            }


            header = lstViewMessages.Columns.Add("Message", "Message", 100);
            header.TextAlign = HorizontalAlignment.Left;
            // The first Message width is the list width minus 235, for example 598 - 235 = 363,
            // and it is zeroed when Message is unchecked.
            header.Width = lstViewMessages.Width - 235;
            if (!messageToolStripMenuItem.Checked)
            {
                header.Width = 0;
            }

            header = lstViewMessages.Columns.Add("Callstack", "Callstack", 100);
            header.TextAlign = HorizontalAlignment.Left;
            if (!callstackToolStripMenuItem.Checked)
            {
                header.Width = 0;
            }


            header = lstViewMessages.Columns.Add("LogicalOperationStack", "LogicalOperationStack", 100);
            header.TextAlign = HorizontalAlignment.Left;
            if (!logicalOperationStackToolStripMenuItem.Checked)
            {
                header.Width = 0;
            }


            header = lstViewMessages.Columns.Add("ProcessId", "Process Id", 100);
            header.TextAlign = HorizontalAlignment.Left;
            if (!processIdToolStripMenuItem.Checked)
            {
                header.Width = 0;
            }


            header = lstViewMessages.Columns.Add("ThreadId", "Thread Id", 100);
            header.TextAlign = HorizontalAlignment.Left;
            if (!threadIdToolStripMenuItem.Checked)
            {
                header.Width = 0;
            }


            header = lstViewMessages.Columns.Add("Timestamp", "Timestamp", 100);
            header.TextAlign = HorizontalAlignment.Left;
            if (!timestampToolStripMenuItem.Checked)
            {
                header.Width = 0;
            }
        }

        /// <summary>
        /// Closes the collector first, then aborts the listener thread if it is still running.
        /// Collector is not set back to null, so later calls close the same collector again.
        /// </summary>
        private void StopCapture()
        {
            if (Collector != null)
            {
                Collector.Close();
                if (ListenerThread != null)
                {
                    if (ListenerThread.IsAlive)
                        ListenerThread.Abort();
                }
            }
        }

        /// <summary>
        /// Builds one "Name=value" line for each checked View field, in column order; for example,
        /// with the default checks a row gives "MessageId=…", "DateTime=…" and "Message=…" lines.
        /// The Message Id line comes from item text, and the others from subitems 1 to 9.
        /// </summary>
        private string BuildTooltip(ListViewItem TooltipItem)
        {
            StringBuilder tooltip = new StringBuilder();

            if (messageIdToolStripMenuItem.Checked)
            {
                tooltip.Append("MessageId=" + TooltipItem.Text + "\n");
            }

            if (datetimeToolStripMenuItem.Checked)
            {
                tooltip.Append("DateTime=" + TooltipItem.SubItems[1].Text + "\n");
            }

            if (messagesourcetoolStripMenuItem.Checked)
            {
                tooltip.Append("Source=" + TooltipItem.SubItems[2].Text + "\n");
            }

            if (eventtypeToolStripMenuItem.Checked)
            {
                tooltip.Append("EvenType=" + TooltipItem.SubItems[3].Text + "\n");
            }

            if (messageToolStripMenuItem.Checked)
            {
                tooltip.Append("Message=" + TooltipItem.SubItems[4].Text + "\n");
            }

            if (callstackToolStripMenuItem.Checked)
            {
                tooltip.Append("Callstack=" + TooltipItem.SubItems[5].Text + "\n");
            }
            

            if (logicalOperationStackToolStripMenuItem.Checked)
            {
                tooltip.Append("LogicalOperationStack" + TooltipItem.SubItems[6].Text + "\n");
            }
           

            if (processIdToolStripMenuItem.Checked)
            {
                tooltip.Append("ProcessId=" + TooltipItem.SubItems[7].Text + "\n");
            }
           

            if (threadIdToolStripMenuItem.Checked)
            {
                tooltip.Append("ThreadId=" + TooltipItem.SubItems[8].Text + "\n");
            }
            

            if (timestampToolStripMenuItem.Checked)
            {
                tooltip.Append("Timestamp=" + TooltipItem.SubItems[9].Text + "\n");
            }
         
            return tooltip.ToString();
        }

        /// <summary>
        /// Writes only the values of the checked fields, without labels, one per line and in column
        /// order.
        /// </summary>
        private string CreateCliboardString(ListViewItem Item)
        {
            StringBuilder ClipboardString = new StringBuilder();
            if (messageIdToolStripMenuItem.Checked)
            {
                ClipboardString.Append(Item.Text + "\n");
            }

            if (datetimeToolStripMenuItem.Checked)
            {
                ClipboardString.Append(Item.SubItems[1].Text + "\n");
            }

            if (messagesourcetoolStripMenuItem.Checked)
            {
                ClipboardString.Append(Item.SubItems[2].Text + "\n");
            }

            if (eventtypeToolStripMenuItem.Checked)
            {
                ClipboardString.Append(Item.SubItems[3].Text + "\n");
            }

            if (messageToolStripMenuItem.Checked)
            {
                ClipboardString.Append(Item.SubItems[4].Text + "\n");
            }

            if (callstackToolStripMenuItem.Checked)
            {
                ClipboardString.Append(Item.SubItems[5].Text + "\n");
            }


            if (logicalOperationStackToolStripMenuItem.Checked)
            {
                ClipboardString.Append(Item.SubItems[6].Text + "\n");
            }


            if (processIdToolStripMenuItem.Checked)
            {
                ClipboardString.Append(Item.SubItems[7].Text + "\n");
            }


            if (threadIdToolStripMenuItem.Checked)
            {
                ClipboardString.Append(Item.SubItems[8].Text + "\n");
            }


            if (timestampToolStripMenuItem.Checked)
            {
                ClipboardString.Append(Item.SubItems[9].Text + "\n");
            }

            return ClipboardString.ToString();
        }

        /// <summary>
        /// Asks Yes, No or Cancel about saving and returns the answer for the caller to act on.
        /// </summary>
        private DialogResult CheckUnsavedMessages()
        {
            return MessageBox.Show("Do you want to save the messages?", "Warning - unsaved Messages", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The message list is built on the UI thread before the worker starts, so the worker never
        /// touches the ListView. Each save uses a new FileHelper whose progress comes back through
        /// FileHelper_DataSaved. An extension that is neither .csv nor .xml does nothing.
        /// </summary>
        private void SaveMessagesAsync(string FileName, string FileType)
        {
            if (FileType.ToLower() == ".csv")
            {
                FileHelper helper = new FileHelper();
                helper.TraceMessages = BuildMessagesFromListView();
                helper.Path = FileName;
                helper.DataSaved += new FileHelper.DataSavedEventHandler(FileHelper_DataSaved);
                ThreadStart start = new ThreadStart(helper.SaveListToCSV);
                Thread thread = new Thread(start);
                thread.Start();
            }
            else if (FileType.ToLower() == ".xml")
            {
                FileHelper helper = new FileHelper();
                helper.TraceMessages = BuildMessagesFromListView();
                helper.Path = FileName;
                helper.DataSaved += new FileHelper.DataSavedEventHandler(FileHelper_DataSaved);
                ThreadStart start = new ThreadStart(helper.SaveListToXML);
                Thread thread = new Thread(start);
                thread.Start();
            }
        }

        /// <summary>
        /// Same as SaveMessagesAsync, but the dialog and the write both run on the calling thread,
        /// which waits until the file is written.
        /// </summary>
        private void SaveMessagesSync()
        {
            string FileName = null;
            string FileType = null;

            DlgSaveFile.Filter = "Csv File(*.csv)|*.csv|Xml File(*.xml)|*.xml";
            DlgSaveFile.FilterIndex = 1;
            DlgSaveFile.CheckPathExists = true;
            DlgSaveFile.RestoreDirectory = true;

            if (DlgSaveFile.ShowDialog() == DialogResult.OK)
            {
                FileName = DlgSaveFile.FileName;
                FileType = FileName.Substring(FileName.Length - 4);
            }

            FileHelper helper = new FileHelper();
            if (FileType.ToLower() == ".csv")
            {
                helper.TraceMessages = BuildMessagesFromListView();
                helper.Path = FileName;
                helper.SaveListToCSV();
            }
            else if (FileType.ToLower() == ".xml")
            {
                helper.TraceMessages = BuildMessagesFromListView();
                helper.Path = FileName;
                helper.SaveListToXML();
            }
            else
            {
                //File extension can be only .csv or .xml
                MessageBox.Show("File extension can be only .csv or .xml.", "Wrong file type...", MessageBoxButtons.OK, MessageBoxIcon.Error);;
            }
        }

        /// <summary>
        /// Starts a worker that reads the file and raises DataOpened once per message;
        /// FileHelper_DataOpened adds the rows on the UI thread. Other extensions do nothing.
        /// </summary>
        private void OpenMessagesAsync(string FileName, string FileType)
        {
            if (FileType.ToLower() == ".csv")
            {
                FileHelper helper = new FileHelper();
                helper.Path = FileName;
                helper.DataOpened += new FileHelper.DataOpenedEventHandler(FileHelper_DataOpened);
                ThreadStart start = new ThreadStart(helper.OpenCSV);
                Thread thread = new Thread(start);
                thread.Start();
                lblCaptureStatus.Text = "Opening Trace Messages... ";
    
            }
            else if (FileType.ToLower() == ".xml")
            {
                FileHelper helper = new FileHelper();
                helper.Path = FileName;
                helper.DataOpened += new FileHelper.DataOpenedEventHandler(FileHelper_DataOpened);
                ThreadStart start = new ThreadStart(helper.OpenXML);
                Thread thread = new Thread(start);
                thread.Start();
                lblCaptureStatus.Text = "Opening Trace Messages... ";
            }
        }

        /// <summary>
        /// Reads back every row in the list, selected or not, including the values of hidden
        /// columns, because a hidden column still holds its subitem.
        /// </summary>
        private List<TraceMessage> BuildMessagesFromListView()
        {
            List<TraceMessage> MessageList = new List<TraceMessage>();
            TraceMessage Message;
            foreach (ListViewItem item in lstViewMessages.Items)
            {
                //Item.Text contains the message id
                Message = new TraceMessage();
                Message.Id = item.Text;
                Message.DateTime = item.SubItems[1].Text;
                Message.Source = item.SubItems[2].Text;
                Message.EventType = item.SubItems[3].Text;
                Message.Message = item.SubItems[4].Text;
                Message.Callstack = item.SubItems[5].Text;
                Message.LogicalOperationStack = item.SubItems[6].Text;
                Message.ProcessId = item.SubItems[7].Text;
                Message.ThreadId = item.SubItems[8].Text;
                Message.Timestamp = item.SubItems[9].Text;

                MessageList.Add(Message);
            }
            return MessageList;
        }

        /// <summary>
        /// Uses a new FileHelper for each message and writes it on the calling thread, which is the
        /// UI thread when called from Collector_DataReceived. A type other than .csv or .xml writes
        /// nothing.
        /// </summary>
        private void LogMessageToFile(string FileName, string FileType, TraceMessage Message)
        {
            FileHelper helper = new FileHelper();
            if (FileType.ToLower() == ".csv")
            {
                helper.TraceMessage = Message;
                helper.Path = FileName;
                helper.LogMessageToCSV();
            }
            else if (FileType.ToLower() == ".xml")
            {
                helper.TraceMessage = Message;
                helper.Path = FileName;
                helper.LogMessageToXML();
            }
        }

        /// <summary>
        /// Resetting the counter together with the rows keeps the empty-list checks in Save, Clear
        /// and Open correct.
        /// </summary>
        private void ClearMessageList()
        {
            lstViewMessages.Items.Clear();
            MessageCounter = 0;
        }

        /// <summary>
        /// Uses the same size formula as CreateListViewColumns. Column widths are left as they are,
        /// so the Message column does not grow with the form.
        /// </summary>
        private void TraceView_Resize(object sender, EventArgs e)
        {
            lstViewMessages.Height = this.Height - statusBar.Height - (2 * menuStrip1.Height) - 3;
            lstViewMessages.Width = this.Width - 10;
        }

        #endregion

        /// <summary>
        /// The new port is used on the next Start Capture; this menu item is disabled while a
        /// capture runs.
        /// </summary>
        private void chaToolStripChangePort_Click(object sender, EventArgs e)
        {
            PortDlg dlg = new PortDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _Port = dlg.Port;
            }
        }

   }
}
