/*
 * A form that checks two database connections and lists meters in a tree grouped by area under a
 * single "All Schedules" root. From that tree it opens one schedule window per meter. When the
 * form loads, InitializeClient runs first, and InitializeTree runs only if the client survived
 * both connection checks. Double-clicking a meter or choosing its context menu item both go to one
 * handler, which picks the window type from the node's Tag and brings an already open window to
 * the front instead of opening a second one. The toolbar button opens a modal report filter dialog
 * over the same tree and client.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using ZentaRa;
using TalvaNor;
using RenvaRex;

namespace RalmeRix
{
    public class ITSView : System.Windows.Forms.Form
    {
        #region Members
        /// <summary>
        /// Rows from GetAreaList, kept in the order returned; InitializeTree depends on that order
        /// to group meters by area.
        /// </summary>
        private List<ZentaRa.AreaEntryDescriptor> m_AreaList = null;
        private ZentaRa.InterchangeClient m_DBClient = null;
        /// <summary>
        /// Open schedule windows keyed by the meter node's text; the table is also handed to each
        /// schedule window's constructor.
        /// </summary>
        private Hashtable m_ScheduleForms = new Hashtable();
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Syncfusion.Windows.Forms.Tools.TreeViewAdv treeViewAreaMeters;
        private System.Windows.Forms.ContextMenuStrip contextMenuMeter;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemOpen;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonReports;
        #endregion
        public ITSView()
        {
            InitializeComponent();
            TalvaNor.DataConsistencyAccess.GetProviderFactoryClasses();
        }
        /// <summary>
        /// Checks the RALMERIX database first and the ETSNAPSHOT database only if that succeeds. On
        /// either failure it shows the returned message, closes the form and sets m_DBClient to
        /// null, which tells ITSView_Load to skip building the tree.
        /// </summary>
        private void InitializeClient()
        {
            m_DBClient = new ZentaRa.InterchangeClient();
            string message = string.Empty;
            if (!m_DBClient.CheckConnection(TalvaNor.DATABASE_ENTITIES.RALMERIX, ref message))
            {
                MessageBox.Show(this, message, "RalmeRix - Connection error to RalmeRix database");
                this.Close();
                m_DBClient = null;
                return;
            }
            if (!m_DBClient.CheckConnection(TalvaNor.DATABASE_ENTITIES.ETSNAPSHOT, ref message))
            {
                MessageBox.Show(this, message, "RalmeRix - Connection error to ETSnapshot database");
                this.Close();
                m_DBClient = null;
            }
        }
        /// <summary>
        /// Groups consecutive rows that share an Area. For example, areas A, A, B produce two area
        /// nodes holding two meters and one meter. If the rows were A, B, A instead, a second A
        /// node would be made.
        /// </summary>
        private void InitializeTree()
        {
            m_AreaList = m_DBClient.GetAreaList();
            ArrayList areaList = new ArrayList();
            string area = string.Empty;
            string areaDescription = string.Empty;
            ArrayList nodes = new ArrayList();
            TreeNodeAdv tna;
            foreach (ZentaRa.AreaEntryDescriptor db in m_AreaList)
            {
                if (area != db.Area)
                {
                    // Area starts empty, so the first row starts a group without adding an empty
                    // area node. Nodes from rows with an empty Area are not cleared here, so they
                    // end up in the next named area's group.
                    if (0 < area.Length)
                    {
                        areaList.Add(new TreeNodeAdv(areaDescription, nodes.ToArray(typeof(TreeNodeAdv)) as TreeNodeAdv[]));
                        nodes.Clear();
                    }
                    area = db.Area;
                    areaDescription = db.AreaDescription;
                }
                tna = new TreeNodeAdv(db.MeterID);
                // The meter type stored in Tag picks the icon and later the schedule window type;
                // "G" uses image 0 and any other type uses image 1.
                tna.Tag = db.MType;
                if ("G" == db.MType)
                    tna.LeftImageIndices = new int[] { 0 };
                else
                    tna.LeftImageIndices = new int[] { 1 };
                nodes.Add(tna);
            }
            // An empty area here means no named area was ever seen, for example when GetAreaList
            // returned no rows, so the form reports this and closes.
            if (0 < area.Length)
            {
                areaList.Add(new TreeNodeAdv(areaDescription, nodes.ToArray(typeof(TreeNodeAdv)) as TreeNodeAdv[]));
                tna = new TreeNodeAdv("All Schedules", areaList.ToArray(typeof(TreeNodeAdv)) as TreeNodeAdv[]);
                treeViewAreaMeters.Nodes.Add(tna);
                tna.Expand();
            }
            else
            {
                MessageBox.Show(this, "RalmeRix - No interchange or generator tags found.");
                this.Close();
            }
        }
        /// <summary>
        /// Runs for both the tree's DoubleClick and the context menu item. Only nodes whose Tag is
        /// "I" or "G" open a window, and the root and area nodes have no Tag.
        /// </summary>
        private void menuItemMMItemOpen_Click(object sender, EventArgs e)
        {
            if (null != this.treeViewAreaMeters.SelectedNode &&
                this.treeViewAreaMeters.SelectedNode.Tag is string)
            {
                if ("I" == (string)this.treeViewAreaMeters.SelectedNode.Tag)
                {
                    // Forces any pending repaint of this form before a schedule window is found or
                    // built.
                    Update();
                    TransactionSchedule ts = null;
                    if (m_ScheduleForms.Contains(this.treeViewAreaMeters.SelectedNode.Text))
                    {
                        ts = m_ScheduleForms[this.treeViewAreaMeters.SelectedNode.Text] as TransactionSchedule;
                        ts.Activate();
                    }
                    else
                    {
                        ts = new TransactionSchedule(m_DBClient, "I", m_ScheduleForms, this.treeViewAreaMeters);
                        ts.Show(this);
                    }
                }
                else if ("G" == (string)this.treeViewAreaMeters.SelectedNode.Tag)
                {
                    Update();
                    FuelCostSchedule ts = null;
                    if (m_ScheduleForms.Contains(this.treeViewAreaMeters.SelectedNode.Text))
                    {
                        ts = m_ScheduleForms[this.treeViewAreaMeters.SelectedNode.Text] as FuelCostSchedule;
                        ts.Activate();
                    }
                    else
                    {
                        ts = new FuelCostSchedule(m_DBClient, "G", m_ScheduleForms, this.treeViewAreaMeters);
                        m_ScheduleForms[this.treeViewAreaMeters.SelectedNode.Text] = ts;
                        ts.Show(this);
                    }
                }
            }
        }

        private void contextMenuMeter_Opening(object sender, CancelEventArgs e)
        {
            // Root and area nodes carry no Tag, so the menu appears only on meter nodes.
            if (null == this.treeViewAreaMeters.SelectedNode ||
                null == this.treeViewAreaMeters.SelectedNode.Tag)
                e.Cancel = true;
        }

        private void ITSView_Load(object sender, EventArgs e)
        {
            InitializeClient();
            if (null != m_DBClient)
                InitializeTree();
        }

        private void toolStripButtonReports_Click(object sender, EventArgs e)
        {
            // The modal dialog gets the tree and client and is disposed as soon as it closes.
            TransactionFilter tf = new TransactionFilter(this.treeViewAreaMeters, m_DBClient, null, null, null);
            tf.DateTimeFormat = ZentaRa.DefaultValues.DateTimeFormat;
            tf.ShowDialog();
            tf.Dispose();
        }
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer generated code

        /// <summary>
        /// The image list keys are set in the order Generator then Interchange, matching index 0
        /// for "G" and index 1 for other types in InitializeTree.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ITSView));
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            this.treeViewAreaMeters = new Syncfusion.Windows.Forms.Tools.TreeViewAdv();
            this.contextMenuMeter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonReports = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeViewAreaMeters)).BeginInit();
            this.contextMenuMeter.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewAreaMeters
            // 
            resources.ApplyResources(this.treeViewAreaMeters, "treeViewAreaMeters");
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            this.treeViewAreaMeters.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo1)});
            this.treeViewAreaMeters.ContextMenuStrip = this.contextMenuMeter;
            this.treeViewAreaMeters.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewAreaMeters.HelpTextControl.Location = ((System.Drawing.Point)(resources.GetObject("treeViewAreaMeters.HelpTextControl.Location")));
            this.treeViewAreaMeters.HelpTextControl.Name = "helpText";
            this.treeViewAreaMeters.HelpTextControl.Size = ((System.Drawing.Size)(resources.GetObject("treeViewAreaMeters.HelpTextControl.Size")));
            this.treeViewAreaMeters.HelpTextControl.TabIndex = ((int)(resources.GetObject("treeViewAreaMeters.HelpTextControl.TabIndex")));
            this.treeViewAreaMeters.HelpTextControl.Text = resources.GetString("treeViewAreaMeters.HelpTextControl.Text");
            this.treeViewAreaMeters.LeftImageList = this.imageList1;
            this.treeViewAreaMeters.Name = "treeViewAreaMeters";
            this.treeViewAreaMeters.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.treeViewAreaMeters.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewAreaMeters.ToolTipControl.Location = ((System.Drawing.Point)(resources.GetObject("treeViewAreaMeters.ToolTipControl.Location")));
            this.treeViewAreaMeters.ToolTipControl.Name = "toolTip";
            this.treeViewAreaMeters.ToolTipControl.Size = ((System.Drawing.Size)(resources.GetObject("treeViewAreaMeters.ToolTipControl.Size")));
            this.treeViewAreaMeters.ToolTipControl.TabIndex = ((int)(resources.GetObject("treeViewAreaMeters.ToolTipControl.TabIndex")));
            this.treeViewAreaMeters.ToolTipControl.Text = resources.GetString("treeViewAreaMeters.ToolTipControl.Text");
            this.treeViewAreaMeters.DoubleClick += new System.EventHandler(this.menuItemMMItemOpen_Click);
            // 
            // contextMenuMeter
            // 
            this.contextMenuMeter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItemOpen});
            this.contextMenuMeter.Name = "contextMenuMeter";
            resources.ApplyResources(this.contextMenuMeter, "contextMenuMeter");
            this.contextMenuMeter.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuMeter_Opening);
            // 
            // contextMenuItemOpen
            // 
            this.contextMenuItemOpen.Name = "contextMenuItemOpen";
            resources.ApplyResources(this.contextMenuItemOpen, "contextMenuItemOpen");
            this.contextMenuItemOpen.Click += new System.EventHandler(this.menuItemMMItemOpen_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Generator.bmp");
            this.imageList1.Images.SetKeyName(1, "Interchange.bmp");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonReports});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonReports
            // 
            this.toolStripButtonReports.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonReports, "toolStripButtonReports");
            this.toolStripButtonReports.Name = "toolStripButtonReports";
            this.toolStripButtonReports.Click += new System.EventHandler(this.toolStripButtonReports_Click);
            // 
            // ITSView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewAreaMeters);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ITSView";
            this.Load += new System.EventHandler(this.ITSView_Load);

            ((System.ComponentModel.ISupportInitialize)(this.treeViewAreaMeters)).EndInit();
            this.contextMenuMeter.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
