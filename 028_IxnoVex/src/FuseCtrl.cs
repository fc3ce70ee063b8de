/*
 * Lists the fuse devices passed in as hashtables in a read-only DataGridView and, for the selected
 * row, fills two Syncfusion grids: a row-3 cascade of combo boxes (standard, AC/DC, manufacturer,
 * model, max kV, speed) and a property grid (size, continuous amps, interrupting kA and two TCC
 * IDs), both fed from the NORRITIXData taken from FuseAutoMapping. Selecting a list row loads the
 * matching EZFuse from the device table into the grids. Closing a drop-down narrows every choice
 * list below it and then writes the grid values back into m_ezFuse through SetCurrentFuse. The
 * grid cells are the working state: getters and setters use fixed (row, column) positions, so the
 * layout built in SetDataGrid and SetGridSetting must stay in step with them. Copy stores the
 * current fuse in a string array, and Paste later replays it onto another fuse through the same
 * cascade.
 */
using TormeLia;
using DraleLix;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxnoVex
{
    public class FuseCtrl : UserControl
    {      
        /// <summary>
        /// Library source for speed, size and TCC lookups; taken once from a device-less
        /// FuseAutoMapping in the constructor and passed to every FuseAutoMapping built later.
        /// </summary>
        private NORRITIXData data;
        /// <summary>
        /// Size records for the speed last given to SetSizeChoiceList(string); the property-grid
        /// drop-down handler looks rows up here, so it must be filled for the shown speed before a
        /// size or amp choice is made.
        /// </summary>
        private List<CManagedLibAccFuseSizeData> fuseSizeData;
        /// <summary>
        /// Replaced whenever a fuse is listed, selected or pasted; supplies the manufacturer, model
        /// and kV choice lists for the fuse it was built with.
        /// </summary>
        private FuseAutoMapping fuseMapping;
        /// <summary>
        /// Fuse now shown in the grids; SetCurrentFuse writes into it, and Copy and Paste read it.
        /// </summary>
        private EZFuse m_ezFuse;
        /// <summary>
        /// AllDevices is indexed both by the keys of FuseHash in SetFuseCtrl and by the hidden
        /// address cell in the selection handler.
        /// </summary>
        private Hashtable FuseHash;
        private Hashtable AllDevices;
        /// <summary>
        /// Seven-slot snapshot filled by Copy: 0–2 the S_ IDs, 3 the PDE row text, 4–5 the TCC IDs,
        /// 6 the lowercased IID; it is null until Copy runs, and Paste does nothing while it is
        /// null.
        /// </summary>
        private string[] copy_m_ezFuse;

        private IContainer components;
        private GroupBox grbEZPData;
        private DataGridView dgvFuseEZ;
        private GroupBox gbEtapData;
        private Syncfusion.Windows.Forms.Grid.GridControl gridControlFuseProp;
        private Syncfusion.Windows.Forms.Grid.GridControl gridControlFuse;
        private ToolTip toolTip1;

        public FuseCtrl()
        {          
            // Must run first: the grids and the list are created here, and every later step in the
            // constructor touches them.
            InitializeComponent();
            fuseMapping = new FuseAutoMapping();
            // This mapping has no device; only its library data is kept for the control's
            // lifetime.
            this.data = fuseMapping.EtapLibData;
            this.fuseSizeData = new List<CManagedLibAccFuseSizeData>();
            FuseHash = new Hashtable();
            AllDevices = new Hashtable();
            // Only the list's selection handler is attached here; the two grid drop-down handlers
            // are wired in InitializeComponent.
            SetEventhandlers();
            SetDataGrid();
            SetGridSetting();          
        }        

        /// <summary>
        /// Set the BrareTec Fuse data to display in dataGridView.
        /// </summary>
        /// <param name="allDevices"></param>
        /// <param name="fuseHash"></param>
        public void SetFuseCtrl(Hashtable allDevices,Hashtable fuseHash)
        {
            // Both tables are kept so the selection handler can look devices up later by address.
            FuseHash = fuseHash;           
            AllDevices = allDevices;
            // Column order fixes the indexes 0–6 used below; the address column is added last, so
            // it is index 6, the column hidden at the end of this method.
            System.Data.DataTable datatableFuse = new System.Data.DataTable("Fuse");
            datatableFuse.Columns.Add(GetColName(FuseCol.COMPID), typeof(string));
            datatableFuse.Columns.Add(GetColName(FuseCol.MFR), typeof(string));
            datatableFuse.Columns.Add(GetColName(FuseCol.TYPE), typeof(string));
            datatableFuse.Columns.Add(GetColName(FuseCol.MODEL), typeof(string));
            datatableFuse.Columns.Add(GetColName(FuseCol.KVMAX), typeof(string));
            datatableFuse.Columns.Add(GetColName(FuseCol.SIZE), typeof(string));
            datatableFuse.Columns.Add(GetColName(FuseCol.NADDRESS), typeof(string));
            int fuseRow = 0;
            EZFuse devFuse;
            // Each key of fuseHash must map to an EZFuse in allDevices for the cast and the
            // property reads below to succeed; Hashtable order is not defined, so row order can
            // differ from insertion order.
            foreach(DictionaryEntry entry in fuseHash)
            {
                devFuse = (EZFuse)AllDevices[entry.Key];
                datatableFuse.Rows.Add(datatableFuse.NewRow());
                // Cells are filled by index to match the column order: 0 name, 1 Mfr, 2 type, 3
                // style, 4 max kV, 5 size, 6 address.
                datatableFuse.Rows[fuseRow][6] = devFuse.nAddress;
                datatableFuse.Rows[fuseRow][0] = devFuse.nName;
                datatableFuse.Rows[fuseRow][1] = devFuse.S_Mfr_ID;
                datatableFuse.Rows[fuseRow][2] = devFuse.S_TYPE_ID;
                datatableFuse.Rows[fuseRow][3] = devFuse.S_STYLE_ID;
                datatableFuse.Rows[fuseRow][4] = devFuse.S_MAX_KV;
                datatableFuse.Rows[fuseRow][5] = devFuse.SCoordSize;

                // A mapping is built and run for each device; after the loop fuseMapping holds the
                // one for the last device enumerated.
                fuseMapping = new FuseAutoMapping(devFuse, data);
                fuseMapping.AutoMapping();
                fuseRow++;
            }
            this.dgvFuseEZ.DataSource = datatableFuse;
            // Hides the address column from view; GetEZPAddr still reads it by name.
            dgvFuseEZ.Columns[dgvFuseEZ.Columns.Count - 1].Visible = false;

        }

        /// <summary>
        /// True when there is no fuse, no etFuse, or an etFuse whose Manufacturer is null or empty;
        /// only then does the selection handler build a mapping for the new blank fuse.
        /// </summary>
        private bool IsDeviceDataNeededFromAutoMapping()
        {
            if (m_ezFuse == null || m_ezFuse.etFuse == null)
            {
                return true;
            }
            return string.IsNullOrEmpty(m_ezFuse.etFuse.Manufacturer);
        }
        /// <summary>
        /// Column names come from Helper, the same names the GetPtw getters use to find cells, so
        /// the table and the lookups stay matched.
        /// </summary>
        private string GetColName(FuseCol fusecol)
        {

            return Helper.GetFuseCol(fusecol);
        }
        /// <summary>
        /// Builds the upper grid: row 1 is a bold title cell covering columns 1 to 7, row 2 holds
        /// read-only headers, and row 3 holds the six exclusive combo cells the user edits.
        /// </summary>
        public void SetDataGrid()
        {
            GridFontInfo boldFont = Helper.SetBoldFont();

            gridControlFuse.ColWidths.ResizeToFit(GridRangeInfo.Cols(1, 7));
            GridModel gridModel = gridControlFuse.Model;
            gridModel[1, 1].Text = "Fuse";
            gridModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 1, 1, 7));
            gridModel[1, 1].Font = boldFont;
            gridModel[1, 1].ReadOnly = true;
            gridModel[1, 1].ReadOnly = true;
            gridModel[1, 1].Clickable = false;
            gridModel[2, 1].Text = "Standard";
            gridModel[2, 2].Text = "AC/DC";
            gridModel[2, 3].Text = "Manufacturer";
            gridModel[2, 4].Text = "Model";
            gridModel[2, 5].Text = "Max KV";
            gridModel[2, 6].Text = "Speed";
            gridModel[2, 0].ReadOnly = true;
            gridModel[2, 1].ReadOnly = true;
            gridModel[2, 2].ReadOnly = true;
            gridModel[2, 3].ReadOnly = true;
            gridModel[2, 4].ReadOnly = true;
            gridModel[2, 5].ReadOnly = true;
            gridModel[2, 6].ReadOnly = true;

            // The object made here is dropped at once; each assignment below takes the style of
            // one row-3 cell, and the settings that follow apply to that cell.
            GridStyleInfo styleInfo = new GridStyleInfo();
            styleInfo = gridModel[3, 1];
            styleInfo.CellType = GridCellTypeName.ComboBox;
            styleInfo.Tag = typeof(Standard);
            // Exclusive drop-downs limit the user to listed values.
            styleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
            // Standard and AC/DC get fixed two-item lists from Helper; columns 3–6 start without
            // lists and are filled later by the cascade.
            styleInfo.ChoiceList = new System.Collections.Specialized.StringCollection { Helper.Standard_Dict[Standard.ANSI], Helper.Standard_Dict[Standard.IEC] };           
            styleInfo = gridModel[3, 3];
            styleInfo.CellType = GridCellTypeName.ComboBox;
            styleInfo.DropDownStyle = GridDropDownStyle.Exclusive; ;
            styleInfo = gridModel[3, 4];
            styleInfo.CellType = GridCellTypeName.ComboBox;
            styleInfo.DropDownStyle = GridDropDownStyle.Exclusive; ;
            styleInfo = gridModel[3, 5];
            styleInfo.CellType = GridCellTypeName.ComboBox;
            styleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
            styleInfo = gridModel[3, 6];
            styleInfo.CellType = GridCellTypeName.ComboBox;
            styleInfo.DropDownStyle = GridDropDownStyle.Exclusive;


            styleInfo = gridModel[3, 2];
            styleInfo.CellType = GridCellTypeName.ComboBox;
            styleInfo.ChoiceList = new System.Collections.Specialized.StringCollection { Helper.ACDC_Dict[ACDC.AC], Helper.ACDC_Dict[ACDC.DC] };
            styleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
        }

        /// <summary>
        /// Set up the fuse property grid.
        /// </summary>
        public void SetGridSetting()
        {
            GridModel gridModelProp = gridControlFuseProp.Model;
            GridStyleInfo styleInfoProp = new GridStyleInfo();
            styleInfoProp = gridModelProp[1, 1];
            styleInfoProp.ReadOnly = true;

            gridModelProp[1, 1].ReadOnly = false;
            gridModelProp[1, 1].Clickable = true;

            gridModelProp[1, 3].Text = "Property Value";
            gridModelProp[1, 3].ReadOnly = true;

            gridModelProp[1, 2].Text = "Property Name";
            gridModelProp[1, 2].ReadOnly = true;

            gridModelProp[2, 2].Text = "Size";
            gridModelProp[2, 2].ReadOnly = true;

            gridModelProp[3, 2].Text = "Cont. Amp";
            gridModelProp[3, 2].ReadOnly = true;

            gridModelProp[4, 2].Text = "Int.kA";
            gridModelProp[4, 2].ReadOnly = true;

            gridModelProp[5, 2].Text = "TCC ID (Melting)";
            gridModelProp[5, 2].ReadOnly = true;
            gridModelProp[6, 2].Text = "TCC ID (Clearing)";
            gridModelProp[6, 2].ReadOnly = true;
            // The TCC cells are disabled because they are only filled from the chosen size record,
            // never picked directly.
            gridModelProp[5, 3].Enabled = false;
            gridModelProp[6, 3].Enabled = false;

            // Size and continuous amps are exclusive combos; interrupting kA in row 4 stays a
            // plain cell whose list is set by SetSizeChoiceList(string).
            styleInfoProp = gridModelProp[2, 3];
            styleInfoProp.CellType = GridCellTypeName.ComboBox;
            styleInfoProp.DropDownStyle = GridDropDownStyle.Exclusive;

            styleInfoProp = gridModelProp[3, 3];
            styleInfoProp.CellType = GridCellTypeName.ComboBox;
            styleInfoProp.DropDownStyle = GridDropDownStyle.Exclusive; ;
        }
        //v14.0.0.2-> new fuse properties allow changing combo seleciton
        private void gridControlFuse_CurrentCellCloseDropDown(object sender, Syncfusion.Windows.Forms.PopupClosedEventArgs e)
        {
            Syncfusion.Windows.Forms.Grid.GridControl grid = sender as Syncfusion.Windows.Forms.Grid.GridControl;
            GridCurrentCell currentCell = grid.CurrentCell;
            string valueMember = grid[currentCell.RowIndex, currentCell.ColIndex].ValueMember;
            int row = currentCell.RowIndex;
            int column = currentCell.ColIndex;
            // A direct cast; the null test below covers only a missing renderer.
            Syncfusion.Windows.Forms.Grid.GridComboBoxCellRenderer comboBox = (GridComboBoxCellRenderer)currentCell.Renderer;

            if (comboBox == null)
            {
                return;
            }

            // Empty text means nothing was chosen; returning here leaves the grids and m_ezFuse
            // unchanged.
            if (comboBox.ControlText == string.Empty)
            {
                return;
            }

            // Only row 3 holds combo cells in this grid.
            if (row == 3)
            {
                switch (column)
                {
                    case 1:
                        string std = comboBox.ControlText;
                        // Standard and AC/DC go through the *CellChanged helpers, which rebuild
                        // the cascade only once the other of the two cells has a value.
                        SetStandard(std);
                        StandardCellChanged(std);
                        break;
                    case 2:
                        string acdc = comboBox.ControlText;
                        SetAcDc(acdc);
                        AcDcCellChanged(acdc);
                        break;
                    case 3:
                        string mfr = comboBox.ControlText;
                        SetManufacturer(mfr);
                        SetModelChoiceList(mfr);
                        SetKVChoiceList(GetModel());
                        SetSpeedChoiceList(GetKV());
                        SetSizeChoiceList(GetSpeed());
                        break;
                    case 4:
                        string model = comboBox.ControlText;
                        SetModel(model);
                        SetKVChoiceList(model);
                        SetSpeedChoiceList(GetKV());
                        SetSizeChoiceList(GetSpeed());
                        break;
                    case 5:
                        string kv = comboBox.ControlText;
                        SetKV(kv);
                        SetSpeedChoiceList(kv);
                        SetSizeChoiceList(GetSpeed());
                        break;
                    // Speed is the last combo in this grid, so only the size records below it are
                    // refreshed.
                    case 6:
                        string speed = comboBox.ControlText;
                        SetSpeed(speed);
                        SetSizeChoiceList(GetSpeed());
                        break;
                }
                // Any row-3 pick is written back to m_ezFuse after the lists have settled.
                SetCurrentFuse();
            }
        }

        /// <summary>
        /// Copies the grid's current state into m_ezFuse and its etFuse. Nothing is copied when
        /// either of them is null.
        /// </summary>
        private void SetCurrentFuse()
        {
            if (m_ezFuse == null || m_ezFuse.etFuse == null)
            {
                return;
            }
            // Standard and AC/DC go onto m_ezFuse itself, the library values onto etFuse, and the
            // TCC IDs back onto m_ezFuse.
            m_ezFuse.Acdc = GetACDC();
            m_ezFuse.Std = GetStandard();
            m_ezFuse.etFuse.Manufacturer = GetManufacturer();
            m_ezFuse.etFuse.Model = GetModel();
            m_ezFuse.etFuse.MaxkV = GetKV();
            //v16.0.0.31216-> apply libmax when user change
            m_ezFuse.etFuse.LibMaxkV = m_ezFuse.etFuse.MaxkV;
            m_ezFuse.etFuse.Speed = GetSpeed();
            m_ezFuse.etFuse.Continuous = GetContAmp();
            m_ezFuse.etFuse.SizeID = GetFuseSize();
            m_ezFuse.etFuse.Interrupting = GetInterrupting();
            m_ezFuse.TCCClg = GetTccClr();
            m_ezFuse.TCCMel = GetTccMelt();

        }


        /// <summary>
        /// These setters only write cell text; they rebuild no choice list and do not update
        /// m_ezFuse, so callers rebuild the lists first and call SetCurrentFuse afterwards.
        /// </summary>
        private void SetStandard(string std)
        {
            gridControlFuse[3, 1].Text = std;
        }
        private void SetAcDc(string acdc)
        {
            gridControlFuse[3, 2].Text = acdc;
        }
        private void SetManufacturer(string mfr)
        {
            gridControlFuse.Model[3, 3].Text = mfr;
        }
        private void SetModel(string model)
        {
            gridControlFuse[3, 4].Text = model;
        }
        private void SetKV(string kv)
        {
            gridControlFuse[3, 5].Text = kv;
        }
        private void SetSpeed(string speed)
        {
            gridControlFuse[3, 6].Text = speed;
        }
        /// <summary>
        /// Property-grid setters write the value column (column 3) of rows 2 to 6.
        /// </summary>
        private void SetSize(string size)
        {
            gridControlFuseProp[2, 3].Text = size;

        }
        private void SetContAmp(string size)
        {
            gridControlFuseProp[3, 3].Text = size;
        }
        private void SetInterruptingG(string interupting)
        {
            gridControlFuseProp[4, 3].Text = interupting;
        }
        private void SetTccM(string tccid)
        {
            gridControlFuseProp[5, 3].Text = tccid;
        }
        private void SetTccC(string tccid)
        {
            gridControlFuseProp[6, 3].Text = tccid;
        }
        /// <summary>
        /// Writes the same melting cell (5, 3) that SetTccM writes.
        /// </summary>
        private void SetTccG(string tccid)
        {
            gridControlFuseProp[5, 3].Text = tccid;
        }
        /// <summary>
        /// Asks fuseMapping for manufacturers that match the standard and AC/DC text, installs them
        /// and always selects the first (null when the list is empty); unlike the model, kV and
        /// speed lists, it does not keep the current value.
        /// </summary>
        private System.Collections.Specialized.StringCollection SetManufacturerChoiceList(string std, string acdcstr)
        {
            // The empty collection made here is replaced at once by the mapping's list.
            var mfrcoll = new System.Collections.Specialized.StringCollection();
            mfrcoll = fuseMapping.ManufacturerChoiceList(std, acdcstr);
            gridControlFuse.Model[3, 3].ChoiceList = mfrcoll;
            List<string> mfrlist = Helper.ConvertCollectionToStringList(mfrcoll);
            gridControlFuse.Model[3, 3].Text = mfrlist.FirstOrDefault();
            return mfrcoll;
        }
        /// <summary>
        /// Keeps the current model when the new manufacturer also lists it, otherwise takes the
        /// first entry, or null when the list is empty. For example, with model A shown, a list {B,
        /// A} keeps A and a list {B, C} selects B.
        /// </summary>
        private System.Collections.Specialized.StringCollection SetModelChoiceList(string mfr)
        {
            var modelcollection = fuseMapping.ModelChoiceList(mfr);
            List<string> modellist = Helper.ConvertCollectionToStringList(modelcollection);
            var model = GetModel();
            //v15.0.0.21-> select same model for different mfr
            gridControlFuse.Model[3, 4].ChoiceList = modelcollection;
            gridControlFuse.Model[3, 4].Text = gridControlFuse.Model[3, 4].ChoiceList.Contains(model) ? model : modellist.FirstOrDefault();
            return modelcollection;
        }
        /// <summary>
        /// Same keep-or-first rule for kV: the kV shown stays only if the new model lists it.
        /// </summary>
        private System.Collections.Specialized.StringCollection SetKVChoiceList(string model)
        {
            var kvcollection = fuseMapping.KVChoiceList(model);
            List<string> kvlist = Helper.ConvertCollectionToStringList(kvcollection);
            var kv = GetKV();
            gridControlFuse.Model[3, 5].ChoiceList = kvcollection;
            gridControlFuse.Model[3, 5].Text = gridControlFuse.Model[3, 5].ChoiceList.Contains(kv) ? kv : kvlist.FirstOrDefault();
            return kvcollection;
        }
        /// <summary>
        /// Speeds come straight from the library data, keyed only by the kV text, not through
        /// fuseMapping.
        /// </summary>
        private System.Collections.Specialized.StringCollection SpeedChoiceList(string kvmax)
        {
            var  speedcollection = data.GetSpeedFuse(kvmax);
            return speedcollection;
        }
        /// <summary>
        /// Same keep-or-first rule for speed.
        /// </summary>
        private System.Collections.Specialized.StringCollection SetSpeedChoiceList(string kvmax)
        {
            var speedcollection = SpeedChoiceList(kvmax);
            List<string> speedlist = Helper.ConvertCollectionToStringList(speedcollection);
            var speed = GetSpeed();
            gridControlFuse.Model[3, 6].ChoiceList = speedcollection;
            gridControlFuse.Model[3, 6].Text = gridControlFuse.Model[3, 6].ChoiceList.Contains(speed) ? speed : speedlist.FirstOrDefault();
            return speedcollection;
        }
        /// <summary>
        /// Fills only the size cell, from the plain string list the library gives for the speed,
        /// keeping the current size when it is listed.
        /// </summary>
        private System.Collections.Specialized.StringCollection SetSizeChoiceList(string speed, string model, string kvmax)
        {
            var sizecollection = new System.Collections.Specialized.StringCollection();
            var kvmaxlist = data.GetKVMaxFuse(GetModel());
            var speedlist = data.GetSpeedFuse(GetKV());
            var sizelist = data.GetSizeFuse(speed);
            string fusesize = GetFuseSize();
            foreach (var size in sizelist) { sizecollection.Add(size); }
            gridControlFuseProp.Model[2, 3].ChoiceList = sizecollection;
            gridControlFuseProp.Model[2, 3].Text = gridControlFuseProp.Model[2, 3].ChoiceList.Contains(fusesize) ? fusesize : sizelist.FirstOrDefault();
            return sizecollection;
        }

        private CManagedLibAccFuseSizeDataCollection SizeChoiceList(string speed)
        {
            var sizecollection = data.GetSizeFuseList(speed);
            return sizecollection;
        }
        /// <summary>
        /// Fetches the size records for the speed, caches them in fuseSizeData and builds three
        /// lists aligned with them: names, continuous amps and interrupting kA. Each of the three
        /// cells keeps its current text if its own list contains it, otherwise takes the first
        /// record's value. For records (S1, 100, 50) and (S2, 200, 63) with S2, 100 and 63 shown,
        /// all three are kept even though they come from different records.
        /// </summary>
        private CManagedLibAccFuseSizeDataCollection SetSizeChoiceList(string speed)
        {
            var sizecollectionname = new System.Collections.Specialized.StringCollection();
            var sizecollectionint = new System.Collections.Specialized.StringCollection();
            var sizecollectiondouble = new System.Collections.Specialized.StringCollection();
            CManagedLibAccFuseSizeDataCollection fuseSizeDataColl = SizeChoiceList(speed);
            // Replaced rather than appended, so the property-grid handler only finds records for
            // the speed now shown.
            fuseSizeData = null;
            fuseSizeData = new List<CManagedLibAccFuseSizeData>();
            foreach (CManagedLibAccFuseSizeData fuseSize in fuseSizeDataColl)
            {
                fuseSizeData.Add(fuseSize);
            }

            // Current values are read before the lists change so the keep-or-first test can see
            // them.
            string fusesize = GetFuseSize();
            string fusecontamp = GetContAmp();
            string fuseinterrupting = GetInterrupting();

            foreach (CManagedLibAccFuseSizeData datatfs in fuseSizeData)
            {
                sizecollectionname.Add(datatfs.SizeNameStr);
                sizecollectionint.Add(datatfs.ContinueAmpStr);
                sizecollectiondouble.Add(datatfs.InterruptingkAStr);
            }

            gridControlFuseProp.Model[2, 3].ChoiceList = sizecollectionname;
            gridControlFuseProp.Model[2, 3].Text = gridControlFuseProp.Model[2, 3].ChoiceList.Contains(fusesize) ? fusesize :
                fuseSizeData.Select(r => r.SizeNameStr).FirstOrDefault();

            gridControlFuseProp.Model[3, 3].ChoiceList = sizecollectionint;
            gridControlFuseProp.Model[3, 3].Text = gridControlFuseProp.Model[3, 3].ChoiceList.Contains(fusecontamp) ? fusecontamp :
                fuseSizeData.Select(r => r.ContinueAmpStr).FirstOrDefault();

            gridControlFuseProp.Model[4, 3].ChoiceList = sizecollectiondouble;
            gridControlFuseProp.Model[4, 3].Text = gridControlFuseProp.Model[4, 3].ChoiceList.Contains(fuseinterrupting) ? fuseinterrupting :
                fuseSizeData.Select(r => r.InterruptingkAStr).FirstOrDefault();

            // set Tcc based on current size selected
            var sizeitem = fuseSizeData.FirstOrDefault(r => r.SizeNameStr == GetFuseSize());
            if (sizeitem != null) { SetTccC(sizeitem.TccClearingStr); SetTccM(sizeitem.TccMeltingStr); }

            return fuseSizeDataColl;

        }
        /// <summary>
        /// Writes the interrupting cell and returns the cell's text as stored.
        /// </summary>
        private string SetInterrupting(string size)
        {

            gridControlFuseProp.Model[4, 3].Text = size;
            return gridControlFuseProp.Model[4, 3].Text;

        }

        /// <summary>
        /// Looks up the melting and clearing TCC ID lists for the size and shows the first of each:
        /// clearing in (6, 3), melting in (5, 3); the melting text is also returned.
        /// </summary>
        private string SetTcc(string size)
        {

            var fuseTCCMeltlist = data.GetTCCMeltFuse(size);
            var fuseTCCClrlist = data.GetTCCClrFuse(size);
            gridControlFuseProp[6, 3].Text = fuseTCCClrlist.FirstOrDefault();

            return gridControlFuseProp.Model[5, 3].Text = fuseTCCMeltlist.FirstOrDefault();


        }
        /// <summary>
        /// Reads the address cell of the first selected row by column name; that column is hidden
        /// but present, and the selection handler uses this value as the key into AllDevices.
        /// </summary>
        private string GetEZPAddr()
        {
            if (dgvFuseEZ == null || dgvFuseEZ.SelectedRows == null)
            {
                return null;
            }
            // Returns null only when the list or its selection collection is null.
            return dgvFuseEZ.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.NADDRESS)].Value.ToString();
        }
        /// <summary>
        /// GetPtw DeviceID
        /// </summary>
        /// <returns></returns>
        private string GetPtwDevID()
        {
            if (dgvFuseEZ == null || dgvFuseEZ.SelectedRows == null)
            {
                return null;
            }
            string fuseid = dgvFuseEZ.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.COMPID)].Value.ToString();
            return fuseid;
        }

        private string GetPtwMfr()
        {
            if (dgvFuseEZ == null || dgvFuseEZ.SelectedRows == null)
            {
                return null;
            }
            string fusemfr = dgvFuseEZ.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.MFR)].Value.ToString();
            return fusemfr;
        }


        private string GetPtwModelStr()
        {
            if (dgvFuseEZ == null || dgvFuseEZ.SelectedRows == null)
            {
                return null;
            }
            // Reads the TYPE column, as GetPtwModelType does.
            string fusemodelstr = dgvFuseEZ.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.TYPE)].Value.ToString();
            return fusemodelstr;
        }

        private string GetPtwModelType()
        {
            if (dgvFuseEZ == null || dgvFuseEZ.SelectedRows == null)
            {
                return null;
            }
            string fusemodeltype = dgvFuseEZ.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.TYPE)].Value.ToString();
            return fusemodeltype;
        }

        //v14.0.0.17-> New fuse mapping
        private string GetPtwModelOnly(string ptwmodel)
        {
            // Trims, splits on commas and returns the first part when there is more than one. "M1,
            // 30A" gives "M1"; "M1 " has no comma, so the untrimmed input "M1 " comes back.
            string[] result = ptwmodel.Trim().Split(',');
            if (result.Count() > 1)
            {
                return result[0];
            }
            return ptwmodel;
        }
        private string GetPtwModelOnly()
        {
            if (dgvFuseEZ == null || dgvFuseEZ.SelectedRows == null)
            {
                return null;
            }
            string fusemodeltype = dgvFuseEZ.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.TYPE)].Value.ToString();
            // Runs the comma rule on the TYPE column of the first selected row.
            return GetPtwModelOnly(fusemodeltype);
        }

        private string GetPtwDesc()
        {
            if (dgvFuseEZ == null || dgvFuseEZ.SelectedRows == null)
            {
                return null;
            }
            string fuseDesc = dgvFuseEZ.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.DESC)].Value.ToString();
            return fuseDesc;
        }

        private string GetPtwVoltage()
        {
            if (dgvFuseEZ == null || dgvFuseEZ.SelectedRows == null)
            {
                return null;
            }
            string ptwKVMax = dgvFuseEZ.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.VOLT)].Value.ToString();
            return ptwKVMax;
        }

        private string GetPtwContAmp()
        {
            if (dgvFuseEZ == null || dgvFuseEZ.SelectedRows == null)
            {
                return null;
            }
            string ptwFuseContAmp = dgvFuseEZ.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.SIZE)].Value.ToString();
            return ptwFuseContAmp;
        }
        private string GetPtwInterrpting()
        {
            if (dgvFuseEZ == null || dgvFuseEZ.SelectedRows == null)
            {
                return null;
            }
            string interrupting = dgvFuseEZ.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.INTERRUPTIN)].Value.ToString();
            return interrupting;
        }
        /// <summary>
        /// Returns PTWFuseSpeed.None for any description passed in.
        /// </summary>
        private PTWFuseSpeed GetPtwSpeed(string ptwdesc)
        {
            PTWFuseSpeed sync = PTWFuseSpeed.None;
            return sync;
        }
        private PTWFuseSpeed GetPtwSpeed()
        {
            PTWFuseSpeed sync = PTWFuseSpeed.None;
            if (dgvFuseEZ == null || dgvFuseEZ.SelectedRows == null)
            {
                return sync;
            }
            // The description is read and passed on, so the result is PTWFuseSpeed.None whenever a
            // row is selected.
            string ptwspeed = dgvFuseEZ.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.DESC)].Value.ToString();
            sync = GetPtwSpeed(ptwspeed);
            return sync;
        }

        private string GetPtwSize()
        {
            if (dgvFuseEZ == null || dgvFuseEZ.SelectedRows == null)
            {
                return null;
            }
            string ptwsize = dgvFuseEZ.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.SIZE)].Value.ToString();
            return ptwsize;
        }
        private string GetPtwTCCNo()
        {
            if (dgvFuseEZ == null || dgvFuseEZ.SelectedRows == null)
            {
                return null;
            }
            string ptwtccno = dgvFuseEZ.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.TCCNO)].Value.ToString();
            return ptwtccno;
        }

        /// <summary>
        /// string.Contains is ordinal and case-sensitive, so "IEC 60269" gives IEC while "iec"
        /// gives ANSI; every description without "IEC", including an empty one, gives ANSI.
        /// </summary>
        private Standard GetPTWStandard(string ptwdesc)
        {
            //v14.0.0.17-> Standard is available in Desc
            if (ptwdesc.Contains("IEC"))
            {
                return Standard.IEC;
            }
            return Standard.ANSI;
        }

        private Standard GetPTWStandard(DataGridView datagridview)
        {
            // ANSI is also the result when there is no grid or selection collection.
            if (datagridview == null || datagridview.SelectedRows == null)
            {
                return Standard.ANSI;
            }
            string ptwdesc = datagridview.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.DESC)].Value.ToString();
            return GetPTWStandard(ptwdesc);
        }
        /// <summary>
        /// These getters read the current text of the fixed row-3 cells; their positions must match
        /// SetDataGrid and the setters above.
        /// </summary>
        private string GetStandard()
        {
            return gridControlFuse[3, 1].Text;
        }
        private string GetACDC()
        {
            return gridControlFuse[3, 2].Text;
        }
        private string GetManufacturer()
        {
            return gridControlFuse.Model[3, 3].Text;
        }
        private string GetModel()
        {
            return gridControlFuse.Model[3, 4].Text;
        }

        private string GetKV()
        {
            return gridControlFuse.Model[3, 5].Text;
        }
        private string GetSpeed()
        {
            return gridControlFuse.Model[3, 6].Text;
        }

        /// <summary>
        /// Property-grid getters read column 3 of rows 2 to 6.
        /// </summary>
        private string GetFuseSize()
        {
            return gridControlFuseProp.Model[2, 3].Text;
        }
        private string GetContAmp()
        {
            return gridControlFuseProp.Model[3, 3].Text;
        }
        private string GetInterrupting()
        {
            return gridControlFuseProp.Model[4, 3].Text;
        }
        private string GetTccMelt()
        {
            return gridControlFuseProp.Model[5, 3].Text;
        }
        private string GetTccClr()
        {
            return gridControlFuseProp.Model[6, 3].Text;
        }
        private string GetTcc()
        {
            // Joins melting and clearing with a bar, so melting M and clearing C give "M|C"; a
            // null cell formats as empty, giving "|C".
            return string.Format("{0}|{1}", GetTccMelt(), GetTccClr());
        }
        /// <summary>
        /// Rebuilds the whole cascade from manufacturer down; each call reads the value the
        /// previous one settled on, so the order must stay manufacturer, model, kV, speed, size.
        /// </summary>
        private void SetFuseEtapData(string std, string acdc)
        {
            SetManufacturerChoiceList(std, acdc);
            SetModelChoiceList(GetManufacturer());
            SetKVChoiceList(GetModel());
            SetSpeedChoiceList(GetKV());
            SetSizeChoiceList(GetSpeed());
        }
        private void SetEventhandlers()
        {
            dgvFuseEZ.SelectionChanged += new EventHandler(Event_dgvFusePTW_SelectionChanged);
        }
        /// <summary>
        /// Clears the grids first, so a row whose address is not in AllDevices leaves them blank.
        /// </summary>
        private void Event_dgvFusePTW_SelectionChanged(object sender, EventArgs e)
        {
            //v15.0.0.01-> clear comboboxes and reload
            EtapDataNotFound();
            // The handler is only attached to dgvFuseEZ, so sender is that list.
            DataGridView dgv = sender as DataGridView;
            if (dgv.SelectedRows == null)
            {
                return;
            }
            if (dgv.SelectedRows.Count > 0)
            {
                // A blank fuse is shown until a stored device is found.
                m_ezFuse = new EZFuse();
                if (IsDeviceDataNeededFromAutoMapping())
                {
                    fuseMapping = new FuseAutoMapping(m_ezFuse, data);
                }
                string ezp_address = GetEZPAddr();
                // The address cell of the first selected row is the key into AllDevices.
                if (AllDevices.ContainsKey(ezp_address))
                {
                    m_ezFuse = AllDevices[ezp_address] as EZFuse;
                    fuseMapping = new FuseAutoMapping(m_ezFuse, data);
                    // Standard and AC/DC are written first because SetManufacturerChoiceList reads
                    // them back from the grid.
                    SetStandard(m_ezFuse.Std);
                    SetAcDc(m_ezFuse.Acdc);
                        SetManufacturerChoiceList(GetStandard(), GetACDC());

                    // Each list is built before its stored value is written; the keep-or-first
                    // choice is then overwritten by the device's own value, even when that value
                    // is not in the list.
                    SetManufacturer(m_ezFuse.etFuse.Manufacturer);
                    SetModelChoiceList(m_ezFuse.etFuse.Manufacturer);
                    SetModel(m_ezFuse.etFuse.Model);
                    SetKVChoiceList(m_ezFuse.etFuse.Model);
                    SetKV(m_ezFuse.etFuse.MaxkV);
                    SetSpeedChoiceList(m_ezFuse.etFuse.MaxkV);
                    SetSpeed(m_ezFuse.etFuse.Speed);
                    // Reloads the size records for the stored speed so fuseSizeData matches this
                    // fuse before the size, amps, kA and TCC cells get the stored values.
                    SetSizeChoiceList(m_ezFuse.etFuse.Speed);
                    SetSize(m_ezFuse.etFuse.SizeID);
                    SetContAmp(m_ezFuse.etFuse.Continuous);
                    SetInterrupting(m_ezFuse.etFuse.Interrupting);
                    SetTccM(m_ezFuse.TCCMel);
                    SetTccC(m_ezFuse.TCCClg);
                }
            }

        }


        /// <summary>
        /// Blanks row-3 text for columns 1 to 5, the choice lists for manufacturer, model and kV,
        /// and property rows 2, 4, 5 and 6; the speed cell and the continuous-amp cell keep their
        /// text and lists.
        /// </summary>
        private void EtapDataNotFound()
        {
            GridModel gridModel = gridControlFuse.Model;
            GridModel gridModelProp = gridControlFuseProp.Model;
            gridModel[3, 1].Text = null;
            gridModel[3, 2].Text = null;
            gridModel[3, 3].ChoiceList = null;
            gridModel[3, 3].Text = null;
            gridModel[3, 4].ChoiceList = null;
            gridModel[3, 4].Text = null;
            gridModel[3, 5].ChoiceList = null;
            gridModel[3, 5].Text = null;
            gridModelProp[2, 3].Text = null;
            gridModelProp[4, 3].Text = null;
            gridModelProp[5, 3].Text = null;
            gridModelProp[6, 3].Text = null;
        }

        private void AcDcCellChanged(string acdc)
        {
            // isValid is true when the standard cell is null or empty, and then nothing is
            // rebuilt; with a standard already chosen, the AC/DC pick rebuilds the whole cascade
            // from that pair.
            bool isValid = gridControlFuse.Model[3, 1].CellValue == null ||
                          string.IsNullOrEmpty(gridControlFuse.Model[3, 1].CellValue.ToString());

            if (!isValid)
            {
                string std = gridControlFuse.Model[3, 1].CellValue.ToString();

                SetFuseEtapData(std, acdc);
            }
        }

        private void StandardCellChanged(string std)
        {
            // Mirror of AcDcCellChanged: a new standard rebuilds the cascade only when the AC/DC
            // cell already holds a value.
            bool isValid = gridControlFuse.Model[3, 2].CellValue == null ||
                          string.IsNullOrEmpty(gridControlFuse.Model[3, 2].CellValue.ToString());

            if (!isValid)
            {
                string acdc = gridControlFuse.Model[3, 2].CellValue.ToString();

                SetFuseEtapData(std, acdc);
            }
        }
        /// <summary>
        /// Needs m_ezFuse and its etFuse to be set, since their members are read without null
        /// checks; string.Copy makes a separate string for the PDE row text.
        /// </summary>
        internal void Copy()
        {
            copy_m_ezFuse = new string[7];
            copy_m_ezFuse[0] = m_ezFuse.S_Mfr_ID;
            copy_m_ezFuse[1] = m_ezFuse.S_TYPE_ID;
            copy_m_ezFuse[2] = m_ezFuse.S_STYLE_ID;
            copy_m_ezFuse[3] = string.Copy(m_ezFuse.etFuse.PDERowExchange); //PDE Row Exchange
            copy_m_ezFuse[4] = m_ezFuse.TCCMel;
            copy_m_ezFuse[5] = m_ezFuse.TCCClg;
            // Stored lowercased; Paste compares IIDs ignoring case anyway.
            copy_m_ezFuse[6] = m_ezFuse.etFuse.IID.ToLower();
        }
        internal void Paste()
        {
            // Pasting onto the fuse the snapshot came from, by IID ignoring case, does nothing.
            if (copy_m_ezFuse != null && !string.Equals(copy_m_ezFuse[6], m_ezFuse.etFuse.IID, StringComparison.OrdinalIgnoreCase))
            {
                // Values are looked up in the parsed PDE row by name; each missing key below
                // leaves the matching field as an empty string.
                var hashtableFuseCopy = Helper.ParsePDERow(copy_m_ezFuse[3]);

                m_ezFuse.S_Mfr_ID = copy_m_ezFuse[0];
                m_ezFuse.S_TYPE_ID = copy_m_ezFuse[1];
                m_ezFuse.S_STYLE_ID = copy_m_ezFuse[2];
                // The mapping is rebuilt after the three IDs change, so its lists are built for
                // the pasted IDs.
                fuseMapping = new FuseAutoMapping(m_ezFuse, data);

                // Standard and AC/DC are the target fuse's own values, so the target decides which
                // manufacturers are offered.
                SetStandard(m_ezFuse.Std);
                SetAcDc(m_ezFuse.Acdc);
                SetManufacturerChoiceList(GetStandard(), GetACDC());

                if (hashtableFuseCopy.ContainsKey("Manufacturer"))
                {
                    m_ezFuse.etFuse.Manufacturer = hashtableFuseCopy["Manufacturer"];
                }
                else
                {
                    m_ezFuse.etFuse.Manufacturer = String.Empty;
                }
                SetManufacturer(m_ezFuse.etFuse.Manufacturer);

                // As in the selection handler, each list is rebuilt before the pasted value is
                // written into its cell.
                SetModelChoiceList(m_ezFuse.etFuse.Manufacturer);

                if (hashtableFuseCopy.ContainsKey("Model"))
                {
                    m_ezFuse.etFuse.Model = hashtableFuseCopy["Model"];
                }
                else
                {
                    m_ezFuse.etFuse.Model = String.Empty;
                }

                SetModel(m_ezFuse.etFuse.Model);

                SetKVChoiceList(m_ezFuse.etFuse.Model);
                //LibMaxKV
                if (hashtableFuseCopy.ContainsKey("LibMaxkV"))
                {
                    // The max kV is taken from the LibMaxkV key of the copied row.
                    m_ezFuse.etFuse.MaxkV = hashtableFuseCopy["LibMaxkV"];
                }
                else
                {
                    m_ezFuse.etFuse.MaxkV = String.Empty;
                }
                SetKV(m_ezFuse.etFuse.MaxkV);
                SetSpeedChoiceList(m_ezFuse.etFuse.MaxkV);

                if (hashtableFuseCopy.ContainsKey("Speed"))
                {
                    m_ezFuse.etFuse.Speed = hashtableFuseCopy["Speed"];
                }
                else
                {
                    m_ezFuse.etFuse.Speed = String.Empty;
                }
                SetSpeed(m_ezFuse.etFuse.Speed);
                // Reloads size records for the pasted speed so the property-grid handler matches
                // the pasted fuse.
                SetSizeChoiceList(m_ezFuse.etFuse.Speed);

                if (hashtableFuseCopy.ContainsKey("SizeID"))
                {
                    m_ezFuse.etFuse.SizeID = hashtableFuseCopy["SizeID"];
                }
                else
                {
                    m_ezFuse.etFuse.SizeID = String.Empty;
                }
                SetSize(m_ezFuse.etFuse.SizeID);

                if (hashtableFuseCopy.ContainsKey("Continuous"))
                {
                    m_ezFuse.etFuse.Continuous = hashtableFuseCopy["Continuous"];
                }
                else
                {
                    m_ezFuse.etFuse.Continuous = String.Empty;
                }
                SetContAmp(m_ezFuse.etFuse.Continuous);

                if (hashtableFuseCopy.ContainsKey("Interrupting"))
                {
                    m_ezFuse.etFuse.Interrupting = hashtableFuseCopy["Interrupting"];
                }
                else
                {
                    m_ezFuse.etFuse.Interrupting = String.Empty;
                }
                SetInterrupting(m_ezFuse.etFuse.Interrupting);

                // TCC IDs come from the snapshot itself, not from the parsed PDE row.
                m_ezFuse.TCCMel = copy_m_ezFuse[4];
                SetTccM(m_ezFuse.TCCMel);
                m_ezFuse.TCCClg = copy_m_ezFuse[5];
                SetTccC(m_ezFuse.TCCClg);
                // TestPF is only overwritten when the copied row carries it; otherwise the target
                // keeps its own.
                if (hashtableFuseCopy.ContainsKey("TestPF"))
                {
                    m_ezFuse.etFuse.TestPF = hashtableFuseCopy["TestPF"];
                }
                // Writes the grid back into m_ezFuse, which also sets LibMaxkV equal to the pasted
                // max kV.
                SetCurrentFuse();
            }
        }
        /// <summary>
        /// Packs the current grid text into a new ETapFuse without changing any state.
        /// </summary>
        private ETapFuse GetCurrentEtapFuse()
        {
            return new ETapFuse()
            {
                Mfr = GetManufacturer(),
                Model = GetModel(),
                Acdc = GetACDC(),
                Std = GetStandard(),
                Interuptin = GetInterrupting(),
                KV = GetKV(),
                size = GetFuseSize(),
                Speed = GetSpeed(),
                TccIDClr = GetTccClr(),
                TccIDMelt = GetTccMelt(),
                ContAmps = GetContAmp()
            };
        }
        //v14.0.0.2-> new fuse properties allow changing combo seleciton
        private void gridControlFuseProp_CurrentCellCloseDropDown(object sender, Syncfusion.Windows.Forms.PopupClosedEventArgs e)
        {
            Syncfusion.Windows.Forms.Grid.GridControl grid = sender as Syncfusion.Windows.Forms.Grid.GridControl;
            GridCurrentCell currentCell = grid.CurrentCell;
            string valueMember = grid[currentCell.RowIndex, currentCell.ColIndex].ValueMember;
            int row = currentCell.RowIndex;
            int column = currentCell.ColIndex;
            Syncfusion.Windows.Forms.Grid.GridComboBoxCellRenderer comboBox = (GridComboBoxCellRenderer)currentCell.Renderer;
            if (comboBox == null)
            {
                return;
            }

            if (comboBox.ControlText == string.Empty)
            {
                return;
            }

            // Only size (row 2) and continuous amps (row 3) are combos in column 3 of this grid.
            if (row == 2)
            {
                switch (column)
                {
                    case 3:
                        string size = comboBox.ControlText;
                        SetSize(size);
                        // The record is searched in fuseSizeData, which SetSizeChoiceList(string)
                        // filled for the speed shown.
                        var item = fuseSizeData.FirstOrDefault(r => r.SizeNameStr == size);
                        SetContAmp(item.ContinueAmpStr);
                        SetInterrupting(item.InterruptingkAStr);
                        SetTccM(item.TccMeltingStr);
                        SetTccC(item.TccClearingStr);
                        break;
                }
            }
            else if (row == 3)
            {
                switch (column)
                {
                    case 3:
                        string contamp = comboBox.ControlText;
                        SetContAmp(contamp);
                        var item = fuseSizeData.FirstOrDefault(r => r.ContinueAmpStr == contamp);
                        SetSize(item.SizeNameStr);
                        SetInterrupting(item.InterruptingkAStr);
                        SetTccM(item.TccMeltingStr);
                        SetTccC(item.TccClearingStr);
                        break;
                }
            }
            //v16.0.0.31216-> after selection change in fuse prop, update the fuse settings.
            SetCurrentFuse();
        }
        /// <summary>
        /// Disposes the designer's component container, which holds the tooltip, before the base
        /// control disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle6 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle7 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle8 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grbEZPData = new System.Windows.Forms.GroupBox();
            this.dgvFuseEZ = new System.Windows.Forms.DataGridView();
            this.gbEtapData = new System.Windows.Forms.GroupBox();
            this.gridControlFuse = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.gridControlFuseProp = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grbEZPData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFuseEZ)).BeginInit();
            this.gbEtapData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFuse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFuseProp)).BeginInit();
            this.SuspendLayout();
            // 
            // grbEZPData
            // 
            this.grbEZPData.Controls.Add(this.dgvFuseEZ);
            this.grbEZPData.Location = new System.Drawing.Point(8, 9);
            this.grbEZPData.Name = "grbEZPData";
            this.grbEZPData.Size = new System.Drawing.Size(853, 270);
            this.grbEZPData.TabIndex = 0;
            this.grbEZPData.TabStop = false;
            this.grbEZPData.Text = "BrareTec Data";
            this.toolTip1.SetToolTip(this.grbEZPData, "Display BrareTec Protective Device element’s Data");
            // 
            // dgvFuseEZ
            // 
            this.dgvFuseEZ.AllowUserToAddRows = false;
            this.dgvFuseEZ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFuseEZ.Location = new System.Drawing.Point(19, 25);
            this.dgvFuseEZ.Name = "dgvFuseEZ";
            this.dgvFuseEZ.ReadOnly = true;
            this.dgvFuseEZ.RowHeadersVisible = false;
            this.dgvFuseEZ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFuseEZ.Size = new System.Drawing.Size(804, 218);
            this.dgvFuseEZ.TabIndex = 2;
            this.toolTip1.SetToolTip(this.dgvFuseEZ, "Display BrareTec Protective Device element’s Data");
            // 
            // gbEtapData
            // 
            this.gbEtapData.Controls.Add(this.gridControlFuse);
            this.gbEtapData.Controls.Add(this.gridControlFuseProp);
            this.gbEtapData.Location = new System.Drawing.Point(13, 285);
            this.gbEtapData.Name = "gbEtapData";
            this.gbEtapData.Size = new System.Drawing.Size(848, 283);
            this.gbEtapData.TabIndex = 1;
            this.gbEtapData.TabStop = false;
            this.gbEtapData.Text = "Etap Data";
            this.toolTip1.SetToolTip(this.gbEtapData, "Etap mapped data that also allows user to change Protective Device’s settings.");
            // 
            // gridControlFuse
            // 
            this.gridControlFuse.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.gridControlFuse.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift)));
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle2.Name = "Column Header";
            gridBaseStyle2.StyleInfo.BaseStyle = "Header";
            gridBaseStyle2.StyleInfo.Font.Bold = false;
            gridBaseStyle2.StyleInfo.Font.Facename = "Verdana";
            gridBaseStyle2.StyleInfo.Font.Italic = false;
            gridBaseStyle2.StyleInfo.Font.Size = 8.75F;
            gridBaseStyle2.StyleInfo.Font.Strikeout = false;
            gridBaseStyle2.StyleInfo.Font.Underline = false;
            gridBaseStyle2.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle3.Name = "Standard";
            gridBaseStyle3.StyleInfo.Font.Facename = "Verdana";
            gridBaseStyle3.StyleInfo.Font.Size = 8.5F;
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle4.Name = "Header";
            gridBaseStyle4.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle4.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle4.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle4.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle4.StyleInfo.CellType = "Header";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle4.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.gridControlFuse.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4});
            this.gridControlFuse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControlFuse.ColCount = 6;
            this.gridControlFuse.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 150),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 150),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 150)});
            this.gridControlFuse.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.FlatTopBottom;
            this.gridControlFuse.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.gridControlFuse.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gridControlFuse.GridVisualStyles = ((Syncfusion.Windows.Forms.GridVisualStyles)((Syncfusion.Windows.Forms.GridVisualStyles.Blue | Syncfusion.Windows.Forms.GridVisualStyles.AllowTableCoveredCellsInFrozenRowCols)));
            this.gridControlFuse.Location = new System.Drawing.Point(0, 19);
            this.gridControlFuse.Name = "gridControlFuse";
            this.gridControlFuse.NumberedColHeaders = false;
            this.gridControlFuse.NumberedRowHeaders = false;
            this.gridControlFuse.Office2007ScrollBars = true;
            this.gridControlFuse.Properties.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridControlFuse.Properties.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle5.StyleInfo.Font.Bold = false;
            gridRangeStyle5.StyleInfo.Font.Facename = "Verdana";
            gridRangeStyle5.StyleInfo.Font.Italic = false;
            gridRangeStyle5.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle5.StyleInfo.Font.Strikeout = false;
            gridRangeStyle5.StyleInfo.Font.Underline = false;
            gridRangeStyle5.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle6.StyleInfo.Font.Bold = false;
            gridRangeStyle6.StyleInfo.Font.Facename = "Microsoft Sans Serif";
            gridRangeStyle6.StyleInfo.Font.Italic = false;
            gridRangeStyle6.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle6.StyleInfo.Font.Strikeout = false;
            gridRangeStyle6.StyleInfo.Font.Underline = false;
            gridRangeStyle6.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            this.gridControlFuse.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle5,
            gridRangeStyle6});
            this.gridControlFuse.RefreshCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridRefreshCurrentCellBehavior.RefreshNewCurrentCell;
            this.gridControlFuse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridControlFuse.RowCount = 3;
            this.gridControlFuse.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 25)});
            this.gridControlFuse.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeColWidth;
            this.gridControlFuse.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.Flat;
            this.gridControlFuse.Size = new System.Drawing.Size(796, 80);
            this.gridControlFuse.SmartSizeBox = false;
            this.gridControlFuse.TabIndex = 51;
            this.gridControlFuse.Text = "Fuse";
            this.gridControlFuse.ThemesEnabled = true;
            this.gridControlFuse.CurrentCellCloseDropDown += new Syncfusion.Windows.Forms.PopupClosedEventHandler(this.gridControlFuse_CurrentCellCloseDropDown);
            // 
            // gridControlFuseProp
            // 
            this.gridControlFuseProp.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.gridControlFuseProp.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift)));
            gridBaseStyle5.Name = "Row Header";
            gridBaseStyle5.StyleInfo.BaseStyle = "Header";
            gridBaseStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle6.Name = "Column Header";
            gridBaseStyle6.StyleInfo.BaseStyle = "Header";
            gridBaseStyle6.StyleInfo.Font.Bold = false;
            gridBaseStyle6.StyleInfo.Font.Facename = "Verdana";
            gridBaseStyle6.StyleInfo.Font.Italic = false;
            gridBaseStyle6.StyleInfo.Font.Size = 8.75F;
            gridBaseStyle6.StyleInfo.Font.Strikeout = false;
            gridBaseStyle6.StyleInfo.Font.Underline = false;
            gridBaseStyle6.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridBaseStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle7.Name = "Standard";
            gridBaseStyle7.StyleInfo.Font.Facename = "Verdana";
            gridBaseStyle7.StyleInfo.Font.Size = 8.5F;
            gridBaseStyle7.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle8.Name = "Header";
            gridBaseStyle8.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle8.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle8.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle8.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle8.StyleInfo.CellType = "Header";
            gridBaseStyle8.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle8.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.gridControlFuseProp.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle5,
            gridBaseStyle6,
            gridBaseStyle7,
            gridBaseStyle8});
            this.gridControlFuseProp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControlFuseProp.ColCount = 3;
            this.gridControlFuseProp.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 20),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 150),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 150)});
            this.gridControlFuseProp.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.FlatTopBottom;
            this.gridControlFuseProp.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.gridControlFuseProp.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gridControlFuseProp.GridVisualStyles = ((Syncfusion.Windows.Forms.GridVisualStyles)((Syncfusion.Windows.Forms.GridVisualStyles.Blue | Syncfusion.Windows.Forms.GridVisualStyles.AllowTableCoveredCellsInFrozenRowCols)));
            this.gridControlFuseProp.Location = new System.Drawing.Point(0, 81);
            this.gridControlFuseProp.Name = "gridControlFuseProp";
            this.gridControlFuseProp.NumberedColHeaders = false;
            this.gridControlFuseProp.NumberedRowHeaders = false;
            this.gridControlFuseProp.Office2007ScrollBars = true;
            this.gridControlFuseProp.Properties.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridControlFuseProp.Properties.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle7.StyleInfo.Font.Bold = false;
            gridRangeStyle7.StyleInfo.Font.Facename = "Verdana";
            gridRangeStyle7.StyleInfo.Font.Italic = false;
            gridRangeStyle7.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle7.StyleInfo.Font.Strikeout = false;
            gridRangeStyle7.StyleInfo.Font.Underline = false;
            gridRangeStyle7.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle8.StyleInfo.Font.Bold = false;
            gridRangeStyle8.StyleInfo.Font.Facename = "Microsoft Sans Serif";
            gridRangeStyle8.StyleInfo.Font.Italic = false;
            gridRangeStyle8.StyleInfo.Font.Size = 8.25F;
            gridRangeStyle8.StyleInfo.Font.Strikeout = false;
            gridRangeStyle8.StyleInfo.Font.Underline = false;
            gridRangeStyle8.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            this.gridControlFuseProp.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle7,
            gridRangeStyle8});
            this.gridControlFuseProp.RefreshCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridRefreshCurrentCellBehavior.RefreshNewCurrentCell;
            this.gridControlFuseProp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridControlFuseProp.RowCount = 6;
            this.gridControlFuseProp.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 0),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 25)});
            this.gridControlFuseProp.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeColWidth;
            this.gridControlFuseProp.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.Flat;
            this.gridControlFuseProp.Size = new System.Drawing.Size(796, 148);
            this.gridControlFuseProp.SmartSizeBox = false;
            this.gridControlFuseProp.TabIndex = 50;
            this.gridControlFuseProp.Tag = "LVCBSettings";
            this.gridControlFuseProp.Text = "LVCB Setting";
            this.gridControlFuseProp.ThemesEnabled = true;
            this.gridControlFuseProp.CurrentCellCloseDropDown += new Syncfusion.Windows.Forms.PopupClosedEventHandler(this.gridControlFuseProp_CurrentCellCloseDropDown);
            // 
            // FuseCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbEtapData);
            this.Controls.Add(this.grbEZPData);
            this.Name = "FuseCtrl";
            this.Size = new System.Drawing.Size(876, 603);
            this.grbEZPData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFuseEZ)).EndInit();
            this.gbEtapData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFuse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlFuseProp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
