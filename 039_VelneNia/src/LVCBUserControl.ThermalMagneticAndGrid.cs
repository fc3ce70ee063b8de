/*
 * Fills and reads two Syncfusion grids and a DataGridView of devices, and keeps entries in
 * m_Mapping_Dict in step with what the trip-device grid shows. In gridControlLVCB and
 * gridControlTripDev, row 1 holds a merged title, row 2 holds headers and row 3 holds values, so
 * every getter and setter addresses a fixed (3, column) cell. Choosing a function in
 * cmbFunctionType rebuilds dgvLVCBPTW. Each row gets a mapped-state icon and string, looked up in
 * m_Mapping_Dict with a PTWLVCB key built from that row, and clicking the icon header sorts by
 * that string. TripDevSolidState copies pickup and band values from a PTWLVCB into an ETapLVCB's
 * TripProperty, lowering its DeviceMapped state where only discrete labels exist.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DraleLix;
using Syncfusion.Windows.Forms.Grid;
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace VelneNia
{
    public partial class LVCBUserControl : UserControl
    {
        /// <summary>
        /// Replaces the model choice list in trip cell (3,3) with the list for this manufacturer.
        /// The given model is selected only if it is in that list; otherwise the cell keeps
        /// whatever text it had before the list changed.
        /// </summary>
        public void SetTripDevTMModel(string mfr, string model)
        {
            StringCollection modelsallist = TripDevTMModel(mfr);
            gridControlTripDev.Model[3, 3].ChoiceList = modelsallist;

            if (modelsallist.Contains(model))
            {
                gridControlTripDev.Model[3, 3].Text = model;
            }
        }

        /// <summary>
        /// Builds a new NORRITIXData for each call and returns whatever GetSizeTripTM gives for the
        /// model. The empty StringCollection created first is replaced by that result.
        /// </summary>
        public StringCollection TripDevTMID(string model)
        {
            var idList = new StringCollection();
            var obETAPDATA = new NORRITIXData();
            idList = obETAPDATA.GetSizeTripTM(model);
            return idList;
        }

        /// <summary>
        /// Replaces the ID choice list in cell (3,4) and selects the first ID, so a list of
        /// {"A","B"} selects "A". An empty list makes FirstOrDefault give null for the cell text.
        /// </summary>
        public void SetTripDevTMID(string model)
        {
            var idList = TripDevTMID(model);
            gridControlTripDev.Model[3, 4].ChoiceList =  idList;
            gridControlTripDev.Model[3, 4].Text =  (idList.Cast<string>().FirstOrDefault());
            // Only an entry that already exists for selectedPTWLVCB is updated; no new mapping
            // entry is created here.
            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripID = gridControlTripDev.Model[3, 4].Text;
            }
        }

        /// <summary>
        /// Keeps a known ID instead of choosing the first one. The cell text changes only when the
        /// ID is in the new list, and unlike the one-argument overload this does not write to
        /// m_Mapping_Dict.
        /// </summary>
        public void SetTripDevTMID(string model, string id)
        {
            var idList = TripDevTMID(model);
            gridControlTripDev.Model[3, 4].ChoiceList = idList;
         

            if (idList.Contains(id))
            {
                gridControlTripDev.Model[3, 4].Text = id;
            }
        }

        /// <summary>
        /// Writes the PHASE display text from Helper.FunctionType_Dict, the only choice
        /// SetGridTripDevice gives cell (3,6). That text is then copied into the mapping entry of
        /// selectedPTWLVCB when one exists.
        /// </summary>
        public void SetTripDevTMFunction(FunctionType functype)
        {
            gridControlTripDev.Model[3, 6].Text = Helper.FunctionType_Dict[FunctionType.PHASE];
         
            if (m_Mapping_Dict.ContainsKey(selectedPTWLVCB))
            {
                m_Mapping_Dict[selectedPTWLVCB].TripFunction = gridControlTripDev.Model[3, 6].Text;
            }
        }


        /// <summary>
        /// Refreshes the thermal-magnetic settings from the ID currently shown in trip cell (3,4),
        /// then shows gbTripSettingTM only for the PHASE function.
        /// </summary>
        public void SetTMFunctionGB(FunctionType functype)
        {
            SetTripDevThermalMagnetic(GetTripID());

            if (functype == FunctionType.PHASE)
            {
                GroupBoxVisible(gbTripSettingTM);
              
            }
        }

        /// <summary>
        /// Same as the overload above, but takes the trip ID from the caller instead of reading it
        /// from the grid cell.
        /// </summary>
        public void SetTMFunctionGB(FunctionType functype,string tripid)
        {
          
            SetTripDevThermalMagnetic(tripid);
            if (functype == FunctionType.PHASE)
            {
                GroupBoxVisible(gbTripSettingTM);
            }
        }

        /// <summary>
        /// Same flow, driven by an ETapLVCB object instead of a trip ID string.
        /// </summary>
        public void SetTMFunctionGB(FunctionType functype, ETapLVCB etaplvcb)
        {
            SetTripDevThermalMagnetic(etaplvcb);
            if (functype == FunctionType.PHASE)
            {
                GroupBoxVisible(gbTripSettingTM);
            }
        }

        #region cmbFunctionType_SelectedValueChanged
        /// <summary>
        /// Rebuilds the device table for the selected function. A null SelectedValue returns at
        /// once and leaves the current table bound.
        /// </summary>
        private void cmbFunctionType_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedValue == null)
                return;

            // Keeps only devices whose FunctionName equals the selected value exactly. The row
            // positions written below index into this list.
            SkmLvcbsForFunc = AllSkmLVCBS.Where(r => r.FunctionName == cb.SelectedValue.ToString()).ToList();
            LVCBProtXmlReader.ReadProtLVCB(cb.SelectedValue.ToString(),xmlpath);

            // The column order here must match the numeric indexes used in the loop: 0 is the
            // icon, 1 to 10 are device fields, 11 is MAPPED and 12 is ID. The last two are hidden
            // after binding.
            DataTable dgvlvcbTable = new DataTable(DataExHelper.GetProtDevTable(ProtDevTable.LVCBTABLE));
            dgvlvcbTable.Columns.Add(GetColName(LVCBCol.ICON), typeof(Bitmap));
            dgvlvcbTable.Columns.Add(GetColName(LVCBCol.SERIALNO), typeof(string));
            dgvlvcbTable.Columns.Add(GetColName(LVCBCol.MFR), typeof(string));
            dgvlvcbTable.Columns.Add(GetColName(LVCBCol.MODEL), typeof(string));
            dgvlvcbTable.Columns.Add(GetColName(LVCBCol.DESC), typeof(string));
            dgvlvcbTable.Columns.Add(GetColName(LVCBCol.FRAMEVOLT), typeof(string));
            dgvlvcbTable.Columns.Add(GetColName(LVCBCol.INTERP), typeof(string));
            dgvlvcbTable.Columns.Add(GetColName(LVCBCol.SENSOR), typeof(string));
            dgvlvcbTable.Columns.Add(GetColName(LVCBCol.PLUG), typeof(string));
            dgvlvcbTable.Columns.Add(GetColName(LVCBCol.FRAMERATING), typeof(string));
            dgvlvcbTable.Columns.Add(GetColName(LVCBCol.TCCNO), typeof(string));
            dgvlvcbTable.Columns.Add(GetColName(LVCBCol.MAPPED), typeof(string));
            dgvlvcbTable.Columns.Add("ID", typeof(int));

            int cnt = 0;

            // The table starts empty and each device adds exactly one row, so Rows[cnt] is always
            // the row just added.
            foreach (SkmProtLVCB protlvcb in SkmLvcbsForFunc)
            {
                dgvlvcbTable.Rows.Add(dgvlvcbTable.NewRow());
                Bitmap bmp = MappedIcon(protlvcb);
                dgvlvcbTable.Rows[cnt][0] = bmp;
                dgvlvcbTable.Rows[cnt][1] = protlvcb.DeviceID;
                dgvlvcbTable.Rows[cnt][2] = protlvcb.ProtFunction.property[GetXmlElemName(LVCBCol.MFR)];
                dgvlvcbTable.Rows[cnt][3] = protlvcb.ProtFunction.property[GetXmlElemName(LVCBCol.MODEL)];
                dgvlvcbTable.Rows[cnt][4] = protlvcb.ProtFunction.property[GetXmlElemName(LVCBCol.DESC)];
                dgvlvcbTable.Rows[cnt][5] = protlvcb.ProtFunction.property[GetXmlElemName(LVCBCol.FRAMEVOLT)].ConvertInFloat();
                dgvlvcbTable.Rows[cnt][6] = protlvcb.ProtFunction.property[GetXmlElemName(LVCBCol.INTERP)].ConvertInFloat();
                dgvlvcbTable.Rows[cnt][7] = protlvcb.ProtFunction.property[GetXmlElemName(LVCBCol.SENSOR)].ConvertInFloat();
                dgvlvcbTable.Rows[cnt][8] = protlvcb.ProtFunction.property[GetXmlElemName(LVCBCol.PLUG)].ConvertInFloat();
                dgvlvcbTable.Rows[cnt][9] = protlvcb.ProtFunction.property[GetXmlElemName(LVCBCol.FRAMERATING)].ConvertInFloat();
                dgvlvcbTable.Rows[cnt][10] = protlvcb.ProtFunction.property[GetXmlElemName(LVCBCol.TCCNO)];
                // This string column, not the bitmap, is what the header click sorts by.
                dgvlvcbTable.Rows[cnt][11] = MappedIconStr(protlvcb);
                dgvlvcbTable.Rows[cnt][12] = cnt;
                // ElementAt(cnt) is the same device as protlvcb, so the third device gets IndexID
                // 2 and its row ID is also 2. This ties each list entry to its grid row.
                SkmLvcbsForFunc.ElementAt(cnt).IndexID = cnt;
                cnt++;
            }

            dgvLVCBPTW.DataSource = dgvlvcbTable;

            // Hides ID and MAPPED, which stay the last two columns only while they are added after
            // all the others.
            dgvLVCBPTW.Columns[dgvLVCBPTW.Columns.Count - 1].Visible = false;
            dgvLVCBPTW.Columns[dgvLVCBPTW.Columns.Count - 2].Visible = false;
        }

        /// <summary>
        /// Builds a fresh PTWLVCB key from the device ID, the selected function, the manufacturer
        /// and the model-only text, and returns the name of the stored DeviceMapped state. Because
        /// the key is a new object, ContainsKey finds an entry only through PTWLVCB's own equality
        /// and hash code.
        /// </summary>
        private string MappedIconStr(ISkmProtDevice dev)
        {
            PTWLVCB ptwlvcb = new PTWLVCB();
            ptwlvcb.PtwDevID = dev.DeviceID;
            ptwlvcb.PtwDevName = dev.DeviceID;
            // Reads cmbFunctionType.SelectedValue directly, so the function must already be
            // chosen; the change handler checks this before it builds any rows.
            ptwlvcb.PtwFunction = cmbFunctionType.SelectedValue.ToString();
            ptwlvcb.PtwMfr =  dev.ProtFunction.property[GetXmlElemName(LVCBCol.MFR)];
            ptwlvcb.PtwModel = GetPtwModelOnly(dev.ProtFunction.property[GetXmlElemName(LVCBCol.MODEL)]);

            if (m_Mapping_Dict.ContainsKey(ptwlvcb))
            {
                var etalvcb = m_Mapping_Dict[ptwlvcb];
                // Each known state returns its own enum name, and any other value is reported as
                // NotMapped, the same as a missing entry.
                switch (etalvcb.DeviceMapped)
                {
                    case DevMapped.FullyMapped:
                        return DevMapped.FullyMapped.ToString();
                    case DevMapped.PartiallyMapped:
                        return DevMapped.PartiallyMapped.ToString();
                    case DevMapped.NotMapped:
                        return DevMapped.NotMapped.ToString();
                    default:
                        return DevMapped.NotMapped.ToString();
                }
            }
            return DevMapped.NotMapped.ToString();
        }

        /// <summary>
        /// Uses the same kind of key but without PtwDevID. It returns EmptyIcon when the dictionary
        /// has no entry, and otherwise the image DataExHelper gives for the stored state.
        /// </summary>
        private Bitmap MappedIcon(ISkmProtDevice lvcb)
        {
            PTWLVCB ptwdev = new PTWLVCB();
            ptwdev.PtwDevName = lvcb.DeviceID;
            ptwdev.PtwFunction = cmbFunctionType.SelectedValue.ToString();
            ptwdev.PtwMfr = lvcb.ProtFunction.property[GetXmlElemName(LVCBCol.MFR)];
            ptwdev.PtwModel = GetPtwModelOnly(lvcb.ProtFunction.property[GetXmlElemName(LVCBCol.MODEL)]);

            Bitmap mapped = VelneNia.Properties.Resources.EmptyIcon;
            if (m_Mapping_Dict.ContainsKey(ptwdev))
            {
                var etalvcb = m_Mapping_Dict[ptwdev];

                mapped = DataExHelper.GetMappedImage(etalvcb.DeviceMapped);
            }

            return mapped;
        }
        #endregion

        #region dgvLVCBPTW_ColumnHeaderMouseClick
        /// <summary>
        /// Only the icon column (index 0) reacts. Setting SortMode to Programmatic stops the grid
        /// from sorting that column itself, so ordering comes from DefaultView.Sort on the MAPPED
        /// strings.
        /// </summary>
        private void dgvLVCBPTW_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                dgvLVCBPTW.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;

                // m_Asc flips on each click, so clicks alternate between ascending and descending.
                // Ascending gives FullyMapped, then NotMapped, then PartiallyMapped, because the
                // enum names compare as text.
                if (m_Asc)
                {
                    // The as-cast expects the DataTable bound by
                    // cmbFunctionType_SelectedValueChanged; any other DataSource makes it null,
                    // and DefaultView then throws.
                    DataView dataview = (dgvLVCBPTW.DataSource as DataTable).DefaultView;
                    dataview.Sort = GetColName(LVCBCol.MAPPED) + " ASC";
                    m_Asc = false;
                }
                else
                {
                    DataView dataview = (dgvLVCBPTW.DataSource as DataTable).DefaultView;
                    dataview.Sort = GetColName(LVCBCol.MAPPED) + " DESC";
                    m_Asc = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns the display column name, used for the grid's table columns and cell lookups.
        /// </summary>
        private string GetColName(LVCBCol col)
        {
            return Helper.GetLVCBCol(col);
        }

        /// <summary>
        /// Returns the XML element name, used as the key into a device's ProtFunction.property; a
        /// column has both a display name and an element name.
        /// </summary>
        private string GetXmlElemName(LVCBCol col)
        {
            return DataExHelper.GetLVCBXmlElem(col);
        }

        #region SetDataGrid
        /// <summary>
        /// Lays out the LVCB grid with a merged title in row 1, read-only headers in row 2 and
        /// values in row 3. Row 3 columns 1, 2, 3 and 6 are disabled, and its other columns are not
        /// changed here.
        /// </summary>
        public void SetDataGrid()
        {
            GridFontInfo bfont = DataExGUHelper.SetBoldFont();

            // Runs before any header text is written, so the widths fit only what the cells hold
            // at this point.
            gridControlLVCB.ColWidths.ResizeToFit(GridRangeInfo.Cols(1, 7));

            GridModel bfGridModel = gridControlLVCB.Model;

            bfGridModel[1, 1].Text = "LVCB";
            // Merges (1,1) through (1,7) into one cell, so the title spans every header column.
            bfGridModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 1, 1, 7));
            bfGridModel[1, 1].Font = bfont;
            bfGridModel[1, 1].ReadOnly = true;
            bfGridModel[1, 1].ReadOnly = true;
            bfGridModel[1, 1].Clickable = false;
            bfGridModel[2, 1].Text = "Standard";
            bfGridModel[2, 2].Text = "AC/DC";
            bfGridModel[2, 3].Text = "Type";
            bfGridModel[2, 4].Text = "Interrupting kA";
            bfGridModel[2, 5].Text = "kV";
            bfGridModel[2, 6].Text = "Size";


            bfGridModel[2, 0].ReadOnly = true;
            bfGridModel[2, 1].ReadOnly = true;
            bfGridModel[2, 2].ReadOnly = true;
            bfGridModel[2, 3].ReadOnly = true;
            bfGridModel[2, 4].ReadOnly = true;
            bfGridModel[2, 5].ReadOnly = true;
            bfGridModel[2, 6].ReadOnly = true;
            bfGridModel[2, 7].ReadOnly = true;

            bfGridModel[3, 1].Enabled = false;
            bfGridModel[3, 2].Enabled = false;
            bfGridModel[3, 3].Enabled = false;
            bfGridModel[3, 6].Enabled = false;
        }
        #endregion

        #region Set Grid Trip Device
        /// <summary>
        /// Lays out the trip grid with a title in row 1 and headers in row 2, and makes each of the
        /// six row-3 cells an exclusive combo box. Column 1 lists four trip types, column 6 lists
        /// only PHASE, and columns 2 to 5 start with empty lists that the SetTripDevTM* methods
        /// fill later.
        /// </summary>
        public void SetGridTripDevice()
        {
            var tripdevModel = gridControlTripDev.Model;
            GridStyleInfo tripDev = new GridStyleInfo();
            GridFontInfo bfont = DataExGUHelper.SetBoldFont();

            tripDev = tripdevModel[1, 1];
            tripDev.Description = "Trip Device";
            tripdevModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 1, 1, 3));

            tripdevModel[1, 1].Font = bfont;

            tripdevModel[1, 1].ReadOnly = true;
            tripdevModel[1, 1].ReadOnly = true;
            tripdevModel[1, 1].Clickable = false;
            tripdevModel[2, 1].Text = "Trip Dev Type";
            tripdevModel[2, 2].Text = "Manufacturer";
            tripdevModel[2, 3].Text = "Model";
            tripdevModel[2, 4].Text = "ID";
            tripdevModel[2, 5].Text = "Rating plug";
            tripdevModel[2, 6].Text = "Function";


            tripDev = tripdevModel[3, 1];

            tripDev.CellType = "ComboBox";
            tripDev.ChoiceList = new StringCollection() { Helper.LVCBTripDevDict[LVCBTripDevType.LT], Helper.LVCBTripDevDict[LVCBTripDevType.LTD_SolidState], Helper.LVCBTripDevDict[LVCBTripDevType.LTIS_SolidState],Helper.LVCBTripDevDict[LVCBTripDevType.NONE] };
            // Exclusive drop-downs limit entry to the choice list, which is why the setters check
            // the list before writing text.
            tripDev.DropDownStyle = GridDropDownStyle.Exclusive;

            tripDev = tripdevModel[3, 2];
            tripDev.DropDownStyle = GridDropDownStyle.Exclusive;
            tripDev.CellType = "ComboBox";
            tripDev.ChoiceList = new StringCollection();
            tripDev.DropDownStyle = GridDropDownStyle.Exclusive;

            tripDev = tripdevModel[3, 3];
            tripDev.CellType = "ComboBox";
            tripDev.DropDownStyle = GridDropDownStyle.Exclusive;
            tripDev.ChoiceList = new StringCollection();

            tripDev = tripdevModel[3, 4];
            tripDev.CellType = "ComboBox";
            tripDev.ChoiceList = new StringCollection();
            tripDev.DropDownStyle = GridDropDownStyle.Exclusive;

            tripDev = tripdevModel[3, 5];
            tripDev.CellType = "ComboBox";
            tripDev.ChoiceList = new StringCollection();
            tripDev.DropDownStyle = GridDropDownStyle.Exclusive;
            // The Tag holds the NorritixLVCBXmlElem key for this cell, the same way combo Tags
            // provide keys in GetSstPhLtPickup.
            tripDev.Tag = NorritixLVCBXmlElem.SstRatingPlug;

            tripDev = tripdevModel[3, 6];
            tripDev.CellType = "ComboBox";
            tripDev.ChoiceList = new StringCollection() { Helper.FunctionType_Dict[FunctionType.PHASE] };
            tripDev.DropDownStyle = GridDropDownStyle.Exclusive;
        }
        #endregion

        #region Set Grid LVCB
        #region Standard
        /// <summary>
        /// Each Set method for the LVCB grid writes row 3 at the column whose header SetDataGrid
        /// placed there: Standard 1, AC/DC 2, Type 3, Interrupting kA 4, kV 5, Size 6.
        /// </summary>
        private void SetStandard(string std)
        {
            gridControlLVCB[3, 1].Text = std;
        }
        #endregion

        #region ACDC
        private void SetAcDc(string acdc)
        {
            gridControlLVCB[3, 2].Text = acdc;
        }
        #endregion

        #region Type
        private void SetType(string type)
        {
            gridControlLVCB[3, 3].Text = type;
        }
        #endregion

        #region Interrupting
        private void SetInterrupting(string interrupting)
        {
            gridControlLVCB[3, 4].Text = interrupting;
        }
        #endregion

        #region KV
        private void SetKV(string kv)
        {
            gridControlLVCB[3, 5].Text = kv;
        }
        #endregion

        #region Size
        private void SetSize(string size)
        {
            gridControlLVCB[3, 6].Text = size;
        }
        #endregion

        #region KV Max
        private void SetKVMax(string kvmax)
        {
        }
        #endregion

        #region No Poles
        private void SetNoPoles(string poles)
        {
        }
        #endregion

        #region setTCCID
        private void SetTccID(string tccid)
        {
        }
        #endregion

        #endregion

        #region Set Grid Trip Device
        /// <summary>
        /// Resets column 1's choices to the same four types that SetGridTripDevice uses, so the two
        /// lists must be kept alike. A type not in the list leaves the cell text unchanged.
        /// </summary>
        private void SetTripDeviceType(string triptype)
        {
            GridStyleInfo tripDev = new GridStyleInfo();
            tripDev = gridControlTripDev[3, 1];
            
            tripDev.CellType = "ComboBox";
            tripDev.ChoiceList = new StringCollection() { Helper.LVCBTripDevDict[LVCBTripDevType.LT], Helper.LVCBTripDevDict[LVCBTripDevType.LTD_SolidState], Helper.LVCBTripDevDict[LVCBTripDevType.LTIS_SolidState],Helper.LVCBTripDevDict[LVCBTripDevType.NONE] };
           if( tripDev.ChoiceList.Contains(triptype))
           {
               tripDev.Text = triptype;
           }
        }
        #endregion

        #region Set Trip Manufacturer
        /// <summary>
        /// This setter and the ones after it write text without checking the cell's choice list,
        /// unlike SetTripDeviceType and the SetTripDevTM* methods.
        /// </summary>
        private void SetTripMfr(string tripmfr)
        {
            gridControlTripDev[3, 2].Text = tripmfr;
        }
        #endregion

        #region Set Trip Model
        private void SetTripModel(string tripmodel)
        {
            gridControlTripDev[3, 3].Text = tripmodel;
        }
        #endregion

        #region Set Trip ID
        private void SetTripID(string tripid)
        {
            gridControlTripDev[3, 4].Text = tripid;
        }
        #endregion
    
        #region Set Trip Rating Plug
        private void SetTripRatingPlug(string ratingplug)
        {
            gridControlTripDev[3, 5].Text = ratingplug;
        }
        #endregion

        #region Set Trip Function
        private void SetTripFunction(string function)
        {
            gridControlTripDev[3, 6].Text = function;
        }
        #endregion

        #region GetPtwDevID
        /// <summary>
        /// Returns null when no row is selected; otherwise returns the LVCBID column of the first
        /// selected row as text.
        /// </summary>
        private string GetPtwDevID()
        {
            if (dgvLVCBPTW == null || dgvLVCBPTW.SelectedRows == null || dgvLVCBPTW.SelectedRows.Count == 0)
            {
                return null;
            }

            string devid = dgvLVCBPTW.SelectedRows[0].Cells[Helper.GetLVCBCol(LVCBCol.LVCBID)].Value.ToString();
            return devid;
        }
        #endregion

        #region GetPtwMfr
        /// <summary>
        /// Same selection rule as GetPtwDevID, reading the manufacturer column.
        /// </summary>
        private string GetPtwMfr()
        {
            if (dgvLVCBPTW == null || dgvLVCBPTW.SelectedRows == null || dgvLVCBPTW.SelectedRows.Count == 0)
            {
                return null;
            }

            string ptwmfr = dgvLVCBPTW.SelectedRows[0].Cells[Helper.GetLVCBCol(LVCBCol.MFR)].Value.ToString();
            return ptwmfr;
        }
        #endregion

        #region GetPtwModel
        /// <summary>
        /// Same selection rule, reading the model column.
        /// </summary>
        private string GetPtwModel()
        {
            if (dgvLVCBPTW == null || dgvLVCBPTW.SelectedRows == null || dgvLVCBPTW.SelectedRows.Count == 0)
            {
                return null;
            }

            string ptwmodel = dgvLVCBPTW.SelectedRows[0].Cells[Helper.GetLVCBCol(LVCBCol.MODEL)].Value.ToString();
            return ptwmodel;
        }
        #endregion

        #region GetPtwFunction
        /// <summary>
        /// Returns null until a function is selected, matching the early return in the change
        /// handler.
        /// </summary>
        private string GetPtwFunction()
        {
            if (cmbFunctionType.SelectedValue == null)
            {
                return null;
            }

            string ptwfunction = cmbFunctionType.SelectedValue.ToString();
            return ptwfunction;
        }
        #endregion

        #region GetStandard
        /// <summary>
        /// The LVCB getters read row 3 at fixed columns, so any change to the SetDataGrid layout
        /// must be made here too.
        /// </summary>
        private string GetStandard()
        {
            return gridControlLVCB[3, 1].Text;
        }
        #endregion

        #region Get ACDC
        private string GetACDC()
        {
            return gridControlLVCB[3, 2].Text;
        }
        #endregion

        #region GetType
        private string GetLVCBType()
        {
            return gridControlLVCB[3, 3].Text;
        }
        #endregion

        #region GetManufacturer
        private string GetManufacturer()
        {
            return gridControlLVCB[3, 4].Text;
        }
        #endregion

        #region GetModel
        private string GetModel()
        {
            return gridControlLVCB.Model[3, 5].Text;
        }
        #endregion

        #region GetInterrupting
        private string GetInterrupting()
        {
            return gridControlLVCB[3, 4].Text;
        }
        #endregion

        #region GetKV
        private string GetKV()
        {
            return gridControlLVCB[3, 5].Text;
        }
        #endregion

        #region GetSize
        private string GetSize()
        {
            return gridControlLVCB[3, 6].Text;
        }
        #endregion

        #region GetKVMax
        /// <summary>
        /// Returns an empty string rather than reading a cell.
        /// </summary>
        private string GetKVMax()
        {
            return string.Empty;
        }
        #endregion

        #region GetNoPoles
        private string GetNoPoles()
        {
            return string.Empty;
        }
        #endregion

        #region GetTcc
        private string GetTcc()
        {
            return string.Empty;
        }
        #endregion

        #region Get Trip Device Type
        /// <summary>
        /// The trip getters follow the header layout in SetGridTripDevice: 1 type, 2 manufacturer,
        /// 3 model, 4 ID, 5 rating plug, 6 function.
        /// </summary>
        private string GetTripType()
        {
            return gridControlTripDev[3, 1].Text;
        }
        #endregion

        #region Get Trip Manufacturer
        private string GetTripMfr()
        {
            return gridControlTripDev[3, 2].Text;
        }
        #endregion

        #region Get Trip Model
        private string GetTripModel()
        {
            return gridControlTripDev[3, 3].Text;
        }
        #endregion

        #region Get Trip ID
        private string GetTripID()
        {
            return gridControlTripDev[3, 4].Text;
        }
        #endregion

        #region Get Trip Rating Plug
        private string GetTripRatingPlug()
        {
            return gridControlTripDev[3, 5].Text;
        }
        #endregion

        #region Get Trip Function
        private string GetTripFunction()
        {
            return gridControlTripDev[3, 6].Text;
        }
        #endregion

        //Solid State
        #region SST

        #region GetSstPhLtEnable
        //Pickup
        private void GetSstPhLtPickup(ref Dictionary<NorritixLVCBXmlElem, string> dict)
        {
            // Dictionary.Add throws if the key is already present, so each dictionary can take
            // this entry only once. The Tag must be a NorritixLVCBXmlElem for the cast to work,
            // and a null SelectedValue throws on ToString.
            dict.Add((NorritixLVCBXmlElem)cmbSstLTPK.Tag, cmbSstLTPK.SelectedValue.ToString());
        }

        /// <summary>
        /// This getter and the other combo getters below throw NullReferenceException when the
        /// combo has no selected value.
        /// </summary>
        private string GetSstPhLtPickup()
        {
            return cmbSstLTPK.SelectedValue.ToString();
        }
        #endregion

        #region GetSstPhLtBand
        private string GetSstPhLtBand()
        {
            return cmbSstPhLtBand.SelectedValue.ToString();
        }
        #endregion

        #region GetizableSstPhStPk
        private string GetSstPhStPK()
        {
            return cmbSstPhStPk.SelectedValue.ToString();
        }
        #endregion

        #region GetSstPhStBand
        private string GetSstPhStBand()
        {
            return cmbSstPhStBand.SelectedValue.ToString();
        }
        #endregion

        #region GetSstPhStL2t
        private string GetSstPhStL2t()
        {
            return cmbSstPhStL2t.SelectedValue.ToString();
        }
        #endregion

        #region GetSstStInstnPk
        private string GetSstPhInstnPk()
        {
            return cmbSstPhInstnPK.SelectedValue.ToString();
        }
        #endregion
        #endregion

        #region GetStringFromBoolValue
        /// <summary>
        /// Turns availability into "1" or "0" for TripProperty; GetBoolValueFromStr accepts "1"
        /// back as true.
        /// </summary>
        private string TrueFalseValue(bool avail)
        {
            short boolval = 0;
            if (avail)
                boolval = 1;
            else
                boolval = 0;

            return boolval.ToString();
        }
        #endregion

        #region TripDevSolidState
        /// <summary>
        /// Fills TripProperty on the given ETapLVCB in place and returns the same object. An empty
        /// trip ID disables four group boxes and returns at once. Otherwise the four setting groups
        /// are fetched, and if any of them is missing the object comes back with no flags written
        /// and DeviceMapped untouched.
        /// </summary>
        private ETapLVCB TripDevSolidState(ETapLVCB etaplvcb, PTWLVCB ptwlvcb)
        {
            var tripID =  etaplvcb.TripID;
            var obETAPDATA = new NORRITIXData();
            if (string.IsNullOrEmpty(tripID))
            {
                gbSSTPHLT.Enabled = false;
                gbSSTPHST.Enabled = false;
                gbSSTPHINSTN.Enabled = false;
                gbSSTGrn.Enabled = false;
                return etaplvcb;
            }
            else
            {

                // Runs before the lookups, so it takes effect even when one of them fails and the
                // method returns below.
                SetTripTypeFunction(LVCBTripDevType.LTD_SolidState);
                ISSTLTM sstlt = obETAPDATA.GetLongTimeSST(tripID);
                ISSTSTMGRD sstst = obETAPDATA.GetShortTimeSST(tripID);
                ISSTINSTN sstinst = obETAPDATA.GetInstantaneousSST(tripID);
                ISSTSTMGRD sstgrd = obETAPDATA.GetGroundSST(tripID);

                // All four groups must exist before any property is written, so the result never
                // holds flags for only some of them.
                if (sstlt == null || sstst == null || sstinst == null || sstgrd == null)
                {
                    return etaplvcb;
                }

                // Each entry maps an enum key to a pair of element name (from
                // Helper.EtapLVCBXmlElem_Dict) and a "1" or "0" availability flag.
                etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhLT] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLT], TrueFalseValue(sstlt.Avail));
                etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhST] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhST], TrueFalseValue(sstst.Avail));
                etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhInst] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInst], TrueFalseValue(sstinst.Avail));
                etaplvcb.TripProperty[NorritixLVCBXmlElem.SstGrd] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrd], TrueFalseValue(sstgrd.Avail));

                // Starts at FullyMapped. Every discrete branch below lowers it to PartiallyMapped
                // and nothing raises it again, so a single discrete setting is enough to lower the
                // result.
                etaplvcb.DeviceMapped = DevMapped.FullyMapped;

   
                 
                #region SETLONGTIME

                if (sstlt.Avail)
                {
                    // A continuous setting copies the PTWLVCB value as it is. A discrete one
                    // stores the entry GetNearestValueFromList picks from the label list, under
                    // the _Label key.
                    if (sstlt.PkupType == DiscreteContinuous.Continuous)
                    {
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhLTPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTPickup], ptwlvcb.LTPU);
                    }
                    else
                    {
                        etaplvcb.DeviceMapped = DevMapped.PartiallyMapped;
                        var cValue = DataExHelper.GetNearestValueFromList(sstlt.PkupsLabelList.ConvertCollectionToStringList(), ptwlvcb.LTPU);
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhLTPickup_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTPickup], cValue);
                    }

                    if (sstlt.BandType == DiscreteContinuous.Continuous)
                    {
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhLTBand] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTBand], ptwlvcb.LTD);
                    }
                    else
                    {
                        etaplvcb.DeviceMapped = DevMapped.PartiallyMapped;
                        var cValue = DataExHelper.GetNearestValueFromList(sstlt.BandsLabelList.ConvertCollectionToStringList(), ptwlvcb.LTD);
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhLTBand_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLTBand], cValue);
                    }
                }
                #endregion

                #region SETSHORTTIME

                // Short-time handling follows the same continuous/discrete rule, using STPU for
                // the pickup and STD for the band.
                if (sstst.Avail)
                {
                    if (sstst.PkupType == DiscreteContinuous.Continuous)
                    {
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhSTPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTPickup], ptwlvcb.STPU);
                    }
                    else
                    {
                        etaplvcb.DeviceMapped = DevMapped.PartiallyMapped;
                        var cValue = DataExHelper.GetNearestValueFromList(sstst.PkupsLabelList.ConvertCollectionToStringList(), ptwlvcb.STPU);
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhSTPickup_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTPickup_Label], cValue);
                    }


                    if (sstst.BandType == DiscreteContinuous.Continuous)
                    {
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhSTBand] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTBand], ptwlvcb.STD);
                    }
                    else
                    {
                        etaplvcb.DeviceMapped = DevMapped.PartiallyMapped;
                        var cValue = DataExHelper.GetNearestValueFromList(sstst.BandsLabelList.ConvertCollectionToStringList(), ptwlvcb.STD);
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhSTBand_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTBand_Label], cValue);
                    }

                    // The I2t value is copied only when the group reports I2t; it has no discrete
                    // case and never changes DeviceMapped.
                    if (sstst.I2t)
                    {
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhSTI2t] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhSTI2t], ptwlvcb.STL2T);
                    }
                }

                #endregion

                #region SETINSTNTIME

                // The instantaneous group has only a pickup, taken from INST.
                if (sstinst.Avail)
                {
                    if (sstinst.PkupType == DiscreteContinuous.Continuous)
                    {
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhInstPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInstPickup], ptwlvcb.INST);
                    }
                    else
                    {
                        etaplvcb.DeviceMapped = DevMapped.PartiallyMapped;
                        var cValue = DataExHelper.GetNearestValueFromList(sstinst.PkupsLabelList.ConvertCollectionToStringList(), ptwlvcb.INST);
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstPhInstPickup_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInstPickup], cValue);
                    }
                }

                #endregion

                #region SETGROUNDTIME

                // The ground pickup follows the same rule as the others, using GFPU.
                if (sstgrd.Avail)
                {

                    if (sstgrd.PkupType == DiscreteContinuous.Continuous)
                    {
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstGrdPickup] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrdPickup],ptwlvcb.GFPU);
                    }
                    else
                    {
                        etaplvcb.DeviceMapped = DevMapped.PartiallyMapped;
                        var cValue = DataExHelper.GetNearestValueFromList(sstgrd.PkupsLabelList.ConvertCollectionToStringList(), ptwlvcb.GFPU);
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstGrdPickup_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrdPickup_Label], cValue);
                    }

                    if (sstgrd.BandType == DiscreteContinuous.Continuous)
                    {
                        etaplvcb.TripProperty[NorritixLVCBXmlElem.SstGrdBand] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrdBand], ptwlvcb.GFD);
                    }
                    else
                    {
                        // A discrete ground band is written only on an exact match with GFD, with
                        // no nearest-value choice and no lowering of DeviceMapped. If GFD is not a
                        // label, no band entry is written.
                        if (sstgrd.BandsLabelList.Contains(ptwlvcb.GFD))
                        {
                            etaplvcb.TripProperty[NorritixLVCBXmlElem.SstGrdBand_Label] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrdBand_Label], ptwlvcb.GFD);
                        }
                    }
                }

                #endregion

                return etaplvcb;
            }
        }
        #endregion

        #region GetShortValue
        /// <summary>
        /// Case-insensitive "true" gives 1, and anything else gives 0: "True" gives 1, while "yes",
        /// "1", null and the empty string give 0.
        /// </summary>
        private short GetShortValueFromStr(string strBool)
        {
            short value = 0;
            if (string.IsNullOrEmpty(strBool))
                return value;

            if (strBool.ToLower().Equals("false"))
                value = 0;

            if (strBool.ToLower().Equals("true"))
                value = 1;

            return value;
        }

        /// <summary>
        /// Returns true for "1" or case-insensitive "true", and false for anything else, including
        /// null. This reads back the "1"/"0" strings made by TrueFalseValue.
        /// </summary>
        private bool GetBoolValueFromStr(string boolstring)
        {
            bool value = false;
            if (string.IsNullOrEmpty(boolstring))
                return value;

            if (boolstring.ToLower().Equals("1"))
                value = true;

            if (boolstring.ToLower().Equals("true"))
                value = true;

            return value;
        }
        #endregion
    }
}
