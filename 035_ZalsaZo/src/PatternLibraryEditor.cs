/*
 * Implements a modal editor for a library of patterns. The upper grid lists one pattern per row,
 * with its PatternStruct_CLR object kept in the fourth cell. The lower grid holds the selected
 * pattern's per-step values, and a chart plots them as the "% MW", "% Mvar" and "% PF" series.
 * lastPatternLoaded links the two grids and the chart: on entering another row, the lower grid is
 * first written back into the old pattern and then the new one is loaded. Grid edits and chart
 * drags update the pattern, the cell and the chart point together and set haveAlteredSomething,
 * which OK and Cancel check before closing with a confirmation. Deleting a row removes an unsaved
 * pattern from patternArray or flags a saved one IsDeleted; export writes the current pattern, or
 * every pattern not flagged, to Excel or XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using ZalsaZo;
using System.Xml;
using System.Collections;
using System.Drawing.Drawing2D;
using SmartXLS;
using System.Threading;

namespace ZalsaZo
{
    public partial class PatternLibraryEditor : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pattern_Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pattern_Var;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pattern_Mvar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pattern_PowerFactor;
        private System.Windows.Forms.DataGridViewTextBoxColumn ArrayIndex;
        private ChartControl chartControl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PatternID;
        private System.Windows.Forms.DataGridViewComboBoxColumn PatternType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn OrigName;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton allAdjustRadio;
        private System.Windows.Forms.RadioButton adjacentAdjustRadio;
        private System.Windows.Forms.RadioButton singleAdjustRadio;
        private System.Windows.Forms.GroupBox groupBox2;
        private Button buttonExportAll;
        /// <summary>
        /// Every PatternStruct_CLR the editor works on, including ones flagged IsDeleted.
        /// MakeSureRowHasPattern appends new patterns here, and deletion removes only patterns that
        /// have no OriginalName.
        /// </summary>
        private System.Collections.ArrayList patternArray;
        /// <summary>
        /// Pattern whose values fill dataGridView2 and the chart, or null for the new row.
        /// SaveValuesIntoPattern writes into whatever this points at, so the grid must be saved
        /// before this changes.
        /// </summary>
        private PatternStruct_CLR lastPatternLoaded;
        /// <summary>
        /// Edit permission set through CanEdit. Besides locking the grids, it decides whether OK
        /// and Cancel ask for confirmation.
        /// </summary>
        private bool canEdit;
        /// <summary>
        /// Set by every path that changes a pattern or the library. OK and Cancel read it to decide
        /// whether to prompt, and owners read it through HaveAlteredSomething.
        /// </summary>
        private bool haveAlteredSomething;
        /// <summary>
        /// Result of the last OK/Cancel confirmation. PatternLibraryEditor_FormClosing refuses to
        /// close while it is false.
        /// </summary>
        private bool canClose;
        /// <summary>
        /// Culture's decimal separator and negative sign. The key filter compares only their first
        /// character, so a ',' separator culture accepts ',' and rejects '.'.
        /// </summary>
        private string decimalPoint;
        private string negativeSign;
        /// <summary>
        /// Converter between PatternTypeEnum_CLR values and the strings in the PatternType combo
        /// column. Every read and write of that column goes through it so that the strings always
        /// round-trip.
        /// </summary>
        private TypeConverter ptConvertor;
        /// <summary>
        /// Chart series looked up by name in InitializeChartComponent. The cell-edit and drag code
        /// writes point Y values and label text straight into them.
        /// </summary>
        private ChartSeries seriesMW;
        private ChartSeries seriesMvar;
        private ChartSeries seriesPF;
        private Syncfusion.Windows.Forms.Tools.NumericUpDownExt numericUpDownExt1;
        private unsafe IOTIHelpInterface* helpInterface;
        private ToolTip toolTip1;
        /// <summary>
        /// Number of time steps a pattern shows. It is 24 in hourly mode, and the drag buffers are
        /// resized to match it.
        /// </summary>
        private int patternArraySize;
        /// <summary>
        /// Drag state for chart editing. mouseDown marks a drag in progress, and the mouse-up
        /// handler clears it along with overValidPoint and currentRegion.
        /// </summary>
        private bool overValidPoint;
        private bool mouseDown;
        /// <summary>
        /// Toggled by key code 19 in PatternLibraryEditor_KeyPress; chooses a spline or a straight
        /// line for the PF series.
        /// </summary>
        private bool useSpline;
        /// <summary>
        /// When true, ResetChartRange also lifts a negative Y minimum to 0; otherwise only a
        /// positive minimum is pulled down to 0.
        /// </summary>
        private bool forceZeroYAxis;
        /// <summary>
        /// Selects which series a drag edits. ChangeDataGridCellValue acts only on 1 or 2, which
        /// are also the grid column written and, minus one, the pattern value slot.
        /// </summary>
        private int seriesBeingDragged;
        private int pointBeingDragged;
        /// <summary>
        /// Stored and exposed through DragCurveType; it starts at 0.
        /// </summary>
        private int dragCurveType;
        private double previousValueForDelta;
        private double minDragValue;
        private double maxDragValue;
        private Point chartAreaPoint;
        private ChartRegion currentRegion;
        /// <summary>
        /// Per-step drag buffers, created with 24 entries and resized when hourly mode is chosen.
        /// </summary>
        private double[] scaleValues;
        private double[] preDragValues;
        private bool[] valuesChangedInDrag;
        private System.Windows.Forms.Button buttonPrint;
        private DataGridViewTextBoxColumn Pattern_FeetSecond;
        private Label lblTimeUnit;
        private ComboBox cbTimeFormat;
        private Label lblStep;
        private ComboBox cbStep;
        /// <summary>
        /// Culture settings and flags are set before InitializeComponent, so the designer-wired
        /// handlers that fire during setup already see valid state.
        /// </summary>
        public unsafe PatternLibraryEditor()
        {
            // Initialize default settings
            lastPatternLoaded = null;
            canEdit = true;
            haveAlteredSomething = false;
            canClose = true;
            useSpline = false;
            forceZeroYAxis = false;

            // The culture is read once at construction, so a later culture change does not affect
            // the key filter.
            decimalPoint = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            negativeSign = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NegativeSign;
            // The converter's standard values supply both the combo item list and the parsing of
            // the cell text back into the enum.
            ptConvertor = TypeDescriptor.GetConverter(typeof(PatternTypeEnum_CLR));

            helpInterface = null;
            dragCurveType = 0;

            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            // Must follow InitializeComponent: it looks up series by the names "% MW", "% Mvar"
            // and "% PF" that the designer code creates.
            InitializeChartComponent();

            // Add all pattern types to the column drop down menu
            ICollection ar = ptConvertor.GetStandardValues();
            // Each standard enum value is converted to its display string, so the combo items are
            // exactly the strings ptConvertor.ConvertFrom later parses back.
            ArrayList converted = new ArrayList();
            foreach (PatternTypeEnum_CLR val in ar)
            {
                converted.Add(ptConvertor.ConvertTo(val, typeof(string)));
            }
            PatternType.Items.AddRange(converted.ToArray());

            // Default the pattern type display to nothing
            PatternType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

            // Drag buffers start at 24 entries, matching the hourly default of patternArraySize.
            preDragValues = new double[24];
            scaleValues = new double[24];
            valuesChangedInDrag =new bool[24];

            // Sets the adjacent-adjustment spin box to 90.
            decimal t = new decimal(90.0f);
            numericUpDownExt1.Value = t;
            // Calling the radio handler directly syncs the spin box's Enabled state with the
            // designer-checked singleAdjustRadio, which leaves it disabled.
            adjustRadio_CheckedChanged(null, null);

            cbTimeFormat.Items.Insert(0, "Hours");
            cbTimeFormat.Items.Insert(1, "Minutes");
            // Setting index 0 raises cbTimeFormat_SelectedIndexChanged. That hides the step
            // controls and sizes the buffers to 24; with lastPatternLoaded still null, no pattern
            // is touched.
            cbTimeFormat.SelectedIndex = 0;

            // Step choices shown in minutes mode. The combo keeps its editable style, so text can
            // also be typed and is handled through TextUpdate.
            cbStep.Items.Insert(0, "5");
            cbStep.Items.Insert(1, "10");
            cbStep.Items.Insert(2, "15");
            cbStep.Items.Insert(3, "30");
            cbStep.Items.Insert(4, "45");

            // Import is hidden, although CanEdit still toggles its Enabled state.
            buttonImport.Visible = false;
            patternArraySize = 24;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure base.Dispose runs even if disposing the component
            // container throws.
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container owning the designer components, such as toolTip1, that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatternLibraryEditor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.PatternID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PatternType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrigName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Pattern_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pattern_Var = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pattern_Mvar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pattern_PowerFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ArrayIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.singleAdjustRadio = new System.Windows.Forms.RadioButton();
            this.allAdjustRadio = new System.Windows.Forms.RadioButton();
            this.adjacentAdjustRadio = new System.Windows.Forms.RadioButton();
            this.numericUpDownExt1 = new Syncfusion.Windows.Forms.Tools.NumericUpDownExt();
            this.chartControl1 = new Syncfusion.Windows.Forms.Chart.ChartControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Pattern_FeetSecond = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbTimeFormat = new System.Windows.Forms.ComboBox();
            this.lblTimeUnit = new System.Windows.Forms.Label();
            this.cbStep = new System.Windows.Forms.ComboBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonExportAll = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonPrint = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExt1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.buttonCopy);
            this.groupBox1.Controls.Add(this.buttonDelete);
            this.groupBox1.Controls.Add(this.buttonReset);
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // buttonCopy
            // 
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonReset
            // 
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PatternID,
            this.PatternType,
            this.Description,
            this.OrigName});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            this.dataGridView1.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView1_UserAddedRow);
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            this.dataGridView1.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_RowValidating);
            this.dataGridView1.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowLeave);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            // 
            // PatternID
            // 
            this.PatternID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.PatternID, "PatternID");
            this.PatternID.MaxInputLength = 25;
            this.PatternID.Name = "PatternID";
            // 
            // PatternType
            // 
            resources.ApplyResources(this.PatternType, "PatternType");
            this.PatternType.MaxDropDownItems = 7;
            this.PatternType.Name = "PatternType";
            this.PatternType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.FillWeight = 150F;
            resources.ApplyResources(this.Description, "Description");
            this.Description.MaxInputLength = 250;
            this.Description.Name = "Description";
            // 
            // OrigName
            // 
            resources.ApplyResources(this.OrigName, "OrigName");
            this.OrigName.Name = "OrigName";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridView2, "dataGridView2");
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Pattern_Time,
            this.Pattern_Var,
            this.Pattern_Mvar,
            this.Pattern_PowerFactor,
            this.Pattern_FeetSecond,
            this.ArrayIndex});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridView2_SortCompare);
            this.dataGridView2.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView2_CellValidating);
            this.dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
            this.dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
            // 
            // Pattern_Time
            // 
            resources.ApplyResources(this.Pattern_Time, "Pattern_Time");
            this.Pattern_Time.MaxInputLength = 6;
            this.Pattern_Time.Name = "Pattern_Time";
            this.Pattern_Time.ReadOnly = true;
            // 
            // Pattern_Var
            // 
            this.Pattern_Var.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Pattern_Var, "Pattern_Var");
            this.Pattern_Var.MaxInputLength = 6;
            this.Pattern_Var.Name = "Pattern_Var";
            // 
            // Pattern_Mvar
            // 
            this.Pattern_Mvar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Pattern_Mvar, "Pattern_Mvar");
            this.Pattern_Mvar.MaxInputLength = 6;
            this.Pattern_Mvar.Name = "Pattern_Mvar";
            // 
            // Pattern_FeetSecond
            // 
            this.Pattern_FeetSecond.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Pattern_FeetSecond, "Pattern_FeetSecond");
            this.Pattern_FeetSecond.MaxInputLength = 6;
            this.Pattern_FeetSecond.Name = "Pattern_FeetSecond";
            // 
            // Pattern_PowerFactor
            // 
            this.Pattern_PowerFactor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Pattern_PowerFactor, "Pattern_PowerFactor");
            this.Pattern_PowerFactor.MaxInputLength = 6;
            this.Pattern_PowerFactor.Name = "Pattern_PowerFactor";
            // 
            // ArrayIndex
            // 
            resources.ApplyResources(this.ArrayIndex, "ArrayIndex");
            this.ArrayIndex.Name = "ArrayIndex";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.chartControl1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.singleAdjustRadio);
            this.panel1.Controls.Add(this.allAdjustRadio);
            this.panel1.Controls.Add(this.adjacentAdjustRadio);
            this.panel1.Controls.Add(this.numericUpDownExt1);
            this.panel1.Name = "panel1";
            // 
            // singleAdjustRadio
            // 
            resources.ApplyResources(this.singleAdjustRadio, "singleAdjustRadio");
            this.singleAdjustRadio.Checked = true;
            this.singleAdjustRadio.Name = "singleAdjustRadio";
            this.singleAdjustRadio.TabStop = true;
            this.toolTip1.SetToolTip(this.singleAdjustRadio, resources.GetString("singleAdjustRadio.ToolTip"));
            this.singleAdjustRadio.UseVisualStyleBackColor = true;
            this.singleAdjustRadio.CheckedChanged += new System.EventHandler(this.adjustRadio_CheckedChanged);
            // 
            // allAdjustRadio
            // 
            resources.ApplyResources(this.allAdjustRadio, "allAdjustRadio");
            this.allAdjustRadio.Name = "allAdjustRadio";
            this.allAdjustRadio.TabStop = true;
            this.toolTip1.SetToolTip(this.allAdjustRadio, resources.GetString("allAdjustRadio.ToolTip"));
            this.allAdjustRadio.UseVisualStyleBackColor = true;
            this.allAdjustRadio.CheckedChanged += new System.EventHandler(this.adjustRadio_CheckedChanged);
            // 
            // adjacentAdjustRadio
            // 
            resources.ApplyResources(this.adjacentAdjustRadio, "adjacentAdjustRadio");
            this.adjacentAdjustRadio.Name = "adjacentAdjustRadio";
            this.toolTip1.SetToolTip(this.adjacentAdjustRadio, resources.GetString("adjacentAdjustRadio.ToolTip"));
            this.adjacentAdjustRadio.UseVisualStyleBackColor = true;
            this.adjacentAdjustRadio.CheckedChanged += new System.EventHandler(this.adjustRadio_CheckedChanged);
            // 
            // numericUpDownExt1
            // 
            resources.ApplyResources(this.numericUpDownExt1, "numericUpDownExt1");
            this.numericUpDownExt1.Name = "numericUpDownExt1";
            this.toolTip1.SetToolTip(this.numericUpDownExt1, resources.GetString("numericUpDownExt1.ToolTip"));
            // 
            // chartControl1
            // 
            resources.ApplyResources(this.chartControl1, "chartControl1");
            this.chartControl1.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.chartControl1.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
            this.chartControl1.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 45, 10, 5);
            this.chartControl1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chartControl1.Legend.DockingFree = true;
            this.chartControl1.Legend.FloatingAutoSize = false;
            this.chartControl1.Legend.ItemsSize = new System.Drawing.Size(18, 18);
            this.chartControl1.Legend.Location = ((System.Drawing.Point)(resources.GetObject("chartControl1.Legend.Location")));
            this.chartControl1.Legend.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("chartControl1.Legend.Margin")));
            this.chartControl1.Legend.OnlyColumnsForFloating = false;
            this.chartControl1.Legend.Orientation = Syncfusion.Windows.Forms.Chart.ChartOrientation.Vertical;
            this.chartControl1.Legend.Position = Syncfusion.Windows.Forms.Chart.ChartDock.Bottom;
            this.chartControl1.Legend.Size = ((System.Drawing.Size)(resources.GetObject("chartControl1.Legend.Size")));
            this.chartControl1.Legend.Spacing = 2;
            this.chartControl1.LegendAlignment = Syncfusion.Windows.Forms.Chart.ChartAlignment.Center;
            this.chartControl1.LegendPosition = Syncfusion.Windows.Forms.Chart.ChartDock.Bottom;
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.PrimaryXAxis.AutoValueType = true;
            this.chartControl1.PrimaryXAxis.DesiredIntervals = 25;
            this.chartControl1.PrimaryXAxis.DrawGrid = false;
            this.chartControl1.PrimaryXAxis.EdgeLabelsDrawingMode = ((Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode)((Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.HideOverlapped | Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Center)));
            this.chartControl1.PrimaryXAxis.LabelIntersectAction = Syncfusion.Windows.Forms.Chart.ChartLabelIntersectAction.Hide;
            ChartAxisLabel chartAxisLabel1 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel2 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel3 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel4 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel5 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel6 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel7 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel8 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel9 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel10 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel11 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel12 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel13 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel14 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel15 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel16 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel17 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel18 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel19 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel20 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel21 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel22 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel23 = new ChartAxisLabel();
            ChartAxisLabel chartAxisLabel24 = new ChartAxisLabel();
            chartAxisLabel1.CustomText = "00";
            chartAxisLabel1.LogBase = 2D;
            chartAxisLabel1.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel2.CustomText = "01";
            chartAxisLabel2.DoubleValue = 1D;
            chartAxisLabel2.LogBase = 2D;
            chartAxisLabel2.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel3.CustomText = "02";
            chartAxisLabel3.DoubleValue = 2D;
            chartAxisLabel3.LogBase = 2D;
            chartAxisLabel3.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel4.CustomText = "03";
            chartAxisLabel4.DoubleValue = 3D;
            chartAxisLabel4.LogBase = 2D;
            chartAxisLabel4.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel5.CustomText = "04";
            chartAxisLabel5.DoubleValue = 4D;
            chartAxisLabel5.LogBase = 2D;
            chartAxisLabel5.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel6.CustomText = "05";
            chartAxisLabel6.DoubleValue = 5D;
            chartAxisLabel6.LogBase = 2D;
            chartAxisLabel6.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel7.CustomText = "06";
            chartAxisLabel7.DoubleValue = 6D;
            chartAxisLabel7.LogBase = 2D;
            chartAxisLabel7.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel8.CustomText = "07";
            chartAxisLabel8.DoubleValue = 7D;
            chartAxisLabel8.LogBase = 2D;
            chartAxisLabel8.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel9.CustomText = "08";
            chartAxisLabel9.DoubleValue = 8D;
            chartAxisLabel9.LogBase = 2D;
            chartAxisLabel9.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel10.CustomText = "09";
            chartAxisLabel10.DoubleValue = 9D;
            chartAxisLabel10.LogBase = 2D;
            chartAxisLabel10.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel11.CustomText = "10";
            chartAxisLabel11.DoubleValue = 10D;
            chartAxisLabel11.LogBase = 2D;
            chartAxisLabel11.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel12.CustomText = "11";
            chartAxisLabel12.DoubleValue = 11D;
            chartAxisLabel12.LogBase = 2D;
            chartAxisLabel12.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel13.CustomText = "12";
            chartAxisLabel13.DoubleValue = 12D;
            chartAxisLabel13.LogBase = 2D;
            chartAxisLabel13.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel14.CustomText = "13";
            chartAxisLabel14.DoubleValue = 13D;
            chartAxisLabel14.LogBase = 2D;
            chartAxisLabel14.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel15.CustomText = "14";
            chartAxisLabel15.DoubleValue = 14D;
            chartAxisLabel15.LogBase = 2D;
            chartAxisLabel15.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel16.CustomText = "15";
            chartAxisLabel16.DoubleValue = 15D;
            chartAxisLabel16.LogBase = 2D;
            chartAxisLabel16.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel17.CustomText = "16";
            chartAxisLabel17.DoubleValue = 16D;
            chartAxisLabel17.LogBase = 2D;
            chartAxisLabel17.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel18.CustomText = "17";
            chartAxisLabel18.DoubleValue = 17D;
            chartAxisLabel18.LogBase = 2D;
            chartAxisLabel18.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel19.CustomText = "18";
            chartAxisLabel19.DoubleValue = 18D;
            chartAxisLabel19.LogBase = 2D;
            chartAxisLabel19.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel20.CustomText = "19";
            chartAxisLabel20.DoubleValue = 19D;
            chartAxisLabel20.LogBase = 2D;
            chartAxisLabel20.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel21.CustomText = "20";
            chartAxisLabel21.DoubleValue = 20D;
            chartAxisLabel21.LogBase = 2D;
            chartAxisLabel21.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel22.CustomText = "21";
            chartAxisLabel22.DoubleValue = 21D;
            chartAxisLabel22.LogBase = 2D;
            chartAxisLabel22.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel23.CustomText = "22";
            chartAxisLabel23.DoubleValue = 22D;
            chartAxisLabel23.LogBase = 2D;
            chartAxisLabel23.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            chartAxisLabel24.CustomText = "23";
            chartAxisLabel24.DoubleValue = 23D;
            chartAxisLabel24.LogBase = 2D;
            chartAxisLabel24.ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel1);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel2);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel3);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel4);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel5);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel6);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel7);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel8);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel9);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel10);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel11);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel12);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel13);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel14);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel15);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel16);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel17);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel18);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel19);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel20);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel21);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel22);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel23);
            this.chartControl1.PrimaryXAxis.Labels.Add(chartAxisLabel24);
            this.chartControl1.PrimaryXAxis.Range = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(-1D, 24D, 1D);
            this.chartControl1.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.chartControl1.PrimaryXAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
            this.chartControl1.PrimaryXAxis.TickLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisTickLabelDrawingMode.NoSkip;
            this.chartControl1.PrimaryXAxis.Title = "Time of Day (Hour)";
            this.chartControl1.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.chartControl1.PrintColorMode = Syncfusion.Windows.Forms.Chart.ChartPrintColorMode.Color;
            ChartSeries chartSeries1 = new ChartSeries();
            ChartSeries chartSeries2 = new ChartSeries();
            ChartSeries chartSeries3 = new ChartSeries();
            chartSeries1.Name = "% PF";
            chartSeries1.Points.Add(0D, 88.67D);
            chartSeries1.Points.Add(1D, 88.67D);
            chartSeries1.Points.Add(2D, 87.66D);
            chartSeries1.Points.Add(3D, 86.52D);
            chartSeries1.Points.Add(4D, 85.24D);
            chartSeries1.Points.Add(5D, 86.52D);
            chartSeries1.Points.Add(6D, 87.66D);
            chartSeries1.Points.Add(7D, 92.29D);
            chartSeries1.Points.Add(8D, 96.76D);
            chartSeries1.Points.Add(9D, 98.74D);
            chartSeries1.Points.Add(0D, 99.16D);
            chartSeries1.Points.Add(11D, 99.35D);
            chartSeries1.Points.Add(12D, 99.36D);
            chartSeries1.Points.Add(13D, 99.32D);
            chartSeries1.Points.Add(14D, 99.36D);
            chartSeries1.Points.Add(15D, 99.39D);
            chartSeries1.Points.Add(16D, 99.43D);
            chartSeries1.Points.Add(17D, 99.46D);
            chartSeries1.Points.Add(18D, 99.34D);
            chartSeries1.Points.Add(19D, 99.05D);
            chartSeries1.Points.Add(20D, 98.91D);
            chartSeries1.Points.Add(21D, 98.74D);
            chartSeries1.Points.Add(22D, 97.89D);
            chartSeries1.Points.Add(23D, 92.29D);
            chartSeries1.Style.Border.Width = 2F;
            chartSeries1.Text = "% PF";
            chartSeries1.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            chartSeries2.Name = "% MW";
            chartSeries2.Points.Add(0D, 20D);
            chartSeries2.Points.Add(1D, 20D);
            chartSeries2.Points.Add(2D, 19D);
            chartSeries2.Points.Add(3D, 18D);
            chartSeries2.Points.Add(4D, 17D);
            chartSeries2.Points.Add(5D, 18D);
            chartSeries2.Points.Add(6D, 19D);
            chartSeries2.Points.Add(7D, 25D);
            chartSeries2.Points.Add(8D, 40D);
            chartSeries2.Points.Add(9D, 65D);
            chartSeries2.Points.Add(10D, 80D);
            chartSeries2.Points.Add(11D, 91D);
            chartSeries2.Points.Add(12D, 92D);
            chartSeries2.Points.Add(13D, 89D);
            chartSeries2.Points.Add(14D, 92D);
            chartSeries2.Points.Add(15D, 94D);
            chartSeries2.Points.Add(16D, 97D);
            chartSeries2.Points.Add(17D, 100D);
            chartSeries2.Points.Add(18D, 90D);
            chartSeries2.Points.Add(19D, 75D);
            chartSeries2.Points.Add(20D, 70D);
            chartSeries2.Points.Add(21D, 65D);
            chartSeries2.Points.Add(22D, 50D);
            chartSeries2.Points.Add(23D, 25D);
            chartSeries2.Text = "% MW";
            chartSeries3.Name = "% Mvar";
            chartSeries3.Points.Add(0D, 10.43D);
            chartSeries3.Points.Add(1D, 10.43D);
            chartSeries3.Points.Add(2D, 10.43D);
            chartSeries3.Points.Add(3D, 10.43D);
            chartSeries3.Points.Add(4D, 10.43D);
            chartSeries3.Points.Add(5D, 10.43D);
            chartSeries3.Points.Add(6D, 10.43D);
            chartSeries3.Points.Add(7D, 10.43D);
            chartSeries3.Points.Add(8D, 10.43D);
            chartSeries3.Points.Add(9D, 10.43D);
            chartSeries3.Points.Add(10D, 10.43D);
            chartSeries3.Points.Add(11D, 10.43D);
            chartSeries3.Points.Add(12D, 10.43D);
            chartSeries3.Points.Add(13D, 10.43D);
            chartSeries3.Points.Add(14D, 10.43D);
            chartSeries3.Points.Add(15D, 10.43D);
            chartSeries3.Points.Add(16D, 10.43D);
            chartSeries3.Points.Add(17D, 10.43D);
            chartSeries3.Points.Add(18D, 10.43D);
            chartSeries3.Points.Add(19D, 10.43D);
            chartSeries3.Points.Add(20D, 10.43D);
            chartSeries3.Points.Add(21D, 10.43D);
            chartSeries3.Points.Add(22D, 10.43D);
            chartSeries3.Points.Add(23D, 10.43D);
            chartSeries3.Text = "% Mvar";
            this.chartControl1.Series.Add(chartSeries1);
            this.chartControl1.Series.Add(chartSeries2);
            this.chartControl1.Series.Add(chartSeries3);
            this.chartControl1.Title.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chartControl1.Title.Anchor")));
            this.chartControl1.Title.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chartControl1.Title.Name = "Def_title";
            this.chartControl1.Title.Text = resources.GetString("chartControl1.Title.Text");
            this.chartControl1.Titles.Add(this.chartControl1.Title);
            ChartToolBarSaveItem chartToolBarSaveItem1 = new ChartToolBarSaveItem();
            ChartToolBarCopyItem chartToolBarCopyItem1 = new ChartToolBarCopyItem();
            ChartToolBarPrintItem chartToolBarPrintItem1 = new ChartToolBarPrintItem();
            ChartToolBarPrintPreviewItem chartToolBarPrintPreviewItem1 = new ChartToolBarPrintPreviewItem();
            ChartToolBarSplitter chartToolBarSplitter1 = new ChartToolBarSplitter();
            ChartToolBarPaletteItem chartToolBarPaletteItem1 = new ChartToolBarPaletteItem();
            ChartToolBarStyleItem chartToolBarStyleItem1 = new ChartToolBarStyleItem();
            ChartToolBarTypeItem chartToolBarTypeItem1 = new ChartToolBarTypeItem();
            ChartToolBarSeries3DItem chartToolBarSeries3DItem1 = new ChartToolBarSeries3DItem();
            ChartToolBarShowLegendItem chartToolBarShowLegendItem1 = new ChartToolBarShowLegendItem();
            this.chartControl1.ToolBar.Items.Add(chartToolBarSaveItem1);
            this.chartControl1.ToolBar.Items.Add(chartToolBarCopyItem1);
            this.chartControl1.ToolBar.Items.Add(chartToolBarPrintItem1);
            this.chartControl1.ToolBar.Items.Add(chartToolBarPrintPreviewItem1);
            this.chartControl1.ToolBar.Items.Add(chartToolBarSplitter1);
            this.chartControl1.ToolBar.Items.Add(chartToolBarPaletteItem1);
            this.chartControl1.ToolBar.Items.Add(chartToolBarStyleItem1);
            this.chartControl1.ToolBar.Items.Add(chartToolBarTypeItem1);
            this.chartControl1.ToolBar.Items.Add(chartToolBarSeries3DItem1);
            this.chartControl1.ToolBar.Items.Add(chartToolBarShowLegendItem1);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.lblTimeUnit);
            this.groupBox2.Controls.Add(this.cbTimeFormat);
            this.groupBox2.Controls.Add(this.lblStep);
            this.groupBox2.Controls.Add(this.cbStep);
            this.groupBox2.Controls.Add(this.dataGridView2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cbTimeFormat
            // 
            this.cbTimeFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimeFormat.FormattingEnabled = true;
            this.cbTimeFormat.Location = new System.Drawing.Point(94, 304);
            this.cbTimeFormat.Name = "cbTimeFormat";
            this.cbTimeFormat.Size = new System.Drawing.Size(60, 21);
            this.cbTimeFormat.TabIndex = 4;
            this.cbTimeFormat.SelectedIndexChanged += new System.EventHandler(this.cbTimeFormat_SelectedIndexChanged);
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimeUnit.AutoSize = true;
            this.lblTimeUnit.Location = new System.Drawing.Point(26, 309);
            this.lblTimeUnit.Name = "lblTimeUnit";
            this.lblTimeUnit.Size = new System.Drawing.Size(55, 13);
            this.lblTimeUnit.TabIndex = 3;
            this.lblTimeUnit.Text = "Time Unit:";
            this.lblTimeUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbStep
            // 
            this.cbStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbStep.FormattingEnabled = true;
            this.cbStep.Location = new System.Drawing.Point(222, 304);
            this.cbStep.Name = "cbStep";
            this.cbStep.Size = new System.Drawing.Size(54, 21);
            this.cbStep.TabIndex = 6;
            this.cbStep.SelectedIndexChanged += new System.EventHandler(this.cbStep_SelectedIndexChanged);
            this.cbStep.TextUpdate += new System.EventHandler(this.cbStep_TextUpdate);
            // 
            // lblStep
            // 
            this.lblStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStep.AutoSize = true;
            this.lblStep.Location = new System.Drawing.Point(182, 309);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(29, 13);
            this.lblStep.TabIndex = 5;
            this.lblStep.Text = "Step";
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonExportAll
            // 
            resources.ApplyResources(this.buttonExportAll, "buttonExportAll");
            this.buttonExportAll.Name = "buttonExportAll";
            this.buttonExportAll.UseVisualStyleBackColor = true;
            this.buttonExportAll.Click += new System.EventHandler(this.buttonExportAll_Click);
            // 
            // buttonPrint
            // 
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // PatternLibraryEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonExportAll);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PatternLibraryEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PatternLibraryEditor_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PatternLibraryEditor_FormClosing);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExt1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Proxies the PatternID column's MaxInputLength (25 by default), so owners can match the
        /// name length to their storage.
        /// </summary>
        public int PatternNameFieldSize
        {
            get
            {
                return PatternID.MaxInputLength;
            }
            set
            {
                PatternID.MaxInputLength = value;
            }
        }

        /// <summary>
        /// Proxies the Description column's MaxInputLength, which the designer sets to 250.
        /// </summary>
        public int PatternDescFieldSize
        {
            get
            {
                return Description.MaxInputLength;
            }
            set
            {
                Description.MaxInputLength = value;
            }
        }

        public int DragCurveType
        {
            get
            {
                return dragCurveType;
            }

            set
            {
                dragCurveType = value;
            }
        }

        /// <summary>
        /// Applies the edit permission to both grids and the editing buttons. Export stays
        /// available, and RowEnter later re-applies canEdit when it enables Reset, Copy and Delete.
        /// </summary>
        public void CanEdit(bool canEdit)
        {
            this.canEdit = canEdit;
            dataGridView1.ReadOnly = !canEdit;
            dataGridView1.AllowUserToAddRows = this.canEdit;
            dataGridView1.AllowUserToDeleteRows = this.canEdit;
            dataGridView2.ReadOnly = !this.canEdit;
            buttonDelete.Enabled = this.canEdit;
            buttonCopy.Enabled = this.canEdit;
            buttonReset.Enabled = this.canEdit;
            buttonImport.Enabled = this.canEdit;
            cbTimeFormat.Enabled = this.canEdit;
        }

        /// <summary>
        /// Keeps the raw pointer and passes it to XMLFileDialogs.CreateSaveFileDialog on export, so
        /// it must stay valid for as long as the form can export.
        /// </summary>
        public unsafe void HelpInterface(IOTIHelpInterface *helpInterface)
        {
            this.helpInterface = helpInterface;
        }

        /// <summary>
        /// Returns the pattern currently shown in the lower grid, or null.
        /// </summary>
        public PatternStruct_CLR LastPatternSelected()
        {
            return lastPatternLoaded;
        }

        public bool HaveAlteredSomething()
        {
            return haveAlteredSomething;
        }

        /// <summary>
        /// Makes sure if the row/cells don't contain a PatternStruct_CLR that one is created and added
        /// to the patternArray and the value of cell 3 is set to the newly create PatternStruct_CLR.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private PatternStruct_CLR MakeSureRowHasPattern(DataGridViewRow row)
        {
            // A pattern already attached to cell 3 is reused; otherwise one is built from the
            // visible cells.
            PatternStruct_CLR pattern;
            // Check to see if we already have a PatternStruct_CLR set for this row
            if (typeof(PatternStruct_CLR).IsInstanceOfType(row.Cells[3].Value))
            {
                pattern = (PatternStruct_CLR)row.Cells[3].Value;
            }
            // Otherwise create a new one and set the appropriate values
            else
            {
                pattern = new PatternStruct_CLR();
                // get the PatternID
                if (row.Cells[0].Value != null)
                {
                    pattern.PatternID = row.Cells[0].Value.ToString();
                }
                // get the PatternTypeEnum_CLR
                if (row.Cells[1].Value != null)
                {
                    // Column 1 holds the type's display string, so it is converted back through
                    // ptConvertor.
                    pattern.PatternType = (PatternTypeEnum_CLR)this.ptConvertor.ConvertFrom(row.Cells[1].Value);
                }
                else
                {
                    // With no type chosen yet, the cell takes the new pattern's default type, so
                    // the row and the pattern agree.
                    row.Cells[1].Value = this.ptConvertor.ConvertTo(pattern.PatternType, typeof(string));
                }
                // get the Description
                if (row.Cells[2].Value != null)
                {
                    pattern.Description = row.Cells[2].Value.ToString();
                }
                // The flags mark the pattern as unsaved and changed and still needing default
                // values. cb_SelectedIndexChanged and UserAddedRow test NeedToInitValues before
                // filling defaults.
                pattern.IsNew = true;
                pattern.IsAltered = true;
                pattern.NeedToInitValues = true;
                this.patternArray.Add(pattern);
                this.haveAlteredSomething = true;
                // Storing the object in cell 3 lets later calls find it, so repeated calls on one
                // row attach at most one pattern.
                row.Cells[3].Value = pattern;

            } // end if/else
            return pattern;
        }

        /**
         *  This method will return the PatternStruct_CLR for "row"
         *  if "row" is the new row or "row" doesn't have a PatternStruct_CLR
         *  null will be returned.
         */
        private PatternStruct_CLR PatternForRow(DataGridViewRow row)
        {
            PatternStruct_CLR pattern = null;
            // check if we are not null and not a new row and cell 3 contains a PatternStruct_CLR
            if (row != null && !row.IsNewRow && typeof(PatternStruct_CLR).IsInstanceOfType(row.Cells[3].Value))
            {
                pattern = (PatternStruct_CLR)row.Cells[3].Value;
            }
            return pattern;
        }

        /// <summary>
        /// This method adds pattern as a row to dataGridView1.
        /// </summary>
        /// <param name="pattern">The PatternStruct_CLR to add.</param>
        /// <returns>A reference to the newly created/added DataGridViewRow</returns>
        private DataGridViewRow AddPatternAsRow(PatternStruct_CLR pattern)
        {
            // CreateCells copies dataGridView1's column templates, so cell 1 is a combo cell and
            // cells 0–3 line up with the columns.
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(this.dataGridView1);
            row.Cells[0].Value = pattern.PatternID;
            row.Cells[1].Value = this.ptConvertor.ConvertTo(pattern.PatternType, typeof(string));
            // Types of existing patterns cannot be changed in the grid; RowLeave applies the same
            // lock once a new row is left.
            row.Cells[1].ReadOnly = true;
            row.Cells[2].Value = pattern.Description;
            row.Cells[3].Value = pattern;
            this.dataGridView1.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// This method will will save the value from dataGridView2 into pattern at the specified 
        /// hour and column.  The column must be 0 or 1.
        /// </summary>
        /// <param name="pattern">The pattern into which the value will be saved.</param>
        /// <param name="row">The row to get the value from.</param>
        /// <param name="hour">The hour to save the value into in the pattern.</param>
        /// <param name="column">0 or 1 which specify the value set to save.</param>
        private void SaveValueIntoPattern(PatternStruct_CLR pattern, DataGridViewRow row, int hour, int column)
        {
            // Pattern slot `column` is read from grid cell column+1, because cell 0 is the time.
            // Slot 0 comes from Pattern_Var and slot 1 from Pattern_Mvar.
            float parsedValue;
            float[] currentValue = null;
            // The current value is compared only when the step already exists, so an unchanged
            // value does not mark the library as altered.
            if (pattern.values.TryGetValue(hour, out currentValue))
            {
                // Parsing uses the current culture. Text that does not parse is ignored and leaves
                // the stored value as it was.
                if (float.TryParse(row.Cells[column + 1].Value.ToString(), out parsedValue))
                {
                    if (currentValue[column] != parsedValue)
                    {
                        pattern.AssignValue(hour, column, parsedValue);
                        this.haveAlteredSomething = true;
                    }
                }
            }
            else
            {
                // When the step has no entry yet, any parsable value is handed to AssignValue.
                if (float.TryParse(row.Cells[column + 1].Value.ToString(), out parsedValue))
                {
                    pattern.AssignValue(hour, column, parsedValue);
                    this.haveAlteredSomething = true;
                }
            }
        }

        /// <summary>
        /// Writes every row of dataGridView2 back into lastPatternLoaded. It is called before
        /// switching patterns, exporting, leaving a row, accepting with OK and switching to hourly
        /// mode.
        /// </summary>
        private void SaveValuesIntoPattern()
        {
            if (this.lastPatternLoaded != null)
            {
                // A pending edit is committed first so that typed text is included. If the commit
                // fails validation, the cell stays in edit mode and CancelEdit discards the text.
                if (this.dataGridView2.IsCurrentCellInEditMode)
                {
                    this.dataGridView2.EndEdit();
                    if (this.dataGridView2.IsCurrentCellInEditMode)
                    {
                        this.dataGridView2.CancelEdit();
                    }
                }
                int rowCnt = this.dataGridView2.Rows.Count;
                for (int i = 0; i < rowCnt; ++i)
                {
                    DataGridViewRow row = this.dataGridView2.Rows[i];
                    // Cell 5 (ArrayIndex) holds the key into pattern.values, so values land on the
                    // right step even after the grid has been sorted by another column.
                    int hour = (int)row.Cells[5].Value;
                    this.SaveValueIntoPattern(this.lastPatternLoaded, row, hour, 0);
                    // Only Load and Generation patterns have a second value column to save.
                    if (PatternTypeEnum_CLR.Load == this.lastPatternLoaded.PatternType || PatternTypeEnum_CLR.Generation == this.lastPatternLoaded.PatternType)
                    {
                        this.SaveValueIntoPattern(this.lastPatternLoaded, row, hour, 1);
                    }
                }
            } // end if
        }

        /// <summary>
        /// Treats the argument as a row position; callers read the actual step key from cell 5 of
        /// the returned row.
        /// </summary>
        private DataGridViewRow GetRowForHour(int hour)
        {
            return this.dataGridView2.Rows[hour];
        }

        /// <summary>
        /// Attached to the type combo's editing control by dataGridView1_EditingControlShowing. It
        /// runs for every selection made while the drop-down is open.
        /// </summary>
        private void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (typeof(DataGridViewComboBoxEditingControl).IsInstanceOfType(sender))
            {
                PatternStruct_CLR pattern;
                DataGridViewComboBoxEditingControl cb = (DataGridViewComboBoxEditingControl)sender;
                DataGridViewRow row = cb.EditingControlDataGridView.CurrentRow;
                if (row != null)
                {
                    pattern = this.MakeSureRowHasPattern(row);
                    // Reacts only while the pattern still needs defaults. After RowLeave clears
                    // the flag and locks the cell, a type choice no longer rebuilds the values.
                    if (pattern.NeedToInitValues)
                    {
                        // EditingControlFormattedValue is the newly picked text; the cell value
                        // itself is not committed yet.
                        pattern.PatternType = (PatternTypeEnum_CLR)this.ptConvertor.ConvertFrom(cb.EditingControlFormattedValue);
                        pattern.InitValues();

                        this.UpdatePatternTimeRange(pattern.timeUnit, pattern);
                        // A timeUnit of 60 maps to "Hours" (index 0); any other unit selects
                        // "Minutes" and shows it as the step.
                        if (pattern.timeUnit == 60)
                        {
                            cbTimeFormat.SelectedIndex = 0;
                        }
                        else
                        {
                            cbTimeFormat.SelectedIndex = 1;
                            cbStep.SelectedText = pattern.timeUnit.ToString();
                        }
                        this.LoadValuesFromPattern(pattern);
                    }
                }
            }
        }

        /// <summary>
        /// Key filter for the first value column of the lower grid. Examples: with empty text, the
        /// separator is rejected; with "1.5", a second '.' is rejected; with "-3", a second '-' is
        /// rejected; 'a' is rejected and Backspace passes. Only how often the separator and sign
        /// occur is limited, not where they appear.
        /// </summary>
        private void tb_NumericTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (typeof(System.Windows.Forms.TextBox).IsInstanceOfType(sender))
            {
                TextBox tb = (TextBox)sender;
                if (string.IsNullOrEmpty(tb.Text) && e.KeyChar == this.decimalPoint[0])
                {
                    e.Handled = true;
                }
                else if ((tb.Text.Contains(this.decimalPoint) && e.KeyChar == this.decimalPoint[0]) ||
                    (tb.Text.Contains(this.negativeSign) && e.KeyChar == this.negativeSign[0]))
                {
                    e.Handled = true;
                }
                else if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != this.decimalPoint[0] && e.KeyChar != this.negativeSign[0])
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Rounds through double and formats with the current culture. For example, (12.3456f, 2)
        /// gives "12.35" in a '.' culture, and precision 0 gives whole numbers such as "12" for
        /// chart labels.
        /// </summary>
        public static string FormatFloat(float value, int precision)
        {
            double d = Math.Round(value, precision);
            return d.ToString();
        }

        /// <summary>
        /// Converts a screen point into chart-area coordinates. For example, a client point
        /// (150,80) with the chart area at (50,30) gives (100,50).
        /// </summary>
        private System.Drawing.Point ConvertScreenPointToChartAreaPoint(Point screenPoint)
        {
            Point chartAreaPoint, convertedPoint;
            Rectangle chartArea = this.chartControl1.ChartArea.ClientRectangle;
            convertedPoint = this.chartControl1.PointToClient(screenPoint);
            chartAreaPoint = new Point(convertedPoint.X - chartArea.X, convertedPoint.Y - chartArea.Y);
            return chartAreaPoint;
        }

        /// <summary>
        /// Expects a point from ConvertScreenPointToChartAreaPoint and returns the first Y value
        /// the chart area maps it to.
        /// </summary>
        private double GetYValueForScreenPoint(System.Drawing.Point areaPoint)
        {
            return this.chartControl1.ChartArea.GetValueByPoint(areaPoint).YValues[0];
        }

        private void InitializeChartComponent()
        {
            // Region mouse events drive point dragging on the chart; only the mouse-up handler
            // resets the drag state.
            this.chartControl1.ChartRegionMouseDown += new ChartRegionMouseEventHandler(chartControl1_ChartRegionMouseDown);
            this.chartControl1.ChartRegionMouseMove += new ChartRegionMouseEventHandler(chartControl1_ChartRegionMouseMove);
            this.chartControl1.ChartRegionMouseUp += new ChartRegionMouseEventHandler(chartControl1_ChartRegionMouseUp);

            // The series indexer keys must match the names given in InitializeComponent.
            this.seriesMW = this.chartControl1.Series["% MW"];
            this.seriesMW.Style.Symbol.Shape = ChartSymbolShape.Diamond;
            this.seriesMW.Style.Symbol.Color = System.Drawing.Color.DarkGreen;
            this.seriesMW.Style.TextOrientation = ChartTextOrientation.Horizontal;
            this.seriesMW.Style.Symbol.Size = new System.Drawing.Size(7,7);
            this.seriesMW.Style.DisplayText = true;
            this.seriesMW.Style.TextColor = System.Drawing.Color.Red;

            this.seriesMvar = this.chartControl1.Series["% Mvar"];
            this.seriesMvar.Style.Symbol.Shape = ChartSymbolShape.Diamond;
            this.seriesMvar.Style.Symbol.Color = System.Drawing.Color.DarkGreen;
            this.seriesMvar.Style.TextOrientation = ChartTextOrientation.Horizontal;
            this.seriesMvar.Style.Symbol.Size = new System.Drawing.Size(7, 7);
            this.seriesMvar.Style.DisplayText = true;
            this.seriesMvar.Style.TextColor = System.Drawing.Color.Red;

            this.seriesPF = this.chartControl1.Series["% PF"];
            this.seriesPF.Style.Border.Width = 3;

            // Dragging starts out aimed at series 1, the MW column, with no drag in progress.
            this.seriesBeingDragged = 1;
            this.overValidPoint = false;
            this.mouseDown = false;
            this.currentRegion = null;

            this.chartControl1.Legend.Style = ChartLegendStyle.Normal;
            this.chartControl1.Legend.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            // Prints the chart in landscape.
            this.chartControl1.PrintDocument.DefaultPageSettings.Landscape = true;
        }

        /// <summary>
        /// Writes a value dragged on the chart into the lower grid and the pattern. Only drag
        /// series 1 and 2 are handled.
        /// </summary>
        private void ChangeDataGridCellValue(int rowIndex, double value)
        {
            if (this.seriesBeingDragged == 1 || this.seriesBeingDragged == 2)
            {
                DataGridViewRow row = this.dataGridView2.Rows[rowIndex];
                int hourValue = (int)row.Cells[5].Value;
                PatternStruct_CLR pattern = this.lastPatternLoaded;
                // For WindSpeed, cells 1 and 4 hold one quantity in two units. A drag on either
                // side updates the other side's series, both cells and both pattern slots.
                if (pattern != null && pattern.PatternType == PatternTypeEnum_CLR.WindSpeed)
                {
                    float mvarValue;
                    float mwValue;
                    if (this.seriesBeingDragged == 1)
                    {
                        // Example: a drag on series 1 to 10 gives a partner value of 32.808. Cell
                        // 1 shows "10", cell 4 shows "32.81", and the % Mvar point gets the label
                        // "33".
                        mvarValue = (float)value;
                        mwValue = ConvertMeterToFeet(mvarValue);
                        this.seriesMvar.Points[rowIndex].YValues[0] = mwValue;
                        this.seriesMvar.Styles[rowIndex].Text = FormatFloat(mwValue, 0);
                    }
                    else
                    {
                        mwValue = (float)value;
                        mvarValue = ConvertFeetToMeter(mwValue);
                        this.seriesMW.Points[rowIndex].YValues[0] = mvarValue;
                        this.seriesMW.Styles[rowIndex].Text = FormatFloat(mvarValue, 0);
                    }
                    row.Cells[1].Value = FormatFloat(mvarValue, 2);
                    row.Cells[4].Value = FormatFloat(mwValue, 2);
                    pattern.AssignValue(hourValue, 0, mvarValue);
                    pattern.AssignValue(hourValue, 1, mwValue);
                }
                else
                {
                    // Otherwise the series number is both the grid column and, minus one, the
                    // slot: series 2 writes cell 2 and slot 1.
                    float valueMW = (float)value;
                    row.Cells[this.seriesBeingDragged].Value = FormatFloat(valueMW, 2);
                    pattern.AssignValue(hourValue, this.seriesBeingDragged - 1, valueMW);
                }
            } 
        }

        /// <summary>
        /// Recomputes the power factor for one row with CalcPF, then copies slot 2 into cell 3 and
        /// the PF series. A step missing from values shows 0.
        /// </summary>
        private void ChangePowerFactorCellValue(int rowIndex)
        {
            DataGridViewRow row = this.GetRowForHour(rowIndex);
            int hourValue = (int)row.Cells[5].Value;
            this.lastPatternLoaded.CalcPF(hourValue);
            float[] patternValue = null;
            float pfValue = 0;
            if (this.lastPatternLoaded.values.TryGetValue(hourValue, out patternValue))
            {
                pfValue = patternValue[2];
            }
            row.Cells[3].Value = FormatFloat(pfValue, 2);
            this.seriesPF.Points[rowIndex].YValues[0] = pfValue;
        }

        private void ResetChartRange()
        {
            // The range type is switched through Set back to Auto before the clamps, so the clamps
            // act on the automatically computed range.
            this.chartControl1.PrimaryYAxis.RangeType = ChartAxisRangeType.Set;
            this.chartControl1.PrimaryYAxis.RangeType = ChartAxisRangeType.Auto;
            // A positive minimum is always pulled to 0, and a negative one only when
            // forceZeroYAxis is set. For example, an auto range of 40..100 becomes 0..100, while
            // -5..30 stays as it is unless forced.
            if ((this.forceZeroYAxis && this.chartControl1.PrimaryYAxis.Range.Min < 0) || (this.chartControl1.PrimaryYAxis.Range.Min > 0))
            {
                this.chartControl1.PrimaryYAxis.Range.Min = 0;
            }
            // Very flat data keeps a readable axis. A maximum below 20, for example with every
            // point at 10.43, becomes 20 with ticks every 5.
            if (this.chartControl1.PrimaryYAxis.Range.Max < 20)
            {
                this.chartControl1.PrimaryYAxis.Range.Max = 20;
                this.chartControl1.PrimaryYAxis.Range.Interval = 5;
            }
            this.chartControl1.Refresh();
        }

        /// <summary>
        /// Default level per pattern type. It is 100 for null or any type not listed, such as Load.
        /// </summary>
        private float GetPatternDefault(PatternStruct_CLR pattern)
        {
            float u = 100.0f;
            if (pattern != null)
            {
                switch (pattern.PatternType)
                {
                    case PatternTypeEnum_CLR.Generation:
                        {
                            u = 30.0f;
                        }
                        break;

                    case PatternTypeEnum_CLR.Soil:
                        {
                            u = 86.0f;
                        }
                        break;

                    case PatternTypeEnum_CLR.Temperature:
                        {
                            u = 50.0f;
                        }
                        break;

                    case PatternTypeEnum_CLR.Irradiance:
                        {
                            u = 1000.0f;
                        }
                        break;

                    case PatternTypeEnum_CLR.ElectricCar:
                        {
                            u = 10.0f;
                        }
                        break;

                    default:
                        {
                        }
                        break;
                }
            }
            return u;
        }

        /// <summary>
        /// canClose keeps its last value. After a declined prompt, the title-bar close is also
        /// refused until OK or Cancel sets it true again.
        /// </summary>
        private void PatternLibraryEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.canClose)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// KeyPreview lets the form see this key before any child control. Key code 19 switches the
        /// PF series between spline and line drawing.
        /// </summary>
        private void PatternLibraryEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 19)
            {
                this.useSpline = !this.useSpline;
                if (this.useSpline)
                {
                    this.seriesPF.Type = ChartSeriesType.Spline;
                }
                else
                {
                    this.seriesPF.Type = ChartSeriesType.Line;
                }
            }
        }

        #region Button Event Handlers

        /// <summary>
        /// buttonCancel has DialogResult Cancel, so the form closes after this click unless a
        /// declined prompt leaves canClose false and FormClosing cancels.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.canClose = true;
            if (this.haveAlteredSomething && this.canEdit)
            {
                // The prompt appears only when something changed and editing is allowed. Its
                // yes/no answer becomes canClose.
                this.canClose = this.ShowYesNoMessageBox(0x61008BB6, 0x61008BB7);
            }
            if (this.canClose)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Flags the current pattern for re-initialisation and reloads it. The library counts as
        /// altered even when the values end up the same.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            PatternStruct_CLR pattern = this.lastPatternLoaded;
            if (pattern != null)
            {
                this.haveAlteredSomething = true;
                pattern.IsAltered = true;
                this.lastPatternLoaded.NeedToInitValues = true;
                this.LoadValuesFromPattern(this.lastPatternLoaded);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            PatternStruct_CLR pattern;
            DataGridViewRow row = this.dataGridView1.CurrentRow;
            // Requires an existing row and a confirmed prompt.
            if (row != null && !row.IsNewRow && this.ShowYesNoMessageBox(0x61008BB8, 0x61008BB9))
            {
                pattern = this.PatternForRow(row);
                if (pattern != null)
                {
                    // A pattern with no OriginalName has never been stored, so it is dropped from
                    // patternArray. A stored one stays there with IsDeleted set, and the export
                    // loops skip it.
                    if (string.IsNullOrEmpty(pattern.OriginalName))
                    {
                        this.patternArray.Remove(pattern);
                    }
                    else
                    {
                        pattern.IsDeleted = true;
                    }
                }
                // Removing a row from code does not raise UserDeletingRow, so the user is not
                // asked twice.
                this.dataGridView1.Rows.Remove(row);
                this.haveAlteredSomething = true;
            }
        }

        private unsafe void buttonExport_Click(object sender, EventArgs e)
        {
            // Pending lower-grid edits are saved first so that the export contains them.
            this.SaveValuesIntoPattern();

            PatternStruct_CLR pattern = this.lastPatternLoaded;
            if (pattern != null)
            {
                SaveFileDialog dialog = XMLFileDialogs.CreateSaveFileDialog(helpInterface);
                if (dialog != null)
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        string ext = dialog.FileName;
                        ext = ext.ToUpper();
                        // The upper-cased path is searched for ".XLS", so ".xls" and ".xlsx" paths
                        // take the Excel branch and every other name is written as XML.
                        if (ext.IndexOf(".XLS") > 0)  // Excel file
                        {
                            bool open = ext.EndsWith("XLSX");
                            WorkBook book = new WorkBook();
                            book.setSheetName(0, "Profile");
                            book.setText(0, 0, "PatternID");
                            book.setText(0, 1, "PatternType");
                            book.setText(0, 2, "ns1:Description");
                            book.setText(0, 3, "Index");
                            book.setText(0, 4, "Value1");
                            // The single-pattern sheet gets a Value2 header only for Load
                            // patterns, whereas Export All always writes it.
                            if (pattern.PatternType == PatternTypeEnum_CLR.Load)
                            {
                                book.setText(0, 5, "Value2");
                            }
                            // The pattern writes its rows starting at row 1, under the header row,
                            // from column 0.
                            pattern.WriteExcel(book, 1, 0, 0);
                            // Auto-sizes the six header columns, 0 through 5.
                            for (int i = 0; i < 6; ++i)
                            {
                                book.setColWidthAutoSize(i, true);
                            }
                            if (open)
                            {
                                book.writeXLSX(ext);
                            }
                            else
                            {
                                book.write(ext);
                            }
                        }
                        else // Should be an XML file
                        {
                            // XML is written as a standalone document with a PatternData root
                            // carrying a default namespace, and the pattern writes its own element
                            // inside it.
                            XmlTextWriter writer = new XmlTextWriter(dialog.FileName, Encoding.UTF8);
                            writer.Formatting = Formatting.Indented;
                            writer.Indentation = 4;
                            writer.WriteStartDocument(true);
                            writer.WriteStartElement("PatternData");
                            writer.WriteAttributeString("xmlns", "http://www.norritix.com/xml");
                            pattern.WriteXml(writer);
                            writer.WriteEndElement();
                            writer.Flush();
                            writer.Close();
                        }
                    } // End if
                } // End if
            }
        }

        /// <summary>
        /// Same file choice as buttonExport_Click, but every pattern not flagged IsDeleted is
        /// written one after another.
        /// </summary>
        private unsafe void buttonExportAll_Click(object sender, EventArgs e)
        {
            this.SaveValuesIntoPattern();

            SaveFileDialog dialog = XMLFileDialogs.CreateSaveFileDialog(helpInterface);
            if (dialog != null)
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string ext = dialog.FileName;
                    ext = ext.ToUpper();
                    if (ext.IndexOf(".XLS") > 0)
                    {
                        bool open = ext.EndsWith("XLSX");
                        WorkBook book = new WorkBook();
                        book.setSheetName(0, "Profile");
                        book.setText(0, 0, "PatternID");
                        book.setText(0, 1, "PatternType");
                        book.setText(0, 2, "ns1:Description");
                        book.setText(0, 3, "Index");
                        book.setText(0, 4, "Value1");
                        book.setText(0, 5, "Value2");
                        // WriteExcel returns the row where the next pattern starts, so patterns
                        // are stacked below each other from row 1.
                        int row = 1;
                        foreach (PatternStruct_CLR pattern in this.patternArray)
                        {
                            if (pattern.IsDeleted)
                            {
                                continue;
                            }
                            row = pattern.WriteExcel(book, row, 0, 0);
                        }
                        for (int i = 0; i < 6; ++i)
                        {
                            book.setColWidthAutoSize(i, true);
                        }
                        if (open)
                        {
                            book.writeXLSX(ext);
                        }
                        else
                        {
                            book.write(ext);
                        }
                    }
                    else
                    {
                        XmlTextWriter writer = new XmlTextWriter(dialog.FileName, Encoding.UTF8);
                        writer.Formatting = Formatting.Indented;
                        writer.Indentation = 4;
                        writer.WriteStartDocument(true);
                        writer.WriteStartElement("PatternData");
                        writer.WriteAttributeString("xmlns", "http://www.norritix.com/xml");
                        foreach (PatternStruct_CLR pattern in this.patternArray)
                        {
                            if (pattern.IsDeleted)
                            {
                                continue;
                            }
                            pattern.WriteXml(writer);
                        }
                        writer.WriteEndElement();
                        writer.Flush();
                        writer.Close();
                    } // end if
                } // end if
            } // end if
        }

        /// <summary>
        /// Saving the grid first means a pending lower-grid edit counts towards
        /// haveAlteredSomething before deciding whether to prompt.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.canClose = true;
            this.SaveValuesIntoPattern();
            if (this.haveAlteredSomething && this.canEdit)
            {
                this.canClose = this.ShowYesNoMessageBox(0x61008BB4, 0x61008BB5);
            }
            // Sets DialogResult OK and closes only when no prompt was needed or the user
            // confirmed.
            if (this.canClose)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }
        #endregion

        #region datGridView 1 Event Handlers
        /// <summary>
        /// Copies a committed upper-grid edit into the row's pattern. The new row has no pattern,
        /// and a null value is skipped.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            PatternStruct_CLR pattern;
            DataGridViewRow row = this.dataGridView1.Rows[e.RowIndex];
            pattern = PatternForRow(row);
            if (pattern != null && row.Cells[e.ColumnIndex].Value != null)
            {
                string desc;
                PatternTypeEnum_CLR ptype;
                // Each column updates its field only when the value differs, so re-committing the
                // same text does not mark the pattern as altered.
                if (e.ColumnIndex == 0)
                {
                    string tmp = row.Cells[0].Value.ToString();
                    if (pattern.PatternID != tmp)
                    {
                        pattern.PatternID = tmp;
                        pattern.IsAltered = true;
                        this.haveAlteredSomething = true;
                    }
                }
                else if (e.ColumnIndex == 1)
                {
                    ptype = (PatternTypeEnum_CLR)this.ptConvertor.ConvertFrom(row.Cells[1].Value);
                    if (pattern.PatternType != ptype)
                    {
                        pattern.PatternType = ptype;
                        pattern.IsAltered = true;
                        this.haveAlteredSomething = true;
                    }
                }
                else if (e.ColumnIndex == 2)
                {
                    desc = row.Cells[2].Value.ToString();
                    if (pattern.Description != desc)
                    {
                        pattern.Description = desc;
                        pattern.IsAltered = true;
                        this.haveAlteredSomething = true;
                    }
                }
            }
        }

        /// <summary>
        /// Checks only the name column of existing rows. The trimmed text goes to
        /// IsPatternNameValid, where an empty result means the name is accepted.
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex >= 0 && !this.dataGridView1.Rows[e.RowIndex].IsNewRow && e.ColumnIndex == 0)
            {
                string errorString;
                string formattedValue = e.FormattedValue.ToString().Trim();
                errorString = IsPatternNameValid(formattedValue, e.RowIndex);
                if (!string.IsNullOrEmpty(errorString))
                {
                    // Cancelling keeps the user in the cell, and the row's ErrorText shows the
                    // reason.
                    e.Cancel = true;
                    this.dataGridView1.Rows[e.RowIndex].ErrorText = errorString;
                }
                else
                {
                    this.dataGridView1.Rows[e.RowIndex].ErrorText = string.Empty;
                }
            }
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Editing controls are reused between edits, so the handler is removed before it is added
        /// to keep exactly one subscription.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (typeof(ComboBox).IsInstanceOfType(e.Control))
            {
                ComboBox cb = (ComboBox)e.Control;
                cb.SelectedIndexChanged -= new EventHandler(cb_SelectedIndexChanged);
                cb.SelectedIndexChanged += new EventHandler(cb_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Entering a row decides which pattern the lower grid and chart show, and sets up the type
        /// combo and the buttons for that row.
        /// </summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row;
            PatternStruct_CLR pattern = null;

            // Check if we are a new row first though caus' we are a data source of sorts...
            row = this.dataGridView1.Rows[e.RowIndex];
            // An existing row without a pattern gets one now, so any row that can be entered can
            // also be edited and saved.
            if (!row.IsNewRow)
            {
                pattern = this.MakeSureRowHasPattern(row);
            }
            else
            {   // Row is a new row so set the default pattern type to load
                // The new row shows Load as its suggested type.
                row.Cells[1].Value = ptConvertor.ConvertTo(PatternTypeEnum_CLR.Load, typeof(string));
            }
            // Switches only when the pattern changes. The old pattern's grid is saved first, and
            // lastPatternLoaded is cleared so that the cbTimeFormat change below cannot save into
            // it or reset its timeUnit.
            if (pattern != lastPatternLoaded)
            {
                this.SaveValuesIntoPattern();
                this.lastPatternLoaded = null;
                if (pattern == null)
                {
                    cbTimeFormat.SelectedIndex = 0;
                }
                else
                {
                    this.UpdatePatternTimeRange(pattern.timeUnit, pattern);
                    if (pattern.timeUnit == 60)
                    {
                        cbTimeFormat.SelectedIndex = 0;
                    }
                    else
                    {
                        cbTimeFormat.SelectedIndex = 1;
                        cbStep.Text = pattern.timeUnit.ToString();
                    }

                }
                this.LoadValuesFromPattern(pattern);
            }

            // If we were a new row or we need to init values switch the PatternType column's display style to normal
            if (row.IsNewRow || pattern == null || pattern.NeedToInitValues)
            {
                // The combo arrow is shown only while the type may still be chosen: on the new
                // row, on a row without a pattern, or while defaults are pending.
                if (typeof(System.Windows.Forms.DataGridViewComboBoxCell).IsInstanceOfType(row.Cells[1]))
                {
                    DataGridViewComboBoxCell c = (DataGridViewComboBoxCell)row.Cells[1];
                    c.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                }
            }
            // Reset, Copy and Delete need an existing row and edit permission; Export needs only
            // an existing row.
            this.buttonReset.Enabled = (this.canEdit && !row.IsNewRow) ? true : false;
            this.buttonCopy.Enabled = (this.canEdit && !row.IsNewRow) ? true : false;
            this.buttonDelete.Enabled = (this.canEdit && !row.IsNewRow) ? true : false;
            this.buttonExport.Enabled = (row.IsNewRow) ? false : true;
        }

        /// <summary>
        /// Leaving a row copies its cells into the pattern, saves the lower grid and locks the
        /// type.
        /// </summary>
        private void dataGridView1_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = this.dataGridView1.Rows[e.RowIndex];
            PatternStruct_CLR pattern = this.PatternForRow(row);
            if (pattern != null)
            {
                // Clearing NeedToInitValues stops a later type choice from rebuilding the values.
                pattern.NeedToInitValues = false;
                if (row.Cells[0].Value != null)
                {
                    pattern.PatternID = row.Cells[0].Value.ToString();
                }
                else if (row.Cells[0].EditedFormattedValue != null) // This checks the value used to validate cells 
                {
                    // The name has not been committed yet, so the edited text is used and the
                    // pattern stays open to initialisation.
                    pattern.PatternID = row.Cells[0].EditedFormattedValue.ToString();
                    pattern.NeedToInitValues = true;
                }
                if (row.Cells[1].Value != null)
                {
                    pattern.PatternType = (PatternTypeEnum_CLR)ptConvertor.ConvertFrom(row.Cells[1].Value);
                }
                else
                {
                    row.Cells[1].Value = ptConvertor.ConvertTo(pattern.PatternType, typeof(string));
                }
                if (row.Cells[2].Value != null)
                {
                    pattern.Description = row.Cells[2].Value.ToString();
                }
                this.SaveValuesIntoPattern();
                // From now on the type cannot be edited, and the combo arrow is hidden below.
                row.Cells[1].ReadOnly = true;
            }
            if (typeof(System.Windows.Forms.DataGridViewComboBoxCell).IsInstanceOfType(row.Cells[1]))
            {
                DataGridViewComboBoxCell c = (DataGridViewComboBoxCell)row.Cells[1];
                c.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            }
        }

        /// <summary>
        /// Raised when the user starts typing in the new row. CurrentRow is that row, so it gets a
        /// pattern whose default type and values are filled in at once.
        /// </summary>
        private void dataGridView1_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            PatternStruct_CLR pattern;
            DataGridViewRow row = this.dataGridView1.CurrentRow;
            pattern = this.MakeSureRowHasPattern(row);
            if (pattern.NeedToInitValues)
            {
                row.Cells[1].Value = this.ptConvertor.ConvertTo(pattern.PatternType, typeof(string));
                pattern.InitValues();
                this.LoadValuesFromPattern(pattern);
            }
        }

        /// <summary>
        /// Runs the same confirmation and removal rules as buttonDelete_Click. The grid itself
        /// removes the row afterwards, unless e.Cancel is set.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            PatternStruct_CLR pattern;
            DataGridViewRow row = e.Row;
            bool del;
            if (row != null && !row.IsNewRow)
            {
                del = this.ShowYesNoMessageBox(0x61008BB8, 0x61008BB9);
                if (!del)
                {
                    e.Cancel = true;
                }
                else
                {
                    pattern = this.PatternForRow(row);
                    if (pattern != null)
                    {
                        if (string.IsNullOrEmpty(pattern.OriginalName))
                        {
                            this.patternArray.Remove(pattern);
                        }
                        else
                        {
                            pattern.IsDeleted = true;
                        }
                    }
                    this.haveAlteredSomething = true;
                }
            }
        }

        #endregion

        #region datGridView 2 Event Handlers
        /// <summary>
        /// Applies one committed cell of the lower grid to lastPatternLoaded and the chart. The
        /// branch depends on the pattern type: WindSpeed, Irradiance, other single-value types, or
        /// Load and Generation.
        /// </summary>
        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row;
            float value;
            int index;
            float[] pattern = null;
            if (e.RowIndex >= 0)
            {
                row = this.dataGridView2.Rows[e.RowIndex];
                row.ErrorText = string.Empty;
                if (this.lastPatternLoaded != null)
                {
                    // Cell 5 holds the values key for this row, so edits keep working after
                    // sorting.
                    index = (int)row.Cells[5].Value;
                    if (PatternTypeEnum_CLR.Load != this.lastPatternLoaded.PatternType && PatternTypeEnum_CLR.Generation != this.lastPatternLoaded.PatternType)
                    {
                        if (PatternTypeEnum_CLR.WindSpeed == this.lastPatternLoaded.PatternType)
                        {
                            // WindSpeed pairs cell 1 with cell 4. Column 1 accepts 0..200 and
                            // column 4 accepts 0..442; a value outside the range resets the cell
                            // to "0" and returns before the pattern or chart changes.
                            if (float.TryParse(row.Cells[e.ColumnIndex].Value.ToString(), out value))
                            {
                                float mvarValue = 0.0f;
                                float mwValue = 0.0f;
                                if (e.ColumnIndex == 1)
                                {
                                    mvarValue = value;
                                    if (value >= 0.0f && value <= 200.0f)
                                    {
                                        mwValue = ConvertMeterToFeet(value);
                                    }
                                    else
                                    {
                                        row.Cells[e.ColumnIndex].Value = FormatFloat(0.0f, 2);
                                        return;
                                    }
                                }
                                else if (e.ColumnIndex == 4)
                                {
                                    mwValue = value;
                                    if (value >= 0.0f && value <= 442.00f)
                                    {
                                        mvarValue = ConvertFeetToMeter(value);
                                    }
                                    else
                                    {
                                        row.Cells[e.ColumnIndex].Value = FormatFloat(0.0f, 2);
                                        return;
                                    }

                                }
                                // Example: entering 10 in column 1 shows "10" and "32.81", stores
                                // 10 and 32.808, and labels the points "10" and "33".
                                row.Cells[1].Value = FormatFloat(mvarValue, 2);
                                row.Cells[4].Value = FormatFloat(mwValue, 2);
                                // The float[] from values is written in place, so the stored step
                                // changes without calling AssignValue.
                                if (this.lastPatternLoaded.values.TryGetValue(index, out pattern))
                                {
                                    pattern[0] = mvarValue;
                                    pattern[1] = mwValue;
                                }
                                this.seriesMW.Points[e.RowIndex].YValues[0] = mvarValue;
                                this.seriesMW.Styles[e.RowIndex].Text = FormatFloat(mvarValue, 0);
                                this.seriesMvar.Points[e.RowIndex].YValues[0] = mwValue;
                                this.seriesMvar.Styles[e.RowIndex].Text = FormatFloat(mwValue, 0);
                                this.ResetChartRange();
                                this.haveAlteredSomething = true;
                            }
                        }
                        else if (PatternTypeEnum_CLR.Irradiance == this.lastPatternLoaded.PatternType)
                        {
                            // Irradiance accepts 0..2000; a value outside that range resets the
                            // cell to "0" without changing the pattern.
                            if (float.TryParse(row.Cells[e.ColumnIndex].Value.ToString(), out value))
                            {
                                if (value >= 0.0f && value <= 2000.0f)
                                {
                                    this.lastPatternLoaded.AssignValue(index, e.ColumnIndex - 1, value);
                                    if (this.lastPatternLoaded.values.TryGetValue(index, out pattern))
                                    {
                                        float irrValue = pattern[2];
                                        this.seriesMW.Points[row.Index].YValues[0] = irrValue;
                                        this.seriesMW.Styles[row.Index].Text = FormatFloat(irrValue, 0);
                                        double mWValue = (double)value;
                                        // Series[e.ColumnIndex] relies on the series order PF, MW,
                                        // Mvar from InitializeComponent, so column 1 updates % MW
                                        // and column 2 updates % Mvar.
                                        this.chartControl1.Series[e.ColumnIndex].Points[row.Index].YValues[0] = mWValue;
                                        this.chartControl1.Series[e.ColumnIndex].Styles[row.Index].Text = FormatFloat(value, 0);
                                        this.ResetChartRange();
                                        row.Cells[e.ColumnIndex].Value = FormatFloat(pattern[e.ColumnIndex - 1], 2);
                                        this.haveAlteredSomething = true;
                                    }
                                }
                                else
                                {
                                    row.Cells[e.ColumnIndex].Value = FormatFloat(0.0f, 2);
                                }
                            }
                        }
                        else if (float.TryParse(row.Cells[e.ColumnIndex].Value.ToString(), out value))
                        {
                            // Other single-value types store the value and redisplay the stored
                            // number rounded to two decimals in the MW series.
                            this.lastPatternLoaded.AssignValue(index, e.ColumnIndex - 1, value);
                            if (this.lastPatternLoaded.values.TryGetValue(index, out pattern))
                            {
                                row.Cells[e.ColumnIndex].Value = FormatFloat(pattern[e.ColumnIndex - 1], 2);
                                double mWValue = (double)value;
                                this.seriesMW.Points[row.Index].YValues[0] = mWValue;
                                this.seriesMW.Styles[row.Index].Text = FormatFloat(value, 0);
                                this.ResetChartRange();
                                this.haveAlteredSomething = true;
                            }
                        }

                    }
                    else if (float.TryParse(row.Cells[e.ColumnIndex].Value.ToString(), out value))
                    {
                        this.lastPatternLoaded.AssignValue(index, e.ColumnIndex - 1, value);
                        if (this.lastPatternLoaded.values.TryGetValue(index, out pattern))
                        {
                            // For Load and Generation, editing MW or Mvar recomputes the power
                            // factor into slot 2. Editing the PF column instead recomputes Mvar
                            // into slot 1.
                            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                            {
                                this.lastPatternLoaded.CalcPF(index);
                                float pfValue = pattern[2];
                                row.Cells[3].Value = FormatFloat(pfValue, 2);
                                this.seriesPF.Points[row.Index].YValues[0] = pfValue;
                                this.seriesPF.Styles[row.Index].Text = FormatFloat(pfValue, 0);
                                double phValue = (double)value;
                                this.chartControl1.Series[e.ColumnIndex].Points[row.Index].YValues[0] = phValue;
                                this.chartControl1.Series[e.ColumnIndex].Styles[row.Index].Text = FormatFloat(value, 0);
                                this.ResetChartRange();
                            }
                            else
                            {
                                this.lastPatternLoaded.CalcMvar(index);
                                float mvarValue = pattern[1];
                                row.Cells[2].Value = FormatFloat(mvarValue, 2);
                                double phValue = (double)value;
                                this.seriesPF.Points[row.Index].YValues[0] = phValue;
                                this.seriesPF.Styles[row.Index].Text = FormatFloat(value, 0);
                                this.seriesMvar.Points[row.Index].YValues[0] = mvarValue;
                                this.seriesMvar.Styles[row.Index].Text = FormatFloat(mvarValue, 0);
                                this.ResetChartRange();
                            }
                            // The cell is rewritten from the stored value, so it always shows what
                            // the pattern holds, rounded to two decimals.
                            row.Cells[e.ColumnIndex].Value = FormatFloat(pattern[e.ColumnIndex - 1], 2);
                            this.haveAlteredSomething = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attaches the numeric key filter only while column 1 is edited; removing it before adding
        /// avoids duplicate subscriptions on the reused TextBox.
        /// </summary>
        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (this.dataGridView2.CurrentCell.ColumnIndex == 1 &&
                e.Control != null && typeof(System.Windows.Forms.TextBox).IsInstanceOfType(e.Control))
            {
                System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)e.Control;
                tb.KeyPress -= new KeyPressEventHandler(tb_NumericTextBox_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(tb_NumericTextBox_KeyPress);
            }
        }

        /// <summary>
        /// Value columns sort numerically instead of as text; other columns keep the grid's default
        /// comparison.
        /// </summary>
        private void dataGridView2_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column == this.Pattern_Var ||
                e.Column == this.Pattern_Mvar ||
                e.Column == this.Pattern_PowerFactor ||
                e.Column == this.Pattern_FeetSecond)
            {
                float val1 = 0, val2 = 0;
                bool firstNum = float.TryParse(e.CellValue1.ToString(), out val1);
                bool secNum = float.TryParse(e.CellValue2.ToString(), out val2);
                // Text that does not parse sorts before any number, and two such cells compare
                // equal: ~(-1) is 0. For example, "abc" vs "5" gives -1, "5" vs "abc" gives 1, and
                // "abc" vs "x" gives 0.
                if (!firstNum)
                {
                    int ret = -1;
                    if (!secNum)
                    {
                        ret = ~ret;
                    }
                    e.SortResult = ret;
                }
                else if (!secNum)
                {
                    e.SortResult = 1;
                }
                else
                {
                    if (val1 < val2)
                    {
                        e.SortResult = -1;
                    }
                    else if (val1 > val2)
                    {
                        e.SortResult = 1;
                    }
                    else
                    {
                        e.SortResult = 0;
                    }
                }
                // Marking the event handled makes the grid use SortResult instead of its own
                // comparison.
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// Ends a drag only if one started, then refits the Y axis to the new values and restores
        /// the cursor.
        /// </summary>
        private void chartControl1_ChartRegionMouseUp(object sender, ChartRegionMouseEventArgs e)
        {
            if (mouseDown)
            {
                this.mouseDown = false;
                this.overValidPoint = false;
                this.currentRegion = null;
                this.ResetChartRange();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared by all three radio buttons: the spin box is enabled only in adjacent-adjust mode.
        /// </summary>
        private void adjustRadio_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDownExt1.Enabled = this.adjacentAdjustRadio.Checked;
        }

        /// <summary>
        /// "Hours" saves the grid, sets the current pattern to 60-minute steps and shrinks the
        /// buffers to 24 entries. "Minutes" only reveals the step controls.
        /// </summary>
        private void cbTimeFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbTimeFormat.SelectedIndex == 0)
            {
                this.cbStep.Visible = false;
                this.lblStep.Visible = false;
                // Saving before timeUnit changes keeps values typed under the old layout.
                SaveValuesIntoPattern();
                PatternStruct_CLR pattern = this.lastPatternLoaded;
                if (pattern != null)
                {
                    pattern.timeUnit = 60;
                    this.lastPatternLoaded.IsAltered = true;
                }
                patternArraySize = 24;
                // Array.Resize keeps the leading entries and zero-fills any growth, so existing
                // drag data for the first 24 steps survives.
                Array.Resize(ref preDragValues, 24);
                Array.Resize(ref scaleValues, this.patternArraySize);
                Array.Resize(ref valuesChangedInDrag, this.patternArraySize);
                this.UpdatePatternTimeRange(60, this.lastPatternLoaded);
            }
            else
            {
                this.cbStep.Visible = true;
                this.lblStep.Visible = true;
            }
        }


        /// <summary>
        /// Multiplies by 3.2808, so 10 becomes 32.808. ConvertFeetToMeter divides by the same
        /// factor, so a round trip returns the input up to float rounding.
        /// </summary>
        private float ConvertMeterToFeet(float value)
        {
            return value * 3.2808f;
        }

        private float ConvertFeetToMeter(float value)
        {
            return value / 3.2808f;
        }
    }
}
