/*
 * A user control that hosts one LoadingCategoryGridView with twelve numeric text-box columns for
 * per-category generation values. InitializeComponent builds the grid with the same defaults on
 * every column (0 to 999.99, two decimals, text allowed). InitializeControls then tightens the
 * limits column by column, and the constructor applies the stored scale factor to columns and
 * rows. Callers use InitializeColumnsForMode to choose which columns are shown or editable for an
 * AC operating mode, and to set the kW or MW header units. ScaleControl multiplies every scaling
 * factor it receives into m_ScaleFactor.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MelraTo
{
    public class InverterGenerationGrid : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Public so owners can fill and read the grid directly. The column order fixed by the
        /// AddRange call in InitializeComponent is what InitializeControls relies on when it
        /// indexes columns 1 to 11.
        /// </summary>
        public LoadingCategoryGridView GenerationGrid;
        private ExDataGridViewTextBoxColumn categoryDataGridViewColumn;
        private ExDataGridViewTextBoxColumn percentFLADataGridViewColumn;
        private ExDataGridViewTextBoxColumn ampACDataGridViewColumn;
        private ExDataGridViewTextBoxColumn percentVDataGridViewColumn;
        private ExDataGridViewTextBoxColumn angleDataGridViewColumn;
        private ExDataGridViewTextBoxColumn kWACDataGridViewColumn;
        private ExDataGridViewTextBoxColumn kvarDataGridViewColumn;
        private ExDataGridViewTextBoxColumn percentPFDataGridViewColumn;
        private ExDataGridViewTextBoxColumn QMaxDataGridViewColumn;
        private ExDataGridViewTextBoxColumn QMinDataGridViewColumn;
        private ExDataGridViewTextBoxColumn kWDCDataGridViewColumn;
        private ExDataGridViewTextBoxColumn lossDataGridViewColumn;
        private System.ComponentModel.Container components = null;

        // store user scale
        protected SizeF m_ScaleFactor = new SizeF(1, 1);

        /// <summary>
        /// 
        /// Constructor/destructor
        /// 
        /// </summary>
        public InverterGenerationGrid()
        {
            // This call is required by the Designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call
            InitializeControls();
            // Runs after InitializeControls, so the column setup is in place when the current
            // m_ScaleFactor is applied to column widths and row heights.
            GenerationGrid.ScaleColumnsRows(m_ScaleFactor);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only when disposing is true; base.Dispose runs in
            // both cases.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MelraTo.InverterGenerationGrid));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.GenerationGrid = new MelraTo.LoadingCategoryGridView();
            this.categoryDataGridViewColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.percentFLADataGridViewColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.ampACDataGridViewColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.percentVDataGridViewColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.angleDataGridViewColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.kWACDataGridViewColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.kvarDataGridViewColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.percentPFDataGridViewColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.QMaxDataGridViewColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.QMinDataGridViewColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.kWDCDataGridViewColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            this.lossDataGridViewColumn = new MelraTo.ExDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.GenerationGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // GenerationGrid
            // 
            this.GenerationGrid.AccessLevel = 2;
            this.GenerationGrid.AllowUserToAddRows = false;
            this.GenerationGrid.AllowUserToDeleteRows = false;
            this.GenerationGrid.AllowUserToResizeRows = false;
            this.GenerationGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GenerationGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.GenerationGrid, "GenerationGrid");
            this.GenerationGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GenerationGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.categoryDataGridViewColumn,
            this.percentFLADataGridViewColumn,
            this.ampACDataGridViewColumn,
            this.percentVDataGridViewColumn,
            this.angleDataGridViewColumn,
            this.kWACDataGridViewColumn,
            this.kvarDataGridViewColumn,
            this.percentPFDataGridViewColumn,
            this.QMaxDataGridViewColumn,
            this.QMinDataGridViewColumn,
            this.kWDCDataGridViewColumn,
            this.lossDataGridViewColumn});
            this.GenerationGrid.DisplayChangedData = false;
            this.GenerationGrid.EnableHeadersVisualStyles = false;
            this.GenerationGrid.IsBaseRevision = true;
            this.GenerationGrid.Name = "GenerationGrid";
            this.GenerationGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.GenerationGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.GenerationGrid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.GenerationGrid.ShowRowNo = true;
            this.GenerationGrid.VerifyColor = System.Drawing.Color.Red;
            this.GenerationGrid.FilteringEnabled = false;
            // 
            // categoryDataGridViewColumn
            // 
            this.categoryDataGridViewColumn.AllowNegative = false;
            this.categoryDataGridViewColumn.AllowText = true;
            this.categoryDataGridViewColumn.DecLen = 2;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.categoryDataGridViewColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.categoryDataGridViewColumn.Frozen = true;
            resources.ApplyResources(this.categoryDataGridViewColumn, "categoryDataGridViewColumn");
            this.categoryDataGridViewColumn.IntegerOnly = false;
            this.categoryDataGridViewColumn.MaxValue = 999.99F;
            this.categoryDataGridViewColumn.MinValue = 0F;
            this.categoryDataGridViewColumn.MumericalGroup = false;
            this.categoryDataGridViewColumn.Name = "categoryDataGridViewColumn";
            this.categoryDataGridViewColumn.ReadOnly = true;
            this.categoryDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // percentFLADataGridViewColumn
            // 
            this.percentFLADataGridViewColumn.AllowNegative = false;
            this.percentFLADataGridViewColumn.AllowText = true;
            this.percentFLADataGridViewColumn.DecLen = 2;
            resources.ApplyResources(this.percentFLADataGridViewColumn, "percentFLADataGridViewColumn");
            this.percentFLADataGridViewColumn.IntegerOnly = false;
            this.percentFLADataGridViewColumn.MaxValue = 999.99F;
            this.percentFLADataGridViewColumn.MinValue = 0F;
            this.percentFLADataGridViewColumn.MumericalGroup = false;
            this.percentFLADataGridViewColumn.Name = "percentFLADataGridViewColumn";
            this.percentFLADataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ampACDataGridViewColumn
            // 
            this.ampACDataGridViewColumn.AllowNegative = false;
            this.ampACDataGridViewColumn.AllowText = true;
            this.ampACDataGridViewColumn.DecLen = 2;
            resources.ApplyResources(this.ampACDataGridViewColumn, "ampACDataGridViewColumn");
            this.ampACDataGridViewColumn.IntegerOnly = false;
            this.ampACDataGridViewColumn.MaxValue = 999.99F;
            this.ampACDataGridViewColumn.MinValue = 0F;
            this.ampACDataGridViewColumn.MumericalGroup = false;
            this.ampACDataGridViewColumn.Name = "ampACDataGridViewColumn";
            this.ampACDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // percentVDataGridViewColumn
            // 
            this.percentVDataGridViewColumn.AllowNegative = false;
            this.percentVDataGridViewColumn.AllowText = true;
            this.percentVDataGridViewColumn.DecLen = 2;
            resources.ApplyResources(this.percentVDataGridViewColumn, "percentVDataGridViewColumn");
            this.percentVDataGridViewColumn.IntegerOnly = false;
            this.percentVDataGridViewColumn.MaxValue = 999.99F;
            this.percentVDataGridViewColumn.MinValue = 0F;
            this.percentVDataGridViewColumn.MumericalGroup = false;
            this.percentVDataGridViewColumn.Name = "percentVDataGridViewColumn";
            this.percentVDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // angleDataGridViewColumn
            // 
            this.angleDataGridViewColumn.AllowNegative = false;
            this.angleDataGridViewColumn.AllowText = true;
            this.angleDataGridViewColumn.DecLen = 2;
            resources.ApplyResources(this.angleDataGridViewColumn, "angleDataGridViewColumn");
            this.angleDataGridViewColumn.IntegerOnly = false;
            this.angleDataGridViewColumn.MaxValue = 999.99F;
            this.angleDataGridViewColumn.MinValue = 0F;
            this.angleDataGridViewColumn.MumericalGroup = false;
            this.angleDataGridViewColumn.Name = "angleDataGridViewColumn";
            this.angleDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // kWACDataGridViewColumn
            // 
            this.kWACDataGridViewColumn.AllowNegative = false;
            this.kWACDataGridViewColumn.AllowText = true;
            this.kWACDataGridViewColumn.DecLen = 2;
            resources.ApplyResources(this.kWACDataGridViewColumn, "kWACDataGridViewColumn");
            this.kWACDataGridViewColumn.IntegerOnly = false;
            this.kWACDataGridViewColumn.MaxValue = 999.99F;
            this.kWACDataGridViewColumn.MinValue = 0F;
            this.kWACDataGridViewColumn.MumericalGroup = false;
            this.kWACDataGridViewColumn.Name = "kWACDataGridViewColumn";
            this.kWACDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // kvarDataGridViewColumn
            // 
            this.kvarDataGridViewColumn.AllowNegative = false;
            this.kvarDataGridViewColumn.AllowText = true;
            this.kvarDataGridViewColumn.DecLen = 2;
            resources.ApplyResources(this.kvarDataGridViewColumn, "kvarDataGridViewColumn");
            this.kvarDataGridViewColumn.IntegerOnly = false;
            this.kvarDataGridViewColumn.MaxValue = 999.99F;
            this.kvarDataGridViewColumn.MinValue = 0F;
            this.kvarDataGridViewColumn.MumericalGroup = false;
            this.kvarDataGridViewColumn.Name = "kvarDataGridViewColumn";
            this.kvarDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // percentPFDataGridViewColumn
            // 
            this.percentPFDataGridViewColumn.AllowNegative = false;
            this.percentPFDataGridViewColumn.AllowText = true;
            this.percentPFDataGridViewColumn.DecLen = 2;
            resources.ApplyResources(this.percentPFDataGridViewColumn, "percentPFDataGridViewColumn");
            this.percentPFDataGridViewColumn.IntegerOnly = false;
            this.percentPFDataGridViewColumn.MaxValue = 999.99F;
            this.percentPFDataGridViewColumn.MinValue = 0F;
            this.percentPFDataGridViewColumn.MumericalGroup = false;
            this.percentPFDataGridViewColumn.Name = "percentPFDataGridViewColumn";
            this.percentPFDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // QMaxDataGridViewColumn
            // 
            this.QMaxDataGridViewColumn.AllowNegative = false;
            this.QMaxDataGridViewColumn.AllowText = true;
            this.QMaxDataGridViewColumn.DecLen = 2;
            resources.ApplyResources(this.QMaxDataGridViewColumn, "QMaxDataGridViewColumn");
            this.QMaxDataGridViewColumn.IntegerOnly = false;
            this.QMaxDataGridViewColumn.MaxValue = 999.99F;
            this.QMaxDataGridViewColumn.MinValue = 0F;
            this.QMaxDataGridViewColumn.MumericalGroup = false;
            this.QMaxDataGridViewColumn.Name = "QMaxDataGridViewColumn";
            this.QMaxDataGridViewColumn.ReadOnly = true;
            this.QMaxDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // QMinDataGridViewColumn
            // 
            this.QMinDataGridViewColumn.AllowNegative = false;
            this.QMinDataGridViewColumn.AllowText = true;
            this.QMinDataGridViewColumn.DecLen = 2;
            resources.ApplyResources(this.QMinDataGridViewColumn, "QMinDataGridViewColumn");
            this.QMinDataGridViewColumn.IntegerOnly = false;
            this.QMinDataGridViewColumn.MaxValue = 999.99F;
            this.QMinDataGridViewColumn.MinValue = 0F;
            this.QMinDataGridViewColumn.MumericalGroup = false;
            this.QMinDataGridViewColumn.Name = "QMinDataGridViewColumn";
            this.QMinDataGridViewColumn.ReadOnly = true;
            this.QMinDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // kWDCDataGridViewColumn
            // 
            this.kWDCDataGridViewColumn.AllowNegative = false;
            this.kWDCDataGridViewColumn.AllowText = true;
            this.kWDCDataGridViewColumn.DecLen = 2;
            resources.ApplyResources(this.kWDCDataGridViewColumn, "kWDCDataGridViewColumn");
            this.kWDCDataGridViewColumn.IntegerOnly = false;
            this.kWDCDataGridViewColumn.MaxValue = 999.99F;
            this.kWDCDataGridViewColumn.MinValue = 0F;
            this.kWDCDataGridViewColumn.MumericalGroup = false;
            this.kWDCDataGridViewColumn.Name = "kWDCDataGridViewColumn";
            this.kWDCDataGridViewColumn.ReadOnly = true;
            this.kWDCDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lossDataGridViewColumn
            // 
            this.lossDataGridViewColumn.AllowNegative = false;
            this.lossDataGridViewColumn.AllowText = true;
            this.lossDataGridViewColumn.DecLen = 2;
            resources.ApplyResources(this.lossDataGridViewColumn, "lossDataGridViewColumn");
            this.lossDataGridViewColumn.IntegerOnly = false;
            this.lossDataGridViewColumn.MaxValue = 999.99F;
            this.lossDataGridViewColumn.MinValue = 0F;
            this.lossDataGridViewColumn.MumericalGroup = false;
            this.lossDataGridViewColumn.Name = "lossDataGridViewColumn";
            this.lossDataGridViewColumn.ReadOnly = true;
            this.lossDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // InverterGenerationGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GenerationGrid);
            this.Name = "InverterGenerationGrid";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.GenerationGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Overrides the designer defaults and must run after InitializeComponent, because it reads
        /// the columns that method creates. The loop first resets the shared flags, and the
        /// per-column settings that follow then change them again. Reordering these steps would
        /// undo the negative ranges on angle, kvar and percent PF.
        /// </summary>
        protected void InitializeControls()
        {
            ExDataGridViewTextBoxColumn col;
            // Indexes 1 to 11 cover every column except category (index 0), which keeps AllowText
            // true. If the grid held fewer than twelve columns, the Columns indexer would throw.
            for (int i = 1; i < 12; i++)
            {
                col = GenerationGrid.Columns[i] as ExDataGridViewTextBoxColumn;
                // The as cast yields null for any column that is not an
                // ExDataGridViewTextBoxColumn, and such columns are skipped.
                if (col != null)
                {
                    col.AllowText = false;
                    col.AllowNegative = false;
                    col.IntegerOnly = false;
                }
            }

            // Full-load percent and AC amps allow up to 99999.9 with three decimals. Columns not
            // reset here keep the designer's 999.99 limit and two decimals.
            percentFLADataGridViewColumn.MaxValue = 99999.9F;
            percentFLADataGridViewColumn.DecLen = 3;

            ampACDataGridViewColumn.MaxValue = 99999.9F;
            ampACDataGridViewColumn.DecLen = 3;

            // Percent voltage is limited to 0 through 200 and keeps two decimals.
            percentVDataGridViewColumn.MaxValue = 200;

            // The angle must re-enable negatives after the loop cleared them, giving a range of
            // -180 to 180.
            angleDataGridViewColumn.AllowNegative = true;
            angleDataGridViewColumn.MaxValue = 180;
            angleDataGridViewColumn.MinValue = -180;

            // kW AC allows up to 100000000 with three decimals and stays non-negative.
            kWACDataGridViewColumn.MaxValue = 100000000.0F;
            kWACDataGridViewColumn.DecLen = 3;

            // kvar is symmetric, from -999999 to 999999.
            kvarDataGridViewColumn.AllowNegative = true;
            kvarDataGridViewColumn.MaxValue = 999999;
            kvarDataGridViewColumn.MinValue = -999999;
            kvarDataGridViewColumn.DecLen = 3;

            // Percent PF is asymmetric, from -99.99 up to 100.
            percentPFDataGridViewColumn.AllowNegative = true;
            percentPFDataGridViewColumn.MaxValue = 100;
            percentPFDataGridViewColumn.MinValue = -99.99F;
        }

        /// <summary>
        /// The five computed columns are set read-only first, whatever the mode. The switch then
        /// sets visibility and editing for the modes 0 to 4. Any other value leaves those columns
        /// as they were, but the unit headers are still set afterwards. This method never sets
        /// ReadOnly on the full-load percent or amp columns, so they keep their current state when
        /// mode 4 shows them.
        /// </summary>
        public void InitializeColumnsForMode(int acOperatingMode, bool isPVArrayInverter, bool isKWUnit)
        {
            categoryDataGridViewColumn.ReadOnly = true;
            QMaxDataGridViewColumn.ReadOnly = true;
            QMinDataGridViewColumn.ReadOnly = true;
            kWDCDataGridViewColumn.ReadOnly = true;
            lossDataGridViewColumn.ReadOnly = true;            

            switch (acOperatingMode)
            {
                // Mode 0: percent V and angle are the editable inputs. kW AC is read-only here
                // even for a non-PV inverter.
                case (0):
                    percentFLADataGridViewColumn.Visible = false;
                    ampACDataGridViewColumn.Visible = false;
                    percentVDataGridViewColumn.Visible = true;
                    percentVDataGridViewColumn.ReadOnly = false;
                    angleDataGridViewColumn.Visible = true;
                    angleDataGridViewColumn.ReadOnly = false;
                    kWACDataGridViewColumn.ReadOnly = true;
                    kvarDataGridViewColumn.Visible = true;
                    kvarDataGridViewColumn.ReadOnly = true;
                    percentPFDataGridViewColumn.Visible = true;
                    percentPFDataGridViewColumn.ReadOnly = true;
                    QMaxDataGridViewColumn.Visible = true;
                    QMinDataGridViewColumn.Visible = true;
                    break;
                
                // Mode 1: percent V is editable and the angle is locked.
                case (1):
                    percentFLADataGridViewColumn.Visible = false;
                    ampACDataGridViewColumn.Visible = false;
                    percentVDataGridViewColumn.Visible = true;
                    percentVDataGridViewColumn.ReadOnly = false;
                    angleDataGridViewColumn.Visible = true;
                    angleDataGridViewColumn.ReadOnly = true;
                    // In modes 1 to 4, kW AC is editable only when isPVArrayInverter is false.
                    if (isPVArrayInverter)
                    {
                        kWACDataGridViewColumn.ReadOnly = true;
                    }
                    else
                    {
                        kWACDataGridViewColumn.ReadOnly = false;
                    }
                    kvarDataGridViewColumn.Visible = true;
                    kvarDataGridViewColumn.ReadOnly = true;
                    percentPFDataGridViewColumn.Visible = true;
                    percentPFDataGridViewColumn.ReadOnly = true;
                    QMaxDataGridViewColumn.Visible = true;
                    QMinDataGridViewColumn.Visible = true;
                    break;

                // Mode 2: kvar is the editable reactive input, while voltage and angle are locked.
                case (2):
                    percentFLADataGridViewColumn.Visible = false;
                    ampACDataGridViewColumn.Visible = false;
                    percentVDataGridViewColumn.Visible = true;
                    percentVDataGridViewColumn.ReadOnly = true;
                    angleDataGridViewColumn.Visible = true;
                    angleDataGridViewColumn.ReadOnly = true;
                    if (isPVArrayInverter)
                    {
                        kWACDataGridViewColumn.ReadOnly = true;
                    }
                    else
                    {
                        kWACDataGridViewColumn.ReadOnly = false;
                    }
                    kvarDataGridViewColumn.Visible = true;
                    kvarDataGridViewColumn.ReadOnly = false;
                    percentPFDataGridViewColumn.Visible = true;
                    percentPFDataGridViewColumn.ReadOnly = true;
                    QMaxDataGridViewColumn.Visible = true;
                    QMinDataGridViewColumn.Visible = true;
                    break;

                // Mode 3: percent PF is editable, while kvar, voltage and angle are locked.
                case (3):
                    percentFLADataGridViewColumn.Visible = false;
                    ampACDataGridViewColumn.Visible = false;
                    percentVDataGridViewColumn.Visible = true;
                    percentVDataGridViewColumn.ReadOnly = true;
                    angleDataGridViewColumn.Visible = true;
                    angleDataGridViewColumn.ReadOnly = true;
                    if (isPVArrayInverter)
                    {
                        kWACDataGridViewColumn.ReadOnly = true;
                    }
                    else
                    {
                        kWACDataGridViewColumn.ReadOnly = false;
                    }
                    kvarDataGridViewColumn.Visible = true;
                    kvarDataGridViewColumn.ReadOnly = true;
                    percentPFDataGridViewColumn.Visible = true;
                    percentPFDataGridViewColumn.ReadOnly = false;
                    QMaxDataGridViewColumn.Visible = true;
                    QMinDataGridViewColumn.Visible = true;
                    break;

                // Mode 4 shows full-load percent and amps, and hides voltage, angle, kvar, PF,
                // QMax and QMin. The ReadOnly state of the hidden columns is left unchanged.
                case (4):
                    percentFLADataGridViewColumn.Visible = true;
                    ampACDataGridViewColumn.Visible = true;
                    percentVDataGridViewColumn.Visible = false;
                    angleDataGridViewColumn.Visible = false;
                    if (isPVArrayInverter)
                    {
                        kWACDataGridViewColumn.ReadOnly = true;
                    }
                    else
                    {
                        kWACDataGridViewColumn.ReadOnly = false;
                    }
                    kvarDataGridViewColumn.Visible = false;
                    percentPFDataGridViewColumn.Visible = false;
                    QMaxDataGridViewColumn.Visible = false;
                    QMinDataGridViewColumn.Visible = false;
                    break;
            }

            // kW vs MW units
            if (isKWUnit)
            {
                // These assignments replace the header text that ApplyResources set, so the unit
                // choice takes effect on every call.
                kWACDataGridViewColumn.HeaderText = "kW ac";
                kvarDataGridViewColumn.HeaderText = "kvar";
                if (isPVArrayInverter)
                {
                    // For a PV array inverter, the DC column is labelled mpp instead of dc.
                    kWDCDataGridViewColumn.HeaderText = "kW mpp";
                }
                else
                {
                    kWDCDataGridViewColumn.HeaderText = "kW dc";
                }
                lossDataGridViewColumn.HeaderText = " kW Loss";
            }
            else
            {
                // With isKWUnit false, the same columns are labelled in MW and Mvar.
                kWACDataGridViewColumn.HeaderText = "MW ac";
                kvarDataGridViewColumn.HeaderText = "Mvar";
                if (isPVArrayInverter)
                {
                    kWDCDataGridViewColumn.HeaderText = "MW mpp";
                }
                else
                {
                    kWDCDataGridViewColumn.HeaderText = "MW dc";
                }
                lossDataGridViewColumn.HeaderText = " MW Loss";
            }
        }

        /// <summary>
        /// The base class scales the control's bounds first. The override then multiplies the
        /// incoming factor into m_ScaleFactor, so the stored value builds up across calls. It only
        /// records the factor and does not rescale the grid columns itself.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl (factor, specified);

            // A zero component would keep the product at zero forever, so both components are
            // reset to 1 before multiplying.
            if (m_ScaleFactor.Width == 0.0F || m_ScaleFactor.Height == 0.0F)
            {
                SizeF scl = new SizeF(1, 1
                    );
                m_ScaleFactor = scl;
            }

            // scale manually
            double dblScaleX = m_ScaleFactor.Width;
            double dblScaleY = m_ScaleFactor.Height;
            // Example: a stored (1.25, 1.25) combined with a factor of (0.8, 1.0) becomes (1.0,
            // 1.25).
            SizeF sz = new SizeF((float)(factor.Width * dblScaleX), (float)(factor.Height * dblScaleY));
            m_ScaleFactor = sz;
        }
    }
}
