/*
 * Shows a dialog for report options: two precision settings and a tree of check boxes that picks
 * which area, region and zone categories to include. The constructor builds a ReportGenerator from
 * the data mode, time range and database client, then fills the tree from its three collections.
 * Check states are set from the incoming Filter strings, which name excluded pipe-joined paths. On
 * OK, the precisions are written back to EAViewer statics and EAViewer.reportsFilter is updated
 * from the tree. The Help button and F1 both open the same help topic.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

namespace ETEAView
{
	/// <summary>
	/// Summary description for ReportsOptions.
	/// </summary>
	public class ReportsOptions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created in the constructor; this form reads only its areas, regions and zones
		/// hashtables, to build the tree.
		/// </summary>
		private ETEAView.ReportGenerator reportGenerator;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView listShowHideAreas;
		private System.Windows.Forms.Button btnOK;
		private Syncfusion.Windows.Forms.Tools.TreeViewAdv treeViewRowsList;
		private System.Windows.Forms.GroupBox groupBox1;
		private Syncfusion.Windows.Forms.Tools.IntegerTextBox txtMWPrecision;
		private Syncfusion.Windows.Forms.Tools.IntegerTextBox txtCostPrecision;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button buttonHelp;

		/// <summary>
		/// Constructor
		/// </summary>
		public ReportsOptions(DataMode dMode, DateTime fromDTime, DateTime toDTime, ZentaRa.InterchangeClient DBClient, System.Collections.Specialized.StringCollection Filter)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must come before FillAreaList, which reads the generator's collections.
			reportGenerator = new ReportGenerator(dMode, fromDTime, toDTime, DBClient);
			
			// Set after InitializeComponent, so these values replace the designer default of 2.
			// The designer limits cost to 0–3 and MW to 0–5.
			txtCostPrecision.IntegerValue= EAViewer.reportsCostPrecision;
			txtMWPrecision.IntegerValue= EAViewer.reportsMwPrecision;

			FillAreaList(Filter);
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes designer components only for an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportsOptions));
            Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.TreeNodeAdvStyleInfo();
            this.listShowHideAreas = new System.Windows.Forms.ListView();
            this.btnOK = new System.Windows.Forms.Button();
            this.treeViewRowsList = new Syncfusion.Windows.Forms.Tools.TreeViewAdv();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMWPrecision = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.txtCostPrecision = new Syncfusion.Windows.Forms.Tools.IntegerTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.treeViewRowsList)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMWPrecision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostPrecision)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listShowHideAreas
            // 
            this.listShowHideAreas.CheckBoxes = true;
            resources.ApplyResources(this.listShowHideAreas, "listShowHideAreas");
            this.listShowHideAreas.Name = "listShowHideAreas";
            this.listShowHideAreas.UseCompatibleStateImageBehavior = false;
            this.listShowHideAreas.View = System.Windows.Forms.View.List;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // treeViewRowsList
            // 
            resources.ApplyResources(this.treeViewRowsList, "treeViewRowsList");
            treeNodeAdvStyleInfo1.EnsureDefaultOptionedChild = true;
            treeNodeAdvStyleInfo1.InteractiveCheckBox = true;
            this.treeViewRowsList.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.StyleNamePair("Standard", treeNodeAdvStyleInfo1)});
            this.treeViewRowsList.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewRowsList.HelpTextControl.Location = ((System.Drawing.Point)(resources.GetObject("treeViewRowsList.HelpTextControl.Location")));
            this.treeViewRowsList.HelpTextControl.Name = "helpText";
            this.treeViewRowsList.HelpTextControl.Size = ((System.Drawing.Size)(resources.GetObject("treeViewRowsList.HelpTextControl.Size")));
            this.treeViewRowsList.HelpTextControl.TabIndex = ((int)(resources.GetObject("treeViewRowsList.HelpTextControl.TabIndex")));
            this.treeViewRowsList.HelpTextControl.Text = resources.GetString("treeViewRowsList.HelpTextControl.Text");
            this.treeViewRowsList.InteractiveCheckBoxes = true;
            this.treeViewRowsList.Name = "treeViewRowsList";
            this.treeViewRowsList.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.treeViewRowsList.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeViewRowsList.ToolTipControl.Location = ((System.Drawing.Point)(resources.GetObject("treeViewRowsList.ToolTipControl.Location")));
            this.treeViewRowsList.ToolTipControl.Name = "toolTip";
            this.treeViewRowsList.ToolTipControl.Size = ((System.Drawing.Size)(resources.GetObject("treeViewRowsList.ToolTipControl.Size")));
            this.treeViewRowsList.ToolTipControl.TabIndex = ((int)(resources.GetObject("treeViewRowsList.ToolTipControl.TabIndex")));
            this.treeViewRowsList.ToolTipControl.Text = resources.GetString("treeViewRowsList.ToolTipControl.Text");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.treeViewRowsList);
            this.groupBox1.Controls.Add(this.listShowHideAreas);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtMWPrecision
            // 
            resources.ApplyResources(this.txtMWPrecision, "txtMWPrecision");
            this.txtMWPrecision.IntegerValue = ((long)(2));
            this.txtMWPrecision.MaxValue = ((long)(5));
            this.txtMWPrecision.MinValue = ((long)(0));
            this.txtMWPrecision.Name = "txtMWPrecision";
            this.txtMWPrecision.NegativeInputPendingOnSelectAll = false;
            this.txtMWPrecision.NullString = "0";
            this.txtMWPrecision.OverflowIndicatorToolTipText = null;
            // 
            // txtCostPrecision
            // 
            resources.ApplyResources(this.txtCostPrecision, "txtCostPrecision");
            this.txtCostPrecision.IntegerValue = ((long)(2));
            this.txtCostPrecision.MaxValue = ((long)(3));
            this.txtCostPrecision.MinValue = ((long)(0));
            this.txtCostPrecision.Name = "txtCostPrecision";
            this.txtCostPrecision.NegativeInputPendingOnSelectAll = false;
            this.txtCostPrecision.NullString = "0";
            this.txtCostPrecision.OverflowIndicatorToolTipText = null;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.txtMWPrecision);
            this.groupBox2.Controls.Add(this.txtCostPrecision);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // ReportsOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Name = "ReportsOptions";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ReportsOptions_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.treeViewRowsList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMWPrecision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCostPrecision)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		private void btnOK_Click(object sender, System.EventArgs e)
		{
		    // IntegerValue is a long; the cast to int cannot overflow within the designer bounds.
		    // btnOK also has DialogResult.OK, so the form closes after this handler.
		    EAViewer.reportsCostPrecision = (int)txtCostPrecision.IntegerValue;				
			EAViewer.reportsMwPrecision = (int)txtMWPrecision.IntegerValue;

            // Update the Filter parameter
            Options.UpdateFilterCollection(EAViewer.reportsFilter, string.Empty, treeViewRowsList.Nodes);
		}

		/// <summary>
		/// Adds one top node per group, in the order areas, regions, zones. Each is expanded and
		/// has a check box, and each is filled from the matching generator collection.
		/// </summary>
		protected void FillAreaList(System.Collections.Specialized.StringCollection Filter)
		{			
			Syncfusion.Windows.Forms.Tools.TreeNodeAdv allAreasNode = new Syncfusion.Windows.Forms.Tools.TreeNodeAdv(ETEAView.Properties.Resources.AllAreas);
            allAreasNode.Expanded = true;
            allAreasNode.ShowCheckBox = true;
			treeViewRowsList.Nodes.Add(allAreasNode);
			AddNodeMembers(allAreasNode, Filter, reportGenerator.areasCollection);

            Syncfusion.Windows.Forms.Tools.TreeNodeAdv allRegionsNode = new Syncfusion.Windows.Forms.Tools.TreeNodeAdv(ETEAView.Properties.Resources.AllRegions);
            allRegionsNode.Expanded = true;
            allRegionsNode.ShowCheckBox = true;
			treeViewRowsList.Nodes.Add(allRegionsNode);
			AddNodeMembers(allRegionsNode, Filter, reportGenerator.regionsCollection);
			
            Syncfusion.Windows.Forms.Tools.TreeNodeAdv allZonesNode = new Syncfusion.Windows.Forms.Tools.TreeNodeAdv(ETEAView.Properties.Resources.AllZones);
            allZonesNode.Expanded = true;
            allZonesNode.ShowCheckBox = true;
			treeViewRowsList.Nodes.Add(allZonesNode);
			AddNodeMembers(allZonesNode, Filter, reportGenerator.zonesCollection);
            
			// Remove top level node if subnodes are empty
            if (allAreasNode.Nodes.Count <= 0)
            {
                // A group is dropped only when its collection has no keys. A meter node with no
                // category children still keeps its group.
                treeViewRowsList.Nodes.Remove(allAreasNode);
            }
            if (allRegionsNode.Nodes.Count <= 0)
            {
                treeViewRowsList.Nodes.Remove(allRegionsNode);
            }
            if (allZonesNode.Nodes.Count <= 0)
            {
                treeViewRowsList.Nodes.Remove(allZonesNode);
            }
		}

        protected void AddNodeMembers(Syncfusion.Windows.Forms.Tools.TreeNodeAdv topNode, System.Collections.Specialized.StringCollection Filter, Hashtable metersCollection)
        {
            // If the Filter holds the bare group name, the whole group is excluded and every
            // category under it starts unchecked.
            bool applyFilter = !(Filter.Contains( topNode.Text));
            // Filter paths are group text, area key and category name, joined by "|".
            string currentFilter = topNode.Text + "|";
            foreach (string areaName in metersCollection.Keys)
            {
                Syncfusion.Windows.Forms.Tools.TreeNodeAdv meterNode = new Syncfusion.Windows.Forms.Tools.TreeNodeAdv(areaName);
                meterNode.ShowCheckBox = true;
                meterNode.Expanded = true;

                string subFilter = currentFilter + areaName;
                // Example: with group text T and key A, Filter {"T|A"} unchecks every category
                // under A. Filter {"T|A|Generation"} unchecks only Generation, and the other
                // categories stay checked.
                bool subApplyFilter = applyFilter && !(Filter.Contains(subFilter) );

				subFilter = subFilter + "|";

                // Each hashtable value must be a MeterCollectionObjects, or this cast throws
                // InvalidCastException.
                MeterCollectionObjects meterCollectionObj = (MeterCollectionObjects)metersCollection[areaName];
                // Each category node is added only if its list is non-null and non-empty. The
                // Interchange, Generation, Consumption order is fixed, while key order follows the
                // hashtable.
                if (meterCollectionObj.interchangeList != null && meterCollectionObj.interchangeList.Count > 0)
                {
                    Syncfusion.Windows.Forms.Tools.TreeNodeAdv interchangeNode = new Syncfusion.Windows.Forms.Tools.TreeNodeAdv("Interchange");
                    interchangeNode.Checked = subApplyFilter && !( Filter.Contains(subFilter + interchangeNode.Text) );
                    interchangeNode.ShowCheckBox = true;
                    meterNode.Nodes.Add(interchangeNode);
                }
                if (meterCollectionObj.generatorsList != null && meterCollectionObj.generatorsList.Count > 0)
                {
                    Syncfusion.Windows.Forms.Tools.TreeNodeAdv generationNode = new Syncfusion.Windows.Forms.Tools.TreeNodeAdv("Generation");
                    generationNode.Checked =  subApplyFilter && !( Filter.Contains(subFilter + generationNode.Text) );
                    generationNode.ShowCheckBox = true;
                    meterNode.Nodes.Add(generationNode);
                }
                if (meterCollectionObj.consumptionList != null && meterCollectionObj.consumptionList.Count > 0)
                {
                    Syncfusion.Windows.Forms.Tools.TreeNodeAdv consumptionNode = new Syncfusion.Windows.Forms.Tools.TreeNodeAdv("Consumption");
                    consumptionNode.Checked = subApplyFilter && !( Filter.Contains(subFilter + consumptionNode.Text) );
                    consumptionNode.ShowCheckBox = true;
                    meterNode.Nodes.Add(consumptionNode);
                }

                // The meter node is added even with no children. Its own Checked state is never
                // set here; only the leaf categories are.
                topNode.Nodes.Add(meterNode);
            }
        }

		
		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
            // Opens topic id "4000", the same topic the F1 handler opens.
            Help.ShowHelp(this, EAViewer.s_HelpFile, HelpNavigator.TopicId, "4000");
		}

		#endregion

		private void ReportsOptions_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Handles F1 anywhere on the form by opening the same topic as the Help button.
			Help.ShowHelp(this, EAViewer.s_HelpFile, HelpNavigator.TopicId, "4000");
		}
	}
}
