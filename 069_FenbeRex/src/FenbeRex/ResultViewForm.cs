/*
 * A window that lists distance relay elements in a grid beside an R-X graph, with sliders for
 * fault location and fault resistance. SetRelayRecords fills the grid's DataTable on its first
 * call and updates it on later calls. It also pushes each record into the matching relay on the
 * graph, then calls SetRelayPlot, which gets curve data from the fault calculator when needed and
 * turns the plot on or off. Slider scrolls refresh the read-only text boxes and send both values
 * to the fault calculator, and releasing a slider snaps it to its rounded value. LinkGraphElements
 * places branch impedances along a path of graph elements. m_graph must be attached before any
 * method that calls FindElement on it.
 */
using RenvaRex;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.GridHelperClasses;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace FenbeRex
{
    public partial class ResultViewForm : System.Windows.Forms.Form
	{
		#region Private Fields

#endregion

        private GridExcelFilter m_excelFilter = new Syncfusion.GridHelperClasses.GridExcelFilter();

        /// <summary>
        /// Hosted inside m_RXPanelCtrl; stays null until AttachGraph gets an RxcGraph, which is why
        /// the panel event handlers check it.
        /// </summary>
        private RxcGraph m_graph;

        private IOneLineHost m_elementModel;
		private IAppHost m_busModel;
		/// <summary>
		/// Gives branch impedances and relay curve data, and receives sliding-fault updates; the
		/// slider and plot paths check it for null before use.
		/// </summary>
		private IRelayPlotProvider m_faultCalculator;

		private FaultInfo m_faultInfo;

		/// <summary>
		/// The list last passed to SetRelayRecords, holding RelayRecord items; the Plot checkbox
		/// handler searches it for a relay's plot key.
		/// </summary>
		private System.Collections.ArrayList m_relayRecords;

		/// <summary>
		/// Rounds the location slider value; a value equal to its Maximum skips rounding.
		/// </summary>
		private ParameterRange m_locationRange;

		/// <summary>
		/// Rounds the resistance in ohms; a value equal to its Maximum skips rounding.
		/// </summary>
		private ParameterRange m_resistanceRange;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel m_RXPanelCtrl;
		private System.Windows.Forms.ToolStrip m_toolStripRXPlot;
		private System.Windows.Forms.ToolStripButton m_AddFwdRevBranchBTN;
		private System.Windows.Forms.ToolStripButton m_ZoomToNewWindowBTN;
		private System.Windows.Forms.ToolStripButton m_ImpedanceDiffBTN;
		private System.Windows.Forms.ToolStripButton m_CrosshairBTN;
		private System.Windows.Forms.ToolStripButton m_PlotOptionsBTN;
		private System.Windows.Forms.ToolStripButton m_AlertViewBTN;
		private System.Windows.Forms.ToolStripButton m_AutoRunBTN;

		private Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl m_ProtectEleGrid;
		private System.Windows.Forms.Panel panelSliders;
		private System.Windows.Forms.TextBox textBoxResistance;
		private System.Windows.Forms.TextBox textBoxLocation;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Stores resistance in hundredths of an ohm as an integer, so 0.01 ohm steps fit a
		/// TrackBar.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarFaultResistance100;
		private System.Windows.Forms.TrackBar trackBarFaultLocation;

        #region Constructors

        /// <summary>
        /// Builds the controls only; the graph, hosts, ranges and fault info are not set here.
        /// </summary>
        public ResultViewForm()
		{
			InitializeComponent();
		}

        #endregion

		#region Protected Methods and Overloads

		/// <summary>
		/// Does nothing unless the formatter is an RxcGraph. The graph is sized to the panel before
		/// it is added, and OnRxPanelResize keeps the two in step afterwards.
		/// </summary>
		private void AttachGraph(ValueFormatter formatter)
		{
			RxcGraph graph = formatter as RxcGraph;

			if (graph != null)
			{
				m_graph = graph;
                m_graph.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                m_graph.SetPlotSize(m_RXPanelCtrl.Size);
				m_RXPanelCtrl.Controls.Add(m_graph);
			}
		}

		/// <summary>
		/// Event handler that uses a custom sort implementation to order values.
		/// </summary>
		private void OnSortColumnsChanged(object sender, Syncfusion.Collections.ListPropertyChangedEventArgs e)
		{
			Syncfusion.Grouping.SortColumnDescriptor sortColumnDescriptor = e.Item as Syncfusion.Grouping.SortColumnDescriptor;
			// Only sort columns being added get the comparer; removals and other changes are
			// ignored.
			if (e.Action == Syncfusion.Collections.ListPropertyChangedType.Add && sortColumnDescriptor != null)
				sortColumnDescriptor.Comparer = new RenvaRex.CDalvivanLessThanComparer();
		}

		#endregion

        private void OnCrosshairClick(object sender, EventArgs e)
        {
        }

        private void OnAddFwdRevBranchClick(object sender, System.EventArgs e)
		{
            // Fills the editor with four fixed branch rows and four fixed relay rows before
            // showing it.
            BranchRelayAppendEditor dialog = new BranchRelayAppendEditor();
            dialog.AddBranchRow(true, true, "L2", "B", "C", "Forward");
            dialog.AddBranchRow(true, false, "L3", "D", "E", "Backward");
            dialog.AddBranchRow(false, true, "L4", "F", "G", "Forward");
            dialog.AddBranchRow(false, false, "L5", "H", "J", "Forward");

            dialog.AddRelayRow(true, true, "Relay1", "Bus1");
            dialog.AddRelayRow(true, false, "Relay2", "Bus2");
            dialog.AddRelayRow(false, true, "Relay3", "Bus3");
            dialog.AddRelayRow(false, false, "Relay4", "Bus4");

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                bool rough;
                bool reverse;
                string line;
                string topUpstreamRelay;
                string bottomUpstreamRelay;
                string leftUpstreamRelay;
                string rightUpstreamRelay;

                int i = 0;
                while (dialog.TryGetBranchRow(i, out rough, out reverse, out line, out topUpstreamRelay, out bottomUpstreamRelay, out leftUpstreamRelay))
                {
                    ++i;
                }

                i = 0;
                while (dialog.TryGetRelayRow(i, out rough, out reverse, out line, out rightUpstreamRelay))
                {
                    ++i;
                }
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // whatever button closed it.
            dialog.Dispose();
		}

        private void OnZoomToNewWindowClick(object sender, EventArgs e)
        {
        }

        private void OnImpedanceDiffClick(object sender, EventArgs e)
		{
		}

        private void OnPlotOptionsClick(object sender, System.EventArgs e)
        {
        }

        private void OnAlertViewClick(object sender, System.EventArgs e)
        {
        }

        private void OnAutoRunClick(object sender, System.EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.SpecialName]
		public IOneLineHost GetElementModel()
		{
			return m_elementModel;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public IAppHost GetBusModel()
		{
			return m_busModel;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public IRelayPlotProvider GetFaultCalculator()
		{
			return m_faultCalculator;
		}

        /// <summary>
        /// Keeps the plot size equal to the panel size; before a graph is attached, resizes are
        /// ignored.
        /// </summary>
        private void OnRxPanelResize(object sender, System.EventArgs e)
        {
            if (m_graph != null)
            {
                m_graph.SetPlotSize(m_RXPanelCtrl.Size);
            }
        }

        /// <summary>
        /// Forces a repaint of the graph whenever the panel lays out its children.
        /// </summary>
        private void OnRxPanelLayout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            if (m_graph != null)
            {
                m_graph.Invalidate();
            }
        }

		/// <summary>
		/// Always stores the list; an empty list leaves the grid and graph unchanged. On the first
		/// non-empty call the grid has no DataSource, so a table is built; later calls update that
		/// table in place.
		/// </summary>
		public void SetRelayRecords(System.Collections.ArrayList records)
		{
            m_relayRecords = records;

            if (0 < records.Count)
            {
                if (m_ProtectEleGrid.DataSource == null)
                {
                    System.Data.DataTable table = new System.Data.DataTable("TheDataTable");

                    // Column order matters: the row indices 0 to 4 below and the grid's column
                    // mapping names both rely on these names and positions.
                    System.Data.DataColumn[] cols = new System.Data.DataColumn[] { 
                        new System.Data.DataColumn("RelayIdColumn", typeof(string)), 
                        new System.Data.DataColumn("ElementColumn", typeof(string)), 
                        new System.Data.DataColumn("StateColumn", typeof(int)), 
                        new System.Data.DataColumn("PlotColumn", typeof(bool)), 
                        new System.Data.DataColumn("DBID", typeof(RenvaRex.DBID)) };

                    table.Columns.AddRange(cols);

                    foreach (RelayRecord record in records)
                    {
                        System.Data.DataRow row = table.NewRow();
                        // The table has five columns, so this holds for every new row.
                        if (4 < row.ItemArray.Length)
                        {
                            row[0] = record.RelayId;
                            row[1] = record.ElementName;
                            row[2] = record.State;
                            // The Plot checkbox starts checked only for State 1; any other state,
                            // such as 0 or 2, leaves it clear.
                            row[3] = record.State == 1;
                            row[4] = record.RelayDbId;
                            table.Rows.Add(row);
                        }

                        // The sub-element is created on the relay found by this record's DBID,
                        // then SetRelayPlot shows or hides it to match the checkbox.
                        LorraTix.CUniversalRelay r = m_graph.FindElement(record.RelayDbId) as LorraTix.CUniversalRelay;

                        r.GetDistanceRelay().CreateSubElement(record);

                        this.SetRelayPlot(record.RelayDbId, record.PlotKey, record.State == 1);
                    }
                    // Set only after all rows are added; once set, later calls take the update
                    // branch.
                    m_ProtectEleGrid.DataSource = table;
                }
                else
                {
                    System.Data.DataTable table = m_ProtectEleGrid.DataSource as System.Data.DataTable;
                    {
                        int j = 0;
                        // Records are matched to rows by position: record j updates row j only if
                        // the relay id and element name there still match it, and otherwise the
                        // row is left as it was.
                        foreach (RelayRecord record in records)
                        {
                            System.Data.DataRow row = table.Rows[j];
                            if (4 < row.ItemArray.Length && row[0].ToString() == record.RelayId && row[1].ToString() == record.ElementName)
                            {
                                // Only the state, plot flag and DBID are rewritten; the id and
                                // element text stay as built.
                                row[2] = record.State;
                                row[3] = record.State == 1;
                                row[4] = record.RelayDbId;

                                LorraTix.CUniversalRelay r = m_graph.FindElement(record.RelayDbId) as LorraTix.CUniversalRelay;

                                r.GetDistanceRelay().UpdateSubElement(record);
                                this.SetRelayPlot(record.RelayDbId, record.PlotKey, record.State == 1);
                            }
                            ++j;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the ids in order, skipping ids not found on the graph and elements that are
        /// neither branch nor bus. Each branch runs from the offset sizeF to sizeF plus its
        /// impedance. The offset carries over only across a bus and resets when two branches are
        /// adjacent. Example: branch A (1,2), a bus, then branch B (3,1) gives A from (0,0) to
        /// (1,2) and B from (1,2) to (4,3); without the bus, B would run from (0,0) to (3,1).
        /// </summary>
        public void LinkGraphElements(System.Collections.Generic.List<RenvaRex.DBID> dbids)
        {
            System.Drawing.SizeF sizeF = System.Drawing.SizeF.Empty;
            IBranchElement previousBranch = null;
            LorraTix.CBus bus = null;

            foreach (RenvaRex.DBID dbid in dbids)
            {
                LorraTix.CGraphElement cge = m_graph.FindElement(dbid);

                if (cge != null)
                {
                    if (cge is IBranchElement)
                    {
                        IBranchElement branch = cge as IBranchElement;
                        if (branch != null)
                        {
                            if (previousBranch != null)
                            {
                                // Two branches in a row: the new branch starts at the origin
                                // rather than at the previous branch's end.
                                sizeF = System.Drawing.SizeF.Empty;
                            }
                            else if (bus != null)
                            {
                                // A bus came before this branch, so the branch starts from that
                                // bus and keeps the offset reached there.
                                branch.SetFromBus(bus);
                            }

                            System.Drawing.PointF pf = System.Drawing.PointF.Add(m_faultCalculator.GetBranchImpedance(cge.DBID), sizeF);
                            branch.SetImpedance(sizeF.ToPointF(), pf);
                            sizeF = new System.Drawing.SizeF(pf);
                            previousBranch = branch;
                            bus = null;
                        }
                    }
                    else if (cge is LorraTix.CBus)
                    {
                        if (previousBranch != null)
                        {
                            // The bus closes the preceding branch as its to-bus, and clearing
                            // previousBranch lets the next branch start from this bus.
                            previousBranch.SetToBus(cge);
                        }
                        bus = cge as LorraTix.CBus;
                        previousBranch = null;
                    }
                }
            }
        }

        /// <summary>
        /// Only Plot column edits matter. The plot key is taken from the first record whose DBID is
        /// the same object as the one stored in the row; with no match the label stays empty.
        /// </summary>
        private void OnProtectEleGridRecordValueChanged(object sender, Syncfusion.Grouping.RecordValueChangedEventArgs e)
        {
            if (e.Column == "PlotColumn")
            {
                string label = string.Empty;

                RenvaRex.DBID relayDBID = (RenvaRex.DBID)e.Record.GetValue("DBID");
                
                foreach (RelayRecord item in m_relayRecords)
                {
                    if (object.ReferenceEquals(item.RelayDbId, relayDBID))
                    {
                        label = item.PlotKey;
                        break;
                    }
                }

                bool plot = (bool)e.Record.GetValue("PlotColumn");
          
                this.SetRelayPlot(relayDBID, label, plot);
            }
        }

        /// <summary>
        /// Does nothing if the id is not a relay on the graph. Curve data is fetched only when
        /// plotting is turned on and the relay reports it still needs data for the label, so
        /// turning a plot off never fetches. The enable flag is set and the graph redrawn even
        /// without a fault calculator.
        /// </summary>
        public void SetRelayPlot(RenvaRex.DBID dbid, string label, bool plot)
        {
            LorraTix.CUniversalRelay relay = m_graph.FindElement(dbid) as LorraTix.CUniversalRelay;
            if (relay != null)
            {
                if (m_faultCalculator != null)
                {
                    if (plot && relay.GetDistanceRelay().NeedsCharacteristicData(label))
                    {
                        System.Collections.ArrayList curve = new System.Collections.ArrayList();
                        System.Collections.ArrayList symbols = new System.Collections.ArrayList();
                        m_faultCalculator.GetRelayPlotData(dbid, label, ref curve, ref symbols);
                        relay.GetDistanceRelay().SetCharacteristicData(label, curve, symbols);
                    }
                }

                relay.GetDistanceRelay().SetEnable(label, plot);

                m_graph.RedrawGraph();
            }
        }

        public void UpdateLocationText()
        {
            // The percent is shown as a whole number, e.g. 37%.
            textBoxLocation.Text = string.Format("{0}%", (int)GetLocationPercent());
        }

        /// <summary>
        /// At the range maximum the raw slider value is returned unrounded; any other value goes
        /// through ParameterRange.Round. The slider maximum is set to 100.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
		public int GetLocationPercent()
		{
			if(this.trackBarFaultLocation.Value == (int)m_locationRange.Maximum)
			{
				return this.trackBarFaultLocation.Value;
			}
			return (int)m_locationRange.Round(this.trackBarFaultLocation.Value);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetLocationPercent(int value)
		{
			// Mirrors GetLocationPercent: the maximum is written as is, and anything else is
			// rounded first.
			if(value == (int)m_locationRange.Maximum)
			{
				trackBarFaultLocation.Value = value;
			}
			else
			{
				trackBarFaultLocation.Value = (int)m_locationRange.Round(value);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public float GetResistance()
		{
			// The slider holds resistance times 100; dividing by 100 keeps the fraction, so 1275
			// gives 12.75 before rounding.
			float val = trackBarFaultResistance100.Value / 100f;
			// The bypass applies when val equals Maximum truncated to an int; e.g. with Maximum
			// 50, slider value 5000 gives 50 returned unrounded.
			if(val == (int)m_resistanceRange.Maximum)
			{
				return val;
			}

			return m_resistanceRange.Round(val);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetResistance(float value)
		{
			if(value == m_resistanceRange.Maximum)
			{
				// Stored back in hundredths; e.g. 12.75 ohm becomes 1275, and the int cast drops
				// any remaining fraction.
				trackBarFaultResistance100.Value = (int)(value * 100);
			}
			else
			{
				trackBarFaultResistance100.Value = (int)(m_resistanceRange.Round(value) * 100);
			}
		}

		private void OnLocationScroll(object sender, System.EventArgs e)
		{
			UpdateLocationText();

			if (m_faultCalculator != null)
			{
				// Location and resistance are always sent together, so a change on either slider
				// reports both current values; m_faultInfo must be set once a calculator is
				// present.
				m_faultCalculator.SetSlidingFaultInfo(m_faultInfo.FaultBusId, GetLocationPercent(), GetResistance());
			}
		}

		public void UpdateResistanceText()
		{
			// The resource string is a format with the resistance as argument 0.
			textBoxResistance.Text = string.Format(ResourceText.GetText("LordelinGr_0_ohm"), GetResistance());
		}

		private void OnResistanceScroll(object sender, System.EventArgs e)
		{
			this.UpdateResistanceText();
			if (m_faultCalculator != null)
			{
				m_faultCalculator.SetSlidingFaultInfo(m_faultInfo.FaultBusId, GetLocationPercent(), GetResistance());
			}
		}

		private void OnLocationMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// On release, writing back the rounded value snaps the thumb to a step that
			// ParameterRange accepts.
			SetLocationPercent(GetLocationPercent());
		}

		private void OnResistanceMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Same snapping for resistance, going through hundredths of an ohm.
			SetResistance(GetResistance());
		}

		/// <summary>
		/// Disposes designer components when called from Dispose(), then lets the base class
		/// release the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: sliders along the top, the grid on the left, and the toolbar above the
		/// R-X panel on the right. The grid's four column mapping names must match the DataTable
		/// names built in SetRelayRecords, and the DBID column gets no descriptor. The location
		/// slider is capped at 100.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultViewForm));
			Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor m_ProtectEleGrid_AddFwdRevBranchBTN_Fcn = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
			Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor m_ProtectEleGrid_ZoomToNewWindowBTN_Fcn = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
			Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor m_ProtectEleGrid_Instructions_Fcn = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
			Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor m_ProtectEleGrid_Flags_Fcn = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
			this.m_RXPanelCtrl = new System.Windows.Forms.Panel();
			this.m_toolStripRXPlot = new System.Windows.Forms.ToolStrip();
			this.m_AddFwdRevBranchBTN = new System.Windows.Forms.ToolStripButton();
			this.m_ZoomToNewWindowBTN = new System.Windows.Forms.ToolStripButton();
			this.m_ImpedanceDiffBTN = new System.Windows.Forms.ToolStripButton();
			this.m_CrosshairBTN = new System.Windows.Forms.ToolStripButton();
			this.m_PlotOptionsBTN = new System.Windows.Forms.ToolStripButton();
			this.m_AlertViewBTN = new System.Windows.Forms.ToolStripButton();
			this.m_AutoRunBTN = new System.Windows.Forms.ToolStripButton();
			this.m_ProtectEleGrid = new Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl();
			this.panelSliders = new System.Windows.Forms.Panel();
			this.trackBarFaultResistance100 = new System.Windows.Forms.TrackBar();
			this.trackBarFaultLocation = new System.Windows.Forms.TrackBar();
			this.textBoxResistance = new System.Windows.Forms.TextBox();
			this.textBoxLocation = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.m_toolStripRXPlot.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ProtectEleGrid)).BeginInit();
			this.panelSliders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFaultResistance100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFaultLocation)).BeginInit();
			this.SuspendLayout();
			// 
			// m_RXPanelCtrl
			// 
			this.m_RXPanelCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_RXPanelCtrl.BackColor = System.Drawing.Color.White;
			this.m_RXPanelCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_RXPanelCtrl.Location = new System.Drawing.Point(433, 206);
			this.m_RXPanelCtrl.Name = "RXPanel";
			this.m_RXPanelCtrl.Size = new System.Drawing.Size(373, 394);
			this.m_RXPanelCtrl.TabIndex = 1;
			this.m_RXPanelCtrl.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnRxPanelLayout);
			this.m_RXPanelCtrl.Resize += new System.EventHandler(this.OnRxPanelResize);
			// 
			// m_toolStripRXPlot
			// 
			this.m_toolStripRXPlot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_toolStripRXPlot.AutoSize = false;
			this.m_toolStripRXPlot.CanOverflow = false;
			this.m_toolStripRXPlot.Dock = System.Windows.Forms.DockStyle.None;
			this.m_toolStripRXPlot.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolStripRXPlot.ImageScalingSize = new System.Drawing.Size(25, 25);
			this.m_toolStripRXPlot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_AddFwdRevBranchBTN,
            this.m_ZoomToNewWindowBTN,
            this.m_ImpedanceDiffBTN,
            this.m_CrosshairBTN,
            this.m_PlotOptionsBTN,
            this.m_AlertViewBTN,
            this.m_AutoRunBTN});
			this.m_toolStripRXPlot.Location = new System.Drawing.Point(433, 161);
			this.m_toolStripRXPlot.Name = "ToolStrip";
			this.m_toolStripRXPlot.Size = new System.Drawing.Size(373, 42);
			this.m_toolStripRXPlot.TabIndex = 2;
			// 
			// m_AddFwdRevBranchBTN
			// 
			this.m_AddFwdRevBranchBTN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_AddFwdRevBranchBTN.Image = ((System.Drawing.Image)(resources.GetObject("AddFwdRevBranchBTN.Image")));
			this.m_AddFwdRevBranchBTN.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_AddFwdRevBranchBTN.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_AddFwdRevBranchBTN.Name = "AddFwdRevBranchBTN";
			this.m_AddFwdRevBranchBTN.Size = new System.Drawing.Size(39, 39);
			this.m_AddFwdRevBranchBTN.Text = "toolStripButton1";
			this.m_AddFwdRevBranchBTN.ToolTipText = "AddFwdRevBranchBTN";
			this.m_AddFwdRevBranchBTN.Click += new System.EventHandler(this.OnAddFwdRevBranchClick);
			// 
			// m_ZoomToNewWindowBTN
			// 
			this.m_ZoomToNewWindowBTN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_ZoomToNewWindowBTN.Image = ((System.Drawing.Image)(resources.GetObject("ZoomToNewWindowBTN.Image")));
			this.m_ZoomToNewWindowBTN.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_ZoomToNewWindowBTN.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_ZoomToNewWindowBTN.Name = "ZoomToNewWindowBTN";
			this.m_ZoomToNewWindowBTN.Size = new System.Drawing.Size(39, 39);
			this.m_ZoomToNewWindowBTN.Text = "toolStripButton2";
			this.m_ZoomToNewWindowBTN.ToolTipText = "ZoomToNewWindowBTN";
			this.m_ZoomToNewWindowBTN.Click += new System.EventHandler(this.OnZoomToNewWindowClick);
			// 
			// m_ImpedanceDiffBTN
			// 
			this.m_ImpedanceDiffBTN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_ImpedanceDiffBTN.Image = ((System.Drawing.Image)(resources.GetObject("ImpedanceDiffBTN.Image")));
			this.m_ImpedanceDiffBTN.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_ImpedanceDiffBTN.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_ImpedanceDiffBTN.Name = "ImpedanceDiffBTN";
			this.m_ImpedanceDiffBTN.Size = new System.Drawing.Size(39, 39);
			this.m_ImpedanceDiffBTN.Text = "toolStripButton3";
			this.m_ImpedanceDiffBTN.ToolTipText = "ImpedanceDiffBTN";
			this.m_ImpedanceDiffBTN.Visible = false;
			this.m_ImpedanceDiffBTN.Click += new System.EventHandler(this.OnImpedanceDiffClick);
			// 
			// m_CrosshairBTN
			// 
			this.m_CrosshairBTN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_CrosshairBTN.Image = ((System.Drawing.Image)(resources.GetObject("CrosshairBTN.Image")));
			this.m_CrosshairBTN.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_CrosshairBTN.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_CrosshairBTN.Name = "CrosshairBTN";
			this.m_CrosshairBTN.Size = new System.Drawing.Size(39, 39);
			this.m_CrosshairBTN.Text = "toolStripButton4";
			this.m_CrosshairBTN.ToolTipText = "CrosshairBTN";
			this.m_CrosshairBTN.Visible = false;
			this.m_CrosshairBTN.Click += new System.EventHandler(this.OnCrosshairClick);
			// 
			// m_PlotOptionsBTN
			// 
			this.m_PlotOptionsBTN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_PlotOptionsBTN.Image = ((System.Drawing.Image)(resources.GetObject("PlotOptionsBTN.Image")));
			this.m_PlotOptionsBTN.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_PlotOptionsBTN.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_PlotOptionsBTN.Name = "PlotOptionsBTN";
			this.m_PlotOptionsBTN.Size = new System.Drawing.Size(39, 39);
			this.m_PlotOptionsBTN.Text = "toolStripButton7";
			this.m_PlotOptionsBTN.ToolTipText = "PlotOptionsBTN";
			this.m_PlotOptionsBTN.Click += new System.EventHandler(this.OnPlotOptionsClick);
			// 
			// m_AlertViewBTN
			// 
			this.m_AlertViewBTN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_AlertViewBTN.Image = ((System.Drawing.Image)(resources.GetObject("AlertViewBTN.Image")));
			this.m_AlertViewBTN.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_AlertViewBTN.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_AlertViewBTN.Name = "AlertViewBTN";
			this.m_AlertViewBTN.Size = new System.Drawing.Size(39, 39);
			this.m_AlertViewBTN.Text = "toolStripButton5";
			this.m_AlertViewBTN.ToolTipText = "R-X Plot Alert / Messages";
			this.m_AlertViewBTN.Click += new System.EventHandler(this.OnAlertViewClick);
			// 
			// m_AutoRunBTN
			// 
			this.m_AutoRunBTN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_AutoRunBTN.Image = ((System.Drawing.Image)(resources.GetObject("AutoRunBTN.Image")));
			this.m_AutoRunBTN.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_AutoRunBTN.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_AutoRunBTN.Name = "AutoRunBTN";
			this.m_AutoRunBTN.Size = new System.Drawing.Size(39, 39);
			this.m_AutoRunBTN.Text = "toolStripButton6";
			this.m_AutoRunBTN.ToolTipText = "AutoRunBTN";
			this.m_AutoRunBTN.Click += new System.EventHandler(this.OnAutoRunClick);
			// 
			// m_ProtectEleGrid
			// 
			this.m_ProtectEleGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left)));
			this.m_ProtectEleGrid.BackColor = System.Drawing.SystemColors.Window;
			this.m_ProtectEleGrid.Location = new System.Drawing.Point(12, 161);
			this.m_ProtectEleGrid.Name = "m_ProtectEleGrid";
			this.m_ProtectEleGrid.Size = new System.Drawing.Size(415, 439);
			this.m_ProtectEleGrid.TabIndex = 0;
			this.m_ProtectEleGrid.TableDescriptor.AllowNew = false;
			this.m_ProtectEleGrid.TableDescriptor.AllowRemove = false;
			m_ProtectEleGrid_AddFwdRevBranchBTN_Fcn.AllowFilter = true;
			m_ProtectEleGrid_AddFwdRevBranchBTN_Fcn.AllowGroupByColumn = false;
			m_ProtectEleGrid_AddFwdRevBranchBTN_Fcn.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			m_ProtectEleGrid_AddFwdRevBranchBTN_Fcn.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			m_ProtectEleGrid_AddFwdRevBranchBTN_Fcn.HeaderImage = null;
			m_ProtectEleGrid_AddFwdRevBranchBTN_Fcn.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
			m_ProtectEleGrid_AddFwdRevBranchBTN_Fcn.HeaderText = "Relay ID";
			m_ProtectEleGrid_AddFwdRevBranchBTN_Fcn.MappingName = "RelayIdColumn";
			m_ProtectEleGrid_AddFwdRevBranchBTN_Fcn.Name = "RelayIdColumn";
			m_ProtectEleGrid_AddFwdRevBranchBTN_Fcn.SerializedImageArray = "";
			m_ProtectEleGrid_AddFwdRevBranchBTN_Fcn.Width = 85;
			m_ProtectEleGrid_ZoomToNewWindowBTN_Fcn.AllowGroupByColumn = false;
			m_ProtectEleGrid_ZoomToNewWindowBTN_Fcn.AllowSort = false;
			m_ProtectEleGrid_ZoomToNewWindowBTN_Fcn.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			m_ProtectEleGrid_ZoomToNewWindowBTN_Fcn.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			m_ProtectEleGrid_ZoomToNewWindowBTN_Fcn.HeaderImage = null;
			m_ProtectEleGrid_ZoomToNewWindowBTN_Fcn.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
			m_ProtectEleGrid_ZoomToNewWindowBTN_Fcn.HeaderText = "Distance Protection Element";
			m_ProtectEleGrid_ZoomToNewWindowBTN_Fcn.MappingName = "ElementColumn";
			m_ProtectEleGrid_ZoomToNewWindowBTN_Fcn.Name = "ElementColumn";
			m_ProtectEleGrid_ZoomToNewWindowBTN_Fcn.SerializedImageArray = "";
			m_ProtectEleGrid_ZoomToNewWindowBTN_Fcn.Width = 200;
			m_ProtectEleGrid_Instructions_Fcn.AllowGroupByColumn = false;
			m_ProtectEleGrid_Instructions_Fcn.AllowSort = false;
			m_ProtectEleGrid_Instructions_Fcn.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			m_ProtectEleGrid_Instructions_Fcn.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			m_ProtectEleGrid_Instructions_Fcn.HeaderImage = null;
			m_ProtectEleGrid_Instructions_Fcn.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
			m_ProtectEleGrid_Instructions_Fcn.HeaderText = "State";
			m_ProtectEleGrid_Instructions_Fcn.MappingName = "StateColumn";
			m_ProtectEleGrid_Instructions_Fcn.Name = "StateColumn";
			m_ProtectEleGrid_Instructions_Fcn.SerializedImageArray = "";
			m_ProtectEleGrid_Instructions_Fcn.Width = 37;

			m_ProtectEleGrid_Flags_Fcn.AllowGroupByColumn = false;
			m_ProtectEleGrid_Flags_Fcn.AllowSort = false;
			m_ProtectEleGrid_Flags_Fcn.Appearance.AnyRecordFieldCell.CellType = "CheckBox";
			m_ProtectEleGrid_Flags_Fcn.Appearance.AnyRecordFieldCell.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			m_ProtectEleGrid_Flags_Fcn.Appearance.AnyRecordFieldCell.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			m_ProtectEleGrid_Flags_Fcn.HeaderImage = null;
			m_ProtectEleGrid_Flags_Fcn.HeaderImageAlignment = Syncfusion.Windows.Forms.Grid.Grouping.HeaderImageAlignment.Left;
			m_ProtectEleGrid_Flags_Fcn.HeaderText = "Plot";
			m_ProtectEleGrid_Flags_Fcn.MappingName = "PlotColumn";
			m_ProtectEleGrid_Flags_Fcn.Name = "PlotColumn";
			m_ProtectEleGrid_Flags_Fcn.SerializedImageArray = "";
			m_ProtectEleGrid_Flags_Fcn.Width = 27;

			this.m_ProtectEleGrid.TableDescriptor.Columns.AddRange(new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor[] {
            m_ProtectEleGrid_AddFwdRevBranchBTN_Fcn,
            m_ProtectEleGrid_ZoomToNewWindowBTN_Fcn,
            m_ProtectEleGrid_Instructions_Fcn,
            m_ProtectEleGrid_Flags_Fcn});
			this.m_ProtectEleGrid.TableOptions.RowHeaderWidth = 1;
			this.m_ProtectEleGrid.TableOptions.ShowRowHeader = false;
			this.m_ProtectEleGrid.TableOptions.ShowTableIndent = false;
			this.m_ProtectEleGrid.TopLevelGroupOptions.ShowCaption = false;
			this.m_ProtectEleGrid.TopLevelGroupOptions.ShowFilterBar = false;
			this.m_ProtectEleGrid.VersionInfo = "11.104.0.21";
			this.m_ProtectEleGrid.RecordValueChanged += new Syncfusion.Grouping.RecordValueChangedEventHandler(this.OnProtectEleGridRecordValueChanged);

			// 
			// panelSliders
			// 
			this.panelSliders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panelSliders.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSliders.Controls.Add(this.trackBarFaultResistance100);
			this.panelSliders.Controls.Add(this.trackBarFaultLocation);
			this.panelSliders.Controls.Add(this.textBoxResistance);
			this.panelSliders.Controls.Add(this.textBoxLocation);
			this.panelSliders.Controls.Add(this.label2);
			this.panelSliders.Controls.Add(this.label1);
			this.panelSliders.Location = new System.Drawing.Point(12, 12);
			this.panelSliders.Name = "panelSliders";
			this.panelSliders.Size = new System.Drawing.Size(794, 143);
			this.panelSliders.TabIndex = 3;
			// 
			// trackBarFaultResistance100
			// 
			this.trackBarFaultResistance100.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.trackBarFaultResistance100.LargeChange = 1;
			this.trackBarFaultResistance100.Location = new System.Drawing.Point(64, 97);
			this.trackBarFaultResistance100.Name = "trackBarFaultResistance100";
			this.trackBarFaultResistance100.Size = new System.Drawing.Size(666, 45);
			this.trackBarFaultResistance100.TabIndex = 4;
			this.trackBarFaultResistance100.Scroll += new System.EventHandler(this.OnResistanceScroll);
			this.trackBarFaultResistance100.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnResistanceMouseUp);
			// 
			// trackBarFaultLocation
			// 
			this.trackBarFaultLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.trackBarFaultLocation.LargeChange = 1;
			this.trackBarFaultLocation.Location = new System.Drawing.Point(64, 31);
			this.trackBarFaultLocation.Maximum = 100;
			this.trackBarFaultLocation.Name = "trackBarFaultLocation";
			this.trackBarFaultLocation.Size = new System.Drawing.Size(666, 45);
			this.trackBarFaultLocation.TabIndex = 4;
			this.trackBarFaultLocation.Scroll += new System.EventHandler(this.OnLocationScroll);
			this.trackBarFaultLocation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnLocationMouseUp);
			// 
			// textBoxResistance
			// 
			this.textBoxResistance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxResistance.Location = new System.Drawing.Point(324, 76);
			this.textBoxResistance.MaximumSize = new System.Drawing.Size(100, 20);
			this.textBoxResistance.MinimumSize = new System.Drawing.Size(100, 20);
			this.textBoxResistance.Name = "textBoxResistance";
			this.textBoxResistance.ReadOnly = true;
			this.textBoxResistance.Size = new System.Drawing.Size(100, 20);
			this.textBoxResistance.TabIndex = 3;
			this.textBoxResistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// textBoxLocation
			// 
			this.textBoxLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxLocation.Location = new System.Drawing.Point(324, 12);
			this.textBoxLocation.MaximumSize = new System.Drawing.Size(100, 20);
			this.textBoxLocation.MinimumSize = new System.Drawing.Size(100, 20);
			this.textBoxLocation.Name = "textBoxLocation";
			this.textBoxLocation.ReadOnly = true;
			this.textBoxLocation.Size = new System.Drawing.Size(100, 20);
			this.textBoxLocation.TabIndex = 3;
			this.textBoxLocation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(61, 79);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(117, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Fault Resistance (Ohm)";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(61, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Fault Location (%)";
			// 
			// m_ActiveStarzResultView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(817, 608);
			this.Controls.Add(this.panelSliders);
			this.Controls.Add(this.m_ProtectEleGrid);
			this.Controls.Add(this.m_toolStripRXPlot);
			this.Controls.Add(this.m_RXPanelCtrl);
			this.Name = "ActiveStarzResultView";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "StarZ Result View";
			this.m_toolStripRXPlot.ResumeLayout(false);
			this.m_toolStripRXPlot.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ProtectEleGrid)).EndInit();
			this.panelSliders.ResumeLayout(false);
			this.panelSliders.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFaultResistance100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFaultLocation)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
