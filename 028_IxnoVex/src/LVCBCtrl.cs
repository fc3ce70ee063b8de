/*
 * Hosts an editor for low-voltage circuit breaker devices, showing them in a list, grids and
 * trip-setting panels and writing edits back into the selected device's trip data. SetLVCbCtrl
 * takes the device tables, fills the list and runs automatic mapping for each breaker against
 * library data shared from the constructor. The constructor wires the event handlers and builds
 * both grids before any data arrives. Each change handler copies a control's value or selection
 * into m_ezLVCB.etLvcb, so every edit goes straight to that one current device and nothing happens
 * while it is null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using Syncfusion.Windows.Forms;
using TormeLia;

namespace IxnoVex
{
    public partial class LVCBCtrl : UserControl
    {
        /// <summary>
        /// Library data taken once from the first mapping object in the constructor and passed to
        /// every per-device mapping made later, so all devices are mapped against the same data.
        /// </summary>
        private NORRITIXData data;
        /// <summary>
        /// Holds the table passed to SetLVCbCtrl; only its keys are read, each used to look up a
        /// device in AllDevices.
        /// </summary>
        Hashtable LvcbHash;
        private LVCBAutoMapping lvcbMapping;
        /// <summary>
        /// The device the handlers write into; each handler checks it for null first, so edits are
        /// dropped until it is set.
        /// </summary>
        private EZLvcb m_ezLVCB;
        /// <summary>
        /// Maps each key from LvcbHash to the device object that SetLVCbCtrl casts to EZLvcb.
        /// </summary>
        Hashtable AllDevices;
        string previousDropBoxValue = string.Empty;
        string[] copy_m_ezLVCBPDE;
        private ETLVCB copyETLVCB;
        private HashSet<string> lvcbMappedAlready = new HashSet<string>();
        private Stack<object> previous = new Stack<object>();

        private GroupBox gbLVCBPTWData;
        private GroupBox gbLVCBNorritixData;
        private DataGridView dgvLVCBEZ;
        private DataGridView dgvLVCBSettings;
        private GroupBox gbTripSettingEM;
        private GroupBox gbEmInsts;
        private NumericUpDown updownEmINSTNPk;
        private ComboBox cmbEmINSTNPk;
        private Label label21;
        private CheckBox chkEmInsts;
        private GroupBox gbEmSt;
        private NumericUpDown updownEmStBand;
        private NumericUpDown updownEmStPk;
        private ComboBox cmbEmStL2t;
        private Label label22;
        private ComboBox cmbEmStBand;
        private Label label24;
        private ComboBox cmbEmStPk;
        private Label label25;
        private CheckBox chkEmSt;
        private GroupBox gbEmLt;
        private NumericUpDown updownEmLtPk;
        private ComboBox cmbEmLtBand;
        private Label label26;
        private ComboBox cmbEmLtPk;
        private Label label27;
        private CheckBox chkEmLt;
        private GroupBox gbTripSettingTM;
        private GroupBox gbTMThermal;
        private CheckBox chkTMThermal;
        private ComboBox cmbTmThermalTrip;
        private Label lblTmThermalTrip;
        private GroupBox gbTmMagnetic;
        private CheckBox chkTmMagnetic;
        private TextBox txtTmMagneticTripRange;
        private TextBox txtTmMagneticTrip;
        private Label lblTmMagneticTripRange;
        private ComboBox cmbTmMagneticTrip;
        private Label lblTmMagTrip;
        private GroupBox gptripSettingMCP;
        private GroupBox gbMcpMagnetic;
        private CheckBox chkMcpMagnetic;
        private TextBox txtMcpMagneticTripRange;
        private TextBox txtMcpMagneticTrip;
        private Label lblMcpMagTriprange;
        private ComboBox cmbMcpMagneticTrip;
        private Label lbMcpMagneticTrip;
        private GroupBox gbSSTGrn;
        private GroupBox gbSstGrdTime;
        private ComboBox cmbSstGrbL2t;
        private Label lblSstGrbL2t;
        private NumericUpDown updownSstGrdBand;
        private NumericUpDown updownSstGrdPk;
        private ComboBox cmbSstGrdBand;
        private Label lbSstGrdBand;
        private ComboBox cmbSstGrdPk;
        private Label lbSstGrdPk;
        private CheckBox chkSstGrd;
        private GroupBox gbSstPh;
        private GroupBox gbSSTPHINSTN;
        private NumericUpDown updownSstPhInstPk;
        private ComboBox cmbSstPhInstnPK;
        private Label lbSstPhINSTNPK;
        private CheckBox chkINSTN;
        private GroupBox gbSSTPHST;
        private NumericUpDown updownSstPhStBand;
        private NumericUpDown updownSstPhSTPK;
        private ComboBox cmbSstPhStL2t;
        private Label lblSstPhSTL2t;
        private ComboBox cmbSstPhStBand;
        private Label label23;
        private ComboBox cmbSstPhStPk;
        private Label lblSTPK;
        private CheckBox chkShortTime;
        private GroupBox gbSSTPHLT;
        private NumericUpDown updownLTBand;
        private NumericUpDown updownSstLTPK;
        private ComboBox cmbSstPhLtBand;
        private Label lblLTBand;
        private ComboBox cmbSstLTPK;
        private Label lblLTPK;
        private CheckBox chkLongTime;
        private GridControl gridControl1;
        private GridControl gridControlLVCB;
        private ToolTip toolTip1;

        public LVCBCtrl()
        {
            // InitializeComponent has to run first, since every later step touches the
            // designer-created controls.
            InitializeComponent();
            LvcbHash = new Hashtable();
            lvcbMapping = new LVCBAutoMapping();
            // Captures the library data from this first mapping object; SetLVCbCtrl later replaces
            // lvcbMapping but keeps passing this same data on.
            data = lvcbMapping.NorritixLibData;
            AllDevices = new Hashtable();
            // Handlers are attached before the grids are set up, so grid changes made during setup
            // can raise the attached grid handler.
            SetEventhandlers();
            SetDataGrid();
            SetGridTripDevice();

            // All five trip-setting group boxes get the same position, so they sit on top of one
            // another in the same spot and only their visibility decides which one shows.
            gbTripSettingEM.Location = new System.Drawing.Point(4, 139);
            gbTripSettingTM.Location = new System.Drawing.Point(4, 139);
            gbSstPh.Location = new System.Drawing.Point(4, 139);
            gbSSTGrn.Location = new System.Drawing.Point(4, 139);
            gptripSettingMCP.Location = new System.Drawing.Point(4, 139);
        }
        /// <summary>
        /// Both tables are stored by reference, not copied. Every key in lvcbTable must map in
        /// allDevices to an EZLvcb; a missing key yields null and the first property read throws,
        /// and another type makes the cast throw.
        /// </summary>
        public void SetLVCbCtrl(Hashtable allDevices, Hashtable lvcbTable)
        {
            LvcbHash = lvcbTable;
            AllDevices = allDevices;

            // Builds nine string columns in the LVCBCol order used by the row writes below; the
            // last column holds the device key.
            DataTable dt = new DataTable("LVCB");
            dt.Columns.Add(GetColName(LVCBCol.LVCBID), typeof(String));
            dt.Columns.Add(GetColName(LVCBCol.MFR), typeof(String));
            dt.Columns.Add(GetColName(LVCBCol.MODEL), typeof(String));
            dt.Columns.Add(GetColName(LVCBCol.TYPE), typeof(String));
            dt.Columns.Add(GetColName(LVCBCol.INTERP), typeof(String));
            dt.Columns.Add(GetColName(LVCBCol.FRAMEVOLT), typeof(String));
            dt.Columns.Add(GetColName(LVCBCol.SENSOR), typeof(String));
            dt.Columns.Add(GetColName(LVCBCol.PLUG), typeof(String));
            dt.Columns.Add(GetColName(LVCBCol.KEY), typeof(String));

            int rows = 0;
            // Only the keys are used; the value stored in each lvcbTable entry is never read.
            foreach (DictionaryEntry entry in lvcbTable)
            {
                object pspObj = entry.Key;
                EZLvcb e = (EZLvcb)AllDevices[pspObj];
                // The table starts empty and gains one row per pass, so the counter rows always
                // equals the index of the row just added: with two devices the writes go to rows 0
                // and then 1.
                dt.Rows.Add(dt.NewRow());
                dt.Rows[rows][0] = e.nName;
                dt.Rows[rows][1] = e.STripMfr;
                // The columns are filled by position, so the trip type lands in the MODEL column
                // and the trip style in the TYPE column.
                dt.Rows[rows][2] = e.S_Trip_Type;
                dt.Rows[rows][3] = e.S_Trip_Style;
                dt.Rows[rows][4] = e.RIntKa;
                dt.Rows[rows][5] = e.RContCurren;
                dt.Rows[rows][6] = e.RDatSensor;
                dt.Rows[rows][7] = e.RDatPlug;
                dt.Rows[rows][8] = pspObj.ToString();

                // ok so now do the auto mapping
                lvcbMapping = new LVCBAutoMapping(e, data);
                lvcbMapping.AutoMapping();

                rows++;
            }

            dgvLVCBEZ.DataSource = dt;
            // Hides the last column, the key, so it stays with each row for lookup without being
            // shown.
            dgvLVCBEZ.Columns[dgvLVCBEZ.Columns.Count - 1].Visible = false;
        }

        /// <summary>
        /// Answers true when there is no current device, it has no trip data, or its trip device
        /// manufacturer is null or empty; a false result means the device already names a
        /// manufacturer.
        /// </summary>
        private bool IsDeviceDataNeededFromAutoMapping()
        {
            if (this.m_ezLVCB == null || this.m_ezLVCB.etLvcb == null)
            {
                return true;
            }
            else
            {
                return string.IsNullOrEmpty(this.m_ezLVCB.etLvcb.TripDeviceMFR);
            }
        }

        /// <summary>
        /// Writes the long-time pickup as the decimal's text, for example 0.8 becomes "0.8", and
        /// also stores the long-time check box state as a flag.
        /// </summary>
        private void updownSstLTPK_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudLt = sender as NumericUpDown;
            // Negative values are ignored and leave the device's stored value unchanged.
            if (nudLt.Value < 0)
            {
                return;
            }
            if (this.m_ezLVCB != null)
            {
                // pk
                this.m_ezLVCB.etLvcb.SstPhLTPickup = nudLt.Value.ToString();
                // so get the short value of the checkbox
                // which can be checked or unchecked
                Int16 val = GetShortValueFromStr(this.chkLongTime.Checked.ToString());
                this.m_ezLVCB.etLvcb.SstPhLT = val.ToString();
            }
        }

        /// <summary>
        /// Writes the selection to both the pickup value and its label, so a list choice replaces
        /// any number entered earlier through the up-down control.
        /// </summary>
        private void cmbSstLTPK_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmbLt = sender as ComboBox;
            // SelectedIndexChanged also fires when the selection is cleared, so the null check
            // keeps a cleared combo from writing anything.
            if (this.m_ezLVCB != null && cmbLt.SelectedItem != null)
            {
                this.m_ezLVCB.etLvcb.SstPhLTPickup = cmbLt.SelectedItem.ToString();
                this.m_ezLVCB.etLvcb.SstPhLTPickup_Label = cmbLt.SelectedItem.ToString();
                Int16 val = GetShortValueFromStr(this.chkLongTime.Checked.ToString());
                this.m_ezLVCB.etLvcb.SstPhLT = val.ToString();
            }

        }
        /// <summary>
        /// Like the other up-down handlers, it stores the value as text and ignores negatives; only
        /// the band value changes, not the long-time flag.
        /// </summary>
        private void updownLTBand_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudLTBand = sender as NumericUpDown;
            if (nudLTBand.Value < 0)
            {
                return;
            }
            if (this.m_ezLVCB != null)
            {
                this.m_ezLVCB.etLvcb.SstPhLTBand = nudLTBand.Value.ToString();
            }
        }

        /// <summary>
        /// Only the band label is written; the band value itself comes from updownLTBand.
        /// </summary>
        private void cmbSstPhLtBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmbLtBand = sender as ComboBox;
            if (this.m_ezLVCB != null && cmbLtBand.SelectedItem != null)
            {
                this.m_ezLVCB.etLvcb.SstPhLTBand_Label = cmbLtBand.SelectedItem.ToString();
            }
        }
        /// <summary>
        /// Stores the short-time pickup; unlike the long-time pickup handler it does not refresh
        /// the short-time flag.
        /// </summary>
        private void updownSstPhSTPK_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudStPk = sender as NumericUpDown;
            if (nudStPk.Value < 0)
            {
                return;
            }
            if (this.m_ezLVCB != null)
            {
                this.m_ezLVCB.etLvcb.SstPhSTPickup = nudStPk.Value.ToString();
            }
        }

        /// <summary>
        /// Writes the short-time pickup label and the short-time flag from chkShortTime, but leaves
        /// the pickup value to updownSstPhSTPK.
        /// </summary>
        private void cmbSstPhStPk_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmbStPk = sender as ComboBox;
            if (this.m_ezLVCB != null && cmbStPk.SelectedItem != null)
            {
                this.m_ezLVCB.etLvcb.SstPhSTPickup_Label = cmbStPk.SelectedItem.ToString();

                this.m_ezLVCB.etLvcb.SstPhST = GetShortValueFromStr(this.chkShortTime.Checked.ToString()).ToString();
            }

        }

        /// <summary>
        /// Stores the short-time band value as text and ignores negative values.
        /// </summary>
        private void updownSstPhStBand_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudStBand = sender as NumericUpDown;
            if (nudStBand.Value < 0)
            {
                return;
            }
            if (this.m_ezLVCB != null)
            {
                this.m_ezLVCB.etLvcb.SstPhSTBand = nudStBand.Value.ToString();
            }
        }

        /// <summary>
        /// Only the short-time band label is written.
        /// </summary>
        private void cmbSstPhStBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmbStBand = sender as ComboBox;

            if (this.m_ezLVCB != null && cmbStBand.SelectedItem != null)
            {
                this.m_ezLVCB.etLvcb.SstPhSTBand_Label = cmbStBand.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// The chosen item's text is stored as the short-time I2t setting as it is.
        /// </summary>
        private void cmbSstPhStL2t_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmbL2t = sender as ComboBox;

            if (this.m_ezLVCB != null && cmbL2t.SelectedItem != null)
            {
                this.m_ezLVCB.etLvcb.SstPhSTI2t = cmbL2t.SelectedItem.ToString();
            }

        }

        /// <summary>
        /// Stores the instantaneous pickup as text and ignores negative values.
        /// </summary>
        private void updownSstPhInstPk_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nudInstPk = sender as NumericUpDown;

            if (nudInstPk.Value < 0)
            {
                return;
            }
            if (this.m_ezLVCB != null)
            {
                this.m_ezLVCB.etLvcb.SstPhInstPickup = nudInstPk.Value.ToString();
            }
        }

        /// <summary>
        /// Writes the instantaneous pickup label together with the instantaneous flag taken from
        /// chkINSTN.
        /// </summary>
        private void cmbSstPhInstnPK_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmbInstPk = sender as ComboBox;
            if (this.m_ezLVCB != null && cmbInstPk.SelectedItem != null)
            {
                this.m_ezLVCB.etLvcb.SstPhInstPickup_Label = cmbInstPk.SelectedItem.ToString();

                this.m_ezLVCB.etLvcb.SstPhInst = GetShortValueFromStr(this.chkINSTN.Checked.ToString()).ToString();
            }
        }

        /// <summary>
        /// Column captions come from Helper, so the DataTable columns and any lookups by caption
        /// use the same names.
        /// </summary>
        private string GetColName(LVCBCol lvcbcol)
        {
            return Helper.GetLVCBCol(lvcbcol);
        }

        /// <summary>
        /// Row 1 is a bold read-only title spread over columns 1 to 7, row 2 holds read-only
        /// captions, and row 3 holds the values that SetLVCBGridControl fills in later.
        /// </summary>
        public void SetDataGrid()
        {
            GridFontInfo fontInfo = Helper.SetBoldFont();
            // Column widths are fitted to whatever content columns 1 to 7 hold at this point,
            // before the caption texts below are set.
            gridControlLVCB.ColWidths.ResizeToFit(GridRangeInfo.Cols(1, 7));

            GridModel model = gridControlLVCB.Model;

            model[1, 1].Text = "LVCB";
            model.CoveredRanges.Add(GridRangeInfo.Cells(1, 1, 1, 7));
            model[1, 1].Font = fontInfo;
            model[1, 1].ReadOnly = true;
            model[1, 1].ReadOnly = true;
            model[1, 1].Clickable = false; 

            model[2, 1].Text = "Standard";
            model[2, 2].Text = "AC/DC";
            model[2, 3].Text = "Type";
            model[2, 4].Text = "Interrupting kA";
            model[2, 5].Text = "kV";
            model[2, 6].Text = "Size";

            model[2, 0].ReadOnly = true;
            model[2, 1].ReadOnly = true;
            model[2, 2].ReadOnly = true;
            model[2, 3].ReadOnly = true;
            model[2, 4].ReadOnly = true;
            model[2, 5].ReadOnly = true;
            model[2, 6].ReadOnly = true;
            model[2, 7].ReadOnly = true;
            // These row-3 cells are disabled because their text is filled in from the device, not
            // typed by the user.
            model[3, 1].Enabled = false;
            model[3, 2].Enabled = false;
            model[3, 3].Enabled = false;
            model[3, 6].Enabled = false;
        }

        /// <summary>
        /// Sets up the trip device grid with a header row 1 holding combo cells in columns 1 and 3
        /// and a fixed "AC" in column 2, captions in row 2, and row 3 combo cells that take the
        /// device's values.
        /// </summary>
        public void SetGridTripDevice()
        {
            GridModel model = gridControl1.Model;
            GridStyleInfo info = new GridStyleInfo();
            GridFontInfo font = Helper.SetBoldFont();

            info = model[1, 1];
            info.Description = "Trip Device";
            info = model[1, 1];
            // Exclusive drop-down style lets the user pick only from the choice list and not type
            // free text; the empty list stays without choices until it is filled elsewhere.
            info.DropDownStyle = GridDropDownStyle.Exclusive;
            info.CellType = GridCellTypeName.ComboBox;
            info.ChoiceList = new StringCollection();
            info.DropDownStyle = GridDropDownStyle.Exclusive;

            info = model[1, 3];
            info.DropDownStyle = GridDropDownStyle.Exclusive;
            info.CellType = GridCellTypeName.ComboBox;
            info.ChoiceList = new StringCollection();
            info.DropDownStyle = GridDropDownStyle.Exclusive;

            model[1, 4].Text = "";
            model[1, 5].Text = "";
            model[1, 6].Text = "";
            model[1, 2].Text = "AC";

            model[2, 1].Text = "TripDevType";
            model[2, 2].Text = "Manufacturer";
            model[2, 3].Text = "Model";
            model[2, 4].Text = "ID";
            model[2, 5].Text = "Rating plug";
            model[2, 6].Text = "Function";

            info = model[3, 1];
            info.CellType = GridCellTypeName.ComboBox;
            // The trip device type column offers four choices, taken from Helper's display text
            // for electronic, microprocessor, thermal-magnetic and voltage-actuated devices.
            info.ChoiceList = new StringCollection { 
                Helper.LVCBTripDevDict[LVCBTripDevType.ELECTRONIC], 
                Helper.LVCBTripDevDict[LVCBTripDevType.MICROPROCESSOR],
                Helper.LVCBTripDevDict[LVCBTripDevType.THERMALMAGNETIC], 
                Helper.LVCBTripDevDict[LVCBTripDevType.VOLTAGEACTUATED] };
            info.DropDownStyle = GridDropDownStyle.Exclusive;
            // Manufacturer, model, ID and rating plug start with empty choice lists, so they offer
            // no choice until filled elsewhere.
            info = model[3, 2];
            info.DropDownStyle = GridDropDownStyle.Exclusive;
            info.CellType = GridCellTypeName.ComboBox;
            info.ChoiceList = new StringCollection();
            info.DropDownStyle = GridDropDownStyle.Exclusive;
            info = model[3, 3];
            info.CellType = GridCellTypeName.ComboBox;
            info.DropDownStyle = GridDropDownStyle.Exclusive;
            info.ChoiceList = new StringCollection();
            info = model[3, 4];
            info.CellType = GridCellTypeName.ComboBox;
            info.ChoiceList = new StringCollection();
            info.DropDownStyle = GridDropDownStyle.Exclusive;

            info = model[3, 5];
            info.CellType = GridCellTypeName.ComboBox;
            info.ChoiceList = new StringCollection();
            info.DropDownStyle = GridDropDownStyle.Exclusive;
            // The tag marks this cell as holding the rating plug value, so code reading the cell
            // can find the matching element.
            info.Tag = NorritixLVCBXmlElem.SstRatingPlug;

            info = model[3, 6];
            info.CellType = GridCellTypeName.ComboBox;
            // The function column offers a single choice, protection.
            info.ChoiceList = new StringCollection { Helper.FunctionType_Dict[FunctionType.Protection] };
            info.DropDownStyle = GridDropDownStyle.Exclusive;

            // Assigns the same model object back to the grid; the cell styles were already changed
            // on that model in place.
            gridControl1.Model = model;

            model[1, 2].ReadOnly = true;
            model[2, 1].ReadOnly = true;
            model[2, 2].ReadOnly = true;
            model[2, 3].ReadOnly = true;
            model[2, 4].ReadOnly = true;
            model[2, 5].ReadOnly = true;
            model[2, 6].ReadOnly = true;
        }

        /// <summary>
        /// Each value control gets a handler that writes to the current device; the check boxes get
        /// two handlers each, one on CheckedChanged and one on Click.
        /// </summary>
        private void SetEventhandlers()
        {
            this.updownSstLTPK.ValueChanged += new EventHandler(updownSstLTPK_ValueChanged);
            this.cmbSstLTPK.SelectedIndexChanged += new System.EventHandler(cmbSstLTPK_SelectedIndexChanged);
            this.updownLTBand.ValueChanged += new System.EventHandler(updownLTBand_ValueChanged);
            this.cmbSstPhLtBand.SelectedIndexChanged += new System.EventHandler(cmbSstPhLtBand_SelectedIndexChanged);
            this.updownSstPhSTPK.ValueChanged += new System.EventHandler(updownSstPhSTPK_ValueChanged);
            this.cmbSstPhStPk.SelectedIndexChanged += new System.EventHandler(cmbSstPhStPk_SelectedIndexChanged);
            this.updownSstPhStBand.ValueChanged += new System.EventHandler(updownSstPhStBand_ValueChanged);
            this.cmbSstPhStBand.SelectedIndexChanged += new System.EventHandler(cmbSstPhStBand_SelectedIndexChanged);
            this.cmbSstPhStL2t.SelectedIndexChanged += new System.EventHandler(cmbSstPhStL2t_SelectedIndexChanged);
            this.updownSstPhInstPk.ValueChanged += new System.EventHandler(updownSstPhInstPk_ValueChanged);
            this.cmbSstPhInstnPK.SelectedIndexChanged += new System.EventHandler(cmbSstPhInstnPK_SelectedIndexChanged);

            // CheckedChanged also fires when Checked is set in code, so the group box enabled
            // state follows every change, whether from code or the user.
            this.chkLongTime.CheckedChanged += new System.EventHandler(chkLongTime_CheckedChanged);
            this.chkShortTime.CheckedChanged += new System.EventHandler(chkShortTime_CheckedChanged);
            this.chkINSTN.CheckedChanged += new System.EventHandler(chkINSTN_CheckedChanged);

            // Click fires only on user interaction, not when Checked is set in code, so the device
            // flags change only when the user clicks and not while the form is being filled.
            this.chkLongTime.Click += new EventHandler(chkLongTime_Click);
            this.chkShortTime.Click += new EventHandler(chkShortTime_Click);
            this.chkINSTN.Click += new EventHandler(chkINSTN_Click);

            this.cmbMcpMagneticTrip.SelectedIndexChanged += new EventHandler(cmbMcpMagneticTrip_SelectedIndexChanged);
            this.cmbTmMagneticTrip.SelectedIndexChanged += new EventHandler(cmbTmMagneticTrip_SelectedIndexChanged);

            this.gridControl1.CurrentCellChanged += new EventHandler(gridControl1_CellChanged);
        }

        /// <summary>
        /// Stores the selected item's text as the MCP pickup; clearing the selection writes
        /// nothing.
        /// </summary>
        private void cmbMcpMagneticTrip_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (this.m_ezLVCB != null && cmb.SelectedItem !=null)
            {
                this.m_ezLVCB.etLvcb.McpPickup = cmb.SelectedItem.ToString();
            }
        }
        /// <summary>
        /// Helper.ManageCheckGroupBox gets the check box and its group box, so the box's contents
        /// follow the check state; the long-time and short-time handlers do the same for their
        /// groups.
        /// </summary>
        private void chkINSTN_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(sender as CheckBox, this.gbSSTPHINSTN);
        }

        private void chkShortTime_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(sender as CheckBox, this.gbSSTPHST);
        }

        private void chkLongTime_CheckedChanged(object sender, EventArgs e)
        {
            Helper.ManageCheckGroupBox(sender as CheckBox, this.gbSSTPHLT);
        }

        /// <summary>
        /// Stores the instantaneous flag from the new Checked state; Click is raised after the
        /// check state has already changed, so the value read is the new one.
        /// </summary>
        private void chkINSTN_Click(object sender, EventArgs e)
        {
            if (this.chkINSTN != null && this.m_ezLVCB != null)
            {
                Int16 val = GetShortValueFromStr(this.chkINSTN.Checked.ToString());
                this.m_ezLVCB.etLvcb.SstPhInst = val.ToString();
            }

        }

        /// <summary>
        /// Same conversion as the other check box handlers, but for the long-time flag.
        /// </summary>
        private void chkLongTime_Click(object sender, EventArgs e)
        {
            if (this.chkLongTime != null && this.m_ezLVCB != null)
            {
                Int16 val = GetShortValueFromStr(this.chkLongTime.Checked.ToString());
                this.m_ezLVCB.etLvcb.SstPhLT = val.ToString();
            }
        }

        /// <summary>
        /// Same conversion as the other check box handlers, but for the short-time flag.
        /// </summary>
        private void chkShortTime_Click(object sender, EventArgs e)
        {
            if (this.chkShortTime != null && this.m_ezLVCB != null)
            {
                Int16 val = GetShortValueFromStr(this.chkShortTime.Checked.ToString());
                this.m_ezLVCB.etLvcb.SstPhST = val.ToString();
            }
        }

        /// <summary>
        /// Fills row 3 of the LVCB grid for one device, with fixed "ANSI" and "AC" plus the
        /// device's type and size IDs; ezLVCB and its etLvcb must both be non-null.
        /// </summary>
        private void SetLVCBGridControl(EZLvcb ezLVCB)
        {
            GridModel model = gridControlLVCB.Model;
            model[3, 1].Text = "ANSI";
            model[3, 2].Text = "AC";
            model[3, 3].Text = ezLVCB.STypeID;
            model[3, 6].Text = ezLVCB.etLvcb.SizeID;
            

            // Makes row 3 columns 2 to 6 read-only, including columns 4 and 5 which this method
            // leaves without text; column 1 stays disabled from SetDataGrid.
            model[3, 2].ReadOnly = true;
            model[3, 3].ReadOnly = true;
            model[3, 4].ReadOnly = true;
            model[3, 5].ReadOnly = true;
            model[3, 6].ReadOnly = true;
        }
    }
}
